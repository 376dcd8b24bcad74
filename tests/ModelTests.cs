/*
 * Unit tests for the panel models, the status and Wi-Fi packet decoders, access-control entries,
 * apartment lists, and the small parsers, converters and language lookups, all run without a
 * window. V2Status builds a 64-byte status packet that several tests hand to EquipCTR or
 * StatusSTR, varying only the type byte, the revision and byte 19. Each check traces one decoded
 * field back to bytes set by hand.
 */
using System;
using System.IO;
using System.Linq;
using CyreRa;
using CyreRa.Utils;
using Xunit;

namespace WinUsbDemo.Tests
{
    public class ModelTests
    {
        /// <summary>
        /// Fills only the bytes the tests read back: p[1] comes back as Tipo, p[2] as Version and
        /// p[3] as Subversion; p[5..6] give Erro 0x1234 low byte first; p[7..12] give hour, minute,
        /// second, day, month and year; p[17..18] give 0x03E8, that is 1000, high byte first.
        /// </summary>
        static byte[] V2Status(byte tipo, byte revisao, byte flags19 = 1)
        {
            var p = new byte[64];
            p[0] = 1; p[1] = tipo; p[2] = 6; p[3] = revisao; p[4] = 20;
            p[5] = 0x34; p[6] = 0x12;
            p[7] = 13; p[8] = 45; p[9] = 10; p[10] = 24; p[11] = 12; p[12] = 26;
            p[16] = 1; p[17] = 0x03; p[18] = 0xE8; p[19] = flags19; p[20] = 1;
            p[22] = 0xBB; p[23] = 0x66;
            return p;
        }

        [Fact]
        public void MP_Painel_Memory_Map_Follows_The_Variant()
        {
            // The first flag switches the whole map: code 0x1A with the APN block at 0x1F900 and
            // 0x800 (2048) byte blocks, against code 0x3A with no APN address and 1024-byte
            // blocks.
            var st = new MP_Painel(true, false);
            var old = new MP_Painel(false, false);
            Assert.Equal(0x1A, st.FirmwareCode);
            Assert.Equal(0x1D800u, st.ContactAddress);
            Assert.Equal(0x1F900u, st.ApnConfigAddress);
            Assert.Equal(0x800u, st.DefaultBlockSize);
            Assert.Equal(0x3A, old.FirmwareCode);
            Assert.Equal(0u, old.ApnConfigAddress);
            Assert.Equal(1024u, old.DefaultBlockSize);
            Assert.Equal(0x0A, new MP_Painel(true, true).FirmwareCode);
        }

        [Fact]
        public void MP_Painel_PRO_Web_Codes_And_Names()
        {
            // The expected name keeps its trailing space, so the comparison is exact.
            var fxoSlim = new MP_Painel_PRO_Web(false, true, false, false, true);
            Assert.Equal(50, fxoSlim.FirmwareCode);
            Assert.Equal("Bravo FXO Slim WEB ", fxoSlim.Name);
            Assert.Equal(146, new MP_Painel_PRO_Web(true).FirmwareCode);
            Assert.Equal(5, new MP_Painel_PRO_Web(false, true, true).MaxExternalAmmountContacts);
            // Type 44 in a status packet is enough to set IsPorteiro.
            Assert.True(new EquipCTR(V2Status(44, 1)).IsPorteiro);
        }

        [Fact]
        public void EquipCTR_Picks_The_Model_And_Its_Flags_From_A_V2_Status()
        {
            // Type 0x1D selects MP_Painel_FXS; TotalAgenda reads 1000 from bytes 17 and 18 of the
            // packet.
            var fxs = new EquipCTR(V2Status(0x1D, 30));
            Assert.IsType<MP_Painel_FXS>(fxs.EquipConst);
            Assert.True(fxs.IsBravo && fxs.IsFXS && !fxs.IsFXO && fxs.HasAPNConfig && fxs.HasAccessControlFunction);
            Assert.False(fxs.IsPorteiroOnline);
            Assert.Equal(6, fxs.Version);
            Assert.Equal(30, fxs.Subversion);
            Assert.Equal(1000, fxs.TotalAgenda);

            // Type 92 selects MP_TR and sets IsPorteiroOnline, while IsMP1T and IsMP2T stay false.
            var tr = new EquipCTR(V2Status(92, 230));
            Assert.IsType<MP_TR>(tr.EquipConst);
            Assert.True(tr.IsMPTR && tr.IsPorteiroOnline && tr.IsPorteiro);
            Assert.False(tr.IsMP1T || tr.IsMP2T);

            // Type 121 sets IsPorteiro without IsPorteiroOnline, the offline case.
            var coletivo = new EquipCTR(V2Status(121, 1));
            Assert.True(coletivo.IsPorteiroOffline && coletivo.IsPorteiro && !coletivo.IsPorteiroOnline);
            Assert.True(new EquipCTR(V2Status(0xED, 1)).IsSmartGate);
            Assert.True(new EquipCTR(V2Status(130, 1)).IsControleDeAcesso);
            Assert.True(new EquipCTR(V2Status(0xD0, 1)).IsSIP);
        }

        [Fact]
        public void EquipCTR_Falls_Back_To_DefaultEquip()
        {
            // Type 80 matches no model, so EquipConst falls back to DefaultEquip while Tipo keeps
            // the raw byte; an EquipCTR built with no packet falls back the same way.
            var unknown = new EquipCTR(V2Status(80, 1));
            Assert.IsType<DefaultEquip>(unknown.EquipConst);
            Assert.Equal(80, unknown.Tipo);
            Assert.False(unknown.IsBravo);
            Assert.IsType<DefaultEquip>(new EquipCTR().EquipConst);
            // No registered model may reuse a firmware code listed in EquipCode.
            Assert.DoesNotContain(EquipCTR.Models, m => Enum.GetValues(typeof(EquipCode)).Cast<byte>().Contains(m.FirmwareCode));
        }

        [Fact]
        public void StatusSTR_Decodes_V2_V1_And_Telemetrix()
        {
            // With byte 19 at 0, RS485_Enabled and HasVoLTE still read true.
            var v2 = new StatusSTR();
            v2.Desserialize(V2Status(0x1A, 12, 0));
            Assert.Equal(0x1234, v2.Erro);
            Assert.Equal(new[] { 13, 45, 10, 24, 12, 26 }, new[] { v2.Hora, v2.Minuto, v2.Segundo, v2.Dia, v2.Mes, v2.Ano });
            Assert.Equal(1000, v2.Max_agenda);
            Assert.True(v2.RS485_Enabled && v2.HasVoLTE);
            // A null packet leaves the fields from the last decode in place, so Tipo still reads
            // 0x1A.
            v2.Desserialize(null);
            Assert.Equal(0x1A, v2.Tipo);

            // In the 32-byte layout Erro is read high byte first, 0x12 then 0x34, the reverse of
            // the 64-byte packet, and bytes 14 and 15 give Max_agenda 0x0064, that is 100.
            var p1 = new byte[32];
            p1[1] = 0x7D; p1[5] = 0x12; p1[6] = 0x34; p1[14] = 0x00; p1[15] = 0x64; p1[30] = 0xAA; p1[31] = 0x55;
            var v1 = new StatusSTR();
            v1.Desserialize(p1);
            Assert.Equal(0x1234, v1.Erro);
            Assert.Equal(100, v1.Max_agenda);

            // The 128-byte layout holds a 15-character ASCII IMEI from offset 15 and four-byte
            // input words from offset 31, so input 2 starts at 31 + 4 * 2 = 39; t[95 + 3] shows up
            // as OutputStatus[3].
            var t = new byte[128];
            t[1] = 41; t[14] = 0;
            Array.Copy(System.Text.Encoding.ASCII.GetBytes("861234567890123"), 0, t, 15, 15);
            BitConverter.GetBytes(70000u).CopyTo(t, 31 + 4 * 2);
            t[95 + 3] = 1; t[99] = 0xDE; t[100] = 0xCA;
            var tx = new StatusSTR();
            tx.Desserialize(t);
            Assert.Equal(41, tx.Tipo);
            Assert.Equal("861234567890123", tx.IMEI);
            Assert.Equal(70000u, tx.InputStatus[2]);
            Assert.Equal(1u, tx.OutputStatus[3]);
            Assert.True(tx.RS485_Enabled);
        }

        [Fact]
        public void WifiStatus_Decodes_Addresses_And_Networks()
        {
            // The MAC text starts at offset 0, the IP at 18, the signal at byte 66 and the network
            // list at 68 as ("name",signal) pairs.
            var p = new byte[256];
            System.Text.Encoding.ASCII.GetBytes("AA:BB:CC:DD:EE:FF").CopyTo(p, 0);
            System.Text.Encoding.ASCII.GetBytes("192.168.0.10").CopyTo(p, 18);
            p[66] = 40;
            System.Text.Encoding.ASCII.GetBytes("(\"casa\",-60)(\"vizinho\",-72)").CopyTo(p, 68);
            var w = new WifiStatus();
            w.Desserialize(p);
            Assert.Equal("192.168.0.10", w.IP_Address.TrimEnd('\0'));
            Assert.Equal(40, w.SignalStrength);
            Assert.Equal(new[] { "casa", "vizinho" }, w.Networks.Select(n => n.Name));
            Assert.Equal(-72, w.Networks[1].Signal);

            // A name with a comma, and a list cut off right after a comma.
            Array.Clear(p, 68, 128);
            // The comma inside the quotes stays part of the name, and the unfinished second pair
            // is dropped, leaving one network.
            System.Text.Encoding.ASCII.GetBytes("(\"casa, 2\",-60)(\"vizinho\",").CopyTo(p, 68);
            w.Desserialize(p);
            Assert.Equal("casa, 2", w.Networks.Single().Name);
            Assert.Equal(-60, w.Networks[0].Signal);
        }

        [Fact]
        public void AccessControlEntry_Types_Clone_And_Weekdays()
        {
            // SAccessType follows from the entry type and the output type together, so changing
            // only the output moves it from Tag_FechoERele to Tag_RS485.
            var e = new AccessControlEntry("101", true) { Password = "1234", SEntryType = AccessControlEntry.EntryType.Tag, SOutputType = AccessControlEntry.OutputType.FechoERele };
            Assert.Equal(AccessControlEntry.AccessType.Tag_FechoERele, e.SAccessType);
            e.SOutputType = AccessControlEntry.OutputType.RS485;
            Assert.Equal(AccessControlEntry.AccessType.Tag_RS485, e.SAccessType);

            // Days are bits of RawValue: Segunda and Sabado together give 0x42, bits 1 and 6.
            e.WeekRange.RawValue = 0;
            e.WeekRange.Segunda = true;
            e.WeekRange.Sabado = true;
            Assert.Equal(0x42, e.WeekRange.RawValue);

            var parent = new AccessControlEntry("101", true);
            e.ParentEntry = parent;
            // Clone keeps the UUID and the same ParentEntry object but gets its own WeekRange, so
            // setting Domingo on the copy leaves the original at 0x42; the copy is also marked
            // UpdateRequired.
            var c = e.Clone();
            Assert.Equal(e.UUID, c.UUID);
            Assert.Same(parent, c.ParentEntry);
            c.WeekRange.Domingo = true;
            Assert.Equal(0x42, e.WeekRange.RawValue);
            Assert.True(c.UpdateRequired);
            // Another entry for apartment "101" still gets a different UUID.
            Assert.NotEqual(e.UUID, new AccessControlEntry("101", false).UUID);
        }

        [Fact]
        public void ApartList_Counts_Pairs()
        {
            // Count gives the pairs added for one apartment and 0 for one never added; a null
            // number is accepted.
            var l = new ApartList();
            l.Add("101", "11999990000");
            l.Add("101", "11999990001");
            l.Add("102", null);
            Assert.Equal(2, l.CountDistinct());
            Assert.Equal(2, l.Count("101"));
            Assert.Equal(0, l.Count("103"));
        }

        [Fact]
        public void Utils_Parsers_And_Packing()
        {
            // Numbers out of range clamp to MaxValue or MinValue, and text that is not a number
            // gives DefaultValue: 250 becomes 100, 0 becomes 1, abc becomes 5.
            var n = new NumericParser { DefaultValue = 5, MinValue = 1, MaxValue = 100 };
            Assert.Equal("100", n.Parse("250"));
            Assert.Equal("1", n.Parse("0"));
            Assert.Equal("5", n.Parse("abc"));
            Assert.Equal("10.0.0.1", new IPV4Parser().Parse("10.0.0.1"));
            // An octet above 255 throws a plain Exception, the exact type Assert.Throws needs.
            Assert.Throws<Exception>(() => new IPV4Parser().Parse("10.0.0.300"));
            // Unused bytes are padded with 0xFF up to the length asked, and reading 12 3F FF back
            // stops at the first F nibble, giving "123"; AsCompactedString packs two digits a byte
            // and pads with f, so "12345" in 4 bytes is 12 34 5F FF.
            Assert.Equal(new byte[] { 0x1A, 0xFF, 0xFF }, Converters.StringToByteArray("1A", 3));
            Assert.Equal("123", Converters.ByteArrayToString(new byte[] { 0x12, 0x3F, 0xFF }));
            Assert.Equal(new byte[] { 0x12, 0x34, 0x5F, 0xFF }, "12345".AsCompactedString('f', 4));
            // 5 is 101 in binary, so bit 2 is set and bit 1 is not.
            Assert.True(Parsers.GetBit(5, 2));
            Assert.False(Parsers.GetBit(5, 1));
        }

        [Fact]
        public void LanguageMngr_Translates_From_A_Language_File()
        {
            // The language file goes under Languages next to the assembly; spaces around keys and
            // values are trimmed and "{ 0 }" comes back as "{0}", while the line with two equals
            // signs gives "a" for key "a" rather than "b=c".
            var dir = Path.Combine(Path.GetDirectoryName(typeof(LanguageMngr).Assembly.Location), "Languages");
            Directory.CreateDirectory(dir);
            File.WriteAllLines(Path.Combine(dir, "xx_TEST.txt"), new[] { "Carregar = Load", "Senha_FA = Password { 0 }", "a=b=c" });
            Assert.Equal("Load", LanguageMngr.FetchDefinition("Carregar", "xx_TEST"));
            Assert.Equal("Password {0}", LanguageMngr.FetchDefinition("Senha_FA", "xx_TEST"));
            Assert.Equal("a", LanguageMngr.FetchDefinition("a", "xx_TEST"));
            // GetString trims its key, so " Carregar " still finds Load.
            Assert.Equal("Load", new LanguageMngr("xx_TEST").GetString(" Carregar "));
        }
    }
}
