// Stand-in for the host engineering tool's interop types (EIBA.*): not the real host.
using System.Collections;

namespace EIBA.Interop.EtecDOM
{
    /// <summary>What the host calls on a device-parameter plug-in.</summary>
    public interface IDeviceParameterDialog
    {
        void SetObjects(uint cObjects, ref object ppUnk);
        void ShowModal(ref _RemotableHandle hWndOwner);
        void TransferParameters(IDomBaseObject master, IDomBaseCollection targetDevices, IDomOperationProgress progress);
        void CanTransferParameters();
    }

    /// <summary>Owner window handle as the host passes it (the plug-in does not read it).</summary>
    public struct _RemotableHandle
    {
    }

    /// <summary>Any object of the host's project tree.</summary>
    public interface IDomBaseObject
    {
    }

    /// <summary>A list of project objects, as handed to TransferParameters.</summary>
    public interface IDomBaseCollection : IEnumerable
    {
        int Count { get; }
    }

    /// <summary>Progress sink of a long operation (the host may pass null).</summary>
    public interface IDomOperationProgress
    {
    }
}
