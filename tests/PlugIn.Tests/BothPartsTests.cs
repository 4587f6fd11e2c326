using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EIBA.Interop.EtecDOM;
using PlugIn;
using Xunit;

/// <summary>Shared by both parts' test projects: each builds it against its own UiPlugInAdapter and
/// Upload. Upload configuration (Edit > Upload the configuration) when the device fails, and the
/// host opening the dialog twice.</summary>
public class BothPartsTests
{
    [Fact]
    public void A_product_record_the_device_fails_to_read_or_a_device_it_cannot_manage_ends_in_the_Connection_error_dialog()
    {
        // The count says one product more than the device holds records for: that record's read
        // fails.
        var device = Harness.Sample();
        device.GetPropertyElements(0x33, 0x17)[0]++;
        using (var form = Harness.Open(device))
        {
            var dialogs = Harness.Answering(() => form.Mode_Upload(false), "Yes", "OK");

            Assert.Contains("Connection error", dialogs[1]);
            Assert.Equal("TREE", form.G_Str_Etape);
        }
        // The host cannot open a device manager for this device: its error is shown, then the
        // upload's.
        using (var form = Harness.Open(new UnmanagedDevice(Harness.Sample())))
        {
            var dialogs = Harness.Answering(() => form.Mode_Upload(false), "Yes", "OK", "OK");

            Assert.Contains("Connection error", dialogs[2]);
            Assert.Equal("TREE", form.G_Str_Etape);
        }
        // Network discovery too: there is no device to poll after the synchro order.
        using (var form = Harness.Open(new UnmanagedDevice(Harness.Sample())))
        {
            var dialogs = Harness.Answering(() => form.Mode_Upload(true), "Yes", "OK", "OK", "OK");

            Assert.Contains("Connection error", dialogs[3]);
            Assert.Equal("TREE", form.G_Str_Etape);
        }
    }

    [Fact]
    public void An_upload_that_fails_on_an_error_still_closes_its_progress_window()
    {
        // 65 product records, one more than the upload's 64 slots.
        var device = Harness.Sample();
        var records = device.GetPropertyElements(0x33, 0x17);
        var switchRecord = records.Skip(1 + 14).Take(14).ToList();
        for (int id = 1; records[0] < 65; records[0]++, id++)
            for (int b = 0; b < 14; b++) records.Add(b == 3 ? id : switchRecord[b]);
        var progress = typeof(Upload).GetField("MyForm_Progress", BindingFlags.NonPublic | BindingFlags.Static);
        progress.SetValue(null, null);
        using (var form = Harness.Open(device))
        {
            Harness.Answering(() => Assert.Throws<IndexOutOfRangeException>(() => form.Mode_Upload(false)), "Yes");

            var watch = System.Diagnostics.Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < 5000 && !(progress.GetValue(null) is Form f && f.IsDisposed))
                System.Threading.Thread.Sleep(50);
            Assert.True(progress.GetValue(null) is Form window && window.IsDisposed);
        }
    }

    [Fact]
    public void The_host_can_open_the_dialog_again_on_the_same_adapter()
    {
        var adapter = new UiPlugInAdapter();
        object device = Harness.Sample();
        adapter.SetObjects(1, ref device);
        var owner = new _RemotableHandle();
        int opened = 0;
        var timer = new Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms)
                if (f is Form4 && f.Visible) { opened++; f.Close(); return; }
        };
        timer.Start();
        try
        {
            adapter.ShowModal(ref owner);
            adapter.ShowModal(ref owner);
        }
        finally { timer.Stop(); timer.Dispose(); }
        Assert.Equal(2, opened);
    }
}

/// <summary>A device the host keeps but cannot reach through a device manager: creating one for
/// it fails (the host stand-in manages only simulated devices).</summary>
class UnmanagedDevice : IDevice, IDeviceExtData
{
    readonly SimulatedDevice device;
    public UnmanagedDevice(SimulatedDevice device) { this.device = device; }
    public string Name { get { return device.Name; } }
    public string IndividualAddressText { get { return device.IndividualAddressText; } }
    public IDeviceParameters DeviceParameters { get { return device.DeviceParameters; } }
    public IEnumerable DeviceCommunicationObjects { get { return device.DeviceCommunicationObjects; } }
    public IDomRoot DomRoot { get { return device.DomRoot; } }
    public object ReadExtData(string name) { return device.ReadExtData(name); }
    public void WriteExtData(string name, byte[] data) { device.WriteExtData(name, data); }
}
