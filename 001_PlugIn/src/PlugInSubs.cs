/*
 * Keeps a fixed-size table of BuildingProduits rows. Each row is a product with key objects in
 * Tab_KO, indexed by channel from 1, and parameters in Tab_Param. Rows are filled either from
 * catalogue lookups on the XML class (AddProductInTab, Save_KO_inTab) or from a device through MT
 * calls (Load_Config_From_MT, then Complete_Config_From_XML to add descriptions, groups and
 * ranges). Other methods edit, compare, count, shift or dump rows, and MT_AjoutProduit_ParIndex
 * writes a row back to the device while also producing a text script file. Most methods treat the
 * index of the first free row as the table length, so used rows must stay packed from row 0
 * upward. A small event log file, a list view and resource images are also handled.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using EIBA.Interop.EtecDOM;
using EIBA.Interop.EtecHawk;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace PlugIn
{
    /// <summary>
    /// Has no fields. Its static methods act only on what they are given: mostly the
    /// BuildingProduits table or one of its rows, and otherwise a device, a file, a list view or a
    /// resource name.
    /// </summary>
    class PlugInSubs
    {
        /// <summary>
        /// Returns the index of the first free row among the first Form4.G_Const_NbProdInTab rows,
        /// or -1 when none is free. A row is free when ID_produit is 0 and the low two bits of
        /// Status_XML are not 2. A row with ID 0 but status bits 2, such as the gateway row written
        /// by Complete_Config_From_XML, therefore counts as used. Example: row 0 has ID 0 and
        /// Status_XML 2, row 1 has ID 0x1A2B, and row 2 has ID 0 and Status_XML 0; the result is 2,
        /// which callers then read as the count of used rows.
        /// </summary>
        public static int GetIndexTabLibre(BuildingProduits[] TP)
        {
            for (int i = 0; i < Form4.G_Const_NbProdInTab; i++)
                if ((TP[i].ID_produit == 0) && ((TP[i].Status_XML & 3) != 2)) return i;

            return -1;
        }


        /// <summary>
        /// Puts catalogue product IndexProdXMLChoisi into the first free row and returns that row's
        /// index. The row is marked new, with a new ID and modified, and it has no device position
        /// yet. Then, for each channel, the key object is built from the product's first catalogue
        /// key object. The method relies on a free row existing, because GetIndexTabLibre gives -1
        /// when the table is full.
        /// </summary>
        public static int AddProductInTab(BuildingProduits[] TP, string Marque, string Reference, string NumID, int IndexProdXMLChoisi)
        {
            XML.XML_Produit MyProduit = new XML.XML_Produit();

            // The product is read before the free row is located, so the catalogue lookup does not
            // depend on table state.
            MyProduit = XML.XML_Get_product(IndexProdXMLChoisi);

            int indexTab = GetIndexTabLibre(TP); //doit donner l'index de la premiere case libre

            TP[indexTab].description = MyProduit.description;
            TP[indexTab].indexXML = IndexProdXMLChoisi;
            TP[indexTab].type_media = MyProduit.type_media;
            TP[indexTab].device_model = MyProduit.device_model;
            TP[indexTab].Status_XML = MyProduit.Status;
            TP[indexTab].Status_ETS = 0;
            TP[indexTab].marque = Marque;
            TP[indexTab].reference = Reference;
            // The image is looked up from the reference string, with FindImage adding its "P_"
            // prefix and falling back to the default picture.
            TP[indexTab].image = FindImage(Reference);
            TP[indexTab].Ver_Soft = Convert.ToInt16(MyProduit.Ver_Soft);
            TP[indexTab].nb_KO = MyProduit.nb_channel;
            // NumID is parsed as hexadecimal, so "1A2B" gives 6699. A string that is not valid hex
            // makes Convert throw FormatException before the remaining fields are set.
            TP[indexTab].ID_produit = Convert.ToUInt32(NumID, 16);
            TP[indexTab].indexMT = -1; //le KO n'a pas encore ete sauvegarde dans la memoire de l'interface
            TP[indexTab].Status_Efface = false;
            TP[indexTab].Status_Modifie = true;
            TP[indexTab].Status_New = true;
            TP[indexTab].Status_NewID = true;
            // Consomation is copied here so that Comptage_Produits can sum it later without
            // another catalogue lookup.
            TP[indexTab].Consomation = MyProduit.Conso;
            //recupration des Kos
            for (int nc = 0; nc < MyProduit.nb_channel; nc++)
            {
                // Channels are stored from Tab_KO[1] upward, leaving slot 0 untouched. Passing 0
                // as the last argument gives every channel the product's first catalogue key
                // object; the user can change it afterwards.
                TP[indexTab].Tab_KO[nc + 1].indexMT = -1;
                Save_KO_inTab(TP, indexTab, (nc + 1), IndexProdXMLChoisi, 0);
            }

            return indexTab;

        }

        /// <summary>
        /// Counts used rows whose Status_Efface is false; rows marked erased but not yet shifted
        /// out are skipped. Example: used rows 0 to 2 with row 1 erased give 2. An empty table
        /// (free index 0) gives 0, and so does a full table, because -1 makes the loop bound
        /// negative.
        /// </summary>
        public static int GetNbrProduisNonEfftInTab(BuildingProduits[] TP)
        {
            int val = 0;

            int lenTab = GetIndexTabLibre(TP);
            if (lenTab != 0x00)
            {
                for (int i = 0; i < lenTab; i++)
                {
                    if (TP[i].Status_Efface == false)
                        val++;
                }
            }

            return val;
        }

        /// <summary>
        /// Overwrites each used row with a copy of the first free row. Row 0 then carries that
        /// row's zero ID and non-2 status bits, so GetIndexTabLibre returns 0 afterwards and the
        /// table reads as empty.
        /// </summary>
        public static void ClearTabProduits(BuildingProduits[] TP)
        {
            int lenTab = GetIndexTabLibre(TP);
            if (lenTab != 0x00)
            {
                for (int i = 0; i < lenTab; i++)
                {
                    CopyLigneTabProduits(TP, i, TP, lenTab);
                }
            }
        }

        /// <summary>
        /// Copies one row into another field by field, including every key object up to
        /// G_Const_NbChannelInTab and every parameter up to G_Const_NbParamInTab. Writing into the
        /// destination's own Tab_KO and Tab_Param elements, instead of assigning whole elements,
        /// leaves the destination holding its own arrays. Efface_Produit_inTab and ClearTabProduits
        /// use it with the same table as source and destination.
        /// </summary>
        public static void CopyLigneTabProduits(BuildingProduits[] TP_Dest, int IndDestination, BuildingProduits[] TP_Prov, int IndProvenance)
        {

            TP_Dest[IndDestination].description = TP_Prov[IndProvenance].description;
            TP_Dest[IndDestination].indexXML = TP_Prov[IndProvenance].indexXML;
            TP_Dest[IndDestination].indexMT = TP_Prov[IndProvenance].indexMT;
            TP_Dest[IndDestination].type_media = TP_Prov[IndProvenance].type_media;
            TP_Dest[IndDestination].ID_produit = TP_Prov[IndProvenance].ID_produit;
            TP_Dest[IndDestination].device_model = TP_Prov[IndProvenance].device_model;
            TP_Dest[IndDestination].Status_XML = TP_Prov[IndProvenance].Status_XML;
            TP_Dest[IndDestination].marque = TP_Prov[IndProvenance].marque;
            TP_Dest[IndDestination].reference = TP_Prov[IndProvenance].reference;
            TP_Dest[IndDestination].nb_KO = TP_Prov[IndProvenance].nb_KO;
            TP_Dest[IndDestination].image = TP_Prov[IndProvenance].image;
            TP_Dest[IndDestination].Status_Efface = TP_Prov[IndProvenance].Status_Efface;
            TP_Dest[IndDestination].Status_Modifie = TP_Prov[IndProvenance].Status_Modifie;
            TP_Dest[IndDestination].Status_New = TP_Prov[IndProvenance].Status_New;
            TP_Dest[IndDestination].Status_NewID = TP_Prov[IndProvenance].Status_NewID;
            TP_Dest[IndDestination].Status_ETS = TP_Prov[IndProvenance].Status_ETS;
            TP_Dest[IndDestination].Ver_Soft = TP_Prov[IndProvenance].Ver_Soft;
            TP_Dest[IndDestination].Consomation = TP_Prov[IndProvenance].Consomation;

            // The loop starts at channel 0, so the unused slot 0 is copied too, and it runs to the
            // fixed capacity rather than to nb_KO.
            for (int j = 0; j < Form4.G_Const_NbChannelInTab; j++)
            {
                TP_Dest[IndDestination].Tab_KO[j].channel = TP_Prov[IndProvenance].Tab_KO[j].channel;
                TP_Dest[IndDestination].Tab_KO[j].description = TP_Prov[IndProvenance].Tab_KO[j].description;
                TP_Dest[IndDestination].Tab_KO[j].indexXML = TP_Prov[IndProvenance].Tab_KO[j].indexXML;
                TP_Dest[IndDestination].Tab_KO[j].indexMT = TP_Prov[IndProvenance].Tab_KO[j].indexMT;
                TP_Dest[IndDestination].Tab_KO[j].CodeKO = TP_Prov[IndProvenance].Tab_KO[j].CodeKO;
                TP_Dest[IndDestination].Tab_KO[j].nb_ParamDep = TP_Prov[IndProvenance].Tab_KO[j].nb_ParamDep;
                TP_Dest[IndDestination].Tab_KO[j].nb_ParamObl = TP_Prov[IndProvenance].Tab_KO[j].nb_ParamObl;

                for (int k = 0; k < Form4.G_Const_NbParamInTab; k++)
                {
                    TP_Dest[IndDestination].Tab_KO[j].Tab_Param[k].Aide = TP_Prov[IndProvenance].Tab_KO[j].Tab_Param[k].Aide;
                    TP_Dest[IndDestination].Tab_KO[j].Tab_Param[k].Description = TP_Prov[IndProvenance].Tab_KO[j].Tab_Param[k].Description;
                    TP_Dest[IndDestination].Tab_KO[j].Tab_Param[k].Family = TP_Prov[IndProvenance].Tab_KO[j].Tab_Param[k].Family;
                    TP_Dest[IndDestination].Tab_KO[j].Tab_Param[k].Groupe = TP_Prov[IndProvenance].Tab_KO[j].Tab_Param[k].Groupe;
                    TP_Dest[IndDestination].Tab_KO[j].Tab_Param[k].indexXML = TP_Prov[IndProvenance].Tab_KO[j].Tab_Param[k].indexXML;
                    TP_Dest[IndDestination].Tab_KO[j].Tab_Param[k].M_Flag = TP_Prov[IndProvenance].Tab_KO[j].Tab_Param[k].M_Flag;
                    TP_Dest[IndDestination].Tab_KO[j].Tab_Param[k].Type = TP_Prov[IndProvenance].Tab_KO[j].Tab_Param[k].Type;
                    TP_Dest[IndDestination].Tab_KO[j].Tab_Param[k].ValeurChoisie = TP_Prov[IndProvenance].Tab_KO[j].Tab_Param[k].ValeurChoisie;
                    TP_Dest[IndDestination].Tab_KO[j].Tab_Param[k].ValeurDescription = TP_Prov[IndProvenance].Tab_KO[j].Tab_Param[k].ValeurDescription;
                    TP_Dest[IndDestination].Tab_KO[j].Tab_Param[k].ValeurMax = TP_Prov[IndProvenance].Tab_KO[j].Tab_Param[k].ValeurMax;
                    TP_Dest[IndDestination].Tab_KO[j].Tab_Param[k].ValeurMin = TP_Prov[IndProvenance].Tab_KO[j].Tab_Param[k].ValeurMin;
                    TP_Dest[IndDestination].Tab_KO[j].Tab_Param[k].NumParam = TP_Prov[IndProvenance].Tab_KO[j].Tab_Param[k].NumParam;
                    TP_Dest[IndDestination].Tab_KO[j].Tab_Param[k].GrpAddrRef = TP_Prov[IndProvenance].Tab_KO[j].Tab_Param[k].GrpAddrRef;
                    TP_Dest[IndDestination].Tab_KO[j].Tab_Param[k].FromVersion = TP_Prov[IndProvenance].Tab_KO[j].Tab_Param[k].FromVersion;
                    TP_Dest[IndDestination].Tab_KO[j].Tab_Param[k].ToVersion = TP_Prov[IndProvenance].Tab_KO[j].Tab_Param[k].ToVersion;
                }
            }
        }

        /// <summary>
        /// Copies one key object into another through ref, so the writes land in the caller's
        /// variable. The device position indexMT is copied only when Copy_IndexMT is true. This
        /// lets a caller swap in a new key-object definition while keeping where the old one lives
        /// on the device.
        /// </summary>
        public static void Replace_KO(ref BuildingProduits.KOBuildings KO_Des, BuildingProduits.KOBuildings KO_Prov, bool Copy_IndexMT)
        {
            KO_Des.channel = KO_Prov.channel;
            KO_Des.description = KO_Prov.description;
            KO_Des.indexXML = KO_Prov.indexXML;
            if (Copy_IndexMT == true)
            {
                KO_Des.indexMT = KO_Prov.indexMT;
            }
            KO_Des.CodeKO = KO_Prov.CodeKO;
            KO_Des.nb_ParamDep = KO_Prov.nb_ParamDep;
            KO_Des.nb_ParamObl = KO_Prov.nb_ParamObl;
            for (int i = 0; i < Form4.G_Const_NbParamInTab; i++)
            {
                KO_Des.Tab_Param[i].Aide = KO_Prov.Tab_Param[i].Aide;
                KO_Des.Tab_Param[i].Description = KO_Prov.Tab_Param[i].Description;
                KO_Des.Tab_Param[i].Family = KO_Prov.Tab_Param[i].Family;
                KO_Des.Tab_Param[i].Groupe = KO_Prov.Tab_Param[i].Groupe;
                KO_Des.Tab_Param[i].indexXML = KO_Prov.Tab_Param[i].indexXML;
                KO_Des.Tab_Param[i].M_Flag = KO_Prov.Tab_Param[i].M_Flag;
                KO_Des.Tab_Param[i].Type = KO_Prov.Tab_Param[i].Type;
                KO_Des.Tab_Param[i].ValeurChoisie = KO_Prov.Tab_Param[i].ValeurChoisie;
                KO_Des.Tab_Param[i].ValeurDescription = KO_Prov.Tab_Param[i].ValeurDescription;
                KO_Des.Tab_Param[i].ValeurMax = KO_Prov.Tab_Param[i].ValeurMax;
                KO_Des.Tab_Param[i].ValeurMin = KO_Prov.Tab_Param[i].ValeurMin;
                KO_Des.Tab_Param[i].NumParam = KO_Prov.Tab_Param[i].NumParam;
                KO_Des.Tab_Param[i].GrpAddrRef = KO_Prov.Tab_Param[i].GrpAddrRef;
            }
        }


        /// <summary>
        /// Writes the whole table as a semicolon-separated text file. Each product gets a header
        /// line and a value line, then for each channel a key-object header and value line, then a
        /// parameter header and one line per packed parameter. Each value is written with its own
        /// AppendAllText call, which opens and closes the file every time.
        /// </summary>
        public static void CreeFichierCSV(BuildingProduits[] TP)
        {
            string Mytxt;
            int nbParam;

            /////////////// je met le fichier csv DANS LE C  ///////////////////////
            char ch13 = Convert.ToChar(13);
            char ch10 = Convert.ToChar(10);
            // Built from characters 13 and 10, this is a carriage return plus line feed ending for
            // every written line.
            string CR_LF = Convert.ToString(ch13) + Convert.ToString(ch10);
            string PtVirgule09 = " ;";
            //NomdeFichier:DateduJour
            string NomDeFichier;
            // The name comes from the current date and time in the current culture's default
            // format, so its shape depends on the machine's locale.
            NomDeFichier = Convert.ToString(System.DateTime.Now) + ".csv";
            // Spaces, slashes and colons are replaced by underscores one after another, because
            // slash and colon cannot appear in a Windows file name. Two calls within the same
            // second get the same name and append to the same file.
            string NomDeFichierRetraite = NomDeFichier.Replace(" ", "_");
            NomDeFichier = NomDeFichierRetraite;
            NomDeFichierRetraite = NomDeFichier.Replace("/", "_");
            NomDeFichier = NomDeFichierRetraite;
            NomDeFichierRetraite = NomDeFichier.Replace(":", "_");
            // The file is placed at the root of drive C.
            NomDeFichier = @"c:\" + NomDeFichierRetraite;
            /////////////////////////////////////////////////////////////////////// 

            int NbProdTotal = Get_NbProd_InTab(TP);


            Mytxt = "NB PRODUIT:" + Convert.ToString(NbProdTotal) + CR_LF;
            // AppendAllText creates the file on its first call, so no separate create step is
            // needed.
            System.IO.File.AppendAllText(NomDeFichier, Mytxt);

            // The number of products comes from Get_NbProd_InTab, which measures used rows by
            // device_model rather than by ID.
            for (int i = 0; i < NbProdTotal; i++) //totalites des PRODUITS
            {
                Mytxt = "PRODUIT " + Convert.ToString(i) + ";ID_produit;device_model;Designation;IndexXML;IndexMT;type_media;marque;reference;Status_XML;nb_KO;" + CR_LF;
                System.IO.File.AppendAllText(NomDeFichier, Mytxt);

                Mytxt = Convert.ToString(TP[i].ID_produit, 16);
                // The ID is written as uppercase hex without padding, so 0x1A2B gives "1A2B".
                Mytxt = " ;" + Convert.ToString(TP[i].ID_produit, 16).ToUpper();
                System.IO.File.AppendAllText(NomDeFichier, Mytxt);


                Mytxt = " ;" + TP[i].device_model;
                System.IO.File.AppendAllText(NomDeFichier, Mytxt);

                Mytxt = " ;" + TP[i].description + "";
                System.IO.File.AppendAllText(NomDeFichier, Mytxt);

                Mytxt = " ;" + TP[i].indexXML;
                System.IO.File.AppendAllText(NomDeFichier, Mytxt);

                Mytxt = " ;" + TP[i].indexMT;
                System.IO.File.AppendAllText(NomDeFichier, Mytxt);

                Mytxt = " ;" + TP[i].type_media;
                System.IO.File.AppendAllText(NomDeFichier, Mytxt);


                Mytxt = " ;" + TP[i].marque;
                System.IO.File.AppendAllText(NomDeFichier, Mytxt);

                Mytxt = " ;" + TP[i].reference;
                System.IO.File.AppendAllText(NomDeFichier, Mytxt);

                Mytxt = " ;" + TP[i].Status_XML;
                System.IO.File.AppendAllText(NomDeFichier, Mytxt);

                Mytxt = " ;" + TP[i].nb_KO + CR_LF;
                System.IO.File.AppendAllText(NomDeFichier, Mytxt);
                // Channels are read from 1 to nb_KO inclusive, matching how Tab_KO is filled from
                // slot 1.
                for (int j = 1; j < TP[i].nb_KO + 1; j++)
                {
                    Mytxt = "KO;Channel;CodeKO;Designation;indexXML;IndexMT;nb_ParamOBL;nb_ParamDEP;Nb Param;" + CR_LF;
                    System.IO.File.AppendAllText(NomDeFichier, Mytxt);

                    // The leading " ;" leaves the first cell empty, so the values sit under the
                    // header columns that follow "KO".
                    Mytxt = PtVirgule09 + TP[i].Tab_KO[j].channel + ";";
                    System.IO.File.AppendAllText(NomDeFichier, Mytxt);

                    Mytxt = TP[i].Tab_KO[j].CodeKO + ";";
                    System.IO.File.AppendAllText(NomDeFichier, Mytxt);

                    Mytxt = TP[i].Tab_KO[j].description + ";";
                    System.IO.File.AppendAllText(NomDeFichier, Mytxt);

                    Mytxt = TP[i].Tab_KO[j].indexXML + ";";
                    System.IO.File.AppendAllText(NomDeFichier, Mytxt);

                    Mytxt = TP[i].Tab_KO[j].indexMT + ";";
                    System.IO.File.AppendAllText(NomDeFichier, Mytxt);

                    Mytxt = TP[i].Tab_KO[j].nb_ParamObl + ";";
                    System.IO.File.AppendAllText(NomDeFichier, Mytxt);

                    Mytxt = TP[i].Tab_KO[j].nb_ParamDep + ";";
                    System.IO.File.AppendAllText(NomDeFichier, Mytxt);

                    // nb_ParamObl plus nb_ParamDep is the number of packed entries from slot 0.
                    // Both the count written on the key-object line and the parameter loop bound
                    // use it.
                    nbParam = TP[i].Tab_KO[j].nb_ParamObl + TP[i].Tab_KO[j].nb_ParamDep;
                    Mytxt = Convert.ToString(nbParam) + CR_LF;
                    System.IO.File.AppendAllText(NomDeFichier, Mytxt);

                    // This header has an empty column name between Index XML and Groupe; the
                    // parameter lines put Family in that column.
                    Mytxt = "Param;Numero;GrpAdRef;Designation;Index XML;;Groupe;M_Flag;Type;Valeur;Designation Valeur;Valeur Min;Valeur Max" + CR_LF;
                    System.IO.File.AppendAllText(NomDeFichier, Mytxt);



                    for (int k = 0; k < nbParam; k++)
                    {
                        // The first cell is the slot position k, not the parameter number, which
                        // follows in the next cell.
                        Mytxt = Convert.ToString(k) + ";";
                        System.IO.File.AppendAllText(NomDeFichier, Mytxt);

                        Mytxt = TP[i].Tab_KO[j].Tab_Param[k].NumParam + ";";
                        System.IO.File.AppendAllText(NomDeFichier, Mytxt);

                        Mytxt = TP[i].Tab_KO[j].Tab_Param[k].GrpAddrRef + ";";
                        System.IO.File.AppendAllText(NomDeFichier, Mytxt);

                        Mytxt = TP[i].Tab_KO[j].Tab_Param[k].Description + ";";
                        System.IO.File.AppendAllText(NomDeFichier, Mytxt);

                        Mytxt = TP[i].Tab_KO[j].Tab_Param[k].indexXML + ";";
                        System.IO.File.AppendAllText(NomDeFichier, Mytxt);

                        Mytxt = TP[i].Tab_KO[j].Tab_Param[k].Family + ";";
                        System.IO.File.AppendAllText(NomDeFichier, Mytxt);

                        Mytxt = TP[i].Tab_KO[j].Tab_Param[k].Groupe + ";";
                        System.IO.File.AppendAllText(NomDeFichier, Mytxt);

                        Mytxt = TP[i].Tab_KO[j].Tab_Param[k].M_Flag + ";";
                        System.IO.File.AppendAllText(NomDeFichier, Mytxt);

                        Mytxt = TP[i].Tab_KO[j].Tab_Param[k].Type + ";";
                        System.IO.File.AppendAllText(NomDeFichier, Mytxt);

                        Mytxt = TP[i].Tab_KO[j].Tab_Param[k].ValeurChoisie + ";";
                        System.IO.File.AppendAllText(NomDeFichier, Mytxt);

                        Mytxt = TP[i].Tab_KO[j].Tab_Param[k].ValeurDescription + ";";
                        System.IO.File.AppendAllText(NomDeFichier, Mytxt);

                        Mytxt = TP[i].Tab_KO[j].Tab_Param[k].ValeurMin + ";";
                        System.IO.File.AppendAllText(NomDeFichier, Mytxt);

                        Mytxt = TP[i].Tab_KO[j].Tab_Param[k].ValeurMax + ";";
                        System.IO.File.AppendAllText(NomDeFichier, Mytxt);

                        System.IO.File.AppendAllText(NomDeFichier, CR_LF);
                    }
                    // An extra line break after the parameter lines separates one key object from
                    // the next.
                    System.IO.File.AppendAllText(NomDeFichier, CR_LF);
                }
            }
        }


        /// <summary>
        /// Builds key object IndK of row IndP from catalogue key object IndxKO_XML of catalogue
        /// product IndX, packing parameters from slot 0. Each mandatory parameter takes the next
        /// slot with Family "OBL" and a new Groupe number. The dependent parameters listed for its
        /// current value follow it with Family "DEP" and the same Groupe. Example: two mandatory
        /// parameters, where the first one's default lists two dependents and the second lists
        /// none, give slots OBL G1, DEP G1, DEP G1, OBL G2, with nb_ParamObl 2 and nb_ParamDep 2.
        /// </summary>
        public static void Save_KO_inTab(BuildingProduits[] TP, int IndP, int IndK, int IndX, int IndxKO_XML)
        {
            XML.XML_Key_Obj MaCVKO_XML = new XML.XML_Key_Obj();
            XML.XML_Param MyParOBL_XML = new XML.XML_Param();
            XML.XML_Param MyParDEP_XML = new XML.XML_Param();
            XML.XML_Param_Valeur MyValParOBL = new XML.XML_Param_Valeur();
            XML.XML_Param_Valeur MyValParDEP = new XML.XML_Param_Valeur();
            int nbrParamOBl; //evite des recalcules en réutilisant la donnée
            int nbParamDep = 0; // compteur de parametres dependants exploitables
            int numGroupe = 0;
            // Starting at -1 means the first increment gives slot 0.
            int nbParam = -1;

            MaCVKO_XML = XML.XML_Get_KO(IndxKO_XML, IndX);
            //description et index XML
            TP[IndP].Tab_KO[IndK].description = MaCVKO_XML.description;
            // The channel number equals the Tab_KO index it is stored under.
            TP[IndP].Tab_KO[IndK].channel = IndK;
            TP[IndP].Tab_KO[IndK].indexXML = IndxKO_XML;
            // CodeKO holds the catalogue KO_Config. Complete_Config_From_XML matches on it, and
            // MT_AjoutProduit_ParIndex sends it to the device.
            TP[IndP].Tab_KO[IndK].CodeKO = MaCVKO_XML.KO_Config;



            //Parametres
            //parametres Oblig
            nbrParamOBl = XML.XML_Get_nombre_ParamObligatoire(IndX, IndxKO_XML);
            // The mandatory count is known up front; the dependent count is only final after
            // lookups are rejected, so it is written at the end.
            TP[IndP].Tab_KO[IndK].nb_ParamObl = nbrParamOBl;
            for (int j = 0; j < nbrParamOBl; j++)
            {
                MyParOBL_XML = XML.XML_Get_Param_Obligatoire(IndX, IndxKO_XML, j);
                // numGroupe gives Groupe 1 to j = 0, 2 to j = 1, and so on. nbParam moves to the
                // slot just after any dependents written for the previous mandatory parameter.
                numGroupe++; nbParam++;//je deplace l'ecriture d'un rang sur la droite pour libérérune place pour le groupe
                TP[IndP].Tab_KO[IndK].Tab_Param[nbParam].Description = MyParOBL_XML.description;
                TP[IndP].Tab_KO[IndK].Tab_Param[nbParam].Family = "OBL";
                TP[IndP].Tab_KO[IndK].Tab_Param[nbParam].Groupe = numGroupe; //Groupe : qui permet de sous-grouper les paramdepend par rapport a un OPT choisi
                TP[IndP].Tab_KO[IndK].Tab_Param[nbParam].M_Flag = MyParOBL_XML.Management_Flag; //ne sert plus maintenant
                TP[IndP].Tab_KO[IndK].Tab_Param[nbParam].Type = MyParOBL_XML.type;//type 0:Long ; 1:List Box
                TP[IndP].Tab_KO[IndK].Tab_Param[nbParam].ValeurChoisie = MyParOBL_XML.Default_Value;//Valeur choisie a priori sera ecrasé par ce quia pu etre sauvegarde
                // indexXML keeps the position j in the catalogue's mandatory list.
                // Modif_Param_inTab and Complete_Config_From_XML use it to fetch this parameter's
                // values again.
                TP[IndP].Tab_KO[IndK].Tab_Param[nbParam].indexXML = j;
                TP[IndP].Tab_KO[IndK].Tab_Param[nbParam].NumParam = MyParOBL_XML.numero;
                TP[IndP].Tab_KO[IndK].Tab_Param[nbParam].GrpAddrRef = MyParOBL_XML.GrpAddrRef;
                TP[IndP].Tab_KO[IndK].Tab_Param[nbParam].FromVersion = MyParOBL_XML.FromVersion;
                TP[IndP].Tab_KO[IndK].Tab_Param[nbParam].ToVersion = MyParOBL_XML.ToVersion;
                
                // For a list parameter, description and range come from the value entry whose
                // valeur_fixed equals the default. If no entry matches, those three fields keep
                // whatever the slot held before.
                if (MyParOBL_XML.type == 1)// la valeur XML est une valeur fixée de la GroupeBox
                {
                    //je dois posseder la description de la valeur
                    int NbrValueChoixOblig = XML.XML_Get_nombre_Value_ParamOblig(IndX, IndxKO_XML, j);
                    for (int k = 0; k < NbrValueChoixOblig; k++)
                    {
                        MyValParOBL = XML.XML_Get_Value_Param_Oblig(IndX, IndxKO_XML, j, k);
                        if (MyParOBL_XML.Default_Value == MyValParOBL.valeur_fixed)
                        {
                            TP[IndP].Tab_KO[IndK].Tab_Param[nbParam].ValeurDescription = MyValParOBL.description;
                            TP[IndP].Tab_KO[IndK].Tab_Param[nbParam].ValeurMax = MyValParOBL.valeur_max;
                            TP[IndP].Tab_KO[IndK].Tab_Param[nbParam].ValeurMin = MyValParOBL.valeur_min;
                            
                            // recuperation des parametre depend du parmeto OBL & Value
                            int NbrParamD = XML.XML_Get_nombre_DependentParam_for_1_value(IndX, IndxKO_XML, j, MyValParOBL.valeur_fixed);
                            // The counter is raised by the full count first, and the decrement in
                            // the rejection branch takes back each dependent whose lookup fails.
                            if (NbrParamD != 0)
                            {
                                nbParamDep = nbParamDep + NbrParamD;
                                for (int nb = 0; nb < NbrParamD; nb++)
                                {
                                    // The dependent numbers are fetched by mandatory index j, by
                                    // value index k (the matched choice) and by position nb. Each
                                    // number is then resolved into a full definition.
                                    int numParamDep = XML.XML_Get_DependentParam_by_index(IndX, IndxKO_XML, j, k, nb);
                                    MyParDEP_XML = XML.XML_Get_DependentParam_by_num(IndX, 0, numParamDep);
                                    // A numero of -1 marks a failed lookup. Such a dependent takes
                                    // no slot, because nbParam is only advanced inside this
                                    // branch.
                                    if (MyParDEP_XML.numero != -1)
                                    {
                                        nbParam++;
                                        TP[IndP].Tab_KO[IndK].Tab_Param[nbParam].Description = MyParDEP_XML.description;
                                        TP[IndP].Tab_KO[IndK].Tab_Param[nbParam].Family = "DEP";
                                        TP[IndP].Tab_KO[IndK].Tab_Param[nbParam].Groupe = numGroupe; //Groupe : les parametres ont la meme valeur de groupe rapport a la valeur d'un param oblig
                                        TP[IndP].Tab_KO[IndK].Tab_Param[nbParam].M_Flag = MyParDEP_XML.Management_Flag; //ne sers plus maintenant
                                        TP[IndP].Tab_KO[IndK].Tab_Param[nbParam].Type = MyParDEP_XML.type;//type 0:Long ; 1:List Box
                                        TP[IndP].Tab_KO[IndK].Tab_Param[nbParam].ValeurChoisie = MyParDEP_XML.Default_Value;
                                        // For a dependent, indexXML stores its position nb in the
                                        // value's dependent list, not a position in a catalogue
                                        // parameter list.
                                        TP[IndP].Tab_KO[IndK].Tab_Param[nbParam].indexXML = nb;
                                        TP[IndP].Tab_KO[IndK].Tab_Param[nbParam].NumParam = MyParDEP_XML.numero;
                                        TP[IndP].Tab_KO[IndK].Tab_Param[nbParam].GrpAddrRef = MyParDEP_XML.GrpAddrRef;
                                        TP[IndP].Tab_KO[IndK].Tab_Param[nbParam].FromVersion = MyParDEP_XML.FromVersion;
                                        TP[IndP].Tab_KO[IndK].Tab_Param[nbParam].ToVersion = MyParDEP_XML.ToVersion;
                                        if (MyParDEP_XML.type == 1)// la valeur XML est une valeur fixée de la GroupeBox
                                        {
                                            // For a list dependent, the choice whose valeur_fixed
                                            // equals the default supplies description and range.
                                            // Because the two values are equal, the reassignment
                                            // of ValeurChoisie inside the match keeps the default.
                                            int NbrValueChoixParamDep = XML.XML_Get_nombre_Value_DependentParam(IndX, IndxKO_XML, nb);
                                            for (int nbrvaledep = 0; nbrvaledep < NbrValueChoixParamDep; nbrvaledep++)
                                            {
                                                MyValParDEP = XML.XML_Get_DependentParamValue(IndX, IndxKO_XML, nb, nbrvaledep);
                                                if (MyParDEP_XML.Default_Value == MyValParDEP.valeur_fixed)
                                                {
                                                    TP[IndP].Tab_KO[IndK].Tab_Param[nbParam].ValeurDescription = MyValParDEP.description;
                                                    TP[IndP].Tab_KO[IndK].Tab_Param[nbParam].ValeurMax = MyValParDEP.valeur_max;
                                                    TP[IndP].Tab_KO[IndK].Tab_Param[nbParam].ValeurMin = MyValParDEP.valeur_min;
                                                    TP[IndP].Tab_KO[IndK].Tab_Param[nbParam].ValeurChoisie = MyValParDEP.valeur_fixed;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // For a dependent that is not a list, value entry 0
                                            // supplies description and range. ValeurChoisie is
                                            // then set to that entry's valeur_fixed, replacing the
                                            // default written just above.
                                            MyValParDEP = XML.XML_Get_DependentParamValue(IndX, IndxKO_XML, nb, 0);
                                            TP[IndP].Tab_KO[IndK].Tab_Param[nbParam].ValeurDescription = MyValParDEP.description;
                                            TP[IndP].Tab_KO[IndK].Tab_Param[nbParam].ValeurMax = MyValParDEP.valeur_max;
                                            TP[IndP].Tab_KO[IndK].Tab_Param[nbParam].ValeurMin = MyValParDEP.valeur_min;
                                            TP[IndP].Tab_KO[IndK].Tab_Param[nbParam].ValeurChoisie = MyValParDEP.valeur_fixed;
                                        }
                                    }
                                    else
                                    {
                                        nbParamDep--;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // on prend la valeur 00
                    MyValParOBL = XML.XML_Get_Value_Param_Oblig(IndX, IndxKO_XML, j, 0);
                    // For a mandatory parameter that is not a list, value entry 0 gives
                    // description and range, while ValeurChoisie stays at Default_Value.
                    TP[IndP].Tab_KO[IndK].Tab_Param[nbParam].ValeurDescription = MyValParOBL.description;
                    TP[IndP].Tab_KO[IndK].Tab_Param[nbParam].ValeurMax = MyValParOBL.valeur_max;
                    TP[IndP].Tab_KO[IndK].Tab_Param[nbParam].ValeurMin = MyValParOBL.valeur_min;

                    // recuperation des parametre depend du parmeto OBL & Value : 0
                    int NbrParamD = XML.XML_Get_nombre_DependentParam_for_1_value(IndX, IndxKO_XML, j, 0);
                    // For a parameter that is not a list, dependents are looked up for value 0,
                    // and the value index passed on the next lookup is also 0.
                    if (NbrParamD != 0)
                    {
                        nbParamDep = nbParamDep + NbrParamD;
                        for (int nb = 0; nb < NbrParamD; nb++)
                        {
                            // As in the list branch, dependent numbers come first and are resolved
                            // into definitions by number; the second argument there is 0.
                            int numParamDep = XML.XML_Get_DependentParam_by_index(IndX, IndxKO_XML, j, 0, nb);
                            MyParDEP_XML = XML.XML_Get_DependentParam_by_num(IndX, 0, numParamDep);
                            // A definition with numero -1 is skipped and un-counted, so slots stay
                            // packed with no gaps.
                            if (MyParDEP_XML.numero != -1)
                            {
                                nbParam++;
                                TP[IndP].Tab_KO[IndK].Tab_Param[nbParam].Description = MyParDEP_XML.description;
                                TP[IndP].Tab_KO[IndK].Tab_Param[nbParam].Family = "DEP";
                                TP[IndP].Tab_KO[IndK].Tab_Param[nbParam].Groupe = numGroupe; //Groupe : les parametres ont la meme valeur de groupe rapport a la valeur d'un param oblig
                                TP[IndP].Tab_KO[IndK].Tab_Param[nbParam].M_Flag = MyParDEP_XML.Management_Flag; //ne sers plus maintenant
                                TP[IndP].Tab_KO[IndK].Tab_Param[nbParam].Type = MyParDEP_XML.type;//type 0:Long ; 1:List Box
                                TP[IndP].Tab_KO[IndK].Tab_Param[nbParam].ValeurChoisie = MyParDEP_XML.Default_Value;
                                TP[IndP].Tab_KO[IndK].Tab_Param[nbParam].indexXML = nb;
                                TP[IndP].Tab_KO[IndK].Tab_Param[nbParam].NumParam = MyParDEP_XML.numero;
                                TP[IndP].Tab_KO[IndK].Tab_Param[nbParam].GrpAddrRef = MyParDEP_XML.GrpAddrRef;
                                TP[IndP].Tab_KO[IndK].Tab_Param[nbParam].FromVersion = MyParDEP_XML.FromVersion;
                                TP[IndP].Tab_KO[IndK].Tab_Param[nbParam].ToVersion = MyParDEP_XML.ToVersion;
                                if (MyParDEP_XML.type == 1)// la valeur XML est une valeur fixée de la GroupeBox
                                {
                                    int NbrValueChoixParamDep = XML.XML_Get_nombre_Value_DependentParam(IndX, IndxKO_XML, nb);
                                    for (int nbrvaledep = 0; nbrvaledep < NbrValueChoixParamDep; nbrvaledep++)
                                    {
                                        MyValParDEP = XML.XML_Get_DependentParamValue(IndX, IndxKO_XML, nb, nbrvaledep);
                                        if (MyParDEP_XML.Default_Value == MyValParDEP.valeur_fixed)
                                        {
                                            TP[IndP].Tab_KO[IndK].Tab_Param[nbParam].ValeurDescription = MyValParDEP.description;
                                            TP[IndP].Tab_KO[IndK].Tab_Param[nbParam].ValeurMax = MyValParDEP.valeur_max;
                                            TP[IndP].Tab_KO[IndK].Tab_Param[nbParam].ValeurMin = MyValParDEP.valeur_min;
                                        }
                                    }
                                }
                                else
                                {
                                    MyValParDEP = XML.XML_Get_DependentParamValue(IndX, IndxKO_XML, nb, 0);
                                    TP[IndP].Tab_KO[IndK].Tab_Param[nbParam].ValeurDescription = MyValParDEP.description;
                                    TP[IndP].Tab_KO[IndK].Tab_Param[nbParam].ValeurMax = MyValParDEP.valeur_max;
                                    TP[IndP].Tab_KO[IndK].Tab_Param[nbParam].ValeurMin = MyValParDEP.valeur_min;
                                }
                            }
                            else //validation suplementaire
                            {
                                nbParamDep--;
                            }
                        }
                    }
                }
            }

            // The final dependent count excludes rejected lookups. Together with nb_ParamObl it
            // gives the packed length that the other methods rely on.
            TP[IndP].Tab_KO[IndK].nb_ParamDep = nbParamDep;
        }


        /// <summary>
        /// Reads products from device slots 1 to MT.MAX_PRODUCT - 1 into rows from 0 upward. Only
        /// ID, device position, model, channel count, status, version, key-object codes and raw
        /// parameter numbers and values are stored; Complete_Config_From_XML supplies descriptions
        /// afterwards. The result is the number of rows taken, or 99 when a device model is missing
        /// from the catalogue, in which case reading stops at that slot. Example: the first matched
        /// product has catalogue status bits 2, and slots carry IDs A and B; row 0 is reserved, A
        /// and B go to rows 1 and 2, and the result is 3.
        /// </summary>
        public static int Load_Config_From_MT(BuildingProduits[] TP, IDevice MyDevice)
        {
            XML.XML_Produit MyProduit = new XML.XML_Produit();
            int indexT = -1;
            int indexP, indexK, indexC;
            int Resultat = 0;
            MT.MT_produit MyProd;
            MyProd = new MT.MT_produit();
            // The catalogue count is read once and reused for every device slot.
            int nbrProduitXMLconnu = XML.XML_Get_nombre_produit(); //record du nombre de produits connus dans l'XML
            int CommandOK = 0;

            //chargement des KO 
            for (indexP = 1; indexP < MT.MAX_PRODUCT; indexP++)
            {
                MyProd = MT.MT_GetProduct_By_Index(MyDevice, indexP);
                CommandOK = 0;
                for (int indexXML = 0; indexXML < nbrProduitXMLconnu; indexXML++)
                {
                    MyProduit = XML.XML_Get_product(indexXML);
                    // After the break, MyProduit holds the matching catalogue product, and its
                    // Status is tested below.
                    if (MyProduit.device_model == MyProd.Device_Model)//produit connu XML
                    {
                        CommandOK = 1;
                        break;
                    }
                }
                if (CommandOK == 1)
                {
                    // While no row has been taken yet, the first matched product whose catalogue
                    // status bits are not 1 reserves row 0 without filling it. A product with bits
                    // 1 leaves the reservation to a later slot.
                    if (indexT == -1)
                    {
                        if ((MyProduit.Status & 3) != 1)
                        {
                            Resultat++;
                            indexT++;
                        }
                    }
                    // A slot whose model matches but whose ID is 0 takes no row, and reading goes
                    // on to the next slot.
                    if (MyProd.ID_Produit != 0)
                    {
                        Resultat++;
                        indexT++;
                        TP[indexT].ID_produit = MyProd.ID_Produit;
                        TP[indexT].indexMT = indexP;
                        TP[indexT].device_model = MyProd.Device_Model;
                        TP[indexT].nb_KO = MyProd.Nbr_Channel_Produit;
                        TP[indexT].Status_ETS = MyProd.Status;
                        TP[indexT].Ver_Soft = MyProd.Version;
                        TP[indexT].Status_Efface = false;
                        // These flags are cleared because the row mirrors what the device already
                        // holds, so there is nothing yet to write back.
                        TP[indexT].Status_Modifie = false;
                        TP[indexT].Status_New = false;
                        //recupération des Kos
                        MT.MT_KO MyKO;
                        MyKO = new MT.MT_KO();
                        for (indexK = 0; indexK < TP[indexT].nb_KO; indexK++)
                        {
                            // Device channels are numbered from 1. The key object is stored under
                            // the channel number the device reports, which may differ from indexK
                            // + 1.
                            MyKO = MT.MT_Get_KO(MyDevice, indexP,indexK + 1 );
                            //recuperation des Parametres
                            int NCH = MyKO.num_channel;
                            int IndKOinMT = MyKO.index_Ko_In_BDD_MT;
                            TP[indexT].Tab_KO[NCH].indexMT = IndKOinMT;
                            TP[indexT].Tab_KO[NCH].CodeKO = MyKO.code;
                            TP[indexT].Tab_KO[NCH].channel = NCH;

                            // Every one of the MT.MAX_PARAM slots is copied, including unused
                            // ones. Complete_Config_From_XML later skips slots whose NumParam is
                            // -1.
                            for (indexC = 0; indexC < MT.MAX_PARAM; indexC++)
                            {
                                TP[indexT].Tab_KO[NCH].Tab_Param[indexC].NumParam = MyKO.Params[indexC].numero;
                                TP[indexT].Tab_KO[NCH].Tab_Param[indexC].ValeurChoisie = MyKO.Params[indexC].Value;
                            }
                        }
                    }
                }
                else 
                {
                    // Rows filled before this slot keep their data; the caller tells the abort
                    // apart from a row count by the value 99.
                    Resultat = 99;
                    break;
                }
            }
            return Resultat;
        }

        /// <summary>
        /// Adds catalogue data to the first nb_produitTab rows loaded from a device, matching each
        /// row to catalogue products by device_model. It fills product fields, brand, reference and
        /// image, then for each channel finds the catalogue key object with the same code. It marks
        /// each device parameter as mandatory or dependent by its number, groups the dependents
        /// under the mandatory parameter whose current value lists them, and drops dependents left
        /// ungrouped. A matched product whose status bits are 2 instead writes a fixed gateway
        /// entry into row 0.
        /// </summary>
        public static void Complete_Config_From_XML(BuildingProduits[] TP, int nb_produitTab)
        {
            XML.XML_Produit MyProduit = new XML.XML_Produit();
            XML.XML_Key_Obj MyKO = new XML.XML_Key_Obj();
            XML.XML_Param MyParOBL = new XML.XML_Param();
            XML.XML_Param MyParDEP = new XML.XML_Param();
            XML.XML_Param_Valeur MyVal = new XML.XML_Param_Valeur();
            // 255 marks a dependent that is not yet linked to a mandatory parameter. Dependents
            // still carrying it after grouping are removed from the packed list.
            const int Flag_EnregistrePasGroupe = 255;
            int NC;

            //combien de types de produits dans XML
            int nbProd = XML.XML_Get_nombre_produit();
            //rechercher le produit précis, s'il est connu
            for (int i = 0; i < nb_produitTab; i++)
            {
                for (int j = 0; j < nbProd; j++)
                {
                    MyProduit = XML.XML_Get_product(j);
                    if (MyProduit.device_model == TP[i].device_model)
                    {
                        if ((MyProduit.Status & 3) != 2)
                        {
                            TP[i].indexXML = j;
                            TP[i].description = MyProduit.description;
                            TP[i].type_media = MyProduit.type_media;
                            TP[i].Status_XML = MyProduit.Status;
                            TP[i].Ver_Soft = Convert.ToInt16(MyProduit.Ver_Soft);
                            TP[i].Consomation = MyProduit.Conso;

                            // The first brand is used when the product has references in the first
                            // list; otherwise the second brand is used when the second list has
                            // any. With neither, the method falls back to the first brand and its
                            // reference lookup.
                            int nbrRefCalberix = XML.XML_Get_NombreRefCalberix(j);
                            if (nbrRefCalberix != 0)
                            {
                                TP[i].marque = "Calberix";
                                TP[i].reference = XML.XML_Get_RefCalberix_ByIndex(j, 1/*i de la référenc calberix*/);
                            }
                            else
                            {
                                int nbrRefCalravia = XML.XML_Get_NombreRefBT(j);
                                if (nbrRefCalravia != 0)
                                {
                                    TP[i].marque = "CalraVia";
                                    TP[i].reference = XML.XML_Get_RefBT_ByIndex(j, 1/*i de la référenc calberix*/);
                                }
                                else
                                {
                                    TP[i].marque = "Calberix";
                                    TP[i].reference = XML.XML_Get_RefCalberix_ByIndex(j, 1/*i de la référenc calberix*/);
                                }
                            }
                            string NomFileImage = TP[i].reference;
                            // The picture is chosen from the reference just picked, so it follows
                            // whichever brand branch ran.
                            TP[i].image = FindImage(NomFileImage);
                            for (int k = 0; k < TP[i].nb_KO; k++)
                            {
                                // Channels are numbered from 1 in Tab_KO, hence NC = k + 1.
                                NC = k + 1;
                                int nbkoconnu = XML.XML_Get_nombre_KO(j);
                                for (int l = 0; l < nbkoconnu; l++)
                                {
                                    MyKO = XML.XML_Get_KO(l, j);
                                    // A device key object is identified by comparing its code with
                                    // the catalogue KO_Config. The break at the end stops at the
                                    // first catalogue key object that matches.
                                    if (MyKO.KO_Config == TP[i].Tab_KO[NC].CodeKO)
                                    {
                                        TP[i].Tab_KO[NC].description = MyKO.description;
                                        TP[i].Tab_KO[NC].indexXML = l;
                                        int nbParamOBl = 0;
                                        int nbParamDep = 0;
                                        int nbParamOBltmp;
                                        int nbParamDeptmp;
                                        // Every device slot is examined in place, and slots with
                                        // NumParam -1 are skipped. Entries stay at their device
                                        // positions, while the two counters count matches.
                                        for (int p = 0; p < MT.MAX_PARAM; p++)
                                        {
                                            if (TP[i].Tab_KO[NC].Tab_Param[p].NumParam != -1)
                                            {
                                                //comparaison entre NumParam du MT et le parametre du XML  
                                                //cherche dans le xml les parametres obligatoires   
                                                nbParamOBltmp = XML.XML_Get_nombre_ParamObligatoire(j, l);
                                                for (int m = 0; m < nbParamOBltmp; m++)
                                                {
                                                    MyParOBL = XML.XML_Get_Param_Obligatoire(j, l, m);
                                                    if (MyParOBL.numero == TP[i].Tab_KO[NC].Tab_Param[p].NumParam)
                                                    {
                                                        TP[i].Tab_KO[NC].Tab_Param[p].Description = MyParOBL.description;
                                                        TP[i].Tab_KO[NC].Tab_Param[p].Family = "OBL";
                                                        TP[i].Tab_KO[NC].Tab_Param[p].indexXML = m;
                                                        // A mandatory parameter's Groupe is its order among
                                                        // matched mandatory parameters: the first match gets
                                                        // 1, the second gets 2. The catalogue index is not
                                                        // used.
                                                        TP[i].Tab_KO[NC].Tab_Param[p].Groupe = nbParamOBl + 1;
                                                        TP[i].Tab_KO[NC].Tab_Param[p].M_Flag = MyParOBL.Management_Flag;
                                                        TP[i].Tab_KO[NC].Tab_Param[p].Type = MyParOBL.type;
                                                        
                                                        TP[i].Tab_KO[NC].Tab_Param[p].Aide = MyParOBL.Aide;
                                                        TP[i].Tab_KO[NC].Tab_Param[p].GrpAddrRef = MyParOBL.GrpAddrRef;
                                                        TP[i].Tab_KO[NC].Tab_Param[p].FromVersion = MyParOBL.FromVersion;
                                                        TP[i].Tab_KO[NC].Tab_Param[p].ToVersion = MyParOBL.ToVersion;
                                                        
                                                        // For a list parameter, the value entry whose
                                                        // valeur_fixed equals the value read from the device
                                                        // supplies description and range.
                                                        if (MyParOBL.type == 1)// la valeur XML est une valeur fixée de la GroupeBox
                                                        {
                                                            //je dois posseder la description de la valeur
                                                            int NbrValueChoixOblig = XML.XML_Get_nombre_Value_ParamOblig(j, l, m)/*parametreOBL*/;
                                                            for (int n = 0; n < NbrValueChoixOblig; n++)
                                                            {
                                                                MyVal = XML.XML_Get_Value_Param_Oblig(j, l, m/*parametreOBL*/, n/*Param Value*/);
                                                                if (MyVal.valeur_fixed == TP[i].Tab_KO[NC].Tab_Param[p].ValeurChoisie)
                                                                {
                                                                    TP[i].Tab_KO[NC].Tab_Param[p].ValeurDescription = MyVal.description;
                                                                    TP[i].Tab_KO[NC].Tab_Param[p].ValeurMax = MyVal.valeur_max;
                                                                    TP[i].Tab_KO[NC].Tab_Param[p].ValeurMin = MyVal.valeur_min;
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // A parameter that is not a list takes description
                                                            // and range from value entry 0, whatever value the
                                                            // device holds.
                                                            MyVal = XML.XML_Get_Value_Param_Oblig(j, l, m, 0);
                                                            TP[i].Tab_KO[NC].Tab_Param[p].ValeurDescription = MyVal.description;
                                                            TP[i].Tab_KO[NC].Tab_Param[p].ValeurMax = MyVal.valeur_max;
                                                            TP[i].Tab_KO[NC].Tab_Param[p].ValeurMin = MyVal.valeur_min;
                                                        }
                                                        // compte des paramobl
                                                        nbParamOBl++;
                                                    }
                                                }
                                                //comparaison entre NumParam et ce qu'il y a dans les deux parametres dependants idenitfiés dans l oblg 
                                                nbParamDeptmp = XML.XML_Get_nombre_ParamDep(j, l);
                                                // The same number is also searched in the dependent
                                                // list. If it appears in both lists, the dependent
                                                // fields written here replace the mandatory ones.
                                                for (int m = 0; m < nbParamDeptmp; m++)
                                                {
                                                    MyParDEP = XML.XML_Get_Param_Dependant(j, l, m);
                                                    if (MyParDEP.numero == TP[i].Tab_KO[NC].Tab_Param[p].NumParam)
                                                    {
                                                        TP[i].Tab_KO[NC].Tab_Param[p].Description = MyParDEP.description;
                                                        TP[i].Tab_KO[NC].Tab_Param[p].Family = "DEP";
                                                        TP[i].Tab_KO[NC].Tab_Param[p].indexXML = m;
                                                        TP[i].Tab_KO[NC].Tab_Param[p].Groupe = Flag_EnregistrePasGroupe;//par défaut les param depend on a le flag d'enregistrement pas de groupe
                                                        TP[i].Tab_KO[NC].Tab_Param[p].M_Flag = MyParDEP.Management_Flag;
                                                        TP[i].Tab_KO[NC].Tab_Param[p].Type = MyParDEP.type;
                                                        TP[i].Tab_KO[NC].Tab_Param[p].Aide = MyParDEP.Aide;
                                                        TP[i].Tab_KO[NC].Tab_Param[p].GrpAddrRef = MyParDEP.GrpAddrRef;
                                                        TP[i].Tab_KO[NC].Tab_Param[p].FromVersion = MyParDEP.FromVersion;
                                                        TP[i].Tab_KO[NC].Tab_Param[p].ToVersion = MyParDEP.ToVersion;
                                                        
                                                        if (MyParDEP.type == 1)// la valeur XML est une valeur fixée de la GroupeBox
                                                        {
                                                            int NbrValueChoixParamDep = XML.XML_Get_nombre_Value_DependentParam(j, l, m);
                                                            for (int n = 0; n < NbrValueChoixParamDep; n++)
                                                            {
                                                                MyVal = XML.XML_Get_Value_Param_Dep(j, l, m, n);
                                                                if (MyVal.valeur_fixed == TP[i].Tab_KO[NC].Tab_Param[p].ValeurChoisie)
                                                                {
                                                                    TP[i].Tab_KO[NC].Tab_Param[p].ValeurDescription = MyVal.description;
                                                                    TP[i].Tab_KO[NC].Tab_Param[p].ValeurMax = MyVal.valeur_max;
                                                                    TP[i].Tab_KO[NC].Tab_Param[p].ValeurMin = MyVal.valeur_min;
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            MyVal = XML.XML_Get_Value_Param_Dep(j, l, m, 0);
                                                            TP[i].Tab_KO[NC].Tab_Param[p].ValeurDescription = MyVal.description;
                                                            TP[i].Tab_KO[NC].Tab_Param[p].ValeurMax = MyVal.valeur_max;
                                                            TP[i].Tab_KO[NC].Tab_Param[p].ValeurMin = MyVal.valeur_min;
                                                        }
                                                        // compte des paramdep
                                                        nbParamDep++;
                                                    }
                                                }
                                            }
                                        }
                                        TP[i].Tab_KO[NC].nb_ParamDep = nbParamDep;
                                        TP[i].Tab_KO[NC].nb_ParamObl = nbParamOBl;
                                        //donne l'index de regroupement des paramDep a un ParamOblig

                                        int nb_TotalParam = nbParamDep + nbParamOBl;
                                        // Links each dependent to its mandatory parameter. The
                                        // dependent's number gives the catalogue index of its
                                        // mandatory parameter, and the OBL slot with that indexXML
                                        // supplies its current value. That value is turned into a
                                        // value index whose dependent list is scanned for this
                                        // number. Example: an OBL in slot 0 with Groupe 1 and
                                        // value 3 whose value lists numbers 10 and 11 gives a DEP
                                        // with NumParam 11 Groupe 1. A DEP with NumParam 12 keeps
                                        // 255 and is dropped below.
                                        for (int p = 0; p < nb_TotalParam; p++)
                                        {
                                            if (TP[i].Tab_KO[NC].Tab_Param[p].Family == "DEP")
                                            {
                                                //comparaison entre NumParam et ce qu'il y a dans les deux parametres dependants idenitfiés dans l oblg 
                                                int MyIndexParamOblg = XML.XML_Get_Num_ParamObl_From_Num_ParamDep(TP[i].indexXML, TP[i].Tab_KO[NC].indexXML, TP[i].Tab_KO[NC].Tab_Param[p].NumParam);
                                                for (int m = 0; m < nb_TotalParam; m++)
                                                {
                                                    if (TP[i].Tab_KO[NC].Tab_Param[m].Family == "OBL" && TP[i].Tab_KO[NC].Tab_Param[m].indexXML == MyIndexParamOblg)
                                                    {
                                                        int MyIndexValue = TP[i].Tab_KO[NC].Tab_Param[m].ValeurChoisie;
                                                        int NbrParamDep = XML.XML_Get_nombre_DependentParam_for_1_value(TP[i].indexXML, TP[i].Tab_KO[NC].indexXML, MyIndexParamOblg, MyIndexValue);
                                                        if (NbrParamDep != 0)
                                                        {
                                                            for (int nb = 0; nb < NbrParamDep; nb++)
                                                            {
                                                                int MyIndexXML = TP[i].indexXML;
                                                                int MyIndexKO = TP[i].Tab_KO[NC].indexXML;
                                                                int MyIndexOblg = TP[i].Tab_KO[NC].Tab_Param[m].indexXML;
                                                                // The stored value is a valeur_fixed, while
                                                                // dependents are listed by value position, so the
                                                                // value is converted to its index before the lookup.
                                                                int MyIndexValue2 = XML.XML_Get_IndexValue_By_ParamOblValue(MyIndexXML, MyIndexKO, MyIndexOblg, MyIndexValue);

                                                                int MyNumParamDep = XML.XML_Get_DependentParam_by_index(MyIndexXML, MyIndexKO, MyIndexOblg, MyIndexValue2, nb);
                                                                if (MyNumParamDep == TP[i].Tab_KO[NC].Tab_Param[p].NumParam)
                                                                {
                                                                    TP[i].Tab_KO[NC].Tab_Param[p].Groupe = TP[i].Tab_KO[NC].Tab_Param[m].Groupe;
                                                                    // The break leaves only the loop over the value's
                                                                    // dependents; the scan over other OBL slots goes on.
                                                                    break;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        // Repeats passes until no dependent with Groupe 255
                                        // remains. Each one found is removed by shifting the
                                        // entries after it down one slot and lowering nbParamDep,
                                        // never below 0. The entry moved into slot p is not
                                        // rechecked in the same pass, which is why ret forces
                                        // another pass. The range shrinks with nbParamDep, so the
                                        // loop ends.
                                        int ret = 1;
                                        while (ret == 1)
                                        {
                                            int nb_TotalParam1 = nbParamDep + nbParamOBl;
                                            ret = 0;
                                            for (int p = 0; p < nb_TotalParam1; p++)
                                            {
                                                if (TP[i].Tab_KO[NC].Tab_Param[p].Family == "DEP")
                                                {
                                                    if (TP[i].Tab_KO[NC].Tab_Param[p].Groupe == Flag_EnregistrePasGroupe)//on conserve uniquement les parametres depend necessairesm
                                                    {
                                                        ret = 1; //relance de la recherche si il reste encore des PD a eliminer
                                                        nbParamDep--;
                                                        if (nbParamDep < 0) nbParamDep = 0;
                                                        for (int NumP = p; NumP < nb_TotalParam1; NumP++)
                                                        {
                                                            TP[i].Tab_KO[NC].Tab_Param[NumP].Aide = TP[i].Tab_KO[NC].Tab_Param[NumP + 1].Aide;
                                                            TP[i].Tab_KO[NC].Tab_Param[NumP].Description = TP[i].Tab_KO[NC].Tab_Param[NumP + 1].Description;
                                                            TP[i].Tab_KO[NC].Tab_Param[NumP].Family = TP[i].Tab_KO[NC].Tab_Param[NumP + 1].Family;
                                                            TP[i].Tab_KO[NC].Tab_Param[NumP].Groupe = TP[i].Tab_KO[NC].Tab_Param[NumP + 1].Groupe;
                                                            TP[i].Tab_KO[NC].Tab_Param[NumP].GrpAddrRef = TP[i].Tab_KO[NC].Tab_Param[NumP + 1].GrpAddrRef;
                                                            TP[i].Tab_KO[NC].Tab_Param[NumP].indexPosAff = TP[i].Tab_KO[NC].Tab_Param[NumP + 1].indexPosAff;
                                                            TP[i].Tab_KO[NC].Tab_Param[NumP].indexXML = TP[i].Tab_KO[NC].Tab_Param[NumP + 1].indexXML;
                                                            TP[i].Tab_KO[NC].Tab_Param[NumP].M_Flag = TP[i].Tab_KO[NC].Tab_Param[NumP + 1].M_Flag;
                                                            TP[i].Tab_KO[NC].Tab_Param[NumP].NumParam = TP[i].Tab_KO[NC].Tab_Param[NumP + 1].NumParam;
                                                            TP[i].Tab_KO[NC].Tab_Param[NumP].Type = TP[i].Tab_KO[NC].Tab_Param[NumP + 1].Type;
                                                            TP[i].Tab_KO[NC].Tab_Param[NumP].ValeurChoisie = TP[i].Tab_KO[NC].Tab_Param[NumP + 1].ValeurChoisie;
                                                            TP[i].Tab_KO[NC].Tab_Param[NumP].ValeurDescription = TP[i].Tab_KO[NC].Tab_Param[NumP + 1].ValeurDescription;
                                                            TP[i].Tab_KO[NC].Tab_Param[NumP].ValeurMax = TP[i].Tab_KO[NC].Tab_Param[NumP + 1].ValeurMax;
                                                            TP[i].Tab_KO[NC].Tab_Param[NumP].ValeurMin = TP[i].Tab_KO[NC].Tab_Param[NumP + 1].ValeurMin;
                                                            TP[i].Tab_KO[NC].Tab_Param[NumP].FromVersion = TP[i].Tab_KO[NC].Tab_Param[NumP + 1].FromVersion;
                                                            TP[i].Tab_KO[NC].Tab_Param[NumP].ToVersion = TP[i].Tab_KO[NC].Tab_Param[NumP + 1].ToVersion;
                                                        }
                                                    }
                                                }

                                            }
                                            // The count is stored after each pass, so nb_ParamDep
                                            // matches the packed list once the loop ends.
                                            TP[i].Tab_KO[NC].nb_ParamDep = nbParamDep;
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Row 0 gets a fixed gateway entry whatever row i matched. Status_XML
                            // 2 keeps this zero-ID row counted as used by GetIndexTabLibre, and
                            // indexXML j is what Comptage_Produits reads to add the gateway's
                            // com-object count.
                            TP[0].description = "GateWay";
                            TP[0].ID_produit = 0;
                            TP[0].reference = "002634";
                            string NomFileImage;
                            NomFileImage = TP[0].reference;
                            TP[0].image = FindImage(NomFileImage);
                            TP[0].indexMT = -1;
                            TP[0].indexXML = j;
                            TP[0].marque = "Calberix";
                            TP[0].nb_KO = 0;
                            TP[0].Status_Efface = false;
                            TP[0].Status_Modifie = false;
                            TP[0].Status_New = false;
                            TP[0].Status_XML = 2;
                            TP[0].Status_ETS = 0;
                            TP[0].type_media = "";
                            TP[0].Ver_Soft = 0;
                            TP[0].Consomation = 0;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes row indexProdTab to the device. It registers the product at index_mt_toWrite and
        /// stores the returned position in indexMT. For each channel it adds the key object, writes
        /// parameter number and value pairs, and, under the condition below, links the catalogue
        /// com objects. Along the way it writes a text script file named after the device and
        /// product ID. It returns 0 after writing, or 1 without touching the device when
        /// indexProdTab is not a used row.
        /// </summary>
        public static int MT_AjoutProduit_ParIndex(BuildingProduits[] TP, int indexProdTab, IDevice MyDevice, int index_mt_toWrite )
        {
            char ch13 = Convert.ToChar(13);
            char ch10 = Convert.ToChar(10);
            string CR_LF = Convert.ToString(ch13) + Convert.ToString(ch10);
            int indexProdDansETSMemoire;
            MT.MT_produit MyProd = new MT.MT_produit();
            XML.XML_ComObject MyComObjXML = new XML.XML_ComObject();
            MT.MT_ComObject MyComObjMT = new MT.MT_ComObject();

            //boucle d'ajout des KOs/Parametres et Com Objetcs dans le produit
            //il manquera les liens des COmOBJETS a leur KO
            int indexTab = GetIndexTabLibre(TP); //doit donner l'index de la premiere case libre
            // Rows at or after the first free row are not written; this also covers an index past
            // the used range.
            if (indexProdTab < indexTab)
            {
                int nbKO = TP[indexProdTab].nb_KO;
                MyProd.Nbr_Channel_Produit = nbKO;
                MyProd.Device_Model = TP[indexProdTab].device_model;
                MyProd.ID_Produit = Convert.ToUInt32(TP[indexProdTab].ID_produit);
                MyProd.Status = TP[indexProdTab].Status_ETS;
                MyProd.Version = TP[indexProdTab].Ver_Soft;


                //sauvegarde en memoire du Nouveau produit
                indexProdDansETSMemoire = MT.MT_Ajout_NewProduct_In_BDD_MT(MyDevice, MyProd, index_mt_toWrite);
                TP[indexProdTab].indexMT = indexProdDansETSMemoire;

                //ecriture dans un fichier pour comparer
                System.IO.Directory.CreateDirectory(@"c:\PVL_PARAM_KNX_FROM_ETS\");
                bool Val;
                int RETOUR;
                // The file name combines the device name, its individual address text and the
                // product ID as eight uppercase hex digits.
                string chemin = @"c:\PVL_PARAM_KNX_FROM_ETS\" + MyDevice.Name + "_" + MyDevice.IndividualAddressText + "_" + MyProd.ID_Produit.ToString("X8") + ".txt";
                chemin.Replace(".","_");
                // The previous script for the same device and ID is discarded. File.Delete does
                // nothing when the file is absent.
                System.IO.File.Delete(chemin);
                string Mytxt = "TEST 1" + CR_LF + "LOOP" + CR_LF;
                System.IO.File.AppendAllText(chemin, Mytxt);
                Mytxt = "$06 D0 01 01 07 " + MyProd.ID_Produit.ToString("X8") + CR_LF;
                System.IO.File.AppendAllText(chemin, Mytxt);
                Mytxt = "TIMER2000" + CR_LF;
                System.IO.File.AppendAllText(chemin, Mytxt);
                Mytxt = "RX D0 XX 01 04 " + MyProd.ID_Produit.ToString("X8") + CR_LF;
                System.IO.File.AppendAllText(chemin, Mytxt);
                for (int j = 0; j < nbKO; j++)
                {
                    // One script line per channel carries the CodeKO as four hex digits and "0"
                    // followed by the channel number; CodeKO 0x12 on channel 1 ends in "0012 01".
                    Mytxt = "RX D2 XX 01 34 8B " + TP[indexProdTab].Tab_KO[j + 1].CodeKO.ToString("X4") + " 0" + (j + 1) + CR_LF;
                    System.IO.File.AppendAllText(chemin, Mytxt);
                }
                Mytxt = "CHECK" + CR_LF;
                System.IO.File.AppendAllText(chemin, Mytxt);
                Mytxt = "$06 D2 01 01 43 8D 06 00 00" + CR_LF + "TIMER3000" + CR_LF;
                System.IO.File.AppendAllText(chemin, Mytxt);


                for (int j = 0; j < nbKO; j++)
                {
                    //ajout des KO/Param produits
                    int device_KO_num;
                    // Products whose status bits are 1 are added with a last argument of 1, and
                    // others with 0.
                    if ((TP[indexProdTab].Status_XML & 3) == 1)
                        device_KO_num = MT.MT_Ajouter_KO_In_BDD_MT(MyDevice, indexProdDansETSMemoire, j + 1, TP[indexProdTab].Tab_KO[j + 1].CodeKO, 1);
                    else
                        device_KO_num = MT.MT_Ajouter_KO_In_BDD_MT(MyDevice, indexProdDansETSMemoire, j + 1, TP[indexProdTab].Tab_KO[j + 1].CodeKO, 0);

                    // The device's key-object number is kept as indexMT, and the parameter block
                    // addresses below are computed from it.
                    TP[indexProdTab].Tab_KO[j + 1].indexMT = device_KO_num;//on prend le numero du KO xml parceque c'est le meme
                    // The packed count nb_ParamObl + nb_ParamDep sets how many slots from 0 are
                    // written.
                    int nbTotalParametres = TP[indexProdTab].Tab_KO[j + 1].nb_ParamObl + TP[indexProdTab].Tab_KO[j + 1].nb_ParamDep;
                    // Each device channel has its own 0x100 block. With device_KO_num 3, slot +4
                    // is 0x20304 and slot +5 is 0x20305. Parameter k's number goes to 0x20306 + k
                    // and its value 30 further on, so for k = 0 they land at 0x20306 and 0x20324.
                    // device_KO_num is 0 when no key-object slot is free: nothing is written then.
                    int AdParam0 = 0x20000 + ((device_KO_num * 0x100) + 4);
                    for (int k = 0; device_KO_num > 0 && k < nbTotalParametres; k++)
                    {
                        int AdParam1 = 0x20000 + ((device_KO_num * 0x100) + (k + MT.INDEX_MIN_PARAM));
                        int valParam;
                        // The GrpAddrRef code picks the value written for this parameter. Codes 1
                        // and 3 write the parameter number into slot +4 and use the device
                        // key-object number as value. Code 1 also writes slot +5: the key-object
                        // number when status bits are 3, or 0 otherwise. Code 2 writes 256 into
                        // slot +4 and keeps the chosen value. Any other code simply sends
                        // ValeurChoisie.
                        switch (TP[indexProdTab].Tab_KO[j + 1].Tab_Param[k].GrpAddrRef)
                        {
                            case 1: //parametre spécial pour groupe addr
                                valParam = device_KO_num;
                                MT.MT_Put_Param(MyDevice, TP[indexProdTab].Tab_KO[j + 1].Tab_Param[k].NumParam, AdParam0);
                                if ((TP[indexProdTab].Status_XML & 3) == 3)
                                {
                                    MT.MT_Put_Param(MyDevice, valParam, (0x20000 + ((device_KO_num * 0x100) + 5)));
                                }
                                else
                                {
                                    MT.MT_Put_Param(MyDevice, 0, (0x20000 + ((device_KO_num * 0x100) + 5)));
                                }
                                break;
                            case 2:
                                valParam = 256;//permettra de faire créer l'OA par l'ETS
                                MT.MT_Put_Param(MyDevice, valParam, AdParam0);
                                valParam = TP[indexProdTab].Tab_KO[j + 1].Tab_Param[k].ValeurChoisie;
                                break;
                            case 3:
                                valParam = device_KO_num;
                                MT.MT_Put_Param(MyDevice, TP[indexProdTab].Tab_KO[j + 1].Tab_Param[k].NumParam, AdParam0);
                                break;
                            default:
                                valParam = TP[indexProdTab].Tab_KO[j + 1].Tab_Param[k].ValeurChoisie;
                                break;
                        }
                        // After the switch, every parameter gets its number at AdParam1 and its
                        // value 30 places further on.
                        Val = MT.MT_Put_Param(MyDevice, TP[indexProdTab].Tab_KO[j + 1].Tab_Param[k].NumParam, AdParam1);//enregsitrement du numero de parametre
                        Val = MT.MT_Put_Param(MyDevice, valParam, (AdParam1 + 30));//enregsitrement de la valeur correspondante
                        // Values and numbers go into the script as at least two hex digits, so the
                        // value 256 from code 2 appears as "100".
                        Mytxt = "RX D2 XX 01 34 8D " + valParam.ToString("X2") + " " + TP[indexProdTab].Tab_KO[j + 1].Tab_Param[k].NumParam.ToString("X2") + " 0" + (j + 1) + CR_LF;
                        System.IO.File.AppendAllText(chemin, Mytxt);
                    }

                    //ajout des COmOBJ/PRODT
                    //si la modif est en cours sur produit déja existant 
                    if (((TP[indexProdTab].Status_XML & 3) != 1) && (index_mt_toWrite == -1) ||
                        ((TP[indexProdTab].Status_XML & 3) != 1) && (TP[indexProdTab].Status_NewID))
                    {
                            // Com objects are linked when the product's status bits are not 1 and
                            // either index_mt_toWrite is -1 or Status_NewID is set. The count and
                            // definitions come from the catalogue product and key object recorded
                            // in indexXML.
                            int nbComObjets = XML.Get_nombre_ComObject(TP[indexProdTab].indexXML, TP[indexProdTab].Tab_KO[j + 1].indexXML);
                            for (int k = 0; k < nbComObjets; k++)
                            {
                                MyComObjXML = XML.Get_ComObject(TP[indexProdTab].indexXML, TP[indexProdTab].Tab_KO[j + 1].indexXML, k);
                                MyComObjMT.code = MyComObjXML.code;
                                MyComObjMT.DataPoint = MyComObjXML.DataPoint;
                                // The ID is padded to eight uppercase hex digits. With ID 0x1A2B,
                                // channel 2 and catalogue name "Switch", the com object is named
                                // "ID:00001A2B Ch2_Switch".
                                string IDHex = Convert.ToString(MyProd.ID_Produit, 16);
                                IDHex = IDHex.PadLeft(8, '0');
                                IDHex = IDHex.ToUpper();
                                MyComObjMT.name = "ID:" + IDHex + " Ch" + Convert.ToString(j + 1) + "_" + MyComObjXML.name;
                                MyComObjMT.object_descriptor = MyComObjXML.object_descriptor;
                                MyComObjMT.size = MyComObjXML.size;
                                RETOUR = MT.MT_Lier_ObjCom_au_Ko(MyDevice, device_KO_num, MyComObjMT, MyComObjXML.name);
                            }
                    }
                }
                // Clearing Status_NewID means that a later call for this row with index_mt_toWrite
                // other than -1 skips com-object linking.
                TP[indexProdTab].Status_NewID = false;
                Mytxt = "CHECK" + CR_LF;
                System.IO.File.AppendAllText(chemin, Mytxt);
                Mytxt = "$06 D2 XX 01 42 8C 00 00 AA" + CR_LF + "TIMER200" + CR_LF;
                System.IO.File.AppendAllText(chemin, Mytxt);
                Mytxt = "$06 D2 00 01 42 8C 00 00 FF" + CR_LF;
                System.IO.File.AppendAllText(chemin, Mytxt);
                Mytxt = "END" + CR_LF;
                System.IO.File.AppendAllText(chemin, Mytxt);
                return 0;
            }
            return 1; //si indexTab <
        }

        /// <summary>
        /// Removes device product slot indexProdMT. Its key objects are erased first, and
        /// FlagEffaceComObj decides about their com objects; the product entry itself is erased
        /// second.
        /// </summary>
        public static void MT_KillProduit_ParIndex(int indexProdMT, IDevice MyDevice, bool FlagEffaceComObj)
        {
            MT.MT_produit MyProd = new MT.MT_produit();
            MyProd = MT.MT_GetProduct_By_Index(MyDevice, indexProdMT);
            //Suppression des Kos
            MT.MT_Erase_AllKO_of_ONE_Product(MyDevice, indexProdMT, FlagEffaceComObj);

            //Suppression du produit de l'ETS
            MT.MT_Erase_Product_In_BDD_MT(MyDevice, indexProdMT);
        }

        /// <summary>
        /// Removes a row by shifting the rows after it down one place. The last copy brings the
        /// first free row into the old last position, so the table shrinks by one. Example: used
        /// rows 0 to 3 (free index 4) and erasing row 1 copies rows 2, 3 and 4 into rows 1, 2 and
        /// 3. It returns 0 on success, or 1 when the index is not a used row.
        /// </summary>
        public static int Efface_Produit_inTab(BuildingProduits[] TP, int indexProdTab)
        {
            int indexTab = GetIndexTabLibre(TP); //doit donner l'index de la premiere case libre

            if (indexProdTab < indexTab)
            {
                for (int i = indexProdTab; i < indexTab; i++)
                {
                    CopyLigneTabProduits(TP, i, TP, i + 1);
                }
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Changes one parameter of key object indexKOTab. NumParamSelected is a list-box position
        /// and is resolved to a slot through indexPosAff. A parameter that is not a list takes
        /// SlideValue directly. A dependent list parameter takes choice indexFixedValue. A
        /// mandatory list parameter drops its current dependents, takes choice indexFixedValue, and
        /// appends the dependents listed for the new value with its own Groupe.
        /// </summary>
        public static void Modif_Param_inTab(BuildingProduits TP, int indexKOTab, int NumParamSelected, int indexFixedValue, int SlideValue)
        {
            XML.XML_Param_Valeur MyParVal_XML1, MyParVal_XML2;
            XML.XML_Param MyPar_XML1;
            // nbParamTotal is taken before dependents are removed and stays the range used for
            // marking and compacting.
            int indexparmtab=255, nbParamTotal = TP.Tab_KO[indexKOTab].nb_ParamDep + TP.Tab_KO[indexKOTab].nb_ParamObl;

            // Get_Index_Param_inTab gives 255, not -1, when no slot has that display position.
            indexparmtab = Get_Index_Param_inTab(TP, indexKOTab, NumParamSelected);

            TP.Status_Modifie = true;

            if (TP.Tab_KO[indexKOTab].Tab_Param[indexparmtab].Type == 0) //0long 1liste
            {
                TP.Tab_KO[indexKOTab].Tab_Param[indexparmtab].ValeurChoisie = SlideValue;
            }
            else
            {
                if (TP.Tab_KO[indexKOTab].Tab_Param[indexparmtab].Family == "DEP") //Dependent
                {
                    if (indexparmtab != -1)
                    {
                        int IndTP = TP.indexXML;                            //index index XML du prodiut choisi
                        int IndTKO = TP.Tab_KO[indexKOTab].indexXML;        //indexXML du KO choisi
                        int IndP_D = TP.Tab_KO[indexKOTab].Tab_Param[indexparmtab].indexXML;    //indexXML du paramDEP
                        // For a dependent, indexXML is its position in the dependent list, and
                        // choice indexFixedValue supplies both description and value.
                        MyParVal_XML2 = XML.XML_Get_Value_Param_Dep(IndTP, IndTKO, IndP_D, indexFixedValue);
                        TP.Tab_KO[indexKOTab].Tab_Param[indexparmtab].ValeurDescription = MyParVal_XML2.description;
                        TP.Tab_KO[indexKOTab].Tab_Param[indexparmtab].ValeurChoisie = MyParVal_XML2.valeur_fixed;
                    }
                }
                else //OBLigatoire
                {
                    int IndTP = TP.indexXML;                            //index index XML du prodiut choisi
                    int IndTKO = TP.Tab_KO[indexKOTab].indexXML;        //indexXML du KO choisi
                    int IndP_O = TP.Tab_KO[indexKOTab].Tab_Param[indexparmtab].indexXML;    //indexXML du paramOBL
                    if (indexparmtab != -1)
                    {
                        //lorsque l'on change une premier fois, il faut retirer les paramDep déja transféré avat de transférer les nouveaux
                        int GroupeParamOBL = TP.Tab_KO[indexKOTab].Tab_Param[indexparmtab].Groupe;
                        for (int i = 0; i < nbParamTotal; i++)
                        {
                            if (GroupeParamOBL == TP.Tab_KO[indexKOTab].Tab_Param[i].Groupe)
                            {
                                if (TP.Tab_KO[indexKOTab].Tab_Param[i].Family == "DEP")
                                {
                                    TP.Tab_KO[indexKOTab].Tab_Param[i].Description = "NULL";
                                    TP.Tab_KO[indexKOTab].nb_ParamDep--;
                                }
                            }
                        }
                        // Each pass finds the first marked slot, shifts the later slots down by
                        // whole-element assignment, and restarts, until no mark remains. Example:
                        // OBL G1, DEP G1, DEP G1, OBL G2 loses slot 1 in two passes and leaves OBL
                        // G1, OBL G2. indexparmtab was found before compaction, so it still points
                        // at the mandatory entry when that entry's dependents come after it, as
                        // Save_KO_inTab lays them out.
                        int Flag = 1;
                        while (Flag == 1) 
                        {
                            Flag = 0;
                            for (int i = 0; i < nbParamTotal; i++)
                            {
                                if (TP.Tab_KO[indexKOTab].Tab_Param[i].Description == "NULL")
                                {
                                    Flag = 1;
                                    for (int j = i; j < nbParamTotal; j++)
                                    {
                                        TP.Tab_KO[indexKOTab].Tab_Param[j] = TP.Tab_KO[indexKOTab].Tab_Param[j + 1];
                                    }
                                    break;
                                }
                            }
                        }

                        // The new value is read as choice indexFixedValue of this mandatory
                        // parameter; its valeur_fixed becomes ValeurChoisie.
                        MyParVal_XML1 = XML.XML_Get_Value_Param_Oblig(IndTP, IndTKO, IndP_O, indexFixedValue);
                        TP.Tab_KO[indexKOTab].Tab_Param[indexparmtab].ValeurDescription = MyParVal_XML1.description;
                        TP.Tab_KO[indexKOTab].Tab_Param[indexparmtab].ValeurChoisie = MyParVal_XML1.valeur_fixed;
                        //chercher s'il reste des parametres dependants lies au parametre obligatoire
                        int nbrRestantParDep = XML.XML_Get_nombre_DependentParam_for_1_value(IndTP, IndTKO, IndP_O, MyParVal_XML1.valeur_fixed);
                        int nbrParamDep = TP.Tab_KO[indexKOTab].nb_ParamDep;
                        //on complete la liste de parametre
                        int nbParamTotalActuel = TP.Tab_KO[indexKOTab].nb_ParamDep + TP.Tab_KO[indexKOTab].nb_ParamObl;
                        if (nbrRestantParDep != 0)
                        {
                            nbrParamDep = nbrParamDep + nbrRestantParDep;
                            for (int i = 0; i < nbrRestantParDep; i++)
                            {
                                int numParDepSelected = XML.XML_Get_DependentParam_by_index(IndTP, IndTKO, IndP_O, indexFixedValue, i);

                                MyPar_XML1 = XML.XML_Get_DependentParam_by_num(IndTP, TP.Tab_KO[indexKOTab].indexXML, numParDepSelected);
                                if (MyPar_XML1.numero != -1)//validation suplementaire
                                {
                                    TP.Tab_KO[indexKOTab].Tab_Param[nbParamTotalActuel].Description = MyPar_XML1.description;
                                    TP.Tab_KO[indexKOTab].Tab_Param[nbParamTotalActuel].Family = "DEP";
                                    TP.Tab_KO[indexKOTab].Tab_Param[nbParamTotalActuel].Groupe = GroupeParamOBL;
                                    TP.Tab_KO[indexKOTab].Tab_Param[nbParamTotalActuel].M_Flag = MyPar_XML1.Management_Flag;
                                    TP.Tab_KO[indexKOTab].Tab_Param[nbParamTotalActuel].Type = MyPar_XML1.type;
                                    TP.Tab_KO[indexKOTab].Tab_Param[nbParamTotalActuel].ValeurChoisie = MyPar_XML1.Default_Value;
                                    TP.Tab_KO[indexKOTab].Tab_Param[nbParamTotalActuel].NumParam = MyPar_XML1.numero;
                                    TP.Tab_KO[indexKOTab].Tab_Param[nbParamTotalActuel].Aide = MyPar_XML1.Aide;
                                    TP.Tab_KO[indexKOTab].Tab_Param[nbParamTotalActuel].GrpAddrRef = MyPar_XML1.GrpAddrRef;
                                    TP.Tab_KO[indexKOTab].Tab_Param[nbParamTotalActuel].ValeurChoisie = MyPar_XML1.Default_Value;
                                    // indexXML records position i in the value's dependent list,
                                    // which is the index the value lookups below use.
                                    TP.Tab_KO[indexKOTab].Tab_Param[nbParamTotalActuel].indexXML = i;
                                    TP.Tab_KO[indexKOTab].Tab_Param[nbParamTotalActuel].FromVersion = MyPar_XML1.FromVersion;
                                    TP.Tab_KO[indexKOTab].Tab_Param[nbParamTotalActuel].ToVersion = MyPar_XML1.ToVersion;

                                    if (MyPar_XML1.type == 1)// la valeur XML est une valeur fixée de la GroupeBox
                                    {
                                        int NbrValueChoixParamDep = XML.XML_Get_nombre_Value_DependentParam(IndTP, IndTKO, i);
                                        for (int nbrvaledep = 0; nbrvaledep < NbrValueChoixParamDep; nbrvaledep++)
                                        {
                                            MyParVal_XML2 = XML.XML_Get_DependentParamValue(IndTP, IndTKO, i, nbrvaledep);
                                            if (MyPar_XML1.Default_Value == MyParVal_XML2.valeur_fixed)
                                            {
                                                TP.Tab_KO[indexKOTab].Tab_Param[nbParamTotalActuel].ValeurDescription = MyParVal_XML2.description;
                                                TP.Tab_KO[indexKOTab].Tab_Param[nbParamTotalActuel].ValeurMax = MyParVal_XML2.valeur_max;
                                                TP.Tab_KO[indexKOTab].Tab_Param[nbParamTotalActuel].ValeurMin = MyParVal_XML2.valeur_min;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        MyParVal_XML2 = XML.XML_Get_DependentParamValue(IndTP, IndTKO, i, 0);
                                        TP.Tab_KO[indexKOTab].Tab_Param[nbParamTotalActuel].ValeurDescription = MyParVal_XML2.description;
                                        TP.Tab_KO[indexKOTab].Tab_Param[nbParamTotalActuel].ValeurMax = MyParVal_XML2.valeur_max;
                                        TP.Tab_KO[indexKOTab].Tab_Param[nbParamTotalActuel].ValeurMin = MyParVal_XML2.valeur_min;
                                    }
                                    nbParamTotalActuel++;
                                }
                                else
                                {
                                    nbrParamDep--;
                                }
                            }
                            // The new count adds accepted dependents to the count left after
                            // removal; rejected lookups are taken back in the else branch.
                            TP.Tab_KO[indexKOTab].nb_ParamDep = nbrParamDep;
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Returns the slot among the packed entries whose indexPosAff equals the list-box
        /// position, or 255 when none does. The loop does not stop at a match, so with duplicates
        /// the last matching slot is returned.
        /// </summary>
        public static int Get_Index_Param_inTab(BuildingProduits TP, int indexKOTab, int IndexParamInListBox)
        {
            int Index_Param_Tab = 255;
            int nbParamTotal = TP.Tab_KO[indexKOTab].nb_ParamDep + TP.Tab_KO[indexKOTab].nb_ParamObl;
            for (int i = 0; i < nbParamTotal; i++)
                if (TP.Tab_KO[indexKOTab].Tab_Param[i].indexPosAff == IndexParamInListBox)
                    Index_Param_Tab = i;

            return Index_Param_Tab;
        }
        
        /// <summary>
        /// Works like GetIndexTabLibre but tests device_model instead of ID_produit. It returns the
        /// first row with model 0 whose status bits are not 2, or 255 when no row among the first
        /// G_Const_NbProdInTab qualifies. Its callers use the result as the number of rows to scan.
        /// </summary>
        public static int Get_NbProd_InTab(BuildingProduits[] TP)
        {
            int iret = 255;
            for (int i = 0; i < Form4.G_Const_NbProdInTab; i++)
                if ((TP[i].device_model == 0) && ((TP[i].Status_XML & 3) != 2))
                {
                    iret = i;
                    break;
                }

            return iret;
        }

        /// <summary>
        /// Returns 1 when channel NC has the same code in both rows, the same packed parameter
        /// count, and every TP1 parameter has a TP2 parameter with the same number and value;
        /// otherwise it returns 0. Order does not matter, because each TP1 entry is searched across
        /// all TP2 entries. Example: TP1 holds (5, 2) and (7, 1), TP2 holds (7, 1) and (5, 2), so
        /// the result is 1.
        /// </summary>
        public static int Compare_KO_Tabs(BuildingProduits TP1, BuildingProduits TP2, int NC)
        {
            int iret = 255;

            if (TP1.Tab_KO[NC].CodeKO == TP2.Tab_KO[NC].CodeKO)
            {
                iret = 1;
                int TP1_nb_TotalParam = TP1.Tab_KO[NC].nb_ParamDep + TP1.Tab_KO[NC].nb_ParamObl;
                int TP2_nb_TotalParam = TP2.Tab_KO[NC].nb_ParamDep + TP2.Tab_KO[NC].nb_ParamObl;
                if (TP1_nb_TotalParam != TP2_nb_TotalParam)
                    return 0;

                for (int i = 0; i < TP1_nb_TotalParam; i++)
                {
                    int Sresultat = 0;
                    for (int j = 0; j < TP1_nb_TotalParam; j++)
                    {
                        // Parameters with GrpAddrRef 1 or 3 count as matching whatever their
                        // values, because MT_AjoutProduit_ParIndex writes the device key-object
                        // number for them instead of a chosen value.
                        if (TP1.Tab_KO[NC].Tab_Param[i].GrpAddrRef == 1 ||
                            TP1.Tab_KO[NC].Tab_Param[i].GrpAddrRef == 3)
                        {//on ignore les paramètre de type groupe adresse et les esats inactifs
                            Sresultat = 1;
                            break;
                        }
                        else
                        {
                            if ((TP1.Tab_KO[NC].Tab_Param[i].NumParam == TP2.Tab_KO[NC].Tab_Param[j].NumParam) &&
                      (TP1.Tab_KO[NC].Tab_Param[i].ValeurChoisie == TP2.Tab_KO[NC].Tab_Param[j].ValeurChoisie))
                            {
                                Sresultat = 1;
                                break;
                            }
                        }
                    }
                    if (Sresultat == 0)
                    {
                        iret++;
                        return 0;
                    }
                    // Sresultat is 1 whenever this line is reached, so iret stays at the 1 set
                    // when the codes matched.
                    iret = iret * Sresultat;
                }
            }
            else
            {
                iret = 0;
            }
            return iret;
        }

        public static int[] Comptage_Produits(BuildingProduits[] TP)
        {
            //[0] == Nb produits
            //[1] == Nb KO
            //[2] == Nb ComObj
            //[3] == Consommation
            //[4] == Nb produits design
            int[] iret = new int[5];
            int Mynbcomobj;
            int nbKO = 0;
            int nbCOb = 0;
            int cpt_interface = 0;
            int CptConso = 0;
            // The product count uses GetIndexTabLibre's ID-based length, while the loop below uses
            // Get_NbProd_InTab's model-based length.
            int j = GetNbrProduisNonEfftInTab(TP);
            iret[0] = j;
            
            j = Get_NbProd_InTab(TP);
            for (int i = 0; i < j; i++)
            {
                if (TP[i].Status_Efface == false)
                {
                    nbKO = nbKO + TP[i].nb_KO;
                    CptConso += TP[i].Consomation;
                    for (int k = 0; k < TP[i].nb_KO; k++)
                    {
                        // Com objects are counted per channel from the catalogue product and key
                        // object in indexXML, with channels read from slot 1.
                        Mynbcomobj = XML.Get_nombre_ComObject(TP[i].indexXML, TP[i].Tab_KO[k + 1].indexXML);
                        nbCOb = nbCOb + Mynbcomobj;
                    }
                    // Rows whose Status_XML low two bits are 3 are counted into the fifth result.
                    if ((TP[i].Status_XML & 3) == 3)
                    {
                        cpt_interface++;
                        
                    }
                }
            }
            iret[1] = nbKO;
            iret[2] = nbCOb;
            iret[3] = CptConso;
            iret[4] = cpt_interface;

            //par defaut en position 0
            int Gprod = TP[0].indexXML;//acces au produit gateway pour calcul du nb COb
            int MaxCOb_GW = XML.XML_Get_Nb_Objet_Com_Dev(Gprod);
            iret[2] = iret[2] + MaxCOb_GW;

            return iret;
        }

        /////////////////////////////// FICHIER TMP POUR PASSER CERTAINES INFORMATIONS A L'INTERFACE //////////////////
        public static void Add_Histo(string MyText, ListView My_listview)
        {
            // Appends the event as "time;text" to Events_PluGin.tmp in the application's startup
            // folder, then adds the same item to the list view and scrolls to it. The time is the
            // second space-separated token of DateTime.Now in the current culture's default
            // format. Text containing ';' is cut at that character when RAJ_Histo reads the file
            // back.
            string path = Application.StartupPath;
            path += "\\Events_PluGin.tmp";
            char ch13 = Convert.ToChar(13);
            char ch10 = Convert.ToChar(10);
            string CR_LF = Convert.ToString(ch13) + Convert.ToString(ch10);
            
            ListViewItem I = new ListViewItem();
            ListViewItem R = new ListViewItem();
            //ecriture du fichier avec horodatage
            string Myttt =Convert.ToString( System.DateTime.Now);
            string[] Tableau = Myttt.Split(' ');

            I.Name = Tableau[1];
            I.Text = Tableau[1];
            I.SubItems.Add(MyText);

            Myttt = Tableau[1] + ';' + MyText + CR_LF;
            System.IO.File.AppendAllText(path, Myttt);

            //ajout dans la liste directement
            R = My_listview.Items.Add(I);
            My_listview.TopItem = R;
            My_listview.Refresh();
        }

        /// <summary>
        /// Rebuilds the list view from the event file. Each line is split on ';', with the first
        /// part as time and the second as text. ReadAllLines throws FileNotFoundException when the
        /// file does not exist yet, for example before the first Add_Histo call.
        /// </summary>
        public static void RAJ_Histo(ListView My_listview)
        {
            string path = Application.StartupPath;
            path  += "\\Events_PluGin.tmp";
            
            string[] lignes = System.IO.File.ReadAllLines(path);
            int Length = lignes.Length;
            // The list is cleared first, so repeated calls show the file contents once, not
            // appended twice.
            My_listview.Items.Clear();

            for (int i = 0; i < Length; i++)
            {
                //mise a jour de la liste des evenements
                ListViewItem I = new ListViewItem();
                ListViewItem R = new ListViewItem();
                string[] Tableau = lignes[i].Split(';');
                I.Text = Tableau[0];
                I.SubItems.Add(Tableau[1]);

                // Each added item becomes the top item and the view is refreshed per line, so the
                // view ends on the last event in the file.
                R = My_listview.Items.Add(I);
                My_listview.TopItem = R;
                My_listview.Refresh();
            }
        }

        /// <summary>
        /// Returns the embedded resource named "P_" followed by the reference, or the P_Defaut
        /// picture when it is missing. The empty CultureInfo name selects the invariant culture,
        /// and the two true arguments let the resource set be created and fall back to parent
        /// cultures. A null result, a failed cast to Image or a null resource set all lead to
        /// P_Defaut.
        /// </summary>
        public static Image FindImage(string NomFileImage)
        {
            NomFileImage = "P_" + NomFileImage;
            object obj;
            Image myimage;
            System.Resources.ResourceSet rs = PlugIn.Properties.Resources.ResourceManager.GetResourceSet
                            (new System.Globalization.CultureInfo(""), true, true); //force à charger les ressources avec la valeur neutre
            if (rs != null) //test si le ResourceSet est ok
            {
                try
                {
                    obj = rs.GetObject(NomFileImage);
                    myimage = (Image)obj;
                    if (myimage != null)
                    {
                        return myimage;
                    }
                    else
                    {
                        myimage = PlugIn.Properties.Resources.P_Defaut;
                        return myimage;
                    }
                }
                catch
                {
                    myimage = PlugIn.Properties.Resources.P_Defaut;
                    return myimage;
                }
            }
            else
            {
                myimage = PlugIn.Properties.Resources.P_Defaut;
                return myimage;
            }
        }

        /// <summary>
        /// Returns true as soon as a row that is not marked erased, within Get_NbProd_InTab's
        /// range, has the Status_XML bit of value 4 set. This bit is separate from the low two bits
        /// tested elsewhere; for example, Status_XML 6 passes here while its low bits read 2.
        /// </summary>
        public static bool Test_Presence_IR(BuildingProduits[] TP)
        {
            int j = Get_NbProd_InTab(TP);
            for (int i = 0; i < j; i++)
            {
                if (TP[i].Status_Efface == false)
                {
                    if ((TP[i].Status_XML & 4)!=0)
                    {

                        return true;
                    }
                }
            }
            return false;
        }
    }
}
