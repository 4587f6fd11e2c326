/*
 * Edits, in a modal Windows Forms dialog, the table of infrared remotes held in the shared static
 * Form4.Table_Scene_IR, and the memorised scene each remote key launches. InitializeForm first
 * fills treeView_Scen_Mem with thirty memorised scenes read from Form4.My_Table_Scen_NRC_DIN.
 * RaJ_TreeViewIR then rebuilds treeView_IR from the table, with one root per remote and one line
 * per channel, and RAJ_ListeRef_Tel lists the product references read through XML. Selecting a
 * line swaps which of three overlapping right-hand panels is visible and disables the rest of the
 * form until that panel is ended. Handlers that change the table append at index G_int_NbScenIR or
 * pack the table after removal, rebuild treeView_IR from scratch and raise
 * Form4.G_FlagSauvegarde_Scen_IR.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EIBA.Interop.EtecDOM;
using System.Globalization;
using System.Threading;
using System.Runtime.InteropServices;

namespace PlugIn
{
    /// <summary>
    /// Modal dialog opened through StartForThisDevice. The remote table it edits lives in static
    /// members of Form4, so the form itself keeps only the entry count, a few flags and view state.
    /// </summary>
    public class EditionScenarioForm2 : Form
    {
        #region C o n s t a n t e s

        /// <summary>
        /// Added to a local remote's scene number when it is stored in Table_Scene_IR, and removed
        /// when it is shown. For example, scene 5 of a Loc_ remote is stored as 39, while an Out_
        /// remote stores 5 unchanged.
        /// </summary>
        public const int G_Const_Int_Offset = 34;

        #endregion C o n s t a n t e s

        #region V a r i a b l e s   E d i t i o n   s c e n e s

        //   V a r i a b l e s   E d i t i o n   s c e n e s
        private IDevice _theDevice = null;

        /// <summary>
        /// Index into Form4.Tab_Produits, given to the constructor and read by the Load handler to
        /// build the window title.
        /// </summary>
        private int G_NumProduit;

        public bool G_FlagMiseEnForm = false;
        public bool G_FlagSauvegardeNRC = false;
        public bool G_FlagAddEnCours = false;

        public int G_NumScenChoisi = 0;
        public int[] G_Liste_NumScenNRC = new int[80];

        /// <summary>
        /// Guard read by listView_Histo_ColumnWidthChanged: while it is true, width changes are
        /// left alone. It stays true while InitializeForm creates the columns, and it is raised
        /// around each programmatic width reset so that the reset does not act again inside the
        /// nested event.
        /// </summary>
        public bool G_bool_WidthChanging = true;

        /// <summary>
        /// Number of used entries packed at the front of Form4.Table_Scene_IR. RaJ_TreeViewIR
        /// recounts it from the table each time it runs. Mode_Add_Telecommande and the validation
        /// panel refuse new entries once it reaches 16.
        /// </summary>
        public int G_int_NbScenIR = 0;

        /// <summary>
        /// Holder for the ID input dialog. Each use creates it, shows it modally and disposes it in
        /// one step, and the answer is read afterwards from the static Form_Input_ID.RetourID.
        /// </summary>
        static Form_Input_ID MyForm_InputID = null;  // m o d i f   v 2 _ 0 _ 0

        static FormDialogue1 MyForm_Dialogue1 = null;

        public int newID;

        /// <summary>
        /// Standard designer disposal of the components container, which owns imageListConfig and
        /// the context menu created in InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion V a r i a b l e s   E d i t i o n   s c e n e s

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TreeView treeView_IR;
        private System.Windows.Forms.Label lab_Message;
        private System.Windows.Forms.ListView listView_Histo;
        private System.Windows.Forms.Panel panel_commandes;
        private System.Windows.Forms.Button but_Eff_Tel;
        private System.Windows.Forms.Button but_Add_Tel_SCS;
        private System.Windows.Forms.Button but_Exit_Scen;
        private System.Windows.Forms.Panel panel_Affichage;
        private System.Windows.Forms.TreeView treeView_Scen_Mem;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lab_CptScen;
        private System.Windows.Forms.ImageList imageListConfig;
        private System.Windows.Forms.Panel panel_Data_Tel;
        private System.Windows.Forms.Panel panel_Choix_Scen;
        private System.Windows.Forms.Button but_CancelScen;
        private System.Windows.Forms.Button but_ResetScen;
        private System.Windows.Forms.Button but_ValidScen;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labRef_1;
        private System.Windows.Forms.Label labID;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel_Add_Tel;
        private System.Windows.Forms.Panel panelAdd_1;
        private System.Windows.Forms.TextBox textBox_InRef;
        private System.Windows.Forms.Button but_Add_Produit;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Button but_ESC_Add_Produit;
        private System.Windows.Forms.Label lab_RefChoisie;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ListBox listBox_AllRef;
        private System.Windows.Forms.TreeView treeViewRef;
        private System.Windows.Forms.Button but_Modif_Id_Tel;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_ScenarioIR;

        /// <summary>
        /// Builds every control and wires its events. Texts, sizes and positions come from the
        /// resource file through ApplyResources, so the thread's UI culture at the time of the call
        /// decides the language of the labels.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditionScenarioForm2));
            this.treeView_IR = new System.Windows.Forms.TreeView();
            this.lab_Message = new System.Windows.Forms.Label();
            this.listView_Histo = new System.Windows.Forms.ListView();
            this.panel_commandes = new System.Windows.Forms.Panel();
            this.but_Modif_Id_Tel = new System.Windows.Forms.Button();
            this.lab_CptScen = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.but_Eff_Tel = new System.Windows.Forms.Button();
            this.but_Add_Tel_SCS = new System.Windows.Forms.Button();
            this.but_Exit_Scen = new System.Windows.Forms.Button();
            this.panel_Affichage = new System.Windows.Forms.Panel();
            this.treeView_Scen_Mem = new System.Windows.Forms.TreeView();
            this.imageListConfig = new System.Windows.Forms.ImageList(this.components);
            this.panel_Data_Tel = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labRef_1 = new System.Windows.Forms.Label();
            this.labID = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel_Choix_Scen = new System.Windows.Forms.Panel();
            this.but_CancelScen = new System.Windows.Forms.Button();
            this.but_ResetScen = new System.Windows.Forms.Button();
            this.but_ValidScen = new System.Windows.Forms.Button();
            this.panel_Add_Tel = new System.Windows.Forms.Panel();
            this.panelAdd_1 = new System.Windows.Forms.Panel();
            this.textBox_InRef = new System.Windows.Forms.TextBox();
            this.but_Add_Produit = new System.Windows.Forms.Button();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.but_ESC_Add_Produit = new System.Windows.Forms.Button();
            this.lab_RefChoisie = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.listBox_AllRef = new System.Windows.Forms.ListBox();
            this.treeViewRef = new System.Windows.Forms.TreeView();
            this.contextMenuStrip_ScenarioIR = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.panel_commandes.SuspendLayout();
            this.panel_Affichage.SuspendLayout();
            this.panel_Data_Tel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel_Choix_Scen.SuspendLayout();
            this.panel_Add_Tel.SuspendLayout();
            this.panelAdd_1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // treeView_IR
            // 
            this.treeView_IR.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.treeView_IR, "treeView_IR");
            this.treeView_IR.FullRowSelect = true;
            this.treeView_IR.HideSelection = false;
            this.treeView_IR.Name = "treeView_IR";
            this.treeView_IR.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeView_IR_MouseUp);
            this.treeView_IR.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // lab_Message
            // 
            this.lab_Message.BackColor = System.Drawing.Color.White;
            this.lab_Message.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lab_Message, "lab_Message");
            this.lab_Message.ForeColor = System.Drawing.Color.Red;
            this.lab_Message.Name = "lab_Message";
            // 
            // listView_Histo
            // 
            this.listView_Histo.BackColor = System.Drawing.Color.LightYellow;
            this.listView_Histo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.listView_Histo, "listView_Histo");
            this.listView_Histo.FullRowSelect = true;
            this.listView_Histo.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView_Histo.Name = "listView_Histo";
            this.listView_Histo.UseCompatibleStateImageBehavior = false;
            this.listView_Histo.View = System.Windows.Forms.View.Details;
            this.listView_Histo.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.listView_Histo_ColumnWidthChanged);
            this.listView_Histo.Click += new System.EventHandler(this.listView_Histo_Click);
            // 
            // panel_commandes
            // 
            this.panel_commandes.BackColor = System.Drawing.Color.Gainsboro;
            this.panel_commandes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_commandes.Controls.Add(this.but_Modif_Id_Tel);
            this.panel_commandes.Controls.Add(this.lab_CptScen);
            this.panel_commandes.Controls.Add(this.label1);
            this.panel_commandes.Controls.Add(this.but_Eff_Tel);
            this.panel_commandes.Controls.Add(this.but_Add_Tel_SCS);
            this.panel_commandes.Controls.Add(this.but_Exit_Scen);
            resources.ApplyResources(this.panel_commandes, "panel_commandes");
            this.panel_commandes.Name = "panel_commandes";
            // 
            // but_Modif_Id_Tel
            // 
            resources.ApplyResources(this.but_Modif_Id_Tel, "but_Modif_Id_Tel");
            this.but_Modif_Id_Tel.Name = "but_Modif_Id_Tel";
            this.but_Modif_Id_Tel.UseVisualStyleBackColor = true;
            this.but_Modif_Id_Tel.Click += new System.EventHandler(this.but_Modif_Id_Tel_Click);
            // 
            // lab_CptScen
            // 
            this.lab_CptScen.BackColor = System.Drawing.Color.White;
            this.lab_CptScen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lab_CptScen, "lab_CptScen");
            this.lab_CptScen.Name = "lab_CptScen";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // but_Eff_Tel
            // 
            resources.ApplyResources(this.but_Eff_Tel, "but_Eff_Tel");
            this.but_Eff_Tel.Name = "but_Eff_Tel";
            this.but_Eff_Tel.UseVisualStyleBackColor = true;
            this.but_Eff_Tel.Click += new System.EventHandler(this.but_Eff_Tel_Click);
            // 
            // but_Add_Tel_SCS
            // 
            resources.ApplyResources(this.but_Add_Tel_SCS, "but_Add_Tel_SCS");
            this.but_Add_Tel_SCS.Name = "but_Add_Tel_SCS";
            this.but_Add_Tel_SCS.UseVisualStyleBackColor = true;
            this.but_Add_Tel_SCS.Click += new System.EventHandler(this.but_Add_Tel_SCS_Click);
            // 
            // but_Exit_Scen
            // 
            resources.ApplyResources(this.but_Exit_Scen, "but_Exit_Scen");
            this.but_Exit_Scen.Name = "but_Exit_Scen";
            this.but_Exit_Scen.UseVisualStyleBackColor = true;
            this.but_Exit_Scen.Click += new System.EventHandler(this.but_Exit_Scen_Click);
            // 
            // panel_Affichage
            // 
            this.panel_Affichage.BackColor = System.Drawing.Color.Gainsboro;
            this.panel_Affichage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Affichage.Controls.Add(this.treeView_IR);
            resources.ApplyResources(this.panel_Affichage, "panel_Affichage");
            this.panel_Affichage.Name = "panel_Affichage";
            // 
            // treeView_Scen_Mem
            // 
            this.treeView_Scen_Mem.BackColor = System.Drawing.Color.GhostWhite;
            resources.ApplyResources(this.treeView_Scen_Mem, "treeView_Scen_Mem");
            this.treeView_Scen_Mem.Name = "treeView_Scen_Mem";
            // 
            // imageListConfig
            // 
            this.imageListConfig.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this.imageListConfig, "imageListConfig");
            this.imageListConfig.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // panel_Data_Tel
            // 
            this.panel_Data_Tel.BackColor = System.Drawing.Color.Gainsboro;
            this.panel_Data_Tel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Data_Tel.Controls.Add(this.pictureBox1);
            this.panel_Data_Tel.Controls.Add(this.labRef_1);
            this.panel_Data_Tel.Controls.Add(this.labID);
            this.panel_Data_Tel.Controls.Add(this.label4);
            this.panel_Data_Tel.Controls.Add(this.label2);
            resources.ApplyResources(this.panel_Data_Tel, "panel_Data_Tel");
            this.panel_Data_Tel.Name = "panel_Data_Tel";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.ErrorImage = null;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // labRef_1
            // 
            this.labRef_1.BackColor = System.Drawing.Color.White;
            this.labRef_1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labRef_1, "labRef_1");
            this.labRef_1.Name = "labRef_1";
            // 
            // labID
            // 
            this.labID.BackColor = System.Drawing.Color.White;
            this.labID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labID, "labID");
            this.labID.Name = "labID";
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // panel_Choix_Scen
            // 
            this.panel_Choix_Scen.BackColor = System.Drawing.Color.Gainsboro;
            this.panel_Choix_Scen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Choix_Scen.Controls.Add(this.treeView_Scen_Mem);
            this.panel_Choix_Scen.Controls.Add(this.but_CancelScen);
            this.panel_Choix_Scen.Controls.Add(this.but_ResetScen);
            this.panel_Choix_Scen.Controls.Add(this.but_ValidScen);
            resources.ApplyResources(this.panel_Choix_Scen, "panel_Choix_Scen");
            this.panel_Choix_Scen.Name = "panel_Choix_Scen";
            // 
            // but_CancelScen
            // 
            resources.ApplyResources(this.but_CancelScen, "but_CancelScen");
            this.but_CancelScen.Name = "but_CancelScen";
            this.but_CancelScen.UseVisualStyleBackColor = true;
            this.but_CancelScen.Click += new System.EventHandler(this.but_CancelScen_Click);
            // 
            // but_ResetScen
            // 
            resources.ApplyResources(this.but_ResetScen, "but_ResetScen");
            this.but_ResetScen.Name = "but_ResetScen";
            this.but_ResetScen.UseVisualStyleBackColor = true;
            this.but_ResetScen.Click += new System.EventHandler(this.but_ResetScen_Click);
            // 
            // but_ValidScen
            // 
            resources.ApplyResources(this.but_ValidScen, "but_ValidScen");
            this.but_ValidScen.Name = "but_ValidScen";
            this.but_ValidScen.UseVisualStyleBackColor = true;
            this.but_ValidScen.Click += new System.EventHandler(this.but_ValidScen_Click);
            // 
            // panel_Add_Tel
            // 
            this.panel_Add_Tel.BackColor = System.Drawing.Color.Ivory;
            this.panel_Add_Tel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Add_Tel.Controls.Add(this.panelAdd_1);
            this.panel_Add_Tel.Controls.Add(this.treeViewRef);
            resources.ApplyResources(this.panel_Add_Tel, "panel_Add_Tel");
            this.panel_Add_Tel.Name = "panel_Add_Tel";
            // 
            // panelAdd_1
            // 
            this.panelAdd_1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelAdd_1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelAdd_1.Controls.Add(this.textBox_InRef);
            this.panelAdd_1.Controls.Add(this.but_Add_Produit);
            this.panelAdd_1.Controls.Add(this.pictureBox2);
            this.panelAdd_1.Controls.Add(this.but_ESC_Add_Produit);
            this.panelAdd_1.Controls.Add(this.lab_RefChoisie);
            this.panelAdd_1.Controls.Add(this.label6);
            this.panelAdd_1.Controls.Add(this.label8);
            this.panelAdd_1.Controls.Add(this.listBox_AllRef);
            resources.ApplyResources(this.panelAdd_1, "panelAdd_1");
            this.panelAdd_1.Name = "panelAdd_1";
            // 
            // textBox_InRef
            // 
            this.textBox_InRef.BackColor = System.Drawing.Color.LightYellow;
            resources.ApplyResources(this.textBox_InRef, "textBox_InRef");
            this.textBox_InRef.ForeColor = System.Drawing.Color.Red;
            this.textBox_InRef.Name = "textBox_InRef";
            this.textBox_InRef.TextChanged += new System.EventHandler(this.textBox_InRef_TextChanged);
            // 
            // but_Add_Produit
            // 
            this.but_Add_Produit.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.but_Add_Produit, "but_Add_Produit");
            this.but_Add_Produit.Name = "but_Add_Produit";
            this.but_Add_Produit.UseVisualStyleBackColor = false;
            this.but_Add_Produit.Click += new System.EventHandler(this.but_Add_Produit_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox2.ErrorImage = null;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // but_ESC_Add_Produit
            // 
            this.but_ESC_Add_Produit.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.but_ESC_Add_Produit, "but_ESC_Add_Produit");
            this.but_ESC_Add_Produit.Name = "but_ESC_Add_Produit";
            this.but_ESC_Add_Produit.UseVisualStyleBackColor = false;
            this.but_ESC_Add_Produit.Click += new System.EventHandler(this.but_ESC_Add_Produit_Click);
            // 
            // lab_RefChoisie
            // 
            this.lab_RefChoisie.BackColor = System.Drawing.Color.White;
            this.lab_RefChoisie.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lab_RefChoisie, "lab_RefChoisie");
            this.lab_RefChoisie.Name = "lab_RefChoisie";
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label8
            // 
            this.label8.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // listBox_AllRef
            // 
            resources.ApplyResources(this.listBox_AllRef, "listBox_AllRef");
            this.listBox_AllRef.FormattingEnabled = true;
            this.listBox_AllRef.Name = "listBox_AllRef";
            this.listBox_AllRef.Click += new System.EventHandler(this.listBox_AllRef_Click);
            // 
            // treeViewRef
            // 
            this.treeViewRef.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.treeViewRef, "treeViewRef");
            this.treeViewRef.HideSelection = false;
            this.treeViewRef.Name = "treeViewRef";
            this.treeViewRef.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewRef_AfterSelect);
            // 
            // contextMenuStrip_ScenarioIR
            // 
            this.contextMenuStrip_ScenarioIR.Name = "contextMenuStrip_ScenarioIR";
            this.contextMenuStrip_ScenarioIR.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ScenarioIR_ItemClicked);
            resources.ApplyResources(this.contextMenuStrip_ScenarioIR, "contextMenuStrip_ScenarioIR");
            // 
            // EditionScenarioForm2
            // 
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.panel_Add_Tel);
            this.Controls.Add(this.panel_Data_Tel);
            this.Controls.Add(this.listView_Histo);
            this.Controls.Add(this.panel_commandes);
            this.Controls.Add(this.lab_Message);
            this.Controls.Add(this.panel_Affichage);
            this.Controls.Add(this.panel_Choix_Scen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditionScenarioForm2";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.EditionScenarioForm2_Load);
            this.panel_commandes.ResumeLayout(false);
            this.panel_Affichage.ResumeLayout(false);
            this.panel_Data_Tel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel_Choix_Scen.ResumeLayout(false);
            this.panel_Add_Tel.ResumeLayout(false);
            this.panelAdd_1.ResumeLayout(false);
            this.panelAdd_1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Windows Form Designer generated code

        #region   D é c l a r a t i o n   M u l t i - L a n g a g e s

        //  D é c l a r a t i o n   M u l t i - L a n g a g e s

        private CultureInfo EnglishCulture = new CultureInfo("en-US");

        /// <summary>
        /// With EnglishCulture above, one of these two cultures is set on the UI thread by the
        /// constructor, according to Form4.G_Language.
        /// </summary>
        private CultureInfo FrenchCulture = new CultureInfo("fr-FR");

        #endregion D é c l a r a t i o n   M u l t i - L a n g a g e s

        #region C o n s t r u c t e u r

        //  C o n s t r u c t e u r
        public EditionScenarioForm2(IDevice theDevice, int NumberP)
        {
            //  Déclaration Multi-Langages
            InitializeComponent();

            // Any language code other than F falls back to English. Both CurrentCulture and
            // CurrentUICulture are set, so resource lookup and number or date formatting follow
            // the same choice on this thread.
            if (Form4.G_Language == "F")
            {
                Thread.CurrentThread.CurrentCulture = FrenchCulture;
                Thread.CurrentThread.CurrentUICulture = FrenchCulture;
            }
            else
            {
                Thread.CurrentThread.CurrentCulture = EnglishCulture;
                Thread.CurrentThread.CurrentUICulture = EnglishCulture;
            }

            // The form is built twice. The second pass runs after the thread culture is set, so
            // ApplyResources loads the French or English resources. Clearing the controls first
            // drops the ones from the first pass so they are not shown twice; they and the first
            // components container are disposed.
            for (int i = this.Controls.Count - 1; i >= 0; i--) this.Controls[i].Dispose();
            if (components != null) components.Dispose();
            this.Controls.Clear();
            InitializeComponent();

            //  Base
            _theDevice = theDevice;

            G_NumProduit = NumberP;

            // Runs after the second InitializeComponent pass, so the lists and trees it fills
            // belong to the controls that stay on the form.
            InitializeForm();
        }

        #endregion C o n s t r u c t e u r

        #region   S t a r t F o r T h i s D e v i c e

        /// <summary>
        /// Shows the form modally and returns its dialog result. The argument is not read here; the
        /// device given to the constructor is the one kept in _theDevice.
        /// </summary>
        public DialogResult StartForThisDevice(IDevice theDevice)
        {
            return ShowDialog();
        }  //<==

        #endregion   S t a r t F o r T h i s D e v i c e

        #region   I n i t i a l i s e F o r m

        /// <summary>
        /// Puts the form in its starting state. The order matters: the memorised-scene tree is
        /// filled before RaJ_TreeViewIR runs, because that method colours each channel line by
        /// looking up treeView_Scen_Mem.Nodes[scene - 1].
        /// </summary>
        public void InitializeForm()
        {
            this.Width = 880;
            this.Height = 500;

            G_NumScenChoisi = 0;
            G_FlagMiseEnForm = false;
            G_FlagSauvegardeNRC = false;
            G_FlagAddEnCours = false;

            // Keeps the column-width handler passive while the two columns are added below. The
            // guard is cleared only once the history has been filled.
            G_bool_WidthChanging = true;

            if (Form4.G_Language == "F")
            {
                listView_Histo.Columns.Add("Heure", 80, HorizontalAlignment.Left);
            }
            else
            {
                listView_Histo.Columns.Add("Time", 80, HorizontalAlignment.Left);
            }

            listView_Histo.Columns.Add("Operation", 380, HorizontalAlignment.Left);
            // Fills the history list through PlugInSubs before the width guard is released.
            PlugInSubs.RAJ_Histo(listView_Histo);

            G_bool_WidthChanging = false;

            // The three right-hand panels share the same left edge and overlap, so only one is
            // visible at a time. The form starts on the remote data panel.
            panel_Choix_Scen.Left = 497;
            panel_Choix_Scen.Visible = false;
            panel_Data_Tel.Left = 497;
            panel_Data_Tel.Visible = true;
            panel_Add_Tel.Left = 497;
            panel_Add_Tel.Visible = false;

            this.Refresh();

            //////// R a j   l e s   i c o n e s

            imageListConfig.Images.Clear();
            // Image indices are zero based although the trailing comments count from 1. The tree
            // uses index 0 for remote lines and index 7, the eighth image added here, for channel
            // lines.
            imageListConfig.Images.Add(PlugIn.Properties.Resources.FlecheVide);  //  1
            imageListConfig.Images.Add(PlugIn.Properties.Resources.FlecheVerte);   //  2
            imageListConfig.Images.Add(PlugIn.Properties.Resources.FlecheRouge);   //  3
            imageListConfig.Images.Add(PlugIn.Properties.Resources.FlecheOrange);  //  4
            imageListConfig.Images.Add(PlugIn.Properties.Resources.FlecheJaune);   //  5
            imageListConfig.Images.Add(PlugIn.Properties.Resources.FlecheCyan);    //  6
            imageListConfig.Images.Add(PlugIn.Properties.Resources.FlecheBleue);   //  7
            imageListConfig.Images.Add(PlugIn.Properties.Resources.FlecheMagenta); //  8
            imageListConfig.Images.Add(PlugIn.Properties.Resources.FlecheGrise);   //  9

            treeView_IR.ImageList = imageListConfig;

            //////// R a j   l e s   i c o n e s

            ////////////////// R A J   S C E N A R I O S   M E M O I R I S E S

            TreeNode MyRootNodeScenMem;
            string NomScenPourMem, Condition;

            //R a j   l e s   n o m s   p o u r   l a   l i s t e

            for (int i = 1; i < 31; i++)
            {
                // Builds the labels Scen_01 to Scen_30, so the node at index k holds the label for
                // scene k + 1. Later code relies on this when it indexes Nodes[scene - 1] or uses
                // Index + 1.
                NomScenPourMem = System.Convert.ToString(i);

                NomScenPourMem = NomScenPourMem.PadLeft(2, '0');

                NomScenPourMem = "Scen_" + NomScenPourMem;

                MyRootNodeScenMem = treeView_Scen_Mem.Nodes.Add(NomScenPourMem);

                // The two low bits of the first product's Status_XML choose the scan. With value 2
                // the code reads four groups of eight channels with ten steps each; any other
                // value reads only group 0, in the branch marked non RF.
                if ((Form4.Tab_Produits[0].Status_XML & 3) == 2)
                {

                    for (int NRC = 0; NRC < 4; NRC++)  //  4 G r o u p e s
                    {
                        for (int CH = 0; CH < 8; CH++) //  8 C a n a u x
                        {
                            for (int p = 0; p < 10; p++) // 10 p a s   d   e v o l u t i o n
                            {
                                // A step is listed under the label Scen_i when its stored scene
                                // number equals i + 1. For example, the Scen_03 node gathers the
                                // steps whose NumScen is 4.
                                if (Form4.My_Table_Scen_NRC_DIN[NRC].Tab_Output_Scen[CH].Table_Sc.NumScen[p] == (i + 1))
                                {
                                    // Builds a child such as ID_00ab12 Channel_3 = 70%. It holds
                                    // the group ID in lowercase hex padded to six digits, the
                                    // channel numbered from 1, and ValScen times ten as a
                                    // percentage, so a stored 7 shows as 70%.
                                    Condition = System.Convert.ToString(Form4.My_Table_Scen_NRC_DIN[NRC].Num_ID, 16);
                                    Condition = Condition.PadLeft(6, '0');
                                    Condition = "ID_" + Condition + " Channel_" + System.Convert.ToString(CH + 1);
                                    Condition = Condition + " = " + System.Convert.ToString(Form4.My_Table_Scen_NRC_DIN[NRC].Tab_Output_Scen[CH].Table_Sc.ValScen[p] * 10) + "%";
                                    MyRootNodeScenMem.Nodes.Add(Condition);
                                }
                            }
                        }
                    }
                }
                else //  p r o d u i t   N o n   R F
                {
                    for (int CH = 0; CH < 8; CH++) //  8 C a n a u x
                    {
                        for (int p = 0; p < 10; p++) // 10 p a s   d   e v o l u t i o n
                        {
                            if (Form4.My_Table_Scen_NRC_DIN[0].Tab_Output_Scen[CH].Table_Sc.NumScen[p] == (i + 1))
                            {
                                // Same text without a group ID, since only group 0 is read in this
                                // branch.
                                Condition = "NRC Channel_" + System.Convert.ToString(CH + 1) + " = ";
                                Condition = Condition + System.Convert.ToString(Form4.My_Table_Scen_NRC_DIN[0].Tab_Output_Scen[CH].Table_Sc.ValScen[p] * 10) + "%";
                                MyRootNodeScenMem.Nodes.Add(Condition);
                            }
                        }
                    }
                }

                // Green marks a memorised scene with at least one step, and red marks an empty
                // one. RaJ_TreeViewIR repeats this test to colour the channel lines.
                if (MyRootNodeScenMem.Nodes.Count != 0)
                {
                    MyRootNodeScenMem.ForeColor = Color.Green;
                }
                else
                {
                    MyRootNodeScenMem.ForeColor = Color.Red;
                }
            }

            // Only the thirty scene labels show until a channel line selects and expands one of
            // them.
            treeView_Scen_Mem.CollapseAll();

            RaJ_TreeViewIR();
            // Fills the reference list box and tree used by the add panel.
            RAJ_ListeRef_Tel();

            /////////  R A J   L a   P r e m i e r e   L i n e

            if (treeView_IR.Nodes.Count != 0)
            {
                // Selecting the first remote raises AfterSelect, which fills the data panel with
                // that remote's reference, ID and picture.
                treeView_IR.SelectedNode = treeView_IR.Nodes[0];
            }
            treeView_IR.Focus();
            treeView_IR.Refresh();
        }

        #endregion I n i t i a l i s e F o r m

        #region     E d i t i o n S c e n a r i o F o r m 2 _ L o a d

        /// <summary>
        /// Builds the window title from the product chosen by G_NumProduit. The product ID is
        /// written as eight uppercase hex digits, so 0x1A2B gives 00001A2B. It is appended after a
        /// fixed prefix only when the two low bits of Status_XML are not 2.
        /// </summary>
        private void EditionScenarioForm2_Load(object sender, EventArgs e)
        {
            String MesS = System.Convert.ToString(Form4.Tab_Produits[G_NumProduit].ID_produit, 16);
            MesS = MesS.PadLeft(8, '0');
            MesS = MesS.ToUpper();
            String NumSerie = MesS;

            if (Form4.G_Language == "F")
            {
                MesS = "Scénarios de " + Form4.Tab_Produits[G_NumProduit].description;

                if (!((Form4.Tab_Produits[G_NumProduit].Status_XML & 3) == 2))
                {
                    MesS = MesS + " Numéro de série 000B" + NumSerie;
                }
            }
            else
            {
                MesS = "Scenes of " + Form4.Tab_Produits[G_NumProduit].description;
                if (!((Form4.Tab_Produits[G_NumProduit].Status_XML & 3) == 2))
                {
                    MesS = MesS + " Serial Number 000B" + NumSerie;
                }
            }

            this.Text = MesS;
        }

        #endregion  E d i t i o n S c e n a r i o F o r m 2 _ L o a d

        #region  R a j   T r e e V i e w   d e s   T e l e c o m m a n d e s   I R

        /// <summary>
        /// Rebuilds treeView_IR from Form4.Table_Scene_IR. It first reads, from the XML products
        /// with Status 10, the reference and channel count of device_model 9000 (local) and 9001
        /// (output), keeping the last match of each. It then recounts the used entries and turns
        /// each one either into a new remote root or into an update of one channel line of an
        /// existing root.
        /// </summary>
        private void RaJ_TreeViewIR()
        {
            TreeNode MyRootNodeIR, RefNode;

            string StrCanal = "", Message1;

            string Mynum_ID, StrOut, StrLoc = "", StrRefOut = "";
            Color MyColor;
            int nb_ch_loc = 0;
            int nb_ch_out = 0;
            int NumScen;

            // StrOut is the text of a channel with no scene. Its last seven characters never begin
            // with Scen_, which is how the selection handlers tell free channels from assigned
            // ones.
            if (Form4.G_Language == "F")
            {
                StrCanal = "Canal_";
                StrOut = " : non utilisé";
            }
            else
            {
                StrCanal = "Channel_";
                StrOut = " : unused";
            }

            //  T r o u v e r   l e s   r é f é r e n c e s

            int nb_ch, cnt1, cnt2;
            int NumProduit = XML.XML_Get_nombre_produit();
            XML.XML_Produit MonProduit;
            MonProduit = new XML.XML_Produit();
            for (int i = 0; i < NumProduit; i++)
            {
                MonProduit = XML.XML_Get_product(i);
                if (MonProduit.Status == 10)
                {
                    if (MonProduit.device_model == 9000)
                    {
                        StrLoc = XML.XML_Get_RefCalberix_ByIndex(i, 1);
                        nb_ch_loc = MonProduit.nb_channel;
                    }
                    if (MonProduit.device_model == 9001)
                    {
                        StrRefOut = XML.XML_Get_RefCalberix_ByIndex(i, 1);
                        nb_ch_out = MonProduit.nb_channel;

                    }
                }
            }


            treeView_IR.Nodes.Clear();
            G_int_NbScenIR = 0;

            //  R a j   l a   p r o c h a i n e   c o l o n n e   l i b r e

            for (cnt1 = 0; cnt1 < 16; cnt1++)
            {
                // Counting stops at the first zero ID, so entries must stay packed at the front of
                // the table. Each increment refreshes the counter label; with no entries the label
                // is left as it was.
                if (Form4.Table_Scene_IR[cnt1].ID != 0)
                {
                    G_int_NbScenIR++;
                    Affiche_Nb_ScenIR();
                }
                else
                {
                    break;
                }
            }


            for (cnt1 = 0; cnt1 < G_int_NbScenIR; cnt1++)
            {
                // The root label ends with the ID as five uppercase hex digits, so 0xAB12 gives
                // 0AB12. Other handlers read the ID back from the last five characters of this
                // label.
                Mynum_ID = System.Convert.ToString(Form4.Table_Scene_IR[cnt1].ID, 16);
                Mynum_ID = Mynum_ID.PadLeft(5, '0');
                Mynum_ID = Mynum_ID.ToUpper();

                // A stored scene above 31 marks a local remote. Its root is black, it uses the
                // local channel count, and the offset is removed, so a stored 39 shows as scene
                // 05. Lower values are output remotes, shown in blue with the number unchanged.
                if (Form4.Table_Scene_IR[cnt1].num_scene > 31)  // t é l é c o m m a n d e   L o c a l
                {
                    Message1 = "Loc_" + StrLoc + "_ID " + Mynum_ID;
                    MyColor = Color.Black;
                    nb_ch = nb_ch_loc;
                    NumScen = Form4.Table_Scene_IR[cnt1].num_scene - G_Const_Int_Offset;
                }
                else
                {
                    Message1 = "Out_" + StrRefOut + "_ID " + Mynum_ID;
                    MyColor = Color.Blue;
                    nb_ch = nb_ch_out;
                    NumScen = Form4.Table_Scene_IR[cnt1].num_scene;
                }

                // Scene 0 is shown as 1, so a newly added local remote stored as 34 (34 - 34 = 0)
                // displays Scen_01. The lookup into treeView_Scen_Mem below also needs a number of
                // at least 1.
                if (NumScen == 0)
                {
                    NumScen = 1;
                }

                //  R e c h e r c h e   s i   C o m m a n d e   a   é t é   D e j a   L a n c é e

                cnt2 = 99;
                // Entries of one remote for different keys produce the same root label. The first
                // such entry creates the root and later ones only rewrite their channel line. The
                // value 99 means no root with this label has been found yet.
                for (int i = 0; i < treeView_IR.Nodes.Count; i++)
                {
                    if (Message1 == treeView_IR.Nodes[i].Text)
                    {
                        cnt2 = i;
                        break;
                    }
                }

                // Pas   T r o u v é e   o n   c o n t i n u e

                if (cnt2 == 99)
                {
                    MyRootNodeIR = treeView_IR.Nodes.Add(Message1);
                    MyRootNodeIR.ForeColor = MyColor;
                    // Creates one line per channel of the remote's kind. Only the channel equal to
                    // num_touche gets Channel_N : Scen_NN, coloured green or red by whether that
                    // memorised scene has steps; the other lines read unused, in black.
                    for (int cntLoc = 0; cntLoc < nb_ch; cntLoc++)
                    {
                        if (cntLoc + 1 == Form4.Table_Scene_IR[cnt1].num_touche)
                        {
                            Message1 = System.Convert.ToString(NumScen);
                            Message1 = Message1.PadLeft(2, '0');
                            Message1 = StrCanal + System.Convert.ToString(cntLoc + 1) + " : Scen_" + Message1;
                            if (treeView_Scen_Mem.Nodes[NumScen - 1].Nodes.Count != 0)
                            {
                                MyColor = Color.Green;
                            }
                            else
                            {
                                MyColor = Color.Red;
                            }
                        }
                        else
                        {
                            Message1 = StrCanal + System.Convert.ToString(cntLoc + 1) + StrOut;
                            MyColor = Color.Black;
                        }
                        RefNode = MyRootNodeIR.Nodes.Add(Message1);
                        RefNode.ForeColor = MyColor;
                    }
                }
                else
                {
                    // num_touche counts from 1, so line num_touche - 1 of the existing root is
                    // overwritten with the scene text and its colour.
                    RefNode = treeView_IR.Nodes[cnt2].Nodes[Form4.Table_Scene_IR[cnt1].num_touche - 1];
                    Message1 = System.Convert.ToString(NumScen);
                    Message1 = Message1.PadLeft(2, '0');
                    Message1 = StrCanal + System.Convert.ToString(Form4.Table_Scene_IR[cnt1].num_touche) + " : Scen_" + Message1;
                    RefNode.Text = Message1;
                    if (treeView_Scen_Mem.Nodes[NumScen - 1].Nodes.Count != 0)
                    {
                        RefNode.ForeColor = Color.Green;
                    }
                    else
                    {
                        RefNode.ForeColor = Color.Red;
                    }
                }
            }  // f i n   p o u r   c n t 1   0   a   1 5
        }

        #endregion  R a j   T r e e V i e w   d e s   T e l e c o m m a n d e s   I R

        #region    t r e e V i e w 1 _ A f t e r S e l e c t

        /// <summary>
        /// Reacts to a selection in treeView_IR. A remote line shows the data panel. A channel line
        /// opens the scene-choice panel and disables the tree, the command buttons and the history,
        /// so the choice has to be ended by Validate, Reset or Cancel.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (treeView_IR.Nodes.Count != 0)
            {
                TreeNode selectedNode = treeView_IR.SelectedNode;
                if (selectedNode != null)
                {
                    string MyMessage;
                    string[] UnTableau;

                    if (selectedNode.Level == 0)
                    {
                        // r a j   l e s   n u m e r o s   d e   R e f
                        treeView_IR.SelectedImageIndex = 0;
                        // Delete and Change ID are enabled only on remote lines, because
                        // Mode_Del_Telecommande and Mode_ChmtID_Telecommande read the ID from the
                        // label of the selected root.
                        but_Eff_Tel.Enabled = true;
                        but_Modif_Id_Tel.Enabled = true;
                        panel_Data_Tel.Visible = true;

                        panel_Choix_Scen.Visible = false;
                        panel_Add_Tel.Visible = false;

                        MyMessage = selectedNode.Text;

                        char[] MySplitter2 = new char[] { '_' };
                        // Splitting Loc_123456_ID 0AB12 on the underscore gives Loc, 123456 and ID
                        // 0AB12, so element 1 is the product reference used for the label and the
                        // picture.
                        UnTableau = MyMessage.Split(MySplitter2);

                        labRef_1.Text = UnTableau[1];

                        // The last six characters are the space and the five hex digits of the ID.
                        labID.Text = MyMessage.Substring(MyMessage.Length - 6, 6);

                        pictureBox1.Image = PlugInSubs.FindImage(UnTableau[1]);
                    }

                    if (selectedNode.Level == 1)
                    {
                        lab_Message.Text = "";
                        treeView_IR.SelectedImageIndex = 7;
                        but_Eff_Tel.Enabled = false;
                        but_Modif_Id_Tel.Enabled = false;

                        MyMessage = selectedNode.Text;

                        // The last seven characters of a channel line read Scen_NN when a scene is
                        // assigned. The matching memorised scene is then selected and expanded so
                        // that its steps are visible.
                        MyMessage = MyMessage.Substring(MyMessage.Length - 7, 7);

                        for (int cnt = 0; cnt < treeView_Scen_Mem.Nodes.Count; cnt++)
                        {
                            if (MyMessage == treeView_Scen_Mem.Nodes[cnt].Text)
                            {
                                treeView_Scen_Mem.SelectedNode = treeView_Scen_Mem.Nodes[cnt];
                                treeView_Scen_Mem.SelectedNode.EnsureVisible();
                                treeView_Scen_Mem.SelectedNode.Expand();
                            }
                        }

                        // An assigned channel can be changed or reset. A free channel cannot be
                        // reset, and assigning it adds a table entry, so Validate is refused once
                        // 16 entries are used (a count above 15).
                        MyMessage = MyMessage.Substring(0, 5);
                        if (MyMessage == "Scen_")
                        {
                            but_ResetScen.Enabled = true;
                            but_ValidScen.Enabled = true;
                        }
                        else
                        {
                            but_ResetScen.Enabled = false;
                            if (G_int_NbScenIR > 15)
                            {
                                but_ValidScen.Enabled = false;
                                if (Form4.G_Language == "F")
                                {
                                    lab_Message.Text = "Attention, la limite de configuration est atteinte";
                                }
                                else
                                {
                                    lab_Message.Text = "Warning, the limit of the configuration is reached";
                                }

                            }
                            else
                            {
                                but_ValidScen.Enabled = true;
                            }
                        }
                        panel_Data_Tel.Visible = false;
                        panel_Choix_Scen.Visible = true;
                        panel_Add_Tel.Visible = false;
                        panel_Affichage.Enabled = false;
                        panel_commandes.Enabled = false;
                        listView_Histo.Enabled = false;
                    }

                }
            }
        }

        #endregion  t r e e V i e w 1 _ A f t e r S e l e c t

        #region    l i s t V i e w _ H i s t o _ c l i c k

        /// <summary>
        /// Toggles the history list between a 40-pixel strip at the bottom and an almost
        /// full-height view. While it is expanded, the tree and command panels are disabled; they
        /// are enabled again when it shrinks. Any height other than 40 is treated as expanded.
        /// </summary>
        private void listView_Histo_Click(object sender, EventArgs e)
        {
            if (listView_Histo.Height == 40)
            {
                listView_Histo.Top = 8;
                listView_Histo.Height = 448;
                panel_Affichage.Enabled = false;
                panel_commandes.Enabled = false;
            }
            else
            {
                listView_Histo.Top = 416;
                listView_Histo.Height = 40;
                panel_Affichage.Enabled = true;
                panel_commandes.Enabled = true;
            }
        }

        #endregion  l i s t V i e w _ H i s t o _ c l i c k

        #region    l i s t V i e w _ H i s t o _ C o l u m n W i d t h C h a n g e d

        //  Pour ne jamais changer la taille du tableau à cause des scrolls bar

        private void listView_Histo_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            // Snaps column 0 back to 80 and column 1 back to 380 after any change. Setting Width
            // raises this event again, so the guard is raised around each assignment and the
            // nested call does nothing.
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

        #endregion  l i s t V i e w _ H i s t o _ C o l u m n W i d t h C h a n g e d

        //  B o u t o n   S o r t i r   d u   f o r m

        #region     b u t _ E x i t _ S c e n _ C l i c k

        private void but_Exit_Scen_Click(object sender, EventArgs e)
        {
            // Closing the form ends the ShowDialog call in Mode_Edit_Scen.
            this.Close();
        }

        #endregion  b u t _ E x i t _ S c e n _ C l i c k

        #region   b u t _ A d d _ T e l _ S C S _ C l i c k

        /// <summary>
        /// The button and the ADD item of the context menu both go through Mode_Add_Telecommande.
        /// </summary>
        private void but_Add_Tel_SCS_Click(object sender, EventArgs e)
        {
            Mode_Add_Telecommande();
        }

        #endregion   b u t _ A d d _ T e l _ S C S _ C l i c k

        #region     b u t _ E f f _ T e l _ C l i c k

        /// <summary>
        /// The button and the DEL item of the context menu both go through Mode_Del_Telecommande.
        /// </summary>
        private void but_Eff_Tel_Click(object sender, EventArgs e)
        {
            Mode_Del_Telecommande();
        }

        #endregion  b u t _ E f f _ T e l _ C l i c k

        #region   b u t _ C a n c e l S c e n _ C l i c k

        /// <summary>
        /// Leaves the scene-choice panel without changing the table, with a channel line selected.
        /// Moving the selection to the parent remote raises AfterSelect at level 0, which shows the
        /// data panel again.
        /// </summary>
        private void but_CancelScen_Click(object sender, EventArgs e)
        {
            treeView_IR.SelectedNode.BackColor = Color.White;
            panel_Choix_Scen.Visible = false;

            panel_Affichage.Enabled = true;
            panel_commandes.Enabled = true;
            listView_Histo.Enabled = true;

            treeView_IR.SelectedNode = treeView_IR.SelectedNode.Parent;
            treeView_IR.SelectedImageIndex = 0;
            treeView_IR.SelectedNode.Expand();
        }

        #endregion  b u t _ C a n c e l S c e n _ C l i c k

        #region    b u t _ V a l i d S c e n _ C l i c k

        /// <summary>
        /// Assigns the scene selected in treeView_Scen_Mem to the selected channel line; nothing
        /// happens unless a scene or one of its steps is selected. An assigned channel has its
        /// table entry rewritten, while a free channel appends a new entry at index G_int_NbScenIR.
        /// The tree is then rebuilt and the same remote reselected by position.
        /// </summary>
        private void but_ValidScen_Click(object sender, EventArgs e)
        {
            if (treeView_Scen_Mem.SelectedNode != null)
            {
                string MyMessageIR, MyMessageIR3, No_Canal;

                string StrId, StrScen;
                int cnt3, num_scene, NumScen;

                ///  R e c u p e r a t i o n   r e f   d e   l a   C o m m a n d e   I R


                MyMessageIR = treeView_IR.SelectedNode.Parent.Text;

                // The remote ID is parsed back from the last five hex digits of the parent label.
                MyMessageIR = MyMessageIR.Substring(treeView_IR.SelectedNode.Parent.Text.Length - 5, 5);

                MyMessageIR3 = MyMessageIR;

                UInt32 ID_BP = System.Convert.ToUInt32(MyMessageIR, 16);

                // Selecting a step instead of a scene label still picks its scene. Node index 0 is
                // Scen_01, so Index + 1 is the scene number.
                if (treeView_Scen_Mem.SelectedNode.Level == 0)
                {
                    NumScen = treeView_Scen_Mem.SelectedNode.Index + 1;
                }
                else
                {
                    NumScen = treeView_Scen_Mem.SelectedNode.Parent.Index + 1;
                }

                // The channel number in the history text is the line's position under its remote,
                // counted from 1.
                No_Canal = System.Convert.ToString(treeView_IR.SelectedNode.Index + 1);
                StrScen = System.Convert.ToString(NumScen);
                StrScen = StrScen.PadLeft(2, '0');

                MyMessageIR = treeView_IR.SelectedNode.Text;
                MyMessageIR = MyMessageIR.Substring(treeView_IR.SelectedNode.Text.Length - 7, 7);
                MyMessageIR = MyMessageIR.Substring(0, 5);

                if (MyMessageIR == "Scen_")   //    c o m m a n d e   à   c h a n g e r
                {

                    MyMessageIR = treeView_IR.SelectedNode.Text;
                    // Reads the two-digit scene shown on the line, for example 05 from Channel_2 :
                    // Scen_05.
                    MyMessageIR = MyMessageIR.Substring(treeView_IR.SelectedNode.Text.Length - 2, 2);
                    num_scene = System.Convert.ToInt16(MyMessageIR);

                    // The entry is found by ID, key number (counted from 1) and shown scene. Only
                    // the first match is changed.
                    for (int cnt = 0; cnt < G_int_NbScenIR; cnt++)
                    {
                        if (Form4.Table_Scene_IR[cnt].ID == ID_BP)
                        {
                            if (Form4.Table_Scene_IR[cnt].num_touche == treeView_IR.SelectedNode.Index + 1)
                            {
                                cnt3 = Form4.Table_Scene_IR[cnt].num_scene;

                                // Both numbers are brought to the same unshifted scale before
                                // comparing, so a stored local entry and the two digits read from
                                // the node text can match. For example, stored 39 and label "05"
                                // give 39 - 34 = 5 against 5. Scene 0 is shown as Scen_01, so a
                                // new remote's stored 34 is compared as 1.
                                if (cnt3 > 32) cnt3 -= G_Const_Int_Offset;
                                if (cnt3 == 0) cnt3 = 1;

                                int cnt1 = num_scene;

                                if (cnt1 > 32) cnt1 -= G_Const_Int_Offset;

                                if (cnt3 == cnt1)
                                {
                                    // The new number keeps the kind of the stored entry: a local
                                    // entry, stored above 32, gets the offset back, so choosing
                                    // scene 7 stores 41.
                                    if (Form4.Table_Scene_IR[cnt].num_scene > 32)
                                    {
                                        NumScen += G_Const_Int_Offset;
                                    }
                                    Form4.Table_Scene_IR[cnt].num_scene = NumScen;
                                    if (Form4.G_Language == "F")
                                    {
                                        StrId = "Télécommande ID_" + MyMessageIR3 + " Canal " + No_Canal + " Scenario " + StrScen + " ajouté";
                                    }
                                    else
                                    {
                                        StrId = "Remote ID_" + MyMessageIR3 + " channel " + No_Canal + " Scene " + StrScen + " added";
                                    }
                                    PlugInSubs.Add_Histo(StrId, listView_Histo);
                                    break;
                                }
                            }
                        }
                    }
                }
                else  //   N o u v e a u   t é l é c o m m a n d e
                {
                    // A free channel gets a new entry after the last used one. Validate is enabled
                    // only while the count is at most 15, which keeps this index inside the 16
                    // slots.
                    Form4.Table_Scene_IR[G_int_NbScenIR].ID = ID_BP;

                    MyMessageIR = treeView_IR.SelectedNode.Parent.Text;
                    MyMessageIR = MyMessageIR.Substring(0, 2);

                    // The kind comes from the root label prefix. A Loc_ root stores the scene
                    // shifted by the offset, so scene 3 becomes 37, while an Out_ root stores 3.
                    if (MyMessageIR == "Lo")
                    {
                        NumScen += G_Const_Int_Offset;
                    }

                    Form4.Table_Scene_IR[G_int_NbScenIR].num_scene = NumScen;
                    Form4.Table_Scene_IR[G_int_NbScenIR].num_touche = treeView_IR.SelectedNode.Index + 1;
                    G_int_NbScenIR++;

                    if (Form4.G_Language == "F")
                    {
                        StrId = "Télécommande ID_" + MyMessageIR3 + " Canal " + No_Canal + " Scenario " + StrScen + " ajouté";
                    }
                    else
                    {
                        StrId = "Remote ID_" + MyMessageIR3 + " channel " + No_Canal + " Scene " + StrScen + " added";
                    }

                    PlugInSubs.Add_Histo(StrId, listView_Histo);
                }

                /// R A J    L E   T R E E V I E W

                int selected;
                // The remote's position is read before the rebuild, because RaJ_TreeViewIR
                // replaces all nodes. The same index is selected afterwards.
                selected = treeView_IR.SelectedNode.Parent.Index;

                Affiche_Nb_ScenIR();

                RaJ_TreeViewIR();
                panel_Choix_Scen.Visible = false;
                panel_Affichage.Enabled = true;
                panel_commandes.Enabled = true;
                listView_Histo.Enabled = true;

                treeView_IR.SelectedNode = treeView_IR.Nodes[selected];
                treeView_IR.SelectedImageIndex = 0;
                treeView_IR.SelectedNode.Expand();
                // Marks the IR table as changed in Form4's shared flag.
                Form4.G_FlagSauvegarde_Scen_IR = true;
            }
        }

        #endregion  b u t _ V a l i d S c e n _ C l i c k

        #region    b u t _ R e s e t S c e n _ C l i c k

        /// <summary>
        /// Removes the table entry behind the selected channel line, packs the table again and
        /// rebuilds the tree. Roots exist only for remotes with entries, so removing a remote's
        /// last scene also removes the remote, and lab_Message reports it.
        /// </summary>
        private void but_ResetScen_Click(object sender, EventArgs e)
        {
            int num_scene;
            string MyMessageIR, MyMessageIR3;
            int cnt3;
            UInt32 ID_BP;

            cnt3 = 0;

            //// R e m i s e   a   z e r o    d u   S c e n a r i o

            // Recupération de la reference du BP

            MyMessageIR = treeView_IR.SelectedNode.Parent.Text;

            MyMessageIR = MyMessageIR.Substring(treeView_IR.SelectedNode.Parent.Text.Length - 5, 5);

            MyMessageIR3 = MyMessageIR;

            ID_BP = System.Convert.ToUInt32(MyMessageIR, 16);

            // A   q u e l   b o u t o n   p o u r   l e   s c e n a r i o

            MyMessageIR = treeView_IR.SelectedNode.Text;

            MyMessageIR = MyMessageIR.Substring(treeView_IR.SelectedNode.Text.Length - 2, 2);
            // The two digits are the scene shown on the line. They are compared with the stored
            // value after the same offset rule, and the same scene 0 as 1, used in validation.
            num_scene = System.Convert.ToInt16(MyMessageIR); // tamponné, pour le message Histo

            // Matches by ID, key and shown scene, as validation does. The entry is zeroed in place
            // and the count lowered, which leaves a gap.
            for (int cnt = 0; cnt < G_int_NbScenIR; cnt++)
            {
                if (Form4.Table_Scene_IR[cnt].ID == ID_BP)
                {
                    if (Form4.Table_Scene_IR[cnt].num_touche == treeView_IR.SelectedNode.Index + 1)
                    {
                        cnt3 = Form4.Table_Scene_IR[cnt].num_scene;

                        if (cnt3 > 32) cnt3 -= G_Const_Int_Offset;
                        if (cnt3 == 0) cnt3 = 1;

                        int cnt1 = num_scene;

                        if (cnt1 > 32) cnt1 -= G_Const_Int_Offset;

                        if (cnt3 == cnt1)
                        {
                            Form4.Table_Scene_IR[cnt].ID = 0;
                            Form4.Table_Scene_IR[cnt].num_scene = 0;
                            Form4.Table_Scene_IR[cnt].num_touche = 0;
                            G_int_NbScenIR--;
                            break;
                        }
                    }
                }
            }

            /// R E A R R A N G E M E N T   D E S   T E L E C O M M A N D E S   S I   D E L E T E   D O N N E S

            if (G_int_NbScenIR != 0)
            {
                // Bubble packing: each pass moves any entry one slot down into a free slot just
                // before it, and passes repeat until nothing moves. For example, A, 0, 0, B
                // becomes A, 0, B, 0 and then A, B, 0, 0. Slots 0 to 15 are covered, since cnt + 1
                // reaches 15.
                int Change;
                Change = 1;
                while (Change == 1)
                {
                    Change = 0;
                    for (int cnt = 0; cnt < 15; cnt++)
                    {
                        if (Form4.Table_Scene_IR[cnt].ID == 0 & Form4.Table_Scene_IR[cnt + 1].ID != 0)
                        {
                            Form4.Table_Scene_IR[cnt].ID = Form4.Table_Scene_IR[cnt + 1].ID;
                            Form4.Table_Scene_IR[cnt].num_scene = Form4.Table_Scene_IR[cnt + 1].num_scene;
                            Form4.Table_Scene_IR[cnt].num_touche = Form4.Table_Scene_IR[cnt + 1].num_touche;
                            Form4.Table_Scene_IR[cnt + 1].ID = 0;
                            Form4.Table_Scene_IR[cnt + 1].num_scene = 0;
                            Form4.Table_Scene_IR[cnt + 1].num_touche = 0;
                            Change = 1;
                        }
                    }
                }
            }

            // Rebuilding also recounts G_int_NbScenIR from the packed table.
            RaJ_TreeViewIR();

            // R e c h e r c h e   s i   l a   t é l é c o m m a n d e   n ' a   p l u s   d e   s c e n a r i o   a t t a c h é .

            int cnt2 = 0;
            // Searches the remaining entries for the removed remote's ID. If none is left, its
            // root no longer exists in the rebuilt tree.
            for (int cnt = 0; cnt < G_int_NbScenIR; cnt++)
            {
                if (Form4.Table_Scene_IR[cnt].ID == ID_BP)
                {
                    cnt2 = 1;
                    break;
                }
            }

            if (cnt2 == 0)
            {
                if (Form4.G_Language == "F")
                {
                    lab_Message.Text = "Attention la télécommande ID_" + MyMessageIR3 + " était vide; elle a été supprimée";
                }
                else
                {
                    lab_Message.Text = "Attention the remote ID_" + MyMessageIR3 + " was empty; it was deleted";
                }
            }

            // Selecting the first root raises AfterSelect at level 0 and restores the data panel.
            if (treeView_IR.Nodes.Count != 0)
            {
                treeView_IR.SelectedNode = treeView_IR.Nodes[0];
                treeView_IR.SelectedImageIndex = 0;
                treeView_IR.SelectedNode.Expand();
            }
            panel_Choix_Scen.Visible = false;
            panel_Affichage.Enabled = true;
            panel_commandes.Enabled = true;
            listView_Histo.Enabled = true;

            Form4.G_FlagSauvegarde_Scen_IR = true;
        }

        #endregion  b u t _ R e s e t S c e n _ C l i c k

        #region R A J   L I S T   D E S   R E F E R E N C E S   A J O U T E * S   ( T R E E V I E W)

        /// <summary>
        /// Fills the add panel. listBox_AllRef gets every reference of each XML product with Status
        /// 10 as six characters, padded with zeros or cut to the last six when longer. treeViewRef
        /// gets product roots, each with that product's references as children.
        /// </summary>
        private void RAJ_ListeRef_Tel()
        {
            treeViewRef.Nodes.Clear();
            listBox_AllRef.Items.Clear();


            int NumProduit = XML.XML_Get_nombre_produit();
            int NbRef;
            int cnt;
            string MyMessage9M;
            TreeNode MyRootNode2, RefNode;

            XML.XML_Produit MonProduit;
            MonProduit = new XML.XML_Produit();

            for (int i = 0; i < NumProduit; i++)
            {
                MonProduit = XML.XML_Get_product(i);
                NbRef = MonProduit.nb_Ref_Calberix;
                if (MonProduit.Status == 10)
                {
                    for (int j = 0; j < NbRef; j++)
                    {
                        MyMessage9M = XML.XML_Get_RefCalberix_ByIndex(i, j + 1);
                        MyMessage9M = MyMessage9M.PadLeft(6, '0');
                        if (MyMessage9M.Length > 6)
                        {
                            MyMessage9M = MyMessage9M.Substring(MyMessage9M.Length - 6, 6);
                        }
                        listBox_AllRef.Items.Add(MyMessage9M);
                    }

                    // The search compares root Names with the device model text. A root added
                    // below is named TYPE, which treeViewRef_AfterSelect uses to ignore roots, and
                    // each reference child is named with the model.
                    MyMessage9M = System.Convert.ToString(MonProduit.device_model);

                    for (cnt = 0; cnt < treeViewRef.Nodes.Count; cnt++)
                    {
                        MyRootNode2 = treeViewRef.Nodes[cnt];
                        if (MyRootNode2.Name == MyMessage9M)
                        {
                            break;
                        }
                    }

                    // cnt equals Count only when the loop ran to the end without a match.
                    if (cnt == treeViewRef.Nodes.Count)
                    {
                        MyMessage9M = MonProduit.description;
                        MyRootNode2 = treeViewRef.Nodes.Add(MyMessage9M);
                        MyRootNode2.Name = "TYPE";
                    }
                    else
                    {
                        MyRootNode2 = treeViewRef.Nodes[cnt];
                    }

                    for (int j = 0; j < MonProduit.nb_Ref_Calberix; j++)
                    {
                        MyMessage9M = XML.XML_Get_RefCalberix_ByIndex(i, j + 1);
                        MyMessage9M = MyMessage9M.PadLeft(6, '0'); //  s é c u r i t é   2   0   2
                        RefNode = MyRootNode2.Nodes.Add(MyMessage9M);
                        RefNode.Name = System.Convert.ToString(MonProduit.device_model);
                    }
                }
            }

            // Sorting is switched on after filling, which orders the existing items. The prefix
            // search in textBox_InRef_TextChanged then selects the first match in that order.
            listBox_AllRef.Sorted = true;
            treeViewRef.Refresh();
        }

        #endregion R A J   L I S T   D E S   R E F E R E N C E S   A J O U T E * S   ( T R E E V I E W)

        #region      l i s t B o x _ A l l R e f _ C l i c k

        private void listBox_AllRef_Click(object sender, EventArgs e)
        {
            // Copying the item into the text box raises TextChanged. That runs the prefix search
            // and, for a full six-character reference, selects the reference in treeViewRef.
            textBox_InRef.Text = System.Convert.ToString(listBox_AllRef.SelectedItem);
        }

        #endregion   l i s t B o x _ A l l R e f _ C l i c k

        #region       t e x t B o x _ I n R e f _ T e x t C h a n g e d

        /// <summary>
        /// Live prefix search of the typed reference against listBox_AllRef; an empty text changes
        /// nothing. The first item that starts with the text is selected. Add is enabled and the
        /// red hint label8 hidden only when the text is six characters long, and the matching child
        /// in treeViewRef is then selected, raising its AfterSelect. For example, 12 selects 123456
        /// but leaves Add disabled.
        /// </summary>
        private void textBox_InRef_TextChanged(object sender, EventArgs e)
        {
            if (textBox_InRef.Text.Length != 0)
            {
                string Caracs, Caracs2;


                Caracs = textBox_InRef.Text;

                string[] UnTableau;

                int Cnt;
                for (Cnt = 0; Cnt < listBox_AllRef.Items.Count; Cnt++)
                {
                    Caracs2 = System.Convert.ToString(listBox_AllRef.Items[Cnt]);
                    // Each item is cut to the typed length before the comparison.
                    Caracs2 = Caracs2.Substring(0, textBox_InRef.Text.Length);

                    if (Caracs == Caracs2)
                    {
                        listBox_AllRef.SelectedIndex = Cnt;

                        if (textBox_InRef.Text.Length == 6)
                        {
                            label8.Visible = false;
                            but_Add_Produit.Enabled = true;
                            int cnt;
                            int NumProduit = treeViewRef.Nodes.Count;
                            for (cnt = 0; cnt < NumProduit; cnt++)
                            {
                                TreeNode MyRootNode;
                                MyRootNode = treeViewRef.Nodes[cnt];

                                int nbchild = MyRootNode.Nodes.Count;
                                for (int cnt1 = 0; cnt1 < nbchild; cnt1++)
                                {
                                    TreeNode NodeChild;
                                    NodeChild = MyRootNode.Nodes[cnt1];
                                    Caracs2 = NodeChild.Text;

                                    char[] MySplitter2 = new char[] { ' ' };
                                    UnTableau = Caracs2.Split(MySplitter2);
                                    // Children are compared by their first space-separated word.
                                    // The loop does not stop, so the last matching child ends up
                                    // selected.
                                    if (UnTableau[0] == textBox_InRef.Text)
                                    {
                                        treeViewRef.CollapseAll();
                                        MyRootNode.Expand();
                                        treeViewRef.Focus();
                                        treeViewRef.SelectedNode = NodeChild;
                                        treeViewRef.Refresh();
                                    }


                                }
                            }
                        }
                        else
                        {
                            label8.Visible = true;
                            but_Add_Produit.Enabled = false;
                        }
                        break;

                    }
                }
                // Cnt reaches Count only when no item matched, since a match leaves the loop
                // through break.
                if (Cnt == listBox_AllRef.Items.Count)
                {
                    label8.Visible = true;
                    but_Add_Produit.Enabled = false;
                }
            }
        }

        #endregion    t e x t B o x _ I n R e f _ T e x t C h a n g e d

        #region         t r e e V i e w R e f _ A f t e r S e l e c t

        /// <summary>
        /// Ignores product roots, which are named TYPE. For a reference child, it shows the first
        /// word of the text, padded to six characters, in lab_RefChoisie. When the parent's label
        /// equals an XML product description, it enables Add, copies the reference into
        /// textBox_InRef (running the prefix search) and loads the reference's picture.
        /// </summary>
        private void treeViewRef_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode MyRootNode;
            TreeNode selectedNode = treeViewRef.SelectedNode;

            if (selectedNode.Name != "TYPE")
            {
                string MyMessage;
                string[] UnTableau;

                MyMessage = selectedNode.Text;


                char[] MySplitter2 = new char[] { ' ' };
                UnTableau = MyMessage.Split(MySplitter2);

                MyMessage = UnTableau[0];

                MyMessage = MyMessage.PadLeft(6, '0');

                lab_RefChoisie.Text = MyMessage;

                MyRootNode = selectedNode.Parent;

                int NumProduit;
                NumProduit = XML.XML_Get_nombre_produit();

                XML.XML_Produit MonProduit;
                MonProduit = new XML.XML_Produit();

                int cnt1;

                for (cnt1 = 0; cnt1 < NumProduit; cnt1++)
                {
                    MonProduit = XML.XML_Get_product(cnt1);
                    if (MyRootNode.Text == MonProduit.description)
                    {
                        but_Add_Produit.Enabled = true;
                        textBox_InRef.Text = lab_RefChoisie.Text;
                        label8.Visible = false;
                        pictureBox2.Image = PlugInSubs.FindImage(lab_RefChoisie.Text);
                        break;
                    }
                }
            }
        }

        #endregion     t r e e V i e w R e f _ A f t e r S e l e c t

        #region    b u t _ E s c _ A d d _ P r o d u i t _ C l i c k

        /// <summary>
        /// Leaves the add panel without changes and returns to the data panel of the first remote.
        /// </summary>
        private void but_ESC_Add_Produit_Click(object sender, EventArgs e)
        {
            panel_Data_Tel.Visible = true;
            panel_Choix_Scen.Visible = false;
            panel_Add_Tel.Visible = false;
            panel_Affichage.Enabled = true;
            panel_commandes.Enabled = true;
            listView_Histo.Enabled = true;

            if (treeView_IR.Nodes.Count != 0)
            {
                treeView_IR.SelectedNode = treeView_IR.Nodes[0];
                treeView_IR.Focus();
            }
        }

        #endregion  b u t _ E s c _ A d d _ P r o d u i t _ C l i c k

        #region   b u t _ A d d _ P r o d u i t _ C l i c k

        /// <summary>
        /// Asks for the new remote's ID with Form_Input_ID, then appends one table entry for it on
        /// key 1. The kind is taken from the product whose description equals the selected
        /// reference's parent label. Model 9001 gives an output remote with scene 1; any other
        /// model gives a local remote stored at the offset value, which RaJ_TreeViewIR shows as
        /// Scen_01.
        /// </summary>
        private void but_Add_Produit_Click(object sender, EventArgs e)
        {
            string MyMessage;

            // m o d i f   v 2 _ 0 _ 0
            MyForm_InputID = new Form_Input_ID("0", true, 5);
            MyForm_InputID.ShowDialog(this);
            MyForm_InputID.Dispose();

            // The answer is read from a static field after the dialog is disposed. The text ESCAPE
            // makes this method skip the table change but still rebuild the view.
            string MyMessage2 = Form_Input_ID.RetourID;

            int NumProduit;
            XML.XML_Produit MonProduit;
            MonProduit = new XML.XML_Produit();

            MyMessage = treeViewRef.SelectedNode.Parent.Text;

            // If no description matches, MonProduit keeps the last product read by the loop.
            for (NumProduit = 0; NumProduit < XML.XML_Get_nombre_produit(); NumProduit++)
            {
                MonProduit = XML.XML_Get_product(NumProduit);
                if (MyMessage == MonProduit.description)
                {
                    break;
                }
            }

            if (MyMessage2 != "ESCAPE")
            {
                // The ID text is parsed as hex, so an entry of 0AB12 stores 0xAB12.
                Form4.Table_Scene_IR[G_int_NbScenIR].ID = System.Convert.ToUInt32(MyMessage2, 16);

                if (MonProduit.device_model == 9001)
                {
                    Form4.Table_Scene_IR[G_int_NbScenIR].num_scene = 1;
                }
                else
                {
                    Form4.Table_Scene_IR[G_int_NbScenIR].num_scene = G_Const_Int_Offset;
                }

                Form4.Table_Scene_IR[G_int_NbScenIR].num_touche = 1;
                G_int_NbScenIR++;

                Affiche_Nb_ScenIR();

                if (Form4.G_Language == "F")
                {
                    MyMessage = "Télécommande ID_" + MyMessage2 + " ajoutée";
                }
                else
                {
                    MyMessage = "Remote ID_" + MyMessage2 + " added";
                }

                PlugInSubs.Add_Histo(MyMessage, listView_Histo);

                if (Form4.G_Language == "F")
                {
                    MyMessage = "Scénario 00 ajouté à ID_" + MyMessage2 + "(Canal 1)";
                }
                else
                {
                    MyMessage = "Scene 00 added to ID_" + MyMessage2 + "(Channel 1)";
                }

                PlugInSubs.Add_Histo(MyMessage, listView_Histo);
            }

            panel_Data_Tel.Visible = true;
            panel_Choix_Scen.Visible = false;
            panel_Add_Tel.Visible = false;
            panel_Affichage.Enabled = true;
            panel_commandes.Enabled = true;
            listView_Histo.Enabled = true;

            // After the rebuild, the new remote is found by comparing the last five characters of
            // each root label with the entered text, and it is then selected and expanded.
            RaJ_TreeViewIR();

            treeView_IR.CollapseAll();
            for (int cnt1 = 0; cnt1 < treeView_IR.Nodes.Count; cnt1++)
            {
                MyMessage = treeView_IR.Nodes[cnt1].Text;

                MyMessage = MyMessage.Substring(MyMessage.Length - 5, 5);

                if (MyMessage == MyMessage2)
                {
                    treeView_IR.SelectedNode = treeView_IR.Nodes[cnt1];
                    treeView_IR.SelectedNode.Expand();
                }
            }
            treeView_IR.Focus();
        }

        #endregion  b u t _ A d d _ P r o d u i t _ C l i c k

        #region   A f f i c h e _ N b _ S c e n I R

        /// <summary>
        /// Shows the entry count as two digits over 16, such as 07/16. The background turns yellow
        /// at exactly 16 and red above 16.
        /// </summary>
        private void Affiche_Nb_ScenIR()
        {
            string scen_nb;

            scen_nb = System.Convert.ToString(G_int_NbScenIR);
            scen_nb = scen_nb.PadLeft(2, '0');
            scen_nb = scen_nb + "/16";
            lab_CptScen.Text = scen_nb;
            if (G_int_NbScenIR == 16)
            {
                lab_CptScen.BackColor = System.Drawing.Color.Yellow;
            }
            else
            {
                if (G_int_NbScenIR > 16)
                {
                    lab_CptScen.BackColor = System.Drawing.Color.Red;
                }
                else
                {
                    lab_CptScen.BackColor = System.Drawing.Color.White;
                }
            }
        }

        #endregion  A f f i c h e _ N b _ S c e n I R

        #region    b u t _ M o d i f _ I d _ T e l _ C l i c k

        private void but_Modif_Id_Tel_Click(object sender, EventArgs e)
        {
            Mode_ChmtID_Telecommande();
        }

        #endregion  b u t _ M o d i f _ I d _ T e l _ C l i c k

        #region  t r e e V i e w _ I R _ M o u s e U p

        /// <summary>
        /// On a right click, the context menu is rebuilt from the current button texts plus a Close
        /// item. A click on a channel line moves the selection to its remote first, because the
        /// delete and change-ID actions read the ID from the selected root's label.
        /// </summary>
        private void treeView_IR_MouseUp(object sender, MouseEventArgs e)
        {
            Point p = new Point(e.X, e.Y);
            TreeNode aNode = treeView_IR.GetNodeAt(p);

            if (aNode != null)
            {
                if (e.Button == MouseButtons.Right)
                {

                    if (aNode.Level != 0) aNode = aNode.Parent; // pour être sûr de la sélection (é t i q u e t = 0)

                    treeView_IR.SelectedNode = aNode;

                    contextMenuStrip_ScenarioIR.Items.Clear();
                    contextMenuStrip_ScenarioIR.Items.Add(this.but_Add_Tel_SCS.Text);
                    contextMenuStrip_ScenarioIR.Items.Add(this.but_Eff_Tel.Text);
                    contextMenuStrip_ScenarioIR.Items.Add(this.but_Modif_Id_Tel.Text);


                    if (Form4.G_Language == "F")
                    {
                        contextMenuStrip_ScenarioIR.Items.Add("Fermer");
                    }
                    else
                    {
                        contextMenuStrip_ScenarioIR.Items.Add("Close"); ;
                    }
                    // The Names act as keys for contextMenuStrip_ScenarioIR_ItemClicked. CLS has
                    // no case there, so choosing it only closes the menu.
                    contextMenuStrip_ScenarioIR.Items[0].Name = "ADD";
                    contextMenuStrip_ScenarioIR.Items[1].Name = "DEL";
                    contextMenuStrip_ScenarioIR.Items[2].Name = "ID";
                    contextMenuStrip_ScenarioIR.Items[3].Name = "CLS";

                    contextMenuStrip_ScenarioIR.Show(this.treeView_IR, p);


                }
            }
        }

        #endregion  t r e e V i e w _ I R _ M o u s e U p

        #region   c o n t e x t M e n u S t r i p _ S c e n a r i o I R _ I t e m C l i c k e d

        private void contextMenuStrip_ScenarioIR_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

            switch (e.ClickedItem.Name)
            {

                case "ADD":
                    Mode_Add_Telecommande();
                    break;

                case "DEL":
                    Mode_Del_Telecommande();
                    break;

                case "ID":
                    Mode_ChmtID_Telecommande();
                    break;

            }
        }

        #endregion  c o n t e x t M e n u S t r i p _ S c e n a r i o I R _ I t e m C l i c k e d

        #region     M o d e _ A d d _ T e l e c o m m a n d e

        /// <summary>
        /// Opens the add panel when fewer than 16 entries are used and disables the rest of the
        /// form; otherwise it shows a warning in lab_Message. The save flag is raised here already,
        /// before the add panel is validated or escaped.
        /// </summary>
        private void Mode_Add_Telecommande()
        {
            if (G_int_NbScenIR < 16)
            {
                lab_Message.Text = "";
                panel_Data_Tel.Visible = false;
                panel_Choix_Scen.Visible = false;
                panel_Add_Tel.Visible = true;
                panel_Affichage.Enabled = false;
                panel_commandes.Enabled = false;
                listView_Histo.Enabled = false;
                Form4.G_FlagSauvegarde_Scen_IR = true;
            }
            else
            {
                if (Form4.G_Language == "F")
                {
                    lab_Message.Text = "Attention, la limite de configuration est atteinte";
                }
                else
                {
                    lab_Message.Text = "Warning, the limit of the configuration is reached";
                }
            }
        }

        #endregion  M o d e _ A d d _ T e l e c o m m a n d e

        #region    M o d e _ D e l _ T e l e c o m m a n d e

        /// <summary>
        /// Deletes the selected remote. The button is disabled on channel lines and the context
        /// menu moves the selection to the root, so a root is selected here and its last five hex
        /// digits give the ID. Matching entries are cleared, the table is packed, slot 15 is
        /// cleared and the tree rebuilt.
        /// </summary>
        private void Mode_Del_Telecommande()
        {
            Form4.G_FlagSauvegarde_Scen_IR = true;

            string MyMessageIR, MyMessageIR3;
            string Mesg;

            // Recupération de la reference du BP

            MyMessageIR = treeView_IR.SelectedNode.Text;

            MyMessageIR = MyMessageIR.Substring(treeView_IR.SelectedNode.Text.Length - 5, 5);

            MyMessageIR3 = MyMessageIR;

            UInt32 ID_BP = System.Convert.ToUInt32(MyMessageIR, 16);

            // All 16 slots are scanned and every match is cleared, lowering the count once per
            // entry, because a remote holds one entry per assigned key.
            for (int cnt = 0; cnt < 16; cnt++)
            {
                if (Form4.Table_Scene_IR[cnt].ID == ID_BP)
                {
                    Form4.Table_Scene_IR[cnt].ID = 0;
                    Form4.Table_Scene_IR[cnt].num_scene = 0;
                    Form4.Table_Scene_IR[cnt].num_touche = 0;
                    G_int_NbScenIR--;
                }
            }

            /// R E A R R A N G E M E N T   D E S   T E L E C O M M A N D E S   S I   D E L E T E   D O N N E S

            if (G_int_NbScenIR != 0)
            {
                int Change;
                Change = 1;
                while (Change == 1)
                {
                    Change = 0;
                    for (int cnt = 0; cnt < 15; cnt++)
                    {
                        if (Form4.Table_Scene_IR[cnt].ID == 0 & Form4.Table_Scene_IR[cnt + 1].ID != 0)
                        {
                            Form4.Table_Scene_IR[cnt].ID = Form4.Table_Scene_IR[cnt + 1].ID;
                            Form4.Table_Scene_IR[cnt].num_scene = Form4.Table_Scene_IR[cnt + 1].num_scene;
                            Form4.Table_Scene_IR[cnt].num_touche = Form4.Table_Scene_IR[cnt + 1].num_touche;
                            Form4.Table_Scene_IR[cnt + 1].ID = 0;
                            Form4.Table_Scene_IR[cnt + 1].num_scene = 0;
                            Form4.Table_Scene_IR[cnt + 1].num_touche = 0;
                            Change = 1;
                        }
                    }
                }
            }
            Form4.Table_Scene_IR[15].ID = 0;
            Form4.Table_Scene_IR[15].num_scene = 0;
            Form4.Table_Scene_IR[15].num_touche = 0;

            RaJ_TreeViewIR();

            // RaJ_TreeViewIR refreshes the counter only while it counts entries, so with no remote
            // left the label is refreshed here to show 00/16.
            if (treeView_IR.Nodes.Count != 0)
            {
                treeView_IR.SelectedNode = treeView_IR.Nodes[0];
            }
            else
            {
                Affiche_Nb_ScenIR();
            }

            if (Form4.G_Language == "F")
            {
                Mesg = "Télécommande ID_" + MyMessageIR3 + " effacée";
            }
            else
            {
                Mesg = "Remote ID_" + MyMessageIR3 + " deleted";
            }

            PlugInSubs.Add_Histo(Mesg, listView_Histo);
        }

        #endregion  M o d e _ D e l _ T e l e c o m m a n d e

        #region    M o d e _ C h m t I D _ T e l e c o m m a n d e

        /// <summary>
        /// Replaces a remote's ID in every entry that carries it. The dialog starts with the
        /// current five-digit ID, and ESCAPE leaves the table unchanged. Each replaced entry adds
        /// one history line, and the tree is rebuilt in both cases.
        /// </summary>
        private void Mode_ChmtID_Telecommande()
        {
            int selected = treeView_IR.SelectedNode.Index;

            lab_Message.Text = "";
            string Ref;

            Ref = treeView_IR.SelectedNode.Text;

            Ref = Ref.Substring(treeView_IR.SelectedNode.Text.Length - 5, 5);

            // m o d i f   v 2 _ 0 _ 0
            MyForm_InputID = new Form_Input_ID(Ref, true, 5);
            MyForm_InputID.ShowDialog(this);
            MyForm_InputID.Dispose();

            string MyMessage = Form_Input_ID.RetourID;
            string Mesg;

            if (MyMessage != "ESCAPE")
            {
                for (int cnt = 0; cnt < 16; cnt++)
                {
                    // Each of the 16 slots is compared with the old ID parsed from the label text.
                    if (Form4.Table_Scene_IR[cnt].ID == System.Convert.ToUInt32(Ref, 16))
                    {
                        Form4.Table_Scene_IR[cnt].ID = System.Convert.ToUInt32(MyMessage, 16);

                        if (Form4.G_Language == "F")
                        {
                            Mesg = "Télécommande ID_" + Ref + " changé par ID_" + MyMessage;
                        }
                        else
                        {
                            Mesg = "Remote ID_" + Ref + " changed by ID_" + MyMessage;
                        }
                        PlugInSubs.Add_Histo(Mesg, listView_Histo);
                    }
                }
                Form4.G_FlagSauvegarde_Scen_IR = true;
            }

            RaJ_TreeViewIR();

            // The root at the previous position is selected again after the rebuild and expanded.
            treeView_IR.SelectedNode = treeView_IR.Nodes[selected];
            treeView_IR.SelectedImageIndex = 0;
            treeView_IR.SelectedNode.Expand();
        }

        #endregion  M o d e _ C h m t I D _ T e l e c o m m a n d e
    }   // f i n   c l a s s   E d i t i o n S c e n a r i o F o r m
}  // f i n   N a m e   S p a c
