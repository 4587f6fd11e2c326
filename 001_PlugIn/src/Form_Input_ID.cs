using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;


namespace PlugIn
{
    /// <summary>
    /// Asks for a hexadecimal ID. Callers pass a product ID (isRemote false, 8 digits, from Form4)
    /// or an IR remote ID (isRemote true, 5 digits, from EditionScenarioForm2); the flag only
    /// changes the wording. The answer is left in RetourID: "ESCAPE" when cancelled, else the ID
    /// as nbDigits upper-case hex digits. The callers convert it with Convert.ToUInt32(x, 16)
    /// without a try/catch, so OK is enabled only for 1..nbDigits hex digits. An all-zero ID is
    /// refused too: ID 0 marks a free row in Tab_Produits, Table_Scene_IR and the scene tables.
    /// </summary>
    public class Form_Input_ID : Form
    {
        /// <summary>
        /// Static, so the caller reads it after the dialog closes; "ESCAPE" means cancel.
        /// </summary>
        public static string RetourID = "ESCAPE";

        private readonly int NbDigits;

        //###############################################
        // Constructeur fenetre
        //###############################################
        public Form_Input_ID(string initialHex, bool isRemote, int nbDigits)
        {
            RetourID = "ESCAPE";
            NbDigits = (nbDigits < 1) ? 1 : nbDigits;

            InitializeComponent();

            bool french = (Form4.G_Language == "F");
            string what;
            if (isRemote)
                what = french ? "ID de la télécommande" : "Remote ID";
            else
                what = french ? "ID du produit" : "Product ID";

            this.Text = what;
            lab_Dial_Principal.Text = what + (french
                ? " (" + NbDigits + " chiffres hexadécimaux au plus)"
                : " (up to " + NbDigits + " hexadecimal digits)");
            but_OK.Text = "OK";
            but_Annuler.Text = french ? "Annuler" : "Cancel";

            textBoxID.MaxLength = NbDigits;
            string init = (initialHex ?? "").Trim().ToUpper();
            if (init.Length > NbDigits) init = init.Substring(init.Length - NbDigits);
            textBoxID.Text = init;
            textBoxID.SelectAll();

            Valider_Saisie();
        }

        //-------------------------------------------------
        // Returns the ID as nbDigits upper-case hex digits, or null when the entry is not valid.
        //-------------------------------------------------
        string Saisie_Valide()
        {
            string s = textBoxID.Text.Trim();
            if (s.Length < 1 || s.Length > NbDigits) return null;
            foreach (char c in s)
                if (Uri.IsHexDigit(c) == false) return null;
            ulong v = ulong.Parse(s, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture);
            if (v == 0) return null;
            return s.ToUpper().PadLeft(NbDigits, '0');
        }

        void Valider_Saisie()
        {
            but_OK.Enabled = (Saisie_Valide() != null);
        }

        void textBoxID_TextChanged(object sender, EventArgs e)
        {
            Valider_Saisie();
        }

        // Only hex digits and editing keys can be typed; pasted text is checked by TextChanged.
        void textBoxID_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !Uri.IsHexDigit(e.KeyChar))
                e.Handled = true;
        }

        //----------------------------------
        // BOUTON ANNULER
        //----------------------------------
        void but_Annuler_Click(object sender, EventArgs e)
        {
            RetourID = "ESCAPE";
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        //-------------------------------------------------
        // BOUTON OK
        //-------------------------------------------------
        void but_OK_Click(object sender, EventArgs e)
        {
            string s = Saisie_Valide();
            if (s == null) return;     // Enter with an invalid entry does nothing
            RetourID = s;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

#region DESIGNER ZONE
        private System.Windows.Forms.Label lab_Dial_Principal;
        private System.Windows.Forms.TextBox textBoxID;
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

        private void InitializeComponent()
        {
            this.lab_Dial_Principal = new System.Windows.Forms.Label();
            this.textBoxID = new System.Windows.Forms.TextBox();
            this.but_OK = new System.Windows.Forms.Button();
            this.but_Annuler = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // lab_Dial_Principal
            this.lab_Dial_Principal.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.lab_Dial_Principal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lab_Dial_Principal.Location = new System.Drawing.Point(12, 12);
            this.lab_Dial_Principal.Size = new System.Drawing.Size(296, 36);
            this.lab_Dial_Principal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lab_Dial_Principal.Name = "lab_Dial_Principal";
            // textBoxID
            this.textBoxID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxID.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 11F);
            this.textBoxID.Location = new System.Drawing.Point(90, 60);
            this.textBoxID.Size = new System.Drawing.Size(140, 24);
            this.textBoxID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxID.Name = "textBoxID";
            this.textBoxID.TabIndex = 0;
            this.textBoxID.TextChanged += new System.EventHandler(this.textBoxID_TextChanged);
            this.textBoxID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxID_KeyPress);
            // but_OK
            this.but_OK.Location = new System.Drawing.Point(62, 100);
            this.but_OK.Size = new System.Drawing.Size(90, 28);
            this.but_OK.Name = "but_OK";
            this.but_OK.TabIndex = 1;
            this.but_OK.UseVisualStyleBackColor = true;
            this.but_OK.Click += new System.EventHandler(this.but_OK_Click);
            // but_Annuler
            this.but_Annuler.Location = new System.Drawing.Point(168, 100);
            this.but_Annuler.Size = new System.Drawing.Size(90, 28);
            this.but_Annuler.Name = "but_Annuler";
            this.but_Annuler.TabIndex = 2;
            this.but_Annuler.UseVisualStyleBackColor = true;
            this.but_Annuler.Click += new System.EventHandler(this.but_Annuler_Click);
            // Form_Input_ID
            this.AcceptButton = this.but_OK;
            this.CancelButton = this.but_Annuler;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(320, 142);
            this.Controls.Add(this.lab_Dial_Principal);
            this.Controls.Add(this.textBoxID);
            this.Controls.Add(this.but_OK);
            this.Controls.Add(this.but_Annuler);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "Form_Input_ID";
            this.ResumeLayout(false);
        }
#endregion
    }
}
