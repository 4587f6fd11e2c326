/*
 * Turns a device catalogue, held as an XML string resource, into small value structs: products,
 * their KO elements, each KO's mandatory and dependent parameters with their allowed values, and
 * communication objects. The readers keep no state of their own; every call finds calberix again
 * in the shared xDoc and walks down to the node it needs. Indexes are passed from one reader to
 * the next: a product index, then a KO index, then a parameter, value or dependent index, each
 * counted within its parent. Composite readers such as XML_Get_product, XML_Find_KO_By_Code and
 * XML_Get_Num_ParamObl_From_Num_ParamDep call the simpler ones many times, so their cost grows
 * with every product, parameter and value they scan.
 */
namespace PlugIn
{
	/// <summary>
	/// Static readers over one shared catalogue document. Each reader takes the first calberix
	/// element, and its child nodes are the products, addressed by position. Within a product, KO
	/// elements are numbered in document order, ignoring other child nodes. XML_Open_BDD must have
	/// loaded the document first; otherwise Item(0) is null and every reader throws
	/// NullReferenceException.
	/// </summary>
	internal class XML
	{
		/// <summary>
		/// Shared by every reader in the class and filled once by XML_Open_BDD. Its XmlResolver is
		/// null, so references in the document to external resources are not resolved while it
		/// loads. No method here takes a lock around it.
		/// </summary>
		public static System.Xml.XmlDocument xDoc = new System.Xml.XmlDocument() { XmlResolver = null };

        //-----------------------------------------------
        //   déclaration des tableaux de produit.
        //-----------------------------------------------
        public static XML_Produit[] Tab_Produits = new XML_Produit [32];

        /// <summary>
        /// Filled by XML_Get_KO from the Description, KO_Configure, KO_Non_Configure and Aide
        /// attributes of one KO element. XML_Find_KO_By_Code matches on KO_Non_Config.
        /// </summary>
        public struct XML_Key_Obj
        {
            public string description;
            /// <summary>
            /// Parsed with ToUInt16 in XML_Get_KO, so it holds 0 to 65535; XML_Get_Idx_KO_By_Code
            /// parses the same attribute with ToInt16 instead.
            /// </summary>
            public int KO_Config;
            public int KO_Non_Config;
            public string Aide;
        }

        /// <summary>
        /// One parameter element, from either a Params_Obligatoires or a Params_Dependents group.
        /// The readers parse its integer attributes with ToInt16, so each holds -32768 to 32767,
        /// and any other text throws FormatException or OverflowException.
        /// </summary>
        public struct XML_Param
        {
            public string description;
            public string Aide;
            public int Management_Flag;
            /// <summary>
            /// XML_Find_ParamObl_By_Num, XML_Find_DependentParam_By_Num and
            /// XML_Get_DependentParam_by_num match their num argument against this attribute.
            /// </summary>
            public int numero;
            public int Default_Value;
            public int type;
            public int GrpAddrRef; 
            public int FromVersion;
            public int ToVersion;
            /// <summary>
            /// Read from the coef_aff attribute; no attribute named CoefAff is read.
            /// </summary>
            public int CoefAff;
        }
		
        /// <summary>
        /// One child of a Param: a fixed value plus a min and max. The readers parse all three with
        /// ToUInt16, so they range 0 to 65535, and leave them at 0 with an empty description when
        /// the requested position is not found.
        /// </summary>
        public struct XML_Param_Valeur
        {
            public string description;
            public int valeur_fixed;
            public int valeur_min;
            public int valeur_max;
        }

		/// <summary>
		/// Summary of one product, built by XML_Get_product from attributes of the product element
		/// and from counts and texts of its child elements.
		/// </summary>
		public struct XML_Produit
		{
			public string description;
			public string type_media;
			public long ID_produit;
			public int nb_channel;
			public int device_model;
			public int nb_Ref_Calberix;		
            public int nb_Ref_BT;
            public string Ver_Soft;
            public string image;
            public string reference;
            public int Conso;
            /// <summary>
            /// XML_Find_StatusXML_By_device_model keeps only the two low bits of this value.
            /// </summary>
            public ushort Status;
        }
		/// <summary>
		/// Must run before any other method here, since every reader starts from the calberix
		/// element of xDoc.
		/// </summary>
		public static void XML_Open_BDD()
		{
            // The catalogue text comes from the assembly's string resources, not from a file on
            // disk.
            string BDD_Contenu = Properties.Resources.Devices_SCS;
			// The load only happens while BaseURI is empty. LoadXml throws XmlException if the
			// resource text is not well-formed XML.
			if (xDoc.BaseURI == "")
                xDoc.LoadXml(BDD_Contenu);   // Le chargement du Filebase X m`l est lancé.
		}

		/// <summary>
		/// Builds the summary of the product at position index among calberix's child nodes. An
		/// index outside 0 to count-1 yields a null node and NullReferenceException on the first
		/// attribute read.
		/// </summary>
		public static XML_Produit XML_Get_product(int index)
		{
			XML_Produit val;
			val = default(XML_Produit);
			// Each of the five helpers called below repeats this lookup and rescans the product's
			// children, so one summary costs six lookups of calberix.
			System.Xml.XmlNode calberix_node = xDoc.GetElementsByTagName("calberix").Item(0);
			System.Xml.XmlNode produit_node = calberix_node.ChildNodes.Item(index);
			// Every attribute read here must exist: GetNamedItem returns null for a missing one
			// and .Value then throws NullReferenceException. A child of calberix that is not an
			// element, such as a comment, has null Attributes and fails the same way.
			val.description = produit_node.Attributes.GetNamedItem("Description").Value;
			// ToInt16 accepts only decimal text from -32768 to 32767; anything else throws
			// FormatException or OverflowException.
			val.device_model = System.Convert.ToInt16(produit_node.Attributes.GetNamedItem("Device_model").Value);
			val.nb_channel = System.Convert.ToInt16(produit_node.Attributes.GetNamedItem("Nombre_channel").Value);	
            // Status is parsed as UInt16, so the attribute must hold 0 to 65535.
            val.Status =System.Convert.ToUInt16(produit_node.Attributes.GetNamedItem("Status").Value);
            val.type_media = produit_node.Attributes.GetNamedItem("type_media").Value;
            // These come from child elements; when the children are absent the helpers fall back
            // to 0, "0" or "None" instead of throwing.
            val.nb_Ref_Calberix = XML_Get_NombreRefCalberix(index);
            val.nb_Ref_BT = XML_Get_NombreRefBT(index);
            val.Ver_Soft = XML_Get_VersionSoft_ByIndex(index);
            val.image = XML_Get_Image_ByIndex(index);
            val.Conso = XML_Get_Consomation(index);
            return val;
		}

        /// <summary>
        /// Returns the Value attribute of the product's Consomation child, parsed as Int16. The
        /// loop never stops early, so with several such children the last one wins; with none the
        /// result is 0.
        /// </summary>
        public static int XML_Get_Consomation(int index_Produit)
        {
            System.Xml.XmlNode calberix_node = xDoc.GetElementsByTagName("calberix").Item(0);
            System.Xml.XmlNodeList noeuds_produit;
            noeuds_produit = calberix_node.ChildNodes.Item(index_Produit).ChildNodes;
            int valeur = 0;
            foreach (System.Xml.XmlNode node in noeuds_produit)
            {
                if (node.Name == "Consomation")
                {
                    // The attribute must fit -32768 to 32767, though the result is stored as int.
                    valeur = System.Convert.ToInt16(node.Attributes.GetNamedItem("Value").Value);
                }
            }
            return valeur;
        }

        /// <summary>
        /// Same scan as XML_Get_Consomation, for an Objet_Com_Dev child: the last match wins and 0
        /// means none was found.
        /// </summary>
        public static int XML_Get_Nb_Objet_Com_Dev(int index_Produit)
        {
            System.Xml.XmlNode calberix_node = xDoc.GetElementsByTagName("calberix").Item(0);
            System.Xml.XmlNodeList noeuds_produit;
            noeuds_produit = calberix_node.ChildNodes.Item(index_Produit).ChildNodes;
            int valeur = 0;
            foreach (System.Xml.XmlNode node in noeuds_produit)
            {
                if (node.Name == "Objet_Com_Dev")
                {
                    valeur = System.Convert.ToInt16(node.Attributes.GetNamedItem("Value").Value);
                }
            }
            return valeur;
        }

		/// <summary>
		/// Callers loop product indexes from 0 to this count minus one, as
		/// XML_Find_Product_By_DeviceModel and XML_Find_KO_By_Code do.
		/// </summary>
		public static int XML_Get_nombre_produit()
		{
			System.Xml.XmlNode calberix_node = xDoc.GetElementsByTagName("calberix").Item(0);
			// Counts every child node of calberix, not only elements. Product indexes throughout
			// this class are formed the same way.
			return calberix_node.ChildNodes.Count;
		}

		/// <summary>
		/// Linear search for the first product whose Device_model equals Device_Model; returns its
		/// index or -1. Each step calls XML_Get_product, which parses every summary attribute and
		/// runs five child scans, so a bad attribute on any product before the match makes the
		/// whole search throw.
		/// </summary>
		public static int XML_Find_Product_By_DeviceModel(int Device_Model)
		{
			int i = 0;
			int Nombre_de_produit;
			int result = -1;
			XML_Produit val;
			val = default(XML_Produit);
			Nombre_de_produit = XML_Get_nombre_produit();
			for (i = 0; i < Nombre_de_produit; i++)
			{
				val = XML_Get_product(i);
				if (val.device_model == Device_Model)
				{
					result = i;
					// break keeps the first match; later products with the same model are never
					// examined.
					break;
				}
			}
			return result;
		}

        /// <summary>
        /// Returns the two low bits of the matching product's Status, 0 to 3, or 0x40 when no
        /// product has that model. Example: Status 6 is binary 110, and 6 &amp; 3 gives 2.
        /// </summary>
        public static int XML_Find_StatusXML_By_device_model(int Device_Model)
        {
            int retval;
            int j = 0;
            int Nombre_de_produit;
            int index_trouve = -1;
            XML_Produit val;
            val = default(XML_Produit);
            Nombre_de_produit = XML_Get_nombre_produit();
            for (j = 0; j < Nombre_de_produit; j++)
            {
                val = XML_Get_product(j);
                if (val.device_model == Device_Model)
                {
                    index_trouve = j;
                    break;
                }
            }
            if (index_trouve == -1)
            {
                // 0x40 lies outside 0 to 3, so a caller can tell the not-found result apart from
                // every masked status.
                retval = 0x40;
            }
            else
            {
                 // j still holds the matching index because the loop left through break, so this
                 // reads the same product as index_trouve.
                 val = XML_Get_product(j);
                // Masking with 3 drops every higher bit: Status 13, binary 1101, gives 1.
                retval = (val.Status & 3);
            }
            return retval;
        }

        /// <summary>
        /// Counts only children named KO; this count bounds the KO indexes passed to XML_Get_KO and
        /// the other KO readers.
        /// </summary>
        public static int XML_Get_nombre_KO(int index_produit)
        {
            System.Xml.XmlNode calberix_node = xDoc.GetElementsByTagName("calberix").Item(0);
            System.Xml.XmlNodeList noeuds_produit;
            noeuds_produit = calberix_node.ChildNodes.Item(index_produit).ChildNodes;
            int compteur = 0;
            foreach (System.Xml.XmlNode node in noeuds_produit)
            {
                if (node.Name == "KO")
                {
                    compteur++;
                }
            }
            return compteur;
        }

        /// <summary>
        /// Returns the position of the first KO whose KO_Configure equals Code_KO, counting only KO
        /// elements, or -1 when none matches. Example: KO_Configure values 5, 9 and 12 with Code_KO
        /// 9 give 1.
        /// </summary>
        public static int XML_Get_Idx_KO_By_Code(int Code_KO, int index_produit)
        {
            System.Xml.XmlNode calberix_node = xDoc.GetElementsByTagName("calberix").Item(0);
            System.Xml.XmlNodeList noeuds_produit;
            noeuds_produit = calberix_node.ChildNodes.Item(index_produit).ChildNodes;
            int compteur = 0;
            foreach (System.Xml.XmlNode node in noeuds_produit)
            {
                if (node.Name == "KO")
                {
                    // KO_Configure is parsed as Int16 here, so a value above 32767 throws
                    // OverflowException on this path though XML_Get_KO, which uses UInt16, reads
                    // it.
                    if (System.Convert.ToInt16(node.Attributes.GetNamedItem("KO_Configure").Value) == Code_KO)
                    {
                        return compteur;
                    }
                    else
                    {
                        // Only non-matching KO elements advance compteur, so at a match it equals
                        // the number of KO elements before this one.
                        compteur++;
                    }
                }
            }
            return -1;
        }

        //-----------------------------------------------
        //   fonctions de lecture des d&19#233;tails relatif &19#224;
        //   l`objet KO
        //-----------------------------------------------
        public static int XML_Get_nombre_ParamObligatoire(int index_Produit, int index_KO)
        {
            // Returns the child count of the first Params_Obligatoires of the index_KO-th KO, or
            // -1 when that KO or that group is absent; an empty group gives 0. A caller looping i
            // < result runs zero times on -1.
            System.Xml.XmlNode calberix_node = xDoc.GetElementsByTagName("calberix").Item(0);
            System.Xml.XmlNodeList noeuds_produit;
            noeuds_produit = calberix_node.ChildNodes.Item(index_Produit).ChildNodes;
            int compteur = 0;
            int val_retour = -1;
            foreach (System.Xml.XmlNode node in noeuds_produit)
            {
                if (node.Name == "KO")
                {
                    if (compteur == index_KO)
                    {
                        foreach (System.Xml.XmlNode node2 in node.ChildNodes)
                        {
                            if (node2.Name == "Params_Obligatoires")
                            {
                                // Counts every child node of the group, not only Param elements.
                                val_retour = node2.ChildNodes.Count;
                                break;
                            }
                        }
                        // Stops at the selected KO whether or not it held the group, so later KO
                        // elements are not searched.
                        break;
                    }
                    else
                    {
                        compteur++;
                    }
                }
            }
            return val_retour;
        }

        /// <summary>
        /// Same as XML_Get_nombre_ParamObligatoire for the first Params_Dependents group: its child
        /// count, 0 when empty, or -1 when the KO or the group is absent.
        /// </summary>
        public static int XML_Get_nombre_ParamDep(int index_Produit, int index_KO)
        {
            System.Xml.XmlNode calberix_node = xDoc.GetElementsByTagName("calberix").Item(0);
            System.Xml.XmlNodeList noeuds_produit;
            noeuds_produit = calberix_node.ChildNodes.Item(index_Produit).ChildNodes;
            int compteur = 0;
            int val_retour = -1;
            foreach (System.Xml.XmlNode node in noeuds_produit)
            {
                if (node.Name == "KO")
                {
                    if (compteur == index_KO)
                    {
                        foreach (System.Xml.XmlNode node2 in node.ChildNodes)
                        {
                            if (node2.Name == "Params_Dependents")
                            {
                                val_retour = node2.ChildNodes.Count;
                                break;
                            }
                        }
                        break;
                    }
                    else
                    {
                        compteur ++;
                    }
                }
            }
            return val_retour;
        }

        /// <summary>
        /// Reads the index_Param-th child of the first Params_Obligatoires group of the selected
        /// KO. When any index is out of range the struct stays at default, with null strings and
        /// zero numbers.
        /// </summary>
        public static XML_Param XML_Get_Param_Obligatoire(int index_Produit, int index_KO, int index_Param)
        {
            XML_Param val;
            val = default(XML_Param);
            System.Xml.XmlNode calberix_node = xDoc.GetElementsByTagName("calberix").Item(0);
            System.Xml.XmlNodeList noeuds_produit;
            noeuds_produit = calberix_node.ChildNodes.Item(index_Produit).ChildNodes;
            int compteur_KO = 0;
            int compteur_Param = 0;
            foreach (System.Xml.XmlNode node in noeuds_produit)
            {
                if (node.Name == "KO")
                {
                    if (compteur_KO == index_KO)
                    {
                        foreach (System.Xml.XmlNode node2 in node.ChildNodes)
                        {
                            if (node2.Name == "Params_Obligatoires")
                            {
                                foreach (System.Xml.XmlNode node3 in node2.ChildNodes)
                                {
                                    // compteur_Param counts every child, as
                                    // XML_Get_nombre_ParamObligatoire does; the value readers
                                    // further down count only Param elements, and the two
                                    // numberings agree while the group holds nothing else.
                                    if (compteur_Param == index_Param)
                                    {
                                        // All ten attributes must be present: a missing one makes
                                        // GetNamedItem return null and .Value throw
                                        // NullReferenceException.
                                        val.Aide = node3.Attributes.GetNamedItem("Aide").Value;
                                        val.Management_Flag = System.Convert.ToInt16(node3.Attributes.GetNamedItem("Management_Flag").Value);
                                        val.numero = System.Convert.ToInt16(node3.Attributes.GetNamedItem("numero").Value);
                                        val.Default_Value = System.Convert.ToInt16(node3.Attributes.GetNamedItem("Default_Value").Value);
                                        val.description = node3.Attributes.GetNamedItem("Description").Value;
                                        val.type = System.Convert.ToInt16(node3.Attributes.GetNamedItem("type").Value);
                                        val.GrpAddrRef = System.Convert.ToInt16(node3.Attributes.GetNamedItem("GrpAddrRef").Value);
                                        val.FromVersion = System.Convert.ToInt16(node3.Attributes.GetNamedItem("FromVersion").Value);
                                        val.ToVersion = System.Convert.ToInt16(node3.Attributes.GetNamedItem("ToVersion").Value);
                                        val.CoefAff = System.Convert.ToInt16(node3.Attributes.GetNamedItem("coef_aff").Value);
                                        break;
                                    }
                                    else
                                    {
                                        compteur_Param++;

                                    }
                                }
                                // Only the first Params_Obligatoires group is read; this break and
                                // the one after it end the scan once the selected KO has been
                                // visited.
                                break;
                            }
                        }
                        break;
                    }
                    else
                    {
                        compteur_KO ++;
                    }
                }
            }
            return val;
        }

        /// <summary>
        /// Mirror of XML_Get_Param_Obligatoire over the first Params_Dependents group: the same
        /// counting of every child, the same ten attributes and the same defaults when not found.
        /// </summary>
        public static XML_Param XML_Get_Param_Dependant(int index_Produit, int index_KO, int index_Param)
        {
            XML_Param val;
            val = default(XML_Param);
            System.Xml.XmlNode calberix_node = xDoc.GetElementsByTagName("calberix").Item(0);
            System.Xml.XmlNodeList noeuds_produit;
            noeuds_produit = calberix_node.ChildNodes.Item(index_Produit).ChildNodes;
            int compteur_KO = 0;
            int compteur_Param = 0;
            foreach (System.Xml.XmlNode node in noeuds_produit)
            {
                if (node.Name == "KO")
                {
                    if (compteur_KO == index_KO)
                    {
                        foreach (System.Xml.XmlNode node2 in node.ChildNodes)
                        {
                            if (node2.Name == "Params_Dependents")
                            {
                                foreach (System.Xml.XmlNode node3 in node2.ChildNodes)
                                {
                                    if (compteur_Param == index_Param)
                                    {
                                        val.Aide = node3.Attributes.GetNamedItem("Aide").Value;
                                        val.Management_Flag = System.Convert.ToInt16(node3.Attributes.GetNamedItem("Management_Flag").Value);
                                        val.numero = System.Convert.ToInt16(node3.Attributes.GetNamedItem("numero").Value);
                                        val.Default_Value = System.Convert.ToInt16(node3.Attributes.GetNamedItem("Default_Value").Value);
                                        val.description = node3.Attributes.GetNamedItem("Description").Value;
                                        val.type = System.Convert.ToInt16(node3.Attributes.GetNamedItem("type").Value);
                                        val.GrpAddrRef = System.Convert.ToInt16(node3.Attributes.GetNamedItem("GrpAddrRef").Value);
                                        val.FromVersion = System.Convert.ToInt16(node3.Attributes.GetNamedItem("FromVersion").Value);
                                        val.ToVersion = System.Convert.ToInt16(node3.Attributes.GetNamedItem("ToVersion").Value);
                                        val.CoefAff = System.Convert.ToInt16(node3.Attributes.GetNamedItem("coef_aff").Value);
                                        break;
                                    }
                                    else
                                    {
                                        compteur_Param++;

                                    }
                                }
                                break;
                            }
                        }
                        break;
                    }
                    else
                    {
                        compteur_KO++;
                    }
                }
            }
            return val;
        }

        /// <summary>
        /// Finds the index_Param-th Param of the selected KO's Params_Obligatoires, then its first
        /// valeur whose valeur_fixed equals value, and returns how many child nodes that valeur's
        /// Dependents_Params holds. Returns 0 when any step finds nothing.
        /// </summary>
        public static int XML_Get_nombre_DependentParam_for_1_value(int index_Produit, int index_KO, int index_Param, int value)
        {
            int i = 0;
            int j = 0;
            int k = 0;
            int m = 0;
            // Products are walked sibling by sibling with i as their position, in the same order
            // as the ChildNodes.Item indexing used by the other readers.
            for (System.Xml.XmlNode localXmlNode = xDoc.GetElementsByTagName("calberix").Item(0).FirstChild;
                !(null == localXmlNode); localXmlNode = localXmlNode.NextSibling)
            {
                if (i == index_Produit)
                {
                    for (System.Xml.XmlNode localXmlNode1 = localXmlNode.FirstChild;
                        !(null == localXmlNode1); localXmlNode1 = localXmlNode1.NextSibling)
                    {
                        if (localXmlNode1.Name == "KO")
                        {
                            if (j == index_KO)
                            {
                                for (System.Xml.XmlNode localXmlNode2 = localXmlNode1.FirstChild;
                                    !(null == localXmlNode2); localXmlNode2 = localXmlNode2.NextSibling)
                                {
                                    if (localXmlNode2.Name == "Params_Obligatoires")
                                    {
                                        for (System.Xml.XmlNode localXmlNode3 = localXmlNode2.FirstChild;
                                            !(null == localXmlNode3); localXmlNode3 = localXmlNode3.NextSibling)
                                        {
                                            if (localXmlNode3.Name == "Param")
                                            {
                                                // k advances after the selected Param as well, so
                                                // once it has been passed no later Param can match.
                                                if (k == index_Param)
                                                {
                                                    for (System.Xml.XmlNode localXmlNode4 = localXmlNode3.FirstChild;
                                                        !(null == localXmlNode4); localXmlNode4 = localXmlNode4.NextSibling)
                                                    {
                                                        if (localXmlNode4.Name == "valeur")
                                                        {
                                                            // valeur_fixed is parsed as UInt16, as the value
                                                            // readers do, so values 0 to 65535 are compared.
                                                            if (System.Convert.ToUInt16(localXmlNode4.Attributes.GetNamedItem("valeur_fixed").Value) == value)
                                                            {
                                                                // A matching valeur without a Dependents_Params
                                                                // child does not return; the scan moves on to the
                                                                // next valeur and tests its valeur_fixed in turn.
                                                                for (System.Xml.XmlNode localXmlNode5 = localXmlNode4.FirstChild;
                                                                    !(null == localXmlNode5); localXmlNode5 = localXmlNode5.NextSibling)
                                                                {
                                                                    if(localXmlNode5.Name == "Dependents_Params")
                                                                    {
                                                                        for (System.Xml.XmlNode localXmlNode6 = localXmlNode5.FirstChild;
                                                                            !(null == localXmlNode6); localXmlNode6 = localXmlNode6.NextSibling)
                                                                        {
                                                                            // Every child node of Dependents_Params is counted,
                                                                            // whatever its name.
                                                                            m++;
                                                                        }
                                                                        return m;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                k++;
                                            }
                                        }
                                    }
                                }
                            }
                            // j only advances inside the chosen product, so index_KO is a position
                            // among that product's KO elements, as in XML_Get_KO.
                            j++;
                        }
                    }
                }
                // The product loop has no break; once i passes index_Produit no branch is entered
                // again, and the remaining siblings are only stepped over.
                i++;
            }
            return 0;
        }

        /// <summary>
        /// Returns the 0-based position, among the valeur children of the selected mandatory Param,
        /// of the first one whose valeur_fixed equals value. Example: valeur_fixed 0, 10 and 20
        /// with value 20 give 2.
        /// </summary>
        public static int XML_Get_IndexValue_By_ParamOblValue(int index_Produit, int index_KO, int index_Param, int value)
        {
            int i = 0;
            int j = 0;
            int k = 0;
            int l = 0;
            for (System.Xml.XmlNode localXmlNode = xDoc.GetElementsByTagName("calberix").Item(0).FirstChild;
                !(null == localXmlNode); localXmlNode = localXmlNode.NextSibling)
            {
                if (i == index_Produit)
                {
                    for (System.Xml.XmlNode localXmlNode1 = localXmlNode.FirstChild;
                        !(null == localXmlNode1); localXmlNode1 = localXmlNode1.NextSibling)
                    {
                        if (localXmlNode1.Name == "KO")
                        {
                            if (j == index_KO)
                            {
                                for (System.Xml.XmlNode localXmlNode2 = localXmlNode1.FirstChild;
                                    !(null == localXmlNode2); localXmlNode2 = localXmlNode2.NextSibling)
                                {
                                    if (localXmlNode2.Name == "Params_Obligatoires")
                                    {
                                        for (System.Xml.XmlNode localXmlNode3 = localXmlNode2.FirstChild;
                                            !(null == localXmlNode3); localXmlNode3 = localXmlNode3.NextSibling)
                                        {
                                            if (localXmlNode3.Name == "Param")
                                            {
                                                if (k == index_Param)
                                                {
                                                    for (System.Xml.XmlNode localXmlNode4 = localXmlNode3.FirstChild;
                                                        !(null == localXmlNode4); localXmlNode4 = localXmlNode4.NextSibling)
                                                    {
                                                        if (localXmlNode4.Name == "valeur")
                                                        {
                                                            if (System.Convert.ToUInt16(localXmlNode4.Attributes.GetNamedItem("valeur_fixed").Value) == value)
                                                            {
                                                                return l;
                                                            }
                                                            // l counts only valeur elements, so other children
                                                            // of the Param do not shift the positions returned.
                                                            l++;
                                                        }
                                                    }
                                                }
                                                k++;
                                            }
                                        }
                                    }
                                }
                            }
                            j++;
                        }
                    }
                }
                i++;
            }
            // Reached when no valeur matches or an index is out of range; the result is then 0,
            // the same as a match at the first position.
            return 0;
        }

        /// <summary>
        /// Returns the num attribute of the index_DependentParam-th child of Dependents_Params
        /// under the index_value-th valeur of the selected mandatory Param, or -1 when any index is
        /// out of range. Param and valeur positions count only elements with those names.
        /// </summary>
        public static int XML_Get_DependentParam_by_index(int index_Produit, int index_KO,int index_Param, int index_value, int index_DependentParam)
        {
            int i = 0;
            int j = 0;
            int k = 0;
            int l = 0;
            int m = 0;
            for (System.Xml.XmlNode localXmlNode = xDoc.GetElementsByTagName("calberix").Item(0).FirstChild;
                !(null == localXmlNode); localXmlNode = localXmlNode.NextSibling)
            {
                if (i == index_Produit)
                {
                    for (System.Xml.XmlNode localXmlNode1 = localXmlNode.FirstChild;
                        !(null == localXmlNode1); localXmlNode1 = localXmlNode1.NextSibling)
                    {
                        if (localXmlNode1.Name == "KO")
                        {
                            if (j == index_KO)
                            {
                                for (System.Xml.XmlNode localXmlNode2 = localXmlNode1.FirstChild;
                                    !(null == localXmlNode2); localXmlNode2 = localXmlNode2.NextSibling)
                                {
                                    if (localXmlNode2.Name == "Params_Obligatoires")
                                    {
                                        for (System.Xml.XmlNode localXmlNode3 = localXmlNode2.FirstChild;
                                            !(null == localXmlNode3); localXmlNode3 = localXmlNode3.NextSibling)
                                        {
                                            if (localXmlNode3.Name == "Param")
                                            {
                                                if (k == index_Param)
                                                {
                                                    for (System.Xml.XmlNode localXmlNode4 = localXmlNode3.FirstChild;
                                                        !(null == localXmlNode4); localXmlNode4 = localXmlNode4.NextSibling)
                                                    {
                                                        if (localXmlNode4.Name == "valeur")
                                                        {
                                                            if (l == index_value)
                                                            {
                                                                for (System.Xml.XmlNode localXmlNode5 = localXmlNode4.FirstChild;
                                                                    !(null == localXmlNode5); localXmlNode5 = localXmlNode5.NextSibling)
                                                                {
                                                                    // m is not reset between Dependents_Params groups of
                                                                    // one valeur, so index_DependentParam runs on across
                                                                    // them.
                                                                    if(localXmlNode5.Name == "Dependents_Params")
                                                                    {
                                                                        for (System.Xml.XmlNode localXmlNode6 = localXmlNode5.FirstChild;
                                                                            !(null == localXmlNode6); localXmlNode6 = localXmlNode6.NextSibling)
                                                                        {
                                                                            if (m == index_DependentParam)
                                                                            {
                                                                                // num is parsed as Int16; a child without a num
                                                                                // attribute throws NullReferenceException.
                                                                                return System.Convert.ToInt16(localXmlNode6.Attributes.GetNamedItem("num").Value);
                                                                            }
                                                                            m++;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            // l advances after the selected valeur too, so no
                                                            // later valeur can match index_value.
                                                            l++;
                                                        }
                                                    }
                                                }
                                                k++;
                                            }
                                        }
                                    }
                                }
                            }
                            j++;
                        }
                    }
                }
                i ++;
            }
            return -1;
        }

        /// <summary>
        /// Returns the dependent parameter of the selected KO whose numero equals
        /// num_dependentParam. When none matches, description and Aide are empty, numero and
        /// Default_Value are -1 and the other fields 0, so a caller can test numero against -1.
        /// </summary>
        public static XML_Param XML_Get_DependentParam_by_num(int index_Produit, int index_KO, int num_dependentParam)
        {
            XML_Param val;
            val = default(XML_Param);
            int i = 0;
            int j = 0;
            val.description = "";
            val.Aide = "";
            val.Management_Flag = 0;
            val.numero = -1;
            val.Default_Value = -1;

            for (System.Xml.XmlNode localXmlNode = xDoc.GetElementsByTagName("calberix").Item(0).FirstChild;
                !(null == localXmlNode); localXmlNode = localXmlNode.NextSibling)
            {
                if (i == index_Produit)
                {
                    for (System.Xml.XmlNode localXmlNode1 = localXmlNode.FirstChild;
                        !(null == localXmlNode1); localXmlNode1 = localXmlNode1.NextSibling)
                    {
                        if (localXmlNode1.Name == "KO")
                        {
                            if (j == index_KO)
                            {
                                for (System.Xml.XmlNode localXmlNode2 = localXmlNode1.FirstChild;
                                    !(null == localXmlNode2); localXmlNode2 = localXmlNode2.NextSibling)
                                {
                                    if (localXmlNode2.Name == "Params_Dependents")
                                    {
                                        for (System.Xml.XmlNode localXmlNode3 = localXmlNode2.FirstChild;
                                            !(null == localXmlNode3); localXmlNode3 = localXmlNode3.NextSibling)
                                        {
                                            // Every child of Params_Dependents is tested with no
                                            // check on its name, so each must carry a numero
                                            // attribute within Int16 range.
                                            if (System.Convert.ToInt16(localXmlNode3.Attributes.GetNamedItem("numero").Value) == num_dependentParam)
                                            {
                                                val.description = localXmlNode3.Attributes.GetNamedItem("Description").Value;
                                                val.Aide = localXmlNode3.Attributes.GetNamedItem("Aide").Value;
                                                val.numero = num_dependentParam;
                                                val.Management_Flag = System.Convert.ToInt16(localXmlNode3.Attributes.GetNamedItem("Management_Flag").Value);
                                                val.Default_Value = System.Convert.ToInt16(localXmlNode3.Attributes.GetNamedItem("Default_Value").Value);
                                                val.type = System.Convert.ToInt16(localXmlNode3.Attributes.GetNamedItem("type").Value);
                                                val.GrpAddrRef = System.Convert.ToInt16(localXmlNode3.Attributes.GetNamedItem("GrpAddrRef").Value);
                                                val.FromVersion = System.Convert.ToInt16(localXmlNode3.Attributes.GetNamedItem("FromVersion").Value);
                                                val.ToVersion = System.Convert.ToInt16(localXmlNode3.Attributes.GetNamedItem("ToVersion").Value);
                                                // This break only leaves the scan of this group; the
                                                // loops around it keep running, and with i and j
                                                // past the chosen indexes only a later
                                                // Params_Dependents group of the same KO could
                                                // replace the result.
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            j++;
                        }
                    }
                }
                i ++;
            }
            return val;
        }
		//-----------------------------------------------
        //   fonctions de recherche d`un objet KO &19#224;
        //   partir d`un code non configur&19#233;
        //-----------------------------------------------
		public static int XML_Find_KO_By_Code(int Code_KO, int index_Product_xml)
		{
			// Returns the position of the first KO of product index_Product_xml whose
			// KO_Non_Configure equals Code_KO. When no KO matches, or the product index is out of
			// range, the result is 0, the same value as a match on the first KO.
			int i = 0;
			int nombre_produit;
			int nombre_KO;
			int result = 0;
			XML_Produit Product;
			Product = default(XML_Produit);
			XML_Key_Obj myKO;
			myKO = default(XML_Key_Obj);
			nombre_produit = XML_Get_nombre_produit();
			for (i = 0; i < nombre_produit; i++)
			{
				// XML_Get_product runs for every product up to the chosen one, so bad attributes
				// on an earlier product make this throw even though only the index is compared.
				Product = XML_Get_product(i);
				if (index_Product_xml == i)
				{
					nombre_KO = XML_Get_nombre_KO(index_Product_xml);
					for (int index_KO = 0; index_KO < nombre_KO; index_KO++)
					{
						// XML_Get_KO takes the KO index first and the product index second, the
						// reverse of most readers here.
						myKO = XML_Get_KO(index_KO, index_Product_xml);
						// Matching is on KO_Non_Config, whereas XML_Get_Idx_KO_By_Code matches
						// KO_Configure.
						if (myKO.KO_Non_Config == Code_KO)
						{
							result = index_KO;
							break;
						}
					}
					break;
				}
			}
			return result;
		}

         /// <summary>
         /// Returns the 0-based position of the first child of the selected KO's Params_Dependents
         /// whose numero equals num, or -1. Positions count every child and k runs on across
         /// groups, so with one Params_Dependents group the result can be passed to
         /// XML_Get_Param_Dependant as index_Param.
         /// </summary>
         public static int XML_Find_DependentParam_By_Num(int index_Produit, int index_KO, int num)
        {
            int i = 0;
            int j = 0;
            int k = 0;

            for (System.Xml.XmlNode localXmlNode = xDoc.GetElementsByTagName("calberix").Item(0).FirstChild;
                !(null == localXmlNode); localXmlNode = localXmlNode.NextSibling)
            {
                if (i == index_Produit)
                {
                    for (System.Xml.XmlNode localXmlNode1 = localXmlNode.FirstChild;
                        !(null == localXmlNode1); localXmlNode1 = localXmlNode1.NextSibling)
                    {
                        if (localXmlNode1.Name == "KO")
                        {
                            if (j == index_KO)
                            {
                                for (System.Xml.XmlNode localXmlNode2 = localXmlNode1.FirstChild;
                                    !(null == localXmlNode2); localXmlNode2 = localXmlNode2.NextSibling)
                                {
                                    if (localXmlNode2.Name == "Params_Dependents")
                                    {
                                        for (System.Xml.XmlNode localXmlNode3 = localXmlNode2.FirstChild;
                                            !(null == localXmlNode3); localXmlNode3 = localXmlNode3.NextSibling)
                                        {
                                            // numero is parsed as UInt16 here, so a negative
                                            // numero in the catalogue throws OverflowException and
                                            // a negative num never matches.
                                            if (System.Convert.ToUInt16(localXmlNode3.Attributes.GetNamedItem("numero").Value) == num)
                                            {
                                                // The post-increment does not change the value
                                                // returned: the caller gets k as it stood at the
                                                // match.
                                                return k++;
                                            }
                                            k++;
                                        }
                                    }
                                }
                            }
                            j++;
                        }
                    }
                }
                i ++;
            }
            return -1;
        }

        /// <summary>
        /// Same search as XML_Find_DependentParam_By_Num over Params_Obligatoires: the position,
        /// counting every child, of the first numero equal to num, or -1. With one group it fits
        /// XML_Get_Param_Obligatoire's index_Param.
        /// </summary>
        public static int XML_Find_ParamObl_By_Num(int index_Produit, int index_KO, int num)
        {
            int i = 0;
            int j = 0;
            int k = 0;

            for (System.Xml.XmlNode localXmlNode = xDoc.GetElementsByTagName("calberix").Item(0).FirstChild;
                !(null == localXmlNode); localXmlNode = localXmlNode.NextSibling)
            {
                if (i == index_Produit)
                {
                    for (System.Xml.XmlNode localXmlNode1 = localXmlNode.FirstChild;
                        !(null == localXmlNode1); localXmlNode1 = localXmlNode1.NextSibling)
                    {
                        if (localXmlNode1.Name == "KO")
                        {
                            if (j == index_KO)
                            {
                                for (System.Xml.XmlNode localXmlNode2 = localXmlNode1.FirstChild;
                                    !(null == localXmlNode2); localXmlNode2 = localXmlNode2.NextSibling)
                                {
                                    if (localXmlNode2.Name == "Params_Obligatoires")
                                    {
                                        for (System.Xml.XmlNode localXmlNode3 = localXmlNode2.FirstChild;
                                            !(null == localXmlNode3); localXmlNode3 = localXmlNode3.NextSibling)
                                        {
                                            if (System.Convert.ToUInt16(localXmlNode3.Attributes.GetNamedItem("numero").Value) == num)
                                            {
                                                return k++;
                                            }
                                            k++;
                                        }
                                    }
                                }
                            }
                            j++;
                        }
                    }
                }
                i ++;
            }
            return -1;
        }

        /// <summary>
        /// Reads the index-th KO element, counting KO elements only, of product pProd. Out of
        /// range, description is empty, both codes are 0 and Aide is null.
        /// </summary>
        public static XML_Key_Obj XML_Get_KO(int index, int pProd)
        {
            XML_Key_Obj val;
            val = default(XML_Key_Obj);
            int i = 0;
            int j = 0;
            val.description = "";
            val.KO_Config = 0;
            for (System.Xml.XmlNode localXmlNode = xDoc.GetElementsByTagName("calberix").Item(0).FirstChild;
                !(null == localXmlNode); localXmlNode = localXmlNode.NextSibling)
            {
                if (i == pProd)
                {
                    for (System.Xml.XmlNode localXmlNode1 = localXmlNode.FirstChild;
                        !(null == localXmlNode1); localXmlNode1 = localXmlNode1.NextSibling)
                    {
                        if (localXmlNode1.Name == "KO")
                        {
                            if (j == index)
                            {
                                val.description = localXmlNode1.Attributes.GetNamedItem("Description").Value;
                                // Both codes are parsed with ToUInt16, so they hold 0 to 65535 and
                                // a negative attribute throws OverflowException.
                                val.KO_Config = System.Convert.ToUInt16(localXmlNode1.Attributes.GetNamedItem("KO_Configure").Value);
                                val.KO_Non_Config = System.Convert.ToUInt16(localXmlNode1.Attributes.GetNamedItem("KO_Non_Configure").Value);
                                val.Aide = localXmlNode1.Attributes.GetNamedItem("Aide").Value;
                                break;
                            }
                            j++;
                        }
                    }
                    // Stops after the chosen product whether or not the KO was found.
                    break;
                }
                i ++;
            }
            return val;
        }

        /// <summary>
        /// Returns the number of child nodes of the index_Param-th Param in Params_Obligatoires, or
        /// 0 when not found. Every child counts here, while XML_Get_IndexValue_By_ParamOblValue and
        /// XML_Get_DependentParam_by_index number only valeur elements; the two agree when the
        /// Param holds only valeur elements.
        /// </summary>
        public static int XML_Get_nombre_Value_ParamOblig(int index_Produit, int index_KO, int index_Param)
        {
            int i = 0;
            int j = 0;
            int k = 0;
            int l = 0;
            for (System.Xml.XmlNode localXmlNode = xDoc.GetElementsByTagName("calberix").Item(0).FirstChild;
                !(null == localXmlNode); localXmlNode = localXmlNode.NextSibling)
            {
                if (i == index_Produit)
                {
                    for (System.Xml.XmlNode localXmlNode1 = localXmlNode.FirstChild;
                        !(null == localXmlNode1); localXmlNode1 = localXmlNode1.NextSibling)
                    {
                        if (localXmlNode1.Name == "KO")
                        {
                            if (j == index_KO)
                            {
                                for (System.Xml.XmlNode localXmlNode2 = localXmlNode1.FirstChild;
                                    !(null == localXmlNode2); localXmlNode2 = localXmlNode2.NextSibling)
                                {
                                    if (localXmlNode2.Name == "Params_Obligatoires")
                                    {
                                        for (System.Xml.XmlNode localXmlNode3 = localXmlNode2.FirstChild;
                                            !(null == localXmlNode3); localXmlNode3 = localXmlNode3.NextSibling)
                                        {
                                            if (localXmlNode3.Name == "Param")
                                            {
                                                if (k == index_Param)
                                                {
                                                    for (System.Xml.XmlNode localXmlNode4 = localXmlNode3.FirstChild;
                                                        !(null == localXmlNode4); localXmlNode4 = localXmlNode4.NextSibling)
                                                    {
                                                        l++;
                                                    }
                                                    return l;
                                                }
                                                k++;
                                            }
                                        }
                                    }
                                }
                            }
                            j++;
                        }
                    }
                }
                i ++;
            }
            return 0;
        }

        /// <summary>
        /// Returns the index_value-th child of the selected mandatory Param, with Param positions
        /// counted among Param elements only. When any index is out of range the result is an empty
        /// description and three zeros.
        /// </summary>
        public static XML_Param_Valeur XML_Get_Value_Param_Oblig(int index_Produit, int index_KO, int index_Param, int index_value)
        {
            // index_Produit index du produit, index_KO index de l'objet_KO, 
            // index_Param index du paramètre, index_value index de la valeur à récupérer
            XML_Param_Valeur val;
            int i = 0;
            int j = 0;
            int k = 0;
            int l = 0;
            // All four fields are set before the loop because val is not initialised with default,
            // and C# needs a struct fully assigned before it is returned.
            val.description = "";
            val.valeur_fixed = 0;
            val.valeur_max = 0;
            val.valeur_min = 0;
            for (System.Xml.XmlNode localXmlNode = xDoc.GetElementsByTagName("calberix").Item(0).FirstChild;
                !(null == localXmlNode); localXmlNode = localXmlNode.NextSibling)
            {
                if (i == index_Produit)
                {
                    for (System.Xml.XmlNode localXmlNode1 = localXmlNode.FirstChild;
                        !(null == localXmlNode1); localXmlNode1 = localXmlNode1.NextSibling)
                    {
                        if (localXmlNode1.Name == "KO")
                        {
                            if (j == index_KO)
                            {
                                for (System.Xml.XmlNode localXmlNode2 = localXmlNode1.FirstChild;
                                    !(null == localXmlNode2); localXmlNode2 = localXmlNode2.NextSibling)
                                {
                                    if (localXmlNode2.Name == "Params_Obligatoires")
                                    {
                                        for (System.Xml.XmlNode localXmlNode3 = localXmlNode2.FirstChild;
                                            !(null == localXmlNode3); localXmlNode3 = localXmlNode3.NextSibling)
                                        {
                                            if (localXmlNode3.Name == "Param")
                                            {
                                                if (k == index_Param)
                                                {
                                                    for (System.Xml.XmlNode localXmlNode4 = localXmlNode3.FirstChild;
                                                        !(null == localXmlNode4); localXmlNode4 = localXmlNode4.NextSibling)
                                                    {
                                                        // l counts every child of the Param, so index_value
                                                        // lines up with the count from
                                                        // XML_Get_nombre_Value_ParamOblig.
                                                        if (l == index_value)
                                                        {
                                                            // Each of the four attributes must exist; a missing
                                                            // one makes GetNamedItem return null and .Value
                                                            // throw NullReferenceException.
                                                            string tmp_string = localXmlNode4.Attributes.GetNamedItem("Description").Value;
                                                            if(tmp_string != null)
                                                            {
                                                                val.description = tmp_string;
                                                            }
                                                            tmp_string = localXmlNode4.Attributes.GetNamedItem("valeur_fixed").Value;
                                                            if(tmp_string != null)
                                                            {
                                                                // ToUInt16 accepts 0 to 65535; a negative or larger
                                                                // number throws OverflowException.
                                                                val.valeur_fixed = System.Convert.ToUInt16(tmp_string);
                                                            }
                                                             if(localXmlNode4.Attributes.GetNamedItem("valeur_min").Value != null)
                                                            {
                                                                val.valeur_min = System.Convert.ToUInt16(localXmlNode4.Attributes.GetNamedItem("valeur_min").Value);
                                                            }
                                                            tmp_string = localXmlNode4.Attributes.GetNamedItem("valeur_max").Value;
                                                            if(tmp_string != null)
                                                            {
                                                                val.valeur_max = System.Convert.ToUInt16(tmp_string);
                                                            }
                                                            return val;
                                                        }
                                                        l++;
                                                    }
                                                    // Reached when the chosen Param has no child at
                                                    // position index_value; it ends the scan of this
                                                    // Params_Obligatoires group without advancing k.
                                                    break;
                                                }
                                                k++;
                                            }
                                        }
                                    }
                                }
                            }
                            j++;
                        }
                    }
                }
                i ++;
            }
            return val;
        }

        /// <summary>
        /// Same reader as XML_Get_Value_Param_Oblig for Params_Dependents: Param elements counted
        /// by k, every child of the Param counted by l, and an empty description with zeros when
        /// not found.
        /// </summary>
        public static XML_Param_Valeur XML_Get_Value_Param_Dep(int index_Produit, int index_KO, int index_Param, int index_value)
        {
            // index_Produit index du produit, index_KO index de l'objet_KO, 
            // index_Param index du paramètre, index_value index de la valeur à récupérer
            XML_Param_Valeur val;
            int i = 0;
            int j = 0;
            int k = 0;
            int l = 0;
            val.description = "";
            val.valeur_fixed = 0;
            val.valeur_max = 0;
            val.valeur_min = 0;
            for (System.Xml.XmlNode localXmlNode = xDoc.GetElementsByTagName("calberix").Item(0).FirstChild;
                !(null == localXmlNode); localXmlNode = localXmlNode.NextSibling)
            {
                if (i == index_Produit)
                {
                    for (System.Xml.XmlNode localXmlNode1 = localXmlNode.FirstChild;
                        !(null == localXmlNode1); localXmlNode1 = localXmlNode1.NextSibling)
                    {
                        if (localXmlNode1.Name == "KO")
                        {
                            if (j == index_KO)
                            {
                                for (System.Xml.XmlNode localXmlNode2 = localXmlNode1.FirstChild;
                                    !(null == localXmlNode2); localXmlNode2 = localXmlNode2.NextSibling)
                                {
                                    if (localXmlNode2.Name == "Params_Dependents")
                                    {
                                        for (System.Xml.XmlNode localXmlNode3 = localXmlNode2.FirstChild;
                                            !(null == localXmlNode3); localXmlNode3 = localXmlNode3.NextSibling)
                                        {
                                            if (localXmlNode3.Name == "Param")
                                            {
                                                if (k == index_Param)
                                                {
                                                    for (System.Xml.XmlNode localXmlNode4 = localXmlNode3.FirstChild;
                                                        !(null == localXmlNode4); localXmlNode4 = localXmlNode4.NextSibling)
                                                    {
                                                        if (l == index_value)
                                                        {
                                                            string tmp_string = localXmlNode4.Attributes.GetNamedItem("Description").Value;
                                                            if(tmp_string != null)
                                                                val.description = tmp_string;
                                                            tmp_string = localXmlNode4.Attributes.GetNamedItem("valeur_fixed").Value;
                                                            if(tmp_string != null)
                                                                val.valeur_fixed = System.Convert.ToUInt16(tmp_string);
                                                            if(localXmlNode4.Attributes.GetNamedItem("valeur_min").Value != null)
                                                               val.valeur_min = System.Convert.ToUInt16(localXmlNode4.Attributes.GetNamedItem("valeur_min").Value);
                                                            tmp_string = localXmlNode4.Attributes.GetNamedItem("valeur_max").Value;
                                                            if(tmp_string != null)
                                                                val.valeur_max = System.Convert.ToUInt16(tmp_string);

                                                            return val;
                                                        }
                                                        l++;
                                                    }
                                                    break;
                                                }
                                                k++;
                                            }
                                        }
                                    }
                                }
                            }
                            j++;
                        }
                    }
                }
                i ++;
            }
            return val;
        }

        /// <summary>
        /// Counts every child node of the index_Param-th Param, Param elements only, in
        /// Params_Dependents; 0 when not found. This bounds index_value for
        /// XML_Get_DependentParamValue and XML_Get_Value_Param_Dep.
        /// </summary>
        public static int XML_Get_nombre_Value_DependentParam(int index_Produit, int index_KO, int index_Param)
        {
            int i = 0;
            int j = 0;
            int k = 0;
            int l = 0;
            for (System.Xml.XmlNode localXmlNode = xDoc.GetElementsByTagName("calberix").Item(0).FirstChild;
                !(null == localXmlNode); localXmlNode = localXmlNode.NextSibling)
            {
                if (i == index_Produit)
                {
                    for (System.Xml.XmlNode localXmlNode1 = localXmlNode.FirstChild;
                        !(null == localXmlNode1); localXmlNode1 = localXmlNode1.NextSibling)
                    {
                        if (localXmlNode1.Name == "KO")
                        {
                            if (j == index_KO)
                            {
                                for (System.Xml.XmlNode localXmlNode2 = localXmlNode1.FirstChild;
                                    !(null == localXmlNode2); localXmlNode2 = localXmlNode2.NextSibling)
                                {
                                    if (localXmlNode2.Name == "Params_Dependents")
                                    {
                                        for (System.Xml.XmlNode localXmlNode3 = localXmlNode2.FirstChild;
                                            !(null == localXmlNode3); localXmlNode3 = localXmlNode3.NextSibling)
                                        {
                                            if (localXmlNode3.Name == "Param")
                                            {
                                                if (k == index_Param)
                                                {
                                                    for (System.Xml.XmlNode localXmlNode4 = localXmlNode3.FirstChild;
                                                        !(null == localXmlNode4); localXmlNode4 = localXmlNode4.NextSibling)
                                                    {
                                                        l++;
                                                    }
                                                    return l;
                                                }
                                                k++;
                                            }
                                        }
                                    }
                                }
                            }
                            j++;
                        }
                    }
                }
                i ++;
            }
            return 0;
        }

        /// <summary>
        /// Gives the same value as XML_Get_Value_Param_Dep when the KO has one Params_Dependents
        /// group, but leaves its loops with break rather than return and searches only the first
        /// such group.
        /// </summary>
        public static XML_Param_Valeur XML_Get_DependentParamValue(int index_Produit, int index_KO, int index_Param, int index_value)
        {
            // index_Produit index du produit, index_KO index de l'objet_KO, 
            // index_Param index du paramètre, index_value index de la valeur à récupérer
            int i = 0;
            int j = 0;
            int k = 0;
            int l = 0;
            string tmp_string;
            XML_Param_Valeur val;
            // default fills every field, so val can be returned from any path; the resets below
            // set the same zeros and an empty description.
            val = default(XML_Param_Valeur);
            val.description = "";
            val.valeur_fixed = 0;
            val.valeur_max = 0;
            val.valeur_min = 0;
            for (System.Xml.XmlNode localXmlNode = xDoc.GetElementsByTagName("calberix").Item(0).FirstChild;
                !(null == localXmlNode); localXmlNode = localXmlNode.NextSibling)
            {
                if (i == index_Produit)
                {
                    for (System.Xml.XmlNode localXmlNode1 = localXmlNode.FirstChild;
                        !(null == localXmlNode1); localXmlNode1 = localXmlNode1.NextSibling)
                    {
                        if (localXmlNode1.Name == "KO")
                        {
                            if (j == index_KO)
                            {
                                for (System.Xml.XmlNode localXmlNode2 = localXmlNode1.FirstChild;
                                    !(null == localXmlNode2); localXmlNode2 = localXmlNode2.NextSibling)
                                {
                                    if (localXmlNode2.Name == "Params_Dependents")
                                    {
                                        for (System.Xml.XmlNode localXmlNode3 = localXmlNode2.FirstChild;
                                            !(null == localXmlNode3); localXmlNode3 = localXmlNode3.NextSibling)
                                        {
                                            if (localXmlNode3.Name == "Param")
                                            {
                                                if (k == index_Param)
                                                {
                                                    for (System.Xml.XmlNode localXmlNode4 = localXmlNode3.FirstChild;
                                                        !(null == localXmlNode4); localXmlNode4 = localXmlNode4.NextSibling)
                                                    {
                                                        if (l == index_value)
                                                        {
                                                            tmp_string = localXmlNode4.Attributes.GetNamedItem("Description").Value;
                                                            if(tmp_string != null)
                                                            {
                                                                val.description = tmp_string;
                                                            }
                                                            tmp_string = localXmlNode4.Attributes.GetNamedItem("valeur_fixed").Value;
                                                            if(tmp_string != null)
                                                            {
                                                                val.valeur_fixed = System.Convert.ToUInt16(tmp_string);
                                                            }
                                                            tmp_string = localXmlNode4.Attributes.GetNamedItem("valeur_min").Value;
                                                            if(tmp_string != null)
                                                            {
                                                                val.valeur_min = System.Convert.ToUInt16(tmp_string);
                                                            }
                                                            tmp_string = localXmlNode4.Attributes.GetNamedItem("valeur_max").Value;
                                                            if(tmp_string != null)
                                                            {
                                                                val.valeur_max = System.Convert.ToUInt16(tmp_string);
                                                            }
                                                            // Ends the value loop once the value is read; the
                                                            // break after it leaves the Param loop, and the one
                                                            // below leaves the group loop, after which the outer
                                                            // loops run on without matching.
                                                            break;
                                                        }
                                                        l++;
                                                    }
                                                    break;
                                                }
                                                k++;
                                            }
                                        }
                                        // Only the first Params_Dependents group is searched, so a
                                        // Param in a later group is never reached here.
                                        break;
                                    }
                                }
                            }
                            j++;
                        }
                    }
                }
                i ++;
            }
            return val;
        }

        /// <summary>
        /// Returns the position, among valeur elements, of the first value of the selected
        /// dependent Param whose valeur_fixed equals value, or 0 when not found, as for a match at
        /// the first position. Example: valeur_fixed 1, 4 and 7 with value 7 give 2.
        /// </summary>
        public static int XML_Get_IndexValue_By_ParamDepValue(int index_Produit, int index_KO, int index_Param, int value)
        {
            int m = 0;
            int i = 0;
            int j = 0;
            int k = 0;
            for (System.Xml.XmlNode localXmlNode = xDoc.GetElementsByTagName("calberix").Item(0).FirstChild;
                !(null == localXmlNode); localXmlNode = localXmlNode.NextSibling)
            {
                if (i == index_Produit)
                {
                    for (System.Xml.XmlNode localXmlNode1 = localXmlNode.FirstChild;
                        !(null == localXmlNode1); localXmlNode1 = localXmlNode1.NextSibling)
                    {
                        if (localXmlNode1.Name == "KO")
                        {
                            if (j == index_KO)
                            {
                                for (System.Xml.XmlNode localXmlNode2 = localXmlNode1.FirstChild;
                                    !(null == localXmlNode2); localXmlNode2 = localXmlNode2.NextSibling)
                                {
                                    if (localXmlNode2.Name == "Params_Dependents")
                                    {
                                        for (System.Xml.XmlNode localXmlNode3 = localXmlNode2.FirstChild;
                                            !(null == localXmlNode3); localXmlNode3 = localXmlNode3.NextSibling)
                                        {
                                            if(localXmlNode3.Name == "Param")
                                            {
                                                if (k == index_Param)
                                                {
                                                    for (System.Xml.XmlNode localXmlNode4 = localXmlNode3.FirstChild;
                                                        !(null == localXmlNode4); localXmlNode4 = localXmlNode4.NextSibling)
                                                    {
                                                        if (localXmlNode4.Name == "valeur")
                                                        {
                                                            // valeur_fixed is parsed as UInt16, as in
                                                            // XML_Get_IndexValue_By_ParamOblValue. A negative
                                                            // value never matches, and a negative catalogue
                                                            // value throws OverflowException.
                                                            if (System.Convert.ToUInt16(localXmlNode4.Attributes.GetNamedItem("valeur_fixed").Value) == value)
                                                            {
                                                                return m;
                                                            }
                                                            m++;
                                                        }
                                                    }
                                                }
                                                k++;
                                            }
                                        }
                                    }
                                }
                            }
                            j++;
                        }
                    }
                }
                i ++;
            }
            return 0;
        }

        //-----------------------------------------------
        //   fonctions de lecture de l`objet com
        //-----------------------------------------------
        public static int Get_nombre_ComObject(int index_Produit, int index_KO)
        {
            // Counts every child node of the first Objets_Com group of the selected KO, or returns
            // 0 when the product, the KO or the group is absent.
            int i = 0;
            int j = 0;
            int k = 0;
            for (System.Xml.XmlNode localXmlNode = xDoc.GetElementsByTagName("calberix").Item(0).FirstChild;
                !(null == localXmlNode); localXmlNode = localXmlNode.NextSibling)
            {
                if (i == index_Produit)
                {
                    for (System.Xml.XmlNode localXmlNode1 = localXmlNode.FirstChild;
                        !(null == localXmlNode1); localXmlNode1 = localXmlNode1.NextSibling)
                    {
                        if (localXmlNode1.Name == "KO")
                        {
                            if (j == index_KO)
                            {
                                for (System.Xml.XmlNode localXmlNode2 = localXmlNode1.FirstChild;
                                    !(null == localXmlNode2); localXmlNode2 = localXmlNode2.NextSibling)
                                {
                                    if (localXmlNode2.Name == "Objets_Com")
                                    {
                                        for (System.Xml.XmlNode localXmlNode3 = localXmlNode2.FirstChild;
                                            !(null == localXmlNode3); localXmlNode3 = localXmlNode3.NextSibling)
                                        {
                                            k++;
                                        }
                                        return k;
                                    }
                                }
                            }
                            j++;
                        }
                    }
                }
                i ++;
            }
            return 0;
        }

        /// <summary>
        /// One communication object as read by Get_ComObject from the name, code, size,
        /// object_descriptor, DataPoint and Aide attributes; the four numbers are parsed with
        /// ToInt16.
        /// </summary>
        public struct XML_ComObject
        {
            public string name;
            public int code;
            public int size;
            public int object_descriptor;
            public int DataPoint;
            public string Aide;
        }

        /// <summary>
        /// Returns the index_ComObject-th child of Objets_Com in the selected KO. k is not reset
        /// between Objets_Com groups, so the index runs on across them; out of range gives empty
        /// strings and zeros.
        /// </summary>
        public static XML_ComObject Get_ComObject(int index_Produit, int index_KO, int index_ComObject)
        {
            int i = 0;
            int j = 0;
            int k = 0;
            XML_ComObject val;
            System.Xml.XmlNode localXmlNode;
            System.Xml.XmlNode localXmlNode1;
            System.Xml.XmlNode localXmlNode2;
            System.Xml.XmlNode localXmlNode3;
            val = default(XML_ComObject);
            val.name = "";
            val.code = 0;
            val.size = 0;
            val.object_descriptor = 0;
            val.DataPoint = 0;
            val.Aide = "";
            for (localXmlNode = xDoc.GetElementsByTagName("calberix").Item(0).FirstChild;
                !(null == localXmlNode); localXmlNode = localXmlNode.NextSibling)
            {
                if (i == index_Produit)
                {
                    for (localXmlNode1 = localXmlNode.FirstChild;
                        !(null == localXmlNode1); localXmlNode1 = localXmlNode1.NextSibling)
                    {
                        if (localXmlNode1.Name == "KO")
                        {
                            if (j == index_KO)
                            {
                                for (localXmlNode2 = localXmlNode1.FirstChild;
                                    !(null == localXmlNode2); localXmlNode2 = localXmlNode2.NextSibling)
                                {
                                    if (localXmlNode2.Name == "Objets_Com")
                                    {
                                        for (localXmlNode3 = localXmlNode2.FirstChild;
                                            !(null == localXmlNode3); localXmlNode3 = localXmlNode3.NextSibling)
                                        {
                                            if (k == index_ComObject)
                                            {
                                                // Every child of Objets_Com is read without a name
                                                // check, so each must carry all six attributes, with
                                                // the numbers within Int16 range.
                                                val.name = localXmlNode3.Attributes.GetNamedItem("name").Value;
                                                val.code = System.Convert.ToInt16(localXmlNode3.Attributes.GetNamedItem("code").Value);
                                                val.size = System.Convert.ToInt16(localXmlNode3.Attributes.GetNamedItem("size").Value);
                                                val.object_descriptor = System.Convert.ToInt16(localXmlNode3.Attributes.GetNamedItem("object_descriptor").Value);
                                                val.DataPoint = System.Convert.ToInt16(localXmlNode3.Attributes.GetNamedItem("DataPoint").Value);
                                                val.Aide = localXmlNode3.Attributes.GetNamedItem("Aide").Value;
                                                return val;
                                            }
                                            k++;
                                        }
                                    }
                                }
                            }
                            j++;
                        }
                    }
                }
                i ++;
            }
            return val;
        }

 //-----------------------------------------------
 //   fonction de recherche des r&19#233;f&19#233;rences
 //   associ&19#233;es au produit
 //-----------------------------------------------

          public static int XML_Get_NombreRefCalberix(int index_Produit)
        {
            // Counts the product's Ref_calberix children, 0 when there are none; XML_Get_product
            // stores the count in nb_Ref_Calberix.
            System.Xml.XmlNode calberix_node = xDoc.GetElementsByTagName("calberix").Item(0);
            System.Xml.XmlNodeList noeuds_produit;
            noeuds_produit = calberix_node.ChildNodes.Item(index_Produit).ChildNodes;
            int compteur = 0;
            foreach (System.Xml.XmlNode node in noeuds_produit)
            {
                if (node.Name == "Ref_calberix")
                {
                    compteur++;
                }
            }
            return compteur;
        }

       /// <summary>
       /// Counts the product's Ref_BT children as XML_Get_NombreRefCalberix does for Ref_calberix;
       /// XML_Get_product stores it in nb_Ref_BT.
       /// </summary>
       public static int XML_Get_NombreRefBT(int index_Produit)
        {
            System.Xml.XmlNode calberix_node = xDoc.GetElementsByTagName("calberix").Item(0);
            System.Xml.XmlNodeList noeuds_produit;
            noeuds_produit = calberix_node.ChildNodes.Item(index_Produit).ChildNodes;
            int compteur = 0;
            foreach (System.Xml.XmlNode node in noeuds_produit)
            {
                if (node.Name == "Ref_BT")
                {
                    compteur++;
                }
            }
            return compteur;
        }

        /// <summary>
        /// Returns the name of a Ref_calberix child chosen by position, or "None". The loop runs to
        /// the end, but only one position can equal Index_RefLG.
        /// </summary>
        public static string XML_Get_RefCalberix_ByIndex(int index_Produit, int Index_RefLG)
        {
            System.Xml.XmlNode calberix_node = xDoc.GetElementsByTagName("calberix").Item(0);
            System.Xml.XmlNodeList noeuds_produit;
            noeuds_produit = calberix_node.ChildNodes.Item(index_Produit).ChildNodes;
            int compteur = 0;
            string valeur = "None";
            foreach (System.Xml.XmlNode node in noeuds_produit)
            {
                if (node.Name == "Ref_calberix")
                {
                    compteur++;
                    // compteur is raised before the test, so Index_RefLG is 1-based: 1 gives the
                    // first Ref_calberix. 0, or a value above the count, leaves "None".
                    if (compteur == Index_RefLG)
                    {
                        valeur = node.Attributes.GetNamedItem("name").Value;
                    }
                }
            }
            return valeur;
        }

         /// <summary>
         /// Returns the name of the Index_RefBT-th Ref_BT child, counted from 1 as in
         /// XML_Get_RefCalberix_ByIndex, or "None" for 0 or a value above the count.
         /// </summary>
         public static string XML_Get_RefBT_ByIndex(int index_Produit, int Index_RefBT)
        {
            System.Xml.XmlNode calberix_node = xDoc.GetElementsByTagName("calberix").Item(0);
            System.Xml.XmlNodeList noeuds_produit;
            noeuds_produit = calberix_node.ChildNodes.Item(index_Produit).ChildNodes;
            int compteur = 0;
            string valeur = "None";
            foreach (System.Xml.XmlNode node in noeuds_produit)
            {
                if (node.Name == "Ref_BT")
                {
                    compteur++;
                    if (compteur == Index_RefBT)
                    {
                        valeur = node.Attributes.GetNamedItem("name").Value;
                    }
                }
            }
            return valeur;
        }

        /// <summary>
        /// Returns the value attribute of the last Band_Version child as text; it is not checked
        /// against the LLLL-UUUU form.
        /// </summary>
        public static string XML_Get_Band_Version_Product(int index_Produit)
        {
            System.Xml.XmlNode calberix_node = xDoc.GetElementsByTagName("calberix").Item(0);
            System.Xml.XmlNodeList noeuds_produit;
            noeuds_produit = calberix_node.ChildNodes.Item(index_Produit).ChildNodes;
            // "LLLL-UUUU": bornes de la version soft acceptee. Sans Band_Version, toutes.
            string valeur = "0000-9999";
            foreach (System.Xml.XmlNode node in noeuds_produit)
            {
                if (node.Name == "Band_Version")
                {
                    // A Band_Version element without a value attribute throws
                    // NullReferenceException.
                    valeur = node.Attributes.GetNamedItem("value").Value;
                }
            }
            return valeur;
        }

        /// <summary>
        /// Returns the value attribute of the last Ver_Soft child as text, or "0" when there is
        /// none; XML_Get_product stores it in Ver_Soft.
        /// </summary>
        public static string XML_Get_VersionSoft_ByIndex(int index_Produit)
        {
            System.Xml.XmlNode calberix_node = xDoc.GetElementsByTagName("calberix").Item(0);
            System.Xml.XmlNodeList noeuds_produit;
            noeuds_produit = calberix_node.ChildNodes.Item(index_Produit).ChildNodes;
            string valeur = "0";
            foreach (System.Xml.XmlNode node in noeuds_produit)
            {
                if (node.Name == "Ver_Soft")
                {
                    valeur = node.Attributes.GetNamedItem("value").Value;
                }
            }
            return valeur;
        }

        public static string XML_Get_VersionGenerale()
        {
            System.Xml.XmlNode calberix_node = xDoc.GetElementsByTagName("calberix").Item(0);
            // Reads an attribute of the root calberix element. A missing attribute throws
            // NullReferenceException.
            string valeur = calberix_node.Attributes.GetNamedItem("version").Value;
            return valeur;
        }

        /// <summary>
        /// Like XML_Get_VersionGenerale, reads an attribute of calberix itself and throws when
        /// Author is missing.
        /// </summary>
        public static string XML_Get_Author()
        {
            System.Xml.XmlNode calberix_node = xDoc.GetElementsByTagName("calberix").Item(0);
            string valeur = calberix_node.Attributes.GetNamedItem("Author").Value;
            return valeur;
        }

        /// <summary>
        /// Reformats the Date attribute of calberix: characters 0-3, 4-5 and 6-7 are read as year,
        /// month and day and returned as day, month, year separated by spaces, so "12345678" gives
        /// "78 56 1234". Text shorter than eight characters throws ArgumentOutOfRangeException;
        /// anything after the eighth is dropped.
        /// </summary>
        public static string XML_Get_Date()
        {
            System.Xml.XmlNode calberix_node = xDoc.GetElementsByTagName("calberix").Item(0);
            string valeur = calberix_node.Attributes.GetNamedItem("Date").Value;
            string annee = valeur.Substring(0, 4);
            string mois = valeur.Substring(4, 2);
            string jour = valeur.Substring(6, 2);
            valeur = jour + " " + mois + " " + annee;
            return valeur;
        }
       
        //------------------------------------------------------------------
        // Permet de r&19#233;cup&19#233;rer l'indice de l'objet de liaison dependent Param 
        // &19#224; partir du tableau de num d'objet d&19#233;pendant
        //------------------------------------------------------------------
        public static int XML_Get_Num_ParamObl_From_Num_ParamDep(int index_Produit, int index_KO,int Num_ParamDep)
        {
            // Returns the index of the mandatory parameter whose values list Num_ParamDep among
            // their dependent parameters, or -1. Every parameter and value is checked with no
            // early exit, so with several matches the last parameter index wins.
            XML_Key_Obj pKO;
            pKO = default(XML_Key_Obj);
            XML_Param pParam;
            pParam = default(XML_Param);
            XML_Param_Valeur pValeur;
            pValeur = default(XML_Param_Valeur);
            int valeur;
            valeur = -1;
            int nb_paramdep;
            int NumDParam;

            pKO = XML_Get_KO(index_KO, index_Produit);
            int nb_param;
			// A -1 from XML_Get_nombre_ParamObligatoire makes the outer loop run zero times, and
			// the result stays -1.
			nb_param = XML_Get_nombre_ParamObligatoire(index_Produit, index_KO);
            for (int i = 0; i < nb_param; i++)
            {
                pParam = XML_Get_Param_Obligatoire(index_Produit, index_KO, i);
                // i is a position among all children of the group for nb_param but among Param
                // elements for the value readers; the two agree when the group holds only Param
                // elements.
                int nombre = XML_Get_nombre_Value_ParamOblig(index_Produit, index_KO, i);
                for (int j = 0; j < nombre; j++)
                {
                    // The j-th value is read by position, then its valeur_fixed is used to find
                    // the value again by content, so when two values share one valeur_fixed the
                    // dependent count comes from the first of them.
                    pValeur = XML_Get_Value_Param_Oblig(index_Produit, index_KO, i, j);
                    int value = pValeur.valeur_fixed;
                    nb_paramdep = XML_Get_nombre_DependentParam_for_1_value(index_Produit, index_KO, i, value);
                    for (int k = 0; k < nb_paramdep; k++)
                    {
                        // j is passed here as a position among valeur elements, while nombre
                        // counts every child of the Param; they agree when the Param holds only
                        // valeur elements.
                        NumDParam = XML_Get_DependentParam_by_index(index_Produit, index_KO, i, j, k);
                        // Each inner call rescans the document from calberix, so the cost grows
                        // with the product of parameters, values and dependents.
                        if (NumDParam == Num_ParamDep)
                            valeur = i;
                    }

                }
            }
            return valeur;
        }

        /// <summary>
        /// Returns the ref attribute of the last image child, or "None" when there is none;
        /// XML_Get_product stores it in image.
        /// </summary>
        public static string XML_Get_Image_ByIndex(int index_Produit)
        {
            System.Xml.XmlNode calberix_node = xDoc.GetElementsByTagName("calberix").Item(0);
            System.Xml.XmlNodeList noeuds_produit;
            noeuds_produit = calberix_node.ChildNodes.Item(index_Produit).ChildNodes;
            string valeur = "None";
            foreach (System.Xml.XmlNode node in noeuds_produit)
            {
                if (node.Name == "image")
                {
                    valeur = node.Attributes.GetNamedItem("ref").Value;
                }
            }
            return valeur;
        }
	}
}
