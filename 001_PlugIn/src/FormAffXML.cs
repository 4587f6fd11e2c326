/*
 * Shows the data loaded by the XML class as a browsable tree beside a set of detail panels. At
 * construction the tree is built once from the XML accessors. It nests products, then key objects,
 * then each key object's mandatory parameters, dependent parameters and com objects, then
 * parameter values, and, for mandatory parameters of non-zero type, the dependent parameter
 * numbers of each value. Each node's Name holds only its index within its parent's list, and its
 * text starts with a two-letter kind tag. On selection the handler walks up the parents to recover
 * every index and refills the panels from the top level down, each refill first clearing the
 * panels below it. Panel headers are silver when empty, pale goldenrod when filled and yellow for
 * the level that was selected.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PlugIn
{
    /// <summary>
    /// The form only reads through the XML accessors; nothing shown here writes back to the data.
    /// </summary>
    public class FormAffXML : System.Windows.Forms.Form
    {
        #region " Code généré par le Concepteur Windows Form "

        /// <summary>
        /// Each node's Name stores the decimal index of its item within its parent's list, and
        /// treeView1_AfterSelect parses these Names back to call the XML accessors.
        /// </summary>
        private System.Windows.Forms.TreeView treeView1;

        #region Code ajouté

        /// <summary>
        /// labGen1, labGen2 and labGen3 keep the caption text loaded from resources, and the
        /// constructor appends the general version, author and date after that text.
        /// </summary>
        private System.Windows.Forms.Label labGen1;
        private System.Windows.Forms.Label labGen2;
        private System.Windows.Forms.Label labGen3;
        private System.Windows.Forms.Label lab_Prod_Desc;
       
        private System.Windows.Forms.Button butTreeVC;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;

        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        /// <summary>
        /// labGenProd and the other labGen headers of each panel (labGenKO, labGenPO, labGenPD,
        /// labGenVPO, labGenVPD, labGenCO) hold no data; their BackColor shows the panel state set
        /// by the Clear_ and RAJ_ methods.
        /// </summary>
        private Label labGenProd;
        private Label labGen02;
        private Label labGen03;
        private Label lab_Prod_Device;
        private Label lab_Prod_Status;
        private Label labGen04;
        private Label lab_Prod_NbChan;
        private Label labGen05;
        private Label lab_Prod_Version;
        private Label labGen06;
        private Label lab_Prod_NbRef;
        private Label labGen07;
        private Label labGenKO;
        private Label labGen09;
        private Label lab_KO_Desc;
        private Label lab_KO_NonConf;
        private Label labGen10;
        private Label lab_KO_Conf;
        private Label labGen11;
        private Label lab_KO_NbObl;
        private Label labGen12;
        private Label lab_KO_NbDep;
        private Label labGen13;
        private Label lab_KO_NbCO;
        private Label labGen14;
        private Label labGen16;
        private Label lab_OBL_Desc;
        private Label labGenPO;
        private Label lab_OBL_ToV;
        private Label labGen19;
        private Label lab_OBL_FromV;
        private Label labGen18;
        private Label lab_OBL_Num;
        private Label labGen17;
        private Label lab_OBL_GrpAd;
        private Label labGen22;
        private Label lab_OBL_Type;
        private Label labGen21;
        private Label lab_OBL_Vdef;
        private Label lab_OBL_ValDef;
        private Label lab_OBL_Mflag;
        private Label labGen23;
        private Label labGen24;
        private Label lab_OBL_Aide;
        private Label label1;
        private Label lab_DEP_Aide;
        private Label lab_DEP_Mflag;
        private Label label4;
        private Label lab_DEP_GrpAd;
        private Label label7;
        private Label lab_DEP_Type;
        private Label label9;
        private Label lab_DEP_Vdef;
        private Label label11;
        private Label lab_DEP_ToV;
        private Label label13;
        private Label lab_DEP_FromV;
        private Label label15;
        private Label lab_DEP_Num;
        private Label label17;
        private Label label18;
        private Label lab_DEP_Desc;
        private Label labGenPD;
        private Label lab_ValO_Vmax;
        private Label label22;
        private Label lab_ValO_Vmin;
        private Label label24;
        private Label lab_ValO_Vfixe;
        private Label label26;
        private Label label27;
        private Label lab_ValO_Desc;
        private Label labGenVPO;
        private Label lab_ValO_NbDep;
        private Label label31;
        /// <summary>
        /// Filled with the dependent parameter numbers separated by spaces, and only for values of
        /// a mandatory parameter whose type is 1.
        /// </summary>
        private Label lab_ValO_ListeDep;
        private Label lab_ValD_Vmax;
        private Label label3;
        private Label lab_ValD_Vmin;
        private Label label6;
        private Label lab_ValD_Vfixe;
        private Label label10;
        private Label label12;
        private Label lab_ValD_Desc;
        private Label labGenVPD;
        private Label label23;
        private Label lab_ComOb_Name;
        private Label labGenCO;
        private Label lab_ComOb_Datap;
        private Label label2;
        private Label lab_ComOb_Desc;
        private Label label14;
        private Label lab_ComOb_Size;
        private Label label21;
        private Label lab_ComOb_Code;
        private Label label32;

        #endregion

        /// <summary>
        /// InitializeComponent must run first because Creation_TreeView and the label updates below
        /// use the controls it creates.
        /// </summary>
        public FormAffXML()
        {
            InitializeComponent();
            Creation_TreeView();
            String GenVer = XML.XML_Get_VersionGenerale();
            // Appending rather than assigning keeps the resource caption as a prefix in front of
            // the returned value.
            labGen1.Text = labGen1.Text + GenVer;
            String Aut = XML.XML_Get_Author();
            labGen2.Text = labGen2.Text + Aut;
            String Gendate = XML.XML_Get_Date();
            labGen3.Text = labGen3.Text + Gendate;
        }

        /// <summary>
        /// Only the designer's components container is disposed here; base.Dispose takes care of
        /// the controls added to Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Requis par le Concepteur Windows Form
        private System.ComponentModel.IContainer components = null;

        //REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        //Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        //Ne la modifiez pas en utilisant l'éditeur de code.
        private void InitializeComponent()
        {
           

            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAffXML));
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.labGen1 = new System.Windows.Forms.Label();
            this.labGen2 = new System.Windows.Forms.Label();
            this.labGen3 = new System.Windows.Forms.Label();
            this.lab_Prod_Desc = new System.Windows.Forms.Label();
            this.butTreeVC = new System.Windows.Forms.Button();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.labGenProd = new System.Windows.Forms.Label();
            this.labGen02 = new System.Windows.Forms.Label();
            this.labGen03 = new System.Windows.Forms.Label();
            this.lab_Prod_Device = new System.Windows.Forms.Label();
            this.lab_Prod_Status = new System.Windows.Forms.Label();
            this.labGen04 = new System.Windows.Forms.Label();
            this.lab_Prod_NbChan = new System.Windows.Forms.Label();
            this.labGen05 = new System.Windows.Forms.Label();
            this.lab_Prod_Version = new System.Windows.Forms.Label();
            this.labGen06 = new System.Windows.Forms.Label();
            this.lab_Prod_NbRef = new System.Windows.Forms.Label();
            this.labGen07 = new System.Windows.Forms.Label();
            this.labGenKO = new System.Windows.Forms.Label();
            this.labGen09 = new System.Windows.Forms.Label();
            this.lab_KO_Desc = new System.Windows.Forms.Label();
            this.lab_KO_NonConf = new System.Windows.Forms.Label();
            this.labGen10 = new System.Windows.Forms.Label();
            this.lab_KO_Conf = new System.Windows.Forms.Label();
            this.labGen11 = new System.Windows.Forms.Label();
            this.lab_KO_NbObl = new System.Windows.Forms.Label();
            this.labGen12 = new System.Windows.Forms.Label();
            this.lab_KO_NbDep = new System.Windows.Forms.Label();
            this.labGen13 = new System.Windows.Forms.Label();
            this.lab_KO_NbCO = new System.Windows.Forms.Label();
            this.labGen14 = new System.Windows.Forms.Label();
            this.labGen16 = new System.Windows.Forms.Label();
            this.lab_OBL_Desc = new System.Windows.Forms.Label();
            this.labGenPO = new System.Windows.Forms.Label();
            this.lab_OBL_ToV = new System.Windows.Forms.Label();
            this.labGen19 = new System.Windows.Forms.Label();
            this.lab_OBL_FromV = new System.Windows.Forms.Label();
            this.labGen18 = new System.Windows.Forms.Label();
            this.lab_OBL_Num = new System.Windows.Forms.Label();
            this.labGen17 = new System.Windows.Forms.Label();
            this.lab_OBL_GrpAd = new System.Windows.Forms.Label();
            this.labGen22 = new System.Windows.Forms.Label();
            this.lab_OBL_Type = new System.Windows.Forms.Label();
            this.labGen21 = new System.Windows.Forms.Label();
            this.lab_OBL_Vdef = new System.Windows.Forms.Label();
            this.lab_OBL_ValDef = new System.Windows.Forms.Label();
            this.lab_OBL_Mflag = new System.Windows.Forms.Label();
            this.labGen23 = new System.Windows.Forms.Label();
            this.labGen24 = new System.Windows.Forms.Label();
            this.lab_OBL_Aide = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lab_DEP_Aide = new System.Windows.Forms.Label();
            this.lab_DEP_Mflag = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lab_DEP_GrpAd = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lab_DEP_Type = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lab_DEP_Vdef = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lab_DEP_ToV = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lab_DEP_FromV = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.lab_DEP_Num = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.lab_DEP_Desc = new System.Windows.Forms.Label();
            this.labGenPD = new System.Windows.Forms.Label();
            this.lab_ValO_Vmax = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.lab_ValO_Vmin = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.lab_ValO_Vfixe = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.lab_ValO_Desc = new System.Windows.Forms.Label();
            this.labGenVPO = new System.Windows.Forms.Label();
            this.lab_ValO_NbDep = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.lab_ValO_ListeDep = new System.Windows.Forms.Label();
            this.lab_ValD_Vmax = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lab_ValD_Vmin = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lab_ValD_Vfixe = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lab_ValD_Desc = new System.Windows.Forms.Label();
            this.labGenVPD = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.lab_ComOb_Name = new System.Windows.Forms.Label();
            this.labGenCO = new System.Windows.Forms.Label();
            this.lab_ComOb_Datap = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lab_ComOb_Desc = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lab_ComOb_Size = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.lab_ComOb_Code = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            resources.ApplyResources(this.treeView1, "treeView1");
            this.treeView1.Name = "treeView1";
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // labGen1
            // 
            this.labGen1.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labGen1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.labGen1, "labGen1");
            this.labGen1.Name = "labGen1";
            // 
            // labGen2
            // 
            this.labGen2.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labGen2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.labGen2, "labGen2");
            this.labGen2.Name = "labGen2";
            // 
            // labGen3
            // 
            this.labGen3.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labGen3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.labGen3, "labGen3");
            this.labGen3.Name = "labGen3";
            // 
            // lab_Prod_Desc
            // 
            this.lab_Prod_Desc.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lab_Prod_Desc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lab_Prod_Desc, "lab_Prod_Desc");
            this.lab_Prod_Desc.Name = "lab_Prod_Desc";
            // 
            // butTreeVC
            // 
            resources.ApplyResources(this.butTreeVC, "butTreeVC");
            this.butTreeVC.Name = "butTreeVC";
            this.butTreeVC.UseVisualStyleBackColor = true;
            this.butTreeVC.Click += new System.EventHandler(this.butTreeVC_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // labGenProd
            // 
            this.labGenProd.BackColor = System.Drawing.Color.Yellow;
            this.labGenProd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.labGenProd, "labGenProd");
            this.labGenProd.Name = "labGenProd";
            // 
            // labGen02
            // 
            this.labGen02.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labGen02.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.labGen02, "labGen02");
            this.labGen02.Name = "labGen02";
            // 
            // labGen03
            // 
            this.labGen03.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labGen03.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.labGen03, "labGen03");
            this.labGen03.Name = "labGen03";
            // 
            // lab_Prod_Device
            // 
            this.lab_Prod_Device.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lab_Prod_Device.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lab_Prod_Device, "lab_Prod_Device");
            this.lab_Prod_Device.Name = "lab_Prod_Device";
            // 
            // lab_Prod_Status
            // 
            this.lab_Prod_Status.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lab_Prod_Status.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lab_Prod_Status, "lab_Prod_Status");
            this.lab_Prod_Status.Name = "lab_Prod_Status";
            // 
            // labGen04
            // 
            this.labGen04.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labGen04.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.labGen04, "labGen04");
            this.labGen04.Name = "labGen04";
            // 
            // lab_Prod_NbChan
            // 
            this.lab_Prod_NbChan.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lab_Prod_NbChan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lab_Prod_NbChan, "lab_Prod_NbChan");
            this.lab_Prod_NbChan.Name = "lab_Prod_NbChan";
            // 
            // labGen05
            // 
            this.labGen05.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labGen05.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.labGen05, "labGen05");
            this.labGen05.Name = "labGen05";
            // 
            // lab_Prod_Version
            // 
            this.lab_Prod_Version.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lab_Prod_Version.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lab_Prod_Version, "lab_Prod_Version");
            this.lab_Prod_Version.Name = "lab_Prod_Version";
            // 
            // labGen06
            // 
            this.labGen06.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labGen06.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.labGen06, "labGen06");
            this.labGen06.Name = "labGen06";
            // 
            // lab_Prod_NbRef
            // 
            this.lab_Prod_NbRef.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lab_Prod_NbRef.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lab_Prod_NbRef, "lab_Prod_NbRef");
            this.lab_Prod_NbRef.Name = "lab_Prod_NbRef";
            // 
            // labGen07
            // 
            this.labGen07.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labGen07.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.labGen07, "labGen07");
            this.labGen07.Name = "labGen07";
            // 
            // labGenKO
            // 
            this.labGenKO.BackColor = System.Drawing.Color.Yellow;
            this.labGenKO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.labGenKO, "labGenKO");
            this.labGenKO.Name = "labGenKO";
            // 
            // labGen09
            // 
            this.labGen09.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labGen09.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.labGen09, "labGen09");
            this.labGen09.Name = "labGen09";
            // 
            // lab_KO_Desc
            // 
            this.lab_KO_Desc.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lab_KO_Desc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lab_KO_Desc, "lab_KO_Desc");
            this.lab_KO_Desc.Name = "lab_KO_Desc";
            // 
            // lab_KO_NonConf
            // 
            this.lab_KO_NonConf.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lab_KO_NonConf.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lab_KO_NonConf, "lab_KO_NonConf");
            this.lab_KO_NonConf.Name = "lab_KO_NonConf";
            // 
            // labGen10
            // 
            this.labGen10.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labGen10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.labGen10, "labGen10");
            this.labGen10.Name = "labGen10";
            // 
            // lab_KO_Conf
            // 
            this.lab_KO_Conf.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lab_KO_Conf.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lab_KO_Conf, "lab_KO_Conf");
            this.lab_KO_Conf.Name = "lab_KO_Conf";
            // 
            // labGen11
            // 
            this.labGen11.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labGen11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.labGen11, "labGen11");
            this.labGen11.Name = "labGen11";
            // 
            // lab_KO_NbObl
            // 
            this.lab_KO_NbObl.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lab_KO_NbObl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lab_KO_NbObl, "lab_KO_NbObl");
            this.lab_KO_NbObl.Name = "lab_KO_NbObl";
            // 
            // labGen12
            // 
            this.labGen12.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labGen12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.labGen12, "labGen12");
            this.labGen12.Name = "labGen12";
            // 
            // lab_KO_NbDep
            // 
            this.lab_KO_NbDep.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lab_KO_NbDep.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lab_KO_NbDep, "lab_KO_NbDep");
            this.lab_KO_NbDep.Name = "lab_KO_NbDep";
            // 
            // labGen13
            // 
            this.labGen13.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labGen13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.labGen13, "labGen13");
            this.labGen13.Name = "labGen13";
            // 
            // lab_KO_NbCO
            // 
            this.lab_KO_NbCO.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lab_KO_NbCO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lab_KO_NbCO, "lab_KO_NbCO");
            this.lab_KO_NbCO.Name = "lab_KO_NbCO";
            // 
            // labGen14
            // 
            this.labGen14.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labGen14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.labGen14, "labGen14");
            this.labGen14.Name = "labGen14";
            // 
            // labGen16
            // 
            this.labGen16.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labGen16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.labGen16, "labGen16");
            this.labGen16.Name = "labGen16";
            // 
            // lab_OBL_Desc
            // 
            this.lab_OBL_Desc.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lab_OBL_Desc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lab_OBL_Desc, "lab_OBL_Desc");
            this.lab_OBL_Desc.Name = "lab_OBL_Desc";
            // 
            // labGenPO
            // 
            this.labGenPO.BackColor = System.Drawing.Color.Yellow;
            this.labGenPO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.labGenPO, "labGenPO");
            this.labGenPO.Name = "labGenPO";
            // 
            // lab_OBL_ToV
            // 
            this.lab_OBL_ToV.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lab_OBL_ToV.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lab_OBL_ToV, "lab_OBL_ToV");
            this.lab_OBL_ToV.Name = "lab_OBL_ToV";
            // 
            // labGen19
            // 
            this.labGen19.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labGen19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.labGen19, "labGen19");
            this.labGen19.Name = "labGen19";
            // 
            // lab_OBL_FromV
            // 
            this.lab_OBL_FromV.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lab_OBL_FromV.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lab_OBL_FromV, "lab_OBL_FromV");
            this.lab_OBL_FromV.Name = "lab_OBL_FromV";
            // 
            // labGen18
            // 
            this.labGen18.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labGen18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.labGen18, "labGen18");
            this.labGen18.Name = "labGen18";
            // 
            // lab_OBL_Num
            // 
            this.lab_OBL_Num.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lab_OBL_Num.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lab_OBL_Num, "lab_OBL_Num");
            this.lab_OBL_Num.Name = "lab_OBL_Num";
            // 
            // labGen17
            // 
            this.labGen17.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labGen17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.labGen17, "labGen17");
            this.labGen17.Name = "labGen17";
            // 
            // lab_OBL_GrpAd
            // 
            this.lab_OBL_GrpAd.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lab_OBL_GrpAd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lab_OBL_GrpAd, "lab_OBL_GrpAd");
            this.lab_OBL_GrpAd.Name = "lab_OBL_GrpAd";
            // 
            // labGen22
            // 
            this.labGen22.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labGen22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.labGen22, "labGen22");
            this.labGen22.Name = "labGen22";
            // 
            // lab_OBL_Type
            // 
            this.lab_OBL_Type.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lab_OBL_Type.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lab_OBL_Type, "lab_OBL_Type");
            this.lab_OBL_Type.Name = "lab_OBL_Type";
            // 
            // labGen21
            // 
            this.labGen21.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labGen21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.labGen21, "labGen21");
            this.labGen21.Name = "labGen21";
            // 
            // lab_OBL_Vdef
            // 
            this.lab_OBL_Vdef.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lab_OBL_Vdef.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lab_OBL_Vdef, "lab_OBL_Vdef");
            this.lab_OBL_Vdef.Name = "lab_OBL_Vdef";
            // 
            // lab_OBL_ValDef
            // 
            this.lab_OBL_ValDef.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lab_OBL_ValDef.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lab_OBL_ValDef, "lab_OBL_ValDef");
            this.lab_OBL_ValDef.Name = "lab_OBL_ValDef";
            // 
            // lab_OBL_Mflag
            // 
            this.lab_OBL_Mflag.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lab_OBL_Mflag.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lab_OBL_Mflag, "lab_OBL_Mflag");
            this.lab_OBL_Mflag.Name = "lab_OBL_Mflag";
            // 
            // labGen23
            // 
            this.labGen23.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labGen23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.labGen23, "labGen23");
            this.labGen23.Name = "labGen23";
            // 
            // labGen24
            // 
            this.labGen24.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labGen24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.labGen24, "labGen24");
            this.labGen24.Name = "labGen24";
            // 
            // lab_OBL_Aide
            // 
            this.lab_OBL_Aide.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lab_OBL_Aide.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lab_OBL_Aide, "lab_OBL_Aide");
            this.lab_OBL_Aide.Name = "lab_OBL_Aide";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lab_DEP_Aide
            // 
            this.lab_DEP_Aide.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lab_DEP_Aide.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lab_DEP_Aide, "lab_DEP_Aide");
            this.lab_DEP_Aide.Name = "lab_DEP_Aide";
            // 
            // lab_DEP_Mflag
            // 
            this.lab_DEP_Mflag.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lab_DEP_Mflag.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lab_DEP_Mflag, "lab_DEP_Mflag");
            this.lab_DEP_Mflag.Name = "lab_DEP_Mflag";
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // lab_DEP_GrpAd
            // 
            this.lab_DEP_GrpAd.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lab_DEP_GrpAd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lab_DEP_GrpAd, "lab_DEP_GrpAd");
            this.lab_DEP_GrpAd.Name = "lab_DEP_GrpAd";
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // lab_DEP_Type
            // 
            this.lab_DEP_Type.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lab_DEP_Type.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lab_DEP_Type, "lab_DEP_Type");
            this.lab_DEP_Type.Name = "lab_DEP_Type";
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // lab_DEP_Vdef
            // 
            this.lab_DEP_Vdef.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lab_DEP_Vdef.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lab_DEP_Vdef, "lab_DEP_Vdef");
            this.lab_DEP_Vdef.Name = "lab_DEP_Vdef";
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // lab_DEP_ToV
            // 
            this.lab_DEP_ToV.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lab_DEP_ToV.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lab_DEP_ToV, "lab_DEP_ToV");
            this.lab_DEP_ToV.Name = "lab_DEP_ToV";
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // lab_DEP_FromV
            // 
            this.lab_DEP_FromV.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lab_DEP_FromV.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lab_DEP_FromV, "lab_DEP_FromV");
            this.lab_DEP_FromV.Name = "lab_DEP_FromV";
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // lab_DEP_Num
            // 
            this.lab_DEP_Num.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lab_DEP_Num.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lab_DEP_Num, "lab_DEP_Num");
            this.lab_DEP_Num.Name = "lab_DEP_Num";
            // 
            // label17
            // 
            this.label17.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label18
            // 
            this.label18.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // lab_DEP_Desc
            // 
            this.lab_DEP_Desc.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lab_DEP_Desc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lab_DEP_Desc, "lab_DEP_Desc");
            this.lab_DEP_Desc.Name = "lab_DEP_Desc";
            // 
            // labGenPD
            // 
            this.labGenPD.BackColor = System.Drawing.Color.Yellow;
            this.labGenPD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.labGenPD, "labGenPD");
            this.labGenPD.Name = "labGenPD";
            // 
            // lab_ValO_Vmax
            // 
            this.lab_ValO_Vmax.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lab_ValO_Vmax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lab_ValO_Vmax, "lab_ValO_Vmax");
            this.lab_ValO_Vmax.Name = "lab_ValO_Vmax";
            // 
            // label22
            // 
            this.label22.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // lab_ValO_Vmin
            // 
            this.lab_ValO_Vmin.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lab_ValO_Vmin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lab_ValO_Vmin, "lab_ValO_Vmin");
            this.lab_ValO_Vmin.Name = "lab_ValO_Vmin";
            // 
            // label24
            // 
            this.label24.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // lab_ValO_Vfixe
            // 
            this.lab_ValO_Vfixe.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lab_ValO_Vfixe.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lab_ValO_Vfixe, "lab_ValO_Vfixe");
            this.lab_ValO_Vfixe.Name = "lab_ValO_Vfixe";
            // 
            // label26
            // 
            this.label26.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label26.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // label27
            // 
            this.label27.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label27.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // lab_ValO_Desc
            // 
            this.lab_ValO_Desc.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lab_ValO_Desc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lab_ValO_Desc, "lab_ValO_Desc");
            this.lab_ValO_Desc.Name = "lab_ValO_Desc";
            // 
            // labGenVPO
            // 
            this.labGenVPO.BackColor = System.Drawing.Color.Yellow;
            this.labGenVPO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.labGenVPO, "labGenVPO");
            this.labGenVPO.Name = "labGenVPO";
            // 
            // lab_ValO_NbDep
            // 
            this.lab_ValO_NbDep.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lab_ValO_NbDep.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lab_ValO_NbDep, "lab_ValO_NbDep");
            this.lab_ValO_NbDep.Name = "lab_ValO_NbDep";
            // 
            // label31
            // 
            this.label31.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label31.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // lab_ValO_ListeDep
            // 
            this.lab_ValO_ListeDep.BackColor = System.Drawing.Color.LightYellow;
            this.lab_ValO_ListeDep.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lab_ValO_ListeDep, "lab_ValO_ListeDep");
            this.lab_ValO_ListeDep.Name = "lab_ValO_ListeDep";
            // 
            // lab_ValD_Vmax
            // 
            this.lab_ValD_Vmax.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lab_ValD_Vmax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lab_ValD_Vmax, "lab_ValD_Vmax");
            this.lab_ValD_Vmax.Name = "lab_ValD_Vmax";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // lab_ValD_Vmin
            // 
            this.lab_ValD_Vmin.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lab_ValD_Vmin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lab_ValD_Vmin, "lab_ValD_Vmin");
            this.lab_ValD_Vmin.Name = "lab_ValD_Vmin";
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // lab_ValD_Vfixe
            // 
            this.lab_ValD_Vfixe.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lab_ValD_Vfixe.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lab_ValD_Vfixe, "lab_ValD_Vfixe");
            this.lab_ValD_Vfixe.Name = "lab_ValD_Vfixe";
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // lab_ValD_Desc
            // 
            this.lab_ValD_Desc.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lab_ValD_Desc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lab_ValD_Desc, "lab_ValD_Desc");
            this.lab_ValD_Desc.Name = "lab_ValD_Desc";
            // 
            // labGenVPD
            // 
            this.labGenVPD.BackColor = System.Drawing.Color.Yellow;
            this.labGenVPD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.labGenVPD, "labGenVPD");
            this.labGenVPD.Name = "labGenVPD";
            // 
            // label23
            // 
            this.label23.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // lab_ComOb_Name
            // 
            this.lab_ComOb_Name.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lab_ComOb_Name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lab_ComOb_Name, "lab_ComOb_Name");
            this.lab_ComOb_Name.Name = "lab_ComOb_Name";
            // 
            // labGenCO
            // 
            this.labGenCO.BackColor = System.Drawing.Color.Silver;
            this.labGenCO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.labGenCO, "labGenCO");
            this.labGenCO.Name = "labGenCO";
            // 
            // lab_ComOb_Datap
            // 
            this.lab_ComOb_Datap.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lab_ComOb_Datap.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lab_ComOb_Datap, "lab_ComOb_Datap");
            this.lab_ComOb_Datap.Name = "lab_ComOb_Datap";
            // 
            // label2
            // 
            this.label2.AllowDrop = true;
            this.label2.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // lab_ComOb_Desc
            // 
            this.lab_ComOb_Desc.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lab_ComOb_Desc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lab_ComOb_Desc, "lab_ComOb_Desc");
            this.lab_ComOb_Desc.Name = "lab_ComOb_Desc";
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // lab_ComOb_Size
            // 
            this.lab_ComOb_Size.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lab_ComOb_Size.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lab_ComOb_Size, "lab_ComOb_Size");
            this.lab_ComOb_Size.Name = "lab_ComOb_Size";
            // 
            // label21
            // 
            this.label21.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // lab_ComOb_Code
            // 
            this.lab_ComOb_Code.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lab_ComOb_Code.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lab_ComOb_Code, "lab_ComOb_Code");
            this.lab_ComOb_Code.Name = "lab_ComOb_Code";
            // 
            // label32
            // 
            this.label32.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label32.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            // 
            // FormAffXML
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ControlBox = false;
            this.Controls.Add(this.lab_ComOb_Datap);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lab_ComOb_Desc);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.lab_ComOb_Size);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.lab_ComOb_Code);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.lab_ComOb_Name);
            this.Controls.Add(this.labGenCO);
            this.Controls.Add(this.lab_ValD_Vmax);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lab_ValD_Vmin);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lab_ValD_Vfixe);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.lab_ValD_Desc);
            this.Controls.Add(this.labGenVPD);
            this.Controls.Add(this.lab_ValO_ListeDep);
            this.Controls.Add(this.lab_ValO_NbDep);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.lab_ValO_Vmax);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.lab_ValO_Vmin);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.lab_ValO_Vfixe);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.lab_ValO_Desc);
            this.Controls.Add(this.labGenVPO);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lab_DEP_Aide);
            this.Controls.Add(this.lab_DEP_Mflag);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lab_DEP_GrpAd);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lab_DEP_Type);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.lab_DEP_Vdef);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.lab_DEP_ToV);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.lab_DEP_FromV);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.lab_DEP_Num);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.lab_DEP_Desc);
            this.Controls.Add(this.labGenPD);
            this.Controls.Add(this.labGen24);
            this.Controls.Add(this.lab_OBL_Aide);
            this.Controls.Add(this.lab_OBL_Mflag);
            this.Controls.Add(this.labGen23);
            this.Controls.Add(this.lab_OBL_GrpAd);
            this.Controls.Add(this.labGen22);
            this.Controls.Add(this.lab_OBL_Type);
            this.Controls.Add(this.labGen21);
            this.Controls.Add(this.lab_OBL_Vdef);
            this.Controls.Add(this.lab_OBL_ValDef);
            this.Controls.Add(this.lab_OBL_ToV);
            this.Controls.Add(this.labGen19);
            this.Controls.Add(this.lab_OBL_FromV);
            this.Controls.Add(this.labGen18);
            this.Controls.Add(this.lab_OBL_Num);
            this.Controls.Add(this.labGen17);
            this.Controls.Add(this.labGen16);
            this.Controls.Add(this.lab_OBL_Desc);
            this.Controls.Add(this.labGenPO);
            this.Controls.Add(this.lab_KO_NbCO);
            this.Controls.Add(this.labGen14);
            this.Controls.Add(this.lab_KO_NbDep);
            this.Controls.Add(this.labGen13);
            this.Controls.Add(this.lab_KO_NbObl);
            this.Controls.Add(this.labGen12);
            this.Controls.Add(this.lab_KO_Conf);
            this.Controls.Add(this.labGen11);
            this.Controls.Add(this.lab_KO_NonConf);
            this.Controls.Add(this.labGen10);
            this.Controls.Add(this.labGen09);
            this.Controls.Add(this.lab_KO_Desc);
            this.Controls.Add(this.labGenKO);
            this.Controls.Add(this.lab_Prod_NbRef);
            this.Controls.Add(this.labGen07);
            this.Controls.Add(this.lab_Prod_Version);
            this.Controls.Add(this.labGen06);
            this.Controls.Add(this.lab_Prod_NbChan);
            this.Controls.Add(this.labGen05);
            this.Controls.Add(this.lab_Prod_Status);
            this.Controls.Add(this.labGen04);
            this.Controls.Add(this.lab_Prod_Device);
            this.Controls.Add(this.labGen03);
            this.Controls.Add(this.labGen02);
            this.Controls.Add(this.labGenProd);
            this.Controls.Add(this.butTreeVC);
            this.Controls.Add(this.labGen3);
            this.Controls.Add(this.labGen2);
            this.Controls.Add(this.lab_Prod_Desc);
            this.Controls.Add(this.labGen1);
            this.Controls.Add(this.treeView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FormAffXML";
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Rebuilds the whole tree through nested loops over the counts returned by XML, with one
        /// accessor call per item. The tree therefore mirrors the data as it stood when the form
        /// was built. Every accessor takes the full index path (product, key object, parameter,
        /// value), so each loop passes all the enclosing loop variables down.
        /// </summary>
        private void Creation_TreeView()
        {
            // These first instances are replaced inside the loops; if the product count is zero
            // the tree stays empty.
            XML.XML_Produit PROD = new XML.XML_Produit();
            XML.XML_Key_Obj KO = new XML.XML_Key_Obj();
            XML.XML_Param PARAM = new XML.XML_Param();
            XML.XML_ComObject CO = new XML.XML_ComObject();
            XML.XML_Param_Valeur PARAM_VAL = new XML.XML_Param_Valeur();

            // Clearing first makes a repeated call replace the nodes instead of adding a second
            // copy.
            this.treeView1.Nodes.Clear();

            TreeNode tnode;
            TreeNode tnodeKO;
            TreeNode tnodePARAM;
            TreeNode tnodeVAL;
            TreeNode tnodeDep;
            String sNode;

            Int32 Nb_produit, Nb_KO, Nb_param, Nb_val, Nb_ComObj;

            Int32 Ip, iKO, Ipara, Ival, NbDep;

            Nb_produit = XML.XML_Get_nombre_produit();
            for (Ip = 0; Ip < Nb_produit; Ip++)
            {
                PROD = XML.XML_Get_product(Ip);
                sNode = Convert.ToString(Ip);
                // PadLeft only widens the index for display: index 3 becomes "03", while 123 stays
                // "123" because PadLeft never truncates.
                sNode = sNode.PadLeft(2, '0');

                String sdevice = Convert.ToString(PROD.device_model);
                sdevice = sdevice.PadLeft(3, '0');
                String snbchan = Convert.ToString(PROD.nb_channel);
                snbchan = snbchan.PadLeft(2, '0');
                // With Ip 3, device_model 7 and nb_channel 4, the text reads "Prod> i03>
                // DeviceModel_007> Status_", then the status, then "> NbChannels_04> " and the
                // description.
                sNode = "Prod> i" + sNode + "> DeviceModel_" + sdevice + "> Status_" + PROD.Status + "> NbChannels_" + snbchan + "> " + PROD.description;

                tnode = this.treeView1.Nodes.Add(sNode);
                // Name keeps the unpadded index ("3", not "03"), and that is the value AfterSelect
                // parses.
                tnode.Name = Convert.ToString(Ip);
                Nb_KO = XML.XML_Get_nombre_KO(Ip);
                for (iKO = 0; iKO < Nb_KO; iKO++)
                {
                    // XML_Get_KO takes the key object index first and the product index second,
                    // the reverse of the other accessors.
                    KO = XML.XML_Get_KO(iKO, Ip);
                    // Key object text is not padded; level 1 holds only key objects, so its text
                    // prefix is never inspected.
                    sNode = "KO> i" + Convert.ToString(iKO) + "> " + KO.KO_Config + "/ " + KO.description;
                    tnodeKO = tnode.Nodes.Add(sNode);
                    tnodeKO.Name = Convert.ToString(iKO);
                    //Obligatoires list
                    Nb_param = XML.XML_Get_nombre_ParamObligatoire(Ip, iKO);
                    // Mandatory parameters are added first, then dependent parameters, then com
                    // objects. The first two text characters (PO, PD, CO) are what AfterSelect
                    // uses to tell them apart, because their Names restart at 0 in each list.
                    for (Ipara = 0; Ipara < Nb_param; Ipara++)
                    {
                        PARAM = XML.XML_Get_Param_Obligatoire(Ip, iKO, Ipara);
                        sNode = Convert.ToString(Ipara);
                        // Mandatory parameter indices are padded to three digits, while dependent
                        // parameter and com object indices are padded to two.
                        sNode = sNode.PadLeft(3, '0');
                        sNode = "PO> i" + sNode + "> N°" + PARAM.numero + "> ValParDefaut" + PARAM.Default_Value + "> " + PARAM.description;
                        tnodePARAM = tnodeKO.Nodes.Add(sNode);
                        // Management_Flag 0 gives black text and any other value gives gray; the
                        // value nodes below copy this color.
                        if(PARAM.Management_Flag == 0)
                        {tnodePARAM.ForeColor = Color.Black;}
                        else
                        {tnodePARAM.ForeColor = Color.Gray;}
                        tnodePARAM.Name = Convert.ToString(Ipara);
                        Nb_val = XML.XML_Get_nombre_Value_ParamOblig(Ip, iKO, Ipara);
                        for (Ival = 0; Ival < Nb_val; Ival++)
                        {
                            PARAM_VAL = XML.XML_Get_Value_Param_Oblig(Ip, iKO, Ipara, Ival);
                            sNode = Convert.ToString(Ival);
                            sNode = sNode.PadLeft(2, '0');
                            sNode = "VA> i" + sNode + "> Val"
                                + Convert.ToString(PARAM_VAL.valeur_fixed).PadLeft(3,'0') 
                                + "> " + PARAM_VAL.description;
                            // Type 0 appends the value's range after the fixed value, for example
                            // "/0<-->255". Any other type instead adds the numbers of the
                            // dependent parameters tied to that value as child nodes.
                            if (PARAM.type == 0)
                            {
                                sNode = sNode + "/" + PARAM_VAL.valeur_min + "<-->" + PARAM_VAL.valeur_max;
                                tnodeVAL = tnodePARAM.Nodes.Add(sNode);
                                tnodeVAL.ForeColor = tnodePARAM.ForeColor;
                            }
                            else
                            {
                                tnodeVAL = tnodePARAM.Nodes.Add(sNode);
                                tnodeVAL.ForeColor = tnodePARAM.ForeColor;
                                NbDep = XML.XML_Get_nombre_DependentParam_for_1_value(Ip, iKO, Ipara, Ival);
                                for (int n = 0; n < NbDep; n++)
                                {
                                    // Each dependent entry becomes a fourth-level node with no
                                    // Name. AfterSelect has no case for level 4, so selecting one
                                    // leaves the panels unchanged.
                                    int Dep_index = XML.XML_Get_DependentParam_by_index(Ip, iKO, Ipara,Ival, n);
                                    sNode = "DepParamNum=" + Convert.ToString(Dep_index);
                                    tnodeDep = tnodeVAL.Nodes.Add(sNode);
                                    tnodeDep.ForeColor = tnodeVAL.ForeColor;
                                }
                            }
                            // Name is set after the if/else because both branches assign tnodeVAL.
                            tnodeVAL.Name = Convert.ToString(Ival);

                        }
                        
                    }
                    //Dependents
                    Nb_param = XML.XML_Get_nombre_ParamDep(Ip, iKO);
                    for (Ipara = 0; Ipara < Nb_param; Ipara++)
                    {
                        PARAM = XML.XML_Get_Param_Dependant(Ip, iKO, Ipara);
                        sNode = Convert.ToString(Ipara);
                        sNode = sNode.PadLeft(2, '0');
                        sNode = "PD> i" + sNode + "> N°" + PARAM.numero + "> ValParDefaut" + PARAM.Default_Value + ">" + PARAM.description;
                        tnodePARAM = tnodeKO.Nodes.Add(sNode);
                        // Dependent parameters use blue shades: RoyalBlue for Management_Flag 0
                        // and DodgerBlue otherwise.
                        if (PARAM.Management_Flag == 0)
                        { tnodePARAM.ForeColor = Color.RoyalBlue; }
                        else
                        { tnodePARAM.ForeColor = Color.DodgerBlue; }
                        tnodePARAM.Name = Convert.ToString(Ipara);
                        Nb_val = XML.XML_Get_nombre_Value_DependentParam(Ip, iKO, Ipara);
                        for (Ival = 0; Ival < Nb_val; Ival++)
                        {
                            PARAM_VAL = XML.XML_Get_Value_Param_Dep(Ip, iKO, Ipara, Ival);
                            sNode = Convert.ToString(Ival);
                            sNode = sNode.PadLeft(2, '0');

                            // Here the description comes before the fixed value and the value is
                            // not padded, unlike the text of mandatory parameter values.
                            sNode = "VA> i" + sNode + ">" + PARAM_VAL.description + ">Val" + PARAM_VAL.valeur_fixed;

                            // Only type 0 adds the range suffix; dependent parameters get no
                            // nested dependent nodes for any type.
                            if (PARAM.type == 0)
                            {
                                sNode = sNode + "/" + PARAM_VAL.valeur_min + "<-->" + PARAM_VAL.valeur_max;
                                tnodeVAL = tnodePARAM.Nodes.Add(sNode);
                                tnodeVAL.ForeColor = tnodePARAM.ForeColor;
                            }
                            else
                            {
                                tnodeVAL = tnodePARAM.Nodes.Add(sNode);
                                tnodeVAL.ForeColor = tnodePARAM.ForeColor;
                            }
                            tnodeVAL.Name = Convert.ToString(Ival);

                        }

                    }
                    //ComObjects
                    Nb_ComObj = XML.Get_nombre_ComObject(Ip, iKO);

                    // Com objects reuse Ipara and tnodePARAM; they are leaves drawn in red, with
                    // no value children.
                    for (Ipara = 0; Ipara < Nb_ComObj; Ipara++)
                    {
                        CO = XML.Get_ComObject(Ip, iKO, Ipara);
                        sNode = Convert.ToString(Ipara);
                        sNode = sNode.PadLeft(2, '0');
                        sNode = "CO> i" + sNode + "> Code" + CO.code + "> Size" + CO.size + "> " + CO.name;
                        tnodePARAM = tnodeKO.Nodes.Add(sNode);
                        tnodePARAM.ForeColor = Color.Red;
                        tnodePARAM.Name = Convert.ToString(Ipara);
                    }

                    // Each key object is expanded after all its children are added, so its
                    // parameter and com object lists are visible.
                    tnodeKO.Expand();
                }


            }

        }

        private void butTreeVE_Click(object sender, System.EventArgs e)
        {
            // Expands every node under the first product only; Nodes[0] requires at least one
            // product node.
            treeView1.Nodes[0].ExpandAll();
        }

        /// <summary>
        /// The form has no control box, so this button is its visible close path.
        /// </summary>
        private void butTreeVC_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void folderBrowserDialog1_HelpRequest(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Empties the com object panel and turns its header silver; it has no lower panel to
        /// clear.
        /// </summary>
        private void Clear_ComObj()
        {
            lab_ComOb_Name.Text = "";
            lab_ComOb_Code.Text = "";
            lab_ComOb_Desc.Text = "";
            lab_ComOb_Datap.Text = "";
            lab_ComOb_Size.Text = "";
            labGenCO.BackColor = Color.Silver;

        }


        private void Clear_ValeurD()
        {
            lab_ValD_Desc.Text = "";
            lab_ValD_Vfixe.Text = "";
            lab_ValD_Vmax.Text = "";
            lab_ValD_Vmin.Text = "";
            labGenVPD.BackColor = Color.Silver;
        }

        /// <summary>
        /// Also empties the dependent list. The dependent count lab_ValO_NbDep is cleared
        /// separately, by Clear_ParamO.
        /// </summary>
        private void Clear_ValeurO()
        {
            lab_ValO_Desc.Text = "";
            lab_ValO_Vfixe.Text = "";
            lab_ValO_Vmax.Text = "";
            lab_ValO_Vmin.Text = "";
            lab_ValO_ListeDep.Text = "";
            labGenVPO.BackColor =Color.Silver;
        }
        /// <summary>
        /// Also clears the value and com object panels, which only make sense under a selected
        /// parameter.
        /// </summary>
        private void Clear_ParamD()
        {
            lab_DEP_Aide.Text = "";
            lab_DEP_Desc.Text = "";
            lab_DEP_FromV.Text = "";
            lab_DEP_GrpAd.Text = "";
            lab_DEP_Mflag.Text = "";
            lab_DEP_Num.Text = "";
            lab_DEP_ToV.Text = "";
            lab_DEP_Type.Text = "";
            lab_DEP_Vdef.Text = "";
            labGenPD.BackColor = Color.Silver;

            Clear_ValeurD();
            Clear_ValeurO();
            Clear_ComObj();
        }

        /// <summary>
        /// Runs the same three lower clears as Clear_ParamD, so when Clear_KO calls both, those
        /// panels are cleared twice in a row.
        /// </summary>
        private void Clear_ParamO()
        {

            lab_OBL_Aide.Text = "";
            lab_OBL_Desc.Text = "";
            lab_OBL_FromV.Text = "";
            lab_OBL_GrpAd.Text = "";
            lab_OBL_Mflag.Text = "";
            lab_OBL_Num.Text = "";
            lab_OBL_ToV.Text = "";
            lab_OBL_Type.Text = "";
            lab_OBL_Vdef.Text = "";
            lab_ValO_NbDep.Text = "";
            labGenPO.BackColor = Color.Silver;
            Clear_ValeurD();
            Clear_ValeurO();
            Clear_ComObj();
        }
        /// <summary>
        /// Clears the key object panel and then, through the two parameter clears, every panel
        /// below it.
        /// </summary>
        private void Clear_KO()
        {

            lab_KO_Conf.Text = "";
            lab_KO_Desc.Text = "";
            lab_KO_NbCO.Text = "";
            lab_KO_NbDep.Text = "";
            lab_KO_NbObl.Text = "";
            lab_KO_NonConf.Text = "";
            labGenKO.BackColor = Color.Silver;
            Clear_ParamD();
            Clear_ParamO();
        }
        /// <summary>
        /// Top of the clear chain: emptying the product panel cascades down through Clear_KO to
        /// every other panel.
        /// </summary>
        private void Clear_Prod()
        {
            lab_Prod_Desc.Text = "";
            lab_Prod_Device.Text = "";
            lab_Prod_NbChan.Text = "";
            lab_Prod_NbRef.Text = "";
            lab_Prod_Status.Text = "";
            lab_Prod_Version.Text = "";
            labGenProd.BackColor = Color.Silver;
            Clear_KO();
        }

        /// <summary>
        /// Fills the product panel from XML_Get_product, then calls Clear_KO so panels left from an
        /// earlier selection do not stay on screen. Callers must therefore fill any lower panel
        /// after this call, not before.
        /// </summary>
        private void RAJ_Prod(Int32 IndexXML)
        {

            XML.XML_Produit MyProduct = new XML.XML_Produit();
            MyProduct = XML.XML_Get_product(IndexXML);


            lab_Prod_Desc.Text = MyProduct.description;
            lab_Prod_Device.Text = Convert.ToString(MyProduct.device_model);
            lab_Prod_NbChan.Text = Convert.ToString(MyProduct.nb_channel);
            lab_Prod_NbRef.Text = Convert.ToString(MyProduct.nb_Ref_Calberix);
            lab_Prod_Status.Text = Convert.ToString(MyProduct.Status);
            lab_Prod_Version.Text = MyProduct.Ver_Soft;
            labGenProd.BackColor = Color.PaleGoldenrod;



            Clear_KO();
        }
        private void RAJ_KO(Int32 IndexXmlProd, Int32 InxXmlKO)
        {
            XML.XML_Key_Obj MyKO = new XML.XML_Key_Obj();
            MyKO = XML.XML_Get_KO(InxXmlKO, IndexXmlProd);

            lab_KO_Conf.Text = Convert.ToString(MyKO.KO_Config);
            lab_KO_Desc.Text = MyKO.description;
            Int32 Nb;

            // The three counts come from the same count accessors that Creation_TreeView loops
            // over, so they match the number of CO, PD and PO children of the selected node.
            Nb = XML.Get_nombre_ComObject(IndexXmlProd, InxXmlKO);
            lab_KO_NbCO.Text = Convert.ToString(Nb);
            Nb = XML.XML_Get_nombre_ParamDep(IndexXmlProd, InxXmlKO);
            lab_KO_NbDep.Text = Convert.ToString(Nb);
            Nb = XML.XML_Get_nombre_ParamObligatoire(IndexXmlProd, InxXmlKO);
            lab_KO_NbObl.Text = Convert.ToString(Nb);
            lab_KO_NonConf.Text = Convert.ToString(MyKO.KO_Non_Config);
            labGenKO.BackColor = Color.PaleGoldenrod;

            // Clears the parameter, value and com object panels; Clear_ComObj is also reached
            // through the first two calls, so the last call repeats it.
            Clear_ParamD();
            Clear_ParamO();
            Clear_ComObj();
        }
        /// <summary>
        /// Fills only the mandatory parameter panel and clears nothing below it, so the value
        /// panels keep the empty state RAJ_KO left them in.
        /// </summary>
        private void Raj_ParamO(Int32 IndexXmlProd, Int32 InxXmlKO, Int32 IntXmlParamO)
        {

            XML.XML_Param MyParam = new XML.XML_Param();
            MyParam = XML.XML_Get_Param_Obligatoire(IndexXmlProd, InxXmlKO, IntXmlParamO);

            lab_OBL_Aide.Text = MyParam.Aide;
            lab_OBL_Desc.Text = MyParam.description;
            lab_OBL_FromV.Text = Convert.ToString(MyParam.FromVersion);
            lab_OBL_GrpAd.Text = Convert.ToString(MyParam.GrpAddrRef);
            lab_OBL_Mflag.Text = Convert.ToString(MyParam.Management_Flag);
            lab_OBL_Num.Text = Convert.ToString(MyParam.numero);            
            lab_OBL_ToV.Text = Convert.ToString(MyParam.ToVersion); 
            lab_OBL_Type.Text = Convert.ToString(MyParam.type);   
            lab_OBL_Vdef.Text = Convert.ToString(MyParam.Default_Value);
            labGenPO.BackColor = Color.PaleGoldenrod;
                        
        }
        /// <summary>
        /// Same as Raj_ParamO but for the dependent parameter panel, read through
        /// XML_Get_Param_Dependant.
        /// </summary>
        private void Raj_ParamD(Int32 IndexXmlProd, Int32 InxXmlKO, Int32 IntXmlParamD)
        {
            XML.XML_Param MyParam = new XML.XML_Param();
            MyParam = XML.XML_Get_Param_Dependant(IndexXmlProd, InxXmlKO, IntXmlParamD);

            lab_DEP_Aide.Text = MyParam.Aide;
            lab_DEP_Desc.Text = MyParam.description;
            lab_DEP_FromV.Text = Convert.ToString(MyParam.FromVersion);
            lab_DEP_GrpAd.Text = Convert.ToString(MyParam.GrpAddrRef);
            lab_DEP_Mflag.Text = Convert.ToString(MyParam.Management_Flag);
            lab_DEP_Num.Text = Convert.ToString(MyParam.numero);
            lab_DEP_ToV.Text = Convert.ToString(MyParam.ToVersion);
            lab_DEP_Type.Text = Convert.ToString(MyParam.type);
            lab_DEP_Vdef.Text = Convert.ToString(MyParam.Default_Value);
            labGenPD.BackColor = Color.PaleGoldenrod;
        }
        /// <summary>
        /// Fills the com object panel; the caller sets the header to yellow afterwards.
        /// </summary>
        private void RAJ_ComObj(Int32 IndexXmlProd, Int32 InxXmlKO, Int32 IntXmlComObj)
        {
            XML.XML_ComObject MyCo = new XML.XML_ComObject();

            MyCo = XML.Get_ComObject(IndexXmlProd, InxXmlKO, IntXmlComObj);

            lab_ComOb_Name.Text = MyCo.name;
            lab_ComOb_Datap.Text = Convert.ToString(MyCo.DataPoint);
            lab_ComOb_Desc.Text = Convert.ToString(MyCo.object_descriptor);
            lab_ComOb_Code.Text = Convert.ToString(MyCo.code);
            lab_ComOb_Size.Text = Convert.ToString(MyCo.size);
            labGenCO.BackColor = Color.PaleGoldenrod;
        }

        /// <summary>
        /// Takes a value record the caller has already fetched, and leaves the header color to the
        /// caller.
        /// </summary>
        private void RAJ_ValeurD(XML.XML_Param_Valeur MyValue)
        {
            lab_ValD_Desc.Text = MyValue.description;
            lab_ValD_Vfixe.Text = Convert.ToString(MyValue.valeur_fixed);
            lab_ValD_Vmax.Text = Convert.ToString(MyValue.valeur_max);
            lab_ValD_Vmin.Text = Convert.ToString(MyValue.valeur_min);
        }
        /// <summary>
        /// Fills the value fields only; the dependent count and list are set by the caller
        /// according to the parameter's type.
        /// </summary>
        private void RAJ_ValeurO(XML.XML_Param_Valeur MyValue)
        {
            lab_ValO_Desc.Text = MyValue.description;
            lab_ValO_Vfixe.Text = Convert.ToString(MyValue.valeur_fixed);
            lab_ValO_Vmax.Text = Convert.ToString(MyValue.valeur_max);
            lab_ValO_Vmin.Text = Convert.ToString(MyValue.valeur_min);

        }

        /// <summary>
        /// The depth of the selected node decides which index path to rebuild: level 0 is a
        /// product, 1 a key object, 2 a parameter or com object, and 3 a parameter value. Each case
        /// walks Parent links to collect the indices from node Names, then refills the panels from
        /// the top down. The order matters because every RAJ_ call clears the panels below it, so a
        /// lower panel filled first would be wiped.
        /// </summary>
        private void treeView1_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            XML.XML_Param MyParam = new XML.XML_Param();
            XML.XML_Param_Valeur MyValue = new XML.XML_Param_Valeur();

            Int32 indexP, indexKO, indexPO;
            TreeNode TV_NodeL1 = new TreeNode();
            TreeNode TV_NodeL2 = new TreeNode();
            TreeNode TV_NodeL3 = new TreeNode();
            String stype;

            int Nb_Dep, i, Dep_Index;
            String Liste_Dep;

            switch (treeView1.SelectedNode.Level)
            {
                case 0:
                    // Names hold the index written by Creation_TreeView; parsing with
                    // Convert.ToInt16 limits such indices to 0 through 32767.
                    indexP = Convert.ToInt16(this.treeView1.SelectedNode.Name);
                    RAJ_Prod(indexP);
                    // RAJ_Prod leaves the header pale goldenrod; yellow marks the product as the
                    // selected level.
                    labGenProd.BackColor = System.Drawing.Color.Yellow; 
                    break;
                case 1:
                    indexKO = Convert.ToInt16(this.treeView1.SelectedNode.Name);
                    // The parent of a level-1 node is its product.
                    TV_NodeL1 = this.treeView1.SelectedNode.Parent;

                    indexP = Convert.ToUInt16(TV_NodeL1.Name);
                    RAJ_Prod(indexP);

                    RAJ_KO(indexP, indexKO);
                    labGenKO.BackColor = System.Drawing.Color.Yellow;
                    break;
                case 2:
                    indexPO = Convert.ToInt16(this.treeView1.SelectedNode.Name);


                    TV_NodeL1 = this.treeView1.SelectedNode.Parent;
                    indexKO = Convert.ToUInt16(TV_NodeL1.Name);
                    TV_NodeL2 = TV_NodeL1.Parent;
                    indexP = Convert.ToUInt16(TV_NodeL2.Name);
                    RAJ_Prod(indexP);
                    RAJ_KO(indexP, indexKO);
                    //on check si c'est un param obl ou dépendant ou combject !
                    stype = treeView1.SelectedNode.Text;
                    // The first two characters of the node text (PO, PD or CO) pick the list,
                    // because the Name alone repeats across the three lists. For example, Name "0"
                    // may be the first mandatory parameter, the first dependent parameter or the
                    // first com object.
                    stype = stype.Substring(0, 2);
                    switch (stype)
                    {
                        case "PO":
                            Raj_ParamO(indexP, indexKO, indexPO);
                            labGenPO.BackColor = System.Drawing.Color.Yellow;
                            break;

                        case "PD":
                            Raj_ParamD(indexP, indexKO, indexPO);
                            labGenPD.BackColor = System.Drawing.Color.Yellow;
                            break;

                        case "CO":

                            RAJ_ComObj(indexP, indexKO, indexPO);
                            labGenCO.BackColor = System.Drawing.Color.Yellow;
                            break;
                    }
                    break;
                case 3:
                    // For a value node, the parent is the parameter, the grandparent the key
                    // object and the great-grandparent the product.
                    Int16 indexValP = Convert.ToInt16(this.treeView1.SelectedNode.Name);
                    TV_NodeL1 = this.treeView1.SelectedNode.Parent;
                    indexPO = Convert.ToInt16(TV_NodeL1.Name);
                    TV_NodeL2 = TV_NodeL1.Parent;
                    indexKO = Convert.ToUInt16(TV_NodeL2.Name);
                    TV_NodeL3 = TV_NodeL2.Parent;
                    indexP = Convert.ToUInt16(TV_NodeL3.Name);
                    RAJ_Prod(indexP);
                    RAJ_KO(indexP, indexKO);
                    //on check si c'est un param obl ou dépendant !
                    stype = TV_NodeL1.Text;
                    stype = stype.Substring(0, 2);
                    // Com objects have no child nodes, so a CO parent cannot occur at this level
                    // and the switch has no CO case.
                    switch (stype)
                    {
                        case "PO":
                            
                                Raj_ParamO(indexP, indexKO, indexPO);
                                MyValue = XML.XML_Get_Value_Param_Oblig(indexP, indexKO, indexPO, indexValP);
                                RAJ_ValeurO(MyValue);
                                labGenVPO.BackColor = System.Drawing.Color.Yellow;
                                // The parameter is fetched again to read its type; only type 1
                                // fills the dependent count and list, and any other type blanks
                                // them.
                                MyParam = (XML.XML_Get_Param_Obligatoire(indexP, indexKO, indexPO));
                                if (MyParam.type == 1)
                                {
                                    Nb_Dep = (XML.XML_Get_nombre_DependentParam_for_1_value(indexP, indexKO, indexPO, indexValP));
                                   
                                    lab_ValO_NbDep.Text = Convert.ToString(Nb_Dep);
                                    Liste_Dep = "";
                                    // Builds a space-separated list; for example, dependents 4 and
                                    // 9 give "4 9 " with a trailing space.
                                    for (i = 0; i < Nb_Dep; i++)
                                    {
                                        Dep_Index = XML.XML_Get_DependentParam_by_index(indexP, indexKO, indexPO, indexValP, i);
                                        Liste_Dep = Liste_Dep + Convert.ToString(Dep_Index) + " ";
                                    }
                                    lab_ValO_ListeDep.Text = Liste_Dep;

                                }
                                else
                                {
                                    lab_ValO_NbDep.Text ="";
                                    lab_ValO_ListeDep.Text = "";
                                }
                            break;
                        case "PD":
                            // Dependent parameter values carry no dependent list, so only the
                            // dependent parameter and value panels are filled.
                            Raj_ParamD(indexP, indexKO, indexPO);
                            MyValue = XML.XML_Get_Value_Param_Dep(indexP, indexKO, indexPO, indexValP);
                            RAJ_ValeurD(MyValue);
                            labGenVPD.BackColor = System.Drawing.Color.Yellow;
                            break;
                    }
                    break;


            }

        }

    }



}
