/*
 * Connects a host's device parameter dialog interface to a WinForms form, and copies parameter
 * values from one device to others. The constructor sets the culture of the thread and the
 * application from the host's running language. SetObjects must be called before ShowModal,
 * because it stores the single device in _theDevice. ShowModal then clears the device's "AName"
 * extension data if it is non-empty, hands the device to a fresh Form4, and disposes that form
 * afterwards. TransferParameters copies each non-page parameter value from a master device to
 * every device in the target collection, matching parameters by UniqueNumber.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using EIBA.Interop.EtecDOM;

namespace PlugIn
{
    /// <summary>
    /// The Class UiPlugInAdapter, which implements the dialog box for the device parameters
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [GuidAttribute("2FA8799B-8D7E-4366-95B8-7D978777C5F7")]
    public class UiPlugInAdapter : IDeviceParameterDialog
    {
        /// <summary>
        /// Set only by SetObjects; ShowModal throws InvalidOperationException while it is still
        /// null.
        /// </summary>
        private IDevice _theDevice;

        /// <summary>
        /// Replaced on every ShowModal call and disposed when that call ends, so between calls it
        /// refers to a disposed form.
        /// </summary>
        private Form4 MainDialog;

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="UiPlugInAdapter"/> class.
        /// </summary>
        public UiPlugInAdapter()
        {
            System.Globalization.CultureInfo ci;
            // The language value is compared in string form: "1036" selects fr-FR, and any other
            // value falls back to en-US.
            string cur = System.Convert.ToString(Ets3Helper.CurrentRunningEts3Language);
            if (cur == "1036")
            {
               ci  = new System.Globalization.CultureInfo("fr-FR");
            }
            else
            {
                ci = new System.Globalization.CultureInfo("en-US");
            }
            // Setting both thread cultures here affects resource lookup and formatting for forms
            // later created on this thread.
            System.Threading.Thread.CurrentThread.CurrentUICulture = ci;
            System.Threading.Thread.CurrentThread.CurrentCulture = ci;
            Application.CurrentCulture = ci;
            InputLanguage.CurrentInputLanguage = InputLanguage.FromCulture(ci);
        }
        #endregion

        #region IDeviceParameterDialog Members
        /// <summary>
        /// Sets the objects.
        /// </summary>
        /// <param name="cObjects">The C objects.</param>
        /// <param name="theDevice">The the device.</param>
        public void SetObjects(uint cObjects, ref Object theDevice)
        {
            try
            {
                // Zero or several objects raise ArgumentException, which the catch below reports
                // and rethrows.
                if (cObjects != 1) throw new ArgumentException("cObjects must be exactly 1", "cObjects");

                if (!(theDevice is EIBA.Interop.EtecDOM.IDevice))
                    throw new ArgumentException("the ppUnk object must implement IDevice ", "ppUnk");

                _theDevice = (theDevice as EIBA.Interop.EtecDOM.IDevice);
            }
            catch (Exception ex)
            {
                // Debug.Fail shows an assertion only in debug builds, and the bare throw keeps the
                // original exception and stack for the caller.
                System.Diagnostics.Debug.Fail(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Shows the modal.
        /// </summary>
        /// <param name="hWndOwner">The h WND owner.</param>
        public void ShowModal(ref _RemotableHandle hWndOwner)
        {
            // A new dialog for each call, since the finally below disposes it.
            MainDialog = new Form4();
            try
            {
                if (_theDevice == null) throw new InvalidOperationException("SetObjects() has not been called! This must be done by ETS 3 previous to this call");
                IDeviceExtData theExtData = _theDevice as IDeviceExtData;
                object appName = theExtData.ReadExtData("AName");
                // The value is overwritten only when it is a byte array holding at least one byte;
                // null and DBNull are left untouched.
                if (appName != null && appName != DBNull.Value && (appName as byte[]).Length > 0)
                {
                    // 1) Clear AName
                    theExtData.WriteExtData("AName", System.Text.Encoding.Unicode.GetBytes(""));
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
                // Runs whether StartForThisDevice returns or throws, so the form is always
                // released.
                MainDialog.Dispose();
            }
        }



        /// <summary>
        /// Copies Value for each source parameter that is not a page parameter. If any of them has
        /// no counterpart, the exception stops the loop, and values copied before it stay written.
        /// </summary>
        private void CopyParameters(IDevice sourceDevice, IDevice targetDevice)
        {

            foreach (IDeviceParameter sourceDeviceParameter in sourceDevice.DeviceParameters)
            {
                if (!sourceDeviceParameter.Parameter.IsPageParameter)
                {
                    IDeviceParameter destinationDeviceParameter = GetTargetDeviceParameterForThisOne(sourceDeviceParameter, targetDevice);
                    destinationDeviceParameter.Value = sourceDeviceParameter.Value;
                }
            }
        }

        /// <summary>
        /// Returns the first parameter in inThisDevice whose UniqueNumber equals the source's, or
        /// throws ApplicationException when none matches. Used once per copied parameter, so the
        /// search repeats over every target parameter each time.
        /// </summary>
        private IDeviceParameter GetTargetDeviceParameterForThisOne(IDeviceParameter sourceParam, IDevice inThisDevice)
        {
            foreach (IDeviceParameter targetDeviceParameter in inThisDevice.DeviceParameters)
            {
                if (targetDeviceParameter.Parameter.UniqueNumber == sourceParam.Parameter.UniqueNumber)
                {
                    return targetDeviceParameter;
                }
            }
            throw new ApplicationException("no corresponding device parameter found");
        }

        /// <summary>
        /// Transfers the parameters.
        /// </summary>
        /// <param name="Master">The master.</param>
        /// <param name="TargetDevices">The target devices.</param>
        public void TransferParameters(IDomBaseObject Master, IDomBaseCollection TargetDevices, IDomOperationProgress pProgress)
        {
            // Nothing is copied when Master is not a device or the collection is empty. Entries
            // that are not IDevice are skipped.
            if (Master is EIBA.Interop.EtecDOM.IDevice && TargetDevices.Count > 0)
            {
                foreach (object targetDevice in TargetDevices)
                {
                    if (targetDevice is IDevice)
                        CopyParameters(Master as EIBA.Interop.EtecDOM.IDevice, targetDevice as EIBA.Interop.EtecDOM.IDevice);
                }
            }
        }

        /// <summary>
        /// Check whether the parameters can be transferred from the specified master
        /// to the target device.
        /// </summary>
        public void CanTransferParameters()
        {
        }

        #endregion
    }
}
