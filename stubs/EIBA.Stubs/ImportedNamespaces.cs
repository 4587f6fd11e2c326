// Stand-in for the host engineering tool's interop assemblies: not the real host.
// The plug-in only imports these namespaces; each needs one public type to exist.

namespace EIBA.Interop.EtecFwk
{
    /// <summary>Placeholder so the namespace exists.</summary>
    public static class EtecFwkNamespace { }
}

namespace EIBA.Hawk.Utils
{
    /// <summary>Placeholder so the namespace exists.</summary>
    public static class UtilsNamespace { }
}

namespace EIBA.Hawk.Utils.Xml
{
    /// <summary>Placeholder so the namespace exists.</summary>
    public static class UtilsXmlNamespace { }
}

namespace EIBA.Hawk.Types
{
    /// <summary>Placeholder so the namespace exists.</summary>
    public static class TypesNamespace { }
}
