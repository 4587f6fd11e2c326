/*
 * Displays, without changing it, the configuration table in Form4.Tab_Produits as a three-level
 * drill-down: product, then its channels (KO), then each channel's parameters and their allowed
 * values. Selection cascades: the constructor fills the product combo and selects its first item;
 * that handler fills the channel combo and selects its first item when there is one; that handler
 * does the same for the parameter combo; and the parameter handler fills the value list. Each
 * handler rereads the selected item values of the combos above it, so those values must be valid
 * Tab_Produits, Tab_KO and Tab_Param indexes. The product description and the value lists come
 * from the XML helper, looked up by the stored indexXML numbers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PlugIn
{
	/// <summary>
	/// Description of FormTabConfig.
	/// </summary>
	public class FormTabConfig:Form
	{
		#region Private Fields
		
		
		private System.Windows.Forms.Label lab_gen01;
		private System.Windows.Forms.Label lab_NbProd;
		private System.Windows.Forms.Button but_sortie;
		/// <summary>
		/// Its items are the product indexes 0 to count-1, and every handler reads the selected
		/// item's value as the index into Form4.Tab_Produits.
		/// </summary>
		private System.Windows.Forms.ComboBox cb_NumProd;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label lab_Pr_Design;
		/// <summary>
		/// Filled from device_model when a product is selected.
		/// </summary>
		private System.Windows.Forms.Label lab_Pr_Device;
		/// <summary>
		/// Shows ID_produit as eight uppercase hex digits.
		/// </summary>
		private System.Windows.Forms.Label lab_Pr_ID;
		private System.Windows.Forms.Label lab_Pr_ref;
		private System.Windows.Forms.Label lab_Pr_version;
		private System.Windows.Forms.Label lab_Pr_NbKO;
		private System.Windows.Forms.Label lab_Pr_IdMT;
		private System.Windows.Forms.Label lab_Pr_IdXML;
		private System.Windows.Forms.Label lab_Pr_St_Efface;
		private System.Windows.Forms.Label lab_Pr_st_Modif;
		private System.Windows.Forms.Label lab_Pr_st_NewID;
		private System.Windows.Forms.Label lab_Pr_st_New;
		private System.Windows.Forms.Label lab_Pr_st_XML;
		/// <summary>
		/// Its items are the channel numbers 1 to nb_KO, and the item value, not its position,
		/// indexes Tab_KO.
		/// </summary>
		private System.Windows.Forms.ComboBox cb_NumKO;
		private System.Windows.Forms.Label lab_NbKO;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label lab_KO_IdXML;
		private System.Windows.Forms.Label lab_KO_IdMT;
		private System.Windows.Forms.Label lab_KO_nbParamD;
		private System.Windows.Forms.Label lab_KO_nbParamO;
		private System.Windows.Forms.Label lab_KO_channel;
		private System.Windows.Forms.Label lab_KO_code;
		private System.Windows.Forms.Label lab_KO_Design;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.ListBox listBoxKO;
		private System.Windows.Forms.ListBox listBoxPar;
		/// <summary>
		/// Its items are 0-based positions into the selected channel's Tab_Param.
		/// </summary>
		private System.Windows.Forms.ComboBox cb_NumParam;
		private System.Windows.Forms.Label lab_NbParam;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label lab_Par_GrpAddRef;
		private System.Windows.Forms.Label lab_Par_Vmax;
		private System.Windows.Forms.Label lab_Par_Vmin;
		private System.Windows.Forms.Label lab_Par_Vdescrip;
		private System.Windows.Forms.Label lab_Par_Tversion;
		private System.Windows.Forms.Label lab_Par_FVersion;
		private System.Windows.Forms.Label lab_Par_Vchoisie;
		private System.Windows.Forms.Label lab_Par_Type;
		private System.Windows.Forms.Label lab_Par_Mflag;
		private System.Windows.Forms.Label lab_Par_groupe;
		private System.Windows.Forms.Label lab_Par_IdXML;
		private System.Windows.Forms.Label lab_Par_Family;
		private System.Windows.Forms.Label lab_Par_numpar;
		private System.Windows.Forms.Label lab_Par_Design;
		private System.Windows.Forms.Label label38;
		private System.Windows.Forms.Label label39;
		private System.Windows.Forms.Label label40;
		private System.Windows.Forms.Label label41;
		private System.Windows.Forms.Label label42;
		private System.Windows.Forms.Label label43;
		private System.Windows.Forms.Label label44;
		private System.Windows.Forms.Label label45;
		private System.Windows.Forms.Label label46;
		private System.Windows.Forms.Label label47;
		private System.Windows.Forms.Label label48;
		private System.Windows.Forms.Label label49;
		private System.Windows.Forms.Label label50;
		private System.Windows.Forms.Label label51;
		private System.Windows.Forms.Label lab_Par_aide;
		private System.Windows.Forms.Label label53;
		/// <summary>
		/// Lists the descriptions of the allowed values of the selected parameter, filled only for
		/// parameters of Type 1.
		/// </summary>
		private System.Windows.Forms.ListBox listBoxValue;
		private System.ComponentModel.IContainer components = null;
		#endregion
		#region Constructor
		
		/// <summary>
		/// Constructeur
		/// </summary>
		public FormTabConfig()
		{
			InitializeComponent();
			
			// Set after InitializeComponent, so these outer dimensions replace the size implied by
			// the designer's ClientSize of 727 x 427.
			this.Height = 459;
			this.Width = 733;
			int nb;
			
			// Get Nb Produit
			nb = PlugInSubs.Get_NbProd_InTab(Form4.Tab_Produits);
			// The count is shown as returned; the combo below gets exactly that many entries.
			lab_NbProd.Text = Convert.ToString(nb);
			cb_NumProd.Items.Clear();
			// remplissage les combo box produits
			for (int i=0;i<nb;i++)
			{
				cb_NumProd.Items.Add(i);
			}
			// Raises cb_NumProd_SelectedIndexChanged for product 0, which starts the whole cascade
			// before the form is shown.
			cb_NumProd.SelectedIndex = 0;
			
		}
		#endregion
		#region Private Methods		
		/// <summary>
		/// Sortie
		/// </summary>
		private void but_sortie_Click(object sender, EventArgs e)
		{
			// close form
			Close();
		}
		#endregion

		#region Produit
		/// <summary>
		/// Shows product-level fields, then rebuilds the channel combo and list for this product.
		/// </summary>
		private void cb_NumProd_SelectedIndexChanged(object sender, EventArgs e)
		{
			
			// num produit
			Int16 num_prod = (Convert.ToInt16(cb_NumProd.SelectedItem));
			string str0;
			uint num;
			Int16 n;
			// on affiche le produit
			lab_Pr_Device.Text = Convert.ToString(Form4.Tab_Produits[num_prod].device_model);
			// Base-16 text of the ID, padded to eight digits and uppercased below; for example
			// 0x1A2B becomes "1a2b" and then "00001A2B".
			str0 = Convert.ToString(Form4.Tab_Produits[num_prod].ID_produit, 16);
			str0 = str0.PadLeft(8, '0');
			lab_Pr_ID.Text = str0.ToUpper();
			lab_Pr_IdMT.Text = Convert.ToString(Form4.Tab_Produits[num_prod].indexMT );
			lab_Pr_IdXML.Text= Convert.ToString(Form4.Tab_Produits[num_prod].indexXML);
			lab_Pr_NbKO.Text= Convert.ToString(Form4.Tab_Produits[num_prod].nb_KO);
			// status prod
			lab_Pr_St_Efface.Text = Convert.ToString(Form4.Tab_Produits[num_prod].Status_Efface );
			lab_Pr_st_Modif.Text  = Convert.ToString(Form4.Tab_Produits[num_prod].Status_Modifie);
			lab_Pr_st_New.Text    = Convert.ToString(Form4.Tab_Produits[num_prod].Status_New   );
			lab_Pr_st_NewID.Text  = Convert.ToString(Form4.Tab_Produits[num_prod].Status_NewID );
			lab_Pr_st_XML.Text    = Convert.ToString(Form4.Tab_Produits[num_prod].Status_XML   );
			
			lab_Pr_version.Text= Convert.ToString(Form4.Tab_Produits[num_prod].Ver_Soft);
			lab_Pr_ref.Text= Form4.Tab_Produits[num_prod].reference;
			// description produit
			XML.XML_Produit produit;
			produit = new XML.XML_Produit();
			// The description comes from the XML product found by this product's indexXML, not
			// from Tab_Produits, and replaces the empty object built just above.
			produit=XML.XML_Get_product(Form4.Tab_Produits[num_prod].indexXML);
			lab_Pr_Design.Text =produit.description;
			// on regle la combo box Voie et on la remplit
			n = (Int16)Form4.Tab_Produits[num_prod].nb_KO;
			lab_NbKO.Text = Convert.ToString(n);
			// Cleared for every product, so a product with no channels shows none of the last one's.
			cb_NumKO.Items.Clear();
			listBoxKO.Items.Clear();
			cb_NumParam.Items.Clear();
			listBoxPar.Items.Clear();
			if (n!=0)
			{
			
				// Runs num from 1 to n inclusive because Tab_KO is read from index 1; with n = 3
				// the combo gets 1, 2, 3 and the list gets "Voie1_…", "Voie2_…", "Voie3_…".
				for (num = 1; num < n + 1; num++) 
				{
					cb_NumKO.Items.Add(num);
					// on remplie la liste des KO 
					str0 = "Voie"+ Convert.ToString(num) + "_";
					str0 = str0 + Form4.Tab_Produits[num_prod].Tab_KO[num].description;
					listBoxKO.Items.Add(str0);
					
					
				}		           
				// Picks the item holding channel 1 and raises cb_NumKO_SelectedIndexChanged, which
				// fills the parameters; skipped when the product has no channels.
				cb_NumKO.SelectedIndex =0;
			}
			
		}
		#endregion

		#region KO
		/// <summary>
		/// Shows the selected channel's fields and rebuilds the parameter combo and list for it.
		/// </summary>
		private void cb_NumKO_SelectedIndexChanged(object sender, EventArgs e)
		{
			// num produit
			Int16 num_prod = (Convert.ToInt16(cb_NumProd.SelectedItem));
			// The selected item is a channel number from 1 up, used directly as the Tab_KO index.
			Int16 num_KO = (Convert.ToInt16(cb_NumKO.SelectedItem));
			// on affiche la KO
			lab_KO_Design.Text =Convert.ToString(Form4.Tab_Produits[num_prod].Tab_KO[num_KO].description);
			lab_KO_code.Text= Convert.ToString(Form4.Tab_Produits[num_prod].Tab_KO[num_KO].CodeKO);
			lab_KO_IdMT.Text= Convert.ToString(Form4.Tab_Produits[num_prod].Tab_KO[num_KO].indexMT );
			lab_KO_IdXML.Text= Convert.ToString(Form4.Tab_Produits[num_prod].Tab_KO[num_KO].indexXML);
			lab_KO_nbParamD.Text = Convert.ToString(Form4.Tab_Produits[num_prod].Tab_KO[num_KO].nb_ParamDep);
			lab_KO_nbParamO.Text = Convert.ToString(Form4.Tab_Produits[num_prod].Tab_KO[num_KO].nb_ParamObl);
			lab_KO_channel.Text= Convert.ToString(Form4.Tab_Produits[num_prod].Tab_KO[num_KO].channel);
			// on regle les combo box  
			Int16 nb_param = Convert.ToInt16(Form4.Tab_Produits[num_prod].Tab_KO[num_KO].nb_ParamDep+	Form4.Tab_Produits[num_prod].Tab_KO[num_KO].nb_ParamObl);

			// Emptied before refilling so parameters of the previous channel do not remain.
			cb_NumParam.Items.Clear();
			listBoxPar.Items.Clear();
			
			// Dependent and mandatory parameters share one Tab_Param array of nb_ParamDep +
			// nb_ParamObl entries, read from index 0; with 2 dependent and 3 mandatory, indexes 0
			// to 4 are listed.
			for (int num = 0; num < nb_param; num++) 
			{
				cb_NumParam.Items.Add(num);
				// on remplie la liste des paramètres
				String str0;
				// Each entry reads Family, then " _ ", then Description, with a prefix added
				// below.
				str0 = Form4.Tab_Produits[num_prod].Tab_KO[num_KO].Tab_Param[num].Family +" _ ";
				str0 = str0 + Form4.Tab_Produits[num_prod].Tab_KO[num_KO].Tab_Param[num].Description ;
				// cas paramètre obligatoire
				if (Form4.Tab_Produits[num_prod].Tab_KO[num_KO].Tab_Param[num].M_Flag==1)
				{
					// M_Flag equal to 1 gets the "oo" marker, so a parameter with Family "OBL" and
					// Description "Mode" lists as "oo _ OBL _ Mode".
					str0 = "oo _ " + str0;
				}
				else
				{
					// All other flag values get a blank-padded prefix instead of the marker.
					str0 = "     _ " + str0;
				}

				listBoxPar.Items.Add(str0);
				
			}
			// Count shown after the list so it matches the entries just added.
			lab_NbParam.Text =	Convert.ToString(nb_param);
			// The parameter list was just cleared, so this always raises
			// cb_NumParam_SelectedIndexChanged. A channel with no parameters leaves no item 0 to
			// select, so nothing is selected then.
			if (nb_param!=0) cb_NumParam.SelectedIndex =0;
			
		}
		#endregion
		#region Param
		/// <summary>
		/// Shows every field of the selected parameter and, for Type 1, fetches its value choices
		/// from XML.
		/// </summary>
		private void cb_NumParam_SelectedIndexChanged(object sender, EventArgs e)
		{
			
			XML.XML_Param_Valeur param_valeur;
			param_valeur= new XML.XML_Param_Valeur();
			// num produit
			Int16 num_prod = (Convert.ToInt16(cb_NumProd.SelectedItem));
			Int16 num_KO = (Convert.ToInt16(cb_NumKO.SelectedItem));
			// A 0-based Tab_Param index, since the parameter combo holds positions rather than
			// parameter numbers.
			Int16 num_param = (Convert.ToInt16(cb_NumParam.SelectedItem));

			// on affiche 
			lab_Par_Design.Text =Convert.ToString(Form4.Tab_Produits[num_prod].Tab_KO[num_KO].Tab_Param[num_param].Description );
			lab_Par_aide.Text = Convert.ToString(Form4.Tab_Produits[num_prod].Tab_KO[num_KO].Tab_Param[num_param].Aide);
			lab_Par_Family.Text= Convert.ToString(Form4.Tab_Produits[num_prod].Tab_KO[num_KO].Tab_Param[num_param].Family);
			lab_Par_FVersion.Text= Convert.ToString(Form4.Tab_Produits[num_prod].Tab_KO[num_KO].Tab_Param[num_param].FromVersion );
			lab_Par_groupe.Text= Convert.ToString(Form4.Tab_Produits[num_prod].Tab_KO[num_KO].Tab_Param[num_param].Groupe);
			lab_Par_GrpAddRef.Text= Convert.ToString(Form4.Tab_Produits[num_prod].Tab_KO[num_KO].Tab_Param[num_param].GrpAddrRef);
			lab_Par_IdXML.Text= Convert.ToString(Form4.Tab_Produits[num_prod].Tab_KO[num_KO].Tab_Param[num_param].indexXML);
			lab_Par_Mflag.Text= Convert.ToString(Form4.Tab_Produits[num_prod].Tab_KO[num_KO].Tab_Param[num_param].M_Flag);
			lab_Par_numpar.Text= Convert.ToString(Form4.Tab_Produits[num_prod].Tab_KO[num_KO].Tab_Param[num_param].NumParam);
			lab_Par_Tversion.Text= Convert.ToString(Form4.Tab_Produits[num_prod].Tab_KO[num_KO].Tab_Param[num_param].ToVersion );
			lab_Par_Type.Text= Convert.ToString(Form4.Tab_Produits[num_prod].Tab_KO[num_KO].Tab_Param[num_param].Type );
			lab_Par_Vchoisie.Text= Convert.ToString(Form4.Tab_Produits[num_prod].Tab_KO[num_KO].Tab_Param[num_param].ValeurChoisie);
			lab_Par_Vdescrip.Text= Convert.ToString(Form4.Tab_Produits[num_prod].Tab_KO[num_KO].Tab_Param[num_param].ValeurDescription);
			lab_Par_Vmax.Text= Convert.ToString(Form4.Tab_Produits[num_prod].Tab_KO[num_KO].Tab_Param[num_param].ValeurMax);
			lab_Par_Vmin.Text= Convert.ToString(Form4.Tab_Produits[num_prod].Tab_KO[num_KO].Tab_Param[num_param].ValeurMin);

			// Emptied on every selection so the list only ever shows values of the current
			// parameter, and stays empty for types other than 1.
			listBoxValue.Items.Clear();
			
			
			// on compte les valeurs
			
			
			if (Form4.Tab_Produits[num_prod].Tab_KO[num_KO].Tab_Param[num_param].Type==1)
			{
				// White restores the normal look of the min and max fields when the value list
				// applies.
				lab_Par_Vmax.BackColor=System.Drawing.Color.White;
				lab_Par_Vmin.BackColor=System.Drawing.Color.White;
				
				int nb;
				
				// on parcourt les valeurs dans le menu déroulant
				
				// cas param obligatoire
				if (Form4.Tab_Produits[num_prod].Tab_KO[num_KO].Tab_Param[num_param].Family =="OBL")
				{
					// on compte
					nb = XML.XML_Get_nombre_Value_ParamOblig(Form4.Tab_Produits[num_prod].indexXML, 
					                                         Form4.Tab_Produits[num_prod].Tab_KO[num_KO].indexXML,Form4.Tab_Produits[num_prod].Tab_KO[num_KO].Tab_Param[num_param].indexXML);

					// on lit les valeurs 
					for (Int16 i=0;i<nb;i++)
					{
						// The three indexXML values locate product, channel and parameter in XML;
						// i selects the value, counted from 0 up to the count returned just above.
						param_valeur = XML.XML_Get_Value_Param_Oblig(Form4.Tab_Produits[num_prod].indexXML, 
						  			                                     Form4.Tab_Produits[num_prod].Tab_KO[num_KO].indexXML, 
						  			                                     Form4.Tab_Produits[num_prod].Tab_KO[num_KO].Tab_Param[num_param].indexXML,i);
						listBoxValue.Items.Add(param_valeur.description);
					}
				}
				else
				{
					// on compte
					nb = XML.XML_Get_nombre_Value_DependentParam(Form4.Tab_Produits[num_prod].indexXML, 
					                                             Form4.Tab_Produits[num_prod].Tab_KO[num_KO].indexXML,
					                                             Form4.Tab_Produits[num_prod].Tab_KO[num_KO].Tab_Param[num_param].indexXML);
					
					// on lit les valeurs 
					for (Int16 i=0;i<nb;i++)
					{
						// Parameters whose Family is not exactly "OBL" are read with the
						// dependent-parameter calls, with the same index scheme as the mandatory
						// branch.
						param_valeur = XML.XML_Get_Value_Param_Dep(Form4.Tab_Produits[num_prod].indexXML, 
						                             Form4.Tab_Produits[num_prod].Tab_KO[num_KO].indexXML, 
						                             Form4.Tab_Produits[num_prod].Tab_KO[num_KO].Tab_Param[num_param].indexXML,i);
						listBoxValue.Items.Add(param_valeur.description);
					}
				}
			}
			else
			{
				// Yellow marks the min and max fields for any Type other than 1; no value list is
				// fetched then.
				lab_Par_Vmax.BackColor=System.Drawing.Color.Yellow;
				lab_Par_Vmin.BackColor=System.Drawing.Color.Yellow;
			}
		}
		#endregion
		
		#region InitializeComponent
		/// <summary>
		/// We clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only the managed components container is disposed here; the controls in Controls are
			// released by base.Dispose.
			if (disposing && (components != null)) {
				components.Dispose();
			}
			// Called in both cases so the Form's own resources are freed even when disposing is
			// false.
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.lab_gen01 = new System.Windows.Forms.Label();
			this.lab_NbProd = new System.Windows.Forms.Label();
			this.but_sortie = new System.Windows.Forms.Button();
			this.cb_NumProd = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.lab_Pr_Design = new System.Windows.Forms.Label();
			this.lab_Pr_Device = new System.Windows.Forms.Label();
			this.lab_Pr_ID = new System.Windows.Forms.Label();
			this.lab_Pr_ref = new System.Windows.Forms.Label();
			this.lab_Pr_version = new System.Windows.Forms.Label();
			this.lab_Pr_NbKO = new System.Windows.Forms.Label();
			this.lab_Pr_IdMT = new System.Windows.Forms.Label();
			this.lab_Pr_IdXML = new System.Windows.Forms.Label();
			this.lab_Pr_St_Efface = new System.Windows.Forms.Label();
			this.lab_Pr_st_Modif = new System.Windows.Forms.Label();
			this.lab_Pr_st_NewID = new System.Windows.Forms.Label();
			this.lab_Pr_st_New = new System.Windows.Forms.Label();
			this.lab_Pr_st_XML = new System.Windows.Forms.Label();
			this.cb_NumKO = new System.Windows.Forms.ComboBox();
			this.lab_NbKO = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.lab_KO_IdXML = new System.Windows.Forms.Label();
			this.lab_KO_IdMT = new System.Windows.Forms.Label();
			this.lab_KO_nbParamD = new System.Windows.Forms.Label();
			this.lab_KO_nbParamO = new System.Windows.Forms.Label();
			this.lab_KO_channel = new System.Windows.Forms.Label();
			this.lab_KO_code = new System.Windows.Forms.Label();
			this.lab_KO_Design = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.label28 = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.listBoxKO = new System.Windows.Forms.ListBox();
			this.listBoxPar = new System.Windows.Forms.ListBox();
			this.cb_NumParam = new System.Windows.Forms.ComboBox();
			this.lab_NbParam = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.lab_Par_GrpAddRef = new System.Windows.Forms.Label();
			this.lab_Par_Vmax = new System.Windows.Forms.Label();
			this.lab_Par_Vmin = new System.Windows.Forms.Label();
			this.lab_Par_Vdescrip = new System.Windows.Forms.Label();
			this.lab_Par_Tversion = new System.Windows.Forms.Label();
			this.lab_Par_FVersion = new System.Windows.Forms.Label();
			this.lab_Par_Vchoisie = new System.Windows.Forms.Label();
			this.lab_Par_Type = new System.Windows.Forms.Label();
			this.lab_Par_Mflag = new System.Windows.Forms.Label();
			this.lab_Par_groupe = new System.Windows.Forms.Label();
			this.lab_Par_IdXML = new System.Windows.Forms.Label();
			this.lab_Par_Family = new System.Windows.Forms.Label();
			this.lab_Par_numpar = new System.Windows.Forms.Label();
			this.lab_Par_Design = new System.Windows.Forms.Label();
			this.label38 = new System.Windows.Forms.Label();
			this.label39 = new System.Windows.Forms.Label();
			this.label40 = new System.Windows.Forms.Label();
			this.label41 = new System.Windows.Forms.Label();
			this.label42 = new System.Windows.Forms.Label();
			this.label43 = new System.Windows.Forms.Label();
			this.label44 = new System.Windows.Forms.Label();
			this.label45 = new System.Windows.Forms.Label();
			this.label46 = new System.Windows.Forms.Label();
			this.label47 = new System.Windows.Forms.Label();
			this.label48 = new System.Windows.Forms.Label();
			this.label49 = new System.Windows.Forms.Label();
			this.label50 = new System.Windows.Forms.Label();
			this.label51 = new System.Windows.Forms.Label();
			this.lab_Par_aide = new System.Windows.Forms.Label();
			this.label53 = new System.Windows.Forms.Label();
			this.listBoxValue = new System.Windows.Forms.ListBox();
			this.SuspendLayout();
			// 
			// lab_gen01
			// 
			this.lab_gen01.Location = new System.Drawing.Point(12, 9);
			this.lab_gen01.Name = "lab_gen01";
			this.lab_gen01.Size = new System.Drawing.Size(106, 18);
			this.lab_gen01.TabIndex = 0;
			this.lab_gen01.Text = "Nombre de Produits";
			this.lab_gen01.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lab_NbProd
			// 
			this.lab_NbProd.BackColor = System.Drawing.Color.White;
			this.lab_NbProd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lab_NbProd.Location = new System.Drawing.Point(124, 9);
			this.lab_NbProd.Name = "lab_NbProd";
			this.lab_NbProd.Size = new System.Drawing.Size(44, 18);
			this.lab_NbProd.TabIndex = 1;
			this.lab_NbProd.Text = "00";
			this.lab_NbProd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// but_sortie
			// 
			this.but_sortie.Location = new System.Drawing.Point(554, 393);
			this.but_sortie.Name = "but_sortie";
			this.but_sortie.Size = new System.Drawing.Size(94, 24);
			this.but_sortie.TabIndex = 2;
			this.but_sortie.Text = "Exit";
			this.but_sortie.UseVisualStyleBackColor = true;
			this.but_sortie.Click += new System.EventHandler(this.but_sortie_Click);
			// 
			// cb_NumProd
			// 
			this.cb_NumProd.FormattingEnabled = true;
			this.cb_NumProd.Location = new System.Drawing.Point(174, 9);
			this.cb_NumProd.Name = "cb_NumProd";
			this.cb_NumProd.Size = new System.Drawing.Size(58, 21);
			this.cb_NumProd.TabIndex = 3;
			this.cb_NumProd.SelectedIndexChanged += new System.EventHandler(this.cb_NumProd_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label1.Location = new System.Drawing.Point(12, 40);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(80, 18);
			this.label1.TabIndex = 4;
			this.label1.Text = "Désignation";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label2
			// 
			this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label2.Location = new System.Drawing.Point(12, 58);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(80, 18);
			this.label2.TabIndex = 5;
			this.label2.Text = "device_model";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label3
			// 
			this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label3.Location = new System.Drawing.Point(12, 76);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(80, 18);
			this.label3.TabIndex = 6;
			this.label3.Text = "ID_produit";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label4
			// 
			this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label4.Location = new System.Drawing.Point(12, 94);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(80, 18);
			this.label4.TabIndex = 7;
			this.label4.Text = "reference";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label5
			// 
			this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label5.Location = new System.Drawing.Point(12, 112);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(80, 18);
			this.label5.TabIndex = 8;
			this.label5.Text = "Version soft";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label6
			// 
			this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label6.Location = new System.Drawing.Point(12, 130);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(80, 18);
			this.label6.TabIndex = 9;
			this.label6.Text = "nb_KO";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label7
			// 
			this.label7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label7.Location = new System.Drawing.Point(12, 148);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(80, 18);
			this.label7.TabIndex = 10;
			this.label7.Text = "indexMT";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label8
			// 
			this.label8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label8.Location = new System.Drawing.Point(12, 166);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(80, 18);
			this.label8.TabIndex = 11;
			this.label8.Text = "indexXML";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label9
			// 
			this.label9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label9.Location = new System.Drawing.Point(12, 184);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(80, 18);
			this.label9.TabIndex = 12;
			this.label9.Text = "Status_Efface";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label10
			// 
			this.label10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label10.Location = new System.Drawing.Point(12, 202);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(80, 18);
			this.label10.TabIndex = 13;
			this.label10.Text = "Status_Modifie";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label11
			// 
			this.label11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label11.Location = new System.Drawing.Point(12, 220);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(80, 18);
			this.label11.TabIndex = 14;
			this.label11.Text = "Status_NewID";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label12
			// 
			this.label12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label12.Location = new System.Drawing.Point(12, 238);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(80, 18);
			this.label12.TabIndex = 15;
			this.label12.Text = "Status_New";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label14
			// 
			this.label14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label14.Location = new System.Drawing.Point(12, 256);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(80, 18);
			this.label14.TabIndex = 17;
			this.label14.Text = "Status_XML";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lab_Pr_Design
			// 
			this.lab_Pr_Design.BackColor = System.Drawing.Color.White;
			this.lab_Pr_Design.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lab_Pr_Design.Location = new System.Drawing.Point(92, 40);
			this.lab_Pr_Design.Name = "lab_Pr_Design";
			this.lab_Pr_Design.Size = new System.Drawing.Size(140, 18);
			this.lab_Pr_Design.TabIndex = 18;
			this.lab_Pr_Design.Text = "00";
			this.lab_Pr_Design.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lab_Pr_Device
			// 
			this.lab_Pr_Device.BackColor = System.Drawing.Color.PaleGreen;
			this.lab_Pr_Device.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lab_Pr_Device.Location = new System.Drawing.Point(92, 58);
			this.lab_Pr_Device.Name = "lab_Pr_Device";
			this.lab_Pr_Device.Size = new System.Drawing.Size(140, 18);
			this.lab_Pr_Device.TabIndex = 19;
			this.lab_Pr_Device.Text = "00";
			this.lab_Pr_Device.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lab_Pr_ID
			// 
			this.lab_Pr_ID.BackColor = System.Drawing.Color.PaleGreen;
			this.lab_Pr_ID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lab_Pr_ID.Location = new System.Drawing.Point(92, 76);
			this.lab_Pr_ID.Name = "lab_Pr_ID";
			this.lab_Pr_ID.Size = new System.Drawing.Size(140, 18);
			this.lab_Pr_ID.TabIndex = 20;
			this.lab_Pr_ID.Text = "00";
			this.lab_Pr_ID.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lab_Pr_ref
			// 
			this.lab_Pr_ref.BackColor = System.Drawing.Color.White;
			this.lab_Pr_ref.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lab_Pr_ref.Location = new System.Drawing.Point(92, 94);
			this.lab_Pr_ref.Name = "lab_Pr_ref";
			this.lab_Pr_ref.Size = new System.Drawing.Size(140, 18);
			this.lab_Pr_ref.TabIndex = 21;
			this.lab_Pr_ref.Text = "00";
			this.lab_Pr_ref.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lab_Pr_version
			// 
			this.lab_Pr_version.BackColor = System.Drawing.Color.White;
			this.lab_Pr_version.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lab_Pr_version.Location = new System.Drawing.Point(92, 112);
			this.lab_Pr_version.Name = "lab_Pr_version";
			this.lab_Pr_version.Size = new System.Drawing.Size(140, 18);
			this.lab_Pr_version.TabIndex = 22;
			this.lab_Pr_version.Text = "00";
			this.lab_Pr_version.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lab_Pr_NbKO
			// 
			this.lab_Pr_NbKO.BackColor = System.Drawing.Color.PaleGreen;
			this.lab_Pr_NbKO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lab_Pr_NbKO.Location = new System.Drawing.Point(92, 130);
			this.lab_Pr_NbKO.Name = "lab_Pr_NbKO";
			this.lab_Pr_NbKO.Size = new System.Drawing.Size(140, 18);
			this.lab_Pr_NbKO.TabIndex = 23;
			this.lab_Pr_NbKO.Text = "00";
			this.lab_Pr_NbKO.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lab_Pr_IdMT
			// 
			this.lab_Pr_IdMT.BackColor = System.Drawing.Color.PaleGreen;
			this.lab_Pr_IdMT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lab_Pr_IdMT.Location = new System.Drawing.Point(92, 148);
			this.lab_Pr_IdMT.Name = "lab_Pr_IdMT";
			this.lab_Pr_IdMT.Size = new System.Drawing.Size(140, 18);
			this.lab_Pr_IdMT.TabIndex = 24;
			this.lab_Pr_IdMT.Text = "00";
			this.lab_Pr_IdMT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lab_Pr_IdXML
			// 
			this.lab_Pr_IdXML.BackColor = System.Drawing.Color.White;
			this.lab_Pr_IdXML.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lab_Pr_IdXML.Location = new System.Drawing.Point(92, 166);
			this.lab_Pr_IdXML.Name = "lab_Pr_IdXML";
			this.lab_Pr_IdXML.Size = new System.Drawing.Size(140, 18);
			this.lab_Pr_IdXML.TabIndex = 25;
			this.lab_Pr_IdXML.Text = "00";
			this.lab_Pr_IdXML.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lab_Pr_St_Efface
			// 
			this.lab_Pr_St_Efface.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.lab_Pr_St_Efface.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lab_Pr_St_Efface.Location = new System.Drawing.Point(92, 184);
			this.lab_Pr_St_Efface.Name = "lab_Pr_St_Efface";
			this.lab_Pr_St_Efface.Size = new System.Drawing.Size(140, 18);
			this.lab_Pr_St_Efface.TabIndex = 26;
			this.lab_Pr_St_Efface.Text = "00";
			this.lab_Pr_St_Efface.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lab_Pr_st_Modif
			// 
			this.lab_Pr_st_Modif.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.lab_Pr_st_Modif.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lab_Pr_st_Modif.Location = new System.Drawing.Point(92, 202);
			this.lab_Pr_st_Modif.Name = "lab_Pr_st_Modif";
			this.lab_Pr_st_Modif.Size = new System.Drawing.Size(140, 18);
			this.lab_Pr_st_Modif.TabIndex = 27;
			this.lab_Pr_st_Modif.Text = "00";
			this.lab_Pr_st_Modif.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lab_Pr_st_NewID
			// 
			this.lab_Pr_st_NewID.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.lab_Pr_st_NewID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lab_Pr_st_NewID.Location = new System.Drawing.Point(92, 220);
			this.lab_Pr_st_NewID.Name = "lab_Pr_st_NewID";
			this.lab_Pr_st_NewID.Size = new System.Drawing.Size(140, 18);
			this.lab_Pr_st_NewID.TabIndex = 28;
			this.lab_Pr_st_NewID.Text = "00";
			this.lab_Pr_st_NewID.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lab_Pr_st_New
			// 
			this.lab_Pr_st_New.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.lab_Pr_st_New.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lab_Pr_st_New.Location = new System.Drawing.Point(92, 238);
			this.lab_Pr_st_New.Name = "lab_Pr_st_New";
			this.lab_Pr_st_New.Size = new System.Drawing.Size(140, 18);
			this.lab_Pr_st_New.TabIndex = 29;
			this.lab_Pr_st_New.Text = "00";
			this.lab_Pr_st_New.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lab_Pr_st_XML
			// 
			this.lab_Pr_st_XML.BackColor = System.Drawing.Color.White;
			this.lab_Pr_st_XML.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lab_Pr_st_XML.Location = new System.Drawing.Point(92, 256);
			this.lab_Pr_st_XML.Name = "lab_Pr_st_XML";
			this.lab_Pr_st_XML.Size = new System.Drawing.Size(140, 18);
			this.lab_Pr_st_XML.TabIndex = 31;
			this.lab_Pr_st_XML.Text = "00";
			this.lab_Pr_st_XML.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cb_NumKO
			// 
			this.cb_NumKO.FormattingEnabled = true;
			this.cb_NumKO.Location = new System.Drawing.Point(412, 9);
			this.cb_NumKO.Name = "cb_NumKO";
			this.cb_NumKO.Size = new System.Drawing.Size(58, 21);
			this.cb_NumKO.TabIndex = 34;
			this.cb_NumKO.SelectedIndexChanged += new System.EventHandler(this.cb_NumKO_SelectedIndexChanged);
			// 
			// lab_NbKO
			// 
			this.lab_NbKO.BackColor = System.Drawing.Color.White;
			this.lab_NbKO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lab_NbKO.Location = new System.Drawing.Point(362, 9);
			this.lab_NbKO.Name = "lab_NbKO";
			this.lab_NbKO.Size = new System.Drawing.Size(44, 18);
			this.lab_NbKO.TabIndex = 33;
			this.lab_NbKO.Text = "00";
			this.lab_NbKO.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(250, 9);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(106, 18);
			this.label16.TabIndex = 32;
			this.label16.Text = "Nombre de KO";
			this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lab_KO_IdXML
			// 
			this.lab_KO_IdXML.BackColor = System.Drawing.Color.White;
			this.lab_KO_IdXML.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lab_KO_IdXML.Location = new System.Drawing.Point(333, 148);
			this.lab_KO_IdXML.Name = "lab_KO_IdXML";
			this.lab_KO_IdXML.Size = new System.Drawing.Size(140, 18);
			this.lab_KO_IdXML.TabIndex = 48;
			this.lab_KO_IdXML.Text = "00";
			this.lab_KO_IdXML.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lab_KO_IdMT
			// 
			this.lab_KO_IdMT.BackColor = System.Drawing.Color.PaleGreen;
			this.lab_KO_IdMT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lab_KO_IdMT.Location = new System.Drawing.Point(333, 130);
			this.lab_KO_IdMT.Name = "lab_KO_IdMT";
			this.lab_KO_IdMT.Size = new System.Drawing.Size(140, 18);
			this.lab_KO_IdMT.TabIndex = 47;
			this.lab_KO_IdMT.Text = "00";
			this.lab_KO_IdMT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lab_KO_nbParamD
			// 
			this.lab_KO_nbParamD.BackColor = System.Drawing.Color.White;
			this.lab_KO_nbParamD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lab_KO_nbParamD.Location = new System.Drawing.Point(333, 112);
			this.lab_KO_nbParamD.Name = "lab_KO_nbParamD";
			this.lab_KO_nbParamD.Size = new System.Drawing.Size(140, 18);
			this.lab_KO_nbParamD.TabIndex = 46;
			this.lab_KO_nbParamD.Text = "00";
			this.lab_KO_nbParamD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lab_KO_nbParamO
			// 
			this.lab_KO_nbParamO.BackColor = System.Drawing.Color.White;
			this.lab_KO_nbParamO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lab_KO_nbParamO.Location = new System.Drawing.Point(333, 94);
			this.lab_KO_nbParamO.Name = "lab_KO_nbParamO";
			this.lab_KO_nbParamO.Size = new System.Drawing.Size(140, 18);
			this.lab_KO_nbParamO.TabIndex = 45;
			this.lab_KO_nbParamO.Text = "00";
			this.lab_KO_nbParamO.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lab_KO_channel
			// 
			this.lab_KO_channel.BackColor = System.Drawing.Color.White;
			this.lab_KO_channel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lab_KO_channel.Location = new System.Drawing.Point(333, 76);
			this.lab_KO_channel.Name = "lab_KO_channel";
			this.lab_KO_channel.Size = new System.Drawing.Size(140, 18);
			this.lab_KO_channel.TabIndex = 44;
			this.lab_KO_channel.Text = "00";
			this.lab_KO_channel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lab_KO_code
			// 
			this.lab_KO_code.BackColor = System.Drawing.Color.PaleGreen;
			this.lab_KO_code.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lab_KO_code.Location = new System.Drawing.Point(333, 58);
			this.lab_KO_code.Name = "lab_KO_code";
			this.lab_KO_code.Size = new System.Drawing.Size(140, 18);
			this.lab_KO_code.TabIndex = 43;
			this.lab_KO_code.Text = "00";
			this.lab_KO_code.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lab_KO_Design
			// 
			this.lab_KO_Design.BackColor = System.Drawing.Color.White;
			this.lab_KO_Design.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lab_KO_Design.Location = new System.Drawing.Point(333, 40);
			this.lab_KO_Design.Name = "lab_KO_Design";
			this.lab_KO_Design.Size = new System.Drawing.Size(140, 18);
			this.lab_KO_Design.TabIndex = 42;
			this.lab_KO_Design.Text = "00";
			this.lab_KO_Design.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label23
			// 
			this.label23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label23.Location = new System.Drawing.Point(253, 148);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(80, 18);
			this.label23.TabIndex = 41;
			this.label23.Text = "IndexXML";
			this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label24
			// 
			this.label24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label24.Location = new System.Drawing.Point(253, 130);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(80, 18);
			this.label24.TabIndex = 40;
			this.label24.Text = "IndexMT";
			this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label25
			// 
			this.label25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label25.Location = new System.Drawing.Point(253, 112);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(80, 18);
			this.label25.TabIndex = 39;
			this.label25.Text = "nb_paramDep";
			this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label26
			// 
			this.label26.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label26.Location = new System.Drawing.Point(253, 94);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(80, 18);
			this.label26.TabIndex = 38;
			this.label26.Text = "nb_paramObl";
			this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label27
			// 
			this.label27.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label27.Location = new System.Drawing.Point(253, 76);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(80, 18);
			this.label27.TabIndex = 37;
			this.label27.Text = "Channel";
			this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label28
			// 
			this.label28.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label28.Location = new System.Drawing.Point(253, 58);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(80, 18);
			this.label28.TabIndex = 36;
			this.label28.Text = "CodeKO";
			this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label29
			// 
			this.label29.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label29.Location = new System.Drawing.Point(253, 40);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(80, 18);
			this.label29.TabIndex = 35;
			this.label29.Text = "Désignation";
			this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// listBoxKO
			// 
			this.listBoxKO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.listBoxKO.FormattingEnabled = true;
			this.listBoxKO.Location = new System.Drawing.Point(12, 283);
			this.listBoxKO.Name = "listBoxKO";
			this.listBoxKO.Size = new System.Drawing.Size(220, 132);
			this.listBoxKO.TabIndex = 49;
			// 
			// listBoxPar
			// 
			this.listBoxPar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.listBoxPar.FormattingEnabled = true;
			this.listBoxPar.Location = new System.Drawing.Point(253, 179);
			this.listBoxPar.Name = "listBoxPar";
			this.listBoxPar.Size = new System.Drawing.Size(220, 236);
			this.listBoxPar.TabIndex = 50;
			// 
			// cb_NumParam
			// 
			this.cb_NumParam.FormattingEnabled = true;
			this.cb_NumParam.Location = new System.Drawing.Point(654, 9);
			this.cb_NumParam.Name = "cb_NumParam";
			this.cb_NumParam.Size = new System.Drawing.Size(58, 21);
			this.cb_NumParam.TabIndex = 53;
			this.cb_NumParam.SelectedIndexChanged += new System.EventHandler(this.cb_NumParam_SelectedIndexChanged);
			// 
			// lab_NbParam
			// 
			this.lab_NbParam.BackColor = System.Drawing.Color.White;
			this.lab_NbParam.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lab_NbParam.Location = new System.Drawing.Point(604, 9);
			this.lab_NbParam.Name = "lab_NbParam";
			this.lab_NbParam.Size = new System.Drawing.Size(44, 18);
			this.lab_NbParam.TabIndex = 52;
			this.lab_NbParam.Text = "00";
			this.lab_NbParam.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(492, 9);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(106, 18);
			this.label17.TabIndex = 51;
			this.label17.Text = "Nombre de Param";
			this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lab_Par_GrpAddRef
			// 
			this.lab_Par_GrpAddRef.BackColor = System.Drawing.Color.PaleGreen;
			this.lab_Par_GrpAddRef.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lab_Par_GrpAddRef.Location = new System.Drawing.Point(575, 274);
			this.lab_Par_GrpAddRef.Name = "lab_Par_GrpAddRef";
			this.lab_Par_GrpAddRef.Size = new System.Drawing.Size(140, 18);
			this.lab_Par_GrpAddRef.TabIndex = 81;
			this.lab_Par_GrpAddRef.Text = "00";
			this.lab_Par_GrpAddRef.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lab_Par_Vmax
			// 
			this.lab_Par_Vmax.BackColor = System.Drawing.Color.White;
			this.lab_Par_Vmax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lab_Par_Vmax.Location = new System.Drawing.Point(575, 256);
			this.lab_Par_Vmax.Name = "lab_Par_Vmax";
			this.lab_Par_Vmax.Size = new System.Drawing.Size(140, 18);
			this.lab_Par_Vmax.TabIndex = 80;
			this.lab_Par_Vmax.Text = "00";
			this.lab_Par_Vmax.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lab_Par_Vmin
			// 
			this.lab_Par_Vmin.BackColor = System.Drawing.Color.White;
			this.lab_Par_Vmin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lab_Par_Vmin.Location = new System.Drawing.Point(575, 238);
			this.lab_Par_Vmin.Name = "lab_Par_Vmin";
			this.lab_Par_Vmin.Size = new System.Drawing.Size(140, 18);
			this.lab_Par_Vmin.TabIndex = 79;
			this.lab_Par_Vmin.Text = "00";
			this.lab_Par_Vmin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lab_Par_Vdescrip
			// 
			this.lab_Par_Vdescrip.BackColor = System.Drawing.Color.White;
			this.lab_Par_Vdescrip.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lab_Par_Vdescrip.Location = new System.Drawing.Point(575, 220);
			this.lab_Par_Vdescrip.Name = "lab_Par_Vdescrip";
			this.lab_Par_Vdescrip.Size = new System.Drawing.Size(140, 18);
			this.lab_Par_Vdescrip.TabIndex = 78;
			this.lab_Par_Vdescrip.Text = "00";
			this.lab_Par_Vdescrip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lab_Par_Tversion
			// 
			this.lab_Par_Tversion.BackColor = System.Drawing.Color.White;
			this.lab_Par_Tversion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lab_Par_Tversion.Location = new System.Drawing.Point(575, 202);
			this.lab_Par_Tversion.Name = "lab_Par_Tversion";
			this.lab_Par_Tversion.Size = new System.Drawing.Size(140, 18);
			this.lab_Par_Tversion.TabIndex = 77;
			this.lab_Par_Tversion.Text = "00";
			this.lab_Par_Tversion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lab_Par_FVersion
			// 
			this.lab_Par_FVersion.BackColor = System.Drawing.Color.White;
			this.lab_Par_FVersion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lab_Par_FVersion.Location = new System.Drawing.Point(575, 184);
			this.lab_Par_FVersion.Name = "lab_Par_FVersion";
			this.lab_Par_FVersion.Size = new System.Drawing.Size(140, 18);
			this.lab_Par_FVersion.TabIndex = 76;
			this.lab_Par_FVersion.Text = "00";
			this.lab_Par_FVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lab_Par_Vchoisie
			// 
			this.lab_Par_Vchoisie.BackColor = System.Drawing.Color.PaleGreen;
			this.lab_Par_Vchoisie.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lab_Par_Vchoisie.Location = new System.Drawing.Point(575, 166);
			this.lab_Par_Vchoisie.Name = "lab_Par_Vchoisie";
			this.lab_Par_Vchoisie.Size = new System.Drawing.Size(140, 18);
			this.lab_Par_Vchoisie.TabIndex = 75;
			this.lab_Par_Vchoisie.Text = "00";
			this.lab_Par_Vchoisie.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lab_Par_Type
			// 
			this.lab_Par_Type.BackColor = System.Drawing.Color.White;
			this.lab_Par_Type.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lab_Par_Type.Location = new System.Drawing.Point(575, 148);
			this.lab_Par_Type.Name = "lab_Par_Type";
			this.lab_Par_Type.Size = new System.Drawing.Size(140, 18);
			this.lab_Par_Type.TabIndex = 74;
			this.lab_Par_Type.Text = "00";
			this.lab_Par_Type.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lab_Par_Mflag
			// 
			this.lab_Par_Mflag.BackColor = System.Drawing.Color.White;
			this.lab_Par_Mflag.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lab_Par_Mflag.Location = new System.Drawing.Point(575, 130);
			this.lab_Par_Mflag.Name = "lab_Par_Mflag";
			this.lab_Par_Mflag.Size = new System.Drawing.Size(140, 18);
			this.lab_Par_Mflag.TabIndex = 73;
			this.lab_Par_Mflag.Text = "00";
			this.lab_Par_Mflag.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lab_Par_groupe
			// 
			this.lab_Par_groupe.BackColor = System.Drawing.Color.White;
			this.lab_Par_groupe.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lab_Par_groupe.Location = new System.Drawing.Point(575, 112);
			this.lab_Par_groupe.Name = "lab_Par_groupe";
			this.lab_Par_groupe.Size = new System.Drawing.Size(140, 18);
			this.lab_Par_groupe.TabIndex = 72;
			this.lab_Par_groupe.Text = "00";
			this.lab_Par_groupe.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lab_Par_IdXML
			// 
			this.lab_Par_IdXML.BackColor = System.Drawing.Color.White;
			this.lab_Par_IdXML.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lab_Par_IdXML.Location = new System.Drawing.Point(575, 94);
			this.lab_Par_IdXML.Name = "lab_Par_IdXML";
			this.lab_Par_IdXML.Size = new System.Drawing.Size(140, 18);
			this.lab_Par_IdXML.TabIndex = 71;
			this.lab_Par_IdXML.Text = "00";
			this.lab_Par_IdXML.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lab_Par_Family
			// 
			this.lab_Par_Family.BackColor = System.Drawing.Color.White;
			this.lab_Par_Family.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lab_Par_Family.Location = new System.Drawing.Point(575, 76);
			this.lab_Par_Family.Name = "lab_Par_Family";
			this.lab_Par_Family.Size = new System.Drawing.Size(140, 18);
			this.lab_Par_Family.TabIndex = 70;
			this.lab_Par_Family.Text = "00";
			this.lab_Par_Family.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lab_Par_numpar
			// 
			this.lab_Par_numpar.BackColor = System.Drawing.Color.PaleGreen;
			this.lab_Par_numpar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lab_Par_numpar.Location = new System.Drawing.Point(575, 58);
			this.lab_Par_numpar.Name = "lab_Par_numpar";
			this.lab_Par_numpar.Size = new System.Drawing.Size(140, 18);
			this.lab_Par_numpar.TabIndex = 69;
			this.lab_Par_numpar.Text = "00";
			this.lab_Par_numpar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lab_Par_Design
			// 
			this.lab_Par_Design.BackColor = System.Drawing.Color.White;
			this.lab_Par_Design.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lab_Par_Design.Location = new System.Drawing.Point(575, 40);
			this.lab_Par_Design.Name = "lab_Par_Design";
			this.lab_Par_Design.Size = new System.Drawing.Size(140, 18);
			this.lab_Par_Design.TabIndex = 68;
			this.lab_Par_Design.Text = "00";
			this.lab_Par_Design.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label38
			// 
			this.label38.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label38.Location = new System.Drawing.Point(495, 292);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(80, 18);
			this.label38.TabIndex = 67;
			this.label38.Text = "Aide";
			this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label39
			// 
			this.label39.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label39.Location = new System.Drawing.Point(495, 274);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(80, 18);
			this.label39.TabIndex = 66;
			this.label39.Text = "GrpAddrRef";
			this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label40
			// 
			this.label40.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label40.Location = new System.Drawing.Point(495, 256);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(80, 18);
			this.label40.TabIndex = 65;
			this.label40.Text = "ValeurMax";
			this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label41
			// 
			this.label41.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label41.Location = new System.Drawing.Point(495, 238);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(80, 18);
			this.label41.TabIndex = 64;
			this.label41.Text = "ValeurMin";
			this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label42
			// 
			this.label42.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label42.Location = new System.Drawing.Point(495, 220);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(80, 18);
			this.label42.TabIndex = 63;
			this.label42.Text = "ValeurDesc.";
			this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label43
			// 
			this.label43.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label43.Location = new System.Drawing.Point(495, 202);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(80, 18);
			this.label43.TabIndex = 62;
			this.label43.Text = "ToVersion";
			this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label44
			// 
			this.label44.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label44.Location = new System.Drawing.Point(495, 184);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(80, 18);
			this.label44.TabIndex = 61;
			this.label44.Text = "FromVersion";
			this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label45
			// 
			this.label45.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label45.Location = new System.Drawing.Point(495, 166);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(80, 18);
			this.label45.TabIndex = 60;
			this.label45.Text = "ValeurChoisie";
			this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label46
			// 
			this.label46.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label46.Location = new System.Drawing.Point(495, 148);
			this.label46.Name = "label46";
			this.label46.Size = new System.Drawing.Size(80, 18);
			this.label46.TabIndex = 59;
			this.label46.Text = "Type";
			this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label47
			// 
			this.label47.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label47.Location = new System.Drawing.Point(495, 130);
			this.label47.Name = "label47";
			this.label47.Size = new System.Drawing.Size(80, 18);
			this.label47.TabIndex = 58;
			this.label47.Text = "M_Flag";
			this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label48
			// 
			this.label48.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label48.Location = new System.Drawing.Point(495, 112);
			this.label48.Name = "label48";
			this.label48.Size = new System.Drawing.Size(80, 18);
			this.label48.TabIndex = 57;
			this.label48.Text = "Groupe";
			this.label48.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label49
			// 
			this.label49.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label49.Location = new System.Drawing.Point(495, 94);
			this.label49.Name = "label49";
			this.label49.Size = new System.Drawing.Size(80, 18);
			this.label49.TabIndex = 56;
			this.label49.Text = "indexXML";
			this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label50
			// 
			this.label50.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label50.Location = new System.Drawing.Point(495, 76);
			this.label50.Name = "label50";
			this.label50.Size = new System.Drawing.Size(80, 18);
			this.label50.TabIndex = 55;
			this.label50.Text = "Family";
			this.label50.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label51
			// 
			this.label51.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label51.Location = new System.Drawing.Point(495, 40);
			this.label51.Name = "label51";
			this.label51.Size = new System.Drawing.Size(80, 18);
			this.label51.TabIndex = 54;
			this.label51.Text = "Désignation";
			this.label51.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lab_Par_aide
			// 
			this.lab_Par_aide.BackColor = System.Drawing.Color.White;
			this.lab_Par_aide.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lab_Par_aide.Location = new System.Drawing.Point(575, 292);
			this.lab_Par_aide.Name = "lab_Par_aide";
			this.lab_Par_aide.Size = new System.Drawing.Size(140, 18);
			this.lab_Par_aide.TabIndex = 83;
			this.lab_Par_aide.Text = "00";
			this.lab_Par_aide.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label53
			// 
			this.label53.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label53.Location = new System.Drawing.Point(495, 58);
			this.label53.Name = "label53";
			this.label53.Size = new System.Drawing.Size(80, 18);
			this.label53.TabIndex = 82;
			this.label53.Text = "NumParam";
			this.label53.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// listBoxValue
			// 
			this.listBoxValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.listBoxValue.FormattingEnabled = true;
			this.listBoxValue.Location = new System.Drawing.Point(495, 318);
			this.listBoxValue.Name = "listBoxValue";
			this.listBoxValue.Size = new System.Drawing.Size(220, 67);
			this.listBoxValue.TabIndex = 84;
			// 
			// FormTabConfig
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.DarkGray;
			this.ClientSize = new System.Drawing.Size(727, 427);
			this.ControlBox = false;
			this.Controls.Add(this.listBoxValue);
			this.Controls.Add(this.lab_Par_aide);
			this.Controls.Add(this.label53);
			this.Controls.Add(this.lab_Par_GrpAddRef);
			this.Controls.Add(this.lab_Par_Vmax);
			this.Controls.Add(this.lab_Par_Vmin);
			this.Controls.Add(this.lab_Par_Vdescrip);
			this.Controls.Add(this.lab_Par_Tversion);
			this.Controls.Add(this.lab_Par_FVersion);
			this.Controls.Add(this.lab_Par_Vchoisie);
			this.Controls.Add(this.lab_Par_Type);
			this.Controls.Add(this.lab_Par_Mflag);
			this.Controls.Add(this.lab_Par_groupe);
			this.Controls.Add(this.lab_Par_IdXML);
			this.Controls.Add(this.lab_Par_Family);
			this.Controls.Add(this.lab_Par_numpar);
			this.Controls.Add(this.lab_Par_Design);
			this.Controls.Add(this.label38);
			this.Controls.Add(this.label39);
			this.Controls.Add(this.label40);
			this.Controls.Add(this.label41);
			this.Controls.Add(this.label42);
			this.Controls.Add(this.label43);
			this.Controls.Add(this.label44);
			this.Controls.Add(this.label45);
			this.Controls.Add(this.label46);
			this.Controls.Add(this.label47);
			this.Controls.Add(this.label48);
			this.Controls.Add(this.label49);
			this.Controls.Add(this.label50);
			this.Controls.Add(this.label51);
			this.Controls.Add(this.cb_NumParam);
			this.Controls.Add(this.lab_NbParam);
			this.Controls.Add(this.label17);
			this.Controls.Add(this.listBoxPar);
			this.Controls.Add(this.listBoxKO);
			this.Controls.Add(this.lab_KO_IdXML);
			this.Controls.Add(this.lab_KO_IdMT);
			this.Controls.Add(this.lab_KO_nbParamD);
			this.Controls.Add(this.lab_KO_nbParamO);
			this.Controls.Add(this.lab_KO_channel);
			this.Controls.Add(this.lab_KO_code);
			this.Controls.Add(this.lab_KO_Design);
			this.Controls.Add(this.label23);
			this.Controls.Add(this.label24);
			this.Controls.Add(this.label25);
			this.Controls.Add(this.label26);
			this.Controls.Add(this.label27);
			this.Controls.Add(this.label28);
			this.Controls.Add(this.label29);
			this.Controls.Add(this.cb_NumKO);
			this.Controls.Add(this.lab_NbKO);
			this.Controls.Add(this.label16);
			this.Controls.Add(this.lab_Pr_st_XML);
			this.Controls.Add(this.lab_Pr_st_New);
			this.Controls.Add(this.lab_Pr_st_NewID);
			this.Controls.Add(this.lab_Pr_st_Modif);
			this.Controls.Add(this.lab_Pr_St_Efface);
			this.Controls.Add(this.lab_Pr_IdXML);
			this.Controls.Add(this.lab_Pr_IdMT);
			this.Controls.Add(this.lab_Pr_NbKO);
			this.Controls.Add(this.lab_Pr_version);
			this.Controls.Add(this.lab_Pr_ref);
			this.Controls.Add(this.lab_Pr_ID);
			this.Controls.Add(this.lab_Pr_Device);
			this.Controls.Add(this.lab_Pr_Design);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cb_NumProd);
			this.Controls.Add(this.but_sortie);
			this.Controls.Add(this.lab_NbProd);
			this.Controls.Add(this.lab_gen01);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "FormTabConfig";
			this.Text = "TABLEAU DE CONFIGURATION";
			this.ResumeLayout(false);
		}		
		#endregion
	}
}
