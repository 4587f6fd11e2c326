// Stand-in for the host engineering tool's interop types (EIBA.*): not the real host.
namespace EIBA.Interop.EtecDOM
{
    /// <summary>Host-wide settings.</summary>
    public static class Ets3Helper
    {
        /// <summary>The host's user-interface language as an LCID (1033 English, 1036 French). The host sets it.</summary>
        public static int CurrentRunningEts3Language { get; set; } = 1033;
    }

    /// <summary>Host translation of texts.</summary>
    public static class eETSTranslations
    {
        /// <summary>Translates a communication-object name; this stand-in returns it unchanged.</summary>
        public static string TranslateCommObjName(string name)
        {
            return name;
        }
    }
}
