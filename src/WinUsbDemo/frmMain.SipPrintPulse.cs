/*
 * Handlers on the main form that send a typed text command to the USB device, poll a fixed-layout
 * status record and show it as text, print short centered labels, and edit a list of up to four
 * numeric contact pulses. Printing shares three form fields: the caller resets print_index, fills
 * linesToPrint and replaces printFont, then calls Print on a PrintDocument wired to Pd_PrintPage,
 * which consumes the lines page by page. The pulse handlers change listContactPulse directly, and
 * the keyboard handlers reuse the button handlers so each key path follows the same rules.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using CyreRa;
using System.Runtime.CompilerServices;

namespace WinUsbDemo
{
    internal partial class frmMain : System.Windows.Forms.Form, CyreRa.ITagManager
    {

        private void btEnviarAT_Click(object sender, EventArgs e)
        {
            // Each send sets the status timer interval to one second.
            this.timerStatus.Interval = 1000;
            // CRLF is added after the typed text and then, on the next line, a single zero byte,
            // so "AT" goes out as five bytes: 'A', 'T', '\r', '\n', 0.
            byte[] tosend = System.Text.Encoding.ASCII.GetBytes(txtSendATCommand.Text + "\r\n");
            tosend = tosend.Concat(new byte[] { (byte)0x00 }).ToArray();
            // When no device has been found the send is skipped without any message; the error box
            // appears only when a found device rejects the outbound command.
            if (deviceFound && !myWinUsbDevice.CommandOutbound(149, tosend))
            {
                MessageBox.Show(LanguageMngr.GetStringCI("Erro ao enviar comando AT"));
            }
        }

        private void TSendDeviceInformation(string rawdata = "", Dictionary<string, string> parameters = null)
        {
            // Runs the work on a new thread so the caller is not blocked; the thread is neither
            // kept nor joined.
            Thread thread = new Thread(() => SendDeviceInformation(rawdata, parameters));
            thread.Start();
        }

        private void SendDeviceInformation(string rawdata = "", Dictionary<string, string> parameters = null)
        {
            try
            {
            }
            catch (Exception)
            {
            }
        }



        #region "Polling"

        private string GetRemoteIPAddress()
        {
            string ipaddr = "127.0.0.1";
            try
            {
                return null;
            }
            catch (Exception)
            {
            }
            return ipaddr;
        }

        private void timer_statusSIP_Tick(object sender, EventArgs e)
        {
            if (tabPageCtrl.SelectedTab == tabStatusSIP)
            {
                // The 256-byte buffer is larger than the 242 bytes the parser reads, so every
                // fixed offset below stays in range.
                byte[] readBytes = new byte[256];
                // Parsing and display happen only when the status tab is visible and the read
                // succeeds; otherwise the text box keeps its last content.
                if (ReadStatus(66, ref readBytes))
                {
                    int idx = 0;
                    // Fields are fixed-width and zero-padded, so each string is cut at its width
                    // and its trailing '\0' bytes trimmed; offsets run 0 version (6), 6 MAC (20),
                    // 26 IP (16), 42 register flag, 43 server (128), 171 user (32), 203 password
                    // (32), 235 STUN flag.
                    string sipversion = System.Text.Encoding.ASCII.GetString(readBytes, idx, 6).TrimEnd('\0');
                    idx += 6;
                    string macAddress = System.Text.Encoding.ASCII.GetString(readBytes, idx, 20).TrimEnd('\0');
                    idx += 20;
                    string ipAddress = System.Text.Encoding.ASCII.GetString(readBytes, idx, 16).TrimEnd('\0');
                    idx += 16;
                    byte registerStatus = readBytes[idx];           // 0 - Offline, 1 - Online
                    idx++;
                    string serverAddress = System.Text.Encoding.ASCII.GetString(readBytes, idx, 128).TrimEnd('\0');
                    idx += 128;
                    string username = System.Text.Encoding.ASCII.GetString(readBytes, idx, 32).TrimEnd('\0');
                    idx += 32;
                    string password = System.Text.Encoding.ASCII.GetString(readBytes, idx, 32).TrimEnd('\0');
                    idx += 32;
                    byte useStun = readBytes[idx];              // 0 - Off, 1- On
                    idx++;
                    // The three ports sit at offsets 236, 238 and 240 as two-byte values, read by
                    // BitConverter in the host's byte order.
                    UInt16 externalPort = BitConverter.ToUInt16(readBytes, idx);
                    idx += 2;
                    UInt16 internalPort = BitConverter.ToUInt16(readBytes, idx);
                    idx += 2;
                    UInt16 rtpPort = BitConverter.ToUInt16(readBytes, idx);

                    string shownText = TSGetTextControl(txtSIP_Status);
                    string statusText = "";
                    statusText += "Bravo SIP PRO " + sipversion + "\r\n";
                    statusText += "IP: " + ipAddress + "\r\n";
                    statusText += "MAC: " + macAddress + "\r\n";
                    statusText += "Servidor: " + serverAddress + "\r\n";
                    statusText += "Usuário: " + username + "\r\n";
                    statusText += "Porta Externa: " + externalPort.ToString() + "\r\n";
                    statusText += "Porta Interna: " + internalPort.ToString() + "\r\n";
                    statusText += "Porta RTP: " + rtpPort.ToString() + "\r\n";
                    // Any nonzero flag counts as enabled, just as any nonzero register byte counts
                    // as registered below.
                    statusText += "STUN: " + (useStun == 0 ? "Desabilitado" : "Habilitado") + "\r\n";
                    statusText += "Status Registro: " + (registerStatus == 0 ? "Não registrado" : "Registrado") + "\r\n";

                    // Writing only when the text differs avoids resetting the text box on every
                    // tick when nothing changed.
                    if (statusText != shownText)
                    {
                        TSSetControlText(txtSIP_Status, statusText);
                    }
                }
            }
        }


        #endregion

        private void PrintIntoEtiqueta(string imei, string firmware, string tipo, string numserie)
        {
            // Only imei and numserie are passed on to the label.
            PrintInfo(imei, numserie);
        }

        private void informarNumSerieToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmNumSerie dlg = new frmNumSerie();
            // A label is printed only when the dialog closes with OK, using the equipment's
            // current IMEI and the entered serial.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                PrintInfo(_equip.Status.IMEI, dlg.GetNumSerie());
            }
        }

        private void ajudaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Keys modifiers = Control.ModifierKeys;
        }

        private void imprimirEtiquetaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string imei = _equip.Status.IMEI;
            PrintDocument p = new PrintDocument();
            p.PrintPage += new PrintPageEventHandler(Pd_PrintPage);
            print_index = 0; // Reset Print Page

            // Get lines to print

            linesToPrint = new List<string>();
            Random random = new Random();
            // Fills 200 lines of 150 random characters; Random.Next(32, 126) excludes its upper
            // bound, so codes run from 32 to 125.
            for (int i = 0; i < 200; i++)
            {
                string line = "";
                for (int j = 0; j < 150; j++)
                {
                    line += (char)random.Next(32, 126);
                }
                linesToPrint.Add(line);
            }


            // Courier New is more appropriate font to use
            // but will use Times for example sake
            printFont.Dispose();
            // The old font is disposed before replacement, so printFont must already hold a font
            // before this runs.
            printFont = new Font("Times New Roman", 12, FontStyle.Regular);
            p.Print();
        }
        // Used to print in Portrait
        private void Pd_PrintPage(object sender, PrintPageEventArgs ev)
        {
            // Set initial values
            float y = 0;
            float x = 0;
            float top = 0;
            string line = null;
            // first marks where this page starts in linesToPrint, so each page resumes at the line
            // the previous page stopped on.
            int first = print_index;

            //Get number of lines per page, at least one so that each page moves the job on...
            int linesPerPage = Math.Max(1, (int)(ev.MarginBounds.Height / printFont.GetHeight(ev.Graphics)));

            //Cycle through lines one by one...
            while ((print_index < linesToPrint.Count()) && (print_index - first < linesPerPage))
            {
                // Rows start at y = 0 and move down by one font height per line; with a 900-unit
                // margin height and a 20-unit line height, 45 lines fit, so the 200-line job
                // prints as 45, 45, 45, 45 and 20.
                line = linesToPrint[print_index];
                // The row position comes from the line's index on this page times the font height.
                y = top + ((print_index - first) * printFont.GetHeight(ev.Graphics));

                // Calculate center of line
                SizeF stringSize = new SizeF();
                stringSize = ev.Graphics.MeasureString(line, printFont);
                // Centering uses the full page width, not the margins, so a line wider than the
                // page gets a negative x.
                x = (ev.PageBounds.Width - stringSize.Width) / 2;

                //Print line
                ev.Graphics.DrawString(line, printFont, Brushes.Black, x, y, new StringFormat());
                print_index++;
            }

            // Sets wheter or not more lines to print
            if (print_index < linesToPrint.Count())
            {
                // Means more lines to print
                ev.HasMorePages = true;
            }
            else
            {
                // Means no more lines to print
                ev.HasMorePages = false;
            }
        }

        private void btPulseAdd_Click(object sender, EventArgs e)
        {
            string pulse = txtContactPulse.Text;
            // The add is ignored when the text is empty, already listed, or four entries exist; in
            // that case the typed text stays in the box.
            if (!string.IsNullOrEmpty(pulse) && !listContactPulse.Items.Contains(pulse) && (listContactPulse.Items.Count < 4))
            {
                listContactPulse.Items.Add(pulse);
                txtContactPulse.Text = "";
            }
        }

        private void btPulseRemove_Click(object sender, EventArgs e)
        {
            // With nothing selected the click does nothing.
            object pulse = listContactPulse.SelectedItem;
            if (pulse != null)
            {
                listContactPulse.Items.Remove(pulse);
            }
        }

        private void listContactPulse_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 127 is the DEL character, giving a second path to removal alongside the
            // Delete key in listContactPulse_KeyDown.
            if (e.KeyChar == (char)127)
            {
                object pulse = listContactPulse.SelectedItem;
                if (pulse != null)
                {
                    listContactPulse.Items.Remove(pulse);
                }
            }
        }

        private void btPulseMoveUp_Click(object sender, EventArgs e)
        {
            object pulse = listContactPulse.SelectedItem;
            if (pulse != null)
            {
                // The add handler keeps entries unique, so IndexOf finds the selected entry's own
                // position.
                int index = listContactPulse.Items.IndexOf(pulse);
                if (index > 0)
                {
                    // The item is removed and reinserted one place higher, then selected again so
                    // repeated clicks keep moving the same entry; index 0 is already at the top
                    // and stays put.
                    listContactPulse.Items.RemoveAt(index);
                    listContactPulse.Items.Insert(index - 1, pulse);
                    listContactPulse.SelectedItem = pulse;
                }
            }
        }

        private void btPulseMoveDown_Click(object sender, EventArgs e)
        {
            object pulse = listContactPulse.SelectedItem;
            if (pulse != null)
            {
                int index = listContactPulse.Items.IndexOf(pulse);
                // The last entry cannot move lower, so the swap only happens while index is below
                // Count - 1.
                if (index < (listContactPulse.Items.Count - 1))
                {
                    listContactPulse.Items.RemoveAt(index);
                    listContactPulse.Items.Insert(index + 1, pulse);
                    listContactPulse.SelectedItem = pulse;
                }
            }
        }

        private void txtContactPulse_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and control characters reach the box, so backspace still edits while
            // letters and symbols are dropped.
            if (char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar))
            {
                // Enter (13) adds the pulse through the button handler and is marked handled so
                // the box does not act on it as well.
                if (e.KeyChar == (char)13)
                {
                    btPulseAdd_Click(sender, e);
                    e.Handled = true;
                }
            }
            else
            {
                e.Handled = true;
            }
        }

        private void txtContactPulse_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void txtContactPulse_TextChanged(object sender, EventArgs e)
        {
        }

        private void listContactPulse_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Delete)
            {
                // Delete removes the selected pulse the same way as the remove button.
                btPulseRemove_Click(sender, e);
                e.Handled = true;
            }
        }

        private void imprimirEtiquetaToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            string imei = _equip.Status.IMEI;
            PrintInfo(imei);
        }

        public void PrintInfo(string imei, string serie = "")
        {

            // Without an IMEI no label is printed; a message box explains why.
            if (string.IsNullOrEmpty(imei))
            {
                MessageBox.Show("A informação do número de IMEI está indisponível!");
                return;
            }

            //Creates a new PrintDocument 
            PrintDocument pd = new PrintDocument();
            //Adding a handler method to the PrintPage event
            pd.PrintPage += new PrintPageEventHandler(Pd_PrintPage);
            print_index = 0; // Reset Print Page

            // Get lines to print

            linesToPrint = new List<string>();
            // The label has five lines: IMEI, a dashed rule, two blank lines and the serial, which
            // is empty when none is given.
            linesToPrint.Add(imei);
            linesToPrint.Add("---------------------------");
            linesToPrint.Add("");
            linesToPrint.Add("");
            linesToPrint.Add(serie);

            // Courier New is more appropriate font to use
            // but will use Times for example sake
            printFont.Dispose();
            printFont = new Font("Times New Roman", 11, FontStyle.Regular);
            pd.Print();
        }

        private void labelUSB_Click(object sender, EventArgs e)
        {

        }

#region "Dispose Routines"
protected override void Dispose(bool Disposing)
{
    // Designer components are released only on an explicit Dispose, not from finalization; the
    // base class is disposed in both cases.
    if (Disposing)
    {
        if ((components != null))
        {
            components.Dispose();
        }
    }
    base.Dispose(Disposing);
}
        #endregion
    }

}	//end of root namespace
