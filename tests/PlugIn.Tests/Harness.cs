using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using EIBA.Interop.EtecDOM;
using PlugIn;

// Form4 keeps its tables in static fields: the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Opens Form4 on a device the way ShowModal does, but not modal, so a test can drive it; answers
/// the modal dialogs the plug-in opens by pressing their buttons.
/// Shared by both parts' test projects.
/// </summary>
static class Harness
{
    public static SimulatedDevice Sample()
    {
        return DeviceFileReader.Read(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample-device.txt"));
    }

    public static Form4 Open(IDevice device)
    {
        var form = new Form4();
        typeof(Form4).GetField("_theDevice", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, device);
        form.Show();
        Application.DoEvents();
        return form;
    }

    public static object Call(object target, string method, params object[] args)
    {
        var type = target as Type ?? target.GetType();
        var m = type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
        return m.Invoke(target is Type ? null : target, args);
    }

    public static T Get<T>(object target, string field)
    {
        var type = target as Type ?? target.GetType();
        var f = type.GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
        return (T)f.GetValue(target is Type ? null : target);
    }

    /// <summary>
    /// While running, presses in turn the buttons whose texts are given, in the dialogs that open
    /// over the forms open now; an answer "=text" types text into the dialog's text box, "#n" picks
    /// the n-th line of its list. Returns
    /// the texts of the dialogs it answered.
    /// </summary>
    public static List<string> Answering(Action run, params string[] buttons)
    {
        var seen = new List<string>();
        var before = new HashSet<Form>();
        foreach (Form f in Application.OpenForms) before.Add(f);
        var queue = new Queue<string>(buttons);
        var timer = new Timer { Interval = 50 };
        int ticks = 0;
        timer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms)
            {
                if (before.Contains(f) || !f.Visible || !f.Modal) continue;
                // A dialog left unanswered for 10 s is closed, so a test fails instead of hanging.
                if (++ticks > 200) { seen.Add("unanswered: " + Texts(f)); f.Close(); return; }
                if (queue.Count == 0) continue;
                if (queue.Peek().StartsWith("="))
                {
                    Find<TextBox>(f, null).Text = queue.Dequeue().Substring(1);
                    return;
                }
                if (queue.Peek().StartsWith("#"))
                {
                    Find<ListBox>(f, null).SelectedIndex = int.Parse(queue.Dequeue().Substring(1));
                    return;
                }
                var button = Find<Button>(f, queue.Peek());
                if (button == null) continue;
                ticks = 0;
                seen.Add(Texts(f));
                queue.Dequeue();
                // Clicked after this tick returns: under Mono the timer does not tick again while a
                // tick runs, so a dialog the click opens could not be answered otherwise.
                f.BeginInvoke(new Action(button.PerformClick));
                return;
            }
        };
        timer.Start();
        try { run(); }
        finally { timer.Stop(); timer.Dispose(); }
        return seen;
    }

    static T Find<T>(Control parent, string text) where T : Control
    {
        foreach (Control c in parent.Controls)
        {
            if (c is T && c.Visible && (text == null || c.Text == text)) return (T)c;
            var inner = Find<T>(c, text);
            if (inner != null) return inner;
        }
        return null;
    }

    static string Texts(Control parent)
    {
        string s = parent.Text;
        foreach (Control c in parent.Controls) s += " | " + Texts(c);
        return s;
    }
}
