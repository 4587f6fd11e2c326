/*
 * Shows a list of strings with a title and lets the user pick one, returning the choice through
 * the static NumeroRetour. The constructor sets the thread culture from Form4.G_Language, then
 * rebuilds the controls, fills the list and preselects the first item. On load the form centres
 * itself over its Owner. OK stores the selected index and Cancel stores 99, and both close the
 * form, so the caller reads NumeroRetour after the dialog returns.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;


namespace PlugIn
{
    public class Form_input_List : Form
    {
        /// <summary>
        /// Static, so it is shared by every instance and holds only the most recent result.
        /// </summary>
        public static int NumeroRetour;
        // ####################################################
        // INITIALISATION FENETRE  
        // ####################################################

        CultureInfo EnglishCulture = new System.Globalization.CultureInfo("en-US");
        CultureInfo FrenchCulture = new System.Globalization.CultureInfo("fr-FR");

        //###############################################
        // Constructeur fenetre
        //###############################################
        public Form_input_List(String[] TheList, String TheTitle)
        {

        InitializeComponent();

        // Any value other than "F" selects English. The culture stays on the calling thread after
        // this form closes.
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

        // The first InitializeComponent ran under the previous culture, so the controls are
        // cleared and rebuilt to pick up resources for the new UI culture.
        this.Controls.Clear();

            InitializeComponent();

            // SET TITLE

            lab_Dial_Principal.Text = TheTitle;

            // GET LIST



           listBox1.Items.Clear();

            // A null TheList throws a NullReferenceException here.
            for (int i = 0; i < TheList.Length; ++i)
            {
                listBox1.Items.Add(TheList[i]);
            }
            // With an empty list nothing is selected, so OK yields 99.
            if (listBox1.Items.Count > 0)
            listBox1.SelectedIndex = 0;

        this.Refresh();

        }
        //###############################################
        // Load fenetre
        //###############################################
        void Form_input_List_Load(object sender, EventArgs e)
        {
            // Owner must be set, for example by calling ShowDialog(owner). Example: an owner with
            // Top 100 and Height 600 and a form of Height 200 gives Top = 100 + (300 - 100) = 300.
            int WindowParentHeight = this.Owner.Height;
            int WindowParentLeft = this.Owner.Left;
            int WindowParentTop = this.Owner.Top;
            int WindowParentWidth = this.Owner.Width;

            this.Top = WindowParentTop + (WindowParentHeight / 2 - this.Height / 2);
            this.Left = WindowParentLeft + (WindowParentWidth / 2 - this.Width / 2);  
        }

        //----------------------------------
        // BOUTON ANNULER
        //----------------------------------
        void but_Dial_2_2_Click(object sender, EventArgs e)
        {
            NumeroRetour = 99;
            this.Close();
        }

        //-------------------------------------------------
        // BOUTON OK
        //-------------------------------------------------
        void but_Dial_2_1_Click(object sender, EventArgs e)
        {
            // OK with no selection gives the same 99 as Cancel.
            if(listBox1.SelectedItem != null)
            NumeroRetour = listBox1.SelectedIndex;
            else
            NumeroRetour = 99;

            this.Close();
        }

#region DESIGNER ZONE
        private System.Windows.Forms.Label lab_Dial_Principal;
        private System.Windows.Forms.Button but_Dial_2_2;
        private System.Windows.Forms.Button but_Dial_2_1;
        private System.Windows.Forms.ListBox listBox1;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_input_List));
            this.lab_Dial_Principal = new System.Windows.Forms.Label();
            this.but_Dial_2_2 = new System.Windows.Forms.Button();
            this.but_Dial_2_1 = new System.Windows.Forms.Button();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // lab_Dial_Principal
            this.lab_Dial_Principal.AccessibleDescription = null;
            this.lab_Dial_Principal.AccessibleName = null;
            resources.ApplyResources(this.lab_Dial_Principal, "lab_Dial_Principal");
            this.lab_Dial_Principal.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.lab_Dial_Principal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lab_Dial_Principal.Name = "lab_Dial_Principal";
            // but_Dial_2_2
            this.but_Dial_2_2.AccessibleDescription = null;
            this.but_Dial_2_2.AccessibleName = null;
            resources.ApplyResources(this.but_Dial_2_2, "but_Dial_2_2");
            this.but_Dial_2_2.BackgroundImage = null;
            this.but_Dial_2_2.Name = "but_Dial_2_2";
            this.but_Dial_2_2.UseVisualStyleBackColor = true;
            this.but_Dial_2_2.Click += new System.EventHandler(this.but_Dial_2_2_Click);
            // but_Dial_2_1
            this.but_Dial_2_1.AccessibleDescription = null;
            this.but_Dial_2_1.AccessibleName = null;
            resources.ApplyResources(this.but_Dial_2_1, "but_Dial_2_1");
            this.but_Dial_2_1.BackgroundImage = null;
            this.but_Dial_2_1.Name = "but_Dial_2_1";
            this.but_Dial_2_1.UseVisualStyleBackColor = true;
            this.but_Dial_2_1.Click += new System.EventHandler(this.but_Dial_2_1_Click);
            // listBox1
            this.listBox1.AccessibleDescription = null;
            this.listBox1.AccessibleName = null;
            resources.ApplyResources(this.listBox1, "listBox1");
            this.listBox1.BackgroundImage = null;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Name = "listBox1";
            // Form_input_List
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.ControlBox = false;
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.but_Dial_2_2);
            this.Controls.Add(this.but_Dial_2_1);
            this.Controls.Add(this.lab_Dial_Principal);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = null;
            this.Name = "Form_input_List";
            this.Load += new System.EventHandler(this.Form_input_List_Load);
            this.ResumeLayout(false);

        }
#endregion
    }
}
