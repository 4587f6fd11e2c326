// Stand-in for the host engineering tool's interop types (EIBA.*): not the real host.
using System.Collections;

namespace EIBA.Interop.EtecDOM
{
    /// <summary>One device of the host's project.</summary>
    public interface IDevice
    {
        string Name { get; }
        string IndividualAddressText { get; }
        /// <summary>Parameters in a stable order, indexed from 1.</summary>
        IDeviceParameters DeviceParameters { get; }
        /// <summary>Enumerates IDeviceCommunicationObject.</summary>
        IEnumerable DeviceCommunicationObjects { get; }
        IDomRoot DomRoot { get; }
    }

    /// <summary>Named blobs the host keeps with a device.</summary>
    public interface IDeviceExtData
    {
        /// <summary>null when absent, else a byte[].</summary>
        object ReadExtData(string name);
        void WriteExtData(string name, byte[] data);
    }

    /// <summary>A device's parameters: enumerates IDeviceParameter; the indexer counts from 1.</summary>
    public interface IDeviceParameters : IEnumerable
    {
        IDeviceParameter this[int index] { get; }
    }

    /// <summary>One parameter of one device.</summary>
    public interface IDeviceParameter
    {
        IParameter Parameter { get; }
        object Value { get; set; }
    }

    /// <summary>The parameter's definition.</summary>
    public interface IParameter
    {
        int UniqueNumber { get; }
        bool IsPageParameter { get; }
    }
}
