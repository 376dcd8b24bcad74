// Stand-in for the WinUSB driver and for the panel at the other end of the cable. The panel is a
// device that is not rebuilt here: this class plays one, so that the program's own code (the USB
// primitives of frmMain.Usb.cs, the status display, loading, sending, the bootloader) runs against
// it. It answers the protocol of GAPS.md (gaps/usb.md sections 3.1, 3.5, 4 and 5) from what it
// was sent and what it holds: its model (the classes of src/CyreRa), a flash image, its clock,
// its mode (1 = application, 0xFF = bootloader) and its Telemetrix IO. WinUsbDevice.EM.cs adds
// the external memory and the tag reader, and gets every command code this file does not handle.
//
// Settings, read from the environment when the stand-in starts:
//   PANEL_MODEL   firmware code of the panel it plays, decimal or 0x hex (default 0x1A, a Bravo
//                 Pro). A code no model has gives the "Unknown" panel (type 255). "none", or any
//                 text that is not a number: no panel on the cable.
//   PANEL_RS485   1: the panel reports an RS485 bus (status byte 19 = 0). Default: no RS485.
//   PANEL_SIGNAL  cellular signal as a CSQ value 0..31, 99 = no signal. Default 20.
//   PANEL_WIFI    Wi-Fi networks in range as "name:dBm,name:dBm" (found by the Wi-Fi scan of the
//                 Telemetrix models). Default "casa:-60,vizinho:-72".
//   PANEL_SIP     SIP account of the SIP models as "user@server". Default: none (not registered).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using CyreRa;
using CyreRa.Constants;

namespace WinUsbDemo
{
    internal partial class WinUsbDevice
    {
        const byte Confirmed = 0x8F;
        /// <summary>
        /// Written at the model's FirmwareEnterExitAdress: the enter word sends the panel to the
        /// bootloader, the exit word (frmMain.Handlers.cs, after a firmware upload) back to the
        /// application, each at the commit (erase of address 12) that follows it.
        /// </summary>
        static readonly byte[] EnterWord = { 0x55, 0xAA, 0xAA, 0x55 };
        static readonly byte[] ExitWord = { 0xAA, 0x55, 0x55, 0xAA };
        const uint CommitAddress = 12;
        /// <summary>
        /// How long the panel is off the cable while it restarts.
        /// </summary>
        const int RestartMs = 2000;
        const int ConfigSize = 256;
        const uint SigameAddress = 0x1D800;
        const byte Version = 7;
        // The panel's own identity and network (its modem, Wi-Fi and SIP module).
        const string Imei = "866104031234567";
        const string Mac = "00:1E:C0:4A:21:7B";
        const string Ip = "192.168.0.50";
        const string Mask = "255.255.255.0";
        const string Gateway = "192.168.0.1";

        readonly object sync = new object();
        /// <summary>
        /// Programmed flash bytes; an address that is not here reads as erased (0xFF).
        /// </summary>
        readonly Dictionary<uint, byte> flash = new Dictionary<uint, byte>();
        readonly bool rs485 = Environment.GetEnvironmentVariable("PANEL_RS485") == "1";
        readonly byte signal = ByteSetting("PANEL_SIGNAL", 20);
        readonly string wifiInRange = Environment.GetEnvironmentVariable("PANEL_WIFI") ?? "casa:-60,vizinho:-72";
        readonly string sipAccount = Environment.GetEnvironmentVariable("PANEL_SIP") ?? "";

        /// <summary>
        /// The model the panel plays; null when no panel is on the cable.
        /// </summary>
        internal EquipConstants Model { get; private set; }
        byte mode = 1;
        bool open;
        DateTime offCableUntil = DateTime.MinValue;
        bool clockSet;
        DateTime clockSetTo;
        DateTime clockSetAt;
        /// <summary>
        /// The answer of the next IN 0x8F: 0x8F when the last command that confirms succeeded.
        /// </summary>
        byte confirm;
        uint readAddress;
        int readLength;
        readonly uint[] inputs = new uint[16];
        readonly byte[] outputs = new byte[4];
        /// <summary>
        /// Result of the last Wi-Fi scan, as the WifiStatus text ("name",-60)("other",-72).
        /// </summary>
        string wifiFound = "";
        /// <summary>
        /// For the tests: a flash address that cannot be read, as with a faulty cell; a read
        /// request that covers it fails. Null (the default): every address reads.
        /// </summary>
        internal uint? UnreadableAddress;

        public WinUsbDevice()
        {
            string setting = (Environment.GetEnvironmentVariable("PANEL_MODEL") ?? "0x1A").Trim();
            int code;
            bool parsed = setting.StartsWith("0x", StringComparison.OrdinalIgnoreCase)
                ? int.TryParse(setting.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out code)
                : int.TryParse(setting, NumberStyles.Integer, CultureInfo.InvariantCulture, out code);
            if (parsed)
            {
                Model = EquipCTR.FindModel(code);
                SeedConfig();
            }
        }

        static byte ByteSetting(string name, byte defaultValue)
        {
            byte value;
            return byte.TryParse(Environment.GetEnvironmentVariable(name), out value) ? value : defaultValue;
        }

        bool OnCable
        {
            get { return Model != null && DateTime.Now >= offCableUntil; }
        }

        /// <summary>
        /// True while the opened panel is on the cable. It turns false when the panel is unplugged
        /// or restarts, and stays false until Open finds it again.
        /// </summary>
        internal bool Present
        {
            get { lock (sync) { return open && OnCable; } }
        }

        /// <summary>
        /// Finds the panel on the cable and opens it; false when there is none.
        /// </summary>
        internal bool Open()
        {
            lock (sync)
            {
                open = OnCable;
                return open;
            }
        }

        /// <summary>
        /// The panel's date and time: the one set by the date-time command plus the time since,
        /// or the machine's until it is set.
        /// </summary>
        internal DateTime Clock
        {
            get { return clockSet ? clockSetTo + (DateTime.Now - clockSetAt) : DateTime.Now; }
        }

        internal byte[] ReadFlash(uint address, int count)
        {
            byte[] data = new byte[count];
            for (int i = 0; i < count; i++)
            {
                byte value;
                data[i] = flash.TryGetValue(address + (uint)i, out value) ? value : (byte)0xFF;
            }
            return data;
        }

        /// <summary>
        /// The configuration block of a new (or reset) panel: zeros, so byte 0 = 0 (valid). The
        /// MP1T GSM and GPRS keep a 64-byte block, followed by their five alarm numbers
        /// (frmMain.LoadAndSend.cs SendAlarmeConfig), which stay as they are (empty on a new panel).
        /// </summary>
        void SeedConfig()
        {
            uint size = Model is MP_1T_GSM || Model is MP_1T_GPRS ? 64u : ConfigSize;
            for (uint i = 0; i < size; i++)
                flash[Model.ConfigAddress + i] = 0;
        }

        static uint Address(byte[] payload)
        {
            return BitConverter.ToUInt32(payload, 0);
        }

        public bool CommandOutbound(byte cmd, byte[] payload)
        {
            lock (sync)
            {
                if (!open || !OnCable)
                    return false;
                payload = payload ?? new byte[0];
                switch (cmd)
                {
                    case 0x10: // read request [address u32 LE, length]
                        if (payload.Length < 5 || UnreadableAddress - Address(payload) < payload[4])
                            return false;
                        readAddress = Address(payload);
                        readLength = payload[4];
                        return true;
                    case 0x12: // program [address u32 LE, length, data, xor of the bytes before]
                        confirm = Program(payload) ? Confirmed : (byte)0;
                        return true;
                    case 0x13: // erase [address u32 LE]; address 12 commits
                        if (payload.Length < 4)
                            return false;
                        Erase(Address(payload));
                        confirm = Confirmed;
                        return true;
                    case 0x15: // date and time [hour, minute, second, day, month, year-2000, weekday]
                        SetClock(payload);
                        return true;
                    case 0x16: // audio block
                        confirm = payload.Length == 64 ? Confirmed : (byte)0;
                        return true;
                    case 0x17: // restart the stress test
                    case 0x21: // store the IO settings in flash
                        confirm = Confirmed;
                        return true;
                    case 0x18: // reset the configuration
                        SeedConfig();
                        confirm = Confirmed;
                        return true;
                    case 0x20: // Telemetrix output [index 0..3, on 1 / off 0, 0]
                        bool valid = payload.Length >= 2 && payload[0] < outputs.Length;
                        if (valid)
                            outputs[payload[0]] = payload[1];
                        confirm = valid ? Confirmed : (byte)0;
                        return true;
                    case 0x22: // Wi-Fi scan
                        wifiFound = ScanWifi();
                        return true;
                    case 0x40: // input counter [index, value u32 LE]
                        if (payload.Length >= 5 && payload[0] < inputs.Length)
                            inputs[payload[0]] = BitConverter.ToUInt32(payload, 1);
                        return true;
                    case 0x95: // AT command to the modem: ASCII ending in CR LF NUL
                        int n = payload.Length;
                        return n >= 3 && payload[n - 3] == '\r' && payload[n - 2] == '\n' && payload[n - 1] == 0;
                }
                return OutEM(cmd, payload);
            }
        }

        /// <summary>
        /// Fills reply, which the caller sizes to what it expects.
        /// </summary>
        public bool CommandInbound(byte cmd, ref byte[] reply)
        {
            lock (sync)
            {
                if (!open || !OnCable)
                    return false;
                switch (cmd)
                {
                    case 0x11: // the bytes of the last read request
                        return Reply(reply, ReadFlash(readAddress, Math.Min(readLength, reply.Length)));
                    case 0x8F: // confirm
                        reply[0] = confirm;
                        confirm = 0;
                        return true;
                    case 0x14: // status
                        return Reply(reply, StatusV2());
                    case 0x19: // Telemetrix status
                        if (Model is Sensometrix_WIFI)
                            return Reply(reply, StatusTelemetrix());
                        break;
                    case 0x1A: // Wi-Fi status of the Telemetrix models with Wi-Fi
                        if (Model is Sensometrix_WIFI && !(Model is Telemetrix_GSM))
                            return Reply(reply, StatusWifi());
                        break;
                    case 0x42: // SIP status
                        if (Model.IsSIP)
                            return Reply(reply, StatusSip());
                        break;
                    case 0x70: // siga-me number
                        return Reply(reply, ReadFlash(SigameAddress, 8));
                }
                return InEM(cmd, reply);
            }
        }

        static bool Reply(byte[] reply, byte[] data)
        {
            Array.Copy(data, reply, Math.Min(data.Length, reply.Length));
            return true;
        }

        bool Program(byte[] p)
        {
            if (p.Length < 6 || p.Length != p[4] + 6)
                return false;
            byte xor = 0;
            for (int i = 0; i < p.Length - 1; i++)
                xor ^= p[i];
            if (xor != p[p.Length - 1])
                return false;
            uint address = Address(p);
            for (int i = 0; i < p[4]; i++)
                flash[address + (uint)i] = p[5 + i];
            return true;
        }

        void Erase(uint address)
        {
            if (address == CommitAddress)
            {
                Commit();
                return;
            }
            uint size = Model.DefaultBlockSize;
            uint start = address - address % size;
            for (uint i = 0; i < size; i++)
                flash.Remove(start + i);
        }

        /// <summary>
        /// Completes the writes before it. After the enter word (in the application) or the exit
        /// word (in the bootloader) the panel restarts in the other mode: it is off the cable for
        /// RestartMs and has to be opened again.
        /// </summary>
        void Commit()
        {
            byte[] word = ReadFlash(Model.FirmwareEnterExitAdress, 4);
            bool enter = mode == 1 && word.SequenceEqual(EnterWord);
            bool exit = mode == 0xFF && word.SequenceEqual(ExitWord);
            if (enter || exit)
            {
                mode = enter ? (byte)0xFF : (byte)1;
                open = false;
                offCableUntil = DateTime.Now.AddMilliseconds(RestartMs);
            }
        }

        void SetClock(byte[] p)
        {
            if (p.Length < 6)
                return;
            try
            {
                clockSetTo = new DateTime(2000 + p[5], p[4], p[3], p[0], p[1], p[2]);
                clockSetAt = DateTime.Now;
                clockSet = true;
            }
            catch (ArgumentOutOfRangeException)
            {
                // Not a date: the clock keeps its time.
            }
        }

        /// <summary>
        /// The revision the panel reports: high enough for every subversion gate the program
        /// applies to the model's family (frmMain.ContactLists.cs, .ShowConfig.cs, .LoadAndSend.cs,
        /// .ReadConfig.cs), and above 11 for the automatic bootloader.
        /// </summary>
        byte Revision()
        {
            if (Model.IsBravo)
                return 60;
            if (Model is MP_1T_Slim)
                return 92;
            if (Model is MP_1T_Condominio_Online_Ext || Model is MP_2T_Condominio_Online_Ext
                || Model is MP_1T_Condominio_Online_Ext_V2 || Model is MP_2T_Condominio_Online_Ext_V2)
                return 228;
            if (Model is MP_2T_Condominio_Online)
                return 70;
            return 12;
        }

        /// <summary>
        /// Bytes 0..4 of both status layouts: mode, type, version, revision, signal.
        /// </summary>
        byte[] StatusHead(int size)
        {
            byte[] s = new byte[size];
            s[0] = mode;
            s[1] = Model.FirmwareCode;
            s[2] = Version;
            s[3] = Revision();
            s[4] = signal;
            return s;
        }

        byte ModuleModelCode
        {
            get { return (byte)(Model.IsQuectel ? ModuleModel.EC200A : ModuleModel.Default); }
        }

        /// <summary>
        /// Status V2 (StatusSTR): 64 bytes, marker BB 66 at 22. Error, message index, connection
        /// type and SIM stay 0.
        /// </summary>
        byte[] StatusV2()
        {
            byte[] s = StatusHead(64);
            DateTime now = Clock;
            s[7] = (byte)now.Hour;
            s[8] = (byte)now.Minute;
            s[9] = (byte)now.Second;
            s[10] = (byte)now.Day;
            s[11] = (byte)now.Month;
            s[12] = (byte)(now.Year - 2000);
            s[16] = ModuleModelCode;
            s[17] = (byte)(Model.MaxAgenda >> 8);
            s[18] = (byte)Model.MaxAgenda;
            s[19] = (byte)(rs485 ? 0 : 1);
            // The EC200A module of the Quectel variants does VoLTE.
            s[20] = (byte)(Model.IsQuectel ? 1 : 0);
            s[22] = 0xBB;
            s[23] = 0x66;
            return s;
        }

        /// <summary>
        /// Telemetrix status: 128 bytes, IMEI at 15, 16 input counters at 31, 4 outputs at 95,
        /// marker DE CA at 99.
        /// </summary>
        byte[] StatusTelemetrix()
        {
            byte[] s = StatusHead(128);
            DateTime now = Clock;
            s[7] = (byte)now.Hour;
            s[8] = (byte)now.Minute;
            s[9] = (byte)now.Second;
            s[13] = ModuleModelCode;
            s[14] = (byte)(rs485 ? 0 : 1);
            Encoding.ASCII.GetBytes(Imei, 0, 15, s, 15);
            for (int i = 0; i < inputs.Length; i++)
                BitConverter.GetBytes(inputs[i]).CopyTo(s, 31 + 4 * i);
            outputs.CopyTo(s, 95);
            s[99] = 0xDE;
            s[100] = 0xCA;
            return s;
        }

        /// <summary>
        /// WifiStatus (Eth.cs): 256 bytes, MAC/IP/mask/gateway text, signal, error, then the
        /// networks of the last scan.
        /// </summary>
        byte[] StatusWifi()
        {
            byte[] s = new byte[256];
            PutText(s, 0, Mac, 17);
            PutText(s, 18, Ip, 15);
            PutText(s, 34, Mask, 15);
            PutText(s, 50, Gateway, 15);
            s[66] = signal;
            PutText(s, 68, wifiFound, 128);
            return s;
        }

        /// <summary>
        /// The networks of PANEL_WIFI as ("name",-60)("other",-72), as many as fit in 128 bytes.
        /// </summary>
        string ScanWifi()
        {
            StringBuilder text = new StringBuilder();
            foreach (string entry in wifiInRange.Split(','))
            {
                int colon = entry.LastIndexOf(':');
                int dbm;
                if (colon <= 0 || !int.TryParse(entry.Substring(colon + 1), out dbm))
                    continue;
                string network = string.Format("(\"{0}\",{1})", entry.Substring(0, colon).Trim(), dbm);
                if (text.Length + network.Length > 128)
                    break;
                text.Append(network);
            }
            return text.ToString();
        }

        /// <summary>
        /// SIP status (frmMain.SipPrintPulse.cs): version, MAC, IP, registered, server, user, password, STUN,
        /// and the external, internal and RTP ports.
        /// </summary>
        byte[] StatusSip()
        {
            byte[] s = new byte[256];
            int at = sipAccount.IndexOf('@');
            string user = at > 0 ? sipAccount.Substring(0, at) : "";
            string server = at > 0 ? sipAccount.Substring(at + 1) : "";
            PutText(s, 0, Version + "." + Revision(), 6);
            PutText(s, 6, Mac, 20);
            PutText(s, 26, Ip, 16);
            s[42] = (byte)(at > 0 ? 1 : 0);
            PutText(s, 43, server, 128);
            PutText(s, 171, user, 32);
            BitConverter.GetBytes((ushort)5060).CopyTo(s, 236);
            BitConverter.GetBytes((ushort)5060).CopyTo(s, 238);
            BitConverter.GetBytes((ushort)10000).CopyTo(s, 240);
            return s;
        }

        static void PutText(byte[] s, int index, string text, int size)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            Array.Copy(bytes, 0, s, index, Math.Min(bytes.Length, size));
        }
    }
}
