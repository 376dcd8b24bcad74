// Part of the stand-in for the panel (a device that is not rebuilt): its external memory (EM)
// with apartments, access rules, RS485 rules and the event log, the tag/Wiegand reader, and the
// tag and phone tests. WinUsbDevice.cs hands over every command code it does not handle itself.
//
// Settings, read from the environment when the stand-in starts:
//   PANEL_TAG       hex ID of the card on the reader (spaces allowed), at most 8 bytes; default
//                   "12 34 56 00 70" (the last byte is the XOR of the ones before it). A value
//                   that is not an even number of hex digits, e.g. "none", means no card.
//   PANEL_WIEGAND   hex of the 5-byte Wiegand frame; default: the first 5 bytes of the card.
using System;
using System.Collections.Generic;
using System.Linq;
using CyreRa;

namespace WinUsbDemo
{
    internal partial class WinUsbDevice
    {
        // Operation status (EMOperationStatus), tag test (TAGStates) and phone test
        // (TelefonesStates) values as the panel sends them.
        const byte OpDone = 0, OpProcessing = 1, OpError = 2, OpIdle = 3;
        const byte TagProcessing = 0, TagAuthorized = 1, TagDenied = 2, TagRestricted = 3, TagIdle = 4;
        const byte PhoneProcessing = 1, PhoneError = 2, PhoneIdle = 3, PhoneNotReleased = 4;

        /// <summary>
        /// Apartments as their 64-byte Apartment.Serialize records, in the order they were first
        /// written; bytes 0..3 are the apartment.
        /// </summary>
        readonly List<byte[]> emAparts = new List<byte[]>();
        /// <summary>
        /// 32-byte access-rule records; bytes 0..12 (password, access type, apartment) are the key.
        /// </summary>
        readonly List<byte[]> accessRules = new List<byte[]>();
        /// <summary>
        /// 10-byte RS485 rule records.
        /// </summary>
        readonly List<byte[]> rs485Rules = new List<byte[]>();
        /// <summary>
        /// 32-byte event records, oldest first.
        /// </summary>
        readonly List<byte[]> events = new List<byte[]>();

        /// <summary>
        /// The card on the reader: 8 bytes of ID (FF fill), then 16 bytes of apartment. Null when
        /// there is no card.
        /// </summary>
        byte[] tagSlot = CardFromSetting();
        byte[] wiegandFrame = HexSetting("PANEL_WIEGAND") ?? CardFromSetting()?.Take(5).ToArray();

        // The last operation's result is reported Processing once, then as itself.
        byte opStatus = OpIdle;
        bool opBusy;
        byte tagTestState = TagIdle;
        bool tagTestBusy;
        byte phoneTestState = PhoneIdle;
        bool phoneTestBusy;

        // What the following IN fetch returns.
        int emCount;
        byte[] emRecordOut;
        readonly Queue<byte[]> ruleCursor = new Queue<byte[]>();
        int eventNext;
        byte[] eventOut;
        byte[] tagReadOut;
        byte[] wiegandOut;

        static byte[] HexSetting(string name)
        {
            string text = (Environment.GetEnvironmentVariable(name) ?? "").Replace(" ", "");
            if (text.Length == 0 || text.Length % 2 != 0 || !text.All(Uri.IsHexDigit))
                return null;
            return Enumerable.Range(0, text.Length / 2).Select(i => Convert.ToByte(text.Substring(i * 2, 2), 16)).ToArray();
        }

        static byte[] CardFromSetting()
        {
            byte[] id = Environment.GetEnvironmentVariable("PANEL_TAG") == null
                ? new byte[] { 0x12, 0x34, 0x56, 0x00, 0x70 }
                : HexSetting("PANEL_TAG");
            if (id == null)
                return null;
            return id.Take(8).ToArray().Extend(24, (byte)0xFF);
        }

        int MaxAparts
        {
            get { var em = Model as IExternalMemory; return em != null ? em.MaxExternalAmmountContacts : 5; }
        }

        int MaxPassPerApart
        {
            get { var ac = Model as IAccessControl; return ac != null ? ac.MaxPassPerApart : 8; }
        }

        void Finish(byte status)
        {
            opStatus = status;
            opBusy = true;
        }

        static bool SameBytes(byte[] a, int aIndex, byte[] b, int bIndex, int count)
        {
            for (int i = 0; i < count; i++)
                if (a[aIndex + i] != b[bIndex + i])
                    return false;
            return true;
        }

        static bool Put(byte[] reply, byte[] data)
        {
            for (int i = 0; i < reply.Length; i++)
                reply[i] = data != null && i < data.Length ? data[i] : (byte)0xFF;
            return true;
        }

        /// <summary>
        /// Every OUT code of the EM layer. An unknown code is accepted (the program's debug button
        /// sends any code).
        /// </summary>
        internal bool OutEM(byte cmd, byte[] payload)
        {
            switch (cmd)
            {
                case 0x76: // delete all apartments
                    emAparts.Clear();
                    Finish(OpDone);
                    break;
                case 0x74: // write an apartment (Apartment.Serialize)
                    {
                        byte[] record = payload.Extend(64, (byte)0xFF);
                        int index = emAparts.FindIndex(t => SameBytes(t, 0, record, 0, 4));
                        if (record[0] == 0xFF || (index == -1 && emAparts.Count >= MaxAparts))
                            Finish(OpError);
                        else
                        {
                            if (index == -1)
                                emAparts.Add(record);
                            else
                                emAparts[index] = record;
                            Finish(OpDone);
                        }
                        break;
                    }
                case 0x78: // count the apartments
                    emCount = emAparts.Count;
                    Finish(OpDone);
                    break;
                case 0x77: // request apartment [index u16 LE]
                    {
                        byte[] p = payload.Extend(2, (byte)0xFF);
                        int index = p[0] | (p[1] << 8);
                        emRecordOut = index < emAparts.Count ? emAparts[index] : null;
                        Finish(emRecordOut != null ? OpDone : OpError);
                        break;
                    }
                case 0x91: // insert an access rule
                    {
                        byte[] record = payload.Extend(32, (byte)0xFF);
                        int index = accessRules.FindIndex(t => SameBytes(t, 0, record, 0, 13));
                        int ofApart = accessRules.Count(t => SameBytes(t, 9, record, 9, 4));
                        if (record[9] == 0xFF || (index == -1 && (ofApart >= MaxPassPerApart || accessRules.Count >= MaxPassPerApart * MaxAparts)))
                            Finish(OpError);
                        else
                        {
                            if (index == -1)
                                accessRules.Add(record);
                            else
                                accessRules[index] = record;
                            Finish(OpDone);
                        }
                        break;
                    }
                case 0x92: // delete an access rule by its 13-byte key
                    {
                        byte[] key = payload.Extend(13, (byte)0xFF);
                        Finish(accessRules.RemoveAll(t => SameBytes(t, 0, key, 0, 13)) > 0 ? OpDone : OpError);
                        break;
                    }
                case 0x93: // delete all access rules
                    accessRules.Clear();
                    Finish(OpDone);
                    break;
                case 0x90: // list the rules of an apartment; FF FF FF FF lists all
                    {
                        byte[] apart = payload.Extend(4, (byte)0xFF);
                        bool all = apart.Take(4).All(t => t == 0xFF);
                        ruleCursor.Clear();
                        foreach (var rule in accessRules.Where(t => all || SameBytes(t, 9, apart, 0, 4)))
                            ruleCursor.Enqueue(rule);
                        Finish(OpDone);
                        break;
                    }
                case 0x96: // tag test [13-byte key]
                    {
                        byte[] key = payload.Extend(13, (byte)0xFF);
                        byte[] rule = accessRules.FirstOrDefault(t => SameBytes(t, 0, key, 0, 13));
                        tagTestState = rule == null ? TagDenied : InWindow(rule) ? TagAuthorized : TagRestricted;
                        tagTestBusy = true;
                        AddEvent(tagTestState, key.Skip(9).Take(4).ToArray(), key.Take(8).ToArray(), cmd, key[8]);
                        break;
                    }
                case 0x97: // phone test [apartment 4]
                    {
                        byte[] apart = payload.Extend(4, (byte)0xFF).Take(4).ToArray();
                        byte[] record = emAparts.FirstOrDefault(t => SameBytes(t, 0, apart, 0, 4));
                        bool found = record != null || InCondoTable(apart);
                        phoneTestState = found ? PhoneNotReleased : PhoneError;
                        phoneTestBusy = true;
                        // The event names the apartment's first contact; an unused contact is all zeros.
                        byte[] contact = record?.Skip(4).Take(16).ToArray();
                        AddEvent(phoneTestState, apart, contact != null && contact.Any(t => t != 0) ? contact : null, cmd, 0);
                        break;
                    }
                case 0x54: // delete all RS485 rules
                    rs485Rules.Clear();
                    Finish(OpDone);
                    break;
                case 0x50: // insert an RS485 rule
                    {
                        byte[] r = payload.Extend(10, (byte)0xFF);
                        bool valid = r[0] != 0xFF && r[4] <= 128 && r[5] <= 1 && r[6] >= 1 && r[6] <= 15 && r[7] <= 7
                            && (r[8] == '*' || r[8] == '#') && r[9] <= 9;
                        if (valid)
                            rs485Rules.Add(r.Take(10).ToArray());
                        Finish(valid ? OpDone : OpError);
                        break;
                    }
                case 0x61: // request the next event
                    eventOut = eventNext < events.Count ? events[eventNext++] : null;
                    Finish(OpDone);
                    break;
                case 0xB1: // read the card's ID
                case 0xB2: // read the card with its apartment / read Wiegand [port]
                    tagReadOut = tagSlot == null ? null
                        : cmd == 0xB2 ? tagSlot.ToArray() : tagSlot.Take(8).ToArray().Extend(24, (byte)0xFF);
                    wiegandOut = cmd == 0xB2 ? wiegandFrame : null;
                    Finish(tagReadOut != null || wiegandOut != null ? OpDone : OpError);
                    break;
                case 0xB0: // write the card: [0..7] its ID, [8..23] the apartment area
                    if (tagSlot != null)
                    {
                        byte[] apart = payload.Skip(8).Take(16).ToArray().Extend(16, (byte)0xFF);
                        Array.Copy(apart, 0, tagSlot, 8, 16);
                    }
                    Finish(tagSlot != null ? OpDone : OpError);
                    break;
            }
            return true;
        }

        /// <summary>
        /// Every IN code of the EM layer; false for a code it does not know.
        /// </summary>
        internal bool InEM(byte cmd, byte[] reply)
        {
            switch (cmd)
            {
                case 0x72: // operation status
                case 0x79: // access-rule operation status
                case 0xA1: // tag operation status
                case 0xA4: // Wiegand read status
                    reply[0] = opBusy ? OpProcessing : opStatus;
                    opBusy = false;
                    return true;
                case 0x73: // apartment count
                    return Put(reply, new byte[] { (byte)emCount, (byte)(emCount >> 8) });
                case 0x71: // the requested apartment
                    return Put(reply, emRecordOut);
                case 0x97: // next access rule; all FF at the end
                    return Put(reply, ruleCursor.Count > 0 ? ruleCursor.Dequeue() : null);
                case 0x60: // the requested event; all FF when there is none
                    return Put(reply, eventOut);
                case 0xA0: // card data
                case 0xA3: // card data (ST / SmartGate)
                    return Put(reply, tagReadOut);
                case 0xA5: // Wiegand frame
                    return Put(reply, wiegandOut);
                case 0xA6: // tag test state
                    reply[0] = tagTestBusy ? TagProcessing : tagTestState;
                    tagTestBusy = false;
                    return true;
                case 0x75: // phone test state
                    reply[0] = phoneTestBusy ? PhoneProcessing : phoneTestState;
                    phoneTestBusy = false;
                    return true;
            }
            return false;
        }

        /// <summary>
        /// True when the panel's clock lies inside the rule's dates, times and weekdays (FF = no
        /// limit).
        /// </summary>
        bool InWindow(byte[] r)
        {
            DateTime now = Clock;
            if ((r[25] & (1 << (int)now.DayOfWeek)) == 0)
                return false;
            if (r[15] != 0xFF && now.Date < new DateTime(2000 + r[17], r[16], r[15]))
                return false;
            if (r[20] != 0xFF && now.Date > new DateTime(2000 + r[22], r[21], r[20]))
                return false;
            int minute = now.Hour * 60 + now.Minute;
            if (r[18] != 0xFF && minute < r[18] * 60 + r[19])
                return false;
            if (r[23] != 0xFF && minute > r[23] * 60 + r[24])
                return false;
            return true;
        }

        /// <summary>
        /// The condominium models keep their apartments in flash, 4 bytes each from HotLine.
        /// </summary>
        bool InCondoTable(byte[] apart)
        {
            if (Model.HotLine == 0)
                return false;
            byte[] table = ReadFlash(Model.HotLine, Model.MaxAgenda * 4);
            for (int i = 0; i + 4 <= table.Length; i += 4)
                if (SameBytes(table, i, apart, 0, 4))
                    return true;
            return false;
        }

        /// <summary>
        /// Event record: id (u16 LE), status, day, month, year-2000, hour, minute, second, line,
        /// apartment (4), contact (16, FF fill), command, IO.
        /// </summary>
        void AddEvent(byte status, byte[] apart, byte[] contact, byte command, byte io)
        {
            DateTime now = Clock;
            int id = events.Count + 1;
            var record = new List<byte> { (byte)id, (byte)(id >> 8), status,
                (byte)now.Day, (byte)now.Month, (byte)(now.Year - 2000), (byte)now.Hour, (byte)now.Minute, (byte)now.Second, 0 };
            record.AddRange(apart);
            record.AddRange((contact ?? new byte[0]).Extend(16, (byte)0xFF));
            record.Add(command);
            record.Add(io);
            events.Add(record.ToArray());
        }
    }
}
