// Stand-in for the host tool's project storage: not the real host. Reads a simulated device.
//
// Device file format (plain text, one item per line; the writer produces the same format):
//   # comment                     a line whose first non-blank character is '#'; blank lines are ignored
//   name <text>                   device name (rest of the line)
//   address <text>                individual address text, e.g. 1.1.5
//   language <lcid>               host language: 1033 English (default), 1036 French
//   fail-on-connect yes|no        yes: Connect and every device access fail with HRESULT 0xC0042B06
//   param <number> normal|page <value>
//                                 one device parameter, in device order. number: 0x hex (0x010101) or decimal.
//                                 value: an integer (decimal, or 0x hex) is kept as int, "null" as null,
//                                 anything else as text (the rest of the line)
//   extdata <name> [hex]          ext data entry (name without spaces); no hex = empty byte array
//   comobject <number> <length> <flags> <priority> <type> <name>
//                                 flags: letters of CRWTU (communication, read, write, transmission,
//                                 update) or '-'; priority 0..3; type: '-' or "main.sub" (e.g. 1.1);
//                                 name: the rest of the line
//   memory <space> <start> <hex>  bytes at start in a space: 0 (or ADDRESS_SPACE_EEPROM, ADR_BUILD),
//                                 1 (or ISPR_OBJECT_SERVICES), 2 (synchro status); hex pairs, spaces allowed
//   property <object> <pid> <e0> <e1> ...
//                                 property table elements, each token one element in hex (0002, 1A);
//                                 more lines for the same object and pid append elements
// Example:
//   name Demo controller
//   address 1.1.5
//   language 1033
//   fail-on-connect no
//   param 0x010101 normal 12
//   param 0x200000 page 0
//   extdata AName 41 42
//   comobject 0 0 CWT 3 1.1 Switch
//   memory 0 0x4000 00 12 01 02
//   property 0x33 0x17 0001 00 00 12 34
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using EIBA.Interop.EtecHawk;

namespace EIBA.Interop.EtecDOM
{
    /// <summary>Reads a device file (format above) into a SimulatedDevice.</summary>
    public static class DeviceFileReader
    {
        public static SimulatedDevice Read(string path)
        {
            return Parse(File.ReadAllText(path), path);
        }

        /// <summary>Parses the text of a device file; errors are FormatExceptions naming source:line.</summary>
        public static SimulatedDevice Parse(string text, string sourceName = "device file")
        {
            var device = new SimulatedDevice();
            var dataTypes = (SimulatedDomRoot)device.DomRoot;
            string[] lines = text.Replace("\r\n", "\n").Split('\n');
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i].Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                try
                {
                    ParseLine(device, dataTypes, line);
                }
                catch (Exception ex)
                {
                    throw new FormatException(sourceName + ":" + (i + 1) + ": " + ex.Message + " in \"" + line + "\"", ex);
                }
            }
            return device;
        }

        private static void ParseLine(SimulatedDevice device, SimulatedDomRoot dataTypes, string line)
        {
            string rest;
            string keyword = Head(line, 1, out rest)[0];
            switch (keyword)
            {
                case "name": device.Name = rest; break;
                case "address": device.IndividualAddressText = rest; break;
                case "language": device.Language = (int)ParseNumber(rest); break;
                case "fail-on-connect": device.FailOnConnect = ParseYesNo(rest); break;
                case "param":
                {
                    string[] t = Head(rest, 2, out rest);
                    if (t[1] != "normal" && t[1] != "page") throw new FormatException("expected normal or page");
                    device.AddParameter((int)ParseNumber(t[0]), t[1] == "page", ParseValue(rest));
                    break;
                }
                case "extdata":
                {
                    string[] t = Head(rest, 1, out rest);
                    device.WriteExtData(t[0], ParseHexBytes(rest));
                    break;
                }
                case "comobject":
                {
                    string[] t = Head(rest, 5, out rest);
                    SimulatedComObject co = device.AddComObject((int)ParseNumber(t[0]), (int)ParseNumber(t[1]), rest);
                    string flags = t[2] == "-" ? "" : t[2];
                    foreach (char c in flags)
                        if ("CRWTU".IndexOf(c) < 0) throw new FormatException("unknown flag '" + c + "'");
                    co.CommunicationEnabled = flags.Contains("C");
                    co.ReadEnabled = flags.Contains("R");
                    co.WriteEnabled = flags.Contains("W");
                    co.TransmissionEnabled = flags.Contains("T");
                    co.UpdateEnabled = flags.Contains("U");
                    co.TransmissionPriority = (EtecTransmissionPriority)ParseNumber(t[3]);
                    if (t[4] != "-")
                    {
                        string[] ids = t[4].Split('.');
                        if (ids.Length != 2) throw new FormatException("type must be '-' or main.sub");
                        co.EibDataType = dataTypes.FindType((int)ParseNumber(ids[0]));
                        co.EibDataSubtype = dataTypes.FindSubtype((int)ParseNumber(ids[0]), (int)ParseNumber(ids[1]));
                        if (co.EibDataType == null || co.EibDataSubtype == null) throw new FormatException("unknown datapoint type " + t[4]);
                    }
                    break;
                }
                case "memory":
                {
                    string[] t = Head(rest, 2, out rest);
                    device.SetMemory(ParseSpace(t[0]), (uint)ParseNumber(t[1]), ParseHexBytes(rest));
                    break;
                }
                case "property":
                {
                    string[] t = Head(rest, 2, out rest);
                    var elements = new List<int>();
                    foreach (string e in rest.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
                        elements.Add(int.Parse(StripHexPrefix(e), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture));
                    device.AddPropertyElements(checked((byte)ParseNumber(t[0])), checked((byte)ParseNumber(t[1])), elements.ToArray());
                    break;
                }
                default: throw new FormatException("unknown keyword '" + keyword + "'");
            }
        }

        /// <summary>Splits off the first n whitespace-separated tokens; rest is the remainder, trimmed.</summary>
        private static string[] Head(string line, int n, out string rest)
        {
            var tokens = new string[n];
            rest = line.Trim();
            for (int i = 0; i < n; i++)
            {
                if (rest.Length == 0) throw new FormatException("missing field " + (i + 1));
                int end = rest.IndexOfAny(new[] { ' ', '\t' });
                tokens[i] = end < 0 ? rest : rest.Substring(0, end);
                rest = end < 0 ? "" : rest.Substring(end).Trim();
            }
            return tokens;
        }

        /// <summary>0x-prefixed hex, or decimal (may be negative).</summary>
        private static long ParseNumber(string s)
        {
            s = s.Trim();
            if (s.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                return long.Parse(s.Substring(2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture);
            return long.Parse(s, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture);
        }

        private static object ParseValue(string s)
        {
            if (s == "null") return null;
            int i;
            if (int.TryParse(s, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out i)) return i;
            if (s.StartsWith("0x", StringComparison.OrdinalIgnoreCase)
                && int.TryParse(s.Substring(2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out i)) return i;
            return s;
        }

        private static bool ParseYesNo(string s)
        {
            if (s == "yes") return true;
            if (s == "no") return false;
            throw new FormatException("expected yes or no");
        }

        private static ADDRESS_SPACE ParseSpace(string s)
        {
            switch (s)
            {
                case "ADDRESS_SPACE_EEPROM":
                case "ADR_BUILD": return ADDRESS_SPACE.ADDRESS_SPACE_EEPROM;
                case "ISPR_OBJECT_SERVICES": return ADDRESS_SPACE.ISPR_OBJECT_SERVICES;
                default: return (ADDRESS_SPACE)ParseNumber(s);
            }
        }

        private static byte[] ParseHexBytes(string s)
        {
            string hex = s.Replace(" ", "").Replace("\t", "");
            if (hex.Length % 2 != 0) throw new FormatException("odd number of hex digits");
            var bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = byte.Parse(hex.Substring(2 * i, 2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture);
            return bytes;
        }

        private static string StripHexPrefix(string s)
        {
            return s.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? s.Substring(2) : s;
        }
    }
}
