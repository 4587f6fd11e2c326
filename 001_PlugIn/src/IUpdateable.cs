/*
 * Declares an interface whose implementers receive a device and form, then updates carrying any
 * object.
 */
using EIBA.Interop.EtecDOM;

namespace PlugIn
{
    public interface IUpdateable
    {
        void Initialize(IDevice theDevice, Form4 _MForm);
        void UpdateFor(object forThis);
    }
}
