/*
 * Drives the configuration window's right-hand side from the selection in treeViewConfig, whose
 * root nodes are named by a numeric index into Tab_Produits and whose channel children are named
 * "KO". MiseAJour_onSelect swaps panelKO and panelDevice and fills them. Affiche_All_CPT colours
 * the capacity counters. Colorier_Config sets node icons from each product's Status_XML and
 * Status_ETS bits and rebuilds the window title. The slider, default-parameter and menu handlers
 * edit Tab_Produits in place, then log to listView_Histo and recolour. G_Str_Etape ("TREE" or
 * "AIDE") and G_bool_Flag_MAJ_On are shared with the help panels, so panel refreshes only happen
 * in tree mode and are not re-entered.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace PlugIn
{
    public partial class Form4 : Form
    {
        /// <summary>
        /// Refreshes the detail panels for the current tree node, but only while G_Str_Etape is
        /// "TREE". G_bool_Flag_MAJ_On stays true for the whole run, so the About and Legend
        /// handlers that check it will not start a second refresh.
        /// </summary>
        private void MiseAJour_onSelect()
        {
            //Mode_DM_IR : Show the flag MAJ
            G_bool_Flag_MAJ_On = true;

            if (G_Str_Etape == "TREE")
            {
                // Copies the node's own icon into SelectedImageIndex, so selecting a node does not
                // change the picture it shows.
                if (treeViewConfig.SelectedNode != null)
                {
                    treeViewConfig.SelectedImageIndex = treeViewConfig.SelectedNode.ImageIndex;
                }
                // With nothing selected, the first root node is used, so the tree must hold at
                // least one node here.
                if (treeViewConfig.SelectedNode == null)
                {
                    treeViewConfig.SelectedNode = treeViewConfig.Nodes[0];
                }
                int varP_Indextab;
                string Str_CodeForText;

                string Node_Name;
                // The node name chooses the branch: "KO" for a channel node, otherwise a numeric
                // string that is the product's index in Tab_Produits.
                Node_Name = treeViewConfig.SelectedNode.Name;

                lab_ModeDeMarche.Text = "";

                switch (Node_Name)
                {
                    // Channel node: hides the value-choice panels and the device panel and shows
                    // the channel panel. The product index comes from the parent node's name.
                    case "KO":
                        panel_Choix_ValFixe.Visible = false;
                        panel_Choix_ValSlide.Visible = false;
                        panelDevice.Visible = false;

                        panelKO.Visible = true;
                        panelKO.BringToFront();

                        // This 480-wide list with 240 and 222 column widths is the same layout
                        // that the slider OK and Esc handlers restore.
                        listViewParam.Width = 480;
                        listViewParam.Columns[0].Width = 240;
                        listViewParam.Columns[1].Width = 222;

                        System.Windows.Forms.TreeNode my_Node;
                        my_Node = treeViewConfig.SelectedNode;

                        System.Windows.Forms.TreeNode my_Parent;
                        my_Parent = treeViewConfig.SelectedNode.Parent;

                        string Str_ValueName;

                        Str_ValueName = my_Parent.Name;
                        // Convert.ToInt32 throws FormatException if the parent's name is not
                        // numeric, so a channel node must sit directly under a product node.
                        varP_Indextab = System.Convert.ToInt32(Str_ValueName);

                        char[] charSeparatorsX = new char[] { '\\' };
                        string[] result2;
                        // Splitting the full path on backslash makes result2[1] the channel node's
                        // own text, the second path segment below the product root.
                        result2 = my_Node.FullPath.Split(charSeparatorsX);

                        Str_ValueName = result2[1];

                        char[] charSeparators = new char[] { '_' };
                        string[] result3;
                        // The channel text must contain an underscore, since result3[1] is read
                        // below. For example, "Voie12_Auto" gives result3[0] = "Voie12", which is
                        // 6 characters and so is cut from index 4 to "12", and the mode shown is
                        // "Auto".
                        result3 = Str_ValueName.Split(charSeparators);

                        if (result3[0].Length > 7)
                        {
                            Str_ValueName = result3[0].Substring(7);
                        }
                        else
                        {
                            Str_ValueName = result3[0].Substring(4);
                        }

                        {
                            int varI_Prod;
                            int varI_XML_KO;
                            varI_Prod = Tab_Produits[varP_Indextab].indexXML;
                            varI_XML_KO = XML.XML_Get_nombre_KO(varI_Prod);

                            //refresh liste
                            RAJ_Affich_ListParam();
                            // Only the text between the first and second underscore of the channel
                            // label is shown as the operating mode.
                            lab_ModeDeMarche.Text = "Mode : \n" + result3[1];

                            int[] NumProdetKO;
                            // Find_Produit_etKO returns the selected product index in element 0
                            // and the channel index in element 1, as the other handlers here also
                            // read it.
                            NumProdetKO = Find_Produit_etKO();

                            //Pour forcer la mise a jour de l'activation du bouton NOUVEAU MODE
                            int Index_prod;
                            Index_prod = NumProdetKO[0];
                            varI_Prod = Tab_Produits[Index_prod].indexXML;
                            varI_XML_KO = XML.XML_Get_nombre_KO(varI_Prod);
                            // The operating-mode button is enabled only when the product's XML
                            // entry declares more than one channel.
                            if (varI_XML_KO > 1)
                            {
                                but_modifMDM.Enabled = true;
                            }
                            else
                            {
                                but_modifMDM.Enabled = false;
                            }
                        }
                        break;
                    // Product node: the node name is the Tab_Produits index, and
                    // IndexProdXMLChoisi records that product's XML index for the rest of the
                    // form.
                    default:
                        {
                            var withBlock = this;
                            int varI_Prod;
                            XML.XML_Produit XMLLocalProd;
                            string localString;

                            //Mode_DM_IR : on recupere l'index du produit choisi pour afficher le mode de marche actif du IR ou le type de scenario pour les autres produits
                            int indexTab;
                            indexTab = System.Convert.ToInt16(Node_Name);
                            IndexProdXMLChoisi = Tab_Produits[indexTab].indexXML;

                            // The low two bits of Status_XML choose the layout. Cases 1 and 2 take
                            // reference, ID, description and image from Tab_Produits[0], while the
                            // default case (values 0 and 3) uses the selected product.
                            switch (Tab_Produits[indexTab].Status_XML & 0x03)
                            {
                                case 1:
                                    bool Flag_Scen_IR_visible;
                                    // The IR scenario button is shown or hidden by
                                    // PlugInSubs.Test_Presence_IR over the whole product table.
                                    Flag_Scen_IR_visible = PlugInSubs.Test_Presence_IR(Tab_Produits);
                                    but_Edit_Scen_IR.Visible = Flag_Scen_IR_visible;

                                    localString = but_Edit_Scen_NRC.Text;
                                    // Swaps the last three characters of the caption for "NRC".
                                    // The caption keeps its length, so calling this again is
                                    // harmless, but the caption must be at least three characters
                                    // long.
                                    localString = localString.Substring(0, localString.Length - 3);
                                    localString += "NRC";
                                    but_Edit_Scen_NRC.Text = localString;
                                    but_Edit_Scen_NRC.Visible = true;

                                    varI_Prod = 0x00;
                                    Str_CodeForText = System.Convert.ToString(Tab_Produits[varI_Prod].ID_produit, 16);
                                    // The ID is printed in hexadecimal and padded to eight digits.
                                    // For example, 0x1A2B becomes "1a2b", then "00001a2b", and is
                                    // upper-cased when written to labID.
                                    Str_CodeForText = Str_CodeForText.PadLeft(0x08, '0');
                                    labRef_1.Text = Tab_Produits[varI_Prod].reference;

                                    int xml_index;
                                    xml_index = Tab_Produits[varI_Prod].indexXML;
                                    XMLLocalProd = new XML.XML_Produit();
                                    XMLLocalProd = XML.XML_Get_product(xml_index);
                                    // A sunken white border marks the reference label when the
                                    // product's XML lists more than one reference.
                                    if (XMLLocalProd.nb_Ref_Calberix > 1)
                                    {
                                        labRef_1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                                        labRef_1.BackColor = System.Drawing.Color.White;
                                    }
                                    else
                                    {
                                        labRef_1.BorderStyle = System.Windows.Forms.BorderStyle.None;
                                        labRef_1.BackColor = System.Drawing.Color.Transparent;
                                    }

                                    // The ID label is boxed unless the first product's low status
                                    // bits equal 2.
                                    if ((Tab_Produits[0].Status_XML & 0x03) == 2)
                                    {
                                        labID.BorderStyle = System.Windows.Forms.BorderStyle.None;
                                        labID.BackColor = System.Drawing.Color.Transparent;
                                    }
                                    else
                                    {
                                        //Affichage en clair de l'@Physique pour les produits IR
                                        labID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                                        labID.BackColor = System.Drawing.Color.White;
                                    }
                                    break;

                                // Value 2: the NRC button is hidden and the ID is shown as eight
                                // zeros, not read from the product.
                                case 2:
                                    bool Flag_Scen_IR_visible2;
                                    Flag_Scen_IR_visible2 = PlugInSubs.Test_Presence_IR(Tab_Produits);
                                    but_Edit_Scen_IR.Visible = Flag_Scen_IR_visible2;
                                    but_Edit_Scen_NRC.Visible = false;

                                    varI_Prod = 0x00;
                                    Str_CodeForText = "00000000";

                                    labID.BorderStyle = System.Windows.Forms.BorderStyle.None;
                                    labID.BackColor = System.Drawing.Color.Transparent;


                                    labRef_1.Text = Tab_Produits[varI_Prod].reference;
                                    labRef_1.BorderStyle = System.Windows.Forms.BorderStyle.None;
                                    labRef_1.BackColor = System.Drawing.Color.Transparent;

                                    labID.BorderStyle = System.Windows.Forms.BorderStyle.None;
                                    labID.BackColor = System.Drawing.Color.Transparent;
                                    break;

                                // Values 0 and 3: the caption ends in "DIN", and the button is
                                // shown only when the value is 3.
                                default:
                                    but_Edit_Scen_IR.Visible = false;

                                    localString = but_Edit_Scen_NRC.Text;
                                    localString = localString.Substring(0, localString.Length - 3);
                                    localString += "DIN";
                                    but_Edit_Scen_NRC.Text = localString;

                                    if ((Tab_Produits[indexTab].Status_XML & 0x03) == 3)
                                    {
                                        but_Edit_Scen_NRC.Visible = true;
                                    }
                                    else
                                    {
                                        but_Edit_Scen_NRC.Visible = false;
                                    }

                                    // The node name is parsed again. It gives the same index as
                                    // indexTab, so these fields describe the selected product.
                                    varI_Prod = Convert.ToInt32(treeViewConfig.SelectedNode.Name);
                                    Str_CodeForText = System.Convert.ToString(Tab_Produits[varI_Prod].ID_produit, 16);
                                    Str_CodeForText = Str_CodeForText.PadLeft(0x08, '0');
                                    labRef_1.Text = Tab_Produits[varI_Prod].reference;

                                    int xml_index2;
                                    xml_index2 = Tab_Produits[varI_Prod].indexXML;
                                    XMLLocalProd = new XML.XML_Produit();
                                    XMLLocalProd = XML.XML_Get_product(xml_index2);

                                    if (XMLLocalProd.nb_Ref_Calberix > 1)
                                    {
                                        withBlock.labRef_1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                                        withBlock.labRef_1.BackColor = System.Drawing.Color.White;
                                    }
                                    else
                                    {
                                        labRef_1.BorderStyle = System.Windows.Forms.BorderStyle.None;
                                        labRef_1.BackColor = System.Drawing.Color.Transparent;
                                    }

                                    //Affichage en clair de l'@Physique pour les produits DIN
                                    labID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                                    labID.BackColor = System.Drawing.Color.White;
                                    break;
                            }

                            // varI_Prod and Str_CodeForText are set in every switch branch, so
                            // these lines always see the values chosen above.
                            labDescription.Text = Tab_Produits[varI_Prod].description;
                            labID.Text = Str_CodeForText.ToUpper();

                            pictureBox1.Image = Tab_Produits[varI_Prod].image;

                            panelKO.Visible = false;

                            panelDevice.Visible = true;

                            panelDevice.BringToFront();
                            break;
                        }
                }

                // The virtual keyboard is refreshed after the panels, so it sees the panel that is
                // now visible.
                RAJ_MyClavierVirtuel();
            }

            // The flag is cleared even when the step was not "TREE", so the next call is never
            // blocked.
            G_bool_Flag_MAJ_On = false;
        }

        /// <summary>
        /// Shows the product, channel, communication-object and consumption counters against their
        /// limits. Red means at or over the limit, yellow means within a fixed margin of it (3, 4,
        /// 6 and 20 mA), and white means below that. It returns the number of the last counter
        /// found at its limit (1 to 4), or 0 if none is.
        /// </summary>
        Int32 Affiche_All_CPT()
        {
            System.Int32 result = 0;
            string[] TabTitre = new string[3];
            string[] TabMessage = new string[5];
            bool[] Flag4Visible = new bool[5];
            System.Int32 Num_Cpt_KO = 0;

            {
                System.Int32[] Tab_CPT;
                // From how it is used here, Comptage_Produits returns at least five counts:
                // products, channels, communication objects, consumption, and the value shown in
                // DIN mode.
                Tab_CPT = PlugInSubs.Comptage_Produits(Tab_Produits);
                string Local_String;

                Local_String = System.Convert.ToString(Tab_CPT[0]);
                // Counts are zero-padded, e.g. 5 products against a limit of 32 shows "05/32".
                Local_String = Local_String.PadLeft(2, '0');
                Local_String = Local_String + "/" + System.Convert.ToString(G_Const_NbProdUsed);

                lab_NbProd.Text = Local_String;
                if ((Tab_CPT[0] >= G_Const_NbProdUsed))
                {
                    result = 1;
                    lab_NbProd.BackColor = System.Drawing.Color.Red;
                    Num_Cpt_KO = 1;
                }
                else if (Tab_CPT[0] >= (G_Const_NbProdUsed - 3))
                {
                    lab_NbProd.BackColor = System.Drawing.Color.Yellow;
                }
                else
                {
                    lab_NbProd.BackColor = System.Drawing.Color.White;
                }


                Local_String = System.Convert.ToString(Tab_CPT[1]);
                Local_String = Local_String.PadLeft(0x02, '0');
                Local_String = Local_String + "/" + System.Convert.ToString(G_Const_NbKO);

                lab_NbKO.Text = Local_String;
                // Each red counter sets result to 1 for the single dialog below. Num_Cpt_KO is
                // overwritten in order, so the highest-numbered red counter is the one returned.
                if ((Tab_CPT[1] >= G_Const_NbKO))
                {
                    result = 1;
                    lab_NbKO.BackColor = System.Drawing.Color.Red;
                    Num_Cpt_KO = 2;
                }
                else if (Tab_CPT[1] >= (G_Const_NbKO - 4))
                {
                    lab_NbKO.BackColor = System.Drawing.Color.Yellow;
                }
                else
                {
                    lab_NbKO.BackColor = System.Drawing.Color.White;
                }

                Local_String = System.Convert.ToString(Tab_CPT[2]);
                Local_String = Local_String.PadLeft(0x03, '0');
                Local_String = Local_String + "/" + System.Convert.ToString(G_Const_NbComObj);

                lab_NbObjCom.Text = Local_String;
                if ((Tab_CPT[2] >= G_Const_NbComObj))
                {
                    result = 1;
                    lab_NbObjCom.BackColor = System.Drawing.Color.Red;
                    Num_Cpt_KO = 3;
                }
                else if (Tab_CPT[2] >= (G_Const_NbComObj - 6))
                {
                    lab_NbObjCom.BackColor = System.Drawing.Color.Yellow;
                }
                else
                {
                    lab_NbObjCom.BackColor = System.Drawing.Color.White;
                }

                // When the first product's low status bits equal 2, the fourth label shows
                // Tab_CPT[4] with fixed limits: above 4 is red and exactly 4 is yellow. This path
                // never sets result or Num_Cpt_KO.
                if ((Tab_Produits[0].Status_XML & 0x03) == 2)
                {
                    lab_Fixe4.Text = "DIN";
                    lab_Consomation.Text = System.Convert.ToString(Tab_CPT[4]);
                    if (Tab_CPT[4] > 4)
                    {
                        lab_Consomation.BackColor = System.Drawing.Color.Red;
                    }
                    else if ((Tab_CPT[4] == 4))
                    {
                        lab_Consomation.BackColor = System.Drawing.Color.Yellow;
                    }
                    else
                    {
                        lab_Consomation.BackColor = System.Drawing.Color.White;
                    }
                }
                else
                {
                    lab_Fixe4.Text = "Conso.(mA)";
                    Local_String = System.Convert.ToString(Tab_CPT[3]);
                    // Consumption is padded to three digits, for example 45 becomes "045/"
                    // followed by the limit.
                    Local_String = Local_String.PadLeft(0x03, '0');
                    Local_String = Local_String + "/" + System.Convert.ToString(G_Const_Consomation);

                    lab_Consomation.Text = Local_String;
                    if ((Tab_CPT[3] >= G_Const_Consomation))
                    {
                        result = 1;
                        lab_Consomation.BackColor = System.Drawing.Color.Red;
                        Num_Cpt_KO = 4;
                    }
                    else if (Tab_CPT[3] >= (G_Const_Consomation - 20))
                    {
                        lab_Consomation.BackColor = System.Drawing.Color.Yellow;
                    }
                    else
                    {
                        lab_Consomation.BackColor = System.Drawing.Color.White;
                    }
                }
            }

            // One modal message is shown however many counters are red. Its text is French when
            // G_Language is "F" and English otherwise.
            if (result == 1)
            {
                TabTitre[0] = "OK";
                TabTitre[1] = "";
                TabTitre[2] = "";

                switch (G_Language)
                {
                    case "F":
                        TabMessage[0] = "Configuration impossible, la limite de configuration est atteinte";
                        break;

                    default:
                        TabMessage[0] = "Configuration unrealizable, the limit of the configuration is reached";
                        break;
                }

                TabMessage[1] = "";
                TabMessage[2] = "";
                TabMessage[3] = "";
                TabMessage[4] = "";

                MyForm_Dialogue1 = new FormDialogue1(1, 0, TabTitre, TabMessage, Flag4Visible, 1);
                // ShowDialog blocks until the message is closed. The form is then shown again and
                // repainted.
                MyForm_Dialogue1.ShowDialog(this);
                this.Visible = true;
                this.Refresh();

            }

            return Num_Cpt_KO;
        }

        /// <summary>
        /// Clicking the ID label switches to ID-edit mode through Mode_ModifID.
        /// </summary>
        void labID_Click(object sender, EventArgs e)
        {
            Mode_ModifID();
        }


        /// <summary>
        /// Commits the slider value for the selected parameter of the selected channel. It marks
        /// the product as modified, writes the value, logs it in the history, restores the list
        /// layout and re-enables the controls that were locked during the edit.
        /// </summary>
        private void but_ValidModifSlide_Click(object sender, EventArgs e)
        {

            int Index_prod;
            int Index_KO;
            int[] NumProdetKO;
            NumProdetKO = Find_Produit_etKO();

            Index_prod = NumProdetKO[0];
            Index_KO = NumProdetKO[1];

            Tab_Produits[Index_prod].Status_Modifie = true;

            int Index_param;
            int New_Index_val;

            // listViewParam must have a selected row, because SelectedIndices[0] and
            // SelectedItems[0] are read here and below.
            Index_param = PlugInSubs.Get_Index_Param_inTab(Tab_Produits[Index_prod], Index_KO, listViewParam.SelectedIndices[0]);

            // The stored value is the displayed slider value divided by the slider step. For
            // example, "30" with a LargeChange of 10 is stored as 3. A non-numeric label makes
            // Convert.ToInt16 throw.
            New_Index_val = System.Convert.ToInt16(lab_ValueMove.Text) / TradBar1.LargeChange;

            PlugInSubs.Modif_Param_inTab(Tab_Produits[Index_prod], Index_KO, listViewParam.SelectedIndices[0], listBoxValue.SelectedIndex, New_Index_val);

            // Bit 0x04 is added only if Status_ETS is already non-zero. A product whose status is
            // 0 keeps icon 8 in Colorier_Config.
            if (Tab_Produits[Index_prod].Status_ETS != 0)
            {
                Tab_Produits[Index_prod].Status_ETS = (Byte)(Tab_Produits[Index_prod].Status_ETS | (0x04));
            }

            string Str_CodeForText;

            Str_CodeForText = System.Convert.ToString(Tab_Produits[Index_prod].ID_produit, 16);
            Str_CodeForText = Str_CodeForText.PadLeft(0x08, '0');
            Str_CodeForText = Str_CodeForText.ToUpper();

            if (PlugIn.Form4.G_Language == "F")
            {
                Str_CodeForText = "ID_" + Str_CodeForText + " Voie" + System.Convert.ToString(Index_KO) + " " + listViewParam.SelectedItems[0].Text + "-->" + System.Convert.ToString(New_Index_val);
            }
            else
            {
                Str_CodeForText = "ID_" + Str_CodeForText + " Ch" + System.Convert.ToString(Index_KO) + " " + listViewParam.SelectedItems[0].Text + "-->" + System.Convert.ToString(New_Index_val);
            }
            // The list is refreshed after Modif_Param_inTab so that it shows the new value.
            RAJ_Affich_ListParam();

            listViewParam.Width = 480;


            listViewParam.Columns[0].Width = 240;
            listViewParam.Columns[1].Width = 222;

            // Both choice panels are put back at 323,55 and hidden, the same as in the Esc
            // handler.
            panel_Choix_ValFixe.Left = 323;
            panel_Choix_ValFixe.Top = 55;
            panel_Choix_ValFixe.Visible = false;



            panel_Choix_ValSlide.Left = 323;
            panel_Choix_ValSlide.Top = 55;
            panel_Choix_ValSlide.Visible = false;



            treeViewConfig.Enabled = true;

            but_ParamParDef.Enabled = true;

            int Index_XML_Prod;
            int NombreDeKO;
            Index_XML_Prod = Tab_Produits[Index_prod].indexXML;

            NombreDeKO = XML.XML_Get_nombre_KO(Index_XML_Prod);
            if (NombreDeKO > 1)
            {
                but_modifMDM.Enabled = true;
            }
            else
            {
                but_modifMDM.Enabled = false;
            }

            listViewParam.Enabled = true;
            menuStrip1.Enabled = true;
            listView_Histo.Enabled = true;

            // Recolouring comes before the history entry, so the product icon reflects the new
            // 0x04 bit.
            Colorier_Config();

            PlugInSubs.Add_Histo(Str_CodeForText, listView_Histo);
        }


        /// <summary>
        /// Leaves the slider edit without writing anything. It restores the same layout and
        /// enablement as the OK handler, but sets no status, adds no history entry and does not
        /// recolour.
        /// </summary>
        private void but_EscModifSlide_Click(object sender, EventArgs e)
        {

            RAJ_Affich_ListParam();

            listViewParam.Width = 480;


            listViewParam.Columns[0].Width = 240;
            listViewParam.Columns[1].Width = 222;

            panel_Choix_ValFixe.Left = 323;
            panel_Choix_ValFixe.Top = 55;
            panel_Choix_ValFixe.Visible = false;



            panel_Choix_ValSlide.Left = 323;
            panel_Choix_ValSlide.Top = 55;
            panel_Choix_ValSlide.Visible = false;



            treeViewConfig.Enabled = true;

            but_ParamParDef.Enabled = true;

            int Index_prod;
            int[] NumProdetKO;
            NumProdetKO = Find_Produit_etKO();

            Index_prod = NumProdetKO[0];

            int Index_XML_Prod;
            int NombreDeKO;
            Index_XML_Prod = Tab_Produits[Index_prod].indexXML;

            NombreDeKO = XML.XML_Get_nombre_KO(Index_XML_Prod);
            if (NombreDeKO > 1)
            {
                but_modifMDM.Enabled = true;
            }
            else
            {
                but_modifMDM.Enabled = false;
            }


            listViewParam.Enabled = true;
            menuStrip1.Enabled = true;
            listView_Histo.Enabled = true;
        }

        /// <summary>
        /// Sets each product node's icon from its status, gives expanded channel nodes icon 0, and
        /// keeps SelectedImageIndex in step with the selected node. It then rebuilds the window
        /// title.
        /// </summary>
        private void Colorier_Config()
        {
            int i, j;
            if (treeViewConfig.SelectedNode != null)
            {
                // j is the selected root's index, 98 when a child is selected (so no root is
                // treated as selected unless there are at least 99 roots), and 99 when nothing is
                // selected, which skips the icon loop.
                if (treeViewConfig.SelectedNode.Level == 0)
                {
                    j = treeViewConfig.SelectedNode.Index;
                }
                else
                {
                    j = 98;
                }
            }
            else
            {
                j = 99;
            }

            if (j != 99)
            {

                Int32 NumProd;
                i = 0;
                {
                    var withBlock = this;
                    for (; i < withBlock.treeViewConfig.Nodes.Count; i++)
                    {
                        // Root node names must parse as Tab_Produits indices.
                        NumProd = System.Convert.ToInt16(treeViewConfig.Nodes[i].Name);

                        // Icon priority: low status bits equal to 2 give 8, then Status_ETS 0
                        // gives 8, then bit 0x02 gives 2, then 0x04 gives 3, then 0x01 gives 1.
                        // For example, 0x06 shows icon 2. A status with none of these bits leaves
                        // the icon unchanged.
                        if ((Tab_Produits[NumProd].Status_XML & 0x03) == 2)
                        {
                            treeViewConfig.Nodes[i].ImageIndex = 8;
                            if (i == j)
                            {
                                treeViewConfig.SelectedImageIndex = 8;
                            }
                        }
                        else
                        {
                            if (Tab_Produits[NumProd].Status_ETS == (Byte)0x00)
                            {
                                treeViewConfig.Nodes[i].ImageIndex = 8;
                                if (i == j)
                                {
                                    treeViewConfig.SelectedImageIndex = 8;
                                }
                            }
                            else if ((Tab_Produits[NumProd].Status_ETS & (Byte)0x02) != 0)
                            {
                                treeViewConfig.Nodes[i].ImageIndex = 2;
                                if (i == j)
                                {
                                    treeViewConfig.SelectedImageIndex = 2;
                                }
                            }
                            else if ((Tab_Produits[NumProd].Status_ETS & (Byte)0x04) != 0)
                            {
                                treeViewConfig.Nodes[i].ImageIndex = 3;
                                if (i == j)
                                {
                                    treeViewConfig.SelectedImageIndex = 3;
                                }
                            }
                            else if ((Tab_Produits[NumProd].Status_ETS & (Byte)0x01) != 0)
                            {
                                treeViewConfig.Nodes[i].ImageIndex = 1;
                                if (i == j)
                                {
                                    treeViewConfig.SelectedImageIndex = 1;
                                }
                            }
                        }

                        // Only expanded products have their channel icons reset, and a selected
                        // channel sets SelectedImageIndex to 0.
                        if (withBlock.treeViewConfig.Nodes[i].IsExpanded == true)
                        {
                            int nb_KO;
                            nb_KO = withBlock.treeViewConfig.Nodes[i].Nodes.Count;
                            for (int k = 0; k < nb_KO; k++)
                            {
                                withBlock.treeViewConfig.Nodes[i].Nodes[k].ImageIndex = 0;
                                if (withBlock.treeViewConfig.Nodes[i].Nodes[k].IsSelected == true)
                                {
                                    withBlock.treeViewConfig.SelectedImageIndex = 0;
                                }
                            }
                        }
                    }
                }
            }


            //Mode_DM_IR : nom réel du produit
            if ((Tab_Produits[0].Status_XML & 0x03) == 1)
            {
                if (Tab_Produits[0].ID_produit == 0x11111111)
                {
                    this.Text = _theDevice.Name + " " + _theDevice.IndividualAddressText;
                }
                else
                {
                    string Str_ID;
                    Str_ID = System.Convert.ToString(Tab_Produits[0].ID_produit, 16);
                    Str_ID = Str_ID.PadLeft(0x08, '0');
                    Str_ID = Str_ID.ToUpper();
                    if (PlugIn.Form4.G_Language == "F")
                    {
                        // Otherwise the title appends "000B" and the ID as eight upper-case hex
                        // digits.
                        this.Text = _theDevice.Name + " " + _theDevice.IndividualAddressText + " Numero de série 000B" + Str_ID;
                    }
                    else
                    {
                        this.Text = _theDevice.Name + " " + _theDevice.IndividualAddressText + " Serial Number 000B" + Str_ID;
                    }
                }
            }

            // EtoileDansTitre runs after the title has been reset.
            EtoileDansTitre();
        }

        /// <summary>
        /// After a French yes/no confirmation, replaces the selected channel's parameters with
        /// those of channel 0, saves them, logs the change and rebuilds the tree. It then reselects
        /// the same channel position.
        /// </summary>
        private void but_ParamParDef_Click(object sender, EventArgs e)
        {
            string[] TabTitre = new string[3];
            string[] TabTexte = new string[3];

            TabTitre[0] = "Oui";
            TabTitre[1] = "Non";
            TabTitre[2] = "";

            TabTexte[0] = "";
            TabTexte[1] = "Paramètres par défaut confirmés ?";
            TabTexte[2] = "";

            MyForm_Dialogue2 = new FormDialogue2(2, 1, TabTitre, TabTexte, false);
            MyForm_Dialogue2.ShowDialog(this);
            this.Visible = true;
            this.Refresh();

            // The answer is read from the static FormDialogue2.RetourDialogue1 after the modal
            // dialog closes. Element 1 is the value this handler treats as the confirmation.
            if (FormDialogue2.RetourDialogue1[1])
            {
                int Index_prod;
                int Index_KO;
                int[] NumProdetKO;
                NumProdetKO = Find_Produit_etKO();

                Index_prod = NumProdetKO[0];
                Index_KO = NumProdetKO[1];

                Tab_Produits[Index_prod].Status_Modifie = true;

                if (Tab_Produits[Index_prod].Status_ETS != 0)
                {
                    Tab_Produits[Index_prod].Status_ETS = (Byte)(Tab_Produits[Index_prod].Status_ETS | (0x04));
                }

                int Index_XML_Prod;
                int Index_XML_KO;

                Index_XML_Prod = Tab_Produits[Index_prod].indexXML;
                Index_XML_KO = (Tab_Produits[Index_prod].Tab_KO[Index_KO].indexXML);

                // Channel 0 of the same product is the source passed to Replace_KO, and the
                // selected channel is passed by ref. Save_KO_inTab then stores it using the
                // product and channel XML indices taken before the replacement.
                PlugInSubs.Replace_KO(ref Tab_Produits[Index_prod].Tab_KO[Index_KO], Tab_Produits[Index_prod].Tab_KO[0], true);

                PlugInSubs.Save_KO_inTab(Tab_Produits, Index_prod, Index_KO, Index_XML_Prod, Index_XML_KO);

                string Str_CodeForText;
                Str_CodeForText = System.Convert.ToString(Tab_Produits[Index_prod].ID_produit, 16);
                Str_CodeForText = Str_CodeForText.PadLeft(0x08, '0');
                Str_CodeForText = Str_CodeForText.ToUpper();

                if (PlugIn.Form4.G_Language == "F")
                {
                    Str_CodeForText = "ID_" + Str_CodeForText + " Voie" + System.Convert.ToString(Index_KO) + " " + "Paramètres par défaut";
                }
                else
                {
                    Str_CodeForText = "ID_" + Str_CodeForText + " Ch" + System.Convert.ToString(Index_KO) + " " + "Default value s restored";
                }
                PlugInSubs.Add_Histo(Str_CodeForText, listView_Histo);

                RAJ_Affich_ListParam();

                int index_Ini;
                int index_Nodes;

                // The selected node must be a channel (Parent non-null). Its positions are saved
                // before RAJ_TreeViewConfig so that the same parent and child index can be
                // selected again afterwards.
                index_Ini = treeViewConfig.SelectedNode.Index;
                index_Nodes = treeViewConfig.SelectedNode.Parent.Index;

                RAJ_TreeViewConfig(this.treeViewConfig, Tab_Produits);
                RAJ_MyClavierVirtuel();

                // The parent is collapsed and then the channel at the saved position is selected,
                // before Colorier_Config recolours.
                treeViewConfig.Nodes[index_Nodes].Collapse();
                treeViewConfig.SelectedNode = treeViewConfig.Nodes[index_Nodes].Nodes[index_Ini];

                Colorier_Config();

                this.Refresh();
            }
        }

        /// <summary>
        /// Closes the About panel and returns to tree mode. It refreshes the panels unless a
        /// refresh is already running, then recolours.
        /// </summary>
        private void but_OutAbout_Click(object sender, EventArgs e)
        {
            {
                var withBlock = this;
                withBlock.panel_About.Visible = false;
                withBlock.menuStrip1.Enabled = true;
                withBlock.treeViewConfig.Enabled = true;
            }
            G_Str_Etape = "TREE";
            if (G_bool_Flag_MAJ_On == false)
            {
                MiseAJour_onSelect();
            }
            Colorier_Config();

        }

        /// <summary>
        /// Same return to tree mode as the About close handler, but for the legend panel.
        /// </summary>
        private void but_OK_Legende_Click(object sender, EventArgs e)
        {
            {
                var withBlock = this;
                withBlock.panel_Legende.Visible = false;
                withBlock.menuStrip1.Enabled = true;
                withBlock.treeViewConfig.Enabled = true;
            }
            G_Str_Etape = "TREE";
            if (G_bool_Flag_MAJ_On == false)
            {
                MiseAJour_onSelect();
            }
            Colorier_Config();

        }

        /// <summary>
        /// This menu entry only shows and raises the About panel. The menu and tree stay enabled
        /// and G_Str_Etape is left unchanged.
        /// </summary>
        private void aboutToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            {
                var withBlock = this;
                withBlock.panel_About.Visible = true;
                withBlock.panel_About.BringToFront();
            }
        }

        private void sortieToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Exit_Plugin(1);
        }

        private void aToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Mode_Add();
        }

        private void delDeviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Deletion is allowed only with a product (root) node selected, and the counters are
            // recomputed afterwards. The returned value is not used here.
            if (treeViewConfig.SelectedNode.Level == 0)
            {
                Mode_Delete();
                int i = Affiche_All_CPT();
            }
        }

        private void upLoadConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Mode_Upload(false);
        }

        private void saveConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Mode_Save();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Exit_Plugin(1);
        }

        private void addDeviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Mode_Add();
        }

        private void delDeviceToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (treeViewConfig.SelectedNode.Level == 0)
            {
                Mode_Delete();
                int i = Affiche_All_CPT();
            }
        }

        private void uploadConfigurationToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Mode_Upload(false);
        }

        /// <summary>
        /// Shows the legend at 384,28 and locks the menu and tree. Setting "AIDE" makes
        /// MiseAJour_onSelect do nothing until a close handler sets "TREE" again.
        /// </summary>
        private void couleursDesFlechesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            {
                var withBlock = this;
                withBlock.panel_Legende.Left = 384;
                withBlock.panel_Legende.Top = 28;

                withBlock.panel_Legende.Visible = true;
                withBlock.menuStrip1.Enabled = false;
                withBlock.treeViewConfig.Enabled = false;
                withBlock.G_Str_Etape = "AIDE";
            }
        }

        /// <summary>
        /// Like the legend entry, this locks the menu and tree and switches to "AIDE" while the
        /// About panel is shown.
        /// </summary>
        private void aboutToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            {
                var withBlock = this;
                withBlock.panel_About.Visible = true;
                withBlock.panel_About.BringToFront();
                withBlock.menuStrip1.Enabled = false;
                withBlock.treeViewConfig.Enabled = false;
                withBlock.G_Str_Etape = "AIDE";
            }
        }

        private void helpToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // The embedded help resource is written to AideIUPlugIn.chm in the application's
            // start-up folder, replacing any existing file, and is then opened through
            // Process.Start.
            byte[] BCompress = PlugIn.Properties.Resources.AideIUPlugIn;
            string PathApp = System.Windows.Forms.Application.StartupPath;
            PathApp += "\\AideIUPlugIn.chm";
            System.IO.File.WriteAllBytes(PathApp, BCompress);
            Process.Start(PathApp);
        }

        /// <summary>
        /// Exporting is left entirely to ExportIntoFile.
        /// </summary>
        private void exportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportIntoFile();
        }
    }
}
