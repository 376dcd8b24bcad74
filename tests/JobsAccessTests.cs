/*
 * Drives the main window through its buttons and dialogs on several panel models and checks access
 * rules from both sides: the window's grids and messages, and the rule lists of the panel object
 * reached by reflection. Helpers type into the form, answer frmAccessRule through the OnDialog
 * callback, wait for the send and load workers, and read the panel's private byte lists. Those
 * lists are returned as they are, not copied, so a test can also add records to them before a send
 * or load. Each test starts a window on its model code and runs its steps in order, with a send or
 * load first wherever later steps depend on what the panel holds.
 */
using System;
using System.Collections.Generic;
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
    /// Access rules (tab Acesso, frmAccessRule, CSV, sending and reading them), the RS485 rules
    /// of tab Blocos, tab Acessos Temporários and tab Eventos.
    /// </summary>
    public class JobsAccessTests
    {
        /// <summary>
        /// These flags reach private instance members: the frmMain field that holds the panel
        /// object, and the fields, methods and properties of that object.
        /// </summary>
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic;

        /// <summary>
        /// Fills the apartment and first-contact boxes and clicks the add button, the same path a
        /// user takes in tab Apartamentos.
        /// </summary>
        static void AddApart(MainWindow w, string apart, string contact)
        {
            w.Get<TextBox>("txtApart").Text = apart;
            w.Get<TextBox>("txtContactApart1").Text = contact;
            w.Click("btAddApartList");
        }

        /// <summary>
        /// Clicks a button that may start a transfer and returns the status bar text once the
        /// transfer has ended.
        /// </summary>
        static string Run(MainWindow w, string button)
        {
            w.Click(button);
            // Both workers are polled, so the wait covers whichever one the clicked button starts.
            w.WaitUntil(() => !w.Get<BackgroundWorker>("SetSettingsBack").IsBusy && !w.Get<BackgroundWorker>("GetSettingsBack").IsBusy, button + " ends");
            // A short pump after the workers finish lets queued UI work run, so the status label
            // read next holds the final text.
            w.Pump(200);
            return w.Get<ToolStripStatusLabel>("mensagemTexto").Text;
        }

        /// <summary>Opens the apartment list of tab Acesso and chooses one.</summary>
        static void Choose(MainWindow w, string apart)
        {
            var cb = w.Get<ComboBox>("cbApartAccessRules");
            // The drop-down handler is called directly to fill the apartment list. Setting
            // SelectedItem to a value that is not in the list would select nothing.
            w.Call("cbApartAccessRules_DropDown", cb, EventArgs.Empty);
            cb.SelectedItem = apart;
        }

        /// <summary>
        /// Clicks a button that opens frmAccessRule, chooses the entry and output, types the
        /// password and clicks OK; a refused rule's dialog is then cancelled.
        /// </summary>
        static void Rule(MainWindow w, string button, string password, int entry = 0, int output = 0)
        {
            // Only the first frmAccessRule is filled in. Any later form, or a form of another
            // type, is closed unfilled.
            bool filled = false;
            w.OnDialog = f =>
            {
                if (!(f is frmAccessRule) || filled) { f.Close(); return; }
                filled = true;
                // The dialog's controls are found by name, so cbEntrada, cbSaida, txtSenha and
                // btOK must match the dialog's control names.
                var all = MainWindow.Controls(f).ToList();
                ((ComboBox)all.First(c => c.Name == "cbEntrada")).SelectedIndex = entry;
                ((ComboBox)all.First(c => c.Name == "cbSaida")).SelectedIndex = output;
                all.First(c => c.Name == "txtSenha").Text = password;
                var ok = (Button)all.First(c => c.Name == "btOK");
                // The OK click is queued with BeginInvoke, so it runs on the dialog's own loop
                // after this callback returns, with the values above already set.
                f.BeginInvoke(new Action(ok.PerformClick));
            };
            w.Click(button);
            // The callback is cleared so it does not answer dialogs opened by later steps.
            w.OnDialog = null;
        }

        static void Select(DataGridView grid, int row)
        {
            // Only the given row stays selected, so buttons that act on the selection act on that
            // row alone.
            grid.ClearSelection();
            grid.Rows[row].Selected = true;
        }

        static string TempFile(string name, params string[] lines)
        {
            // All files go into one folder under the temp path, and the name picks the file inside
            // it.
            string dir = Path.Combine(Path.GetTempPath(), "jobs-access");
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, name);
            // Any old file of the same name is removed first (File.Delete does nothing when it is
            // absent). With no lines, the file stays absent, which lets an export test wait for it
            // to appear.
            File.Delete(path);
            if (lines.Length > 0)
                File.WriteAllLines(path, lines);
            return path;
        }

        static object Panel(MainWindow w)
        {
            // The private field myWinUsbDevice of frmMain holds the panel object the window works
            // with.
            return typeof(frmMain).GetField("myWinUsbDevice", Members).GetValue(w.Form);
        }

        static List<byte[]> PanelList(MainWindow w, string field)
        {
            object panel = Panel(w);
            // The field is looked up on the panel's runtime type, and the list object itself is
            // returned. Adding to it therefore changes what the panel holds.
            return (List<byte[]>)panel.GetType().GetField(field, Members).GetValue(panel);
        }

        /// <summary>The panel's access rules: key, output and entry (bytes 0..14).</summary>
        static string[] PanelRules(MainWindow w)
        {
            // The first 15 bytes of each record become hex pairs joined by hyphens, as in
            // 12-34-FF-…. A record shorter than 15 bytes would throw.
            return PanelList(w, "accessRules").Select(r => BitConverter.ToString(r, 0, 15)).ToArray();
        }

        static string[] Rows(DataGridView grid, int columns)
        {
            // The grid's empty new-row placeholder is skipped. Each row becomes its first cells
            // joined by spaces, and a null cell gives an empty part, as in "202 " for an apartment
            // with no contact.
            return grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => string.Join(" ", Enumerable.Range(0, columns).Select(i => r.Cells[i].Value))).ToArray();
        }

        static string[] RuleRows(MainWindow w)
        {
            // Reads the first two columns of the rules grid, the access type then the password, as
            // in "Senha_FA 1234".
            return Rows(w.Get<DataGridView>("dgvAcessRules"), 2);
        }

        /// <summary>
        /// The rule dialog refuses a repeated password and a malformed one. The three accepted
        /// rules reach the panel in the order added, and a load lists them again under the chosen
        /// apartment.
        /// </summary>
        [Fact]
        public void Rules_Added_In_The_Dialog_Are_Checked_Sent_And_Read_Back()
        {
            MainWindow.Run("0x1A", w =>
            {
                AddApart(w, "101", "11999990001");
                // Selecting the apartment's row first lets the access control button open tab
                // Acesso with that apartment already chosen, as the next two asserts check.
                Select(w.Get<DataGridView>("dataApart"), 0);
                w.Click("btApartAccessControl");
                Assert.Same(w.Get<TabPage>("tabAccessCtrl"), w.Get<TabControl>("tabPageCtrl").SelectedTab);
                Assert.Equal("101", w.Get<ComboBox>("cbApartAccessRules").SelectedItem);

                Rule(w, "btAddAccessRule", "1234");
                Rule(w, "btAddAccessRule", "abcd", 1, 1);
                Rule(w, "btAddAccessRule", "12AF");
                Rule(w, "btAddAccessRule", "1234");
                Rule(w, "btAddAccessRule", "12");
                // Of the five tries, the second 1234 is refused as already registered and "12" is
                // refused for its format. Only these two messages appear, so the other three were
                // taken.
                Assert.Equal(new[] { "A senha/tag já foi cadastrada!", "Formato incorreto de senha para o apartamento 101 - 12" }, w.Messages);

                Assert.Equal("Configuração enviada", Run(w, "btEnviar"));
                // The lowercase abcd reaches the panel upper-cased as AB-CD, and the records
                // follow the order of the adds.
                Assert.Equal(new[] {
                    "12-34-FF-FF-FF-FF-FF-FF-00-10-1F-FF-FF-00-00",
                    "AB-CD-FF-FF-FF-FF-FF-FF-04-10-1F-FF-FF-01-01",
                    "12-AF-FF-FF-FF-FF-FF-FF-00-10-1F-FF-FF-00-00" }, PanelRules(w));

                // The F that ends 12AF is taken for the fill by the read; a Senha gets it back.
                Assert.Equal("Configuração carregada", Run(w, "btCarregar"));
                // The apartment is chosen again after the load so the grid lists the rules just
                // read. The rule added with entry 1 and output 1 reads back as Tag_AUX.
                Choose(w, "101");
                Assert.Equal(new[] { "Senha_FA 1234", "Tag_AUX ABCD", "Senha_FA 12AF" }, RuleRows(w));
            });
        }

        /// <summary>
        /// After a load the panel gets only the changes (delete, replace, insert), and after a
        /// send it holds what the window shows, so the next send neither deletes a rule again nor
        /// leaves the old copy of one edited since.
        /// </summary>
        [Fact]
        public void Changes_Reach_The_Panel_Send_After_Send_And_Limpar_Empties_It()
        {
            MainWindow.Run("0x1A", w =>
            {
                AddApart(w, "101", "11999990001");
                Choose(w, "101");
                Rule(w, "btAddAccessRule", "1234");
                Rule(w, "btAddAccessRule", "5678");
                // Sending and then loading gives the window and the panel the same two rules, 1234
                // and 5678, before the changes begin.
                Run(w, "btEnviar");
                Run(w, "btCarregar");
                Choose(w, "101");
                var grid = w.Get<DataGridView>("dgvAcessRules");
                Select(grid, 0);
                // Row 0 (1234) becomes 4321 with entry 0 and output 2. Row 1 (5678) is then
                // deleted and 1111 is added, so one send carries a replace, a delete and an
                // insert.
                Rule(w, "btEditAccessRule", "4321", 0, 2);
                Select(grid, 1);
                w.Click("btDelAccessRule");
                Rule(w, "btAddAccessRule", "1111");
                Assert.Equal("Configuração enviada", Run(w, "btEnviar"));
                // 5678 is gone, 1234 was replaced rather than kept beside 4321, and 1111 was
                // appended.
                Assert.Equal(new[] {
                    "43-21-FF-FF-FF-FF-FF-FF-02-10-1F-FF-FF-02-00",
                    "11-11-FF-FF-FF-FF-FF-FF-00-10-1F-FF-FF-00-00" }, PanelRules(w));

                // A second round edits 1111 to 2222 right after a send. The panel then holds 2222
                // and no longer 1111.
                Select(grid, 1);
                Rule(w, "btEditAccessRule", "2222");
                Assert.Equal("Configuração enviada", Run(w, "btEnviar"));
                Assert.Equal(new[] {
                    "43-21-FF-FF-FF-FF-FF-FF-02-10-1F-FF-FF-02-00",
                    "22-22-FF-FF-FF-FF-FF-FF-00-10-1F-FF-FF-00-00" }, PanelRules(w));

                // A rule edited and then deleted is deleted on the panel.
                Select(grid, 0);
                // 4321 is edited to 3333 and then deleted before any send, so neither 4321 nor
                // 3333 may stay on the panel.
                Rule(w, "btEditAccessRule", "3333");
                Select(grid, 0);
                w.Click("btDelAccessRule");
                Assert.Equal("Configuração enviada", Run(w, "btEnviar"));
                Assert.Equal(new[] { "22-22-FF-FF-FF-FF-FF-FF-00-10-1F-FF-FF-00-00" }, PanelRules(w));

                // Limpar asks first, and Yes lets it go on. The panel list is checked without
                // another send, so the clear reaches the panel on its own click, and the grid
                // empties too.
                w.Answer = DialogResult.Yes;
                w.Click("btClearAccess");
                Assert.Empty(PanelRules(w));
                Assert.Empty(RuleRows(w));
            });
        }

        /// <summary>
        /// Bravo WEB: Importar reads the program's own layout (filters, duplicates, new
        /// apartments, dates, times, weekdays) and the web layout; Exportar > Acessos writes the
        /// program's layout back.
        /// </summary>
        [Fact]
        public void Csv_Import_In_Both_Layouts_And_Export()
        {
            MainWindow.Run("0x2C", w =>
            {
                // Only 101 is known before the import; 202 exists only in the file.
                AddApart(w, "101", "11999990001");
                // The second row gives "Ap 202" and "ab-12", which the import reduces to 202 and
                // AB12. The third row uses commas and lowercase names, and the fourth repeats its
                // apartment and password, so one of the two counts as the duplicate. The empty
                // last row counts neither as imported nor as a duplicate.
                string native = TempFile("native.csv",
                    "\"101\";\"1234\";Senha;Fecho;;;;;127",
                    "\"Ap 202\";\"ab-12\";Tag;FechoERele;2024-01-01;08:00;2024-12-31;18:30;62",
                    "202,9999,senha,aux,,,,,",
                    "202;9999;Senha;Rele;;;;;127",
                    "");
                // Yes answers the window's questions during the import. This lets the import add
                // apartment 202, which the grid then lists with no contact.
                w.Answer = DialogResult.Yes;
                w.OnDialog = MainWindow.ChooseFile(native);
                w.Click("btImportAccessRule");
                Assert.Equal("3 registros importados. 1 duplicados ignorados", w.Messages.Last());
                Assert.Equal(new[] { "101 11999990001", "202 " }, Rows(w.Get<DataGridView>("dataApart"), 2));
                // Cancelling the file dialog keeps the rules.
                w.OnDialog = null;
                w.Click("btImportAccessRule");
                Choose(w, "202");
                // FechoERele shows as Tag_FA_e_AUX, and the 9999 rule shows as Senha_AUX.
                Assert.Equal(new[] { "Tag_FA_e_AUX AB12", "Senha_AUX 9999" }, RuleRows(w));

                string exported = TempFile("exported.csv");
                w.OnDialog = MainWindow.ChooseFile(exported);
                w.Click("btExportaAcessosWeb");
                // The test waits until the file exists with one line per rule, three in all,
                // before reading it.
                w.WaitUntil(() => File.Exists(exported) && File.ReadAllLines(exported).Length == 3, "the export");
                w.OnDialog = null;
                // The written layout quotes apartment and password and gives "Ap 202" as 202 and
                // ab-12 as AB12. It maps the types back, for example Senha_AUX to Senha;Rele, and
                // keeps empty dates and times empty.
                Assert.Equal(new[] {
                    "\"101\";\"1234\";Senha;Fecho;;;;;127",
                    "\"202\";\"AB12\";Tag;FechoERele;2024-01-01;08:00;2024-12-31;18:30;62",
                    "\"202\";\"9999\";Senha;Rele;;;;;127" }, File.ReadAllLines(exported));

                // Web layout: yes to it, and yes to joining block 1 and apartment 101.
                string web = TempFile("web.csv", "1;101;Joao;4321;senha;fecho;2024-01-01;08:00;2024-12-31;18:00;seg;ter;sab");
                // Block 1 and apartment 101 come out joined as apartment 1101, senha and fecho as
                // Senha_Fecho, and the three weekdays as the raw value 70.
                w.OnDialog = MainWindow.ChooseFile(web);
                w.Click("btImportAccessRule");
                w.OnDialog = null;
                Assert.Equal("1 registros importados", w.Messages.Last());
                // Single also checks that the list now holds this rule alone; the three rules
                // imported earlier are no longer in it.
                var rule = w.Get<List<AccessControlEntry>>("M_AccessControl_All").Single();
                Assert.Equal("1101 4321 Senha_Fecho 2024-01-01 08:00 2024-12-31 18:00 70", string.Join(" ", rule.Apartamento, rule.Password, rule.SAccessType,
                    rule.BeginingDate.Value.ToString("yyyy-MM-dd"), rule.BeginingTime.Value.ToString("HH:mm"),
                    rule.EndingDate.Value.ToString("yyyy-MM-dd"), rule.EndingTime.Value.ToString("HH:mm"), rule.WeekRange.RawValue));
            });
        }

        /// <summary>
        /// Bravo Demo (8 rules per apartment, 40 in all): the import and the Adicionar button stop
        /// at the apartment's limit, and a send into a full panel memory is reported.
        /// </summary>
        [Fact]
        public void Apartment_Limit_And_Full_Panel_Memory()
        {
            MainWindow.Run("0x1C", w =>
            {
                AddApart(w, "101", "11999990001");
                AddApart(w, "202", "11999990002");
                // "100" + i gives passwords 1000 to 1008: nine rules for apartment 101, one more
                // than its limit.
                string file = TempFile("nine.csv", Enumerable.Range(0, 9).Select(i => "101;100" + i + ";Senha;Fecho;;;;;127").ToArray());
                w.Answer = DialogResult.Yes;
                // The import method is called directly with the file path, so no file dialog
                // opens. Yes answers the limit question, and the import goes on without adding a
                // ninth rule for 101.
                w.Call("ImportAccessRulesFromCSV", file, false, false);
                // Messages holds exactly these two: the question when the ninth row hits the
                // limit, then the count of eight.
                Assert.Equal(new[] { "número máximo de senhas para o apartamento 101 atingido! Deseja continuar com a importação?", "8 registros importados" }, w.Messages);

                Choose(w, "101");
                w.Messages.Clear();
                // The flag records whether any form opens. At the limit, Adicionar must refuse
                // before showing frmAccessRule.
                bool dialog = false;
                w.OnDialog = f => { dialog = true; f.Close(); };
                w.Click("btAddAccessRule");
                Assert.False(dialog);
                Assert.Equal(new[] { "Número máximo de senhas atingido para o apartamento 101" }, w.Messages);

                // After this send the panel holds the eight rules of 101.
                Run(w, "btEnviar");
                var panel = PanelList(w, "accessRules");
                // 32 copies of the first record are added. Each sets byte 1 to i and byte 9 to
                // 0x30 + i / 8 (0x30 for i from 0 to 7, 0x33 for 24 to 31), so no two copies are
                // equal. With the eight rules sent, the panel holds 40 records.
                for (int i = 0; i < 32; i++)
                {
                    var other = (byte[])panel[0].Clone();
                    other[9] = (byte)(0x30 + i / 8);
                    other[1] = (byte)i;
                    panel.Add(other);
                }
                Choose(w, "202");
                Rule(w, "btAddAccessRule", "2222");
                // Apartment 202 is under its own limit, but the panel has no room left, so the
                // send reports full memory and names 202.
                Assert.Equal("Memória do equipamento cheia: apartamento 202", Run(w, "btEnviar"));
            });
        }

        /// <summary>
        /// Types text into one cell as a user would: the cell is made current, edited, and
        /// committed with EndEdit, which raises the grid's validation events. The pump then lets
        /// any message they show be handled.
        /// </summary>
        static void Type(MainWindow w, DataGridView grid, int row, int column, string text)
        {
            grid.CurrentCell = grid.Rows[row].Cells[column];
            grid.BeginEdit(false);
            grid.EditingControl.Text = text;
            grid.EndEdit();
            w.Pump(100);
        }

        /// <summary>
        /// A non-Bravo panel with RS485: rows typed into Blocos get their defaults and checks,
        /// and Enviar replaces the panel's RS485 rules with them.
        /// </summary>
        [Fact]
        public void Rs485_Rules_Typed_In_Blocos_Are_Checked_And_Sent()
        {
            // The dictionary given after the test body sets PANEL_RS485 to 1 for this window.
            MainWindow.Run("0x9B", w =>
            {
                AddApart(w, "101", "11999990001");
                AddApart(w, "202", "11999990002");
                // 404 is added with no contact; the Blocos grid below still refuses it, just as it
                // refuses 303, which is not in the list at all.
                AddApart(w, "404", "");
                w.Get<TabControl>("tabPageCtrl").SelectedTab = w.Get<TabPage>("tabAccessControl485");
                var grid = w.Get<DataGridView>("dgViewAccessControl");
                // The typing order is: apartments in rows 0 and 1, #7 in row 1 column 5, a refused
                // address of 200 in row 1, a kept 12 in row 0, a refused output of 9, then 303 and
                // 404 in row 2.
                Type(w, grid, 0, 0, "101");
                Type(w, grid, 1, 0, "202");
                Type(w, grid, 1, 5, "#7");
                Type(w, grid, 1, 1, "200");
                Type(w, grid, 0, 1, "12");
                Type(w, grid, 0, 4, "9");
                Type(w, grid, 2, 0, "303");
                Type(w, grid, 2, 0, "404");
                // One message per refusal, in typing order.
                Assert.Equal(new[] { "Endereço Inválido [0-128]", "Saída Inválida [0-7]", "Apartamento não encontrado", "Apartamento não encontrado" }, w.Messages);
                // The refused address and output keep their default of 1. Each row gets Fixo, 4
                // and 1, row 0 keeps the default *1, and row 2 is not kept.
                Assert.Equal(new[] { "101 12 Fixo 4 1 *1", "202 1 Fixo 4 1 #7" }, Rows(grid, 6));

                // A zeroed 10-byte record is put on the panel first. After the send it is gone and
                // only the two typed rows remain, so the send replaces the whole list.
                PanelList(w, "rs485Rules").Add(new byte[10]);
                Assert.Equal("Configuração enviada", Run(w, "btEnviar"));
                Assert.Equal(new[] { "10-1F-FF-FF-0C-00-04-01-2A-01", "20-2F-FF-FF-01-00-04-01-23-07" },
                    PanelList(w, "rs485Rules").Select(r => BitConverter.ToString(r)));
            }, new Dictionary<string, string> { { "PANEL_RS485", "1" } });
        }

        /// <summary>
        /// A temporary access (its apartment not all digits) read from the panel is listed, and
        /// Excluir deletes it there on Enviar; Ler Eventos reads the panel's events into the table.
        /// </summary>
        [Fact]
        public void Temporary_Access_And_Event_Log()
        {
            MainWindow.Run("0x1A", w =>
            {
                AddApart(w, "101", "11999990001");
                Choose(w, "101");
                Rule(w, "btAddAccessRule", "1234");
                Run(w, "btEnviar");
                // A copy of the sent rule with bytes 0 and 9 changed is added to the panel. After
                // the load it appears in the temporary-access grid.
                var temporary = (byte[])PanelList(w, "accessRules")[0].Clone();
                temporary[0] = 0x55;
                temporary[9] = 0xA1;
                PanelList(w, "accessRules").Add(temporary);
                object panel = Panel(w);
                MethodInfo addEvent = panel.GetType().GetMethod("AddEvent", Members);
                // The second event passes null where the first passes two bytes, and the matching
                // column of its row stays empty in the events table.
                addEvent.Invoke(panel, new object[] { (byte)1, new byte[] { 0x10, 0x1F, 0xFF, 0xFF }, new byte[] { 0x11, 0x99 }, (byte)0x96, (byte)0 });
                addEvent.Invoke(panel, new object[] { (byte)2, new byte[] { 0x20, 0x2F, 0xFF, 0xFF }, null, (byte)0x97, (byte)1 });

                Run(w, "btCarregar");
                var temp = w.Get<DataGridView>("dgvTempAccess");
                Assert.Equal(new[] { "a11 5534" }, Rows(temp, 2));
                // The row is picked through CurrentCell before Excluir is clicked.
                temp.CurrentCell = temp.Rows[0].Cells[1];
                w.Click("btDeleteTempAccess");
                Assert.Empty(Rows(temp, 2));
                // This send removes the temporary access from the panel, leaving only the 1234
                // rule.
                Run(w, "btEnviar");
                Assert.Equal(new[] { "12-34-FF-FF-FF-FF-FF-FF-00-10-1F-FF-FF-00-00" }, PanelRules(w));

                var events = w.Get<DataGridView>("dgvEvents");
                // The expected date is the panel's private Clock property formatted as dd/MM/yy,
                // so the check does not rest on the machine's date.
                string today = ((DateTime)panel.GetType().GetProperty("Clock", Members).GetValue(panel)).ToString("dd/MM/yy");
                // numCommand is set to 3 before the read. Of the event columns, 3 and those past 8
                // are not compared.
                w.Get<NumericUpDown>("numCommand").Value = 3;
                w.Click("btReadExternalComand");
                Assert.Equal(new[] { "1 1 " + today + " 0 101 1199 0x96 0", "2 2 " + today + " 0 202  0x97 1" },
                    events.Rows.Cast<DataGridViewRow>().Select(r => string.Join(" ", new[] { 0, 1, 2, 4, 5, 6, 7, 8 }.Select(i => r.Cells[i].Value))));
                // After the two events the status bar reports that there is no new event.
                Assert.Equal("Nenhum evento novo", w.Get<ToolStripStatusLabel>("mensagemTexto").Text);
                w.Click("btClearEventTable");
                // A count of 0 also means the events grid keeps no placeholder row.
                Assert.Equal(0, events.Rows.Count);
            });
        }

        /// <summary>
        /// Controle de Acesso has no apartment tab: its rules come with its own columns from a
        /// CSV, go to the panel, and come back with their apartments.
        /// </summary>
        [Fact]
        public void Controle_De_Acesso_Rules_With_Their_Own_Columns()
        {
            MainWindow.Run("129", w =>
            {
                // The wiegand and rele names are accepted in any case, and the third row leaves
                // type and output empty. The fourth row repeats the third's apartment and password
                // in two columns, so one of the two counts as the duplicate.
                string file = TempFile("controle.csv",
                    "\"101\";\"AB12CD\";Wiegand1;Rele1;;;;;127",
                    "\"101\";\"AB12CE\";wiegand3;rele3e4;;;;;127",
                    "\"202\";\"1234\";;;;;;;127",
                    "\"202\";\"1234\"");
                w.Answer = DialogResult.Yes;
                w.OnDialog = MainWindow.ChooseFile(file);
                w.Click("btImportAccessRule");
                w.OnDialog = null;
                Assert.Equal("3 registros importados. 1 duplicados ignorados", w.Messages.Last());
                Assert.Equal("Configuração enviada", Run(w, "btEnviar"));
                Assert.Equal(new[] {
                    "AB-12-CD-FF-FF-FF-FF-FF-00-10-1F-FF-FF-00-00",
                    "AB-12-CE-FF-FF-FF-FF-FF-00-10-1F-FF-FF-05-02",
                    "12-34-FF-FF-FF-FF-FF-FF-00-20-2F-FF-FF-06-04" }, PanelRules(w));

                // The apartment list is cleared before the load, so 202 can only be chosen if the
                // load rebuilds the list from the panel's rules.
                w.Get<List<string>>("M_Apartamentos_Access").Clear();
                Run(w, "btCarregar");
                Choose(w, "202");
                // The empty type and output from the file come back as WiegandTodas_Default.
                Assert.Equal(new[] { "WiegandTodas_Default 1234" }, RuleRows(w));
                string exported = TempFile("controle-out.csv");
                // The export is called directly with a path and true. Names come out in one case
                // (Wiegand3, Rele3E4), and the 202 row's empty columns come out as WiegandTodas
                // and Default.
                w.Call("ExportAccessRulesToCSV", exported, true);
                Assert.Equal(new[] {
                    "\"101\";\"AB12CD\";Wiegand1;Rele1;;;;;127",
                    "\"101\";\"AB12CE\";Wiegand3;Rele3E4;;;;;127",
                    "\"202\";\"1234\";WiegandTodas;Default;;;;;127" }, File.ReadAllLines(exported));
            });
        }
    }
}
