using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WinUsbDemo.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void Opens_On_The_Panel_And_Shows_Its_Model()
        {
            MainWindow.Run("0x1A", w =>
            {
                Assert.Same(w.Get<Image[]>("usb")[1], w.Get<Label>("labelUSB").Image);
                Assert.True(w.Get<Button>("btEnviar").Enabled);
                Assert.StartsWith("Bravo Pro", w.Get<TextBox>("txtFirmwareVersionEquip").Text);
            });
        }

        [Fact]
        public void Opens_Disconnected_Without_A_Panel()
        {
            MainWindow.Run("none", w =>
            {
                w.Pump(1500);
                Assert.Same(w.Get<Image[]>("usb")[0], w.Get<Label>("labelUSB").Image);
                Assert.False(w.Get<Button>("btCarregar").Enabled);
                Assert.False(w.Get<Button>("btEnviar").Enabled);
            });
        }

        /// <summary>
        /// A firmware file: byte 0 the panel type, then the image 01 02 03 ...
        /// </summary>
        static string FirmwareFile(byte type, int imageLength)
        {
            string path = Path.Combine(Path.GetTempPath(), "fw-" + type.ToString("X2") + "-" + imageLength + ".bin");
            File.WriteAllBytes(path, new[] { type }.Concat(Enumerable.Range(1, imageLength).Select(i => (byte)i)).ToArray());
            return path;
        }

        [Fact]
        public void Firmware_File_Reaching_The_Contacts_Is_Refused()
        {
            // MC1R V2: the image starts at 0x4000 and the contacts at 0x1DC00.
            MainWindow.Run("0x80", w =>
            {
                w.OnDialog = MainWindow.ChooseFile(FirmwareFile(0x80, 0x19000));
                w.Click("btArquivoFirmware");
                Assert.Equal("Arquivo de firmware inválido", w.Get<ToolStripStatusLabel>("mensagemTexto").Text);
            });
        }

        [Fact]
        public void Pulse_Firmware_Update_Keeps_The_Whole_Image()
        {
            MainWindow.Run("0x12", w =>
            {
                w.Get<TextBox>("txtDelay").Text = "0";
                w.Call("txtDelay_Leave", w.Get<TextBox>("txtDelay"), EventArgs.Empty);
                w.OnDialog = MainWindow.ChooseFile(FirmwareFile(0x12, 0x1A000));
                w.Click("btArquivoFirmware");
                w.Click("btBootloader");
                w.WaitUntil(() => w.Get<Button>("btEnviarFirmware").Enabled, "the panel is in the bootloader");
                w.Click("btEnviarFirmware");
                w.WaitUntil(() => w.Get<ToolStripStatusLabel>("mensagemTexto").Text == "Firmware enviado com sucesso", "the firmware is sent", 180);
                // Image offset 0x197FC lies at 0x0801D7FC.
                Assert.Equal(Enumerable.Range(0x197FD, 4).Select(i => (byte)i), w.Get<WinUsbDevice>("myWinUsbDevice").ReadFlash(0x0801D7FC, 4));
            });
        }
    }
}
