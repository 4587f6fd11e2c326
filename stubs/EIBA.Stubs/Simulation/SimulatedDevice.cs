// Stand-in for the device and the host's record of it: not a real device, not the real host.
using System;
using System.Collections;
using System.Collections.Generic;
using EIBA.Interop.EtecHawk;

namespace EIBA.Interop.EtecDOM
{
    /// <summary>A device as the host keeps it (name, address, parameters, ext data, communication
    /// objects) plus a simulated device behind it (memory per address space, property tables).
    /// Writing 0x0D at address 1 of ISPR_OBJECT_SERVICES or ADDRESS_SPACE_EEPROM is the synchro
    /// order: afterwards bytes 0..1 of space 2 read 00 01.</summary>
    public class SimulatedDevice : IDevice, IDeviceExtData, IDomBaseObject
    {
        private static readonly SimulatedDomRoot SharedDomRoot = new SimulatedDomRoot();

        private readonly SimulatedParameters _parameters = new SimulatedParameters();
        private readonly List<SimulatedComObject> _comObjects = new List<SimulatedComObject>();
        private readonly SortedDictionary<string, byte[]> _extData = new SortedDictionary<string, byte[]>(StringComparer.Ordinal);
        private readonly SortedDictionary<int, SortedDictionary<uint, byte>> _memory = new SortedDictionary<int, SortedDictionary<uint, byte>>();
        private readonly SortedDictionary<int, List<int>> _properties = new SortedDictionary<int, List<int>>();

        public SimulatedDevice()
        {
            Name = "";
            IndividualAddressText = "";
            Language = 1033;
        }

        public string Name { get; set; }
        public string IndividualAddressText { get; set; }
        /// <summary>Host language (LCID) stored in the device file; the host copies it to Ets3Helper.</summary>
        public int Language { get; set; }
        /// <summary>When set, Connect and every access fail with HRESULT 0xC0042B06.</summary>
        public bool FailOnConnect { get; set; }
        /// <summary>True while a DeviceManagement holds the connection.</summary>
        public bool IsConnected { get { return ConnectedBy != null; } }
        /// <summary>Number of synchro orders received.</summary>
        public int SynchroOrderCount { get; private set; }

        internal DeviceManagement ConnectedBy { get; set; }

        // ---- host side: IDevice, IDeviceExtData ----

        public IDeviceParameters DeviceParameters { get { return _parameters; } }
        public IEnumerable DeviceCommunicationObjects { get { return _comObjects; } }
        public IDomRoot DomRoot { get { return SharedDomRoot; } }

        public object ReadExtData(string name)
        {
            byte[] data;
            return _extData.TryGetValue(name, out data) ? data : null;
        }

        public void WriteExtData(string name, byte[] data)
        {
            _extData[name] = data ?? new byte[0];
        }

        public IEnumerable<string> ExtDataNames { get { return _extData.Keys; } }

        // ---- parameters ----

        public IList<SimulatedParameter> Parameters { get { return _parameters.Items; } }

        public SimulatedParameter AddParameter(int uniqueNumber, bool isPageParameter, object value)
        {
            var p = new SimulatedParameter(uniqueNumber, isPageParameter, value);
            _parameters.Add(p);
            return p;
        }

        /// <summary>The first parameter with this number, or null.</summary>
        public SimulatedParameter FindParameter(int uniqueNumber)
        {
            foreach (SimulatedParameter p in _parameters.Items)
                if (p.UniqueNumber == uniqueNumber) return p;
            return null;
        }

        // ---- communication objects ----

        public IList<SimulatedComObject> ComObjects { get { return _comObjects.AsReadOnly(); } }

        public SimulatedComObject AddComObject(int number, int length, string name)
        {
            var c = new SimulatedComObject(number, length, name);
            _comObjects.Add(c);
            return c;
        }

        // ---- memory ----

        /// <summary>Exactly length bytes from start; bytes never set read 0.</summary>
        public byte[] ReadMemory(ADDRESS_SPACE space, uint start, uint length)
        {
            var result = new byte[length];
            SortedDictionary<uint, byte> mem;
            if (_memory.TryGetValue((int)space, out mem))
            {
                for (uint i = 0; i < length; i++)
                {
                    byte b;
                    if (mem.TryGetValue(start + i, out b)) result[i] = b;
                }
            }
            return result;
        }

        /// <summary>Sets bytes as they are (no mask, no synchro): for loading a device.</summary>
        public void SetMemory(ADDRESS_SPACE space, uint start, byte[] data)
        {
            SortedDictionary<uint, byte> mem = SpaceOf(space);
            for (uint i = 0; i < data.Length; i++) mem[start + i] = data[i];
        }

        /// <summary>What the device does on a memory write: (old &amp; ~mask) | (data &amp; mask)
        /// per byte (a missing mask byte counts as 0xFF), then the synchro check.</summary>
        public void WriteMemory(ADDRESS_SPACE space, uint start, byte[] data, byte[] mask)
        {
            byte[] old = ReadMemory(space, start, (uint)data.Length);
            var merged = new byte[data.Length];
            for (int i = 0; i < data.Length; i++)
            {
                byte m = (mask != null && i < mask.Length) ? mask[i] : (byte)0xFF;
                merged[i] = (byte)((old[i] & ~m) | (data[i] & m));
            }
            SetMemory(space, start, merged);

            bool synchroSpace = space == ADDRESS_SPACE.ISPR_OBJECT_SERVICES || space == ADDRESS_SPACE.ADDRESS_SPACE_EEPROM;
            if (synchroSpace && start <= 1 && start + data.Length > 1 && merged[1 - start] == 0x0D)
            {
                SynchroOrderCount++;
                SetMemory((ADDRESS_SPACE)2, 0, new byte[] { 0x00, 0x01 });
            }
        }

        /// <summary>Spaces holding at least one set byte.</summary>
        public IEnumerable<ADDRESS_SPACE> MemorySpaces
        {
            get { foreach (int s in _memory.Keys) yield return (ADDRESS_SPACE)s; }
        }

        /// <summary>The set bytes of a space, by ascending address.</summary>
        public IEnumerable<KeyValuePair<uint, byte>> StoredBytes(ADDRESS_SPACE space)
        {
            SortedDictionary<uint, byte> mem;
            return _memory.TryGetValue((int)space, out mem) ? mem : new SortedDictionary<uint, byte>();
        }

        private SortedDictionary<uint, byte> SpaceOf(ADDRESS_SPACE space)
        {
            SortedDictionary<uint, byte> mem;
            if (!_memory.TryGetValue((int)space, out mem))
            {
                mem = new SortedDictionary<uint, byte>();
                _memory[(int)space] = mem;
            }
            return mem;
        }

        // ---- properties ----

        /// <summary>Appends elements to the property table (objectIndex, propertyId), creating it.</summary>
        public void AddPropertyElements(byte objectIndex, byte propertyId, params int[] elements)
        {
            int key = objectIndex * 256 + propertyId;
            List<int> table;
            if (!_properties.TryGetValue(key, out table))
            {
                table = new List<int>();
                _properties[key] = table;
            }
            table.AddRange(elements);
        }

        /// <summary>The elements of a property table, or null when absent.</summary>
        public IList<int> GetPropertyElements(byte objectIndex, byte propertyId)
        {
            List<int> table;
            return _properties.TryGetValue(objectIndex * 256 + propertyId, out table) ? table : null;
        }

        /// <summary>Keys of the property tables: objectIndex * 256 + propertyId.</summary>
        public IEnumerable<int> PropertyKeys { get { return _properties.Keys; } }

        /// <summary>count elements from startIndex, each elementSize bytes big-endian (the low
        /// bytes of the element); elements past the table's end read 0.</summary>
        public byte[] ReadProperty(byte objectIndex, byte propertyId, int elementSize, int startIndex, int count)
        {
            var result = new byte[count * elementSize];
            IList<int> table = GetPropertyElements(objectIndex, propertyId);
            for (int i = 0; i < count; i++)
            {
                int idx = startIndex + i;
                int value = (table != null && idx < table.Count) ? table[idx] : 0;
                for (int b = 0; b < elementSize; b++)
                    result[i * elementSize + b] = (byte)(value >> (8 * (elementSize - 1 - b)));
            }
            return result;
        }
    }
}
