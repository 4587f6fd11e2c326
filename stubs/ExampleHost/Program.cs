// Example host: a stand-in for the host engineering tool, not the real host. It opens a
// device-parameter plug-in on a simulated device read from a device file (see
// EIBA.Stubs/DeviceFile/DeviceFileReader.cs for the format).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using EIBA.Interop.EtecDOM;

namespace ExampleHost
{
    internal static class Program
    {
        private const string Usage =
            "Usage:\n" +
            "  ExampleHost.exe <plugin.dll> <device file> [--lang 1036]\n" +
            "  ExampleHost.exe transfer <plugin.dll> <master file> <target file>... [--lang 1036]";

        [STAThread]
        private static int Main(string[] args)
        {
            // As the host does, an error in one of the plug-in's event handlers is reported and
            // its dialog goes on.
            // A ThreadAbortException (Mode_Save aborts its progress thread) is passed over: Mono
            // raises ThreadException for it, .NET Framework's WinForms, the real host's, never does.
            Application.ThreadException += (s, e) => { if (!(e.Exception is System.Threading.ThreadAbortException)) Console.Error.WriteLine("Plug-in error: " + e.Exception.Message); };
            try
            {
                var rest = new List<string>(args);
                int? lang = TakeLanguageOption(rest);
                if (rest.Count >= 4 && rest[0] == "transfer")
                    return Transfer(rest[1], rest[2], rest.GetRange(3, rest.Count - 3), lang);
                if (rest.Count == 2 && rest[0] != "transfer")
                    return Open(rest[0], rest[1], lang);
                Console.Error.WriteLine(Usage);
                return 2;
            }
            catch (HostError ex)
            {
                Console.Error.WriteLine("Error: " + ex.Message);
                return 1;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("Error: " + ex);
                return 1;
            }
        }

        /// <summary>Opens the plug-in's dialog on one device, then prints the changes and saves the device.</summary>
        private static int Open(string pluginPath, string devicePath, int? lang)
        {
            SimulatedDevice device = ReadDevice(devicePath);
            Ets3Helper.CurrentRunningEts3Language = lang ?? device.Language;
            IDeviceParameterDialog dialog = CreateAdapter(pluginPath);

            var before = new List<string>();
            foreach (SimulatedParameter p in device.Parameters) before.Add(Text(p.Value));

            Application.EnableVisualStyles();
            object theDevice = device;
            var owner = new _RemotableHandle();
            try
            {
                dialog.SetObjects(1, ref theDevice);
                dialog.ShowModal(ref owner);
            }
            catch (Exception ex)
            {
                throw new HostError("the plug-in failed; the device file is left unchanged.\n" + ex);
            }

            int changed = 0;
            for (int i = 0; i < device.Parameters.Count; i++)
            {
                SimulatedParameter p = device.Parameters[i];
                string now = Text(p.Value);
                if (i >= before.Count || now != before[i])
                {
                    Console.WriteLine("0x" + p.UniqueNumber.ToString("X6") + ": " + (i < before.Count ? before[i] : "(new)") + " -> " + now);
                    changed++;
                }
            }
            Console.WriteLine(changed + " parameter(s) changed.");
            DeviceFileWriter.Write(device, devicePath);
            Console.WriteLine("Saved " + devicePath);
            return 0;
        }

        /// <summary>Copies the master's parameters to the targets through the plug-in, prints and saves the targets.</summary>
        private static int Transfer(string pluginPath, string masterPath, List<string> targetPaths, int? lang)
        {
            SimulatedDevice master = ReadDevice(masterPath);
            var targets = new DeviceCollection();
            var devices = new List<SimulatedDevice>();
            foreach (string path in targetPaths)
            {
                SimulatedDevice d = ReadDevice(path);
                devices.Add(d);
                targets.Add(d);
            }
            Ets3Helper.CurrentRunningEts3Language = lang ?? master.Language;
            IDeviceParameterDialog dialog = CreateAdapter(pluginPath);

            var before = new List<List<string>>();
            foreach (SimulatedDevice d in devices)
            {
                var values = new List<string>();
                foreach (SimulatedParameter p in d.Parameters) values.Add(Text(p.Value));
                before.Add(values);
            }

            Exception failure = null;
            try
            {
                dialog.TransferParameters(master, targets, null);
            }
            catch (Exception ex)
            {
                failure = ex;
            }

            for (int t = 0; t < devices.Count; t++)
            {
                Console.WriteLine(targetPaths[t] + " (" + devices[t].Name + ", " + devices[t].IndividualAddressText + "):");
                for (int i = 0; i < devices[t].Parameters.Count; i++)
                {
                    SimulatedParameter p = devices[t].Parameters[i];
                    string now = Text(p.Value);
                    Console.WriteLine("  0x" + p.UniqueNumber.ToString("X6") + ": " + now + (now != before[t][i] ? "  (was " + before[t][i] + ")" : ""));
                }
                DeviceFileWriter.Write(devices[t], targetPaths[t]);
                Console.WriteLine("Saved " + targetPaths[t]);
            }
            // Values written before a failure stay written, as in the host; they are saved above.
            if (failure != null)
                throw new HostError("TransferParameters failed: " + failure.Message);
            return 0;
        }

        /// <summary>Loads the plug-in by path and creates PlugIn.UiPlugInAdapter; the plug-in's
        /// reference to EIBA.Stubs is bound to the host's copy, so both see the same types.</summary>
        private static IDeviceParameterDialog CreateAdapter(string pluginPath)
        {
            string full = Path.GetFullPath(pluginPath);
            if (!File.Exists(full)) throw new HostError("plug-in not found: " + full);
            string pluginDir = Path.GetDirectoryName(full);
            Assembly stubs = typeof(IDevice).Assembly;
            AppDomain.CurrentDomain.AssemblyResolve += (sender, e) =>
            {
                string name = new AssemblyName(e.Name).Name;
                if (name == stubs.GetName().Name) return stubs;
                string candidate = Path.Combine(pluginDir, name + ".dll");
                return File.Exists(candidate) ? Assembly.LoadFrom(candidate) : null;
            };

            Assembly assembly;
            try
            {
                assembly = Assembly.LoadFrom(full);
            }
            catch (BadImageFormatException)
            {
                throw new HostError("cannot load the plug-in " + full + ": not a .NET assembly");
            }
            catch (Exception ex)
            {
                throw new HostError("cannot load the plug-in " + full + ": " + ex.Message);
            }
            Type type = assembly.GetType("PlugIn.UiPlugInAdapter");
            if (type == null) throw new HostError("no public class PlugIn.UiPlugInAdapter in " + full);

            object adapter;
            try
            {
                adapter = Activator.CreateInstance(type);
            }
            catch (TargetInvocationException ex)
            {
                throw new HostError("PlugIn.UiPlugInAdapter() failed: " + ex.InnerException);
            }
            var dialog = adapter as IDeviceParameterDialog;
            if (dialog == null)
                throw new HostError("PlugIn.UiPlugInAdapter does not implement IDeviceParameterDialog of " + stubs.Location);
            return dialog;
        }

        private static SimulatedDevice ReadDevice(string path)
        {
            if (!File.Exists(path)) throw new HostError("device file not found: " + Path.GetFullPath(path));
            try
            {
                return DeviceFileReader.Read(path);
            }
            catch (FormatException ex)
            {
                throw new HostError(ex.Message);
            }
        }

        /// <summary>Removes "--lang N" from the arguments and returns N.</summary>
        private static int? TakeLanguageOption(List<string> args)
        {
            int i = args.IndexOf("--lang");
            if (i < 0) return null;
            int lang;
            if (i + 1 >= args.Count || !int.TryParse(args[i + 1], NumberStyles.None, CultureInfo.InvariantCulture, out lang))
                throw new HostError("--lang needs a language code, e.g. --lang 1036\n" + Usage);
            args.RemoveRange(i, 2);
            return lang;
        }

        private static string Text(object value)
        {
            return value == null ? "null" : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        private sealed class HostError : Exception
        {
            public HostError(string message) : base(message) { }
        }
    }
}
