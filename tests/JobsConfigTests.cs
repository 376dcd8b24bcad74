/*
 * Tests the configuration round trip through the main window. Fields are set, the config block is
 * sent (plus the APN block on models that have one), the fields are changed, and a load must put
 * the sent values back. Other tests check that a refused value, an erased or unreadable block, or
 * a missing panel leaves the flash or the window as it was. They also check that the reset buttons
 * and links restore their defaults. Helpers start each window with a zero delay, wait for the send
 * and load workers with a longer limit, and read the config block straight from the device's
 * flash.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using CyreRa;
using Xunit;

namespace WinUsbDemo.Tests
{
    /// <summary>
    /// Carregar and Enviar of the configuration (the config block and the APN block) and the
    /// resets, through the main window against the panel stand-in. The porter alarm slots are
    /// sent and loaded back in JobsListsTests.
    /// </summary>
    public class JobsConfigTests
    {
        /// <summary>
        /// The window on model, with the Debug tab's pause between transfers set to 0 as a user
        /// may set it (timerCheckDevice_Tick reads it every 500 ms).
        /// </summary>
        static void Start(string model, Action<MainWindow> test)
        {
            MainWindow.Run(model, w =>
            {
                // Pumping 600 ms, more than the timer's 500 ms, lets at least one tick read the 0
                // before the test body runs.
                w.Get<TextBox>("txtDelay").Text = "0";
                w.Pump(600);
                test(w);
            });
        }

        static void Run(MainWindow w, string item)
        {
            w.Click(item);
            w.WaitUntil(() => !w.Get<BackgroundWorker>("SetSettingsBack").IsBusy && !w.Get<BackgroundWorker>("GetSettingsBack").IsBusy, item + " ends", 120);
        }

        static string Message(MainWindow w)
        {
            return w.Get<ToolStripStatusLabel>("mensagemTexto").Text;
        }

        static string Text(MainWindow w, string field)
        {
            return w.Get<Control>(field).Text;
        }

        static void SetText(MainWindow w, string field, string text)
        {
            w.Get<Control>(field).Text = text;
        }

        static byte[] PanelConfig(MainWindow w)
        {
            // Reads 256 bytes at the model's config address straight from the device, so a test
            // can compare the flash before and after a refused send.
            return w.Get<WinUsbDevice>("myWinUsbDevice").ReadFlash(w.Get<EquipCTR>("_equip").EquipConst.ConfigAddress, 256);
        }

        [Fact]
        public void Bravo_Settings_Survive_Send_Then_Load()
        {
            Start("0x1A", w =>
            {
                // Values unlike the ones set after the send are used, so a load that left the
                // fields alone would fail the asserts.
                w.Get<CheckBox>("chBlockAllCalls").Checked = true;
                w.Get<ComboBox>("cbBina").SelectedIndex = 1;
                SetText(w, "txtTempoForaGancho", "12");
                SetText(w, "txtNrAlarmeTamper", "5199998888");
                // No local code: stored as 255.
                SetText(w, "txtCodigoLocal", "00");
                Run(w, "btEnviar");
                Assert.Equal("Configuração enviada", Message(w));

                // Every sent field is then set to another value, so each assert after the load
                // checks a value that came back from the panel.
                w.Get<CheckBox>("chBlockAllCalls").Checked = false;
                w.Get<ComboBox>("cbBina").SelectedIndex = 0;
                SetText(w, "txtTempoForaGancho", "30");
                SetText(w, "txtNrAlarmeTamper", "");
                SetText(w, "txtCodigoLocal", "51");
                var bar = w.Get<ToolStripProgressBar>("toolStripProgressBar1");
                bool moved = false;
                // The load is started from the menu item, and its progress bar is watched while it
                // runs.
                w.Click("carregarToolStripMenuItem");
                w.WaitUntil(() =>
                {
                    // The flag latches: the bar shows only while the load runs, so each poll ORs
                    // in whether it is visible and past its minimum.
                    moved |= bar.Visible && bar.Value > bar.Minimum;
                    return !w.Get<BackgroundWorker>("GetSettingsBack").IsBusy;
                }, "the load ends", 120);

                Assert.True(moved);
                // The bar hides after the worker ends, so it is waited on separately.
                w.WaitUntil(() => !bar.Visible, "the progress bar hides");
                Assert.Equal("Configuração carregada", Message(w));
                Assert.True(w.Get<CheckBox>("chBlockAllCalls").Checked);
                Assert.Equal(1, w.Get<ComboBox>("cbBina").SelectedIndex);
                Assert.Equal("12", Text(w, "txtTempoForaGancho"));
                Assert.Equal("5199998888", Text(w, "txtNrAlarmeTamper"));
                // The "00" comes back as typed, though the block holds 255 for it.
                Assert.Equal("00", Text(w, "txtCodigoLocal"));
            });
        }

        /// <summary>
        /// One panel of each family whose block size, address or extra blocks differ: MP-TR
        /// (256-byte block with the MP-TR fields), MPC-1T (64-byte block read as 128), Telemetrix
        /// and Smart Gate (APN block after the config block), MG2P, Bravo Pro FXO (the linear
        /// microphone level next to the mute level). The Controle de Acesso takes the Smart Gate's
        /// path.
        /// </summary>
        [Theory]
        [InlineData("0x5C", "txtToquesTransbordo", "3")]
        [InlineData("0x79", "txtTempoMaxSainte", "45")]
        [InlineData("0x28", "txtDigitosDDD", "21")]
        [InlineData("0xED", "txtDigitosDDD", "21")]
        [InlineData("0x40", "txtTempoMaxEntrante", "30")]
        [InlineData("0x1E", "txtLinearMicrofonia", "20")]
        public void Family_Settings_Survive_Send_Then_Load(string model, string field, string value)
        {
            Start(model, w =>
            {
                w.Get<CheckBox>("chBlockAllCalls").Checked = true;
                w.Get<ComboBox>("cbBina").SelectedIndex = 1;
                SetText(w, "txtTempoForaGancho", "12");
                // field and value are the one setting that is particular to each family; it is
                // cleared before the load and expected back.
                SetText(w, field, value);
                SetText(w, "txtApn", "zap.vivo.com.br");
                w.Get<CheckBox>("cbConectarApn").Checked = true;
                Run(w, "enviarToolStripMenuItem");
                Assert.Equal("Configuração enviada", Message(w));

                var equip = w.Get<EquipCTR>("_equip");
                if (equip.HasAPNConfig)
                {
                    // 132 bytes are read at the APN address. The name is expected from byte 1
                    // followed by a zero byte, and the last byte is expected to be 1 once the
                    // connect box is checked.
                    byte[] apn = w.Get<WinUsbDevice>("myWinUsbDevice").ReadFlash(equip.EquipConst.ApnConfigAddress, 132);
                    Assert.Equal("zap.vivo.com.br\0", Encoding.ASCII.GetString(apn, 1, 16));
                    Assert.Equal(1, apn[131]);
                }

                w.Get<CheckBox>("chBlockAllCalls").Checked = false;
                w.Get<ComboBox>("cbBina").SelectedIndex = 0;
                SetText(w, "txtTempoForaGancho", "30");
                SetText(w, field, "");
                SetText(w, "txtApn", "");
                w.Get<CheckBox>("cbConectarApn").Checked = false;
                Run(w, "btCarregar");

                Assert.Equal("Configuração carregada", Message(w));
                Assert.True(w.Get<CheckBox>("chBlockAllCalls").Checked);
                Assert.Equal(1, w.Get<ComboBox>("cbBina").SelectedIndex);
                Assert.Equal("12", Text(w, "txtTempoForaGancho"));
                Assert.Equal(value, Text(w, field));
                // The APN fields are checked only on models that have an APN block.
                if (equip.HasAPNConfig)
                {
                    Assert.Equal("zap.vivo.com.br", Text(w, "txtApn"));
                    Assert.True(w.Get<CheckBox>("cbConectarApn").Checked);
                }
            });
        }

        [Fact]
        public void An_Invalid_Value_Or_Block_Is_Refused()
        {
            Start("0x1A", w =>
            {
                // Dígitos locais left empty, sent with F6 (no Leave to fill it in).
                byte[] before = PanelConfig(w);
                // The field is emptied and sent without leaving it, so no Leave handler fills it
                // first.
                SetText(w, "txtDigitosLocal", "");
                Run(w, "enviarToolStripMenuItem");
                Assert.Equal("Valor inválido", Message(w));
                // The refused send leaves the config block byte for byte as it was.
                Assert.Equal(before, PanelConfig(w));

                // Erasing the config block makes the load find an invalid block; the window then
                // keeps the 12 typed before it.
                w.Call("EraseMem", w.Get<EquipCTR>("_equip").EquipConst.ConfigAddress);
                SetText(w, "txtTempoForaGancho", "12");
                Run(w, "btCarregar");
                Assert.Equal("Configuração inválida. É necessário enviar a configuração correta", Message(w));
                Assert.Equal("12", Text(w, "txtTempoForaGancho"));
            });
        }

        [Fact]
        public void Load_And_Send_Stay_Disabled_Without_A_Panel()
        {
            MainWindow.Run("none", w =>
            {
                // The pump gives the device check time to run; with no panel, the load and send
                // items stay disabled.
                w.Pump(1000);
                Assert.False(w.Get<ToolStripMenuItem>("carregarToolStripMenuItem").Enabled);
                Assert.False(w.Get<ToolStripMenuItem>("enviarToolStripMenuItem").Enabled);
            });
        }

        [Fact]
        public void Configuration_Reset_Puts_The_Window_Defaults_Back()
        {
            MainWindow.Run("0x1A", w =>
            {
                w.Get<CheckBox>("chBlockAllCalls").Checked = true;
                w.Get<ComboBox>("cbBina").SelectedIndex = 1;
                w.Get<TrackBar>("tbVolumeRx").Value = 9;
                SetText(w, "txtTempoForaGancho", "12");
                SetText(w, "txtCodigoLocal", "47");

                // btDefault puts back the window's defaults: unchecked, index 0, volume 4, 08 and
                // 51.
                w.Click("btDefault");

                Assert.False(w.Get<CheckBox>("chBlockAllCalls").Checked);
                Assert.Equal(0, w.Get<ComboBox>("cbBina").SelectedIndex);
                Assert.Equal(4, w.Get<TrackBar>("tbVolumeRx").Value);
                Assert.Equal("08", Text(w, "txtTempoForaGancho"));
                Assert.Equal("51", Text(w, "txtCodigoLocal"));
            });
        }

        [Fact]
        public void Data_Reset_Restores_The_Panel_Factory_Configuration()
        {
            Start("0x1A", w =>
            {
                SetText(w, "txtTempoForaGancho", "12");
                Run(w, "btEnviar");

                // The factory reset acts on the click. A load then reads 00, unlike the 08 that
                // btDefault gives.
                w.Click("resetToolStripMenuItem");
                Assert.Equal("Configuração de fábrica restaurada: Bravo Pro", Message(w));
                Run(w, "btCarregar");
                Assert.Equal("00", Text(w, "txtTempoForaGancho"));
            });
        }

        [Fact]
        public void Telemetrix_Reset_Link_Asks_Then_Puts_The_Defaults_Back()
        {
            MainWindow.Run("0x28", w =>
            {
                SetText(w, "txtSSID", "rede");
                SetText(w, "txtTempoForaGancho", "12");
                w.Answer = DialogResult.No;
                // With No, only the question is shown; the wait ends once it is in Messages, and
                // the SSID is unchanged.
                w.Click("lblResetTelemetrix");
                w.WaitUntil(() => w.Messages.Count == 1, "the question is answered");
                Assert.Equal("rede", Text(w, "txtSSID"));

                w.Answer = DialogResult.Yes;
                w.Click("lblResetTelemetrix");
                // With Yes, the defaults arrive after the click, so the test waits for the SSID to
                // empty and then checks 08 and 240.
                w.WaitUntil(() => Text(w, "txtSSID") == "", "the defaults are put back");
                Assert.Equal("08", Text(w, "txtTempoForaGancho"));
                Assert.Equal("240", Text(w, "txtTransmissionInterval"));
            });
        }

        [Fact]
        public void MG2P_Restore_Defaults_Link_Puts_The_Recorder_Defaults_Back()
        {
            MainWindow.Run("0x40", w =>
            {
                SetText(w, "txtHookTime1", "50");
                SetText(w, "txtMaxOcupied", "20");
                w.Get<CheckBox>("chIgnoreDTMF1").Checked = false;

                // The link restores the recorder fields at once: 80, 90, and the DTMF box checked.
                w.Click("lblRestoreDefault");

                Assert.Equal("80", Text(w, "txtHookTime1"));
                Assert.Equal("90", Text(w, "txtMaxOcupied"));
                Assert.True(w.Get<CheckBox>("chIgnoreDTMF1").Checked);
            });
        }

        /// <summary>
        /// An alarm password that is not four digits, here eight as a settings file may hold, is
        /// put back to 0000 when the field is left, so the configuration still goes out.
        /// </summary>
        [Fact]
        public void An_Eight_Digit_Alarm_Password_Is_Refused_When_Left()
        {
            Start("0x1A", w =>
            {
                SetText(w, "txtSenhaDesabilitarPortaAberta", "12345678");
                // The Leave handler is called directly with a null sender, as leaving the field
                // would call it.
                w.Call("txtSenhaDesabilitarPortaAberta_Leave", null, EventArgs.Empty);
                Assert.Equal(new[] { "A senha deve conter 4 dígitos" }, w.Messages);
                Assert.Equal("0000", Text(w, "txtSenhaDesabilitarPortaAberta"));
                // With 0000 in place, the send is accepted.
                Run(w, "btEnviar");
                Assert.Equal("Configuração enviada", Message(w));
            });
        }

        [Fact]
        public void A_Config_Block_That_Cannot_Be_Read_Is_Left_As_It_Is()
        {
            Start("0x1A", w =>
            {
                byte[] before = PanelConfig(w);
                // Reads at the config address are made to fail. The send then reports an error,
                // and the flash keeps the bytes read before.
                w.Get<WinUsbDevice>("myWinUsbDevice").UnreadableAddress = w.Get<EquipCTR>("_equip").EquipConst.ConfigAddress;
                SetText(w, "txtTempoForaGancho", "12");
                Run(w, "btEnviar");
                Assert.Equal("Erro ao enviar a configuração. Tente novamente", Message(w));
                Assert.Equal(before, PanelConfig(w));
            });
        }
    }
}
