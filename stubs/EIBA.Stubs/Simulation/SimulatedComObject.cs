// Stand-in for the host's record of a device: not the real host.
namespace EIBA.Interop.EtecDOM
{
    /// <summary>One communication object of a device; it is also its own definition.</summary>
    public class SimulatedComObject : IDeviceCommunicationObject, ICommunicationObject
    {
        public SimulatedComObject(int number, int length, string name)
        {
            Number = number;
            CommunicationObjectLength = length;
            Name = name ?? "";
        }

        public int Number { get; private set; }
        public ICommunicationObject CommunicationObject { get { return this; } }
        public string Name { get; set; }
        public int CommunicationObjectLength { get; private set; }
        public bool UpdateEnabled { get; set; }
        public bool TransmissionEnabled { get; set; }
        public bool WriteEnabled { get; set; }
        public bool ReadEnabled { get; set; }
        public bool CommunicationEnabled { get; set; }
        public EtecTransmissionPriority TransmissionPriority { get; set; }
        public IEibDataType EibDataType { get; set; }
        public IEibDataSubtype EibDataSubtype { get; set; }
    }
}
