/*
 * A small message dialog with a coloured title banner, a message line and one, two or three
 * buttons, which reports the pressed button through the shared static RetourDialogue1 flags. The
 * constructor picks the banner colour and title from LaCouleur and Form4.G_Language and shows the
 * matching button panel. The Load handler then sizes the form and centres it on its Owner. Each
 * click handler either sets one flag true, clears the rest and closes, or, when AffichD is set,
 * opens the details panel. Callers read RetourDialogue1 after the dialog closes; because it is
 * static, every new dialog clears it first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
namespace PlugIn
{
	/// <summary>
	/// Description résumée de FormDialogue2.
	/// </summary>
	public class FormDialogue2 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button but_Dial_2_1;
		private System.Windows.Forms.Button but_Dial_2_2;
		private System.Windows.Forms.Label lab_Dial_Principal;
		private System.Windows.Forms.Label lab_Dial_Mess1;
		private System.Windows.Forms.Panel pan_Dial_2Boutons;
		private System.Windows.Forms.Panel pan_Dial_Choix2;
		private System.Windows.Forms.Label lab_Dial_Mess2;
		private System.Windows.Forms.Panel pan_Dial_1Boutons;
		private System.Windows.Forms.Button but_Dial_1_1;
		private System.Windows.Forms.Panel pan_Dial_3Boutons;
		private System.Windows.Forms.Button but_Dial_3_2;
		private System.Windows.Forms.Button but_Dial_3_1;
		private System.Windows.Forms.Button but_Dial_3_3;
		private System.Windows.Forms.Button but_Exit_Help;
		/// <summary>
		/// Result flags: index 0 means an unsupported button count, 1 the first button, 2 the
		/// second-to-last action, and 3 the third button of three.
		/// </summary>
		public static bool[] RetourDialogue1 = new bool[4];
		/// <summary>
		/// When true, the last button of the two- or three-button layouts opens the details panel
		/// instead of closing.
		/// </summary>
		public static bool AffichD;
		/// <summary>
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// TextMessages must hold at least three entries, because indices 1 and 2 are always read.
		/// TextBoutons needs one entry per requested button.
		/// </summary>
		public FormDialogue2(int NbBoutons,int LaCouleur,string[] TextBoutons,string[] TextMessages, bool AffDetails)
		{
			// Requis pour la prise en charge du Concepteur Windows Forms
			InitializeComponent();
			// Initialiser les champs
			int i=0;
			// The array is static, so values left by a previous dialog must be cleared before this
			// one can report.
			for (i=0;i<4;i++) 
			{
				RetourDialogue1[i]=false;
			}
			AffichD = AffDetails;
			// Initialiser les libellés
			this.lab_Dial_Mess1.Text=TextMessages[1];
			this.lab_Dial_Mess2.Text=TextMessages[2];
			// Moving the details panel to the banner's top lets it cover the banner, the message
			// and the button row when it is shown.
			this.pan_Dial_Choix2.Top=this.lab_Dial_Principal.Top;
			this.pan_Dial_Choix2.Visible=false;
			this.but_Exit_Help.Image=Properties.Resources.Close;

			// Choisir la couleur
			switch(LaCouleur) 
			{
				// Cases 1 to 3 use fixed titles, French when G_Language is "F" and English
				// otherwise, and TextMessages[0] is ignored.
				case 1 :
					this.lab_Dial_Principal.BackColor=Color.LightGoldenrodYellow;
					if(Form4.G_Language == "F") 
					{
						this.lab_Dial_Principal.Text="Confirmation Demandée";
					}
					else 
					{
						this.lab_Dial_Principal.Text="Confirm required";
					}
					break;
				case 2 :
					this.lab_Dial_Principal.BackColor=Color.NavajoWhite;
					if(Form4.G_Language == "F") 
					{
						this.lab_Dial_Principal.Text="Attention";
					}
					else 
					{
						this.lab_Dial_Principal.Text="Warning";
					}
					break;
				case 3 :
					this.lab_Dial_Principal.BackColor=Color.Pink;
					if(Form4.G_Language == "F") 
					{
						this.lab_Dial_Principal.Text="Erreur";
					}
					else 
					{
						this.lab_Dial_Principal.Text="Error";
					}
					break;
				// Any other colour code uses the caller's TextMessages[0] as the title.
				default :
					this.lab_Dial_Principal.BackColor=Color.LightSteelBlue;
					this.lab_Dial_Principal.Text=TextMessages[0];
					break;
			}
			// Choisir le nombre de boutons et les textes associés
			switch(NbBoutons) 
			{
				case 1 :
					this.pan_Dial_1Boutons.Visible=true;
					this.pan_Dial_2Boutons.Visible=false;
					this.pan_Dial_3Boutons.Visible=false;
					// The designer places the one- and three-button panels far below, at 311 and
					// 369. Setting Top to 82 puts the chosen row just under the message, inside
					// the 167-pixel height set at Load.
					this.pan_Dial_1Boutons.Top=82;
					// An empty string keeps the designer's default caption.
					if(TextBoutons[0]!="") this.but_Dial_1_1.Text=TextBoutons[0];
					break;
				case 2 :
					this.pan_Dial_1Boutons.Visible=false;
					this.pan_Dial_2Boutons.Visible=true;
					this.pan_Dial_3Boutons.Visible=false;
					this.pan_Dial_2Boutons.Top=82;
					if(TextBoutons[0]!="") this.but_Dial_2_1.Text=TextBoutons[0];
					if(TextBoutons[1]!="") this.but_Dial_2_2.Text=TextBoutons[1];
					break;
				case 3 :
					this.pan_Dial_1Boutons.Visible=false;
					this.pan_Dial_2Boutons.Visible=false;
					this.pan_Dial_3Boutons.Visible=true;
					this.pan_Dial_3Boutons.Top=82;
					if(TextBoutons[0]!="") this.but_Dial_3_1.Text=TextBoutons[0];
					if(TextBoutons[1]!="") this.but_Dial_3_2.Text=TextBoutons[1];
					if(TextBoutons[2]!="") this.but_Dial_3_3.Text=TextBoutons[2];
					break;
				// For any count other than 1 to 3, flag 0 is raised and the form is disposed from
				// within its own constructor.
				default :
					FormDialogue2.RetourDialogue1[0]=true;
					this.Dispose();
					break;
			}
		}
		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Code généré par le Concepteur Windows Form
		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			this.but_Dial_2_1 = new System.Windows.Forms.Button();
			this.but_Dial_2_2 = new System.Windows.Forms.Button();
			this.lab_Dial_Principal = new System.Windows.Forms.Label();
			this.lab_Dial_Mess1 = new System.Windows.Forms.Label();
			this.pan_Dial_2Boutons = new System.Windows.Forms.Panel();
			this.pan_Dial_Choix2 = new System.Windows.Forms.Panel();
			this.but_Exit_Help = new System.Windows.Forms.Button();
			this.lab_Dial_Mess2 = new System.Windows.Forms.Label();
			this.pan_Dial_1Boutons = new System.Windows.Forms.Panel();
			this.but_Dial_1_1 = new System.Windows.Forms.Button();
			this.pan_Dial_3Boutons = new System.Windows.Forms.Panel();
			this.but_Dial_3_3 = new System.Windows.Forms.Button();
			this.but_Dial_3_2 = new System.Windows.Forms.Button();
			this.but_Dial_3_1 = new System.Windows.Forms.Button();
			this.pan_Dial_2Boutons.SuspendLayout();
			this.pan_Dial_Choix2.SuspendLayout();
			this.pan_Dial_1Boutons.SuspendLayout();
			this.pan_Dial_3Boutons.SuspendLayout();
			this.SuspendLayout();
			// 
			// but_Dial_2_1
			// 
			this.but_Dial_2_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.but_Dial_2_1.Location = new System.Drawing.Point(70, 8);
			this.but_Dial_2_1.Name = "but_Dial_2_1";
			this.but_Dial_2_1.Size = new System.Drawing.Size(112, 36);
			this.but_Dial_2_1.TabIndex = 0;
			this.but_Dial_2_1.Text = "Valider";
			this.but_Dial_2_1.UseVisualStyleBackColor = true;
			this.but_Dial_2_1.Click += new System.EventHandler(this.but_Dial_2_1_Click);
			// 
			// but_Dial_2_2
			// 
			this.but_Dial_2_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.but_Dial_2_2.Location = new System.Drawing.Point(199, 8);
			this.but_Dial_2_2.Name = "but_Dial_2_2";
			this.but_Dial_2_2.Size = new System.Drawing.Size(112, 36);
			this.but_Dial_2_2.TabIndex = 1;
			this.but_Dial_2_2.Text = "Echapper";
			this.but_Dial_2_2.UseVisualStyleBackColor = true;
			this.but_Dial_2_2.Click += new System.EventHandler(this.but_Dial_2_2_Click);
			// 
			// lab_Dial_Principal
			// 
			this.lab_Dial_Principal.BackColor = System.Drawing.Color.Pink;
			this.lab_Dial_Principal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lab_Dial_Principal.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lab_Dial_Principal.Location = new System.Drawing.Point(-2, -1);
			this.lab_Dial_Principal.Name = "lab_Dial_Principal";
			this.lab_Dial_Principal.Size = new System.Drawing.Size(381, 42);
			this.lab_Dial_Principal.TabIndex = 2;
			this.lab_Dial_Principal.Text = "Erreur";
			this.lab_Dial_Principal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lab_Dial_Mess1
			// 
			this.lab_Dial_Mess1.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.lab_Dial_Mess1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lab_Dial_Mess1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lab_Dial_Mess1.Location = new System.Drawing.Point(-2, 41);
			this.lab_Dial_Mess1.Name = "lab_Dial_Mess1";
			this.lab_Dial_Mess1.Size = new System.Drawing.Size(381, 38);
			this.lab_Dial_Mess1.TabIndex = 3;
			this.lab_Dial_Mess1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pan_Dial_2Boutons
			// 
			this.pan_Dial_2Boutons.Controls.Add(this.but_Dial_2_2);
			this.pan_Dial_2Boutons.Controls.Add(this.but_Dial_2_1);
			this.pan_Dial_2Boutons.Location = new System.Drawing.Point(-2, 82);
			this.pan_Dial_2Boutons.Name = "pan_Dial_2Boutons";
			this.pan_Dial_2Boutons.Size = new System.Drawing.Size(381, 52);
			this.pan_Dial_2Boutons.TabIndex = 6;
			// 
			// pan_Dial_Choix2
			// 
			this.pan_Dial_Choix2.Controls.Add(this.but_Exit_Help);
			this.pan_Dial_Choix2.Controls.Add(this.lab_Dial_Mess2);
			this.pan_Dial_Choix2.Location = new System.Drawing.Point(-2, 140);
			this.pan_Dial_Choix2.Name = "pan_Dial_Choix2";
			this.pan_Dial_Choix2.Size = new System.Drawing.Size(381, 147);
			this.pan_Dial_Choix2.TabIndex = 7;
			// 
			// but_Exit_Help
			// 
			this.but_Exit_Help.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.but_Exit_Help.Image = Properties.Resources.Close;
			this.but_Exit_Help.Location = new System.Drawing.Point(344, 3);
			this.but_Exit_Help.Name = "but_Exit_Help";
			this.but_Exit_Help.Size = new System.Drawing.Size(34, 36);
			this.but_Exit_Help.TabIndex = 4;
			this.but_Exit_Help.UseVisualStyleBackColor = true;
			this.but_Exit_Help.Click += new System.EventHandler(this.but_Exit_Help_Click);
			// 
			// lab_Dial_Mess2
			// 
			this.lab_Dial_Mess2.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.lab_Dial_Mess2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lab_Dial_Mess2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lab_Dial_Mess2.Location = new System.Drawing.Point(0, 0);
			this.lab_Dial_Mess2.Name = "lab_Dial_Mess2";
			this.lab_Dial_Mess2.Size = new System.Drawing.Size(381, 118);
			this.lab_Dial_Mess2.TabIndex = 3;
			this.lab_Dial_Mess2.Text = "lhndop";
			this.lab_Dial_Mess2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// pan_Dial_1Boutons
			// 
			this.pan_Dial_1Boutons.Controls.Add(this.but_Dial_1_1);
			this.pan_Dial_1Boutons.Location = new System.Drawing.Point(-2, 311);
			this.pan_Dial_1Boutons.Name = "pan_Dial_1Boutons";
			this.pan_Dial_1Boutons.Size = new System.Drawing.Size(381, 52);
			this.pan_Dial_1Boutons.TabIndex = 7;
			// 
			// but_Dial_1_1
			// 
			this.but_Dial_1_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.but_Dial_1_1.Location = new System.Drawing.Point(134, 8);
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
			this.pan_Dial_3Boutons.Location = new System.Drawing.Point(-2, 369);
			this.pan_Dial_3Boutons.Name = "pan_Dial_3Boutons";
			this.pan_Dial_3Boutons.Size = new System.Drawing.Size(381, 52);
			this.pan_Dial_3Boutons.TabIndex = 10;
			// 
			// but_Dial_3_3
			// 
			this.but_Dial_3_3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.but_Dial_3_3.Location = new System.Drawing.Point(252, 9);
			this.but_Dial_3_3.Name = "but_Dial_3_3";
			this.but_Dial_3_3.Size = new System.Drawing.Size(112, 36);
			this.but_Dial_3_3.TabIndex = 2;
			this.but_Dial_3_3.Text = "Echapper";
			this.but_Dial_3_3.UseVisualStyleBackColor = true;
			this.but_Dial_3_3.Click += new System.EventHandler(this.but_Dial_3_3_Click);
			// 
			// but_Dial_3_2
			// 
			this.but_Dial_3_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.but_Dial_3_2.Location = new System.Drawing.Point(135, 9);
			this.but_Dial_3_2.Name = "but_Dial_3_2";
			this.but_Dial_3_2.Size = new System.Drawing.Size(112, 36);
			this.but_Dial_3_2.TabIndex = 1;
			this.but_Dial_3_2.Text = "Echapper";
			this.but_Dial_3_2.UseVisualStyleBackColor = true;
			this.but_Dial_3_2.Click += new System.EventHandler(this.but_Dial_3_2_Click);
			// 
			// but_Dial_3_1
			// 
			this.but_Dial_3_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.but_Dial_3_1.Location = new System.Drawing.Point(17, 8);
			this.but_Dial_3_1.Name = "but_Dial_3_1";
			this.but_Dial_3_1.Size = new System.Drawing.Size(112, 36);
			this.but_Dial_3_1.TabIndex = 0;
			this.but_Dial_3_1.Text = "Valider";
			this.but_Dial_3_1.UseVisualStyleBackColor = true;
			this.but_Dial_3_1.Click += new System.EventHandler(this.but_Dial_3_1_Click);
			// 
			// FormDialogue2
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(376, 424);
			this.ControlBox = false;
			this.Controls.Add(this.pan_Dial_Choix2);
			this.Controls.Add(this.lab_Dial_Mess1);
			this.Controls.Add(this.pan_Dial_3Boutons);
			this.Controls.Add(this.pan_Dial_1Boutons);
			this.Controls.Add(this.pan_Dial_2Boutons);
			this.Controls.Add(this.lab_Dial_Principal);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Name = "FormDialogue2";
			this.Text = " ";
			this.Load += new System.EventHandler(this.FormDialogue2_Load);
			this.pan_Dial_2Boutons.ResumeLayout(false);
			this.pan_Dial_Choix2.ResumeLayout(false);
			this.pan_Dial_1Boutons.ResumeLayout(false);
			this.pan_Dial_3Boutons.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Owner must be set, or reading Owner throws a NullReferenceException. For example, an
		/// owner at Left 100 with Width 800 gives Left = 100 + (400 - 193) = 307.
		/// </summary>
		private void FormDialogue2_Load(object sender, System.EventArgs e)
		{
			// Calculer les dimensions de la Forme
			this.Height = 167;
			this.Width = 386;
			int VlHt=Owner.Height;
			int VlL=Owner.Left;
			int VlT=Owner.Top;
			int VlW=Owner.Width;
			this.Top=VlT + (VlHt/2 - this.Height/2);
			this.Left=VlL + (VlW/2 - this.Width/2);
		}
		
		private void but_Dial_2_1_Click(object sender, System.EventArgs e)
		{
			// Positionner les retours
			FormDialogue2.RetourDialogue1[0]=false;
			FormDialogue2.RetourDialogue1[1]=true;
			FormDialogue2.RetourDialogue1[2]=false;
			FormDialogue2.RetourDialogue1[3]=false;
			this.Visible=false;
			this.Close();			
		}

		/// <summary>
		/// With AffichD on, the flags stay untouched and the form stays open showing the details.
		/// </summary>
		private void but_Dial_2_2_Click(object sender, System.EventArgs e)
		{
			// Positionner les retours
			if(!AffichD) 
			{
				FormDialogue2.RetourDialogue1[0]=false;
				FormDialogue2.RetourDialogue1[1]=false;
				FormDialogue2.RetourDialogue1[2]=true;
				FormDialogue2.RetourDialogue1[3]=false;
				this.Visible=false;
				this.Close();			
			} 
			else 
			{
				pan_Dial_Choix2.Visible=true;
			}
		}

		/// <summary>
		/// The single button reports the same flag as each first button.
		/// </summary>
		private void but_Dial_1_1_Click(object sender, System.EventArgs e)
		{
			// Positionner les retours
			FormDialogue2.RetourDialogue1[0]=false;
			FormDialogue2.RetourDialogue1[1]=true;
			FormDialogue2.RetourDialogue1[2]=false;
			FormDialogue2.RetourDialogue1[3]=false;
			this.Visible=false;
			this.Close();			
		}

		private void but_Dial_3_1_Click(object sender, System.EventArgs e)
		{
			// Positionner les retours
			FormDialogue2.RetourDialogue1[0]=false;
			FormDialogue2.RetourDialogue1[1]=true;
			FormDialogue2.RetourDialogue1[2]=false;
			FormDialogue2.RetourDialogue1[3]=false;
			this.Visible=false;
			this.Close();			
		}

		/// <summary>
		/// The middle button of three always closes, whatever AffichD holds.
		/// </summary>
		private void but_Dial_3_2_Click(object sender, System.EventArgs e)
		{
			// Positionner les retours
			FormDialogue2.RetourDialogue1[0]=false;
			FormDialogue2.RetourDialogue1[1]=false;
			FormDialogue2.RetourDialogue1[2]=true;
			FormDialogue2.RetourDialogue1[3]=false;
			this.Visible=false;
			this.Close();			
		}

		/// <summary>
		/// This mirrors the second button of the two-button layout, but reports flag 3.
		/// </summary>
		private void but_Dial_3_3_Click(object sender, System.EventArgs e)
		{
			// Positionner les retours
			if(!AffichD) 
			{
				FormDialogue2.RetourDialogue1[0]=false;
				FormDialogue2.RetourDialogue1[1]=false;
				FormDialogue2.RetourDialogue1[2]=false;
				FormDialogue2.RetourDialogue1[3]=true;
				this.Visible=false;
				this.Close();			
			}
			else 
			{
				pan_Dial_Choix2.Visible=true;
			}
		}

		/// <summary>
		/// This only hides the details panel, so no flag is set and the dialog keeps waiting for a
		/// button.
		/// </summary>
		private void but_Exit_Help_Click(object sender, System.EventArgs e)
		{
			pan_Dial_Choix2.Visible=false;			
		}
	}
}
