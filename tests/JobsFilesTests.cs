/*
 * Drives the main window through its Arquivo and Ajuda menus and checks what ends up outside the
 * window: settings files in the temp folder, PDFs the printer leaves in the user's PDF folder, the
 * address handed to an xdg-open placed first on PATH, and captions read from a language file
 * beside the assembly. Each test runs inside MainWindow.Run with a panel type. It sets OnDialog
 * before the click that opens a dialog, and uses WaitUntil for results that arrive after the click
 * returns. Temporary files and folders get GUID names and are removed in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WinUsbDemo.Tests
{
    /// <summary>
    /// Menus Arquivo (save, open, exit) and Ajuda (manual, label, serial number), and the
    /// translation of the window. The label goes to the default printer, cups-pdf (.ci/run).
    /// </summary>
    public class JobsFilesTests
    {
        /// <summary>
        /// Printed() lists this folder. A new print is found as a PDF that was not in the listing
        /// taken before the click.
        /// </summary>
        static readonly string Pdfs = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");

        /// <summary>
        /// Fills the file-name box of a file dialog and confirms it. The box is the first control
        /// whose type is exactly ComboBox with the editable DropDown style, which passes over
        /// derived combo types and fixed drop-down lists.
        /// </summary>
        static void FileDialog(Form f, string path)
        {
            MainWindow.Controls(f).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            // Choosing the button by its text lets one helper serve both the save and the open
            // dialogs.
            MainWindow.Controls(f).OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
        }

        /// <summary>
        /// Fills the first text box of a prompt with serie and closes the prompt with the button
        /// carrying result, so OK and Cancel answers share this helper.
        /// </summary>
        static void Answer(Form f, string serie, DialogResult result)
        {
            MainWindow.Controls(f).OfType<TextBox>().First().Text = serie;
            MainWindow.Controls(f).OfType<Button>().First(b => b.DialogResult == result).PerformClick();
        }

        static string[] Printed()
        {
            // The folder may be missing before the printer has made any file. Returning an empty
            // array keeps the before-and-after comparison working in that case.
            return Directory.Exists(Pdfs) ? Directory.GetFiles(Pdfs, "*.pdf") : new string[0];
        }

        /// <summary>Text of the PDF the printer makes after the click.</summary>
        static string PrintedText(MainWindow w, string[] before)
        {
            string pdf = null;
            // The predicate assigns pdf as it tests, so when the wait ends, pdf holds the first
            // PDF that is missing from before.
            w.WaitUntil(() => (pdf = Printed().Except(before).FirstOrDefault()) != null, "the label is printed");
            w.Pump(500);
            // The output argument "-" makes the converter write the text to standard output. That
            // output is read to its end before WaitForExit, so a full pipe cannot stall the child
            // process.
            var p = Process.Start(new ProcessStartInfo("pdftotext", pdf + " -") { UseShellExecute = false, RedirectStandardOutput = true });
            string text = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            // Deleting the PDF keeps printed files from piling up in the folder across tests.
            File.Delete(pdf);
            return text;
        }

        /// <summary>
        /// Sets the four configuration controls that the file tests check. SelectedIndex and the
        /// TrackBar Value throw ArgumentOutOfRangeException outside the control's range, so
        /// permission and volume must fit the window's list and scale.
        /// </summary>
        void Settings(MainWindow w, string time, int permission, bool block, int volume)
        {
            w.Get<TextBox>("txtTempoAcionamentoRele").Text = time;
            w.Get<ComboBox>("cbCallPermission").SelectedIndex = permission;
            w.Get<CheckBox>("chBlockProg").Checked = block;
            w.Get<TrackBar>("tbVolumeRx").Value = volume;
        }

        /// <summary>
        /// Checks the same four controls, in the same order, that Settings sets.
        /// </summary>
        void AssertSettings(MainWindow w, string time, int permission, bool block, int volume)
        {
            Assert.Equal(time, w.Get<TextBox>("txtTempoAcionamentoRele").Text);
            Assert.Equal(permission, w.Get<ComboBox>("cbCallPermission").SelectedIndex);
            Assert.Equal(block, w.Get<CheckBox>("chBlockProg").Checked);
            Assert.Equal(volume, w.Get<TrackBar>("tbVolumeRx").Value);
        }

        [Fact]
        public void Settings_Saved_As_A_File_Come_Back_When_It_Is_Opened()
        {
            // A GUID in format N gives 32 hex digits with no hyphens, so paths do not collide
            // between runs. The path has no extension because the save adds .cfp, which is why the
            // wait and the cleanup use path + ".cfp".
            string path = Path.Combine(Path.GetTempPath(), "jobs-files-" + Guid.NewGuid().ToString("N"));
            try
            {
                MainWindow.Run("0x1A", w =>
                {
                    // These values are the ones saved. Different values are set before opening, so
                    // the reopen can be seen to bring these back.
                    Settings(w, "7", 1, true, 6);
                    w.OnDialog = f => FileDialog(f, path);
                    w.Click("menuSalvarComo");
                    w.WaitUntil(() => File.Exists(path + ".cfp"), "the file is saved");
                    w.Pump(300);
                    // The saved file must not use the plain name:=value lines of the older .cfg
                    // format.
                    Assert.DoesNotContain(":=", File.ReadAllText(path + ".cfp"));

                    Settings(w, "9", 2, false, 2);
                    w.OnDialog = f => FileDialog(f, path + ".cfp");
                    w.Click("menuAbrir");
                    // Opening finishes after Click returns. The wait therefore watches for the
                    // time box to show the saved 7 before all four values are checked.
                    w.WaitUntil(() => w.Get<TextBox>("txtTempoAcionamentoRele").Text == "7", "the file is opened");
                    AssertSettings(w, "7", 1, true, 6);
                    // A successful save and open show no message at all.
                    Assert.Empty(w.Messages);
                });
            }
            finally { File.Delete(path + ".cfp"); }
        }

        [Fact]
        public void Open_Reads_The_Older_Plain_Format_And_Refuses_A_Damaged_File()
        {
            string path = Path.Combine(Path.GetTempPath(), "jobs-files-" + Guid.NewGuid().ToString("N"));
            // The older format holds one control name and value per line, joined by :=. It has no
            // line for tbVolumeRx, so the volume keeps the 2 set before opening.
            File.WriteAllLines(path + ".cfg", new[] { "txtTempoAcionamentoRele:=5", "chBlockProg:=True", "cbCallPermission:=2" });
            // A .cfp whose content is not hex serves as the damaged file.
            File.WriteAllLines(path + ".cfp", new[] { "not hex" });
            try
            {
                MainWindow.Run("0x1A", w =>
                {
                    Settings(w, "9", 0, false, 2);
                    w.OnDialog = f => FileDialog(f, path + ".cfg");
                    w.Click("menuAbrir");
                    w.WaitUntil(() => w.Get<TextBox>("txtTempoAcionamentoRele").Text == "5", "the older file is opened");
                    AssertSettings(w, "5", 2, true, 2);

                    w.OnDialog = f => FileDialog(f, path + ".cfp");
                    w.Click("menuAbrir");
                    // The refusal arrives as a message. It must be the only message, and it must
                    // leave the values loaded from the .cfg unchanged.
                    w.WaitUntil(() => w.Messages.Count > 0, "the damaged file is refused");
                    Assert.Equal("Não foi possível abrir o arquivo", w.Messages.Single());
                    AssertSettings(w, "5", 2, true, 2);
                });
            }
            finally
            {
                File.Delete(path + ".cfg");
                File.Delete(path + ".cfp");
            }
        }

        [Fact]
        public void Sair_Closes_The_Window()
        {
            MainWindow.Run("0x1A", w =>
            {
                bool closing = false;
                // Cancelled here: a closed window ends the process, and with it the test run.
                w.Form.FormClosing += (s, e) => { closing = true; e.Cancel = true; };
                w.Click("sairToolStripMenuItem1");
                // The FormClosing handler runs during the click, so the flag is already set when
                // Click returns.
                Assert.True(closing);
            });
        }

        [Fact]
        public void Imprimir_Etiqueta_Prints_The_Panel_IMEI()
        {
            // Panel type 0x22 reports an IMEI. Type 0x1A, used in the refusal test, has none.
            MainWindow.Run("0x22", w =>
            {
                var before = Printed();
                w.Click("imprimirEtiquetaToolStripMenuItem");
                Assert.Contains("866104031234567", PrintedText(w, before));
            });
        }

        [Fact]
        public void A_Print_Job_Longer_Than_A_Page_Goes_On_To_The_Next_Pages()
        {
            MainWindow.Run("0x22", w =>
            {
                var before = Printed();
                w.Call("imprimirEtiquetaToolStripMenuItem_Click", null, EventArgs.Empty);    // 200 lines
                // The converter ends each page with a form feed, so more than one form feed means
                // the label ran onto at least two pages.
                Assert.True(PrintedText(w, before).Count(c => c == '\f') > 1);
            });
        }

        [Fact]
        public void Informar_Num_Serie_Prints_The_Label_With_The_Serial_Number()
        {
            MainWindow.Run("0x22", w =>
            {
                var before = Printed();
                // The serial prompt is answered with OK, set up before the menu click opens it.
                w.OnDialog = f => Answer(f, "SN-0042", DialogResult.OK);
                w.Click("informarNumSerieToolStripMenuItem");
                string text = PrintedText(w, before);
                Assert.Contains("866104031234567", text);
                Assert.Contains("SN-0042", text);
            });
        }

        [Fact]
        public void No_Label_Is_Printed_Without_An_IMEI_Or_When_The_Serial_Is_Cancelled()
        {
            MainWindow.Run("0x1A", w =>
            {
                var before = Printed();
                // Cancel at the serial prompt ends the job before the IMEI check, so no message
                // appears.
                w.OnDialog = f => Answer(f, "SN-1", DialogResult.Cancel);
                w.Click("informarNumSerieToolStripMenuItem");
                Assert.Empty(w.Messages);

                w.OnDialog = f => Answer(f, "SN-1", DialogResult.OK);
                w.Click("informarNumSerieToolStripMenuItem");
                w.Click("imprimirEtiquetaToolStripMenuItem");
                // With OK, the serial path reaches the IMEI check as well. The serial label and
                // the plain label therefore each add the same message, two in all.
                w.WaitUntil(() => w.Messages.Count == 2, "both labels are refused");
                Assert.All(w.Messages, m => Assert.Equal("A informação do número de IMEI está indisponível!", m));
                // Pumping for two more seconds gives a late job time to reach the folder before
                // the listing is compared with the first one.
                w.Pump(2000);
                Assert.Equal(before, Printed());
            });
        }

        /// <summary>
        /// Runs the test with an "xdg-open" of its own first on PATH, which only writes down the
        /// address it is given; returns that address.
        /// </summary>
        static string OpenedAddress(MainWindow w)
        {
            string dir = Path.Combine(Path.GetTempPath(), "jobs-files-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string opener = Path.Combine(dir, "xdg-open"), opened = Path.Combine(dir, "opened");
            // The script writes its first argument, the address it was asked to open, into the
            // file opened.
            File.WriteAllText(opener, "#!/bin/sh\necho \"$1\" > " + opened + "\n");
            // The script needs the execute bit, and chmod finishes before the click so the window
            // can run it.
            Process.Start("chmod", "+x " + opener).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            // Prepending the folder with the ':' separator makes this xdg-open the first one found
            // by processes started from this point on.
            Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
            try
            {
                w.Click("manualToolStripMenuItem");
                // The file can exist before echo has written to it, so the wait also requires text
                // in it.
                w.WaitUntil(() => File.Exists(opened) && File.ReadAllText(opened).Length > 0, "the manual is opened");
                // Trim removes the newline that echo appends.
                return File.ReadAllText(opened).Trim();
            }
            finally
            {
                // PATH is restored and the folder removed even when the wait fails.
                Environment.SetEnvironmentVariable("PATH", path);
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void Manual_Opens_The_Manual_Address()
        {
            // With no language configured, the manual menu opens the default manual address.
            MainWindow.Run("0x1A", w =>
                Assert.Equal("https://manuals.example/site/uploads/cyrera/cyrera_usb_manual.pdf", OpenedAddress(w)));
        }

        [Fact]
        public void The_Configured_Language_Translates_The_Window_And_Picks_Its_Manual()
        {
            // The Languages folder lies beside the assembly holding frmMain, which is where the
            // window reads its translation files.
            string dir = Path.Combine(Path.GetDirectoryName(typeof(frmMain).Assembly.Location), "Languages");
            string config = Path.Combine(dir, "Config.txt"), texts = Path.Combine(dir, "es_CI.txt");
            Directory.CreateDirectory(dir);
            File.WriteAllLines(config, new[] { "Language=es_CI" });
            // Each translation line maps a caption to its translation with =. The spaces around
            // the first = are trimmed, as the expected Archivo shows. The 00 entry must not change
            // text box contents.
            File.WriteAllLines(texts, new[] { "Arquivo = Archivo", "Carregar=Cargar", "Configuração=Configuración", "00=XX" });
            try
            {
                MainWindow.Run("0x1A", w =>
                {
                    Assert.Equal("Archivo", w.Get<ToolStripMenuItem>("arquivoToolStripMenuItem").Text);
                    Assert.Equal("Cargar", w.Get<Button>("btCarregar").Text);
                    Assert.Equal("Configuración", w.Get<TabPage>("tabMainCfg").Text);
                    // Only captions of menu items, buttons and tab pages are translated. The text
                    // box keeps 00 even though the file maps 00 to XX.
                    Assert.Equal("00", w.Get<TextBox>("txtFidelizador1").Text);
                    // The configured language also selects the Spanish manual's address.
                    Assert.Equal("https://www.manuals.example/Manuais/Espanhol/cyrera_usb_manual.pdf", OpenedAddress(w));
                });
            }
            finally
            {
                File.Delete(config);
                File.Delete(texts);
                // The folder is removed only when empty, so a Languages folder that already held
                // other files survives the test.
                if (!Directory.EnumerateFileSystemEntries(dir).Any()) Directory.Delete(dir);
            }
        }
    }
}
