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
        public bool WriteDataToTag(string tag_id, byte[] data)
        {
            return WriteDataToRFIDTag(data);
        }

        /// <summary>
        /// Finds the tag ID as the shortest prefix whose last byte is the XOR of the bytes before
        /// it. The loop increments before testing, so prefixes run from 2 bytes up to Length-1
        /// bytes, and the whole array is never tested. For example, 12 34 26 00 gives "123426",
        /// because 0x12 ^ 0x34 = 0x26. Returns null if no prefix matches or the input is null or
        /// shorter than 2 bytes.
        /// </summary>
        private string GetValidTagID(byte[] arr)
        {
            if ((arr == null) || (arr.Length <= 1))
            {
                return null;
            }
            int num = 0;
            while ((num = num + 1) < arr.Length)
            {
                if (ValidateTagCheckSum(arr.Take<byte>(num).ToArray<byte>()))
                {
                    return Converters.ByteArrayToString(arr.Take<byte>(num).ToArray<byte>(), 's', 0x10, 2, '0');
                }
            }
            return null;
        }

        /// <summary>
        /// True when the last byte equals the XOR of all the bytes before it. Null or single-byte
        /// input returns false, because there is no data byte to check against.
        /// </summary>
        private bool ValidateTagCheckSum(byte[] arr)
        {
            if ((arr == null) || (arr.Length <= 1))
            {
                return false;
            }
            byte num = arr[arr.Length - 1];
            int num2 = 0;
            for (int i = 0; i < (arr.Length - 1); i++)
            {
                num2 ^= arr[i];
            }
            return (num2 == num);
        }

        /// <summary>
        /// Returns the tag bytes as hex, or null when the reader or the Wiegand port returns
        /// nothing.
        /// </summary>
        public string ReadDataFromTag(bool isWiegand = false, int wiegandPort = -1, bool recalc_check = false)
        {
            if (!isWiegand)
            {
                byte[] buffer = this.ReadTagDataInfo(false);
                if (buffer != null)
                {
                    // Rebuilds the checksum from the first three ID bytes. Byte 3 is zeroed and
                    // byte 4 becomes b0 ^ b1 ^ b2, so 01 02 04 gives 07 in byte 4. The buffer must
                    // hold at least 5 bytes.
                    if (recalc_check)
                    {
                        buffer[3] = 0;
                        buffer[4] = 0;
                        for (int i = 0; i < 3; i++)
                        {
                            buffer[4] = (byte)(buffer[4] ^ buffer[i]);
                        }
                    }
                    // SmartGate IDs are shown as 4 bytes, so the checksum byte is left out. Other
                    // devices show all 5 bytes, including the checksum.
                    if (this._equip.IsSmartGate)
                    {
                        return Converters.CastHexArrayToString(buffer, 4);
                    }
                    return Converters.CastHexArrayToString(buffer, 5);
                }
            }
            else
            {
                byte[] buffer2 = this.ReadDataFromWiegand(false, wiegandPort);
                if (buffer2 != null)
                {
                    // Same checksum rebuild as the reader path above, applied to the Wiegand
                    // buffer.
                    if (recalc_check)
                    {
                        buffer2[3] = 0;
                        buffer2[4] = 0;
                        for (int j = 0; j < 3; j++)
                        {
                            buffer2[4] = (byte)(buffer2[4] ^ buffer2[j]);
                        }
                    }
                    return Converters.CastHexArrayToString(buffer2, 5);
                }
            }
            return null;
        }

        private void TSSetVisibleSignal(bool visible)
        {
            this.TSSetControlVisible(this.lblNivelSinal, visible);
            this.TSSetControlVisible(this.label25, visible);
            this.TSSetControlVisible(this.sinalGraf, visible);
            this.TSSetControlVisible(this.lblModType, visible);
            this.TSSetControlVisible(this.lblSimInfo, visible);
        }

        /// <summary>
        /// The layout needs at least 24 bytes: 8 bytes of tag ID, then 16 bytes of apartment
        /// digits. Returns null if the buffer is shorter, otherwise a pair of {id, apartment}.
        /// </summary>
        public string[] ReadAllDataFromTag(bool read_with_apart = false, bool validate_as_control = false)
        {
            byte[] buffer = this.ReadTagDataInfo(read_with_apart);
            if ((buffer != null) && (buffer.Length >= 0x18))
            {
                byte[] arr = new byte[8];
                byte[] dst = new byte[0x10];
                Array.ConstrainedCopy(buffer, 0, arr, 0, arr.Length);
                Array.ConstrainedCopy(buffer, 8, dst, 0, dst.Length);
                // Control tags take the first 4 bytes as they are. Other tags are cut at the first
                // prefix with a valid checksum, which may give null.
                string str = validate_as_control ? Converters.CastHexArrayToString(arr, 4) : this.GetValidTagID(arr);
                string str2 = "";
                if (read_with_apart)
                {
                    // Each apartment byte holds one decimal digit. The first byte of 10 or more
                    // ends the number, so 01 00 02 FF gives "102".
                    for (int i = 0; i < dst.Length; i++)
                    {
                        if (dst[i] >= 10)
                        {
                            break;
                        }
                        str2 = string.Format("{0}{1}", str2, dst[i]);
                    }
                }
                return new[] { str, str2 };
            }
            return null;
        }

        /// <summary>
        /// Jumps to the access tab with the selected apartment preselected. It does nothing if the
        /// apartment is not in the rebuilt combo list.
        /// </summary>
        private void btApartAccessControl_Click(object sender, EventArgs e)
        {
            if (this.dataApart.SelectedRows.Count == 1)
            {
                string item = this.dataApart.SelectedRows[0].Cells[0].Value.ToString();
                if (!string.IsNullOrEmpty(item))
                {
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
            // Only Yes goes ahead; No and Cancel both leave everything unchanged.
            if (MessageBox.Show(LanguageMngr.GetStringCI("Esta operação removerá todas as senhas/tags do equipamento permanentemente. Deseja continuar?"), LanguageMngr.GetStringCI("Atenção"), MessageBoxButtons.YesNoCancel) == DialogResult.Yes)
            {
                // The device rules are deleted first, then the local lists are cleared, so the
                // grid matches the now empty device.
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
        /// The export runs on a worker thread so the form stays responsive while the file is
        /// written. The file name is captured before the thread starts.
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
                new Thread(() => this.ExportAccessRulesToCSV(dlg_f.FileName, this._equip.IsControleDeAcesso)).Start();
            }
        }

        private void ExportAccessRulesToMRA(string fileName)
        {
        }

        /// <summary>
        /// Writes one line per entry not marked Deleted, separated by semicolons:
        /// "apartment";"password";entry;output;begin date;begin time;end date;end time;weekday
        /// byte. A missing date or time becomes an empty field. The native import reads the same
        /// column order back.
        /// </summary>
        private void ExportAccessRulesToCSV(string fileName, bool isFromControleAcesso = false)
        {
            this.LockForm(true);
            IEnumerable<AccessControlEntry> enumerable = Enumerable.ToList<AccessControlEntry>(Enumerable.Where<AccessControlEntry>(this.M_AccessControl_All, delegate(AccessControlEntry t) {
                return !t.Deleted;
            }));
            this.ReleaseForm();
            StreamWriter writer = new StreamWriter(fileName);
            foreach (AccessControlEntry entry in enumerable)
            {
                string str;
                string str2;
                string str3;
                string str4;
                if (entry.BeginingDate.HasValue)
                {
                    str = entry.BeginingDate.Value.ToString("yyyy-MM-dd");
                }
                else
                {
                    str = null;
                }
                if (entry.EndingDate.HasValue)
                {
                    str2 = entry.EndingDate.Value.ToString("yyyy-MM-dd");
                }
                else
                {
                    str2 = null;
                }
                if (entry.BeginingTime.HasValue)
                {
                    str3 = entry.BeginingTime.Value.ToString("HH:mm");
                }
                else
                {
                    str3 = null;
                }
                if (entry.EndingTime.HasValue)
                {
                    str4 = entry.EndingTime.Value.ToString("HH:mm");
                }
                else
                {
                    str4 = null;
                }
                // Access-control devices store their own entry and output types, so those are
                // exported in place of the standard ones.
                string str5 = isFromControleAcesso ? entry.ControleEntryType.ToString() : entry.SEntryType.ToString();
                string str6 = isFromControleAcesso ? entry.ControleOutputType.ToString() : entry.SOutputType.ToString();
                writer.WriteLine($"\"{entry.Apartamento}\";\"{entry.Password}\";{str5};{str6};{str};{str3};{str2};{str4};{entry.WeekRange.RawValue}");
            }
            writer.Close();
        }

        /// <summary>
        /// SmartGate tags are read as control tags, which gives a 4-byte ID with no checksum
        /// search. A non-empty ID is also copied to the clipboard.
        /// </summary>
        private void btIdentifyTAG_Click(object sender, EventArgs e)
        {
            bool validate_as_control = this._equip.IsSmartGate;
            string[] strArray = this.ReadAllDataFromTag(false, validate_as_control);
            if ((strArray != null) && (strArray.Length >= 2))
            {
                this.txtTagID.Text = strArray[0];
                this.txtApartTag.Text = strArray[1];
                if (!string.IsNullOrEmpty(strArray[0]))
                {
                    Clipboard.SetText(strArray[0]);
                }
            }
            else
            {
                this.txtTagID.Text = "";
                this.txtApartTag.Text = "";
            }
        }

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
        /// Imports rules from CSV, with ';' or ',' as the separator. Two layouts are accepted. The
        /// native layout is apartment;password;entry;output;dates;times;weekday byte. The web
        /// layout is block;apartment;skipped;password;entry;output;dates;times;weekday names. Only
        /// the first non-empty line decides which layout is used. Entries added before an abort
        /// stay in the list.
        /// </summary>
        private void ImportAccessRulesFromCSV(string fileName, bool isFromControleAcesso = false, bool isFromSmartGate = false)
        {
            string line;
            using (StreamReader reader = new StreamReader(fileName))
            {
                int num = 0;
                bool flag = true;
                List<string> list = new List<string>();
                this.M_AccessControl_All.Clear();
                ApartList list2 = this.LoadApartList();
                // Devices without these interfaces fall back to a limit of 5 apartments and 8
                // passwords per apartment.
                int maxExternalAmmountContacts = (this._equip.EquipConst is IExternalMemory) ? ((IExternalMemory)this._equip.EquipConst).MaxExternalAmmountContacts : 5;
                int maxPassPerApart = (this._equip.EquipConst is IAccessControl) ? ((IAccessControl)this._equip.EquipConst).MaxPassPerApart : 8;
                // Short aliases from the file are mapped to the output names before validation: fa
                // becomes fecho, aux becomes rele.
                Dictionary<string, string> dictionary = new Dictionary<string, string> { { "fa", "fecho" }, { "aux", "rele" } };
                List<string> list4 = new List<string> { "tag", "senha", "wiegand", "tagewiegand" };
                // The literal lists are discarded and refilled from the enum names in lower case, so
                // the accepted values always follow the enums.
                list4.Clear();
                foreach (AccessControlEntry.EntryType type in Enumerable.Cast<AccessControlEntry.EntryType>(Enum.GetValues(typeof(AccessControlEntry.EntryType))))
                {
                    list4.Add(type.ToString().ToLowerInvariant());
                }
                List<string> list5 = new List<string> { "fecho", "rele", "fechoerele" };
                list5.Clear();
                foreach (AccessControlEntry.OutputType type2 in Enumerable.Cast<AccessControlEntry.OutputType>(Enum.GetValues(typeof(AccessControlEntry.OutputType))))
                {
                    list5.Add(type2.ToString().ToLowerInvariant());
                }
                // Access-control and SmartGate files use their own sets of entry and output names.
                if (isFromControleAcesso)
                {
                    list4 = new List<string> { "wiegand1", "wiegand2", "wiegand3", "wiegand4", "wiegandtodas" };
                    foreach (AccessControlEntry.InputControleAcesso tipo4 in Enumerable.Cast<AccessControlEntry.InputControleAcesso>(Enum.GetValues(typeof(AccessControlEntry.InputControleAcesso))))
                    {
                        list4.Add(tipo4.ToString().ToLowerInvariant());
                    }
                    list5 = new List<string> { "rele1", "rele2", "rele1e2", "rele3", "rele4", "rele3e4", "default" };
                    foreach (AccessControlEntry.OutputControleAcesso tipo5 in Enumerable.Cast<AccessControlEntry.OutputControleAcesso>(Enum.GetValues(typeof(AccessControlEntry.OutputControleAcesso))))
                    {
                        list5.Add(tipo5.ToString().ToLowerInvariant());
                    }
                }
                else if (isFromSmartGate)
                {
                    list4 = new List<string> { "controle" };
                    list5 = new List<string> { "rele1", "rele2", "rele1e2" };
                }
                bool flag2 = true;
                bool flag3 = true;
                bool flag4 = true;
                bool flag5 = false;
                int num2 = 0;
                // Setting flag to false stops reading after the current line. This happens when the
                // user declines to go on at a limit.
                while (((line = reader.ReadLine()) != null) && flag)
                {
                    line = line.Trim();
                    if (!string.IsNullOrEmpty(line))
                    {
                        string[] strArray = line.Split(new[] { ';', ',' });
                        if (flag3)
                        {
                            flag3 = false;
                            // The file is treated as web format only when column 4 is a known entry
                            // name and column 5 is a known output name.
                            if (((strArray.Length > 4) && list4.Contains(strArray[4].ToLower())) && ((strArray.Length > 5) && list5.Contains(strArray[5].ToLower())))
                            {
                                if (MessageBox.Show(LanguageMngr.GetStringCI("O formato do arquivo corresponde ao exportado pela plataforma Web. Deseja continuar com esse formato?"), LanguageMngr.GetStringCI("Atenção"), MessageBoxButtons.YesNo) == DialogResult.No)
                                {
                                    return;
                                }
                                // Yes joins the block and apartment, so block 2 with apartment 101
                                // becomes "2101". Cancel aborts the import before anything is added.
                                DialogResult result = MessageBox.Show(LanguageMngr.GetStringCI("Deseja unir a informação de bloco ao número de apartamento?"), LanguageMngr.GetStringCI("Atenção"), MessageBoxButtons.YesNoCancel);
                                if (result == DialogResult.Yes)
                                {
                                    flag4 = false;
                                }
                                if (result == DialogResult.Cancel)
                                {
                                    return;
                                }
                                flag2 = false;
                            }
                        }
                        if (strArray.Length >= 2)
                        {
                            int num3 = 0;
                            string str = "";
                            if (!flag2)
                            {
                                str = strArray[num3++];
                            }
                            string item = strArray[num3++];
                            if (!flag4)
                            {
                                item = str + item;
                            }
                            // Only digits are kept in the apartment, so "Ap 101" becomes "101".
                            item = new string(Enumerable.ToArray(Enumerable.Where(item, new Func<char, bool>(char.IsDigit))));
                            if (!flag2)
                            {
                                // In the web layout, the column between the apartment and the password
                                // is skipped.
                                num3++;
                            }
                            string str6 = "0123456789ABCDEF";
                            string pass = strArray[num3++].ToUpperInvariant();
                            // Only hex characters are kept in the password, after converting to upper
                            // case. For example, "ab-12" becomes "AB12".
                            pass = new string(Enumerable.ToArray(Enumerable.Where(pass, t => Enumerable.Contains(str6, t))));
                            if (!string.IsNullOrEmpty(item) && !string.IsNullOrEmpty(pass))
                            {
                                AccessControlEntry entry = new AccessControlEntry(item, false) {
                                    Password = pass,
                                    IsFromAccessControl = isFromControleAcesso
                                };
                                if (isFromControleAcesso)
                                {
                                    string str7 = (strArray.Length > num3) ? strArray[num3].ToLower() : "";
                                    if (!list4.Contains(str7))
                                    {
                                        // An unknown input name falls back to WiegandTodas, so
                                        // Enum.Parse does not see an unknown name.
                                        str7 = AccessControlEntry.InputControleAcesso.WiegandTodas.ToString();
                                    }
                                    entry.ControleEntryType = (strArray.Length > num3) && (strArray[num3] != "") ? ((AccessControlEntry.InputControleAcesso)Enum.Parse(typeof(AccessControlEntry.InputControleAcesso), str7, true)) : AccessControlEntry.InputControleAcesso.WiegandTodas;
                                    num3++;
                                    entry.ControleOutputType = (strArray.Length > num3) && list5.Contains(strArray[num3].ToLower()) ? ((AccessControlEntry.OutputControleAcesso)Enum.Parse(typeof(AccessControlEntry.OutputControleAcesso), strArray[num3], true)) : AccessControlEntry.OutputControleAcesso.Default;
                                    num3++;
                                    entry.SEntryType = AccessControlEntry.EntryType.None;
                                    entry.SOutputType = AccessControlEntry.OutputType.None;
                                }
                                else
                                {
                                    if (strArray.Length > num3)
                                    {
                                        string str8 = strArray[num3].ToLower();
                                        if (dictionary.ContainsKey(str8))
                                        {
                                            str8 = dictionary[str8];
                                        }
                                        // An unknown entry name falls back to Senha. A missing column
                                        // also gives Senha, and the index is still advanced so later
                                        // columns stay aligned.
                                        if (!list4.Contains(str8))
                                        {
                                            str8 = AccessControlEntry.EntryType.Senha.ToString();
                                        }
                                        entry.SEntryType = (strArray.Length > num3) && (strArray[num3] != "") ? ((AccessControlEntry.EntryType)Enum.Parse(typeof(AccessControlEntry.EntryType), str8, true)) : AccessControlEntry.EntryType.Senha;
                                        num3++;
                                    }
                                    else
                                    {
                                        entry.SEntryType = AccessControlEntry.EntryType.Senha;
                                        num3++;
                                    }
                                    if (strArray.Length > num3)
                                    {
                                        string str9 = strArray[num3].ToLower();
                                        if (dictionary.ContainsKey(str9))
                                        {
                                            str9 = dictionary[str9];
                                        }
                                        // An unknown output name falls back to Fecho. As above, the
                                        // index advances even when the column is missing.
                                        if (!list5.Contains(str9))
                                        {
                                            str9 = AccessControlEntry.OutputType.Fecho.ToString();
                                        }
                                        entry.SOutputType = (strArray.Length > num3) && (strArray[num3] != "") ? ((AccessControlEntry.OutputType)Enum.Parse(typeof(AccessControlEntry.OutputType), str9, true)) : AccessControlEntry.OutputType.Fecho;
                                        num3++;
                                    }
                                    else
                                    {
                                        entry.SOutputType = AccessControlEntry.OutputType.Fecho;
                                        num3++;
                                    }
                                }
                                // A Senha entry must have exactly 4 hex characters after filtering.
                                // Otherwise reading stops here; the entries before it are kept, their
                                // new apartments saved and the summary shown.
                                if ((pass.Length != 4) && (entry.SEntryType == AccessControlEntry.EntryType.Senha))
                                {
                                    MessageBox.Show(LanguageMngr.GetStringCI("Formato incorreto de senha para o apartamento {0} - {1}").Format(new object[] { item, pass }));
                                    flag = false;
                                    continue;
                                }
                                // Each date or time field is optional. The index always advances so
                                // the columns stay fixed. DateTime.Parse throws on text it cannot
                                // read, and the button handler shows that error.
                                if ((strArray.Length > num3) && (strArray[num3] != ""))
                                {
                                    entry.BeginingDate = new DateTime?(DateTime.Parse(strArray[num3]));
                                }
                                num3++;
                                if ((strArray.Length > num3) && (strArray[num3] != ""))
                                {
                                    entry.BeginingTime = new DateTime?(DateTime.Parse(strArray[num3]));
                                }
                                num3++;
                                if ((strArray.Length > num3) && (strArray[num3] != ""))
                                {
                                    entry.EndingDate = new DateTime?(DateTime.Parse(strArray[num3]));
                                }
                                num3++;
                                if ((strArray.Length > num3) && (strArray[num3] != ""))
                                {
                                    entry.EndingTime = new DateTime?(DateTime.Parse(strArray[num3]));
                                }
                                num3++;
                                // In the native layout, the weekdays are one raw byte, as written by
                                // the export.
                                if (flag2)
                                {
                                    if ((strArray.Length > num3) && (strArray[num3] != ""))
                                    {
                                        entry.WeekRange.RawValue = byte.Parse(strArray[num3]);
                                    }
                                    num3++;
                                }
                                else
                                {
                                    // In the web layout, the remaining columns are localized weekday
                                    // abbreviations. They are combined into an empty mask, and unknown
                                    // tokens are ignored.
                                    entry.WeekRange.RawValue = 0;
                                    while (num3 < strArray.Length)
                                    {
                                        string str10 = strArray[num3].ToLower();
                                        if (!(str10 == ""))
                                        {
                                            if (str10 == LanguageMngr.GetStringCI("dom"))
                                            {
                                                entry.WeekRange.Domingo = true;
                                            }
                                            if (str10 == LanguageMngr.GetStringCI("seg"))
                                            {
                                                entry.WeekRange.Segunda = true;
                                            }
                                            if (str10 == LanguageMngr.GetStringCI("ter"))
                                            {
                                                entry.WeekRange.Terca = true;
                                            }
                                            if (str10 == LanguageMngr.GetStringCI("qua"))
                                            {
                                                entry.WeekRange.Quarta = true;
                                            }
                                            if (str10 == LanguageMngr.GetStringCI("qui"))
                                            {
                                                entry.WeekRange.Quinta = true;
                                            }
                                            if (str10 == LanguageMngr.GetStringCI("sex"))
                                            {
                                                entry.WeekRange.Sexta = true;
                                            }
                                            if (str10 == LanguageMngr.GetStringCI("sab"))
                                            {
                                                entry.WeekRange.Sabado = true;
                                            }
                                        }
                                        num3++;
                                    }
                                }
                                // An entry counts as a duplicate when password, apartment and entry
                                // type all match. Duplicates are counted in num2 and not added.
                                Predicate<AccessControlEntry> pred = isFromControleAcesso
                                    ? new Predicate<AccessControlEntry>(t => ((t.Password == pass) && (t.Apartamento == item)) && (t.ControleEntryType == entry.ControleEntryType))
                                    : new Predicate<AccessControlEntry>(t => ((t.Password == pass) && (t.Apartamento == item)) && (t.SEntryType == entry.SEntryType));
                                if (!Enumerable.Any(this.M_AccessControl_All, t => pred(t)))
                                {
                                    // A line that would go past the per-apartment limit is skipped.
                                    // Only Yes keeps the import going.
                                    if (Enumerable.Count(this.M_AccessControl_All, t => t.Apartamento == item) >= maxPassPerApart)
                                    {
                                        if (MessageBox.Show(LanguageMngr.GetStringCI("número máximo de senhas para o apartamento {0} atingido! Deseja continuar com a importação?").Format(new object[] { item }), LanguageMngr.GetStringCI("Aviso"), MessageBoxButtons.YesNoCancel) != DialogResult.Yes)
                                        {
                                            flag = false;
                                        }
                                        continue;
                                    }
                                    // The apartment count is the new apartments from this file plus
                                    // the distinct ones already saved. The limit applies only to an
                                    // apartment that would be new.
                                    int num5 = Enumerable.Count(list) + list2.CountDistinct();
                                    bool flag6 = !list.Contains(item) && (list2.Count(item) == 0);
                                    if ((num5 >= maxExternalAmmountContacts) && flag6)
                                    {
                                        if (MessageBox.Show(LanguageMngr.GetStringCI("Número máximo de apartamentos atingido! Deseja continuar com a importação?"), LanguageMngr.GetStringCI("Aviso"), MessageBoxButtons.YesNoCancel) != DialogResult.Yes)
                                        {
                                            flag = false;
                                        }
                                        continue;
                                    }
                                    if (!this.M_Apartamentos.Contains(item) && !this.M_Apartamentos_Access.Contains(item))
                                    {
                                        this.M_Apartamentos_Access.Add(item);
                                    }
                                    if (!list.Contains(item) && (list2.Count(item) <= 0))
                                    {
                                        list.Add(item);
                                    }
                                    this.M_AccessControl_All.Add(entry);
                                    num++;
                                    continue;
                                }
                                num2++;
                            }
                        }
                    }
                }
                reader.Close();
                // The new apartments are added to the saved apartment list before the grid is rebuilt.
                // The summary then reports how many entries were imported and how many duplicates were
                // skipped.
                if (!flag5)
                {
                    if (list.Count > 0)
                    {
                        ApartList list3 = this.LoadApartList();
                        foreach (string str4 in list)
                        {
                            this.AddAppartEntryList(str4, null, list3, false);
                        }
                        this.ClearApartList();
                        this.PopulateApartList(list3);
                    }
                    string text = LanguageMngr.GetStringCI("{0} registros importados").Format(new object[] { num });
                    if (num2 > 0)
                    {
                        text = text + ". " + LanguageMngr.GetStringCI("{0} duplicados ignorados").Format(new object[] { num2 });
                    }
                    MessageBox.Show(text);
                }
            }
        }

        private void btTesteRodrigo_Click(object sender, EventArgs e)
        {
            byte[] buffer = this.EMRequestAccessRuleTesteDrigo();
            if (buffer != null)
            {
                string str = "";
                foreach (byte num in buffer)
                {
                    str = str + Convert.ToString(num, 0x10) + " ";
                }
                MessageBox.Show(string.Format("Lidos {0} bytes: {1}", buffer.Length, str.Trim()));
            }
            else
            {
                MessageBox.Show("Não foi possível obter os dados!");
            }
        }

        private void SetDeviceDateTime(byte[] arr)
        {
            if (arr != null)
            {
                this.USBSetDateTime(arr);
            }
        }

        private void txtToneDuration_Leave(object sender, EventArgs e)
        {
            // An emptied tone duration falls back to 5.
            if (this.txtToneDuration.Text == "")
            {
                this.txtToneDuration.Text = "5";
            }
        }

        /// <summary>
        /// Block-all-calls depends on block-in-call. Unchecking block-in-call clears and hides it.
        /// It is offered again only on Bravo or PorteiroOnline devices.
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
        /// Invalid grid input is replaced by a default value rather than rejected. Apartments are
        /// digits only, and an unknown apartment removes its row. Address must be 0-128, time 1-15,
        /// output 0-7, and a command is * or # followed by one digit.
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
                        if (!new Regex("^\\d+$").IsMatch(str))
                        {
                            this.dgViewAccessControl.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "1";
                        }
                        else
                        {
                            int num;
                            if (!int.TryParse(str, out num) || (num < 0) || (num > 0x80))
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
                            int num2;
                            if (!int.TryParse(str, out num2) || (num2 <= 0) || (num2 > 15))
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
                            int num3;
                            if (!int.TryParse(str, out num3) || (num3 < 0) || (num3 > 7))
                            {
                                MessageBox.Show(LanguageMngr.GetStringCI("Saída Inválida [0-7]"));
                                this.dgViewAccessControl.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "1";
                            }
                        }
                    }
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

        private void definirDataEHoraToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The clock can be set only on these device families.
            if ((this._equip.IsBravo || (this._equip.EquipConst is MG2P)) || (this._equip.IsControleDeAcesso || this._equip.IsSmartGate))
            {
                frmDateTime time = new frmDateTime();
                if (time.ShowDialog() == DialogResult.OK)
                {
                    DateTime dateTime = time.GetDateTime();
                    // The device clock takes 7 bytes in this order: hour, minute, second, day,
                    // month, year minus 2000, weekday. For example, 2024 is sent as 24. Weekday
                    // uses .NET numbering, where Sunday is 0.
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
        /// Lets digits and control keys such as Backspace through, and swallows every other key.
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
