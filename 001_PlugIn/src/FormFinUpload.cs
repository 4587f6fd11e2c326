/*
 * Compares the workspace product table Form4.Tab_Produits with the product table read back by an
 * upload, Form4.Tab_Produits_UPLoad, and lets the user reconcile the two before returning to the
 * main configuration window. On the first Load, InitialisationForm marks each row's Status_XML
 * high byte with ID, parameter or presence differences; Convert_StatusXML_StatusETS turns those
 * marks into Status_ETS display bits; and ColorierTreeView paints both trees from Status_ETS.
 * Clicking a product node in either tree walks its marks through modal dialogs and edits both
 * shared tables in place, while clicking a channel node opens a parameter panel that Colorier_Dif
 * compares against the other side. Scenario-slot changes picked on product nodes are held in
 * MyTab_Modif_ScenDIN until but_FU_Ack_Click writes them to Form4.My_Table_Scen_NRC_DIN.
 * but_FU_Esc_Click restores the workspace from Form4.Tab_Produits_Provi, and but_FU_Forcer_Click
 * applies every difference in one pass through RecopieConfig.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EIBA.Hawk.Utils.Xml;
using System.Globalization;
using System.Threading;

namespace PlugIn
{
    public partial class FormFinUpload : Form
    {
        // Variables locales   
        private static Form_input_List MyForm_InputList;
        /// <summary>
        /// Reset to 0 on every Load and set to 1 whenever an ID replacement is accepted in a tree
        /// handler or applied by RecopieConfig.
        /// </summary>
        public int FlagModif;
        /// <summary>
        /// Pending change for one slot of Form4.My_Table_Scen_NRC_DIN. ID_Inital holds the slot's
        /// Num_ID as read when the form initialised. ID_modifie holds the replacement ID picked
        /// during this session, with 0 meaning none. Flag_Eff is set when the product carrying
        /// ID_Inital is erased. Flag_New starts false and is read by but_FU_Ack_Click to decide
        /// whether a replacement ID is written into a slot.
        /// </summary>
        public struct Tab_Modif_ScenDIN
            {
                public int Position;
                public uint ID_Inital;
                public uint ID_modifie;
                public bool Flag_Eff;
                public bool Flag_New;
            }
        /// <summary>
        /// Row in Form4.Tab_Produits that Switch_Produits overwrites. Switch_Produits takes no
        /// parameters, so a handler must set this field and NumProdFromCopy before it calls
        /// Switch_Produits.
        /// </summary>
        public int NumProdToCopy;
        /// <summary>
        /// Row in Form4.Tab_Produits_UPLoad whose ID Switch_Produits copies into the NumProdToCopy
        /// row, and against whose channels that row is then compared.
        /// </summary>
        public int NumProdFromCopy;
        /// <summary>
        /// FormFinUpload_Load only builds the image list, fills the counters and runs the
        /// comparison while this is 0, then sets it to 1, so the marking pass in InitialisationForm
        /// runs at most once per instance.
        /// </summary>
        public int FlagInit = 0;
        /// <summary>
        /// Main window tree and ID label handed in by the caller; RAJ_TreeViewConfigPrincipale
        /// rebuilds them from Form4.Tab_Produits when the form closes through Ack or Esc.
        /// </summary>
        TreeView mytreeViewConfig;
        Label MyLabel;
        /// <summary>
        /// Assigned to the thread in the constructor; because they are set on Thread.CurrentThread,
        /// the chosen culture stays in force on the UI thread after this form closes.
        /// </summary>
        private CultureInfo EnglishCulture = new CultureInfo("en-US");
        private CultureInfo FrenchCulture = new CultureInfo("fr-FR");
        /// <summary>
        /// Static dialog instances are recreated for each question; their answers come back through
        /// the static RetourDialogue1 arrays of FormDialogue1 and FormDialogue2 once ShowDialog
        /// returns.
        /// </summary>
        private static FormDialogue1 MyForm_Dialogue1;
        private static FormDialogue2 MyForm_Dialogue2;
        /// <summary>
        /// Five entries are allocated, but every loop over it in this class runs over indexes 0 to
        /// 3, matching the four slots of Form4.My_Table_Scen_NRC_DIN read by InitialisationForm.
        /// </summary>
        public Tab_Modif_ScenDIN[] MyTab_Modif_ScenDIN = new Tab_Modif_ScenDIN[5];
        /// <summary>
        /// Re-entry guard for listView_Histo_ColumnWidthChanged: while true, width changes made by
        /// code are not corrected back.
        /// </summary>
        public bool G_bool_WidthChanging;

        /// <summary>
        /// Builds the form twice: once with the current thread culture, then again after the
        /// culture is switched, so the localized texts and layout in the resources are applied in
        /// the chosen language.
        /// </summary>
        public FormFinUpload(TreeView treeViewConfig, Label lab_ID)
        {
            mytreeViewConfig = treeViewConfig;
            MyLabel = lab_ID;
            // This first build runs before the culture switch, so its controls carry the previous
            // culture's resources and are discarded just below.
            InitializeComponent();
            // Form4.G_Language "F" selects French; any other value falls through to English. Both
            // CurrentCulture and CurrentUICulture are set, so number and date formatting change
            // together with resource lookup.
            if (Form4.G_Language == "F")
            {
                Thread.CurrentThread.CurrentCulture = FrenchCulture;
                Thread.CurrentThread.CurrentUICulture = FrenchCulture; }
            else
            {
                Thread.CurrentThread.CurrentCulture = EnglishCulture;
                Thread.CurrentThread.CurrentUICulture = EnglishCulture;
            }
            // Removing the controls built by the first call before calling InitializeComponent
            // again leaves one set of controls on the form, the set whose ApplyResources calls
            // read the newly selected UI culture.
            this.Controls.Clear();
            InitializeComponent();              // unfortunately, InitializeComponent has a refreshing effect...    
        }

        /// <summary>
        /// Runs on every Load, but only the first one does work: FlagModif is cleared each time,
        /// while the image list, counters and comparison are guarded by FlagInit.
        /// </summary>
        private void FormFinUpload_Load(object sender, EventArgs e)
        {
            FlagModif = 0;
            if (FlagInit == 0)
            {
                // The designer loaded three images from the resource stream; they are replaced by
                // nine arrows whose list positions are the ImageIndex values used later: 1 for a
                // matching product, 2 for an ID or presence difference, 3 for a parameter
                // difference and 6 for an extra uploaded product.
                imageList1.Images.Clear();
                imageList1.Images.Add(Properties.Resources.FlecheVide);         // 0
                imageList1.Images.Add(Properties.Resources.FlecheVerte);        // 1
                imageList1.Images.Add(Properties.Resources.FlecheRouge);        // 2
                imageList1.Images.Add(Properties.Resources.FlecheOrange);       // 3
                imageList1.Images.Add(Properties.Resources.FlecheJaune);        // 4
                imageList1.Images.Add(Properties.Resources.FlecheCyan);         // 5
                imageList1.Images.Add(Properties.Resources.FlecheBleue);        // 6
                imageList1.Images.Add(Properties.Resources.FlecheMagenta);      // 7
                imageList1.Images.Add(Properties.Resources.FlecheGrise);        // 8
                // Only the workspace tree gets the image list here; InitialisationForm assigns it
                // to both trees again once the nodes are built.
                tree_FU_Actuelle.ImageList = imageList1;
                this.Refresh();
                // Counters are filled before FlagInit is set and before the comparison runs, so
                // they reflect the tables as they were received; RafraichirTrees updates them
                // after every later change.
                RAJ_AllCpt_FinUpload();
                FlagInit = 1;
                InitialisationForm();
            }
        }

        /// <summary>
        /// Sets up the history list and both trees, then marks differences between the two product
        /// tables in Status_XML, converts the marks into Status_ETS and paints the trees.
        /// Status_XML is treated as two parts: the low two bits give the product kind (2 is skipped
        /// as gateway), and the high byte (mask 256 * 255 = 0xFF00) holds difference marks. Bit
        /// 1024 becomes Status bit 4 (ID), 2048 becomes bit 8 (parameters) and 32768 becomes bit
        /// 128 (missing) once divided by 256.
        /// </summary>
        private void InitialisationForm()
        {
            // The guard is raised while the two columns are added so the width-lock handler does
            // not react to them; the widths 80 and 380 are the same values that handler enforces.
            this.G_bool_WidthChanging = true;
            if (Form4.G_Language == "F")
            { listView_Histo.Columns.Add("Heure", 80, HorizontalAlignment.Left);}
            else
            { listView_Histo.Columns.Add("Time", 80, HorizontalAlignment.Left); }
            
            listView_Histo.Columns.Add("Operation", 380, HorizontalAlignment.Left);
            this.G_bool_WidthChanging = false;
            but_FU_Forcer.Enabled = true;
            // The two detail panels are placed over the product trees and hidden; a channel click
            // in a tree shows the matching panel and hides that tree until its Out button is
            // pressed.
            panelActu2.Left = 18;
            panelActu2.Top = 31;
            panelActu2.Width = 420;
            panelActu2.Height = 389;
            panelActu2.Visible = false;
            panelUpLo2.Left = 440;
            panelUpLo2.Top = 31;
            panelUpLo2.Width = 416;
            panelUpLo2.Height = 389;
            panelUpLo2.Visible = false;
            tree_FU_Actuelle.ShowNodeToolTips = true;
            tree_FU_Upload.ShowNodeToolTips = true;
            // Form4.RAJ_TreeViewConfig fills each tree from its table; the handlers in this class
            // read a top-level node's Name back as the row index with Convert.ToInt16.
            Form4.RAJ_TreeViewConfig(tree_FU_Actuelle, Form4.Tab_Produits);
            Form4.RAJ_TreeViewConfig(tree_FU_Upload, Form4.Tab_Produits_UPLoad);
            // Records the current ID of each of the four scenario slots and clears any pending
            // change, so but_FU_Ack_Click can later tell which slots this session touched.
            for (int i=0; i<4; i++)
            {
                MyTab_Modif_ScenDIN[i].ID_Inital = Form4.My_Table_Scen_NRC_DIN[i].Num_ID;
                MyTab_Modif_ScenDIN[i].ID_modifie = 0;
                MyTab_Modif_ScenDIN[i].Flag_Eff = false;
                MyTab_Modif_ScenDIN[i].Flag_New = false;
            }
            // Counts come from PlugInSubs.Get_NbProd_InTab and bound the comparison loops below.
            int NbProdInConfig = PlugInSubs.Get_NbProd_InTab(Form4.Tab_Produits);
            int NbProdInUpLoad = PlugInSubs.Get_NbProd_InTab(Form4.Tab_Produits_UPLoad);
            // j accumulates the product of the per-channel comparison results; it is reset to 1
            // before each matched pair.
            int j = 1;
            // The marking pass runs only when row 0 of the upload table has nothing in its high
            // byte (256 * 255 = 0xFF00). When row 0 already carries a mark, the pass is skipped
            // and the existing marks in both tables are used as they stand.
            if ((Form4.Tab_Produits_UPLoad[0].Status_XML & 256 * 255) == 0)
            {
                int Modif;
                int i, k;
                // Each non-gateway upload row is looked up among the workspace rows that are not
                // erased; Modif records whether any of them matched.
                for (i = 0; i < NbProdInUpLoad; i++)
                {
                    if ((Form4.Tab_Produits_UPLoad[i].Status_XML & 3) != 2)                    // not gateway
                    {
                        Modif = 0;
                        for (k = 0; k < NbProdInConfig; k++)
                        {
                            if (Form4.Tab_Produits[k].Status_Efface == false)
                            {
                                // && binds tighter than ||, so a pair matches when the
                                // device_model values are equal and either the ID_produit values
                                // are equal or the upload row's low bits are 1. For example, an
                                // upload row of kind 1 with a different ID still matches a
                                // workspace row of the same model.
                                if ((Form4.Tab_Produits_UPLoad[i].device_model == Form4.Tab_Produits[k].device_model)
                                   && (Form4.Tab_Produits_UPLoad[i].ID_produit == Form4.Tab_Produits[k].ID_produit) || (Form4.Tab_Produits_UPLoad[i].device_model == Form4.Tab_Produits[k].device_model)
                                       && ((Form4.Tab_Produits_UPLoad[i].Status_XML & 3) == 1))
                                {
                                    //
                                    // L'ID important pour DIN (le D)
                                    //
                                    if ((Form4.Tab_Produits_UPLoad[i].Status_XML & 3) == 1)
                                    {
                                        // For a kind-1 upload row, the ID is compared with
                                        // workspace row 0 rather than with row k. A difference
                                        // sets 1024 on the upload row and on row 0, and also sets
                                        // 128 on row 0, which marks it as found for the second
                                        // pass.
                                        if (Form4.Tab_Produits_UPLoad[i].ID_produit!= Form4.Tab_Produits[0].ID_produit)
                                        {
                                            Form4.Tab_Produits_UPLoad[i].Status_XML |= 1024;
                                            Form4.Tab_Produits[0].Status_XML |= 1024;
                                            Form4.Tab_Produits[0].Status_XML |= 128;
                                        }
                                    }
                                    // Found: the upload row gets no 32768 mark. Every matching
                                    // workspace row is processed, so a single upload row can mark
                                    // more than one workspace row.
                                    Modif = 1;            // ce produit a été trouvé, pas de modif de status_XML
                                    j = 1;
                                    // Channels are indexed from 1 in Tab_KO, hence l + 1. Because
                                    // j is a product, it stays 1 only if Compare_KO_Tabs returns 1
                                    // for every channel: results 1, 1, 0 give j = 0 and therefore
                                    // a parameter mark.
                                    for (int l = 0; l < Form4.Tab_Produits_UPLoad[i].nb_KO; l++)
                                    {
                                        int Res =  PlugInSubs.Compare_KO_Tabs(Form4.Tab_Produits_UPLoad[i], Form4.Tab_Produits[k], l+1);
                                        j *= Res;
                                    }
                                    // 128 is a temporary found marker on the workspace row; 2048
                                    // on both rows becomes Status bit 8, the parameter difference.
                                    if (j==1) {Form4.Tab_Produits[k].Status_XML |= 128;}
                                    else 
                                    {Form4.Tab_Produits_UPLoad[i].Status_XML |= 2048;
                                     Form4.Tab_Produits[k].Status_XML |= 2048;
                                     Form4.Tab_Produits[k].Status_XML |= 128;}
                                }
                            }
                        }
                        // No workspace row matched, so the upload row is marked 32768, which
                        // becomes Status bit 128 after dividing by 256.
                        if ((Modif == 0) && ((Form4.Tab_Produits_UPLoad[i].Status_XML & 3) != 2)) Form4.Tab_Produits_UPLoad[i].Status_XML |= 32768;      //Produit to_add
                    }
                }
                // Second pass over the workspace: a non-erased row without the 128 marker matched
                // no upload row and receives 32768, unless it is a gateway. Both branches then
                // clear 128. For example, Status_XML 0x0081 becomes 0x0001, while 0x0001 becomes
                // 0x8001.
                for (k = 0; k < NbProdInConfig; k++)
                {
                    if (Form4.Tab_Produits[k].Status_Efface == false)
                    {
                        if ((Form4.Tab_Produits[k].Status_XML & 128) == 0)                            // Produit to_remove
                        {
                            if ((Form4.Tab_Produits[k].Status_XML & 3) != 2)             // not gateway
                            {
                                Form4.Tab_Produits[k].Status_XML |= 32768;
                            }
                            Form4.Tab_Produits[k].Status_XML = (ushort)(Form4.Tab_Produits[k].Status_XML & ~128);
                        }
                        else {Form4.Tab_Produits[k].Status_XML = (ushort)(Form4.Tab_Produits[k].Status_XML & ~128);}
                    }
                }
            }
            // Convert_StatusXML_StatusETS must run before ColorierTreeView, because the colors are
            // read from Status_ETS and not from Status_XML.
            tree_FU_Actuelle.ImageList = imageList1;
            tree_FU_Upload.ImageList = imageList1;
            Convert_StatusXML_StatusETS();
            ColorierTreeView();
            this.Opacity = 100;
            this.Height = 500;
            this.Width = 880;
            // The designer sets Icon to null; the product icon is assigned here together with the
            // fixed size of 880 by 500.
            this.Icon = Properties.Resources.LogoCalberix;
            PlugInSubs.RAJ_Histo(listView_Histo);
            if (Form4.G_Language == "F")
            {
                this.Text = "Lecture configuration";
                // The first history entry is written only after PlugInSubs.RAJ_Histo has been run
                // on the list.
                PlugInSubs.Add_Histo("Lecture Configuration effectuée", listView_Histo);
                }
            else
            {
                this.Text = "Upload configuration";
                PlugInSubs.Add_Histo("Upload configuration done", listView_Histo);
            }
            this.Refresh();

        }
        /// <summary>
        /// Acts only on mouse selections with a node, so setting SelectedNode from code does not
        /// re-enter the dialogs. A top-level node resolves the product's marks in turn: ID (Status
        /// 4), parameters (8), then missing (128). A child node opens the parameter panel for that
        /// channel. Clearing the selection at the end lets the same node be clicked again, since
        /// AfterSelect fires only when the selection changes.
        /// </summary>
        private void tree_FU_Actuelle_AfterSelect(object sender, TreeViewEventArgs e)
        {
            
            if ((e.Action == TreeViewAction.ByMouse) && (tree_FU_Actuelle.SelectedNode != null))
            {
                // Reused for every dialog: RetourBoutons[0] and [1] hold the button captions,
                // MessageBulle[1] the question; FormDialogue1 also reads MessageBulle[0] and [2]
                // and the initial check states in ChkBoxChecked.
                string[] RetourBoutons = new string[3];
                string[] MessageBulle = new string[5];
                bool[] ChkBoxChecked = new bool[5];
                int Status;
                // Local change flag deciding whether the trees are rebuilt after a product click;
                // FlagModif is the separate form-level field.
                int Flag_Modif = 0;
                string StrID_Prod;
                string StrID_Chan;
                int NbProdInUpLoad = PlugInSubs.Get_NbProd_InTab(Form4.Tab_Produits_UPLoad);
                TreeNode MyNode = tree_FU_Actuelle.SelectedNode;
                if (MyNode != null)
                {
                    string MyStr;
                    int PosiPourID;
                    // sélection d'un nom de produit
                    if (MyNode.Level == 0)
                    {
                        // Top-level node names are the row indexes in Form4.Tab_Produits written
                        // by RAJ_TreeViewConfig.
                        MyStr = tree_FU_Actuelle.SelectedNode.Name;
                        int i = Convert.ToInt16(MyStr);
                        if ((Form4.Tab_Produits[i].Status_XML & 3) != 2)        // non gateway
                        {
                            // Any high-byte bit means at least one difference. For example,
                            // Status_XML 0x0C01 masks to 0x0C00, and dividing by 256 gives Status
                            // 12 (4 and 8), so both the ID question and the parameter question are
                            // asked in turn.
                            if ((Form4.Tab_Produits[i].Status_XML & 256 * 255) != 0)
                            {
                                Status = (Form4.Tab_Produits[i].Status_XML & 256 * 255) / 256;
                                // en fonction du flag analysé (Status) alors différents traitements
                                //
                                // ID différents 
                                //
                                if ((Status & 4) != 0)
                                {
                                    // Status bit 4, ID differs. Only MessageBulle[1] is shown;
                                    // entries 0 and 2 and the third caption are cleared so text
                                    // from an earlier dialog does not carry over.
                                    RetourBoutons[2] = "";
                                    MessageBulle[0] = "";
                                    MessageBulle[2] = "";
                                    if (Form4.G_Language == "F")
                                    {
                                        RetourBoutons[0] = "Oui";
                                        RetourBoutons[1] = "Non";
                                        MessageBulle[1] = "Remplacement de l'ID ?";
                                        }
                                    else
                                    {
                                        RetourBoutons[0] = "Yes";
                                        RetourBoutons[1] = "No";
                                        MessageBulle[1] = "Replacement of ID ?";
                                    }
                                    MyForm_Dialogue2 = new FormDialogue2(2, 1, RetourBoutons, MessageBulle, false);
                                    MyForm_Dialogue2.ShowDialog(this);
                                    // After the modal dialog returns, the form is forced visible
                                    // and repainted before the answer is read.
                                    Visible = true;
                                    Refresh();
                                    // Index 1 of the shared result array is tested as acceptance
                                    // here.
                                    if (FormDialogue2.RetourDialogue1[1])
                                    {
                                        FlagModif = 1;
                                        PosiPourID = 0;
                                        // PosiPourID ends on the last upload row whose low bits
                                        // are 1, or stays 0 when no such row exists; the workspace
                                        // row takes its ID.
                                        for (int k = 0; k < NbProdInUpLoad; k++)
                                        {
                                            if ((Form4.Tab_Produits_UPLoad[k].Status_XML & 3) == 1) PosiPourID = k;
                                        }
                                        Form4.Tab_Produits[i].Status_New = false;
                                        Form4.Tab_Produits[i].Status_Efface = false;
                                        Form4.Tab_Produits[i].Status_Modifie = true;
                                        // For kind-3 rows, the scenario slot still carrying the
                                        // old ID records the new one. This must run before the
                                        // ID_produit assignment below, because the slot is found
                                        // by comparing against the ID being replaced.
                                        if ((Form4.Tab_Produits[i].Status_XML & 3) == 3)
                                        {
                                            for (int k = 0; k < 4; k++)
                                            {
                                                if (MyTab_Modif_ScenDIN[k].ID_Inital == Form4.Tab_Produits[i].ID_produit)
                                                {
                                                    MyTab_Modif_ScenDIN[k].ID_modifie = Form4.Tab_Produits_UPLoad[PosiPourID].ID_produit;
                                                }
                                            }

                                        }
                                        Form4.Tab_Produits[i].ID_produit = Form4.Tab_Produits_UPLoad[PosiPourID].ID_produit;
                                        // Bit 1024 is cleared on both rows, so a later
                                        // Convert_StatusXML_StatusETS would no longer see an ID
                                        // difference. Status_ETS switches from red (bit 2) to OK
                                        // (bit 1) on both sides.
                                        Form4.Tab_Produits[i].Status_XML = (ushort)(Form4.Tab_Produits[i].Status_XML & ~1024);
                                        Form4.Tab_Produits_UPLoad[PosiPourID].Status_XML = (ushort)(Form4.Tab_Produits_UPLoad[PosiPourID].Status_XML & ~1024);
                                        Status &= ~4;
                                        Form4.Tab_Produits[i].Status_ETS = (byte)(Form4.Tab_Produits[i].Status_ETS & ~2);
                                        Form4.Tab_Produits[i].Status_ETS |= 1;
                                        Form4.Tab_Produits_UPLoad[PosiPourID].Status_ETS = (byte)(Form4.Tab_Produits_UPLoad[PosiPourID].Status_ETS & ~2);
                                        Form4.Tab_Produits_UPLoad[PosiPourID].Status_ETS |= 1;
                                        // The history entry formats row 0's ID as eight upper-case
                                        // hex digits; for example, 0x1A2B becomes 00001A2B.
                                        StrID_Prod = Convert.ToString(Form4.Tab_Produits[0].ID_produit, 16);
                                        StrID_Prod = StrID_Prod.PadLeft(8, '0'); StrID_Prod = StrID_Prod.ToUpper();
                                        if (Form4.G_Language == "F") { StrID_Prod = "NRC: nouveau ID:" + StrID_Prod + " appliqué";}
                                        else { StrID_Prod = "NRC: new ID:" + StrID_Prod + " set"; }
                                        PlugInSubs.Add_Histo(StrID_Prod, listView_Histo);
                                        Flag_Modif = 1;
                                    }
                                    else
                                    {
                                        // Refused: the row stays red, with Status_ETS bit 2 set
                                        // and bit 1 cleared, and is flagged modified.
                                        Form4.Tab_Produits[i].Status_ETS |= 2;
                                        Form4.Tab_Produits[i].Status_ETS = (byte)(Form4.Tab_Produits[i].Status_ETS & ~1);
                                        Form4.Tab_Produits[i].Status_Modifie = true;
                                    }
                                }
                                //
                                // valeur de paramètres obligatoires différentes 
                                //
                                else
                                { 
                                    // No ID mark, so the row is flagged OK, bit 1, before the
                                    // parameter check possibly adds bit 4.
                                    Form4.Tab_Produits[i].Status_ETS |= 1;
                                    Form4.Tab_Produits[i].Status_Modifie = true;
                                }
                                // Status bit 8: the channel comparison in InitialisationForm or
                                // Switch_Produits found differences.
                                if ((Status & 8) != 0)
                                {
                                    // Find_ProduitEqui returns the upload row with the same model
                                    // and ID, or 255 when none matches.
                                    int j = Find_ProduitEqui(Form4.Tab_Produits[i], Form4.Tab_Produits_UPLoad);
                                    RetourBoutons[2] = "";
                                    MessageBulle[0] = "";
                                    MessageBulle[2] = "";
                                    if (Form4.G_Language == "F")
                                    {
                                        RetourBoutons[0] = "Oui";
                                        RetourBoutons[1] = "Non";
                                        MessageBulle[1] = "Configuration divergente, voulez-vous mettre à jour ?";
                                    }
                                    else
                                    {
                                        RetourBoutons[0] = "Yes";
                                        RetourBoutons[1] = "No";
                                        MessageBulle[1] = "Configuration different, do you want to update ?";
                                    }
                                    MyForm_Dialogue2 = new FormDialogue2(2, 1, RetourBoutons, MessageBulle, false);
                                    MyForm_Dialogue2.ShowDialog(this);
                                    Visible = true;
                                    Refresh();
                                    if (FormDialogue2.RetourDialogue1[1])
                                    {
                                        int CheckReplace = 0;
                                        // Every channel of the workspace row is overwritten from
                                        // the upload row with Replace_KO; CheckReplace records
                                        // whether any CodeKO differed, and that sets Status_New.
                                        for (int l = 0; l < Form4.Tab_Produits[i].nb_KO; l++)
                                        {
                                            if (Form4.Tab_Produits[i].Tab_KO[l + 1].CodeKO != Form4.Tab_Produits_UPLoad[j].Tab_KO[l + 1].CodeKO)
                                            { CheckReplace = 1; }
                                            PlugInSubs.Replace_KO(ref Form4.Tab_Produits[i].Tab_KO[l + 1], Form4.Tab_Produits_UPLoad[j].Tab_KO[l + 1], false);
                                        }
                                        if (CheckReplace == 1) { Form4.Tab_Produits[i].Status_New = true; }
                                        else { Form4.Tab_Produits[i].Status_New = false; }
                                        Form4.Tab_Produits[i].Status_Efface = false;
                                        Form4.Tab_Produits[i].Status_Modifie = true;
                                        Form4.Tab_Produits[i].Status_XML = (ushort)(Form4.Tab_Produits[i].Status_XML & ~2048); // 2048
                                        Form4.Tab_Produits_UPLoad[j].Status_XML = (ushort)(Form4.Tab_Produits_UPLoad[j].Status_XML & ~2048);
                                        Status &= ~8;
                                        // Status_ETS is assigned 1 outright, not ORed, so any red
                                        // or orange bit on both rows is dropped along with the
                                        // parameter mark.
                                        Form4.Tab_Produits[i].Status_ETS = 1;
                                        Form4.Tab_Produits_UPLoad[j].Status_ETS = 1;
                                        Form4.Tab_Produits[i].Status_Modifie = true;
                                        StrID_Prod = Convert.ToString(Form4.Tab_Produits[i].ID_produit, 16);
                                        StrID_Prod = StrID_Prod.PadLeft(8, '0'); StrID_Prod = StrID_Prod.ToUpper();
                                        if (Form4.G_Language == "F") { PlugInSubs.Add_Histo("ID " + StrID_Prod + " : paramètres remplacés", listView_Histo); }
                                        else { PlugInSubs.Add_Histo("ID " + StrID_Prod + " : parameters replaced", listView_Histo); } 
                                        Flag_Modif = 1;
                                    }
                                    else
                                    {
                                        // Refused: a row whose low bits are not 1 is set to
                                        // exactly 5 (OK plus parameters), replacing any earlier
                                        // red bit; a kind-1 row keeps its existing bits and only
                                        // gains 4. The upload row is handled the same way.
                                        if ((Form4.Tab_Produits[i].Status_XML & 3) != 1)
                                        { Form4.Tab_Produits[i].Status_ETS = 1 + 4; }
                                        else
                                        { Form4.Tab_Produits[i].Status_ETS = (byte)(Form4.Tab_Produits[i].Status_ETS | 4); }
                                        if ((Form4.Tab_Produits_UPLoad[j].Status_XML & 3) != 1)
                                        { Form4.Tab_Produits_UPLoad[j].Status_ETS = 1 + 4; }
                                        else
                                        { Form4.Tab_Produits_UPLoad[j].Status_ETS = (byte)(Form4.Tab_Produits_UPLoad[j].Status_ETS | 4); }
                                        Form4.Tab_Produits[i].Status_Modifie = true;
                                        Flag_Modif = 1;
                                    }
                                }
                                else
                                {
                                    // No parameter mark, so the orange bit is cleared in case an
                                    // earlier pass had set it.
                                    Form4.Tab_Produits[i].Status_ETS = (byte)(Form4.Tab_Produits[i].Status_ETS & ~4);
                                    Form4.Tab_Produits[i].Status_Modifie = true;                                       
                                }
                                // Status bit 128: no upload row matched this product in
                                // InitialisationForm.
                                if ((Status & 128) != 0)
                                {
                                    int[] LstProdSide = new int[32];
                                    // The returned array has the match count in [0] and the
                                    // matching upload row indexes from [1] onward.
                                    LstProdSide = FindProductInOtherConfig(Form4.Tab_Produits[i].device_model, Form4.Tab_Produits_UPLoad);
                                    //
                                    // Pas d'autre produit dans l'autre config, que doit on en faire ????
                                    //
                                    if (LstProdSide[0] == 0)
                                    {
                                        // No candidate of the same model on the upload side, so
                                        // the only choice is to keep or erase the product.
                                        RetourBoutons[2] = "";
                                        MessageBulle[0] = "";
                                        MessageBulle[2] = "";
                                        if (Form4.G_Language == "F")
                                        {
                                            RetourBoutons[0] = "Oui";
                                            RetourBoutons[1] = "Non";
                                            MessageBulle[1] = "Produit absent; voulez vous le conserver ?";
                                        }
                                        else
                                        {
                                            RetourBoutons[0] = "Yes";
                                            RetourBoutons[1] = "No";
                                            MessageBulle[1] = "Device missing; do you want to keep it ?";
                                        }
                                        MyForm_Dialogue2 = new FormDialogue2(2, 1, RetourBoutons, MessageBulle, false);
                                        MyForm_Dialogue2.ShowDialog(this);
                                        Visible = true;
                                        Refresh();
                                        // Erasure is taken on index 2 of the result array; any
                                        // other answer keeps the product marked red with
                                        // Status_ETS bit 2.
                                        if (FormDialogue2.RetourDialogue1[2])
                                        {
                                            // Il faut effacer le DIN
                                            Form4.Tab_Produits[i].Status_New = false;
                                            // Erasure is logical: Status_Efface hides the row from
                                            // the trees, counters and later comparisons, and the
                                            // row stays in the table.
                                            Form4.Tab_Produits[i].Status_Efface = true;
                                            Form4.Tab_Produits[i].Status_Modifie = true;
                                            // For kind-3 rows, the scenario slot carrying this ID
                                            // is flagged erased, so but_FU_Ack_Click clears that
                                            // slot.
                                            if ((Form4.Tab_Produits[i].Status_XML & 3) == 3)
                                            {
                                                for (int k = 0; k < 4; k++)
                                                {
                                                    if (MyTab_Modif_ScenDIN[k].ID_Inital == Form4.Tab_Produits[i].ID_produit)
                                                    {
                                                        MyTab_Modif_ScenDIN[k].Flag_Eff =  true;
                                                    }
                                                }
                                            }
                                            StrID_Chan = Convert.ToString(Form4.Tab_Produits[i].ID_produit, 16);
                                            StrID_Chan = StrID_Chan.PadLeft(8, '0'); StrID_Chan = StrID_Chan.ToUpper();
                                            if (Form4.G_Language == "F") { PlugInSubs.Add_Histo("ID " + StrID_Chan + " : produit effacé", listView_Histo); }
                                            else { PlugInSubs.Add_Histo("ID " + StrID_Chan + " : device deleted", listView_Histo); }
                                            Flag_Modif = 1;
                                        }
                                        else
                                        {
                                            Form4.Tab_Produits[i].Status_ETS |= 2;
                                            Form4.Tab_Produits[i].Status_Modifie = true;
                                            Status &= ~128;
                                            Flag_Modif = 1;
                                        }
                                    }
                                        //
                                        // Il y a au moins un produit qui conviendrait dans l'autre config
                                        //
                                    else
                                    {
                                        // At least one same-model upload row is marked missing on
                                        // its side, so FormDialogue1 offers two options, with the
                                        // first checked by default. Index 1 is tested for
                                        // Validate, index 4 for the first option (which erases the
                                        // product here) and index 5 for the second (replacement by
                                        // a picked device).
                                        RetourBoutons[2] = "";
                                        MessageBulle[3] = "";
                                        MessageBulle[4] = "";
                                        if (Form4.G_Language == "F")
                                        {
                                            RetourBoutons[0] = "Valider";
                                            RetourBoutons[1] = "Echappe";
                                            MessageBulle[0] = "CHOISISSEZ LES OPTIONS CI-DESSOUS PUIS VALIDER";
                                            MessageBulle[1] = "Le produit n'existe pas dans les produits découverts. Voulez vous le conserver?";
                                            MessageBulle[2] = "Voulez-vous le remplacer par un produit découvert?";
                                        }
                                        else
                                        {
                                            RetourBoutons[0] = "Validate";
                                            RetourBoutons[1] = "Escape";
                                            MessageBulle[0] = "CHOOSE OPTIONS AND VALIDATE";
                                            MessageBulle[1] = "The device is missing in discovered devices. Do you want to keep it ?";
                                            MessageBulle[2] = "Do you want to replace it by a discovered device ?";
                                        }
                                        ChkBoxChecked[1] = true;
                                        ChkBoxChecked[2] = false;
                                        MyForm_Dialogue1 = new FormDialogue1(2, 2, RetourBoutons, MessageBulle, ChkBoxChecked, 2);
                                        MyForm_Dialogue1.ShowDialog(this);
                                        Visible = true;
                                        Refresh();
                                        if (FormDialogue1.RetourDialogue1[1])
                                        {
                           
                                            // The first option takes the same erasure path as the
                                            // no-candidate case above.
                                            if (FormDialogue1.RetourDialogue1[4])
                                            {
                                                Form4.Tab_Produits[i].Status_New = false;
                                                Form4.Tab_Produits[i].Status_Efface = true;
                                                Form4.Tab_Produits[i].Status_Modifie = true;
                                                if ((Form4.Tab_Produits[i].Status_XML & 3) == 3)
                                                {
                                                    for (int k = 0; k < 4; k++)
                                                    {
                                                        if (MyTab_Modif_ScenDIN[k].ID_Inital == Form4.Tab_Produits[i].ID_produit)
                                                        {
                                                            MyTab_Modif_ScenDIN[k].Flag_Eff = true;
                                                        }
                                                    }
                                                }
                                                StrID_Chan = Convert.ToString(Form4.Tab_Produits[i].ID_produit, 16);
                                                StrID_Chan = StrID_Chan.PadLeft(8, '0'); StrID_Chan = StrID_Chan.ToUpper();
                                                if (Form4.G_Language == "F") { PlugInSubs.Add_Histo("ID " + StrID_Chan + " : produit effacé", listView_Histo); }
                                                else { PlugInSubs.Add_Histo("ID " + StrID_Chan + " : device deleted", listView_Histo); }
                                                Flag_Modif = 1;
                                                
                                            }
                                            else
                                            {
                                                if (FormDialogue1.RetourDialogue1[5])
                                                {
                                                    // This row will receive the chosen upload row's ID
                                                    // in Switch_Produits.
                                                    NumProdToCopy = i;
                                                    // Each list entry reads description_ID_ followed by
                                                    // eight hex digits, and list position k corresponds
                                                    // to LstProdSide[k + 1].
                                                    string[] LstProdStr = new string[LstProdSide[0]];
                                                    for (int k = 0; k < LstProdSide[0]; k++)
                                                    {
                                                        StrID_Chan = Convert.ToString(Form4.Tab_Produits_UPLoad[LstProdSide[k + 1]].ID_produit, 16);
                                                        StrID_Chan = StrID_Chan.PadLeft(8, '0');  StrID_Chan = StrID_Chan.ToUpper();
                                                        StrID_Chan = Form4.Tab_Produits_UPLoad[LstProdSide[k + 1]].description + "_ID_" + StrID_Chan.ToUpper();
                                                        LstProdStr[k] = StrID_Chan;

                                                    }
                                                    if (Form4.G_Language == "F")
                                                    { MyForm_InputList = new Form_input_List(LstProdStr, "Choisissez le produit");}
                                                    else 
                                                    {MyForm_InputList = new Form_input_List(LstProdStr, "Choose the device");}
                                                    MyForm_InputList.ShowDialog(this);
                                                    // NumeroRetour 99 is taken as no choice. For
                                                    // example, picking the first entry (0) selects
                                                    // upload row LstProdSide[1].
                                                    int QuiChoisi = Form_input_List.NumeroRetour;
                                                    if (QuiChoisi != 99)
                                                    {
                                                        NumProdFromCopy = LstProdSide[QuiChoisi + 1];
                                                        // Slot IDs are updated before Switch_Produits
                                                        // overwrites ID_produit, because the slot is found
                                                        // by the old ID.
                                                        if ((Form4.Tab_Produits[i].Status_XML & 3) == 3)
                                                        {
                                                            for (int k = 0; k < 4; k++)
                                                            {
                                                                if (MyTab_Modif_ScenDIN[k].ID_Inital == Form4.Tab_Produits[NumProdToCopy].ID_produit)
                                                                {
                                                                    MyTab_Modif_ScenDIN[k].ID_modifie = Form4.Tab_Produits_UPLoad[NumProdFromCopy].ID_produit;
                                                                }
                                                            }

                                                        }
                                                        // Both IDs are formatted before the switch:
                                                        // afterwards the workspace row carries the upload
                                                        // ID, and the history line could no longer show the
                                                        // replaced one.
                                                        StrID_Prod = Convert.ToString(Form4.Tab_Produits_UPLoad[NumProdFromCopy].ID_produit, 16);
                                                        StrID_Prod = StrID_Prod.PadLeft(8, '0'); StrID_Prod = StrID_Prod.ToUpper();
                                                        StrID_Chan = Convert.ToString(Form4.Tab_Produits[NumProdToCopy].ID_produit, 16);
                                                        StrID_Chan = StrID_Chan.PadLeft(8, '0'); StrID_Chan = StrID_Chan.ToUpper();
                                                        Switch_Produits();
                                                        if (Form4.G_Language == "F") { PlugInSubs.Add_Histo("ID " + StrID_Chan + " remplacé par ID " + StrID_Prod, listView_Histo); }
                                                        else { PlugInSubs.Add_Histo("ID " + StrID_Chan + " changed by ID " + StrID_Prod, listView_Histo); }
                                                        Flag_Modif = 1;
                                                    }
                                                }
                                            }
                                        }
                                    }                            
                                }
                            }
                        }
                        // Trees and counters are rebuilt only if a change was made; a plain
                        // refusal in the ID branch leaves Flag_Modif at 0.
                        if (Flag_Modif == 1) { RafraichirTrees(); }
                    }
                    // sélection d'une voie
                    else
                    {
                        // Channel node: the parameter panel is rebuilt from scratch, and the
                        // column headers are recreated in the current language each time.
                        listV_Actuel.Columns.Clear();
                        if (Form4.G_Language == "F")
                        {
                            listV_Actuel.Columns.Add("PARAMETRE", 189, HorizontalAlignment.Left);
                            listV_Actuel.Columns.Add("VALEUR", 200, HorizontalAlignment.Left);
                        }
                        else
                        {
                            listV_Actuel.Columns.Add("PARAMETER", 189, HorizontalAlignment.Left);
                            listV_Actuel.Columns.Add("VALUE", 200, HorizontalAlignment.Left);
                        }
                        listV_Actuel.Items.Clear();
                        listV_Actuel.AllowColumnReorder = false;
                        listV_Actuel.Refresh();
                        panelActu2.Visible = true;
                        panelActu2.BringToFront();
                        // The tree is hidden while the panel covers it; but_Actuel_Out_Click shows
                        // it again.
                        tree_FU_Actuelle.Visible = false;
                        int i;
                        MyNode = tree_FU_Actuelle.SelectedNode;
                        TreeNode MyParent = tree_FU_Actuelle.SelectedNode.Parent;
                        // The parent node's Name is the row index, and the child's position plus
                        // one is the channel number, because Tab_KO starts at 1. For example, the
                        // third channel node has Index 2 and reads Tab_KO[3].
                        i = Convert.ToInt16(MyParent.Name);
                        StrID_Prod = Convert.ToString(Form4.Tab_Produits[i].ID_produit, 16);
                        StrID_Prod = StrID_Prod.PadLeft(8, '0'); StrID_Prod = StrID_Prod.ToUpper();
                        labActuel_ID.Text = StrID_Prod;
                        labActuel_Prod_D.Text = Form4.Tab_Produits[i].description;
                        int j = MyNode.Index + 1;
                        labActuel_NumChan.Text = Convert.ToString(j);
                        labActuel_Chan_D.Text = Form4.Tab_Produits[i].Tab_KO[j].description;
                        // Obligatory and dependent parameters are walked together, but only
                        // entries with M_Flag equal to 1 are listed.
                        int NbBoucle = Form4.Tab_Produits[i].Tab_KO[j].nb_ParamObl + Form4.Tab_Produits[i].Tab_KO[j].nb_ParamDep;
                        for (int k = 0; k < NbBoucle; k++)
                        {
                            ListViewItem itm = new ListViewItem();
                            if (Form4.Tab_Produits[i].Tab_KO[j].Tab_Param[k].M_Flag == 1)
                            {
                                MyStr = Form4.Tab_Produits[i].Tab_KO[j].Tab_Param[k].Description;
                                // Type 1 parameters show their stored text, with "Erreur" or
                                // "Error" standing in when it is null. Other types show
                                // ValeurChoisie multiplied by the CoefAff of the XML definition;
                                // for example, 5 with a coefficient of 10 is listed as 50.
                                if (Form4.Tab_Produits[i].Tab_KO[j].Tab_Param[k].Type == 1)
                                {
                                    if (Form4.Tab_Produits[i].Tab_KO[j].Tab_Param[k].ValeurDescription == null)
                                    {
                                        if (Form4.G_Language == "F")
                                        { StrID_Prod = "Erreur"; }
                                        else
                                        {StrID_Prod = "Error";}
                                    }
                                    else
                                    { StrID_Prod = Form4.Tab_Produits[i].Tab_KO[j].Tab_Param[k].ValeurDescription;}
                                       
                                }
                                else
                                {
                                    XML.XML_Param Set_Param = XML.XML_Get_Param_Obligatoire(Form4.Tab_Produits[i].indexXML, Form4.Tab_Produits[i].Tab_KO[j].indexXML, Form4.Tab_Produits[i].Tab_KO[j].Tab_Param[k].indexXML);
                                    int ValeurAffichee = Form4.Tab_Produits[i].Tab_KO[j].Tab_Param[k].ValeurChoisie * Set_Param.CoefAff;
                                    StrID_Prod = Convert.ToString(ValeurAffichee);
                                }
                                itm.Text = MyStr;
                                // The parameter description is both the item text and its name;
                                // Colorier_Dif compares descriptions through SubItems[0].
                                itm.Name = MyStr;
                                itm.SubItems.Add(StrID_Prod);
                                listV_Actuel.Items.Add(itm);
                                listV_Actuel.Refresh();
                            }
                        }
                        // Control.Visible reads false while a parent is hidden, so this is true
                        // only while the upload panel is open. Colors are compared only when both
                        // panels show the same product ID and channel number; otherwise this panel
                        // is reset to white.
                        if ((listV_UpLoad.Visible == true) && (labActuel_ID.Text == labUploadl_ID.Text))
                        {
                            if (labActuel_NumChan.Text == labUpLoad_NumChan.Text)
                            {
                                Colorier_Dif();
                            }
                        }
                        else
                        {
                            for (int k = 0; k < listV_Actuel.Items.Count; k++)
                            {
                                listV_Actuel.Items[k].BackColor = Color.White;
                            }
                            labActuel_Chan_D.BackColor = Color.White;
                        }
                    }
                }
            }
          // Clearing the selection lets the next click on the same node raise AfterSelect again.
          tree_FU_Actuelle.SelectedNode = null;
        }
        /// <summary>
        /// Mirror of the workspace handler, seen from the upload side. An ID difference is applied
        /// to workspace row 0, parameters flow from the upload row into the matching workspace row,
        /// and a missing product can be copied into a free workspace row or substituted for a
        /// workspace product.
        /// </summary>
        private void tree_FU_Upload_AfterSelect(object sender, TreeViewEventArgs e)
        {
            
            if ((e.Action == TreeViewAction.ByMouse) && (tree_FU_Upload.SelectedNode != null))
            {
                string[] RetourBoutons = new string[3];
                string[] MessageBulle = new string[5];
                bool[] ChkBoxChecked = new bool[5];
                string StrID_Prod;
                string StrID_Chan;
                int Status;
                int Flag_Modif = 0;
                int NbProdInUpLoad = PlugInSubs.Get_NbProd_InTab(Form4.Tab_Produits_UPLoad);
                int ConteurScen = 0;
                // Counts scenario slots in use and not flagged erased. For example, slots (A,0),
                // (B,0), (0,C) and (0,0) give 3. Adding a kind-3 product is refused once this is
                // above 3.
                for (int i = 0; i < 4; i++)
                {
                    if ((MyTab_Modif_ScenDIN[i].ID_Inital != 0) || (MyTab_Modif_ScenDIN[i].ID_modifie != 0))
                    {
                        if (!MyTab_Modif_ScenDIN[i].Flag_Eff) ConteurScen++;
                    }
                }


                TreeNode MyNode = tree_FU_Upload.SelectedNode;
                string MyStr;
                if (MyNode.Level == 0)
                {
                    // Top-level node names are row indexes in Form4.Tab_Produits_UPLoad.
                    MyStr = tree_FU_Upload.SelectedNode.Name;
                    int i = Convert.ToInt16(MyStr);
                    if ((Form4.Tab_Produits_UPLoad[i].Status_XML & 3) != 2)     // non gateway
                    {
                        if ((Form4.Tab_Produits_UPLoad[i].Status_XML & 256 * 255) != 0)
                        {
                            Status = (Form4.Tab_Produits_UPLoad[i].Status_XML & 256 * 255) / 256;
                            //
                            // ID différents 
                            //
                            if ((Status & 4) != 0)
                            {
                                // Status bit 4: the uploaded ID differs from workspace row 0.
                                RetourBoutons[2] = "";
                                MessageBulle[0] = "";
                                MessageBulle[2] = "";
                                if (Form4.G_Language == "F")
                                {
                                    RetourBoutons[0] = "Oui";
                                    RetourBoutons[1] = "Non";
                                    MessageBulle[1] = "Remplacement de l'ID ?";
                                }
                                else
                                {
                                    RetourBoutons[0] = "Yes";
                                    RetourBoutons[1] = "No";
                                    MessageBulle[1] = "Replace the D number ?";
                                }
                                MyForm_Dialogue2 = new FormDialogue2(2, 1, RetourBoutons, MessageBulle, false);
                                MyForm_Dialogue2.ShowDialog(this);
                                Visible = true;
                                Refresh();
                                if (FormDialogue2.RetourDialogue1[1])
                                {
                                    FlagModif = 1;
                                    // The uploaded ID always goes into workspace row 0, whatever
                                    // row i was clicked. Status_NewID is set on upload row 0 and
                                    // cleared on workspace row 0.
                                    Form4.Tab_Produits[0].ID_produit = Form4.Tab_Produits_UPLoad[i].ID_produit;
                                    Form4.Tab_Produits[0].Status_New = false;
                                    Form4.Tab_Produits[0].Status_NewID = false;
                                    Form4.Tab_Produits[0].Status_Efface = false;
                                    Form4.Tab_Produits[0].Status_Modifie = true;
                                    Form4.Tab_Produits_UPLoad[0].Status_New = false;
                                    Form4.Tab_Produits_UPLoad[0].Status_NewID = true;
                                    Form4.Tab_Produits_UPLoad[0].Status_Efface = false;
                                    Form4.Tab_Produits_UPLoad[0].Status_Modifie = true;
                                    Form4.Tab_Produits[0].Status_XML = (ushort)(Form4.Tab_Produits[0].Status_XML & ~1024);
                                    Form4.Tab_Produits_UPLoad[i].Status_XML = (ushort)(Form4.Tab_Produits_UPLoad[i].Status_XML & ~1024);
                                    Status &= ~64;
                                    Form4.Tab_Produits[0].Status_ETS = (byte)(Form4.Tab_Produits[0].Status_ETS & ~2);
                                    Form4.Tab_Produits[0].Status_ETS |= 1;
                                    Form4.Tab_Produits_UPLoad[i].Status_ETS = (byte)(Form4.Tab_Produits_UPLoad[i].Status_ETS & ~2);
                                    Form4.Tab_Produits_UPLoad[i].Status_ETS |= 1;
                                    Flag_Modif = 1;
                                    // Accepting the new ID also copies the scenes read by the
                                    // upload into scenario slot 0.
                                    Recopie_Scen_Upload();

                                    StrID_Prod = Convert.ToString(Form4.Tab_Produits[0].ID_produit, 16);
                                    StrID_Prod = StrID_Prod.PadLeft(8, '0');
                                    if (Form4.G_Language == "F") { StrID_Prod = "NRC: nouveau ID:" + StrID_Prod + " appliqué";}
                                    else { StrID_Prod = "NRC: new ID:" + StrID_Prod + " set"; }
                                    PlugInSubs.Add_Histo(StrID_Prod, listView_Histo);
                                }
                                else
                                {
                                    // Refused: both rows turn red, and the trees are refreshed
                                    // here directly.
                                    Form4.Tab_Produits[0].Status_ETS |= 2;
                                    Form4.Tab_Produits[0].Status_ETS = (byte)(Form4.Tab_Produits[0].Status_ETS & ~1);
                                    Form4.Tab_Produits_UPLoad[i].Status_ETS |= 2;
                                    Form4.Tab_Produits_UPLoad[i].Status_ETS = (byte)(Form4.Tab_Produits_UPLoad[i].Status_ETS & ~1);
                                    Form4.Tab_Produits_UPLoad[0].Status_Modifie = true;
                                    RafraichirTrees();
                                }
                            }
                                //
                                // Sauvegarde avec effacement de l'ancien et copie du nouveau
                                //
                            else
                            {
                                // No ID mark on this row: the red bit and bit 1024 are cleared,
                                // and row 0 of both tables is flagged OK.
                                Form4.Tab_Produits_UPLoad[i].Status_ETS = (byte)(Form4.Tab_Produits_UPLoad[i].Status_ETS & ~2);
                                Form4.Tab_Produits_UPLoad[i].Status_XML = (ushort)(Form4.Tab_Produits_UPLoad[i].Status_XML & ~1024);
                                Form4.Tab_Produits[0].Status_ETS |= 1;
                                Form4.Tab_Produits_UPLoad[0].Status_ETS |= 1;
                                Form4.Tab_Produits_UPLoad[0].Status_Modifie = true;
                            }
                            
                            if ((Status & 8) != 0)
                            {
                                // Workspace row with the same model and ID, or 255 when none
                                // exists.
                                int k = Find_ProduitEqui(Form4.Tab_Produits_UPLoad[i], Form4.Tab_Produits);
                                RetourBoutons[2] = "";
                                MessageBulle[0] = "";
                                MessageBulle[2] = "";
                                if (Form4.G_Language == "F")
                                {
                                    RetourBoutons[0] = "Oui";
                                    RetourBoutons[1] = "Non";
                                    MessageBulle[1] = "Configuration divergente, voulez-vous mettre à jour ?";
                                }
                                else
                                {
                                    RetourBoutons[0] = "Yes"; 
                                    RetourBoutons[1] = "No";
                                    MessageBulle[1] = "Configuration different, do you want to update ?";
                                }
                                MyForm_Dialogue2 = new FormDialogue2(2, 1, RetourBoutons, MessageBulle, false);
                                MyForm_Dialogue2.ShowDialog(this);
                                Visible = true;
                                Refresh();
                                if (FormDialogue2.RetourDialogue1[1])
                                {
                                    int CheckReplace = 0;
                                    // Loops over the upload row's channel count and overwrites the
                                    // workspace row's channels with the uploaded ones; a differing
                                    // CodeKO sets Status_New on the upload row.
                                    for (int l = 0; l < Form4.Tab_Produits_UPLoad[i].nb_KO; l++)
                                    {
                                        if (Form4.Tab_Produits[k].Tab_KO[l + 1].CodeKO != Form4.Tab_Produits_UPLoad[i].Tab_KO[l + 1].CodeKO)
                                        { CheckReplace = 1; }
                                        PlugInSubs.Replace_KO(ref Form4.Tab_Produits[k].Tab_KO[l + 1], Form4.Tab_Produits_UPLoad[i].Tab_KO[l + 1], false);
                                    }
                                    if (CheckReplace == 1) { Form4.Tab_Produits_UPLoad[i].Status_New = true; }
                                    else { Form4.Tab_Produits_UPLoad[i].Status_New = false; }
                                    Form4.Tab_Produits_UPLoad[i].Status_Efface = false;
                                    Form4.Tab_Produits_UPLoad[i].Status_Modifie = true;
                                    Form4.Tab_Produits[k].Status_New = false;
                                    Form4.Tab_Produits[k].Status_Efface = false;
                                    Form4.Tab_Produits[k].Status_Modifie = true;
                                    Form4.Tab_Produits_UPLoad[i].Status_XML = (ushort)(Form4.Tab_Produits_UPLoad[i].Status_XML & ~2048); //2048
                                    Form4.Tab_Produits[k].Status_XML = (ushort)(Form4.Tab_Produits[k].Status_XML & ~2048); //2048
                                    Status &= ~8;
                                    // Only the orange bit is cleared; a row left with no bit falls
                                    // back to OK. For example, 4 becomes 0 and then 1, while 6
                                    // becomes 2 and stays red.
                                    Form4.Tab_Produits_UPLoad[i].Status_ETS = (byte)(Form4.Tab_Produits_UPLoad[i].Status_ETS & ~4);
                                    if (Form4.Tab_Produits_UPLoad[i].Status_ETS==0) {Form4.Tab_Produits_UPLoad[i].Status_ETS = 1;}
                                    Form4.Tab_Produits[k].Status_ETS = (byte)(Form4.Tab_Produits[k].Status_ETS & ~4);
                                    if (Form4.Tab_Produits[k].Status_ETS == 0) { Form4.Tab_Produits[k].Status_ETS = 1; }
                                    StrID_Prod = Convert.ToString(Form4.Tab_Produits[k].ID_produit, 16);
                                    StrID_Prod = StrID_Prod.PadLeft(8, '0'); StrID_Prod = StrID_Prod.ToUpper();
                                    if (Form4.G_Language == "F") { PlugInSubs.Add_Histo("ID " + StrID_Prod + " : paramètres remplacés", listView_Histo); }
                                    else { PlugInSubs.Add_Histo("ID " + StrID_Prod + " : parameters remplaced", listView_Histo); }
                                    Flag_Modif = 1;
                                    // When row 0 itself took the uploaded parameters, its scenes
                                    // are copied as well.
                                    if (i == 0) Recopie_Scen_Upload();
                                }
                                else
                                {
                                    // Refused: both rows are marked orange, keeping their other
                                    // bits.
                                    Form4.Tab_Produits_UPLoad[i].Status_ETS |= 4;
                                    Form4.Tab_Produits[k].Status_ETS |= 4;
                                    Flag_Modif = 1;
                                    Form4.Tab_Produits[k].Status_Modifie = true;
                                }
                            }
                            else
                            {
                                Form4.Tab_Produits_UPLoad[i].Status_ETS = (byte)(Form4.Tab_Produits_UPLoad[i].Status_ETS & ~4);
                            }
                            if ((Status & 128) != 0)
                            {
                                int[] LstProdSide = new int[32];
                                LstProdSide = FindProductInOtherConfig(Form4.Tab_Produits_UPLoad[i].device_model, Form4.Tab_Produits);
                                //
                                // Pas d'autre produit dans l'autre config, que doit on en faire ????
                                //
                                if (LstProdSide[0] == 0)
                                {
                                    // Adding another kind-3 product is refused once four slots are
                                    // in use; the dialog only informs, and nothing is changed.
                                    if (((Form4.Tab_Produits_UPLoad[i].Status_XML & 3) == 3) && (ConteurScen > 3))
                                    {
                                        RetourBoutons[2] = "";
                                        MessageBulle[0] = "";
                                        RetourBoutons[0] = "OK"; RetourBoutons[1] = "";
                                        if (Form4.G_Language == "F")
                                        {
                                            MessageBulle[1] = "Nombre de produits DIN maximum atteint";
                                        }
                                        else
                                        {
                                            MessageBulle[1] = "Number of DIN products reached maximum";
                                        }
                                        MyForm_Dialogue2 = new FormDialogue2(1, 2, RetourBoutons, MessageBulle, false);
                                        MyForm_Dialogue2.ShowDialog(this);
                              
                                    }
                                    else
                                    {
                                        RetourBoutons[2] = "";
                                        MessageBulle[0] = "";
                                        MessageBulle[2] = "";
                                        if (Form4.G_Language == "F")
                                        {
                                            RetourBoutons[0] = "Oui";
                                            RetourBoutons[1] = "Non";
                                            MessageBulle[1] = "Produit absent; voulez vous le copier ?";
                                        }
                                        else
                                        {
                                            RetourBoutons[0] = "Yes";
                                            RetourBoutons[1] = "No";
                                            MessageBulle[1] = "Device missing; do you want to add it ?";
                                        }
                                        MyForm_Dialogue2 = new FormDialogue2(2, 1, RetourBoutons, MessageBulle, false);
                                        MyForm_Dialogue2.ShowDialog(this);
                                        Visible = true;
                                        Refresh();
                                        if (FormDialogue2.RetourDialogue1[1])
                                        {
                                            // Il faut ajouter le produit dans la config
                                            int NewIndex = PlugInSubs.GetIndexTabLibre(Form4.Tab_Produits);
                                            // GetIndexTabLibre gives the first free workspace row.
                                            // indexMT -1 marks a row created here, which
                                            // Switch_Produits later reads to choose between
                                            // Status_New and Status_NewID.
                                            Form4.Tab_Produits[NewIndex].indexMT = -1;
                                            Form4.Tab_Produits[NewIndex].description = Form4.Tab_Produits_UPLoad[i].description;
                                            Form4.Tab_Produits[NewIndex].device_model = Form4.Tab_Produits_UPLoad[i].device_model;
                                            Form4.Tab_Produits[NewIndex].ID_produit = Form4.Tab_Produits_UPLoad[i].ID_produit;
                                            Form4.Tab_Produits[NewIndex].indexXML = Form4.Tab_Produits_UPLoad[i].indexXML;
                                            Form4.Tab_Produits[NewIndex].nb_KO = Form4.Tab_Produits_UPLoad[i].nb_KO;
                                            Form4.Tab_Produits[NewIndex].type_media = Form4.Tab_Produits_UPLoad[i].type_media;
                                            Form4.Tab_Produits[NewIndex].Status_XML = Form4.Tab_Produits_UPLoad[i].Status_XML;
                                            Form4.Tab_Produits[NewIndex].reference = Form4.Tab_Produits_UPLoad[i].reference;
                                            Form4.Tab_Produits[NewIndex].image = Form4.Tab_Produits_UPLoad[i].image;
                                            Form4.Tab_Produits[NewIndex].Ver_Soft = Form4.Tab_Produits_UPLoad[i].Ver_Soft;
                                            Form4.Tab_Produits[NewIndex].Consomation = Form4.Tab_Produits_UPLoad[i].Consomation;
                                            Form4.Tab_Produits[NewIndex].Status_Efface = false;
                                            Form4.Tab_Produits[NewIndex].Status_Modifie = true;
                                            Form4.Tab_Produits[NewIndex].Status_New = true;
                                            Form4.Tab_Produits[NewIndex].Status_NewID = false;
                                            Form4.Tab_Produits[NewIndex].Status_ETS = 1;
                                            // Channels are copied from 1 to nb_KO, and each
                                            // channel's obligatory and dependent parameters are
                                            // copied field by field.
                                            for (int k = 1; k < Form4.Tab_Produits[NewIndex].nb_KO + 1; k++)
                                            {
                                                Form4.Tab_Produits[NewIndex].Tab_KO[k].channel = Form4.Tab_Produits_UPLoad[i].Tab_KO[k].channel;
                                                Form4.Tab_Produits[NewIndex].Tab_KO[k].description = Form4.Tab_Produits_UPLoad[i].Tab_KO[k].description;
                                                Form4.Tab_Produits[NewIndex].Tab_KO[k].indexXML = Form4.Tab_Produits_UPLoad[i].Tab_KO[k].indexXML;
                                                Form4.Tab_Produits[NewIndex].Tab_KO[k].indexMT = Form4.Tab_Produits_UPLoad[i].Tab_KO[k].indexMT;
                                                Form4.Tab_Produits[NewIndex].Tab_KO[k].CodeKO = Form4.Tab_Produits_UPLoad[i].Tab_KO[k].CodeKO;
                                                Form4.Tab_Produits[NewIndex].Tab_KO[k].nb_ParamDep = Form4.Tab_Produits_UPLoad[i].Tab_KO[k].nb_ParamDep;
                                                Form4.Tab_Produits[NewIndex].Tab_KO[k].nb_ParamObl = Form4.Tab_Produits_UPLoad[i].Tab_KO[k].nb_ParamObl;
                                                int NbPTotal = Form4.Tab_Produits_UPLoad[i].Tab_KO[k].nb_ParamDep + Form4.Tab_Produits_UPLoad[i].Tab_KO[k].nb_ParamObl;
                                                for (int l = 0; l < NbPTotal; l++)
                                                {
                                                    Form4.Tab_Produits[NewIndex].Tab_KO[k].Tab_Param[l].Aide = Form4.Tab_Produits_UPLoad[i].Tab_KO[k].Tab_Param[l].Aide;
                                                    Form4.Tab_Produits[NewIndex].Tab_KO[k].Tab_Param[l].Description = Form4.Tab_Produits_UPLoad[i].Tab_KO[k].Tab_Param[l].Description;
                                                    Form4.Tab_Produits[NewIndex].Tab_KO[k].Tab_Param[l].Family = Form4.Tab_Produits_UPLoad[i].Tab_KO[k].Tab_Param[l].Family;
                                                    Form4.Tab_Produits[NewIndex].Tab_KO[k].Tab_Param[l].Groupe = Form4.Tab_Produits_UPLoad[i].Tab_KO[k].Tab_Param[l].Groupe;
                                                    Form4.Tab_Produits[NewIndex].Tab_KO[k].Tab_Param[l].indexXML = Form4.Tab_Produits_UPLoad[i].Tab_KO[k].Tab_Param[l].indexXML;
                                                    Form4.Tab_Produits[NewIndex].Tab_KO[k].Tab_Param[l].M_Flag = Form4.Tab_Produits_UPLoad[i].Tab_KO[k].Tab_Param[l].M_Flag;
                                                    Form4.Tab_Produits[NewIndex].Tab_KO[k].Tab_Param[l].Type = Form4.Tab_Produits_UPLoad[i].Tab_KO[k].Tab_Param[l].Type;
                                                    Form4.Tab_Produits[NewIndex].Tab_KO[k].Tab_Param[l].ValeurChoisie = Form4.Tab_Produits_UPLoad[i].Tab_KO[k].Tab_Param[l].ValeurChoisie;
                                                    Form4.Tab_Produits[NewIndex].Tab_KO[k].Tab_Param[l].ValeurDescription = Form4.Tab_Produits_UPLoad[i].Tab_KO[k].Tab_Param[l].ValeurDescription;
                                                    Form4.Tab_Produits[NewIndex].Tab_KO[k].Tab_Param[l].ValeurMax = Form4.Tab_Produits_UPLoad[i].Tab_KO[k].Tab_Param[l].ValeurMax;
                                                    Form4.Tab_Produits[NewIndex].Tab_KO[k].Tab_Param[l].ValeurMin = Form4.Tab_Produits_UPLoad[i].Tab_KO[k].Tab_Param[l].ValeurMin;
                                                    Form4.Tab_Produits[NewIndex].Tab_KO[k].Tab_Param[l].NumParam = Form4.Tab_Produits_UPLoad[i].Tab_KO[k].Tab_Param[l].NumParam;
                                                    Form4.Tab_Produits[NewIndex].Tab_KO[k].Tab_Param[l].GrpAddrRef = Form4.Tab_Produits_UPLoad[i].Tab_KO[k].Tab_Param[l].GrpAddrRef;
                                                    Form4.Tab_Produits[NewIndex].Tab_KO[k].Tab_Param[l].FromVersion = Form4.Tab_Produits_UPLoad[i].Tab_KO[k].Tab_Param[l].FromVersion;
                                                    Form4.Tab_Produits[NewIndex].Tab_KO[k].Tab_Param[l].ToVersion = Form4.Tab_Produits_UPLoad[i].Tab_KO[k].Tab_Param[l].ToVersion;
                                                }
                                            }
                                            // 1024 * 32 is 32768, bit 15. ~(ushort)32768 is the
                                            // int ...7FFF, and the ushort cast keeps 0x7FFF. For
                                            // example, 0x8001 becomes 0x0001, which removes the
                                            // missing mark from both rows.
                                            Form4.Tab_Produits_UPLoad[i].Status_XML = (ushort)(Form4.Tab_Produits_UPLoad[i].Status_XML & ~(ushort)(1024 * 32));
                                            Form4.Tab_Produits[NewIndex].Status_XML = (ushort)(Form4.Tab_Produits[NewIndex].Status_XML & ~(ushort)(1024 * 32));
                                            Status &= ~128;
                                            // Assigning 1 drops the blue bit 16 set by
                                            // Convert_StatusXML_StatusETS, so the node turns
                                            // green.
                                            Form4.Tab_Produits_UPLoad[i].Status_ETS = 1;
                                            StrID_Prod = Convert.ToString(Form4.Tab_Produits[NewIndex].ID_produit, 16);
                                            StrID_Prod = StrID_Prod.PadLeft(8, '0'); StrID_Prod = StrID_Prod.ToUpper();
                                            if (Form4.G_Language == "F") { PlugInSubs.Add_Histo("ID " + StrID_Prod + " ajouté", listView_Histo); }
                                            else { PlugInSubs.Add_Histo("ID " + StrID_Prod + " added", listView_Histo); }
                                            Flag_Modif = 1;
                                        }
                                        else
                                        {
                                            // A refusal still sets the flag, so the trees are
                                            // rebuilt.
                                            Flag_Modif = 1;
                                        }
                                    }
                                }
                                //
                                // Il y a au moins un produit qui conviendrait dans l'autre config
                                //
                                else
                                {
                                    RetourBoutons[2] = "";
                                    MessageBulle[3] = "";
                                    MessageBulle[4] = "";
                                    if (Form4.G_Language == "F")
                                    {
                                        RetourBoutons[0] = "Valider";
                                        RetourBoutons[1] = "Echappe";
                                        MessageBulle[0] = "CHOISISSEZ LES OPTIONS CI-DESSOUS PUIS VALIDER";
                                        MessageBulle[1] = "Le produit n'existe pas dans l'espace de travail. Voulez vous le copier?";
                                        MessageBulle[2] = "Voulez-vous le substituer à un produit présent dans l'espace de travail?";
                                    }
                                    else
                                    {
                                        RetourBoutons[0] = "Validate"; 
                                        RetourBoutons[1] = "Escape";
                                        MessageBulle[0] = "CHOOSE OPTIONS AND VALIDATE";
                                        MessageBulle[1] = "The device is missing in workspace. Do you want to keep it ?";
                                        MessageBulle[2] = "Do you want to replace a device in workspace ?";
                                    }
                                    ChkBoxChecked[1] = true;
                                    ChkBoxChecked[2] = false;
                                    MyForm_Dialogue1 = new FormDialogue1(2, 2, RetourBoutons, MessageBulle, ChkBoxChecked, 2);
                                    MyForm_Dialogue1.ShowDialog(this);
                                    Visible = true;
                                    Refresh();
                                    if (FormDialogue1.RetourDialogue1[1])
                                    {
                                        
                                        if (FormDialogue1.RetourDialogue1[4])
                                        {
                                            // Il faut ajouter le produit dans la config
                                            if (((Form4.Tab_Produits_UPLoad[i].Status_XML & 3) == 3) && (ConteurScen > 3))
                                            {
                                                // Same DIN slot limit as above: four slots in use
                                                // block a copy of a kind-3 product.
                                                RetourBoutons[2] = "";
                                                MessageBulle[0] = "";
                                                RetourBoutons[0] = "OK"; RetourBoutons[1] = "";
                                                if (Form4.G_Language == "F")
                                                {
                                                    MessageBulle[1] = "Nombre de produits DIN maximum atteint";
                                                }
                                                else
                                                {
                                                    MessageBulle[1] = "Number of DIN products reached maximum";
                                                }
                                                MyForm_Dialogue2 = new FormDialogue2(1, 2, RetourBoutons, MessageBulle, false);
                                                MyForm_Dialogue2.ShowDialog(this);
                                            }
                                            else
                                            {
                                                // Same copy as in the no-candidate branch; the only
                                                // difference is that the status flags are set before
                                                // the fields are copied.
                                                int NewIndex = PlugInSubs.GetIndexTabLibre(Form4.Tab_Produits);
                                                Form4.Tab_Produits[NewIndex].Status_Efface = false;
                                                Form4.Tab_Produits[NewIndex].Status_Modifie = true;
                                                Form4.Tab_Produits[NewIndex].indexMT = -1;
                                                Form4.Tab_Produits[NewIndex].Status_New = true;
                                                Form4.Tab_Produits[NewIndex].Status_NewID = false;
                                                Form4.Tab_Produits[NewIndex].description = Form4.Tab_Produits_UPLoad[i].description;
                                                Form4.Tab_Produits[NewIndex].device_model = Form4.Tab_Produits_UPLoad[i].device_model;
                                                Form4.Tab_Produits[NewIndex].ID_produit = Form4.Tab_Produits_UPLoad[i].ID_produit;
                                                Form4.Tab_Produits[NewIndex].indexXML = Form4.Tab_Produits_UPLoad[i].indexXML;
                                                Form4.Tab_Produits[NewIndex].nb_KO = Form4.Tab_Produits_UPLoad[i].nb_KO;
                                                Form4.Tab_Produits[NewIndex].type_media = Form4.Tab_Produits_UPLoad[i].type_media;
                                                Form4.Tab_Produits[NewIndex].Status_XML = Form4.Tab_Produits_UPLoad[i].Status_XML;
                                                Form4.Tab_Produits[NewIndex].reference = Form4.Tab_Produits_UPLoad[i].reference;
                                                Form4.Tab_Produits[NewIndex].image = Form4.Tab_Produits_UPLoad[i].image;
                                                Form4.Tab_Produits[NewIndex].Ver_Soft = Form4.Tab_Produits_UPLoad[i].Ver_Soft;
                                                Form4.Tab_Produits[NewIndex].Consomation = Form4.Tab_Produits_UPLoad[i].Consomation;
                                                Form4.Tab_Produits[NewIndex].Status_ETS = 1;
                                                for (int k = 1; k < Form4.Tab_Produits[NewIndex].nb_KO + 1; k++)
                                                {
                                                    Form4.Tab_Produits[NewIndex].Tab_KO[k].channel = Form4.Tab_Produits_UPLoad[i].Tab_KO[k].channel;
                                                    Form4.Tab_Produits[NewIndex].Tab_KO[k].description = Form4.Tab_Produits_UPLoad[i].Tab_KO[k].description;
                                                    Form4.Tab_Produits[NewIndex].Tab_KO[k].indexXML = Form4.Tab_Produits_UPLoad[i].Tab_KO[k].indexXML;
                                                    Form4.Tab_Produits[NewIndex].Tab_KO[k].indexMT = Form4.Tab_Produits_UPLoad[i].Tab_KO[k].indexMT;
                                                    Form4.Tab_Produits[NewIndex].Tab_KO[k].CodeKO = Form4.Tab_Produits_UPLoad[i].Tab_KO[k].CodeKO;
                                                    Form4.Tab_Produits[NewIndex].Tab_KO[k].nb_ParamDep = Form4.Tab_Produits_UPLoad[i].Tab_KO[k].nb_ParamDep;
                                                    Form4.Tab_Produits[NewIndex].Tab_KO[k].nb_ParamObl = Form4.Tab_Produits_UPLoad[i].Tab_KO[k].nb_ParamObl;
                                                    int NbPTotal = Form4.Tab_Produits_UPLoad[i].Tab_KO[k].nb_ParamDep + Form4.Tab_Produits_UPLoad[i].Tab_KO[k].nb_ParamObl;
                                                    for (int l = 0; l < NbPTotal; l++)
                                                    {
                                                        Form4.Tab_Produits[NewIndex].Tab_KO[k].Tab_Param[l].Aide = Form4.Tab_Produits_UPLoad[i].Tab_KO[k].Tab_Param[l].Aide;
                                                        Form4.Tab_Produits[NewIndex].Tab_KO[k].Tab_Param[l].Description = Form4.Tab_Produits_UPLoad[i].Tab_KO[k].Tab_Param[l].Description;
                                                        Form4.Tab_Produits[NewIndex].Tab_KO[k].Tab_Param[l].Family = Form4.Tab_Produits_UPLoad[i].Tab_KO[k].Tab_Param[l].Family;
                                                        Form4.Tab_Produits[NewIndex].Tab_KO[k].Tab_Param[l].Groupe = Form4.Tab_Produits_UPLoad[i].Tab_KO[k].Tab_Param[l].Groupe;
                                                        Form4.Tab_Produits[NewIndex].Tab_KO[k].Tab_Param[l].indexXML = Form4.Tab_Produits_UPLoad[i].Tab_KO[k].Tab_Param[l].indexXML;
                                                        Form4.Tab_Produits[NewIndex].Tab_KO[k].Tab_Param[l].M_Flag = Form4.Tab_Produits_UPLoad[i].Tab_KO[k].Tab_Param[l].M_Flag;
                                                        Form4.Tab_Produits[NewIndex].Tab_KO[k].Tab_Param[l].Type = Form4.Tab_Produits_UPLoad[i].Tab_KO[k].Tab_Param[l].Type;
                                                        Form4.Tab_Produits[NewIndex].Tab_KO[k].Tab_Param[l].ValeurChoisie = Form4.Tab_Produits_UPLoad[i].Tab_KO[k].Tab_Param[l].ValeurChoisie;
                                                        Form4.Tab_Produits[NewIndex].Tab_KO[k].Tab_Param[l].ValeurDescription = Form4.Tab_Produits_UPLoad[i].Tab_KO[k].Tab_Param[l].ValeurDescription;
                                                        Form4.Tab_Produits[NewIndex].Tab_KO[k].Tab_Param[l].ValeurMax = Form4.Tab_Produits_UPLoad[i].Tab_KO[k].Tab_Param[l].ValeurMax;
                                                        Form4.Tab_Produits[NewIndex].Tab_KO[k].Tab_Param[l].ValeurMin = Form4.Tab_Produits_UPLoad[i].Tab_KO[k].Tab_Param[l].ValeurMin;
                                                        Form4.Tab_Produits[NewIndex].Tab_KO[k].Tab_Param[l].NumParam = Form4.Tab_Produits_UPLoad[i].Tab_KO[k].Tab_Param[l].NumParam;
                                                        Form4.Tab_Produits[NewIndex].Tab_KO[k].Tab_Param[l].GrpAddrRef = Form4.Tab_Produits_UPLoad[i].Tab_KO[k].Tab_Param[l].GrpAddrRef;
                                                        Form4.Tab_Produits[NewIndex].Tab_KO[k].Tab_Param[l].FromVersion = Form4.Tab_Produits_UPLoad[i].Tab_KO[k].Tab_Param[l].FromVersion;
                                                        Form4.Tab_Produits[NewIndex].Tab_KO[k].Tab_Param[l].ToVersion = Form4.Tab_Produits_UPLoad[i].Tab_KO[k].Tab_Param[l].ToVersion;
                                                    }
                                                }
                                                Form4.Tab_Produits_UPLoad[i].Status_XML = (ushort)(Form4.Tab_Produits_UPLoad[i].Status_XML & ~(ushort)(1024 * 32));
                                                Form4.Tab_Produits[NewIndex].Status_XML = (ushort)(Form4.Tab_Produits[NewIndex].Status_XML & ~(ushort)(1024 * 32));
                                                Status &= ~128;
                                                Form4.Tab_Produits_UPLoad[i].Status_ETS = 1;
                                                StrID_Prod = Convert.ToString(Form4.Tab_Produits[NewIndex].ID_produit, 16);
                                                StrID_Prod =  StrID_Prod.PadLeft(8, '0');     StrID_Prod = StrID_Prod.ToUpper();
                                                if (Form4.G_Language == "F") { PlugInSubs.Add_Histo("ID " + StrID_Prod + " ajouté", listView_Histo); }
                                                else { PlugInSubs.Add_Histo("ID " + StrID_Prod + " added", listView_Histo); }
                                                Flag_Modif = 1;
                                            }
                                        }
                                        else
                                        {
                                            if (FormDialogue1.RetourDialogue1[5])
                                            {
                                                // Here the clicked upload row is the source, and the
                                                // user picks which workspace row receives its ID.
                                                NumProdFromCopy = i;
                                                string[] LstProdStr = new string[LstProdSide[0]];
                                                for (int k = 0; k < LstProdSide[0]; k++)
                                                {
                                                    StrID_Prod = Convert.ToString(Form4.Tab_Produits[LstProdSide[k + 1]].ID_produit, 16);
                                                    StrID_Prod = StrID_Prod.PadLeft(8, '0'); StrID_Prod = StrID_Prod.ToUpper();
                                                    StrID_Prod = Form4.Tab_Produits[LstProdSide[k + 1]].description + "_ID_" + StrID_Prod.ToUpper();
                                                    LstProdStr[k] = StrID_Prod;

                                                }
                                                if (Form4.G_Language == "F")
                                                { MyForm_InputList = new Form_input_List(LstProdStr, "Choisissez le produit"); }
                                                else
                                                { MyForm_InputList = new Form_input_List(LstProdStr, "Chosse the device"); }
                                                MyForm_InputList.ShowDialog(this);
                                                int QuiChoisi = Form_input_List.NumeroRetour;
                                                if (QuiChoisi != 99)
                                                {
                                                    NumProdToCopy = LstProdSide[QuiChoisi + 1];
                                                    // The slot update tests the upload row's kind, while
                                                    // the slot is found by the workspace row's current
                                                    // ID, before Switch_Produits replaces it.
                                                    if ((Form4.Tab_Produits_UPLoad[i].Status_XML & 3) == 3)
                                                    {
                                                        for (int k = 0; k < 4; k++)
                                                        {
                                                            if (MyTab_Modif_ScenDIN[k].ID_Inital == Form4.Tab_Produits[NumProdToCopy].ID_produit)
                                                            {
                                                                MyTab_Modif_ScenDIN[k].ID_modifie = Form4.Tab_Produits_UPLoad[NumProdFromCopy].ID_produit;
                                                            }
                                                        }

                                                    }
                                                    StrID_Prod = Convert.ToString(Form4.Tab_Produits_UPLoad[NumProdFromCopy].ID_produit, 16);
                                                    StrID_Prod = StrID_Prod.PadLeft(8, '0'); StrID_Prod = StrID_Prod.ToUpper();
                                                    StrID_Chan = Convert.ToString(Form4.Tab_Produits[NumProdToCopy].ID_produit, 16);
                                                    StrID_Chan = StrID_Chan.PadLeft(8, '0'); StrID_Chan = StrID_Chan.ToUpper();
                                                    Switch_Produits();
                                                    if (Form4.G_Language == "F") { PlugInSubs.Add_Histo("ID " + StrID_Chan + " remplacé par ID " + StrID_Prod, listView_Histo); }
                                                    else { PlugInSubs.Add_Histo("ID " + StrID_Chan + " changed by ID " + StrID_Prod, listView_Histo); }
                                                    Flag_Modif = 1;
                                                }
                                            }
                                        }
                                    }
                                }                            
                            }
                        }
                    }
                    // Trees and counters are rebuilt only after a change.
                    if (Flag_Modif == 1) { RafraichirTrees(); }
                }
                // sélection d'une voie
                else
                {
                    listV_UpLoad.Columns.Clear();
                    if (Form4.G_Language == "F")
                    {
                        listV_UpLoad.Columns.Add("PARAMETRE", 189, HorizontalAlignment.Left);
                        listV_UpLoad.Columns.Add("VALEUR", 200, HorizontalAlignment.Left);
                    }
                    else
                    {
                        listV_UpLoad.Columns.Add("PARAMETER", 189, HorizontalAlignment.Left);
                        listV_UpLoad.Columns.Add("VALUE", 200, HorizontalAlignment.Left);
                    }
                    listV_UpLoad.Items.Clear();
                    listV_UpLoad.AllowColumnReorder = false;
                    listV_UpLoad.Refresh();
                    // Padding character for the eight-digit hex ID, equal to '0'.
                    char  MyChar = Convert.ToChar("0");
                    panelUpLo2.Visible = true;
                    panelUpLo2.BringToFront();
                    tree_FU_Upload.Visible = false;
                    int i;
                    MyNode = tree_FU_Upload.SelectedNode;
                    TreeNode MyParent = tree_FU_Upload.SelectedNode.Parent;
                    // Same index convention as the workspace panel: parent Name gives the row,
                    // node Index + 1 gives the channel.
                    i = Convert.ToInt16(MyParent.Name);
                    StrID_Prod = Convert.ToString(Form4.Tab_Produits_UPLoad[i].ID_produit, 16);
                    StrID_Prod = StrID_Prod.PadLeft(8, MyChar);  StrID_Prod = StrID_Prod.ToUpper();
                    labUploadl_ID.Text = StrID_Prod;
                    labUpload_Prod_D.Text = Form4.Tab_Produits_UPLoad[i].description;
                    int k = MyNode.Index + 1;
                    labUpLoad_NumChan.Text = Convert.ToString(k);
                    labUpload_Chan_D.Text = Form4.Tab_Produits_UPLoad[i].Tab_KO[k].description;
                    int NbBoucle = Form4.Tab_Produits_UPLoad[i].Tab_KO[k].nb_ParamObl + Form4.Tab_Produits_UPLoad[i].Tab_KO[k].nb_ParamDep;
                    for (int l = 0; l < NbBoucle; l++)
                    {
                        ListViewItem itm = new ListViewItem();
                        if (Form4.Tab_Produits_UPLoad[i].Tab_KO[k].Tab_Param[l].M_Flag == 1)
                        {
                            MyStr = Form4.Tab_Produits_UPLoad[i].Tab_KO[k].Tab_Param[l].Description;
                            if (Form4.Tab_Produits_UPLoad[i].Tab_KO[k].Tab_Param[l].Type == 1)
                            {
                                if (Form4.Tab_Produits_UPLoad[i].Tab_KO[k].Tab_Param[l].ValeurDescription == null)
                                { StrID_Chan = "Erreur"; }
                                else
                                { StrID_Chan = Form4.Tab_Produits_UPLoad[i].Tab_KO[k].Tab_Param[l].ValeurDescription; }
 
                            }
                            else
                            {
                                XML.XML_Param Set_Param = XML.XML_Get_Param_Obligatoire(Form4.Tab_Produits_UPLoad[i].indexXML, Form4.Tab_Produits_UPLoad[i].Tab_KO[k].indexXML, Form4.Tab_Produits_UPLoad[i].Tab_KO[k].Tab_Param[l].indexXML);
                                int ValeurAffichee = Form4.Tab_Produits_UPLoad[i].Tab_KO[k].Tab_Param[l].ValeurChoisie * Set_Param.CoefAff;
                                StrID_Chan = Convert.ToString(ValeurAffichee);
                            }
                            itm.Text = MyStr;
                            itm.Name = MyStr;
                            itm.SubItems.Add(StrID_Chan);
                            listV_UpLoad.Items.Add(itm);
                            listV_UpLoad.Refresh();
                        }
                    }
                    // labActuel_ID is inside panelActu2, so its Visible reads false while that
                    // panel is hidden; the comparison runs only when both panels show the same
                    // product and channel.
                    if ((labActuel_ID.Visible == true) && (labActuel_ID.Text == labUploadl_ID.Text))
                    {
                        if (labActuel_NumChan.Text == labUpLoad_NumChan.Text)
                        {
                            Colorier_Dif();
                        }
                    }
                    else
                    {
                        for (int l = 0; l < listV_UpLoad.Items.Count; l++)
                        {
                            listV_UpLoad.Items[l].BackColor = Color.White;
                        }
                        labUpload_Chan_D.BackColor = Color.White;
                    }
                }
            }
            // Clearing the selection lets the same node be clicked again.
            tree_FU_Upload.SelectedNode = null;
        }
        //
        // Recherche dans tab l'index du produit dans l'autre tableau
        //
        private int[] FindProductInOtherConfig(int Type, BuildingProduits[] TP)
        {
            // Returns the candidates in the other table: rows of the same device_model that are
            // not erased and carry the missing mark 32768 (256 * 128). [0] holds the count and
            // [1..] the row indexes. For example, matches in rows 3 and 7 give {2, 3, 7, 0, ...}.
            int[] RetourIndex = new int[32];
            int NbProd; NbProd = PlugInSubs.Get_NbProd_InTab(TP);
            RetourIndex[0] = 0;
            for (int i = 0; i < NbProd; i++)
            {
                if (TP[i].device_model == Type)
                {
                    if (TP[i].Status_Efface == false)
                    {
                        if ((TP[i].Status_XML & 256 * 128) != 0)
                        {
                            RetourIndex[0] += 1;
                            RetourIndex[RetourIndex[0]] = i;
                        }
                    }
                }
            }
            return RetourIndex;
        }
        //
        // Sortie de config sans sauvegarde
        //
        private void but_FU_Esc_Click(object sender, EventArgs e)
        {
            // Exit without saving. On Yes, Form4.Tab_Produits is cleared, and rows 0 up to the
            // first free row of Form4.Tab_Produits_Provi are copied back into it. The main tree is
            // then rebuilt and the form closed. Scenario slot records are not written back on
            // this path.
            string[] RetourBoutons = new string[3];
            // Only MessageBulle[1] carries text for this two-button question.
            string[] MessageBulle = new string[3];
            RetourBoutons[2] = "";
            MessageBulle[0] = "";
            MessageBulle[2] = "";
            if (Form4.G_Language == "F")
            {
                RetourBoutons[0] = "OUI";
                RetourBoutons[1] = "NON";
                MessageBulle[1] = "Sortie sans sauvegarde";
            }
            else
            {
                RetourBoutons[0] = "YES";
                RetourBoutons[1] = "NO";
                MessageBulle[1] = "Exit without saving";
            }
            MyForm_Dialogue2 = new FormDialogue2(2, 1, RetourBoutons, MessageBulle, false);
            MyForm_Dialogue2.ShowDialog(this);
            Visible = true;
            Refresh();

            // Any answer other than index 1 leaves the form open, with the session's edits still
            // in the shared tables.
            if (FormDialogue2.RetourDialogue1[1])
            {
                PlugInSubs.ClearTabProduits(Form4.Tab_Produits);
                int Taille;
                Taille = PlugInSubs.GetIndexTabLibre(Form4.Tab_Produits_Provi);
                for (int i = 0; i < Taille; i++)
                {
                    PlugInSubs.CopyLigneTabProduits(Form4.Tab_Produits, i, Form4.Tab_Produits_Provi, i);
                }
                if (Form4.G_Language == "F")
                { PlugInSubs.Add_Histo("Sortie sans sauvegarde de lecture de la configuration", listView_Histo); }
                else { PlugInSubs.Add_Histo("Exit upload without saving", listView_Histo); }
                // The main tree is rebuilt from the restored table before the form closes.
                RAJ_TreeViewConfigPrincipale();
                Close();
            }
        }
        //
        // Copie totale de la config lue, en écrasant la précédente
        //
        private void but_FU_Forcer_Click(object sender, EventArgs e)
        {
            // Runs only when neither detail panel is open. FlagLock 0 asks before RecopieConfig;
            // FlagLock 1 (same row counts and no mark anywhere) and FlagLock 2 (too many DIN
            // products) skip both the question and RecopieConfig.
            if ((panelActu2.Visible==false) && (panelUpLo2.Visible == false))
            {
                string[] RetourBoutons = new string[3];
                string[] MessageBulle = new string[3];
                RetourBoutons[2] = "";
                MessageBulle[0] = "";
                MessageBulle[2] = "";
                int FlagLock = 0;
                int Flag1 = 0;
                // Row counts are taken from Form4.Tab_Produits_Provi, the copy restored by Esc,
                // and from the upload table.
                int NbCouplesActuel = PlugInSubs.Get_NbProd_InTab(Form4.Tab_Produits_Provi);
                int NbCouplesUpl = PlugInSubs.Get_NbProd_InTab(Form4.Tab_Produits_UPLoad);
                if (NbCouplesActuel == NbCouplesUpl)
                {
                    for (int i = 0; i < NbCouplesActuel; i++)
                    {
                        // Sums the high-byte marks of every row; the total stays 0 only when no
                        // row of either table carries any mark.
                        Flag1 += (Form4.Tab_Produits_Provi[i].Status_XML & 256 * 255) / 256;
                    }
                    if (Flag1 == 0)
                    {
                        for (int i = 0; i < NbCouplesUpl; i++)
                        {
                            Flag1 += (Form4.Tab_Produits_UPLoad[i].Status_XML & 256 * 255) / 256;
                        }
                        if (Flag1 == 0)
                        {
                            // Transfert immédiat, sans plus de question !
                            FlagLock = 1;
                        }
                    }
                }
                Flag1 = 0;
                // Counts kind-3 rows in the upload table; more than four, for example five, sets
                // FlagLock to 2 and shows a refusal.
                for (int i = 0; i < NbCouplesUpl; i++)
                {
                    if ((Form4.Tab_Produits_UPLoad[i].Status_XML & 3) == 3)
                    {
                        Flag1 += 1;
                    }
                }
                if (Flag1 > 4)
                {
                    FlagLock = 2;
                    if (Form4.G_Language == "F") { RetourBoutons[0] = "OK"; RetourBoutons[1] = "";
                            MessageBulle[1] = "Copie impossible \n Nombre de produits DIN trop important"; }
                    else
                    {
                        RetourBoutons[0] = "OK"; RetourBoutons[1] = "";
                        MessageBulle[1] = "Copy denied \n Number of products DIN excessive";
                    }     
                    MyForm_Dialogue2 = new FormDialogue2(1, 2, RetourBoutons, MessageBulle, false);
                    MyForm_Dialogue2.ShowDialog(this);
                    Visible = true;
                    Refresh();
                }
                if (FlagLock == 0)
                {
                    if (Form4.G_Language == "F") { RetourBoutons[0] = "OUI"; RetourBoutons[1] = "NON"; MessageBulle[1] = "Remplacer l'espace de travail"; }
                    else
                    {
                        RetourBoutons[0] = "YES";
                        RetourBoutons[1] = "NO";
                        MessageBulle[1] = "Remplace the workspace";
                    }
                    MyForm_Dialogue2 = new FormDialogue2(2, 1, RetourBoutons, MessageBulle, false);
                    MyForm_Dialogue2.ShowDialog(this);
                    Visible = true;
                    Refresh();
                    // Only an explicit acceptance runs the full copy.
                    if (FormDialogue2.RetourDialogue1[1])
                    {
                        RecopieConfig();
                    }
                }
            }
        }
        //
        // Recherche dans tab_produits_ide l'index du produit identique à Prod
        // 
        private int Find_ProduitEqui(BuildingProduits ProdDeRef, BuildingProduits[] TP_Cible)
        {
            // The loop does not stop at the first match, so the index of the last row with the
            // same model and ID is returned; 255 is returned when none matches.
            int Retour = 255;
            int NbProd;
            NbProd = PlugInSubs.Get_NbProd_InTab(TP_Cible);
            for (int i = 0; i < NbProd; i++)
            {
                if ((TP_Cible[i].device_model == ProdDeRef.device_model)
                    && (TP_Cible[i].ID_produit == ProdDeRef.ID_produit)) Retour = i;

            }
            return Retour;
        }

        /// <summary>
        /// Turns the Status_XML marks into Status_ETS bits for each row shown as a top-level node:
        /// no mark sets exactly 1; ID mark 4 ORs 2; parameter mark 8 ORs 4; missing mark 128 ORs 2
        /// on the workspace side and 16 on the upload side. Marked rows keep any Status_ETS bits
        /// they already had. For example, Status 12 adds 2 and 4 to the existing value.
        /// </summary>
        private void Convert_StatusXML_StatusETS()
        {
            int i;
            UInt16 ModifStatus;
            for (int j = 0; j < tree_FU_Actuelle.Nodes.Count; j++)
            {
                i = Convert.ToInt16(tree_FU_Actuelle.Nodes[j].Name);
                if ((Form4.Tab_Produits[i].Status_XML &3)!=2)               // not gateway
                {
                    // Masking with 256 * 255 and dividing by 256 moves the high byte down; for
                    // example, 0x8801 gives 0x88, which is 128 plus 8.
                    ModifStatus = Convert.ToUInt16(Form4.Tab_Produits[i].Status_XML & 256 * 255);
                    ModifStatus = Convert.ToUInt16(ModifStatus / 256);
                    if (ModifStatus == 0)
                    {
                        Form4.Tab_Produits[i].Status_ETS = 1;
                    }
                    if ((ModifStatus & 4) != 0)
                    {
                        Form4.Tab_Produits[i].Status_ETS |= 2;
                    }
                    if ((ModifStatus & 8) != 0)
                    {
                        Form4.Tab_Produits[i].Status_ETS |= 4;
                    }
                    if ((ModifStatus & 128) != 0)
                    {
                        Form4.Tab_Produits[i].Status_ETS |= 2;
                    }
                    // Every non-gateway row shown is flagged modified, whether or not it carried a
                    // mark.
                    Form4.Tab_Produits[i].Status_Modifie = true;
                }
            }
            for (int j = 0; j < tree_FU_Upload.Nodes.Count; j++)
            { 
                i = Convert.ToInt16(tree_FU_Upload.Nodes[j].Name);
                if ((Form4.Tab_Produits_UPLoad[i].Status_XML&3)!=2)         // non gateway
                {
                    ModifStatus = Convert.ToUInt16(Form4.Tab_Produits_UPLoad[i].Status_XML & 256 * 255);
                    ModifStatus = Convert.ToUInt16(ModifStatus / 256);
                    if (ModifStatus == 0)
                    {
                        Form4.Tab_Produits_UPLoad[i].Status_ETS = 1;
                    }
                    if ((ModifStatus & 4) != 0)
                    {
                        Form4.Tab_Produits_UPLoad[i].Status_ETS |= 2;
                    }
                    if ((ModifStatus & 8) != 0)
                    {
                        Form4.Tab_Produits_UPLoad[i].Status_ETS |= 4;
                    }
                    if ((ModifStatus & 128) != 0)
                    {
                        Form4.Tab_Produits_UPLoad[i].Status_ETS |= 16;
                    }
                    Form4.Tab_Produits_UPLoad[i].Status_Modifie = true;
                }
            }
        }


        /// <summary>
        /// Chooses each top-level node's image from Status_ETS in priority order: red (2) before
        /// orange (4) before green (1). On the upload side, bit 16 then overrides with the blue
        /// image 6. A node with none of these bits keeps its previous image. The tree-wide
        /// SelectedImageIndex follows the selected node so selecting does not change the icon.
        /// </summary>
        private void ColorierTreeView()
        {
            int i;
            for (int j = 0; j < tree_FU_Actuelle.Nodes.Count; j++)
            {
                i = Convert.ToInt16(tree_FU_Actuelle.Nodes[j].Name);
                if ((Form4.Tab_Produits[i].Status_ETS & 2) != 0)       // différence ID
                {
                    tree_FU_Actuelle.Nodes[j].ImageIndex = 2;
                    // On the workspace side, red means a different ID for row 0 and a missing
                    // device for any other row, which is reflected in the tooltip.
                    if (i == 0)
                    {
                        if (Form4.G_Language == "F")
                            { tree_FU_Actuelle.Nodes[j].ToolTipText = "ID différents"; }
                        else
                        { tree_FU_Actuelle.Nodes[j].ToolTipText = "ID differents"; }
                    }
                    else 
                    {
                        if (Form4.G_Language == "F")
                        { tree_FU_Actuelle.Nodes[j].ToolTipText = "Produit absent"; } 
                        else
                        { tree_FU_Actuelle.Nodes[j].ToolTipText = "Device missing"; }
                        
                    }
                }
                else
                {
                    if ((Form4.Tab_Produits[i].Status_ETS & 4) != 0)    // différence param obligatoire
                    {
                        tree_FU_Actuelle.Nodes[j].ImageIndex = 3;
                        if (Form4.G_Language == "F")
                            { tree_FU_Actuelle.Nodes[j].ToolTipText = "Paramètres différents"; }
                        else
                        { tree_FU_Actuelle.Nodes[j].ToolTipText = "Parameters differents";}
                        
                    }
                    else
                    {
                        if ((Form4.Tab_Produits[i].Status_ETS & 1) != 0)        // OK
                        {
                            tree_FU_Actuelle.Nodes[j].ImageIndex = 1;
                            tree_FU_Actuelle.Nodes[j].ToolTipText = "";
                        }
                    }
                }
            }
            if (tree_FU_Actuelle.SelectedNode != null)
            { 
                tree_FU_Actuelle.SelectedImageIndex = tree_FU_Actuelle.SelectedNode.ImageIndex; }

            for (int j = 0; j < tree_FU_Upload.Nodes.Count; j++)
            {
                i = Convert.ToInt16(tree_FU_Upload.Nodes[j].Name);
                if ((Form4.Tab_Produits_UPLoad[i].Status_ETS & 2) != 0)
                {
                    tree_FU_Upload.Nodes[j].ImageIndex = 2;
                    if (Form4.G_Language == "F")
                    { tree_FU_Upload.Nodes[j].ToolTipText = "ID différents"; }
                    else
                    {tree_FU_Upload.Nodes[j].ToolTipText = "ID differents"; }
                }
                else
                {
                    if ((Form4.Tab_Produits_UPLoad[i].Status_ETS & 4) != 0)         // difference param obligatoire
                    {
                        tree_FU_Upload.Nodes[j].ImageIndex = 3;
                        if (Form4.G_Language == "F")
                        {
                            tree_FU_Upload.Nodes[j].ToolTipText = "Paramètres différents"; }
                      else
                        {tree_FU_Upload.Nodes[j].ToolTipText = "Parameters differents";}
                    }
                    else
                    {
                        if ((Form4.Tab_Produits_UPLoad[i].Status_ETS & 1) != 0)     // OK
                        {
                            tree_FU_Upload.Nodes[j].ImageIndex = 1;
                            tree_FU_Upload.Nodes[j].ToolTipText = "";
                        }
                    }
                }
                // Checked after the other bits, so an extra uploaded product shows the blue image
                // even when red or orange also applies.
                if ((Form4.Tab_Produits_UPLoad[i].Status_ETS & 16) != 0)            // Produits supplémentaires
                    {
                        tree_FU_Upload.Nodes[j].ImageIndex = 6;
                        if (Form4.G_Language == "F")
                        { tree_FU_Upload.Nodes[j].ToolTipText = "Produit absent"; }
                        else
                        { tree_FU_Upload.Nodes[j].ToolTipText = "Device missing"; }                      
                    } 
            }
            if (tree_FU_Upload.SelectedNode != null)
            { tree_FU_Upload.SelectedImageIndex = tree_FU_Upload.SelectedNode.ImageIndex; }
        }
        //
        // Remppli les trees de tab_produits ou tab_produit_ETS
        //
        private void RafraichirTrees()
        {
            // Both trees are disabled while their nodes are rebuilt, and the colors are applied
            // after the rebuild so the new nodes get their images. Moving focus to the counter
            // label takes it off the trees before they are re-enabled.
            tree_FU_Actuelle.Enabled = false;
            tree_FU_Upload.Enabled = false;
            Form4.RAJ_TreeViewConfig(tree_FU_Upload, Form4.Tab_Produits_UPLoad);
            Form4.RAJ_TreeViewConfig(tree_FU_Actuelle, Form4.Tab_Produits);
            ColorierTreeView();
            tree_FU_Actuelle.Refresh();
            tree_FU_Upload.Refresh();
            lab_FU_NbProd.Focus();
            tree_FU_Actuelle.Enabled = true;
            tree_FU_Upload.Enabled = true;
            RAJ_AllCpt_FinUpload();
            this.Refresh();
            ColorierTreeView();
        }

        private void but_FU_Ordre_Click(object sender, EventArgs e)
        {
            tree_FU_Actuelle.Enabled = true;
            tree_FU_Actuelle.BackColor = Color.White;
            tree_FU_Upload.Enabled = true;
            tree_FU_Upload.BackColor = Color.White;
        }

        private void RAJ_AllCpt_FinUpload()
        {
            // Comptage_Produits returns the counts displayed here: [0] products, [1] in the Voies
            // labels, [2] in the Objets labels, [3] the consumption in mA and [4] in the DIN
            // labels.
            int[] Compteur = new int[8];
            Compteur = PlugInSubs.Comptage_Produits(Form4.Tab_Produits);

            lab_FU_NbProd.Text = Convert.ToString(Compteur[0]) + "/" + Convert.ToString(Form4.G_Const_NbProdUsed);
            // Each counter turns red at or above its limit constant, yellow from a fixed threshold
            // (28 products, 60, 235, or 196 mA), and white below it. For example, 29 products
            // under a higher limit show yellow.
            if (Compteur[0] >= Form4.G_Const_NbProdUsed) lab_FU_NbProd.BackColor = Color.Red;
            else
            {
                if (Compteur[0] >= 28) lab_FU_NbProd.BackColor = Color.Yellow;
                else lab_FU_NbProd.BackColor = Color.White;
            }
            lab_Voies_Act.Text = Convert.ToString(Compteur[1]) + "/" + Convert.ToString(Form4.G_Const_NbKO);
            if (Compteur[1] >= Form4.G_Const_NbKO) lab_Voies_Act.BackColor = Color.Red;
            else
            {
                if (Compteur[1] >= 60) lab_Voies_Act.BackColor = Color.Yellow;
                else lab_Voies_Act.BackColor = Color.White;
            }
            lab_Objets_Act.Text = Convert.ToString(Compteur[2]) + "/" + Convert.ToString(Form4.G_Const_NbComObj);
            if (Compteur[2] >= Form4.G_Const_NbComObj) lab_Objets_Act.BackColor = Color.Red;
            else
            {
                if (Compteur[2] >= 235) lab_Objets_Act.BackColor = Color.Yellow;
                else lab_Objets_Act.BackColor = Color.White;
            }
            // A gateway in workspace row 0 switches the last counter to the DIN count: above 4 is
            // red, exactly 4 yellow, below 4 white. Otherwise the consumption against
            // Form4.G_Const_Consomation is shown.
            if ((Form4.Tab_Produits[0].Status_XML & 3) == 2)
            { // DIN
                lab_Conso_Act_T.Text = "DIN";
                lab_Conso_Act.Text = Convert.ToString(Compteur[4]);
                if (Compteur[4] > 4) lab_Conso_Act.BackColor = Color.Red;
                else
                {
                    if (Compteur[4] == 4) lab_Conso_Act.BackColor = Color.Yellow;
                    else lab_Conso_Act.BackColor = Color.White;
                }
            }
            else
            {
                lab_Conso_Act_T.Text = "Conso.(mA)";
                lab_Conso_Act.Text = Convert.ToString(Compteur[3]) + "/" + Convert.ToString(Form4.G_Const_Consomation);
                if (Compteur[3] >= Form4.G_Const_Consomation) lab_Conso_Act.BackColor = Color.Red;
                else
                {
                    if (Compteur[3] >= 196) lab_Conso_Act.BackColor = Color.Yellow;
                    else lab_Conso_Act.BackColor = Color.White;
                }
            }
            // The same thresholds are applied to the upload table; its DIN-or-consumption choice
            // is also taken from workspace row 0.
            Compteur = PlugInSubs.Comptage_Produits(Form4.Tab_Produits_UPLoad);
            lab_Uplod_NbProd.Text = Convert.ToString(Compteur[0]) + "/" + Convert.ToString(Form4.G_Const_NbProdUsed);
            if (Compteur[0] >= Form4.G_Const_NbProdUsed) lab_Uplod_NbProd.BackColor = Color.Red;
            else
            {
                if (Compteur[0] >= 28) lab_Uplod_NbProd.BackColor = Color.Yellow;
                else lab_Uplod_NbProd.BackColor = Color.White;
            }
            lab_Voies_Upl.Text = Convert.ToString(Compteur[1]) + "/" + Convert.ToString(Form4.G_Const_NbKO);
            if (Compteur[1] >= Form4.G_Const_NbKO) lab_Voies_Upl.BackColor = Color.Red;
            else
            {
                if (Compteur[1] >= 60) lab_Voies_Upl.BackColor = Color.Yellow;
                else lab_Voies_Upl.BackColor = Color.White;
            }
            lab_Objets_Upl.Text = Convert.ToString(Compteur[2]) + "/" + Convert.ToString(Form4.G_Const_NbComObj);
            if (Compteur[2] >= Form4.G_Const_NbComObj) lab_Objets_Upl.BackColor = Color.Red;
            else
            {
                if (Compteur[2] >= 235) lab_Objets_Upl.BackColor = Color.Yellow;
                else lab_Objets_Upl.BackColor = Color.White;
            }
            if ((Form4.Tab_Produits[0].Status_XML & 3) == 2)
            { // DIN
                lab_Conso_Upl_T.Text = "DIN";
                lab_Conso_Upl.Text = Convert.ToString(Compteur[4]);
                if (Compteur[4] > 4) lab_Conso_Upl.BackColor = Color.Red;
                else
                {
                    if (Compteur[4] == 4) lab_Conso_Upl.BackColor = Color.Yellow;
                    else lab_Conso_Upl.BackColor = Color.White;
                }
            }
            else
            {
                lab_Conso_Upl_T.Text = "Conso.(mA)";
                lab_Conso_Upl.Text = Convert.ToString(Compteur[3]) + "/" + Convert.ToString(Form4.G_Const_Consomation);
                if (Compteur[3] >= Form4.G_Const_Consomation) lab_Conso_Upl.BackColor = Color.Red;
                else
                {
                    if (Compteur[3] >= 196) lab_Conso_Upl.BackColor = Color.Yellow;
                    else lab_Conso_Upl.BackColor = Color.White;
                }
            }
        }

        /// <summary>
        /// Exits with saving: writes the session's slot changes into Form4.My_Table_Scen_NRC_DIN,
        /// sets Form4.G_FlagSauvegarde_Scen_NRC_DIN when a slot changes, then rebuilds the main
        /// tree and closes.
        /// </summary>
        private void but_FU_Ack_Click(object sender, EventArgs e)
        {
            if (Form4.G_Language == "F")
            { PlugInSubs.Add_Histo("Sortie avec sauvegarde de lecture de la configuration", listView_Histo); }
            else { PlugInSubs.Add_Histo("Exit scenes editor with saving", listView_Histo); }
            // A sum of 0 means no slot had an ID at initialisation and none received one, so the
            // slot table is left untouched.
            uint Flag = 0;
            for (int i = 0; i < 4; i++)
            {
                Flag +=  MyTab_Modif_ScenDIN[i].ID_Inital + MyTab_Modif_ScenDIN[i].ID_modifie; 
            }
            if (Flag!=0)
                {
                    for (int i=0;i<4; i++)
                    {
                        if (MyTab_Modif_ScenDIN[i].ID_Inital!=0)
                     {
                         // A slot whose product was erased loses its ID, and all eight of its
                         // outputs get indexMT_KO -1; the replacement ID is written back only when
                         // Flag_New is set.
                         if (MyTab_Modif_ScenDIN[i].Flag_Eff)
                         {
                             Form4.G_FlagSauvegarde_Scen_NRC_DIN = true;
                             Form4.My_Table_Scen_NRC_DIN[i].Num_ID = 0;
                             for (int j = 0; j < 8; j++)
                             {
                                 Form4.My_Table_Scen_NRC_DIN[i].Tab_Output_Scen[j].indexMT_KO = -1;
                             }
                             if (MyTab_Modif_ScenDIN[i].Flag_New)
                             {
                                 Form4.My_Table_Scen_NRC_DIN[i].Num_ID = MyTab_Modif_ScenDIN[i].ID_modifie;
                             }
   
                         }
                         else
                         {
                             // A slot still in use takes its replacement ID when one was chosen;
                             // its outputs are kept.
                             if (MyTab_Modif_ScenDIN[i].ID_modifie!=0)
                             {
                                 Form4.G_FlagSauvegarde_Scen_NRC_DIN = true;
                                 Form4.My_Table_Scen_NRC_DIN[i].Num_ID = MyTab_Modif_ScenDIN[i].ID_modifie;
                             }
                         }
                     }
                     else
                     {
                         // A slot empty at initialisation is filled only when it has both a
                         // replacement ID and Flag_New, and its outputs are then reset.
                         if ((MyTab_Modif_ScenDIN[i].ID_modifie!=0) && (MyTab_Modif_ScenDIN[i].Flag_New))
                         {
                             Form4.G_FlagSauvegarde_Scen_NRC_DIN = true;
                             Form4.My_Table_Scen_NRC_DIN[i].Num_ID = MyTab_Modif_ScenDIN[i].ID_modifie;
                             for (int j = 0; j < 8; j++)
                             {
                                 Form4.My_Table_Scen_NRC_DIN[i].Tab_Output_Scen[j].indexMT_KO = -1;
                             }
                         }
                     }
                }
            }
            RAJ_TreeViewConfigPrincipale();
            Close();
        }
        /// <summary>
        /// Rebuilds the caller's main tree from rows 0 up to the first free row of
        /// Form4.Tab_Produits, skipping erased rows. A gateway becomes a black GATEWAY node named
        /// "0", and every other row a node named with its row index, with one child per channel.
        /// </summary>
        private void RAJ_TreeViewConfigPrincipale()
        {
            //
            // On répercute les changements dans la fenêtre de config principale
            //
            TreeNode MyNode;
            mytreeViewConfig.Nodes.Clear();
            mytreeViewConfig.Refresh();
            int Taille;
            Taille = PlugInSubs.GetIndexTabLibre(Form4.Tab_Produits);
            for (int i = 0; i < Taille; i++)
            {
                string StrID;
                string StrProd;

                if ((Form4.Tab_Produits[i].Status_XML&3) == 2)
                {  // GATEWAY
                    MyNode = mytreeViewConfig.Nodes.Add("GATEWAY");
                    MyNode.BackColor = Color.Black;
                    MyNode.ForeColor = Color.White;
                    MyNode.Name = Convert.ToString(0);
                }
                else
                {
                    if (Form4.Tab_Produits[i].Status_Efface == false)
                    {
                        StrID = Convert.ToString(Form4.Tab_Produits[i].ID_produit, 16);
                        StrID = StrID.PadLeft(8, '0'); StrID = StrID.ToUpper();
                        StrID = Form4.Tab_Produits[i].description + "_ID_" + StrID;
                        // Node text is description, "_ID_" and the eight-digit hex ID, the same
                        // format the replacement list uses.
                        MyNode = mytreeViewConfig.Nodes.Add(StrID);
                        MyNode.ForeColor = Color.Black;
                        MyNode.BackColor = Color.White;
                        MyNode.Name = Convert.ToString(i);
                        TreeNode MyNode1;
                        for (int j = 0; j < Form4.Tab_Produits[i].nb_KO; j++)
                        {
                            StrProd = Form4.Tab_Produits[i].Tab_KO[j + 1].description;
                            if (Form4.G_Language == "F")                            
                            {
                                MyNode1 = MyNode.Nodes.Add("Voie" + Convert.ToString(j + 1) + "_" + StrProd);
                            }
                            else
                            {
                                MyNode1 = MyNode.Nodes.Add("Channel" + Convert.ToString(j + 1) + "_" + StrProd);
                            }
                            // Channel children are all named "KO" and their text numbers channels
                            // from 1, matching the Tab_KO indexing.
                            MyNode1.Name = "KO";
                            MyNode1.ForeColor = Color.Black;
                            MyNode1.BackColor = Color.White;
                        }
                    }
                }
            }
            // The caller's ID label shows row 0's ID unless row 0 is a gateway.
            if ((Form4.Tab_Produits[0].Status_XML & 3) != 2)
            {
                string StrID = Convert.ToString(Form4.Tab_Produits[0].ID_produit, 16);
                StrID = StrID.PadLeft(8, '0'); StrID = StrID.ToUpper();
                MyLabel.Text = StrID;
            }
            for (int i = 0; i < mytreeViewConfig.Nodes.Count; i++)
            {
                mytreeViewConfig.Nodes[i].ImageIndex = 1;
            }
        }

        /// <summary>
        /// Closing the workspace panel also clears the comparison colors of the upload panel, since
        /// there is no longer a pair to compare.
        /// </summary>
        private void but_Actuel_Out_Click(object sender, EventArgs e)
        {
            panelActu2.Visible = false;
            if (panelUpLo2.Visible == true)
            {
                for (int i = 0; i < listV_UpLoad.Items.Count; i++)
                    {
                        listV_UpLoad.Items[i].BackColor = Color.White;
                    }
                    labUpload_Chan_D.BackColor = Color.White;
            }
            
            tree_FU_Actuelle.Visible = true;
        }

        /// <summary>
        /// The upload panel's columns are dropped here; a channel click rebuilds them.
        /// </summary>
        private void but_UpLoad_Out_Click(object sender, EventArgs e)
        {
            listV_UpLoad.Columns.Clear();
            panelUpLo2.Visible = false;
            if (panelActu2.Visible == true)
            {
                for (int i = 0; i < listV_Actuel.Items.Count; i++)
                {
                    listV_Actuel.Items[i].BackColor = Color.White;
                }
                labActuel_Chan_D.BackColor = Color.White;
            }
            tree_FU_Upload.Visible = true;
        }

        /// <summary>
        /// Applies the replacement picked from the list: the NumProdToCopy workspace row takes the
        /// NumProdFromCopy upload row's ID, loses its missing mark, and is compared again channel
        /// by channel against that upload row.
        /// </summary>
        private void Switch_Produits()
        {
            // l'utilisateur a decidé de prendre le produit de config d'origine au lieu du nouveau

            Form4.Tab_Produits[NumProdToCopy].ID_produit = Form4.Tab_Produits_UPLoad[NumProdFromCopy].ID_produit;
            Form4.Tab_Produits[NumProdToCopy].Status_Efface = false;
            Form4.Tab_Produits[NumProdToCopy].Status_Modifie = true;
            // indexMT -1 marks a row created during this session, which stays Status_New; any
            // other row keeps its place and is flagged Status_NewID.
            if (Form4.Tab_Produits[NumProdToCopy].indexMT == -1) 
            {
                Form4.Tab_Produits[NumProdToCopy].Status_New = true;
                Form4.Tab_Produits[NumProdToCopy].Status_NewID = false;
            }
            else
            {
                 Form4.Tab_Produits[NumProdToCopy].Status_New = false;
                 Form4.Tab_Produits[NumProdToCopy].Status_NewID = true;
            }
            // Clears bit 15 (mask 0x7FFF) on both rows; the workspace row drops red and the upload
            // row drops blue, and both gain OK.
            Form4.Tab_Produits[NumProdToCopy].Status_XML = (ushort)(Form4.Tab_Produits[NumProdToCopy].Status_XML & ~(ushort)(1024 * 32));
            Form4.Tab_Produits_UPLoad[NumProdFromCopy].Status_XML = (ushort)(Form4.Tab_Produits_UPLoad[NumProdFromCopy].Status_XML & ~(ushort)(1024 * 32));
            Form4.Tab_Produits[NumProdToCopy].Status_ETS = (byte)(Form4.Tab_Produits[NumProdToCopy].Status_ETS & ~2);
            Form4.Tab_Produits[NumProdToCopy].Status_ETS |= 1;
            Form4.Tab_Produits_UPLoad[NumProdFromCopy].Status_ETS = (byte)(Form4.Tab_Produits_UPLoad[NumProdFromCopy].Status_ETS & ~16);
            Form4.Tab_Produits_UPLoad[NumProdFromCopy].Status_ETS |= 1;
            // Resu is the product of Compare_KO_Tabs over channels 1 to nb_KO of the upload row.
            // Any result other than 1 makes Resu differ from 1, which sets 2048 and the orange bit
            // on both rows.
            int Resu = 1;
            for (int l = 0; l < Form4.Tab_Produits_UPLoad[NumProdFromCopy].nb_KO; l++)
            {
                int Res = PlugInSubs.Compare_KO_Tabs(Form4.Tab_Produits_UPLoad[NumProdFromCopy], Form4.Tab_Produits[NumProdToCopy], l + 1);
                Resu *= Res;
            }
            if (Resu != 1) 
                {Form4.Tab_Produits_UPLoad[NumProdFromCopy].Status_XML |= 2048;
                Form4.Tab_Produits[NumProdToCopy].Status_XML |= 2048;
                Form4.Tab_Produits[NumProdToCopy].Status_ETS |= 4;
                Form4.Tab_Produits_UPLoad[NumProdFromCopy].Status_ETS |= 4;}
            // The trees are rebuilt inside the switch, and both are left enabled afterwards.
            RafraichirTrees();
            tree_FU_Actuelle.Enabled = true;
            tree_FU_Upload.Enabled = true;

        }

        /// <summary>
        /// Returns the position of the first top-level node whose text equals Titre, searching the
        /// workspace tree when NumTreeView is 1 and the upload tree otherwise; 99 when no node
        /// matches.
        /// </summary>
        private int FindProdInTreeView(String Titre, int NumTreeView)
        {
            if (NumTreeView == 1)
            {
                for (int i = 0; i < tree_FU_Actuelle.Nodes.Count; i++)
                {
                    if (tree_FU_Actuelle.Nodes[i].Text == Titre) { return i; }
                }
            }
            else
            {
                for (int i = 0; i < tree_FU_Upload.Nodes.Count; i++)
                {
                    if (tree_FU_Upload.Nodes[i].Text == Titre) { return i; }
                }
            }
            return 99;
        }

        /// <summary>
        /// Toggles the history list between a 40-pixel strip at Top 426 and a 460-pixel view at Top
        /// 6. Both tree panels are disabled while it is expanded, since it then covers them.
        /// </summary>
        private void listView_Histo_Click(object sender, EventArgs e)
        {
            if (listView_Histo.Height == 40)
            {
                listView_Histo.Top = 6;
                listView_Histo.Height = 460;
                panelUpload.Enabled = false;
                panelActuel.Enabled = false;
            }
            else
            {
                listView_Histo.Top = 426;
                listView_Histo.Height = 40;
                panelUpload.Enabled = true;
                panelActuel.Enabled = true;
            }
        }

        /// <summary>
        /// Compares the two open channel panels. Different channel descriptions turn both
        /// description labels orange and reset all items to white. Otherwise each workspace item
        /// turns green when some upload item has the same name and value, and orange when none
        /// does. Upload items not turned green end orange. For example, Mode=On on both sides and
        /// Delay 5 against 10 give Mode green and Delay orange on both panels.
        /// </summary>
        private void Colorier_Dif()
        {
            if (labActuel_Chan_D.Text != labUpload_Chan_D.Text)
            {
                labActuel_Chan_D.BackColor = Color.Orange;
                labUpload_Chan_D.BackColor = Color.Orange;
                for (int i = 0; i < listV_Actuel.Items.Count; i++)
                {
                    listV_Actuel.Items[i].BackColor = Color.White;
                }
                for (int i = 0; i < listV_UpLoad.Items.Count; i++)
                {
                    listV_UpLoad.Items[i].BackColor = Color.White;
                }

            }
            else
            {
                labActuel_Chan_D.BackColor = Color.White;
                labUpload_Chan_D.BackColor = Color.White;
                int j;
                for (int i = 0; i < listV_Actuel.Items.Count; i++)
                {
                    int Flag1 = 0;
                    for (j = 0; j < listV_UpLoad.Items.Count; j++)
                    {
                        if (listV_Actuel.Items[i].SubItems[0].Text == listV_UpLoad.Items[j].SubItems[0].Text)
                        {
                            if (listV_Actuel.Items[i].SubItems[1].Text == listV_UpLoad.Items[j].SubItems[1].Text)
                            {
                                Flag1 = 1;
                                // break leaves j on the matching upload item, so that item is the
                                // one colored green.
                                break;
                            }
                        }
                    }
                    if (Flag1 == 1)
                    {
                        listV_Actuel.Items[i].SubItems[0].BackColor = Color.PaleGreen;
                        listV_UpLoad.Items[j].SubItems[0].BackColor = Color.PaleGreen;
                    }
                    else { listV_Actuel.Items[i].SubItems[0].BackColor = Color.Orange; }
                }
                for (j = 0; j < listV_UpLoad.Items.Count; j++)
                {
                    if (listV_UpLoad.Items[j].SubItems[0].BackColor != Color.PaleGreen)
                    {
                        listV_UpLoad.Items[j].SubItems[0].BackColor = Color.Orange;
                    }
                }
            }
        }

        /// <summary>
        /// Locks the history columns at 80 and 380 pixels. Setting Width raises this event again,
        /// so the guard is raised around each correction to keep the handler from reacting to its
        /// own change.
        /// </summary>
        private void listView_Histo_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            if (G_bool_WidthChanging == false)
            {
                if (listView_Histo.Columns[0].Width != 80)
                {
                    G_bool_WidthChanging = true;
                    listView_Histo.Columns[0].Width = 80;
                    G_bool_WidthChanging = false;
                }
            }
            if (G_bool_WidthChanging == false)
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
        /// The interface's scenes read by the upload (002) replace its scenario table, output by
        /// output up to its channel count, and the next Save writes them. An output still marked
        /// -1 was not read (001 reads no scenes) and is left as it is.
        /// </summary>
        private void Recopie_Scen_Upload()
        {
            // k is both the channel index of upload row 0 and the output index into both scenario
            // arrays. For example, read entries {0, 3, 1} are stored as {0, 4, 2}, and ValScen is
            // copied unchanged for Form4.G_Const_NbChannelInTab entries.
            for (int k = 0; k < Form4.Tab_Produits_UPLoad[0].nb_KO; k++)
            {
                if (Form4.Tab_Output_Scen_Prov[k].Table_Sc.NumScen[0] != -1)
                {
                    // The read entry is the scene number n (0: none); the interface's table holds Scen_n as n + 1.
                    for (int j = 0; j < Form4.G_Const_NbChannelInTab; j++)
                        Form4.My_Table_Scen_NRC_DIN[0].Tab_Output_Scen[k].Table_Sc.NumScen[j] = Form4.Tab_Output_Scen_Prov[k].Table_Sc.NumScen[j] > 0 ? Form4.Tab_Output_Scen_Prov[k].Table_Sc.NumScen[j] + 1 : 0;
                    Array.Copy(Form4.Tab_Output_Scen_Prov[k].Table_Sc.ValScen, Form4.My_Table_Scen_NRC_DIN[0].Tab_Output_Scen[k].Table_Sc.ValScen, Form4.G_Const_NbChannelInTab);
                    Form4.G_FlagSauvegarde_Scen_NRC_DIN = true;
                }
            }
        }

        /// <summary>
        /// Applies every difference at once. Row 0 takes the uploaded ID and parameters when it is
        /// kind 1. Upload rows 1 onward mark their workspace match as kept, replace its parameters,
        /// or are appended. Each workspace row left unmarked is then offered for deletion. When row
        /// 0 is a gateway, the scenario slots are rebuilt from the kind-3 products.
        /// </summary>
        private void RecopieConfig()
        {
            string[] RetourBoutons = new string[3];
            string[] MessageBulle = new string[3];
            RetourBoutons[2] = "";
            MessageBulle[0] = "";
            MessageBulle[2] = "";
            int NbLigneUpload = PlugInSubs.GetIndexTabLibre(Form4.Tab_Produits_UPLoad);
            int NbProduits = PlugInSubs.GetIndexTabLibre(Form4.Tab_Produits);
         
            //Effacer tous les produits qui ne sont pas trouvés dans la zone de lecture
            int[] FlagProdInLecture = new int[NbProduits];
            // Row 0 is never offered for deletion, and rows already erased start marked as kept,
            // so the user is not asked about them again.
            for (int i = 1; i < NbProduits; i++)
            {
                if (Form4.Tab_Produits[i].Status_Efface) { FlagProdInLecture[i] = 1; }
                else {FlagProdInLecture[i]=0;}
            }
            if (NbLigneUpload != 0)
            {
                int k, j;
                string MyStr;
                int i = 1;
                // Only a kind-1 row 0 takes the ID and parameter changes, using the Status_ETS
                // bits set by Convert_StatusXML_StatusETS: bit 2 for the ID and bit 4 for the
                // parameters.
                if ((Form4.Tab_Produits[0].Status_XML & 3) == 1)        // ETS
                {
                    //
                    // Comparaison des ID 
                    //
                    if ((Form4.Tab_Produits[0].Status_ETS & 2) != 0)           // visiblement, les ID sont différents /config d'origine
                    {
                        // Same ID transfer as accepting the ID question in the upload tree, but
                        // Status_NewID is set on both row 0 entries here.
                        FlagModif = 1;
                        Form4.Tab_Produits[0].ID_produit = Form4.Tab_Produits_UPLoad[0].ID_produit;
                        Form4.Tab_Produits[0].Status_New = false;
                        Form4.Tab_Produits[0].Status_NewID = true;
                        Form4.Tab_Produits[0].Status_Efface = false;
                        Form4.Tab_Produits[0].Status_Modifie = true;
                        Form4.Tab_Produits_UPLoad[0].Status_New = false;
                        Form4.Tab_Produits_UPLoad[0].Status_NewID = true;
                        Form4.Tab_Produits_UPLoad[0].Status_Efface = false;
                        Form4.Tab_Produits_UPLoad[0].Status_Modifie = true;
                        Form4.Tab_Produits[0].Status_XML = (ushort)(Form4.Tab_Produits[0].Status_XML & ~1024);
                        Form4.Tab_Produits_UPLoad[0].Status_XML = (ushort)(Form4.Tab_Produits_UPLoad[0].Status_XML & ~1024);
                        Form4.Tab_Produits[0].Status_ETS = (byte)(Form4.Tab_Produits[0].Status_ETS & ~2);
                        Form4.Tab_Produits[0].Status_ETS |= 1;
                        Form4.Tab_Produits_UPLoad[0].Status_ETS = (byte)(Form4.Tab_Produits_UPLoad[0].Status_ETS & ~2);
                        Form4.Tab_Produits_UPLoad[0].Status_ETS |= 1;
                        MyStr = Convert.ToString(Form4.Tab_Produits[0].ID_produit, 16);
                        MyStr = MyStr.PadLeft(8, '0'); 
                        if (Form4.G_Language == "F")
                        { MyStr = "NRC: nouveau ID:" + MyStr + " appliqué"; }
                        else
                        {  MyStr = "NRC: new ID:" + MyStr + " set";    }
                        PlugInSubs.Add_Histo(MyStr, listView_Histo);
                    }
                    if ((Form4.Tab_Produits[0].Status_ETS & 4) != 0)
                    {
                        int Resu_KO = 0;
                        for (k = 0; k < Form4.Tab_Produits_UPLoad[0].nb_KO; k++)
                        {
                            if (Form4.Tab_Produits[0].Tab_KO[k + 1].CodeKO != Form4.Tab_Produits_UPLoad[0].Tab_KO[k + 1].CodeKO)
                            { Resu_KO = 1; }
                            PlugInSubs.Replace_KO(ref Form4.Tab_Produits[0].Tab_KO[k + 1], Form4.Tab_Produits_UPLoad[0].Tab_KO[k + 1], false);
                        }
                        if (Resu_KO == 1) { Form4.Tab_Produits_UPLoad[0].Status_New = true; }
                        else { Form4.Tab_Produits_UPLoad[0].Status_New = false; }
                        Form4.Tab_Produits_UPLoad[0].Status_Efface = false;
                        Form4.Tab_Produits_UPLoad[0].Status_Modifie = true;
                        Form4.Tab_Produits[0].Status_New = false;
                        Form4.Tab_Produits[0].Status_Efface = false;
                        Form4.Tab_Produits[0].Status_Modifie = true;
                        Form4.Tab_Produits_UPLoad[0].Status_XML = (ushort)(Form4.Tab_Produits_UPLoad[0].Status_XML & ~2048);
                        Form4.Tab_Produits[0].Status_XML = (ushort)(Form4.Tab_Produits[0].Status_XML & ~2048);
                        Form4.Tab_Produits_UPLoad[0].Status_ETS = (byte)(Form4.Tab_Produits_UPLoad[0].Status_ETS & ~4);
                        if (Form4.Tab_Produits_UPLoad[0].Status_ETS == 0) { Form4.Tab_Produits_UPLoad[0].Status_ETS = 1; }
                        Form4.Tab_Produits[0].Status_ETS = (byte)(Form4.Tab_Produits[0].Status_ETS & ~4);
                        if (Form4.Tab_Produits[0].Status_ETS == 0) { Form4.Tab_Produits[0].Status_ETS = 1; }
                        MyStr = Convert.ToString(Form4.Tab_Produits[0].ID_produit, 16);
                        MyStr = MyStr.PadLeft(8, '0'); MyStr = MyStr.ToUpper();
                        if (Form4.G_Language == "F")
                        { PlugInSubs.Add_Histo("ID " + MyStr + " : paramètres remplacés", listView_Histo); }
                        else{ PlugInSubs.Add_Histo("ID " + MyStr + " : parameters remplaced", listView_Histo); }
                    }
                    // Scenes read by the upload are copied into slot 0 whenever row 0 is kind 1,
                    // even when neither its ID nor its parameters changed.
                    Recopie_Scen_Upload();
                }
                i = 1;
                // The checks use equality on Status_ETS, so only rows holding exactly 1, 4 or 16
                // are handled. A row holding a combination, such as 5 or 6, is left unprocessed,
                // and its workspace match stays unmarked.
                for (; i < NbLigneUpload; i++)
                {
                    // Status_ETS 1 means the product matched, so its workspace counterpart is
                    // kept.
                    if (Form4.Tab_Produits_UPLoad[i].Status_ETS == 1)
                    {
                        int IndexCible = Find_ProduitEqui(Form4.Tab_Produits_UPLoad[i], Form4.Tab_Produits);
                        FlagProdInLecture[IndexCible] = 1;
                    }
                    // Status_ETS 4 means parameters differ; the workspace counterpart takes the
                    // uploaded channels and is kept.
                    if (Form4.Tab_Produits_UPLoad[i].Status_ETS == 4)
                    {
                        int IndexCible = Find_ProduitEqui(Form4.Tab_Produits_UPLoad[i], Form4.Tab_Produits);
                        int Resu_KO = 0;
                        for (k = 0; k < Form4.Tab_Produits_UPLoad[i].nb_KO; k++)
                        {
                            if (Form4.Tab_Produits[IndexCible].Tab_KO[k + 1].CodeKO != Form4.Tab_Produits_UPLoad[i].Tab_KO[k + 1].CodeKO)
                            { Resu_KO = 1; }
                            PlugInSubs.Replace_KO(ref Form4.Tab_Produits[IndexCible].Tab_KO[k + 1], Form4.Tab_Produits_UPLoad[i].Tab_KO[k + 1], false);
                        }
                        if (Resu_KO == 1) { Form4.Tab_Produits_UPLoad[i].Status_New = true; }
                        else { Form4.Tab_Produits_UPLoad[i].Status_New = false; }
                        Form4.Tab_Produits_UPLoad[i].Status_Efface = false;
                        Form4.Tab_Produits_UPLoad[i].Status_Modifie = true;
                        Form4.Tab_Produits[IndexCible].Status_New = false;
                        Form4.Tab_Produits[IndexCible].Status_Efface = false;
                        Form4.Tab_Produits[IndexCible].Status_Modifie = true;
                        Form4.Tab_Produits_UPLoad[i].Status_XML = (ushort)(Form4.Tab_Produits_UPLoad[i].Status_XML & ~2048);
                        Form4.Tab_Produits[IndexCible].Status_XML = (ushort)(Form4.Tab_Produits[IndexCible].Status_XML & ~2048);
                        Form4.Tab_Produits_UPLoad[i].Status_ETS = (byte)(Form4.Tab_Produits_UPLoad[i].Status_ETS & ~4);
                        if (Form4.Tab_Produits_UPLoad[i].Status_ETS == 0) { Form4.Tab_Produits_UPLoad[i].Status_ETS = 1; }
                        Form4.Tab_Produits[IndexCible].Status_ETS = (byte)(Form4.Tab_Produits[IndexCible].Status_ETS & ~4);
                        if (Form4.Tab_Produits[IndexCible].Status_ETS == 0) { Form4.Tab_Produits[IndexCible].Status_ETS = 1; }
                        MyStr = Convert.ToString(Form4.Tab_Produits[IndexCible].ID_produit, 16);
                        MyStr = MyStr.PadLeft(8, '0'); MyStr = MyStr.ToUpper();
                        if (Form4.G_Language == "F")
                        { PlugInSubs.Add_Histo("ID " + MyStr + " : paramètres remplacés", listView_Histo); }
                        else{ PlugInSubs.Add_Histo("ID " + MyStr + " : parameters remplaced", listView_Histo); }
                        FlagProdInLecture[IndexCible] = 1;
                    }    
                    // Status_ETS 16 is the blue extra product. It is appended at the first free
                    // workspace row by CopyLigneTabProduits and then flagged as new, with indexMT
                    // -1.
                    if (Form4.Tab_Produits_UPLoad[i].Status_ETS == 16)          // produit en plus 
                    {
                        int NewIndex = PlugInSubs.GetIndexTabLibre(Form4.Tab_Produits);
                        PlugInSubs.CopyLigneTabProduits(Form4.Tab_Produits, NewIndex, Form4.Tab_Produits_UPLoad, i);
                        Form4.Tab_Produits[NewIndex].indexMT = -1;
                        Form4.Tab_Produits[NewIndex].Status_Efface = false;
                        Form4.Tab_Produits[NewIndex].Status_Modifie = true;
                        Form4.Tab_Produits[NewIndex].Status_New = true;
                        Form4.Tab_Produits[NewIndex].Status_NewID = false;
                        Form4.Tab_Produits[NewIndex].Status_ETS = 1;
                        Form4.Tab_Produits_UPLoad[i].Status_XML = (ushort)(Form4.Tab_Produits_UPLoad[i].Status_XML & ~(ushort)(1024 * 32));
                        Form4.Tab_Produits[NewIndex].Status_XML = (ushort)(Form4.Tab_Produits[NewIndex].Status_XML & ~(ushort)(1024 * 32));
                        Form4.Tab_Produits_UPLoad[i].Status_ETS = 1; // l'autre copie de produit dans produits upload ne servira plus à rien
                        MyStr = Convert.ToString(Form4.Tab_Produits[NewIndex].ID_produit, 16);
                        MyStr = MyStr.PadLeft(8, '0'); MyStr = MyStr.ToUpper();
                        if (Form4.G_Language == "F")
                        { PlugInSubs.Add_Histo("ID " + MyStr + " ajouté", listView_Histo); }
                        else{ PlugInSubs.Add_Histo("ID " + MyStr + " added", listView_Histo); }
                    }
                }
                i = 1;
                // Rows appended by the loop above sit at or past NbProduits, so this deletion pass
                // never reaches them.
                for (; i < NbProduits; i++)
                {
                    if (FlagProdInLecture[i] == 0)
                    {
                        int Produit = i;
                        MyStr = Convert.ToString(Form4.Tab_Produits[Produit].ID_produit, 16);
                        MyStr = MyStr.PadLeft(8, '0'); MyStr = MyStr.ToUpper();
                        if (Form4.G_Language == "F")
                        { RetourBoutons[0] = "OUI"; RetourBoutons[1] = "NON"; MessageBulle[1] = "Le produit ID" + MyStr +" va être effacé"; }
                       else { RetourBoutons[0] = "YES"; RetourBoutons[1] = "NO";MessageBulle[1] = "The device ID" + MyStr + " will be deleted";}
                        MyForm_Dialogue2 = new FormDialogue2(2, 1, RetourBoutons, MessageBulle, false);
                        MyForm_Dialogue2.ShowDialog(this);
                        Visible = true;
                        Refresh();
                        // Only acceptance erases the row; a refusal leaves it in the workspace
                        // unchanged.
                        if (FormDialogue2.RetourDialogue1[1])
                        {
                            Form4.Tab_Produits[Produit].Status_New = false;
                            Form4.Tab_Produits[Produit].Status_Efface = true;
                            Form4.Tab_Produits[Produit].Status_Modifie = true;
                            // Erasing a kind-3 product flags its scenario slot so but_FU_Ack_Click
                            // clears it.
                            if ((Form4.Tab_Produits[Produit].Status_XML & 3) == 3)
                            {
                                for (int k1 = 0; k1 < 4; k1++)
                                {
                                    if (MyTab_Modif_ScenDIN[k1].ID_Inital == Form4.Tab_Produits[Produit].ID_produit)
                                    {
                                        MyTab_Modif_ScenDIN[k1].Flag_Eff = true;
                                    }
                                }
                            }
                            if (Form4.G_Language == "F")
                            { PlugInSubs.Add_Histo("ID " + MyStr + " : produit effacé", listView_Histo); }
                            else {PlugInSubs.Add_Histo("ID " + MyStr + " : device deleted", listView_Histo); } 
                        }
                    }
                }
                // With a gateway in row 0, all four slots are cleared, with each of their eight
                // outputs reset and ten scene entries zeroed. The slots are then refilled in row
                // order with the IDs of non-erased kind-3 products. For example, kind-3 products
                // in rows 2 and 5 fill slots 0 and 1.
                if ((Form4.Tab_Produits[0].Status_XML & 3) == 2)
                {   // DIN
                    for (i = 0; i < 4; i++)
                    {
                        Form4.My_Table_Scen_NRC_DIN[i].Num_ID = 0;
                        for (int j1 = 0; j1 < 8; j1++)
                        {
                            Form4.My_Table_Scen_NRC_DIN[i].Tab_Output_Scen[j1].indexMT_KO = -1;
                            Form4.My_Table_Scen_NRC_DIN[i].Tab_Output_Scen[j1].Nb_Profils = 0;
                            for (j = 0; j < 10; j++)
                            {
                                Form4.My_Table_Scen_NRC_DIN[i].Tab_Output_Scen[j1].Table_Sc.NumScen[j] = 0;
                                Form4.My_Table_Scen_NRC_DIN[i].Tab_Output_Scen[j1].Table_Sc.ValScen[j] = 0;
                            }
                        }
                    }
                    int NbTotalProd = PlugInSubs.Get_NbProd_InTab(Form4.Tab_Produits);
                    int Conteur = 0;
                    for (i = 1; i < NbTotalProd; i++)
                    {
                        if (Form4.Tab_Produits[i].Status_Efface == false)
                        {
                            if ((Form4.Tab_Produits[i].Status_XML & 3) == 3)
                            {
                                Form4.My_Table_Scen_NRC_DIN[Conteur].Num_ID = Form4.Tab_Produits[i].ID_produit;
                                Conteur += 1;
                            }
                        }
                    }
                    Form4.G_FlagSauvegarde_Scen_NRC_DIN = true;
                }
            }
            // The trees and counters are rebuilt, and the Forcer button is disabled so the full
            // copy runs once per form.
            RafraichirTrees();
            RAJ_AllCpt_FinUpload();
            but_FU_Forcer.Enabled = false;
        }
    }
}
