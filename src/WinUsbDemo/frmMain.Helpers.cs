using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CyreRa;

namespace WinUsbDemo
{
    internal partial class frmMain : Form, ITagManager
    {
        #region Fields

        /// <summary>
        /// Extension of the older configuration files, without the dot. Those files hold the same
        /// "name:=value" lines as the current ".cfp" files, written as plain text instead of hex.
        /// </summary>
        private readonly string filtroArquivo = "cfg";
        private string arquivoAtual = "";

        /// <summary>
        /// Carrier codes, parallel to the items of cbFidelizador1/2 ("", Amazonia Telecom, Brasil
        /// Telecom, Claro, CTBC Telecom, Oi, Sercomtel, Tim, Vivo). Each is the carrier's mobile
        /// network code (MCC 724) as two characters, which ReadConfig parses as hex.
        /// </summary>
        private readonly string[] operadora = { "00", "24", "16", "05", "32", "31", "15", "02", "06" };

        private string prev_apn = "";
        private List<string> linesToPrint = new List<string>();
        private frmAvaliableWifi _frmWifi;

        /// <summary>
        /// Byte 46 of the configuration block as last read from the device. It is sent back
        /// unchanged while cbBandSelection has no selection.
        /// </summary>
        private byte bandIndex = 0;

        /// <summary>
        /// Set by LockForm(true), so that ReleaseForm restarts only the status timer it stopped.
        /// </summary>
        private bool lockFormStoppedTimer = false;

        /// <summary>
        /// Access rules of every apartment, as read from the device or a file and as edited.
        /// </summary>
        private List<AccessControlEntry> M_AccessControl_All = new List<AccessControlEntry>();
        /// <summary>
        /// Apartments that only exist through access rules, not in the apartment grid.
        /// </summary>
        private List<string> M_Apartamentos_Access = new List<string>();
        /// <summary>
        /// Apartment names read from device rules that are not all digits.
        /// </summary>
        private HashSet<string> TemporaryAparts = new HashSet<string>();

        /// <summary>
        /// An external-memory apartment record is one 64-byte packet: 4 bytes of apartment and
        /// 16 bytes per contact (see Apartment.Serialize), so 3 contacts at most.
        /// </summary>
        private const int MaxContactsPerApartEM = (MaxUsbLength - 4) / 16;

        #endregion

        /// <summary>
        /// Positions of cbComunicacaoExterna ("Desabilitado", "Wiegand", "RS485"). The device
        /// stores them as 1, 2 and 0 (ShowConfigOnForm maps them).
        /// </summary>
        enum ExternalCommunicationMode : int
        {
            Disabled = 0,
            Wiegand = 1,
            RS485 = 2
        }

        private static bool GetBit(int val, int bit)
        {
            return CyreRa.Utils.Parsers.GetBit(val, bit);
        }

        /// <summary>
        /// Runs the action on the UI thread: through Invoke from a worker thread, directly
        /// otherwise.
        /// </summary>
        private void InvokeOnForm(MethodInvoker action)
        {
            if (InvokeRequired)
            {
                Invoke(action);
            }
            else
            {
                action();
            }
        }

        #region Thread-safe control access

        private void TSSetCheckedCheckBox(CheckBox control, bool val)
        {
            if (control.InvokeRequired)
            {
                TSSetCheckedCheckBoxCallback delegateMethod = TSSetCheckedCheckBox;
                Invoke(delegateMethod, control, val);
            }
            else
            {
                control.Checked = val;
            }
        }

        private bool TSGetCheckedCheckBox(CheckBox control)
        {
            var ret = false;
            if (control.InvokeRequired)
            {
                TSGetCheckedCheckBoxCallback delegateMethod = TSGetCheckedCheckBox;
                var r = Invoke(delegateMethod, new object[] { control });
                if (r is bool) ret = (bool)r;
            }
            else ret = control.Checked;
            return ret;
        }

        /// <summary>
        /// An index outside -1 .. Items.Count - 1 is ignored and the selection stays as it was.
        /// </summary>
        private void TSSetComboBoxSelectedIndex(ComboBox control, int val)
        {
            if (control.InvokeRequired)
            {
                TSSetComboBoxSelectedCallback delegateMethod = TSSetComboBoxSelectedIndex;
                Invoke(delegateMethod, control, val);
            }
            else
            {
                if (val >= -1 && val < control.Items.Count)
                {
                    control.SelectedIndex = val;
                }
            }
        }

        private int TSGetComboBoxSelectedIndex(ComboBox control)
        {
            var ret = -1;
            if (control.InvokeRequired)
            {
                TSGetComboBoxSelectedCallback delegateMethod = TSGetComboBoxSelectedIndex;
                var r = Invoke(delegateMethod, new object[] { control });
                if (r is int) ret = (int)r;
            }
            else ret = control.SelectedIndex;
            return ret;
        }

        /// <summary>
        /// The value is clamped to Minimum..Maximum, so an erased config byte (255) shows as the
        /// maximum.
        /// </summary>
        private void TSSetValueTrackBar(TrackBar control, int val)
        {
            if (control.InvokeRequired)
            {
                TSSetValueTrackBarCallback delegateMethod = TSSetValueTrackBar;
                Invoke(delegateMethod, control, val);
            }
            else
            {
                control.Value = Math.Max(control.Minimum, Math.Min(control.Maximum, val));
            }
        }

        private int TSGetValueTrackBar(TrackBar control)
        {
            var ret = 0;
            if (control.InvokeRequired)
            {
                TSGetValueTrackBarCallback delegateMethod = TSGetValueTrackBar;
                var r = Invoke(delegateMethod, new object[] { control });
                if (r is int) ret = (int)r;
            }
            else ret = control.Value;
            return ret;
        }

        private void TSSetCheckedRadioButon(RadioButton control, bool val)
        {
            if (control.InvokeRequired)
            {
                SetCheckedRadioCallback delegateMethod = TSSetCheckedRadioButon;
                Invoke(delegateMethod, control, val);
            }
            else
            {
                control.Checked = val;
            }
        }

        private bool TSGetCheckedRadioButon(RadioButton control)
        {
            var ret = false;
            if (control.InvokeRequired)
            {
                TSGetCheckedRadioCallback delegateMethod = TSGetCheckedRadioButon;
                var r = Invoke(delegateMethod, new object[] { control });
                if (r is bool) ret = (bool)r;
            }
            else ret = control.Checked;
            return ret;
        }

        private void TSSetMaxLenghtTextBox(TextBox control, int val)
        {
            if (control.InvokeRequired)
            {
                TSSetTextBoxMaxLengthCallback delegateMethod = TSSetMaxLenghtTextBox;
                Invoke(delegateMethod, control, val);
            }
            else
            {
                control.MaxLength = val;
            }
        }

        private void SetTimerEnable(System.Windows.Forms.Timer timer, bool enable)
        {
            InvokeOnForm(() => { timer.Enabled = enable; });
        }

        /// <summary>
        /// Shows the text in the status bar, translated; "" clears it. An error message is shown
        /// in red.
        /// </summary>
        private void SetMessage(string text, bool isError)
        {
            string message = string.IsNullOrEmpty(text) ? "" : LanguageMngr.GetStringCI(text);
            InvokeOnForm(() =>
            {
                mensagemTexto.ForeColor = isError ? System.Drawing.Color.Red : System.Drawing.SystemColors.ControlText;
                mensagemTexto.Text = message;
            });
        }

        #endregion

        #region Key filters and conversions

        /// <summary>
        /// Digits and control keys such as Backspace.
        /// </summary>
        private void ValidateNumber(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsNumber(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Digits, '.' and control keys.
        /// </summary>
        private void ValidateIPAddress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Any ASCII character; characters above 127 are blocked.
        /// </summary>
        private void ValidateASCII(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar > 127)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Digits, '*' and control keys. ValidateLeaveCommand then turns the text into "*d".
        /// </summary>
        private void ValidateComand(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '*')
            {
                e.Handled = true;
            }
        }

        private bool IsNumeric(string text)
        {
            int value;
            return int.TryParse(text, out value);
        }

        /// <summary>
        /// One character per byte (ASCII). Erased bytes (0xFF) come out as char 255, which the
        /// caller drops.
        /// </summary>
        private string ConvertMCtoString(byte[] data)
        {
            return new string(data.Select(b => (char)b).ToArray());
        }

        /// <summary>
        /// One ASCII byte per character, at most 3, the size of the command field.
        /// </summary>
        private byte[] ConvertStringToMC(string text)
        {
            if (text.Length > 3)
            {
                text = text.Substring(0, 3);
            }
            return Encoding.ASCII.GetBytes(text);
        }

        /// <summary>
        /// The band selected in cbBandSelection, or the value read from the device when nothing is
        /// selected.
        /// </summary>
        private byte GetBandIndex()
        {
            int index = TSGetComboBoxSelectedIndex(cbBandSelection);
            return index >= 0 ? (byte)index : bandIndex;
        }

        private void SetBandIndex(byte index)
        {
            bandIndex = index;
            TSSetComboBoxSelectedIndex(cbBandSelection, index < TSGetComboBoxItemsCount(cbBandSelection) ? index : -1);
        }

        #endregion

        #region Files

        /// <summary>
        /// Loads an older configuration file: plain-text "name:=value" lines, applied like the
        /// decoded lines of a ".cfp" file.
        /// </summary>
        private void abrirArquivo(string path)
        {
            List<string> lsValues = new List<string>();
            foreach (string line in File.ReadAllLines(path))
            {
                if (line.Contains(":="))
                {
                    lsValues.Add(line);
                }
            }
            IterateThroughtSetting(lsValues);
        }

        /// <summary>
        /// Reads a text file with one number per line (the format of the list export) into the
        /// list of the selected tab. Each number goes through the same checks as a typed one.
        /// </summary>
        private void ImportContactListFromFile(EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Text File|*.txt";
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            Action<string> insert;
            if (tabPageCtrl.SelectedTab == tabLista1)
            {
                insert = InserirAgenda1;
            }
            else if (tabPageCtrl.SelectedTab == tabLista2)
            {
                if (_equip.Tipo == 80 || _equip.Tipo == 81 || _equip.Tipo == 114 || _equip.Tipo == 113)
                    insert = InserirPorteiro;
                else
                    insert = InserirAgenda2;
            }
            else if (tabPageCtrl.SelectedTab == tabLista3)
            {
                insert = InserirAgenda3;
            }
            else
            {
                return;
            }

            foreach (string line in File.ReadAllLines(dlg.FileName))
            {
                string number = line.Trim();
                if (number != "")
                {
                    insert(number);
                }
            }
        }

        #endregion

        #region Form state

        /// <summary>
        /// Disables the whole window while a worker uses the form's data; with stopStatusTimer the
        /// status polling is paused as well. May be called from any thread.
        /// </summary>
        private void LockForm(bool stopStatusTimer)
        {
            if (stopStatusTimer)
            {
                StopStatusTimer();
                lockFormStoppedTimer = true;
            }
            InvokeOnForm(() =>
            {
                UseWaitCursor = true;
                Enabled = false;
            });
        }

        private void ReleaseForm()
        {
            InvokeOnForm(() =>
            {
                Enabled = true;
                UseWaitCursor = false;
            });
            if (lockFormStoppedTimer)
            {
                lockFormStoppedTimer = false;
                RestartStatusTimer();
            }
        }

        private void DisableLoad()
        {
            InvokeOnForm(() =>
            {
                btCarregar.Enabled = false;
                carregarToolStripMenuItem.Enabled = false;
            });
        }

        private void DisableSend()
        {
            InvokeOnForm(() =>
            {
                btEnviar.Enabled = false;
                enviarToolStripMenuItem.Enabled = false;
            });
        }

        /// <summary>
        /// Translates the captions of the window: controls (text boxes and lists excepted, their
        /// text is data), tab pages, including the model tabs not shown now, menu and status
        /// items, and grid column headers.
        /// </summary>
        private void LoadTranslation()
        {
            TranslateControl(this);
            foreach (TabPage tab in GetDeviceSpecificTabs())
            {
                if (tab.Parent == null)
                {
                    TranslateControl(tab);
                }
            }
        }

        private void TranslateControl(Control control)
        {
            if (control != this && !(control is TextBoxBase) && !(control is ListControl) && !(control is UpDownBase)
                && !string.IsNullOrEmpty(control.Text))
            {
                control.Text = LanguageMngr.GetStringCI(control.Text);
            }
            if (control is ToolStrip)
            {
                TranslateToolStripItems(((ToolStrip)control).Items);
            }
            if (control is DataGridView)
            {
                foreach (DataGridViewColumn column in ((DataGridView)control).Columns)
                {
                    if (!string.IsNullOrEmpty(column.HeaderText))
                    {
                        column.HeaderText = LanguageMngr.GetStringCI(column.HeaderText);
                    }
                }
            }
            foreach (Control child in control.Controls)
            {
                TranslateControl(child);
            }
        }

        private void TranslateToolStripItems(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                if (!(item is ToolStripTextBox) && !(item is ToolStripComboBox) && !string.IsNullOrEmpty(item.Text))
                {
                    item.Text = LanguageMngr.GetStringCI(item.Text);
                }
                if (item is ToolStripDropDownItem)
                {
                    TranslateToolStripItems(((ToolStripDropDownItem)item).DropDownItems);
                }
            }
        }

        #endregion

        #region Apartment list (dataApart)

        /// <summary>
        /// Distinct apartments of the apartment grid.
        /// </summary>
        private List<string> M_Apartamentos
        {
            get { return LoadApartList().Select(t => t.Key).Distinct().ToList(); }
        }

        /// <summary>
        /// Distinct apartments of the apartment grid that have at least one contact.
        /// </summary>
        private List<string> M_Apartamentos_With_Contact
        {
            get { return LoadApartList().Where(t => !string.IsNullOrEmpty(t.Value)).Select(t => t.Key).Distinct().ToList(); }
        }

        /// <summary>
        /// The rows of dataApart as (apartment, contact) pairs, in grid order.
        /// </summary>
        private ApartList LoadApartList()
        {
            ApartList list = new ApartList();
            InvokeOnForm(() =>
            {
                foreach (DataGridViewRow row in dataApart.Rows)
                {
                    list.Add(row.Cells[0].Value?.ToString(), row.Cells[1].Value?.ToString());
                }
            });
            return list;
        }

        /// <summary>
        /// Adds (apart, contact) to the list unless a limit is reached: with external memory, the
        /// number of apartments (MaxExternalAmmountContacts) and of contacts per apartment;
        /// otherwise the number of contact slots (MaxAgenda). Returns false at a limit. From the
        /// device (a worker thread) the limit is reported in the status bar, otherwise in a
        /// message box.
        /// </summary>
        private bool AddAppartEntryList(string apart, string contact, ApartList list, bool fromDevice)
        {
            string error = null;
            if (_equip.EquipConst is IExternalMemory)
            {
                int count = list.Count(apart);
                if (count == 0 && list.CountDistinct() >= ((IExternalMemory)_equip.EquipConst).MaxExternalAmmountContacts)
                {
                    error = LanguageMngr.GetStringCI("Número máximo de apartamentos atingido!");
                }
                else if (count >= MaxContactsPerApartEM)
                {
                    error = LanguageMngr.GetStringCI("Número máximo de contatos atingido para o apartamento {0}").Format(apart);
                }
            }
            else if (Enumerable.Count(list) >= _equip.EquipConst.MaxAgenda)
            {
                error = LanguageMngr.GetStringCI("Agenda cheia");
            }

            if (error != null)
            {
                if (fromDevice)
                    SetMessage(error, true);
                else
                    MessageBox.Show(error);
                return false;
            }

            list.Add(apart, contact);
            return true;
        }

        /// <summary>
        /// Adds one row to dataApart. The apartment must be digits only and the contact digits or
        /// empty; a pair already in the grid is refused, and so is one past the limits of
        /// AddAppartEntryList. Without bulk the grid is sorted by apartment and problems are
        /// shown; with bulk nothing is shown.
        /// </summary>
        private bool AddAppartEntry(string apart, string contact, bool bulk = false)
        {
            apart = (apart ?? "").Trim();
            contact = (contact ?? "").Trim();
            if (apart == "" || !apart.All(char.IsDigit) || !contact.All(char.IsDigit))
            {
                if (!bulk) SetMessage("Somente números", true);
                return false;
            }

            ApartList list = LoadApartList();
            if (list.Any(t => t.Key == apart && (t.Value ?? "") == contact))
            {
                if (!bulk) SetMessage("Número já existe na agenda", true);
                return false;
            }
            if (!AddAppartEntryList(apart, contact, list, bulk))
            {
                return false;
            }

            InvokeOnForm(() =>
            {
                dataApart.Rows.Add(apart, contact);
                if (!bulk)
                {
                    dataApart.Sort(colApart, ListSortDirection.Ascending);
                }
            });
            if (!bulk) SetMessage("", true);
            return true;
        }

        private void ClearApartList()
        {
            InvokeOnForm(() => { dataApart.Rows.Clear(); });
        }

        /// <summary>
        /// Appends one row per pair of the list (apartment, contact).
        /// </summary>
        private void PopulateApartList(ApartList list)
        {
            InvokeOnForm(() =>
            {
                foreach (KeyValuePair<string, string> entry in list)
                {
                    dataApart.Rows.Add(entry.Key, entry.Value);
                }
            });
        }

        #endregion
    }
}
