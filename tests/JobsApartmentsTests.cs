/*
 * Checks tab Apartamentos through the main window. It covers adding by button and by Enter;
 * refusing letters, repeated contacts and overlong numbers; the limits on apartments and contacts;
 * and locating, removing and clearing. Other tests export the list and import it back with extra
 * rows, send it to three models and load it into an emptied grid, and write, read and delete it
 * through tab Memória. Helpers add rows, press keys by reflection, read the grid as
 * apartment=contact pairs and wait for the send and load workers.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace WinUsbDemo.Tests
{
    /// <summary>
    /// Tab Apartamentos (the apartment grid, its checks, import and export, Enviar and Carregar)
    /// and tab Memória (the panel's external memory).
    /// </summary>
    public class JobsApartmentsTests
    {
        static void Add(MainWindow w, string apart, string contact)
        {
            w.Get<TextBox>("txtApart").Text = apart;
            w.Get<TextBox>("txtContactApart1").Text = contact;
            w.Click("btAddApartList");
        }

        static void Press(TextBox box, char key)
        {
            // OnKeyPress is protected, so it is invoked by reflection; it raises the box's
            // KeyPress handlers as a typed key would.
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { new KeyPressEventArgs(key) });
        }

        /// <summary>
        /// The grid's rows as "apartment=contact", in grid order; no contact reads as empty.
        /// </summary>
        static string Grid(MainWindow w)
        {
            // Each grid row holds one contact, so an apartment with three contacts gives three
            // pairs.
            return string.Join(" ", w.Get<DataGridView>("dataApart").Rows.Cast<DataGridViewRow>()
                .Select(r => r.Cells[0].Value + "=" + (r.Cells[1].Value ?? "")));
        }

        static string Message(MainWindow w)
        {
            return w.Get<ToolStripStatusLabel>("mensagemTexto").Text;
        }

        static void RunWorker(MainWindow w, string button)
        {
            w.Click(button);
            // Both workers are polled, so the wait covers whichever transfer the button starts.
            w.WaitUntil(() => !w.Get<BackgroundWorker>("SetSettingsBack").IsBusy && !w.Get<BackgroundWorker>("GetSettingsBack").IsBusy, button + " ends");
        }

        /// <summary>
        /// Bravo Demo: 5 apartments with at most 3 contacts each.
        /// </summary>
        [Fact]
        public void Adds_Apartments_With_Button_And_Enter_Within_The_Checks_And_Limits()
        {
            MainWindow.Run("0x1C", w =>
            {
                w.Get<TabControl>("tabPageCtrl").SelectedTab = w.Get<TabPage>("tabAgendaApart");
                var apart = w.Get<TextBox>("txtApart");
                var contact = w.Get<TextBox>("txtContactApart1");
                // Enter in the apartment box moves focus to the contact box, and Enter there adds
                // the row and empties the apartment box. The letter in "2b02" is dropped, and the
                // row is listed as 202.
                apart.Text = "2b02";
                Press(apart, '\r');
                Assert.Same(contact, w.Form.ActiveControl);
                contact.Text = "2022";
                Press(contact, '\r');
                Assert.Equal("", apart.Text);
                var letter = new KeyPressEventArgs('x');
                typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(contact, new object[] { letter });
                // Handled set to true shows that the contact box refuses the letter.
                Assert.True(letter.Handled);

                Add(w, "101", "1199");
                Add(w, "101", "1198");
                // An empty apartment is refused with the digits-only message.
                Add(w, "", "1197");
                Assert.Equal("Somente números", Message(w));
                // 1199 is already a contact of 101.
                Add(w, "101", "1199");
                Assert.Equal("Número já existe na agenda", Message(w));
                Add(w, "101", "1197");
                // 1196 would be a fourth contact for 101 and is refused. 6 would be a sixth
                // apartment (101, 202, 3, 4 and 5 are there) and is also refused.
                Add(w, "101", "1196");
                Add(w, "3", ""); Add(w, "4", ""); Add(w, "5", ""); Add(w, "6", "");
                // Only these two refusals go to Messages; the others are read from the status bar.
                Assert.Equal(new[] { "Número máximo de contatos atingido para o apartamento 101", "Número máximo de apartamentos atingido!" }, w.Messages);
                // The pairs are sorted before comparing, so the check does not rest on row order.
                Assert.Equal(new[] { "101=1197", "101=1198", "101=1199", "202=2022", "3=", "4=", "5=" }, Grid(w).Split(' ').OrderBy(t => t));

                // A contact edited in the grid stays digits only and within the 14 digits of a slot.
                var grid = w.Get<DataGridView>("dataApart");
                var cell = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "5").Cells[1];
                grid.CurrentCell = cell;
                // Setting Value on the current cell raises the grid's value-changed handling, as
                // an edit would.
                cell.Value = "11a9";
                Assert.Equal("Somente números", Message(w));
                // 15 digits, one over the slot, are refused and the cell is emptied, while 5055
                // stays.
                cell.Value = "123456789012345";
                Assert.Equal("Número muito longo", Message(w));
                Assert.Equal("", cell.Value);
                cell.Value = "5055";
                Assert.Equal("5055", cell.Value);
            });
        }

        [Fact]
        public void Locates_Selects_And_Removes_Apartments()
        {
            MainWindow.Run("0x1A", w =>
            {
                var grid = w.Get<DataGridView>("dataApart");
                var label = w.Get<Label>("lblSelectedApart");
                Add(w, "101", "1199");
                Add(w, "202", "2022");
                Add(w, "101", "1198");

                // 999 is not in the grid.
                w.Get<TextBox>("txtApart").Text = "999";
                w.Click("linkLocate");
                Assert.Equal("Apartamento não encontrado", Message(w));
                w.Get<TextBox>("txtApart").Text = "101";
                w.Click("linkLocate");
                // 101 has two rows, one per contact, and both are selected, so the removal removes
                // both.
                Assert.Equal("2 selecionado(s)", label.Text);
                w.Click("btRemoveApart");
                Assert.Equal("202=2022", Grid(w));

                w.Click("linkCleanSelectionApart");
                Assert.Equal("", label.Text);
                w.Click("btRemoveApart");
                Assert.Equal("Selecione um apartamento", Message(w));

                // The answer No leaves the list as it is; Yes empties it.
                w.Answer = DialogResult.No;
                w.Click("linkClearApartList");
                Assert.Equal("202=2022", Grid(w));
                w.Answer = DialogResult.Yes;
                w.Click("linkClearApartList");
                Assert.Equal(0, grid.RowCount);
            });
        }

        /// <summary>
        /// The export is read back by the import; the import skips what the panel cannot hold and
        /// stops at the model's limit (Bravo Demo: 5 apartments).
        /// </summary>
        [Fact]
        public void Exports_And_Imports_The_Apartment_List()
        {
            MainWindow.Run("0x1C", w =>
            {
                // Each run uses a new file name, and the finally block deletes the file even when
                // an assert fails.
                string file = Path.Combine(Path.GetTempPath(), "aparts-" + Guid.NewGuid().ToString("N") + ".csv");
                try
                {
                    Add(w, "101", "1199");
                    Add(w, "202", "");
                    w.OnDialog = MainWindow.ChooseFile(file);
                    w.Click("btExportMP1TCondList");
                    // The export writes apartment and contact quoted and separated by a semicolon,
                    // with an empty contact as "".
                    Assert.Equal(new[] { "\"101\";\"1199\"", "\"202\";\"\"" }, File.ReadAllLines(file));

                    // The appended lines end with "\n" only. abc is not digits and 303's contact
                    // has 15 digits, so both are skipped. 404 uses a comma, 505 has no contact,
                    // and 707 and 808 come after the fifth apartment.
                    File.AppendAllText(file, "abc;1\n303;123456789012345\n404,4044\n505\n606;6\n707;7\n808;8\n");
                    w.Answer = DialogResult.Yes;
                    w.Click("btImportMP1TCondList");
                    // The two exported rows appear once each, and the five counted are the five
                    // apartments shown.
                    Assert.Equal("101=1199 202= 404=4044 505= 606=6", Grid(w));
                    // The first message is not compared.
                    Assert.Equal(new[] { "Número máximo de apartamentos atingido!", "5 registros importados" }, w.Messages.Skip(1));
                }
                finally
                {
                    File.Delete(file);
                }
            });
        }

        /// <summary>
        /// Enviar puts the apartments where the model keeps them and Carregar reads them back:
        /// the external memory (Bravo Demo), the condominium tables read by carregarAgenda
        /// (MPC-1T) and the Slim's condominium tables.
        /// </summary>
        [Theory]
        [InlineData("0x1C")]
        [InlineData("0x78")]
        [InlineData("0x7D")]
        public void Sends_The_Apartments_And_Loads_Them_Back(string model)
        {
            MainWindow.Run(model, w =>
            {
                Add(w, "101", "1199");
                Add(w, "202", "2022");
                Add(w, "101", "1198");
                // The grid text before the send is kept to compare with what the load brings back.
                string sent = Grid(w);
                RunWorker(w, "btEnviar");
                Assert.Equal("Configuração enviada", Message(w));

                // The rows are cleared so the loaded grid can only hold what came from the panel.
                w.Get<DataGridView>("dataApart").Rows.Clear();
                RunWorker(w, "btCarregar");
                Assert.Equal("Configuração carregada", Message(w));
                // Both sides are split and sorted, since the load may return the rows in another
                // order.
                Assert.Equal(sent.Split(' ').OrderBy(t => t), Grid(w).Split(' ').OrderBy(t => t));
            });
        }

        [Fact]
        public void Memory_Tab_Writes_Reads_And_Deletes_The_Apartments()
        {
            MainWindow.Run("0x1C", w =>
            {
                var log = w.Get<TextBox>("txtLogExternal");
                Add(w, "101", "1199");
                Add(w, "202", "");
                w.Click("btWriteExternal");
                w.Click("btReadExternal");
                // Blank log lines are left out. After the write and the read, the log lists each
                // apartment with its contact, 202 with none.
                Assert.Equal(new[] { "Apartamentos gravados na memória externa", "2 apartamento(s) na memória externa", "101: 1199", "202: " },
                             log.Lines.Where(l => l != ""));

                w.Click("btClearEMLog");
                Assert.Equal("", log.Text);
                // After the delete, the read finds no apartment.
                w.Click("btDeleteExternal");
                w.Click("btReadExternal");
                Assert.Equal(new[] { "Apartamentos apagados da memória externa", "0 apartamento(s) na memória externa" }, log.Lines.Where(l => l != ""));
            });
        }
    }
}
