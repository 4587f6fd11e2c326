/*
 * Reads and writes a table kept in a device's parameters, where each parameter's UniqueNumber
 * packs a table number in bits 16 and up, a slot in bits 8–15 and a field in the low byte. Table 1
 * holds product slots 1..32, table 2 key-object slots 1..62 with their parameter numbers and
 * values, table 3 communication-object links, and table 7 the blocks handled by the ScenDIN
 * methods. MT_Get_Param and MT_Put_Param find every parameter through the position map that
 * Load_SortedList_Of_Unique_Number builds, so that load must come first for a device, and
 * Init_TableProduct must run once before MT_Get_KO fills the shared My_Product buffers. Adding
 * goes in steps: a product slot is written, key-object slots link to it by product index and
 * channel, and communication objects link to a key-object slot through the low byte of their field
 * 1. Several lookup and erase methods instead walk DeviceParameters directly and follow the same
 * links from product to key object to communication object.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using EIBA.Interop.EtecDOM;
using EIBA.Hawk.Utils;


namespace PlugIn
{
    public static class MT
    {
        //ce n'est pas une constante pour pouvoir baisser cette valeur afin de développer dans l'onglet 'Produits d'un Actionneur Multifonction
        public static int NOMBRE_MAX_PARAM = 30;
        public static int NB_MAX_OBJ_COM = 10;


        /// <summary>
        /// Product slots are numbered 1 to MAX_PRODUCT; the slot goes into bits 8–15 of a table-1
        /// UniqueNumber, so slot 3, field 2 is 0x10302.
        /// </summary>
        public static int MAX_PRODUCT = 32;
        public static int MAX_PARAM = 30;
        /// <summary>
        /// Key-object slots are numbered 1 to MAX_KEY_OBJECT in table 2; the free-slot search and
        /// MT_Get_KO scan exactly this range.
        /// </summary>
        public static int MAX_KEY_OBJECT = 62;
        /// <summary>
        /// Communication-object slots run from 0 to MAX_COMOBJ inclusive, 251 in all, and a slot
        /// number is matched against the device communication object's Number.
        /// </summary>
        public static int MAX_COMOBJ = 250;
        /// <summary>
        /// Number of channel buffers in My_Product.Kos, one Params list each, so MT_Get_KO accepts
        /// channels 1 to MAX_KO.
        /// </summary>
        public static int MAX_KO = 8;

        /// <summary>
        /// Field ranges inside a key-object slot: parameter numbers sit in fields 6..35 and their
        /// values in fields 36..65, so parameter j pairs field 6+j with field 36+j, 30 of each to
        /// match MAX_PARAM.
        /// </summary>
        public static int INDEX_MIN_VALUE = 36;
        public static int INDEX_MAX_VALUE = 65;
        public static int INDEX_MIN_PARAM = 6;
        public static int INDEX_MAX_PARAM = 35;
        public static int MT_VALUE_UNUSED = -1;


        /// <summary>
        /// Describes a communication object to link and configure; MT_Lier_ObjCom_au_Ko stores code
        /// and size in table 3, and MT_EDITER_ObjCom applies name, descriptor and DataPoint to the
        /// device object.
        /// </summary>
        public struct MT_ComObject
        {
            public string name;
            public int code;
            /// <summary>
            /// Length in bits; MT_EDITER_ObjCom applies only values up to 8 or exactly 16 and
            /// ignores any other size.
            /// </summary>
            public int size;
            /// <summary>
            /// Bit flags read by MT_EDITER_ObjCom: 0x80 update, 0x40 transmission, 0x10 write, 0x08
            /// read, 0x04 communication, and the low two bits give the transmission priority.
            /// </summary>
            public int object_descriptor;
            /// <summary>
            /// Main datapoint type ID times 256 plus the subtype ID in the low byte; 0x0101 selects
            /// type 1, subtype 1.
            /// </summary>
            public int DataPoint;
        };

        /// <summary>
        /// One key object of a product as filled by MT_Get_KO; index_Ko_In_BDD_MT is its table-2
        /// slot, 0 when none matched.
        /// </summary>
        public struct MT_KO
        {
            public int code;
            public int ID;
            public int num_channel;
            public int index_Ko_In_BDD_MT;
            public int GrpAddrRef;
            public int Full_SCS_Cmd;  //voir registre 7 et registre 8
            /// <summary>
            /// A reference to one of the Params_KO lists, so every copy of this struct reads and
            /// writes the same list.
            /// </summary>
            public List<MT_Param> Params;
        };

        public struct MT_Param
        {
            public int numero;
            public int Value;
            public int status;
            public int type;
        };


        /// <summary>
        /// One table-1 product slot; fields 1 to 6 map to Device_Model, the low and high ID halves,
        /// Nbr_Channel_Produit, Version and Status.
        /// </summary>
        public struct MT_produit
        {
            public int Device_Model;
            /// <summary>
            /// Built from two 16-bit fields, field 3 as the high half and field 2 as the low half;
            /// a slot whose halves are both 0 counts as free.
            /// </summary>
            public uint ID_Produit;
            public int Nbr_Channel_Produit;
            public int Index_In_MT_DB;
            public byte Status;
            public int Version;
            public List<MT.MT_KO> Kos;
        };


        /// <summary>
        /// Shared buffer holding the Kos list; MT_GetProduct_By_Index returns struct copies of it,
        /// which still point at the same Kos list.
        /// </summary>
        public static MT_produit My_Product = new MT_produit();
        /// <summary>
        /// Only pre-sized here; Init_TableProduct adds the MAX_KO entries that MT_Get_KO indexes.
        /// </summary>
        public static List<MT_KO> Kos = new List<MT_KO>(MAX_KO);

        /// <summary>
        /// Backing lists for the Params of the eight Kos entries; each gets MAX_PARAM default
        /// entries in Init_TableProduct and is overwritten in place by MT_Get_KO.
        /// </summary>
        public static List<MT_Param> Params_KO1 = new List<MT_Param>(MAX_PARAM);
        public static List<MT_Param> Params_KO2 = new List<MT_Param>(MAX_PARAM);
        public static List<MT_Param> Params_KO3 = new List<MT_Param>(MAX_PARAM);
        public static List<MT_Param> Params_KO4 = new List<MT_Param>(MAX_PARAM);
        public static List<MT_Param> Params_KO5 = new List<MT_Param>(MAX_PARAM);
        public static List<MT_Param> Params_KO6 = new List<MT_Param>(MAX_PARAM);
        public static List<MT_Param> Params_KO7 = new List<MT_Param>(MAX_PARAM);
        public static List<MT_Param> Params_KO8 = new List<MT_Param>(MAX_PARAM);

        /// <summary>
        /// Maps each parameter's UniqueNumber to its zero-based position in the device's
        /// DeviceParameters enumeration; filled by Load_SortedList_Of_Unique_Number, read by
        /// MT_Get_Param and MT_Put_Param.
        /// </summary>
        public static SortedList listOfUniqueNumber = new SortedList();

        //-------Variable to load the list only 1 time per device opened-----
        //Sinon le temps d'exécution des Get_Param est de 70 ms
        //avec cette astuce on passe le temps de load à  150 ms
        //Mais ensuite les Get_Param connaissent une exec time de 1 ms !
        public static string temp_name;


        /// <summary>
        /// Builds the eight channel buffers of My_Product: 30 default MT_Param entries in each
        /// Params_KO list, then eight Kos entries each pointing at one list. It adds rather than
        /// resets, so it is meant to run once; MT_Get_KO indexes Kos[Num_Channel - 1] and Params[j]
        /// and needs those entries to exist.
        /// </summary>
        public static void Init_TableProduct()
        {

            for (int i = 0; i < MAX_PARAM; i++)
            {
                Params_KO1.Add(new MT_Param());
                Params_KO2.Add(new MT_Param());
                Params_KO3.Add(new MT_Param());
                Params_KO4.Add(new MT_Param());
                Params_KO5.Add(new MT_Param());
                Params_KO6.Add(new MT_Param());
                Params_KO7.Add(new MT_Param());
                Params_KO8.Add(new MT_Param());
            }

            for (int i = 0; i < MAX_KO; i++)
            {
                Kos.Add(new MT_KO());
            }

            // My_Product.Kos and Kos become the same list, so the assignments below fill both.
            My_Product.Kos = Kos;

            // MT_KO is a struct and the List indexer returns copies, so each element is replaced
            // whole with its Params already set.
            My_Product.Kos[0] = new MT_KO { Params = Params_KO1 };
            My_Product.Kos[1] = new MT_KO { Params = Params_KO2 };
            My_Product.Kos[2] = new MT_KO { Params = Params_KO3 };
            My_Product.Kos[3] = new MT_KO { Params = Params_KO4 };
            My_Product.Kos[4] = new MT_KO { Params = Params_KO5 };
            My_Product.Kos[5] = new MT_KO { Params = Params_KO6 };
            My_Product.Kos[6] = new MT_KO { Params = Params_KO7 };
            My_Product.Kos[7] = new MT_KO { Params = Params_KO8 };

        }


        //-----Permet de savoir l'emplacement en mémoire (index) de chaque Object.Instance dans la DatabaseMT !-----
        public static void Load_SortedList_Of_Unique_Number(IDevice l_MyDlgDevice)
        {
            int UniqueNumber;
            int index = 0;

            // Rebuilds only when the device name changes; Clear drops the previous device's
            // positions before the new walk.
            if (l_MyDlgDevice.Name != temp_name)
            {
                temp_name = l_MyDlgDevice.Name;

                listOfUniqueNumber.Clear();

                foreach (IDeviceParameter eDP in l_MyDlgDevice.DeviceParameters)
                {
                    UniqueNumber = eDP.Parameter.UniqueNumber;
                    // index counts enumeration order from 0; SortedList.Add throws if two
                    // parameters share a UniqueNumber.
                    listOfUniqueNumber.Add(UniqueNumber, index);
                    index++;
                }

            }
        }


        /// <summary>
        /// Reads product slot index (1 to MAX_PRODUCT): field 1 Device_Model, fields 3 and 2 the ID
        /// halves, 4 the channel count, 5 Version, 6 Status. The result starts as a copy of
        /// My_Product, so its Kos list is the shared one.
        /// </summary>
        public static MT_produit MT_GetProduct_By_Index(IDevice l_MyDlgDevice, int index)
        {
            MT_produit l_MT_prod = new MT_produit();



            l_MT_prod = My_Product;
            l_MT_prod.ID_Produit = 0;
            l_MT_prod.Device_Model = MT_Get_Param(l_MyDlgDevice, 0x10001 | (index * 256));
            l_MT_prod.Nbr_Channel_Produit = MT_Get_Param(l_MyDlgDevice, 0x10004 | (index * 256));
            // The high half is multiplied by 65536 and the low half ORed in: field 3 = 0x0012 and
            // field 2 = 0x3456 give ID_Produit 0x00123456.
            l_MT_prod.ID_Produit = (uint)(MT_Get_Param(l_MyDlgDevice, 0x10003 | (index * 256)) * 65536);
            l_MT_prod.ID_Produit = l_MT_prod.ID_Produit | ((uint)MT_Get_Param(l_MyDlgDevice, 0x10002 | (index * 256)));
            l_MT_prod.Version = MT_Get_Param(l_MyDlgDevice, 0x10005 | (index * 256));
            // The byte cast keeps only the low 8 bits of the status field.
            l_MT_prod.Status = (byte)MT_Get_Param(l_MyDlgDevice, 0x10006 | (index * 256));

            return l_MT_prod;
        }

        /// <summary>
        /// Fills the channel buffer for one product and channel: finds the key-object slot whose
        /// field 2 equals the product index and field 3 the channel, then reads its 30 parameter
        /// numbers and values, its code (field 1) and Full_SCS_Cmd (field 5).
        /// </summary>
        public static MT_KO MT_Get_KO(IDevice l_MyDlgDevice, int index_MT_Poduct, int Num_Channel)
        {
            MT_KO l_MT_KO = new MT_KO();
            MT_Param l_MT_Param = new MT_Param();

            // Num_Channel is 1-based and indexes the 8-entry Kos list, so it must be 1..MAX_KO. If
            // no slot matches, index_Ko_In_BDD_MT is 0.
            l_MT_KO = My_Product.Kos[Num_Channel - 1];

            l_MT_KO.ID = index_MT_Poduct;
            l_MT_KO.index_Ko_In_BDD_MT = 0;

            // All 62 slots are scanned without a break, so if several slots match the same product
            // and channel, the highest-numbered one wins.
            for (int i = 1; i <= MAX_KEY_OBJECT; i++)
            {
                if (MT_Get_Param(l_MyDlgDevice, 0x20002 + (i * 256)) == index_MT_Poduct)
                {
                    if (Num_Channel == MT_Get_Param(l_MyDlgDevice, 0x20003 + (i * 256)))
                    {
                        l_MT_KO.num_channel = Num_Channel;
                        l_MT_KO.index_Ko_In_BDD_MT = i;
                        // Stores the copy back so num_channel and the slot persist in My_Product;
                        // code and Full_SCS_Cmd are set later and stay only in the returned value.
                        My_Product.Kos[Num_Channel - 1] = l_MT_KO;
                    }
                }
            }

            // NOMBRE_MAX_PARAM bounds this loop and must not exceed MAX_PARAM, the size of each
            // Params list. For slot 4 and j = 0 it reads the value at 0x20424 (field 36) and the
            // number at 0x20406 (field 6).
            for (int j = 0; j < NOMBRE_MAX_PARAM; j++)
            {
                l_MT_Param.Value = MT_Get_Param(l_MyDlgDevice, 0x20000 | (l_MT_KO.index_Ko_In_BDD_MT * 256) | (j + INDEX_MIN_VALUE));
                l_MT_Param.numero = MT_Get_Param(l_MyDlgDevice, 0x20000 | (l_MT_KO.index_Ko_In_BDD_MT * 256) | (j + INDEX_MIN_PARAM));
                // Params refers to a shared Params_KO list, so this write is also seen through
                // My_Product.Kos.
                l_MT_KO.Params[j] = l_MT_Param;
            }

            l_MT_KO.code = MT_Get_Param(l_MyDlgDevice, 0x20001 | (l_MT_KO.index_Ko_In_BDD_MT * 256));
            l_MT_KO.Full_SCS_Cmd = MT_Get_Param(l_MyDlgDevice, 0x20005 | (l_MT_KO.index_Ko_In_BDD_MT * 256));

            return l_MT_KO;
        }


        //--------------------------------------------------------------------
        //Permet de chercher dans la liste "MT Product" si il existe des KO
        //en relation avec l'index de MT
        //--------------------------------------------------------------------
        public static int MT_Get_Idx_KO(IDevice l_MyDlgDevice, int index_MT_Poduct, int Num_Channel)
        {
            int UniqueNumber;


            int number_param;
            int num_chan;
            int index_ko;

            // Walks DeviceParameters itself instead of using listOfUniqueNumber, so it does not
            // depend on the position map. Unlike MT_Get_KO it returns the first match in
            // enumeration order, and -1 rather than 0 when no slot fits.
            foreach (IDeviceParameter eDP in l_MyDlgDevice.DeviceParameters)
            {
                UniqueNumber = eDP.Parameter.UniqueNumber;

                if (MT_Is_UniqueNumber_ID_KO(UniqueNumber))
                {
                    number_param = Convert.ToUInt16(eDP.Value);
                    if (number_param == index_MT_Poduct)
                    {
                        // The slot number is bits 8–15: UniqueNumber 0x20502 gives index_ko 5,
                        // whose channel is then sought at 0x20503.
                        index_ko = ((UniqueNumber / 256) & 255);

                        foreach (IDeviceParameter eDP2 in l_MyDlgDevice.DeviceParameters)
                        {
                            UniqueNumber = eDP2.Parameter.UniqueNumber;
                            if (UniqueNumber == 0x20003 + (index_ko * 256))
                            {
                                num_chan = Convert.ToByte(eDP2.Value);
                                if (Num_Channel == num_chan)
                                {
                                    return index_ko;
                                }
                            }
                        }
                    }
                }
            }
            return -1;
        }




        //======================================
        //Méthode pour déterminer ce qui est lu
        //======================================
        private static bool MT_Is_UniqueNumber_IDL_Produit(int index_produit_libre, int UniqueNumber)
        {

            // The mask 0xFFFF00FF drops the slot byte so table and field are compared alone;
            // 0x10702 passes, and then slot 7 must equal index_produit_libre.
            if ((UniqueNumber & 0xFFFF00FF) == 0x00010002)
            {
                if (index_produit_libre == ((UniqueNumber & 0x0000FF00) / 256))
                {

                    return true;
                }
            }

            return false;

        }

        /// <summary>
        /// True for field 1 of any table-2 slot, whatever the slot number.
        /// </summary>
        private static bool MT_Is_UniqueNumber_Code_Config_KO(int UniqueNumber)
        {

            if ((UniqueNumber & 0xFFFF00FF) == 0x00020001)
            {

                return true;
            }
            else
                return false;
        }


        /// <summary>
        /// True for field 2 of any table-2 slot, the field holding the owning product index.
        /// </summary>
        private static bool MT_Is_UniqueNumber_ID_KO(int UniqueNumber)
        {

            if ((UniqueNumber & 0xFFFF00FF) == 0x00020002)
            {

                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// True for table-2 fields 6 to 35, the parameter-number fields, in any slot; only the low
        /// byte decides the range.
        /// </summary>
        private static bool MT_Is_UniqueNumber_Param_KO(int UniqueNumber)
        {

            if ((UniqueNumber & 0xFFFF0000) == 0x00020000)
            {
                int type = UniqueNumber & 255;
                if (type >= INDEX_MIN_PARAM && type <= INDEX_MAX_PARAM)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True for table-2 fields 36 to 65, the value fields, in any slot.
        /// </summary>
        private static bool MT_Is_UniqueNumber_Value_KO(int UniqueNumber)
        {

            if ((UniqueNumber & 0xFFFF0000) == 0x00020000)
            {
                int type = UniqueNumber & 255;
                if (type >= INDEX_MIN_VALUE && type <= INDEX_MAX_VALUE)
                {
                    return true;
                }
            }
            return false;
        }



        /// <summary>
        /// Same test as MT_Is_UniqueNumber_IDL_Produit, applied to field 3, the high ID half.
        /// </summary>
        private static bool MT_Is_UniqueNumber_IDH_Produit(int index_produit_libre, int UniqueNumber)
        {

            if ((UniqueNumber & 0xFFFF00FF) == 0x00010003)
            {
                if (index_produit_libre == ((UniqueNumber & 0x0000FF00) / 256))
                {
                    return true;
                }
            }

            return false;
        }

        private static bool MT_Is_UniqueNumber_Nbr_Channel_Produit(int index_produit_libre, int UniqueNumber)
        {

            if ((UniqueNumber & 0xFFFF00FF) == 0x00010004)
            {
                if (index_produit_libre == ((UniqueNumber & 0x0000FF00) / 256))
                {
                    return true;
                }
            }
            return false;
        }

        private static bool MT_Is_UniqueNumber_Version_Produit(int index_produit_libre, int UniqueNumber)
        {

            if ((UniqueNumber & 0xFFFF00FF) == 0x00010005)
            {
                if (index_produit_libre == ((UniqueNumber & 0x0000FF00) / 256))
                {
                    return true;
                }
            }
            return false;
        }

        private static bool MT_Is_UniqueNumber_Status_Produit(int index_produit_libre, int UniqueNumber)
        {

            if ((UniqueNumber & 0xFFFF00FF) == 0x00010006)
            {
                if (index_produit_libre == ((UniqueNumber & 0x0000FF00) / 256))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Field 1 of the given product slot, the one MT_GetProduct_By_Index reads as Device_Model.
        /// </summary>
        private static bool MT_Is_UniqueNumber_Ref_Produit(int index_produit_libre, int UniqueNumber)
        {

            if ((UniqueNumber & 0xFFFF00FF) == 0x00010001)
            {
                if (index_produit_libre == ((UniqueNumber & 0x0000FF00) / 256))
                {
                    return true;
                }
            }

            return false;
        }




        //========================================
        //=== Méthode d'écriture et de lecture ===
        //========================================
        public static bool MT_Put_Param(IDevice l_MyDlgDevice, int value, int My_UniqueNumber)
        {

            // A UniqueNumber missing from the map makes the SortedList indexer return null, which
            // Convert.ToInt32 turns into 0. The +1 turns the zero-based position into a
            // DeviceParameters index, which the code uses from 1 like the EibDataTypes loops.
            int j = Convert.ToInt32(listOfUniqueNumber[My_UniqueNumber]);

            ((IDeviceParameter)l_MyDlgDevice.DeviceParameters[j + 1]).Value = value;

            // Reads the value back and reports whether it now equals value, so a write the device
            // did not keep returns false rather than throwing.
            if (Convert.ToInt32(((IDeviceParameter)l_MyDlgDevice.DeviceParameters[j + 1]).Value) == value)
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Needs Load_SortedList_Of_Unique_Number to have run for this device; returns the stored
        /// value converted to int.
        /// </summary>
        public static int MT_Get_Param(IDevice l_MyDlgDevice, int My_UniqueNumber)
        {

            int a = 0;

            int j = Convert.ToInt32(listOfUniqueNumber[My_UniqueNumber]);

            a = Convert.ToInt32(((IDeviceParameter)l_MyDlgDevice.DeviceParameters[j + 1]).Value);

            return a;

        }




        //===========================
        //=== 1ère Méthode Ajout  ===
        //===========================
        public static bool MT_is_ID_AlreadyExist(IDevice l_MyDlgDevice, ulong ID)
        {
            bool found = false;


            // Splits ID into the two 16-bit halves that product fields 2 and 3 hold: 0x00123456
            // gives LSB 0x3456 and MSB 0x0012. Since a free slot has both halves 0, an ID of 0
            // matches any free slot.
            int ID_LSB = (int)ID & 65535;
            int ID_MSB = (int)((ID / 0x10000) & 0xFFFF);

            int ID_LSBMT;
            int ID_MSBMT;





            // Stops at the first slot from 1 to MAX_PRODUCT holding both halves.
            for (int i = 1; i <= MAX_PRODUCT; i++)
            {
                ID_MSBMT = MT_Get_Param(l_MyDlgDevice, 0x10003 + (i * 256));
                ID_LSBMT = MT_Get_Param(l_MyDlgDevice, 0x10002 + (i * 256));
                if ((ID_MSBMT == ID_MSB) && (ID_LSBMT == ID_LSB))
                {
                    found = true;
                    break;
                }
            }

            return found;
        }


        /// <summary>
        /// Writes all six fields of a product slot. index -1 means a new product placed in the
        /// first free slot; any other index overwrites that slot. Returns the slot used, or 0 when
        /// no slot was free or index was 0, in which case nothing is written.
        /// </summary>
        public static int MT_Ajout_NewProduct_In_BDD_MT(IDevice l_MyDlgDevice, MT_produit l_MT_prod_2Add, int index)
        {
            int index_product_used = 0;
            int ID_LSBMT = 0;
            int ID_MSBMT = 0;

            if (index == -1) //c'est un nouveau produit qu'il faut insérer
            {
                // MT_Find_Free_Product returns 0 when all 32 slots are in use; then nothing is
                // written.
                index_product_used = MT_Find_Free_Product(l_MyDlgDevice);
            }
            else //il faut mettre à jour un produit déjà existant
            {
                index_product_used = index;
            }
            if (index_product_used == 0) return 0;

            // Splits ID_Produit back into the halves stored in fields 3 and 2, the reverse of
            // MT_GetProduct_By_Index.
            ID_MSBMT = Convert.ToInt32((l_MT_prod_2Add.ID_Produit & 0xFFFF0000) / 0x10000);
            ID_LSBMT = Convert.ToInt32((l_MT_prod_2Add.ID_Produit & 0x0000FFFF));

            MT_Put_Param(l_MyDlgDevice, l_MT_prod_2Add.Device_Model, 0x10000 | (index_product_used * 256) | 1);
            MT_Put_Param(l_MyDlgDevice, ID_LSBMT, 0x10000 | (index_product_used * 256) | 2);
            MT_Put_Param(l_MyDlgDevice, ID_MSBMT, 0x10000 | (index_product_used * 256) | 3);
            MT_Put_Param(l_MyDlgDevice, l_MT_prod_2Add.Nbr_Channel_Produit, 0x10000 | (index_product_used * 256) | 4);
            // Version and Status are reduced to their low 16 bits before writing.
            MT_Put_Param(l_MyDlgDevice, (l_MT_prod_2Add.Version & 0x0000FFFF), 0x10000 | (index_product_used * 256) | 5);
            MT_Put_Param(l_MyDlgDevice, (l_MT_prod_2Add.Status & 0x0000FFFF), 0x10000 | (index_product_used * 256) | 6);

            return index_product_used;
        }


        /// <summary>
        /// A slot is free when both ID halves (fields 2 and 3) are 0, which
        /// MT_Erase_Product_In_BDD_MT leaves behind. Returns the lowest free slot, or 0 when all
        /// MAX_PRODUCT slots are taken.
        /// </summary>
        public static int MT_Find_Free_Product(IDevice l_MyDlgDevice)
        {
            int index_product = 0;

            for (index_product = 1; index_product <= MAX_PRODUCT; index_product++)
            {
                int ID_LSBMT = MT_Get_Param(l_MyDlgDevice, 0x10002 | (index_product * 256));
                int ID_MSBMT = MT_Get_Param(l_MyDlgDevice, 0x10003 | (index_product * 256));
                if (ID_LSBMT == 0 && ID_MSBMT == 0)
                    return index_product;
            }
            return 0;
        }






        //===========================
        //=== 2ème Méthode Ajouter KO ===
        //===========================
        public static int MT_Ajouter_KO_In_BDD_MT(IDevice l_MyDlgDevice, int index_product_used, int num_channel, int code_KO_NC, int IsRoom)
        {
            // Product index 1 with a non-zero IsRoom uses num_channel itself as the slot,
            // overwriting whatever it held; every other case takes the first free slot from
            // MT_Find_Free_KO. A result of 0 writes nothing and is returned as is.
            int index_key_object_used;

            //renvoi la premiÚre case libre d'un KO
            if ((index_product_used != 1) || (IsRoom == 0))
            {
                index_key_object_used = MT_Find_Free_KO(l_MyDlgDevice);
            }
            else
            {
                index_key_object_used = num_channel;
            }


            if (index_key_object_used > 0)
            {
                // Field 2 takes the product index, the field MT_Find_Free_KO tests, so from here
                // on the slot counts as used; field 3 gets the channel and field 1 the KO code.
                MT_Put_Param(l_MyDlgDevice, index_product_used, 0x20000 | (index_key_object_used * 256) | 2);
                MT_Put_Param(l_MyDlgDevice, num_channel, 0x20000 | (index_key_object_used * 256) | 3);
                MT_Put_Param(l_MyDlgDevice, code_KO_NC, 0x20000 | (index_key_object_used * 256) | 1);
            }

            return index_key_object_used;
        }


        /// <summary>
        /// A key-object slot is free when its field 2, the owning product index, is 0.
        /// </summary>
        public static int MT_Find_Free_KO(IDevice l_MyDlgDevice)
        {
            // The -1 is always overwritten. When no slot holds 0, 0 is returned.
            int index_key_object_used = -1;

            for (index_key_object_used = 1; index_key_object_used <= MAX_KEY_OBJECT; index_key_object_used++)
            {
                if (MT_Get_Param(l_MyDlgDevice, 0x20002 | index_key_object_used * 256) == 0)
                {
                    break;
                }
            }
            return index_key_object_used > MAX_KEY_OBJECT ? 0 : index_key_object_used;
        }








        //==================================
        //=== 3ème Méthode Ajout ObjCom  ===
        //==================================
        public static int MT_Lier_ObjCom_au_Ko(IDevice l_MyDlgDevice, int idx_KO, MT_ComObject l_ComObj_2Add, string name)
        {
            // Links a new communication object to key-object slot idx_KO: takes the first free
            // communication slot, stores the link word in field 1, configures the device object of
            // the same number through MT_EDITER_ObjCom, then stores size in field 2. Returns the
            // slot, or -1 when none is free.
            int idx_ObjCom;

            int pvalue;

            //--------------------------------------------------------------------------
            //recherche de la premiÚre case libre dans la liste des ObjCom
            //--------------------------------------------------------------------------
            idx_ObjCom = MT_Find_Free_ComObject_By_index(l_MyDlgDevice);

            if (idx_ObjCom == -1)
                return -1;

            else
            {
                //qu'est ce qu'il a comme  KO
                pvalue = (l_ComObj_2Add.code * 256) | idx_KO;
                // The link word keeps the KO slot in the low byte and the code above it: code 5
                // with idx_KO 3 gives 0x0503. The erase and ID methods recover the slot with &
                // 0xFF.
                MT_Put_Param(l_MyDlgDevice, pvalue, 0x30000 | (idx_ObjCom * 256) | 1);

                MT_EDITER_ObjCom(l_MyDlgDevice, l_ComObj_2Add, idx_ObjCom, name);

                //qu'est ce qu'il a comme  taille
                MT_Put_Param(l_MyDlgDevice, l_ComObj_2Add.size, 0x30000 | (idx_ObjCom * 256) | 2);

                return idx_ObjCom;
            }

        }


        /// <summary>
        /// A communication slot is free when its field 1 link word is 0; unlike products and key
        /// objects, slot 0 is searched too. Returns -1 when slots 0 to MAX_COMOBJ are all used.
        /// </summary>
        public static int MT_Find_Free_ComObject_By_index(IDevice l_MyDlgDevice)
        {
            int index_ObjCom = 0;

            for (index_ObjCom = 0; index_ObjCom <= MAX_COMOBJ; index_ObjCom++)
            {
                if (MT_Get_Param(l_MyDlgDevice, 0x30001 | index_ObjCom * 256) == 0)
                {
                    return index_ObjCom;
                }
            }

            return -1;
        }



        //=================================
        //=== 3ème Méthode Modif des ID  ===
        //=================================
        public static int MT_Modifier_ID(IDevice l_MyDlgDevice, int index_mt_product, uint ID)
        {
            // Gives a product a new ID: rewrites its table-1 slot, then for each of its channels
            // renames every device communication object linked to that channel's key-object slot
            // so its name starts with the new ID in hex. Returns how many objects were renamed.
            string temp;
            string[] name = new string[3];
            int cmpt = 0;
            int key_object_count = 0;
            MT_produit l_MT_prod;
            MT_KO l_MT_KO;
            l_MT_prod = new MT_produit();
            l_MT_KO = new MT_KO();



            l_MT_prod = MT_GetProduct_By_Index(l_MyDlgDevice, index_mt_product);
            key_object_count = l_MT_prod.Nbr_Channel_Produit;

            // Passing the existing index makes MT_Ajout_NewProduct_In_BDD_MT update this slot in
            // place rather than search for a free one; the other five fields are written back
            // unchanged.
            l_MT_prod.ID_Produit = ID;

            //stockage du nouvel ID en BDD_MT
            MT_Ajout_NewProduct_In_BDD_MT(l_MyDlgDevice, l_MT_prod, index_mt_product);




            //Mise _ jour des ID KO
            for (int i = 1; i <= key_object_count; i++)
            {

                //récupÚre le code du KO
                l_MT_KO = MT_Get_KO(l_MyDlgDevice, index_mt_product, i);

                //boucle sur les objets de comm
                for (int j = 0; j <= MAX_COMOBJ; j++)
                {
                    // The low byte of a slot's link word is its KO slot, the encoding
                    // MT_Lier_ObjCom_au_Ko writes.
                    if ((MT_Get_Param(l_MyDlgDevice, 0x30001 + (j * 256)) & 0xff) == l_MT_KO.index_Ko_In_BDD_MT)
                    {
                        foreach (IDeviceCommunicationObject eCO in l_MyDlgDevice.DeviceCommunicationObjects)
                        {
                            if (j == (int)eCO.CommunicationObject.Number)
                            {
                                // Objects whose name starts with "O" keep their name and are not
                                // counted.
                                temp = eCO.Name.Substring(0, 1);

                                if (temp != "O")
                                {
                                    //suppression des précédents ID d'un KO
                                    cmpt++;
                                    // Only the second space-separated token of the old name is
                                    // carried into the new one.
                                    name = eCO.Name.Split(' ');

                                    //ajout des nouvelles infos
                                    temp = Convert.ToString(ID, 16);
                                    temp = temp.PadLeft(8, '0');
                                    temp = temp.ToUpper();
                                    // ID 0x1A2B is formatted as 00001A2B, so a name "ID:00000001
                                    // Light" becomes "ID:00001A2B Light".
                                    eCO.Name = "ID:" + temp + " " + name[1];


                                }

                            }
                        }
                    }


                }

            }
            return cmpt;

        }




        //===========================
        //=== 4ème Méthode Edit  ===
        //===========================
        public static int MT_EDITER_ObjCom(IDevice l_MyDlgDevice, MT_ComObject l_ComObj_2Add, int index_ObjCom, string name)
        {
            // Applies a description to the device communication object whose Number equals
            // index_ObjCom, but only if that object's length fits the given size; otherwise
            // nothing changes. The return value is 0 in every case.
            string ObjCom_Name = eETSTranslations.TranslateCommObjName(l_ComObj_2Add.name);

            //édition de l'objet com
            foreach (IDeviceCommunicationObject eCO in l_MyDlgDevice.DeviceCommunicationObjects)
            {
                if (index_ObjCom == (int)eCO.CommunicationObject.Number)
                {

                    //On n'accepte que les Objets de comm ayant au max une taille de 8 bits ou 16 bits.
                    if (l_ComObj_2Add.size <= 8)    //1 Byte
                    {
                        // The length value compared is size - 1 here, so a 1-bit object needs
                        // length 0 and an 8-bit object length 7, while size 16 below needs length
                        // 8.
                        if ((int)eCO.CommunicationObjectLength == l_ComObj_2Add.size - 1)
                        {
                            eCO.Name = ObjCom_Name;

                            // Each flag is isolated by its mask and divided by the same mask to
                            // give 0 or 1: descriptor 0x5C turns on transmission, write, read and
                            // communication, leaves update off, and gives priority 0.
                            eCO.UpdateEnabled = Convert.ToBoolean((l_ComObj_2Add.object_descriptor & 0x00000080) / 0x00000080);
                            eCO.TransmissionEnabled = Convert.ToBoolean((l_ComObj_2Add.object_descriptor & 0x00000040) / 0x00000040);
                            eCO.WriteEnabled = Convert.ToBoolean((l_ComObj_2Add.object_descriptor & 0x00000010) / 0x00000010);
                            eCO.ReadEnabled = Convert.ToBoolean((l_ComObj_2Add.object_descriptor & 0x00000008) / 0x00000008);
                            eCO.CommunicationEnabled = Convert.ToBoolean((l_ComObj_2Add.object_descriptor & 0x00000004) / 0x00000004);
                            eCO.TransmissionPriority = (EtecTransmissionPriority)(l_ComObj_2Add.object_descriptor & 0x00000003);

                            // Types and subtypes are walked from 1 to Count: the type whose ID
                            // equals DataPoint / 256 is set, then the subtype whose ID equals the
                            // low byte. An exception for one type is swallowed and the next type
                            // is tried.
                            for (int j = 1; j <= l_MyDlgDevice.DomRoot.Eiba.EibDataTypes.Count; j++)
                            {
                                try
                                {
                                    if (l_MyDlgDevice.DomRoot.Eiba.EibDataTypes[j].ID == l_ComObj_2Add.DataPoint / 256)
                                    {
                                        eCO.EibDataType = ((l_MyDlgDevice.DomRoot.Eiba.EibDataTypes[j] as IEibDataType));
                                        for (int k = 1; k <= (l_MyDlgDevice.DomRoot.Eiba.EibDataTypes[j] as IEibDataType).EibDataSubtypes.Count; k++)
                                        {
                                            if ((l_MyDlgDevice.DomRoot.Eiba.EibDataTypes[j] as IEibDataType).EibDataSubtypes[k].ID == (l_ComObj_2Add.DataPoint & 0xFF))
                                            {
                                                eCO.EibDataSubtype = (l_MyDlgDevice.DomRoot.Eiba.EibDataTypes[j] as IEibDataType).EibDataSubtypes[k];
                                            }
                                        }
                                    }
                                }
                                catch { }
                            }
                        }
                    }
                    else if (l_ComObj_2Add.size == 16)
                    {
                        // Same settings as the branch above, for 16-bit objects; sizes from 9 to
                        // 15 and above 16 match neither branch.
                        if ((int)eCO.CommunicationObjectLength == 8)
                        {
                            eCO.Name = ObjCom_Name;

                            eCO.UpdateEnabled = Convert.ToBoolean((l_ComObj_2Add.object_descriptor & 0x00000080) / 0x00000080);
                            eCO.TransmissionEnabled = Convert.ToBoolean((l_ComObj_2Add.object_descriptor & 0x00000040) / 0x00000040);
                            eCO.WriteEnabled = Convert.ToBoolean((l_ComObj_2Add.object_descriptor & 0x00000010) / 0x00000010);
                            eCO.ReadEnabled = Convert.ToBoolean((l_ComObj_2Add.object_descriptor & 0x00000008) / 0x00000008);
                            eCO.CommunicationEnabled = Convert.ToBoolean((l_ComObj_2Add.object_descriptor & 0x00000004) / 0x00000004);
                            eCO.TransmissionPriority = (EtecTransmissionPriority)(l_ComObj_2Add.object_descriptor & 0x00000003);

                            for (int j = 1; j <= l_MyDlgDevice.DomRoot.Eiba.EibDataTypes.Count; j++)
                            {
                                try
                                {
                                    if (l_MyDlgDevice.DomRoot.Eiba.EibDataTypes[j].ID == l_ComObj_2Add.DataPoint / 256)
                                    {
                                        eCO.EibDataType = ((l_MyDlgDevice.DomRoot.Eiba.EibDataTypes[j] as IEibDataType));
                                        for (int k = 1; k <= (l_MyDlgDevice.DomRoot.Eiba.EibDataTypes[j] as IEibDataType).EibDataSubtypes.Count; k++)
                                        {
                                            if ((l_MyDlgDevice.DomRoot.Eiba.EibDataTypes[j] as IEibDataType).EibDataSubtypes[k].ID == (l_ComObj_2Add.DataPoint & 0xFF))
                                            {
                                                eCO.EibDataSubtype = (l_MyDlgDevice.DomRoot.Eiba.EibDataTypes[j] as IEibDataType).EibDataSubtypes[k];
                                            }
                                        }
                                    }
                                }
                                catch { }
                            }
                        }

                    }
                }

            }

            return 0;
        }







        //=============================
        //=== 2ème Methode Erase KO ===
        //=============================
        public static void MT_Erase_AllKO_of_ONE_Product(IDevice l_MyDlgDevice, int index_product, bool Erase_ComObj)
        {
            // Clears every key-object slot owned by index_product and, when Erase_ComObj is true,
            // unlinks the communication objects tied to those slots. Slots are found by walking
            // DeviceParameters directly; only the size fields go through MT_Put_Param and hence
            // listOfUniqueNumber.
            int UniqueNumber;

            int number_param;
            int index_ko = -1;
            int macellule;
            int free_macellule;

            foreach (IDeviceParameter eDP in l_MyDlgDevice.DeviceParameters)
            {
                UniqueNumber = eDP.Parameter.UniqueNumber;
                // This mask keeps bits 16–23 and the field byte, so any table-2 field 2 whose
                // value equals index_product selects its slot.
                if ((UniqueNumber & 0x00FF00FF) == 0x00020002)
                {
                    number_param = Convert.ToInt16(eDP.Value);
                    if (number_param == index_product)
                    {
                        // For UniqueNumber 0x20302 the slot is 3, and every table-2 field with
                        // bits 8–15 equal to 3 is then reset.
                        index_ko = ((UniqueNumber / 256) & 255);
                        foreach (IDeviceParameter eDP2 in l_MyDlgDevice.DeviceParameters)
                        {
                            UniqueNumber = eDP2.Parameter.UniqueNumber;
                            // Within the slot, fields 1 to 4 and 101 become 0, field 5 becomes 1
                            // and every other field becomes -1; the catch-all comparison has to
                            // stay last or it would also take fields 1–5 and 101. Clearing field 2
                            // lets MT_Find_Free_KO reuse the slot.
                            if (UniqueNumber == 0x20000 + (index_ko * 256) + 1)
                            {
                                // A failed write is caught so the walk goes on with the remaining
                                // parameters.
                                try
                                {
                                    eDP2.Value = 0;
                                    //Error! System.Runtime.InteropServices.COMException (0x80040259): Element not found.
                                    // en écrivant la valeur 0 alors que la valeur 0 existe nativement
                                }
                                catch
                                {
                                    UniqueNumber += 1;
                                }

                            }
                            else if (UniqueNumber == 0x20000 + (index_ko * 256) + 2)
                            {
                                try
                                {
                                    eDP2.Value = 0;
                                }
                                catch
                                {
                                    UniqueNumber += 1;
                                }

                            }
                            else if (UniqueNumber == 0x20000 + (index_ko * 256) + 3)
                            {
                                try
                                {
                                    eDP2.Value = 0;
                                }
                                catch
                                {
                                    UniqueNumber += 1;
                                }
                            }
                            else if (UniqueNumber == 0x20000 + (index_ko * 256) + 4)
                            {
                                try
                                {
                                    eDP2.Value = 0;
                                }
                                catch
                                {
                                    UniqueNumber += 1;
                                }

                            }
                            else if (UniqueNumber == 0x20000 + (index_ko * 256) + 5)
                            {
                                try
                                {
                                    eDP2.Value = 1;
                                }
                                catch
                                {
                                    UniqueNumber += 1;
                                }
                            }
                            else if (UniqueNumber == 0x20000 + (index_ko * 256) + 101)
                            {
                                try
                                {
                                    eDP2.Value = 0;
                                }
                                catch
                                {
                                    UniqueNumber += 1;
                                }

                            }



                            else if ((UniqueNumber & 0x00FFFF00) == 0x00020000 + (index_ko * 256) + 0)
                            {
                                try
                                {
                                    eDP2.Value = -1;
                                }
                                catch
                                {
                                    UniqueNumber += 1;
                                }

                            }


                            //suppression des objets de comm
                            if (Erase_ComObj)
                            {
                                // Checked for every parameter of the inner walk, apart from the
                                // chain above; a table-3 field 1 whose low byte equals index_ko is
                                // linked to this slot.
                                if ((UniqueNumber & 0x00FF00FF) == 0x00030001)
                                {
                                    number_param = Convert.ToInt32(eDP2.Value);
                                    macellule = (number_param & 255);

                                    if (macellule == index_ko)
                                    {
                                        //on efface le lien avec index_ko
                                        try
                                        {
                                            // Zeroing the link word frees the communication slot
                                            // for MT_Find_Free_ComObject_By_index.
                                            eDP2.Value = 0;
                                        }
                                        catch
                                        {
                                            UniqueNumber += 1;
                                        }

                                        // The communication slot comes from bits 8–15, so for link
                                        // field 0x30C01 the size field 0x30C02 is zeroed too.
                                        free_macellule = (UniqueNumber & 0x0000FF00) / 0x00000100;
                                        UniqueNumber = 0x00030002 | (free_macellule * 256);//Restant libre
                                        MT_Put_Param(l_MyDlgDevice, 0, UniqueNumber);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }






        /// <summary>
        /// Zeroes fields 1 to 6 of a product slot so MT_Find_Free_Product can reuse it; key objects
        /// and communication objects referring to the slot are left as they are, which
        /// MT_Erase_AllKO_of_ONE_Product handles.
        /// </summary>
        public static void MT_Erase_Product_In_BDD_MT(IDevice l_MyDlgDevice, int index_product)
        {
            MT_Put_Param(l_MyDlgDevice, 0, 0x10000 | index_product * 256 | 1);
            MT_Put_Param(l_MyDlgDevice, 0, 0x10000 | index_product * 256 | 2);
            MT_Put_Param(l_MyDlgDevice, 0, 0x10000 | index_product * 256 | 3);
            MT_Put_Param(l_MyDlgDevice, 0, 0x10000 | index_product * 256 | 4);
            MT_Put_Param(l_MyDlgDevice, 0, 0x10000 | index_product * 256 | 5);
            MT_Put_Param(l_MyDlgDevice, 0, 0x10000 | index_product * 256 | 6);
        }





        //=============================
        //=== 2ème Methode Erase ComObj ===
        //=============================
        private static void MT_Erase_AllComObj_Of_One_Channel(IDevice l_MyDlgDevice, int index_product, int channel)
        {



            // Unlinks every communication object tied to a key-object slot of index_product whose
            // channel field 3 equals channel, clearing its link word and size field. The
            // key-object slots keep their contents, and unlike MT_Erase_AllKO_of_ONE_Product the
            // writes are not wrapped in try blocks.
            int UniqueNumber;

            int number_param;
            int index_ko = -1;
            int macellule;
            int free_macellule;

            foreach (IDeviceParameter eDP in l_MyDlgDevice.DeviceParameters)
            {
                UniqueNumber = eDP.Parameter.UniqueNumber;
                if ((UniqueNumber & 0x00FF00FF) == 0x00020002)
                {
                    number_param = Convert.ToInt16(eDP.Value);
                    if (number_param == index_product)
                    {
                        index_ko = ((UniqueNumber / 256) & 255);

                        foreach (IDeviceParameter eDP2 in l_MyDlgDevice.DeviceParameters)
                        {
                            UniqueNumber = eDP2.Parameter.UniqueNumber;
                            if (UniqueNumber == 0x20000 + (index_ko * 256) + 3)
                            {
                                if (channel == Convert.ToInt32(eDP2.Value))
                                {
                                    //suppression des objets de comm
                                    foreach (IDeviceParameter eDP3 in l_MyDlgDevice.DeviceParameters)
                                    {
                                        UniqueNumber = eDP3.Parameter.UniqueNumber;
                                        if ((UniqueNumber & 0x00FF00FF) == 0x00030001)
                                        {
                                            number_param = Convert.ToInt32(eDP3.Value);
                                            macellule = (number_param & 255);

                                            if (macellule == index_ko)
                                            {
                                                //on efface le lien avec index_ko
                                                eDP3.Value = 0;

                                                free_macellule = (UniqueNumber & 0x0000FF00) / 0x00000100;
                                                UniqueNumber = 0x00030002 | (free_macellule * 256);//Restant libre
                                                MT_Put_Param(l_MyDlgDevice, 0, UniqueNumber);
                                            }
                                        }

                                    }//fin foreach
                                }//fin if
                            }//fin if
                        }//fin foreach
                    }//fin if
                }//fin if
            }//fin foreach




        }








        //============================
        //Méthode pour test bug
        //============================
        public static int MT_Is_AllComObj_Of_One_Channel_AlreadyExist(IDevice l_MyDlgDevice, int index_product, int channel)
        {


            // Runs the same search as MT_Erase_AllComObj_Of_One_Channel without writing: returns 1
            // as soon as one communication object is linked to a key object of that product and
            // channel, else 0.
            int UniqueNumber;

            int number_param;
            int index_ko = -1;
            int macellule;

            foreach (IDeviceParameter eDP in l_MyDlgDevice.DeviceParameters)
            {
                UniqueNumber = eDP.Parameter.UniqueNumber;
                if ((UniqueNumber & 0x00FF00FF) == 0x00020002)
                {
                    number_param = Convert.ToInt16(eDP.Value);
                    if (number_param == index_product)
                    {
                        index_ko = ((UniqueNumber / 256) & 255);

                        foreach (IDeviceParameter eDP2 in l_MyDlgDevice.DeviceParameters)
                        {
                            UniqueNumber = eDP2.Parameter.UniqueNumber;
                            if (UniqueNumber == 0x20000 + (index_ko * 256) + 3)
                            {

                                if (channel == Convert.ToInt32(eDP2.Value))
                                {
                                    foreach (IDeviceParameter eDP3 in l_MyDlgDevice.DeviceParameters)
                                    {
                                        UniqueNumber = eDP3.Parameter.UniqueNumber;
                                        if ((UniqueNumber & 0x00FF00FF) == 0x00030001)
                                        {
                                            number_param = Convert.ToInt32(eDP3.Value);
                                            macellule = (number_param & 255);

                                            if (macellule == index_ko)
                                            {
                                                return 1;
                                            }



                                        }

                                    }//fin foreach
                                }//fin if
                            }//fin if
                        }//fin foreach
                    }//fin if
                }//fin if
            }//fin foreach


            return 0;

        }


        /// <summary>
        /// Table 7 is grouped in blocks of 8 slots per device position; this checks field 1 of the
        /// first slot of blocks 0 to 3 and returns the first position whose bits 16–23 are all set,
        /// the marker MT_Clear_ScenDIN_1_Device writes, or -1 if none has it.
        /// </summary>
        public static int MT_FindGroupScenDIN(IDevice l_MyDlgDevice)
        {
            int PosGroupScen = -1;

            for (int i = 0; i < 4; i++)
            {
                // For i = 2 the first slot is 17, so the UniqueNumber read is 0x71101.
                int MT_Variable = 0x70000 + (((i * 8) + 1) * 256) + 1;
                int LaVariable = MT_Get_Param(l_MyDlgDevice, MT_Variable);

                // Only bits 16–23 are compared, so lower bits of the stored value do not affect
                // the test.
                LaVariable = LaVariable & 0xFF0000;
                if (LaVariable == 0xFF0000)
                {
                    PosGroupScen = i;
                    break;
                }
            }
            return PosGroupScen;
        }


        /// <summary>
        /// Writes 0xFF0000 into fields 1 to 10 of the eight slots PosDeviceInMT*8+1 to
        /// PosDeviceInMT*8+8, 80 writes in all, after which MT_FindGroupScenDIN sees that position
        /// carrying the marker.
        /// </summary>
        public static void MT_Clear_ScenDIN_1_Device(IDevice l_MyDlgDevice, int PosDeviceInMT)
        {
            int MT_Variable;

            int LaVariable = 0xFF0000;

            for (int scendin = 1; scendin < 9; scendin++)
            {
                for (int ModeScen = 1; ModeScen < 11; ModeScen++)
                {
                    // For position 1, scene 1, mode 1 the UniqueNumber is 0x70000 + 9*256 + 1 =
                    // 0x70901; adding gives the same result as ORing here because the mode stays
                    // below 256.
                    MT_Variable = 0x70000 + ((PosDeviceInMT * 8) + scendin) * 256 + ModeScen;
                    bool isOk = MT_Put_Param(l_MyDlgDevice, LaVariable, MT_Variable);
                }
            }
        }



    }
}
