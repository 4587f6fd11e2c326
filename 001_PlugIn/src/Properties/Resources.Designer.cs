#pragma warning disable 1591

namespace PlugIn.Properties {
    /// <summary>
    ///   Classe de ressource fortement typée pour la recherche des chaînes localisées, etc.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder.
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Retourne l'instance System.Resources.ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PlugIn.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static byte[] AideIUPlugIn {
            get {
                object obj = ResourceManager.GetObject("AideIUPlugIn", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static System.Drawing.Bitmap Close {
            get {
                object obj = ResourceManager.GetObject("Close", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Devices_SCS.
        /// </summary>
        public static string Devices_SCS {
            get {
                return ResourceManager.GetString("Devices_SCS", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap FlecheBack {
            get {
                object obj = ResourceManager.GetObject("FlecheBack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FlecheBleue {
            get {
                object obj = ResourceManager.GetObject("FlecheBleue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FlecheCyan {
            get {
                object obj = ResourceManager.GetObject("FlecheCyan", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FlecheGrise {
            get {
                object obj = ResourceManager.GetObject("FlecheGrise", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FlecheJaune {
            get {
                object obj = ResourceManager.GetObject("FlecheJaune", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FlecheMagenta {
            get {
                object obj = ResourceManager.GetObject("FlecheMagenta", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FlecheOrange {
            get {
                object obj = ResourceManager.GetObject("FlecheOrange", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FlecheRouge {
            get {
                object obj = ResourceManager.GetObject("FlecheRouge", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FlecheVerte {
            get {
                object obj = ResourceManager.GetObject("FlecheVerte", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FlecheVide {
            get {
                object obj = ResourceManager.GetObject("FlecheVide", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Icon LogoCalberix {
            get {
                object obj = ResourceManager.GetObject("LogoCalberix", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static System.Drawing.Bitmap P_002600 {
            get {
                object obj = ResourceManager.GetObject("P_002600", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap P_002601 {
            get {
                object obj = ResourceManager.GetObject("P_002601", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap P_002602 {
            get {
                object obj = ResourceManager.GetObject("P_002602", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap P_002612 {
            get {
                object obj = ResourceManager.GetObject("P_002612", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap P_002621 {
            get {
                object obj = ResourceManager.GetObject("P_002621", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap P_002622 {
            get {
                object obj = ResourceManager.GetObject("P_002622", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap P_002633 {
            get {
                object obj = ResourceManager.GetObject("P_002633", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap P_002634 {
            get {
                object obj = ResourceManager.GetObject("P_002634", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap P_048820 {
            get {
                object obj = ResourceManager.GetObject("P_048820", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap P_048821 {
            get {
                object obj = ResourceManager.GetObject("P_048821", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap P_048822 {
            get {
                object obj = ResourceManager.GetObject("P_048822", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap P_048823 {
            get {
                object obj = ResourceManager.GetObject("P_048823", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap P_048824 {
            get {
                object obj = ResourceManager.GetObject("P_048824", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap P_048828 {
            get {
                object obj = ResourceManager.GetObject("P_048828", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap P_048830 {
            get {
                object obj = ResourceManager.GetObject("P_048830", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap P_048861 {
            get {
                object obj = ResourceManager.GetObject("P_048861", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap P_048862 {
            get {
                object obj = ResourceManager.GetObject("P_048862", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap P_048864 {
            get {
                object obj = ResourceManager.GetObject("P_048864", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap P_048866 {
            get {
                object obj = ResourceManager.GetObject("P_048866", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap P_078471 {
            get {
                object obj = ResourceManager.GetObject("P_078471", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap P_078472 {
            get {
                object obj = ResourceManager.GetObject("P_078472", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap P_078473 {
            get {
                object obj = ResourceManager.GetObject("P_078473", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap P_078475 {
            get {
                object obj = ResourceManager.GetObject("P_078475", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap P_078478 {
            get {
                object obj = ResourceManager.GetObject("P_078478", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap P_079171 {
            get {
                object obj = ResourceManager.GetObject("P_079171", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap P_079172 {
            get {
                object obj = ResourceManager.GetObject("P_079172", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap P_079173 {
            get {
                object obj = ResourceManager.GetObject("P_079173", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap P_079175 {
            get {
                object obj = ResourceManager.GetObject("P_079175", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap P_088231 {
            get {
                object obj = ResourceManager.GetObject("P_088231", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap P_088232 {
            get {
                object obj = ResourceManager.GetObject("P_088232", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap P_Defaut {
            get {
                object obj = ResourceManager.GetObject("P_Defaut", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap SablierR {
            get {
                object obj = ResourceManager.GetObject("SablierR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap SablierV {
            get {
                object obj = ResourceManager.GetObject("SablierV", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}

#pragma warning restore 1591
