/*
 * Takes the main window through firmware loading, entering the bootloader, sending, and the return
 * to normal mode, and through the debug tabs Teste Firmware, USB and Debug. Firmware files are
 * written to the temp folder as a panel-type byte followed by a counting image. This lets the
 * flash read back from the device object be compared byte by byte with what was sent. Choose arms
 * OnDialog before each click that opens a file dialog, and progress is followed through the status
 * label, the version box and the enabled state of buttons. Some steps reach private handlers,
 * fields and the USB lock through Call, Get and reflection.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace WinUsbDemo.Tests
{
    /// <summary>
    /// Firmware update (tab Firmware) and the debug tabs Teste Firmware, USB and Debug.
    /// </summary>
    public class JobsFirmwareTests
    {
        /// <summary>
        /// A firmware file: byte 0 the panel type, then the image 01 02 03 ...
        /// </summary>
        static string FirmwareFile(byte type, int imageLength)
        {
            // The name carries the type as two hex digits plus the image length; for example, type
            // 0x1A with 3000 bytes gives fw-1A-3000.bin. The same arguments overwrite the same
            // file.
            string path = Path.Combine(Path.GetTempPath(), "fw-" + type.ToString("X2") + "-" + imageLength + ".bin");
            // Image byte k holds (k + 1) mod 256, because the cast to byte wraps: offset 0 holds
            // 01 and offset 0xFF holds 00.
            File.WriteAllBytes(path, new[] { type }.Concat(Enumerable.Range(1, imageLength).Select(i => (byte)i)).ToArray());
            return path;
        }

        /// <summary>
        /// Answers the file dialog that the next click opens with path.
        /// </summary>
        static void Choose(MainWindow w, string path)
        {
            // Only the next dialog is answered, since each Choose replaces OnDialog.
            w.OnDialog = dialog =>
            {
                // The file-name box is taken as the plain ComboBox whose text contains no '*',
                // which skips the filter box showing a wildcard pattern.
                MainWindow.Controls(dialog).First(c => c.GetType() == typeof(ComboBox) && !c.Text.Contains("*")).Text = path;
                MainWindow.Controls(dialog).OfType<Button>().First(b => b.Text == "Open").PerformClick();
            };
        }

        static string Message(MainWindow w)
        {
            return w.Get<ToolStripStatusLabel>("mensagemTexto").Text;
        }

        static string Version(MainWindow w)
        {
            // While the panel is in the bootloader, this box ends with "(Bootloader)".
            return w.Get<TextBox>("txtFirmwareVersionEquip").Text;
        }

        static void Type(MainWindow w, string field, string text)
        {
            // Sets the text directly, so no key or Leave event fires; that is why txtDelay_Leave
            // is called by hand afterwards.
            w.Get<TextBox>(field).Text = text;
        }

        [Fact]
        public void Firmware_Update_Goes_Through_The_Bootloader_And_Back_To_Normal_Mode()
        {
            MainWindow.Run("0x1A", w =>
            {
                Choose(w, FirmwareFile(0x1A, 3000));
                w.Click("btArquivoFirmware");
                // Loading a file whose type byte matches the panel enables the bootloader step.
                Assert.True(w.Get<Button>("btBootloader").Enabled);

                w.Click("btBootloader");
                // The send button turns on only once the panel is found again in the bootloader.
                w.WaitUntil(() => w.Get<Button>("btEnviarFirmware").Enabled, "the panel is back in the bootloader");
                Assert.EndsWith("(Bootloader)", Version(w));

                w.Click("btEnviarFirmware");
                w.WaitUntil(() => Message(w) == "Firmware enviado com sucesso", "the firmware is sent");
                Assert.Equal(1000, w.Get<ToolStripProgressBar>("toolStripProgressBar1").Value);
                // Normal mode shows as Carregar enabled again and a version string without
                // Bootloader.
                w.WaitUntil(() => w.Get<Button>("btCarregar").Enabled && !Version(w).Contains("Bootloader"), "the panel is back in normal mode");

                var panel = w.Get<WinUsbDevice>("myWinUsbDevice");
                // The image lands at 0x08004000 without its type byte, so flash holds 01 02 03 and
                // onward for all 3000 bytes.
                Assert.Equal(Enumerable.Range(1, 3000).Select(i => (byte)i), panel.ReadFlash(0x08004000, 3000));
            });
        }

        [Fact]
        public void Flash_Update_Command_Is_Confirmed_And_A_Failed_One_Leaves_The_USB_Lock_Free()
        {
            MainWindow.Run("0x1A", w =>
            {
                // With the device open, the update-flash command is confirmed with true.
                Assert.True((bool)w.Call("SendCommUpdateFlash"));
                // Setting the private field open to false makes the next command fail.
                var open = typeof(WinUsbDevice).GetField("open", BindingFlags.Instance | BindingFlags.NonPublic);
                open.SetValue(w.Get<WinUsbDevice>("myWinUsbDevice"), false);
                Assert.False((bool)w.Call("SendCommUpdateFlash"));
                // A failed command must leave no thread recorded as owner of the USB lock.
                Assert.Null(w.Get<Thread>("usbLockOwner"));
                // The device is marked open again before Run ends, so later calls find it open.
                open.SetValue(w.Get<WinUsbDevice>("myWinUsbDevice"), true);
            });
        }

        [Fact]
        public void Firmware_File_That_Does_Not_Fit_The_Panel_Is_Refused()
        {
            MainWindow.Run("0x61", w =>
            {
                // A file made for type 0x1A is refused as incompatible on panel 0x61. No file name
                // is shown and the bootloader step stays off.
                Choose(w, FirmwareFile(0x1A, 100));
                w.Click("btArquivoFirmware");
                Assert.Equal("Firmware incompativel", Message(w));
                Assert.Equal("", w.Get<TextBox>("txtFirmwareFileLoaded").Text);
                Assert.False(w.Get<Button>("btBootloader").Enabled);

                // MC1T V8: the image area runs from 0x1000 to 0xD000.
                Choose(w, FirmwareFile(0x61, 0xC001));
                // 0xD000 - 0x1000 = 0xC000, so an image of 0xC001 bytes starting at 0x1000 ends
                // one byte past the area and is refused as invalid.
                w.Click("btArquivoFirmware");
                Assert.Equal("Arquivo de firmware inválido", Message(w));
                Assert.False(w.Get<Button>("btBootloader").Enabled);
            });
            // MC1R V2: the image starts at 0x4000 and must end before the contacts at 0x1DC00.
            MainWindow.Run("0x80", w =>
            {
                // 0x1DC00 - 0x4000 = 0x19C00, so 0x19C01 bytes run one byte into the contacts and
                // are refused.
                Choose(w, FirmwareFile(0x80, 0x19C01));
                w.Click("btArquivoFirmware");
                Assert.Equal("Arquivo de firmware inválido", Message(w));
            });
        }

        [Fact]
        public void Pulse_Firmware_Update_Keeps_The_Whole_Image()
        {
            MainWindow.Run("0x12", w =>
            {
                // A delay of 0 takes effect only through the Leave handler, which is called
                // directly because setting Text raises no Leave.
                Type(w, "txtDelay", "0");
                w.Call("txtDelay_Leave", w.Get<TextBox>("txtDelay"), EventArgs.Empty);
                Choose(w, FirmwareFile(0x12, 0x1A000));
                w.Click("btArquivoFirmware");
                w.Click("btBootloader");
                w.WaitUntil(() => w.Get<Button>("btEnviarFirmware").Enabled, "the panel is in the bootloader");
                w.Click("btEnviarFirmware");
                // The 0x1A000-byte image gets the longer wait of 180. Image offset k holds (k + 1)
                // mod 256, so the four bytes read back are FD FE FF 00, crossing a wrap.
                w.WaitUntil(() => Message(w) == "Firmware enviado com sucesso", "the firmware is sent", 180);
                // Image offset 0x197FC lies at 0x0801D7FC.
                Assert.Equal(Enumerable.Range(0x197FD, 4).Select(i => (byte)i), w.Get<WinUsbDevice>("myWinUsbDevice").ReadFlash(0x0801D7FC, 4));
            });
        }

        [Fact]
        public void Advanced_Mode_Shows_The_USB_Tab_That_Writes_And_Reads_Memory()
        {
            MainWindow.Run("0x1A", w =>
            {
                // The advanced-mode item is found by its caption. Single fails the test unless
                // exactly one item has that caption.
                var advanced = w.Get<ToolStripMenuItem>("ajudaToolStripMenuItem").DropDownItems.Cast<ToolStripItem>()
                    .Single(i => i.Text == "Habilitar Modo Avançado");
                advanced.PerformClick();
                // Get still returns tabUSB when the tab is not in the control, so the test can ask
                // whether the control currently holds it.
                w.WaitUntil(() => w.Get<TabControl>("tabPageCtrl").TabPages.Contains(w.Get<TabPage>("tabUSB")), "the USB tab shows");

                // The address is given in hex without a prefix, and the content as hex bytes
                // separated by spaces.
                Type(w, "txtAddress", "1E000");
                Type(w, "txtContent", "de ad be ef 01");
                w.Click("btWrite");
                Assert.Equal("Gravado com sucesso", Message(w));
                Type(w, "txtContent", "");
                Type(w, "txtCount", "5");
                w.Click("btReadAdd");
                // The read returns the five bytes in upper case, and Trim drops the spacing around
                // them.
                Assert.Equal("DE AD BE EF 01", w.Get<TextBox>("txtContent").Text.Trim());

                // A second click on the same item turns advanced mode off and hides the tab again.
                advanced.PerformClick();
                w.WaitUntil(() => !w.Get<TabControl>("tabPageCtrl").TabPages.Contains(w.Get<TabPage>("tabUSB")), "the USB tab hides");
            });
        }

        [Fact]
        public void Teste_Firmware_Sends_The_File_Over_The_Range_Reads_It_Back_And_Enters_The_Bootloader()
        {
            MainWindow.Run("0x1A", w =>
            {
                Choose(w, FirmwareFile(0x1A, 100));
                w.Click("btArquivoFirmware");
                Type(w, "txtStartAddress", "1E000");
                Type(w, "txtStopAddress", "1E040");
                // The block size is decimal 32, that is 0x20. The range 1E000 to 1E040 therefore
                // splits into blocks at 1E000 and 1E020, and the stop address itself is not sent.
                Type(w, "txtBlockSize", "32");
                var log = w.Get<TextBox>("txtFirmwareDebug");

                w.Click("btSendTest");
                w.WaitUntil(() => log.Text.Contains("Envio concluído"), "the test send ends");
                // Line ends are normalised so the log compares the same on any platform.
                Assert.Equal("1E000: OK\r\n1E020: OK\r\nEnvio concluído\r\n", log.Text.Replace(Environment.NewLine, "\r\n"));
                w.Click("btClearFirmware");
                Assert.Equal("", log.Text);

                w.Click("btReadAllMemory");
                w.WaitUntil(() => w.Get<Button>("btReadAllMemory").Enabled && log.TextLength > 0, "the read ends");
                var lines = log.Text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                Assert.Equal(2, lines.Length);
                // The range starts at image offset 0, so the first block shows 01 02 03 and the
                // block 0x20 bytes later shows 21 22 23.
                Assert.StartsWith("1E000: 01 02 03", lines[0]);
                Assert.StartsWith("1E020: 21 22 23", lines[1]);

                w.Click("btTestBoot");
                // Test Boot sends the panel into the bootloader, which shows when the version box
                // gains the suffix.
                w.WaitUntil(() => Version(w).EndsWith("(Bootloader)"), "the panel is found again in the bootloader");
            });
        }

        [Fact]
        public void Debug_Tab_Traces_The_USB_Traffic_Unless_Paused()
        {
            MainWindow.Run("0x1A", w =>
            {
                var trace = w.Get<TextBox>("txtDebug");
                // Trace lines show the direction, the command byte and the length in brackets. A
                // status read the window makes on its own is awaited before the trace is cleared.
                w.WaitUntil(() => trace.Text.Contains(" IN 14 [64]"), "the status read is traced");
                w.Click("btClearDebug");
                Assert.Equal("", trace.Text);

                Type(w, "txtAddress", "1F800");
                Type(w, "txtCount", "4");
                w.Get<CheckBox>("cbPause").Checked = true;
                w.Click("btReadAdd");
                w.Pump(300);
                // With pause on, the read adds nothing to the trace.
                Assert.Equal("", trace.Text);
                w.Get<CheckBox>("cbPause").Checked = false;
                w.Click("btReadAdd");
                // The request carries the address 1F800 in four bytes, low byte first, followed by
                // the count 4.
                w.WaitUntil(() => trace.Text.Contains("OUT 10 [5] 00 F8 01 00 04"), "the read request is traced");

                Type(w, "txtDelay", "x");
                w.Call("txtDelay_Leave", w.Get<TextBox>("txtDelay"), EventArgs.Empty);
                // An entry that is not a number is reset to 7 when the box is left.
                Assert.Equal("7", w.Get<TextBox>("txtDelay").Text);
            });
        }
    }
}
