/*
 * Checks that Form4, opened on the sample device, fills its static product table and tree, and
 * that an unknown product model makes it show a message and close.
 */
using PlugIn;
using Xunit;

public class OpenPlugInTests
{
    [Fact]
    public void Opening_on_the_sample_device_loads_its_products_into_the_tables_and_the_tree()
    {
        var form = Harness.Open(Harness.Sample());
        try
        {
            Assert.False(form.IsDisposed);
            Assert.True(PlugInSubs.Get_NbProd_InTab(Form4.Tab_Produits) > 0);
            var tree = Harness.Get<System.Windows.Forms.TreeView>(form, "treeViewConfig");
            // The tree has one node per filled slot, counted up to the first free one.
            Assert.Equal(PlugInSubs.GetIndexTabLibre(Form4.Tab_Produits), tree.Nodes.Count);
        }
        finally { form.Dispose(); }
    }

    [Fact]
    public void A_product_model_missing_from_the_catalogue_says_Unknown_device_and_closes()
    {
        var device = Harness.Sample();
        device.FindParameter(0x010101).Value = 4000;
        Form4 form = null;
        // The form is assigned inside the lambda so the test can check afterwards that it disposed
        // itself.
        var dialogs = Harness.Answering(() => form = Harness.Open(device), "OK");
        Assert.Contains("Unknown device", dialogs[0]);
        Assert.True(form.IsDisposed);
    }
}
