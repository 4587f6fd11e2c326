/*
 * Drives Form4 through its private handlers by reflection via Harness, while timers answer
 * whatever opens. WithFile fills in and confirms the file dialog, and Harness.Answering presses
 * the given buttons of the other dialogs and returns their texts. Each test opens a form on a
 * freshly read sample device. Form4 keeps its product tables in static fields, so the tests read
 * and change them directly. The file tests work in a throwaway folder made by TempName and delete
 * it in finally.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EIBA.Interop.EtecDOM;
using PlugIn;
using Xunit;

/// <summary>
/// Form4's file commands (export and import of a .klf file), its exit question and its debug keys,
/// driven through its own handlers as the menus and keys call them.
/// </summary>
public class FileAndExitTests
{
    /// <summary>
    /// A file name in a new empty folder, where the form's file dialogs open: Mono's dialog makes
    /// thumbnails of the images in the folder it shows on a thread that fails once it is closed.
    /// </summary>
    static string TempName(Form4 form)
    {
        // The "N" format gives 32 hex digits without hyphens, so each call gets its own folder
        // under the temp path and sees no files left by another test.
        string dir = Path.Combine(Path.GetTempPath(), "plugin-klf-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        // Both dialogs are set because a test may export and then import in the same folder.
        Harness.Get<FileDialog>(form, "saveFileDialog1").InitialDirectory = dir;
        Harness.Get<FileDialog>(form, "openFileDialog1").InitialDirectory = dir;
        // The name has no extension: the export adds ".klf", which is why the tests afterwards
        // read name + ".klf".
        return Path.Combine(dir, "configuration");
    }
    /// <summary>
    /// Calls the KeyDown handler directly with the form as sender, so no key has to reach a focused
    /// control.
    /// </summary>
    static void Key(Form4 form, Keys key) { Harness.Call(form, "Form4_KeyDown", form, new KeyEventArgs(key)); }
    /// <summary>
    /// Returns the second column's text of the history list's last line; Last throws when the
    /// history is empty.
    /// </summary>
    static string Histo(Form4 form) { return Harness.Get<ListView>(form, "listView_Histo").Items.Cast<ListViewItem>().Last().SubItems[1].Text; }

    /// <summary>
    /// Runs while answering the file dialog that opens (Mono's own: its editable combo box is the
    /// file name, then Save or Open; no file name presses Cancel) and the other dialogs with the
    /// given buttons, as Harness.Answering does.
    /// </summary>
    static System.Collections.Generic.List<string> WithFile(Action run, string fileName, params string[] buttons)
    {
        // A Windows Forms timer ticks on the UI thread, so it keeps running while the handler
        // under test waits in the file dialog's modal loop.
        var timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms)
            {
                // Only visible modal dialogs whose type name contains DialogForm are touched;
                // message boxes are left to Harness.Answering's timer.
                if (!f.Visible || !f.Modal || !f.GetType().FullName.Contains("DialogForm")) continue;
                foreach (Control c in f.Controls)
                    if (fileName != null && c is ComboBox && ((ComboBox)c).DropDownStyle != ComboBoxStyle.DropDownList) { c.Text = fileName; break; }
                foreach (Control c in f.Controls)
                    if (c is Button && (fileName == null ? c.Text == "Cancel" : c.Text == "Save" || c.Text == "Open")) { ((Button)c).PerformClick(); return; }
            }
        };
        timer.Start();
        // The file dialog is pressed by this timer and not by Answering, so the returned list
        // holds only the button-answered dialogs: the import's question comes out as dialogs[0].
        try { return Harness.Answering(run, buttons); }
        finally { timer.Stop(); timer.Dispose(); }
    }

    [Fact]
    public void Export_then_import_gives_back_the_same_configuration()
    {
        // Stays null until TempName has made the folder, so finally deletes only a folder that
        // exists.
        string name = null;
        try
        {
            using (var form = Harness.Open(Harness.Sample()))
            {
                name = TempName(form);
                WithFile(() => Harness.Call(form, "ExportIntoFile"), name);
                string exported = File.ReadAllText(name + ".klf");
                // The product count, the IDs and one parameter value are taken now so the import
                // can later be checked against them.
                int products = PlugInSubs.Get_NbProd_InTab(Form4.Tab_Produits);
                var ids = Form4.Tab_Produits.Take(products).Select(p => p.ID_produit).ToArray();
                int value = Form4.Tab_Produits[1].Tab_KO[1].Tab_Param[0].ValeurChoisie;

                // The file lists every product, the interface first, then its channel blocks.
                Assert.StartsWith("65792\t256\r", exported);
                // A second export to the same name replaces the file, and the import reads it, also
                // an ID whose high word is 32768 or more.
                Form4.Tab_Produits[1].ID_produit = ids[1] |= 0x80000000;
                // A cancelled export or history save writes no file.
                WithFile(() => Harness.Call(form, "ExportIntoFile"), null);
                // The history save shares the folder, and the GetFiles check below shows it left
                // nothing there.
                WithFile(() => Harness.Call(form, "sauvegarderLhistoriqueToolStripMenuItem_Click", form, EventArgs.Empty), null);
                Assert.Equal(exported, File.ReadAllText(name + ".klf"));
                Assert.Equal(new[] { name + ".klf" }, Directory.GetFiles(Path.GetDirectoryName(name)));
                // This export holds the ID with the high bit set, so the import must read that
                // back as well.
                WithFile(() => Harness.Call(form, "ExportIntoFile"), name);
                exported = File.ReadAllText(name + ".klf");
                // Both values are changed after the export, so only a working import can bring
                // them back to what the file holds.
                Form4.Tab_Produits[1].ID_produit = ids[1] - 1;
                Form4.Tab_Produits[1].Tab_KO[1].Tab_Param[0].ValeurChoisie = value + 1;

                // Yes answers the New configuration question, which is the first dialog Answering
                // presses.
                var dialogs = WithFile(() => Harness.Call(form, "InportFromFile"), name + ".klf", "Yes");
                Assert.Contains("New configuration ?", dialogs[0]);
                Assert.Equal("New configuration loaded from a file", Histo(form));
                Assert.Equal(ids, Form4.Tab_Produits.Take(products).Select(p => p.ID_produit).ToArray());
                // After the import rebuilds the tree, it must hold one node per product.
                Assert.Equal(products, Harness.Get<TreeView>(form, "treeViewConfig").Nodes.Count);
                Assert.Equal(value, Form4.Tab_Produits[1].Tab_KO[1].Tab_Param[0].ValeurChoisie);

                // Exporting the imported tables to a new name must give the same text, showing the
                // import kept everything the file held.
                WithFile(() => Harness.Call(form, "ExportIntoFile"), name + "b");
                Assert.Equal(exported, File.ReadAllText(name + "b.klf"));
            }
        }
        finally
        {
            // The recursive delete removes the .klf and any other file the test left in the
            // folder.
            if (name != null) Directory.Delete(Path.GetDirectoryName(name), true);
        }
    }

    [Fact]
    public void Import_refuses_a_file_not_ending_in_klf_and_a_file_of_another_interface()
    {
        string name = null;
        try
        {
            using (var form = Harness.Open(Harness.Sample()))
            {
                name = TempName(form);
                WithFile(() => Harness.Call(form, "ExportIntoFile"), name);
                // The exported lines are the base for two bad files: the same text under .txt, and
                // a .klf whose first line names another interface.
                string[] lines = File.ReadAllLines(name + ".klf");
                File.Copy(name + ".klf", name + ".txt");
                // Only the second field of the first line changes, from the exported 256 to 272.
                lines[0] = "65792\t272";
                File.WriteAllLines(name + "x.klf", lines);
                uint id = Form4.Tab_Produits[1].ID_produit;
                // The changed ID shows whether a refused import touched the tables: it must still
                // be id + 1 afterwards.
                Form4.Tab_Produits[1].ID_produit = id + 1;

                // Yes answers the question asked before the file is read, and OK closes the
                // refusal, so dialogs[1] holds the error text.
                var dialogs = WithFile(() => Harness.Call(form, "InportFromFile"), name + ".txt", "Yes", "OK");
                Assert.Contains("Incompatible file format", dialogs[1]);
                dialogs = WithFile(() => Harness.Call(form, "InportFromFile"), name + "x.klf", "Yes", "OK");
                Assert.Contains("Device mismatching", dialogs[1]);
                Assert.Equal(id + 1, Form4.Tab_Produits[1].ID_produit);
                // After a refused import the form must be usable again.
                Assert.True(form.Enabled);
            }
        }
        finally
        {
            if (name != null) Directory.Delete(Path.GetDirectoryName(name), true);
        }
    }

    [Fact]
    public void Exit_asks_to_save_only_when_something_changed_and_each_answer_does_what_it_says()
    {
        // A deleted product is the pending change: saving clears its slot (slot 3, the shutter).
        Func<string, Action<Form4>, string[], SimulatedDevice> exit = (change, close, answers) =>
        {
            // Each answer gets a fresh device and form, because saving changes the device.
            var device = Harness.Sample();
            var form = Harness.Open(device);
            // Anything other than "change" leaves the tables as loaded.
            if (change == "change") Form4.Tab_Produits[2].Status_Efface = true;
            var dialogs = Harness.Answering(() => close(form), answers);
            // Exactly one dialog per given answer: with nothing changed, closing the window asks
            // nothing, while Escape still asks once.
            Assert.Equal(answers.Length, dialogs.Count);
            // IsDisposed is read before the Dispose below, so it tells whether the answer closed
            // the form.
            bool closed = form.IsDisposed;
            form.Dispose();
            // Null means the form stayed open; otherwise the device is returned so the caller can
            // check what was saved.
            return closed ? device : null;
        };
        Action<Form4> escape = f => Key(f, Keys.Escape);
        Action<Form4> window = f => f.Close();

        Assert.Null(exit("change", escape, new[] { "Cancel" }));
        // No closes without saving, so the parameter keeps the sample's 288; Yes saves, and it
        // becomes 0.
        Assert.Equal(288, exit("change", escape, new[] { "No" }).FindParameter(0x010301).Value);
        Assert.Equal(0, exit("change", escape, new[] { "Yes" }).FindParameter(0x010301).Value);
        // With nothing changed, Escape's question still decides: No keeps the form open and Yes
        // closes it.
        Assert.Null(exit("none", escape, new[] { "No" }));
        Assert.NotNull(exit("none", escape, new[] { "Yes" }));
        Assert.Equal(288, exit("change", window, new[] { "No" }).FindParameter(0x010301).Value);
        Assert.Equal(0, exit("change", window, new[] { "Yes" }).FindParameter(0x010301).Value);
        // Closing the window with nothing changed closes at once, with no dialog.
        Assert.NotNull(exit("none", window, new string[0]));
    }

    [Fact]
    public void Debug_keys_open_the_screens_on_the_loaded_tables_and_write_the_csv_and_the_scene_dump()
    {
        // The dump is read from the temp folder after F9; csvBefore lets the F10 output be found
        // as the one new .csv in the current directory.
        string dump = Path.Combine(Path.GetTempPath(), "Test7_tab.txt");
        var csvBefore = Directory.GetFiles(".", "*.csv");
        using (var form = Harness.Open(Harness.Sample()))
        {
            // Before F12, F2 opens nothing, so Answering returns no dialog texts.
            Assert.Empty(Harness.Answering(() => Key(form, Keys.F2), "Exit"));
            Key(form, Keys.F12);
            var screen = Harness.Answering(() => Key(form, Keys.F2), "Exit");
            // Answering joins every control's text with " | ", so these checks look for pieces of
            // the screen's contents.
            Assert.Contains("| 4 |", screen[0]);
            Assert.Contains("Bus interface", screen[0]);
            Assert.Contains("0012A0F1", screen[0]);
            screen = Harness.Answering(() => Key(form, Keys.F3), "Close");
            Assert.Contains("Catalogue version: " + XML.XML_Get_VersionGenerale(), screen[0]);

            Key(form, Keys.F10);
            // Single fails unless exactly one new .csv appeared.
            var csv = Directory.GetFiles(".", "*.csv").Except(csvBefore).Single();
            Assert.StartsWith("NB PRODUIT:4\r\n", File.ReadAllText(csv));
            File.Delete(csv);

            Key(form, Keys.F4);
            Key(form, Keys.F9);
            string text = File.ReadAllText(dump);
            // The dump is deleted before the asserts, so a failed check leaves no file behind.
            File.Delete(dump);
            Assert.Contains("Pos_Prod(3).Sortie(8).indexMT_KO=-1\r", text);
            Assert.Contains("Pos_Prod(3).Sortie(8).Table_sc.NumScen(9)=0\r", text);
            Assert.Contains("Pos_Prod(2).Sortie(8).Table_sc.NumScen(9)=-1\r", text);

            // A second F12 turns the debug keys off again, so F3 then opens nothing.
            Key(form, Keys.F12);
            Assert.Empty(Harness.Answering(() => Key(form, Keys.F3), "Close"));
        }
    }

    [Fact]
    public void Debug_screen_shows_a_channel_without_parameters_and_a_product_without_channels()
    {
        // The interface's channel 1 has no parameter numbers; the switch actuator has no channels.
        var device = Harness.Sample();
        device.FindParameter(0x020106).Value = -1;
        device.FindParameter(0x020107).Value = -1;
        device.FindParameter(0x010204).Value = 0;
        // The form is opened first because FormTabConfig is built on the static tables it loads.
        using (var form = Harness.Open(device))
        using (var screen = new FormTabConfig())
        {
            // The screen starts on the first product, and for it the label and the list now count
            // no parameters.
            Assert.Equal("0", Harness.Get<Label>(screen, "lab_NbParam").Text);
            Assert.Empty(Harness.Get<ComboBox>(screen, "cb_NumParam").Items);
            // Index 1 selects the second product, which now has no channels, so the count and both
            // channel lists are empty.
            Harness.Get<ComboBox>(screen, "cb_NumProd").SelectedIndex = 1;
            Assert.Equal("0", Harness.Get<Label>(screen, "lab_NbKO").Text);
            Assert.Empty(Harness.Get<ComboBox>(screen, "cb_NumKO").Items);
            Assert.Empty(Harness.Get<ListBox>(screen, "listBoxKO").Items);
        }
    }
}
