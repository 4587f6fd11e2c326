/*
 * Drives the IR-remote editor and the NRC/DIN scene editor on the sample device and checks the
 * results in Form4's static tables. In the first two tests Mode_Save writes to the device and a
 * new Form4 reopens it. Between the save and the reopen, the tests clear or change the tables, so
 * the values checked after the reopen must be the ones read back. Prompts are answered through
 * Harness.Answering, and the NRC editor through the Editing timer.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PlugIn;
using Xunit;

/// <summary>The scenario editors: IR remotes (EditionScenarioForm2) and NRC/DIN scenes (EditionScenarioNRC).</summary>
public class ScenarioTests
{
    /// <summary>
    /// Invokes a handler by name with a null sender and EventArgs.Empty.
    /// </summary>
    static void Click(object form, string handler) { Harness.Call(form, handler, null, EventArgs.Empty); }

    /// <summary>
    /// True when the static IR table holds an entry with exactly this ID, key number and scene
    /// number.
    /// </summary>
    static bool HasRemote(uint id, int key, int scene)
    {
        return Form4.Table_Scene_IR.Any(e => e.ID == id && e.num_touche == key && e.num_scene == scene);
    }

    /// <summary>While running, sets one profile in the EditionScenarioNRC that opens and presses OK.</summary>
    static void Editing(Action run, int output, int profile, int scene, int level)
    {
        var timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            // Polls for the first visible NRC editor and does nothing until one has opened.
            var editor = Application.OpenForms.OfType<EditionScenarioNRC>().FirstOrDefault(f => f.Visible);
            if (editor == null) return;
            // Stopped before the controls are set, so the editor is filled and confirmed only
            // once.
            timer.Stop();
            // The output, scene and level are picked by index; the profile indexes the editor's
            // arrays of combo boxes.
            Harness.Get<ComboBox>(editor, "comboOutput").SelectedIndex = output;
            Harness.Get<ComboBox[]>(editor, "cbScene")[profile].SelectedIndex = scene;
            Harness.Get<ComboBox[]>(editor, "cbNiveau")[profile].SelectedIndex = level;
            Harness.Get<Button>(editor, "but_OK").PerformClick();
        };
        timer.Start();
        try { run(); }
        finally { timer.Dispose(); }
    }

    [Fact]
    public void IR_remotes_added_renamed_and_edited_are_saved_and_loaded_again()
    {
        var device = Harness.Sample();
        device.Name = "IR scenario test";
        using (var form = Harness.Open(device))
        {
            using (var editor = new EditionScenarioForm2(device, 0))
            {
                // Shown so the editor's tree views and handlers work as on screen.
                editor.Show();
                var remotes = Harness.Get<TreeView>(editor, "treeView_IR");
                var refs = Harness.Get<TreeView>(editor, "treeViewRef");
                int before = remotes.Nodes.Count;

                // Add: reference 079172 (IR remote out); cancelling the ID adds nothing.
                Harness.Call(editor, "Mode_Add_Telecommande");
                refs.SelectedNode = refs.Nodes[1].Nodes[0];
                // Cancel at the ID prompt must leave the remote count unchanged.
                Harness.Answering(() => Click(editor, "but_Add_Produit_Click"), "Cancel");
                Assert.Equal(before, remotes.Nodes.Count);
                Harness.Call(editor, "Mode_Add_Telecommande");
                refs.SelectedNode = refs.Nodes[1].Nodes[0];
                // "=ABCDE" types the ID into the prompt's text box and OK confirms; the check
                // below finds it stored as 0xABCDE, key 1, scene 1.
                Harness.Answering(() => Click(editor, "but_Add_Produit_Click"), "=ABCDE", "OK");
                Assert.True(HasRemote(0xABCDE, 1, 1));

                // Change the ID; cancelling changes nothing.
                remotes.SelectedNode = remotes.Nodes.Cast<TreeNode>().Single(n => n.Text.EndsWith("ABCDE"));
                Harness.Answering(() => Harness.Call(editor, "Mode_ChmtID_Telecommande"), "Cancel");
                Assert.True(HasRemote(0xABCDE, 1, 1));
                Harness.Answering(() => Harness.Call(editor, "Mode_ChmtID_Telecommande"), "=54321", "OK");
                // After the change the old ID no longer has its key 1, scene 1 entry.
                Assert.False(HasRemote(0xABCDE, 1, 1));

                // Edit: Scen_05 on channel 2.
                var remote = remotes.Nodes.Cast<TreeNode>().Single(n => n.Text.EndsWith("54321"));
                // Nodes[1] is the remote's second channel, and scene node 4 is the fifth, Scen_05;
                // the check after reloading finds key 2, scene 5.
                remotes.SelectedNode = remote.Nodes[1];
                var scenes = Harness.Get<TreeView>(editor, "treeView_Scen_Mem");
                scenes.SelectedNode = scenes.Nodes[4];
                Click(editor, "but_ValidScen_Click");
            }
            // The editor is disposed by now, and the flag it set remains in Form4's static field.
            Assert.True(Form4.G_FlagSauvegarde_Scen_IR);
            Harness.Call(form, "Mode_Save");
        }
        // Emptying the table means the checks after reopening can only pass on entries read back
        // from the device.
        Array.Clear(Form4.Table_Scene_IR, 0, Form4.Table_Scene_IR.Length);
        using (var form = Harness.Open(device))
        {
            Assert.True(HasRemote(0x54321, 1, 1));
            Assert.True(HasRemote(0x54321, 2, 5));
        }
    }

    [Fact]
    public void NRC_DIN_scenes_edited_mark_the_change_are_saved_loaded_again_and_shown_in_the_IR_editor()
    {
        var device = Harness.Sample();
        device.Name = "NRC/DIN scenario test";
        int entry;
        using (var form = Harness.Open(device))
        {
            // The button of the DIN product (the interface's table when product 0 is the interface).
            var tree = Harness.Get<TreeView>(form, "treeViewConfig");
            // The product whose Status_XML has both low bits set; its table index is also its tree
            // node's key.
            int din = Array.FindIndex(Form4.Tab_Produits, p => (p.Status_XML & 3) == 3);
            tree.SelectedNode = tree.Nodes[din.ToString()];
            Editing(() => Click(form, "button1_Click"), 1, 9, 7, 4);   // output 2, profile 10: Scen_07 at 40%

            // Scene index 7 is stored as NumScen 8, and level index 4 as ValScen 4, in output 2's
            // profile 10.
            entry = Array.FindIndex(Form4.My_Table_Scen_NRC_DIN, t => t.Tab_Output_Scen[1].Table_Sc.NumScen[9] == 8);
            Assert.True(entry >= 0);
            Assert.True(Form4.G_FlagSauvegarde_Scen_NRC_DIN);
            // The "* " prefix in the title marks the unsaved change.
            Assert.StartsWith("* ", form.Text);
            Harness.Call(form, "Mode_Save");
        }
        // Zeroing the entry means the value seen after reopening comes from the device.
        Form4.My_Table_Scen_NRC_DIN[entry].Tab_Output_Scen[1].Table_Sc.NumScen[9] = 0;
        using (var form = Harness.Open(device))
        {
            Assert.Equal(8, Form4.My_Table_Scen_NRC_DIN[entry].Tab_Output_Scen[1].Table_Sc.NumScen[9]);
            Assert.Equal(4, Form4.My_Table_Scen_NRC_DIN[entry].Tab_Output_Scen[1].Table_Sc.ValScen[9]);
            using (var editor = new EditionScenarioForm2(device, 0))
            {
                // In the IR editor built on the reloaded tables, scene node 6 must list the
                // NRC/DIN entry at Channel_2 = 40%.
                var scene7 = Harness.Get<TreeView>(editor, "treeView_Scen_Mem").Nodes[6];
                Assert.Contains(scene7.Nodes.Cast<TreeNode>(), n => n.Text.Contains("Channel_2 = 40%"));
            }
        }
    }

    [Fact]
    public void A_new_local_remote_s_first_channel_takes_a_scene_or_is_reset()
    {
        var device = Harness.Sample();
        using (var form = Harness.Open(device))
        using (var editor = new EditionScenarioForm2(device, 0))
        {
            editor.Show();
            var remotes = Harness.Get<TreeView>(editor, "treeView_IR");
            var refs = Harness.Get<TreeView>(editor, "treeViewRef");
            var scenes = Harness.Get<TreeView>(editor, "treeView_Scen_Mem");
            // Finds the remote whose node text ends with the ID and returns its first channel
            // node.
            Func<string, TreeNode> channel1 = id => remotes.Nodes.Cast<TreeNode>().Single(n => n.Text.EndsWith(id)).Nodes[0];

            // A new local remote (reference of model 9000) is stored at scene 0, shown as Scen_01.
            foreach (string id in new[] { "12345", "6789A" })
            {
                Harness.Call(editor, "Mode_Add_Telecommande");
                refs.SelectedNode = refs.Nodes[0].Nodes[0];
                Harness.Answering(() => Click(editor, "but_Add_Produit_Click"), "=" + id, "OK");
            }
            // A new local remote is stored at scene G_Const_Int_Offset, and its tree node reads
            // Scen_01.
            Assert.True(HasRemote(0x12345, 1, EditionScenarioForm2.G_Const_Int_Offset));
            Assert.EndsWith("Scen_01", channel1("12345").Text);

            // Scen_05 on channel 1.
            remotes.SelectedNode = channel1("12345");
            scenes.SelectedNode = scenes.Nodes[4];
            Click(editor, "but_ValidScen_Click");
            // Picking the fifth scene stores 5 + G_Const_Int_Offset.
            Assert.True(HasRemote(0x12345, 1, 5 + EditionScenarioForm2.G_Const_Int_Offset));

            // Reset: the remote's only entry goes.
            remotes.SelectedNode = channel1("6789A");
            Click(editor, "but_ResetScen_Click");
            // After the reset the table holds no entry at all for that ID.
            Assert.DoesNotContain(Form4.Table_Scene_IR, e => e.ID == 0x6789A);
        }
    }
}
