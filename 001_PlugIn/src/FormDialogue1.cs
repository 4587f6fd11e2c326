using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace PlugIn
{
	/// <summary>
	/// Yes/no dialogue with up to four choice rows and one to three closing buttons. Results go to
	/// the static RetourDialogue1 rather than DialogResult.
	/// </summary>
	public class FormDialogue1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Static, so it is shared by every instance. The newest constructor call sets the mode
		/// that all OUI/NON handlers read. 1 greys out the rows below a NON. 2 makes OUI exclusive
		/// and ignores NON. 3 ignores OUI.
		/// </summary>
		public static int NiveauxActif;
		private Button but_Dial_2_1;
		private Button but_Dial_2_2;
		
		private Label lab_Dial_Principal;
		private Label lab_Dial_Mess1;
		private CheckBox checkBox_Dial1;
		private Panel pan_Dial_Choix1;
		
		private Panel pan_Dial_2Boutons;
		private Panel pan_Dial_Choix2;
		private CheckBox checkBox_Dial2;
		private Label lab_Dial_Mess2;
		private Panel pan_Dial_Choix3;
		private CheckBox checkBox_Dial3;
		private Label lab_Dial_Mess3;
		private Panel pan_Dial_Choix4;
		private CheckBox checkBox_Dial4;
		private Label lab_Dial_Mess4;
		private Panel pan_Dial_1Boutons;
		private Button but_Dial_1_1;
		private Panel pan_Dial_3Boutons;
		private Button but_Dial_3_2;
		private Button but_Dial_3_1;
		private Button but_Dial_3_3;
		private Button but_Oui_1;
		private Button but_Non_1;
		private Button but_Non_2;
		private Button but_Oui_2;
		private Button but_Non_3;
		private Button but_Oui_3;
		private Button but_Non_4;
		private Button but_Oui_4;
		
		/// <summary>
		/// Static, so it can still be read after the form is closed, and each new dialogue
		/// overwrites it. Index 0 is set when the arguments are rejected. 1 to 3 record which
		/// closing button was pressed. 4 to 7 mirror the four checkboxes.
		/// </summary>
		public static bool[] RetourDialogue1 = new bool [8];	// tableau des retour de la boite de dialogue
		private IContainer components = null;
		
		/// <summary>
		/// TextMessages needs NbMessages + 1 entries, because entry 0 is the main label.
		/// TextBoutons needs NbBoutons entries. Cheked needs at least 5 entries, since indices 1 to
		/// 4 are always read.
		/// </summary>
		public FormDialogue1(int NbBoutons, int NbMessages, string[] TextBoutons, string[] TextMessages, bool[] Cheked, int Niveaux)
		{
			
			// Set before InitializeComponent, so every handler sees the mode for this dialogue.
			NiveauxActif = Niveaux;
			InitializeComponent();				
			
			// init des retours
			for (int x = 0; x < 8; x++)
			{
				// This runs after InitializeComponent has wired CheckedChanged. The later Checked
				// assignments therefore refill indices 4 to 7 from Cheked.
				RetourDialogue1[x] = false;
			}
			
			// On met les textes
			lab_Dial_Principal.Text = TextMessages[0];
			
			// On gère les nombres de boutons
			Panel Panelboutons;	// On va l'orienter
			// Only the chosen button panel is shown. Its Top is moved below the last visible
			// choice row further down.
			switch (NbBoutons)
			{
				
				case 1:
					Panelboutons = pan_Dial_1Boutons;
					pan_Dial_1Boutons.Visible = true;
					pan_Dial_2Boutons.Visible = false;
					pan_Dial_3Boutons.Visible = false;
					
					// An empty string keeps the designer text ("Valider" or "Echapper").
					if (TextBoutons[0] != "")
						but_Dial_1_1.Text = TextBoutons[0];
					
					break;
					
				case 2:
					Panelboutons = pan_Dial_2Boutons;
					pan_Dial_1Boutons.Visible = false;
					pan_Dial_2Boutons.Visible = true;
					pan_Dial_3Boutons.Visible = false;
					
					if (TextBoutons[0] != "")
						but_Dial_2_1.Text = TextBoutons[0];
					
					if (TextBoutons[1] != "")
						but_Dial_2_2.Text = TextBoutons[1];
					
					break;
					
				case 3:
					Panelboutons = pan_Dial_3Boutons;
					pan_Dial_1Boutons.Visible = false;
					pan_Dial_2Boutons.Visible = false;
					pan_Dial_3Boutons.Visible = true;
					
					if (TextBoutons[0] != "")
						but_Dial_3_1.Text = TextBoutons[0];
					
					if (TextBoutons[1] != "")
						but_Dial_3_2.Text = TextBoutons[1];
					
					if (TextBoutons[2] != "")
						but_Dial_3_3.Text = TextBoutons[2];
					
					break;
					
				default:
					
					// Il ne devrait pas y avoir ce cas là
					// On retourne rien
					Panelboutons = pan_Dial_1Boutons;
					// Index 0 = true tells the caller that nothing was chosen. Panelboutons is
					// still assigned because its Top is set in the next switch.
					RetourDialogue1[0] = true;
					Dispose();
					break;
			}
			
			
			// Nombres de messages
			switch (NbMessages)
			{
				case 0:
					// Each row is 57 pixels high, and the choice panels sit at 57, 114, 171 and
					// 228. With 2 messages, Height = 150 + 114 = 264 and the buttons go to Top =
					// 57 * 3 = 171, the first free row. This overrides the designer ClientSize.
					Height = 150 + (57 * NbMessages);
					Panelboutons.Top = 57 * (NbMessages + 1);
					pan_Dial_Choix1.Visible = false;
					pan_Dial_Choix2.Visible = false;
					pan_Dial_Choix3.Visible = false;
					pan_Dial_Choix4.Visible = false;
					break;
					
				case 1:
					Height = 150 + (57 * NbMessages);
					Panelboutons.Top = 57 * (NbMessages + 1);
					pan_Dial_Choix1.Visible = true;
					pan_Dial_Choix2.Visible = false;
					pan_Dial_Choix3.Visible = false;
					pan_Dial_Choix4.Visible = false;
					lab_Dial_Mess1.Text = TextMessages[1];
					
					// Cleared here, then set again from Cheked below.
					checkBox_Dial1.Checked = false;
					break;
					
				case 2:
					Height = 150 + (57 * NbMessages);
					Panelboutons.Top = 57 * (NbMessages + 1);
					pan_Dial_Choix1.Visible = true;
					pan_Dial_Choix2.Visible = true;
					pan_Dial_Choix3.Visible = false;
					pan_Dial_Choix4.Visible = false;
					lab_Dial_Mess1.Text = TextMessages[1];
					lab_Dial_Mess2.Text = TextMessages[2];
					
					checkBox_Dial1.Checked = false;
					checkBox_Dial2.Checked = false;
					break;
					
				case 3:
					Height = 150 + (57 * NbMessages);
					Panelboutons.Top = 57 * (NbMessages + 1);
					pan_Dial_Choix1.Visible = true;
					pan_Dial_Choix2.Visible = true;
					pan_Dial_Choix3.Visible = true;
					pan_Dial_Choix4.Visible = false;
					lab_Dial_Mess1.Text = TextMessages[1];
					lab_Dial_Mess2.Text = TextMessages[2];
					lab_Dial_Mess3.Text = TextMessages[3];
					
					checkBox_Dial1.Checked = false;
					checkBox_Dial2.Checked = false;
					checkBox_Dial3.Checked = false;
					break;
					
				case 4:
					Height = 150 + (57 * NbMessages);
					Panelboutons.Top = 57 * (NbMessages + 1);
					pan_Dial_Choix1.Visible = true;
					pan_Dial_Choix2.Visible = true;
					pan_Dial_Choix3.Visible = true;
					pan_Dial_Choix4.Visible = true;
					lab_Dial_Mess1.Text = TextMessages[1];
					lab_Dial_Mess2.Text = TextMessages[2];
					lab_Dial_Mess3.Text = TextMessages[3];
					lab_Dial_Mess4.Text = TextMessages[4];
					
					checkBox_Dial1.Checked = false;
					checkBox_Dial2.Checked = false;
					checkBox_Dial3.Checked = false;
					checkBox_Dial4.Checked = false;
					break;
					
				default:
					
					// Il ne devrait pas y avoir ce cas là
					// On retourne rien
					RetourDialogue1[0] = true;
					Dispose();
					break;
			}
			
			// on inite les cocheux
			if (Cheked[1] == true)
			{
				// Cheked[0] is never read. All four rows are initialised whatever NbMessages is,
				// hidden ones included. Setting Checked to true fires CheckedChanged and stores
				// true in RetourDialogue1, while false leaves the reset value. Yellow marks the
				// selected OUI or NON.
				but_Oui_1.BackColor = System.Drawing.Color.Yellow;
				but_Non_1.BackColor = System.Drawing.Color.White;
				checkBox_Dial1.Checked = true;
			}
			else
			{
				but_Oui_1.BackColor = System.Drawing.Color.White;
				but_Non_1.BackColor = System.Drawing.Color.Yellow;
				checkBox_Dial1.Checked = false;
			}
			
			if (Cheked[2] == true)
			{
				but_Oui_2.BackColor = System.Drawing.Color.Yellow;
				but_Non_2.BackColor = System.Drawing.Color.White;
				checkBox_Dial2.Checked = true;
			}
			else
			{
				but_Oui_2.BackColor = System.Drawing.Color.White;
				but_Non_2.BackColor = System.Drawing.Color.Yellow;
				checkBox_Dial2.Checked = false;
			}
			
			if (Cheked[3] == true)
			{
				but_Oui_3.BackColor = System.Drawing.Color.Yellow;
				but_Non_3.BackColor = System.Drawing.Color.White;
				checkBox_Dial3.Checked = true;
			}
			else
			{
				but_Oui_3.BackColor = System.Drawing.Color.White;
				but_Non_3.BackColor = System.Drawing.Color.Yellow;
				checkBox_Dial3.Checked = false;
			}
			
			if (Cheked[4] == true)
			{
				but_Oui_4.BackColor = System.Drawing.Color.Yellow;
				but_Non_4.BackColor = System.Drawing.Color.White;
				checkBox_Dial4.Checked = true;
			}
			else
			{
				but_Oui_4.BackColor = System.Drawing.Color.White;
				but_Non_4.BackColor = System.Drawing.Color.Yellow;
				checkBox_Dial4.Checked = false;
			}
			// Fin de tout ça
		}
		
		// on met au centre du form
		private void FormDialogue1_Load(object sender, System.EventArgs e)
		{
			// centre du form
			int hauteurFormMere = this.Owner.Height;
			int gaucheFormMere = this.Owner.Left;
			int hautFormMere = this.Owner.Top;
			int largeurFormMere = this.Owner.Width;
			
			// Owner must be set when the form loads (for example with ShowDialog(owner)), or the
			// owner reads above fail. Example: owner Top 100 and Height 600, dialogue Height 264,
			// gives 100 + (300 - 132) = 268.
			this.Top = hautFormMere + (hauteurFormMere / 2 - this.Height / 2);
			this.Left = gaucheFormMere + (largeurFormMere / 2 - this.Width / 2);
		}
		
		private void but_Dial_2_1_Click(object sender, System.EventArgs e)
		{
			// Indices 1 to 3 are exclusive, and a 0 at index 0 clears any rejected-argument flag.
			// This first button of two writes 1, and the second writes 2.
			RetourDialogue1[0] = false;
			RetourDialogue1[1] = true;
			RetourDialogue1[2] = false;
			RetourDialogue1[3] = false;
			
			Visible = false;
			Close();
		}
		
		private void but_Dial_2_2_Click(object sender, System.EventArgs e)
		{
			RetourDialogue1[0] = false;
			RetourDialogue1[1] = false;
			RetourDialogue1[2] = true;
			RetourDialogue1[3] = false;
			
			Visible = false;
			Close();
		}
		private void but_Dial_1_1_Click(object sender, System.EventArgs e)
		{
			RetourDialogue1[0] = false;
			RetourDialogue1[1] = true;
			RetourDialogue1[2] = false;
			RetourDialogue1[3] = false;
			
			Visible = false;
			Close();
		}
		
		private void but_Dial_3_1_Click(object sender, System.EventArgs e)
		{
			// With three buttons, the first writes 1, the second 2 and the third 3.
			RetourDialogue1[0] = false;
			RetourDialogue1[1] = true;
			RetourDialogue1[2] = false;
			RetourDialogue1[3] = false;
			Visible = false;
			Close();
		}
		
		private void but_Dial_3_2_Click(object sender, System.EventArgs e)
		{
			RetourDialogue1[0] = false;
			RetourDialogue1[1] = false;
			RetourDialogue1[2] = true;
			RetourDialogue1[3] = false;
			Visible = false;
			Close();
		}
		
		private void but_Dial_3_3_Click(object sender, System.EventArgs e)
		{
			RetourDialogue1[0] = false;
			RetourDialogue1[1] = false;
			RetourDialogue1[2] = false;
			RetourDialogue1[3] = true;
			Visible = false;
			Close();
		}
		
		private void checkBox_Dial1_CheckedChanged(object sender, System.EventArgs e)
		{
			// Keeps RetourDialogue1[4] equal to the checkbox. The OUI/NON buttons change the
			// result only through this event.
			if (checkBox_Dial1.Checked)
			{
				RetourDialogue1[4] = true;
			}
			else
			{
				RetourDialogue1[4] = false;
			}
		}
		
		private void checkBox_Dial2_CheckedChanged(object sender, System.EventArgs e)
		{
			if (checkBox_Dial2.Checked)
			{
				RetourDialogue1[5] = true;
			}
			else
			{
				RetourDialogue1[5] = false;
			}
		}
		
		private void checkBox_Dial3_CheckedChanged(object sender, System.EventArgs e)
		{
			if (checkBox_Dial3.Checked)
			{
				RetourDialogue1[6] = true;
			}
			else
			{
				RetourDialogue1[6] = false;
			}
		}
		
		private void checkBox_Dial4_CheckedChanged(object sender, System.EventArgs e)
		{
			if (checkBox_Dial4.Checked)
			{
				RetourDialogue1[7] = true;
			}
			else
			{
				RetourDialogue1[7] = false;
			}
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// The panel positions and ClientSize set here are replaced by the constructor according to
		/// NbBoutons and NbMessages.
		/// </summary>
		private void InitializeComponent()
		{
			this.but_Dial_2_1 = new System.Windows.Forms.Button();
			this.but_Dial_2_2 = new System.Windows.Forms.Button();
			this.lab_Dial_Principal = new System.Windows.Forms.Label();
			this.lab_Dial_Mess1 = new System.Windows.Forms.Label();
			this.checkBox_Dial1 = new System.Windows.Forms.CheckBox();
			this.pan_Dial_Choix1 = new System.Windows.Forms.Panel();
			this.but_Non_1 = new System.Windows.Forms.Button();
			this.but_Oui_1 = new System.Windows.Forms.Button();
			this.pan_Dial_2Boutons = new System.Windows.Forms.Panel();
			this.pan_Dial_Choix2 = new System.Windows.Forms.Panel();
			this.but_Non_2 = new System.Windows.Forms.Button();
			this.but_Oui_2 = new System.Windows.Forms.Button();
			this.checkBox_Dial2 = new System.Windows.Forms.CheckBox();
			this.lab_Dial_Mess2 = new System.Windows.Forms.Label();
			this.pan_Dial_Choix3 = new System.Windows.Forms.Panel();
			this.but_Non_3 = new System.Windows.Forms.Button();
			this.but_Oui_3 = new System.Windows.Forms.Button();
			this.checkBox_Dial3 = new System.Windows.Forms.CheckBox();
			this.lab_Dial_Mess3 = new System.Windows.Forms.Label();
			this.pan_Dial_Choix4 = new System.Windows.Forms.Panel();
			this.but_Non_4 = new System.Windows.Forms.Button();
			this.but_Oui_4 = new System.Windows.Forms.Button();
			this.checkBox_Dial4 = new System.Windows.Forms.CheckBox();
			this.lab_Dial_Mess4 = new System.Windows.Forms.Label();
			this.pan_Dial_1Boutons = new System.Windows.Forms.Panel();
			this.but_Dial_1_1 = new System.Windows.Forms.Button();
			this.pan_Dial_3Boutons = new System.Windows.Forms.Panel();
			this.but_Dial_3_3 = new System.Windows.Forms.Button();
			this.but_Dial_3_2 = new System.Windows.Forms.Button();
			this.but_Dial_3_1 = new System.Windows.Forms.Button();
			this.pan_Dial_Choix1.SuspendLayout();
			this.pan_Dial_2Boutons.SuspendLayout();
			this.pan_Dial_Choix2.SuspendLayout();
			this.pan_Dial_Choix3.SuspendLayout();
			this.pan_Dial_Choix4.SuspendLayout();
			this.pan_Dial_1Boutons.SuspendLayout();
			this.pan_Dial_3Boutons.SuspendLayout();
			this.SuspendLayout();
			// 
			// but_Dial_2_1
			// 
			this.but_Dial_2_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.but_Dial_2_1.Location = new System.Drawing.Point(116, 8);
			this.but_Dial_2_1.Name = "but_Dial_2_1";
			this.but_Dial_2_1.Size = new System.Drawing.Size(112, 36);
			this.but_Dial_2_1.TabIndex = 0;
			this.but_Dial_2_1.Text = "Valider";
			this.but_Dial_2_1.UseVisualStyleBackColor = true;
			this.but_Dial_2_1.Click += new System.EventHandler(this.but_Dial_2_1_Click);
			// 
			// but_Dial_2_2
			// 
			this.but_Dial_2_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.but_Dial_2_2.Location = new System.Drawing.Point(260, 8);
			this.but_Dial_2_2.Name = "but_Dial_2_2";
			this.but_Dial_2_2.Size = new System.Drawing.Size(112, 36);
			this.but_Dial_2_2.TabIndex = 1;
			this.but_Dial_2_2.Text = "Echapper";
			this.but_Dial_2_2.UseVisualStyleBackColor = true;
			this.but_Dial_2_2.Click += new System.EventHandler(this.but_Dial_2_2_Click);
			// 
			// lab_Dial_Principal
			// 
			this.lab_Dial_Principal.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.lab_Dial_Principal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lab_Dial_Principal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.lab_Dial_Principal.Location = new System.Drawing.Point(8, 8);
			this.lab_Dial_Principal.Name = "lab_Dial_Principal";
			this.lab_Dial_Principal.Size = new System.Drawing.Size(468, 44);
			this.lab_Dial_Principal.TabIndex = 2;
			this.lab_Dial_Principal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lab_Dial_Mess1
			// 
			this.lab_Dial_Mess1.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.lab_Dial_Mess1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lab_Dial_Mess1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.lab_Dial_Mess1.Location = new System.Drawing.Point(4, 2);
			this.lab_Dial_Mess1.Name = "lab_Dial_Mess1";
			this.lab_Dial_Mess1.Size = new System.Drawing.Size(320, 47);
			this.lab_Dial_Mess1.TabIndex = 3;
			this.lab_Dial_Mess1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// checkBox_Dial1
			// 
			this.checkBox_Dial1.AutoSize = true;
			this.checkBox_Dial1.Location = new System.Drawing.Point(440, 8);
			this.checkBox_Dial1.Name = "checkBox_Dial1";
			this.checkBox_Dial1.Size = new System.Drawing.Size(15, 14);
			this.checkBox_Dial1.TabIndex = 4;
			this.checkBox_Dial1.UseVisualStyleBackColor = true;
			this.checkBox_Dial1.CheckedChanged += new System.EventHandler(this.checkBox_Dial1_CheckedChanged);
			// 
			// pan_Dial_Choix1
			// 
			this.pan_Dial_Choix1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pan_Dial_Choix1.Controls.Add(this.but_Non_1);
			this.pan_Dial_Choix1.Controls.Add(this.but_Oui_1);
			this.pan_Dial_Choix1.Controls.Add(this.checkBox_Dial1);
			this.pan_Dial_Choix1.Controls.Add(this.lab_Dial_Mess1);
			this.pan_Dial_Choix1.Location = new System.Drawing.Point(8, 57);
			this.pan_Dial_Choix1.Name = "pan_Dial_Choix1";
			this.pan_Dial_Choix1.Size = new System.Drawing.Size(468, 52);
			this.pan_Dial_Choix1.TabIndex = 5;
			// 
			// but_Non_1
			// 
			this.but_Non_1.BackColor = System.Drawing.Color.White;
			this.but_Non_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.but_Non_1.Location = new System.Drawing.Point(396, 3);
			this.but_Non_1.Name = "but_Non_1";
			this.but_Non_1.Size = new System.Drawing.Size(64, 44);
			this.but_Non_1.TabIndex = 6;
			this.but_Non_1.Text = "NON";
			this.but_Non_1.UseVisualStyleBackColor = false;
			this.but_Non_1.Click += new System.EventHandler(this.but_Non_1_Click);
			// 
			// but_Oui_1
			// 
			this.but_Oui_1.BackColor = System.Drawing.Color.Yellow;
			this.but_Oui_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.but_Oui_1.Location = new System.Drawing.Point(332, 3);
			this.but_Oui_1.Name = "but_Oui_1";
			this.but_Oui_1.Size = new System.Drawing.Size(64, 44);
			this.but_Oui_1.TabIndex = 5;
			this.but_Oui_1.Text = "OUI";
			this.but_Oui_1.UseVisualStyleBackColor = false;
			this.but_Oui_1.Click += new System.EventHandler(this.but_Oui_1_Click);
			// 
			// pan_Dial_2Boutons
			// 
			this.pan_Dial_2Boutons.Controls.Add(this.but_Dial_2_2);
			this.pan_Dial_2Boutons.Controls.Add(this.but_Dial_2_1);
			this.pan_Dial_2Boutons.Location = new System.Drawing.Point(-2, 284);
			this.pan_Dial_2Boutons.Name = "pan_Dial_2Boutons";
			this.pan_Dial_2Boutons.Size = new System.Drawing.Size(488, 52);
			this.pan_Dial_2Boutons.TabIndex = 6;
			// 
			// pan_Dial_Choix2
			// 
			this.pan_Dial_Choix2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pan_Dial_Choix2.Controls.Add(this.but_Non_2);
			this.pan_Dial_Choix2.Controls.Add(this.but_Oui_2);
			this.pan_Dial_Choix2.Controls.Add(this.checkBox_Dial2);
			this.pan_Dial_Choix2.Controls.Add(this.lab_Dial_Mess2);
			this.pan_Dial_Choix2.Location = new System.Drawing.Point(8, 114);
			this.pan_Dial_Choix2.Name = "pan_Dial_Choix2";
			this.pan_Dial_Choix2.Size = new System.Drawing.Size(468, 52);
			this.pan_Dial_Choix2.TabIndex = 7;
			// 
			// but_Non_2
			// 
			this.but_Non_2.BackColor = System.Drawing.Color.White;
			this.but_Non_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.but_Non_2.Location = new System.Drawing.Point(396, 3);
			this.but_Non_2.Name = "but_Non_2";
			this.but_Non_2.Size = new System.Drawing.Size(64, 44);
			this.but_Non_2.TabIndex = 7;
			this.but_Non_2.Text = "NON";
			this.but_Non_2.UseVisualStyleBackColor = false;
			this.but_Non_2.Click += new System.EventHandler(this.but_Non_2_Click);
			// 
			// but_Oui_2
			// 
			this.but_Oui_2.BackColor = System.Drawing.Color.Yellow;
			this.but_Oui_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.but_Oui_2.Location = new System.Drawing.Point(332, 3);
			this.but_Oui_2.Name = "but_Oui_2";
			this.but_Oui_2.Size = new System.Drawing.Size(64, 44);
			this.but_Oui_2.TabIndex = 6;
			this.but_Oui_2.Text = "OUI";
			this.but_Oui_2.UseVisualStyleBackColor = false;
			this.but_Oui_2.Click += new System.EventHandler(this.but_Oui_2_Click);
			// 
			// checkBox_Dial2
			// 
			this.checkBox_Dial2.AutoSize = true;
			this.checkBox_Dial2.Location = new System.Drawing.Point(424, 8);
			this.checkBox_Dial2.Name = "checkBox_Dial2";
			this.checkBox_Dial2.Size = new System.Drawing.Size(15, 14);
			this.checkBox_Dial2.TabIndex = 4;
			this.checkBox_Dial2.UseVisualStyleBackColor = true;
			this.checkBox_Dial2.CheckedChanged += new System.EventHandler(this.checkBox_Dial2_CheckedChanged);
			// 
			// lab_Dial_Mess2
			// 
			this.lab_Dial_Mess2.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.lab_Dial_Mess2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lab_Dial_Mess2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.lab_Dial_Mess2.Location = new System.Drawing.Point(4, 2);
			this.lab_Dial_Mess2.Name = "lab_Dial_Mess2";
			this.lab_Dial_Mess2.Size = new System.Drawing.Size(320, 47);
			this.lab_Dial_Mess2.TabIndex = 3;
			this.lab_Dial_Mess2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pan_Dial_Choix3
			// 
			this.pan_Dial_Choix3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pan_Dial_Choix3.Controls.Add(this.but_Non_3);
			this.pan_Dial_Choix3.Controls.Add(this.but_Oui_3);
			this.pan_Dial_Choix3.Controls.Add(this.checkBox_Dial3);
			this.pan_Dial_Choix3.Controls.Add(this.lab_Dial_Mess3);
			this.pan_Dial_Choix3.Location = new System.Drawing.Point(8, 171);
			this.pan_Dial_Choix3.Name = "pan_Dial_Choix3";
			this.pan_Dial_Choix3.Size = new System.Drawing.Size(468, 52);
			this.pan_Dial_Choix3.TabIndex = 8;
			// 
			// but_Non_3
			// 
			this.but_Non_3.BackColor = System.Drawing.Color.White;
			this.but_Non_3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.but_Non_3.Location = new System.Drawing.Point(396, 3);
			this.but_Non_3.Name = "but_Non_3";
			this.but_Non_3.Size = new System.Drawing.Size(64, 44);
			this.but_Non_3.TabIndex = 7;
			this.but_Non_3.Text = "NON";
			this.but_Non_3.UseVisualStyleBackColor = false;
			this.but_Non_3.Click += new System.EventHandler(this.but_Non_3_Click);
			// 
			// but_Oui_3
			// 
			this.but_Oui_3.BackColor = System.Drawing.Color.Yellow;
			this.but_Oui_3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.but_Oui_3.Location = new System.Drawing.Point(332, 3);
			this.but_Oui_3.Name = "but_Oui_3";
			this.but_Oui_3.Size = new System.Drawing.Size(64, 44);
			this.but_Oui_3.TabIndex = 6;
			this.but_Oui_3.Text = "OUI";
			this.but_Oui_3.UseVisualStyleBackColor = false;
			this.but_Oui_3.Click += new System.EventHandler(this.but_Oui_3_Click);
			// 
			// checkBox_Dial3
			// 
			this.checkBox_Dial3.AutoSize = true;
			this.checkBox_Dial3.Location = new System.Drawing.Point(420, 8);
			this.checkBox_Dial3.Name = "checkBox_Dial3";
			this.checkBox_Dial3.Size = new System.Drawing.Size(15, 14);
			this.checkBox_Dial3.TabIndex = 4;
			this.checkBox_Dial3.UseVisualStyleBackColor = true;
			this.checkBox_Dial3.CheckedChanged += new System.EventHandler(this.checkBox_Dial3_CheckedChanged);
			// 
			// lab_Dial_Mess3
			// 
			this.lab_Dial_Mess3.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.lab_Dial_Mess3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lab_Dial_Mess3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.lab_Dial_Mess3.Location = new System.Drawing.Point(4, 2);
			this.lab_Dial_Mess3.Name = "lab_Dial_Mess3";
			this.lab_Dial_Mess3.Size = new System.Drawing.Size(320, 47);
			this.lab_Dial_Mess3.TabIndex = 3;
			this.lab_Dial_Mess3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pan_Dial_Choix4
			// 
			this.pan_Dial_Choix4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pan_Dial_Choix4.Controls.Add(this.but_Non_4);
			this.pan_Dial_Choix4.Controls.Add(this.but_Oui_4);
			this.pan_Dial_Choix4.Controls.Add(this.checkBox_Dial4);
			this.pan_Dial_Choix4.Controls.Add(this.lab_Dial_Mess4);
			this.pan_Dial_Choix4.Location = new System.Drawing.Point(8, 228);
			this.pan_Dial_Choix4.Name = "pan_Dial_Choix4";
			this.pan_Dial_Choix4.Size = new System.Drawing.Size(468, 52);
			this.pan_Dial_Choix4.TabIndex = 9;
			// 
			// but_Non_4
			// 
			this.but_Non_4.BackColor = System.Drawing.Color.White;
			this.but_Non_4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.but_Non_4.Location = new System.Drawing.Point(396, 3);
			this.but_Non_4.Name = "but_Non_4";
			this.but_Non_4.Size = new System.Drawing.Size(64, 44);
			this.but_Non_4.TabIndex = 7;
			this.but_Non_4.Text = "NON";
			this.but_Non_4.UseVisualStyleBackColor = false;
			this.but_Non_4.Click += new System.EventHandler(this.but_Non_4_Click);
			// 
			// but_Oui_4
			// 
			this.but_Oui_4.BackColor = System.Drawing.Color.Yellow;
			this.but_Oui_4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.but_Oui_4.Location = new System.Drawing.Point(332, 3);
			this.but_Oui_4.Name = "but_Oui_4";
			this.but_Oui_4.Size = new System.Drawing.Size(64, 44);
			this.but_Oui_4.TabIndex = 6;
			this.but_Oui_4.Text = "OUI";
			this.but_Oui_4.UseVisualStyleBackColor = false;
			this.but_Oui_4.Click += new System.EventHandler(this.but_Oui_4_Click);
			// 
			// checkBox_Dial4
			// 
			this.checkBox_Dial4.AutoSize = true;
			this.checkBox_Dial4.Location = new System.Drawing.Point(420, 8);
			this.checkBox_Dial4.Name = "checkBox_Dial4";
			this.checkBox_Dial4.Size = new System.Drawing.Size(15, 14);
			this.checkBox_Dial4.TabIndex = 4;
			this.checkBox_Dial4.UseVisualStyleBackColor = true;
			this.checkBox_Dial4.CheckedChanged += new System.EventHandler(this.checkBox_Dial4_CheckedChanged);
			// 
			// lab_Dial_Mess4
			// 
			this.lab_Dial_Mess4.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.lab_Dial_Mess4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lab_Dial_Mess4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.lab_Dial_Mess4.Location = new System.Drawing.Point(4, 2);
			this.lab_Dial_Mess4.Name = "lab_Dial_Mess4";
			this.lab_Dial_Mess4.Size = new System.Drawing.Size(320, 47);
			this.lab_Dial_Mess4.TabIndex = 3;
			this.lab_Dial_Mess4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pan_Dial_1Boutons
			// 
			this.pan_Dial_1Boutons.Controls.Add(this.but_Dial_1_1);
			this.pan_Dial_1Boutons.Location = new System.Drawing.Point(-2, 342);
			this.pan_Dial_1Boutons.Name = "pan_Dial_1Boutons";
			this.pan_Dial_1Boutons.Size = new System.Drawing.Size(488, 52);
			this.pan_Dial_1Boutons.TabIndex = 7;
			// 
			// but_Dial_1_1
			// 
			this.but_Dial_1_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.but_Dial_1_1.Location = new System.Drawing.Point(188, 8);
			this.but_Dial_1_1.Name = "but_Dial_1_1";
			this.but_Dial_1_1.Size = new System.Drawing.Size(112, 36);
			this.but_Dial_1_1.TabIndex = 0;
			this.but_Dial_1_1.Text = "Valider";
			this.but_Dial_1_1.UseVisualStyleBackColor = true;
			this.but_Dial_1_1.Click += new System.EventHandler(this.but_Dial_1_1_Click);
			// 
			// pan_Dial_3Boutons
			// 
			this.pan_Dial_3Boutons.Controls.Add(this.but_Dial_3_3);
			this.pan_Dial_3Boutons.Controls.Add(this.but_Dial_3_2);
			this.pan_Dial_3Boutons.Controls.Add(this.but_Dial_3_1);
			this.pan_Dial_3Boutons.Location = new System.Drawing.Point(-2, 399);
			this.pan_Dial_3Boutons.Name = "pan_Dial_3Boutons";
			this.pan_Dial_3Boutons.Size = new System.Drawing.Size(488, 52);
			this.pan_Dial_3Boutons.TabIndex = 10;
			// 
			// but_Dial_3_3
			// 
			this.but_Dial_3_3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.but_Dial_3_3.Location = new System.Drawing.Point(336, 8);
			this.but_Dial_3_3.Name = "but_Dial_3_3";
			this.but_Dial_3_3.Size = new System.Drawing.Size(112, 36);
			this.but_Dial_3_3.TabIndex = 2;
			this.but_Dial_3_3.Text = "Echapper";
			this.but_Dial_3_3.UseVisualStyleBackColor = true;
			this.but_Dial_3_3.Click += new System.EventHandler(this.but_Dial_3_3_Click);
			// 
			// but_Dial_3_2
			// 
			this.but_Dial_3_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.but_Dial_3_2.Location = new System.Drawing.Point(188, 8);
			this.but_Dial_3_2.Name = "but_Dial_3_2";
			this.but_Dial_3_2.Size = new System.Drawing.Size(112, 36);
			this.but_Dial_3_2.TabIndex = 1;
			this.but_Dial_3_2.Text = "Echapper";
			this.but_Dial_3_2.UseVisualStyleBackColor = true;
			this.but_Dial_3_2.Click += new System.EventHandler(this.but_Dial_3_2_Click);
			// 
			// but_Dial_3_1
			// 
			this.but_Dial_3_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.but_Dial_3_1.Location = new System.Drawing.Point(40, 8);
			this.but_Dial_3_1.Name = "but_Dial_3_1";
			this.but_Dial_3_1.Size = new System.Drawing.Size(112, 36);
			this.but_Dial_3_1.TabIndex = 0;
			this.but_Dial_3_1.Text = "Valider";
			this.but_Dial_3_1.UseVisualStyleBackColor = true;
			this.but_Dial_3_1.Click += new System.EventHandler(this.but_Dial_3_1_Click);
			// 
			// FormDialogue1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF (6.0f, 13.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(485, 456);
			this.ControlBox = false;
			this.Controls.Add(this.pan_Dial_3Boutons);
			this.Controls.Add(this.pan_Dial_1Boutons);
			this.Controls.Add(this.pan_Dial_Choix4);
			this.Controls.Add(this.pan_Dial_Choix3);
			this.Controls.Add(this.pan_Dial_2Boutons);
			this.Controls.Add(this.pan_Dial_Choix2);
			this.Controls.Add(this.pan_Dial_Choix1);
			this.Controls.Add(this.lab_Dial_Principal);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Name = "FormDialogue1";
			this.Text = " ";
			this.Load += new System.EventHandler(this.FormDialogue1_Load);
			this.pan_Dial_Choix1.ResumeLayout(false);
			this.pan_Dial_Choix1.PerformLayout();
			this.pan_Dial_2Boutons.ResumeLayout(false);
			this.pan_Dial_Choix2.ResumeLayout(false);
			this.pan_Dial_Choix2.PerformLayout();
			this.pan_Dial_Choix3.ResumeLayout(false);
			this.pan_Dial_Choix3.PerformLayout();
			this.pan_Dial_Choix4.ResumeLayout(false);
			this.pan_Dial_Choix4.PerformLayout();
			this.pan_Dial_1Boutons.ResumeLayout(false);
			this.pan_Dial_3Boutons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		
		private void but_Oui_1_Click(object sender, System.EventArgs e)
		{
			// In every mode except 3, OUI selects this row and re-enables the rows below that a
			// NON greyed out in mode 1. The colours of those rows are restored from their
			// checkboxes, and their labels become White rather than the designer colour.
			if (NiveauxActif != 3)
			{
				but_Oui_1.BackColor = System.Drawing.Color.Yellow;
				but_Non_1.BackColor = System.Drawing.Color.White;
				checkBox_Dial1.Checked = true;
				
				but_Oui_2.Enabled = true;
				but_Non_2.Enabled = true;
				
				if (checkBox_Dial2.Checked)
				{
					but_Oui_2.BackColor = System.Drawing.Color.Yellow;
					but_Non_2.BackColor = System.Drawing.Color.White;
				}
				else
				{
					but_Oui_2.BackColor = System.Drawing.Color.White;
					but_Non_2.BackColor = System.Drawing.Color.Yellow;
				}
				
				lab_Dial_Mess2.BackColor = System.Drawing.Color.White;
				
				
				but_Oui_3.Enabled = true;
				but_Non_3.Enabled = true;
				
				if (checkBox_Dial3.Checked)
				{
					but_Oui_3.BackColor = System.Drawing.Color.Yellow;
					but_Non_3.BackColor = System.Drawing.Color.White;
				}
				else
				{
					but_Oui_3.BackColor = System.Drawing.Color.White;
					but_Non_3.BackColor = System.Drawing.Color.Yellow;
				}
				
				lab_Dial_Mess3.BackColor = System.Drawing.Color.White;
				
				
				but_Oui_4.Enabled = true;
				but_Non_4.Enabled = true;
				
				if (checkBox_Dial4.Checked)
				{
					but_Oui_4.BackColor = System.Drawing.Color.Yellow;
					but_Non_4.BackColor = System.Drawing.Color.White;
				}
				else
				{
					but_Oui_4.BackColor = System.Drawing.Color.White;
					but_Non_4.BackColor = System.Drawing.Color.Yellow;
				}
				
				lab_Dial_Mess4.BackColor = System.Drawing.Color.White;				
			}
			
			// In mode 2 only one row may be OUI, so the others are cleared. This runs after the
			// block above, so this row stays checked.
			if (NiveauxActif == 2)
				{
					checkBox_Dial2.Checked = false;
					but_Oui_2.BackColor = System.Drawing.Color.White;
					but_Non_2.BackColor = System.Drawing.Color.Yellow;
					
					checkBox_Dial3.Checked = false;
					but_Oui_3.BackColor = System.Drawing.Color.White;
					but_Non_3.BackColor = System.Drawing.Color.Yellow;
					
					checkBox_Dial4.Checked = false;
					but_Oui_4.BackColor = System.Drawing.Color.White;
					but_Non_4.BackColor = System.Drawing.Color.Yellow;
				}
		}
		
		private void but_Oui_2_Click(object sender, System.EventArgs e)
		{
			if (NiveauxActif != 3)
			{
				but_Oui_2.BackColor = System.Drawing.Color.Yellow;
				but_Non_2.BackColor = System.Drawing.Color.White;
				checkBox_Dial2.Checked = true;
				
				but_Oui_3.Enabled = true;
				but_Non_3.Enabled = true;
				
				if (checkBox_Dial3.Checked)
				{
					but_Oui_3.BackColor = System.Drawing.Color.Yellow;
					but_Non_3.BackColor = System.Drawing.Color.White;
				}
				else
				{
					but_Oui_3.BackColor = System.Drawing.Color.White;
					but_Non_3.BackColor = System.Drawing.Color.Yellow;
				}
				
				lab_Dial_Mess3.BackColor = System.Drawing.Color.White;
				
				
				but_Oui_4.Enabled = true;
				but_Non_4.Enabled = true;
				
				if (checkBox_Dial4.Checked)
				{
					but_Oui_4.BackColor = System.Drawing.Color.Yellow;
					but_Non_4.BackColor = System.Drawing.Color.White;
				}
				else
				{
					but_Oui_4.BackColor = System.Drawing.Color.White;
					but_Non_4.BackColor = System.Drawing.Color.Yellow;
				}
				
				lab_Dial_Mess4.BackColor = System.Drawing.Color.White;				
			}
			
			if (NiveauxActif == 2)
				{
					checkBox_Dial1.Checked = false;
					but_Oui_1.BackColor = System.Drawing.Color.White;
					but_Non_1.BackColor = System.Drawing.Color.Yellow;
					
					checkBox_Dial3.Checked = false;
					but_Oui_3.BackColor = System.Drawing.Color.White;
					but_Non_3.BackColor = System.Drawing.Color.Yellow;
					
					checkBox_Dial4.Checked = false;
					but_Oui_4.BackColor = System.Drawing.Color.White;
					but_Non_4.BackColor = System.Drawing.Color.Yellow;
				}
			
		}
		
		private void but_Oui_3_Click(object sender, System.EventArgs e)
		{
			if (NiveauxActif != 3)
			{
				but_Oui_3.BackColor = System.Drawing.Color.Yellow;
				but_Non_3.BackColor = System.Drawing.Color.White;
				checkBox_Dial3.Checked = true;
				
				but_Oui_4.Enabled = true;
				but_Non_4.Enabled = true;
				
				if (checkBox_Dial4.Checked)
				{
					but_Oui_4.BackColor = System.Drawing.Color.Yellow;
					but_Non_4.BackColor = System.Drawing.Color.White;
				}
				else
				{
					but_Oui_4.BackColor = System.Drawing.Color.White;
					but_Non_4.BackColor = System.Drawing.Color.Yellow;
				}
				
				lab_Dial_Mess4.BackColor = System.Drawing.Color.White;				
			}
			
			if (NiveauxActif == 2)
				{
					checkBox_Dial1.Checked = false;
					but_Oui_1.BackColor = System.Drawing.Color.White;
					but_Non_1.BackColor = System.Drawing.Color.Yellow;
					
					checkBox_Dial2.Checked = false;
					but_Oui_2.BackColor = System.Drawing.Color.White;
					but_Non_2.BackColor = System.Drawing.Color.Yellow;
					
					checkBox_Dial4.Checked = false;
					but_Oui_4.BackColor = System.Drawing.Color.White;
					but_Non_4.BackColor = System.Drawing.Color.Yellow;
				}
		}
		
		private void but_Oui_4_Click(object sender, System.EventArgs e)
		{
			if (NiveauxActif != 3)
			{
				but_Oui_4.BackColor = System.Drawing.Color.Yellow;
				but_Non_4.BackColor = System.Drawing.Color.White;
				checkBox_Dial4.Checked = true;
			}
			
			if (NiveauxActif == 2)
				{
					checkBox_Dial1.Checked = false;
					but_Oui_1.BackColor = System.Drawing.Color.White;
					but_Non_1.BackColor = System.Drawing.Color.Yellow;
					
					checkBox_Dial2.Checked = false;
					but_Oui_2.BackColor = System.Drawing.Color.White;
					but_Non_2.BackColor = System.Drawing.Color.Yellow;
					
					checkBox_Dial3.Checked = false;
					but_Oui_3.BackColor = System.Drawing.Color.White;
					but_Non_3.BackColor = System.Drawing.Color.Yellow;
				}
		}
		
		private void but_Non_1_Click(object sender, System.EventArgs e)
		{
			// NON does nothing in mode 2. In the other modes it sets this row to false.
			if (NiveauxActif != 2)
			{
				but_Oui_1.BackColor = System.Drawing.Color.White;
				but_Non_1.BackColor = System.Drawing.Color.Yellow;
				checkBox_Dial1.Checked = false;
				
				// Mode 1 treats the rows as a chain: a NON greys out and disables every row below.
				// The checkboxes of those rows are left unchanged, so their RetourDialogue1 values
				// remain. A later OUI above restores them.
				if (NiveauxActif == 1)
				{
					but_Oui_2.BackColor = System.Drawing.Color.LightGray;
					but_Non_2.BackColor = System.Drawing.Color.LightGray;
					lab_Dial_Mess2.BackColor = System.Drawing.Color.LightGray;
					but_Oui_2.Enabled = false;
					but_Non_2.Enabled = false;
					
					but_Oui_3.BackColor = System.Drawing.Color.LightGray;
					but_Non_3.BackColor = System.Drawing.Color.LightGray;
					lab_Dial_Mess3.BackColor = System.Drawing.Color.LightGray;
					but_Oui_3.Enabled = false;
					but_Non_3.Enabled = false;
					
					
					but_Oui_4.BackColor = System.Drawing.Color.LightGray;
					but_Non_4.BackColor = System.Drawing.Color.LightGray;
					lab_Dial_Mess4.BackColor = System.Drawing.Color.LightGray;
					but_Oui_4.Enabled = false;
					but_Non_4.Enabled = false;
				}
			}
		}
		
		private void but_Non_2_Click(object sender, System.EventArgs e)
		{
			if (NiveauxActif != 2)
			{
				but_Oui_2.BackColor = System.Drawing.Color.White;
				but_Non_2.BackColor = System.Drawing.Color.Yellow;
				checkBox_Dial2.Checked = false;
				
				if (NiveauxActif == 1)
				{
					
					but_Oui_3.BackColor = System.Drawing.Color.LightGray;
					but_Non_3.BackColor = System.Drawing.Color.LightGray;
					lab_Dial_Mess3.BackColor = System.Drawing.Color.LightGray;
					but_Oui_3.Enabled = false;
					but_Non_3.Enabled = false;		
					
					but_Oui_4.BackColor = System.Drawing.Color.LightGray;
					but_Non_4.BackColor = System.Drawing.Color.LightGray;
					lab_Dial_Mess4.BackColor = System.Drawing.Color.LightGray;
					but_Oui_4.Enabled = false;
					but_Non_4.Enabled = false;
				}
			}
		}
		
		private void but_Non_3_Click(object sender, System.EventArgs e)
		{
			if (NiveauxActif != 2)
			{
				but_Oui_3.BackColor = System.Drawing.Color.White;
				but_Non_3.BackColor = System.Drawing.Color.Yellow;
				checkBox_Dial3.Checked = false;
				
				if (NiveauxActif == 1)
				{		
					but_Oui_4.BackColor = System.Drawing.Color.LightGray;
					but_Non_4.BackColor = System.Drawing.Color.LightGray;
					lab_Dial_Mess4.BackColor = System.Drawing.Color.LightGray;
					but_Oui_4.Enabled = false;
					but_Non_4.Enabled = false;
				}
			}
		}
		
		private void but_Non_4_Click(object sender, System.EventArgs e)
		{
			// The last row has nothing below it to disable.
			if (NiveauxActif != 2)
			{
				but_Oui_4.BackColor = System.Drawing.Color.White;
				but_Non_4.BackColor = System.Drawing.Color.Yellow;
				checkBox_Dial4.Checked = false;
			}
		}
	}
}
