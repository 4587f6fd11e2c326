/*
 * Handles the form's file and history actions. ExportIntoFile writes the product table
 * Tab_Produits to a .klf text file, one tab-separated key and value per line. InportFromFile reads
 * such a file back into the same table by line position, so both depend on one layout. Bits 16-23
 * of each key tell its section: 0x01 for product header lines, 0x02 for KO blocks and 0x05 for
 * device scene parameters. The other handlers resize the history list, pin column widths, change a
 * channel's mode by copying its product into a free row, open the scene editor, save the event
 * log, and load NRC/DIN scene values into My_Table_Scen_NRC_DIN.
 */
using System;
using System.Windows.Forms;
using EIBA.Interop.EtecDOM;

namespace PlugIn
{
    public partial class Form4 : Form
    {
        /**
         * 
         *    CLASSE: Form4
         * 
         * */

        ///////////////////////////////////////////////////////
        // Sauvegarder le fichier klf
        ///////////////////////////////////////////////////////
        private void ExportIntoFile()
        {
            // Builds the carriage return and line feed characters from their byte codes 13 and 10;
            // they are joined below into the terminator of every line.
            char car;
            byte valclear = 13;
            car = Convert.ToChar(valclear);
            char car2;
            byte valclear2 = 10;
            car2 = Convert.ToChar(valclear2);
            char tab;
            // A tab separates each line's numeric key from its value, and InportFromFile splits on
            // the same character.
            tab = (char)9;
            // Every line ends with a carriage return followed by a line feed.
            string separ = Convert.ToString(car) + Convert.ToString(car2);
            string MyFileName = "";

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                MyFileName = saveFileDialog1.FileName;

            // An empty name means the save dialog was cancelled, and nothing is written.
            if (MyFileName != "")
            {
                // The .klf extension is appended to whatever name the dialog returned, which lets
                // the import's last-four-characters check accept the file.
                MyFileName += ".klf";
                // Any existing file is deleted first because every line below is added with
                // AppendAllText, which would otherwise extend the old contents.
                System.IO.File.Delete(MyFileName);
                // The label text follows G_Language, where F selects French.
                if (G_Language == "F") label_wait.Text = "Sauvegarde en cours";
                else label_wait.Text = "Saving";

                panel_wait.Visible = true;
                // Refresh paints the wait panel before the file writes begin; without it the panel
                // would not appear until the method returns.
                this.Refresh();
                int Value;
                string sendstr;
                // cpt numbers KO blocks across all products rather than per product, so every KO
                // in the file gets its own 0x02 block key.
                int cpt = 0;
                string str;
                string Outputstr;
                int nProd = PlugInSubs.Get_NbProd_InTab(Tab_Produits);
                for (int numprod = 0; numprod < nProd; numprod++)
                {
                    // ID_produit is split into its high and low 16-bit words, and each is written
                    // on its own line. For example, 0x00123456 gives num1 = 0x0012 = 18 and num2 =
                    // 0x3456 = 13398.
                    int num1 = Convert.ToInt32((Tab_Produits[numprod].ID_produit & 0xffff0000) / 65536);
                    int num2 = Convert.ToInt32(Tab_Produits[numprod].ID_produit & 0x0000ffff);
                    // Header keys are 0x010000 + (product index + 1) * 0x100 + a field offset of 0
                    // to 5, written in decimal. For the first product they run from 65792 to 65797
                    // (0x010100 to 0x010105). The fields are, in order: model, low ID word, high
                    // ID word, KO count, software version and a constant 0.
                    Value = 0x010000;
                    Value = Value + ((numprod + 1) * 0x100);
                    sendstr = Convert.ToString(Value);
                    str = Convert.ToString(Tab_Produits[numprod].device_model);
                    Outputstr = sendstr + tab + str + separ;
                    System.IO.File.AppendAllText(MyFileName, Outputstr);

                    // Value is advanced by one before each field, so the six header keys stay
                    // consecutive.
                    Value += 1;
                    sendstr = Convert.ToString(Value);
                    str = Convert.ToString(num2);
                    Outputstr = sendstr + tab + str + separ;
                    System.IO.File.AppendAllText(MyFileName, Outputstr);

                    Value += 1;
                    sendstr = Convert.ToString(Value);
                    str = Convert.ToString(num1);
                    Outputstr = sendstr + tab + str + separ;
                    System.IO.File.AppendAllText(MyFileName, Outputstr);

                    Value += 1;
                    sendstr = Convert.ToString(Value);
                    str = Convert.ToString(Tab_Produits[numprod].nb_KO);
                    Outputstr = sendstr + tab + str + separ;
                    System.IO.File.AppendAllText(MyFileName, Outputstr);
                    Value += 1;

                    sendstr = Convert.ToString(Value);
                    str = Convert.ToString(Tab_Produits[numprod].Ver_Soft);
                    Outputstr = sendstr + tab + str + separ;
                    System.IO.File.AppendAllText(MyFileName, Outputstr);
                    Value += 1;
                    sendstr = Convert.ToString(Value);
                    // The sixth header line always carries 0, and the import skips it together
                    // with the software version line.
                    str = "0";
                    Outputstr = sendstr + tab + str + separ;
                    System.IO.File.AppendAllText(MyFileName, Outputstr);

                    // Tab_KO is used from index 1 to nb_KO, so entry 0 is never exported.
                    for (int numKO = 1; numKO < Tab_Produits[numprod].nb_KO + 1; numKO++)
                    {
                        cpt++;
                        // MyTabKO is used from slot 1 to 66, and slot n holds the line for key
                        // base + n. Each slot is first filled with -1, so parameters that are not
                        // set still produce a line and every KO block has the same shape.
                        string[] MyTabKO = new string[67];
                        Value = 0x020000;
                        // The base key is 0x020000 + cpt * 0x100. For example, the third KO across
                        // all products has base 0x020300 = 131840.
                        Value += (cpt * 0x100);
                        for (int ind = 1; ind < 67; ind++)
                        {
                            sendstr = Convert.ToString(Value + ind);
                            MyTabKO[ind] = sendstr + tab + "-1" + separ;
                        }
                        // Slots 1 to 3 hold the KO code, the 1-based product number and the
                        // 1-based KO number. Of these, InportFromFile reads only the code.
                        sendstr = Convert.ToString(Value + 1);
                        str = Convert.ToString(Tab_Produits[numprod].Tab_KO[numKO].CodeKO);
                        MyTabKO[1] = sendstr + tab + str + separ;

                        sendstr = Convert.ToString(Value + 2);
                        str = Convert.ToString(numprod + 1);
                        MyTabKO[2] = sendstr + tab + str + separ;

                        sendstr = Convert.ToString(Value + 3);
                        str = Convert.ToString(numKO);
                        MyTabKO[3] = sendstr + tab + str + separ;

                        int nParamTot;
                        // Mandatory and dependent parameters are exported together, and both are
                        // taken from Tab_Param starting at index 0.
                        nParamTot = Tab_Produits[numprod].Tab_KO[numKO].nb_ParamObl + Tab_Produits[numprod].Tab_KO[numKO].nb_ParamDep;
                        int Ind;
                        int Value2 = 0x020000 + (cpt * 0x100) + 4;
                        for (int ind = 0; ind < nParamTot; ind++)
                        {
                            // Ind is the key of parameter ind's number line, which goes in slot
                            // ind + 6. Its value line uses key Ind + G_Const_NbParamInTab and is
                            // stored in slot ind + 36, so ind must stay at or below 30 to remain
                            // inside the 67-entry array.
                            Ind = 0x020000 + (cpt * 0x100) + (ind + 6);
                            // GrpAddrRef decides what the value line carries: the KO counter cpt
                            // for 1 and 3, and ValeurChoisie for 2 and any other value.
                            switch (Tab_Produits[numprod].Tab_KO[numKO].Tab_Param[ind].GrpAddrRef)
                            {
                                // For reference 1, slot 4 also receives this parameter's number.
                                // Slot 5 receives cpt when both low bits of the product's
                                // Status_XML are set, and 0 otherwise.
                                case 1:
                                {
                                    sendstr = Convert.ToString(Value + 4);
                                    str = Convert.ToString(Tab_Produits[numprod].Tab_KO[numKO].Tab_Param[ind].NumParam);
                                    MyTabKO[4] = sendstr + tab + str + separ;

                                    str = Convert.ToString(cpt);
                                    if ((Tab_Produits[numprod].Status_XML & 3) == 3)
                                    {
                                        sendstr = Convert.ToString(Value + 5);
                                        MyTabKO[5] = sendstr + tab + str + separ;
                                    }
                                    else
                                    {
                                        sendstr = Convert.ToString(Value + 5);
                                        MyTabKO[5] = sendstr + tab + "0" + separ;
                                    }
                                    break;
                                }
                                // The written value is ValeurChoisie, the same as in the default
                                // case.
                                case 2:
                                {
                                    sendstr = Convert.ToString(Value + 4);
                                    str = Convert.ToString(256);
                                    str = Convert.ToString(Tab_Produits[numprod].Tab_KO[numKO].Tab_Param[ind].ValeurChoisie);
                                    break;
                                }
                                // For reference 3, slot 4 receives cpt rather than a parameter
                                // number.
                                case 3:
                                {
                                    sendstr = Convert.ToString(Value + 4);
                                    str = Convert.ToString(cpt);
                                    MyTabKO[4] = sendstr + tab + str + separ;
                                    break;
                                }

                                default:
                                {
                                    str = Convert.ToString(Tab_Produits[numprod].Tab_KO[numKO].Tab_Param[ind].ValeurChoisie);
                                    break;
                                }
                            }
                            Value2 = Ind + G_Const_NbParamInTab;

                            sendstr = Convert.ToString(Value2);   // Valeur
                            MyTabKO[ind + 36] = sendstr + tab + str + separ;

                            Value2 = Ind;
                            sendstr = Convert.ToString(Value2);    // Num Param
                            str = Convert.ToString(Tab_Produits[numprod].Tab_KO[numKO].Tab_Param[ind].NumParam);
                            MyTabKO[ind + 6] = sendstr + tab + str + separ;
                        }

                        // Slots 1 to 65 are appended in key order, giving a fixed run of
                        // consecutive lines per KO that InportFromFile steps through by position.
                        for (int ind = 1; ind < 66; ind++)
                        {
                            if (MyTabKO[ind] != "") System.IO.File.AppendAllText(MyFileName, MyTabKO[ind]);
                        }
                    }
                }

                // Scene parameters are appended after all products only when product 0's
                // Status_XML low two bits equal 1. On import, the product loop stops at the first
                // of these keys.
                if ((Tab_Produits[0].Status_XML & 3) == 1)
                {
                    foreach (IDeviceParameter device_param in (IDeviceParameters)_theDevice.DeviceParameters)
                    {
                        int Param_UID;
                        Param_UID = device_param.Parameter.UniqueNumber;
                        // Only device parameters with 0x05 in bits 16-23 of their UniqueNumber are
                        // written, each as its own key followed by the current device value.
                        if ((Param_UID & 0xff0000) == 0x050000)
                        {
                            sendstr = Convert.ToString(Param_UID);
                            str = Convert.ToString(device_param.Value);
                            Outputstr = sendstr + tab + str + separ;
                            System.IO.File.AppendAllText(MyFileName, Outputstr);
                        }
                    }
                }
                panel_wait.Visible = false;
            }
        }

        ///////////////////////////////////////////////////////
        // Sur selection du Menu - Importer un KLF
        ///////////////////////////////////////////////////////
        private void importInAFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu entry only delegates; all the import work is done in InportFromFile.
            InportFromFile();
        }

        ///////////////////////////////////////////////////////
        // IMPORTER un KLF
        ///////////////////////////////////////////////////////
        private void InportFromFile()
        {
            int valASCII;
            string[] SplitString = new String[2];
            char tab;
            tab = (char)9;
            string[] MyButton = new string[3];
            string[] MyMessage = new string[3];

            if (G_Language == "F")
            {
                MyButton[0] = "Oui";
                MyButton[1] = "Non";
                MyMessage[1] = "Nouvelle configuration ?";
            }
            else
            {
                MyButton[0] = "Yes";
                MyButton[1] = "No";
                MyMessage[1] = "New configuration ?";
            }
            MyButton[2] = "";
            MyMessage[0] = MyMessage[2] = "";

            UInt16 oldStatus_XML;
            // Product 0's MT indexes, for the product and for each KO from 1 to nb_KO, are saved
            // here and restored after loading, so the import leaves them as they were. The 9-entry
            // array holds at most 8 KOs.
            int[] indexMT = new int[9];
            int oldIndexMT = Tab_Produits[0].indexMT;
            for (int i = 0; i < Tab_Produits[0].nb_KO; i++)
            {
                indexMT[i + 1] = Tab_Produits[0].Tab_KO[i + 1].indexMT;
            }

            // The modal dialog asks whether to load a new configuration, and the static
            // FormDialogue2.RetourDialogue1[1] flag, read after it closes, decides whether the
            // import runs.
            MyForm_Dialogue2 = new FormDialogue2(2, 1, MyButton, MyMessage, false);
            MyForm_Dialogue2.ShowDialog(this);
            this.Visible = true;
            this.Refresh();

            if (FormDialogue2.RetourDialogue1[1])
            {
                // FileName is cleared first so that a cancelled open dialog leaves it empty and
                // the import stops.
                openFileDialog1.FileName = "";
                openFileDialog1.ShowDialog();
                string MyFileName = openFileDialog1.FileName;

                if (MyFileName != "")
                {
                    // The extension check compares the last four characters exactly, so a name
                    // ending in .KLF in capitals is refused.
                    string MyExt = MyFileName.Substring(MyFileName.Length - 4, 4);

                    if (MyExt == ".klf")
                    {
                        string[] lignes = System.IO.File.ReadAllLines(MyFileName);
                        int nLine = lignes.Length;
                        int ind = 0;
                        int Index_Prod = 0;
                        // The first line is the first product's model line. Its value must equal
                        // the current product 0 model, or the file is rejected with the mismatch
                        // dialog.
                        string lignedescr = lignes[0];
                        SplitString = lignedescr.Split(tab);
                        valASCII = Convert.ToInt32(SplitString[0]);
                        int type_produit = Convert.ToInt32(SplitString[1]);
                        if (Tab_Produits[0].device_model == type_produit)
                        {
                            panel_wait.Visible = true;
                            if (G_Language == "F") label_wait.Text = "Chargement en cours";
                            else label_wait.Text = "Loading";
                            this.Refresh();
                            // Product 0's Status_XML is saved before the table is overwritten,
                            // because it decides further down whether scene parameters are written
                            // back to the device.
                            oldStatus_XML = Tab_Produits[0].Status_XML;
                            int nProd = PlugInSubs.Get_NbProd_InTab(Tab_Produits);
                            // Every product except row 0 is marked erased, and Mode_Save is
                            // called, before the file overwrites rows from 0 upward.
                            for (int numProd = 1; numProd < nProd; numProd++)
                            {
                                Tab_Produits[numProd].Status_Efface = true;
                            }
                            Mode_Save();

                            // Each pass reads one product block by position, following
                            // ExportIntoFile's layout. The loop ends after the last line or at the
                            // first key with 0x05 in bits 16-23, which leaves ind on the first
                            // scene line.
                            while (ind < nLine)
                            {
                                lignedescr = lignes[ind];
                                SplitString = lignedescr.Split(tab);
                                valASCII = Convert.ToInt32(SplitString[0]);
                                if ((valASCII & 0xff0000) == 0x050000)
                                {
                                    break;
                                }
                                type_produit = Convert.ToInt32(SplitString[1]);
                                Tab_Produits[Index_Prod].device_model = type_produit;
                                Tab_Produits[Index_Prod].Status_New = true;

                                // The second and third header lines hold the low and high ID
                                // words, which are rebuilt as low + high * 65536. For example,
                                // 13398 and 18 give 0x00123456. The unchecked cast carries a
                                // negative int, which arises when the high word is 0x8000 or more,
                                // into uint bit for bit.
                                ind++;
                                lignedescr = lignes[ind];
                                SplitString = lignedescr.Split(tab);
                                valASCII = Convert.ToInt32(SplitString[1]);
                                ind++;
                                lignedescr = lignes[ind];
                                SplitString = lignedescr.Split(tab);
                                valASCII = valASCII + (Convert.ToInt32(SplitString[1]) * 65536);
                                Tab_Produits[Index_Prod].ID_produit = unchecked((uint)valASCII);

                                ind++;
                                lignedescr = lignes[ind];
                                SplitString = lignedescr.Split(tab);
                                valASCII = Convert.ToInt32(SplitString[0]);
                                type_produit = Convert.ToInt32(SplitString[1]);
                                Tab_Produits[Index_Prod].nb_KO = type_produit;
                                int nKo = type_produit;
                                // These three increments skip the software version line and the
                                // constant 0 line, then move to the first KO's slot 1 line.
                                ind++;
                                ind++;

                                ind++;
                                // For each KO, only slot 1 (CodeKO) and the parameter lines are
                                // read. The five increments below skip slots 2 to 5 and land on
                                // slot 6.
                                for (int j = 1; j < nKo + 1; j++)
                                {
                                    lignedescr = lignes[ind];
                                    SplitString = lignedescr.Split(tab);
                                    valASCII = Convert.ToInt32(SplitString[0]);
                                    type_produit = Convert.ToInt32(SplitString[1]);
                                    Tab_Produits[Index_Prod].Tab_KO[j].CodeKO = type_produit;
                                    ind++;
                                    ind++;
                                    ind++;
                                    ind++;
                                    ind++;
                                    int IndParam = 0;
                                    // Reads G_Const_NbParamInTab pairs, each value line lying
                                    // G_Const_NbParamInTab lines after its number line, so -1
                                    // placeholders are copied too. After the loop, ind jumps past
                                    // the value lines, so each KO uses 5 + 2 *
                                    // G_Const_NbParamInTab lines counted from its code line.
                                    for (int k = 0; k < G_Const_NbParamInTab; k++)
                                    {
                                        lignedescr = lignes[ind];
                                        SplitString = lignedescr.Split(tab);
                                        valASCII = Convert.ToInt32(SplitString[0]);
                                        type_produit = Convert.ToInt32(SplitString[1]);
                                        Tab_Produits[Index_Prod].Tab_KO[j].Tab_Param[IndParam].NumParam = type_produit;

                                        lignedescr = lignes[ind + G_Const_NbParamInTab];
                                        SplitString = lignedescr.Split(tab);
                                        valASCII = Convert.ToInt32(SplitString[0]);
                                        type_produit = Convert.ToInt32(SplitString[1]);
                                        Tab_Produits[Index_Prod].Tab_KO[j].Tab_Param[IndParam].ValeurChoisie = type_produit;

                                        IndParam++;
                                        ind++;
                                    }
                                    ind += G_Const_NbParamInTab;
                                }

                                // Index_Prod ends as the number of products loaded, which is
                                // passed to Complete_Config_From_XML.
                                Index_Prod++;
                            }
                            // Scene values are written back to the device only when product 0's
                            // Status_XML low bits were 1 before the import, the same condition
                            // ExportIntoFile uses to write them.
                            if ((oldStatus_XML & 3) == 1)
                            {
                                Tab_Produits[0].Status_Modifie = true;          // pour forcer la mise a jour des controles dans  Complete_Config_From_XML
                                Tab_Produits[0].Status_ETS = 0x00;         // pour forcer la mise a jour des controles dans  Complete_Config_From_XML
                                foreach (IDeviceParameter device_param in (IDeviceParameters)_theDevice.DeviceParameters)
                                {
                                    Int32 Param_UID;

                                    Param_UID = device_param.Parameter.UniqueNumber;
                                    if ((Param_UID & 0xff0000) == 0x050000)
                                    {
                                        // For each device parameter in the 0x05 range, the nb_KO *
                                        // 10 lines starting at ind are searched for a matching
                                        // key; with 3 KOs that is 30 lines. If several lines
                                        // match, the last one sets the value, and a parameter with
                                        // no match keeps its current value.
                                        for (int i = 0; i < (Tab_Produits[0].nb_KO * 10); i++)
                                        {
                                            string linedescr = lignes[ind + i];
                                            SplitString = linedescr.Split(tab);
                                            valASCII = Convert.ToInt32(SplitString[0]);
                                            if (Param_UID == valASCII)                          // Param ETS = Param fichier
                                            {
                                                valASCII = Convert.ToInt32(SplitString[1]);     // lire la valeur 
                                                device_param.Value = valASCII;          // l'affecter au param ETS
                                            }
                                        }
                                    }
                                }
                            }

                            // Complete_Config_From_XML runs on the loaded rows before the status
                            // flags below are set, and the flags are applied after it returns.
                            PlugInSubs.Complete_Config_From_XML(Tab_Produits, Index_Prod);
                            int Nb_Prod = PlugInSubs.Get_NbProd_InTab(Tab_Produits);
                            if (Nb_Prod > 1)
                            {
                                // Every row after 0 is flagged modified and new.
                                for (int numProd = 1; numProd < Nb_Prod; numProd++)
                                {
                                    Tab_Produits[numProd].Status_Modifie = true;  // Forcer mise a jour
                                    Tab_Produits[numProd].Status_New = true;
                                }
                            }
                            Tab_Produits[0].Status_New = false;
                            Tab_Produits[0].Status_Modifie = true;           // pour forcer la mise a jour des controles dans  Complete_Config_From_XML
                            Tab_Produits[0].Status_NewID = true;
                            // The MT indexes saved at the start are put back on product 0 and its
                            // KOs, replacing whatever the import wrote there.
                            Tab_Produits[0].indexMT = oldIndexMT;
                            for (int i = 0; i < Tab_Produits[0].nb_KO; i++)
                            {
                                Tab_Produits[0].Tab_KO[i + 1].indexMT = indexMT[i + 1];
                            }

                            panel_wait.Visible = false;
                            // Rebuilds the tree from the table, selects its first node, recolours
                            // the tree and redraws the counters before the history entry is added.
                            RAJ_TreeViewConfig(treeViewConfig, Tab_Produits);
                            treeViewConfig.SelectedNode = treeViewConfig.Nodes[0];
                            Colorier_Config();
                            int error = Affiche_All_CPT();

                            string str;
                            if (G_Language == "F")
                            {
                                str = "Nouvelle Configuration chargée à partir d'un fichier";
                            }
                            else
                            {
                                str = "New configuration loaded from a file";
                            }
                            PlugInSubs.Add_Histo(str, listView_Histo);
                        }
                        else
                        {
                            // Reached when the file's first model line differs from product 0's
                            // model; the dialog explains the mismatch.
                            MyButton[2] = "";
                            MyMessage[0] = "";
                            MyButton[0] = "OK";
                            if (G_Language == "F")
                            {
                                MyButton[1] = "Détails";
                                MyMessage[1] = "Produit Incompatible";
                                MyMessage[2] = "Vérifier la référence du produit";
                            }
                            else
                            {
                                MyButton[1] = "Details";
                                MyMessage[1] = "Device mismatching";
                                MyMessage[2] = "Verify the reference of the device";
                            }
                            MyForm_Dialogue2 = new FormDialogue2(2, 3, MyButton, MyMessage, true);
                            MyForm_Dialogue2.ShowDialog(this);
                        }
                    }
                    else
                    {
                        // Reached when the chosen file name does not end in .klf.
                        MyButton[0] = "OK";
                        MyButton[1] = "";
                        MyButton[2] = "";
                        MyMessage[0] = "";
                        if (G_Language == "F")
                        {
                            MyMessage[1] = "Format du fichier incompatible";
                        }
                        else
                        {
                            MyMessage[1] = "Incompatible file format";
                        }
                        MyMessage[2] = "";
                        MyForm_Dialogue2 = new FormDialogue2(1, 3, MyButton, MyMessage, false);
                        MyForm_Dialogue2.ShowDialog(this);
                    }
                }
            }
        }

        /// <summary>
        /// Returns {product row, KO} for the selected tree node. A top-level node's Name is the
        /// product row and its KO is 0. A child node takes its parent's Name and its 0-based
        /// position plus 1, matching Tab_KO's 1-based indexing, so the third child gives KO 3. Node
        /// names must parse as Int16.
        /// </summary>
        private int[] Find_Produit_etKO()
        {
            int[] Get_numProds_KO = new int[2];

            TreeNode tn = this.treeViewConfig.SelectedNode;

            if (tn.Level == 0)
            {
                Get_numProds_KO[0] = Convert.ToInt16(tn.Name);

                Get_numProds_KO[1] = 0;
            }
            else
            {
                Get_numProds_KO[0] = Convert.ToInt16(tn.Parent.Name);

                Get_numProds_KO[1] = this.treeViewConfig.SelectedNode.Index + 1;
            }
            return Get_numProds_KO;
        }

        ////////////////////////////////////////
        // Redecouverte du réseau
        ////////////////////////////////////////
        private void redécouverteRéseauToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Mode_Upload(true);
        }

        /////////////////////////////////////////////////////
        // ecran histo expand
        /////////////////////////////////////////////////////
        private void listView_Histo_Click(object sender, EventArgs e)
        {
            // G_int_Flag_Histo tracks whether the history list is expanded (1) or at its normal
            // size (0), so each click toggles between the two.
            if (G_int_Flag_Histo == 0)
            {
                // The needed height is one font line per item plus one more line. For example, a
                // 13-pixel font with 20 items needs 273 pixels. The list grows only when it is
                // shorter than that, so clicking a list that already fits does nothing.
                int MyHeight = listView_Histo.Font.Height;
                MyHeight = MyHeight * (listView_Histo.Items.Count + 1);

                if (listView_Histo.Height < MyHeight)
                {
                    // The original top and height are kept in G_int_Var_Top_Histo and
                    // G_int_Var_Height_Histo so the next click can restore them. The tree and menu
                    // are disabled while the list is expanded.
                    G_int_Var_Height_Histo = listView_Histo.Height;
                    G_int_Var_Top_Histo = listView_Histo.Top;

                    listView_Histo.Top = 28;
                    listView_Histo.Height = listView_Histo.Height + 386;
                    listView_Histo.BringToFront();
                    G_int_Flag_Histo = 1;
                    treeViewConfig.Enabled = false;
                    menuStrip1.Enabled = false;
                }
            }
            else
            {
                listView_Histo.Top = G_int_Var_Top_Histo;
                listView_Histo.Height = G_int_Var_Height_Histo;
                G_int_Flag_Histo = 0;
                treeViewConfig.Enabled = true;
                menuStrip1.Enabled = true;
            }
        }

        private void but_modifMDM_Click(object sender, EventArgs e)
        {
            int[] Get_numProds_KO = Find_Produit_etKO();
            int numProd = Get_numProds_KO[0];
            int numVoie = Get_numProds_KO[1];

            int indexXML = Tab_Produits[numProd].indexXML;
            int nKO_XML = XML.XML_Get_nombre_KO(indexXML);

            string[] MyInput1;

            // A mode can be chosen only when the product's XML entry offers more than one KO mode;
            // otherwise the click does nothing.
            if (nKO_XML > 1)
            {
                MyInput1 = new string[nKO_XML];

                for (int j = 0; j < nKO_XML; j++)
                {
                    int IdxProdXML = Tab_Produits[numProd].indexXML;
                    MyInput1[j] = XML.XML_Get_KO(j, IdxProdXML).description;
                }

                MyForm_InputList = new Form_input_List(MyInput1, "Choisissez un Mode");
                MyForm_InputList.ShowDialog(this);
                // Form_input_List returns the chosen row in its static NumeroRetour, where 99
                // means no choice. Picking the description the channel already has also changes
                // nothing.
                int Selection = Form_input_List.NumeroRetour;
                if (Selection != 99)
                {
                    if (MyInput1[Selection] != Tab_Produits[numProd].Tab_KO[numVoie].description)
                    {
                        lab_ModeDeMarche.Text = "Mode : \n" + MyInput1[Selection];
                        but_modifMDM.Enabled = true;

                        // Instead of editing in place, the product row is copied into a free row
                        // and the old row is marked erased. The copy is flagged modified and new,
                        // with NewID cleared and bit 0x04 of Status_ETS set, and numProd refers to
                        // the copy from here on.
                        int index_tabLibre = PlugInSubs.GetIndexTabLibre(Tab_Produits);
                        PlugInSubs.CopyLigneTabProduits(Tab_Produits, index_tabLibre, Tab_Produits, numProd);
                        Tab_Produits[numProd].Status_Efface = true;
                        numProd = index_tabLibre;
                        Tab_Produits[numProd].Status_Modifie = true;
                        Tab_Produits[numProd].Status_New = true;
                        Tab_Produits[numProd].Status_NewID = false;
                        Tab_Produits[numProd].Status_ETS = (byte)(Tab_Produits[numProd].Status_ETS | 0x04);

                        // Writes the selected mode into channel numVoie of the copied row.
                        PlugInSubs.Save_KO_inTab(Tab_Produits, numProd, numVoie, Tab_Produits[numProd].indexXML, Selection);

                        // Formats the ID as 8 upper-case hex digits for the history entry; for
                        // example, 0x1A2B becomes ID_00001A2B.
                        string str = Convert.ToString(Tab_Produits[numProd].ID_produit, 16);

                        str = str.PadLeft(8, '0');
                        str = str.ToUpper();
                        if (G_Language == "F")
                            str = "ID_" + str + " Voie" + Convert.ToString(numVoie) + " -->" + MyInput1[Selection];
                        else
                            str = "ID_" + str + " Ch" + Convert.ToString(numVoie) + " -->" + MyInput1[Selection];
                        PlugInSubs.Add_Histo(str, listView_Histo);
                    }
                }
                // Runs even when no new mode was chosen. The selected child's index is read before
                // the tree is rebuilt, then the same index is selected under the last product
                // node, found as the count of non-erased products minus one.
                treeViewConfig.Select();
                int idxVoieSelect = treeViewConfig.SelectedNode.Index;
                RAJ_TreeViewConfig(treeViewConfig, Tab_Produits);
                RAJ_MyClavierVirtuel();
                int IndexNodeProd = PlugInSubs.GetNbrProduisNonEfftInTab(Tab_Produits);
                if (IndexNodeProd > 0) IndexNodeProd--;
                treeViewConfig.Nodes[IndexNodeProd].Collapse();
                treeViewConfig.SelectedNode = treeViewConfig.Nodes[IndexNodeProd].Nodes[idxVoieSelect];
                RAJ_Affich_ListParam();
            }
        }

        private void legendeCouleursToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Places the legend panel at a fixed position over the view, disables the tree and
            // menu, and sets G_Str_Etape to AIDE.
            panel_Legende.Left = 384;
            panel_Legende.Top = 28;
            panel_Legende.Visible = true;
            panel_Legende.BringToFront();
            menuStrip1.Enabled = false;
            treeViewConfig.Enabled = false;
            G_Str_Etape = "AIDE";
        }

        /// <summary>
        /// Pins the history columns at 80 and 380 pixels. Setting Width raises this event again, so
        /// G_bool_WidthChanging is set around each assignment to keep the nested call from acting.
        /// </summary>
        private void listView_Histo_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            if (!G_bool_WidthChanging)
            {
                if (listView_Histo.Columns[0].Width != 80)
                {
                    G_bool_WidthChanging = true;
                    listView_Histo.Columns[0].Width = 80;
                    G_bool_WidthChanging = false;
                }
            }
            if (!G_bool_WidthChanging)
            {
                if (listView_Histo.Columns[1].Width != 380)
                {
                    G_bool_WidthChanging = true;
                    listView_Histo.Columns[1].Width = 380;
                    G_bool_WidthChanging = false;
                }
            }
        }

        /// <summary>
        /// Uses the same re-entry guard as the history list. The fixed widths depend on the list's
        /// width: 240 and 222 pixels at 480, and 160 and 142 otherwise.
        /// </summary>
        private void listViewParam_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            if (!G_bool_WidthChanging)
            {
                if (listViewParam.Width == 480)
                {
                    if (listViewParam.Columns[0].Width != 240)
                    {
                        G_bool_WidthChanging = true;
                        listViewParam.Columns[0].Width = 240;
                        G_bool_WidthChanging = false;
                    }
                    if (!G_bool_WidthChanging)
                    {
                        if (listViewParam.Columns[1].Width != 222)
                        {
                            G_bool_WidthChanging = true;
                            listViewParam.Columns[1].Width = 222;
                            G_bool_WidthChanging = false;
                        }
                    }
                }
                else
                {
                    if (listViewParam.Columns[0].Width != 160)
                    {
                        G_bool_WidthChanging = true;
                        listViewParam.Columns[0].Width = 160;
                        G_bool_WidthChanging = false;
                    }
                    if (!G_bool_WidthChanging)
                    {
                        if (listViewParam.Columns[1].Width != 142)
                        {
                            G_bool_WidthChanging = true;
                            listViewParam.Columns[1].Width = 142;
                            G_bool_WidthChanging = false;
                        }
                    }
                }
            }
        }

        private void sauvegarderLhistoriqueToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The source is the event log Events_PluGin.tmp in the application folder; it is
            // copied to the chosen name, overwriting any existing file.
            String MyFileName = Application.StartupPath;
            MyFileName = MyFileName + "\\Events_PluGin.tmp";

            string MyFileName2 = "";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                MyFileName2 = saveFileDialog1.FileName;
            if (MyFileName2 != "")
            {
                // Only an extension of the file name itself stops ".sav" from being added.
                bool Res = System.IO.Path.HasExtension(MyFileName2);
                if (!Res)
                {
                    MyFileName2 = MyFileName2 + ".sav";
                }
                System.IO.File.Copy(MyFileName, MyFileName2, true);
            }
        }

        private void button1_Click(object sender, System.EventArgs e)
        {
            // Acts only while G_Str_Etape is TREE. The selected node's Name gives the product row.
            // Row 0 opens the NRC scene editor, and other rows open it only when their indexMT is
            // not -1; a row with indexMT -1 gets the save-first dialog instead.
            if (G_Str_Etape == "TREE")
            {
                string Str1;
                string MyStatus = "";
                String[] MyButton = new String[3];
                String[] MyMessage = new String[3];
                int numProd = Convert.ToInt16(this.treeViewConfig.SelectedNode.Name);

                if (numProd == 0)
                {
                    MyStatus = "NRC";
                }
                else
                {
                    if (Tab_Produits[numProd].indexMT != -1)
                    {
                        Str1 = Convert.ToString(Tab_Produits[numProd].ID_produit, 16);
                        // The ID is padded to six hex digits; Convert gives lower case, so 0x1A2B
                        // becomes DIN ID001a2b.
                        Str1 = Str1.PadLeft(6, '0');
                        MyStatus = "DIN ID" + Str1;
                    }
                }
                if (MyStatus != "")
                {
                    if (G_Language == "F") Str1 = "Ouverture du mode édition de scénarios " + MyStatus;
                    else Str1 = "Scenes " + MyStatus + " editor opened";
                    PlugInSubs.Add_Histo(Str1, listView_Histo);
                    Mode_Edit_ScenNRC();
                }
                else
                {
                    MyButton[2] = "";
                    MyMessage[0] = "";
                    MyButton[0] = "OK";
                    MyButton[1] = "";
                    if (G_Language == "F")
                    {
                        MyMessage[1] = "Produit non sauvegardé \n Veuillez sauvegarder la configuration";
                    }
                    else
                    {
                        MyMessage[1] = "Device not saved \n Please save the configuration";
                    }
                    MyForm_Dialogue2 = new FormDialogue2(1, 2, MyButton, MyMessage, false);
                    MyForm_Dialogue2.ShowDialog(this);
                }
            }
        }

        //////////////////////////////////////////////////////////////////////////////////
        // Utilisé pour charger les valeurs du scénario NRC sauvegardées dans l'ETS
        //////////////////////////////////////////////////////////////////////////////////

        public void Charger_valeurs_scenario_NRC_DIN()
        {
            int UID;
            // Scene data comes from one of two sources. When product 0's Status_XML low bits are
            // 1, it is read from the device's 0x05 parameters into entry 0. Otherwise each of the
            // four entries is filled from the product whose first KO matches an MT index read from
            // the device.
            if ((Tab_Produits[0].Status_XML & 3) == 1)
            {
                int index1;
                int index2;
                int Val_scen;
                int Valeur_scen;

                foreach (IDeviceParameter device_param in (IDeviceParameters)_theDevice.DeviceParameters)
                {
                    UID = device_param.Parameter.UniqueNumber;
                    if ((UID & 0xff0000) == 0x050000)
                    {
                        // Bits 8-15 and bits 0-7 of the UID, each minus 1, select the output and
                        // the scene slot; for example, UID 0x050203 gives output 1, slot 2.
                        index1 = ((UID & 0xff00) / 256) - 1;
                        index2 = (UID & 0xff) - 1;
                        // Bits 8-15 of the value hold a scene code and bits 0-7 hold a scene
                        // value. A code of 33 or less leaves the slot zeroed, and a higher code is
                        // stored minus 33. For example, value 0x2364 has code 0x23 = 35, which
                        // gives scene 2 with value 0x64 = 100.
                        Val_scen = Convert.ToInt32(device_param.Value) & 0x00ff00;
                        Val_scen /= 256;  //Num scene
                        My_Table_Scen_NRC_DIN[0].Tab_Output_Scen[index1].Table_Sc.NumScen[index2] = 0;
                        My_Table_Scen_NRC_DIN[0].Tab_Output_Scen[index1].Table_Sc.ValScen[index2] = 0;
                        if (Val_scen > 33)
                        {
                            Val_scen -= 33;
                            Valeur_scen = Convert.ToInt32(device_param.Value) & 0xff;  //Val scene
                            My_Table_Scen_NRC_DIN[0].Tab_Output_Scen[index1].Table_Sc.NumScen[index2] = Val_scen;
                            My_Table_Scen_NRC_DIN[0].Tab_Output_Scen[index1].Table_Sc.ValScen[index2] = Valeur_scen;
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < 4; i++)
                {
                    // Key of entry i's first parameter, e.g. 0x070901 for i = 1. Bits 16-23 of its
                    // device value give an MT index, and a value equal to G_Const_NbComObj marks
                    // the entry as empty.
                    UID = 0x070000 + (8 * i + 1) * 0x100 + 1;           // Premier Param val voie 1
                    int numsc = MT.MT_Get_Param(_theDevice, UID);
                    numsc &= 0x0ff0000;
                    numsc /= 65536;
                    if (numsc != G_Const_NbComObj)
                    {
                        int NumProd = PlugInSubs.Get_NbProd_InTab(Tab_Produits);
                        // Only products whose Status_XML low bits are both set are searched. The
                        // first one whose KO 1 indexMT matches supplies Num_ID and has its scenes
                        // read.
                        for (int k = 1; k < NumProd; k++)
                        {
                            if ((Tab_Produits[k].Status_XML & 3) == 3)
                            {
                                if (Tab_Produits[k].Tab_KO[1].indexMT == numsc)
                                {
                                    My_Table_Scen_NRC_DIN[i].Num_ID = Tab_Produits[k].ID_produit;
                                    int Nb_KO = Tab_Produits[k].nb_KO;
                                    int Nb_Profil = Lecture_Scen_pour_un_produit(UID, i, k, Nb_KO);
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // An empty entry is reset: Num_ID becomes 0, and each of its 8 outputs
                        // gets no profiles and 10 zeroed scene slots.
                        My_Table_Scen_NRC_DIN[i].Num_ID = 0;
                        for (int j = 0; j < 8; j++)
                        {
                            My_Table_Scen_NRC_DIN[i].Tab_Output_Scen[j].Nb_Profils = 0;
                            for (int k = 0; k < 10; k++)
                            {
                                My_Table_Scen_NRC_DIN[i].Tab_Output_Scen[j].Table_Sc.NumScen[k] = 0;
                                My_Table_Scen_NRC_DIN[i].Tab_Output_Scen[j].Table_Sc.ValScen[k] = 0;
                            }
                        }
                    }
                }
            }
        }
        /////////////////////////////
        // fin de Charger_valeurs_scenario_NRC
    }
}
