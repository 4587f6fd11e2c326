using System;
using System.Drawing;

namespace PlugIn
{
    /// <summary>
    /// One product of the configuration: what the catalogue (XML), the device's parameters (MT)
    /// and the upload say of it. A class, so the tables and the helpers of PlugInSubs share and
    /// change the same entry. Tab_KO holds one entry per channel (10); the callers allocate each
    /// channel's Tab_Param (30).
    /// </summary>
    public class BuildingProduits
    {
        public struct ParamBuildings
        {
            public int NumParam;
            public string Description;
            public string Aide;
            public string Family;               // "OBL" (obligatoire) ou "DEP" (dependant)
            public int Groupe;                  // 255 : element a effacer
            public int GrpAddrRef;
            public int M_Flag;                  // Management_Flag du catalogue : 1 modifiable
            public int Type;                    // 0 plage de valeurs, 1 liste
            public int ValeurChoisie;
            public string ValeurDescription;
            public int ValeurMin;
            public int ValeurMax;
            public int indexXML;
            public int indexPosAff;
            public int FromVersion;
            public int ToVersion;
        };

        public struct KOBuildings
        {
            public int CodeKO;
            public int channel;
            public string description;
            public int indexMT;                 // -1 : pas encore sauvegarde dans l'interface
            public int indexXML;
            public int nb_ParamObl;
            public int nb_ParamDep;
            public ParamBuildings[] Tab_Param;
        };

        public uint ID_produit;
        public string marque;
        public string reference;
        public string description;
        public string type_media;
        public int device_model;
        public int nb_KO;
        public int Ver_Soft;
        public int Consomation;
        public Image image;
        public int indexXML;
        public int indexMT;
        public ushort Status_XML;
        public byte Status_ETS;
        public bool Status_New;
        public bool Status_NewID;
        public bool Status_Modifie;
        public bool Status_Efface;
        public KOBuildings[] Tab_KO = new KOBuildings[Form4.G_Const_NbChannelInTab];
    }
}
