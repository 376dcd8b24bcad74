/*
 * Handles the contact-list, configuration-file, firmware-mode and config-loading parts of the main
 * form. Numbers typed or entered into the list boxes go through InserirAgenda1/2/3 or
 * InserirPorteiro, which check the digits, the combined list size against the equipment's
 * MaxAgenda and duplicates across listContact1..3 before adding. A configuration file holds one
 * hex-encoded UTF-8 line per entry. Lines of the form "Name:=value" are decoded and applied to
 * same-named text boxes, track bars, combo boxes and check boxes on the tab pages of top-level tab
 * controls; IterateThroughtGetting and EncLineFile build that same format. btBootloader_Click
 * checks compatibility and writes a marker to device memory, timerStatus_Tick polls status unless
 * _LockTimer is set, and carregarConfig reads a model-sized config block from the device and shows
 * it.
 */
#pragma warning disable 1591
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Text;
using System.IO;
using CyreRa;

namespace WinUsbDemo
{
    internal partial class frmMain : Form, ITagManager
    {
        private void txtAddList2_KeyPress(object sender, KeyPressEventArgs e)
        {
            char t = e.KeyChar;
            // The text is captured before this keystroke is handled, so the write-back below puts
            // back the box as it was before the key.
            string texto = TSGetTextControl(txtAddList2);

            if (t == Convert.ToChar(Keys.Return))
            {
                // Types 80, 81, 113 and 114 use numbered slots filled by InserirPorteiro, so the
                // box is cleared here. InserirAgenda2 clears the box itself, and only when the
                // number is actually added.
                switch (_equip.Tipo)
                {
                    case 80:
                    case 81:
                    case 113:
                    case 114:
                        InserirPorteiro(txtAddList2.Text);
                        TSSetControlText(txtAddList2, "");
                        break;
                    default:
                        InserirAgenda2(txtAddList2.Text);
                        break;
                }
            }

            // Character codes above 20 that fall outside 49..57 ('1' to '9') make the box text be
            // rewritten with the captured value. For example, 'a' (97) and '0' (48) take this
            // branch, while '5' (53) and control keys such as Enter (13) and Backspace (8) do not.
            if (t > 20)
            {
                if (t > 57 || t < 49)
                {
                    TSSetControlText(txtAddList2, texto);
                }
            }
        }

        /// <summary>
        /// Same as txtAddList2_KeyPress without the per-type branch: Enter always goes to
        /// InserirAgenda3, and the box is cleared there only on a successful add.
        /// </summary>
        private void txtAddList3_KeyPress(object sender, KeyPressEventArgs e)
        {

            char t = e.KeyChar;
            string texto = TSGetTextControl(txtAddList3);

            if (t == Convert.ToChar(Keys.Return))
            {
                InserirAgenda3(txtAddList3.Text);
            }

            if (t > 20)
            {
                if (t > 57 || t < 49)
                    TSSetControlText(txtAddList3, texto);
            }
        }
        /// <summary>
        /// Mirrors the Enter path of txtAddList2_KeyPress, so both ways of adding route the same
        /// equipment types to InserirPorteiro.
        /// </summary>
        private void btAddList2_Click(object sender, EventArgs e)
        {
            if (_equip.Tipo == 80 || _equip.Tipo == 81 || _equip.Tipo == 114 || _equip.Tipo == 113)
            {
                InserirPorteiro(txtAddList2.Text);
                TSSetControlText(txtAddList2, "");
            }
            else
            {
                InserirAgenda2(txtAddList2.Text);
            }
        }

        private void menuAbrir_Click(object sender, EventArgs e)
        {
            ChooseFile();
        }

        private void ChooseFile()
        {
            try
            {
                System.Windows.Forms.OpenFileDialog openFileDialog = new OpenFileDialog();

                // The single filter entry shows files with either extension. The chosen name is
                // then routed by its ending, and a name ending in neither is ignored.
                openFileDialog.Filter = string.Format("Config (*.{0};*.{1})|*.{0};*.{1}", filtroArquivo, FileExtensionConfig);
                if (openFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }

                if (openFileDialog.FileName.EndsWith(FileExtensionConfig))//Open New Files
                {
                    OpenFileNew(openFileDialog.FileName);
                }
                else if (openFileDialog.FileName.EndsWith(filtroArquivo))//Open Old Files
                {
                    OpenFileOld(openFileDialog.FileName);
                }
            }
            catch (Exception)
            {
            }
        }
        private void OpenFileNew(string fl_name)
        {//Open New Files
            try
            {
                if (fl_name != null)
                {
                    // Every line must be an even-length hex string. Only decoded lines containing
                    // ":=" are passed on, so blank or other lines are skipped.
                    List<string> lsValues = new List<string>();
                    string line = "";
                    using (StreamReader sr = new StreamReader(fl_name))
                    {
                        while ((line = sr.ReadLine()) != null)
                        {
                            line = DecLineFile(line);
                            if (line.Contains(":="))
                            {
                                lsValues.Add(line);
                            }
                        }
                    }
                    IterateThroughtSetting(lsValues);
                }
            }
            catch (Exception)
            {
                MessageBox.Show(LanguageMngr.GetStringCI("Não foi possível abrir o arquivo"));
            }
        }
        private void OpenFileOld(string fl_name)
        {//Open Old Files
            try
            {
                // arquivoAtual is set before abrirArquivo runs, so it already holds the new path
                // even if the load then fails. Failures here are only logged, not shown to the
                // user.
                arquivoAtual = fl_name;
                abrirArquivo(fl_name);
            }
            catch (Exception ex)
            {
                Logger.Error(ex, Logger.ErrorLevel.App, "", "");
            }

        }
        /// <summary>
        /// Turns each UTF-8 byte into two lowercase hex digits and stops at the first zero byte.
        /// For example, "A:=1" gives bytes 41 3A 3D 31 and the result "413a3d31". PadLeft keeps
        /// bytes below 0x10 at two digits, so 0x0A becomes "0a" and DecLineFile can split by pairs.
        /// </summary>
        private string EncLineFile(string line)
        {
            byte[] bs = System.Text.Encoding.UTF8.GetBytes(line);
            string enc = "";
            foreach (var b in bs)
            {
                if (b == 0)
                {
                    break;
                }

                enc += Convert.ToString(b, 16).PadLeft(2, '0');
            }
            return enc;
        }
        /// <summary>
        /// Inverse of EncLineFile: it reads two characters at a time as a hex byte, in either case,
        /// then decodes the bytes as UTF-8, so "413a3d31" becomes "A:=1". An odd length makes
        /// Substring throw, and a non-hex pair makes Convert.ToByte throw. Neither is caught here.
        /// </summary>
        private string DecLineFile(string line)
        {
            List<byte> bs = new List<byte>();
            for (int i = 0; i < line.Length; i += 2)
            {
                string b = line.Substring(i, 2);
                bs.Add(Convert.ToByte(b, 16));
            }
            return System.Text.Encoding.UTF8.GetString(bs.ToArray());
        }
        private void btBootloader_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Refreshes _equip first so the checks below use current values. A failure only
                // sets a message, and the checks still run on whatever _equip holds.
                ReadStatusInfo(true);
            }
            catch
            {
                SetMessage("Erro 4332", true);
            }

            // These firmware codes with Subversion 11 or lower are refused before anything is
            // written to the device.
            if (new List<int>() { 26, 28, 27, 29, 31, 30, 32 }.Contains(_equip.EquipConst.FirmwareCode) && _equip.Subversion <= 11)
            {
                MessageBox.Show(LanguageMngr.GetStringCI("Equipamento incompatível com bootloader automático. Proceda com o processo de atualização manual!"));
                return;
            }

            if (_equip.Tipo == (byte)EquipCode.MP1TDA8AI || _equip.Tipo == (byte)EquipCode.MP1TDA16)
            {
                // For these two models, a 256-byte read from ConfigAddress must succeed and byte
                // 203 must not be 0xFF, or the manual-update message is shown.
                byte[] bliberacao = new byte[256];

                if (!ReadMem(ref bliberacao, _equip.EquipConst.ConfigAddress)
                    || bliberacao[203] == 0xFF)
                {
                    MessageBox.Show(LanguageMngr.GetStringCI("Equipamento incompatível com bootloader automático. Proceda com o processo de atualização manual!"));
                    return;
                }
            }

            // Apart from type 138, the loaded firmware type must equal the equipment type unless
            // the type is 255. Type 138 accepts only firmware type 154 or 138. Any mismatch also
            // disables btBootloader.
            if (_equip.Tipo != 138)//permite selecionar outro tipo de equipamento
            {
                if (tipoFirmware != _equip.Tipo && _equip.Tipo != 255)
                {
                    SetMessage("Firmware incompativel", true);
                    TSSetControlEnable(btBootloader, false);
                    return;
                }
            }
            else if (_equip.Tipo == 138 && tipoFirmware != 154 && tipoFirmware != 138) //Se for tipo generico só pode descarregar IP gateway
            {
                SetMessage("Firmware incompativel", true);
                TSSetControlEnable(btBootloader, false);
                return;
            }

            byte[] mem = { 0x55, 0xAA, 0xAA, 0x55 };
            SetMessage("", true);
            // When the device already reports Modo 0xFF, the || short-circuits and the four bytes
            // are not written. Otherwise the block below runs only if ProgMem to
            // FirmwareEnterExitAdress succeeds.
            if (_equip.Modo == 0xFF || ProgMem(_equip.EquipConst.FirmwareEnterExitAdress, mem, 0x8f, false))
            {
                SetMessage("Desconecte e conecte novamente o cabo USB", true);
                // The status timer is stopped and the send button disabled while the device
                // re-enumerates. Thread.Sleep then blocks this handler for 2000 ms before the
                // detection check.
                EraseMem(12);
                SetTimerEnable(timerStatus, false);
                TSSetImageControl(labelUSB, usb[0]);
                TSSetControlEnable(btEnviarFirmware, false);
                Thread.Sleep(2000);
                if (!myDeviceDetected)//Deslastreia Desceta e reconecta 
                {
                    // A device found again gets a fresh status read. An exception leaves load and
                    // send disabled and repeats the reconnect message.
                    try
                    {
                        FindMyDevice();
                        if (myDeviceDetected)
                        {
                            ReadStatusInfo(true);
                        }
                    }
                    catch (Exception)
                    {
                        SetMessage("Desconecte e conecte novamente o cabo USB", true);
                        DisableLoad();
                        DisableSend();
                    }
                }
            }
        }
        /// <summary>
        /// While _LockTimer is set, timerStatus_Tick does no device reads. Other code can set it to
        /// keep the timer from competing for the USB link.
        /// </summary>
        internal void StopStatusTimer()
        {
            // This is a plain flag with no count: one RestartStatusTimer call clears it however
            // many times StopStatusTimer was called.
            _LockTimer = true;
        }
        internal void RestartStatusTimer()
        {
            _LockTimer = false;
        }
        private void timerStatus_Tick(object sender, EventArgs e)
        {
            // A status read happens only when the device is detected, btCarregar is enabled, the
            // lock is clear and the pause box is unchecked.
            if (myDeviceDetected && btCarregar.Enabled && !_LockTimer && !TSGetCheckedCheckBox(chPauseTimer))
            {
                ReadStatusInfo(true);
                // Modo 0xFF with btBootloader enabled turns on firmware sending. Modo 1 with a
                // firmware file name longer than one character makes btBootloader follow
                // bFirmwareFileLoaded.
                if (_equip.Modo == 0xFF && btBootloader.Enabled)
                {
                    TSSetControlEnable(btEnviarFirmware, true);
                }
                if (txtFirmwareFileLoaded.TextLength > 1 && _equip.Modo == 1)
                {
                    TSSetControlEnable(btBootloader, bFirmwareFileLoaded);
                }
            }
        }
        private void cbCallPermission_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each choice writes a fixed pattern into all nine digit combos. Index 0 resets all
            // nine to 0, and index 3 gives digits 1 to 9 the values 1 to 9. Any index outside 0 to
            // 3, including -1, leaves the combos unchanged.
            switch (cbCallPermission.SelectedIndex)
            {
                case 0x00: //Todas
                    TSSetComboBoxSelectedIndex(cbDigIni1, 0);
                    TSSetComboBoxSelectedIndex(cbDigIni2, 0);
                    TSSetComboBoxSelectedIndex(cbDigIni3, 0);
                    TSSetComboBoxSelectedIndex(cbDigIni4, 0);
                    TSSetComboBoxSelectedIndex(cbDigIni5, 0);
                    TSSetComboBoxSelectedIndex(cbDigIni6, 0);
                    TSSetComboBoxSelectedIndex(cbDigIni7, 0);
                    TSSetComboBoxSelectedIndex(cbDigIni8, 0);
                    TSSetComboBoxSelectedIndex(cbDigIni9, 0);
                    break;
                case 0x01: //Central Bypass
                         // digito 1 = 6; digito 2 = 7; digito 3 = 8; digito 4 = 9;
                    TSSetComboBoxSelectedIndex(cbDigIni1, 6);
                    TSSetComboBoxSelectedIndex(cbDigIni2, 7);
                    TSSetComboBoxSelectedIndex(cbDigIni3, 8);
                    TSSetComboBoxSelectedIndex(cbDigIni4, 9);
                    TSSetComboBoxSelectedIndex(cbDigIni5, 0);
                    TSSetComboBoxSelectedIndex(cbDigIni6, 0);
                    TSSetComboBoxSelectedIndex(cbDigIni7, 0);
                    TSSetComboBoxSelectedIndex(cbDigIni8, 0);
                    TSSetComboBoxSelectedIndex(cbDigIni9, 0);
                    break;
                case 0x02: //Condominal Bypass
                           // digito 1 = 2; digito 2 = 3; digito 3 = 4; digito 4 = 5;
                    TSSetComboBoxSelectedIndex(cbDigIni1, 2);
                    TSSetComboBoxSelectedIndex(cbDigIni2, 3);
                    TSSetComboBoxSelectedIndex(cbDigIni3, 4);
                    TSSetComboBoxSelectedIndex(cbDigIni4, 5);
                    TSSetComboBoxSelectedIndex(cbDigIni5, 0);
                    TSSetComboBoxSelectedIndex(cbDigIni6, 0);
                    TSSetComboBoxSelectedIndex(cbDigIni7, 0);
                    TSSetComboBoxSelectedIndex(cbDigIni8, 0);
                    TSSetComboBoxSelectedIndex(cbDigIni9, 0);
                    break;
                case 0x03: //Circular Bypass
                           // digito 1 = 1; digito 2 = 2; digito 3 = 3; digito 4 = 4;
                    TSSetComboBoxSelectedIndex(cbDigIni1, 1);
                    TSSetComboBoxSelectedIndex(cbDigIni2, 2);
                    TSSetComboBoxSelectedIndex(cbDigIni3, 3);
                    TSSetComboBoxSelectedIndex(cbDigIni4, 4);
                    TSSetComboBoxSelectedIndex(cbDigIni5, 5);
                    TSSetComboBoxSelectedIndex(cbDigIni6, 6);
                    TSSetComboBoxSelectedIndex(cbDigIni7, 7);
                    TSSetComboBoxSelectedIndex(cbDigIni8, 8);
                    TSSetComboBoxSelectedIndex(cbDigIni9, 9);
                    break;
            }
        }
        private void btDeleteList3_Click(object sender, EventArgs e)
        {
            //remove from contact list
            int i = listContact3.SelectedIndex;
            // With no selection, SelectedIndex is -1 and nothing is removed, but the count is
            // still refreshed.
            if (i > -1)
            {
                listContact3.Items.RemoveAt(i);
            }
            atualizarContAgenda();
        }
        private void btDeleteList2_Click(object sender, EventArgs e)
        {
            SetMessage("", true);
            //remove from contact list
            int i = listContact2.SelectedIndex;
            if (i > -1)
            {
                listContact2.Items.RemoveAt(i);
            }

            // For these types, listContact2 holds numbered slots, so the removed entry is replaced
            // by an empty placeholder at the same index. Deleting index 2 inserts "3 - " (4
            // characters), which InserirPorteiro treats as a free slot because it is shorter than
            // 5.
            if (_equip.Tipo == 80 || _equip.Tipo == 81 || _equip.Tipo == 114 || _equip.Tipo == 113)
            {
                if (i > -1)
                {
                    string numP = Convert.ToString(i + 1) + " - ";
                    listContact2.Items.Insert(i, numP);
                }
            }
            atualizarContAgenda();
        }
        private void btImportList3_Click(object sender, EventArgs e)
        {
            ImportContactListFromFile(e);
        }
        private void ToolTip1Popup(object sender, PopupEventArgs e)
        {

        }

        /// <summary>
        /// Only direct children of each tab page are visited, so controls inside a group box or
        /// panel on a page are not saved. Each entry is "Name:=value": the text, the track bar
        /// value, the combo SelectedIndex (skipped when -1) or the check state as "True"/"False",
        /// which Convert.ToBoolean reads back. Any exception returns null instead of a partial
        /// list.
        /// </summary>
        private List<string> IterateThroughtGetting()
        {
            try
            {
                List<string> lsValues = new List<string>();

                foreach (Control c in Controls)
                {
                    if (c is TabControl)
                    {
                        foreach (TabPage tb in ((TabControl)c).TabPages)
                        {
                            foreach (Control ct in tb.Controls)
                            {
                                if (ct is TextBox)//Edit Box
                                {
                                    TextBox txt = (TextBox)ct;
                                    string value = txt.Name + ":=" + txt.Text;
                                    lsValues.Add(value);
                                }
                                else if (ct is TrackBar)//TrackBar
                                {
                                    TrackBar track = (TrackBar)ct;
                                    string value = track.Name + ":=" + track.Value.ToString();
                                    lsValues.Add(value);
                                }
                                else if (ct is ComboBox)//ComboBox
                                {
                                    ComboBox cb = (ComboBox)ct;
                                    string value = cb.Name + ":=" + cb.SelectedIndex.ToString();
                                    if (cb.SelectedIndex != -1)
                                    {
                                        lsValues.Add(value);
                                    }
                                }
                                else if (ct is CheckBox)//CheckBox
                                {
                                    CheckBox chk = (CheckBox)ct;
                                    string value = chk.Name + ":=" + chk.Checked;
                                    lsValues.Add(value);
                                }
                            }
                        }
                    }
                }

                return lsValues;
            }
            catch (Exception)
            {
                return null;
            }
        }
        private void IterateThroughtSetting(List<string> ls)
        {
            try
            {
                if (ls == null || ls.Count == 0)
                {
                    return;
                }

                Dictionary<string, string> values = new Dictionary<string, string>();
                foreach (string str in ls)
                {
                    // "txtNome:=123" splits on both ':' and '=' into "txtNome", "" and "123", so
                    // sp[2] is the value. A value that itself holds ':' or '=' is cut at that
                    // character: "txtX:=a=b" yields "a". Lines with fewer than three parts are
                    // skipped.
                    string[] sp = str.Split(':', '=');
                    if (sp != null && sp.Length >= 3)
                    {
                        // Dictionary.Add throws on a repeated name. The exception goes to the
                        // outer catch and is rethrown to the caller.
                        values.Add(sp[0], sp[2]);
                    }
                }

                // This walks the same control tree as IterateThroughtGetting. Controls with no
                // entry keep their current value.
                foreach (Control c in Controls)
                {
                    if (c is TabControl)
                    {
                        foreach (TabPage tb in ((TabControl)c).TabPages)
                        {
                            foreach (Control ct in tb.Controls)
                            {
                                if (ct is TextBox)//Edit Box
                                {
                                    TextBox txt = (TextBox)ct;
                                    if (values.ContainsKey(txt.Name))
                                    {
                                        TSSetControlText(txt, values[txt.Name]);
                                    }
                                }
                                else if (ct is TrackBar)//TrackBar
                                {
                                    TrackBar track = (TrackBar)ct;
                                    if (values.ContainsKey(track.Name))
                                    {
                                        // Convert.ToInt16 throws on non-numeric or out-of-range
                                        // text. That exception is rethrown to the caller rather
                                        // than skipped.
                                        TSSetValueTrackBar(track, Convert.ToInt16(values[track.Name]));
                                    }
                                }
                                else if (ct is ComboBox)//ComboBox
                                {
                                    ComboBox cb = (ComboBox)ct;
                                    if (values.ContainsKey(cb.Name))
                                    {
                                        try
                                        {
                                            int val = values[cb.Name].ToString().ToInt(0);
                                            // An index is applied only when it is below
                                            // Items.Count. Any exception while setting the combo
                                            // is ignored, so one bad combo entry does not stop the
                                            // rest.
                                            if (val < cb.Items.Count)
                                            {
                                                cb.SelectedIndex = Convert.ToInt16(val);
                                            }
                                        }
                                        catch (Exception)
                                        {

                                        }
                                    }
                                }
                                else if (ct is CheckBox)//CheckBox
                                {
                                    CheckBox cb = (CheckBox)ct;
                                    if (values.ContainsKey(cb.Name))
                                    {
                                        TSSetCheckedCheckBox(cb, Convert.ToBoolean(values[cb.Name]));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Acts only for the text box passed as sender. The matching combo is reset to 0 and then
        /// set to the index of the entry in operadora that equals the box text. The search runs
        /// from the last entry down, so with duplicates the highest index wins. With no match the
        /// combo stays at 0. With a null or other sender, nothing changes.
        /// </summary>
        private void trocarOperadora(object sender = null)
        {
            string fid1 = TSGetTextControl(txtFidelizador1);
            string fid2 = TSGetTextControl(txtFidelizador2);


            if (sender == txtFidelizador1)
            {
                TSSetComboBoxSelectedIndex(cbFidelizador1, 0);
            }
            if (sender == txtFidelizador2)
            {
                TSSetComboBoxSelectedIndex(cbFidelizador2, 0);
            }

            for (int i = operadora.Length - 1; i > -1; i--)
            {
                if (operadora[i].Equals(fid1) && sender == txtFidelizador1)
                {
                    TSSetComboBoxSelectedIndex(cbFidelizador1, i);
                    break;
                }
                if (operadora[i].Equals(fid2) && sender == txtFidelizador2)
                {
                    TSSetComboBoxSelectedIndex(cbFidelizador2, i);
                    break;
                }
            }

            // The text captured before the combo changed is written back into the same box.
            if (sender == txtFidelizador1)
            {
                TSSetControlText(txtFidelizador1, fid1);
            }
            if (sender == txtFidelizador2)
            {
                TSSetControlText(txtFidelizador2, fid2);
            }
        }

        /// <summary>
        /// Maps bits 0x01, 0x02, 0x08, 0x20, 0x40 and 0x80 to six check boxes. Bits 0x04 and 0x10
        /// are not read.
        /// </summary>
        private void toCheckBox(byte entrada)
        {
            TSSetCheckedCheckBox(chCallBack, (entrada & 0x1) != 0);
            TSSetCheckedCheckBox(chFidelizador, (entrada & 0x2) != 0);
            TSSetCheckedCheckBox(chBlockID, (entrada & 0x8) != 0);
            TSSetCheckedCheckBox(chWhitelist, (entrada & 0x20) != 0);
            TSSetCheckedCheckBox(chBlockInCall, (entrada & 0x40) != 0);
            TSSetCheckedCheckBox(chEnableDiagnostico, (entrada & 0x80) != 0);

        }
        /// <summary>
        /// Inverse of toCheckBox. Each checked box adds its own distinct bit, so the sum is at most
        /// 0xEB and cannot overflow a byte. CallBack plus Whitelist gives 0x21. Bits 0x04 and 0x10
        /// are always 0, so they are lost in a toCheckBox/fromCheckBox round trip.
        /// </summary>
        private byte fromCheckBox()
        {
            byte opcoes = 0x00;
            if (chCallBack.Checked)
            {
                opcoes = 0x01;
            }

            if (chFidelizador.Checked)
            {
                opcoes = (byte)(opcoes + 0x02);
            }

            if (chBlockID.Checked)
            {
                opcoes = (byte)(opcoes + 0x08);
            }

            if (chWhitelist.Checked)
            {
                opcoes = (byte)(opcoes + 0x20);
            }

            if (chBlockInCall.Checked)
            {
                opcoes = (byte)(opcoes + 0x40);
            }
            if (chEnableDiagnostico.Checked)
            {
                opcoes = (byte)(opcoes + 0x80);
            }

            return opcoes;
        }
        internal int GetListCount()
        {
            int nrList = 0;
            // When EquipConst is not IExternalMemory, the dataApart rows also count toward
            // MaxAgenda. The placeholder slots in listContact2 are counted as items either way.
            if (_equip.EquipConst is IExternalMemory)
            {
                nrList = (listContact1.Items.Count + listContact2.Items.Count + listContact3.Items.Count);
            }
            else
            {
                nrList = (listContact1.Items.Count + listContact2.Items.Count + listContact3.Items.Count + dataApart.RowCount);
            }
            return nrList;
        }
        /// <summary>
        /// Char.IsNumber also accepts Unicode numerics beyond '0'..'9', such as superscripts. An
        /// empty string returns true.
        /// </summary>
        private bool ValidateNumb(string str)
        {
            for (int i = 0; i < str.Length; i++)
            {
                if (!Char.IsNumber(str[i]))
                {
                    return false;
                }
            }
            return true;
        }
        private void InserirAgenda1(string texto)
        {
            if (String.IsNullOrEmpty(texto))
            {
                return;
            }

            int i = 0;

            // Capacity is checked before trimming and validation, so input that is later rejected
            // still reports a full list when at the limit.
            if (GetListCount() >= _equip.EquipConst.MaxAgenda)
            {
                SetMessage("Agenda cheia", true);
				return;
            }

            texto = texto.Trim();
            i = 0;
            // Char.IsDigit accepts any Unicode decimal digit, a wider test than the 0x30..0x39
            // range used by InserirAgenda2 and InserirAgenda3.
            for (; i < texto.Length; i++)
            {
                if (!Char.IsDigit(texto[i]))
                {
                    SetMessage("Somente números", true);
                    return;
                }
            }
            SetMessage("", true);

            i = listContact1.Items.IndexOf(texto);

            int j = -1;
            int k = -1;

            // For types 80 and 81, duplicates are checked only against listContact1, because
            // listContact2 then holds numbered slots rather than plain numbers.
            if (_equip.Tipo != 80 && _equip.Tipo != 81)
            {
                k = listContact2.Items.IndexOf(texto);
                j = listContact3.Items.IndexOf(texto);
            }

            if (i == -1 && k == -1 && j == -1)
            {
                InsertContactList(listContact1, texto);
                TSSetControlText(txtAddList1, "");
            }
            else
            {
                SetMessage("Número já existe na agenda", true);
            }
            // Sorting is by string, so "100" comes before "20". It and the recount run even when
            // the number was rejected as a duplicate.
            listContact1.Sorted = true;
            nrAgenda = atualizarContAgenda();
        }
        private void InserirAgenda2(string texto) //Adiciona numero na lista
        {
            if (String.IsNullOrEmpty(texto))
            {
                return;
            }

            int i = 0;

            if (GetListCount() >= _equip.EquipConst.MaxAgenda)
            {
                SetMessage("Agenda cheia", true);
                return;
            }

            // The text is not trimmed here, so a leading or trailing space fails this 0..9 range
            // check.
            char[] caracteres = texto.ToCharArray();
            i = 0;
            for (; i < texto.Length; i++)
            {
                if (caracteres[i] < 0x30 || caracteres[i] > 0x39)
                {
                    SetMessage("Somente números", true);
                    return;
                }
            }
            SetMessage("", true);
            if (_equip.Tipo != 80 && _equip.Tipo != 81)
            {
                i = listContact1.Items.IndexOf(texto);
                int j = listContact2.Items.IndexOf(texto);
                int k = listContact3.Items.IndexOf(texto);

                if (i == -1 && j == -1 && k == -1)
                {
                    InsertContactList(listContact2, texto);
                    TSSetControlText(txtAddList2, "");
                }
                else
                {
                    SetMessage("Número já existe na agenda", true);
                }
                listContact2.Sorted = true;
                nrAgenda = atualizarContAgenda();
            }
            else
            {
                // Types 80 and 81 skip the duplicate check, sorting and recount, and cap
                // listContact2 at 5 items. The MaxAgenda check above still applies to them.
                if (listContact2.Items.Count < 5)
                {
                    InsertContactList(listContact2, texto);
                    TSSetControlText(txtAddList2, "");
                }
                else
                {
                    SetMessage("Agenda de alarme cheia", true);
                }
            }
        }
        /// <summary>
        /// No MaxAgenda or duplicate check is done here. The first of the first five items shorter
        /// than 5 characters is replaced with "n - number". For example, items "1 - 5551" and "2 -
        /// " with input "123" make item 1 become "2 - 123". listContact2 must hold at least as many
        /// items as the slots checked, because setting SelectedIndex past the end throws. The loop
        /// also leaves the list's selection moved.
        /// </summary>
        private void InserirPorteiro(string texto)
        {
            if (String.IsNullOrEmpty(texto))
            {
                return;
            }
            int i = 0;


            char[] caracteres;
            caracteres = texto.ToCharArray();
            i = 0;
            for (; i < texto.Length; i++)
            {
                if (caracteres[i] < 0x30 || caracteres[i] > 0x39)
                {
                    SetMessage("Somente números", true);
                    return;
                }
            }
            SetMessage("", true);


            i = 0;
            string numP;
            for (; i < 5; i++)
            {
                listContact2.SelectedIndex = i;
                numP = listContact2.SelectedItem.ToString();
                if (numP.Length < 5)
                {

                    if (i > -1)
                    {
                        listContact2.Items.RemoveAt(i);
                    }

                    numP = Convert.ToString(i + 1) + " - " + texto;
                    listContact2.Items.Insert(i, numP);
                    break;
                }
            }
            // The loop ends with i equal to 5 only when no slot was free.
            if (i == 5)
            {
                SetMessage("Agenda cheia", true);
            }
        }
        /// <summary>
        /// Same steps as the regular path of InserirAgenda2 but targets listContact3, and
        /// duplicates are checked against all three lists whatever the equipment type.
        /// </summary>
        private void InserirAgenda3(string texto)
        {
            if (String.IsNullOrEmpty(texto))
            {
                return;
            }

            int i = 0;

            if (GetListCount() >= _equip.EquipConst.MaxAgenda)
            {
                SetMessage("Agenda cheia", true);
                return;
            }

            char[] caracteres;
            caracteres = texto.ToCharArray();
            i = 0;
            for (; i < texto.Length; i++)
            {
                if (caracteres[i] < 0x30 || caracteres[i] > 0x39)
                {
                    SetMessage("Só números", true);
                    return;
                }
            }
            SetMessage("", true);
            i = listContact1.Items.IndexOf(texto);
            int j = listContact2.Items.IndexOf(texto);
            int k = listContact3.Items.IndexOf(texto);

            if (i == -1 && j == -1 && k == -1)
            {
                InsertContactList(listContact3, texto);
                TSSetControlText(txtAddList3, "");
            }
            else
            {
                SetMessage("número já existe na agenda", true);
            }
            listContact3.Sorted = true;
            nrAgenda = atualizarContAgenda();
        }
        private void carregarConfig(uint endereco)
        {
            // The read size starts at 128 bytes and later rules override earlier ones. For
            // example, a Bravo at Subversion 15 or above reads 256, a Bravo below that reads 192
            // unless it is SIP, and an MP2T below Subversion 0xE0 stays at 128. ReadMem fills
            // exactly this buffer length from endereco.
            byte[] ConfiguraIni = new byte[128];

            if (_equip.IsPorteiro && !_equip.IsPorteiroOffline && _equip.Subversion >= 66)
            {
                ConfiguraIni = new byte[192];
            }
            if (_equip.IsBravo)
            {
                ConfiguraIni = new byte[192];
                if (_equip.Subversion >= 15)
                {
                    ConfiguraIni = new byte[256];
                }
            }
            if ((_equip.IsMPTR || _equip.IsMP2T || _equip.IsMP1T) )
            {
                if (_equip.Subversion >= 0xE0)
                {
                    ConfiguraIni = new byte[256];
                }
            }
            if ((_equip.IsMP1T_Slim) && _equip.Subversion >= 0x5C)
            {
                ConfiguraIni = new byte[256];
            }
            if (_equip.IsBravo && _equip.IsSIP)
            {
                ConfiguraIni = new byte[256];
            }
            if (_equip.Tipo == (byte)EquipCode.eMg260)
            {
                ConfiguraIni = new byte[256];
            }

            if (!ReadMem(ref ConfiguraIni, endereco))
            {
                SetMessage("Erro 2846", true);
                return;
            }

            // Only byte 0 is checked before the block is shown. Any nonzero value stops loading,
            // so nothing is displayed and SetBandIndex is not called.
            if (ConfiguraIni[0] != 0)
            {
                SetMessage("Configuração inválida. É necessário enviar a configuração correta", true);
                return;
            }
            ShowConfigOnForm(ConfiguraIni);

            if (_equip.Tipo == 0x51 || _equip.Tipo == (byte)EquipCode.MLoopBravo)
            {
                // The 8 bytes from command 0x70 are shown as uppercase hex, cut at the first 'F'.
                // Bytes 12 34 5F FF give "12345FFF…", and IndexOf('F') is 5, leaving "12345". The
                // cut also applies to an 'F' that is the low digit of a byte.
                byte[] bSigame = new byte[8];
                if (SendReadCommand(0x70, ref bSigame))
                {
                    string SigameText = "";
                    for (int i = 0; i < bSigame.Length; i++)
                    {
                        try
                        {
                            SigameText += Convert.ToString(bSigame[i], 16).ToUpperInvariant().PadLeft(2, '0');
                        }
                        catch (Exception)
                        {

                        }
                    }

                    int SigameTextEnd = SigameText.IndexOf('F');
                    if (SigameTextEnd != -1)
                    {
                        SigameText = SigameText.Remove(SigameTextEnd);
                    }

                    TSSetControlText(txtSigame, SigameText);
                }
            }

            // Byte 46 of the config block sets the band index for every model once the config was
            // accepted.
            SetBandIndex(ConfiguraIni[46]);
        }
    }
}
