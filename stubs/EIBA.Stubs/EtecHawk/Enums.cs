// Stand-in for the host engineering tool's interop types (EIBA.*): not the real host.
namespace EIBA.Interop.EtecHawk
{
    /// <summary>Memory space of a device. Space 2 (no name) is where the device reports the end of a synchro.</summary>
    public enum ADDRESS_SPACE
    {
        ADDRESS_SPACE_EEPROM = 0,
        ADR_BUILD = ADDRESS_SPACE_EEPROM,
        ISPR_OBJECT_SERVICES = 1
    }

    /// <summary>How memory is written; both names mean the same.</summary>
    public enum WRITE_OPTIONS
    {
        DEFAULT_WRITE_OPTIONS = 0,
        WO_NORMAL = DEFAULT_WRITE_OPTIONS
    }

    /// <summary>Element type of a property read; the value is the element size in bytes.</summary>
    public enum EibPropertyDataTypes
    {
        EPDT_GENERIC_01 = 1,
        Dtdata = EPDT_GENERIC_01,
        EPDT_GENERIC_02 = 2,
        Dtunsigned = EPDT_GENERIC_02
    }
}
