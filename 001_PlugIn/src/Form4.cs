/*
 * Declares the fields and disposal logic of a Windows Forms window. The fields are the window's
 * controls, one reference to an interop device, fixed named constants, references to the other
 * dialog windows, shared progress flags and texts, per-window state values and two culture
 * objects. Static members here are shared by every Form4 instance and by any code that names the
 * class, so a write from one place is seen everywhere. Dispose follows the usual Form pattern: it
 * releases the components container first and then hands off to the base Form.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.IO.Ports;
using System.Globalization;

using EIBA.Interop.EtecFwk;
using EIBA.Interop.EtecHawk;
using EIBA.Interop.EtecDOM;
using EIBA.Hawk.Utils;




namespace PlugIn
{
    //-------------------------------------------
    public partial class Form4 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Kept per window instance and typed only by the EtecDOM interop interface. Dispose below
        /// does not touch it, so releasing the object it points to has to happen elsewhere.
        /// </summary>
        private EIBA.Interop.EtecDOM.IDevice _theDevice;
        /// <summary>
        /// These string constants hold exactly their own names as values. Because they are const,
        /// the compiler copies them into any calling code, so changing one means rebuilding those
        /// callers.
        /// </summary>
        public const string Calberix = "Calberix";
        public const string CalraVia = "CalraVia";
 

  /// <summary>
  /// Public int constants are also inlined at compile time into every place that uses them. Editing
  /// a value here has no effect on already-built code that references Form4 until that code is
  /// recompiled.
  /// </summary>
  public const int G_Const_NbProdUsed = 32;
  public const int G_Const_NbKO = 64;
  public const int G_Const_NbComObj = 255;
  public const int G_Const_Consomation= 200;
  public const int G_Const_NbProdInTab= 64;
  public const int G_Const_NbChannelInTab= 10;
  public const int G_Const_NbParamInTab= 30;


        /// <summary>
        /// Each control is a private instance field, so other classes can reach it only through
        /// members of this form. Each one stays null until it is created and assigned.
        /// </summary>
        private System.Windows.Forms.Label labID;
        private System.Windows.Forms.Label labRef_1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label labDescription;
        private System.Windows.Forms.TreeView treeViewRef;
        private System.Windows.Forms.Panel panelAdd;
        private System.Windows.Forms.TextBox textBox_InRef;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lab_RefChoisie;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button but_Add_Produit;
        private System.Windows.Forms.TrackBar TradBar1;
        private System.Windows.Forms.Panel panel_Choix_ValFixe;
        private System.Windows.Forms.ListBox listBoxValue;
        private System.Windows.Forms.Button but_EscModifParam;
        private System.Windows.Forms.Label lab_ValueMove;
        private System.Windows.Forms.Label lab_ValueMax;
        private System.Windows.Forms.Label lab_ValueMin;
        private System.Windows.Forms.Panel panelKO;

        /// <summary>
        /// Because these dialog references are static, there is one slot per dialog type for the
        /// whole process. Assigning a new window to a slot replaces the reference for every Form4
        /// instance, and a slot stays null until something assigns it.
        /// </summary>
        private static ProgressForm MyForm_Progress;
        private static FormFinUpload MyForm_UpLoad;
        private static EditionScenarioForm2 MyForm_Scenario;
        private static EditionScenarioNRC MyForm_ScenarioNRC;
        private static FormDialogue1 MyForm_Dialogue1;
        private static FormDialogue2 MyForm_Dialogue2;
        private static Form_Input_ID MyForm_InputID;
        private static Form_input_List MyForm_InputList;
        private static FormTabConfig MyForm_TabForm;
        private static FormAffXML MyForm_AffXML;



        private System.Windows.Forms.ListBox listBox_AllRef;

        private System.Windows.Forms.Button but_ESC_Add_Produit;
        private System.Windows.Forms.Button but_ValidModifParam;
        private System.Windows.Forms.Button but_Edit_Scen_IR;
        private System.Windows.Forms.Panel panelAdd_1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label lab_ModeDeMarche;
        private System.Windows.Forms.TreeView treeViewConfig;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem addProdToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem delProdToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem modifyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem explainToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;

        /// <summary>
        /// These static positions are shared across instances and start at 0 until assigned, so
        /// reading them before any assignment yields the top-left corner.
        /// </summary>
        public static int FormLeft;
        public static int FormTop;

             

        /// <summary>
        /// Any class can read or write these public static flags, values and texts without holding
        /// a Form4 reference. The int fields start at 0 and the strings at null until assigned, so
        /// readers of the texts must allow for null.
        /// </summary>
        public static int FlagDebug;
        public static int FlagProgressBar1;
        public static int FlagProgressBar2;
        public static int public_value_pg1;
        public static int public_value_pg2;
        public static string TextProgressBar1;
        public static string TextProgressBar2;
        /// <summary>
        /// These are per-instance state fields with default starting values: 0 for the ints, null
        /// for the string and false for the bools. Unlike the static members above, each Form4
        /// keeps its own copy.
        /// </summary>
        public int IndexProdXMLChoisi;
        public string G_Str_Etape;
        public int G_int_Flag_Histo;
        public int G_int_Var_Height_Histo;
        public int G_int_Var_Top_Histo;
        public bool G_bool_Flag_MAJ_On;
        /// <summary>
        /// This language setting is static, so a value set through one instance applies to all of
        /// them. It is null until assigned, and code that compares it must handle that case.
        /// </summary>
        public static string G_Language;
        public bool G_bool_WidthChanging;


        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.Label lab_Fixe1;
        private System.Windows.Forms.Label lab_Fixe2;
        private System.Windows.Forms.Label lab_Fixe3;
        private System.Windows.Forms.Label lab_NbProd;
        private System.Windows.Forms.Label lab_NbKO;
        private System.Windows.Forms.Label lab_NbObjCom;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panelDevice;
        private System.Windows.Forms.Label lab_VersionXML;
        private System.Windows.Forms.Panel panelWaitSynchro;
        private System.Windows.Forms.Label lab_Synchro1;
        private System.Windows.Forms.Label lab_Synchro2;
        private System.Windows.Forms.ProgressBar progressBarSynchro;
        private System.Windows.Forms.Panel panel_Choix_ValSlide;
        private System.Windows.Forms.Button but_EscModifSlide;
        private System.Windows.Forms.Button but_ValidModifSlide;
        private System.Windows.Forms.Button but_ParamParDef;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ImageList imageListConfig;
        private System.Windows.Forms.Button but_Decrement;
        private System.Windows.Forms.Button but_Increment;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fichierToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sauvegardeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sortieToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem produitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem diagnostiqueToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveConfigurationAsFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadConfigurationFromFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem configurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem delDeviceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem upLoadConfigurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem1;
        private System.Windows.Forms.Panel panel_About;
        private System.Windows.Forms.Button but_OutAbout;
        private System.Windows.Forms.ToolStripMenuItem eTSToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveConfigurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addDeviceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem delDeviceToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem uploadConfigurationToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.Panel panel_Legende;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button but_OK_Legende;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importInAFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem2;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Panel panel_wait;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.Label label_wait;
        private System.Windows.Forms.Panel panelSlide;
        private System.Windows.Forms.ToolStripMenuItem redécouverteRéseauToolStripMenuItem;
        private System.Windows.Forms.ListView listView_Histo;
        private System.Windows.Forms.Panel panel_Compteurs;
        private System.Windows.Forms.Panel panel_ModedeMarche;
        private System.Windows.Forms.Button but_modifMDM;
        private System.Windows.Forms.ListView listViewParam;
        private System.Windows.Forms.Label lab_Consomation;
        private System.Windows.Forms.Label lab_Fixe4;
        private System.Windows.Forms.ToolStripMenuItem legendeCouleursToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sauvegarderLhistoriqueToolStripMenuItem;
        private System.Windows.Forms.Button but_Edit_Scen_NRC;

       
        /// <summary>
        /// Both culture fields hold System.Globalization.CultureInfo objects and are null until
        /// assigned. Code that formats or parses with them must run after they are set.
        /// </summary>
        private System.Globalization.CultureInfo EnglishCulture;
        private System.Globalization.CultureInfo FrenchCulture;

                
        
        
        /// <summary>
        /// This array is static, so every Form4 shares the same reference. It stays null until an
        /// array is allocated and stored, and its length is whatever that allocation chose.
        /// </summary>
        public static Table_Scen_NRC_DIN[] My_Table_Scen_NRC_DIN;
   
    // Required designer variable.
	private System.ComponentModel.IContainer components;
		
    /// <summary>
    /// Standard Form disposal override. A disposing value of true means the call came through
    /// Dispose(), so managed components may be released; false means finalization, where only the
    /// base class cleanup runs.
    /// </summary>
    protected override void Dispose( bool disposing )
        {
            // Managed objects are released only on the explicit Dispose path. During finalization
            // they may already have been collected, so touching them is skipped.
            if( disposing )
            {
                // The container may never have been created, and this null check avoids a
                // NullReferenceException in that case. Disposing the container also disposes every
                // component that was added to it.
                if(components != null)
                {
                    components.Dispose();
                }
            }
            // This runs on both paths, whatever the value of disposing. It lets the base Form
            // release its window handle and its child controls.
            base.Dispose( disposing );
        }
    }
}
