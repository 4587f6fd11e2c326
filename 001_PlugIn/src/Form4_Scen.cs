/*
 * Moves scenario settings between in-memory tables and device parameters whose unique number packs
 * a block code in bits 16-23, an output index in bits 8-15 and a channel index in bits 0-7.
 * Enregistrer_valeurs_scenario_NRC_DIN writes the NRC/DIN table, either through the DOM parameters
 * or through MT.MT_Put_Param. Lecture_Scen_pour_un_produit reads one product's block back into
 * My_Table_Scen_NRC_DIN. Save_Scenario_IR and Load_Scenario_IR do the same for the 16 entries of
 * Table_Scene_IR. EtoileDansTitre puts a "* " prefix on the window title while Test_Modif_ForSave
 * reports changes, and removes it when it reports none.
 */
using System;
using System.Windows.Forms;

namespace PlugIn
{
    public partial class Form4 : System.Windows.Forms.Form
    {
        // Paramètres "globaux"  /////////////////////////////////////////////////////
        public static Boolean G_FlagSauvegarde_Scen_NRC_DIN = false;
        public static Boolean G_FlagSauvegarde_Scen_IR = false;

        /////////////////////////////////////////////////////
        // Définition des structures
        //
        public struct Table_Scen_NRC
        {
            /// <summary>
            /// Scenario number for each channel, stored without the +33 offset used on the device;
            /// 0 means the channel has no scenario.
            /// </summary>
            public int[] NumScen;
            /// <summary>
            /// Value byte of each channel, stored in the low 8 bits of the packed parameter.
            /// </summary>
            public int[] ValScen;
        };
        //
        public struct Output_Scen
        {
            public int Nb_Profils;
            /// <summary>
            /// Index written into bits 16-23 of the packed value; -1 means the output is not linked
            /// and makes it write 0xFF0000.
            /// </summary>
            public int indexMT_KO;
            public Table_Scen_NRC Table_Sc;
        };
        //
        public struct Table_Scen_NRC_DIN
        {
            /// <summary>
            /// Matched against Tab_Produits[i].ID_produit to find the configured product.
            /// </summary>
            public uint Num_ID;
            public Output_Scen[] Tab_Output_Scen;
        };
        //
        public struct ST_Scenario_IR
        {
            public uint ID;
            /// <summary>
            /// Shares parameter 2's low nibble with the ID, so it must stay between 0 and 15.
            /// </summary>
            public int num_touche;
            public int num_scene;
            public int idx_in_tree;
            public String Reference;
        };
        //
        public static ST_Scenario_IR[] Table_Scene_IR = new ST_Scenario_IR[16];
        // Scenarios read by the upload (002), one entry per output
        public static Output_Scen[] Tab_Output_Scen_Prov;
        //
        public struct ClavierVirtuel
        {
            public Boolean Enabled;
            public string Text;
        };
        /////////////////////////////////////////////////////
        //
        public static BuildingProduits[] Tab_Produits = new BuildingProduits[G_Const_NbProdInTab];           // Nbre max de produits sur la ligne KNX
        public static BuildingProduits[] Tab_Produits_Provi = new BuildingProduits[G_Const_NbProdInTab];        // Nbre max de produits sur la ligne KNX
        public static BuildingProduits[] Tab_Produits_UPLoad = new BuildingProduits[G_Const_NbProdInTab];        // Nbre max de produits sur la ligne KNX
        //
        /////////////////////////////////////////////////////

        public int Enregistrer_valeurs_scenario_NRC_DIN()
        {
            int Unic;
            int Unic2;
            char c = Convert.ToChar(13);
            char c2 = Convert.ToChar(10);
            //
            string message;
            // CR LF line ending for the text log written below.
            string S = Convert.ToString(c) + Convert.ToString(c2);
            //
            string fichier = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "Test70000.txt");
            //
            System.IO.File.Delete(fichier);
            //-----------------------------------

            if ((Tab_Produits[0].Status_XML & 3) == 1)
            {
                // DOM path: only parameters with 0x05 in bits 16-23 are used; for example 0x050203
                // gives idxProd 1 and idxScenProd 2.
                foreach (EIBA.Interop.EtecDOM.IDeviceParameter Param in (EIBA.Interop.EtecDOM.IDeviceParameters)_theDevice.DeviceParameters)
                {
                    Unic = Param.Parameter.UniqueNumber;
                    if ((Unic & 0xFF0000) == 0x050000)
                    {
                        int idxProd = (Unic & 0xFF00) / 256 - 1;
                        int idxScenProd = (Unic & 0xFF) - 1;
                        // Only table 0 is used here; NumScen 2 and ValScen 10 give (35 * 256) | 10
                        // = 8970.
                        Param.Value = ((My_Table_Scen_NRC_DIN[0].Tab_Output_Scen[idxProd].Table_Sc.NumScen[idxScenProd] + 33) * 256)
                            | My_Table_Scen_NRC_DIN[0].Tab_Output_Scen[idxProd].Table_Sc.ValScen[idxScenProd];
                    }
                }
            }
            else
            {
                // First pass for each of the 4 scenario products: find the matching product from
                // index 1 up; 99 marks not found and leaves indexMT_KO unchanged.
                for (int j = 0; j < 4; j++)
                {
                    int idProd = 99;
                    int NbProd = PlugInSubs.Get_NbProd_InTab(Tab_Produits);
                    for (int i = 1; i < NbProd; i++)
                    {
                        if (Tab_Produits[i].ID_produit == My_Table_Scen_NRC_DIN[j].Num_ID)
                        {
                            idProd = i;
                            break;
                        }
                    }
                    if (idProd != 99)
                    {
                        // Tab_KO is read at k + 1, so its entry 0 is never used as an output.
                        for (int k = 0; k < Tab_Produits[idProd].nb_KO; k++)
                        {
                            My_Table_Scen_NRC_DIN[j].Tab_Output_Scen[k].indexMT_KO = Tab_Produits[idProd].Tab_KO[k + 1].indexMT;
                        }
                    }
                }

                // C'est ici
                for (int j = 0; j < 4; j++)
                {
                    // Every output and profile is written, unused ones included, so old values on
                    // the device are overwritten.
                    for (int n = 0; n < 8; n++)
                    {
                        for (int i = 0; i < Form4.G_Const_NbChannelInTab; i++)
                        {
                            message = "Produit " + Convert.ToString(j) + "  Sortie " + Convert.ToString(n) + "  Profil " + Convert.ToString(i) + ":";
                            System.IO.File.AppendAllText(fichier, message + S);
                            //
                            Unic = 0x70000;
                            // Example: j = 1, n = 2, i = 0 gives 0x70000 + 11 * 256 + 1 = 0x70B01.
                            Unic = Unic + ((j * 8) + n + 1) * 256;
                            Unic = Unic + i + 1;
                            if (My_Table_Scen_NRC_DIN[j].Tab_Output_Scen[n].indexMT_KO == -1)
                            {
                                // Same marker that Lecture_Scen_pour_un_produit treats as an
                                // unlinked output.
                                Unic2 = 0xFF0000;
                            }
                            else
                            {
                                if (My_Table_Scen_NRC_DIN[j].Tab_Output_Scen[n].Table_Sc.NumScen[i] == 0)
                                {
                                    // Linked output with no scenario: the middle byte is 0, which
                                    // the read path turns back into NumScen 0 because 0 is not
                                    // above 33.
                                    Unic2 = My_Table_Scen_NRC_DIN[j].Tab_Output_Scen[n].indexMT_KO * 0x10000;
                                }
                                else
                                {
                                    Unic2 = My_Table_Scen_NRC_DIN[j].Tab_Output_Scen[n].indexMT_KO * 0x10000;   // Modif GTI '08 - ajout du Offset +33
                                    // The +33 offset is removed by the read path only when the
                                    // byte is above 33, so NumScen must stay between 1 and 222 to
                                    // round-trip in one byte.
                                    Unic2 += (My_Table_Scen_NRC_DIN[j].Tab_Output_Scen[n].Table_Sc.NumScen[i] + 33) * 0x100;
                                    Unic2 += My_Table_Scen_NRC_DIN[j].Tab_Output_Scen[n].Table_Sc.ValScen[i];
                                }
                            }
                            // The result is not checked, and the method returns 0 on every path.
                            Boolean res = MT.MT_Put_Param(_theDevice, Unic2, Unic);
                        }
                    }
                }
                // Fin du C'est ici
            }

            return 0;
        }

        /// <summary>
        /// Reads NbSorties outputs from StartUnicNumber, stepping 0x100 per output and adding the
        /// channel index directly. It returns -1 at the first index byte that differs from the
        /// configured KO, and entries already read stay updated. Nb_Profils is only incremented, so
        /// the caller must clear it first.
        /// </summary>
        public int Lecture_Scen_pour_un_produit(Int32 StartUnicNumber, Int32 PosProd_tabScen,Int32 PosProd_config, Int32 NbSorties)
        {
            int DevParamUnic;
            int Val;
            for (int num_sortie = 0; num_sortie < NbSorties; num_sortie++)
            {
                for (int j = 0; j < Form4.G_Const_NbChannelInTab; j++)
                {
                    DevParamUnic = StartUnicNumber + ((num_sortie) * 0x100 + j);
                    Val = MT.MT_Get_Param(_theDevice, DevParamUnic);
                    if (Val != 0xFF0000)
                    {
                        // Bits 16-23 hold the output's index, compared with Tab_KO[num_sortie +
                        // 1].indexMT.
                        int Unic2 = Val & 0xFF0000;
                        Unic2 /= 0x10000;
                        if (Unic2 != Tab_Produits[PosProd_config].Tab_KO[num_sortie + 1].indexMT)
                        {
                            return -1;      // ERREUR !!! y a un MM d'un profil diffents d'un scen !!!
                        }
                        My_Table_Scen_NRC_DIN[PosProd_tabScen].Tab_Output_Scen[num_sortie].indexMT_KO = Form4.Tab_Produits[PosProd_config].Tab_KO[num_sortie + 1].indexMT;
                        Unic2 = Val & 0xFF00;
                        Unic2 /= 0x100;
                        // A byte of 33 or less counts as an empty channel.
                        if (Unic2 > 33) // Modif GTI '08 - retrait du Offset +33
                        {
                            Unic2 -= 33;    // Modif GTI '08 - retrait du Offset +33
                            My_Table_Scen_NRC_DIN[PosProd_tabScen].Tab_Output_Scen[num_sortie].Table_Sc.NumScen[j] = Unic2;
                            Unic2 = Val & 0xFF;
                            My_Table_Scen_NRC_DIN[PosProd_tabScen].Tab_Output_Scen[num_sortie].Table_Sc.ValScen[j] = Unic2;
                            My_Table_Scen_NRC_DIN[PosProd_tabScen].Tab_Output_Scen[num_sortie].Nb_Profils++;
                        }
                        else
                        {
                            My_Table_Scen_NRC_DIN[PosProd_tabScen].Tab_Output_Scen[num_sortie].Table_Sc.NumScen[j] = 0;
                            My_Table_Scen_NRC_DIN[PosProd_tabScen].Tab_Output_Scen[num_sortie].Table_Sc.ValScen[j] = 0;
                        }

                    }
                    else
                    {
                        // An unlinked output clears the channel and leaves indexMT_KO untouched.
                        My_Table_Scen_NRC_DIN[PosProd_tabScen].Tab_Output_Scen[num_sortie].Table_Sc.NumScen[j] = 0;
                        My_Table_Scen_NRC_DIN[PosProd_tabScen].Tab_Output_Scen[num_sortie].Table_Sc.ValScen[j] = 0;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Each of the 16 entries uses parameters 0x06ii01 to 0x06ii03. ID 0x123 with num_touche 5
        /// gives 0x12, then 0x35, then num_scene.
        /// </summary>
        private void Save_Scenario_IR()
        {
            int Unic;
            int unic2;
            for (int i = 0; i < 16; i++)
            {
                //----
                Unic = 0x060000 + (i * 0x100) + 1;
                unic2 = Convert.ToInt32(Table_Scene_IR[i].ID / 16);
                MT.MT_Put_Param(_theDevice, unic2, Unic);
                //---
                Unic = 0x060000 + (i * 0x100) + 2;
                // num_touche is ORed in without a mask, so values above 15 would spill into the ID
                // nibble.
                unic2 = (Convert.ToInt32((Table_Scene_IR[i].ID) & 15) * 16) | (Table_Scene_IR[i].num_touche);
                MT.MT_Put_Param(_theDevice, unic2, Unic);
                //---
                Unic = 0x060000 + (i * 0x100) + 3;
                unic2 = Table_Scene_IR[i].num_scene;
                MT.MT_Put_Param(_theDevice, unic2, Unic);
            }
        }

        /// <summary>
        /// Reverses Save_Scenario_IR: ID = p1 * 16 | (p2 &gt;&gt; 4) and num_touche = p2 &amp; 15,
        /// with parameter 2 read twice.
        /// </summary>
        private void Load_Scenario_IR()
        {
            int Unic;
            int unic2;
            for (int i = 0; i < 16; i++)
            {
                Unic = 0x060000 + (i * 0x100) + 1;
                unic2 = (MT.MT_Get_Param(_theDevice, Unic) * 16);
                Unic = 0x060000 + (i * 0x100) + 2;
                unic2 |= (MT.MT_Get_Param(_theDevice, Unic) >> 4);
                Table_Scene_IR[i].ID = Convert.ToUInt32(unic2);
                Table_Scene_IR[i].num_touche = (MT.MT_Get_Param(_theDevice, Unic) & 15);
                Unic = 0x060000 + (i * 0x100) + 3;
                Table_Scene_IR[i].num_scene = MT.MT_Get_Param(_theDevice, Unic);
            }
        }

        /////////////////////////////////////////////////////////////////////////////
        private void EtoileDansTitre()
        {
            string Texte;
            // A nonzero result means there are unsaved changes.
            int TestRes = Test_Modif_ForSave();
            if (TestRes != 0)
            {
                // Substring(0, 1) needs a non-empty title.
                Texte = this.Text.Substring(0, 1);
                if (Texte != "*")
                {
                    this.Text = ("* ") + (this.Text);
                }
            }
            else
            {
                Texte = this.Text.Substring(0, 1);
                if (Texte == "*")
                {
                    // Strips the two-character "* " prefix added above.
                    this.Text = this.Text.Substring(2, this.Text.Length - 2);
                }
            }
        }
    }
}
