/*
 * Sets up and drives the plug-in's main window for one device: the device is stored first, then
 * the Load handler lays out panels, applies French or English text, allocates the product and
 * scene tables, shows a wait panel and loads the configuration. Initialisation_Form fills the
 * product table from the device's project data and the XML product base, then builds the tree, the
 * reference list, the scene data and the counters. G_Str_Etape gates user actions: "TREE" once
 * loading succeeds, "EXIT" once closing has been confirmed. Exit_Plugin, reached from Escape or
 * from FormClosing, checks pending changes through Test_Modif_ForSave and asks whether to save.
 * Function keys F2–F12 open debug views or dump the scene table.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Globalization;
using System.Threading;
using EIBA.Hawk.Utils;
using EIBA.Interop.EtecDOM;
using EIBA.Interop.EtecFwk;
using EIBA.Interop.EtecHawk;

namespace PlugIn
{
	public partial class Form4 : Form
	{
		//==============================================================================
		/// <summary>
		/// Eight entries, of which index 7 is skipped when the context menu is built.
		/// </summary>
		public ClavierVirtuel[] MyClavierVirtuel = new ClavierVirtuel[8];
		//---------------
		public int G_int_Nb_Prod_DIN = 0;

		//==============================================================================
		public DialogResult StartForThisDevice(IDevice theDevice)
		{
			// The device must be stored before ShowDialog, because the Load handler reads its name
			// and individual address for the title and passes it to the configuration loaders.
			_theDevice = theDevice;
			return ShowDialog();
		}

		//==============================================================================
		public Form4()
		{
			InitializeComponent();
		}

		//==============================================================================
		//===================================     Load      ============================
		//==============================================================================
		private void Form4_Load(object sender, EventArgs e)
		{
			// The form stays hidden while panels are moved and resized, then is shown further down
			// with the wait panel already visible.
			this.Visible = false;
			//--------------------
			string Str_Language = Convert.ToString(Ets3Helper.CurrentRunningEts3Language);

			EnglishCulture = new System.Globalization.CultureInfo("en-US");
			FrenchCulture = new System.Globalization.CultureInfo("fr-FR");

			// Language code 1036 selects French culture and resources; every other value falls
			// back to English.
			if (Str_Language == "1036")
			{
				G_Language = "F";
				Thread.CurrentThread.CurrentCulture = FrenchCulture;  // fr-FR
				Thread.CurrentThread.CurrentUICulture = FrenchCulture;  // fr-FR
				System.ComponentModel.ComponentResourceManager resources;

				// Only the form's direct child controls are reached here, and each gets its fr-FR
				// resources applied by name.
				foreach (Control formControls in Controls)
				{
					resources = new System.ComponentModel.ComponentResourceManager(typeof(Form4));
					resources.ApplyResources(formControls, formControls.Name, new CultureInfo("fr-FR"));
				}
			}
			else
			{
				G_Language = "GB";
				Thread.CurrentThread.CurrentCulture = EnglishCulture;  // en-US
				Thread.CurrentThread.CurrentUICulture = EnglishCulture;  // en-US
			}
			//---------------
			My_Table_Scen_NRC_DIN = new Table_Scen_NRC_DIN[5];
			//---------------
			for (int i1 = 0; i1 < G_Const_NbProdInTab; i1++)
			{
				// Each of the three product tables gets the same shape: every product has
				// G_Const_NbChannelInTab channels, each with a parameter array of
				// G_Const_NbParamInTab entries.
				Tab_Produits[i1] = new BuildingProduits();
				for (int i2 = 0; i2 < G_Const_NbChannelInTab; i2++)
				{
					Tab_Produits[i1].Tab_KO[i2].Tab_Param = new BuildingProduits.ParamBuildings[G_Const_NbParamInTab];
				}
			}
			//---------------
			for (int i1 = 0; i1 < G_Const_NbProdInTab; i1++)
			{
				Tab_Produits_Provi[i1] = new BuildingProduits();
				for (int i2 = 0; i2 < G_Const_NbChannelInTab; i2++)
				{
					Tab_Produits_Provi[i1].Tab_KO[i2].Tab_Param = new BuildingProduits.ParamBuildings[G_Const_NbParamInTab];
				}
			}
			//---------------
			for (int i1 = 0; i1 < G_Const_NbProdInTab; i1++)
			{
				Tab_Produits_UPLoad[i1] = new BuildingProduits();
				for (int i2 = 0; i2 < G_Const_NbChannelInTab; i2++)
				{
					Tab_Produits_UPLoad[i1].Tab_KO[i2].Tab_Param = new BuildingProduits.ParamBuildings[G_Const_NbParamInTab];
				}
			}
			//---------------
			for (int i1 = 0; i1 < 5; i1++)
			{
				// Five scene slots with nine outputs each; every channel starts with scene number
				// -1 and value 0.
				My_Table_Scen_NRC_DIN[i1].Num_ID = 0;
				My_Table_Scen_NRC_DIN[i1].Tab_Output_Scen = new Output_Scen[9];
				for (int i2 = 0; i2 < 9; i2++)
				{
					My_Table_Scen_NRC_DIN[i1].Tab_Output_Scen[i2].Nb_Profils = 0;
					My_Table_Scen_NRC_DIN[i1].Tab_Output_Scen[i2].Table_Sc.NumScen = new int[G_Const_NbChannelInTab];
					My_Table_Scen_NRC_DIN[i1].Tab_Output_Scen[i2].Table_Sc.ValScen = new int[G_Const_NbChannelInTab];
					for (int i3 = 0; i3 < G_Const_NbChannelInTab; i3++)
					{
						My_Table_Scen_NRC_DIN[i1].Tab_Output_Scen[i2].Table_Sc.NumScen[i3] = -1;
						My_Table_Scen_NRC_DIN[i1].Tab_Output_Scen[i2].Table_Sc.ValScen[i3] = 0;
					}
				}
			}
			//---------------
			Tab_Output_Scen_Prov = new Output_Scen[9];
			for (int i2 = 0; i2 < 9; i2++)
			{
				Tab_Output_Scen_Prov[i2].Table_Sc.NumScen = new int[G_Const_NbChannelInTab];
				Tab_Output_Scen_Prov[i2].Table_Sc.ValScen = new int[G_Const_NbChannelInTab];
				// -1 marks an output the upload has not read (001 reads no scenes).
				Tab_Output_Scen_Prov[i2].Table_Sc.NumScen[0] = -1;
			}
			//---------------
			for (int i1 = 0; i1 < 7; i1++)
			{
				// Entries 0 to 6 start disabled and index 7 is left untouched; the right-click
				// menu lists only enabled entries.
				MyClavierVirtuel[i1].Enabled = false;
			}
			//---------------
			if (G_Language == "F")
			{
				MyClavierVirtuel[0].Text = "Ajouter Produit";
				MyClavierVirtuel[1].Text = "Effacer Produit";
				MyClavierVirtuel[2].Text = "Lecture Configuration";
				MyClavierVirtuel[3].Text = "Redecouverte réseau";
				MyClavierVirtuel[4].Text = "Modifier ID";
				MyClavierVirtuel[5].Text = "Modifier Ref.";
				MyClavierVirtuel[6].Text = "Sauvegarde";
			}
			else
			{
				MyClavierVirtuel[0].Text = "Add Device";
				MyClavierVirtuel[1].Text = "Delete Device";
				MyClavierVirtuel[2].Text = "Upload Configuration";
				MyClavierVirtuel[3].Text = "Network Discovery";
				MyClavierVirtuel[4].Text = "Modify ID";
				MyClavierVirtuel[5].Text = "Modify Ref.";
				MyClavierVirtuel[6].Text = "Save";
			}
			//---------------
			Height = 500;
			Width = 886;

			panelAdd.Width = 483;
			panelAdd.Height = 380;
			panelAdd.Left = 384;
			panelAdd.Top = 28;
			panelAdd.Visible = false;

			panelDevice.Width = 483;
			panelDevice.Height = 380;
			panelDevice.Left = 384;
			panelDevice.Top = 28;

			panelKO.Width = 486;
			panelKO.Height = 380;
			panelKO.Left = 384;
			panelKO.Top = 28;
			panelKO.Visible = false;

			panel_About.Left = 292;
			panel_About.Top = 28;
			panel_About.Height = 100;
			panel_About.Width = 173;
			panel_About.Visible = false;
			panel_Legende.Visible = false;

			panel_wait.Left = 334;
			panel_wait.Top = 52;
			if (G_Language == "F")
			{
				label_wait.Text = "Chargement en cours";
			}
			else
			{
				label_wait.Text = "Datas Loading";
			}
			panel_wait.Visible = true;

			treeViewConfig.Left = 12;
			treeViewConfig.Top = 28;

			panel_Choix_ValFixe.Left = 323;
			panel_Choix_ValFixe.Top = 55;
			panel_Choix_ValFixe.Visible = false;

			panel_Choix_ValSlide.Left = 323;
			panel_Choix_ValSlide.Top = 55;
			panel_Choix_ValSlide.Visible = false;

			//---------------
			but_Add_Produit.Enabled = false;
			but_Edit_Scen_NRC.Visible = false;

			//---------------
			FormLeft = Left;
			FormTop = Top;
			//---------------
			this.Icon = PlugIn.Properties.Resources.LogoCalberix;

			// The title starts as name and address; Initialisation_Form may add a serial number to
			// it.
			Text = _theDevice.Name + " " + _theDevice.IndividualAddressText;
			treeViewConfig.ImageList = imageListConfig;
		
			// The form is shown and repainted before Initialisation_Form runs, so the user sees
			// the wait panel during the load.
			Show();
			this.Visible = true;
			this.Refresh();

			//---
			pictureBox3.Image = PlugIn.Properties.Resources.FlecheRouge;
			pictureBox4.Image = PlugIn.Properties.Resources.FlecheGrise;
			pictureBox5.Image = PlugIn.Properties.Resources.FlecheOrange;
			pictureBox6.Image = PlugIn.Properties.Resources.FlecheVerte;
			//---
			G_bool_WidthChanging = true;
			if (G_Language == "F")
			{
				listViewParam.Columns.Add("Paramètres", 240, HorizontalAlignment.Left);
				listViewParam.Columns.Add("Valeurs", 222, HorizontalAlignment.Left);
				listView_Histo.Columns.Add("Heure", 80, HorizontalAlignment.Left);
			}
			else
			{
				listViewParam.Columns.Add("Parameters", 240, HorizontalAlignment.Left);
				listViewParam.Columns.Add("Values", 222, HorizontalAlignment.Left);
				listView_Histo.Columns.Add("Time", 80, HorizontalAlignment.Left);
			}
			listView_Histo.Columns.Add("Action", 380, HorizontalAlignment.Left);
			G_bool_WidthChanging = false;
			//---------------
			int Resultat;
			// A result of 0 means loaded and 1 means the device is unknown. In the unknown case
			// the form is closed with no history entry and no selection.
			Resultat = Initialisation_Form();
			//---------------
			if (Resultat == 0)
			{
				if (G_Language == "F")
				{
					// Reached only after a successful load: the history gets an entry, the first
					// tree node is selected, the detail view is refreshed and both scene save
					// flags start cleared.
					PlugInSubs.Add_Histo("Ouverture de l'application", listView_Histo);
				}
				else
				{
					PlugInSubs.Add_Histo("Application opened", listView_Histo);
				}

				G_Str_Etape = "TREE";

				treeViewConfig.Focus();
				if (treeViewConfig.Nodes.Count > 0)
				{
					// Selecting a node raises AfterSelect, which also calls MiseAJour_onSelect
					// when G_bool_Flag_MAJ_On is false.
					treeViewConfig.SelectedNode = treeViewConfig.Nodes[0];
				}

				if (!G_bool_Flag_MAJ_On)
				{
					MiseAJour_onSelect();
				}

				G_FlagSauvegarde_Scen_NRC_DIN = false;
				G_FlagSauvegarde_Scen_IR = false;

				Colorier_Config();
			}
			else
			{
				// An unknown device closes the form while G_Str_Etape is still unset, so
				// FormClosing does not ask about saving.
				Close();
			}
		}

		//==============================================================================
		//==============================================================================
		int Initialisation_Form()
		{
			int i;
			int nb_Produits;
			int Status;
			int Resultat;

			// Every load starts with debug mode off; F12 turns it on.
			FlagDebug = 0;
			Status = 0;

			//on charge les fleches de l'Ets3
			imageListConfig.Images.Clear();
				imageListConfig.Images.Add(PlugIn.Properties.Resources.FlecheVide);
				imageListConfig.Images.Add(PlugIn.Properties.Resources.FlecheVerte);
				imageListConfig.Images.Add(PlugIn.Properties.Resources.FlecheRouge);
				imageListConfig.Images.Add(PlugIn.Properties.Resources.FlecheOrange);
				imageListConfig.Images.Add(PlugIn.Properties.Resources.FlecheJaune);
				imageListConfig.Images.Add(PlugIn.Properties.Resources.FlecheCyan);
				imageListConfig.Images.Add(PlugIn.Properties.Resources.FlecheBleue);
				imageListConfig.Images.Add(PlugIn.Properties.Resources.FlecheMagenta);
				imageListConfig.Images.Add(PlugIn.Properties.Resources.FlecheGrise);
			//-------
			string chemin = Application.StartupPath;
			chemin = chemin + "\\" + "Events_PluGin.tmp";
			// Any events file left from an earlier run is removed; File.Delete does not throw when
			// the file is missing.
			File.Delete(chemin);
			//-------
			G_int_Flag_Histo = 0;
			// The history list's starting height and top are kept for later layout changes.
			G_int_Var_Height_Histo = listView_Histo.Height;
			G_int_Var_Top_Histo = listView_Histo.Top;
			//on charge les VERSIONS des PRODUITS
			G_bool_Flag_MAJ_On = false;
			//-------
			MT.Init_TableProduct();					//Initialisation de la table
			MT.Load_SortedList_Of_Unique_Number(_theDevice);
			//-------
			XML.XML_Open_BDD();
			nb_Produits = XML.XML_Get_nombre_produit();
			string labelversion ="XML version number = " + XML.XML_Get_VersionGenerale();
			lab_VersionXML.Text = labelversion;
			//-------
			Status = PlugInSubs.Load_Config_From_MT(Tab_Produits, _theDevice);
			// A status of 99 means the device is unknown; any other status is used as the number
			// of products loaded.
			if (Status == 99)
			{
				String[] MsgButton1 = new String[3];
				String[] MsgLabel1 = new String[5];

				MsgButton1[0] = "OK";
				MsgButton1[1] = "";
				MsgButton1[2] = "";

				MsgLabel1[0] = "";
				if (G_Language == "F")
				{
					MsgLabel1[1] = "Produit inconnu";
				}
				else
				{
					MsgLabel1[1]= "Unknown device";
				}
				MsgLabel1[2] = "";

				// The dialog is modal with a single OK button; once it returns, the form is made
				// visible and repainted before reporting 1.
				MyForm_Dialogue2 = new FormDialogue2(1, 3, MsgButton1, MsgLabel1, false);
				MyForm_Dialogue2.ShowDialog(this);
					Visible = true;
					Refresh();

				Resultat = 1;
			}
			else
			{
				// The configuration is completed from the XML base, then the tree and reference
				// list are rebuilt from the completed table.
				PlugInSubs.Complete_Config_From_XML(Tab_Produits, Status);
				RAJ_TreeViewConfig(treeViewConfig, Tab_Produits);
				RAJ_ListeRef();

				if ((Tab_Produits[0].Status_XML & 3) == 2)
				{
					but_Edit_Scen_NRC.Visible = false;
				}

				if ((Tab_Produits[0].Status_XML & 3) == 1)
				{
					// The title keeps only name and address when the ID equals 11111111; otherwise
					// the ID is written as eight uppercase hex digits, e.g. 2748 gives "abc",
					// padded to "00000abc", shown as "Serial Number 000B00000ABC".
					if (Tab_Produits[0].ID_produit == 11111111)
					{
						Text = _theDevice.Name + " " + _theDevice.IndividualAddressText;
					}
					else
					{
                        String varStr;
						varStr = System.Convert.ToString(Tab_Produits[0].ID_produit, 16);
						varStr = varStr.PadLeft(8, '0');
						varStr = varStr.ToUpper();
						Text = _theDevice.Name + " " + _theDevice.IndividualAddressText + " Serial Number 000B" + varStr;
					}
				}

				// A product counts as DIN when both low bits of Status_XML are set: 7 & 3 = 3
				// counts, 5 & 3 = 1 does not. The count builds on any earlier value.
				for (i = 0; i < Status; i++)
				{
					if ((Tab_Produits[i].Status_XML & 3) == 3)
					{
						G_int_Nb_Prod_DIN++;
					}
				}

				Charger_valeurs_scenario_NRC_DIN();

				Load_Scenario_IR();

				labelVersion.Text = "PlugIn version number = 2.0.2";

				i = Affiche_All_CPT();
				Resultat = 0;
			}
			// Both the success path and the unknown-device path hide the wait panel and log the
			// end of loading.
			panel_wait.Visible = false;
			if (G_Language == "F")
			{
				PlugInSubs.Add_Histo("Chargement des données terminé.", listView_Histo);
			}
			else
			{
				PlugInSubs.Add_Histo("Datas successfull loaded", listView_Histo);
			}
			return Resultat;
		}

		//==============================================================================
		private void Form4_Move(object sender, EventArgs e)
		{
			// The current position is kept in FormLeft and FormTop every time the window moves.
			FormLeft = this.Left;
			FormTop = this.Top;
		}

		//==============================================================================
		private void Form4_Resize(object sender, EventArgs e)
		{
			// Height cannot go below 500 and width is reset to 886 on each resize. The extra
			// height grows the tree and history list and moves the counters down; a height of 600
			// gives 100 extra, a tree of 480, counters at top 514 and a history list 140 high.
			if (Height < 500)
			{
				Height = 500;
			}
			Width = 886;
//Redimensionner listView_Histo, treeViewConfig
			int agrandissement = Height - 500;
			treeViewConfig.Height = 380 + agrandissement;
			panel_Compteurs.Top = 414 + agrandissement;
			listView_Histo.Top = 414;
			listView_Histo.Height = 40 + agrandissement;
			this.Refresh();
		}

		//==============================================================================
		private void Form4_KeyDown(object sender, KeyEventArgs e)
		{
			int i;

			// Keys are matched by the name of the key code, such as "F4" or "Escape".
			switch (Convert.ToString(e.KeyCode))
			{
				case "F1" :
					break;
				case "F2" :
					// F2, F3 and F10 act only while FlagDebug is 1.
					if (FlagDebug == 1)
					{
						MyForm_TabForm = new FormTabConfig();
						MyForm_TabForm.Top = Top;
						MyForm_TabForm.Left = Left;
						MyForm_TabForm.ShowDialog(this);
					}
					break;
				case "F3" :
					if (FlagDebug == 1)
					{
						MyForm_AffXML = new FormAffXML();
						MyForm_AffXML.ShowDialog(this);
					}
					break;
				case "F4" :
					// F4 clears scene slot 3: its ID, and for outputs 0 to 7 the KO index, profile
					// count and every scene number and value.
					My_Table_Scen_NRC_DIN[3].Num_ID = 0;
					for (i = 0; i < 8; i++)
					{
						My_Table_Scen_NRC_DIN[3].Tab_Output_Scen[i].indexMT_KO = -1;
						My_Table_Scen_NRC_DIN[3].Tab_Output_Scen[i].Nb_Profils = 0;
						for (int i2 = 0; i2 < G_Const_NbChannelInTab; i2++)
						{
							My_Table_Scen_NRC_DIN[3].Tab_Output_Scen[i].Table_Sc.NumScen[i2] = 0;
							My_Table_Scen_NRC_DIN[3].Tab_Output_Scen[i].Table_Sc.ValScen[i2] = 0;
						}
					}
					break;

				case "F5" :
					break;
				case "F6" :
					break;

				case "F7" :
					break;
				case "F8" :
					break;
				case "F9" :
					char Ret = Convert.ToChar(13);
					char LineFeed = Convert.ToChar(10);
					String vbCrLf = Convert.ToString(Ret) + Convert.ToString(LineFeed);
					// F9 writes the first four scene slots to Test7_tab.txt in the temp folder,
					// replacing any earlier file. Each line ends in CR LF, and Num_ID is written
					// in hex padded to six digits.
					string fileName = Path.Combine(Path.GetTempPath(), "Test7_tab.txt");
					File.Delete(fileName);
					for (i = 0; i < 4; i++)
					{
						File.AppendAllText(fileName, vbCrLf);
						String micro = "Pos_Prod(" + Convert.ToString(i) + ").";
						String cont;
						cont = micro + "Num_ID=" + Convert.ToString(My_Table_Scen_NRC_DIN[i].Num_ID, 16).PadLeft(6, '0');
						cont += vbCrLf;
						File.AppendAllText(fileName, cont);
						for (int k = 0; k < 8; k++)
						{
							String micro2 = micro + "Sortie(" + Convert.ToString(k + 1) + ").";
							cont = micro2 + "Nb_profils=" + Convert.ToString(My_Table_Scen_NRC_DIN[i].Tab_Output_Scen[k].Nb_Profils);
							cont += vbCrLf;
							File.AppendAllText(fileName, cont);
							cont = micro2 + "indexMT_KO=" + Convert.ToString(My_Table_Scen_NRC_DIN[i].Tab_Output_Scen[k].indexMT_KO);
							cont += vbCrLf;
							File.AppendAllText(fileName, cont);
							for (int j = 0; j < G_Const_NbChannelInTab; j++)
							{
								cont = micro2 + "Table_sc.NumScen(" + Convert.ToString(j) + ")=" + Convert.ToString(My_Table_Scen_NRC_DIN[i].Tab_Output_Scen[k].Table_Sc.NumScen[j]);
								cont += vbCrLf;
								File.AppendAllText(fileName, cont);
								cont = micro2 + "Table_sc.ValScen(" + Convert.ToString(j) + ")=" + Convert.ToString(My_Table_Scen_NRC_DIN[i].Tab_Output_Scen[k].Table_Sc.ValScen[j]);
								cont += vbCrLf;
								File.AppendAllText(fileName, cont);
							}
						}
					}
					break;

				case "F10" :		//DEBUG
					if (FlagDebug == 1)
					{
						PlugInSubs.CreeFichierCSV(Tab_Produits);
					}
					break;

				case "F11" :
					break;

				case "F12" :		//Debug OFF/ON
					// FlagDebug cycles 0 → 1 → 0, and the background colour shows the state: white
					// when off, WhiteSmoke when on.
					FlagDebug++;
					if (FlagDebug == 2)
					{
						FlagDebug = 0;
					}
					if (FlagDebug == 0)
					{
						BackColor = Color.White;
					}
					else
					{
						BackColor = Color.WhiteSmoke;
					}
					break;
				case "Escape":
					// Escape uses choice 1, the variant whose prompts let the user stay in the
					// plug-in.
					Exit_Plugin(1);
					break;

				default:
					break;
			}
		}

		//==============================================================================
		private void Form4_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Only the tree stage asks about saving. Exit_Plugin switches to "EXIT" before
			// closing, so this handler then does nothing.
			if (G_Str_Etape == "TREE")
			{
				// This handler never sets Cancel, so the close goes ahead whatever the user
				// answers to the save prompt.
				Exit_Plugin(0);
			}
		}

		//==============================================================================
		//==============================================================================

		private void treeViewConfig_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// G_bool_Flag_MAJ_On blocks the refresh on selection while it is set;
			// Initialisation_Form clears it.
			if (!G_bool_Flag_MAJ_On)
			{
				MiseAJour_onSelect();
			}
		}

		//==============================================================================
		private void treeViewConfig_AfterCollapse(object sender, TreeViewEventArgs e)
		{
			Colorier_Config();
		}

		//==============================================================================
		private void treeViewConfig_AfterExpand(object sender, TreeViewEventArgs e)
		{
			Colorier_Config();
		}

		//==============================================================================
		private void treeViewConfig_MouseDown(object sender, MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Right)
			{
				int i, i2;

				// Items are rebuilt from the enabled entries of the first seven. Each item's Name
				// holds the entry's one-based index and Close is named "10", so with entries 0 and
				// 4 enabled the items are named "1", "5" and "10".
				contextMenuStrip1.Show(Control.MousePosition);
				contextMenuStrip1.Items.Clear();
				i2 = 0;
				for (i = 0; i < 8; i++)
				{
					if (MyClavierVirtuel[i].Enabled && i != 7)
					{
						contextMenuStrip1.Items.Add(MyClavierVirtuel[i].Text);
						contextMenuStrip1.Items[i2].Name = Convert.ToString(i + 1);
						i2++;
					}
				}
				contextMenuStrip1.Items.Add("Close");
				contextMenuStrip1.Items[i2].Name = Convert.ToString(10);
				contextMenuStrip1.Visible = true;
			}
			Colorier_Config();
		}

//==============================================================================
		public void Exit_Plugin(int  ChoixSortie)
		{
			// Exit_Plugin acts only at the tree stage; after a confirmed exit sets "EXIT", further
			// calls do nothing.
			if (G_Str_Etape == "TREE")
			{
				int Rep = 0;
				int nb_Modif;

				string[] MsgButton1 = new String[3];
				string[] MsgLabel1 = new String[3];
				MsgLabel1[0] = "";
				MsgLabel1[2] = "";
				if (G_Language == "F")
				{
					MsgButton1[0] = "Oui";
					MsgButton1[1] = "Non";
				}
				else
				{
					MsgButton1[0] = "Yes";
					MsgButton1[1] = "No";
				}

				// Any non-zero count, or either scene save flag, counts as unsaved work.
				nb_Modif = Test_Modif_ForSave();
				if (ChoixSortie == 1)
				{
					if (nb_Modif != 0 || G_FlagSauvegarde_Scen_NRC_DIN || G_FlagSauvegarde_Scen_IR)
					{
						if (G_Language == "F")
						{
							MsgButton1[2] = "Annuler";
							MsgLabel1[1] = "Sauvegarder les modifications effectuées ?";
						}
						else
						{
							MsgButton1[2] = "Cancel";
							MsgLabel1[1] = "View has been modified, save changes ?";
						}
						// The code treats RetourDialogue1[1] as the first button and [2] as the
						// second: Yes saves then closes, No closes without saving, and Cancel
						// leaves Rep at 0 so the form stays open.
						MyForm_Dialogue2 = new FormDialogue2(3, 1, MsgButton1, MsgLabel1, false);
						MyForm_Dialogue2.ShowDialog(this);
							Visible = true;
							Refresh();
						if (FormDialogue2.RetourDialogue1[1])
						{
							Mode_Save();
							Rep = 1;
						}
						else
						{
							if (FormDialogue2.RetourDialogue1[2])
							{
								Rep = 1;
							}
						}
					}
					else
					{
						MsgButton1[2] = "";
						if (G_Language == "F")
						{
							MsgLabel1[1] = "Quitter ?";
						}
						else
						{
							MsgLabel1[1] = "Exit ?";
						}
						// With nothing to save, only Yes to "Exit ?" closes the form.
						MyForm_Dialogue2 = new FormDialogue2(2, 1, MsgButton1, MsgLabel1, false);
						MyForm_Dialogue2.ShowDialog(this);
							Visible = true;
							Refresh();
						if (FormDialogue2.RetourDialogue1[1])
						{
							Rep = 1;
						}
					}
				}
				else
				{
					if (nb_Modif != 0 || G_FlagSauvegarde_Scen_NRC_DIN || G_FlagSauvegarde_Scen_IR)
					{
						if (!(Rep == 1))
						{
							MsgButton1[2] = "";
							if (G_Language == "F")
							{
								MsgLabel1[1] = "Sauvegarder les modifications effectuées ?";
							}
							else
							{
								MsgLabel1[1] = "View has been modified, save changes ?";
							}
							// On the FormClosing path there is no Cancel button: Yes saves, and
							// either answer sets Rep to 1.
							MyForm_Dialogue2 = new FormDialogue2(2, 1, MsgButton1, MsgLabel1, false);
							MyForm_Dialogue2.ShowDialog(this);
								Visible = true;
								Refresh();
							if (FormDialogue2.RetourDialogue1[1])
							{
								Mode_Save();
							}
							Rep = 1;
						}
					}
				}
				// The form is closed only when Rep is 1. Setting G_Str_Etape to "EXIT" first
				// makes FormClosing and Exit_Plugin do nothing afterwards.
				if (Rep == 1)
				{
					// The events file is deleted on every confirmed exit, as at start-up.
					string chemin = Application.StartupPath;
					chemin = chemin + "\\" + "Events_PluGin.tmp";
					File.Delete(chemin);
					G_Str_Etape = "EXIT";
					Close();
				}
			}
		}

		//==============================================================================
		//==============================================================================
		private void but_Edit_Scen_Click(object sender, EventArgs e)
		{
			// The IR scene editor opens only at the tree stage, after the action is written to the
			// history.
			if (G_Str_Etape == "TREE")
			{
				string temp;
				if (G_Language == "F")
				{
					temp = "Ouverture du mode édition de scénarios IR";
				}
				else
				{
					temp = "Scenes IR editor opened";
				}
				PlugInSubs.Add_Histo(temp, listView_Histo);

				Mode_Edit_Scen();
			}
		}

		//==============================================================================
		public int Test_Modif_ForSave()
		{
			int nb_Produits;
			int nb_Modif = 0;

			// GetIndexTabLibre's result is used as the number of filled product slots to scan.
			nb_Produits = PlugInSubs.GetIndexTabLibre(Tab_Produits);
			if (nb_Produits != 0)
			{
				for (int i = 0; i < nb_Produits; i++)
				{
					// A product counts once if it is new, modified, deleted or has a new ID.
					if (Tab_Produits[i].Status_New || Tab_Produits[i].Status_Modifie || Tab_Produits[i].Status_Efface || Tab_Produits[i].Status_NewID)
					{
						nb_Modif++;
					}
				}
			}
			// The modified count is multiplied by the product count and each set scene flag adds
			// 1. With 3 products, 1 modified and only the IR flag set, the result is 1 × 3 + 1 =
			// 4; callers check only whether it is zero.
			nb_Modif *= nb_Produits;

			nb_Modif = nb_Modif + Convert.ToInt16(G_FlagSauvegarde_Scen_IR) + Convert.ToInt16(G_FlagSauvegarde_Scen_NRC_DIN);

			return nb_Modif;
		}

//==============================================================================
	}
}
