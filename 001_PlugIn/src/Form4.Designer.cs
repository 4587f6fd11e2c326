namespace PlugIn
{
    partial class Form4
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form4));
            this.treeViewConfig = new System.Windows.Forms.TreeView();
            this.panelDevice = new System.Windows.Forms.Panel();
            this.but_Edit_Scen_NRC = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labDescription = new System.Windows.Forms.Label();
            this.labRef_1 = new System.Windows.Forms.Label();
            this.labID = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.but_Edit_Scen_IR = new System.Windows.Forms.Button();
            this.treeViewRef = new System.Windows.Forms.TreeView();
            this.panelAdd = new System.Windows.Forms.Panel();
            this.panelAdd_1 = new System.Windows.Forms.Panel();
            this.textBox_InRef = new System.Windows.Forms.TextBox();
            this.but_Add_Produit = new System.Windows.Forms.Button();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.but_ESC_Add_Produit = new System.Windows.Forms.Button();
            this.lab_RefChoisie = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.listBox_AllRef = new System.Windows.Forms.ListBox();
            this.panel_Choix_ValFixe = new System.Windows.Forms.Panel();
            this.but_ValidModifParam = new System.Windows.Forms.Button();
            this.listBoxValue = new System.Windows.Forms.ListBox();
            this.but_EscModifParam = new System.Windows.Forms.Button();
            this.panel_Choix_ValSlide = new System.Windows.Forms.Panel();
            this.panelSlide = new System.Windows.Forms.Panel();
            this.TradBar1 = new System.Windows.Forms.TrackBar();
            this.but_Increment = new System.Windows.Forms.Button();
            this.but_Decrement = new System.Windows.Forms.Button();
            this.but_EscModifSlide = new System.Windows.Forms.Button();
            this.but_ValidModifSlide = new System.Windows.Forms.Button();
            this.lab_ValueMove = new System.Windows.Forms.Label();
            this.lab_ValueMin = new System.Windows.Forms.Label();
            this.lab_ValueMax = new System.Windows.Forms.Label();
            this.but_ParamParDef = new System.Windows.Forms.Button();
            this.panelKO = new System.Windows.Forms.Panel();
            this.listViewParam = new System.Windows.Forms.ListView();
            this.panel_ModedeMarche = new System.Windows.Forms.Panel();
            this.but_modifMDM = new System.Windows.Forms.Button();
            this.lab_ModeDeMarche = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addProdToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.delProdToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.modifyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.explainToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.labelVersion = new System.Windows.Forms.Label();
            this.lab_Fixe1 = new System.Windows.Forms.Label();
            this.lab_Fixe2 = new System.Windows.Forms.Label();
            this.lab_Fixe3 = new System.Windows.Forms.Label();
            this.lab_NbProd = new System.Windows.Forms.Label();
            this.lab_NbKO = new System.Windows.Forms.Label();
            this.lab_NbObjCom = new System.Windows.Forms.Label();
            this.lab_VersionXML = new System.Windows.Forms.Label();
            this.panelWaitSynchro = new System.Windows.Forms.Panel();
            this.progressBarSynchro = new System.Windows.Forms.ProgressBar();
            this.lab_Synchro2 = new System.Windows.Forms.Label();
            this.lab_Synchro1 = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.imageListConfig = new System.Windows.Forms.ImageList(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.eTSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importInAFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sauvegarderLhistoriqueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addDeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.delDeviceToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.uploadConfigurationToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.redécouverteRéseauToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.legendeCouleursToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.fichierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sauvegardeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sortieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.produitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveConfigurationAsFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadConfigurationFromFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.delDeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.upLoadConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.diagnostiqueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.panel_About = new System.Windows.Forms.Panel();
            this.but_OutAbout = new System.Windows.Forms.Button();
            this.panel_Legende = new System.Windows.Forms.Panel();
            this.but_OK_Legende = new System.Windows.Forms.Button();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.label10 = new System.Windows.Forms.Label();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.label11 = new System.Windows.Forms.Label();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.panel_wait = new System.Windows.Forms.Panel();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.label_wait = new System.Windows.Forms.Label();
            this.listView_Histo = new System.Windows.Forms.ListView();
            this.panel_Compteurs = new System.Windows.Forms.Panel();
            this.lab_Fixe4 = new System.Windows.Forms.Label();
            this.lab_Consomation = new System.Windows.Forms.Label();
            this.panelDevice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panelAdd.SuspendLayout();
            this.panelAdd_1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel_Choix_ValFixe.SuspendLayout();
            this.panel_Choix_ValSlide.SuspendLayout();
            this.panelSlide.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TradBar1)).BeginInit();
            this.panelKO.SuspendLayout();
            this.panel_ModedeMarche.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.panelWaitSynchro.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.panel_About.SuspendLayout();
            this.panel_Legende.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.panel_wait.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            this.panel_Compteurs.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeViewConfig
            // 
            this.treeViewConfig.AccessibleDescription = null;
            this.treeViewConfig.AccessibleName = null;
            resources.ApplyResources(this.treeViewConfig, "treeViewConfig");
            this.treeViewConfig.BackColor = System.Drawing.Color.White;
            this.treeViewConfig.BackgroundImage = null;
            this.treeViewConfig.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeViewConfig.HideSelection = false;
            this.treeViewConfig.Name = "treeViewConfig";
            this.treeViewConfig.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.treeViewConfig_AfterCollapse);
            this.treeViewConfig.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewConfig_AfterSelect);
            this.treeViewConfig.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.treeViewConfig_AfterExpand);
            this.treeViewConfig.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeViewConfig_MouseDown);
            // 
            // panelDevice
            // 
            this.panelDevice.AccessibleDescription = null;
            this.panelDevice.AccessibleName = null;
            resources.ApplyResources(this.panelDevice, "panelDevice");
            this.panelDevice.BackColor = System.Drawing.Color.GhostWhite;
            this.panelDevice.BackgroundImage = null;
            this.panelDevice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelDevice.Controls.Add(this.but_Edit_Scen_NRC);
            this.panelDevice.Controls.Add(this.label4);
            this.panelDevice.Controls.Add(this.label1);
            this.panelDevice.Controls.Add(this.labDescription);
            this.panelDevice.Controls.Add(this.labRef_1);
            this.panelDevice.Controls.Add(this.labID);
            this.panelDevice.Controls.Add(this.pictureBox1);
            this.panelDevice.Controls.Add(this.but_Edit_Scen_IR);
            this.panelDevice.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelDevice.Name = "panelDevice";
            // 
            // but_Edit_Scen_NRC
            // 
            this.but_Edit_Scen_NRC.AccessibleDescription = null;
            this.but_Edit_Scen_NRC.AccessibleName = null;
            resources.ApplyResources(this.but_Edit_Scen_NRC, "but_Edit_Scen_NRC");
            this.but_Edit_Scen_NRC.BackColor = System.Drawing.SystemColors.Control;
            this.but_Edit_Scen_NRC.BackgroundImage = null;
            this.but_Edit_Scen_NRC.Font = null;
            this.but_Edit_Scen_NRC.Name = "but_Edit_Scen_NRC";
            this.but_Edit_Scen_NRC.UseVisualStyleBackColor = false;
            this.but_Edit_Scen_NRC.Click += new System.EventHandler(this.button1_Click);
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Name = "label4";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Name = "label1";
            // 
            // labDescription
            // 
            this.labDescription.AccessibleDescription = null;
            this.labDescription.AccessibleName = null;
            resources.ApplyResources(this.labDescription, "labDescription");
            this.labDescription.BackColor = System.Drawing.Color.Transparent;
            this.labDescription.Name = "labDescription";
            // 
            // labRef_1
            // 
            this.labRef_1.AccessibleDescription = null;
            this.labRef_1.AccessibleName = null;
            resources.ApplyResources(this.labRef_1, "labRef_1");
            this.labRef_1.BackColor = System.Drawing.Color.White;
            this.labRef_1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labRef_1.Name = "labRef_1";
            this.labRef_1.Click += new System.EventHandler(this.labRef_1_Click);
            // 
            // labID
            // 
            this.labID.AccessibleDescription = null;
            this.labID.AccessibleName = null;
            resources.ApplyResources(this.labID, "labID");
            this.labID.BackColor = System.Drawing.Color.White;
            this.labID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labID.Name = "labID";
            this.labID.Click += new System.EventHandler(this.labID_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.AccessibleDescription = null;
            this.pictureBox1.AccessibleName = null;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackgroundImage = null;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox1.ErrorImage = null;
            this.pictureBox1.Font = null;
            this.pictureBox1.ImageLocation = null;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // but_Edit_Scen_IR
            // 
            this.but_Edit_Scen_IR.AccessibleDescription = null;
            this.but_Edit_Scen_IR.AccessibleName = null;
            resources.ApplyResources(this.but_Edit_Scen_IR, "but_Edit_Scen_IR");
            this.but_Edit_Scen_IR.BackColor = System.Drawing.SystemColors.Control;
            this.but_Edit_Scen_IR.BackgroundImage = null;
            this.but_Edit_Scen_IR.Name = "but_Edit_Scen_IR";
            this.but_Edit_Scen_IR.UseVisualStyleBackColor = false;
            this.but_Edit_Scen_IR.Click += new System.EventHandler(this.but_Edit_Scen_Click);
            // 
            // treeViewRef
            // 
            this.treeViewRef.AccessibleDescription = null;
            this.treeViewRef.AccessibleName = null;
            resources.ApplyResources(this.treeViewRef, "treeViewRef");
            this.treeViewRef.BackColor = System.Drawing.Color.White;
            this.treeViewRef.BackgroundImage = null;
            this.treeViewRef.HideSelection = false;
            this.treeViewRef.Name = "treeViewRef";
            this.treeViewRef.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewRef_AfterSelect);
            // 
            // panelAdd
            // 
            this.panelAdd.AccessibleDescription = null;
            this.panelAdd.AccessibleName = null;
            resources.ApplyResources(this.panelAdd, "panelAdd");
            this.panelAdd.BackColor = System.Drawing.Color.Ivory;
            this.panelAdd.BackgroundImage = null;
            this.panelAdd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelAdd.Controls.Add(this.panelAdd_1);
            this.panelAdd.Controls.Add(this.treeViewRef);
            this.panelAdd.Font = null;
            this.panelAdd.Name = "panelAdd";
            // 
            // panelAdd_1
            // 
            this.panelAdd_1.AccessibleDescription = null;
            this.panelAdd_1.AccessibleName = null;
            resources.ApplyResources(this.panelAdd_1, "panelAdd_1");
            this.panelAdd_1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelAdd_1.BackgroundImage = null;
            this.panelAdd_1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelAdd_1.Controls.Add(this.textBox_InRef);
            this.panelAdd_1.Controls.Add(this.but_Add_Produit);
            this.panelAdd_1.Controls.Add(this.pictureBox2);
            this.panelAdd_1.Controls.Add(this.but_ESC_Add_Produit);
            this.panelAdd_1.Controls.Add(this.lab_RefChoisie);
            this.panelAdd_1.Controls.Add(this.label6);
            this.panelAdd_1.Controls.Add(this.label8);
            this.panelAdd_1.Controls.Add(this.listBox_AllRef);
            this.panelAdd_1.Font = null;
            this.panelAdd_1.Name = "panelAdd_1";
            // 
            // textBox_InRef
            // 
            this.textBox_InRef.AccessibleDescription = null;
            this.textBox_InRef.AccessibleName = null;
            resources.ApplyResources(this.textBox_InRef, "textBox_InRef");
            this.textBox_InRef.BackColor = System.Drawing.Color.LightYellow;
            this.textBox_InRef.BackgroundImage = null;
            this.textBox_InRef.ForeColor = System.Drawing.Color.Red;
            this.textBox_InRef.Name = "textBox_InRef";
            this.textBox_InRef.TextChanged += new System.EventHandler(this.textBox_InRef_TextChanged);
            // 
            // but_Add_Produit
            // 
            this.but_Add_Produit.AccessibleDescription = null;
            this.but_Add_Produit.AccessibleName = null;
            resources.ApplyResources(this.but_Add_Produit, "but_Add_Produit");
            this.but_Add_Produit.BackColor = System.Drawing.SystemColors.Control;
            this.but_Add_Produit.BackgroundImage = null;
            this.but_Add_Produit.Name = "but_Add_Produit";
            this.but_Add_Produit.UseVisualStyleBackColor = false;
            this.but_Add_Produit.Click += new System.EventHandler(this.but_Add_Produit_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.AccessibleDescription = null;
            this.pictureBox2.AccessibleName = null;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.BackgroundImage = null;
            this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox2.ErrorImage = null;
            this.pictureBox2.Font = null;
            this.pictureBox2.ImageLocation = null;
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // but_ESC_Add_Produit
            // 
            this.but_ESC_Add_Produit.AccessibleDescription = null;
            this.but_ESC_Add_Produit.AccessibleName = null;
            resources.ApplyResources(this.but_ESC_Add_Produit, "but_ESC_Add_Produit");
            this.but_ESC_Add_Produit.BackColor = System.Drawing.SystemColors.Control;
            this.but_ESC_Add_Produit.BackgroundImage = null;
            this.but_ESC_Add_Produit.Name = "but_ESC_Add_Produit";
            this.but_ESC_Add_Produit.UseVisualStyleBackColor = false;
            this.but_ESC_Add_Produit.Click += new System.EventHandler(this.but_ESC_Add_Produit_Click);
            // 
            // lab_RefChoisie
            // 
            this.lab_RefChoisie.AccessibleDescription = null;
            this.lab_RefChoisie.AccessibleName = null;
            resources.ApplyResources(this.lab_RefChoisie, "lab_RefChoisie");
            this.lab_RefChoisie.BackColor = System.Drawing.Color.White;
            this.lab_RefChoisie.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lab_RefChoisie.Name = "lab_RefChoisie";
            // 
            // label6
            // 
            this.label6.AccessibleDescription = null;
            this.label6.AccessibleName = null;
            resources.ApplyResources(this.label6, "label6");
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Name = "label6";
            // 
            // label8
            // 
            this.label8.AccessibleDescription = null;
            this.label8.AccessibleName = null;
            resources.ApplyResources(this.label8, "label8");
            this.label8.Font = null;
            this.label8.ForeColor = System.Drawing.Color.Red;
            this.label8.Name = "label8";
            // 
            // listBox_AllRef
            // 
            this.listBox_AllRef.AccessibleDescription = null;
            this.listBox_AllRef.AccessibleName = null;
            resources.ApplyResources(this.listBox_AllRef, "listBox_AllRef");
            this.listBox_AllRef.BackgroundImage = null;
            this.listBox_AllRef.FormattingEnabled = true;
            this.listBox_AllRef.Name = "listBox_AllRef";
            this.listBox_AllRef.Click += new System.EventHandler(this.listBox_AllRef_Click);
            // 
            // panel_Choix_ValFixe
            // 
            this.panel_Choix_ValFixe.AccessibleDescription = null;
            this.panel_Choix_ValFixe.AccessibleName = null;
            resources.ApplyResources(this.panel_Choix_ValFixe, "panel_Choix_ValFixe");
            this.panel_Choix_ValFixe.BackColor = System.Drawing.Color.GhostWhite;
            this.panel_Choix_ValFixe.BackgroundImage = null;
            this.panel_Choix_ValFixe.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Choix_ValFixe.Controls.Add(this.but_ValidModifParam);
            this.panel_Choix_ValFixe.Controls.Add(this.listBoxValue);
            this.panel_Choix_ValFixe.Controls.Add(this.but_EscModifParam);
            this.panel_Choix_ValFixe.Font = null;
            this.panel_Choix_ValFixe.Name = "panel_Choix_ValFixe";
            // 
            // but_ValidModifParam
            // 
            this.but_ValidModifParam.AccessibleDescription = null;
            this.but_ValidModifParam.AccessibleName = null;
            resources.ApplyResources(this.but_ValidModifParam, "but_ValidModifParam");
            this.but_ValidModifParam.BackColor = System.Drawing.SystemColors.Control;
            this.but_ValidModifParam.BackgroundImage = null;
            this.but_ValidModifParam.Name = "but_ValidModifParam";
            this.but_ValidModifParam.UseVisualStyleBackColor = false;
            this.but_ValidModifParam.Click += new System.EventHandler(this.but_ValidModifParam_Click);
            // 
            // listBoxValue
            // 
            this.listBoxValue.AccessibleDescription = null;
            this.listBoxValue.AccessibleName = null;
            resources.ApplyResources(this.listBoxValue, "listBoxValue");
            this.listBoxValue.BackColor = System.Drawing.Color.White;
            this.listBoxValue.BackgroundImage = null;
            this.listBoxValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listBoxValue.Font = null;
            this.listBoxValue.FormattingEnabled = true;
            this.listBoxValue.Items.AddRange(new object[] {
            resources.GetString("listBoxValue.Items")});
            this.listBoxValue.Name = "listBoxValue";
            this.listBoxValue.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listBoxValue_MouseClick);
            // 
            // but_EscModifParam
            // 
            this.but_EscModifParam.AccessibleDescription = null;
            this.but_EscModifParam.AccessibleName = null;
            resources.ApplyResources(this.but_EscModifParam, "but_EscModifParam");
            this.but_EscModifParam.BackColor = System.Drawing.SystemColors.Control;
            this.but_EscModifParam.BackgroundImage = null;
            this.but_EscModifParam.Name = "but_EscModifParam";
            this.but_EscModifParam.UseVisualStyleBackColor = false;
            this.but_EscModifParam.Click += new System.EventHandler(this.but_EscModifParam_Click);
            // 
            // panel_Choix_ValSlide
            // 
            this.panel_Choix_ValSlide.AccessibleDescription = null;
            this.panel_Choix_ValSlide.AccessibleName = null;
            resources.ApplyResources(this.panel_Choix_ValSlide, "panel_Choix_ValSlide");
            this.panel_Choix_ValSlide.BackColor = System.Drawing.Color.GhostWhite;
            this.panel_Choix_ValSlide.BackgroundImage = null;
            this.panel_Choix_ValSlide.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Choix_ValSlide.Controls.Add(this.panelSlide);
            this.panel_Choix_ValSlide.Controls.Add(this.but_Increment);
            this.panel_Choix_ValSlide.Controls.Add(this.but_Decrement);
            this.panel_Choix_ValSlide.Controls.Add(this.but_EscModifSlide);
            this.panel_Choix_ValSlide.Controls.Add(this.but_ValidModifSlide);
            this.panel_Choix_ValSlide.Controls.Add(this.lab_ValueMove);
            this.panel_Choix_ValSlide.Controls.Add(this.lab_ValueMin);
            this.panel_Choix_ValSlide.Controls.Add(this.lab_ValueMax);
            this.panel_Choix_ValSlide.Font = null;
            this.panel_Choix_ValSlide.Name = "panel_Choix_ValSlide";
            // 
            // panelSlide
            // 
            this.panelSlide.AccessibleDescription = null;
            this.panelSlide.AccessibleName = null;
            resources.ApplyResources(this.panelSlide, "panelSlide");
            this.panelSlide.BackColor = System.Drawing.Color.White;
            this.panelSlide.BackgroundImage = null;
            this.panelSlide.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelSlide.Controls.Add(this.TradBar1);
            this.panelSlide.Font = null;
            this.panelSlide.Name = "panelSlide";
            // 
            // TradBar1
            // 
            this.TradBar1.AccessibleDescription = null;
            this.TradBar1.AccessibleName = null;
            resources.ApplyResources(this.TradBar1, "TradBar1");
            this.TradBar1.BackColor = System.Drawing.Color.White;
            this.TradBar1.BackgroundImage = null;
            this.TradBar1.Cursor = System.Windows.Forms.Cursors.Default;
            this.TradBar1.Font = null;
            this.TradBar1.LargeChange = 1;
            this.TradBar1.Maximum = 175;
            this.TradBar1.Name = "TradBar1";
            this.TradBar1.TickFrequency = 10;
            this.TradBar1.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.TradBar1.Scroll += new System.EventHandler(this.TradBar1_Scroll);
            // 
            // but_Increment
            // 
            this.but_Increment.AccessibleDescription = null;
            this.but_Increment.AccessibleName = null;
            resources.ApplyResources(this.but_Increment, "but_Increment");
            this.but_Increment.BackgroundImage = null;
            this.but_Increment.Name = "but_Increment";
            this.but_Increment.UseVisualStyleBackColor = true;
            this.but_Increment.Click += new System.EventHandler(this.but_Increment_Click);
            // 
            // but_Decrement
            // 
            this.but_Decrement.AccessibleDescription = null;
            this.but_Decrement.AccessibleName = null;
            resources.ApplyResources(this.but_Decrement, "but_Decrement");
            this.but_Decrement.BackgroundImage = null;
            this.but_Decrement.Name = "but_Decrement";
            this.but_Decrement.UseVisualStyleBackColor = true;
            this.but_Decrement.Click += new System.EventHandler(this.but_Decrement_Click);
            // 
            // but_EscModifSlide
            // 
            this.but_EscModifSlide.AccessibleDescription = null;
            this.but_EscModifSlide.AccessibleName = null;
            resources.ApplyResources(this.but_EscModifSlide, "but_EscModifSlide");
            this.but_EscModifSlide.BackColor = System.Drawing.SystemColors.Control;
            this.but_EscModifSlide.BackgroundImage = null;
            this.but_EscModifSlide.Name = "but_EscModifSlide";
            this.but_EscModifSlide.UseVisualStyleBackColor = false;
            this.but_EscModifSlide.Click += new System.EventHandler(this.but_EscModifSlide_Click);
            // 
            // but_ValidModifSlide
            // 
            this.but_ValidModifSlide.AccessibleDescription = null;
            this.but_ValidModifSlide.AccessibleName = null;
            resources.ApplyResources(this.but_ValidModifSlide, "but_ValidModifSlide");
            this.but_ValidModifSlide.BackColor = System.Drawing.SystemColors.Control;
            this.but_ValidModifSlide.BackgroundImage = null;
            this.but_ValidModifSlide.Name = "but_ValidModifSlide";
            this.but_ValidModifSlide.UseVisualStyleBackColor = false;
            this.but_ValidModifSlide.Click += new System.EventHandler(this.but_ValidModifSlide_Click);
            // 
            // lab_ValueMove
            // 
            this.lab_ValueMove.AccessibleDescription = null;
            this.lab_ValueMove.AccessibleName = null;
            resources.ApplyResources(this.lab_ValueMove, "lab_ValueMove");
            this.lab_ValueMove.BackColor = System.Drawing.Color.White;
            this.lab_ValueMove.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lab_ValueMove.Name = "lab_ValueMove";
            // 
            // lab_ValueMin
            // 
            this.lab_ValueMin.AccessibleDescription = null;
            this.lab_ValueMin.AccessibleName = null;
            resources.ApplyResources(this.lab_ValueMin, "lab_ValueMin");
            this.lab_ValueMin.BackColor = System.Drawing.Color.White;
            this.lab_ValueMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lab_ValueMin.Font = null;
            this.lab_ValueMin.Name = "lab_ValueMin";
            // 
            // lab_ValueMax
            // 
            this.lab_ValueMax.AccessibleDescription = null;
            this.lab_ValueMax.AccessibleName = null;
            resources.ApplyResources(this.lab_ValueMax, "lab_ValueMax");
            this.lab_ValueMax.BackColor = System.Drawing.Color.White;
            this.lab_ValueMax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lab_ValueMax.Font = null;
            this.lab_ValueMax.Name = "lab_ValueMax";
            // 
            // but_ParamParDef
            // 
            this.but_ParamParDef.AccessibleDescription = null;
            this.but_ParamParDef.AccessibleName = null;
            resources.ApplyResources(this.but_ParamParDef, "but_ParamParDef");
            this.but_ParamParDef.BackColor = System.Drawing.SystemColors.Control;
            this.but_ParamParDef.BackgroundImage = null;
            this.but_ParamParDef.Name = "but_ParamParDef";
            this.but_ParamParDef.UseVisualStyleBackColor = false;
            this.but_ParamParDef.Click += new System.EventHandler(this.but_ParamParDef_Click);
            // 
            // panelKO
            // 
            this.panelKO.AccessibleDescription = null;
            this.panelKO.AccessibleName = null;
            resources.ApplyResources(this.panelKO, "panelKO");
            this.panelKO.BackColor = System.Drawing.Color.White;
            this.panelKO.BackgroundImage = null;
            this.panelKO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelKO.Controls.Add(this.listViewParam);
            this.panelKO.Controls.Add(this.panel_ModedeMarche);
            this.panelKO.Controls.Add(this.panel_Choix_ValFixe);
            this.panelKO.Controls.Add(this.panel_Choix_ValSlide);
            this.panelKO.Controls.Add(this.but_ParamParDef);
            this.panelKO.Font = null;
            this.panelKO.Name = "panelKO";
            // 
            // listViewParam
            // 
            this.listViewParam.AccessibleDescription = null;
            this.listViewParam.AccessibleName = null;
            resources.ApplyResources(this.listViewParam, "listViewParam");
            this.listViewParam.BackgroundImage = null;
            this.listViewParam.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewParam.Font = null;
            this.listViewParam.FullRowSelect = true;
            this.listViewParam.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewParam.HideSelection = false;
            this.listViewParam.Name = "listViewParam";
            this.listViewParam.UseCompatibleStateImageBehavior = false;
            this.listViewParam.View = System.Windows.Forms.View.Details;
            this.listViewParam.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.listViewParam_ColumnWidthChanged);
            this.listViewParam.SelectedIndexChanged += new System.EventHandler(this.listViewParam_SelectedIndexChanged);
            // 
            // panel_ModedeMarche
            // 
            this.panel_ModedeMarche.AccessibleDescription = null;
            this.panel_ModedeMarche.AccessibleName = null;
            resources.ApplyResources(this.panel_ModedeMarche, "panel_ModedeMarche");
            this.panel_ModedeMarche.BackColor = System.Drawing.Color.White;
            this.panel_ModedeMarche.BackgroundImage = null;
            this.panel_ModedeMarche.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_ModedeMarche.Controls.Add(this.but_modifMDM);
            this.panel_ModedeMarche.Controls.Add(this.lab_ModeDeMarche);
            this.panel_ModedeMarche.Font = null;
            this.panel_ModedeMarche.Name = "panel_ModedeMarche";
            // 
            // but_modifMDM
            // 
            this.but_modifMDM.AccessibleDescription = null;
            this.but_modifMDM.AccessibleName = null;
            resources.ApplyResources(this.but_modifMDM, "but_modifMDM");
            this.but_modifMDM.BackgroundImage = null;
            this.but_modifMDM.Font = null;
            this.but_modifMDM.Name = "but_modifMDM";
            this.but_modifMDM.UseVisualStyleBackColor = true;
            this.but_modifMDM.Click += new System.EventHandler(this.but_modifMDM_Click);
            // 
            // lab_ModeDeMarche
            // 
            this.lab_ModeDeMarche.AccessibleDescription = null;
            this.lab_ModeDeMarche.AccessibleName = null;
            resources.ApplyResources(this.lab_ModeDeMarche, "lab_ModeDeMarche");
            this.lab_ModeDeMarche.BackColor = System.Drawing.Color.White;
            this.lab_ModeDeMarche.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lab_ModeDeMarche.Font = null;
            this.lab_ModeDeMarche.Name = "lab_ModeDeMarche";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.AccessibleDescription = null;
            this.contextMenuStrip1.AccessibleName = null;
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.BackgroundImage = null;
            this.contextMenuStrip1.Font = null;
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addProdToolStripMenuItem,
            this.delProdToolStripMenuItem1,
            this.modifyToolStripMenuItem,
            this.explainToolStripMenuItem,
            this.closeToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.contextMenuStrip1.ShowImageMargin = false;
            this.contextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
            // 
            // addProdToolStripMenuItem
            // 
            this.addProdToolStripMenuItem.AccessibleDescription = null;
            this.addProdToolStripMenuItem.AccessibleName = null;
            this.addProdToolStripMenuItem.Name = "addProdToolStripMenuItem";
            resources.ApplyResources(this.addProdToolStripMenuItem, "addProdToolStripMenuItem");
            this.addProdToolStripMenuItem.BackgroundImage = null;
            this.addProdToolStripMenuItem.ShortcutKeyDisplayString = null;
            // 
            // delProdToolStripMenuItem1
            // 
            this.delProdToolStripMenuItem1.AccessibleDescription = null;
            this.delProdToolStripMenuItem1.AccessibleName = null;
            this.delProdToolStripMenuItem1.Name = "delProdToolStripMenuItem1";
            resources.ApplyResources(this.delProdToolStripMenuItem1, "delProdToolStripMenuItem1");
            this.delProdToolStripMenuItem1.BackgroundImage = null;
            this.delProdToolStripMenuItem1.ShortcutKeyDisplayString = null;
            // 
            // modifyToolStripMenuItem
            // 
            this.modifyToolStripMenuItem.AccessibleDescription = null;
            this.modifyToolStripMenuItem.AccessibleName = null;
            this.modifyToolStripMenuItem.Name = "modifyToolStripMenuItem";
            resources.ApplyResources(this.modifyToolStripMenuItem, "modifyToolStripMenuItem");
            this.modifyToolStripMenuItem.BackgroundImage = null;
            this.modifyToolStripMenuItem.ShortcutKeyDisplayString = null;
            // 
            // explainToolStripMenuItem
            // 
            this.explainToolStripMenuItem.AccessibleDescription = null;
            this.explainToolStripMenuItem.AccessibleName = null;
            this.explainToolStripMenuItem.Name = "explainToolStripMenuItem";
            resources.ApplyResources(this.explainToolStripMenuItem, "explainToolStripMenuItem");
            this.explainToolStripMenuItem.BackgroundImage = null;
            this.explainToolStripMenuItem.ShortcutKeyDisplayString = null;
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.AccessibleDescription = null;
            this.closeToolStripMenuItem.AccessibleName = null;
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            resources.ApplyResources(this.closeToolStripMenuItem, "closeToolStripMenuItem");
            this.closeToolStripMenuItem.BackgroundImage = null;
            this.closeToolStripMenuItem.ShortcutKeyDisplayString = null;
            // 
            // labelVersion
            // 
            this.labelVersion.AccessibleDescription = null;
            this.labelVersion.AccessibleName = null;
            resources.ApplyResources(this.labelVersion, "labelVersion");
            this.labelVersion.BackColor = System.Drawing.Color.White;
            this.labelVersion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelVersion.Name = "labelVersion";
            // 
            // lab_Fixe1
            // 
            this.lab_Fixe1.AccessibleDescription = null;
            this.lab_Fixe1.AccessibleName = null;
            resources.ApplyResources(this.lab_Fixe1, "lab_Fixe1");
            this.lab_Fixe1.BackColor = System.Drawing.Color.GhostWhite;
            this.lab_Fixe1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lab_Fixe1.Font = null;
            this.lab_Fixe1.Name = "lab_Fixe1";
            // 
            // lab_Fixe2
            // 
            this.lab_Fixe2.AccessibleDescription = null;
            this.lab_Fixe2.AccessibleName = null;
            resources.ApplyResources(this.lab_Fixe2, "lab_Fixe2");
            this.lab_Fixe2.BackColor = System.Drawing.Color.GhostWhite;
            this.lab_Fixe2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lab_Fixe2.Font = null;
            this.lab_Fixe2.Name = "lab_Fixe2";
            // 
            // lab_Fixe3
            // 
            this.lab_Fixe3.AccessibleDescription = null;
            this.lab_Fixe3.AccessibleName = null;
            resources.ApplyResources(this.lab_Fixe3, "lab_Fixe3");
            this.lab_Fixe3.BackColor = System.Drawing.Color.GhostWhite;
            this.lab_Fixe3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lab_Fixe3.Font = null;
            this.lab_Fixe3.Name = "lab_Fixe3";
            // 
            // lab_NbProd
            // 
            this.lab_NbProd.AccessibleDescription = null;
            this.lab_NbProd.AccessibleName = null;
            resources.ApplyResources(this.lab_NbProd, "lab_NbProd");
            this.lab_NbProd.BackColor = System.Drawing.SystemColors.HighlightText;
            this.lab_NbProd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lab_NbProd.Font = null;
            this.lab_NbProd.Name = "lab_NbProd";
            // 
            // lab_NbKO
            // 
            this.lab_NbKO.AccessibleDescription = null;
            this.lab_NbKO.AccessibleName = null;
            resources.ApplyResources(this.lab_NbKO, "lab_NbKO");
            this.lab_NbKO.BackColor = System.Drawing.SystemColors.HighlightText;
            this.lab_NbKO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lab_NbKO.Font = null;
            this.lab_NbKO.Name = "lab_NbKO";
            // 
            // lab_NbObjCom
            // 
            this.lab_NbObjCom.AccessibleDescription = null;
            this.lab_NbObjCom.AccessibleName = null;
            resources.ApplyResources(this.lab_NbObjCom, "lab_NbObjCom");
            this.lab_NbObjCom.BackColor = System.Drawing.SystemColors.HighlightText;
            this.lab_NbObjCom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lab_NbObjCom.Font = null;
            this.lab_NbObjCom.Name = "lab_NbObjCom";
            // 
            // lab_VersionXML
            // 
            this.lab_VersionXML.AccessibleDescription = null;
            this.lab_VersionXML.AccessibleName = null;
            resources.ApplyResources(this.lab_VersionXML, "lab_VersionXML");
            this.lab_VersionXML.BackColor = System.Drawing.Color.White;
            this.lab_VersionXML.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lab_VersionXML.Name = "lab_VersionXML";
            // 
            // panelWaitSynchro
            // 
            this.panelWaitSynchro.AccessibleDescription = null;
            this.panelWaitSynchro.AccessibleName = null;
            resources.ApplyResources(this.panelWaitSynchro, "panelWaitSynchro");
            this.panelWaitSynchro.BackColor = System.Drawing.Color.Gainsboro;
            this.panelWaitSynchro.BackgroundImage = null;
            this.panelWaitSynchro.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelWaitSynchro.Controls.Add(this.progressBarSynchro);
            this.panelWaitSynchro.Controls.Add(this.lab_Synchro2);
            this.panelWaitSynchro.Controls.Add(this.lab_Synchro1);
            this.panelWaitSynchro.Font = null;
            this.panelWaitSynchro.Name = "panelWaitSynchro";
            // 
            // progressBarSynchro
            // 
            this.progressBarSynchro.AccessibleDescription = null;
            this.progressBarSynchro.AccessibleName = null;
            resources.ApplyResources(this.progressBarSynchro, "progressBarSynchro");
            this.progressBarSynchro.BackgroundImage = null;
            this.progressBarSynchro.Font = null;
            this.progressBarSynchro.ForeColor = System.Drawing.Color.Lime;
            this.progressBarSynchro.Name = "progressBarSynchro";
            this.progressBarSynchro.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // lab_Synchro2
            // 
            this.lab_Synchro2.AccessibleDescription = null;
            this.lab_Synchro2.AccessibleName = null;
            resources.ApplyResources(this.lab_Synchro2, "lab_Synchro2");
            this.lab_Synchro2.BackColor = System.Drawing.Color.White;
            this.lab_Synchro2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lab_Synchro2.Name = "lab_Synchro2";
            // 
            // lab_Synchro1
            // 
            this.lab_Synchro1.AccessibleDescription = null;
            this.lab_Synchro1.AccessibleName = null;
            resources.ApplyResources(this.lab_Synchro1, "lab_Synchro1");
            this.lab_Synchro1.BackColor = System.Drawing.Color.White;
            this.lab_Synchro1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lab_Synchro1.Name = "lab_Synchro1";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            // 
            // imageListConfig
            // 
            this.imageListConfig.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this.imageListConfig, "imageListConfig");
            this.imageListConfig.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // menuStrip1
            // 
            this.menuStrip1.AccessibleDescription = null;
            this.menuStrip1.AccessibleName = null;
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.BackgroundImage = null;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.eTSToolStripMenuItem,
            this.editToolStripMenuItem,
            this.toolStripMenuItem1});
            this.menuStrip1.Name = "menuStrip1";
            // 
            // eTSToolStripMenuItem
            // 
            this.eTSToolStripMenuItem.AccessibleDescription = null;
            this.eTSToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.eTSToolStripMenuItem, "eTSToolStripMenuItem");
            this.eTSToolStripMenuItem.BackgroundImage = null;
            this.eTSToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveConfigurationToolStripMenuItem,
            this.importInAFileToolStripMenuItem,
            this.exportToolStripMenuItem,
            this.sauvegarderLhistoriqueToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.eTSToolStripMenuItem.Name = "eTSToolStripMenuItem";
            this.eTSToolStripMenuItem.ShortcutKeyDisplayString = null;
            // 
            // saveConfigurationToolStripMenuItem
            // 
            this.saveConfigurationToolStripMenuItem.AccessibleDescription = null;
            this.saveConfigurationToolStripMenuItem.AccessibleName = null;
            this.saveConfigurationToolStripMenuItem.Name = "saveConfigurationToolStripMenuItem";
            resources.ApplyResources(this.saveConfigurationToolStripMenuItem, "saveConfigurationToolStripMenuItem");
            this.saveConfigurationToolStripMenuItem.BackgroundImage = null;
            this.saveConfigurationToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.saveConfigurationToolStripMenuItem.Click += new System.EventHandler(this.saveConfigurationToolStripMenuItem_Click);
            // 
            // importInAFileToolStripMenuItem
            // 
            this.importInAFileToolStripMenuItem.AccessibleDescription = null;
            this.importInAFileToolStripMenuItem.AccessibleName = null;
            this.importInAFileToolStripMenuItem.Name = "importInAFileToolStripMenuItem";
            resources.ApplyResources(this.importInAFileToolStripMenuItem, "importInAFileToolStripMenuItem");
            this.importInAFileToolStripMenuItem.BackgroundImage = null;
            this.importInAFileToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.importInAFileToolStripMenuItem.Click += new System.EventHandler(this.importInAFileToolStripMenuItem_Click);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.AccessibleDescription = null;
            this.exportToolStripMenuItem.AccessibleName = null;
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            resources.ApplyResources(this.exportToolStripMenuItem, "exportToolStripMenuItem");
            this.exportToolStripMenuItem.BackgroundImage = null;
            this.exportToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.exportToolStripMenuItem.Click += new System.EventHandler(this.exportToolStripMenuItem_Click);
            // 
            // sauvegarderLhistoriqueToolStripMenuItem
            // 
            this.sauvegarderLhistoriqueToolStripMenuItem.AccessibleDescription = null;
            this.sauvegarderLhistoriqueToolStripMenuItem.AccessibleName = null;
            this.sauvegarderLhistoriqueToolStripMenuItem.Name = "sauvegarderLhistoriqueToolStripMenuItem";
            resources.ApplyResources(this.sauvegarderLhistoriqueToolStripMenuItem, "sauvegarderLhistoriqueToolStripMenuItem");
            this.sauvegarderLhistoriqueToolStripMenuItem.BackgroundImage = null;
            this.sauvegarderLhistoriqueToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.sauvegarderLhistoriqueToolStripMenuItem.Click += new System.EventHandler(this.sauvegarderLhistoriqueToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.AccessibleDescription = null;
            this.exitToolStripMenuItem.AccessibleName = null;
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            this.exitToolStripMenuItem.BackgroundImage = null;
            this.exitToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.AccessibleDescription = null;
            this.editToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.editToolStripMenuItem, "editToolStripMenuItem");
            this.editToolStripMenuItem.BackgroundImage = null;
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addDeviceToolStripMenuItem,
            this.delDeviceToolStripMenuItem1,
            this.uploadConfigurationToolStripMenuItem1,
            this.redécouverteRéseauToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.ShortcutKeyDisplayString = null;
            // 
            // addDeviceToolStripMenuItem
            // 
            this.addDeviceToolStripMenuItem.AccessibleDescription = null;
            this.addDeviceToolStripMenuItem.AccessibleName = null;
            this.addDeviceToolStripMenuItem.Name = "addDeviceToolStripMenuItem";
            resources.ApplyResources(this.addDeviceToolStripMenuItem, "addDeviceToolStripMenuItem");
            this.addDeviceToolStripMenuItem.BackgroundImage = null;
            this.addDeviceToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.addDeviceToolStripMenuItem.Click += new System.EventHandler(this.addDeviceToolStripMenuItem_Click);
            // 
            // delDeviceToolStripMenuItem1
            // 
            this.delDeviceToolStripMenuItem1.AccessibleDescription = null;
            this.delDeviceToolStripMenuItem1.AccessibleName = null;
            this.delDeviceToolStripMenuItem1.Name = "delDeviceToolStripMenuItem1";
            resources.ApplyResources(this.delDeviceToolStripMenuItem1, "delDeviceToolStripMenuItem1");
            this.delDeviceToolStripMenuItem1.BackgroundImage = null;
            this.delDeviceToolStripMenuItem1.ShortcutKeyDisplayString = null;
            this.delDeviceToolStripMenuItem1.Click += new System.EventHandler(this.delDeviceToolStripMenuItem1_Click);
            // 
            // uploadConfigurationToolStripMenuItem1
            // 
            this.uploadConfigurationToolStripMenuItem1.AccessibleDescription = null;
            this.uploadConfigurationToolStripMenuItem1.AccessibleName = null;
            this.uploadConfigurationToolStripMenuItem1.Name = "uploadConfigurationToolStripMenuItem1";
            resources.ApplyResources(this.uploadConfigurationToolStripMenuItem1, "uploadConfigurationToolStripMenuItem1");
            this.uploadConfigurationToolStripMenuItem1.BackgroundImage = null;
            this.uploadConfigurationToolStripMenuItem1.ShortcutKeyDisplayString = null;
            this.uploadConfigurationToolStripMenuItem1.Click += new System.EventHandler(this.uploadConfigurationToolStripMenuItem1_Click);
            // 
            // redécouverteRéseauToolStripMenuItem
            // 
            this.redécouverteRéseauToolStripMenuItem.AccessibleDescription = null;
            this.redécouverteRéseauToolStripMenuItem.AccessibleName = null;
            this.redécouverteRéseauToolStripMenuItem.Name = "redécouverteRéseauToolStripMenuItem";
            resources.ApplyResources(this.redécouverteRéseauToolStripMenuItem, "redécouverteRéseauToolStripMenuItem");
            this.redécouverteRéseauToolStripMenuItem.BackgroundImage = null;
            this.redécouverteRéseauToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.redécouverteRéseauToolStripMenuItem.Click += new System.EventHandler(this.redécouverteRéseauToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.AccessibleDescription = null;
            this.toolStripMenuItem1.AccessibleName = null;
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.BackgroundImage = null;
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem2,
            this.legendeCouleursToolStripMenuItem,
            this.aboutToolStripMenuItem2});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.ShortcutKeyDisplayString = null;
            // 
            // helpToolStripMenuItem2
            // 
            this.helpToolStripMenuItem2.AccessibleDescription = null;
            this.helpToolStripMenuItem2.AccessibleName = null;
            this.helpToolStripMenuItem2.Name = "helpToolStripMenuItem2";
            resources.ApplyResources(this.helpToolStripMenuItem2, "helpToolStripMenuItem2");
            this.helpToolStripMenuItem2.BackgroundImage = null;
            this.helpToolStripMenuItem2.ShortcutKeyDisplayString = null;
            this.helpToolStripMenuItem2.Click += new System.EventHandler(this.helpToolStripMenuItem2_Click);
            // 
            // legendeCouleursToolStripMenuItem
            // 
            this.legendeCouleursToolStripMenuItem.AccessibleDescription = null;
            this.legendeCouleursToolStripMenuItem.AccessibleName = null;
            this.legendeCouleursToolStripMenuItem.Name = "legendeCouleursToolStripMenuItem";
            resources.ApplyResources(this.legendeCouleursToolStripMenuItem, "legendeCouleursToolStripMenuItem");
            this.legendeCouleursToolStripMenuItem.BackgroundImage = null;
            this.legendeCouleursToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.legendeCouleursToolStripMenuItem.Click += new System.EventHandler(this.legendeCouleursToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem2
            // 
            this.aboutToolStripMenuItem2.AccessibleDescription = null;
            this.aboutToolStripMenuItem2.AccessibleName = null;
            this.aboutToolStripMenuItem2.Name = "aboutToolStripMenuItem2";
            resources.ApplyResources(this.aboutToolStripMenuItem2, "aboutToolStripMenuItem2");
            this.aboutToolStripMenuItem2.BackgroundImage = null;
            this.aboutToolStripMenuItem2.ShortcutKeyDisplayString = null;
            this.aboutToolStripMenuItem2.Click += new System.EventHandler(this.aboutToolStripMenuItem2_Click);
            // 
            // fichierToolStripMenuItem
            // 
            this.fichierToolStripMenuItem.AccessibleDescription = null;
            this.fichierToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.fichierToolStripMenuItem, "fichierToolStripMenuItem");
            this.fichierToolStripMenuItem.BackgroundImage = null;
            this.fichierToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sauvegardeToolStripMenuItem,
            this.sortieToolStripMenuItem});
            this.fichierToolStripMenuItem.Name = "fichierToolStripMenuItem";
            this.fichierToolStripMenuItem.ShortcutKeyDisplayString = null;
            // 
            // sauvegardeToolStripMenuItem
            // 
            this.sauvegardeToolStripMenuItem.AccessibleDescription = null;
            this.sauvegardeToolStripMenuItem.AccessibleName = null;
            this.sauvegardeToolStripMenuItem.Name = "sauvegardeToolStripMenuItem";
            resources.ApplyResources(this.sauvegardeToolStripMenuItem, "sauvegardeToolStripMenuItem");
            this.sauvegardeToolStripMenuItem.BackgroundImage = null;
            this.sauvegardeToolStripMenuItem.ShortcutKeyDisplayString = null;
            // 
            // sortieToolStripMenuItem
            // 
            this.sortieToolStripMenuItem.AccessibleDescription = null;
            this.sortieToolStripMenuItem.AccessibleName = null;
            this.sortieToolStripMenuItem.Name = "sortieToolStripMenuItem";
            resources.ApplyResources(this.sortieToolStripMenuItem, "sortieToolStripMenuItem");
            this.sortieToolStripMenuItem.BackgroundImage = null;
            this.sortieToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.sortieToolStripMenuItem.Click += new System.EventHandler(this.sortieToolStripMenuItem_Click);
            // 
            // produitToolStripMenuItem
            // 
            this.produitToolStripMenuItem.AccessibleDescription = null;
            this.produitToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.produitToolStripMenuItem, "produitToolStripMenuItem");
            this.produitToolStripMenuItem.BackgroundImage = null;
            this.produitToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveConfigurationAsFileToolStripMenuItem,
            this.loadConfigurationFromFileToolStripMenuItem});
            this.produitToolStripMenuItem.Name = "produitToolStripMenuItem";
            this.produitToolStripMenuItem.ShortcutKeyDisplayString = null;
            // 
            // saveConfigurationAsFileToolStripMenuItem
            // 
            this.saveConfigurationAsFileToolStripMenuItem.AccessibleDescription = null;
            this.saveConfigurationAsFileToolStripMenuItem.AccessibleName = null;
            this.saveConfigurationAsFileToolStripMenuItem.Name = "saveConfigurationAsFileToolStripMenuItem";
            resources.ApplyResources(this.saveConfigurationAsFileToolStripMenuItem, "saveConfigurationAsFileToolStripMenuItem");
            this.saveConfigurationAsFileToolStripMenuItem.BackgroundImage = null;
            this.saveConfigurationAsFileToolStripMenuItem.ShortcutKeyDisplayString = null;
            // 
            // loadConfigurationFromFileToolStripMenuItem
            // 
            this.loadConfigurationFromFileToolStripMenuItem.AccessibleDescription = null;
            this.loadConfigurationFromFileToolStripMenuItem.AccessibleName = null;
            this.loadConfigurationFromFileToolStripMenuItem.Name = "loadConfigurationFromFileToolStripMenuItem";
            resources.ApplyResources(this.loadConfigurationFromFileToolStripMenuItem, "loadConfigurationFromFileToolStripMenuItem");
            this.loadConfigurationFromFileToolStripMenuItem.BackgroundImage = null;
            this.loadConfigurationFromFileToolStripMenuItem.ShortcutKeyDisplayString = null;
            // 
            // configurationToolStripMenuItem
            // 
            this.configurationToolStripMenuItem.AccessibleDescription = null;
            this.configurationToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.configurationToolStripMenuItem, "configurationToolStripMenuItem");
            this.configurationToolStripMenuItem.BackgroundImage = null;
            this.configurationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aToolStripMenuItem,
            this.delDeviceToolStripMenuItem,
            this.upLoadConfigurationToolStripMenuItem});
            this.configurationToolStripMenuItem.Name = "configurationToolStripMenuItem";
            this.configurationToolStripMenuItem.ShortcutKeyDisplayString = null;
            // 
            // aToolStripMenuItem
            // 
            this.aToolStripMenuItem.AccessibleDescription = null;
            this.aToolStripMenuItem.AccessibleName = null;
            this.aToolStripMenuItem.Name = "aToolStripMenuItem";
            resources.ApplyResources(this.aToolStripMenuItem, "aToolStripMenuItem");
            this.aToolStripMenuItem.BackgroundImage = null;
            this.aToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.aToolStripMenuItem.Click += new System.EventHandler(this.aToolStripMenuItem_Click);
            // 
            // delDeviceToolStripMenuItem
            // 
            this.delDeviceToolStripMenuItem.AccessibleDescription = null;
            this.delDeviceToolStripMenuItem.AccessibleName = null;
            this.delDeviceToolStripMenuItem.Name = "delDeviceToolStripMenuItem";
            resources.ApplyResources(this.delDeviceToolStripMenuItem, "delDeviceToolStripMenuItem");
            this.delDeviceToolStripMenuItem.BackgroundImage = null;
            this.delDeviceToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.delDeviceToolStripMenuItem.Click += new System.EventHandler(this.delDeviceToolStripMenuItem_Click);
            // 
            // upLoadConfigurationToolStripMenuItem
            // 
            this.upLoadConfigurationToolStripMenuItem.AccessibleDescription = null;
            this.upLoadConfigurationToolStripMenuItem.AccessibleName = null;
            this.upLoadConfigurationToolStripMenuItem.Name = "upLoadConfigurationToolStripMenuItem";
            resources.ApplyResources(this.upLoadConfigurationToolStripMenuItem, "upLoadConfigurationToolStripMenuItem");
            this.upLoadConfigurationToolStripMenuItem.BackgroundImage = null;
            this.upLoadConfigurationToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.upLoadConfigurationToolStripMenuItem.Click += new System.EventHandler(this.upLoadConfigurationToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.AccessibleDescription = null;
            this.helpToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            this.helpToolStripMenuItem.BackgroundImage = null;
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.ShortcutKeyDisplayString = null;
            // 
            // diagnostiqueToolStripMenuItem
            // 
            this.diagnostiqueToolStripMenuItem.AccessibleDescription = null;
            this.diagnostiqueToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.diagnostiqueToolStripMenuItem, "diagnostiqueToolStripMenuItem");
            this.diagnostiqueToolStripMenuItem.BackgroundImage = null;
            this.diagnostiqueToolStripMenuItem.Name = "diagnostiqueToolStripMenuItem";
            this.diagnostiqueToolStripMenuItem.ShortcutKeyDisplayString = null;
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.AccessibleDescription = null;
            this.aboutToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
            this.aboutToolStripMenuItem.BackgroundImage = null;
            this.aboutToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem1});
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.ShortcutKeyDisplayString = null;
            // 
            // aboutToolStripMenuItem1
            // 
            this.aboutToolStripMenuItem1.AccessibleDescription = null;
            this.aboutToolStripMenuItem1.AccessibleName = null;
            this.aboutToolStripMenuItem1.Name = "aboutToolStripMenuItem1";
            resources.ApplyResources(this.aboutToolStripMenuItem1, "aboutToolStripMenuItem1");
            this.aboutToolStripMenuItem1.BackgroundImage = null;
            this.aboutToolStripMenuItem1.ShortcutKeyDisplayString = null;
            this.aboutToolStripMenuItem1.Click += new System.EventHandler(this.aboutToolStripMenuItem1_Click);
            // 
            // panel_About
            // 
            this.panel_About.AccessibleDescription = null;
            this.panel_About.AccessibleName = null;
            resources.ApplyResources(this.panel_About, "panel_About");
            this.panel_About.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel_About.BackgroundImage = null;
            this.panel_About.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_About.Controls.Add(this.but_OutAbout);
            this.panel_About.Controls.Add(this.labelVersion);
            this.panel_About.Controls.Add(this.lab_VersionXML);
            this.panel_About.Font = null;
            this.panel_About.Name = "panel_About";
            // 
            // but_OutAbout
            // 
            this.but_OutAbout.AccessibleDescription = null;
            this.but_OutAbout.AccessibleName = null;
            resources.ApplyResources(this.but_OutAbout, "but_OutAbout");
            this.but_OutAbout.BackgroundImage = null;
            this.but_OutAbout.Font = null;
            this.but_OutAbout.Name = "but_OutAbout";
            this.but_OutAbout.UseVisualStyleBackColor = true;
            this.but_OutAbout.Click += new System.EventHandler(this.but_OutAbout_Click);
            // 
            // panel_Legende
            // 
            this.panel_Legende.AccessibleDescription = null;
            this.panel_Legende.AccessibleName = null;
            resources.ApplyResources(this.panel_Legende, "panel_Legende");
            this.panel_Legende.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel_Legende.BackgroundImage = null;
            this.panel_Legende.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Legende.Controls.Add(this.but_OK_Legende);
            this.panel_Legende.Controls.Add(this.pictureBox4);
            this.panel_Legende.Controls.Add(this.label3);
            this.panel_Legende.Controls.Add(this.pictureBox3);
            this.panel_Legende.Controls.Add(this.label5);
            this.panel_Legende.Controls.Add(this.pictureBox5);
            this.panel_Legende.Controls.Add(this.label10);
            this.panel_Legende.Controls.Add(this.pictureBox6);
            this.panel_Legende.Controls.Add(this.label11);
            this.panel_Legende.Font = null;
            this.panel_Legende.Name = "panel_Legende";
            // 
            // but_OK_Legende
            // 
            this.but_OK_Legende.AccessibleDescription = null;
            this.but_OK_Legende.AccessibleName = null;
            resources.ApplyResources(this.but_OK_Legende, "but_OK_Legende");
            this.but_OK_Legende.BackgroundImage = null;
            this.but_OK_Legende.Font = null;
            this.but_OK_Legende.Name = "but_OK_Legende";
            this.but_OK_Legende.UseVisualStyleBackColor = true;
            this.but_OK_Legende.Click += new System.EventHandler(this.but_OK_Legende_Click);
            // 
            // pictureBox4
            // 
            this.pictureBox4.AccessibleDescription = null;
            this.pictureBox4.AccessibleName = null;
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.BackgroundImage = null;
            this.pictureBox4.Font = null;
            this.pictureBox4.ImageLocation = null;
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.Font = null;
            this.label3.Name = "label3";
            // 
            // pictureBox3
            // 
            this.pictureBox3.AccessibleDescription = null;
            this.pictureBox3.AccessibleName = null;
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.BackgroundImage = null;
            this.pictureBox3.Font = null;
            this.pictureBox3.ImageLocation = null;
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.Color.White;
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label5.Font = null;
            this.label5.Name = "label5";
            // 
            // pictureBox5
            // 
            this.pictureBox5.AccessibleDescription = null;
            this.pictureBox5.AccessibleName = null;
            resources.ApplyResources(this.pictureBox5, "pictureBox5");
            this.pictureBox5.BackgroundImage = null;
            this.pictureBox5.Font = null;
            this.pictureBox5.ImageLocation = null;
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.TabStop = false;
            // 
            // label10
            // 
            this.label10.AccessibleDescription = null;
            this.label10.AccessibleName = null;
            resources.ApplyResources(this.label10, "label10");
            this.label10.BackColor = System.Drawing.Color.White;
            this.label10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label10.Font = null;
            this.label10.Name = "label10";
            // 
            // pictureBox6
            // 
            this.pictureBox6.AccessibleDescription = null;
            this.pictureBox6.AccessibleName = null;
            resources.ApplyResources(this.pictureBox6, "pictureBox6");
            this.pictureBox6.BackgroundImage = null;
            this.pictureBox6.Font = null;
            this.pictureBox6.ImageLocation = null;
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.TabStop = false;
            // 
            // label11
            // 
            this.label11.AccessibleDescription = null;
            this.label11.AccessibleName = null;
            resources.ApplyResources(this.label11, "label11");
            this.label11.BackColor = System.Drawing.Color.White;
            this.label11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label11.Font = null;
            this.label11.Name = "label11";
            // 
            // saveFileDialog1
            // 
            resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            // 
            // panel_wait
            // 
            this.panel_wait.AccessibleDescription = null;
            this.panel_wait.AccessibleName = null;
            resources.ApplyResources(this.panel_wait, "panel_wait");
            this.panel_wait.BackColor = System.Drawing.Color.White;
            this.panel_wait.BackgroundImage = null;
            this.panel_wait.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_wait.Controls.Add(this.pictureBox7);
            this.panel_wait.Controls.Add(this.label_wait);
            this.panel_wait.Font = null;
            this.panel_wait.Name = "panel_wait";
            // 
            // pictureBox7
            // 
            this.pictureBox7.AccessibleDescription = null;
            this.pictureBox7.AccessibleName = null;
            resources.ApplyResources(this.pictureBox7, "pictureBox7");
            this.pictureBox7.BackgroundImage = null;
            this.pictureBox7.Font = null;
            this.pictureBox7.Image = global::PlugIn.Properties.Resources.SablierV;
            this.pictureBox7.ImageLocation = null;
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.TabStop = false;
            // 
            // label_wait
            // 
            this.label_wait.AccessibleDescription = null;
            this.label_wait.AccessibleName = null;
            resources.ApplyResources(this.label_wait, "label_wait");
            this.label_wait.Name = "label_wait";
            // 
            // listView_Histo
            // 
            this.listView_Histo.AccessibleDescription = null;
            this.listView_Histo.AccessibleName = null;
            resources.ApplyResources(this.listView_Histo, "listView_Histo");
            this.listView_Histo.BackColor = System.Drawing.Color.LightYellow;
            this.listView_Histo.BackgroundImage = null;
            this.listView_Histo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listView_Histo.Font = null;
            this.listView_Histo.FullRowSelect = true;
            this.listView_Histo.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView_Histo.Name = "listView_Histo";
            this.listView_Histo.UseCompatibleStateImageBehavior = false;
            this.listView_Histo.View = System.Windows.Forms.View.Details;
            this.listView_Histo.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.listView_Histo_ColumnWidthChanged);
            this.listView_Histo.Click += new System.EventHandler(this.listView_Histo_Click);
            // 
            // panel_Compteurs
            // 
            this.panel_Compteurs.AccessibleDescription = null;
            this.panel_Compteurs.AccessibleName = null;
            resources.ApplyResources(this.panel_Compteurs, "panel_Compteurs");
            this.panel_Compteurs.BackColor = System.Drawing.Color.GhostWhite;
            this.panel_Compteurs.BackgroundImage = null;
            this.panel_Compteurs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Compteurs.Controls.Add(this.lab_Fixe4);
            this.panel_Compteurs.Controls.Add(this.lab_Consomation);
            this.panel_Compteurs.Controls.Add(this.lab_Fixe2);
            this.panel_Compteurs.Controls.Add(this.lab_Fixe3);
            this.panel_Compteurs.Controls.Add(this.lab_Fixe1);
            this.panel_Compteurs.Controls.Add(this.lab_NbKO);
            this.panel_Compteurs.Controls.Add(this.lab_NbProd);
            this.panel_Compteurs.Controls.Add(this.lab_NbObjCom);
            this.panel_Compteurs.Font = null;
            this.panel_Compteurs.Name = "panel_Compteurs";
            // 
            // lab_Fixe4
            // 
            this.lab_Fixe4.AccessibleDescription = null;
            this.lab_Fixe4.AccessibleName = null;
            resources.ApplyResources(this.lab_Fixe4, "lab_Fixe4");
            this.lab_Fixe4.BackColor = System.Drawing.Color.GhostWhite;
            this.lab_Fixe4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lab_Fixe4.Name = "lab_Fixe4";
            // 
            // lab_Consomation
            // 
            this.lab_Consomation.AccessibleDescription = null;
            this.lab_Consomation.AccessibleName = null;
            resources.ApplyResources(this.lab_Consomation, "lab_Consomation");
            this.lab_Consomation.BackColor = System.Drawing.SystemColors.HighlightText;
            this.lab_Consomation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lab_Consomation.Font = null;
            this.lab_Consomation.Name = "lab_Consomation";
            // 
            // Form4
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = null;
            this.Controls.Add(this.panel_Compteurs);
            this.Controls.Add(this.listView_Histo);
            this.Controls.Add(this.panel_Legende);
            this.Controls.Add(this.panelWaitSynchro);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.panel_wait);
            this.Controls.Add(this.treeViewConfig);
            this.Controls.Add(this.panel_About);
            this.Controls.Add(this.panelDevice);
            this.Controls.Add(this.panelAdd);
            this.Controls.Add(this.panelKO);
            this.Icon = null;
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form4";
            this.Load += new System.EventHandler(this.Form4_Load);
            this.Move += new System.EventHandler(this.Form4_Move);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form4_FormClosing);
            this.Resize += new System.EventHandler(this.Form4_Resize);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form4_KeyDown);
            this.panelDevice.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panelAdd.ResumeLayout(false);
            this.panelAdd_1.ResumeLayout(false);
            this.panelAdd_1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel_Choix_ValFixe.ResumeLayout(false);
            this.panel_Choix_ValSlide.ResumeLayout(false);
            this.panelSlide.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TradBar1)).EndInit();
            this.panelKO.ResumeLayout(false);
            this.panel_ModedeMarche.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.panelWaitSynchro.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panel_About.ResumeLayout(false);
            this.panel_Legende.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.panel_wait.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            this.panel_Compteurs.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
