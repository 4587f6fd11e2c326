// Stand-in for the host engineering tool's device access: not the real host. It works over a
// SimulatedDevice (see Simulation/), not over a bus.
using System;
using System.Runtime.InteropServices;
using EIBA.Interop.EtecDOM;

namespace EIBA.Interop.EtecHawk
{
    /// <summary>Connection to one device: memory and property access.
    /// Failures are COMExceptions: HRESULT 0xC0042A1D already connected,
    /// 0xC0042B06 the device dropped the connection (SimulatedDevice.FailOnConnect).</summary>
    public class DeviceManagement : IDisposable
    {
        private const int AlreadyConnected = unchecked((int)0xC0042A1D);
        private const int ConnectionDropped = unchecked((int)0xC0042B06);
        private const int NotSupported = unchecked((int)0x80004002);
        private const int InvalidArgument = unchecked((int)0x80070057);

        private readonly SimulatedDevice _device;

        public DeviceManagement(IntPtr owner, IDevice device, bool isForMonitoring, bool monitorInitialData, uint timeoutInMs)
        {
            _device = device as SimulatedDevice;
            if (_device == null)
                throw new COMException("DeviceManagement: the device is not a simulated device", NotSupported);
        }

        public void Connect()
        {
            lock (_device)
            {
                if (_device.FailOnConnect)
                    throw new COMException("The device dropped the connection", ConnectionDropped);
                if (_device.ConnectedBy != null)
                    throw new COMException("Already connected to the device", AlreadyConnected);
                _device.ConnectedBy = this;
            }
        }

        public void Disconnect()
        {
            lock (_device)
            {
                if (_device.ConnectedBy == this)
                    _device.ConnectedBy = null;
            }
        }

        public void Dispose()
        {
            Disconnect();
        }

        /// <summary>Exactly length bytes; bytes never written read 0.</summary>
        public byte[] ReadMemory(ADDRESS_SPACE space, uint start, uint length)
        {
            lock (_device)
            {
                CheckReachable();
                return _device.ReadMemory(space, start, length);
            }
        }

        /// <summary>Each byte becomes (old &amp; ~mask) | (data &amp; mask).</summary>
        public void WriteMemory(ADDRESS_SPACE space, uint start, byte[] data, byte[] mask, WRITE_OPTIONS options)
        {
            lock (_device)
            {
                CheckReachable();
                _device.WriteMemory(space, start, data, mask);
            }
        }

        /// <summary>count elements from startIndex, each 1 (GENERIC_01) or 2 (GENERIC_02) bytes, big-endian.
        /// As a device does, it fails for elements the property does not hold.</summary>
        public byte[] ReadProperty(byte objectIndex, byte propertyId, EibPropertyDataTypes type, ushort startIndex, ushort count)
        {
            int size = (int)type;
            if (size != 1 && size != 2)
                throw new COMException("Unsupported property data type " + type, InvalidArgument);
            lock (_device)
            {
                CheckReachable();
                var elements = _device.GetPropertyElements(objectIndex, propertyId);
                if (elements == null || startIndex + count > elements.Count)
                    throw new COMException("No such property elements", InvalidArgument);
                return _device.ReadProperty(objectIndex, propertyId, size, startIndex, count);
            }
        }

        private void CheckReachable()
        {
            if (_device.FailOnConnect)
                throw new COMException("The device dropped the connection", ConnectionDropped);
        }
    }
}
