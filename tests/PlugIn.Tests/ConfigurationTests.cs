/*
 * These tests drive Form4 the way its menus do: each opens the form on a sample device through
 * Harness, calls its non-public handlers by name and supplies the expected dialog answers in
 * order. They then check the static product table Form4.Tab_Produits and the form's tree and list
 * views. Because that table is static, each check reads whatever the latest Harness.Open loaded.
 * The persistence tests save with Mode_Save, open a second form on the same device object and read
 * the saved configuration back from it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using EIBA.Interop.EtecDOM;
using PlugIn;
using Xunit;

/// <summary>Form4's configuration jobs, driven through its own handlers as the menus call them.</summary>
public class ConfigurationTests
{
    /// <summary>
    /// The form shows this ID padded to eight hex digits, "001A2B3C", both in labID and at the end
    /// of its tree node's text.
    /// </summary>
    const uint NewId = 0x1A2B3C;

    static TreeView Tree(Form4 form) { return Harness.Get<TreeView>(form, "treeViewConfig"); }
    static ListView Params(Form4 form) { return Harness.Get<ListView>(form, "listViewParam"); }
    static void Click(Form4 form, string handler) { Harness.Call(form, handler, null, EventArgs.Empty); }
    /// <summary>
    /// Counts the products held in the static table; tests compare it before and after an add to
    /// tell whether a row was created.
    /// </summary>
    static int Count() { return PlugInSubs.GetNbrProduisNonEfftInTab(Form4.Tab_Produits); }
    static int IndexOf(uint id)
    {
        // Skips entries whose Status_Efface is set and returns -1 when no entry matches, so a
        // deleted product reads as absent (< 0) even if its row is still in the table.
        return Array.FindIndex(Form4.Tab_Produits, p => p.ID_produit == id && !p.Status_Efface);
    }

    /// <summary>Edit > Add Device: reference <paramref name="reference"/> of the first catalogue group, then the ID.</summary>
    static void Add(Form4 form, int reference, params string[] idAnswers)
    {
        Harness.Call(form, "Mode_Add");
        var refs = Harness.Get<TreeView>(form, "treeViewRef");
        // Picks a child of the first catalogue group by position: in these tests position 0 gives
        // reference "048820" and position 1 gives "048821".
        refs.SelectedNode = refs.Nodes[0].Nodes[reference];
        Harness.Answering(() => Click(form, "but_Add_Produit_Click"), idAnswers);
    }

    static void Select(Form4 form, uint id, int channel = -1)
    {
        // Tree nodes are keyed by the product's index in Tab_Produits written as a string, so the
        // product must already be in the table; a channel of -1 selects the product node itself
        // rather than one of its channels.
        var node = Tree(form).Nodes[IndexOf(id).ToString()];
        Tree(form).SelectedNode = channel < 0 ? node : node.Nodes[channel];
    }

    [Fact]
    public void Browsing_shows_the_device_panel_for_a_product_and_the_parameters_for_a_channel()
    {
        using (var form = Harness.Open(Harness.Sample()))
        {
            Add(form, 0, "=1A2B3C", "OK");
            Select(form, NewId);
            Assert.True(Harness.Get<Panel>(form, "panelDevice").Visible);
            Assert.Equal("001A2B3C", Harness.Get<Label>(form, "labID").Text);
            Select(form, NewId, 0);
            Assert.True(Harness.Get<Panel>(form, "panelKO").Visible);
            // The first channel node (Nodes[0]) is checked against Tab_KO[1], and the list is
            // expected to hold exactly that channel's nb_ParamObl entries.
            Assert.Equal(Form4.Tab_Produits[IndexOf(NewId)].Tab_KO[1].nb_ParamObl, Params(form).Items.Count);
        }
    }

    [Fact]
    public void Adding_a_product_puts_it_in_the_table_and_the_tree_and_cancelling_either_step_changes_nothing()
    {
        using (var form = Harness.Open(Harness.Sample()))
        {
            int before = Count();
            // An ID answer that is not hex, then the later prompts answered "OK" and "Cancel",
            // must leave the product count unchanged.
            Add(form, 0, "=not hex", "OK", "Cancel");
            Assert.Equal(before, Count());
            Harness.Call(form, "Mode_Add");
            // Escaping out of Add mode must bring the form back to the "TREE" step without adding
            // anything.
            Click(form, "but_ESC_Add_Produit_Click");
            Assert.Equal("TREE", form.G_Str_Etape);
            Assert.Equal(before, Count());

            Add(form, 0, "=1A2B3C", "OK");
            Assert.Equal(before + 1, Count());
            var added = Form4.Tab_Produits[IndexOf(NewId)];
            Assert.Equal("048820", added.reference);
            Assert.True(added.Status_New);
            Assert.Contains(Tree(form).Nodes.Cast<TreeNode>(), n => n.Text.EndsWith("_ID_001A2B3C"));
        }
    }

    [Fact]
    public void Deleting_a_product_asks_first_and_only_Yes_deletes()
    {
        using (var form = Harness.Open(Harness.Sample()))
        {
            Add(form, 0, "=1A2B3C", "OK");
            Select(form, NewId);
            // Only "Yes" removes the product from the lookup and from the tree; after "No" it is
            // still found.
            Harness.Answering(() => Harness.Call(form, "Mode_Delete"), "No");
            Assert.True(IndexOf(NewId) >= 0);
            Harness.Answering(() => Harness.Call(form, "Mode_Delete"), "Yes");
            Assert.True(IndexOf(NewId) < 0);
            Assert.DoesNotContain(Tree(form).Nodes.Cast<TreeNode>(), n => n.Text.EndsWith("_ID_001A2B3C"));
        }
    }

    [Fact]
    public void Modifying_the_ID_and_the_reference_changes_the_product()
    {
        using (var form = Harness.Open(Harness.Sample()))
        {
            Add(form, 1, "=1A2B3C", "OK");
            Select(form, NewId);
            // After the ID change the product is found under 0xBEEF01 with Status_NewID set, and
            // it is reselected through its table index before the reference is changed.
            Harness.Answering(() => Harness.Call(form, "Mode_ModifID"), "=BEEF01", "OK");
            Assert.True(IndexOf(0xBEEF01) >= 0);
            Assert.True(Form4.Tab_Produits[IndexOf(0xBEEF01)].Status_NewID);

            Tree(form).SelectedNode = Tree(form).Nodes[IndexOf(0xBEEF01).ToString()];
            Assert.Equal("048821", Form4.Tab_Produits[IndexOf(0xBEEF01)].reference);
            // The answer "#0" picks the first reference offered, taking the product from "048821"
            // back to "048820".
            Harness.Answering(() => Harness.Call(form, "Mode_ModifRef"), "#0", "OK");
            Assert.Equal("048820", Form4.Tab_Produits[IndexOf(0xBEEF01)].reference);
        }
    }

    [Fact]
    public void Editing_channel_parameters_validates_cancels_shows_dependents_and_restores_defaults()
    {
        using (var form = Harness.Open(Harness.Sample()))
        {
            Add(form, 0, "=1A2B3C", "OK");
            Select(form, NewId, 0);
            int obligatory = Params(form).Items.Count;
            var values = Harness.Get<ListBox>(form, "listBoxValue");

            // List parameter: "Timed" brings its dependent parameter, Cancel keeps the value.
            Params(form).Items[0].Selected = true;
            // Value index 2 adds one dependent parameter to the list. Choosing index 0 and
            // escaping keeps that extra row; choosing index 0 and validating removes it, returning
            // to the obligatory count.
            values.SelectedIndex = 2;
            Click(form, "but_ValidModifParam_Click");
            Assert.Equal(obligatory + 1, Params(form).Items.Count);
            Params(form).Items[0].Selected = true;
            values.SelectedIndex = 0;
            Click(form, "but_EscModifParam_Click");
            Assert.Equal(obligatory + 1, Params(form).Items.Count);
            Params(form).Items[0].Selected = true;
            values.SelectedIndex = 0;
            Click(form, "but_ValidModifParam_Click");
            Assert.Equal(obligatory, Params(form).Items.Count);

            // Range parameter 0..60: "-" stops at the minimum, "+" steps up, OK keeps it.
            Params(form).Items[1].Selected = true;
            // At 0, "-" leaves the value unchanged, and the two "+" clicks then give 2. The later
            // "+" followed by escape must leave the list showing "Value = 2".
            Click(form, "but_Decrement_Click");
            Click(form, "but_Increment_Click");
            Click(form, "but_Increment_Click");
            Click(form, "but_ValidModifSlide_Click");
            Assert.Equal("Value = 2", Params(form).Items[1].SubItems[1].Text);
            Params(form).Items[1].Selected = true;
            Click(form, "but_Increment_Click");
            Click(form, "but_EscModifSlide_Click");
            Assert.Equal("Value = 2", Params(form).Items[1].SubItems[1].Text);

            // The default-parameters button, answered "Oui", resets the range parameter from 2
            // back to 0.
            Harness.Answering(() => Click(form, "but_ParamParDef_Click"), "Oui");
            Assert.Equal("Value = 0", Params(form).Items[1].SubItems[1].Text);

            // Mode: the second KO mode of the catalogue replaces the channel's parameters.
            Harness.Answering(() => Click(form, "but_modifMDM_Click"), "#1", "OK");
            Assert.Equal("Staircase", Form4.Tab_Produits[IndexOf(NewId)].Tab_KO[1].description);
        }
    }

    [Fact]
    public void Saving_writes_the_configuration_into_the_device_and_reopening_loads_it()
    {
        var device = Harness.Sample();
        using (var form = Harness.Open(device))
        {
            Add(form, 0, "=1A2B3C", "OK");
            // Saving clears Status_New on the added product; the second Open below then loads it
            // from the device rather than from the first form's state.
            Harness.Call(form, "Mode_Save");
            Assert.False(Form4.Tab_Produits[IndexOf(NewId)].Status_New);
        }
        using (var form = Harness.Open(device))
        {
            Assert.Equal("048820", Form4.Tab_Produits[IndexOf(NewId)].reference);
            // The communication objects are named after the product, so a new ID renames them.
            Select(form, NewId);
            Harness.Answering(() => Harness.Call(form, "Mode_ModifID"), "=BEEF01", "OK");
            Harness.Call(form, "Mode_Save");
        }
        // After the second save, the communication objects carry the new ID as "ID:" plus eight
        // hex digits, here "ID:00BEEF01 Ch1_".
        Assert.Contains(device.ComObjects, c => c.Name.StartsWith("ID:00BEEF01 Ch1_"));
        using (var form = Harness.Open(device))
            Assert.True(IndexOf(0xBEEF01) >= 0);
    }

    [Fact]
    public void Saving_an_edited_product_keeps_the_records_of_its_other_channels_and_its_version()
    {
        var device = Harness.Sample();
        // The sample's shutter actuator 0056C3D7: product slot 3, channels in KO slots 5 and 6.
        object slotOfChannel2 = device.FindParameter(0x020602).Value, version = device.FindParameter(0x010305).Value;
        using (var form = Harness.Open(device))
        {
            Select(form, 0x56C3D7, 0);
            Params(form).Items[0].Selected = true;
            // One "+" step on the first parameter of the first channel, validated and then saved.
            Click(form, "but_Increment_Click");
            Click(form, "but_ValidModifSlide_Click");
            Harness.Call(form, "Mode_Save");
        }
        Assert.Equal(31, device.FindParameter(0x020524).Value);
        Assert.Equal(slotOfChannel2, device.FindParameter(0x020602).Value);
        Assert.Equal(version, device.FindParameter(0x010305).Value);
    }

    [Fact]
    public void No_product_can_be_added_past_the_product_limit()
    {
        using (var form = Harness.Open(Harness.Sample()))
        {
            // Fills the table directly through PlugInSubs with IDs 1, 2, 3… in hex until the count
            // reaches G_Const_NbProdUsed, so that Mode_Add starts with the table full.
            for (uint id = 1; Count() < Form4.G_Const_NbProdUsed; id++)
                PlugInSubs.AddProductInTab(Form4.Tab_Produits, "Calberix", "048820", id.ToString("X"), 0);
            // At the limit, Add shows a single dialog, answered "OK", and the form stays on the
            // "TREE" step.
            var dialogs = Harness.Answering(() => Harness.Call(form, "Mode_Add"), "OK");
            Assert.Single(dialogs);
            Assert.Equal("TREE", form.G_Str_Etape);
        }
    }

    [Fact]
    public void The_form_handles_each_key_once_so_Esc_asks_once_and_F12_turns_debug_mode_on()
    {
        using (var form = Harness.Open(Harness.Sample()))
        {
            // Two "No" answers are supplied, but exactly one dialog is expected, so a second
            // handling of the same Escape would fail Assert.Single.
            var dialogs = Harness.Answering(() => Harness.Call(form, "OnKeyDown", new KeyEventArgs(Keys.Escape)), "No", "No");
            Assert.Single(dialogs);
            Harness.Call(form, "OnKeyDown", new KeyEventArgs(Keys.F12));
            // F12 sets the static Form4.FlagDebug to 1.
            Assert.Equal(1, Form4.FlagDebug);
        }
    }

    [Fact]
    public void Modifying_the_ID_of_a_product_whose_channel_has_no_key_object_renames_only_its_own_objects()
    {
        var device = Harness.Sample();
        // The shutter actuator 0056C3D7's second channel has no key object yet: KO slot 6 is free.
        device.FindParameter(0x020602).Value = 0;
        device.FindParameter(0x020603).Value = 0;
        using (var form = Harness.Open(device))
        {
            Select(form, 0x56C3D7);
            Harness.Answering(() => Harness.Call(form, "Mode_ModifID"), "=BEEF01", "OK");
            Harness.Call(form, "Mode_Save");
        }
        // After the ID change and save, 3 objects carry the new ID, while the 6 objects of product
        // 0078D4C9 keep their names.
        Assert.Equal(3, device.ComObjects.Count(c => c.Name.StartsWith("ID:00BEEF01 ")));
        Assert.Equal(6, device.ComObjects.Count(c => c.Name.StartsWith("ID:0078D4C9 ")));
    }

    [Fact]
    public void Adding_after_a_catalogue_product_not_offered_and_by_a_longer_reference_adds_the_chosen_product()
    {
        using (var form = Harness.Open(Harness.Sample()))
        {
            // The catalogue lists the radio gateway (not offered) first, and the shutter has a
            // second reference of seven digits, offered by its last six.
            var catalogue = XML.xDoc.GetElementsByTagName("calberix")[0];
            // Moves the catalogue's fifth child to the front, which shifts the former first
            // children one place down, so the shutter ends up at ChildNodes[2].
            catalogue.InsertBefore(catalogue.ChildNodes[4], catalogue.ChildNodes[0]);
            var shutter = catalogue.ChildNodes[2];
            var reference = XML.xDoc.CreateElement("Ref_calberix");
            reference.SetAttribute("name", "1078479");
            // The extra seven-digit reference is placed right after the shutter's first child.
            shutter.InsertAfter(reference, shutter.FirstChild);

            Harness.Call(form, "Mode_Add");
            // Typing the six digits "078479" matches the last six of "1078479", and the added
            // product is expected to keep "078479" as its reference.
            Harness.Get<TextBox>(form, "textBox_InRef").Text = "078479";
            Harness.Answering(() => Click(form, "but_Add_Produit_Click"), "=1A2B3C", "OK");

            var added = Form4.Tab_Produits[IndexOf(NewId)];
            Assert.Equal("Shutter actuator 2ch", added.description);
            Assert.Equal("078479", added.reference);
        }
    }
}
