/*
 * Exercises reading and writing tags, the tag and Wiegand reads of the access-rule dialog, and the
 * tag and phone tests, through the main window started by MainWindow.Run. Dialog work goes through
 * the OnDialog helper, which feeds one step per callback into the open dialog. AddApart, AddRule
 * and Send set up apartments and rules and push them to the panel before a test starts. Counts
 * reads the tested, OK and error numbers from the count label. Stop toggles the start button and
 * waits until the test has really ended, which the next start relies on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CyreRa;
using Xunit;

namespace WinUsbDemo.Tests
{
    /// <summary>
    /// Tab Identificar TAG (LER, GRAVAR), the tag and Wiegand reads and the tag write of the
    /// access-rule dialog, and the tag and phone tests of tab "Teste TAGs/Telefones", against the
    /// panel stand-in.
    /// </summary>
    public class JobsTagsTests
    {
        /// <summary>
        /// Runs the steps on the next dialog the program opens, one per timer tick, each from the
        /// dialog's own message loop so that a message box it opens is answered; the dialog is
        /// closed after the last step if it is still open.
        /// </summary>
        static void OnDialog(MainWindow w, params Action<Form>[] steps)
        {
            // Index of the next step; each call starts it at zero, so every dialog begins from its
            // first step.
            int next = 0;
            bool busy = false;
            w.OnDialog = f =>
            {
                // While a queued step is still running, for instance blocked on a message box,
                // later callbacks are ignored so steps never overlap or run twice.
                if (busy) return;
                busy = true;
                // The step index is claimed here, before the posted action runs.
                int step = next++;
                // BeginInvoke queues the step on the dialog's own thread and returns at once, so
                // the callback does not wait for the step.
                f.BeginInvoke((Action)(() =>
                {
                    // Once all steps have run, the next callback closes the dialog unless a step
                    // already closed it.
                    if (step < steps.Length) steps[step](f);
                    else if (f.Visible) f.Close();
                    // Cleared only after the step returns, which lets the next callback queue the
                    // following step.
                    busy = false;
                }));
            };
        }

        static void Click(Form f, string button)
        {
            MainWindow.Find<Button>(f, button).PerformClick();
        }

        static void AddApart(MainWindow w, string apart, string contact)
        {
            w.Get<TextBox>("txtApart").Text = apart;
            w.Get<TextBox>("txtContactApart1").Text = contact;
            w.Click("btAddApartList");
        }

        /// <summary>Opens the add-rule dialog on the apartment and runs the steps on it.</summary>
        static void AddRule(MainWindow w, string apart, params Action<Form>[] steps)
        {
            var cb = w.Get<ComboBox>("cbApartAccessRules");
            // The drop-down handler is called directly so the list is filled with the apartments
            // before one is selected.
            w.Call("cbApartAccessRules_DropDown", cb, EventArgs.Empty);
            cb.SelectedItem = apart;
            // The steps are registered before the click that opens the dialog.
            OnDialog(w, steps);
            w.Click("btAddAccessRule");
        }

        static Action<Form> Password(string password)
        {
            // Types the password into the rule dialog and confirms with OK.
            return f => { ((frmAccessRule)f).txtSenha.Text = password; Click(f, "btOK"); };
        }

        static void Send(MainWindow w)
        {
            w.Click("btEnviar");
            // Waits for the worker that sends the settings, so the panel holds them before the
            // next step.
            w.WaitUntil(() => !w.Get<BackgroundWorker>("SetSettingsBack").IsBusy, "the send ends");
        }

        static int[] Counts(MainWindow w)
        {
            // A label such as "Testadas 5; OK 3; Erros 2" gives { 5, 3, 2 }; until the label takes
            // this form every count reads 0.
            var m = Regex.Match(w.Get<Label>("lblContagemTestTags").Text, @"Testadas (\d+); OK (\d+); Erros (\d+)");
            return m.Success ? new[] { int.Parse(m.Groups[1].Value), int.Parse(m.Groups[2].Value), int.Parse(m.Groups[3].Value) } : new[] { 0, 0, 0 };
        }

        static void Stop(MainWindow w)
        {
            // The start button also stops a running test.
            w.Click("btStartTestTAG");
            // Both the button text and the runTesteTag flag are checked, so the test loop has
            // stopped, not only the button.
            w.WaitUntil(() => w.Get<Button>("btStartTestTAG").Text == "Start" && !w.Get<bool>("runTesteTag"), "the test stops");
        }

        [Fact]
        public void Identify_Tag_Reads_And_Copies_The_ID_And_Gravar_Puts_The_Apartment_On_The_Tag()
        {
            MainWindow.Run("0x1A", w =>
            {
                w.Click("btIdentifyTAG");
                // Reading the tag fills the ID box and copies the ID to the clipboard.
                Assert.Equal("1234560070", w.Get<TextBox>("txtTagID").Text);
                Assert.Equal("1234560070", Clipboard.GetText());

                foreach (var apart in new[] { "1207", "305" })
                {
                    // Types the apartment into the write dialog and presses Gravar; each pass
                    // writes over the apartment before it.
                    OnDialog(w, f => { MainWindow.Find<TextBox>(f, "txtApart").Text = apart; Click(f, "btGravar"); });
                    w.Click("btWriteTag");
                    Assert.Equal(apart, w.Get<TextBox>("txtApartTag").Text);
                }
                // A second read with the apartment gives the last one written, not the longer one
                // before it.
                Assert.Equal(new[] { "1234560070", "305" }, (string[])w.Call("ReadAllDataFromTag", true, false));
                // No message box was raised by the reads and writes.
                Assert.Empty(w.Messages);
            });
        }

        [Fact]
        public void Without_A_Card_Identify_Clears_And_Gravar_Asks_For_The_Apartment_Then_Finds_No_Tag()
        {
            MainWindow.Run("0x1A", w =>
            {
                w.Get<TextBox>("txtTagID").Text = "1234560070";
                w.Click("btIdentifyTAG");
                // With no card on the reader, the old ID is cleared rather than kept.
                Assert.Equal("", w.Get<TextBox>("txtTagID").Text);

                // The first step presses Gravar with no apartment, which raises the prompt; the
                // second enters 12 and presses again, which finds no tag.
                OnDialog(w, f => Click(f, "btGravar"), f => { MainWindow.Find<TextBox>(f, "txtApart").Text = "12"; Click(f, "btGravar"); });
                w.Click("btWriteTag");
                Assert.Equal(new[] { "Informe o número do apartamento", "Nenhuma tag encontrada no leitor" }, w.Messages);
                // The apartment box stays empty because nothing was written.
                Assert.Equal("", w.Get<TextBox>("txtApartTag").Text);
            }, new Dictionary<string, string> { { "PANEL_TAG", "none" } });
        }

        [Fact]
        public void Tag_ID_Ends_At_Its_Checksum_Except_On_A_Smart_Gate_Which_Shows_Four_Bytes()
        {
            // The same card is used on two models, so only the model changes the ID shown.
            var card = new Dictionary<string, string> { { "PANEL_TAG", "12 34 26 00 00" } };
            MainWindow.Run("0x1A", w =>
            {
                w.Click("btIdentifyTAG");
                // On this model the ID stops after three bytes, dropping both trailing zero bytes.
                Assert.Equal("123426", w.Get<TextBox>("txtTagID").Text);
            }, card);
            MainWindow.Run("0xED", w =>
            {
                w.Click("btIdentifyTAG");
                // On this model four bytes are shown, so the first zero byte is kept.
                Assert.Equal("12342600", w.Get<TextBox>("txtTagID").Text);
            }, card);
        }

        [Fact]
        public void Access_Rule_Dialog_Reads_The_Tag_Or_With_Wiegand_The_Wiegand_Card()
        {
            MainWindow.Run("0x1A", w =>
            {
                // A rule is added to an apartment, so one is added first.
                AddApart(w, "101", "11999990000");
                w.Get<ComboBox>("cbComunicacaoExterna").SelectedIndex = 1; // Wiegand
                var read = new List<string>();
                // Chooses an entry in the rule dialog, presses Ler Tag and records what lands in
                // the password box.
                Action<Form, int> readAs = (f, entry) =>
                {
                    var d = (frmAccessRule)f;
                    d.cbEntrada.SelectedIndex = entry;
                    Click(d, "btLerTag");
                    read.Add(d.txtSenha.Text);
                };
                // Entry 1 reads the tag and entry 2 the Wiegand card, then OK saves the rule with
                // the last value read.
                AddRule(w, "101", f => readAs(f, 1), f => readAs(f, 2), f => Click(f, "btOK"));
                // The Wiegand bytes AB CD EF 01 02 show as the text ABCDEF0102.
                Assert.Equal(new[] { "1234560070", "ABCDEF0102" }, read);
                // Exactly one rule is saved, and it keeps the Wiegand value with entry type RS485.
                var rule = w.Get<List<AccessControlEntry>>("M_AccessControl_All").Single();
                Assert.Equal("ABCDEF0102", rule.Password);
                Assert.Equal(AccessControlEntry.EntryType.RS485, rule.SEntryType);
            }, new Dictionary<string, string> { { "PANEL_WIEGAND", "AB CD EF 01 02" } });
        }

        [Fact]
        public void Tag_Rule_On_A_Tag_Reader_Writes_Its_Apartment_On_The_Tag()
        {
            MainWindow.Run("0x3D", w =>
            {
                AddApart(w, "42", "11999990000");
                // Entry 1 with Ler Tag reads the tag on this model, then OK saves the rule.
                AddRule(w, "42", f => { ((frmAccessRule)f).cbEntrada.SelectedIndex = 1; Click(f, "btLerTag"); }, f => Click(f, "btOK"));
                Assert.Equal("1234560070", w.Get<List<AccessControlEntry>>("M_AccessControl_All").Single().Password);
                // Saving the rule wrote its apartment 42 onto the tag, next to the unchanged ID.
                Assert.Equal(new[] { "1234560070", "42" }, (string[])w.Call("ReadAllDataFromTag", true, false));
            });
        }

        [Fact]
        public void Tag_Test_Counts_Allowed_And_Refused_Tags_Pauses_And_Restarts()
        {
            MainWindow.Run("0x1A", w =>
            {
                // With no rule there is nothing to test: the test ends at once.
                w.Click("btStartTestTAG");
                w.WaitUntil(() => w.Get<Button>("btStartTestTAG").Text == "Start" && !w.Get<bool>("runTesteTag"), "the empty test ends");

                AddApart(w, "101", "11999990000");
                // The rule with 1234 is sent to the panel, while the one with 5678 is added
                // afterwards and never sent, so the panel refuses it.
                AddRule(w, "101", Password("1234"));
                Send(w);
                AddRule(w, "101", Password("5678"));

                w.Click("btStartTestTAG");
                // Waits until at least one OK and one error are counted.
                w.WaitUntil(() => Counts(w)[1] > 0 && Counts(w)[2] > 0, "both kinds are counted");
                var text = w.Get<TextBox>("txtMessageTestTAG").Text;
                Assert.Contains("ERRO 5678", text);
                // Only the unsent password 5678 is reported as an error.
                Assert.DoesNotContain("ERRO 1234", text);

                w.Click("btPauseTestTAG");
                // While paused, the pause button reads Continue.
                Assert.Equal("Continue", w.Get<Button>("btPauseTestTAG").Text);
                // Gives an attempt already under way time to finish before the count is taken.
                w.Pump(400);
                var paused = Counts(w)[0];
                w.Pump(600);
                // No tag is tested during 600 ms of pause.
                Assert.Equal(paused, Counts(w)[0]);
                w.Click("btPauseTestTAG");
                // After Continue the tested count rises again.
                w.WaitUntil(() => Counts(w)[0] > paused, "the test goes on");
                Stop(w);

                w.Click("btClearMessageTestTAG");
                Assert.Equal("", w.Get<TextBox>("txtMessageTestTAG").Text);
                // A stopped test can start again and reports the same error.
                w.Click("btStartTestTAG");
                w.WaitUntil(() => w.Get<TextBox>("txtMessageTestTAG").Text.Contains("ERRO 5678"), "the restarted test runs");
                Stop(w);
            });
        }

        [Fact]
        public void Phone_Test_Counts_The_Panel_Apartments_And_Reports_An_Unknown_One()
        {
            MainWindow.Run("0x1A", w =>
            {
                // With this option the same start button runs the phone test instead of the tag
                // test.
                w.Get<RadioButton>("rbTesteTelefones").Checked = true;
                w.Click("btStartTestTAG");
                // With no apartment the phone test ends at once.
                w.WaitUntil(() => w.Get<Button>("btStartTestTAG").Text == "Start" && !w.Get<bool>("runTesteTag"), "the empty test ends");

                AddApart(w, "101", "11999990000");
                // Only apartment 101 is sent; 102 is added afterwards, so the panel does not know
                // it.
                Send(w);
                AddApart(w, "102", "11999991111");
                w.Click("btStartTestTAG");
                w.WaitUntil(() => Counts(w)[1] > 0 && Counts(w)[2] > 0, "both kinds are counted");
                var text = w.Get<TextBox>("txtMessageTestTAG").Text;
                Assert.Contains("ERR erro APT 102", text);
                // The sent apartment 101 is never reported.
                Assert.DoesNotContain("APT 101", text);
                Stop(w);
            });
        }
    }
}
