/*
 * Reads RFID and Wiegand tag buffers and turns them into hex ID strings, using an XOR checksum to
 * find where a tag ID ends. It also moves access rules between the shared M_AccessControl_All list
 * and semicolon-separated CSV files. Export writes the same column order that the native import
 * layout reads back. Import empties M_AccessControl_All before reading, then registers any new
 * apartments, which touches M_Apartamentos_Access and the apartment list. The remaining handlers
 * check access-control grid edits, keep dependent checkboxes consistent and send a 7-byte clock
 * value to the device.
 */
namespace WinUsbDemo
{
    using CyreRa;
    using CyreRa.Utils;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.IO.Ports;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Windows.Forms;

    internal partial class frmMain : Form, ITagManager
    {
        /// <summary>
        /// Returns the result of WriteDataToRFIDTag called with data alone.
        /// </summary>
        public bool WriteDataToTag(string tag_id, byte[] data)
        {
            return WriteDataToRFIDTag(data);
        }

        /// <summary>
        /// Tries proper prefixes of arr in increasing length and returns the first one whose last
        /// byte equals the XOR of the bytes before it, formatted by Converters.ByteArrayToString.
        /// For example, with arr = {0x12, 0x34, 0x26, ...}, the 2-byte prefix fails because 0x12 !=
        /// 0x34, while the 3-byte prefix passes because 0x12 ^ 0x34 = 0x26. It returns null for a
        /// null or 1-byte array, or when no prefix checks out.
        /// </summary>
        private string GetValidTagID(byte[] arr)
        {
            if ((arr == null) || (arr.Length <= 1))
            {
                return null;
            }
            int length = 0;
            // The increment happens before the test, so the first prefix tried has length 1 and
            // the whole array is never tried. A 1-byte prefix always fails ValidateTagCheckSum, so
            // the first real candidate has 2 bytes.
            while ((length = length + 1) < arr.Length)
            {
                if (ValidateTagCheckSum(arr.Take(length).ToArray()))
                {
                    return Converters.ByteArrayToString(arr.Take(length).ToArray(), 's', 0x10, 2, '0');
                }
            }
            return null;
        }

        /// <summary>
        /// Treats the last byte as the checksum and XORs every earlier byte. For example, {0xA0,
        /// 0x0B, 0xAB} passes because 0xA0 ^ 0x0B = 0xAB. Arrays of 0 or 1 bytes have nothing to
        /// check and return false.
        /// </summary>
        private bool ValidateTagCheckSum(byte[] arr)
        {
            if ((arr == null) || (arr.Length <= 1))
            {
                return false;
            }
            byte expected = arr[arr.Length - 1];
            int calculated = 0;
            for (int i = 0; i < (arr.Length - 1); i++)
            {
                calculated ^= arr[i];
            }
            return (calculated == expected);
        }

        /// <summary>
        /// Reads either the tag reader or the given Wiegand port and returns the buffer as a hex
        /// string, or null when nothing was read. The Wiegand path always passes 5 to
        /// CastHexArrayToString; the tag path passes 4 for SmartGate equipment and 5 otherwise.
        /// With recalc_check set, the buffer must hold at least 5 bytes, because bytes 3 and 4 are
        /// rewritten.
        /// </summary>
        public string ReadDataFromTag(bool isWiegand = false, int wiegandPort = -1, bool recalc_check = false)
        {
            if (!isWiegand)
            {
                byte[] buffer = this.ReadTagDataInfo(false);
                if (buffer != null)
                {
                    if (recalc_check)
                    {
                        // Byte 4 must start at zero because the loop below XORs into it. For
                        // example, bytes 01 02 04 give byte 4 = 07, and byte 3 is left at 0.
                        buffer[3] = 0;
                        buffer[4] = 0;
                        for (int i = 0; i < 3; i++)
                        {
                            buffer[4] = (byte)(buffer[4] ^ buffer[i]);
                        }
                    }
                    if (this._equip.IsSmartGate)
                    {
                        return Converters.CastHexArrayToString(buffer, 4);
                    }
                    return Converters.CastHexArrayToString(buffer, 5);
                }
            }
            else
            {
                byte[] wiegandBuffer = this.ReadDataFromWiegand(false, wiegandPort);
                if (wiegandBuffer != null)
                {
                    if (recalc_check)
                    {
                        // Same checksum rebuild as the tag path: clear bytes 3 and 4, then put the
                        // XOR of bytes 0-2 into byte 4.
                        wiegandBuffer[3] = 0;
                        wiegandBuffer[4] = 0;
                        for (int j = 0; j < 3; j++)
                        {
                            wiegandBuffer[4] = (byte)(wiegandBuffer[4] ^ wiegandBuffer[j]);
                        }
                    }
                    return Converters.CastHexArrayToString(wiegandBuffer, 5);
                }
            }
            return null;
        }

        /// <summary>
        /// Shows or hides the five signal and modem status controls together, each through
        /// TSSetControlVisible.
        /// </summary>
        private void TSSetVisibleSignal(bool visible)
        {
            this.TSSetControlVisible(this.lblNivelSinal, visible);
            this.TSSetControlVisible(this.label25, visible);
            this.TSSetControlVisible(this.sinalGraf, visible);
            this.TSSetControlVisible(this.lblModType, visible);
            this.TSSetControlVisible(this.lblSimInfo, visible);
        }

        /// <summary>
        /// Needs a buffer of at least 24 bytes, otherwise returns null. Bytes 0-7 hold the ID and
        /// bytes 8-23 the apartment. The ID is formatted as fixed hex when validate_as_control is
        /// set; otherwise it is the shortest checksummed prefix from GetValidTagID, which may be
        /// null. The result is always a 2-element array {id, apartment}.
        /// </summary>
        public string[] ReadAllDataFromTag(bool read_with_apart = false, bool validate_as_control = false)
        {
            byte[] buffer = this.ReadTagDataInfo(read_with_apart);
            if ((buffer != null) && (buffer.Length >= 0x18))
            {
                byte[] idBytes = new byte[8];
                byte[] apartBytes = new byte[0x10];
                Array.ConstrainedCopy(buffer, 0, idBytes, 0, idBytes.Length);
                Array.ConstrainedCopy(buffer, 8, apartBytes, 0, apartBytes.Length);
                string tagId = validate_as_control ? Converters.CastHexArrayToString(idBytes, 4) : this.GetValidTagID(idBytes);
                string apart = "";
                // The apartment stays "" unless read_with_apart is set, and the same flag is what
                // asked ReadTagDataInfo for the apartment bytes.
                if (read_with_apart)
                {
                    // Each byte 0-9 is one decimal digit, and the first byte of 10 or more ends
                    // the number. For example, bytes 1, 0, 2, 0xFF give "102".
                    for (int i = 0; i < apartBytes.Length; i++)
                    {
                        if (apartBytes[i] >= 10)
                        {
                            break;
                        }
                        apart = string.Format("{0}{1}", apart, apartBytes[i]);
                    }
                }
                return new[] { tagId, apart };
            }
            return null;
        }

        /// <summary>
        /// Acts only when exactly one row is selected. It jumps to the access tab with that row's
        /// first-cell value picked in cbApartAccessRules.
        /// </summary>
        private void btApartAccessControl_Click(object sender, EventArgs e)
        {
            if (this.dataApart.SelectedRows.Count == 1)
            {
                string item = this.dataApart.SelectedRows[0].Cells[0].Value.ToString();
                if (!string.IsNullOrEmpty(item))
                {
                    // The combo is refilled before IndexOf so the lookup sees the current
                    // apartments. If the value is not in it, neither the selection nor the tab
                    // changes.
                    this.PopulateCbApartAccess();
                    int index = this.cbApartAccessRules.Items.IndexOf(item);
                    if (index != -1)
                    {
                        this.cbApartAccessRules.SelectedIndex = index;
                        this.tabPageCtrl.SelectedTab = this.tabAccessCtrl;
                    }
                }
            }
        }

        private void btClearAccess_Click(object sender, EventArgs e)
        {
            // Only Yes proceeds; No and Cancel leave everything untouched.
            if (MessageBox.Show(LanguageMngr.GetStringCI("Esta operação removerá todas as senhas/tags do equipamento permanentemente. Deseja continuar?"), LanguageMngr.GetStringCI("Atenção"), MessageBoxButtons.YesNoCancel) == DialogResult.Yes)
            {
                // The rules are removed from the device first, then the in-memory lists and the
                // grid are emptied so the form matches the device.
                this.DeleteAllAccessRules();
                this.M_AccessControl_All.Clear();
                this.M_Apartamentos_Access.Clear();
                this.ClearDgvAccessRules();
                this.ShowTemporaryAccess();
            }
        }

        private void btClearDiag_Click(object sender, EventArgs e)
        {
            this.txtDiagnosticoMessage.Text = "";
        }

        /// <summary>
        /// Exports only when the chosen name ends with ".csv", a case-sensitive match. AddExtension
        /// adds the extension when the user omits it.
        /// </summary>
        private void btExportAccessRule_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg_f = new SaveFileDialog
            {
                Filter = "CSV|*.csv",
                AddExtension = true
            };
            if ((dlg_f.ShowDialog() == DialogResult.OK) && dlg_f.FileName.EndsWith(".csv"))
            {
                // The export runs on a new thread so writing the file does not hold the UI thread.
                // The lambda reads IsControleDeAcesso on that thread when it starts.
                new Thread(() => this.ExportAccessRulesToCSV(dlg_f.FileName, this._equip.IsControleDeAcesso)).Start();
            }
        }

        private void ExportAccessRulesToMRA(string fileName)
        {
        }

        /// <summary>
        /// Writes one line per non-deleted rule, with no header row. The columns are
        /// apartment;password;entry;output;begin date;begin time;end date;end time;week raw value,
        /// which is the order the native layout of ImportAccessRulesFromCSV reads back. For
        /// example, a Senha/Fecho rule for 101 with no dates becomes
        /// "101";"1A2B";Senha;Fecho;;;;;127.
        /// </summary>
        private void ExportAccessRulesToCSV(string fileName, bool isFromControleAcesso = false)
        {
            // The non-deleted entries are copied into a list while the form is locked, so the file
            // is written from that list after ReleaseForm rather than from M_AccessControl_All.
            this.LockForm(true);
            IEnumerable<AccessControlEntry> entries = Enumerable.ToList(Enumerable.Where(this.M_AccessControl_All, delegate(AccessControlEntry t) {
                return !t.Deleted;
            }));
            this.ReleaseForm();
            StreamWriter writer = new StreamWriter(fileName);
            foreach (AccessControlEntry entry in entries)
            {
                string beginDate;
                string endDate;
                string beginTime;
                string endTime;
                // Missing dates and times become null and are written as empty fields, which
                // import leaves as null.
                if (entry.BeginingDate.HasValue)
                {
                    beginDate = entry.BeginingDate.Value.ToString("yyyy-MM-dd");
                }
                else
                {
                    beginDate = null;
                }
                if (entry.EndingDate.HasValue)
                {
                    endDate = entry.EndingDate.Value.ToString("yyyy-MM-dd");
                }
                else
                {
                    endDate = null;
                }
                if (entry.BeginingTime.HasValue)
                {
                    beginTime = entry.BeginingTime.Value.ToString("HH:mm");
                }
                else
                {
                    beginTime = null;
                }
                if (entry.EndingTime.HasValue)
                {
                    endTime = entry.EndingTime.Value.ToString("HH:mm");
                }
                else
                {
                    endTime = null;
                }
                // The flag picks which pair of type fields is written, matching the enum that
                // import parses in the same mode.
                string entryType = isFromControleAcesso ? entry.ControleEntryType.ToString() : entry.SEntryType.ToString();
                string outputType = isFromControleAcesso ? entry.ControleOutputType.ToString() : entry.SOutputType.ToString();
                // Apartment and password are quoted. On import the quotes are dropped, because
                // only digits and hex characters survive its filtering.
                writer.WriteLine($"\"{entry.Apartamento}\";\"{entry.Password}\";{entryType};{outputType};{beginDate};{beginTime};{endDate};{endTime};{entry.WeekRange.RawValue}");
            }
            writer.Close();
        }

        /// <summary>
        /// SmartGate equipment shows the first 8 bytes as plain hex; other equipment shows the
        /// checksummed prefix. The apartment is not requested here, so txtApartTag always gets ""
        /// on success.
        /// </summary>
        private void btIdentifyTAG_Click(object sender, EventArgs e)
        {
            bool validate_as_control = this._equip.IsSmartGate;
            string[] tagData = this.ReadAllDataFromTag(false, validate_as_control);
            if ((tagData != null) && (tagData.Length >= 2))
            {
                this.txtTagID.Text = tagData[0];
                this.txtApartTag.Text = tagData[1];
                if (!string.IsNullOrEmpty(tagData[0]))
                {
                    // Only a non-empty ID is copied to the clipboard. A null ID from GetValidTagID
                    // skips it.
                    Clipboard.SetText(tagData[0]);
                }
            }
            else
            {
                this.txtTagID.Text = "";
                this.txtApartTag.Text = "";
            }
        }

        /// <summary>
        /// Two prompts guard the import: the overwrite warning, then the file dialog. Dismissing
        /// either one leaves M_AccessControl_All as it was.
        /// </summary>
        private void btImportAccessRule_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(LanguageMngr.GetStringCI("O processo de importação irá sobreescrever quaisquer configurações atuais. Deseja continuar?"), LanguageMngr.GetStringCI("Atenção"), MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                OpenFileDialog dlg_f = new OpenFileDialog
                {
                    Filter = "CSV |*.csv"
                };
                if ((dlg_f.ShowDialog() == DialogResult.OK) && dlg_f.FileName.EndsWith(".csv"))
                {
                    // The in-memory rules are cleared only once a file is chosen.
                    this.M_AccessControl_All.Clear();
                    try
                    {
                        // isFromSmartGate is always false from this button, so only the native or
                        // controle name lists apply.
                        this.ImportAccessRulesFromCSV(dlg_f.FileName, this._equip.IsControleDeAcesso, false);
                    }
                    catch (Exception exception)
                    {
                        MessageBox.Show(exception.Message);
                    }
                }
            }
        }

        private void ImportAccessRulesFromMRA(string fileName)
        {
        }

        /// <summary>
        /// Reads the file one line at a time, splitting fields on ';' or ','. The first non-empty
        /// line decides between the native layout and the web-platform layout. Each usable row
        /// becomes an AccessControlEntry, which is appended to M_AccessControl_All unless it is a
        /// duplicate or breaks a limit. Afterwards, new apartments are added to the apartment list
        /// and a summary is shown. Prompts inside the loop can stop reading early.
        /// </summary>
        private void ImportAccessRulesFromCSV(string fileName, bool isFromControleAcesso = false, bool isFromSmartGate = false)
        {
            string line;
            using (StreamReader reader = new StreamReader(fileName))
            {
                int importedCount = 0;
                bool keepReading = true;
                List<string> newAparts = new List<string>();
                this.M_AccessControl_All.Clear();
                // The saved apartment list is loaded once, before reading, and is used to count
                // the apartments that already exist.
                ApartList savedAparts = this.LoadApartList();
                // The equipment constants supply the apartment and per-apartment password limits
                // when they implement the matching interface; otherwise the limits fall back to 5
                // and 8.
                int maxExternalAmmountContacts = (this._equip.EquipConst is IExternalMemory) ? ((IExternalMemory)this._equip.EquipConst).MaxExternalAmmountContacts : 5;
                int maxPassPerApart = (this._equip.EquipConst is IAccessControl) ? ((IAccessControl)this._equip.EquipConst).MaxPassPerApart : 8;
                // The aliases are applied only on the non-controle path, just before an entry or
                // output name is matched.
                Dictionary<string, string> aliases = new Dictionary<string, string> { { "fa", "fecho" }, { "aux", "rele" } };
                List<string> entryNames = new List<string> { "tag", "senha", "wiegand", "tagewiegand" };
                entryNames.Clear();
                // The accepted entry names end up as the EntryType member names in lowercase; the
                // same is done for outputs with OutputType below.
                foreach (AccessControlEntry.EntryType entryType in Enumerable.Cast<AccessControlEntry.EntryType>(Enum.GetValues(typeof(AccessControlEntry.EntryType))))
                {
                    entryNames.Add(entryType.ToString().ToLowerInvariant());
                }
                List<string> outputNames = new List<string> { "fecho", "rele", "fechoerele" };
                outputNames.Clear();
                foreach (AccessControlEntry.OutputType outputType in Enumerable.Cast<AccessControlEntry.OutputType>(Enum.GetValues(typeof(AccessControlEntry.OutputType))))
                {
                    outputNames.Add(outputType.ToString().ToLowerInvariant());
                }
                // Controle mode accepts the listed wiegand names plus every InputControleAcesso
                // name, and the listed relay names plus every OutputControleAcesso name. SmartGate
                // mode is used only when controle mode is off.
                if (isFromControleAcesso)
                {
                    entryNames = new List<string> { "wiegand1", "wiegand2", "wiegand3", "wiegand4", "wiegandtodas" };
                    foreach (AccessControlEntry.InputControleAcesso controleInput in Enumerable.Cast<AccessControlEntry.InputControleAcesso>(Enum.GetValues(typeof(AccessControlEntry.InputControleAcesso))))
                    {
                        entryNames.Add(controleInput.ToString().ToLowerInvariant());
                    }
                    outputNames = new List<string> { "rele1", "rele2", "rele1e2", "rele3", "rele4", "rele3e4", "default" };
                    foreach (AccessControlEntry.OutputControleAcesso controleOutput in Enumerable.Cast<AccessControlEntry.OutputControleAcesso>(Enum.GetValues(typeof(AccessControlEntry.OutputControleAcesso))))
                    {
                        outputNames.Add(controleOutput.ToString().ToLowerInvariant());
                    }
                }
                else if (isFromSmartGate)
                {
                    entryNames = new List<string> { "controle" };
                    outputNames = new List<string> { "rele1", "rele2", "rele1e2" };
                }
                // Native layout is apart;pass;entry;output;4 date/time fields;week byte. The web
                // layout is block;apart;(ignored);pass;entry;output;4 date/time fields;then day
                // names.
                bool isNativeLayout = true;
                bool isFirstLine = true;
                bool ignoreBlock = true;
                bool skipSummary = false;
                int duplicateCount = 0;
                // Setting keepReading to false stops reading after the current line. This happens when
                // the user declines to go on at a limit.
                while (((line = reader.ReadLine()) != null) && keepReading)
                {
                    // Blank lines are skipped entirely and do not count as the first line.
                    line = line.Trim();
                    if (!string.IsNullOrEmpty(line))
                    {
                        // Quotes get no special handling, so a comma inside a quoted value still
                        // splits it.
                        string[] fields = line.Split(new[] { ';', ',' });
                        if (isFirstLine)
                        {
                            isFirstLine = false;
                            // In the web layout, columns 4 and 5 hold the entry and output names;
                            // in the native layout they hold dates, which never match. Aliases are
                            // not applied in this check, so a first line using "fa" or "aux" is
                            // read as the native layout.
                            if (((fields.Length > 4) && entryNames.Contains(fields[4].ToLower())) && ((fields.Length > 5) && outputNames.Contains(fields[5].ToLower())))
                            {
                                if (MessageBox.Show(LanguageMngr.GetStringCI("O formato do arquivo corresponde ao exportado pela plataforma Web. Deseja continuar com esse formato?"), LanguageMngr.GetStringCI("Atenção"), MessageBoxButtons.YesNo) == DialogResult.No)
                                {
                                    // Returning here leaves M_AccessControl_All empty, because it
                                    // was cleared above and nothing has been added yet.
                                    return;
                                }
                                // Yes joins block and apartment, No uses the apartment alone, and
                                // Cancel aborts the import with no summary.
                                DialogResult result = MessageBox.Show(LanguageMngr.GetStringCI("Deseja unir a informação de bloco ao número de apartamento?"), LanguageMngr.GetStringCI("Atenção"), MessageBoxButtons.YesNoCancel);
                                if (result == DialogResult.Yes)
                                {
                                    ignoreBlock = false;
                                }
                                if (result == DialogResult.Cancel)
                                {
                                    return;
                                }
                                isNativeLayout = false;
                            }
                        }
                        // The detected first line is not a header: it is imported as data like
                        // every other row. Rows with fewer than 2 fields are skipped without being
                        // counted.
                        if (fields.Length >= 2)
                        {
                            // column walks the fields left to right, and every optional field
                            // below still advances it, so later columns keep fixed positions.
                            int column = 0;
                            string block = "";
                            if (!isNativeLayout)
                            {
                                block = fields[column++];
                            }
                            string apart = fields[column++];
                            if (!ignoreBlock)
                            {
                                apart = block + apart;
                            }
                            // Only digits are kept. For example, block "B2" with apartment "101"
                            // and the block joined gives "2101".
                            apart = new string(Enumerable.ToArray(Enumerable.Where(apart, new Func<char, bool>(char.IsDigit))));
                            if (!isNativeLayout)
                            {
                                // The web layout has one column between apartment and password,
                                // and it is skipped.
                                column++;
                            }
                            string hexDigits = "0123456789ABCDEF";
                            string pass = fields[column++].ToUpperInvariant();
                            // The password is uppercased and reduced to 0-9 and A-F. For example,
                            // "\"1a-2b\"" becomes "1A2B".
                            pass = new string(Enumerable.ToArray(Enumerable.Where(pass, t => Enumerable.Contains(hexDigits, t))));
                            // A row whose apartment or password is empty after filtering is
                            // dropped silently, counted neither as imported nor as duplicate.
                            if (!string.IsNullOrEmpty(apart) && !string.IsNullOrEmpty(pass))
                            {
                                AccessControlEntry entry = new AccessControlEntry(apart, false) {
                                    Password = pass,
                                    IsFromAccessControl = isFromControleAcesso
                                };
                                // In controle mode, a missing, empty or unknown input becomes
                                // WiegandTodas and a missing or unknown output becomes Default.
                                // The S* types are set to None, so the 4-character password check
                                // below does not apply.
                                if (isFromControleAcesso)
                                {
                                    string inputName = (fields.Length > column) ? fields[column].ToLower() : "";
                                    if (!entryNames.Contains(inputName))
                                    {
                                        inputName = AccessControlEntry.InputControleAcesso.WiegandTodas.ToString();
                                    }
                                    entry.ControleEntryType = (fields.Length > column) && (fields[column] != "") ? ((AccessControlEntry.InputControleAcesso)Enum.Parse(typeof(AccessControlEntry.InputControleAcesso), inputName, true)) : AccessControlEntry.InputControleAcesso.WiegandTodas;
                                    column++;
                                    entry.ControleOutputType = (fields.Length > column) && outputNames.Contains(fields[column].ToLower()) ? ((AccessControlEntry.OutputControleAcesso)Enum.Parse(typeof(AccessControlEntry.OutputControleAcesso), fields[column], true)) : AccessControlEntry.OutputControleAcesso.Default;
                                    column++;
                                    entry.SEntryType = AccessControlEntry.EntryType.None;
                                    entry.SOutputType = AccessControlEntry.OutputType.None;
                                }
                                else
                                {
                                    // Outside controle mode, a missing, empty or unknown entry
                                    // type becomes Senha and an unknown output becomes Fecho. The
                                    // column advances in every branch.
                                    if (fields.Length > column)
                                    {
                                        string entryName = fields[column].ToLower();
                                        if (aliases.ContainsKey(entryName))
                                        {
                                            entryName = aliases[entryName];
                                        }
                                        if (!entryNames.Contains(entryName))
                                        {
                                            entryName = AccessControlEntry.EntryType.Senha.ToString();
                                        }
                                        entry.SEntryType = (fields.Length > column) && (fields[column] != "") ? ((AccessControlEntry.EntryType)Enum.Parse(typeof(AccessControlEntry.EntryType), entryName, true)) : AccessControlEntry.EntryType.Senha;
                                        column++;
                                    }
                                    else
                                    {
                                        entry.SEntryType = AccessControlEntry.EntryType.Senha;
                                        column++;
                                    }
                                    if (fields.Length > column)
                                    {
                                        string outputName = fields[column].ToLower();
                                        if (aliases.ContainsKey(outputName))
                                        {
                                            outputName = aliases[outputName];
                                        }
                                        if (!outputNames.Contains(outputName))
                                        {
                                            outputName = AccessControlEntry.OutputType.Fecho.ToString();
                                        }
                                        entry.SOutputType = (fields.Length > column) && (fields[column] != "") ? ((AccessControlEntry.OutputType)Enum.Parse(typeof(AccessControlEntry.OutputType), outputName, true)) : AccessControlEntry.OutputType.Fecho;
                                        column++;
                                    }
                                    else
                                    {
                                        entry.SOutputType = AccessControlEntry.OutputType.Fecho;
                                        column++;
                                    }
                                }
                                // A Senha entry must have exactly 4 hex characters after filtering.
                                // Otherwise reading stops here; the entries before it are kept, their
                                // new apartments saved and the summary shown.
                                if ((pass.Length != 4) && (entry.SEntryType == AccessControlEntry.EntryType.Senha))
                                {
                                    MessageBox.Show(LanguageMngr.GetStringCI("Formato incorreto de senha para o apartamento {0} - {1}").Format(new object[] { apart, pass }));
                                    keepReading = false;
                                    continue;
                                }
                                // Each of the four date/time columns is optional: empty or missing
                                // leaves the value null. Text present but not parseable by
                                // DateTime.Parse in the current culture throws and ends the
                                // import.
                                if ((fields.Length > column) && (fields[column] != ""))
                                {
                                    entry.BeginingDate = new DateTime?(DateTime.Parse(fields[column]));
                                }
                                column++;
                                if ((fields.Length > column) && (fields[column] != ""))
                                {
                                    entry.BeginingTime = new DateTime?(DateTime.Parse(fields[column]));
                                }
                                column++;
                                if ((fields.Length > column) && (fields[column] != ""))
                                {
                                    entry.EndingDate = new DateTime?(DateTime.Parse(fields[column]));
                                }
                                column++;
                                if ((fields.Length > column) && (fields[column] != ""))
                                {
                                    entry.EndingTime = new DateTime?(DateTime.Parse(fields[column]));
                                }
                                column++;
                                // The native layout stores the week as one number for RawValue.
                                // byte.Parse throws for anything outside 0-255 or non-numeric.
                                if (isNativeLayout)
                                {
                                    if ((fields.Length > column) && (fields[column] != ""))
                                    {
                                        entry.WeekRange.RawValue = byte.Parse(fields[column]);
                                    }
                                    column++;
                                }
                                else
                                {
                                    // RawValue is cleared first, so only the day names that appear
                                    // are set. Each remaining field is compared with the localized
                                    // abbreviations, and unrecognized text is ignored.
                                    entry.WeekRange.RawValue = 0;
                                    while (column < fields.Length)
                                    {
                                        string dayName = fields[column].ToLower();
                                        if (!(dayName == ""))
                                        {
                                            if (dayName == LanguageMngr.GetStringCI("dom"))
                                            {
                                                entry.WeekRange.Domingo = true;
                                            }
                                            if (dayName == LanguageMngr.GetStringCI("seg"))
                                            {
                                                entry.WeekRange.Segunda = true;
                                            }
                                            if (dayName == LanguageMngr.GetStringCI("ter"))
                                            {
                                                entry.WeekRange.Terca = true;
                                            }
                                            if (dayName == LanguageMngr.GetStringCI("qua"))
                                            {
                                                entry.WeekRange.Quarta = true;
                                            }
                                            if (dayName == LanguageMngr.GetStringCI("qui"))
                                            {
                                                entry.WeekRange.Quinta = true;
                                            }
                                            if (dayName == LanguageMngr.GetStringCI("sex"))
                                            {
                                                entry.WeekRange.Sexta = true;
                                            }
                                            if (dayName == LanguageMngr.GetStringCI("sab"))
                                            {
                                                entry.WeekRange.Sabado = true;
                                            }
                                        }
                                        column++;
                                    }
                                }
                                // An entry counts as a duplicate when password, apartment and entry
                                // type all match. Duplicates are counted in duplicateCount and not
                                // added.
                                Predicate<AccessControlEntry> pred = isFromControleAcesso
                                    ? new Predicate<AccessControlEntry>(t => ((t.Password == pass) && (t.Apartamento == apart)) && (t.ControleEntryType == entry.ControleEntryType))
                                    : new Predicate<AccessControlEntry>(t => ((t.Password == pass) && (t.Apartamento == apart)) && (t.SEntryType == entry.SEntryType));
                                // Because the list was cleared at the start, duplicates are
                                // detected only among rows of this same file.
                                if (!Enumerable.Any(this.M_AccessControl_All, t => pred(t)))
                                {
                                    // For example, with a limit of 8, the ninth row for apartment
                                    // 101 prompts. Yes skips just that row, No or Cancel stops
                                    // reading, and the skipped row is counted nowhere.
                                    if (Enumerable.Count(this.M_AccessControl_All, t => t.Apartamento == apart) >= maxPassPerApart)
                                    {
                                        if (MessageBox.Show(LanguageMngr.GetStringCI("número máximo de senhas para o apartamento {0} atingido! Deseja continuar com a importação?").Format(new object[] { apart }), LanguageMngr.GetStringCI("Aviso"), MessageBoxButtons.YesNoCancel) != DialogResult.Yes)
                                        {
                                            keepReading = false;
                                        }
                                        continue;
                                    }
                                    // An apartment counts as new when neither newAparts nor
                                    // savedAparts has it. For example, with a limit of 5, 3 saved
                                    // and 2 new apartments, a sixth apartment prompts, while rows
                                    // for the existing five still pass.
                                    int apartCount = Enumerable.Count(newAparts) + savedAparts.CountDistinct();
                                    bool isNewApart = !newAparts.Contains(apart) && (savedAparts.Count(apart) == 0);
                                    if ((apartCount >= maxExternalAmmountContacts) && isNewApart)
                                    {
                                        if (MessageBox.Show(LanguageMngr.GetStringCI("Número máximo de apartamentos atingido! Deseja continuar com a importação?"), LanguageMngr.GetStringCI("Aviso"), MessageBoxButtons.YesNoCancel) != DialogResult.Yes)
                                        {
                                            keepReading = false;
                                        }
                                        continue;
                                    }
                                    // M_Apartamentos_Access only receives apartments that neither
                                    // it nor M_Apartamentos already holds, so it gets no repeats.
                                    if (!this.M_Apartamentos.Contains(apart) && !this.M_Apartamentos_Access.Contains(apart))
                                    {
                                        this.M_Apartamentos_Access.Add(apart);
                                    }
                                    if (!newAparts.Contains(apart) && (savedAparts.Count(apart) <= 0))
                                    {
                                        newAparts.Add(apart);
                                    }
                                    this.M_AccessControl_All.Add(entry);
                                    importedCount++;
                                    continue;
                                }
                                duplicateCount++;
                            }
                        }
                    }
                }
                reader.Close();
                if (!skipSummary)
                {
                    // A freshly loaded ApartList receives the new apartments, then the on-screen
                    // list is cleared and rebuilt from it.
                    if (newAparts.Count > 0)
                    {
                        ApartList apartList = this.LoadApartList();
                        foreach (string newApart in newAparts)
                        {
                            this.AddAppartEntryList(newApart, null, apartList, false);
                        }
                        this.ClearApartList();
                        this.PopulateApartList(apartList);
                    }
                    // The summary counts accepted rows and skipped duplicates only. Rows dropped
                    // for limits, empty values or a bad password are not included.
                    string text = LanguageMngr.GetStringCI("{0} registros importados").Format(new object[] { importedCount });
                    if (duplicateCount > 0)
                    {
                        text = text + ". " + LanguageMngr.GetStringCI("{0} duplicados ignorados").Format(new object[] { duplicateCount });
                    }
                    MessageBox.Show(text);
                }
            }
        }

        /// <summary>
        /// Requests a raw access-rule buffer and shows its length and each byte in lowercase hex
        /// without padding, space-separated. For example, 0x0A and 0xFF show as "a ff".
        /// </summary>
        private void btTesteRodrigo_Click(object sender, EventArgs e)
        {
            byte[] buffer = this.EMRequestAccessRuleTesteDrigo();
            if (buffer != null)
            {
                string str = "";
                foreach (byte b in buffer)
                {
                    str = str + Convert.ToString(b, 0x10) + " ";
                }
                MessageBox.Show(string.Format("Lidos {0} bytes: {1}", buffer.Length, str.Trim()));
            }
            else
            {
                MessageBox.Show("Não foi possível obter os dados!");
            }
        }

        /// <summary>
        /// A null array sends nothing to the device.
        /// </summary>
        private void SetDeviceDateTime(byte[] arr)
        {
            if (arr != null)
            {
                this.USBSetDateTime(arr);
            }
        }

        /// <summary>
        /// Leaving the box empty restores "5"; any other text is left as it is.
        /// </summary>
        private void txtToneDuration_Leave(object sender, EventArgs e)
        {
            if (this.txtToneDuration.Text == "")
            {
                this.txtToneDuration.Text = "5";
            }
        }

        /// <summary>
        /// BlockAllCalls depends on BlockInCall: unchecking BlockInCall clears, disables and hides
        /// it. Checking re-enables and shows it only on Bravo or PorteiroOnline equipment;
        /// otherwise checking changes nothing.
        /// </summary>
        private void chBlockInCall_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.chBlockInCall.Checked)
            {
                this.chBlockAllCalls.Checked = false;
                this.chBlockAllCalls.Enabled = false;
                this.chBlockAllCalls.Visible = false;
            }
            else if ((this._equip.IsBravo || this._equip.IsPorteiroOnline))
            {
                this.chBlockAllCalls.Enabled = true;
                this.chBlockAllCalls.Visible = true;
            }
        }

        /// <summary>
        /// Each column keeps a rule: apartment must be digits present in
        /// M_Apartamentos_With_Contact, address 0-128, time 1-15, output 0-7, and command * or #
        /// followed by one digit. Writing a default value raises this event again for that cell;
        /// the defaults pass their rules, except that the "1" apartment default is then looked up
        /// and the row removed if it is unknown.
        /// </summary>
        private void dgViewAccessControl_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Mono raises this for a typed new row while it is still the new row, whose cells
                // read empty; its checks run from dgViewAccessControl_UserAddedRow instead.
                if ((e.RowIndex != -1) && (e.ColumnIndex != -1) && !this.dgViewAccessControl.Rows[e.RowIndex].IsNewRow)
                {
                    string str = this.dgViewAccessControl.Rows[e.RowIndex].Cells[e.ColumnIndex].Value?.ToString();
                    if (str == null)
                    {
                        str = "";
                    }
                    if (this.dgViewAccessControl.Columns[e.ColumnIndex].Name == "colApartamento")
                    {
                        // Non-digit apartment text is reset to "1". Digits that do not match a
                        // known apartment make the whole row go away instead.
                        if (!new Regex("^\\d+$").IsMatch(str))
                        {
                            this.dgViewAccessControl.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "1";
                        }
                        else if (!this.M_Apartamentos_With_Contact.Contains(str))
                        {
                            MessageBox.Show(LanguageMngr.GetStringCI("Apartamento não encontrado"));
                            this.dgViewAccessControl.Rows.RemoveAt(e.RowIndex);
                        }
                    }
                    if (this.dgViewAccessControl.Columns[e.ColumnIndex].Name == "colEndereco")
                    {
                        // The regex also accepts Unicode digits, which int.TryParse rejects, and
                        // too many digits overflow TryParse. Both cases reach the range message
                        // and reset to "1".
                        if (!new Regex("^\\d+$").IsMatch(str))
                        {
                            this.dgViewAccessControl.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "1";
                        }
                        else
                        {
                            int address;
                            if (!int.TryParse(str, out address) || (address < 0) || (address > 0x80))
                            {
                                MessageBox.Show(LanguageMngr.GetStringCI("Endereço Inválido [0-128]"));
                                this.dgViewAccessControl.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "1";
                            }
                        }
                    }
                    if (this.dgViewAccessControl.Columns[e.ColumnIndex].Name == "colTempo")
                    {
                        if (!new Regex("^\\d+$").IsMatch(str))
                        {
                            this.dgViewAccessControl.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "4";
                        }
                        else
                        {
                            int time;
                            // 0 is rejected as well, so "0" resets to "4" just as "16" does.
                            if (!int.TryParse(str, out time) || (time <= 0) || (time > 15))
                            {
                                MessageBox.Show(LanguageMngr.GetStringCI("Tempo Inválido [1-15]"));
                                this.dgViewAccessControl.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "4";
                            }
                        }
                    }
                    if (this.dgViewAccessControl.Columns[e.ColumnIndex].Name == "colSaida")
                    {
                        if (!new Regex("^\\d+$").IsMatch(str))
                        {
                            this.dgViewAccessControl.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "1";
                        }
                        else
                        {
                            int output;
                            if (!int.TryParse(str, out output) || (output < 0) || (output > 7))
                            {
                                MessageBox.Show(LanguageMngr.GetStringCI("Saída Inválida [0-7]"));
                                this.dgViewAccessControl.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "1";
                            }
                        }
                    }
                    // "#5" passes, while "*12" and "5" are replaced by "*1".
                    if ((this.dgViewAccessControl.Columns[e.ColumnIndex].Name == "colComando") && !new Regex("^[*#]\\d{1}$").IsMatch(str))
                    {
                        MessageBox.Show(LanguageMngr.GetStringCI("Comando Inválido [*|#][0-9]"));
                        this.dgViewAccessControl.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "*1";
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// Only Bravo, MG2P, controle-de-acesso and SmartGate equipment get the date dialog; on
        /// other equipment the menu item does nothing.
        /// </summary>
        private void definirDataEHoraToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if ((this._equip.IsBravo || (this._equip.EquipConst is MG2P)) || (this._equip.IsControleDeAcesso || this._equip.IsSmartGate))
            {
                frmDateTime dateDialog = new frmDateTime();
                if (dateDialog.ShowDialog() == DialogResult.OK)
                {
                    DateTime dateTime = dateDialog.GetDateTime();
                    // The layout is hour, minute, second, day, month, year minus 2000, day of week
                    // with Sunday as 0. Years outside 2000-2255 wrap when cast to a byte.
                    byte[] arr = new byte[7];
                    int startIndex = 0;
                    arr[startIndex++] = (byte)dateTime.Hour;
                    arr[startIndex++] = (byte)dateTime.Minute;
                    arr[startIndex++] = (byte)dateTime.Second;
                    arr[startIndex++] = (byte)dateTime.Day;
                    arr[startIndex++] = (byte)dateTime.Month;
                    arr[startIndex++] = (byte)(dateTime.Year - 0x7d0);
                    arr[startIndex++] = (byte)dateTime.DayOfWeek;
                    this.SetDeviceDateTime(arr);
                }
            }
        }

        /// <summary>
        /// Rejects every key that is neither a control character, such as Backspace, nor numeric.
        /// char.IsNumber also lets through numeric characters beyond 0-9.
        /// </summary>
        private void NumericControlKeyPress_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsNumber(e.KeyChar))
            {
                e.Handled = true;
            }
        }
    }
}
