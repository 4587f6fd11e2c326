// Stand-in for the host engineering tool's interop types (EIBA.*): not the real host.
namespace EIBA.Interop.EtecDOM
{
    /// <summary>A communication object as placed on one device.</summary>
    public interface IDeviceCommunicationObject
    {
        ICommunicationObject CommunicationObject { get; }
        string Name { get; set; }
        /// <summary>Size code: bits - 1 up to 8 bits (0 = 1 bit, 7 = 1 byte), 8 = 2 bytes.</summary>
        int CommunicationObjectLength { get; }
        bool UpdateEnabled { get; set; }
        bool TransmissionEnabled { get; set; }
        bool WriteEnabled { get; set; }
        bool ReadEnabled { get; set; }
        bool CommunicationEnabled { get; set; }
        EtecTransmissionPriority TransmissionPriority { get; set; }
        IEibDataType EibDataType { get; set; }
        IEibDataSubtype EibDataSubtype { get; set; }
    }

    /// <summary>The communication object's definition.</summary>
    public interface ICommunicationObject
    {
        int Number { get; }
    }

    /// <summary>Transmission priority, the low two bits of an object descriptor.</summary>
    public enum EtecTransmissionPriority
    {
        System = 0,
        Normal = 1,
        Urgent = 2,
        Low = 3
    }
}
