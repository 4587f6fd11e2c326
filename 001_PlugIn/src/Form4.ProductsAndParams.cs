/*
 * Lets the user add catalog products to the configuration and edit each channel's parameters, and
 * runs a separate progress window. RAJ_ListeRef fills treeViewRef and listBox_AllRef from the XML
 * catalog. While G_Str_Etape is "ADDP", the text box, the list and the tree keep each other's
 * selection in step, and but_Add_Produit_Click stores the chosen reference in Tab_Produits,
 * rebuilds treeViewConfig through RAJ_TreeViewConfig and returns to "TREE". Selecting a row in
 * listViewParam opens either a value list or a slider panel. Changing the value locks the other
 * controls until a validate or escape handler redraws the list with RAJ_Affich_ListParam.
 * ThreadLoop runs on its own thread and only reads static flags and texts that other code sets.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

using EIBA.Interop.EtecDOM;
using EIBA.Interop.EtecHawk;
using EIBA.Interop.EtecFwk;


using EIBA.Hawk.Utils;


namespace PlugIn
{
    public partial class Form4 : Form
    {

        /// <summary>
        /// Waits Value seconds while keeping the form responsive, measuring time as seconds since
        /// midnight built from the clock's hour, minute and second. The resolution is one whole
        /// second: the loop ends once the seconds counter has moved by Value, so Delay(1) can
        /// return almost at once if called just before a second changes. A Value of zero or less
        /// returns at once, because diffSeconde starts at 0.
        /// </summary>
        public void Delay(Int16 Value)
        {
            int NbBoucles = 0;
            int OldSeconde = 0;
            int Seconde = 0;
            int diffSeconde = 0;

            String text;

            // The start time in seconds of the day, for example 10:05:30 gives 36000 + 300 + 30 =
            // 36330.
            text = System.Convert.ToString(System.DateTime.Now.Hour);
            Seconde = System.Convert.ToInt16(text) * 3600;

            text = System.Convert.ToString(System.DateTime.Now.Minute);
            Seconde = Seconde + System.Convert.ToInt16(text) * 60;

            text = System.Convert.ToString(System.DateTime.Now.Second);
            OldSeconde = Seconde + System.Convert.ToInt16(text);


            while (diffSeconde < Value)
            {

                NbBoucles++;
                // The bar moves once every 10001 passes, so its speed depends on how fast the loop
                // spins and not on elapsed time.
                if (NbBoucles > 10000)
                {
                    NbBoucles = 0;

                    progressBarSynchro.Value += 1;
                    // The bar wraps to 0 once it passes 99, so it cycles as a busy indicator
                    // rather than showing how much of the wait is done.
                    if (progressBarSynchro.Value > 99)
                        progressBarSynchro.Value = 0;
                    progressBarSynchro.Refresh();
                }
                // The clock is read again on each pass and compared with the start, giving whole
                // seconds elapsed.
                text = System.Convert.ToString(System.DateTime.Now.Hour);
                Seconde = System.Convert.ToInt16(text) * 3600;

                text = System.Convert.ToString(System.DateTime.Now.Minute);
                Seconde = Seconde + System.Convert.ToInt16(text) * 60;

                text = System.Convert.ToString(System.DateTime.Now.Second);
                Seconde = Seconde + System.Convert.ToInt16(text);

                diffSeconde = Seconde - OldSeconde;
                // A wait that crosses midnight counts from the day's start again.
                if (diffSeconde < 0)
                    diffSeconde += 86400;
                // Pumps pending window messages on each pass, so input and painting go on during
                // the wait. Handlers of this form can therefore run inside a Delay call.
                System.Windows.Forms.Application.DoEvents();
            }
        }


        /******************************************************************************************************************
         * Function	: labRef_1_Click 
         * Objet	: definit le mode pour affichae des referencces calberix.
         * Entrée(s): - sender - (c.f. delegate)
         *			  - e - (c.f. delgate)
         * Retour(s): - AUCUN
         ******************************************************************************************************************/
        private void labRef_1_Click(object sender, EventArgs e)
        {
            Mode_ModifRef();
        }

        /// <summary>
        /// Rebuilds both reference views from the XML catalog. listBox_AllRef receives every shown
        /// reference as a six-digit string, and treeViewRef receives one root per product
        /// description with one child per reference. Products are skipped when the low two bits of
        /// their status are 1 or 2. Status 3 is also skipped when the first table entry's XML
        /// status has low bits 1, or when more than three DIN products are already counted in
        /// G_int_Nb_Prod_DIN.
        /// </summary>
        private void RAJ_ListeRef()
        {
            treeViewRef.Nodes.Clear();
            listBox_AllRef.Items.Clear();

            // The loop index x is the XML product index, later stored in each root's Tag.
            int NbProduit = XML.XML_Get_nombre_produit();
            for (int x = 0; x < NbProduit; x++)
            {
                XML.XML_Produit GetProd = new XML.XML_Produit();
                GetProd = XML.XML_Get_product(x);

                // Keeps only the low two bits, so statusX starts in the range 0 to 3 and becomes 4
                // only through the two tests below.
                byte statusX = (byte)(GetProd.Status & 3);

                if ((statusX == 3 ) && ((Tab_Produits[0].Status_XML & 3) == 1 ))
                {
                    statusX = 4;
                }
                if ((statusX == 3) && (G_int_Nb_Prod_DIN > 3))
                {
                    statusX = 4;
                }
                int nb_ref = GetProd.nb_Ref_Calberix;
              
                  
                    // Status 4 means skipped here, so only 0 and 3 reach the default branch that
                    // adds the product.
                    switch (statusX)
                    {
                        case 1:
                        case 2:
                        case 4:
                        case 10:
                            break;

                        default:
                            // on ajoute en premier ordre les XX automatique
                            for (int X = 0; X < nb_ref; X++)
                            {
                                String Global_Str;
                                Global_Str = XML.XML_Get_RefCalberix_ByIndex(x, X + 1);
                                // Every reference is normalised to exactly six characters. For
                                // example, "42" becomes "000042", and a seven-character "1234567"
                                // keeps its last six, "234567".
                                Global_Str = Global_Str.PadLeft(6, '0');
                                if (Global_Str.Length > 6)
                                {
                                    Global_Str = Global_Str.Substring(Global_Str.Length - 6, 6);
                                }
                                listBox_AllRef.Items.Add(Global_Str);
                            }
                            String Global_Temp1 = System.Convert.ToString(GetProd.device_model);
                            int F;
                            TreeNode NewNode;
                            TreeNode RefNode;
                            // Looks for an existing root whose Name equals the device model text.
                            // If none matches, F ends equal to Nodes.Count and a new root is added
                            // below.
                            for (F = 0; F < treeViewRef.Nodes.Count; F++)
                            {
                                NewNode = treeViewRef.Nodes[F];
                                if (NewNode.Name == Global_Temp1)
                                {
                                    break;
                                }
                            }
                            if (F == treeViewRef.Nodes.Count)
                            {
                                Global_Temp1 = GetProd.description;
                                NewNode = treeViewRef.Nodes.Add(Global_Temp1);
                                // Type roots are named "TYPE" so that treeViewRef_AfterSelect can
                                // tell them from reference nodes. Their Tag keeps the XML product
                                // index, as skipped products have no root.
                                NewNode.Name = "TYPE";
                                NewNode.Tag = x;
                            }
                            else
                            {
                                NewNode = treeViewRef.Nodes[F];
                            }

                            // Adds each reference as a child of the root, in catalog order. Child
                            // nodes are never named "TYPE", so treeViewRef_AfterSelect treats them
                            // as selectable references.
                            for (Int16 i = 0; i < GetProd.nb_Ref_Calberix; i++)
                            {
                                String Global_Str = XML.XML_Get_RefCalberix_ByIndex(x, i + 1);
                                Global_Str = Global_Str.PadLeft(6, '0');
                                // The same 6 digits as in the list above.
                                if (Global_Str.Length > 6)
                                {
                                    Global_Str = Global_Str.Substring(Global_Str.Length - 6, 6);
                                }

                                Global_Str = Global_Str + " ";
                                // The node text is the reference, a space, then Calberix. Code
                                // that reads the node splits on the first space to get the
                                // reference back.
                                RefNode = NewNode.Nodes.Add(Global_Str + Calberix);
                                RefNode.Name = System.Convert.ToString(GetProd.device_model);
                            }

                            break;
                    }
                

            }
            // All entries have six digits with zero padding, so the list's alphabetical sort is
            // the same as numeric order, for example "000042" before "001200".
            listBox_AllRef.Sorted = true;
            treeViewRef.Refresh();
        }
        /******************************************************************************************************************
         * Function	: treeViewRef_AfterSelect
         * Objet	: gere l'evenement produit choisi depuis le treeviewRef 
         * Entrée(s): - sender - (c.f. delegate)
         *			  - e - (c.f. delgate)
         * Retour(s): - AUCUN
         ******************************************************************************************************************/
        private void treeViewRef_AfterSelect(object sender, TreeViewEventArgs e)
        {

            // Selection only matters while a product is being added. In any other step the tree
            // can be clicked without effect.
            if (this.G_Str_Etape == "ADDP")
            {

                TreeNode Node = treeViewRef.SelectedNode;
                // Clicking a product root does nothing. Only reference children fill the chosen
                // reference.
                if (Node.Name != "TYPE")
                {
                    String Ref_temp = new String(' ', 0);
                    TreeNode ParentNode = Node.Parent;

                    char[] separateur = { ' ' };
                    string[] Mots;

                    
                    Ref_temp = Node.Text;
                    // The first word of the node text is the six-digit reference. Padding keeps it
                    // at six digits, in the form listBox_AllRef uses.
                    Mots = Ref_temp.Split(separateur);
                    Ref_temp = Mots[0];
                    Ref_temp = Ref_temp.PadLeft(6, '0');

                    lab_RefChoisie.Text = Ref_temp;

                    


                    XML.XML_Produit ProduitSelect = new XML.XML_Produit();
                    // The root node's Tag holds the XML product index.
                    IndexProdXMLChoisi = (int)Node.Parent.Tag;
                    ProduitSelect = XML.XML_Get_product(IndexProdXMLChoisi);

                    // Continues only when the parent root's text still equals the product
                    // description it was created from.
                    if (ParentNode.Text == ProduitSelect.description)
                    {

                        // Builds a channel count text in the UI language, with "s" added beyond
                        // one channel, for example 2 gives "2 channels" or "2 voies".
                        if (G_Language == "F")
                            Ref_temp = System.Convert.ToString(ProduitSelect.nb_channel) + " voie";
                        else
                            Ref_temp = System.Convert.ToString(ProduitSelect.nb_channel) + " channel";

                        if (ProduitSelect.nb_channel > 1)
                        {
                            Ref_temp = Ref_temp + "s";
                        }

                        this.but_Add_Produit.Enabled = true;
                        // Setting the text box fires textBox_InRef_TextChanged, which selects the
                        // matching entry in listBox_AllRef and may select this tree node again.
                        textBox_InRef.Text = lab_RefChoisie.Text;
                        label8.Visible = false;

                        // The picture is looked up from the six-digit reference shown in
                        // lab_RefChoisie.
                        pictureBox2.Image = PlugInSubs.FindImage(lab_RefChoisie.Text);
                    }
                }

            }



        }

        /// <summary>
        /// Matches what the user typed against the start of each reference in listBox_AllRef. The
        /// add button is enabled only when a full six-digit reference matches. Empty text leaves
        /// the current state unchanged.
        /// </summary>
        private void textBox_InRef_TextChanged(object sender, EventArgs e)
        {
            if (this.G_Str_Etape == "ADDP")
            {
                if (textBox_InRef.Text.Length != 0)
                {

                    String Locafind;
                    String temp2;
                    Locafind = textBox_InRef.Text;


                    int I;
                    int CompTemp = listBox_AllRef.Items.Count;
                    // The list is sorted, so the first prefix match is the smallest matching
                    // reference. For example, typing "0012" selects "001200" before "001234".
                    for (I = 0; I < CompTemp; I++)
                    {

                        temp2 = System.Convert.ToString(listBox_AllRef.Items[I]);

                        temp2 = temp2.Substring(0, textBox_InRef.Text.Length);
                        if (Locafind == temp2)
                        {
                            listBox_AllRef.SelectedIndex = I;
                            // With six characters the prefix match is a full match. The loop below
                            // also finds and selects the same reference in treeViewRef, which
                            // raises its AfterSelect handler.
                            if (textBox_InRef.Text.Length == 6)
                            {
                                label8.Visible = false;
                                but_Add_Produit.Enabled = true;


                                int K;
                                int NbrEnfant = treeViewRef.Nodes.Count;
                                // The scan does not stop at the first match. If a reference
                                // appears under several roots, the last one found stays selected
                                // and only its root stays expanded.
                                for (K = 0; K < NbrEnfant; K++)
                                {

                                    TreeNode MyNode = treeViewRef.Nodes[K];
                                    int NbEnfant1 = MyNode.Nodes.Count;
                                    for (int Y = 0; Y < NbEnfant1; Y++)
                                    {
                                        TreeNode MyNode2 = MyNode.Nodes[Y];

                                        char[] CharTocut = { ' ' };
                                        string[] Mots = MyNode2.Text.Split(CharTocut);

                                        if (Mots[0] == textBox_InRef.Text)
                                        {
                                            treeViewRef.CollapseAll();
                                            MyNode.Expand();
                                            treeViewRef.Focus();
                                            treeViewRef.SelectedNode = MyNode2;
                                            treeViewRef.Refresh();
                                        }
                                    }
                                }

                            }


                            else
                            {
                                // A partial reference that matches an entry shows the warning
                                // label and keeps the add button disabled until six characters are
                                // typed.
                                label8.Visible = true;
                                this.but_Add_Produit.Enabled = false;
                            }
                            break;
                        }
                    }
                    if (I == listBox_AllRef.Items.Count)
                    {
                        label8.Visible = true;
                        this.but_Add_Produit.Enabled = false;
                    }

                }
            }
        }

        /// <summary>
        /// Snaps the slider down to a multiple of LargeChange, which
        /// listViewParam_SelectedIndexChanged sets to the display coefficient. For example,
        /// LargeChange 5 and Value 23 give 23 / 5 = 4, then 20. Multiples are counted from zero,
        /// not from Minimum. The label shows the snapped value.
        /// </summary>
        private void TradBar1_Scroll(object sender, EventArgs e)
        {
            int BigCh;
            BigCh = TradBar1.Value / TradBar1.LargeChange;
            BigCh = BigCh * TradBar1.LargeChange;
            if (BigCh != TradBar1.Value)
            {
                TradBar1.Value = BigCh;
            }
            if (this.TradBar1.Value < this.TradBar1.Minimum)
            {
                TradBar1.Value = TradBar1.Minimum;
            }
            if (this.TradBar1.Value > (this.TradBar1.Maximum))
            {
                TradBar1.Value = this.TradBar1.Maximum;
            }
            lab_ValueMove.Text = System.Convert.ToString(BigCh);

            // A pending slider change locks the parameter list, the menu and the history until
            // but_ValidModifSlide or the escape handler runs. Only the validate button stays
            // enabled.
            listViewParam.Enabled = false;
            menuStrip1.Enabled = false;
            listView_Histo.Enabled = false;
            but_ValidModifSlide.Enabled = true;

            // Requires a selected parameter row. The row's two texts are upper-cased to mark the
            // row with a pending change, and RAJ_Affich_ListParam later redraws them from the
            // table.
            int i = listViewParam.SelectedIndices[0];
            string s = listViewParam.Items[i].Text;
            s = s.ToUpper();
            listViewParam.Items[i].Text = s;
            s = listViewParam.Items[i].SubItems[1].Text;
            s = s.ToUpper();
            listViewParam.Items[i].SubItems[1].Text = s;

        }

        /// <summary>
        /// Steps one LargeChange down and snaps to a multiple of it. For example, LargeChange 5 and
        /// Value 22 give 17 / 5 = 3, then 15. Integer division truncates toward zero, so Value -3
        /// gives -8 / 5 = -1, then -5. The result is held at Minimum.
        /// </summary>
        private void but_Decrement_Click(object sender, EventArgs e)
        {
            int BigCh;
            BigCh = (TradBar1.Value - TradBar1.LargeChange) / TradBar1.LargeChange;
            BigCh = BigCh * TradBar1.LargeChange;
            if (BigCh < this.TradBar1.Minimum)
            {
                BigCh = TradBar1.Minimum;
            }
            if (BigCh != TradBar1.Value)
            {
                TradBar1.Value = BigCh;
            }
            lab_ValueMove.Text = System.Convert.ToString(BigCh);

            // The same lock and row marking as for a slider move, so the edit must be validated or
            // escaped.
            listViewParam.Enabled = false;
            menuStrip1.Enabled = false;
            listView_Histo.Enabled = false;
            but_ValidModifSlide.Enabled = true;

            int i = listViewParam.SelectedIndices[0];
            string s = listViewParam.Items[i].Text;
            s = s.ToUpper();
            listViewParam.Items[i].Text = s;
            s = listViewParam.Items[i].SubItems[1].Text;
            s = s.ToUpper();
            listViewParam.Items[i].SubItems[1].Text = s;

        }

        /// <summary>
        /// Steps one LargeChange up and snaps to a multiple of it. For example, LargeChange 5 and
        /// Value 22 give 27 / 5 = 5, then 25. The result is held at Maximum.
        /// </summary>
        private void but_Increment_Click(object sender, EventArgs e)
        {
            int BigCh;
            BigCh = (TradBar1.Value + TradBar1.LargeChange) / TradBar1.LargeChange;
            BigCh = BigCh * TradBar1.LargeChange;
            if (BigCh > this.TradBar1.Maximum)
            {
                BigCh = this.TradBar1.Maximum;
            }
            if (BigCh != TradBar1.Value)
            {
                TradBar1.Value = BigCh;
            }

            lab_ValueMove.Text = System.Convert.ToString(BigCh);

            // The same lock and row marking as for a slider move.
            listViewParam.Enabled = false;
            menuStrip1.Enabled = false;
            listView_Histo.Enabled = false;
            but_ValidModifSlide.Enabled = true;

            int i = listViewParam.SelectedIndices[0];
            string s = listViewParam.Items[i].Text;
            s = s.ToUpper();
            listViewParam.Items[i].Text = s;
            s = listViewParam.Items[i].SubItems[1].Text;
            s = s.ToUpper();
            listViewParam.Items[i].SubItems[1].Text = s;
        }


        /// <summary>
        /// Drops a pending parameter edit. The list is redrawn from Tab_Produits, which removes the
        /// upper-case marking. The full 480-pixel layout comes back, both value panels are hidden,
        /// and every control the edit locked is unlocked again.
        /// </summary>
        private void but_EscModifParam_Click(object sender, EventArgs e)
        {
            RAJ_Affich_ListParam();
            listViewParam.Width = 480;
            listViewParam.Columns[0].Width = 240;
            listViewParam.Columns[1].Width = 222;

            panel_Choix_ValFixe.Left = 323;
            panel_Choix_ValFixe.Top = 55;
            panel_Choix_ValFixe.Visible = false;


            panel_Choix_ValSlide.Left = 323;
            panel_Choix_ValSlide.Top = 55;
            panel_Choix_ValSlide.Visible = false;

            treeViewConfig.Enabled = true;
            this.but_ParamParDef.Enabled = true;
            // Find_Produit_etKO returns the table index of the product first and the channel index
            // second.
            int[] param = Find_Produit_etKO();
            int indexTab = param[0];
            int indexTabXML = Tab_Produits[indexTab].indexXML;

            int nbKO = XML.XML_Get_nombre_KO(indexTabXML);
           
            // The button is enabled only for products whose XML entry has more than one KO.
            if (nbKO > 1)
            {
                but_modifMDM.Enabled = true;
            }
            else
            {
                but_modifMDM.Enabled = false;
            }

            listViewParam.Enabled = true;
            menuStrip1.Enabled = true;
            listView_Histo.Enabled = true;


        }

        /// <summary>
        /// Adds the product chosen in treeViewRef after asking for its ID in a modal dialog. The ID
        /// is read from the static Form_Input_ID.RetourID, and the text "ESCAPE" means the dialog
        /// was cancelled. Whether the user adds or cancels, the form goes back to the "TREE" step
        /// with the device panel shown.
        /// </summary>
        private void but_Add_Produit_Click(object sender, EventArgs e)
        {
            if (this.G_Str_Etape == "ADDP")
            {
                MyForm_InputID = new Form_Input_ID("0",false, 8);
                MyForm_InputID.ShowDialog(this);
                if (Form_Input_ID.RetourID != "ESCAPE")
                {
                    char[] separateur = { ' ' };
                    string nomComplet;
                    string[] Mots;
                    TreeNode Node;

                    // Expects a reference child to be selected, because its parent's Tag supplies
                    // the XML product index.
                    nomComplet = treeViewRef.SelectedNode.Text;
                    // Mots[0] is the reference and Mots[1] is the word after
                    // the first space of the selected node's text.
                    Mots = nomComplet.Split(separateur);


                    Node = treeViewRef.SelectedNode;
                    IndexProdXMLChoisi = (int)Node.Parent.Tag;
                    String LocalIDProd = Form_Input_ID.RetourID;


                    int IndexProduitSelect = PlugInSubs.AddProductInTab(
                                Tab_Produits,
                                Mots[1],
                                Mots[0],
                                LocalIDProd,
                                IndexProdXMLChoisi // indexProduitXML
                                );

                    // Low status bits equal to 3 mark a DIN product. It is counted, then placed in
                    // the first of the four My_Table_Scen_NRC_DIN slots whose Num_ID is 0.
                    // indexFree keeps the value 5 when all four slots are taken, and the table is
                    // then left unchanged.
                    if ((Tab_Produits[IndexProduitSelect].Status_XML & 3) == 3)
                    {
                        G_int_Nb_Prod_DIN++;
                        int indexFree = 5;
                        for (int i = 0; i < 4; i++)
                        {
                            if (Form4.My_Table_Scen_NRC_DIN[i].Num_ID == 0)
                            {
                                indexFree = i;
                                break;
                            }
                        }
                        if (indexFree != 5)
                        {
                            // The ID typed by the user is read as hexadecimal, for example "1A"
                            // gives 26.
                            Form4.My_Table_Scen_NRC_DIN[indexFree].Num_ID = Convert.ToUInt32(LocalIDProd,16);
                            // Tab_KO is indexed from 1 here, so output i takes channel i + 1. The
                            // unused outputs up to 8 are filled with G_Const_NbComObj.
                            for (int i=0; i<Tab_Produits[IndexProduitSelect].nb_KO; i++)
                                Form4.My_Table_Scen_NRC_DIN[indexFree].Tab_Output_Scen[i].indexMT_KO = Tab_Produits[IndexProduitSelect].Tab_KO[i + 1].indexMT;
                            for (int i = Tab_Produits[IndexProduitSelect].nb_KO; i < 8; i++)
                                Form4.My_Table_Scen_NRC_DIN[indexFree].Tab_Output_Scen[i].indexMT_KO = G_Const_NbComObj;

                            // Marks the scenario table as changed so that it gets saved.
                            G_FlagSauvegarde_Scen_NRC_DIN = true;
                        }
                    }
                    RAJ_TreeViewConfig(treeViewConfig, Tab_Produits);
                    Refresh();
                    string newStr;

                    if (G_Language == "F")
                        newStr = "Ajout produit " + (Tab_Produits[IndexProduitSelect]).description + " " + Mots[0] + "_" + LocalIDProd;
                    else
                        newStr = "Device added " + (Tab_Produits[IndexProduitSelect]).description + " " + Mots[0] + "_" + LocalIDProd;

                    PlugInSubs.Add_Histo(newStr, listView_Histo);

                    // RAJ_TreeViewConfig names each root after its table index, so this finds the
                    // new product's root. It then expands that root and selects its first channel.
                    for (int x = 0; x < treeViewConfig.Nodes.Count; x++)
                    {
                        if (Convert.ToInt16(treeViewConfig.Nodes[x].Name) == IndexProduitSelect)
                        {
                            treeViewConfig.Nodes[x].Expand();
                            Node = treeViewConfig.Nodes[x].Nodes[0];
                            treeViewConfig.SelectedNode = Node;
                        }
                    }

                }

                treeViewConfig.Enabled = true;

                panelAdd.Visible = false;
                panelDevice.Visible = true;
                panelDevice.BringToFront();

                G_Str_Etape = "TREE";
                // The selection refresh is skipped while G_bool_Flag_MAJ_On is set.
                if (!G_bool_Flag_MAJ_On)
                {
                    MiseAJour_onSelect();
                }


                Int32 Somme = Affiche_All_CPT();
                Colorier_Config();
            }
        }

        /// <summary>
        /// Copies the clicked reference into the text box, which runs textBox_InRef_TextChanged.
        /// With nothing selected, the copy is an empty string and that handler does nothing.
        /// </summary>
        private void listBox_AllRef_Click(object sender, EventArgs e)
        {
            if (this.G_Str_Etape == "ADDP")
                textBox_InRef.Text = System.Convert.ToString(listBox_AllRef.SelectedItem);
        }

        /*******************************************************************************
         * fonction : RAJ_Affich_ListParam
         * objet    : affiche la liste de parametre du produit 
         ******************************************************************************/
        private void RAJ_Affich_ListParam()
        {
            // Fills listViewParam with the current channel's parameters whose M_Flag is 1. Each
            // shown parameter stores its row number in indexPosAff, counting 0, 1, 2 and so on.
            // Hidden parameters store -1, so a row number can be mapped back to a parameter.
            XML.XML_Param MyParam = new XML.XML_Param();
            listViewParam.Items.Clear();
            int NbParam;
            String LibelleComboBox;
            int TypeParam;
            int IndexProduitChoisi;
            int CompIndexAff = 0;
            int[] param = Find_Produit_etKO();
            IndexProduitChoisi = param[0];
            int indexKO = param[1];
			// on met à jour seulement le listviewParam et On prepositionne le ListValue pour 
			// avoir la bonne valeur pour les param à Tab_NbrKO == 1
			NbParam = Tab_Produits[IndexProduitChoisi].Tab_KO[indexKO].nb_ParamDep + Tab_Produits[IndexProduitChoisi].Tab_KO[indexKO].nb_ParamObl;
            for (int j = 0; j < NbParam; j++)
            {
                if (Tab_Produits[IndexProduitChoisi].Tab_KO[indexKO].Tab_Param[j].M_Flag == 1)
                {

                    System.Windows.Forms.ListViewItem LItem = new System.Windows.Forms.ListViewItem();

                    TypeParam = Tab_Produits[IndexProduitChoisi].Tab_KO[indexKO].Tab_Param[j].Type;
                    // Type 1 parameters show the description of their chosen value, or "ERREUR"
                    // when none is stored.
                    if (TypeParam == 1)
                    {
                        LibelleComboBox = Tab_Produits[IndexProduitChoisi].Tab_KO[indexKO].Tab_Param[j].ValeurDescription;
                        if (LibelleComboBox == null)
                        {
                            LibelleComboBox = "ERREUR";
                        }
                        LItem.Text = Tab_Produits[IndexProduitChoisi].Tab_KO[indexKO].Tab_Param[j].Description;
                        LItem.Name = Tab_Produits[IndexProduitChoisi].Tab_KO[indexKO].Tab_Param[j].Description;
                        LItem.SubItems.Add(LibelleComboBox);
                        listViewParam.Items.Add(LItem);
                        listViewParam.Refresh();
                    }
                    else
                    {
                        // A Family of "OBL" reads the mandatory parameter definition, and any
                        // other Family reads the dependent one. The definition is needed only for
                        // its display coefficient.
                        if (Tab_Produits[IndexProduitChoisi].Tab_KO[indexKO].Tab_Param[j].Family == "OBL")
                        {
                            MyParam = XML.XML_Get_Param_Obligatoire(
                                Tab_Produits[IndexProduitChoisi].indexXML,
                                Tab_Produits[IndexProduitChoisi].Tab_KO[indexKO].indexXML,
                                Tab_Produits[IndexProduitChoisi].Tab_KO[indexKO].Tab_Param[j].indexXML);
                        }
                        else
                        {
                            MyParam = XML.XML_Get_Param_Dependant(
                                Tab_Produits[IndexProduitChoisi].indexXML,
                                Tab_Produits[IndexProduitChoisi].Tab_KO[indexKO].indexXML,
                                Tab_Produits[IndexProduitChoisi].Tab_KO[indexKO].Tab_Param[j].indexXML);
                        }

                        // The displayed value is the stored value times the coefficient, for
                        // example 12 with CoefAff 10 shows "Value = 120".
                        LibelleComboBox = "Value = " + System.Convert.ToString((Tab_Produits[IndexProduitChoisi].Tab_KO[indexKO].Tab_Param[j].ValeurChoisie) * MyParam.CoefAff);
                        LItem.Text = Tab_Produits[IndexProduitChoisi].Tab_KO[indexKO].Tab_Param[j].Description;
                        LItem.SubItems.Add(LibelleComboBox);

                        ListViewItem SubItem2 = listViewParam.Items.Add(LItem);
                    }
                    Tab_Produits[IndexProduitChoisi].Tab_KO[indexKO].Tab_Param[j].indexPosAff = CompIndexAff;
                    CompIndexAff++;

                }
                else
                {
                    Tab_Produits[IndexProduitChoisi].Tab_KO[indexKO].Tab_Param[j].indexPosAff = -1;
                }
            }
        }

        /// <summary>
        /// Cancels adding a product. It acts only when treeViewConfig has a selected node.
        /// Otherwise the add panel stays open and the step stays "ADDP".
        /// </summary>
        private void but_ESC_Add_Produit_Click(object sender, EventArgs e)
        {
            if (this.G_Str_Etape == "ADDP")
            {
                if (treeViewConfig.SelectedNode != null)
                {
                    TreeNode Node;
                    Node = treeViewConfig.SelectedNode;
                    // When the first root is selected and the first product is not a gateway (low
                    // bits other than 2), the first channel is selected briefly. Node is selected
                    // again just below, so the first root ends up selected after passing through
                    // the channel.
                    if (Node.Index == 0 && Node.Level == 0)
                    {
                        if (!((Tab_Produits[0].Status_XML & 3) == 2))
                        {

                            TreeNode Node2 = Node.Nodes[0];
                            treeViewConfig.SelectedNode = Node2;
                        }
                    }

                    treeViewConfig.Enabled = true;

                    treeViewConfig.Focus();
                    treeViewConfig.SelectedNode = Node;

                    panelAdd.Visible = false;
                    panelDevice.Visible = true;
                    panelDevice.BringToFront();

                    G_Str_Etape = "TREE";

                    if (!G_bool_Flag_MAJ_On)
                    {
                        MiseAJour_onSelect();
                    }

                    Colorier_Config();

                }
            }
        }

        /// <summary>
        /// Runs on a thread of its own and owns the progress window it creates, so other code
        /// drives the window only through the static fields FlagProgressBar1 and 2,
        /// public_value_pg1 and 2, and TextProgressBar1 and 2. Every 200 ms, each bar whose flag is
        /// 1 moves by one and wraps to 0 at its Maximum.
        /// </summary>
        public static void ThreadLoop()
        {

            MyForm_Progress = new ProgressForm();
            // The window opens 20 pixels below and to the right of the position stored in FormTop
            // and FormLeft.
            MyForm_Progress.Top = FormTop + 20;
            MyForm_Progress.Left = FormLeft + 20;
            MyForm_Progress.Show();

            // IsAlive is always true for the running thread, so the loop continues until the
            // thread is ended from outside, for example by abort; the window is disposed then.
            try
            {
            while (Thread.CurrentThread.IsAlive == true)
            {
                Thread.Sleep(200);
                if (FlagProgressBar1 == 1)
                {
                    MyForm_Progress.progressBar1.Value += 1;
                    if (MyForm_Progress.progressBar1.Value >= MyForm_Progress.progressBar1.Maximum)
                        MyForm_Progress.progressBar1.Value = 0;
                }

                if (FlagProgressBar2 == 1)
                {
                    MyForm_Progress.progressBar2.Value += 1;
                    if (MyForm_Progress.progressBar2.Value >= MyForm_Progress.progressBar2.Maximum)
                        MyForm_Progress.progressBar2.Value = 0;
                }

                // A flag above 1 asks for the bar to be set to public_value_pg1. Subtracting 2
                // after applying it returns to the previous mode: 3 becomes 1 (cycling again), and
                // 2 becomes 0 (stopped). If the bar already shows the value, only the flag is
                // lowered.
                if (FlagProgressBar1 > 1)
                {
                    if (MyForm_Progress.progressBar1.Value != public_value_pg1)
                    {
                        MyForm_Progress.progressBar1.Value = public_value_pg1;
                    }
                    FlagProgressBar1 -= 2;
                }

                if (FlagProgressBar2 > 1)
                {
                    if (MyForm_Progress.progressBar2.Value != public_value_pg2)
                    {
                        MyForm_Progress.progressBar2.Value = public_value_pg2;
                    }
                    FlagProgressBar2 -= 2;
                }
                // The labels are updated only when their text has changed.
                if (TextProgressBar1 != MyForm_Progress.ProgressLabel1.Text)
                {
                    MyForm_Progress.ProgressLabel1.Text = TextProgressBar1;
                }
                if (TextProgressBar2 != MyForm_Progress.ProgressLabel2.Text)
                {
                    MyForm_Progress.ProgressLabel2.Text = TextProgressBar2;
                }
                MyForm_Progress.Refresh();
                
            }
            }
            finally
            {
            MyForm_Progress.Dispose();
            }
        }

        /// <summary>
        /// Applies the value chosen in listBoxValue to the selected parameter row and marks the
        /// product as modified. It then restores the list layout and controls as the escape handler
        /// does, and writes an entry to the history.
        /// </summary>
        private void but_ValidModifParam_Click(object sender, EventArgs e)
        {


            string Télégramme;
           
            int[] param = Find_Produit_etKO();
            int indexTab = param[0];
            int indexKO = param[1];

            Tab_Produits[indexTab].Status_Modifie = true;


          
                // Passes the row number in the list together with the index of the chosen value.
                PlugInSubs.Modif_Param_inTab(Tab_Produits[indexTab], indexKO, listViewParam.SelectedIndices[0], listBoxValue.SelectedIndex, 0);
               
            
                // Bit 4 is added only when the product already has a nonzero Status_ETS, for
                // example 1 becomes 5.
                if (Tab_Produits[indexTab].Status_ETS != 0)
            {
                Tab_Produits[indexTab].Status_ETS = (byte)(Tab_Produits[indexTab].Status_ETS | 4);
            }
            RAJ_Affich_ListParam();
            listViewParam.Width = 480;
            listViewParam.Columns[0].Width = 240;
            listViewParam.Columns[1].Width = 222;

            panel_Choix_ValFixe.Left = 323;
            panel_Choix_ValFixe.Top = 55;
            panel_Choix_ValFixe.Visible = false;

            panel_Choix_ValSlide.Left = 323;
            panel_Choix_ValSlide.Top = 55;
            panel_Choix_ValSlide.Visible = false;

            treeViewConfig.Enabled = true;
            this.but_ParamParDef.Enabled = true;
            int indexTabXML = Tab_Produits[indexTab].indexXML;

            int nbKO = XML.XML_Get_nombre_KO(indexTabXML);
           

            if (nbKO > 1)
            {
                but_modifMDM.Enabled = true;
            }
            else
            {
                but_modifMDM.Enabled = false;
            }


            // The history entry names the product by its ID as eight upper-case hex digits. For
            // example, ID 0x1A2B on channel 1 in English gives "ID_00001A2B Ch1 Param-->" followed
            // by the chosen value.
            Télégramme = System.Convert.ToString(Tab_Produits[indexTab].ID_produit , 16);
            Télégramme = Télégramme.PadLeft(8, '0');
            Télégramme = Télégramme.ToUpper();
            if (G_Language == "F")
                Télégramme = "ID_" + Télégramme + " Voie" + System.Convert.ToString(indexKO) + " Param-->" + listBoxValue.SelectedItem;
            else
                Télégramme = "ID_" + Télégramme + " Ch" + System.Convert.ToString(indexKO) + " Param-->" + listBoxValue.SelectedItem;

            listViewParam.Enabled = true;
            menuStrip1.Enabled = true;
            listView_Histo.Enabled = true;
            Colorier_Config();

            PlugInSubs.Add_Histo(Télégramme, listView_Histo);
        }

        /// <summary>
        /// Opens the editor for the selected parameter row. It acts only when a row is selected,
        /// the row is not "No parameter", the step is "TREE" and the selected config node is a
        /// channel named "KO". The list narrows to 320 pixels to make room for the panel: the value
        /// list for type 1 or the slider for type 0.
        /// </summary>
        private void listViewParam_SelectedIndexChanged(object sender, EventArgs e)
        {
            int CompTemp;
            int ChoixValParam;
            string LibelleParam;
            int i;

            // Reads the config tree's selection before any other check, so this handler expects
            // treeViewConfig to have a selected node.
            string Type_Node_Select = treeViewConfig.SelectedNode.Name;
            
            if (listViewParam.SelectedIndices.Count > 0)
            {
                int[] param = Find_Produit_etKO();
                int indexTab = param[0];
                int indexKO = param[1];

                String SubSelectParam = listViewParam.SelectedItems[0].Text;
                if (SubSelectParam != "No parameter")
                {
                    if (this.G_Str_Etape == "TREE")
                    {


                        if (Type_Node_Select == "KO")
                        {
                            listViewParam.Width = 320;
                            listViewParam.Columns[0].Width = 160;
                            listViewParam.Columns[1].Width = 142;

                            panel_Choix_ValFixe.Visible = false;
                            panel_Choix_ValSlide.Visible = false;

                            treeViewConfig.Enabled = false;
                            this.but_ParamParDef.Enabled = false;
                            this.but_modifMDM.Enabled = false;
                            listViewParam.Width = 320;
                            listViewParam.Columns[0].Width = 160;
                            listViewParam.Columns[1].Width = 142;

                            int IndexLigneSelect = listViewParam.SelectedIndices[0];
                            XML.XML_Param MyParam = new XML.XML_Param();
                            XML.XML_Param_Valeur MyValue = new XML.XML_Param_Valeur();
                            XML.XML_Param_Valeur MyValueDep = new XML.XML_Param_Valeur();
                            int IndexProduitXML = Tab_Produits[indexTab].indexXML;
                            int IndexKOXML = Tab_Produits[indexTab].Tab_KO[indexKO].indexXML;

                            int IndexProduitChoisi = indexTab;
                            // Turns the row number into the index of the parameter in the table,
                            // using the indexPosAff positions that RAJ_Affich_ListParam records.
                            int indexParam = PlugInSubs.Get_Index_Param_inTab(Tab_Produits[indexTab], indexKO, IndexLigneSelect);


                            if (Tab_Produits[IndexProduitChoisi].Tab_KO[indexKO].Tab_Param[indexParam].M_Flag == 1)
                            {
                                int indexParamXML = Tab_Produits[IndexProduitChoisi].Tab_KO[indexKO].Tab_Param[indexParam].indexXML;
                                // Type 1 lists every allowed value description from the XML. A
                                // Family of "DEP" reads the dependent parameter's values, and any
                                // other Family reads the mandatory one's values.
                                if (Tab_Produits[indexTab].Tab_KO[indexKO].Tab_Param[indexParam].Type == 1)
                                {
                                    panel_Choix_ValSlide.Visible = false;
                                    panel_Choix_ValFixe.Visible = true;


                                    listBoxValue.Items.Clear();
                                    LibelleParam = Tab_Produits[IndexProduitChoisi].Tab_KO[indexKO].Tab_Param[indexParam].Family;
                                    ChoixValParam = 0;
                                    int IndexChoisi = 0;
                                    if (LibelleParam == "DEP")
                                    {
                                        CompTemp = XML.XML_Get_nombre_Value_DependentParam(IndexProduitXML, IndexKOXML, indexParamXML);
                                        for (i = 0; i < CompTemp; i++)
                                        {
                                            MyValueDep = XML.XML_Get_Value_Param_Dep(
                                                IndexProduitXML,
                                                IndexKOXML,
                                                indexParamXML,
                                                i);

                                            listBoxValue.Items.Add(MyValueDep.description);

                                            // Preselects the value whose description equals the
                                            // stored one. If none matches, the first value is
                                            // selected. If several match, the last one wins.
                                            if (MyValueDep.description == Tab_Produits[indexTab].Tab_KO[indexKO].Tab_Param[indexParam].ValeurDescription)
                                            {
                                                IndexChoisi = ChoixValParam;
                                            }
                                            ChoixValParam++;
                                        }
                                    }
                                    else
                                    {
                                        CompTemp = XML.XML_Get_nombre_Value_ParamOblig(IndexProduitXML, IndexKOXML, indexParamXML);

                                        for (i = 0; i < CompTemp; i++)
                                        {
                                            MyValue = XML.XML_Get_Value_Param_Oblig(
                                                IndexProduitXML,
                                                IndexKOXML,
                                                indexParamXML,
                                                i);
                                            listBoxValue.Items.Add(MyValue.description);
                                            if (MyValue.description == Tab_Produits[indexTab].Tab_KO[indexKO].Tab_Param[indexParam].ValeurDescription)
                                            {
                                                IndexChoisi = ChoixValParam;
                                            }
                                            ChoixValParam++;
                                        }
                                    }

                                    // Setting SelectedIndex here does not raise
                                    // listBoxValue_MouseClick, so validation stays disabled until
                                    // the user clicks a value.
                                    this.but_ValidModifParam.Enabled = false;
                                    listBoxValue.SelectedIndex = IndexChoisi;
                                }

                                if (Tab_Produits[indexTab].Tab_KO[indexKO].Tab_Param[indexParam].Type == 0)
                                {
                                    panel_Choix_ValSlide.Visible = true;
                                    panel_Choix_ValFixe.Visible = false;

                                    if (Tab_Produits[indexTab].Tab_KO[indexKO].Tab_Param[indexParam].Family == "OBL")
                                    {
                                        MyParam = XML.XML_Get_Param_Obligatoire(
                                            Tab_Produits[indexTab].indexXML,
                                            Tab_Produits[indexTab].Tab_KO[indexKO].indexXML,
                                            Tab_Produits[indexTab].Tab_KO[indexKO].Tab_Param[indexParam].indexXML);
                                    }
                                    else
                                    {
                                        MyParam = XML.XML_Get_Param_Dependant(
                                            Tab_Produits[indexTab].indexXML,
                                            Tab_Produits[indexTab].Tab_KO[indexKO].indexXML,
                                            Tab_Produits[indexTab].Tab_KO[indexKO].Tab_Param[indexParam].indexXML);
                                    }

                                    // The limits are shown multiplied by the coefficient, in the
                                    // same units as RAJ_Affich_ListParam.
                                    int ValueTemp1 = (Tab_Produits[indexTab].Tab_KO[indexKO].Tab_Param[indexParam].ValeurMax) * MyParam.CoefAff;
                                    lab_ValueMax.Text = System.Convert.ToString(ValueTemp1);
                                    int ValueTemp2 = (Tab_Produits[indexTab].Tab_KO[indexKO].Tab_Param[indexParam].ValeurMin) * MyParam.CoefAff;
                                    lab_ValueMin.Text = System.Convert.ToString(ValueTemp2);

                                    TradBar1.Top = 1;
                                    TradBar1.Left = 10;
                                    // The scaled range is split into 10 intervals using integer
                                    // division. For example, a range of 0..125 gives a tick
                                    // every 12.
                                    TradBar1.TickFrequency = (ValueTemp1 - ValueTemp2) / 10;

                                    // A stored value above ValeurMax is lowered to ValeurMax in
                                    // the table itself before it is shown.
                                    if ((Tab_Produits[indexTab].Tab_KO[indexKO].Tab_Param[indexParam].ValeurChoisie) >
                                        Tab_Produits[indexTab].Tab_KO[indexKO].Tab_Param[indexParam].ValeurMax)
                                    {
                                        Tab_Produits[indexTab].Tab_KO[indexKO].Tab_Param[indexParam].ValeurChoisie =
                                            Tab_Produits[indexTab].Tab_KO[indexKO].Tab_Param[indexParam].ValeurMax;
                                    }
                                    ValueTemp1 = (Tab_Produits[indexTab].Tab_KO[indexKO].Tab_Param[indexParam].ValeurChoisie) * MyParam.CoefAff;
                                    lab_ValueMove.Text = System.Convert.ToString(ValueTemp1);

                                    // Minimum and Maximum are set before Value, so that Value
                                    // falls within the new range, which TrackBar requires. For
                                    // example, ValeurMin 2, ValeurMax 20, a stored 7 and CoefAff
                                    // 10 give a range of 20 to 200 with value 70. One step of
                                    // LargeChange then equals one unscaled unit.
                                    this.TradBar1.Minimum = (Tab_Produits[indexTab].Tab_KO[indexKO].Tab_Param[indexParam].ValeurMin) * MyParam.CoefAff;
                                    this.TradBar1.Maximum = (Tab_Produits[indexTab].Tab_KO[indexKO].Tab_Param[indexParam].ValeurMax) * MyParam.CoefAff;
                                    this.TradBar1.Value = (Tab_Produits[indexTab].Tab_KO[indexKO].Tab_Param[indexParam].ValeurChoisie) * MyParam.CoefAff;
                                    this.TradBar1.LargeChange = MyParam.CoefAff;
                                    this.TradBar1.SmallChange = MyParam.CoefAff;

                                    TradBar1.Refresh();
                                    but_ValidModifSlide.Enabled = false;

                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A user click on a value enables validation. It also locks the parameter list, menu and
        /// history and marks the row in upper case, as a slider change does.
        /// </summary>
        private void listBoxValue_MouseClick(object sender, MouseEventArgs e)
        {
            int ChoixValParam = listBoxValue.SelectedIndex;
            if ( ChoixValParam != -1)
            {
                but_ValidModifParam.Enabled = true;
                listViewParam.Enabled = false;
                menuStrip1.Enabled = false;
                listView_Histo.Enabled = false;
                int i = listViewParam.SelectedIndices[0];
                string s = listViewParam.Items[i].Text;
                s = s.ToUpper();
                listViewParam.Items[i].Text = s;
                s = listViewParam.Items[i].SubItems[1].Text;
                s = s.ToUpper();
                listViewParam.Items[i].SubItems[1].Text = s;
            }
        }
        /*******************************************************************************
        * fonction : RAJ_TreeViewConfig
        * objet    : affiche de la configuration actuelle de produit 
        ******************************************************************************/
        public static void RAJ_TreeViewConfig(TreeView TV, BuildingProduits[] TabP)
        {
            // Rebuilds the configuration tree from TabP, from entry 0 up to the index returned by
            // GetIndexTabLibre. Gateway entries (low status bits 2) become a black "GATEWAY" root
            // named "0". Other entries, unless Status_Efface is set, become a root named after
            // their table index, with one child per channel.
            TV.Nodes.Clear();
            // Mono keeps the removed node as SelectedNode after Clear; .NET resets it to null.
            TV.SelectedNode = null;
            TV.Refresh();
            int IndexTabLibre = PlugInSubs.GetIndexTabLibre(TabP);

            // on raffiche uniquement le nombre de produit non supprimés
            for (int Index_NbProd = 0; Index_NbProd < IndexTabLibre; Index_NbProd++)
            {
                if ((TabP[Index_NbProd].Status_XML & 3) == 2)
                {
                    TreeNode NewNode3;
                    NewNode3 = TV.Nodes.Add("GATEWAY");
                    NewNode3.BackColor = System.Drawing.Color.Black;
                    NewNode3.ForeColor = System.Drawing.Color.White;
                    NewNode3.Name = System.Convert.ToString(0);


                }
                else
                {
                    if (TabP[Index_NbProd].Status_Efface == false)
                    {
                        // The ID is shown as eight upper-case hex digits, for example 0x1A2B
                        // becomes "00001A2B".
                        String Global_Temp = System.Convert.ToString(TabP[Index_NbProd].ID_produit, 16);
                        Global_Temp = Global_Temp.PadLeft(8, '0');
                        Global_Temp = Global_Temp.ToUpper();

                        string LibelleProduit = TabP[Index_NbProd].description;
                        if (LibelleProduit != null)
                        {
                            // Products whose description starts with "NRC" are labelled "Internal
                            // Output". A null description leaves the label starting with "_ID_".
                            if (LibelleProduit.Substring(0, 3) == "NRC")
                            {
                                LibelleProduit = "Internal Output";
                            }
                        }

                            Global_Temp = LibelleProduit + "_ID_" + Global_Temp; 
                            TreeNode NewNode;
                            NewNode = TV.Nodes.Add(Global_Temp);
                            NewNode.ForeColor = System.Drawing.Color.Black;
                            NewNode.BackColor = System.Drawing.Color.White;
                            // The table index stored as the name lets but_Add_Produit_Click find
                            // this root again.
                            NewNode.Name = System.Convert.ToString(Index_NbProd);


                            for (int Index_nbMecanisme = 0; Index_nbMecanisme < TabP[Index_NbProd].nb_KO; Index_nbMecanisme++)
                            {

                                // Tab_KO is read from index 1, so the first child is labelled
                                // "Channel1_" (or "Voie1_") followed by the first channel's
                                // description.
                                Global_Temp = TabP[Index_NbProd].Tab_KO[Index_nbMecanisme + 1].description;
                                TreeNode NewNode2;
                                if (G_Language == "F")
                                {
                                    NewNode2 = NewNode.Nodes.Add("Voie" + System.Convert.ToString(Index_nbMecanisme + 1) + "_" + Global_Temp);
                                }
                                else
                                {
                                    NewNode2 = NewNode.Nodes.Add("Channel" + System.Convert.ToString(Index_nbMecanisme + 1) + "_" + Global_Temp);
                                }
                                // The name "KO" is what listViewParam_SelectedIndexChanged checks
                                // before it opens a parameter editor.
                                NewNode2.Name = "KO";
                                NewNode2.ForeColor = System.Drawing.Color.Black;
                                NewNode2.BackColor = System.Drawing.Color.White;
                            }


                        
                    }
                }
            }
            
        }



    }
}
