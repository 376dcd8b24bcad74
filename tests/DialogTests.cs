/*
 * Drives the program's dialogs without showing them: each test builds a form, sets its controls,
 * calls its accept or write step and checks the resulting rule or tag bytes. The tag dialogs get a
 * fake tag manager through SetTagManager, which records the bytes written and gives a fixed tag ID
 * as the one on the reader. One test reaches a non-public Leave handler through reflection.
 */
using System;
using System.Reflection;
using CyreRa;
using Xunit;

namespace WinUsbDemo.Tests
{
    public class DialogTests
    {
        /// <summary>
        /// Keeps only the data of the last write, whatever tag_id it names, and answers every read
        /// with TagOnReader, whatever the Wiegand arguments.
        /// </summary>
        class FakeTagManager : ITagManager
        {
            public string TagOnReader = "1234260000";
            public byte[] Written;
            public bool WriteDataToTag(string tag_id, byte[] data) { Written = data; return true; }
            public string ReadDataFromTag(bool isWiegand = false, int wiegand_port = -1, bool recalc_check = false) { return TagOnReader; }
        }

        [Fact]
        public void New_Rule_Takes_The_Chosen_Types_And_An_Upper_Case_Password()
        {
            var dlg = new frmAccessRule("101", false, false, false, false);
            dlg.FillChoices();
            dlg.cbEntrada.SelectedIndex = 1; // Tag
            dlg.cbSaida.SelectedIndex = 1;   // AUX
            dlg.txtSenha.Text = "a1b2c3";
            // Accept gives null when the input is taken and a non-null value when it is refused,
            // as the failing password tests below show.
            Assert.Null(dlg.Accept());
            var rule = dlg.GetRule();
            Assert.Equal(AccessControlEntry.AccessType.Tag_Rele, rule.SAccessType);
            Assert.Equal("A1B2C3", rule.Password);
            Assert.Equal("101", rule.Apartamento);
        }

        [Fact]
        public void Edited_Rule_Keeps_Its_UUID_And_Needs_An_Update()
        {
            var old = new AccessControlEntry("101", true) { Password = "1234" };
            var edit = old.Clone();
            edit.ParentEntry = old;
            var dlg = new frmAccessRule(edit, false, false, false, false);
            dlg.FillChoices();
            // The clone's fields match its parent until something changes, so the flag is off.
            // Once the password changes and Accept runs, it turns on while the UUID stays the
            // parent's.
            Assert.False(dlg.GetRule().UpdateRequired);
            dlg.txtSenha.Text = "5678";
            Assert.Null(dlg.Accept());
            Assert.Equal(old.UUID, dlg.GetRule().UUID);
            Assert.True(dlg.GetRule().UpdateRequired);
        }

        [Fact]
        public void Unchanged_Edit_Does_Not_Need_An_Update()
        {
            var old = new AccessControlEntry("101", true) { Password = "1234", BeginingTime = new System.DateTime(2000, 1, 1, 8, 30, 0) };
            var edit = old.Clone();
            edit.ParentEntry = old;
            var dlg = new frmAccessRule(edit, false, false, false, false);
            dlg.FillChoices();
            Assert.Null(dlg.Accept());
            Assert.False(dlg.GetRule().UpdateRequired);
        }

        [Fact]
        public void Senha_Must_Be_Four_Hex_Characters()
        {
            var dlg = new frmAccessRule("101", false, false, false, false);
            dlg.FillChoices();
            // Three characters is too short, and "12G4" has a non-hex G; after both refusals the
            // rule's password is still empty.
            dlg.txtSenha.Text = "123";
            Assert.NotNull(dlg.Accept());
            dlg.txtSenha.Text = "12G4";
            Assert.NotNull(dlg.Accept());
            Assert.Equal("", dlg.GetRule().Password);
        }

        [Fact]
        public void GPRS_Keep_Alive_That_Is_Not_A_Number_Falls_Back_To_60()
        {
            var panel = new ucGRPSPanel();
            panel.txtKeepAliveTime.Text = "1a";
            // The handler is private, so it is invoked with the panel as sender, as its Leave
            // event would call it.
            typeof(ucGRPSPanel).GetMethod("txtKeepAliveTime_Leave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, new object[] { panel, EventArgs.Empty });
            Assert.Equal("60", panel.txtKeepAliveTime.Text);
        }

        [Fact]
        public void Write_Tag_Puts_The_Tag_ID_And_The_Apartment_Digits()
        {
            var tags = new FakeTagManager();
            var dlg = new frmWriteTag("102");
            dlg.SetTagManager(tags);
            Assert.Null(dlg.WriteTag());
            // The tag ID "1234260000" packs two digits per byte into 12 34 26 00 00, and FF fills
            // the rest up to byte 7. Apartment "102" puts one digit per byte, 1 0 2, into bytes 8
            // to 10. FF fills the rest up to 24 bytes.
            Assert.Equal(new byte[] { 0x12, 0x34, 0x26, 0x00, 0x00, 0xFF, 0xFF, 0xFF, 1, 0, 2, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF,
                0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF }, tags.Written);
            Assert.Equal("102", dlg.GetApartNumber());
        }

        [Fact]
        public void Forced_Tag_Rule_Writes_The_Apartment_Onto_The_Tag()
        {
            var tags = new FakeTagManager();
            var dlg = new frmAccessRule("7", true, false, false, false);
            dlg.SetTagManager(tags);
            dlg.FillChoices();
            dlg.cbEntrada.SelectedIndex = 1; // Tag
            dlg.txtSenha.Text = tags.TagOnReader;
            Assert.Null(dlg.Accept());
            // The one-digit apartment "7" lands in byte 8, where the previous test's apartment
            // digits start.
            Assert.Equal(7, tags.Written[8]);
        }
    }
}
