/*
 * Reads the list of products held by a connected device, matches each product against an XML
 * product base and fills a BuildingProduits array for the caller. It also writes a synchronisation
 * order and pushes scenario and KO parameter values back into device parameters. The connection
 * lives in static fields shared by every read and write helper: the session object, the
 * IsConnected flag, the Device and the owner window _MForm. UploadProcedure or Send_Ordre_Synchro
 * must set Device and _MForm before a session can be built. Each helper first calls
 * OpenConnection, which reuses a session that is already open. During UploadProcedure a second
 * thread runs ThreadLoop, which polls static flag, value and text fields to drive a progress
 * window.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using EIBA.Hawk.Types;
using EIBA.Hawk.Utils;
using EIBA.Interop.EtecDOM;
using EIBA.Interop.EtecHawk;
using System.Threading;

namespace PlugIn
{
    /// <summary>
    /// Mixes static and instance members. The instance methods still work on the same static
    /// connection and progress fields, so two Upload objects share one device session and one
    /// progress window.
    /// </summary>
    internal class Upload
    {
        #region Variables
        public static MT.MT_produit MyUpload_Product = new MT.MT_produit();
        /// <summary>
        /// The constructor argument only reserves capacity, so the list starts empty.
        /// Init_TableProduct adds entries to the MT lists of the same names, not to these fields.
        /// </summary>
        public static List<MT.MT_KO> Kos = new List<MT.MT_KO>(MT.MAX_KO);
        public static List<MT.MT_Param> Params_KO1 = new List<MT.MT_Param>(MT.MAX_PARAM);
        public static List<MT.MT_Param> Params_KO2 = new List<MT.MT_Param>(MT.MAX_PARAM);
        public static List<MT.MT_Param> Params_KO3 = new List<MT.MT_Param>(MT.MAX_PARAM);
        public static List<MT.MT_Param> Params_KO4 = new List<MT.MT_Param>(MT.MAX_PARAM);
        public static List<MT.MT_Param> Params_KO5 = new List<MT.MT_Param>(MT.MAX_PARAM);
        public static List<MT.MT_Param> Params_KO6 = new List<MT.MT_Param>(MT.MAX_PARAM);
        public static List<MT.MT_Param> Params_KO7 = new List<MT.MT_Param>(MT.MAX_PARAM);
        public static List<MT.MT_Param> Params_KO8 = new List<MT.MT_Param>(MT.MAX_PARAM);
        /// <summary>
        /// Created, shown and disposed by ThreadLoop on the progress thread only.
        /// </summary>
        private static ProgressForm MyForm_Progress;

        /// <summary>
        /// indicateur de barre de progression 0 barre 1 rempli
        /// </summary>
        public static int FlagProgressBar1;

        /// <summary>
        /// indicateur de barre de progression 0 rempli 1 barre 
        /// </summary>
        public static int FlagProgressBar2;
        /// <summary>
        /// Target value for progressBar1, read by ThreadLoop only while FlagProgressBar1 is above
        /// 1. public_value_pg2 plays the same role for progressBar2.
        /// </summary>
        public static int public_value_pg1;
        public static int public_value_pg2;
        /// <summary>
        /// Polled every 100 ms by ThreadLoop and copied into the matching label whenever the label
        /// shows something else.
        /// </summary>
        public static string TextProgressBar1;
        public static string TextProgressBar2;

        /// <summary>
        /// utilisé par le upload pour les connection
        /// </summary>
        private static IDevice Device;

        /// <summary>
        /// Its Handle is passed to the DeviceManagement constructor, so it must be set before
        /// OpenConnection first builds a session.
        /// </summary>
        private static Form4 _MForm = null;

        /// <summary>
        /// utilisation de la DLL Plugin
        /// </summary>
        public static DeviceManagement _DeviceManagement = null;

        /// <summary>
        /// indicateur de status de la connection.
        /// 0 non connecté 1 connecté
        /// </summary>
        private static int IsConnected = 0; // 0 = NOT Connecté  1 = connecté
        #endregion Variables

        #region Init_Table
        /// <summary>
        /// Allocation de mémoire des tableaux de valeurs
        /// </summary>
        public static void Init_TableProduct()
        {
            //Allocation des tableaux de Params MT suivant le nb ko en KO Max = 8
            for (int i = 0; i < MT.MAX_PARAM; i++)
            {
                // Each of the eight parameter lists gets MT.MAX_PARAM new entries, so later code
                // can read and write them by index instead of calling Add.
                MT.Params_KO1.Add(new MT.MT_Param());
                MT.Params_KO2.Add(new MT.MT_Param());
                MT.Params_KO3.Add(new MT.MT_Param());
                MT.Params_KO4.Add(new MT.MT_Param());
                MT.Params_KO5.Add(new MT.MT_Param());
                MT.Params_KO6.Add(new MT.MT_Param());
                MT.Params_KO7.Add(new MT.MT_Param());
                MT.Params_KO8.Add(new MT.MT_Param());
            }

            // Placeholder KOs make MT.Kos long enough for the indexed assignments below, which
            // need MT.MAX_KO to be at least 8.
            for (int i = 0; i < MT.MAX_KO; i++)
                MT.Kos.Add(new MT.MT_KO());

            // List is a reference type, so My_Product.Kos and MT.Kos are one list, and replacing
            // slots through either name changes both.
            MT.My_Product.Kos = MT.Kos;
            //charge les liste avec le contenu des tableaux
            MT.MT_KO mykO1 = new MT.MT_KO(); mykO1.Params = MT.Params_KO1; MT.My_Product.Kos[0] = (mykO1);
            MT.MT_KO mykO2 = new MT.MT_KO(); mykO2.Params = MT.Params_KO2; MT.My_Product.Kos[1] = (mykO2);
            MT.MT_KO mykO3 = new MT.MT_KO(); mykO3.Params = MT.Params_KO3; MT.My_Product.Kos[2] = (mykO3);
            MT.MT_KO mykO4 = new MT.MT_KO(); mykO4.Params = MT.Params_KO4; MT.My_Product.Kos[3] = (mykO4);
            MT.MT_KO mykO5 = new MT.MT_KO(); mykO5.Params = MT.Params_KO5; MT.My_Product.Kos[4] = (mykO5);
            MT.MT_KO mykO6 = new MT.MT_KO(); mykO6.Params = MT.Params_KO6; MT.My_Product.Kos[5] = (mykO6);
            MT.MT_KO mykO7 = new MT.MT_KO(); mykO7.Params = MT.Params_KO7; MT.My_Product.Kos[6] = (mykO7);
            MT.MT_KO mykO8 = new MT.MT_KO(); mykO8.Params = MT.Params_KO8; MT.My_Product.Kos[7] = (mykO8);

        }
        #endregion Init_Table

        #region ConnectionDECO
        /// <summary>
        /// Ouverture de la connection avec un appareil
        /// </summary>
        /// <returns>retourne un indicateur qu'une connection est déjà en cours</returns>
        public static int OpenConnection(IDevice Device)
        {
            string hexOutput;
            string message;

            // Returns 0 when connected, 1 when the session object cannot be created, 2 when
            // Connect fails with any other error, 4 for one device error code that is treated as
            // already connected, and 5 for another code after which the session is dropped.
            try
            {
                // The session is built only once and reused by later calls until CloseConnection
                // or the code-5 path sets it back to null. The method's Device parameter hides the
                // static field; callers pass the static field.
                if (_DeviceManagement == null)
                {
                    _DeviceManagement = new DeviceManagement(_MForm.Handle, Device, false, false, 0xFFFFFFFF);
                    // A freshly built session is not yet connected, so the flag is cleared to make
                    // the block below call Connect.
                    IsConnected = 0; // NOT Connecté
                }
            }
            catch (ExternalException ex)
            {
                // Convert.ToString with base 16 gives lowercase hex of the 32-bit value with no
                // padding. For example, ErrorCode 255 shows as "ff" and -1 as "ffffffff", while 0
                // is shown as "000000".
                if (ex.ErrorCode == 0) hexOutput = "000000"; else hexOutput = Convert.ToString(ex.ErrorCode, 16);
                if (ex.Message == null) message = "__"; else message = ex.Message;
                MessageBox.Show(hexOutput + " " + message);
                // _DeviceManagement stays null here, so the next call tries to build the session
                // again.
                return (1);
            }

            try
            {
                // Connect is called only while the flag says not connected. Creating a session,
                // CloseConnection and the code-5 path are the only steps that clear the flag.
                if (IsConnected == 0)
                {
                    _DeviceManagement.Connect();
                    IsConnected = 1; // connecté
                }
                return (0);
            }
            catch (ExternalException ex)
            {
                if (ex.ErrorCode == 0)
                {
                    hexOutput = "000000";
                }
                else
                {
                    hexOutput = Convert.ToString(ex.ErrorCode, 16);
                    // The comparison uses lowercase strings because that is what Convert.ToString
                    // produced above.
                    if (hexOutput == "c0042b06")
                    {
                        // Dropping the reference and clearing the flag makes the next
                        // OpenConnection build a brand-new session. No message is shown for this
                        // code.
                        _DeviceManagement = null; IsConnected = 0; return (5);
                    }
                    else if (hexOutput == "c0042a1d")
                    {
                        // This code sets the flag as if Connect had succeeded and returns 4
                        // silently, so later calls skip Connect.
                        IsConnected = 1; return (4);
                    }
                }
                if (ex.Message == null) message = "__"; else message = ex.Message;
                MessageBox.Show(hexOutput + " " + message);
                // For any other error the session object is kept and IsConnected stays 0, so the
                // next call retries Connect on the same object.
                return (2);
            }
        }

        /// <summary>
        /// Fermeture de la connection
        /// </summary>
        public static void CloseConnection()
        {
            string hexOutput;
            string message;

            // Cleared before the disconnect attempt, so even if Disconnect throws, the next
            // OpenConnection calls Connect again.
            IsConnected = 0; // NOT Connecté

            try
            {
                // With no session, nothing is done; UploadProcedure relies on this when it closes
                // at its start.
                if (_DeviceManagement != null)
                {
                    // Disconnect runs before Dispose, and the reference is cleared last. If either
                    // call throws, the reference stays set and OpenConnection will reuse that
                    // object.
                    _DeviceManagement.Disconnect();
                    _DeviceManagement.Dispose();
                    _DeviceManagement = null;
                }
            }
            catch (ExternalException ex)
            {
                if (ex.ErrorCode == 0) hexOutput = "000000"; else hexOutput = Convert.ToString(ex.ErrorCode, 16);
                if (ex.Message == null) message = "__"; else message = ex.Message;
                MessageBox.Show(hexOutput + " " + message);
            }
        }
        #endregion ConnectionDECO

        #region ProcesRead
        /// <summary>
        /// Procedure principale de lecture mémoire
        /// </summary>
        /// <returns>Renvoie le tableau lu</returns>
        public static byte[] Read_Memory(ADDRESS_SPACE addressSpace, UInt32 StartZone, UInt32 LengthZone)
        {
            string hexOutput;

            // The connection code is not looked at. The read below is attempted whatever
            // OpenConnection returned.
            int i = OpenConnection(Device);
            // When ReadMemory throws an ExternalException, this zero-filled array of the requested
            // length is what gets returned.
            byte[] Data = new byte[LengthZone];
            try
            {
                Data = _DeviceManagement.ReadMemory(addressSpace, StartZone, LengthZone);
            }
            catch (ExternalException ex)
            {
                if (ex.ErrorCode == 0)
                {
                    hexOutput = "000000";
                }
                else
                {
                    hexOutput = Convert.ToString(ex.ErrorCode, 16);
                }
            }
            return Data;
        }

        /// <returns>Renvoie le tableau lu</returns>
        public byte[] Read_Property(byte ObjIdx, byte PropertyID, EibPropertyDataTypes type, ushort startIdx, ushort count)
        {
            string hexOutput;
            string message;

            var i = OpenConnection(Device);
            byte[] Data = new byte[0];
            // Codes 1 and 5 leave _DeviceManagement null, so the read is skipped. When the read is
            // skipped or throws, the result is an empty array, which fails the caller's length
            // check.
            if ((i != 5) && (i != 1))
            {
                try
                {
                    // The device result replaces the empty array. UploadProcedure then checks its
                    // length: 2 bytes for the count, 14 for each product record.
                    Data = _DeviceManagement.ReadProperty(ObjIdx, PropertyID, type, startIdx, count);
                }
                catch (ExternalException ex)
                {
                    if (ex.ErrorCode == 0)
                    {
                        hexOutput = "000000";
                    }
                    else
                    {
                        hexOutput = Convert.ToString(ex.ErrorCode, 16);
                    }
                    if (ex.Message == null) message = "__"; else message = ex.Message;
                }
            }
            return Data;
        }

        #endregion ProcesRead

        #region ProcesWrite
        /// <summary>
        /// Procedure principale d'écriture
        /// </summary>
        public static int Write_Memory(ADDRESS_SPACE addressSpace, UInt32 StarAdr, byte[] Data, byte[] Masqu, WRITE_OPTIONS Options)
        {
            string hexOutput;

            var i = OpenConnection(Device);
            // Returns the OpenConnection code, or 5 when the write throws an ExternalException:
            // the device did not take the data.
            if ((i != 5) && (i != 1))
                try
                {

                    // Masqu travels with Data to the device call; Send_Ordre_Synchro passes a
                    // one-byte mask of 0xFF together with its one data byte.
                    _DeviceManagement.WriteMemory(addressSpace, StarAdr, Data, Masqu, Options);
                }
                catch (ExternalException ex)
                {
                    if (ex.ErrorCode == 0)
                    {
                        hexOutput = "000000";
                    }
                    else
                    {
                        hexOutput = Convert.ToString(ex.ErrorCode, 16);
                    }
                    i = 5;
                }
            return i;
        }
        #endregion ProcesWrite

        #region Synchro
        /// <summary>
        /// Envoi de l'ordre de synchronisation
        /// </summary>
        public static int Send_Ordre_Synchro(IDevice theDevice, Form4 Mform)
        {
            // These statics are what OpenConnection and the other helpers use, so they are set
            // before the write.
            Device = theDevice;
            _MForm = Mform;

            int retour;

            // Writes the single byte 13 at address 1 of the ISPR_OBJECT_SERVICES space with every
            // mask bit set.
            UInt32 adresse = 0x00000001;
            byte[] ordre = { 13 };
            byte[] mask = { 0xFF };
            ADDRESS_SPACE addr_sapce = new ADDRESS_SPACE();
            addr_sapce = ADDRESS_SPACE.ISPR_OBJECT_SERVICES;

            WRITE_OPTIONS write_option = new WRITE_OPTIONS();
            write_option = WRITE_OPTIONS.DEFAULT_WRITE_OPTIONS;

            // The Write_Memory code is passed back unchanged. A code of 1 or 5 from OpenConnection
            // means the write was not attempted, and 5 also covers a write that threw.
            retour = (Write_Memory(addr_sapce, adresse, ordre, mask, write_option));
            return retour;
        }
        #endregion Synchro

        /// <summary>
        /// Procedure maitre d'upload du produit sur Deco
        /// </summary>
        public BuildingProduits[] UploadProcedure(IDevice theDevice, Form4 Mform, BuildingProduits[] TP)
        {
            // The same statics as in Send_Ordre_Synchro. Read_Property and the KO reads below
            // build their session from them.
            Device = theDevice;
            _MForm = Mform;

            #region temporaire
            // Relies on each new BuildingProduits already having a Tab_KO with at least
            // G_Const_NbChannelInTab entries. Each entry gets its own empty parameter array of
            // G_Const_NbParamInTab slots.
            BuildingProduits[] BP = new BuildingProduits[Form4.G_Const_NbProdInTab];

            for (int i = 0; i < Form4.G_Const_NbProdInTab; i++)
            {
                BP[i] = new BuildingProduits();
                for (int j = 0; j < Form4.G_Const_NbChannelInTab; j++)
                {
                    BP[i].Tab_KO[j].Tab_Param = new BuildingProduits.ParamBuildings[Form4.G_Const_NbParamInTab];
                }
            }
            #endregion temporaire
            #region variables
            // Closes any earlier session so the first Read_Property opens a fresh one with the
            // Device and window set just above.
            CloseConnection();

            XML.XML_Produit myProd = new XML.XML_Produit();
            XML.XML_Key_Obj myKO = new XML.XML_Key_Obj();
            XML.XML_Param param = new XML.XML_Param();
            XML.XML_Param_Valeur Pvaleur = new XML.XML_Param_Valeur();

            // The 180-byte buffer is only a starting value; every read below replaces the whole
            // array with whatever the device returned.
            byte[] TableForRead = new byte[180];
            int TotalNbProduct = 0;
            int address;
            // Every kept product pre-increments this index, so the first one lands in BP[0]. When
            // BP[0] is reserved below, it starts at 0 and the products begin at BP[1].
            int indexBuilding = -1;
            int indexXml, numParam, valuesel;
            int num_KO, ObjectDescriptor;
            // 0 means success, 1 means the product count could not be read, and 2 means at least
            // one product record came back short. Any value other than 0 marks the whole result as
            // failed at the end.
            int Err = 0;

            #endregion variables
            #region creation de la progressbar

            // Started before the try so the finally can always abort it, ending the progress
            // window whatever happens during the upload.
            Thread T_Progress = new Thread(ThreadLoop);
            T_Progress.Start();
            try
            {
            // Flag 1 makes bar 1 cycle as a busy indicator; flag 0 leaves bar 2 where it is.
            FlagProgressBar1 = 1; FlagProgressBar2 = 0;
            TextProgressBar1 = Form4.G_Language == "F" ? "Chargement en cours" : "Loading";
            TextProgressBar2 = "";
            #endregion creation de la progressbar
            #region Get nb product

            // Reads one unsigned element of property 23 of object 51. Anything other than the
            // expected 2 bytes sets Err to 1 and skips all product reads.
            TableForRead = Read_Property(51, 23, EibPropertyDataTypes.Dtunsigned, 0, 1); // taille des donnees
            if (TableForRead.Length != 2)
            {
                Err = 1;
            }
            else
            {
                // The two bytes form a big-endian count: bytes 0x00 and 0x05 give 5 products.
                TotalNbProduct = ((TableForRead[0] << 8) | TableForRead[1]);
                TextProgressBar1 = Form4.G_Language == "F" ? "Nombre de produits à charger: " + Convert.ToString(TotalNbProduct) : "Number of products to load: " + Convert.ToString(TotalNbProduct);
                int step;
                // Integer division. With 3 products step is 33 and bar 1 reaches 33, 66 and 99;
                // with more than 100 products step is 0 and bar 1 stays at 0. A count of 0 uses 1
                // so there is no division by zero, and the loop then does not run.
                if (TotalNbProduct != 0)
                    step = 100 / TotalNbProduct;
                else
                    step = 1;
                // When the low two status bits of TP[0] equal 2, BP[0] is reserved as a model-0
                // entry with status 2, and the scanned products follow from BP[1].
                if ((TP[0].Status_XML & 3) == 2)
                {
                    BP[0].device_model = 0;
                    BP[0].Status_XML = 2;
                    indexBuilding = 0;
                }

                for (int i = 0; i < TotalNbProduct; i++)
                {
                    // Repaints the caller's window once per product while this thread is busy with
                    // device reads.
                    Mform.Refresh();

                    TextProgressBar2 = Form4.G_Language == "F" ? "Chargement du produit: " + Convert.ToString(i + 1) : "Loading Product: " + Convert.ToString(i + 1);

                    // Flag 2 makes ThreadLoop jump bar 1 to (i+1)*step and then hold it there.
                    // Flag 3 jumps bar 2 to 1 and then lets it cycle, so each product restarts bar
                    // 2.
                    public_value_pg1 = (i + 1) * step; FlagProgressBar1 = 2;
                    public_value_pg2 = (1); FlagProgressBar2 = 3;

                    // Product records are 14 bytes each and start at element 1, after the count.
                    // Product 0 starts at element 1 and product 1 at element 15.
                    TableForRead = Read_Property(51, 23, EibPropertyDataTypes.Dtdata, (ushort)(1 + (i * 14)), 14);
                    // A short record sets Err to 2 and skips this product without using a BP slot.
                    // The loop goes on, but the final result is flagged as failed.
                    if (TableForRead.Length != 14)
                    {
                        Err = 2;
                        continue;
                    }
                    //Dessous Famille du Produit 32 bits
                    int device_model = (((TableForRead[8] >> 4) * 256) | (TableForRead[10]));
                    // A status of 64 skips all matching and takes the branch at the end, which
                    // stores only the ID, the KO count and the model.
                    int statusXML = XML.XML_Find_StatusXML_By_device_model(device_model);
                    if (statusXML != 64)
                    {

                        // A record whose byte 5 is exactly 6 is kept only when the XML status is
                        // 1. Otherwise the empty else drops it and it takes no BP slot.
                        if ((TableForRead[5] != 6) || (statusXML == 1))
                        {

                            // Kept products, plus the reserved BP[0] when there is one, must fit
                            // in the G_Const_NbProdInTab slots of BP.
                            indexBuilding++;
                            // Bytes 0 to 3 form a big-endian 32-bit ID: 00 00 01 02 gives 258.
                            BP[indexBuilding].ID_produit = Convert.ToUInt32((TableForRead[0] << 24) | (TableForRead[1] << 16) | (TableForRead[2] << 8) | (TableForRead[3]));
                            BP[indexBuilding].nb_KO = TableForRead[4];
                            BP[indexBuilding].device_model = ((TableForRead[8] >> 4) * 256) | (TableForRead[10]);

                            indexXml = XML.XML_Find_Product_By_DeviceModel(BP[indexBuilding].device_model);
                            BP[indexBuilding].indexXML = indexXml;

                            // A product missing from the XML base is kept with status 4096 and no
                            // description, image or KO data.
                            if (indexXml == -1)                            // Produit non trouvé XML
                            {
                                BP[indexBuilding].Status_XML = 4096;
                            }
                            else                                          // Produit trouvé XML
                            {
                                myProd = XML.XML_Get_product(indexXml);
                                BP[indexBuilding].indexMT = -1;
                                // Bytes 6 and 7 give the big-endian start address of this
                                // product's KO records in ADR_BUILD memory.
                                address = (TableForRead[6] << 8) | (TableForRead[7]); // addresse des KOs

                                // When the XML status low bits equal 1, the model must match
                                // TP[0]. On a mismatch the product gets status 256 and the break
                                // ends the whole product loop, so later products are not read.
                                if ((myProd.Status & 3) == 1)
                                {
                                    if (TP[0].device_model != BP[indexBuilding].device_model)
                                    {
                                        BP[indexBuilding].Status_XML = 256;
                                        break;
                                    }
                                }
                                // From here the XML entry supplies the fields, including
                                // device_model, which replaces the value taken from the record.
                                BP[indexBuilding].description = myProd.description;
                                BP[indexBuilding].type_media = myProd.type_media;
                                BP[indexBuilding].Ver_Soft = Convert.ToInt16(myProd.Ver_Soft);
                                BP[indexBuilding].Consomation = myProd.Conso;
                                BP[indexBuilding].device_model = myProd.device_model;
                                BP[indexBuilding].Status_Efface = false;
                                BP[indexBuilding].Status_Modifie = true;
                                BP[indexBuilding].Status_New = true;
                                BP[indexBuilding].Status_XML = myProd.Status;

                                BP[indexBuilding].marque = "Calberix";
                                // The reference for index 1 of this XML product is stored and then
                                // used to look up the product image.
                                BP[indexBuilding].reference = XML.XML_Get_RefCalberix_ByIndex(indexXml, 1);
                                String reference = BP[indexBuilding].reference;
                                BP[indexBuilding].image = PlugInSubs.FindImage(reference);

                                /**************** gestion Ko et Params*************/
                                int nb_param_KO;

                                // Byte 5 is a flag byte; bit 1 (value 2) means the device holds KO
                                // descriptions. Without it, or with no KOs, the KOs are built from
                                // XML defaults in the else branch.
                                int Flag_KO = TableForRead[5];

                                if ((BP[indexBuilding].nb_KO != 0) && ((Flag_KO & 2) != 0)) // Il y a des KO + flag description KO
                                {
                                    // Each KO record in device memory is 65 bytes, so KO 0 starts
                                    // at address and KO 2 at address + 130.
                                    for (ushort index_KO = 0; index_KO < BP[indexBuilding].nb_KO; index_KO++)
                                    {
                                        try
                                        {
                                            int i1;

                                            // Reconnects before each KO. If no session is left,
                                            // the ReadMemory below throws and the catch marks the
                                            // product 512.
                                            i1 = OpenConnection(Device);

                                            // The 7 header bytes hold the KO code (big-endian,
                                            // bytes 0 to 1), the channel number (byte 2) and the
                                            // parameter count (byte 3).
                                            TableForRead = _DeviceManagement.ReadMemory(ADDRESS_SPACE.ADR_BUILD, (uint)address + (uint)(index_KO * 65), 7);

                                            // Tab_KO is indexed by the channel byte read from the
                                            // device, not by index_KO. A value past the end of
                                            // Tab_KO throws and lands in the catch.
                                            ObjectDescriptor = TableForRead[2];

                                            BP[indexBuilding].Tab_KO[ObjectDescriptor].CodeKO = ((TableForRead[0] << 8) | TableForRead[1]);
                                            BP[indexBuilding].Tab_KO[ObjectDescriptor].channel = TableForRead[2];
                                            BP[indexBuilding].Tab_KO[ObjectDescriptor].indexMT = -1;

                                            nb_param_KO = TableForRead[3];

                                            // Parameters are (number, selected value) byte pairs
                                            // starting 5 bytes into the KO record, so 3 parameters
                                            // take 6 bytes.
                                            TableForRead = _DeviceManagement.ReadMemory(ADDRESS_SPACE.ADR_BUILD, (uint)(address + (index_KO * 65) + 5), (uint)(nb_param_KO * 2));

                                            int search = 0;
                                            //Controle si le KO et decrit dans la BDDXML
                                            int nb_XML_KO = XML.XML_Get_nombre_KO(indexXml);
                                            // The search does not stop at the first match. If
                                            // several XML KOs share the code, the last one
                                            // supplies the description and indexXML.
                                            for (int j = 0; j < nb_XML_KO; j++)
                                            {
                                                myKO = XML.XML_Get_KO(j, indexXml);
                                                if (myKO.KO_Config == BP[indexBuilding].Tab_KO[ObjectDescriptor].CodeKO)
                                                {
                                                    BP[indexBuilding].Tab_KO[ObjectDescriptor].description = myKO.description;
                                                    BP[indexBuilding].Tab_KO[ObjectDescriptor].indexXML = j;
                                                    search = 1;
                                                }
                                            }
                                            // A KO code unknown to the XML base falls back to XML
                                            // KO 0, with XML default values; the parameter bytes
                                            // just read are then ignored.
                                            if (search == 0)
                                            {
                                                myKO = XML.XML_Get_KO(0, indexXml); // KO ref = KO Auxilaire dans BDDXML
                                                CopyKO_inTableau_fromXML(BP[indexBuilding], ObjectDescriptor, myKO, indexXml, 0);
                                            }

                                            else
                                            {
                                                // Matched parameters fill Tab_Param from slot 0 with
                                                // no gaps; the next free slot is always the
                                                // obligatory count plus the dependent count so far.
                                                int index_param = 0;
                                                int indexParDep, indexParOBL;
                                                // Obligatory parameters are numbered into groups 1,
                                                // 2, 3 in the order they appear on the device. The
                                                // dependents later take their parent's group.
                                                int NbParOBL = 1;
                                                int nb_ParOblAffich = 0;
                                                int nb_ParDEPAffich = 0;
                                                int index_param_affich = 0;

                                                // Each device pair is first looked up as an
                                                // obligatory parameter, then as a dependent one. A
                                                // pair matching neither is skipped and takes no
                                                // slot.
                                                for (int j = 0; j < nb_param_KO; j++)
                                                {
                                                    numParam = TableForRead[j * 2];
                                                    valuesel = TableForRead[(j * 2) + 1];

                                                    // Cherche s'il s'agit d'un paramètre OBLIGATOIRE dans le produit XML
                                                    index_param = XML.XML_Find_ParamObl_By_Num(BP[indexBuilding].indexXML, BP[indexBuilding].Tab_KO[ObjectDescriptor].indexXML, numParam);
                                                    if (index_param == -1) // n'est pas un paramètre OBLigatoire donc cherche dans LES DEPendants est-ce alors un paramètre dependant
                                                    {
                                                        index_param = XML.XML_Find_DependentParam_By_Num(BP[indexBuilding].indexXML, BP[indexBuilding].Tab_KO[ObjectDescriptor].indexXML, numParam);
                                                        if (index_param == -1)
                                                        {
                                                            continue; // n'est pas un paramètre DEPendant donc il y a une incoherence dans le produit Il peut arrivé qu'un paraamètre DEP soit en défaut
                                                        }
                                                        else // Param DEP valide
                                                        {
                                                            index_param_affich = nb_ParOblAffich + nb_ParDEPAffich;

                                                            param = XML.XML_Get_Param_Dependant(BP[indexBuilding].indexXML, BP[indexBuilding].Tab_KO[ObjectDescriptor].indexXML, index_param);

                                                            BP[indexBuilding].Tab_KO[ObjectDescriptor].Tab_Param[index_param_affich].Family = "DEP";

                                                            // Maps the raw selected value to the index of that
                                                            // value in the dependent parameter's XML value list,
                                                            // which then supplies description and range.
                                                            indexParDep = XML.XML_Get_IndexValue_By_ParamDepValue(BP[indexBuilding].indexXML, BP[indexBuilding].Tab_KO[ObjectDescriptor].indexXML, index_param, valuesel);
                                                            Pvaleur = XML.XML_Get_Value_Param_Dep(BP[indexBuilding].indexXML, BP[indexBuilding].Tab_KO[ObjectDescriptor].indexXML, index_param, indexParDep);
                                                            nb_ParDEPAffich += 1;
                                                        }
                                                    }
                                                    else  // c'est un paramètre OBLigatoire
                                                    {

                                                        index_param_affich = nb_ParOblAffich + nb_ParDEPAffich;

                                                        param = XML.XML_Get_Param_Obligatoire(BP[indexBuilding].indexXML, BP[indexBuilding].Tab_KO[ObjectDescriptor].indexXML, index_param);
                                                        BP[indexBuilding].Tab_KO[ObjectDescriptor].Tab_Param[index_param_affich].Family = "OBL";
                                                        BP[indexBuilding].Tab_KO[ObjectDescriptor].Tab_Param[index_param_affich].Groupe = NbParOBL;
                                                        NbParOBL++;
                                                        // Same mapping for an obligatory parameter: the raw
                                                        // device value selects which XML value entry gives
                                                        // the description and limits.
                                                        indexParOBL = XML.XML_Get_IndexValue_By_ParamOblValue(BP[indexBuilding].indexXML, BP[indexBuilding].Tab_KO[ObjectDescriptor].indexXML, index_param, valuesel);
                                                        Pvaleur = XML.XML_Get_Value_Param_Oblig(BP[indexBuilding].indexXML, BP[indexBuilding].Tab_KO[ObjectDescriptor].indexXML, index_param, indexParOBL); // Recupère la valeur et son descriptif

                                                        nb_ParOblAffich += 1;
                                                    }
                                                    // Both branches reach this point only with a valid
                                                    // index_param, so every slot taken above gets its
                                                    // common fields filled here.
                                                    if (index_param != -1)
                                                    {
                                                        BP[indexBuilding].Tab_KO[ObjectDescriptor].Tab_Param[index_param_affich].Aide = param.Aide;                    // Aide
                                                        BP[indexBuilding].Tab_KO[ObjectDescriptor].Tab_Param[index_param_affich].Description = param.description;      // nom du parametre
                                                        BP[indexBuilding].Tab_KO[ObjectDescriptor].Tab_Param[index_param_affich].GrpAddrRef = param.GrpAddrRef;        // Adreesse ref group
                                                        BP[indexBuilding].Tab_KO[ObjectDescriptor].Tab_Param[index_param_affich].indexPosAff = -1;                     // index posDansAfficheur
                                                        BP[indexBuilding].Tab_KO[ObjectDescriptor].Tab_Param[index_param_affich].indexXML = index_param;               // Index XML
                                                        BP[indexBuilding].Tab_KO[ObjectDescriptor].Tab_Param[index_param_affich].M_Flag = param.Management_Flag;        // Management_Flag
                                                        BP[indexBuilding].Tab_KO[ObjectDescriptor].Tab_Param[index_param_affich].NumParam = param.numero;              // Nb du Parametre
                                                        BP[indexBuilding].Tab_KO[ObjectDescriptor].Tab_Param[index_param_affich].Type = param.type;                    // Type du parametre
                                                        BP[indexBuilding].Tab_KO[ObjectDescriptor].Tab_Param[index_param_affich].ValeurChoisie = valuesel;             // Valeur choisie

                                                        BP[indexBuilding].Tab_KO[ObjectDescriptor].Tab_Param[index_param_affich].ValeurDescription = Pvaleur.description;// Description de la Valeur
                                                        BP[indexBuilding].Tab_KO[ObjectDescriptor].Tab_Param[index_param_affich].ValeurMax = Pvaleur.valeur_max;      // Valeur maxi
                                                        BP[indexBuilding].Tab_KO[ObjectDescriptor].Tab_Param[index_param_affich].ValeurMin = Pvaleur.valeur_min;      // Valeur mini

                                                        BP[indexBuilding].Tab_KO[ObjectDescriptor].Tab_Param[index_param_affich].FromVersion = param.FromVersion;       // From Released Version
                                                        BP[indexBuilding].Tab_KO[ObjectDescriptor].Tab_Param[index_param_affich].ToVersion = param.ToVersion;           // To Released Version
                                                    }
                                                }
                                                // Counts as read from the device; the removal loop
                                                // below may lower the dependent count.
                                                BP[indexBuilding].Tab_KO[ObjectDescriptor].nb_ParamDep = nb_ParDEPAffich;
                                                BP[indexBuilding].Tab_KO[ObjectDescriptor].nb_ParamObl = nb_ParOblAffich;
                                                // Each dependent is first marked with group 255,
                                                // then searched for among its parent's active
                                                // dependents. If found, it takes the parent's group;
                                                // if not, it stays 255 and is removed below.
                                                for (int j = 0; j < ((nb_ParDEPAffich + nb_ParOblAffich)); j++)
                                                {
                                                    if (BP[indexBuilding].Tab_KO[ObjectDescriptor].Tab_Param[j].Family == "DEP")
                                                    {
                                                        BP[indexBuilding].Tab_KO[ObjectDescriptor].Tab_Param[j].Groupe = 255;
                                                        // The parent obligatory parameter is found by the
                                                        // dependent's number; the loop below looks for a
                                                        // slot holding that parent.
                                                        int index_OBL_parent = XML.XML_Get_Num_ParamObl_From_Num_ParamDep(BP[indexBuilding].indexXML, BP[indexBuilding].Tab_KO[ObjectDescriptor].indexXML, BP[indexBuilding].Tab_KO[ObjectDescriptor].Tab_Param[j].NumParam);

                                                        for (int k1 = 0; k1 < nb_param_KO; k1++)
                                                        {
                                                            if ((BP[indexBuilding].Tab_KO[ObjectDescriptor].Tab_Param[k1].Family == "OBL") && (BP[indexBuilding].Tab_KO[ObjectDescriptor].Tab_Param[k1].indexXML == index_OBL_parent))
                                                            {
                                                                int val = BP[indexBuilding].Tab_KO[ObjectDescriptor].Tab_Param[k1].ValeurChoisie;
                                                                int nb_param_dependant = XML.XML_Get_nombre_DependentParam_for_1_value(BP[indexBuilding].indexXML, BP[indexBuilding].Tab_KO[ObjectDescriptor].indexXML, index_OBL_parent, val);
                                                                int numdep;

                                                                if (nb_param_dependant != 0)
                                                                {
                                                                    for (int k = 0; k < nb_param_dependant; k++)
                                                                    {
                                                                        int indexx, index_total, valeur;

                                                                        indexx = BP[indexBuilding].indexXML;
                                                                        // index_total is the parent's selected value as an
                                                                        // index, and valeur is the k-th dependent listed for
                                                                        // it. For example, if the parent's value lists
                                                                        // dependents 12 and 14, a DEP numbered 14 matches at
                                                                        // k = 1 and takes the parent's group.
                                                                        index_total = XML.XML_Get_IndexValue_By_ParamOblValue(indexx, BP[indexBuilding].Tab_KO[ObjectDescriptor].indexXML, BP[indexBuilding].Tab_KO[ObjectDescriptor].Tab_Param[k1].indexXML, val);
                                                                        valeur = XML.XML_Get_DependentParam_by_index(indexx, BP[indexBuilding].Tab_KO[ObjectDescriptor].indexXML, BP[indexBuilding].Tab_KO[ObjectDescriptor].Tab_Param[k1].indexXML, index_total, k);

                                                                        numdep = valeur;


                                                                        if (numdep == BP[indexBuilding].Tab_KO[ObjectDescriptor].Tab_Param[j].NumParam)
                                                                        {
                                                                            BP[indexBuilding].Tab_KO[ObjectDescriptor].Tab_Param[j].Groupe = BP[indexBuilding].Tab_KO[ObjectDescriptor].Tab_Param[k1].Groupe;
                                                                            break;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                // Repeats full scans while any pass removed
                                                // something. Each removal shifts slots j to t-1 down
                                                // by one, reading slot k+1, so Tab_Param needs one
                                                // slot past the last filled one.
                                                int up = 1;
                                                while (up == 1)
                                                {
                                                    int t = nb_ParDEPAffich + nb_ParOblAffich;
                                                    up = 0;
                                                    for (int j = 0; j < t; j++)
                                                    {
                                                        if ((BP[indexBuilding].Tab_KO[ObjectDescriptor].Tab_Param[j].Family == "DEP"))
                                                        {
                                                            if (BP[indexBuilding].Tab_KO[ObjectDescriptor].Tab_Param[j].Groupe == 255) // Element à Effacer
                                                            {
                                                                up = 1;
                                                                nb_ParDEPAffich--;
                                                                if (nb_ParDEPAffich < 0) nb_ParDEPAffich = 0;
                                                                for (int k = j; k < t; k++)
                                                                {
                                                                    BP[indexBuilding].Tab_KO[ObjectDescriptor].Tab_Param[k].Aide = BP[indexBuilding].Tab_KO[ObjectDescriptor].Tab_Param[k + 1].Aide;
                                                                    BP[indexBuilding].Tab_KO[ObjectDescriptor].Tab_Param[k].Description = BP[indexBuilding].Tab_KO[ObjectDescriptor].Tab_Param[k + 1].Description;
                                                                    BP[indexBuilding].Tab_KO[ObjectDescriptor].Tab_Param[k].Family = BP[indexBuilding].Tab_KO[ObjectDescriptor].Tab_Param[k + 1].Family;
                                                                    BP[indexBuilding].Tab_KO[ObjectDescriptor].Tab_Param[k].Groupe = BP[indexBuilding].Tab_KO[ObjectDescriptor].Tab_Param[k + 1].Groupe;
                                                                    BP[indexBuilding].Tab_KO[ObjectDescriptor].Tab_Param[k].GrpAddrRef = BP[indexBuilding].Tab_KO[ObjectDescriptor].Tab_Param[k + 1].GrpAddrRef;
                                                                    BP[indexBuilding].Tab_KO[ObjectDescriptor].Tab_Param[k].indexPosAff = BP[indexBuilding].Tab_KO[ObjectDescriptor].Tab_Param[k + 1].indexPosAff;
                                                                    BP[indexBuilding].Tab_KO[ObjectDescriptor].Tab_Param[k].indexXML = BP[indexBuilding].Tab_KO[ObjectDescriptor].Tab_Param[k + 1].indexXML;
                                                                    BP[indexBuilding].Tab_KO[ObjectDescriptor].Tab_Param[k].M_Flag = BP[indexBuilding].Tab_KO[ObjectDescriptor].Tab_Param[k + 1].M_Flag;
                                                                    BP[indexBuilding].Tab_KO[ObjectDescriptor].Tab_Param[k].NumParam = BP[indexBuilding].Tab_KO[ObjectDescriptor].Tab_Param[k + 1].NumParam;
                                                                    BP[indexBuilding].Tab_KO[ObjectDescriptor].Tab_Param[k].Type = BP[indexBuilding].Tab_KO[ObjectDescriptor].Tab_Param[k + 1].Type;
                                                                    BP[indexBuilding].Tab_KO[ObjectDescriptor].Tab_Param[k].ValeurChoisie = BP[indexBuilding].Tab_KO[ObjectDescriptor].Tab_Param[k + 1].ValeurChoisie;
                                                                    BP[indexBuilding].Tab_KO[ObjectDescriptor].Tab_Param[k].ValeurDescription = BP[indexBuilding].Tab_KO[ObjectDescriptor].Tab_Param[k + 1].ValeurDescription;
                                                                    BP[indexBuilding].Tab_KO[ObjectDescriptor].Tab_Param[k].ValeurMax = BP[indexBuilding].Tab_KO[ObjectDescriptor].Tab_Param[k + 1].ValeurMax;
                                                                    BP[indexBuilding].Tab_KO[ObjectDescriptor].Tab_Param[k].ValeurMin = BP[indexBuilding].Tab_KO[ObjectDescriptor].Tab_Param[k + 1].ValeurMin;
                                                                    BP[indexBuilding].Tab_KO[ObjectDescriptor].Tab_Param[k].FromVersion = BP[indexBuilding].Tab_KO[ObjectDescriptor].Tab_Param[k + 1].FromVersion;
                                                                    BP[indexBuilding].Tab_KO[ObjectDescriptor].Tab_Param[k].ToVersion = BP[indexBuilding].Tab_KO[ObjectDescriptor].Tab_Param[k + 1].ToVersion;
                                                                }
                                                            }
                                                        }
                                                    }
                                                    // Stored after every pass, so the final value is the
                                                    // count left once no slot with group 255 remains.
                                                    BP[indexBuilding].Tab_KO[ObjectDescriptor].nb_ParamDep = nb_ParDEPAffich;
                                                }
                                            }
                                        }
                                        catch (Exception)
                                        {
                                            // Any failure while reading or matching this KO marks
                                            // the product 512 and stops its remaining KOs. The
                                            // product loop itself continues.
                                            BP[indexBuilding].Status_XML = 512;
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    // num_channel is never changed, so every channel copies XML KO
                                    // 0. Channel numbers start at 1, leaving Tab_KO[0] untouched.
                                    int num_channel = 0;

                                    myProd = XML.XML_Get_product(BP[indexBuilding].indexXML);

                                    for (num_KO = 0; num_KO < myProd.nb_channel; num_KO++)
                                    {
                                        ObjectDescriptor = num_KO + 1;
                                        myKO = XML.XML_Get_KO(num_channel, indexXml);
                                        // The KO count read from the device is replaced by the XML
                                        // channel count.
                                        BP[indexBuilding].nb_KO = myProd.nb_channel;
                                        CopyKO_inTableau_fromXML(BP[indexBuilding], ObjectDescriptor, myKO, indexXml, num_channel);

                                    }

                                }
                            }
                        }
                        else
                        {
                        }
                    }
                    else
                    {
                        // Status-64 products keep only the ID, KO count and model from the record,
                        // with no XML details or KOs.
                        indexBuilding++;
                        BP[indexBuilding].ID_produit = Convert.ToUInt32((TableForRead[0] << 24) | (TableForRead[1] << 16) | (TableForRead[2] << 8) | (TableForRead[3]));
                        BP[indexBuilding].nb_KO = TableForRead[4];
                        BP[indexBuilding].device_model = (((TableForRead[8] >> 4) * 256) | (TableForRead[10]));
                        BP[indexBuilding].Status_XML = 64;
                    }
                }
            }
            #endregion Get nb product

            if (Err == 0)
            {
                // Only on success is the provisional table rebuilt: it is cleared, then the first
                // rows of Tab_Produits are copied into it, up to the count GetIndexTabLibre
                // returns.
                PlugInSubs.ClearTabProduits(Form4.Tab_Produits_Provi); //Supprime ce qu'il y avait dans le tableau de provision

                int nb_product_inBDD = PlugInSubs.GetIndexTabLibre(Form4.Tab_Produits); // renvoi le plus haut

                for (int i = 0; i < nb_product_inBDD; i++) // Sauvegarde du tableau produits pour le mettre dans le Provisoire
                    PlugInSubs.CopyLigneTabProduits(Form4.Tab_Produits_Provi, i, Form4.Tab_Produits, i);
            }
            else
            {
                // Failure is reported through BP[0], overwriting whatever product or reserved
                // entry it held; the caller must check this value.
                BP[0].Status_XML = 65535;
            }

            // BP is returned even after a failure, with every slot filled before the error still
            // in place.
            return (BP);
            }
            finally
            {
            // Also when the upload throws, so the progress thread and its window always end.
            T_Progress.Abort();
            }

        }

        /// <summary>
        /// Fills channel Index_Channel of TP from XML defaults. Each obligatory parameter takes a
        /// slot, followed at once by the dependents listed for its default value. Both callers pass
        /// XML_index equal to TP.indexXML, and the count below reads through TP.indexXML.
        /// </summary>
        public void CopyKO_inTableau_fromXML(BuildingProduits TP, int Index_Channel, XML.XML_Key_Obj myXMLKO, int XML_index, int Ind_KO_XML)
        {
            XML.XML_Param myXMLparam = new XML.XML_Param();
            XML.XML_Param myXMLparamDep = new XML.XML_Param();
            XML.XML_Param_Valeur myXMLvaleur = new XML.XML_Param_Valeur();

            int nb_ParamOBL;
            int nb_valeur_dep;

            // KO header fields come straight from the XML KO; indexMT -1 marks the KO as not yet
            // linked.
            TP.Tab_KO[Index_Channel].description = myXMLKO.description;
            TP.Tab_KO[Index_Channel].indexXML = Ind_KO_XML;
            TP.Tab_KO[Index_Channel].indexMT = -1;
            TP.Tab_KO[Index_Channel].channel = Index_Channel;
            TP.Tab_KO[Index_Channel].CodeKO = myXMLKO.KO_Config;


            nb_ParamOBL = XML.XML_Get_nombre_ParamObligatoire(TP.indexXML, Ind_KO_XML);      // il faut vérifier PARAMOBL

            TP.Tab_KO[Index_Channel].nb_ParamObl = nb_ParamOBL;
            // y is the last filled slot, so it starts at -1 and each obligatory or dependent
            // parameter pre-increments it.
            int y = -1;
            TP.Tab_KO[Index_Channel].nb_ParamDep = 0;                                               // temporaire on ajoutera les params dependants plus tard
            for (int i = 0; i < nb_ParamOBL; i++)  // Recherche tous les paramOBL
            {
                myXMLparam = XML.XML_Get_Param_Obligatoire(XML_index, Ind_KO_XML, i);   // cherche la description
                y = y + 1;

                TP.Tab_KO[Index_Channel].Tab_Param[y].Description = myXMLparam.description;            // description
                TP.Tab_KO[Index_Channel].Tab_Param[y].Family = "OBL";                                   // OBLigatoire
                TP.Tab_KO[Index_Channel].Tab_Param[y].indexXML = i;                                     // Index XML
                // Each obligatory parameter opens its own group, i + 1. Its dependents below get
                // the same number, tying them to their parent.
                TP.Tab_KO[Index_Channel].Tab_Param[y].Groupe = i + 1;                                   // par défaut Groupe numero i
                TP.Tab_KO[Index_Channel].Tab_Param[y].M_Flag = myXMLparam.Management_Flag;              // Programmable ou non
                TP.Tab_KO[Index_Channel].Tab_Param[y].Type = myXMLparam.type;                           // type de paramètre
                TP.Tab_KO[Index_Channel].Tab_Param[y].Aide = myXMLparam.Aide;                           // aide
                TP.Tab_KO[Index_Channel].Tab_Param[y].GrpAddrRef = myXMLparam.GrpAddrRef;               // adresse de groupe
                TP.Tab_KO[Index_Channel].Tab_Param[y].ValeurChoisie = myXMLparam.Default_Value;         // Valeur Défaut
                TP.Tab_KO[Index_Channel].Tab_Param[y].NumParam = myXMLparam.numero;                     // Numero du Param
                TP.Tab_KO[Index_Channel].Tab_Param[y].FromVersion = myXMLparam.FromVersion;             // From Released Version
                TP.Tab_KO[Index_Channel].Tab_Param[y].ToVersion = myXMLparam.ToVersion;                 // To Released Version

                // For a list parameter, the value entry whose fixed value equals the default
                // supplies the description and range. Only that entry pulls in dependents.
                if (myXMLparam.type == 1)   // type liste
                {
                    int nb_dep;
                    int nb_Value = XML.XML_Get_nombre_Value_ParamOblig(XML_index, Ind_KO_XML, i);  // recupère le nombre de valeur possible

                    for (int j = 0; j < nb_Value; j++)  // il faut trouver la valeur par défaut : va aussi chercher les paramètres dépendant pour l'afficher
                    {
                        myXMLvaleur = XML.XML_Get_Value_Param_Oblig(XML_index, Ind_KO_XML, i, j);   // cherche la valeur / detail

                        if (myXMLvaleur.valeur_fixed == TP.Tab_KO[Index_Channel].Tab_Param[y].ValeurChoisie)
                        {
                            TP.Tab_KO[Index_Channel].Tab_Param[y].ValeurDescription = myXMLvaleur.description; // description de la valeur
                            TP.Tab_KO[Index_Channel].Tab_Param[y].ValeurMax = myXMLvaleur.valeur_max;           // valeur maximum
                            TP.Tab_KO[Index_Channel].Tab_Param[y].ValeurMin = myXMLvaleur.valeur_min;           // valeur minimum

                            // Dependents are counted up front and added to nb_ParamDep. Each one
                            // that cannot be found is taken back off at the else below.
                            nb_dep = XML.XML_Get_nombre_DependentParam_for_1_value(XML_index, Ind_KO_XML, i, myXMLparam.Default_Value);
                            TP.Tab_KO[Index_Channel].nb_ParamDep += nb_dep;

                            for (int k = 0; k < nb_dep; k++)
                            {
                                int val = XML.XML_Get_DependentParam_by_index(XML_index, Ind_KO_XML, i, j, k);
                                myXMLparamDep = XML.XML_Get_DependentParam_by_num(XML_index, Ind_KO_XML, val);
                                // numero -1 means the dependent number has no XML entry, so it
                                // takes no slot and is not counted.
                                if (myXMLparamDep.numero != -1)
                                {
                                    int numdep = XML.XML_Find_DependentParam_By_Num(XML_index, Ind_KO_XML, val);

                                    // Dependents sit right after their parent. For example,
                                    // obligatory 0 with two dependents fills slots 0, 1 and 2, and
                                    // obligatory 1 goes to slot 3.
                                    y++;
                                    TP.Tab_KO[Index_Channel].Tab_Param[y].Description = myXMLparamDep.description;     // description
                                    TP.Tab_KO[Index_Channel].Tab_Param[y].Family = "DEP";                               // DEPendant
                                    TP.Tab_KO[Index_Channel].Tab_Param[y].indexXML = numdep;                            // Index XML
                                    TP.Tab_KO[Index_Channel].Tab_Param[y].Groupe = i + 1;                               // par défaut Groupe numero i
                                    TP.Tab_KO[Index_Channel].Tab_Param[y].M_Flag = myXMLparamDep.Management_Flag;       // Programmable ou non
                                    TP.Tab_KO[Index_Channel].Tab_Param[y].Type = myXMLparamDep.type;                    // type de paramètre
                                    TP.Tab_KO[Index_Channel].Tab_Param[y].Aide = myXMLparamDep.Aide;                    // aide
                                    TP.Tab_KO[Index_Channel].Tab_Param[y].GrpAddrRef = myXMLparamDep.GrpAddrRef;        //adresse de groupe
                                    TP.Tab_KO[Index_Channel].Tab_Param[y].ValeurChoisie = myXMLparamDep.Default_Value;  //  Valeur Défaut
                                    TP.Tab_KO[Index_Channel].Tab_Param[y].NumParam = myXMLparamDep.numero;              // Numero du Param
                                    TP.Tab_KO[Index_Channel].Tab_Param[y].FromVersion = myXMLparamDep.FromVersion;      // From Released Version
                                    TP.Tab_KO[Index_Channel].Tab_Param[y].ToVersion = myXMLparamDep.ToVersion;          // To Released Version

                                    // A list dependent takes its description from the value
                                    // matching its default. Any other type takes value entry 0 for
                                    // its description and range.
                                    if (myXMLparamDep.type == 1)
                                    {
                                        nb_valeur_dep = XML.XML_Get_nombre_Value_DependentParam(XML_index, Ind_KO_XML, numdep);
                                        for (int l = 0; l < nb_valeur_dep; l++)
                                        {
                                            myXMLvaleur = XML.XML_Get_Value_Param_Dep(XML_index, Ind_KO_XML, numdep, l);
                                            if (myXMLvaleur.valeur_fixed == TP.Tab_KO[Index_Channel].Tab_Param[y].ValeurChoisie)
                                            {
                                                TP.Tab_KO[Index_Channel].Tab_Param[y].ValeurDescription = myXMLvaleur.description; // description de la valeur
                                                TP.Tab_KO[Index_Channel].Tab_Param[y].ValeurMax = myXMLvaleur.valeur_max;           // valeur maximum
                                                TP.Tab_KO[Index_Channel].Tab_Param[y].ValeurMin = myXMLvaleur.valeur_min;           // valeur minimum
                                            }
                                        }
                                    }
                                    else
                                    {
                                        myXMLvaleur = XML.XML_Get_Value_Param_Dep(XML_index, Ind_KO_XML, numdep, 0);
                                        TP.Tab_KO[Index_Channel].Tab_Param[y].ValeurDescription = myXMLvaleur.description; // description de la valeur
                                        TP.Tab_KO[Index_Channel].Tab_Param[y].ValeurMax = myXMLvaleur.valeur_max; // valeur maximum
                                        TP.Tab_KO[Index_Channel].Tab_Param[y].ValeurMin = myXMLvaleur.valeur_min; // valeur minimum

                                    }
                                }
                                else
                                {
                                    TP.Tab_KO[Index_Channel].nb_ParamDep--;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // A non-list obligatory parameter takes value entry 0 for its description and
                    // min/max range.
                    myXMLvaleur = XML.XML_Get_Value_Param_Oblig(XML_index, Ind_KO_XML, i, 0);   // cherche la valeur / detail
                    TP.Tab_KO[Index_Channel].Tab_Param[y].ValeurDescription = myXMLvaleur.description; // description de la valeur
                    TP.Tab_KO[Index_Channel].Tab_Param[y].ValeurMax = myXMLvaleur.valeur_max; // valeur maximum
                    TP.Tab_KO[Index_Channel].Tab_Param[y].ValeurMin = myXMLvaleur.valeur_min; // valeur minimum

                }
            }
        }

        /// <summary>
        /// Direction barre de progression
        /// </summary>
        public static void ThreadLoop()
        {
            // The window is created on this thread, so only this thread may touch it. Its messages
            // are pumped by DoEvents in the loop below.
            MyForm_Progress = new ProgressForm();
            // Placed 20 pixels right of and below the main form's stored position.
            MyForm_Progress.Top = Form4.FormTop + 20;
            MyForm_Progress.Left = Form4.FormLeft + 20;
            MyForm_Progress.Text = "Chargement en cours";
            MyForm_Progress.Width = 420;
            MyForm_Progress.Height = 180;
            MyForm_Progress.Show();
            MyForm_Progress.TopMost = true;
            // IsAlive is always true for the running thread, so this loop only ends when the
            // thread is aborted from UploadProcedure; the window is disposed in the finally, since
            // the abort skips the code after the loop (under Mono the window would stay on screen).
            try
            {
            while (Thread.CurrentThread.IsAlive)
            {
                // Polls every 100 ms. A cycling bar moves by 1 per tick and wraps back to 0 at its
                // Maximum.
                Thread.Sleep(100);

                // Flag 1 means busy cycling. Flag 0 leaves the bar untouched, which
                // UploadProcedure uses to hold a set value.
                if (FlagProgressBar1 == 1)
                {
                    MyForm_Progress.progressBar1.Value += 1;
                    if (MyForm_Progress.progressBar1.Value >= MyForm_Progress.progressBar1.Maximum)
                        MyForm_Progress.progressBar1.Value = 0;
                    MyForm_Progress.Refresh();
                    MyForm_Progress.progressBar1.Refresh();
                }
                if (FlagProgressBar2 == 1)
                {
                    MyForm_Progress.progressBar2.Value += 1;
                    if (MyForm_Progress.progressBar2.Value >= MyForm_Progress.progressBar2.Maximum)
                        MyForm_Progress.progressBar2.Value = 0;
                    MyForm_Progress.Refresh();
                    MyForm_Progress.progressBar2.Refresh();
                }
                if (FlagProgressBar1 > 1)
                {
                    // A flag above 1 means "jump the bar to public_value". The flag drops by 2
                    // once the bar shows that value. For example, flag 3 sets the bar to
                    // public_value_pg2 and becomes 1, so the bar then keeps cycling from there.
                    // Flag 2 becomes 0 and the bar then holds still.
                    if (MyForm_Progress.progressBar1.Value != public_value_pg1)
                    {
                        MyForm_Progress.progressBar1.Value = public_value_pg1;
                        MyForm_Progress.Refresh();
                        MyForm_Progress.progressBar1.Refresh();
                    }
                    FlagProgressBar1 -= 2;
                }
                if (FlagProgressBar2 > 1)
                {
                    if (MyForm_Progress.progressBar2.Value != public_value_pg2)
                    {
                        MyForm_Progress.progressBar2.Value = public_value_pg2;
                        MyForm_Progress.Refresh();
                        MyForm_Progress.progressBar2.Refresh();
                    }
                    FlagProgressBar2 -= 2;
                }
                // Labels change only when the upload thread has stored a different string, so the
                // window is not repainted on every tick.
                if (TextProgressBar1 != MyForm_Progress.ProgressLabel1.Text)
                {
                    MyForm_Progress.ProgressLabel1.Text = TextProgressBar1;
                    MyForm_Progress.Refresh();
                    MyForm_Progress.ProgressLabel1.Refresh();
                }

                if (TextProgressBar2 != MyForm_Progress.ProgressLabel2.Text)
                {
                    MyForm_Progress.ProgressLabel2.Text = TextProgressBar2;
                    MyForm_Progress.Refresh();
                    MyForm_Progress.ProgressLabel2.Refresh();
                }
                // No Application.Run runs on this thread, so DoEvents keeps the progress window
                // responsive and painted.
                Application.DoEvents();
            }
            }
            finally
            {
            MyForm_Progress.Dispose();
            }
        }

        /// <summary>
        /// Ten scenario numbers and ten values for one channel, as read from the parameter bytes.
        /// </summary>
        public struct Table_Scen_NRC
        {
            public int[] NumScen;
            public int[] ValScen;
        }

        public struct Output_Scen
        {
            public int Nb_Profils;
            public Table_Scen_NRC Table_Sc;
        }

        /// <summary>
        /// A shared 4 by 10 static table.
        /// </summary>
        public static int[,] scenario_table = new int[4, 10];

        public static void Save_scenario_RC(byte[] param, int NbChannel)
        {

            int index, addr;

            // Room for 9 channels of 10 scenarios each, so NbChannel must not exceed 9. Channels
            // beyond NbChannel stay all zero.
            Output_Scen[] Table_out = new Output_Scen[9];
            for (int i = 0; i < 9; i++)
            {
                Table_out[i].Table_Sc = new Table_Scen_NRC();
                Table_out[i].Table_Sc.NumScen = new int[10];
                Table_out[i].Table_Sc.ValScen = new int[10];
            }

            for (int i = 0; i < NbChannel; i++)
            {
                for (int j = 0; j < 10; j++)
                {
                    // Each channel takes 20 bytes of (number, value) pairs. For channel 1,
                    // scenario 3, the index is (10 + 3) * 2 = 26.
                    index = ((i * 10) + j) * 2;
                    Table_out[i].Table_Sc.NumScen[j] = param[index];
                    Table_out[i].Table_Sc.ValScen[j] = param[index + 1];
                }
            }
            // Only device parameters with 0x05 in bits 16 to 23 of UniqueNumber are scenario
            // slots; the others are left unchanged.
            foreach (IDeviceParameter para in Device.DeviceParameters)
            {
                addr = para.Parameter.UniqueNumber;
                if ((addr & 0x00FF0000) == 0x50000) // SC
                {
                    // Channel and scenario are bits 8 to 15 and bits 0 to 7, each minus 1. For
                    // example, 0x050203 gives channel 1, scenario 2, and a number of 4 with a
                    // value of 100 stores 4*256 | 100 = 1124.
                    int channel = ((addr & 0xFF00) / 256) - 1;
                    int scen = ((addr & 0xFF) - 1);
                    para.Value = ((Table_out[channel].Table_Sc.NumScen[scen] * 256) | (Table_out[channel].Table_Sc.ValScen[scen]));
                }
            }
        }

        public static void Save_scenario_IR(byte[] param)
        {
            int addr, data;

            // Sixteen 4-byte records; record i is written to parameters 0x06 i 01, 0x06 i 02 and
            // 0x06 i 03.
            for (int i = 0; i < 16; i++)
            {
                // Packs byte 0, byte 1 and the high nibble of byte 2. Bytes 0x34, 0x12 and 0x5A
                // give data 0x51234, so the first write sends 0x5123 and the second sends (0x4 <<
                // 4) | 0xA = 0x4A.
                data = ((param[i * 4 + 2] / 16) << 16) | (param[i * 4 + 1] << 8) | (param[i * 4]);
                addr = ((0x06 << 16) | (i << 8) | 1);                  //Canal émission objet 1 octet 
                MT.MT_Put_Param(Device, (data / 16), addr);
                addr = ((0x06 << 16) | (i << 8) | 2);                  //Canal émission objet 4 bits
                MT.MT_Put_Param(Device, (((data & 0xF) << 4) | (param[i * 4 + 2] & 0x0F)), addr);
                addr = ((0x06 << 16) | (i << 8) | 3);
                // Byte 3 of the record is written unchanged to sub-index 3.
                MT.MT_Put_Param(Device, param[i * 4 + 3], addr);
            }
        }

        /// <summary>
        /// Writes nb_param (number, value) pairs from param into the parameter block of one KO,
        /// then writes the KO's reference group address.
        /// </summary>
        private static void SaveKO(int num_KO, int num_channel, int nb_param, int index_product_in_BDD, byte[] param)
        {
            MT.MT_KO myKO = new MT.MT_KO();

            // The KO found for this product index and channel gives index_Ko_In_BDD_MT, which
            // selects the KO's 0x100-wide block of parameter addresses.
            myKO = MT.MT_Get_KO(Device, index_product_in_BDD, num_channel);  // getting the index of the KO in the Building

            int addr;
            int j = 0;

            for (int i = 0; i < nb_param; i++)
            {
                // Parameter numbers go to sub-indexes from 6 and values to sub-indexes from 0x24.
                // For KO block 3 and i = 0, these are 0x20306 and 0x20324.
                addr = 0x20000 | ((myKO.index_Ko_In_BDD_MT) * 0x100) | (i + 6); // Numéro de l'index du paramètre écrire donc les loupés la toute première fois
                // Retries at once, with no pause or limit, until MT_Put_Param returns true.
                do { } while (MT.MT_Put_Param(Device, param[j], addr) == false);


                addr = 0x20000 | ((myKO.index_Ko_In_BDD_MT) * 0x100) | (i + 0x24);
                do { } while (MT.MT_Put_Param(Device, param[j + 1], addr) == false);
                j = j + 2;
            }

            // Sub-index 4 holds the KO's reference group address. It is written in a single
            // attempt whose result is not checked.
            addr = 0x20000 | ((myKO.index_Ko_In_BDD_MT) * 0x100) | 4;                                      //Adresse de groupe de référence du KO
            MT.MT_Put_Param(Device, (myKO.GrpAddrRef), addr);

        }
    }
}
