/*
 * Drives the contact-list tabs on several panel types. It covers adding numbers by button or by
 * Return, deleting, clearing, the shared count label, the refusals, the five fixed porter slots,
 * importing and exporting text files, and the four-number Pulse list. The Enviar and Carregar
 * round trip runs on the SetSettingsBack and GetSettingsBack background workers, and the helpers
 * wait on these before reading the status label. The last tests mark a flash address unreadable on
 * the device object to check the error each send reports, and write alarm slots with ProgMem
 * before calling carregarAlarme.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CyreRa;
using Xunit;

namespace WinUsbDemo.Tests
{
    /// <summary>
    /// The contact lists (tabs Lista 1-3, the porter slots, import and export, the Pulse list) and
    /// their way to the panel and back.
    /// </summary>
    public class JobsListsTests
    {
        static string[] Items(MainWindow w, string list)
        {
            // Returns a ListBox's items as strings so they compare with plain arrays.
            return w.Get<ListBox>(list).Items.Cast<object>().Select(o => o.ToString()).ToArray();
        }

        static string Message(MainWindow w)
        {
            return w.Get<ToolStripItem>("mensagemTexto").Text;
        }

        /// <summary>
        /// Types text into a box and, with enter, presses Return in it.
        /// </summary>
        static void Type(MainWindow w, string box, string text, bool enter)
        {
            var textBox = w.Get<TextBox>(box);
            textBox.Text = text;
            // OnKeyPress is protected, so it is invoked by reflection. It raises KeyPress with
            // '\r' on the box, which the window handles as Return and uses to add the number.
            if (enter)
                typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(textBox, new object[] { new KeyPressEventArgs('\r') });
        }

        /// <summary>
        /// Sends the lists, clears the named lists in the window, then loads from the panel.
        /// Whatever the lists show at the end can therefore only have come back from the panel.
        /// </summary>
        static void SendAndLoadBack(MainWindow w, params string[] clear)
        {
            w.Click("btEnviar");
            // Sending runs on SetSettingsBack, and its status message is final only once the
            // worker is no longer busy.
            w.WaitUntil(() => !w.Get<BackgroundWorker>("SetSettingsBack").IsBusy, "the lists are sent");
            Assert.Equal("Configuração enviada", Message(w));
            foreach (string button in clear)
                w.Click(button);
            w.Click("btCarregar");
            // Loading is given the longer wait of 120.
            w.WaitUntil(() => !w.Get<BackgroundWorker>("GetSettingsBack").IsBusy, "the lists are loaded", 120);
            Assert.Equal("Configuração carregada", Message(w));
        }

        [Fact]
        public void Lists_Take_Numbers_By_Button_And_Enter_Delete_Clear_And_Count()
        {
            MainWindow.Run("0x61", w =>
            {
                Type(w, "txtAddList1", "5566", false);
                w.Click("btAddList1");
                Type(w, "txtAddList1", "11223344", true);
                Type(w, "txtAddList2", "7788", false);
                w.Click("btAddList2");
                Type(w, "txtAddList3", "4321", true);
                // The list keeps text order: 11223344 comes before 5566 even though it was added
                // later, whereas numeric order would put it last.
                Assert.Equal(new[] { "11223344", "5566" }, Items(w, "listContact1"));
                Assert.Equal(new[] { "7788" }, Items(w, "listContact2"));
                Assert.Equal(new[] { "4321" }, Items(w, "listContact3"));
                Assert.Equal("", w.Get<TextBox>("txtAddList1").Text);
                // Every count label shows the total over all three lists, here 2 + 1 + 1 = 4. The
                // later checks read the other two labels.
                Assert.Equal("4 número(s) na agenda", w.Get<Label>("lblListAmmount2").Text);

                var list1 = w.Get<ListBox>("listContact1");
                // Both items are selected so that one delete removes them together.
                list1.SetSelected(0, true);
                list1.SetSelected(1, true);
                w.Click("btDeleteList1");
                w.Get<ListBox>("listContact3").SelectedIndex = 0;
                w.Click("btDeleteList3");
                Assert.Empty(Items(w, "listContact1"));
                Assert.Empty(Items(w, "listContact3"));
                Assert.Equal("1 número(s) na agenda", w.Get<Label>("lblListAmmount1").Text);
                w.Click("btClearList2");
                Assert.Empty(Items(w, "listContact2"));
                // With every list empty, the label reads Agenda vazia instead of a count.
                Assert.Equal("Agenda vazia", w.Get<Label>("lblListAmmount3").Text);
            });
        }

        [Fact]
        public void Lists_Refuse_A_Repeated_Number_Other_Characters_And_A_Full_Agenda()
        {
            MainWindow.Run("0x61", w =>
            {
                Type(w, "txtAddList1", "1234", true);
                // A number already in any list is refused in another list.
                Type(w, "txtAddList3", "1234", true);
                Assert.Equal("número já existe na agenda", Message(w));
                // Any character other than a digit refuses the whole number.
                Type(w, "txtAddList2", "12a4", true);
                Assert.Equal("Somente números", Message(w));
                Assert.Empty(Items(w, "listContact2"));
                Assert.Empty(Items(w, "listContact3"));

                // MaxAgenda of the MC1T is 1000 numbers over the three lists.
                var list1 = w.Get<ListBox>("listContact1");
                // Adding straight to Items bypasses the checks. With 1234 already in list 1, the
                // agenda then holds 1 + 999 = 1000 numbers, so the next one is refused.
                list1.Items.AddRange(Enumerable.Range(1, 999).Select(i => (object)("9" + i)).ToArray());
                Type(w, "txtAddList2", "555", true);
                Assert.Equal("Agenda cheia", Message(w));
                Assert.Empty(Items(w, "listContact2"));
            });
        }

        [Fact]
        public void Lists_Go_To_The_Panel_With_Enviar_And_Come_Back_With_Carregar()
        {
            MainWindow.Run("0x61", w =>
            {
                Type(w, "txtAddList1", "11223344", true);
                Type(w, "txtAddList1", "5566", true);
                Type(w, "txtAddList2", "7788", true);
                Type(w, "txtAddList3", "4321", true);
                // All three lists are cleared between sending and loading.
                SendAndLoadBack(w, "btClearList1", "btClearList2", "btClearList3");
                Assert.Equal(new[] { "11223344", "5566" }, Items(w, "listContact1"));
                Assert.Equal(new[] { "7788" }, Items(w, "listContact2"));
                Assert.Equal(new[] { "4321" }, Items(w, "listContact3"));
                // The count after loading covers the four numbers that came back.
                Assert.Equal("4 número(s) na agenda", w.Get<Label>("lblListAmmount1").Text);
            });
        }

        [Fact]
        public void Porter_Slots_Of_The_MP1T_GSM_Fill_Free_Up_And_Reach_The_Panel()
        {
            MainWindow.Run("0x71", w =>
            {
                // Panel type 0x71 shows list 2 as five numbered slots, with empty slots shown as
                // "n - ".
                Assert.Equal(new[] { "1 - ", "2 - ", "3 - ", "4 - ", "5 - " }, Items(w, "listContact2"));
                Type(w, "txtAddList2", "11", false);
                w.Click("btAddList2");
                foreach (string number in new[] { "22", "33", "44", "55", "66" })
                    Type(w, "txtAddList2", number, true);
                // Slots fill in order, and the sixth number finds no free slot and is refused.
                Assert.Equal("Agenda cheia", Message(w));
                Assert.Equal(new[] { "1 - 11", "2 - 22", "3 - 33", "4 - 44", "5 - 55" }, Items(w, "listContact2"));

                w.Get<ListBox>("listContact2").SelectedIndex = 0;
                w.Click("btDeleteList2");
                // Deleting empties the slot but keeps its number, so the list stays five entries
                // long.
                Assert.Equal(new[] { "1 - ", "2 - 22", "3 - 33", "4 - 44", "5 - 55" }, Items(w, "listContact2"));
                Type(w, "txtAddList1", "1234", true);
                // The porter slots are not counted as contacts.
                Assert.Equal("1 número(s) na agenda", w.Get<Label>("lblListAmmount1").Text);

                // Only lists 1 and 2 are cleared here. After loading, slot 1 comes back empty and
                // the other slots return with their numbers.
                SendAndLoadBack(w, "btClearList1", "btClearList2");
                Assert.Equal(new[] { "1234" }, Items(w, "listContact1"));
                Assert.Equal(new[] { "1 - ", "2 - 22", "3 - 33", "4 - 44", "5 - 55" }, Items(w, "listContact2"));
            });
        }

        [Fact]
        public void Importar_Agenda_Reads_One_Number_Per_Line_Into_The_Shown_List()
        {
            string path = Path.GetTempFileName() + ".txt";
            // The blank line is skipped, the spaces around 2222 are trimmed, 33a3 is refused, and
            // the second 1111 is dropped as a repeat, leaving 1111 and 2222.
            File.WriteAllLines(path, new[] { "1111", "", " 2222 ", "33a3", "1111" });
            try
            {
                MainWindow.Run("0x61", w =>
                {
                    // Lista 2 is made the shown tab, and the numbers must land only in list 2.
                    w.Get<TabControl>("tabPageCtrl").SelectedTab = w.Get<TabPage>("tabLista2");
                    // ChooseFile returns a dialog answer that picks path in the next file dialog.
                    w.OnDialog = MainWindow.ChooseFile(path);
                    w.Click("btImportList2");
                    Assert.Equal(new[] { "1111", "2222" }, Items(w, "listContact2"));
                    Assert.Empty(Items(w, "listContact1"));
                });
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void Exportar_Lista_Offers_The_Lists_And_Writes_The_Chosen_One_Without_Slot_Numbers()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            try
            {
                MainWindow.Run("0x71", w =>
                {
                    // On panel 0x71, these numbers fill porter slots 1 and 2 of list 2.
                    Type(w, "txtAddList2", "22", true);
                    Type(w, "txtAddList2", "33", true);
                    Type(w, "txtAddList3", "4321", true);
                    // OnMouseHover is protected, so it is invoked on the menu item by reflection.
                    var menu = w.Get<ToolStripMenuItem>("menuExport");
                    // The program fills the items when the pointer rests on the menu item.
                    typeof(ToolStripItem).GetMethod("OnMouseHover", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(menu, new object[] { EventArgs.Empty });
                    var items = menu.DropDownItems.Cast<ToolStripItem>().ToArray();
                    Assert.Equal(new[] { "Callback", "Agenda 2", "Agenda 3" }, items.Select(i => i.Text));
                    // An export item is enabled only when its list has numbers, and list 1, shown
                    // as Callback, is empty.
                    Assert.Equal(new[] { false, true, true }, items.Select(i => i.Enabled));

                    w.OnDialog = MainWindow.ChooseFile(path);
                    items[1].PerformClick();
                    // The file holds only the numbers of the filled slots, without the "n - "
                    // prefixes and without the three empty slots.
                    Assert.Equal(new[] { "22", "33" }, File.ReadAllLines(path));
                });
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void Exportar_Agenda_Writes_The_First_List()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            try
            {
                MainWindow.Run("0x4F", w =>
                {
                    // Panel type 0x4F shows the web export tab.
                    Assert.Contains(w.Get<TabPage>("tabExportWeb"), w.Get<TabControl>("tabPageCtrl").TabPages.Cast<TabPage>());
                    Type(w, "txtAddList1", "5566", true);
                    Type(w, "txtAddList1", "11223344", true);
                    w.OnDialog = MainWindow.ChooseFile(path);
                    w.Click("btExportaAgendaWeb");
                    // The file follows the list's text order, not the order in which the numbers
                    // were typed.
                    Assert.Equal(new[] { "11223344", "5566" }, File.ReadAllLines(path));
                });
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void Pulse_List_Holds_Four_Numbers_In_The_Chosen_Order()
        {
            MainWindow.Run("0x12", w =>
            {
                Assert.Contains(w.Get<TabPage>("tabPulse"), w.Get<TabControl>("tabPageCtrl").TabPages.Cast<TabPage>());
                Type(w, "txtContactPulse", "101", false);
                w.Click("btPulseAdd");
                // 101 arrives again as a repeat and 105 as a fifth number, and both are refused.
                foreach (string number in new[] { "102", "101", "103", "104", "105" })
                    Type(w, "txtContactPulse", number, true);
                Assert.Equal(new[] { "101", "102", "103", "104" }, Items(w, "listContactPulse"));
                // A refused number stays in the box, and the last one typed was 105.
                Assert.Equal("105", w.Get<TextBox>("txtContactPulse").Text);

                var list = w.Get<ListBox>("listContactPulse");
                list.SelectedIndex = 2;
                // From index 2, the first click moves 103 to index 1, the second to index 0, and
                // the third does nothing because it is already at the top.
                w.Click("btPulseMoveUp");
                w.Click("btPulseMoveUp");
                w.Click("btPulseMoveUp");
                Assert.Equal(new[] { "103", "101", "102", "104" }, Items(w, "listContactPulse"));
                list.SelectedIndex = 3;
                // 104 is already last, so moving it down does nothing, and the remove then takes
                // it out.
                w.Click("btPulseMoveDown");
                w.Click("btPulseRemove");
                Assert.Equal(new[] { "103", "101", "102" }, Items(w, "listContactPulse"));
            });
        }

        /// <summary>
        /// Sends only, waits for SetSettingsBack, and returns the status message, which carries the
        /// error code when the send fails.
        /// </summary>
        static string Send(MainWindow w)
        {
            w.Click("btEnviar");
            w.WaitUntil(() => !w.Get<BackgroundWorker>("SetSettingsBack").IsBusy, "the lists are sent");
            return Message(w);
        }

        /// <summary>
        /// A contact slot whose flash cannot be read: the MC1T reads each write back as it goes,
        /// so there the write of a contact of each list fails; the Bravo Pro and the MPC-1T write
        /// it, and the send's own read-back fails. Either way the send reports the error.
        /// </summary>
        [Fact]
        public void A_Contact_That_Is_Not_Written_Or_Not_Read_Back_Fails_The_Send()
        {
            MainWindow.Run("0x61", w =>
            {
                // The first contact slot of panel 0x61 is made unreadable, and the expected code
                // differs for each list.
                w.Get<WinUsbDevice>("myWinUsbDevice").UnreadableAddress = w.Get<EquipCTR>("_equip").EquipConst.ContactAddress;
                Type(w, "txtAddList1", "1234", true);
                Assert.Equal("Erro 7142", Send(w));
                // Each list is cleared before the next one is filled, so every send holds one
                // number in one list.
                w.Click("btClearList1");
                Type(w, "txtAddList2", "1234", true);
                Assert.Equal("Erro 7230", Send(w));
                w.Click("btClearList2");
                Type(w, "txtAddList3", "1234", true);
                Assert.Equal("Erro 7316", Send(w));
            });
            MainWindow.Run("0x1A", w =>
            {
                // On panel 0x1A only list 3 is checked.
                w.Get<WinUsbDevice>("myWinUsbDevice").UnreadableAddress = w.Get<EquipCTR>("_equip").EquipConst.ContactAddress;
                Type(w, "txtAddList3", "1234", true);
                Assert.Equal("Erro 7316", Send(w));
            });
            MainWindow.Run("0x7A", w =>
            {
                // The porter contacts follow the apartment table (empty here); the third list
                // starts one slot after the first list's last slot.
                uint first = w.Get<EquipCTR>("_equip").EquipConst.ContactAddress + (uint)w.Get<DataGridView>("dataApart").RowCount * 8;
                w.Get<WinUsbDevice>("myWinUsbDevice").UnreadableAddress = first;
                Type(w, "txtAddList1", "1234", true);
                Assert.Equal("Erro 2657", Send(w));
                w.Click("btClearList1");
                // With list 1 cleared, the unreadable address moves one 8-byte slot on, where the
                // third list's first number lies.
                w.Get<WinUsbDevice>("myWinUsbDevice").UnreadableAddress = first + 8;
                Type(w, "txtAddList3", "4321", true);
                Assert.Equal("Erro 7011", Send(w));
            });
        }

        /// <summary>
        /// carregarAlarme lists the alarm numbers of its five 8-byte slots, each with as many
        /// digits as Dígitos locais; an odd count takes the last digit from a high nibble.
        /// </summary>
        [Fact]
        public void Alarm_Numbers_Load_From_Their_Five_Slots()
        {
            MainWindow.Run("0x71", w =>
            {
                // Writes five 8-byte slots at 0xFC40, 0xFC48, and so on up to 0xFC60. Slot i holds
                // 12 34, then 0x50 + i, then 0x7F, then four 0xFF.
                for (uint i = 0; i < 5; i++)
                    w.Call("ProgMem", (uint)(0xFC40 + 8 * i), new byte[] { 0x12, 0x34, (byte)(0x50 + i), 0x7F, 0xFF, 0xFF, 0xFF, 0xFF }, (byte)0x8F, false);
                // Dígitos locais set to 07 asks for 7 digits. The first six are 1 2 3 4 5 and i
                // from three bytes, and the seventh comes from the high nibble of 0x7F, giving
                // 1234507 for slot 0.
                w.Get<Control>("txtDigitosLocal").Text = "07";
                // The address is passed as a uint, with the u suffix keeping the boxed argument of
                // that type.
                w.Call("carregarAlarme", 0xFC40u);
                Assert.Equal(new[] { "1234507", "1234517", "1234527", "1234537", "1234547" }, Items(w, "listContact2"));
            });
        }
    }
}
