namespace PlugIn
{
    partial class FormFinUpload
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFinUpload));
            this.but_FU_Esc = new System.Windows.Forms.Button();
            this.but_FU_Forcer = new System.Windows.Forms.Button();
            this.but_FU_Ack = new System.Windows.Forms.Button();
            this.panelActuel = new System.Windows.Forms.Panel();
            this.lab_Conso_Act = new System.Windows.Forms.Label();
            this.lab_Objets_Act = new System.Windows.Forms.Label();
            this.lab_Voies_Act = new System.Windows.Forms.Label();
            this.lab_Conso_Act_T = new System.Windows.Forms.Label();
            this.lab_Objets_Act_T = new System.Windows.Forms.Label();
            this.lab_Voies_Act_T = new System.Windows.Forms.Label();
            this.lab_FU_NbProd = new System.Windows.Forms.Label();
            this.tree_FU_Actuelle = new System.Windows.Forms.TreeView();
            this.lab_FU_fixe03 = new System.Windows.Forms.Label();
            this.lab_FU_fixe01 = new System.Windows.Forms.Label();
            this.panelActu2 = new System.Windows.Forms.Panel();
            this.listV_Actuel = new System.Windows.Forms.ListView();
            this.but_Actuel_Out = new System.Windows.Forms.Button();
            this.labActuel_Chan_D = new System.Windows.Forms.Label();
            this.labActuel_Prod_D = new System.Windows.Forms.Label();
            this.labActuel_NumChan = new System.Windows.Forms.Label();
            this.labActuel_ID = new System.Windows.Forms.Label();
            this.labActuelFixe2 = new System.Windows.Forms.Label();
            this.labActuelFixe1 = new System.Windows.Forms.Label();
            this.panelUpload = new System.Windows.Forms.Panel();
            this.lab_Conso_Upl = new System.Windows.Forms.Label();
            this.lab_Objets_Upl = new System.Windows.Forms.Label();
            this.lab_Voies_Upl = new System.Windows.Forms.Label();
            this.lab_Conso_Upl_T = new System.Windows.Forms.Label();
            this.lab_Objets_Upl_T = new System.Windows.Forms.Label();
            this.lab_Voies_Upl_T = new System.Windows.Forms.Label();
            this.lab_Uplod_NbProd = new System.Windows.Forms.Label();
            this.lab_FU_fixe04 = new System.Windows.Forms.Label();
            this.lab_FU_fixe02 = new System.Windows.Forms.Label();
            this.tree_FU_Upload = new System.Windows.Forms.TreeView();
            this.panelUpLo2 = new System.Windows.Forms.Panel();
            this.listV_UpLoad = new System.Windows.Forms.ListView();
            this.but_UpLoad_Out = new System.Windows.Forms.Button();
            this.labUpload_Chan_D = new System.Windows.Forms.Label();
            this.labUpload_Prod_D = new System.Windows.Forms.Label();
            this.labUpLoad_NumChan = new System.Windows.Forms.Label();
            this.labUploadl_ID = new System.Windows.Forms.Label();
            this.labUpLoadFixe2 = new System.Windows.Forms.Label();
            this.labUpLoadFixe1 = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.listView_Histo = new System.Windows.Forms.ListView();
            this.panelActuel.SuspendLayout();
            this.panelActu2.SuspendLayout();
            this.panelUpload.SuspendLayout();
            this.panelUpLo2.SuspendLayout();
            this.SuspendLayout();
            // 
            // but_FU_Esc
            // 
            this.but_FU_Esc.AccessibleDescription = null;
            this.but_FU_Esc.AccessibleName = null;
            resources.ApplyResources(this.but_FU_Esc, "but_FU_Esc");
            this.but_FU_Esc.BackColor = System.Drawing.Color.WhiteSmoke;
            this.but_FU_Esc.BackgroundImage = null;
            this.but_FU_Esc.Name = "but_FU_Esc";
            this.but_FU_Esc.UseVisualStyleBackColor = false;
            this.but_FU_Esc.Click += new System.EventHandler(this.but_FU_Esc_Click);
            // 
            // but_FU_Forcer
            // 
            this.but_FU_Forcer.AccessibleDescription = null;
            this.but_FU_Forcer.AccessibleName = null;
            resources.ApplyResources(this.but_FU_Forcer, "but_FU_Forcer");
            this.but_FU_Forcer.BackColor = System.Drawing.Color.WhiteSmoke;
            this.but_FU_Forcer.BackgroundImage = null;
            this.but_FU_Forcer.CausesValidation = false;
            this.but_FU_Forcer.Name = "but_FU_Forcer";
            this.but_FU_Forcer.UseVisualStyleBackColor = false;
            this.but_FU_Forcer.Click += new System.EventHandler(this.but_FU_Forcer_Click);
            // 
            // but_FU_Ack
            // 
            this.but_FU_Ack.AccessibleDescription = null;
            this.but_FU_Ack.AccessibleName = null;
            resources.ApplyResources(this.but_FU_Ack, "but_FU_Ack");
            this.but_FU_Ack.BackColor = System.Drawing.Color.WhiteSmoke;
            this.but_FU_Ack.BackgroundImage = null;
            this.but_FU_Ack.Name = "but_FU_Ack";
            this.but_FU_Ack.UseVisualStyleBackColor = false;
            this.but_FU_Ack.Click += new System.EventHandler(this.but_FU_Ack_Click);
            // 
            // panelActuel
            // 
            this.panelActuel.AccessibleDescription = null;
            this.panelActuel.AccessibleName = null;
            resources.ApplyResources(this.panelActuel, "panelActuel");
            this.panelActuel.BackColor = System.Drawing.Color.White;
            this.panelActuel.BackgroundImage = null;
            this.panelActuel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelActuel.Controls.Add(this.lab_Conso_Act);
            this.panelActuel.Controls.Add(this.lab_Objets_Act);
            this.panelActuel.Controls.Add(this.lab_Voies_Act);
            this.panelActuel.Controls.Add(this.lab_Conso_Act_T);
            this.panelActuel.Controls.Add(this.lab_Objets_Act_T);
            this.panelActuel.Controls.Add(this.lab_Voies_Act_T);
            this.panelActuel.Controls.Add(this.but_FU_Esc);
            this.panelActuel.Controls.Add(this.but_FU_Ack);
            this.panelActuel.Controls.Add(this.lab_FU_NbProd);
            this.panelActuel.Controls.Add(this.tree_FU_Actuelle);
            this.panelActuel.Controls.Add(this.lab_FU_fixe03);
            this.panelActuel.Controls.Add(this.lab_FU_fixe01);
            this.panelActuel.Font = null;
            this.panelActuel.Name = "panelActuel";
            // 
            // lab_Conso_Act
            // 
            this.lab_Conso_Act.AccessibleDescription = null;
            this.lab_Conso_Act.AccessibleName = null;
            resources.ApplyResources(this.lab_Conso_Act, "lab_Conso_Act");
            this.lab_Conso_Act.BackColor = System.Drawing.Color.Transparent;
            this.lab_Conso_Act.Name = "lab_Conso_Act";
            // 
            // lab_Objets_Act
            // 
            this.lab_Objets_Act.AccessibleDescription = null;
            this.lab_Objets_Act.AccessibleName = null;
            resources.ApplyResources(this.lab_Objets_Act, "lab_Objets_Act");
            this.lab_Objets_Act.BackColor = System.Drawing.Color.Transparent;
            this.lab_Objets_Act.Name = "lab_Objets_Act";
            // 
            // lab_Voies_Act
            // 
            this.lab_Voies_Act.AccessibleDescription = null;
            this.lab_Voies_Act.AccessibleName = null;
            resources.ApplyResources(this.lab_Voies_Act, "lab_Voies_Act");
            this.lab_Voies_Act.BackColor = System.Drawing.Color.Transparent;
            this.lab_Voies_Act.Name = "lab_Voies_Act";
            // 
            // lab_Conso_Act_T
            // 
            this.lab_Conso_Act_T.AccessibleDescription = null;
            this.lab_Conso_Act_T.AccessibleName = null;
            resources.ApplyResources(this.lab_Conso_Act_T, "lab_Conso_Act_T");
            this.lab_Conso_Act_T.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lab_Conso_Act_T.Font = null;
            this.lab_Conso_Act_T.Name = "lab_Conso_Act_T";
            // 
            // lab_Objets_Act_T
            // 
            this.lab_Objets_Act_T.AccessibleDescription = null;
            this.lab_Objets_Act_T.AccessibleName = null;
            resources.ApplyResources(this.lab_Objets_Act_T, "lab_Objets_Act_T");
            this.lab_Objets_Act_T.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lab_Objets_Act_T.Font = null;
            this.lab_Objets_Act_T.Name = "lab_Objets_Act_T";
            // 
            // lab_Voies_Act_T
            // 
            this.lab_Voies_Act_T.AccessibleDescription = null;
            this.lab_Voies_Act_T.AccessibleName = null;
            resources.ApplyResources(this.lab_Voies_Act_T, "lab_Voies_Act_T");
            this.lab_Voies_Act_T.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lab_Voies_Act_T.Font = null;
            this.lab_Voies_Act_T.Name = "lab_Voies_Act_T";
            // 
            // lab_FU_NbProd
            // 
            this.lab_FU_NbProd.AccessibleDescription = null;
            this.lab_FU_NbProd.AccessibleName = null;
            resources.ApplyResources(this.lab_FU_NbProd, "lab_FU_NbProd");
            this.lab_FU_NbProd.BackColor = System.Drawing.Color.Transparent;
            this.lab_FU_NbProd.Name = "lab_FU_NbProd";
            // 
            // tree_FU_Actuelle
            // 
            this.tree_FU_Actuelle.AccessibleDescription = null;
            this.tree_FU_Actuelle.AccessibleName = null;
            resources.ApplyResources(this.tree_FU_Actuelle, "tree_FU_Actuelle");
            this.tree_FU_Actuelle.BackColor = System.Drawing.Color.White;
            this.tree_FU_Actuelle.BackgroundImage = null;
            this.tree_FU_Actuelle.FullRowSelect = true;
            this.tree_FU_Actuelle.Name = "tree_FU_Actuelle";
            this.tree_FU_Actuelle.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tree_FU_Actuelle_AfterSelect);
            // 
            // lab_FU_fixe03
            // 
            this.lab_FU_fixe03.AccessibleDescription = null;
            this.lab_FU_fixe03.AccessibleName = null;
            resources.ApplyResources(this.lab_FU_fixe03, "lab_FU_fixe03");
            this.lab_FU_fixe03.BackColor = System.Drawing.Color.White;
            this.lab_FU_fixe03.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lab_FU_fixe03.Name = "lab_FU_fixe03";
            // 
            // lab_FU_fixe01
            // 
            this.lab_FU_fixe01.AccessibleDescription = null;
            this.lab_FU_fixe01.AccessibleName = null;
            resources.ApplyResources(this.lab_FU_fixe01, "lab_FU_fixe01");
            this.lab_FU_fixe01.Name = "lab_FU_fixe01";
            // 
            // panelActu2
            // 
            this.panelActu2.AccessibleDescription = null;
            this.panelActu2.AccessibleName = null;
            resources.ApplyResources(this.panelActu2, "panelActu2");
            this.panelActu2.BackColor = System.Drawing.Color.White;
            this.panelActu2.BackgroundImage = null;
            this.panelActu2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelActu2.Controls.Add(this.listV_Actuel);
            this.panelActu2.Controls.Add(this.but_Actuel_Out);
            this.panelActu2.Controls.Add(this.labActuel_Chan_D);
            this.panelActu2.Controls.Add(this.labActuel_Prod_D);
            this.panelActu2.Controls.Add(this.labActuel_NumChan);
            this.panelActu2.Controls.Add(this.labActuel_ID);
            this.panelActu2.Controls.Add(this.labActuelFixe2);
            this.panelActu2.Controls.Add(this.labActuelFixe1);
            this.panelActu2.Font = null;
            this.panelActu2.Name = "panelActu2";
            // 
            // listV_Actuel
            // 
            this.listV_Actuel.AccessibleDescription = null;
            this.listV_Actuel.AccessibleName = null;
            resources.ApplyResources(this.listV_Actuel, "listV_Actuel");
            this.listV_Actuel.BackgroundImage = null;
            this.listV_Actuel.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listV_Actuel.Name = "listV_Actuel";
            this.listV_Actuel.UseCompatibleStateImageBehavior = false;
            this.listV_Actuel.View = System.Windows.Forms.View.Details;
            // 
            // but_Actuel_Out
            // 
            this.but_Actuel_Out.AccessibleDescription = null;
            this.but_Actuel_Out.AccessibleName = null;
            resources.ApplyResources(this.but_Actuel_Out, "but_Actuel_Out");
            this.but_Actuel_Out.BackColor = System.Drawing.Color.WhiteSmoke;
            this.but_Actuel_Out.BackgroundImage = null;
            this.but_Actuel_Out.Name = "but_Actuel_Out";
            this.but_Actuel_Out.UseVisualStyleBackColor = false;
            this.but_Actuel_Out.Click += new System.EventHandler(this.but_Actuel_Out_Click);
            // 
            // labActuel_Chan_D
            // 
            this.labActuel_Chan_D.AccessibleDescription = null;
            this.labActuel_Chan_D.AccessibleName = null;
            resources.ApplyResources(this.labActuel_Chan_D, "labActuel_Chan_D");
            this.labActuel_Chan_D.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labActuel_Chan_D.Name = "labActuel_Chan_D";
            // 
            // labActuel_Prod_D
            // 
            this.labActuel_Prod_D.AccessibleDescription = null;
            this.labActuel_Prod_D.AccessibleName = null;
            resources.ApplyResources(this.labActuel_Prod_D, "labActuel_Prod_D");
            this.labActuel_Prod_D.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labActuel_Prod_D.Name = "labActuel_Prod_D";
            // 
            // labActuel_NumChan
            // 
            this.labActuel_NumChan.AccessibleDescription = null;
            this.labActuel_NumChan.AccessibleName = null;
            resources.ApplyResources(this.labActuel_NumChan, "labActuel_NumChan");
            this.labActuel_NumChan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labActuel_NumChan.Name = "labActuel_NumChan";
            // 
            // labActuel_ID
            // 
            this.labActuel_ID.AccessibleDescription = null;
            this.labActuel_ID.AccessibleName = null;
            resources.ApplyResources(this.labActuel_ID, "labActuel_ID");
            this.labActuel_ID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labActuel_ID.Name = "labActuel_ID";
            // 
            // labActuelFixe2
            // 
            this.labActuelFixe2.AccessibleDescription = null;
            this.labActuelFixe2.AccessibleName = null;
            this.labActuelFixe2.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            resources.ApplyResources(this.labActuelFixe2, "labActuelFixe2");
            this.labActuelFixe2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labActuelFixe2.Name = "labActuelFixe2";
            // 
            // labActuelFixe1
            // 
            this.labActuelFixe1.AccessibleDescription = null;
            this.labActuelFixe1.AccessibleName = null;
            resources.ApplyResources(this.labActuelFixe1, "labActuelFixe1");
            this.labActuelFixe1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labActuelFixe1.Name = "labActuelFixe1";
            // 
            // panelUpload
            // 
            this.panelUpload.AccessibleDescription = null;
            this.panelUpload.AccessibleName = null;
            resources.ApplyResources(this.panelUpload, "panelUpload");
            this.panelUpload.BackColor = System.Drawing.Color.White;
            this.panelUpload.BackgroundImage = null;
            this.panelUpload.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelUpload.Controls.Add(this.lab_Conso_Upl);
            this.panelUpload.Controls.Add(this.lab_Objets_Upl);
            this.panelUpload.Controls.Add(this.lab_Voies_Upl);
            this.panelUpload.Controls.Add(this.lab_Conso_Upl_T);
            this.panelUpload.Controls.Add(this.lab_Objets_Upl_T);
            this.panelUpload.Controls.Add(this.lab_Voies_Upl_T);
            this.panelUpload.Controls.Add(this.lab_Uplod_NbProd);
            this.panelUpload.Controls.Add(this.lab_FU_fixe04);
            this.panelUpload.Controls.Add(this.lab_FU_fixe02);
            this.panelUpload.Controls.Add(this.tree_FU_Upload);
            this.panelUpload.Font = null;
            this.panelUpload.Name = "panelUpload";
            // 
            // lab_Conso_Upl
            // 
            this.lab_Conso_Upl.AccessibleDescription = null;
            this.lab_Conso_Upl.AccessibleName = null;
            resources.ApplyResources(this.lab_Conso_Upl, "lab_Conso_Upl");
            this.lab_Conso_Upl.BackColor = System.Drawing.Color.Transparent;
            this.lab_Conso_Upl.Name = "lab_Conso_Upl";
            // 
            // lab_Objets_Upl
            // 
            this.lab_Objets_Upl.AccessibleDescription = null;
            this.lab_Objets_Upl.AccessibleName = null;
            resources.ApplyResources(this.lab_Objets_Upl, "lab_Objets_Upl");
            this.lab_Objets_Upl.BackColor = System.Drawing.Color.Transparent;
            this.lab_Objets_Upl.Name = "lab_Objets_Upl";
            // 
            // lab_Voies_Upl
            // 
            this.lab_Voies_Upl.AccessibleDescription = null;
            this.lab_Voies_Upl.AccessibleName = null;
            resources.ApplyResources(this.lab_Voies_Upl, "lab_Voies_Upl");
            this.lab_Voies_Upl.BackColor = System.Drawing.Color.Transparent;
            this.lab_Voies_Upl.Name = "lab_Voies_Upl";
            // 
            // lab_Conso_Upl_T
            // 
            this.lab_Conso_Upl_T.AccessibleDescription = null;
            this.lab_Conso_Upl_T.AccessibleName = null;
            resources.ApplyResources(this.lab_Conso_Upl_T, "lab_Conso_Upl_T");
            this.lab_Conso_Upl_T.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lab_Conso_Upl_T.Font = null;
            this.lab_Conso_Upl_T.Name = "lab_Conso_Upl_T";
            // 
            // lab_Objets_Upl_T
            // 
            this.lab_Objets_Upl_T.AccessibleDescription = null;
            this.lab_Objets_Upl_T.AccessibleName = null;
            resources.ApplyResources(this.lab_Objets_Upl_T, "lab_Objets_Upl_T");
            this.lab_Objets_Upl_T.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lab_Objets_Upl_T.Font = null;
            this.lab_Objets_Upl_T.Name = "lab_Objets_Upl_T";
            // 
            // lab_Voies_Upl_T
            // 
            this.lab_Voies_Upl_T.AccessibleDescription = null;
            this.lab_Voies_Upl_T.AccessibleName = null;
            resources.ApplyResources(this.lab_Voies_Upl_T, "lab_Voies_Upl_T");
            this.lab_Voies_Upl_T.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lab_Voies_Upl_T.Font = null;
            this.lab_Voies_Upl_T.Name = "lab_Voies_Upl_T";
            // 
            // lab_Uplod_NbProd
            // 
            this.lab_Uplod_NbProd.AccessibleDescription = null;
            this.lab_Uplod_NbProd.AccessibleName = null;
            resources.ApplyResources(this.lab_Uplod_NbProd, "lab_Uplod_NbProd");
            this.lab_Uplod_NbProd.BackColor = System.Drawing.Color.Transparent;
            this.lab_Uplod_NbProd.Name = "lab_Uplod_NbProd";
            // 
            // lab_FU_fixe04
            // 
            this.lab_FU_fixe04.AccessibleDescription = null;
            this.lab_FU_fixe04.AccessibleName = null;
            resources.ApplyResources(this.lab_FU_fixe04, "lab_FU_fixe04");
            this.lab_FU_fixe04.BackColor = System.Drawing.Color.White;
            this.lab_FU_fixe04.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lab_FU_fixe04.Name = "lab_FU_fixe04";
            // 
            // lab_FU_fixe02
            // 
            this.lab_FU_fixe02.AccessibleDescription = null;
            this.lab_FU_fixe02.AccessibleName = null;
            resources.ApplyResources(this.lab_FU_fixe02, "lab_FU_fixe02");
            this.lab_FU_fixe02.Name = "lab_FU_fixe02";
            // 
            // tree_FU_Upload
            // 
            this.tree_FU_Upload.AccessibleDescription = null;
            this.tree_FU_Upload.AccessibleName = null;
            resources.ApplyResources(this.tree_FU_Upload, "tree_FU_Upload");
            this.tree_FU_Upload.BackColor = System.Drawing.Color.White;
            this.tree_FU_Upload.BackgroundImage = null;
            this.tree_FU_Upload.FullRowSelect = true;
            this.tree_FU_Upload.Name = "tree_FU_Upload";
            this.tree_FU_Upload.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tree_FU_Upload_AfterSelect);
            // 
            // panelUpLo2
            // 
            this.panelUpLo2.AccessibleDescription = null;
            this.panelUpLo2.AccessibleName = null;
            resources.ApplyResources(this.panelUpLo2, "panelUpLo2");
            this.panelUpLo2.BackColor = System.Drawing.Color.White;
            this.panelUpLo2.BackgroundImage = null;
            this.panelUpLo2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelUpLo2.Controls.Add(this.listV_UpLoad);
            this.panelUpLo2.Controls.Add(this.but_UpLoad_Out);
            this.panelUpLo2.Controls.Add(this.labUpload_Chan_D);
            this.panelUpLo2.Controls.Add(this.labUpload_Prod_D);
            this.panelUpLo2.Controls.Add(this.labUpLoad_NumChan);
            this.panelUpLo2.Controls.Add(this.labUploadl_ID);
            this.panelUpLo2.Controls.Add(this.labUpLoadFixe2);
            this.panelUpLo2.Controls.Add(this.labUpLoadFixe1);
            this.panelUpLo2.Font = null;
            this.panelUpLo2.Name = "panelUpLo2";
            // 
            // listV_UpLoad
            // 
            this.listV_UpLoad.AccessibleDescription = null;
            this.listV_UpLoad.AccessibleName = null;
            resources.ApplyResources(this.listV_UpLoad, "listV_UpLoad");
            this.listV_UpLoad.BackgroundImage = null;
            this.listV_UpLoad.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listV_UpLoad.Name = "listV_UpLoad";
            this.listV_UpLoad.UseCompatibleStateImageBehavior = false;
            this.listV_UpLoad.View = System.Windows.Forms.View.Details;
            // 
            // but_UpLoad_Out
            // 
            this.but_UpLoad_Out.AccessibleDescription = null;
            this.but_UpLoad_Out.AccessibleName = null;
            resources.ApplyResources(this.but_UpLoad_Out, "but_UpLoad_Out");
            this.but_UpLoad_Out.BackColor = System.Drawing.Color.WhiteSmoke;
            this.but_UpLoad_Out.BackgroundImage = null;
            this.but_UpLoad_Out.Name = "but_UpLoad_Out";
            this.but_UpLoad_Out.UseVisualStyleBackColor = false;
            this.but_UpLoad_Out.Click += new System.EventHandler(this.but_UpLoad_Out_Click);
            // 
            // labUpload_Chan_D
            // 
            this.labUpload_Chan_D.AccessibleDescription = null;
            this.labUpload_Chan_D.AccessibleName = null;
            resources.ApplyResources(this.labUpload_Chan_D, "labUpload_Chan_D");
            this.labUpload_Chan_D.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labUpload_Chan_D.Name = "labUpload_Chan_D";
            // 
            // labUpload_Prod_D
            // 
            this.labUpload_Prod_D.AccessibleDescription = null;
            this.labUpload_Prod_D.AccessibleName = null;
            resources.ApplyResources(this.labUpload_Prod_D, "labUpload_Prod_D");
            this.labUpload_Prod_D.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labUpload_Prod_D.Name = "labUpload_Prod_D";
            // 
            // labUpLoad_NumChan
            // 
            this.labUpLoad_NumChan.AccessibleDescription = null;
            this.labUpLoad_NumChan.AccessibleName = null;
            resources.ApplyResources(this.labUpLoad_NumChan, "labUpLoad_NumChan");
            this.labUpLoad_NumChan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labUpLoad_NumChan.Name = "labUpLoad_NumChan";
            // 
            // labUploadl_ID
            // 
            this.labUploadl_ID.AccessibleDescription = null;
            this.labUploadl_ID.AccessibleName = null;
            resources.ApplyResources(this.labUploadl_ID, "labUploadl_ID");
            this.labUploadl_ID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labUploadl_ID.Name = "labUploadl_ID";
            // 
            // labUpLoadFixe2
            // 
            this.labUpLoadFixe2.AccessibleDescription = null;
            this.labUpLoadFixe2.AccessibleName = null;
            this.labUpLoadFixe2.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            resources.ApplyResources(this.labUpLoadFixe2, "labUpLoadFixe2");
            this.labUpLoadFixe2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labUpLoadFixe2.Name = "labUpLoadFixe2";
            // 
            // labUpLoadFixe1
            // 
            this.labUpLoadFixe1.AccessibleDescription = null;
            this.labUpLoadFixe1.AccessibleName = null;
            resources.ApplyResources(this.labUpLoadFixe1, "labUpLoadFixe1");
            this.labUpLoadFixe1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labUpLoadFixe1.Name = "labUpLoadFixe1";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            // 
            // listView_Histo
            // 
            this.listView_Histo.AccessibleDescription = null;
            this.listView_Histo.AccessibleName = null;
            resources.ApplyResources(this.listView_Histo, "listView_Histo");
            this.listView_Histo.BackColor = System.Drawing.Color.LightYellow;
            this.listView_Histo.BackgroundImage = null;
            this.listView_Histo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listView_Histo.FullRowSelect = true;
            this.listView_Histo.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView_Histo.Name = "listView_Histo";
            this.listView_Histo.UseCompatibleStateImageBehavior = false;
            this.listView_Histo.View = System.Windows.Forms.View.Details;
            this.listView_Histo.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.listView_Histo_ColumnWidthChanged);
            this.listView_Histo.Click += new System.EventHandler(this.listView_Histo_Click);
            // 
            // FormFinUpload
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.BackgroundImage = null;
            this.ControlBox = false;
            this.Controls.Add(this.listView_Histo);
            this.Controls.Add(this.panelUpLo2);
            this.Controls.Add(this.panelActu2);
            this.Controls.Add(this.panelUpload);
            this.Controls.Add(this.panelActuel);
            this.Controls.Add(this.but_FU_Forcer);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormFinUpload";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FormFinUpload_Load);
            this.panelActuel.ResumeLayout(false);
            this.panelActu2.ResumeLayout(false);
            this.panelUpload.ResumeLayout(false);
            this.panelUpLo2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button but_FU_Forcer;
        private System.Windows.Forms.Button but_FU_Ack;
        private System.Windows.Forms.Button but_FU_Esc;
        private System.Windows.Forms.Panel panelActuel;
        private System.Windows.Forms.Panel panelUpload;
        private System.Windows.Forms.Label lab_FU_fixe01;
        private System.Windows.Forms.Label lab_FU_fixe02;
        private System.Windows.Forms.TreeView tree_FU_Actuelle;
        private System.Windows.Forms.TreeView tree_FU_Upload;
        private System.Windows.Forms.Label lab_FU_fixe03;
        private System.Windows.Forms.Label lab_FU_NbProd;
        private System.Windows.Forms.Panel panelActu2;
        private System.Windows.Forms.Label labActuelFixe2;
        private System.Windows.Forms.Label labActuelFixe1;
        private System.Windows.Forms.Label labActuel_ID;
        private System.Windows.Forms.Label labActuel_Prod_D;
        private System.Windows.Forms.Label labActuel_NumChan;
        private System.Windows.Forms.Button but_Actuel_Out;
        private System.Windows.Forms.Label labActuel_Chan_D;
        private System.Windows.Forms.Panel panelUpLo2;
        private System.Windows.Forms.Button but_UpLoad_Out;
        private System.Windows.Forms.Label labUpload_Chan_D;
        private System.Windows.Forms.Label labUpload_Prod_D;
        private System.Windows.Forms.Label labUpLoad_NumChan;
        private System.Windows.Forms.Label labUploadl_ID;
        private System.Windows.Forms.Label labUpLoadFixe2;
        private System.Windows.Forms.Label labUpLoadFixe1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label lab_Uplod_NbProd;
        private System.Windows.Forms.Label lab_FU_fixe04;
        private System.Windows.Forms.Label lab_Voies_Act_T;
        private System.Windows.Forms.Label lab_Conso_Act_T;
        private System.Windows.Forms.Label lab_Objets_Act_T;
        private System.Windows.Forms.Label lab_Conso_Upl_T;
        private System.Windows.Forms.Label lab_Objets_Upl_T;
        private System.Windows.Forms.Label lab_Voies_Upl_T;
        private System.Windows.Forms.Label lab_Voies_Act;
        private System.Windows.Forms.Label lab_Conso_Act;
        private System.Windows.Forms.Label lab_Objets_Act;
        private System.Windows.Forms.Label lab_Conso_Upl;
        private System.Windows.Forms.Label lab_Objets_Upl;
        private System.Windows.Forms.Label lab_Voies_Upl;
        private System.Windows.Forms.ListView listView_Histo;
        private System.Windows.Forms.ListView listV_Actuel;
        private System.Windows.Forms.ListView listV_UpLoad;
    }
}
