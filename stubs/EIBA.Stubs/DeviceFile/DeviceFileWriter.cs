// Stand-in for the host tool's project storage: not the real host. Writes a simulated device
// in the format described in DeviceFileReader.cs, so the reader reads it back.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using EIBA.Interop.EtecHawk;

namespace EIBA.Interop.EtecDOM
{
    /// <summary>Writes a SimulatedDevice as a device file.</summary>
    public static class DeviceFileWriter
    {
        public static void Write(SimulatedDevice device, string path)
        {
            File.WriteAllText(path, Format(device));
        }

        public static string Format(SimulatedDevice device)
        {
            var sb = new StringBuilder();
            sb.AppendLine("# Simulated device file (stand-in, not a real device); format: see DeviceFileReader.cs");
            sb.AppendLine("name " + OneLine(device.Name));
            sb.AppendLine("address " + OneLine(device.IndividualAddressText));
            sb.AppendLine("language " + device.Language.ToString(CultureInfo.InvariantCulture));
            sb.AppendLine("fail-on-connect " + (device.FailOnConnect ? "yes" : "no"));

            foreach (SimulatedParameter p in device.Parameters)
                sb.AppendLine("param " + Hex(p.UniqueNumber, 6) + (p.IsPageParameter ? " page " : " normal ") + FormatValue(p.Value));

            foreach (string name in device.ExtDataNames)
            {
                if (name.Length == 0 || name.IndexOfAny(new[] { ' ', '\t', '\r', '\n' }) >= 0)
                    throw new ArgumentException("ext data name must be one word: \"" + name + "\"");
                byte[] data = (byte[])device.ReadExtData(name);
                sb.AppendLine(("extdata " + name + " " + HexBytes(data)).TrimEnd());
            }

            foreach (SimulatedComObject co in device.ComObjects)
                sb.AppendLine(("comobject " + co.Number + " " + co.CommunicationObjectLength + " " + Flags(co) + " "
                    + (int)co.TransmissionPriority + " " + DataType(co) + " " + OneLine(co.Name)).TrimEnd());

            foreach (ADDRESS_SPACE space in device.MemorySpaces)
                WriteMemory(sb, (int)space, device.StoredBytes(space));

            foreach (int key in device.PropertyKeys)
            {
                IList<int> elements = device.GetPropertyElements((byte)(key >> 8), (byte)key);
                for (int i = 0; i < elements.Count || i == 0; i += 16)
                {
                    var line = new StringBuilder("property " + Hex(key >> 8, 2) + " " + Hex(key & 0xFF, 2));
                    for (int j = i; j < i + 16 && j < elements.Count; j++)
                        line.Append(' ').Append(elements[j].ToString(elements[j] > 0xFF ? "X4" : "X2", CultureInfo.InvariantCulture));
                    sb.AppendLine(line.ToString());
                }
            }
            return sb.ToString();
        }

        /// <summary>Runs of consecutive addresses, 16 bytes a line.</summary>
        private static void WriteMemory(StringBuilder sb, int space, IEnumerable<KeyValuePair<uint, byte>> bytes)
        {
            var run = new List<byte>();
            uint runStart = 0;
            foreach (KeyValuePair<uint, byte> kv in bytes)
            {
                if (run.Count > 0 && (kv.Key != runStart + (uint)run.Count || run.Count == 16))
                {
                    sb.AppendLine("memory " + space + " " + Hex(runStart, 4) + " " + HexBytes(run.ToArray()));
                    run.Clear();
                }
                if (run.Count == 0) runStart = kv.Key;
                run.Add(kv.Value);
            }
            if (run.Count > 0)
                sb.AppendLine("memory " + space + " " + Hex(runStart, 4) + " " + HexBytes(run.ToArray()));
        }

        private static string FormatValue(object value)
        {
            if (value == null) return "null";
            if (value is int || value is short || value is byte || value is sbyte || value is ushort
                || value is uint || value is long || value is ulong)
                return Convert.ToString(value, CultureInfo.InvariantCulture);
            return OneLine(Convert.ToString(value, CultureInfo.InvariantCulture));
        }

        private static string Flags(SimulatedComObject co)
        {
            string f = (co.CommunicationEnabled ? "C" : "") + (co.ReadEnabled ? "R" : "") + (co.WriteEnabled ? "W" : "")
                + (co.TransmissionEnabled ? "T" : "") + (co.UpdateEnabled ? "U" : "");
            return f.Length == 0 ? "-" : f;
        }

        private static string DataType(SimulatedComObject co)
        {
            if (co.EibDataType == null || co.EibDataSubtype == null) return "-";
            return co.EibDataType.ID + "." + co.EibDataSubtype.ID;
        }

        private static string Hex(long value, int digits)
        {
            return "0x" + value.ToString("X" + digits, CultureInfo.InvariantCulture);
        }

        private static string HexBytes(byte[] data)
        {
            var parts = new string[data.Length];
            for (int i = 0; i < data.Length; i++) parts[i] = data[i].ToString("X2", CultureInfo.InvariantCulture);
            return string.Join(" ", parts);
        }

        /// <summary>Line breaks would end the item: they become spaces.</summary>
        private static string OneLine(string s)
        {
            return (s ?? "").Replace("\r", " ").Replace("\n", " ");
        }
    }
}
