/*
 * Reads the product table and the per-channel parameter records from a connected device and turns
 * them into BuildingProduits entries, taking names, limits and defaults from the XML product
 * catalogue. UploadProcedure drives the whole pass. It resets the connection and starts a thread
 * running ThreadLoop, which shows a progress form fed through shared static flags and texts. It
 * then reads the product count and each 14-byte product record through Read_Property, and reads
 * channel records straight from EEPROM. For channels whose code the catalogue knows, the stored
 * parameter pairs are matched to OBL and DEP definitions, grouped and pruned; other channels get
 * catalogue defaults from CopyKO_inTableau_fromXML, and scenario tables are read last. The
 * connection helpers share one static device manager, which OpenConnection creates on demand and
 * CloseConnection drops, so Device and _MForm must be set before the first call.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using EIBA.Hawk.Types;
using EIBA.Hawk.Utils;
using EIBA.Interop.EtecDOM;
using EIBA.Interop.EtecHawk;

namespace PlugIn
{
    /// <summary>
    /// Connection, device and progress state live in static fields, so the instance methods
    /// (UploadProcedure, Read_Property, CopyKO_inTableau_fromXML) and the static ones all share one
    /// device manager, one progress form and one set of progress flags; two uploads running at once
    /// would overwrite each other's state.
    /// </summary>
    internal class Upload
    {
        public static MT.MT_produit MyUpload_Product;
        /// <summary>
        /// Capacity is reserved for MT.MAX_KO items but the list starts empty; a capacity argument
        /// adds no elements.
        /// </summary>
        public static List<MT.MT_KO> Kos = new List<MT.MT_KO>(MT.MAX_KO);
        /// <summary>
        /// One parameter list per KO slot, eight in all, each created empty with room for
        /// MT.MAX_PARAM items.
        /// </summary>
        public static List<MT.MT_Param> Params_KO1 = new List<MT.MT_Param>(MT.MAX_PARAM);
        public static List<MT.MT_Param> Params_KO2 = new List<MT.MT_Param>(MT.MAX_PARAM);
        public static List<MT.MT_Param> Params_KO3 = new List<MT.MT_Param>(MT.MAX_PARAM);
        public static List<MT.MT_Param> Params_KO4 = new List<MT.MT_Param>(MT.MAX_PARAM);
        public static List<MT.MT_Param> Params_KO5 = new List<MT.MT_Param>(MT.MAX_PARAM);
        public static List<MT.MT_Param> Params_KO6 = new List<MT.MT_Param>(MT.MAX_PARAM);
        public static List<MT.MT_Param> Params_KO7 = new List<MT.MT_Param>(MT.MAX_PARAM);
        public static List<MT.MT_Param> Params_KO8 = new List<MT.MT_Param>(MT.MAX_PARAM);
        /// <summary>
        /// Created, shown and disposed inside ThreadLoop on the progress thread; no other method
        /// touches it, so it exists only while that thread runs.
        /// </summary>
        private static ProgressForm MyForm_Progress;
        /// <summary>
        /// Command flag read by ThreadLoop every 100 ms. A value of 1 makes the first bar count up
        /// and wrap. Any value above 1 sets the bar once to public_value_pg1 and then drops by 2,
        /// so 2 ends at 0 (bar frozen) and 3 ends at 1 (bar keeps cycling from the new value).
        /// </summary>
        public static int FlagProgressBar1;
        /// <summary>
        /// Same protocol as FlagProgressBar1, applied to the second bar and public_value_pg2.
        /// </summary>
        public static int FlagProgressBar2;
        /// <summary>
        /// Target values written by UploadProcedure; ThreadLoop copies one into its bar only while
        /// the matching flag is above 1.
        /// </summary>
        public static int public_value_pg1;
        public static int public_value_pg2;
        /// <summary>
        /// Label texts polled by ThreadLoop; a label is rewritten only when its text differs from
        /// these strings.
        /// </summary>
        public static string TextProgressBar1;
        public static string TextProgressBar2;
        /// <summary>
        /// Set by Send_Ordre_Synchro and UploadProcedure. OpenConnection reads it only when it has
        /// to create a new device manager, so changing it while a manager exists has no effect
        /// until CloseConnection drops that manager.
        /// </summary>
        private static IDevice Device;
        /// <summary>
        /// Its window handle is passed to the device manager constructor, so it must be set before
        /// the first OpenConnection.
        /// </summary>
        private static Form4 _MForm;
        /// <summary>
        /// Null until OpenConnection creates it. CloseConnection, and the error path that returns
        /// 5, set it back to null so that the next OpenConnection builds a fresh one.
        /// </summary>
        public static DeviceManagement _DeviceManagement;
        /// <summary>
        /// 0 or 1: whether Connect has succeeded on the current manager. OpenConnection calls
        /// Connect only while it is 0, so repeated calls reuse one connection.
        /// </summary>
        private static int IsConnected = 0;
        
        
        
        /// <summary>
        /// Four rows of ten integers, allocated once and zero-filled.
        /// </summary>
        public static int[,] scenario_table = new int[4, 10];

        /// <summary>
        /// Per-channel scenario block: a profile count plus the table of scenario numbers and
        /// values.
        /// </summary>
        public struct Output_Scen
        {
            public int Nb_Profils;
            public Upload.Table_Scen_NRC Table_Sc;
        }

        /// <summary>
        /// NumScen and ValScen are parallel arrays: entry i of each belongs to the same scenario
        /// slot. UpLoad_scenario_RC writes ten entries per channel, so both arrays need at least
        /// ten elements before it runs.
        /// </summary>
        public struct Table_Scen_NRC
        {
            public int[] NumScen;
            public int[] ValScen;
        }


        /// <summary>
        /// Builds the MT product tree. It puts MAX_PARAM blank parameters in each of MT's eight
        /// parameter lists and MAX_KO blank KOs in MT.Kos, makes MT.Kos the product's KO list, then
        /// replaces the first eight entries with KOs bound to Params_KO1 to Params_KO8. MT.MAX_KO
        /// must be at least 8 or the assignments to Kos[0] to Kos[7] throw, and a second call
        /// appends another set of blanks to every list.
        /// </summary>
        public static void Init_TableProduct()
        {
            // Each pass adds one blank entry to all eight lists, so they end up the same length.
            for (int i = 0; i < MT.MAX_PARAM; i++)
            {
                MT.Params_KO1.Add(new MT.MT_Param());
                MT.Params_KO2.Add(new MT.MT_Param());
                MT.Params_KO3.Add(new MT.MT_Param());
                MT.Params_KO4.Add(new MT.MT_Param());
                MT.Params_KO5.Add(new MT.MT_Param());
                MT.Params_KO6.Add(new MT.MT_Param());
                MT.Params_KO7.Add(new MT.MT_Param());
                MT.Params_KO8.Add(new MT.MT_Param());
            }

            for (int i = 0; i < MT.MAX_KO; i++)
                MT.Kos.Add(new MT.MT_KO());

            // MT.My_Product.Kos now refers to the same list object as MT.Kos, so the index
            // assignments below change both.
            MT.My_Product.Kos = MT.Kos;

            // Each of the eight KOs gets its own parameter list: KO n uses Params_KO(n+1).
            MT.MT_KO item0 = new MT.MT_KO();
            item0.Params = MT.Params_KO1;
            MT.My_Product.Kos[0] = item0;

            MT.MT_KO item1 = new MT.MT_KO();
            item1.Params = MT.Params_KO2;
            MT.My_Product.Kos[1] = item1;

            MT.MT_KO item2 = new MT.MT_KO();
            item2.Params = MT.Params_KO3;
            MT.My_Product.Kos[2] = item2;

            MT.MT_KO item3 = new MT.MT_KO();
            item3.Params = MT.Params_KO4;
            MT.My_Product.Kos[3] = item3;

            MT.MT_KO item4 = new MT.MT_KO();
            item4.Params = MT.Params_KO5;
            MT.My_Product.Kos[4] = item4;

            MT.MT_KO item5 = new MT.MT_KO();
            item5.Params = MT.Params_KO6;
            MT.My_Product.Kos[5] = item5;

            MT.MT_KO item6 = new MT.MT_KO();
            item6.Params = MT.Params_KO7;
            MT.My_Product.Kos[6] = item6;

            MT.MT_KO item7 = new MT.MT_KO();
            item7.Params = MT.Params_KO8;
            MT.My_Product.Kos[7] = item7;
        }
        // open Read and write connection
        public static int OpenConnection(IDevice Device)
        {
            // Returns 0 when connected, 1 when the manager cannot be created, 2 on another connect
            // error, 4 when the controller reports an existing connection, and 5 when the manager
            // has been dropped. Read_Property and Write_Memory skip device access on 1 and 5.
            string strErrorCode;
            string tmp;

            try
            {
                // The manager is created only once; later calls reuse it until CloseConnection or
                // the error code handled below clears it.
                if (_DeviceManagement == null)
                {
                    // Creates the manager for the current Device with the form's window handle, no
                    // monitoring and the largest possible timeout in milliseconds. IsConnected is
                    // reset because a new manager has not connected yet.
                    _DeviceManagement = new DeviceManagement(_MForm.Handle, Device, isForMonitoring:false, monitorInitialData:false, timeoutInMs:uint.MaxValue);
                    IsConnected = 0;
                }
            }
            catch (ExternalException ex1)
            {
                // Error codes are shown in hexadecimal, with 0 written as six zeros; a null
                // message is replaced by two underscores so the box always shows both parts.
                if (ex1.ErrorCode == 0)
                    strErrorCode = "000000";
                else
                    strErrorCode = Convert.ToString(ex1.ErrorCode, 16);
                if (ex1.Message == null)
                    tmp = "__";
                else
                    tmp = ex1.Message;
                // A failed construction is reported to the user and returns 1 without trying
                // Connect, since there is no manager to connect with.
                MessageBox.Show(strErrorCode + " " + tmp);
                return 1;
            }

            try
            {
                // Connect is called only once per manager; when IsConnected is already 1 the
                // method returns 0 at once.
                if (IsConnected == 0)
                {
                    _DeviceManagement.Connect();
                    IsConnected = 1;
                }
                return 0;
            }
            catch (ExternalException ex1)
            {
                if (ex1.ErrorCode == 0)
                {
                    strErrorCode = "000000";
                }
                else
                {
                    strErrorCode = Convert.ToString(ex1.ErrorCode, 16);
                    // Codes are matched as the lower-case hex text that Convert.ToString with base
                    // 16 produces.
                    if (strErrorCode == "c0042b06")
                    {
                        // For this code the manager is dropped without Dispose and no message is
                        // shown; the caller gets 5 and the next OpenConnection creates a new
                        // manager.
                        _DeviceManagement = null;
                        IsConnected = 0;
                        return 5;
                    }
                    else if (strErrorCode == "c0042a1d")
                    {
                        IsConnected = 1; //already connected
                        // No message is shown for this case. Since 4 is not one of the values
                        // Read_Property and Write_Memory skip on, they go on and use the existing
                        // connection.
                        return 4;
                    }
                }
                if (ex1.Message == null)
                    tmp = "__";
                else
                    tmp = ex1.Message;
                // Any other connect error is shown to the user and returns 2; IsConnected stays 0,
                // so the next call tries Connect again.
                MessageBox.Show(strErrorCode + " " + tmp);
                return 2;
            }
        }

        /// <summary>
        /// Disconnects, disposes and drops the shared manager so that the next OpenConnection
        /// starts from scratch. IsConnected is cleared before anything can throw, so the next
        /// OpenConnection calls Connect again even when Disconnect fails; in that case the old
        /// manager stays in place and a message box reports the error.
        /// </summary>
        public static void CloseConnection()
        {
            IsConnected = 0;
            string strErrorCode;
            string tmp;

            try
            {
                if (_DeviceManagement != null)
                {
                    _DeviceManagement.Disconnect();
                    _DeviceManagement.Dispose();
                    _DeviceManagement = null;
                }
            }
            catch (ExternalException ex1)
            {
                if (ex1.ErrorCode == 0)
                    strErrorCode = "000000";
                else
                    strErrorCode = Convert.ToString(ex1.ErrorCode, 16);
                if (ex1.Message == null)
                    tmp = "__";
                else
                    tmp = ex1.Message;

                MessageBox.Show(strErrorCode + " " + tmp);
            }
        }

        // read memory
        public static byte[] Read_Memory(ADDRESS_SPACE addressSpace, uint StartZone, uint LengthZone)
        {
            int OpenErr = OpenConnection(Device);

            // The zero-filled buffer of LengthZone bytes is what the caller gets when ReadMemory
            // throws an ExternalException. Unlike with Read_Property, a failed read therefore
            // cannot be told apart by its length, and the error is not shown to the user.
            byte[] value = new byte[LengthZone];
            string strErrorCode;

            try
            {
                // On success the buffer is replaced by the array the manager returns, whose length
                // is whatever the manager supplies.
                value = _DeviceManagement.ReadMemory(addressSpace, StartZone, LengthZone);
            }
            catch (ExternalException ex1)
            {
                if (ex1.ErrorCode == 0)
                    strErrorCode = "000000";
                else
                    strErrorCode = Convert.ToString(ex1.ErrorCode, 16);
            }
            return value;
        }
        // read property
        public byte[] Read_Property(byte ObjIdx, byte PropertyID, EibPropertyDataTypes type, ushort startIdx, ushort count)
        {
            // Reads one property of the connected device. The fallback array is empty, so callers
            // detect failure by length.
            int OpenErr = OpenConnection(Device);
            byte[] value = new byte[0];
            if ((OpenErr != 5) && (OpenErr != 1))
            {
                string strErrorCode;
                string tmp;
                try
                {
                    // Any ExternalException is swallowed without a message, which leaves the empty
                    // array as the result.
                    value = _DeviceManagement.ReadProperty(ObjIdx, PropertyID, type, startIdx, count);
                }
                catch (ExternalException ex1)
                {
                    if (ex1.ErrorCode == 0)
                        strErrorCode = "000000";
                    else
                        strErrorCode = Convert.ToString(ex1.ErrorCode, 16);
                    if (ex1.Message == null)
                        tmp = "__";
                    else
                        tmp = ex1.Message;
                }
            }
            return value;
        }

        // write memory
        public static int Write_Memory(ADDRESS_SPACE addressSpace, uint StarAdr, byte[] Data, byte[] Masqu, WRITE_OPTIONS Options)
        {
            // The return value is the connection status from OpenConnection, or 5 when WriteMemory
            // itself fails: the device did not take the data.
            int OpenErr = OpenConnection(Device);
            if ((OpenErr != 5) && (OpenErr != 1))
            {
                string strErrorCode;
                try
                {
                    _DeviceManagement.WriteMemory(addressSpace, StarAdr, Data, Masqu, Options);
                }
                catch (ExternalException ex1)
                {
                    if (ex1.ErrorCode == 0)
                        strErrorCode = "000000";
                    else
                        strErrorCode = Convert.ToString(ex1.ErrorCode, 16);
                    // Overwrites the connection status, so a caller sees 5 both for a dropped
                    // manager and for a rejected write.
                    OpenErr = 5;
                }
            }
            return OpenErr;
        }

        /// <summary>
        /// Writes the single byte 0x0D, with mask 0xFF, to EEPROM address 1. It sets Device and
        /// _MForm first because OpenConnection uses them, and returns Write_Memory's status.
        /// </summary>
        public static int Send_Ordre_Synchro(IDevice theDevice, Form4 Mform)
        {
            Device = theDevice;
            _MForm = Mform;
            int rep;
            uint adresse = 0x1;
            byte[] masqu = new byte[1];
            byte[] value = new byte[1];
            value[0] = 0x0D;
            masqu[0] = 0xFF;
            ADDRESS_SPACE ESpace = 0x0;

            ESpace = ADDRESS_SPACE.ADDRESS_SPACE_EEPROM;

            WRITE_OPTIONS Options = new WRITE_OPTIONS();
            Options = WRITE_OPTIONS.WO_NORMAL;

            rep = Write_Memory(ESpace, adresse, value, masqu, Options);
            return rep;
        }

        /// <summary>
        /// Runs one full upload and returns a new array of Form4.G_Const_NbProdInTab products. TP
        /// is only read, for the status and device model of its entry 0. Slots that no device
        /// product reached stay as freshly constructed entries. On any read error, entry 0 of the
        /// result gets status 0xFFFF, so the failure shows in the returned array itself.
        /// </summary>
        public BuildingProduits[] UploadProcedure(IDevice theDevice, Form4 Mform, BuildingProduits[] TP)
        {
            Device = theDevice;
            _MForm = Mform;
            // Every slot gets a new object and every channel a new Tab_Param array, so nothing
            // from an earlier upload carries over.
            BuildingProduits[] MyUpload_Product = new BuildingProduits[Form4.G_Const_NbProdInTab];

            for (int k = 0; k < Form4.G_Const_NbProdInTab; k++)
            {
                MyUpload_Product[k] = new BuildingProduits();
                for (int l = 0; l < Form4.G_Const_NbChannelInTab; l++)
                {
                    MyUpload_Product[k].Tab_KO[l].Tab_Param = new BuildingProduits.ParamBuildings[Form4.G_Const_NbParamInTab];
                }
            }

            // Drops any existing manager, so that the first Read_Property below opens a new one
            // for the theDevice and Mform just stored.
            CloseConnection();

            XML.XML_Produit CurrentProduct = new XML.XML_Produit();
            XML.XML_Key_Obj mkey = new XML.XML_Key_Obj();
            XML.XML_Param parametre = new XML.XML_Param();
            XML.XML_Param_Valeur valeur = new XML.XML_Param_Valeur();

            // Only the starting buffer: every read below replaces param with the array it returns,
            // so its length changes from step to step.
            byte[] param = new byte[180];

            int NbProduit = 0;
            int ComFacultatif = 0;
            int nbParamKO = 0;
            // j is the last filled slot in MyUpload_Product. At -1 the first product read goes to
            // slot 0, unless slot 0 is reserved below.
            int j = -1;
            int IndicePlugIn;
            int i;
            int indexChannel;
            int err = 0;

            // The progress form runs on its own thread, started before the try; the finally aborts
            // it on every exit, normal or by exception.
            System.Threading.Thread thread1 = new System.Threading.Thread(new ThreadStart(ThreadLoop));
            thread1.Start();
            try
            {
            // Starts the first bar cycling (flag 1) and leaves the second idle while the product
            // count is read.
            FlagProgressBar1 = 1;
            FlagProgressBar2 = 0;

            if (Form4.G_Language == "F")
            {
                TextProgressBar1 = "Chargement en cours";
            }
            else
            {
                TextProgressBar1 = "Loading";
            }
            TextProgressBar2 = "";
            param = Read_Property(0x33, 0x17, EibPropertyDataTypes.EPDT_GENERIC_02, 0, 1);
            // One element of a two-byte type gives 2 bytes. On failure Read_Property returns its
            // empty fallback array, so a failed read lands here with err = 1.
            if (param.Length != 2)
            {
                err = 1;
            }
            else
            {
                // Two bytes, high byte first: 0x00 0x03 gives 3 products.
                NbProduit = param[0] * 256 + param[1];
                if (Form4.G_Language == "F")
                {
                    TextProgressBar1 = "Nombre de produits à charger: " + Convert.ToString(NbProduit);
                }
                else
                {
                    TextProgressBar1 = "Number of products to load: " + Convert.ToString(NbProduit);
                }

                int DivNbProduit;
                // Percentage step per product: 3 products give 33, so the first bar goes to 33, 66
                // and 99. More than 100 products give a step of 0 and the bar stays at 0. Zero
                // products skip the loop, so the fallback step of 1 is never used.
                if (NbProduit != 0)
                    DivNbProduit = 100 / NbProduit;
                else
                    DivNbProduit = 1;

                // *** count input/output if present **********************************************
                if ((TP[0].Status_XML & 0x3) == 2)
                {
                    MyUpload_Product[0].device_model = 0;
                    MyUpload_Product[0].Status_XML = 2;
                    j = 0;
                }
                // *** start reading the product repertory ****************************************
                for (int s = 0; s < NbProduit; s++)
                {
                    // Refreshing the main form for each product keeps it repainted while the
                    // upload runs synchronously on the caller's thread.
                    Mform.Refresh();
                    if (Form4.G_Language == "F")
                    {
                        TextProgressBar2 = "Chargement du produit: " + Convert.ToString(s + 1);
                    }
                    else
                    {
                        TextProgressBar2 = "Loading Product: " + Convert.ToString(s + 1);
                    }
                    // Flag 2 sets the first bar to the product percentage once and stops it. Flag
                    // 3 sets the second bar to 1 and then lets it cycle, because ThreadLoop
                    // subtracts 2 after applying the value.
                    public_value_pg1 = (s + 1) * DivNbProduit;
                    FlagProgressBar1 = 2;
                    public_value_pg2 = 1;
                    FlagProgressBar2 = 3;

                    // Each product record is 14 one-byte elements after element 0, so product s
                    // starts at element 1 + 14s: s = 2 reads elements 29 to 42. A short answer,
                    // including the empty failure array, sets err = 2 and the loop goes on with
                    // the next product.
                    param = Read_Property(0x33, 0x17, EibPropertyDataTypes.EPDT_GENERIC_01, (ushort)((1 + s * 14)), 14);
                    if (param.Length != 14)
                    {
                        err = 2;
                    }
                    else
                    {
                        // Model number: the high nibble of byte 8 times 256, ORed with byte 10.
                        // Byte 8 = 0x35 and byte 10 = 0x12 give 3 * 256 | 0x12 = 0x312.
                        int ProductModel1 = ((param[8] >> 4) * 256 | (param[10]));

                        int statXML = XML.XML_Find_StatusXML_By_device_model(ProductModel1);
                        // Catalogue status 64 sends the product to the last branch, which stores
                        // only its ID, KO count, model and status 64.
                        if (statXML != 64)
                        {
                            // Products that fail this test, where byte 5 equals 6 and the
                            // catalogue status is not 1, are skipped entirely: j does not move and
                            // no slot is used.
                            if ((param[5] != 6) || (statXML == 1))
                            {
                                //  ******* search if the product is present in the XML file *******
                                int prod_model = ((param[8] >> 4) * 256 | (param[10]));
                                i = XML.XML_Find_Product_By_DeviceModel(prod_model);
                                string string_plage = XML.XML_Get_Band_Version_Product(i);
                                // Bytes 11 and 12 hold four decimal digits, one per nibble: 0x12
                                // 0x34 give 1*1000 + 2*100 + 3*10 + 4 = 1234.
                                var digitH1 = Convert.ToInt16(((param[11] & 0xF0) >> 4));
                                int hopro = digitH1 * 1000;
                                var digitH2 = Convert.ToInt16((param[11] & 0xF));
                                hopro = hopro + digitH2 * 100;
                                var digitH3 = Convert.ToInt16(((param[12] & 0xF0) >> 4));
                                hopro = hopro + digitH3 * 10;
                                var digitH4 = Convert.ToInt16((param[12] & 0xF));
                                hopro = hopro + digitH4;
                                // The catalogue band string is read as two four-digit numbers at
                                // positions 0 and 5, so "1000-1999" gives the range 1000 to 1999.
                                // A shorter or non-numeric string throws here, outside the
                                // per-channel try, and the exception leaves UploadProcedure.
                                int hoferrprod = Convert.ToInt16(string_plage.Substring(0, 4));
                                int hosupprod = Convert.ToInt16(string_plage.Substring(5, 4));

                                // Both bounds are inclusive; a version outside them gives only a
                                // minimal entry with status 32.
                                if ((hopro >= hoferrprod) && (hopro <= hosupprod))
                                {
                                    j++;

                                    // Bytes 0 to 3 form the 32-bit ID, high byte first: 0x01 0x02
                                    // 0x03 0x04 gives 0x01020304.
                                    MyUpload_Product[j].ID_produit = Convert.ToUInt32((param[0] * 0x1000000 | (param[1] * 0x10000 | (param[2] * 0x100 | param[3]))));
                                    MyUpload_Product[j].nb_KO = param[4];
                                    MyUpload_Product[j].device_model = ((param[8] >> 4) * 256 | (param[10]));
                                    var digitS1 = Convert.ToInt16(((param[11] & 0xF0) >> 4));
                                    MyUpload_Product[j].Ver_Soft = digitS1 * 1000;
                                    var digitS2 = Convert.ToInt16((param[11] & 0xF));
                                    MyUpload_Product[j].Ver_Soft = MyUpload_Product[j].Ver_Soft + digitS2 * 100;
                                    var digitS3 = Convert.ToInt16(((param[12] & 0xF0) >> 4));
                                    MyUpload_Product[j].Ver_Soft = MyUpload_Product[j].Ver_Soft + digitS3 * 10;
                                    var digitS4 = Convert.ToInt16((param[12] & 0xF));
                                    MyUpload_Product[j].Ver_Soft = MyUpload_Product[j].Ver_Soft + digitS4;
                                    int iPrd;
                                    // Same lookup as i above, repeated with the stored model. Its
                                    // result becomes indexXML, which every later catalogue call
                                    // for this product uses.
                                    iPrd = XML.XML_Find_Product_By_DeviceModel(MyUpload_Product[j].device_model);
                                    MyUpload_Product[j].indexXML = iPrd;
                                    // A model absent from the catalogue gets status 4096 and no
                                    // description, channels or parameters.
                                    if (iPrd == -1)
                                    {
                                        MyUpload_Product[j].Status_XML = 4096;
                                    }
                                    else
                                    {
                                        CurrentProduct = XML.XML_Get_product(iPrd);
                                        MyUpload_Product[j].indexMT = -1;
                                        // Bytes 6 and 7, high byte first, give the EEPROM address
                                        // where this product's channel records begin.
                                        ComFacultatif = (param[6] * 256 + param[7]);
                                        // *** verify it's the right product ******
                                        if ((CurrentProduct.Status & 0x3) == 1)
                                        {
                                            if (TP[0].device_model != MyUpload_Product[j].device_model)
                                            {
                                                // if quit application, need open connexion
                                                MyUpload_Product[j].Status_XML = 0x100;
                                                break;
                                            }
                                        }
                                        // ******** copy all data from XML to BDD *************
                                        MyUpload_Product[j].description = CurrentProduct.description;
                                        MyUpload_Product[j].type_media = CurrentProduct.type_media;
                                        MyUpload_Product[j].Consomation = CurrentProduct.Conso;
                                        MyUpload_Product[j].device_model = CurrentProduct.device_model;
                                        MyUpload_Product[j].Status_Efface = false;
                                        MyUpload_Product[j].Status_Modifie = true;
                                        MyUpload_Product[j].Status_New = true;
                                        MyUpload_Product[j].Status_XML = CurrentProduct.Status;
                                        MyUpload_Product[j].marque = "Calberix";
                                        MyUpload_Product[j].reference = XML.XML_Get_RefCalberix_ByIndex(iPrd, 1);
                                        string reference = MyUpload_Product[j].reference;
                                        // Left-padding to six digits forms the image key:
                                        // reference "42" looks up "000042".
                                        reference = reference.PadLeft(6, '0');
                                        MyUpload_Product[j].image = PlugInSubs.FindImage(reference);

                                        IndicePlugIn = param[5];

                                        // Channel records are read from the device only when the
                                        // product has KOs and bit 1 of byte 5 is set; otherwise
                                        // the else branch fills every channel from catalogue
                                        // defaults.
                                        if (MyUpload_Product[j].nb_KO != 0 && (IndicePlugIn & 2) != 0)
                                        {
                                            // ******** start reading the repertory for channels **********
                                            for (ushort iKO = 0; iKO < MyUpload_Product[j].nb_KO; iKO++)
                                            {
                                                // Each channel record is 0x41 = 65 bytes apart. A
                                                // base of 0x200 and iKO 2 give 0x282.
                                                try
                                                {
                                                    // Called for each channel because the direct
                                                    // ReadMemory calls below need a live manager; once
                                                    // connected it returns at once.
                                                    int OpenErr = OpenConnection(Device);

                                                    // These reads go straight to the manager instead of
                                                    // Read_Memory, so a failure throws into the catch
                                                    // below rather than returning zeros. The 7-byte
                                                    // header holds the KO code in bytes 0-1, the channel
                                                    // number in byte 2 and the parameter count in byte
                                                    // 3.
                                                    param = _DeviceManagement.ReadMemory(ADDRESS_SPACE.ADDRESS_SPACE_EEPROM, (uint)(ComFacultatif + iKO * 0x41), 7);
                                                    // The channel number from the device, not the loop
                                                    // counter, picks the Tab_KO slot; a number at or
                                                    // beyond the table size throws, and the product is
                                                    // then marked 0x200.
                                                    indexChannel = param[2];
                                                    MyUpload_Product[j].Tab_KO[indexChannel].CodeKO = (param[0] * 256 | param[1]);
                                                    MyUpload_Product[j].Tab_KO[indexChannel].channel = param[2];
                                                    MyUpload_Product[j].Tab_KO[indexChannel].indexMT = -1;
                                                    nbParamKO = param[3];
                                                    // The parameter pairs start 5 bytes into the record.
                                                    // With nbParamKO = 3 this reads 6 bytes at
                                                    // ComFacultatif + 65*iKO + 5, taken as (number,
                                                    // value) pairs.
                                                    param = _DeviceManagement.ReadMemory(ADDRESS_SPACE.ADDRESS_SPACE_EEPROM, (uint)(ComFacultatif + iKO * 0x41 + 5), (uint)(nbParamKO * 2));

                                                    // ******* Analyse if it is a known KO *******
                                                    int CodeKoFound = 0;
                                                    // Scans every catalogue KO of the product for the
                                                    // code; if more than one matches, the last match
                                                    // sets the description and indexXML.
                                                    for (int nbKOXml = XML.XML_Get_nombre_KO(iPrd), x = 0; x < nbKOXml; x++)
                                                    {
                                                        mkey = XML.XML_Get_KO(x, iPrd);
                                                        if (mkey.KO_Config == MyUpload_Product[j].Tab_KO[indexChannel].CodeKO)
                                                        {
                                                            MyUpload_Product[j].Tab_KO[indexChannel].description = mkey.description;
                                                            MyUpload_Product[j].Tab_KO[indexChannel].indexXML = x;
                                                            CodeKoFound = 1;
                                                        }
                                                    }
                                                    // An unknown code gets the product's first catalogue
                                                    // KO with all its defaults. The device's code is
                                                    // replaced by the catalogue's and the stored
                                                    // parameter values are not used.
                                                    if (CodeKoFound == 0)
                                                    {
                                                        mkey = XML.XML_Get_KO(0, iPrd);
                                                        CopyKO_inTableau_fromXML(MyUpload_Product[j], indexChannel, mkey, iPrd, 0);
                                                    }
                                                    else
                                                    // *** KO is known , we search types of obj
                                                    {
                                                        // compt_OBL and compt_DEP count the parameters
                                                        // placed so far, and their sum is the next free slot
                                                        // in Tab_Param. NumGroupe numbers the OBL parameters
                                                        // from 1 in reading order.
                                                        int indgen = 0;
                                                        int num_prm;
                                                        int value_param;
                                                        int NumGroupe = 1;
                                                        int compt_OBL = 0;
                                                        int compt_DEP = 0;
                                                        int PosAff_Param = 0;

                                                        for (int ip = 0; ip < nbParamKO; ip++)
                                                        {
                                                            // Each pair is one byte of parameter number and one
                                                            // byte of value, so a value read from this record is
                                                            // at most 255.
                                                            num_prm = param[ip * 2];
                                                            value_param = param[ip * 2 + 1];

                                                            // Numbers are looked up first among the OBL
                                                            // parameters of this KO, then among its DEP
                                                            // parameters; a number found in neither is skipped
                                                            // without using a slot.
                                                            indgen = XML.XML_Find_ParamObl_By_Num(MyUpload_Product[j].indexXML, MyUpload_Product[j].Tab_KO[indexChannel].indexXML, num_prm);
                                                            //For the moment, we check if it's a OBL (compulsory) parameter
                                                            if (indgen == -1)
                                                            {
                                                                // Next, we check if it's a DEP (dependent) parameter 
                                                                indgen = XML.XML_Find_DependentParam_By_Num(MyUpload_Product[j].indexXML, MyUpload_Product[j].Tab_KO[indexChannel].indexXML, num_prm);
                                                                //if not an existing parameter so
                                                                if (indgen == -1)
                                                                {
                                                                    // *** The param is unknown - this should never happened ***********
                                                                    // *** We should have uploaded the XML so it's a bug!! *************
                                                                }
                                                                else
                                                                {
                                                                    parametre = XML.XML_Get_Param_Dependant(MyUpload_Product[j].indexXML, MyUpload_Product[j].Tab_KO[indexChannel].indexXML, indgen);
                                                                    // A DEP parameter is kept only when the product
                                                                    // software version lies within its inclusive
                                                                    // FromVersion..ToVersion range; otherwise indgen
                                                                    // becomes -1 and nothing is written.
                                                                    if ((MyUpload_Product[j].Ver_Soft >= parametre.FromVersion) & (MyUpload_Product[j].Ver_Soft <= parametre.ToVersion))
                                                                    {
                                                                        PosAff_Param = compt_OBL + compt_DEP;

                                                                        MyUpload_Product[j].Tab_KO[indexChannel].Tab_Param[PosAff_Param].Family = "DEP";
                                                                        // Management flag bit 0x2 replaces the device value
                                                                        // with the catalogue default.
                                                                        if ((parametre.Management_Flag & 0x2) != 0)
                                                                        { value_param = parametre.Default_Value; }

                                                                        // The value entry matching value_param supplies the
                                                                        // description and limits written below.
                                                                        int indv = XML.XML_Get_IndexValue_By_ParamDepValue(MyUpload_Product[j].indexXML, MyUpload_Product[j].Tab_KO[indexChannel].indexXML, indgen, value_param);
                                                                        valeur = XML.XML_Get_Value_Param_Dep(MyUpload_Product[j].indexXML, MyUpload_Product[j].Tab_KO[indexChannel].indexXML, indgen, indv);
                                                                        compt_DEP++;
                                                                    }
                                                                    else
                                                                    {
                                                                        indgen = -1;
                                                                    }
                                                                }
                                                            }
                                                            else
                                                            {
                                                                parametre = XML.XML_Get_Param_Obligatoire(MyUpload_Product[j].indexXML, MyUpload_Product[j].Tab_KO[indexChannel].indexXML, indgen);
                                                                // Same inclusive version window as for DEP
                                                                // parameters.
                                                                if ((MyUpload_Product[j].Ver_Soft >= parametre.FromVersion) & (MyUpload_Product[j].Ver_Soft <= parametre.ToVersion))
                                                                {
                                                                    PosAff_Param = compt_OBL + compt_DEP;

                                                                    MyUpload_Product[j].Tab_KO[indexChannel].Tab_Param[PosAff_Param].Family = "OBL";
                                                                    // Each kept OBL parameter gets the next group
                                                                    // number; DEP parameters take their group from their
                                                                    // parent further down.
                                                                    MyUpload_Product[j].Tab_KO[indexChannel].Tab_Param[PosAff_Param].Groupe = NumGroupe;
                                                                    NumGroupe++;
                                                                    if ((parametre.Management_Flag & 0x2) != 0)
                                                                    {
                                                                        value_param = parametre.Default_Value;
                                                                    }

                                                                    int indv = XML.XML_Get_IndexValue_By_ParamOblValue(MyUpload_Product[j].indexXML, MyUpload_Product[j].Tab_KO[indexChannel].indexXML, indgen, value_param);
                                                                    valeur = XML.XML_Get_Value_Param_Oblig(MyUpload_Product[j].indexXML, MyUpload_Product[j].Tab_KO[indexChannel].indexXML, indgen, indv);
                                                                    compt_OBL++;
                                                                }
                                                                else
                                                                {
                                                                    indgen = -1;
                                                                }
                                                            }


                                                            // Only parameters that were found and fall in the
                                                            // version window are written, into slot PosAff_Param
                                                            // as computed above.
                                                            if (indgen != -1)
                                                            {
                                                                MyUpload_Product[j].Tab_KO[indexChannel].Tab_Param[PosAff_Param].Aide = parametre.Aide;
                                                                MyUpload_Product[j].Tab_KO[indexChannel].Tab_Param[PosAff_Param].Description = parametre.description;
                                                                MyUpload_Product[j].Tab_KO[indexChannel].Tab_Param[PosAff_Param].GrpAddrRef = parametre.GrpAddrRef;
                                                                MyUpload_Product[j].Tab_KO[indexChannel].Tab_Param[PosAff_Param].indexPosAff = -1;
                                                                MyUpload_Product[j].Tab_KO[indexChannel].Tab_Param[PosAff_Param].indexXML = indgen;
                                                                MyUpload_Product[j].Tab_KO[indexChannel].Tab_Param[PosAff_Param].NumParam = parametre.numero;
                                                                MyUpload_Product[j].Tab_KO[indexChannel].Tab_Param[PosAff_Param].Type = parametre.type;
                                                                MyUpload_Product[j].Tab_KO[indexChannel].Tab_Param[PosAff_Param].FromVersion = parametre.FromVersion;
                                                                MyUpload_Product[j].Tab_KO[indexChannel].Tab_Param[PosAff_Param].ToVersion = parametre.ToVersion;
                                                                MyUpload_Product[j].Tab_KO[indexChannel].Tab_Param[PosAff_Param].M_Flag = parametre.Management_Flag;

                                                                // The device value, or the catalogue default when
                                                                // flag 0x2 is set.
                                                                MyUpload_Product[j].Tab_KO[indexChannel].Tab_Param[PosAff_Param].ValeurChoisie = value_param;
                                                                MyUpload_Product[j].Tab_KO[indexChannel].Tab_Param[PosAff_Param].ValeurDescription = valeur.description;
                                                                MyUpload_Product[j].Tab_KO[indexChannel].Tab_Param[PosAff_Param].ValeurMax = valeur.valeur_max;
                                                                MyUpload_Product[j].Tab_KO[indexChannel].Tab_Param[PosAff_Param].ValeurMin = valeur.valeur_min;
                                                            }

                                                        }
                                                        // Counts before pruning; nb_ParamDep is lowered
                                                        // again below when DEP parameters are removed.
                                                        MyUpload_Product[j].Tab_KO[indexChannel].nb_ParamDep = compt_DEP;
                                                        MyUpload_Product[j].Tab_KO[indexChannel].nb_ParamObl = compt_OBL;

                                                        // ***** reorder DEP parametre more precisely *****

                                                        for (int dp = 0; dp < (compt_DEP + compt_OBL); dp++)
                                                        {
                                                            if (MyUpload_Product[j].Tab_KO[indexChannel].Tab_Param[dp].Family == "DEP")
                                                            {
                                                                MyUpload_Product[j].Tab_KO[indexChannel].Tab_Param[dp].Groupe = 255;
                                                                int MyOblPar = XML.XML_Get_Num_ParamObl_From_Num_ParamDep(MyUpload_Product[j].indexXML, MyUpload_Product[j].Tab_KO[indexChannel].indexXML, MyUpload_Product[j].Tab_KO[indexChannel].Tab_Param[dp].NumParam);
                                                                //'search the parent one (OBL)
                                                                for (int OBL = 0; OBL < nbParamKO; OBL++)
                                                                {
                                                                    if (MyUpload_Product[j].Tab_KO[indexChannel].Tab_Param[OBL].Family == "OBL" && MyUpload_Product[j].Tab_KO[indexChannel].Tab_Param[OBL].indexXML == MyOblPar)
                                                                    {
                                                                        int MyCurVal = MyUpload_Product[j].Tab_KO[indexChannel].Tab_Param[OBL].ValeurChoisie;
                                                                        int MyNbDep = XML.XML_Get_nombre_DependentParam_for_1_value(MyUpload_Product[j].indexXML, MyUpload_Product[j].Tab_KO[indexChannel].indexXML, MyOblPar, MyCurVal);
                                                                        if (MyNbDep != 0)
                                                                        {
                                                                            for (int G = 0; G < MyNbDep; G++)
                                                                            {
                                                                                int indp = MyUpload_Product[j].indexXML;
                                                                                int indK = MyUpload_Product[j].Tab_KO[indexChannel].indexXML;
                                                                                int indO = MyUpload_Product[j].Tab_KO[indexChannel].Tab_Param[OBL].indexXML;
                                                                                // The parent's current value is turned into its
                                                                                // value entry, and the G-th dependent number under
                                                                                // that entry is compared with the DEP's own number.
                                                                                int indV = XML.XML_Get_IndexValue_By_ParamOblValue(indp, indK, indO, MyCurVal);
                                                                                int val = XML.XML_Get_DependentParam_by_index(indp, indK, indO, indV, G);
                                                                                if (val == MyUpload_Product[j].Tab_KO[indexChannel].Tab_Param[dp].NumParam)
                                                                                {
                                                                                    //'we found the OBL
                                                                                    MyUpload_Product[j].Tab_KO[indexChannel].Tab_Param[dp].Groupe = MyUpload_Product[j].Tab_KO[indexChannel].Tab_Param[OBL].Groupe;
                                                                                    break;
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }

                                                        //* Post treatment - if a DEP parameter is not to show => remove it from the list *********
                                                        //* Delete the DEP parameter where parent OBL flag if not set to show ****
                                                        int pp = 1;
                                                        int MaxParam;
                                                        while (pp == 1)
                                                        {
                                                            MaxParam = compt_DEP + compt_OBL;
                                                            pp = 0;
                                                            for (int dp = 0; dp < MaxParam; dp++)
                                                            {
                                                                if (MyUpload_Product[j].Tab_KO[indexChannel].Tab_Param[dp].Family == "DEP")
                                                                {
                                                                    if (MyUpload_Product[j].Tab_KO[indexChannel].Tab_Param[dp].Groupe == 255)
                                                                    {
                                                                        pp = 1;
                                                                        // The DEP count drops by one per removal and never
                                                                        // goes below zero.
                                                                        compt_DEP--;
                                                                        if (compt_DEP < 0)
                                                                        {
                                                                            compt_DEP = 0;
                                                                        }
                                                                        // The shift copies slot dp1 + 1 into dp1 up to the
                                                                        // count at the start of the pass, so Tab_Param needs
                                                                        // one slot beyond the last used entry.
                                                                        for (int dp1 = dp; dp1 < MaxParam; dp1++)
                                                                        {
                                                                            MyUpload_Product[j].Tab_KO[indexChannel].Tab_Param[dp1].Aide = MyUpload_Product[j].Tab_KO[indexChannel].Tab_Param[dp1 + 1].Aide;
                                                                            MyUpload_Product[j].Tab_KO[indexChannel].Tab_Param[dp1].Description = MyUpload_Product[j].Tab_KO[indexChannel].Tab_Param[dp1 + 1].Description;
                                                                            MyUpload_Product[j].Tab_KO[indexChannel].Tab_Param[dp1].Family = MyUpload_Product[j].Tab_KO[indexChannel].Tab_Param[dp1 + 1].Family;
                                                                            MyUpload_Product[j].Tab_KO[indexChannel].Tab_Param[dp1].Groupe = MyUpload_Product[j].Tab_KO[indexChannel].Tab_Param[dp1 + 1].Groupe;
                                                                            MyUpload_Product[j].Tab_KO[indexChannel].Tab_Param[dp1].GrpAddrRef = MyUpload_Product[j].Tab_KO[indexChannel].Tab_Param[dp1 + 1].GrpAddrRef;
                                                                            MyUpload_Product[j].Tab_KO[indexChannel].Tab_Param[dp1].indexPosAff = MyUpload_Product[j].Tab_KO[indexChannel].Tab_Param[dp1 + 1].indexPosAff;
                                                                            MyUpload_Product[j].Tab_KO[indexChannel].Tab_Param[dp1].indexXML = MyUpload_Product[j].Tab_KO[indexChannel].Tab_Param[dp1 + 1].indexXML;
                                                                            MyUpload_Product[j].Tab_KO[indexChannel].Tab_Param[dp1].M_Flag = MyUpload_Product[j].Tab_KO[indexChannel].Tab_Param[dp1 + 1].M_Flag;
                                                                            MyUpload_Product[j].Tab_KO[indexChannel].Tab_Param[dp1].NumParam = MyUpload_Product[j].Tab_KO[indexChannel].Tab_Param[dp1 + 1].NumParam;
                                                                            MyUpload_Product[j].Tab_KO[indexChannel].Tab_Param[dp1].Type = MyUpload_Product[j].Tab_KO[indexChannel].Tab_Param[dp1 + 1].Type;
                                                                            MyUpload_Product[j].Tab_KO[indexChannel].Tab_Param[dp1].ValeurChoisie = MyUpload_Product[j].Tab_KO[indexChannel].Tab_Param[dp1 + 1].ValeurChoisie;
                                                                            MyUpload_Product[j].Tab_KO[indexChannel].Tab_Param[dp1].ValeurDescription = MyUpload_Product[j].Tab_KO[indexChannel].Tab_Param[dp1 + 1].ValeurDescription;
                                                                            MyUpload_Product[j].Tab_KO[indexChannel].Tab_Param[dp1].ValeurMax = MyUpload_Product[j].Tab_KO[indexChannel].Tab_Param[dp1 + 1].ValeurMax;
                                                                            MyUpload_Product[j].Tab_KO[indexChannel].Tab_Param[dp1].ValeurMin = MyUpload_Product[j].Tab_KO[indexChannel].Tab_Param[dp1 + 1].ValeurMin;
                                                                            MyUpload_Product[j].Tab_KO[indexChannel].Tab_Param[dp1].FromVersion = MyUpload_Product[j].Tab_KO[indexChannel].Tab_Param[dp1 + 1].FromVersion;
                                                                            MyUpload_Product[j].Tab_KO[indexChannel].Tab_Param[dp1].ToVersion = MyUpload_Product[j].Tab_KO[indexChannel].Tab_Param[dp1 + 1].ToVersion;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            // Stored after each pass, so the channel's DEP count
                                                            // matches the pruned list.
                                                            MyUpload_Product[j].Tab_KO[indexChannel].nb_ParamDep = compt_DEP;
                                                        }
                                                    }
                                                }
                                                catch (Exception)
                                                {
                                                    // Any exception in a channel, such as a failed
                                                    // EEPROM read or an index beyond a table, marks the
                                                    // product 0x200 and stops reading its remaining
                                                    // channels; the product loop goes on with the next
                                                    // product.
                                                    MyUpload_Product[j].Status_XML = 0x200;
                                                    break;
                                                }
                                            }
                                            //' *******************************************
                                        }
                                        else
                                        {
                                            // product is multichannel - so look all channels one by one 
                                            int ind_CH = 0;
                                            CurrentProduct = XML.XML_Get_product(MyUpload_Product[j].indexXML);
                                            for (int ip = 0; ip < CurrentProduct.nb_channel; ip++)
                                            {
                                                indexChannel = ip + 1;
                                                mkey = XML.XML_Get_KO(ind_CH, iPrd);
                                                MyUpload_Product[j].nb_KO = CurrentProduct.nb_channel;
                                                CopyKO_inTableau_fromXML(MyUpload_Product[j], indexChannel, mkey, iPrd, ind_CH);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    j++;
                                    MyUpload_Product[j].ID_produit = Convert.ToUInt32((param[0] * 0x1000000 | (param[1] * 0x10000 | (param[2] * 0x100 | param[3]))));
                                    MyUpload_Product[j].nb_KO = param[4];
                                    MyUpload_Product[j].device_model = ((param[8] >> 4) * 256 | (param[10]));
                                    MyUpload_Product[j].Status_XML = 32;
                                }
                            }
                        }
                        else
                        {
                            j++;
                            MyUpload_Product[j].ID_produit = Convert.ToUInt32((param[0] * 0x1000000 | (param[1] * 0x10000 | (param[2] * 0x100 | param[3]))));
                            MyUpload_Product[j].nb_KO = param[4];
                            MyUpload_Product[j].device_model = ((param[8] >> 4) * 256 | (param[10]));
                            MyUpload_Product[j].Status_XML = 64;
                        }
                    }

                }
                // *****************************************************
            }
            //=======================
            //Scenario

            if ((MyUpload_Product[0].Status_XML & 3) == 1)
            {
                if (err == 0)
                {
                    // n1 channels of ten two-byte elements each: n1 = 4 asks for 40 elements and
                    // expects 80 bytes.
                    int n1 = MyUpload_Product[0].nb_KO;
                    ushort n2 = (ushort)(n1 * 10);
                    // Opens the connection here as well; Read_Property opens it again, which
                    // returns at once when already connected.
                    int OpenErr = OpenConnection(Device);
                    param = Read_Property(0x36, 0x17, EibPropertyDataTypes.EPDT_GENERIC_02, 1, n2);
                    // Any other length, including the empty failure array, sets err = 10 and skips
                    // the scenario copy.
                    if (param.Length != 20 * n1)
                    {
                        err = 10;
                    }
                    else
                    {
                        UpLoad_scenario_RC(param, n1);
                    }
                }
            }
            //=======================
            //Copie pour garder trace avant modification dans plugin
            if (err == 0)
            {
                // On success the Tab_Produits rows up to its first free index are copied, row by
                // row, into Tab_Produits_Provi after it has been cleared.
                PlugInSubs.ClearTabProduits(Form4.Tab_Produits_Provi);
                int ip = PlugInSubs.GetIndexTabLibre(Form4.Tab_Produits);
                for (int s = 0; s < ip; s++)
                {
                    PlugInSubs.CopyLigneTabProduits(Form4.Tab_Produits_Provi, s, Form4.Tab_Produits, s);
                }
            }
            else
            {
                // Any non-zero err marks entry 0 with 0xFFFF, overwriting that slot's status, so
                // the failure shows in the returned array.
                MyUpload_Product[0].Status_XML = 0xFFFF;
            }

            return MyUpload_Product;
            }
            finally
            {
            // This is the only way ThreadLoop's polling loop ends, so it also runs when the upload
            // throws.
            thread1.Abort();
            }
        }
        /// <summary>
        /// Fills channel Index_Channel of TP from catalogue KO Ind_KO_XML of product XML_index,
        /// using default values only. The OBL count is read with TP.indexXML but the parameters
        /// with XML_index, so both must name the same product, as they do in both calls from
        /// UploadProcedure. Slots are filled in order: each OBL parameter, then right after it the
        /// DEP parameters its default value lists, all in the OBL's group.
        /// </summary>
        public void CopyKO_inTableau_fromXML(BuildingProduits TP, int Index_Channel, XML.XML_Key_Obj myXMLKO, int XML_index, int Ind_KO_XML)
        {
            XML.XML_Param parametre = new XML.XML_Param();
            XML.XML_Param dependparam = new XML.XML_Param();
            XML.XML_Param_Valeur valeur = new XML.XML_Param_Valeur();

            int Indsearch, entryNum, ind1;

            TP.Tab_KO[Index_Channel].description = myXMLKO.description;
            TP.Tab_KO[Index_Channel].indexXML = Ind_KO_XML;
            TP.Tab_KO[Index_Channel].indexMT = -1;
            TP.Tab_KO[Index_Channel].channel = Index_Channel;
            TP.Tab_KO[Index_Channel].CodeKO = myXMLKO.KO_Config;
            entryNum = XML.XML_Get_nombre_ParamObligatoire(TP.indexXML, Ind_KO_XML);
            TP.Tab_KO[Index_Channel].nb_ParamObl = entryNum;
            Indsearch = -1;
            TP.Tab_KO[Index_Channel].nb_ParamDep = 0;
            for (int j = 0; j < entryNum; j++)
            {
                parametre = XML.XML_Get_Param_Obligatoire(XML_index, Ind_KO_XML, j);
                // Indsearch starts at -1 and moves up one for each OBL and each found DEP, so it
                // is always the slot just written. Example: OBL 0 with two dependents and OBL 1
                // with none fill slot 0 (OBL, group 1), slots 1 and 2 (DEP, group 1) and slot 3
                // (OBL, group 2).
                Indsearch = Indsearch + 1;
                TP.Tab_KO[Index_Channel].Tab_Param[Indsearch].Description = parametre.description;
                TP.Tab_KO[Index_Channel].Tab_Param[Indsearch].Family = "OBL";
                TP.Tab_KO[Index_Channel].Tab_Param[Indsearch].indexXML = j;
                // Groups are numbered from 1 by the OBL's position in the catalogue.
                TP.Tab_KO[Index_Channel].Tab_Param[Indsearch].Groupe = j + 1;
                TP.Tab_KO[Index_Channel].Tab_Param[Indsearch].M_Flag = parametre.Management_Flag;
                TP.Tab_KO[Index_Channel].Tab_Param[Indsearch].Type = parametre.type;
                TP.Tab_KO[Index_Channel].Tab_Param[Indsearch].Aide = parametre.Aide;
                TP.Tab_KO[Index_Channel].Tab_Param[Indsearch].GrpAddrRef = parametre.GrpAddrRef;
                TP.Tab_KO[Index_Channel].Tab_Param[Indsearch].ValeurChoisie = parametre.Default_Value;
                TP.Tab_KO[Index_Channel].Tab_Param[Indsearch].NumParam = parametre.numero;
                TP.Tab_KO[Index_Channel].Tab_Param[Indsearch].FromVersion = parametre.FromVersion;
                TP.Tab_KO[Index_Channel].Tab_Param[Indsearch].ToVersion = parametre.ToVersion;

                //a default: find the value that correspond
                if (parametre.type == 1)
                {
                    int nombre_de_valeur = XML.XML_Get_nombre_Value_ParamOblig(XML_index, Ind_KO_XML, j);
                    for (int t = 0; t < nombre_de_valeur; t++)
                    {
                        valeur = XML.XML_Get_Value_Param_Oblig(XML_index, Ind_KO_XML, j, t);
                        if (valeur.valeur_fixed == TP.Tab_KO[Index_Channel].Tab_Param[Indsearch].ValeurChoisie)
                        {
                            TP.Tab_KO[Index_Channel].Tab_Param[Indsearch].ValeurDescription = valeur.description;
                            TP.Tab_KO[Index_Channel].Tab_Param[Indsearch].ValeurMax = valeur.valeur_max;
                            TP.Tab_KO[Index_Channel].Tab_Param[Indsearch].ValeurMin = valeur.valeur_min;

                            //now check Dependent param
                            int numDep = XML.XML_Get_nombre_DependentParam_for_1_value(XML_index, Ind_KO_XML, j, parametre.Default_Value);
                            TP.Tab_KO[Index_Channel].nb_ParamDep = TP.Tab_KO[Index_Channel].nb_ParamDep + numDep;
                            for (int DepNum = 0; DepNum < numDep; DepNum++)
                            {
                                // The entry gives a parameter number, which is used both to fetch
                                // the parameter and to find its catalogue index.
                                int DepPos = XML.XML_Get_DependentParam_by_index(XML_index, Ind_KO_XML, j, t, DepNum);
                                dependparam = XML.XML_Get_DependentParam_by_num(XML_index, Ind_KO_XML, DepPos);
                                // A numero of -1 means the number was not found: no slot is used,
                                // and the DEP count added above is lowered by one.
                                if (dependparam.numero != -1)
                                {
                                    ind1 = XML.XML_Find_DependentParam_By_Num(XML_index, Ind_KO_XML, DepPos);
                                    Indsearch = Indsearch + 1;
                                    TP.Tab_KO[Index_Channel].Tab_Param[Indsearch].Description = dependparam.description;
                                    TP.Tab_KO[Index_Channel].Tab_Param[Indsearch].Family = "DEP";
                                    TP.Tab_KO[Index_Channel].Tab_Param[Indsearch].indexXML = ind1;
                                    TP.Tab_KO[Index_Channel].Tab_Param[Indsearch].Groupe = j + 1;
                                    TP.Tab_KO[Index_Channel].Tab_Param[Indsearch].M_Flag = dependparam.Management_Flag;
                                    TP.Tab_KO[Index_Channel].Tab_Param[Indsearch].Type = dependparam.type;
                                    TP.Tab_KO[Index_Channel].Tab_Param[Indsearch].Aide = dependparam.Aide;
                                    TP.Tab_KO[Index_Channel].Tab_Param[Indsearch].GrpAddrRef = dependparam.GrpAddrRef;
                                    TP.Tab_KO[Index_Channel].Tab_Param[Indsearch].ValeurChoisie = dependparam.Default_Value;
                                    TP.Tab_KO[Index_Channel].Tab_Param[Indsearch].NumParam = dependparam.numero;
                                    TP.Tab_KO[Index_Channel].Tab_Param[Indsearch].FromVersion = dependparam.FromVersion;
                                    TP.Tab_KO[Index_Channel].Tab_Param[Indsearch].ToVersion = dependparam.ToVersion;

                                    //a default: find the value that correspond
                                    if (dependparam.type == 1)
                                    {
                                        // List-type dependents take the description and limits of
                                        // the value equal to their default; other types use value
                                        // entry 0.
                                        int nombre_de_valeur_dep = XML.XML_Get_nombre_Value_DependentParam(XML_index, Ind_KO_XML, ind1);
                                        for (int t1 = 0; t1 < nombre_de_valeur_dep; t1++)
                                        {
                                            valeur = XML.XML_Get_Value_Param_Dep(XML_index, Ind_KO_XML, ind1, t1);
                                            if (valeur.valeur_fixed == TP.Tab_KO[Index_Channel].Tab_Param[Indsearch].ValeurChoisie)
                                            {
                                                TP.Tab_KO[Index_Channel].Tab_Param[Indsearch].ValeurDescription = valeur.description;
                                                TP.Tab_KO[Index_Channel].Tab_Param[Indsearch].ValeurMax = valeur.valeur_max;
                                                TP.Tab_KO[Index_Channel].Tab_Param[Indsearch].ValeurMin = valeur.valeur_min;
                                            }
                                        }
                                    }
                                    else   // Dep is not enum so we get value 0
                                    {
                                        //a default: find the value that correspond
                                        valeur = XML.XML_Get_Value_Param_Dep(XML_index, Ind_KO_XML, ind1, 0);
                                        TP.Tab_KO[Index_Channel].Tab_Param[Indsearch].ValeurDescription = valeur.description;
                                        TP.Tab_KO[Index_Channel].Tab_Param[Indsearch].ValeurMax = valeur.valeur_max;
                                        TP.Tab_KO[Index_Channel].Tab_Param[Indsearch].ValeurMin = valeur.valeur_min;
                                    }
                                }
                                else
                                {
                                    TP.Tab_KO[Index_Channel].nb_ParamDep = TP.Tab_KO[Index_Channel].nb_ParamDep - 1;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // OBL parameters that are not list-type take their description and limits from
                    // value entry 0 and get no dependents here.
                    valeur = XML.XML_Get_Value_Param_Oblig(XML_index, Ind_KO_XML, j, 0);
                    TP.Tab_KO[Index_Channel].Tab_Param[Indsearch].ValeurDescription = valeur.description;
                    TP.Tab_KO[Index_Channel].Tab_Param[Indsearch].ValeurMax = valeur.valeur_max;
                    TP.Tab_KO[Index_Channel].Tab_Param[Indsearch].ValeurMin = valeur.valeur_min;
                }
            }
        }


        /// <summary>
        /// Runs on the thread UploadProcedure starts and owns the progress form it creates, so the
        /// form is touched only from this thread. UploadProcedure reaches it only through the
        /// static flags and texts, which this loop polls every 100 ms.
        /// </summary>
        public static void ThreadLoop()
        {
            MyForm_Progress = new ProgressForm();
            // Placed 20 pixels right of and below the position in Form4.FormLeft and
            // Form4.FormTop, and kept above other windows.
            MyForm_Progress.Top = Form4.FormTop + 20;
            MyForm_Progress.Left = Form4.FormLeft + 20;
            MyForm_Progress.Text = "Chargement en cours";
            MyForm_Progress.Width = 420;
            MyForm_Progress.Height = 180;
            MyForm_Progress.Show();
            MyForm_Progress.TopMost = true;

            // The thread running this check is always alive, so the loop never ends by itself; it
            // stops only when UploadProcedure calls Abort on the thread. The abort skips the code
            // after the loop, so the form is disposed in the finally (under Mono it would stay).
            try
            {
            while (Thread.CurrentThread.IsAlive)
            {
                System.Threading.Thread.Sleep(100);

                if (FlagProgressBar1 == 1)
                {
                    // Flag 1: one step per tick and back to 0 once Maximum is reached, so the bar
                    // runs in a loop without a real progress value.
                    MyForm_Progress.progressBar1.Value = MyForm_Progress.progressBar1.Value + 1;
                    if (MyForm_Progress.progressBar1.Value >= MyForm_Progress.progressBar1.Maximum)
                        MyForm_Progress.progressBar1.Value = 0;
                    MyForm_Progress.Refresh();
                    MyForm_Progress.progressBar1.Refresh();
                }
                if (FlagProgressBar2 == 1)
                {
                    MyForm_Progress.progressBar2.Value = MyForm_Progress.progressBar2.Value + 1;
                    if (MyForm_Progress.progressBar2.Value >= MyForm_Progress.progressBar2.Maximum)
                        MyForm_Progress.progressBar2.Value = 0;
                    MyForm_Progress.Refresh();
                    MyForm_Progress.progressBar2.Refresh();
                }

                // The flag is lowered once the bar shows the target value, also when it already
                // did.
                if (FlagProgressBar1 > 1)
                {
                    if (MyForm_Progress.progressBar1.Value != public_value_pg1)
                    {
                        // The value must lie between the bar's Minimum and Maximum, or the
                        // ProgressBar throws.
                        MyForm_Progress.progressBar1.Value = public_value_pg1;
                        MyForm_Progress.Refresh();
                        MyForm_Progress.progressBar1.Refresh();
                    }
                    FlagProgressBar1 = FlagProgressBar1 - 2;
                }
                if (FlagProgressBar2 > 1)
                {
                    if (MyForm_Progress.progressBar2.Value != public_value_pg2)
                    {
                        MyForm_Progress.progressBar2.Value = public_value_pg2;
                        MyForm_Progress.Refresh();
                        MyForm_Progress.progressBar2.Refresh();
                    }
                    FlagProgressBar2 = FlagProgressBar2 - 2;
                }

                // Labels are compared with the shared strings on every tick, so a new text shows
                // within about 100 ms of being set.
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
                // Pumps this thread's window messages so that the form, shown without a message
                // loop of its own, paints and responds.
                Application.DoEvents();
            }
            }
            finally
            {
            MyForm_Progress.Dispose();
            }
        }

        //==========================================================
        public static void UpLoad_scenario_RC(byte[] param, int NbChannel)
        {
            int coef;

            for (int CH = 0; CH < NbChannel; CH++)
            {
                for (int i = 0; i < 10; i++)
                {
                    // Byte offset of pair i of channel CH is (CH*10 + i)*2, so CH = 1 and i = 3
                    // read bytes 26 and 27.
                    coef = CH * 10 + i;
                    coef = coef * 2;

                    Form4.Tab_Output_Scen_Prov[CH].Table_Sc.NumScen[i] = param[coef];
                    Form4.Tab_Output_Scen_Prov[CH].Table_Sc.ValScen[i] = param[coef + 1];

                    // Example: 40 becomes 6, while 34 or anything lower clears the slot.
                    if (Form4.Tab_Output_Scen_Prov[CH].Table_Sc.NumScen[i] > 34)
                    {
                        Form4.Tab_Output_Scen_Prov[CH].Table_Sc.NumScen[i] = Form4.Tab_Output_Scen_Prov[CH].Table_Sc.NumScen[i] - 34;
                    }
                    else
                    {
                        Form4.Tab_Output_Scen_Prov[CH].Table_Sc.NumScen[i] = 0;
                        Form4.Tab_Output_Scen_Prov[CH].Table_Sc.ValScen[i] = 0;
                    }
                }
            }
        }
        //==================================
        private static void SaveKO(int num_KO, int num_channel, int nb_param, int index_product_in_BDD, byte[] param)
        {
            MT.MT_KO _KO = new MT.MT_KO();

            _KO = MT.MT_Get_KO(Device, index_product_in_BDD, num_channel);

            int adr;
            int iii = 0;
            for (int ip = 0; ip < nb_param; ip++)
            {
                adr = 0x20000 | _KO.index_Ko_In_BDD_MT * 0x100 | (ip + 6);
                // Each put is retried in a tight loop until MT_Put_Param returns true, with no
                // delay or limit, so a put that never succeeds keeps the caller waiting.
                do { } while (!MT.MT_Put_Param(Device, param[iii], adr));
                adr = 0x20000 | _KO.index_Ko_In_BDD_MT * 0x100 | (ip + 36);
                do { } while (!MT.MT_Put_Param(Device, param[iii + 1], adr));
                iii = iii + 2;
            }
            adr = 0x20000 | _KO.index_Ko_In_BDD_MT * 0x100 | 0x04;
            // The group address reference is written once at offset 4, without the retry loop.
            MT.MT_Put_Param(Device, _KO.GrpAddrRef, adr);
        }
    }
}
