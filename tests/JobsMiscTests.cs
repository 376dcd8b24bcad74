/*
 * Drives the main window through its remaining panel jobs. Each test starts the window with
 * MainWindow.Run on a model code and optional panel settings. It then presses controls, answers
 * dialogs through OnDialog, and checks labels, text boxes, the recorded message boxes or the
 * equipment status read back. Pump is used where a test checks that nothing happens within a fixed
 * time, and WaitUntil where a result is expected to arrive later. Several tests reach private
 * fields and handlers by name through Get and Call, so renaming those members in the window breaks
 * these tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CyreRa;
using Xunit;

namespace WinUsbDemo.Tests
{
    /// <summary>
    /// Date and time, AT command, SIP status, Telemetrix, audio and stress test, each through the
    /// main window's handlers against the panel stand-in.
    /// </summary>
    public class JobsMiscTests
    {
        [Fact]
        public void Date_And_Time_Set_In_The_Dialog_Reach_The_Panel_Clock()
        {
            MainWindow.Run("0x1A", w =>
            {
                // The handler is set before the menu click because the dialog opens from that
                // click; it fills both pickers and confirms with OK.
                w.OnDialog = f =>
                {
                    MainWindow.Find<DateTimePicker>(f, "dtpData").Value = new DateTime(2031, 3, 4);
                    MainWindow.Find<DateTimePicker>(f, "dtpHora").Value = new DateTime(2031, 3, 4, 5, 6, 7);
                    MainWindow.Find<Button>(f, "btOK").PerformClick();
                };
                w.Click("definirDataEHOraToolStripMenuItem");
                // The label shows the date day first, so 4 March 2031 becomes "04/03/2031",
                // followed by 05:06 from the time picker; the seconds are not compared.
                w.WaitUntil(() => w.Get<Label>("lblDateTime").Text.StartsWith("04/03/2031 05:06"), "the status shows the panel's new clock");
            });
        }

        [Fact]
        public void Date_And_Time_Is_Refused_For_A_Model_Without_A_Clock()
        {
            MainWindow.Run("0x4A", w =>
            {
                bool opened = false;
                // If a dialog did open, it is closed at once so the test cannot hang on it, and
                // the flag records that it opened.
                w.OnDialog = f => { opened = true; f.Close(); };
                w.Click("definirDataEHOraToolStripMenuItem");
                // Gives the click time to open a dialog before the flag is checked.
                w.Pump(300);
                Assert.False(opened);
            });
        }

        [Fact]
        public void AT_Command_Goes_To_The_Panel_Modem()
        {
            MainWindow.Run("0x1A", w =>
            {
                w.Get<TextBox>("txtSendATCommand").Text = "AT+CSQ";
                w.Click("btEnviarAT");
                // Sending the command raised no message box.
                Assert.Empty(w.Messages);
            });
        }

        [Fact]
        public void SIP_Status_Is_Shown_While_Its_Tab_Is_Open()
        {
            MainWindow.Run("0xD0", w =>
            {
                var status = w.Get<TextBox>("txtSIP_Status");
                // While another tab is shown for 1.5 seconds the SIP status box stays empty, so it
                // is filled only once its tab is open.
                w.Pump(1500);
                Assert.Equal("", status.Text);
                w.Get<TabControl>("tabPageCtrl").SelectedTab = w.Get<TabPage>("tabStatusSIP");
                // The user and server parts of the PANEL_SIP value appear on separate labelled
                // lines.
                w.WaitUntil(() => status.Text.Contains("Usuário: joao"), "the SIP status is shown");
                Assert.Contains("Servidor: sip.exemplo.com", status.Text);
                Assert.Contains("Status Registro: Registrado", status.Text);
            }, new Dictionary<string, string> { { "PANEL_SIP", "joao@sip.exemplo.com" } });
        }

        [Fact]
        public void Telemetrix_Input_Modes_Set_The_Inputs_And_Outputs()
        {
            MainWindow.Run("0x29", w =>
            {
                // Collects, in panel order, the text of the named label inside each child of a
                // flow panel.
                Func<string, string, string[]> texts = (panel, label) =>
                    w.Get<FlowLayoutPanel>(panel).Controls.Cast<Control>().Select(c => MainWindow.Find<Label>(c, label).Text).ToArray();
                Func<string[]> inputs = () => texts("flPanelTelemetriaInput", "lblModo");
                Func<string[]> outputs = () => texts("flPanelTelemetriaOutput", "lblEstado");
                // Short names for the mode and state texts, so each expected array fits on one
                // line.
                string P = "Pulsada", D = "Diferencial", O = "Desligada", H = "Habilitada", X = "Desabilitada";

                w.Click("btTeleTipo1");
                // In mode 1 the first eight inputs are pulsed and the last eight alternate
                // differential and off, with three of four outputs enabled.
                Assert.Equal(new[] { P, P, P, P, P, P, P, P, D, O, D, O, D, O, D, O }, inputs());
                Assert.Equal(new[] { H, H, H, X }, outputs());
                w.Click("btTeleTipo3");
                // Mode 3 makes all sixteen inputs pulsed and leaves only the first two outputs
                // enabled.
                Assert.Equal(Enumerable.Repeat(P, 16), inputs());
                Assert.Equal(new[] { H, H, X, X }, outputs());
                w.Click("btTeleTipo2");
                // Mode 2 keeps the first eight inputs pulsed and turns the last eight off, with
                // three outputs enabled as in mode 1.
                Assert.Equal(Enumerable.Repeat(P, 8).Concat(Enumerable.Repeat(O, 8)), inputs());
                Assert.Equal(new[] { H, H, H, X }, outputs());
                // Only the mode button clicked last is green.
                Assert.Equal(new[] { false, true, false }, new[] { "btTeleTipo1", "btTeleTipo2", "btTeleTipo3" }
                    .Select(b => w.Get<Button>(b).BackColor == System.Drawing.Color.Green));
            });
        }

        [Fact]
        public void Telemetrix_Outputs_And_Counters_Reach_The_Panel()
        {
            MainWindow.Run("0x28", w =>
            {
                // Reads the status from the panel again before each check, so the asserts see what
                // the panel holds, not what the window last displayed.
                Func<StatusSTR> status = () => { w.Call("ReadStatusInfo", false); return w.Get<EquipCTR>("_equip").Status; };
                w.Click("btOutput2");
                Assert.Equal(new uint[] { 0, 1, 0, 0 }, status().OutputStatus);
                // A second click on the same output turns it off again, so the button toggles.
                w.Click("btOutput2");
                Assert.Equal(new uint[] { 0, 0, 0, 0 }, status().OutputStatus);

                w.Get<TextBox>("txtSetCountIO").Text = "99";
                w.Click("btSetCountIO");                      // no counter chosen: nothing is sent
                w.Get<ComboBox>("cbIOSetCount").SelectedIndex = 3;
                w.Get<TextBox>("txtSetCountIO").Text = "1234";
                // Item 3 sets the third counter, index 2, to 1234, and the 99 from the earlier
                // click appears nowhere.
                w.Click("btSetCountIO");
                Assert.Equal(new uint[] { 0, 0, 1234 }.Concat(new uint[13]), status().InputStatus);
                w.Get<ComboBox>("cbIOSetCount").SelectedIndex = 0;
                // Item 0 writes the value to all sixteen counters at once.
                w.Get<TextBox>("txtSetCountIO").Text = "7";
                w.Click("btSetCountIO");
                Assert.Equal(Enumerable.Repeat(7u, 16), status().InputStatus);

                // Off the cable an output or a counter fails, and leaves the USB lock free.
                var open = typeof(WinUsbDevice).GetField("open", BindingFlags.Instance | BindingFlags.NonPublic);
                // Clearing the private open flag makes the device look disconnected without
                // touching the panel.
                open.SetValue(w.Get<WinUsbDevice>("myWinUsbDevice"), false);
                w.Click("btOutput1");
                Assert.Null(w.Get<Thread>("usbLockOwner"));
                w.Click("btSetCountIO");
                Assert.Null(w.Get<Thread>("usbLockOwner"));
                // The flag is set back so the device counts as open again for the rest of the run
                // and the window's shutdown.
                open.SetValue(w.Get<WinUsbDevice>("myWinUsbDevice"), true);
            });
        }

        [Fact]
        public void Telemetrix_WiFi_Options_Network_List_And_Status()
        {
            MainWindow.Run("0x29", w =>
            {
                w.Get<TabControl>("tabPageCtrl").SelectedTab = w.Get<TabPage>("tabTelemetrixConn");
                // Enabling Wi-Fi enables its settings group, starting at the first mode.
                w.Click("chTeleEnableWifi");
                Assert.True(w.Get<GroupBox>("gbConfigWifi").Enabled);
                Assert.Equal(0, w.Get<ComboBox>("cbWifiMode").SelectedIndex);
                // With DHCP checked the IP field becomes read only.
                w.Click("chDHCP");
                Assert.True(w.Get<TextBox>("txtWifiIP").ReadOnly);
                w.Click("chTeleEnableCel");
                Assert.True(w.Get<ComboBox>("cbTeleRedePreferencial").Enabled);   // on tab APN

                // step counts the dialog callbacks: the first starts a scan, and later ones wait
                // until both networks are listed, then choose the second and confirm.
                int step = 0;
                // After 30 seconds the dialog is closed, so a scan that never lists two networks
                // fails the asserts instead of hanging the test.
                var until = DateTime.Now.AddSeconds(30);
                w.OnDialog = f =>
                {
                    var list = MainWindow.Find<ListView>(f, "lvRedes");
                    if (DateTime.Now > until) f.Close();
                    else if (step++ == 0) MainWindow.Find<Button>(f, "btAtualizar").PerformClick();   // scan
                    else if (list.Items.Count == 2) { list.Items[1].Selected = true; MainWindow.Find<Button>(f, "btOK").PerformClick(); }
                };
                w.Click("btAvaliableWifi");
                // The chosen network, item 1 of the list, lands in the SSID box, and the Wi-Fi
                // status then reports its IP.
                Assert.Equal("garagem", w.Get<TextBox>("txtSSID").Text);
                Assert.Contains("IP: 192.168.0.50", w.Get<TextBox>("txtStatusWifi").Text);

                // A scan whose list is closed before it ends.
                Exception crash = null;
                // Captures any exception no code catches, so an error from a scan ending after its
                // list is gone shows up in the assert rather than passing unseen.
                UnhandledExceptionEventHandler crashed = (o, e) => crash = (Exception)e.ExceptionObject;
                AppDomain.CurrentDomain.UnhandledException += crashed;
                // The scan is started and the list is closed at once, before any result arrives.
                w.OnDialog = f => { MainWindow.Find<Button>(f, "btAtualizar").PerformClick(); f.Close(); };
                w.Click("btAvaliableWifi");
                // Waits 5.5 seconds so the scan can end after the list has closed.
                w.Pump(5500);
                // The handler is removed before the assert so it does not outlive this test.
                AppDomain.CurrentDomain.UnhandledException -= crashed;
                Assert.Null(crash);
            }, new Dictionary<string, string> { { "PANEL_WIFI", "escritorio:-55,garagem:-80" } });
        }

        [Fact]
        public void Time_Fields_Round_To_The_Quarter_Hour_Keeping_Two_Hour_Digits()
        {
            MainWindow.Run("none", w =>
            {
                var field = w.Get<MaskedTextBox>("txtTurnoCelularBeg");
                // Sets the text, calls the Leave handler directly as losing focus would, and
                // returns what the handler left in the field.
                Func<string, string> leave = text => { field.Text = text; w.Call("txtTurnoCelularBeg_Leave", field, EventArgs.Empty); return field.Text; };
                // 00:28 rounds to 00:30, the nearest quarter hour.
                Assert.Equal("00:30", leave("00:28"));
                // 08:55 rounds to 09:00, carrying into the hour.
                Assert.Equal("09:00", leave("08:55"));
                // 23:55 rounds past midnight to 00:00, keeping two hour digits.
                Assert.Equal("00:00", leave("23:55"));
            });
        }

        /// <summary>
        /// Builds an empty RIFF chunk: a four-character id, its size as a 32-bit int in the
        /// machine's byte order, then size zero bytes, plus one pad byte when size is odd.
        /// </summary>
        static byte[] Chunk(string id, int size)
        {
            // Size 3 gives 8 + 3 + 1 = 12 bytes, 16 gives 24 and 150 gives 158.
            var bytes = new byte[8 + size + (size & 1)];
            Encoding.ASCII.GetBytes(id).CopyTo(bytes, 0);
            BitConverter.GetBytes(size).CopyTo(bytes, 4);
            return bytes;
        }

        [Fact]
        public void Audio_File_Samples_Are_Sent_In_Blocks_And_A_Send_Can_Be_Stopped()
        {
            // RIFF/WAVE, "fmt " and a LIST chunk of odd size (padded) before 150 bytes of samples:
            // 3 blocks of 64, where the whole file would take 4.
            string wav = Path.GetTempFileName(), raw = Path.GetTempFileName();
            // The body is 24 + 12 + 158 = 194 bytes and the whole file 206, which is 4 blocks of
            // 64, while the 150 sample bytes take 3 (64, 64 and 22).
            var body = Chunk("fmt ", 16).Concat(Chunk("LIST", 3)).Concat(Chunk("data", 150)).ToArray();
            // The RIFF size is 198: the body plus the four bytes of "WAVE".
            File.WriteAllBytes(wav, Encoding.ASCII.GetBytes("RIFF").Concat(BitConverter.GetBytes(body.Length + 4))
                .Concat(Encoding.ASCII.GetBytes("WAVE")).Concat(body).ToArray());
            // Writes 200000 zero bytes with no RIFF header, 3125 blocks of 64, so the send is
            // still running when it is stopped.
            File.WriteAllBytes(raw, new byte[200000]);
            MainWindow.Run("0x1A", w =>
            {
                var label = w.Get<Label>("lblStatusUSBAudio");
                var debug = w.Get<TextBox>("txtDebug");
                // Counts the debug lines containing "OUT 16 ", one per block sent.
                Func<int> blocks = () => debug.Lines.Count(l => l.Contains("OUT 16 "));
                var before = label.Text;
                // With a path that does not exist, the send stops with a status message and leaves
                // the audio label unchanged.
                w.Get<TextBox>("txtAudioFileName").Text = wav + ".gone";
                w.Click("btSendAudio");
                w.Pump(300);
                Assert.Equal("Não foi possível abrir o arquivo", w.Get<ToolStripStatusLabel>("mensagemTexto").Text);
                Assert.Equal(before, label.Text);

                w.OnDialog = f =>
                {
                    // The last ComboBox of the file dialog is taken as the file-name box, and the
                    // path is typed there before Open is pressed.
                    MainWindow.Controls(f).Last(c => c.GetType() == typeof(ComboBox)).Text = wav;  // "File name:"
                    MainWindow.Controls(f).OfType<Button>().First(b => b.Text == "Open").PerformClick();
                };
                w.Click("btAudioFile");
                Assert.Equal(wav, w.Get<TextBox>("txtAudioFileName").Text);
                // Cleared so the count covers only the send that follows.
                debug.Clear();
                w.Click("btSendAudio");
                w.WaitUntil(() => label.Text == "Finalizado com sucesso!", "the audio is sent");
                // Gives the debug box a moment after the success label before the blocks are
                // counted.
                w.Pump(200);
                Assert.Equal(3, blocks());

                w.Get<TextBox>("txtAudioFileName").Text = raw;
                w.Click("btSendAudio");
                // Stopping straight after the start cancels the send partway.
                w.Click("btStopSendAudio");
                w.Pump(1000);
                Assert.Equal("Cancelado", label.Text);
                // Between 0 and 3124 new blocks, fewer than the 3125 the whole 200000 bytes would
                // take, so the send did not run to its end.
                Assert.InRange(blocks() - 3, 0, 200000 / 64 - 1);

                var clock = w.Get<Label>("lblDateTime").Text;
                // The status clock changes again after the send, so the status is still read after
                // an audio send.
                w.WaitUntil(() => w.Get<Label>("lblDateTime").Text != clock, "the status is read again");
            });
            // The temporary files are removed once the window run returns.
            File.Delete(wav);
            File.Delete(raw);
        }

        [Fact]
        public void Stress_Test_Restart_Reports_And_Limpar_Clears()
        {
            MainWindow.Run("0x1A", w =>
            {
                var messages = w.Get<TextBox>("txtMessageTestStress");
                w.Click("btRestartStressTest");
                w.Click("btRestartStressTest");
                // After two restarts the box holds the message only once.
                Assert.Equal("Teste de stress reiniciado\r\n", messages.Text);
                w.Click("btLimparMessageStressTest");
                Assert.Equal("", messages.Text);
            });
        }
    }
}
