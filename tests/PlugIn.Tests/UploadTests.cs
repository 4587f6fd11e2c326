using System.Linq;
using System.Windows.Forms;
using PlugIn;
using Xunit;

/// <summary>Upload configuration through 001's Upload, as Edit > Upload the configuration runs it,
/// on the sample device, whose memory differs from its parameters.</summary>
public class UploadTests
{
    [Fact]
    public void Upload_removes_unknown_models_and_taking_the_read_configuration_applies_and_saves_the_differences()
    {
        var device = Harness.Sample();
        // Two product records more in a row, of models the catalogue does not know (511, IDs DEAD
        // and BEEF), and the changed shutter listed after the dimmer, not in the project's order.
        var records = device.GetPropertyElements(0x33, 0x17);
        records[0] += 2;
        foreach (int id in new[] { 0xDEAD, 0xBEEF })
            foreach (int b in new[] { 0x00, 0x00, id >> 8, id & 0xFF, 1, 0x00, 0x00, 0x00, 0x10, 0, 0xFF, 0x01, 0x00, 0 }) records.Add(b);
        var shutterRecord = records.Skip(1 + 2 * 14).Take(14).ToList();
        for (int b = 0; b < 14; b++) { records[1 + 2 * 14 + b] = records[1 + 3 * 14 + b]; records[1 + 3 * 14 + b] = shutterRecord[b]; }
        using (var form = Harness.Open(device))
        {
            var dialogs = Harness.Answering(() => form.Mode_Upload(false),
                "Yes", "OK", "OK", "Take the whole read configuration", "YES", "Save and exit");

            Assert.Contains("0000DEAD : Unknown device", dialogs[1]);
            Assert.Contains("0000BEEF : Unknown device", dialogs[2]);
            Assert.Equal(0x0012A0F9u, Form4.Tab_Produits[0].ID_produit);
            var shutter = Form4.Tab_Produits.First(p => p.ID_produit == 0x0056C3D7);
            Assert.Equal(45, shutter.Tab_KO[1].Tab_Param.First(p => p.NumParam == 1).ValeurChoisie);
            Assert.Equal(1, shutter.Status_ETS);
            Assert.DoesNotContain(Form4.Tab_Produits, p => p.ID_produit == 0xDEAD || p.ID_produit == 0xBEEF);
            var tree = Harness.Get<TreeView>(form, "treeViewConfig");
            Assert.Contains(tree.Nodes.Cast<TreeNode>(), n => n.Text == "Switch actuator 2ch_ID_009AE5BB");
            Assert.Equal("TREE", form.G_Str_Etape);

            Harness.Call(form, "Mode_Save");
        }
        // The shutter (product slot 3) is saved checked (status 1), and its channel 1 (KO slot 5)
        // with parameter 1, travel time 30 in the project, 45 read.
        Assert.Equal(1, device.FindParameter(0x010306).Value);
        Assert.Equal(45, device.FindParameter(0x020524).Value);
    }

    [Fact]
    public void A_device_that_drops_the_connection_ends_in_the_Connection_error_dialog()
    {
        var device = Harness.Sample();
        device.FailOnConnect = true;
        using (var form = Harness.Open(device))
        {
            var dialogs = Harness.Answering(() => form.Mode_Upload(true), "Yes", "OK");

            Assert.Contains("Connection error", dialogs[1]);
            Assert.Equal("TREE", form.G_Str_Etape);
            Assert.True(Harness.Get<TreeView>(form, "treeViewConfig").Enabled);
        }
    }

    [Fact]
    public void A_project_device_missing_from_the_device_is_shown_missing_when_the_device_lists_a_gateway_in_its_place()
    {
        var device = Harness.Sample();
        // The switch actuator's record, second on the device, becomes a radio gateway's (model 0,
        // no channels): the project's switch is not on the device.
        var records = device.GetPropertyElements(0x33, 0x17);
        int[] gateway = { 0x00, 0xAB, 0xCD, 0xEF, 0, 0x00, 0x00, 0x00, 0x00, 0, 0x00, 0x01, 0x00, 0 };
        for (int b = 0; b < 14; b++) records[1 + 14 + b] = gateway[b];
        using (var form = Harness.Open(device))
        {
            Harness.Answering(() => form.Mode_Upload(false), "Yes", "Save and exit");

            // Red: the device is missing.
            var tree = Harness.Get<TreeView>(form, "treeViewConfig");
            Assert.Equal(2, tree.Nodes.Cast<TreeNode>().First(n => n.Text == "Switch actuator 2ch_ID_0034B2E5").ImageIndex);
        }
    }

    [Fact]
    public void An_upload_that_reads_no_product_returns_to_the_tree()
    {
        var device = Harness.Sample();
        device.GetPropertyElements(0x33, 0x17)[0] = 0;
        using (var form = Harness.Open(device))
        {
            Harness.Answering(() => form.Mode_Upload(false), "Yes");

            Assert.Equal("TREE", form.G_Str_Etape);
        }
    }

    [Fact]
    public void Network_discovery_ends_in_the_Connection_error_dialog_when_the_device_does_not_come_back_after_the_reset()
    {
        var device = Harness.Sample();
        // The device drops off the bus after the synchro order, and is back two minutes later.
        var watch = System.Diagnostics.Stopwatch.StartNew();
        var timer = new Timer { Interval = 100 };
        timer.Tick += (s, e) => device.FailOnConnect = device.SynchroOrderCount > 0 && watch.Elapsed.TotalMinutes < 2;
        timer.Start();
        using (var form = Harness.Open(device))
        {
            var dialogs = Harness.Answering(() => form.Mode_Upload(true), "Yes", "OK");
            timer.Stop();

            Assert.Contains("Connection error", dialogs[1]);
            Assert.Equal("TREE", form.G_Str_Etape);
        }
    }
}
