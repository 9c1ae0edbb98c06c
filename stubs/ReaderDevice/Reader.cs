// Part of the simulated reader (stubs/ReaderDevice): the reader's ASCII protocol. Keys: ReaderDevice.cs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;

namespace ReaderDevice
{
    /// <summary>
    /// Answers the commands of the 57x family (LID/KID573/575) and of the GR252/LID574/LID674 family
    /// from the reader description file, and sends scanned tags as the reader is configured to.
    /// </summary>
    internal class Reader
    {
        private static readonly string[] GrModels = { "GR252", "LID574", "LID674", "L574V", "L674V" };
        private static readonly Dictionary<char, string> Formats = new Dictionary<char, string>
        {
            { 'L', "format.lcd" }, { 'C', "format.cdc" }, { 'H', "format.hid" }, { 'B', "format.ble" }
        };

        private readonly Action<string> send;
        private readonly object sync = new object();
        private Timer trigger;

        public Reader(Action<string> send)
        {
            this.send = send;
        }

        /// <summary>
        /// One command line from the PC (without its line end). No reader file: no answer.
        /// </summary>
        public void Command(string command)
        {
            lock (this.sync)
            {
                ReaderFile file = ReaderFile.Load();
                if (file == null || command.Trim().Length == 0)
                    return;
                string reply = this.Answer(file, IsGr(file), command);
                if (reply != null)
                    this.send(reply + "\r");
            }
        }

        /// <summary>
        /// A tag scanned: "[TT ]ID" (TT the tag type in hex, 01 when left out). An empty line is the
        /// scan button pressed with no tag in the field.
        /// </summary>
        public void Scan(string typed)
        {
            lock (this.sync)
            {
                ReaderFile file = ReaderFile.Load();
                if (file == null)
                    return;
                if (typed.Trim().Length == 0)
                {
                    this.EndTrigger("QBUTTON");
                    return;
                }
                string[] words = typed.Trim().Split(new[] { ' ' }, 2);
                string type = words.Length == 2 ? words[0].ToUpperInvariant() : "01";
                string frame = Frame(file, type, words[words.Length - 1]);
                if (frame != null)
                    this.send(frame);
                this.EndTrigger("QOK");
            }
        }

        private static bool IsGr(ReaderFile file)
        {
            return GrModels.Any(file.Get("version").Contains);
        }

        private string Answer(ReaderFile file, bool gr, string command)
        {
            if (file.Get("version").Contains("L650665"))
                return Answer6xx(file, command);
            string config = file.Get("config", new string('0', gr ? 20 : 28));
            switch (command[0])
            {
                case 'V':
                    if (command == "V")
                        return "V" + file.Get("version") + "OK";
                    if (gr && command == "VB")
                        return "VB" + file.Get("bootloader") + "OK";
                    if (gr && command == "VC")
                        return "VCS" + file.Get("codesum") + "OK";
                    break;
                case 'G':
                    if (gr && command == "G")
                        return "G" + file.Get("serial") + "OK";
                    break;
                case 'U':
                    if (gr && command == "U")
                        return "U" + file.Get("codelist", "0000") + "OK";
                    break;
                case 'A':
                    if (gr && command == "A")
                        return "A0" + int.Parse(file.Get("memsize", "0")).ToString("X8") + int.Parse(file.Get("memused", "0")).ToString("X8") + "OK";
                    break;
                case 'C':
                    if (command == "C")
                        return "C" + config + "OK";
                    if (gr && command == "CR")
                        return "CR" + file.Get("readlist", "0000") + "OK";
                    if (gr && command == "CT")
                        return "CT" + file.Get("timesett", "00000000") + "OK";
                    break;
                case 'c':
                    if (gr && command.StartsWith("cR"))
                        return Store(file, "readlist", "cR", command.Substring(2), file.Get("readlist", "0000"), 4);
                    if (gr && command.StartsWith("cT"))
                        return Store(file, "timesett", "cT", command.Substring(2), file.Get("timesett", "00000000"), 8, 12);
                    return Store(file, "config", "c", command.Substring(1), config, config.Length);
                case 'F':
                    if (gr && command.Length == 2 && Formats.ContainsKey(command[1]))
                        return command + file.Get(Formats[command[1]]) + "OK";
                    break;
                case 'f':
                    if (gr && command.Length >= 2 && Formats.ContainsKey(command[1]))
                    {
                        file.Set(Formats[command[1]], command.Substring(2));
                        return command + "OK";
                    }
                    break;
                case 'd':
                    DateTime clock;
                    if (DateTime.TryParseExact(command.Substring(1), "ssmmHHddMMyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out clock))
                    {
                        file.Set("clock", clock.ToString("yyyy-MM-dd HH:mm:ss"));
                        return command + "OK";
                    }
                    break;
                case 'E':
                    if (command == "E")
                    {
                        file.SetAll("name", new string[0]);
                        return "EOK";
                    }
                    break;
                case 'S':
                    if (command == "S")
                        return DownloadNames(file, gr);
                    break;
                case 's':
                    return UploadName(file, gr, command);
                case 'Q':
                    return this.StartTrigger(file, command);
            }
            return command[0] + "NO";
        }

        /// <summary>
        /// LID650/665 (stationary; "m" at the end of the version: with tag type): "V", "C3" and "c3<hex>".
        /// </summary>
        private static string Answer6xx(ReaderFile file, string command)
        {
            byte config;
            if (command == "V")
                return "V" + file.Get("version") + "OK";
            if (command == "C3")
                return "C3" + file.Get("config", "00") + "OK";
            if (command.StartsWith("c3") && command.Length <= 4 && byte.TryParse(command.Substring(2), NumberStyles.HexNumber, null, out config))
            {
                file.Set("config", config.ToString("X2"));
                return "c3" + config.ToString("X2") + "OK";
            }
            return command[0] + "NO";
        }

        /// <summary>
        /// A set command: hex digits, where an X keeps the reader's character at that place.
        /// </summary>
        private static string Store(ReaderFile file, string key, string echo, string value, string current, params int[] lengths)
        {
            if (!lengths.Contains(value.Length) || !value.All(ch => Uri.IsHexDigit(ch) || ch == 'X' || ch == 'x'))
                return echo + "NO";
            string stored = new string(value.Select((ch, i) => ch != 'X' && ch != 'x' ? ch : i < current.Length ? current[i] : '0').ToArray());
            file.Set(key, stored);
            return echo + stored + "OK";
        }

        /// <summary>
        /// The ID width of a custom-name record of the GR252/LID574/LID674 family, by tag type (0: not stored).
        /// </summary>
        private static int GrIdLength(byte type)
        {
            if (type == 0x13)
                return 5;
            if (type == 0x17)
                return 15;
            if (type == 0x02)
                return 12;
            if (new byte[] { 0x01, 0x04, 0x15, 0x20, 0x40, 0x80 }.Contains(type))
                return 10;
            bool wide = (type & 0xF0) == 0x00 || (type & 0xF0) == 0x20 || (type & 0xF0) == 0x30;
            return wide && (type & 0x0F) >= 8 && (type & 0x0F) != 0x0A ? 16 : 0;
        }

        /// <summary>
        /// Stored custom names: "name=TT,ID,Name".
        /// </summary>
        private static IEnumerable<string[]> Names(ReaderFile file)
        {
            return file.GetAll("name").Select(entry => entry.Split(new[] { ',' }, 3)).Where(parts => parts.Length == 3);
        }

        private static string DownloadNames(ReaderFile file, bool gr)
        {
            List<string> lines = new List<string>();
            foreach (string[] name in Names(file))
            {
                int width = GrIdLength(Convert.ToByte(name[0], 16));
                if (!gr)
                    lines.Add("S" + name[0] + name[2].Length.ToString("X2") + name[1] + name[2]);
                else if (width > 0)
                    lines.Add("S" + name[0] + name[1].PadRight(width, '*').Substring(0, width) + name[2]);
            }
            lines.Add("SOK");
            return string.Join("\r", lines);
        }

        /// <summary>
        /// 57x: "s1"/"s0" start and end a batch, "s" TT LL ID NAME (LL the name's length) stores a name.
        /// GR252/LID574/LID674: "s" TT ID NAME, the ID as wide as its type's, "s" alone ends the upload.
        /// </summary>
        private static string UploadName(ReaderFile file, bool gr, string command)
        {
            byte type;
            int nameLength = 0;
            if (command.Length <= 2)
                return "sOK";
            if (!byte.TryParse(command.Substring(1, 2), NumberStyles.HexNumber, null, out type))
                return "sNO";
            int idStart = gr ? 3 : 5;
            int idLength = gr ? GrIdLength(type) : -1;
            if (!gr && (command.Length < 5 || !int.TryParse(command.Substring(3, 2), NumberStyles.HexNumber, null, out nameLength)))
                return "sNO";
            if (!gr)
                idLength = command.Length - 5 - nameLength;
            if (idLength <= 0 || command.Length < idStart + idLength)
                return "sNO";
            string tt = type.ToString("X2");
            string id = command.Substring(idStart, idLength);
            List<string> names = file.GetAll("name").Where(entry => !entry.StartsWith(tt + "," + id + ",")).ToList();
            names.Add(tt + "," + id + "," + command.Substring(idStart + idLength));
            file.SetAll("name", names);
            return "sOK";
        }

        /// <summary>
        /// "Q" + 2 hex digits: the field is on for that many tenths of a second. The answer comes when it
        /// goes off: after a tag ("QOK"), at the end of the time ("QOK"), or when the scan button is
        /// pressed ("QBUTTON"). Refused: "QNO" while on, "QBATTERY" with battery=low.
        /// </summary>
        private string StartTrigger(ReaderFile file, string command)
        {
            byte tenths;
            if (command.Length != 3 || !byte.TryParse(command.Substring(1), NumberStyles.HexNumber, null, out tenths) || this.trigger != null)
                return "QNO";
            if (file.Get("battery") == "low")
                return "QBATTERY";
            this.trigger = new Timer(state => this.EndTrigger("QOK"), null, tenths * 100, Timeout.Infinite);
            return null;
        }

        private void EndTrigger(string reply)
        {
            lock (this.sync)
            {
                if (this.trigger == null)
                    return;
                this.trigger.Dispose();
                this.trigger = null;
                this.send(reply + "\r");
            }
        }

        private static byte ConfigByte(string config, int number)
        {
            return Convert.ToByte(config.Substring(2 * (number - 1), 2), 16);
        }

        /// <summary>
        /// What the reader sends to the PC for a tag, or null when its codes do not go to the COM port.
        /// </summary>
        private static string Frame(ReaderFile file, string type, string id)
        {
            string version = file.Get("version");
            bool gr = IsGr(file);
            string config = file.Get("config", new string('0', gr ? 20 : 28));
            if (version.Contains("L650665"))
            {
                // One config byte: 0x20 codes to the COM port, 0x40 checksum on.
                byte settings = Convert.ToByte(file.Get("config", "00"), 16);
                if ((settings & 0x20) == 0)
                    return null;
                return (version.EndsWith("m") ? type : "") + id + ((settings & 0x40) != 0 ? Checksum(id) : "") + "\r";
            }
            string name = Names(file).Where(parts => parts[0] == type && parts[1] == id).Select(parts => parts[2]).FirstOrDefault();
            if (gr)
            {
                // Config byte 5 bit 0x80: codes to USB CDC, in the CDC format; byte 2 bit 0x80: custom names on.
                if ((ConfigByte(config, 5) & 0x80) == 0)
                    return null;
                return Format(file.Get("format.cdc", "%t%M%I%r"), type, id, (ConfigByte(config, 2) & 0x80) != 0 ? name ?? "" : "");
            }
            // Byte 1: 0x80 codes to the COM port, 0x40 custom names on, 0x10 send the custom name instead
            // of the code. Byte 6 bit 0x04: no checksum. Byte 8 bit 0x20: no tag type.
            byte byte1 = ConfigByte(config, 1);
            if ((byte1 & 0x80) == 0)
                return null;
            if ((byte1 & 0x50) == 0x50 && name != null)
                return name + "\r";
            string frame = ((ConfigByte(config, 8) & 0x20) == 0 ? type : "") + id;
            if ((ConfigByte(config, 6) & 0x04) == 0 && type != "13" && type != "15" && type != "17")
                frame += Checksum(id);
            return frame + "\r";
        }

        /// <summary>
        /// The low hex digit of the sum of the ID's digits (a space counts 0).
        /// </summary>
        private static string Checksum(string id)
        {
            return (id.Sum(ch => ch == ' ' ? 0 : Convert.ToInt32(ch.ToString(), 16)) & 0x0F).ToString("X");
        }

        /// <summary>
        /// A format string: %t/%T tag type, %I/%H ID, %h ID with its bytes reversed, %N custom name,
        /// %n new line, %r carriage return; %M, %C(digit), %L(2), %O(2) give nothing here (the typed ID
        /// holds the whole code; line size and outline are for the display).
        /// </summary>
        private static string Format(string format, string type, string id, string name)
        {
            StringBuilder text = new StringBuilder();
            for (int i = 0; i < format.Length; i++)
            {
                if (format[i] != '%' || i + 1 == format.Length)
                {
                    text.Append(format[i]);
                    continue;
                }
                char code = format[++i];
                if (code == 't' || code == 'T')
                    text.Append(type);
                else if (code == 'I' || code == 'H')
                    text.Append(id);
                else if (code == 'h')
                    text.Append(string.Concat(Enumerable.Range(0, id.Length / 2).Reverse().Select(k => id.Substring(2 * k, 2))));
                else if (code == 'N')
                    text.Append(name);
                else if (code == 'n')
                    text.Append('\n');
                else if (code == 'r')
                    text.Append('\r');
                else if (code == 'C' && i + 1 < format.Length && char.IsDigit(format[i + 1]))
                    i++;
                else if (code == 'L' || code == 'O')
                    i += 2;
                else if (code != 'M' && code != 'C')
                    text.Append('%').Append(code);
            }
            return text.ToString();
        }
    }
}
