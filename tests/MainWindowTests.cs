/*
 * Opens the main window through MainWindow.Run, once with a panel model and once with none, and
 * checks the USB icon, the buttons and the model text.
 */
using System.Drawing;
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
            // Run skips its wait for btCarregar when the model is "none", so Pump gives the window
            // time to settle before its idle state is read.
            MainWindow.Run("none", w =>
            {
                w.Pump(1500);
                Assert.Same(w.Get<Image[]>("usb")[0], w.Get<Label>("labelUSB").Image);
                Assert.False(w.Get<Button>("btCarregar").Enabled);
                Assert.False(w.Get<Button>("btEnviar").Enabled);
            });
        }

    }
}
