/*
 * Loads the selected scene table into working arrays and keeps a copy of them as loaded. The
 * output combo and the profile combos edit only those arrays. OK compares the two copies and
 * writes back only the profiles that differ. For each output it touched, OK also recounts
 * Nb_Profils. Form4's tables are read in the constructor and written only by OK, so they must stay
 * valid while the dialog is open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using EIBA.Interop.EtecDOM;


namespace PlugIn
{
    /// <summary>
    /// Modal editor of the NRC/DIN scene table Form4.My_Table_Scen_NRC_DIN[hdl]. Each output of
    /// the product (one per channel, i.e. per KO, at most 8) has 10 profiles, each a scene and a
    /// level. The stored values follow EditionScenarioForm2's read-only view: NumScen 0 is no
    /// scene, NumScen n+1 is Scen_n (n = 1..30); ValScen 0..10 is the level in tens of percent.
    /// OK writes only the profiles the user changed and then sets
    /// Form4.G_FlagSauvegarde_Scen_NRC_DIN, so the next Mode_Save writes them; Cancel writes
    /// nothing. Handle 0 with product 0 of kind 1 (NRC) edits the outputs of product 0; otherwise
    /// the product is the DIN product whose ID is the table's Num_ID.
    /// </summary>
    public class EditionScenarioNRC : Form
    {
        const int NbProfils = 10;       // Form4.G_Const_NbChannelInTab
        const int NbOutMax = 8;         // outputs saved per table (Form4_Scen.cs)
        const int NbScenes = 30;        // Scen_01 .. Scen_30
        const int NbNiveaux = 10;       // 0 .. 100 %

        private IDevice _theDevice;
        private int Hdl;
        private int NbOutputs;

        // Working copy, as combo indexes: scene 0 = none, 1..30 = Scen_01..Scen_30; level 0..10.
        private int[,] Scene, Niveau, SceneOrig, NiveauOrig;
        /// <summary>
        /// Stays -1 until the output combo has a selection, so the profile handler ignores events
        /// while there is no output (for example when NbOutputs is 0).
        /// </summary>
        private int CurOutput = -1;
        /// <summary>
        /// Set while the code itself sets combo indexes, so cb_SelectedIndexChanged does not store
        /// those programmatic changes into the working arrays.
        /// </summary>
        private bool Chargement;
        private bool French;

        private ComboBox[] cbScene = new ComboBox[NbProfils];
        private ComboBox[] cbNiveau = new ComboBox[NbProfils];
        private Label[] labProfil = new Label[NbProfils];

        //###############################################
        // Constructeur fenetre
        //###############################################
        public EditionScenarioNRC(IDevice device, int hdl)
        {
            _theDevice = device;
            Hdl = hdl;
            French = (Form4.G_Language == "F");

            InitializeComponent();

            // Find the product whose outputs are edited.
            BuildingProduits prod = null;
            // The NRC case needs the low two bits of Status_XML to be exactly 1; a DIN candidate
            // needs both bits (3) and a non-zero ID equal to the table's Num_ID, and the first
            // match wins.
            if (Form4.Tab_Produits[0] != null && (Form4.Tab_Produits[0].Status_XML & 3) == 1)
            {
                prod = Form4.Tab_Produits[0];
            }
            else
            {
                for (int i = 1; i < Form4.Tab_Produits.Length; i++)
                {
                    BuildingProduits p = Form4.Tab_Produits[i];
                    if (p != null && (p.Status_XML & 3) == 3 && p.ID_produit != 0
                        && p.ID_produit == Form4.My_Table_Scen_NRC_DIN[Hdl].Num_ID)
                    {
                        prod = p;
                        break;
                    }
                }
            }
            // Clamps the output count: a negative nb_KO gives 0 and nb_KO 12 gives 8; with no
            // product found there are 0 outputs and the controls are disabled below.
            NbOutputs = (prod == null) ? 0 : Math.Min(Math.Max(prod.nb_KO, 0), NbOutMax);

            // Title and header
            string desc = (prod == null) ? "" : prod.description;
            // Num_ID shown as 8 upper-case hex digits, e.g. 0x1A2B gives "00001A2B".
            string id = Convert.ToString(Form4.My_Table_Scen_NRC_DIN[Hdl].Num_ID, 16).ToUpper().PadLeft(8, '0');
            if (prod != null && (prod.Status_XML & 3) == 1)
                this.Text = (French ? "Scénarios NRC de " : "NRC scenes of ") + desc;
            else
                this.Text = (French ? "Scénarios DIN de " : "DIN scenes of ") + desc + " ID " + id;
            labHeader.Text = (French ? "Sortie :" : "Output:");
            labColScene.Text = (French ? "Scénario" : "Scene");
            labColNiveau.Text = (French ? "Niveau" : "Level");
            but_OK.Text = "OK";
            but_Annuler.Text = French ? "Annuler" : "Cancel";

            // Working copy of the table
            Scene = new int[NbOutMax, NbProfils];
            // Sized NbOutMax whatever NbOutputs is; rows at or past NbOutputs stay zero and no
            // handler or loop reads them.
            Niveau = new int[NbOutMax, NbProfils];
            for (int o = 0; o < NbOutputs; o++)
            {
                Form4.Table_Scen_NRC t = Form4.My_Table_Scen_NRC_DIN[Hdl].Tab_Output_Scen[o].Table_Sc;
                for (int p = 0; p < NbProfils; p++)
                {
                    int num = (t.NumScen == null || p >= t.NumScen.Length) ? 0 : t.NumScen[p];
                    int val = (t.ValScen == null || p >= t.ValScen.Length) ? 0 : t.ValScen[p];
                    // Anything outside 2..31 shows as "no scene"; it is only rewritten if edited.
                    Scene[o, p] = (num >= 2 && num <= NbScenes + 1) ? num - 1 : 0;
                    Niveau[o, p] = (Scene[o, p] == 0) ? 0 : Math.Min(Math.Max(val, 0), NbNiveaux);
                }
            }
            // These copies are what OK diffs against; without them every profile would be
            // rewritten, including out-of-range stored values shown as no scene.
            SceneOrig = (int[,])Scene.Clone();
            NiveauOrig = (int[,])Niveau.Clone();

            // Outputs
            for (int o = 0; o < NbOutputs; o++)
                comboOutput.Items.Add((French ? "Sortie " : "Output ") + (o + 1));
            if (NbOutputs > 0)
            {
                // Setting the index raises comboOutput_SelectedIndexChanged, which fills the ten
                // rows for output 1.
                comboOutput.SelectedIndex = 0;
            }
            else
            {
                labHeader.Text = French ? "Aucune sortie" : "No output";
                comboOutput.Enabled = false;
                for (int p = 0; p < NbProfils; p++)
                {
                    cbScene[p].Enabled = false;
                    cbNiveau[p].Enabled = false;
                }
            }
        }

        //-------------------------------------------------
        // Shows the profiles of the selected output
        //-------------------------------------------------
        void comboOutput_SelectedIndexChanged(object sender, EventArgs e)
        {
            CurOutput = comboOutput.SelectedIndex;
            if (CurOutput < 0) return;
            Chargement = true;
            for (int p = 0; p < NbProfils; p++)
            {
                // Each assignment raises cb_SelectedIndexChanged; without Chargement, the scene
                // change would store whatever level the row still showed for the previous output.
                cbScene[p].SelectedIndex = Scene[CurOutput, p];
                cbNiveau[p].SelectedIndex = Niveau[CurOutput, p];
                cbNiveau[p].Enabled = (Scene[CurOutput, p] != 0);
            }
            Chargement = false;
        }

        void cb_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Chargement || CurOutput < 0) return;
            // Tag is the row's profile index set in InitializeComponent; both combos of a row
            // share this handler, so it re-reads both each time.
            int p = (int)((Control)sender).Tag;
            Scene[CurOutput, p] = cbScene[p].SelectedIndex;
            // Choosing "-" resets the level to 0% under Chargement so the nested event returns
            // early; the next line then stores that 0.
            if (Scene[CurOutput, p] == 0)
            {
                Chargement = true;
                cbNiveau[p].SelectedIndex = 0;
                Chargement = false;
            }
            Niveau[CurOutput, p] = cbNiveau[p].SelectedIndex;
            cbNiveau[p].Enabled = (Scene[CurOutput, p] != 0);
        }

        //----------------------------------
        // BOUTON ANNULER
        //----------------------------------
        void but_Annuler_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        //-------------------------------------------------
        // BOUTON OK
        //-------------------------------------------------
        void but_OK_Click(object sender, EventArgs e)
        {
            bool modifie = false;
            for (int o = 0; o < NbOutputs; o++)
            {
                bool sortieModifiee = false;
                for (int p = 0; p < NbProfils; p++)
                {
                    if (Scene[o, p] == SceneOrig[o, p] && Niveau[o, p] == NiveauOrig[o, p])
                        continue;
                    // Converts back from combo index: 0 is stored as 0, index n as n+1, so Scen_05
                    // (index 5) is stored as 6.
                    Form4.My_Table_Scen_NRC_DIN[Hdl].Tab_Output_Scen[o].Table_Sc.NumScen[p] = (Scene[o, p] == 0) ? 0 : Scene[o, p] + 1;
                    Form4.My_Table_Scen_NRC_DIN[Hdl].Tab_Output_Scen[o].Table_Sc.ValScen[p] = (Scene[o, p] == 0) ? 0 : Niveau[o, p];
                    sortieModifiee = true;
                }
                if (sortieModifiee)
                {
                    // Recounts all ten stored profiles of the output, untouched ones included,
                    // counting any NumScen above 0; a stored 1 is counted though it shows as no
                    // scene.
                    int n = 0;
                    for (int p = 0; p < NbProfils; p++)
                        if (Form4.My_Table_Scen_NRC_DIN[Hdl].Tab_Output_Scen[o].Table_Sc.NumScen[p] > 0) n++;
                    Form4.My_Table_Scen_NRC_DIN[Hdl].Tab_Output_Scen[o].Nb_Profils = n;
                    modifie = true;
                }
            }
            // Only a real change raises the save flag; OK with no edits closes with
            // DialogResult.OK but leaves the flag as it was.
            if (modifie)
                Form4.G_FlagSauvegarde_Scen_NRC_DIN = true;

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

#region DESIGNER ZONE
        private System.Windows.Forms.Label labHeader;
        private System.Windows.Forms.ComboBox comboOutput;
        private System.Windows.Forms.Label labColScene;
        private System.Windows.Forms.Label labColNiveau;
        private System.Windows.Forms.Button but_OK;
        private System.Windows.Forms.Button but_Annuler;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The rows are built in a loop: item order matches the stored encoding (scene item 0 is
        /// "-", item s is Scen_s; level item v is v*10 %), and SelectedIndex is set before the
        /// handlers are attached, so no event fires here.
        /// </summary>
        private void InitializeComponent()
        {
            this.labHeader = new System.Windows.Forms.Label();
            this.comboOutput = new System.Windows.Forms.ComboBox();
            this.labColScene = new System.Windows.Forms.Label();
            this.labColNiveau = new System.Windows.Forms.Label();
            this.but_OK = new System.Windows.Forms.Button();
            this.but_Annuler = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // labHeader
            this.labHeader.Location = new System.Drawing.Point(12, 15);
            this.labHeader.Size = new System.Drawing.Size(90, 20);
            this.labHeader.Name = "labHeader";
            // comboOutput
            this.comboOutput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboOutput.Location = new System.Drawing.Point(110, 12);
            this.comboOutput.Size = new System.Drawing.Size(150, 21);
            this.comboOutput.Name = "comboOutput";
            this.comboOutput.SelectedIndexChanged += new System.EventHandler(this.comboOutput_SelectedIndexChanged);
            // column titles
            this.labColScene.Location = new System.Drawing.Point(110, 48);
            this.labColScene.Size = new System.Drawing.Size(110, 18);
            this.labColScene.Name = "labColScene";
            this.labColNiveau.Location = new System.Drawing.Point(230, 48);
            this.labColNiveau.Size = new System.Drawing.Size(90, 18);
            this.labColNiveau.Name = "labColNiveau";
            this.Controls.Add(this.labHeader);
            this.Controls.Add(this.comboOutput);
            this.Controls.Add(this.labColScene);
            this.Controls.Add(this.labColNiveau);
            // one row per profile
            for (int p = 0; p < NbProfils; p++)
            {
                int y = 70 + p * 28;
                labProfil[p] = new System.Windows.Forms.Label();
                labProfil[p].Location = new System.Drawing.Point(12, y + 3);
                labProfil[p].Size = new System.Drawing.Size(90, 18);
                labProfil[p].Text = (Form4.G_Language == "F" ? "Profil " : "Profile ") + (p + 1);
                labProfil[p].Name = "labProfil" + (p + 1);

                cbScene[p] = new System.Windows.Forms.ComboBox();
                cbScene[p].DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                cbScene[p].Location = new System.Drawing.Point(110, y);
                cbScene[p].Size = new System.Drawing.Size(110, 21);
                cbScene[p].Name = "cbScene" + (p + 1);
                cbScene[p].Tag = p;
                cbScene[p].Items.Add("-");
                for (int s = 1; s <= NbScenes; s++)
                    cbScene[p].Items.Add("Scen_" + s.ToString("00"));
                cbScene[p].SelectedIndex = 0;
                cbScene[p].SelectedIndexChanged += new System.EventHandler(this.cb_SelectedIndexChanged);

                cbNiveau[p] = new System.Windows.Forms.ComboBox();
                cbNiveau[p].DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                cbNiveau[p].Location = new System.Drawing.Point(230, y);
                cbNiveau[p].Size = new System.Drawing.Size(90, 21);
                cbNiveau[p].Name = "cbNiveau" + (p + 1);
                cbNiveau[p].Tag = p;
                for (int v = 0; v <= NbNiveaux; v++)
                    cbNiveau[p].Items.Add((v * 10) + "%");
                cbNiveau[p].SelectedIndex = 0;
                cbNiveau[p].SelectedIndexChanged += new System.EventHandler(this.cb_SelectedIndexChanged);

                this.Controls.Add(labProfil[p]);
                this.Controls.Add(cbScene[p]);
                this.Controls.Add(cbNiveau[p]);
            }
            // but_OK
            this.but_OK.Location = new System.Drawing.Point(110, 360);
            this.but_OK.Size = new System.Drawing.Size(90, 28);
            this.but_OK.Name = "but_OK";
            this.but_OK.UseVisualStyleBackColor = true;
            this.but_OK.Click += new System.EventHandler(this.but_OK_Click);
            // but_Annuler
            this.but_Annuler.Location = new System.Drawing.Point(230, 360);
            this.but_Annuler.Size = new System.Drawing.Size(90, 28);
            this.but_Annuler.Name = "but_Annuler";
            this.but_Annuler.UseVisualStyleBackColor = true;
            this.but_Annuler.Click += new System.EventHandler(this.but_Annuler_Click);
            // EditionScenarioNRC
            this.AcceptButton = this.but_OK;
            this.CancelButton = this.but_Annuler;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(340, 402);
            this.Controls.Add(this.but_OK);
            this.Controls.Add(this.but_Annuler);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            // The caller sets Top and Left before ShowDialog and reads them back after.
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Name = "EditionScenarioNRC";
            this.ResumeLayout(false);
        }
#endregion
    }
}
