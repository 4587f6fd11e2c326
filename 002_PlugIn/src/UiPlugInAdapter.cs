/*
 * Implements the device parameter dialog interface exposed to COM. The host must first pass
 * exactly one device to SetObjects, which stores it; ShowModal then uses that device, clears its
 * "AName" extension data when it holds bytes, and opens a fresh Form4 for it. TransferParameters
 * copies the master device's non-page parameter values to each target that is a device, matching
 * parameters by unique number.
 */
using System;
using System.Runtime.InteropServices;
using Hawk = EIBA.Interop.EtecDOM;

namespace PlugIn
{
    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated, so COM clients reach this
    /// object through the implemented interface under the fixed GUID.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("2FA8799B-8D7E-4366-95B8-7D978777C5F8")]
    public class UiPlugInAdapter : Hawk.IDeviceParameterDialog
    {
        /// <summary>
        /// Null until SetObjects succeeds; ShowModal checks it before any other step.
        /// </summary>
        private Hawk.IDevice _theDevice;
        Form4 MainDialog;

        public UiPlugInAdapter()
        {
        }

        public void SetObjects(uint cObjects, ref object theDevice)
        {
            try
            {
                // Any count other than one, such as 0 or 2, is rejected before the object is
                // inspected.
                if (cObjects != 1) throw new System.ArgumentException("cObjects must be exactly 1", "cObjects");
                if (!(theDevice is Hawk.IDevice)) throw new System.ArgumentException("the ppUnk object must implement IDevice ", "ppUnk");
                _theDevice = theDevice as Hawk.IDevice;
            }
            catch (Exception ex)
            {
                // Debug.Fail raises an assertion only in debug builds; the bare throw then
                // rethrows the same exception to the host.
                System.Diagnostics.Debug.Fail(ex.Message);
                throw;
            }
        }

        public void ShowModal(ref Hawk._RemotableHandle hWndOwner)
        {
                // A new dialog for each call, since the finally below disposes it.
                MainDialog = new Form4();
            
                try
                {
                    if (_theDevice == null) throw new InvalidOperationException("SetObjects() has not been called! This must be done by ETS 3 previous to this call");

                    // Read extension data.
                    Hawk.IDeviceExtData theExtData = (Hawk.IDeviceExtData)this._theDevice;
                    // The cast above needs the device to also implement IDeviceExtData, or it
                    // throws InvalidCastException, which the catch below reports and rethrows.
                    object data = theExtData.ReadExtData("AName");
                    if (data != null && data != DBNull.Value && (data as byte[]).Length > 0)
                    {
                        theExtData.WriteExtData("AName", System.Text.Encoding.Unicode.GetBytes("")); // Reset the AName, because it is not used anymore
                    }

                    MainDialog.StartForThisDevice(_theDevice);
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Debug.Fail(ex.Message);
                    throw;
                }
            
                
                finally
                {
                    // Runs on success and on every exception, including when SetObjects was never
                    // called.
                    MainDialog.Dispose();
                    
                }
              
        }

        /// <summary>
        /// A non-page parameter with no match in the target throws, stopping the copy with earlier
        /// values already written.
        /// </summary>
        private void CopyParameters(Hawk.IDevice sourceDevice, Hawk.IDevice targetDevice)
        {
            foreach (Hawk.IDeviceParameter param in sourceDevice.DeviceParameters)
            {
                if (!(param.Parameter.IsPageParameter))
                {
                    Hawk.IDeviceParameter tParam = GetTargetDeviceParameterForThisOne(param, targetDevice);
                    tParam.Value = param.Value;
                }
            }
        }
        /// <summary>
        /// Returns the first target parameter whose UniqueNumber equals the source's, e.g. source 5
        /// matches the first target numbered 5.
        /// </summary>
        private Hawk.IDeviceParameter GetTargetDeviceParameterForThisOne(Hawk.IDeviceParameter sourceParam, Hawk.IDevice inThisDevice)
        {
            foreach (Hawk.IDeviceParameter targetParam in inThisDevice.DeviceParameters)
            {
                if (targetParam.Parameter.UniqueNumber == sourceParam.Parameter.UniqueNumber)
                {
                    return targetParam;
                }
            }
            throw new ApplicationException("no corresponding device parameter found");
        }

        public void TransferParameters(Hawk.IDomBaseObject Master, Hawk.IDomBaseCollection TargetDevices, Hawk.IDomOperationProgress pProgress)
        {
            // A master that is not a device, or an empty target collection, makes this call do
            // nothing.
            if (Master is Hawk.IDevice && TargetDevices.Count > 0)
            {
                foreach (object target in TargetDevices)
                {
                    if (target is Hawk.IDevice) CopyParameters(Master as Hawk.IDevice, target as Hawk.IDevice);
                }
            }
        }

        public void CanTransferParameters()
        {
        }

    }
}
