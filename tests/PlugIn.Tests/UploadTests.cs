using System.Linq;
using System.Windows.Forms;
using PlugIn;
using Xunit;

/// <summary>Upload configuration through 001's Upload, as Edit > Upload the configuration runs it,
/// on the sample device, whose memory differs from its parameters.</summary>
public class UploadTests
{
    [Fact]
    public void Upload_reports_an_unknown_model_and_taking_the_read_configuration_applies_the_differences()
    {
        var device = Harness.Sample();
        // One product record more, of a model the catalogue does not know (511, ID DEAD).
        var records = device.GetPropertyElements(0x33, 0x17);
        records[0]++;
        foreach (int b in new[] { 0x00, 0x00, 0xDE, 0xAD, 1, 0x00, 0x00, 0x00, 0x10, 0, 0xFF, 0x01, 0x00, 0 }) records.Add(b);
        using (var form = Harness.Open(device))
        {
            var dialogs = Harness.Answering(() => form.Mode_Upload(false),
                "Yes", "OK", "Take the whole read configuration", "YES", "Save and exit");

            Assert.Contains("0000DEAD : Unknown device", dialogs[1]);
            Assert.Equal(0x0012A0F9u, Form4.Tab_Produits[0].ID_produit);
            var shutter = Form4.Tab_Produits.First(p => p.ID_produit == 0x0056C3D7);
            Assert.Equal(45, shutter.Tab_KO[1].Tab_Param.First(p => p.NumParam == 1).ValeurChoisie);
            Assert.DoesNotContain(Form4.Tab_Produits, p => p.ID_produit == 0xDEAD);
            var tree = Harness.Get<TreeView>(form, "treeViewConfig");
            Assert.Contains(tree.Nodes.Cast<TreeNode>(), n => n.Text == "Switch actuator 2ch_ID_009AE5BB");
            Assert.Equal("TREE", form.G_Str_Etape);
        }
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
}
