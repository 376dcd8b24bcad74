using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using CyreRa;

namespace WinUsbDemo
{
    /// <summary>
    /// Event handlers of the window's controls: menus, the main and advanced configuration, the
    /// contact lists, the apartment grid, the alarm panels, the firmware update and the debug tabs.
    /// </summary>
    internal partial class frmMain : Form, ITagManager
    {
        #region Menu Arquivo

        /// <summary>
        /// Writes the window's settings as a ".cfp" file: the "name:=value" lines of
        /// IterateThroughtGetting, each hex-encoded by EncLineFile, which OpenFileNew reads back.
        /// </summary>
        private void menuSalvarComo_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = string.Format("Config (*.{0})|*.{0}", FileExtensionConfig);
            dlg.DefaultExt = FileExtensionConfig;
            dlg.AddExtension = true;
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            List<string> lines = IterateThroughtGetting();
            try
            {
                if (lines == null)
                {
                    throw new InvalidOperationException();
                }
                using (StreamWriter writer = new StreamWriter(dlg.FileName))
                {
                    foreach (string line in lines)
                    {
                        writer.WriteLine(EncLineFile(line));
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, Logger.ErrorLevel.App, "", "");
                MessageBox.Show(LanguageMngr.GetStringCI("Não foi possível salvar o arquivo"));
            }
        }

        /// <summary>
        /// Offers one item per contact list whose tab is shown; a list with no numbers is listed
        /// disabled. The item's Tag is the list.
        /// </summary>
        private void menuExport_DropDownOpened(object sender, EventArgs e)
        {
            menuExport.DropDownItems.Clear();
            TabPage[] tabs = { tabLista1, tabLista2, tabLista3 };
            ListBox[] lists = { listContact1, listContact2, listContact3 };
            for (int i = 0; i < tabs.Length; i++)
            {
                if (!tabPageCtrl.TabPages.Contains(tabs[i]))
                {
                    continue;
                }
                ToolStripMenuItem item = new ToolStripMenuItem(tabs[i].Text);
                item.Tag = lists[i];
                item.Enabled = lists[i].Items.Count > 0;
                menuExport.DropDownItems.Add(item);
            }
        }

        /// <summary>
        /// Writes the chosen list to a text file, one number per line (the format
        /// ImportContactListFromFile reads). The "n - " prefix of the porter slots is left out, and
        /// so are empty slots.
        /// </summary>
        private void menuExport_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ListBox list = e.ClickedItem.Tag as ListBox;
            if (list == null)
            {
                return;
            }

            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Text File|*.txt";
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            try
            {
                using (StreamWriter writer = new StreamWriter(dlg.FileName))
                {
                    foreach (object item in list.Items)
                    {
                        string number = item.ToString();
                        int slot = number.IndexOf(" - ");
                        if (slot >= 0)
                        {
                            number = number.Substring(slot + 3);
                        }
                        if (number.Trim() != "")
                        {
                            writer.WriteLine(number.Trim());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, Logger.ErrorLevel.App, "", "");
                MessageBox.Show(LanguageMngr.GetStringCI("Não foi possível salvar o arquivo"));
            }
        }

        /// <summary>
        /// The item has no items at design time, and a drop-down with no items does not open, so
        /// they are filled here before it is opened.
        /// </summary>
        private void menuExport_MouseHover(object sender, EventArgs e)
        {
            if (menuExport.DropDownItems.Count == 0)
            {
                menuExport_DropDownOpened(sender, e);
            }
            menuExport.ShowDropDown();
        }

        private void sairToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region tabMainCfg "Configuração" and tabAdvancedCfg "Avançado"

        /// <summary>
        /// Puts the window's settings back to the values the window starts with: the main and
        /// advanced configuration and the network settings of the "Rede" tab. Also called by the
        /// "Reiniciar Configurações" link with a null event.
        /// </summary>
        private void btDefault_Click(object sender, EventArgs e)
        {
            // Configuração
            toCheckBox(0);
            TSSetCheckedCheckBox(chBlockAllCalls, false);
            TSSetControlText(txtFidelizador1, "00");
            trocarOperadora(txtFidelizador1);
            TSSetControlText(txtFidelizador2, "00");
            trocarOperadora(txtFidelizador2);
            TSSetValueTrackBar(tbVolumeTx, 4);
            TSSetControlText(txtVolumeTx, "4");
            TSSetValueTrackBar(tbVolumeRx, 4);
            TSSetControlText(txtVolumeRx, "4");
            TSSetComboBoxSelectedIndex(cbInversaoPolaridade, 0);
            // "Para celular e fixo"; its handler sets the initial digits 1 to 9. It is called
            // here as well because the event does not fire when the index is already 3.
            TSSetComboBoxSelectedIndex(cbCallPermission, 3);
            cbCallPermission_SelectedIndexChanged(cbCallPermission, EventArgs.Empty);

            // Avançado
            TSSetControlText(txtDigitosLocal, "09");
            txtDigitosLocal_Leave(txtDigitosLocal, EventArgs.Empty);
            TSSetControlText(txtDigitosDDD, "14");
            TSSetControlText(txtCodigoLocal, "51");
            TSSetComboBoxSelectedIndex(cbBina, 0);
            TSSetControlText(txtTempoForaGancho, "08");
            TSSetControlText(txtTempoMaxEntrante, "00");
            TSSetControlText(txtTempoMaxSainte, "00");

            // Rede: no connection chosen, no server or Wi-Fi data, default transmission interval.
            TSSetCheckedCheckBox(chTeleEnableWifi, false);
            TSSetCheckedCheckBox(chTeleEnableCel, false);
            TSSetCheckedCheckBox(chDHCP, false);
            TSSetCheckedCheckBox(chKeepActiveConnection, false);
            TSSetComboBoxSelectedIndex(cbWifiMode, -1);
            foreach (TextBox box in new[] { txtTelePrimaryServer, txtTeleSecondaryServer, txtSSID, txtWifiPass,
                                            txtWifiIP, txtWifiMask, txtWifiGateway, txtWifiDNS,
                                            txtDataCheckInterval, txtInactiveConnection, txtTransmissionInterval })
            {
                TSSetControlText(box, "");
            }
            // An empty text takes the field's default from the range table.
            CompareValueOnLeave(txtTransmissionInterval, EventArgs.Empty);
        }

        private void tbVolumeRx_Scroll(object sender, EventArgs e)
        {
            txtVolumeRx.Text = tbVolumeRx.Value.ToString();
        }

        private void tbVolumeTx_Scroll(object sender, EventArgs e)
        {
            txtVolumeTx.Text = tbVolumeTx.Value.ToString();
        }

        /// <summary>
        /// Shows the chosen carrier's code in the box beside the combo. trocarOperadora selects
        /// the combo from a typed code and then restores the typed text; while the box is being
        /// typed in its text is left alone, so the caret does not jump.
        /// </summary>
        private void cbFidelizador1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (txtFidelizador1.Focused)
            {
                return;
            }
            int index = cbFidelizador1.SelectedIndex;
            if (index >= 0 && index < operadora.Length)
            {
                txtFidelizador1.Text = operadora[index] == "" ? "00" : operadora[index];
            }
        }

        private void cbFidelizador2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (txtFidelizador2.Focused)
            {
                return;
            }
            int index = cbFidelizador2.SelectedIndex;
            if (index >= 0 && index < operadora.Length)
            {
                txtFidelizador2.Text = operadora[index] == "" ? "00" : operadora[index];
            }
        }

        /// <summary>
        /// The code is sent as one byte parsed from hex, so only two hex digits are kept.
        /// </summary>
        private void txtFidelizador_TextChanged(object sender, EventArgs e)
        {
            TextBox box = (TextBox)sender;
            string result = Regex.Replace(box.Text, "[^0-9a-fA-F]", "");
            if (result.Length > 2)
            {
                result = result.Substring(0, 2);
            }
            if (result != box.Text)
            {
                box.Text = result;
                box.SelectionStart = result.Length;
            }
        }

        private void txtFidelizador_Enter(object sender, EventArgs e)
        {
            TextBox box = (TextBox)sender;
            BeginInvoke(new MethodInvoker(box.SelectAll));
        }

        private void txtFidelizador_KeyUp(object sender, KeyEventArgs e)
        {
            trocarOperadora(sender);
        }

        /// <summary>
        /// Leaves two hex digits in the box ("5" becomes "05", an empty box "00") and selects the
        /// matching carrier.
        /// </summary>
        private void txtFidelizador_Leave(object sender, EventArgs e)
        {
            TextBox box = (TextBox)sender;
            string code = Regex.Replace(box.Text, "[^0-9a-fA-F]", "");
            if (code.Length > 2)
            {
                code = code.Substring(0, 2);
            }
            box.Text = code.PadLeft(2, '0');
            trocarOperadora(sender);
        }

        /// <summary>
        /// A click on the tab page itself serves no purpose.
        /// </summary>
        private void tabMainCfg_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The masked "##" fields are shown with two digits and read with Convert.ToByte when the
        /// configuration is sent, so an empty field takes its default.
        /// </summary>
        private static void NormalizeTwoDigits(MaskedTextBox box, string def, bool zeroIsDefault = false)
        {
            string digits = new string(box.Text.Where(c => c >= '0' && c <= '9').ToArray());
            if (digits == "" || (zeroIsDefault && Convert.ToInt32(digits) == 0))
            {
                box.Text = def;
            }
            else
            {
                box.Text = digits.PadLeft(2, '0');
            }
        }

        private void txtTempoMaxSainte_Leave(object sender, EventArgs e)
        {
            NormalizeTwoDigits(txtTempoMaxSainte, "00");
        }

        private void txtTempoMaxEntrante_Leave(object sender, EventArgs e)
        {
            NormalizeTwoDigits(txtTempoMaxEntrante, "00");
        }

        /// <summary>
        /// The off-hook time is in units of 100 ms; 0 is not a usable time, so it takes the
        /// default 08 as well.
        /// </summary>
        private void txtTempoForaGancho_Leave(object sender, EventArgs e)
        {
            NormalizeTwoDigits(txtTempoForaGancho, "08", true);
        }

        private void txtCodigoLocal_Enter(object sender, EventArgs e)
        {
            BeginInvoke(new MethodInvoker(txtCodigoLocal.SelectAll));
        }

        private void txtCodigoLocal_Leave(object sender, EventArgs e)
        {
            NormalizeTwoDigits(txtCodigoLocal, "51");
        }

        private void txtDigitosDDD_Enter(object sender, EventArgs e)
        {
            BeginInvoke(new MethodInvoker(txtDigitosDDD.SelectAll));
        }

        private void txtDigitosDDD_Leave(object sender, EventArgs e)
        {
            NormalizeTwoDigits(txtDigitosDDD, "14");
        }

        private void txtDigitosLocal_Enter(object sender, EventArgs e)
        {
            BeginInvoke(new MethodInvoker(txtDigitosLocal.SelectAll));
        }

        /// <summary>
        /// The number of local digits also limits the length of the numbers typed into the lists,
        /// as ShowConfigOnForm sets it when the configuration is loaded.
        /// </summary>
        private void txtDigitosLocal_Leave(object sender, EventArgs e)
        {
            NormalizeTwoDigits(txtDigitosLocal, "09");
            int digits = Convert.ToInt32(txtDigitosLocal.Text);
            TSSetMaxLenghtTextBox(txtAddList1, digits);
            TSSetMaxLenghtTextBox(txtAddList3, digits);
            if (_equip.Tipo == 80 || _equip.Tipo == 81 || _equip.Tipo == 114 || _equip.Tipo == 113)
            {
                TSSetMaxLenghtTextBox(txtAddList2, 16);
            }
            else
            {
                TSSetMaxLenghtTextBox(txtAddList2, digits);
            }
        }

        #endregion

        #region tabLista1-3 (contact lists)

        private void btAddList1_Click(object sender, EventArgs e)
        {
            InserirAgenda1(txtAddList1.Text);
        }

        /// <summary>
        /// Return adds the number; other keys are limited to digits and control keys.
        /// </summary>
        private void txtAddList1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                e.Handled = true;
                InserirAgenda1(txtAddList1.Text);
                return;
            }
            if (!char.IsControl(e.KeyChar) && (e.KeyChar < '0' || e.KeyChar > '9'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The first list allows several selected numbers; all of them are removed.
        /// </summary>
        private void btDeleteList1_Click(object sender, EventArgs e)
        {
            SetMessage("", true);
            int[] selected = listContact1.SelectedIndices.Cast<int>().OrderByDescending(i => i).ToArray();
            foreach (int index in selected)
            {
                listContact1.Items.RemoveAt(index);
            }
            atualizarContAgenda();
        }

        /// <summary>
        /// Empties the list of the button's tab. For the porter types the second list keeps its
        /// five numbered slots, now all free.
        /// </summary>
        private void btClearList_Click(object sender, EventArgs e)
        {
            ListBox list;
            if (sender == btClearList1)
                list = listContact1;
            else if (sender == btClearList2)
                list = listContact2;
            else if (sender == btClearList3)
                list = listContact3;
            else
                return;

            SetMessage("", true);
            ClearContactList(list);
            if (list == listContact2 && (_equip.Tipo == 80 || _equip.Tipo == 81 || _equip.Tipo == 114 || _equip.Tipo == 113))
            {
                for (int i = 1; i <= 5; i++)
                {
                    InsertContactList(listContact2, Convert.ToString(i) + " - ");
                }
            }
            atualizarContAgenda();
        }

        #endregion

        #region tabDiagnostico

        /// <summary>
        /// The SLIC diagnostic is shown on its own tab, which is there only while the box is
        /// checked.
        /// </summary>
        private void chDiagAdv_CheckedChanged(object sender, EventArgs e)
        {
            if (chDiagAdv.Checked)
            {
                if (!TSCheckExistsTabControl(tabSlic))
                {
                    TSAddTabToTabControl(tabSlic);
                }
            }
            else
            {
                TSRemoveTabToTabControl(tabSlic);
            }
        }

        #endregion

        #region tabAgendaApart "Apartamentos"

        /// <summary>
        /// The contact cell being edited in dataApart and its value before the edit, so that an
        /// invalid entry can be undone.
        /// </summary>
        private DataGridViewCell dataApartEditedCell;
        private object dataApartEditedOldValue;

        private void dataApart_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            dataApartEditedCell = dataApart[e.ColumnIndex, e.RowIndex];
            dataApartEditedOldValue = dataApartEditedCell.Value;
        }

        /// <summary>
        /// An edited contact must be digits only and fit the 7 packed bytes of a contact slot (14
        /// digits); otherwise the old value is put back. An empty contact is allowed, as for
        /// apartments that only have access rules.
        /// </summary>
        private void dataApart_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != colContato.Index || dataApartEditedCell == null
                || dataApartEditedCell.RowIndex != e.RowIndex || dataApartEditedCell.ColumnIndex != e.ColumnIndex)
            {
                return;
            }

            DataGridViewCell cell = dataApart[e.ColumnIndex, e.RowIndex];
            if (Equals(cell.Value, dataApartEditedOldValue))
            {
                // Unchanged, or just put back after an invalid entry.
                return;
            }
            string contact = cell.Value == null ? "" : cell.Value.ToString().Trim();
            string error = null;
            if (!contact.All(c => c >= '0' && c <= '9'))
            {
                error = "Somente números";
            }
            else if (contact.Length > txtContactApart1.MaxLength)
            {
                error = "Número muito longo";
            }

            if (error != null)
            {
                SetMessage(error, true);
                cell.Value = dataApartEditedOldValue;
                return;
            }
            if (!Equals(cell.Value, contact))
            {
                cell.Value = contact;
            }
            dataApartEditedOldValue = cell.Value;
            SetMessage("", true);
        }

        /// <summary>
        /// An edit still open in the row being left is committed, so the grid holds it.
        /// </summary>
        private void dataApart_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (dataApart.IsCurrentCellDirty)
            {
                dataApart.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void dataApart_SelectionChanged(object sender, EventArgs e)
        {
            int selected = dataApart.SelectedCells.Cast<DataGridViewCell>().Select(c => c.RowIndex).Distinct().Count();
            lblSelectedApart.Text = selected == 0 ? "" : LanguageMngr.GetStringCI("{0} selecionado(s)").Format(selected);
        }

        private void linkClearApartList_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (MessageBox.Show(LanguageMngr.GetStringCI("Todos os apartamentos serão removidos. Deseja continuar?"),
                                LanguageMngr.GetStringCI("Atenção"), MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                ClearApartList();
            }
        }

        private void linkCleanSelectionApart_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            dataApart.ClearSelection();
        }

        /// <summary>
        /// Selects the rows of the apartment typed in the apartment box and scrolls to the first.
        /// </summary>
        private void linkLocate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string apart = txtApart.Text.Trim();
            if (apart == "")
            {
                return;
            }

            dataApart.ClearSelection();
            int first = -1;
            foreach (DataGridViewRow row in dataApart.Rows)
            {
                if (row.Cells[colApart.Index].Value != null && row.Cells[colApart.Index].Value.ToString() == apart)
                {
                    row.Selected = true;
                    if (first == -1)
                    {
                        first = row.Index;
                    }
                }
            }

            if (first == -1)
            {
                SetMessage("Apartamento não encontrado", true);
                return;
            }
            SetMessage("", true);
            dataApart.FirstDisplayedScrollingRowIndex = first;
        }

        /// <summary>
        /// AddAppartEntry checks the digits, duplicates and the model's limits; the boxes'
        /// MaxLength keeps the apartment to 8 digits and the contact to 14, the packed sizes on
        /// the device.
        /// </summary>
        private void btAddApartList_Click(object sender, EventArgs e)
        {
            if (AddAppartEntry(txtApart.Text, txtContactApart1.Text))
            {
                txtApart.Text = "";
                txtContactApart1.Text = "";
                txtApart.Focus();
            }
        }

        /// <summary>
        /// Removes every row with a selected cell.
        /// </summary>
        private void btRemoveApart_Click(object sender, EventArgs e)
        {
            int[] rows = dataApart.SelectedCells.Cast<DataGridViewCell>().Select(c => c.RowIndex)
                                  .Distinct().OrderByDescending(i => i).ToArray();
            if (rows.Length == 0)
            {
                SetMessage("Selecione um apartamento", true);
                return;
            }
            SetMessage("", true);
            foreach (int row in rows)
            {
                dataApart.Rows.RemoveAt(row);
            }
        }

        /// <summary>
        /// Replaces the apartment list with the rows of a CSV file in the export's format,
        /// "apartment";"contact", separated by ';' or ','. Only digits are kept from each field;
        /// lines without an apartment, or longer than the device's 8 and 14 digits, are skipped.
        /// </summary>
        private void btImportMP1TCondList_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(LanguageMngr.GetStringCI("O processo de importação irá sobreescrever quaisquer configurações atuais. Deseja continuar?"),
                                LanguageMngr.GetStringCI("Atenção"), MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }

            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "CSV |*.csv";
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            ApartList list = new ApartList();
            try
            {
                using (StreamReader reader = new StreamReader(dlg.FileName))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        string[] fields = line.Split(new[] { ';', ',' });
                        string apart = new string(fields[0].Where(c => c >= '0' && c <= '9').ToArray());
                        string contact = fields.Length > 1 ? new string(fields[1].Where(c => c >= '0' && c <= '9').ToArray()) : "";
                        if (apart == "" || apart.Length > txtApart.MaxLength || contact.Length > txtContactApart1.MaxLength)
                        {
                            continue;
                        }
                        if (list.Any(t => t.Key == apart && (t.Value ?? "") == contact))
                        {
                            continue;
                        }
                        // False means a limit of the model was reached (and shown): stop there.
                        if (!AddAppartEntryList(apart, contact == "" ? null : contact, list, false))
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, Logger.ErrorLevel.App, "", "");
                MessageBox.Show(LanguageMngr.GetStringCI("Não foi possível abrir o arquivo"));
                return;
            }

            ClearApartList();
            PopulateApartList(list);
            MessageBox.Show(LanguageMngr.GetStringCI("{0} registros importados").Format(Enumerable.Count(list)));
        }

        /// <summary>
        /// Writes the apartment grid to a CSV file, one "apartment";"contact" line per row, in the
        /// quoting style of the access-rule export. Also used by the "Contatos" export button.
        /// </summary>
        private void btExportMP1TCondList_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "CSV|*.csv";
            dlg.AddExtension = true;
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            try
            {
                using (StreamWriter writer = new StreamWriter(dlg.FileName))
                {
                    foreach (KeyValuePair<string, string> entry in LoadApartList())
                    {
                        writer.WriteLine("\"{0}\";\"{1}\"", entry.Key, entry.Value ?? "");
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, Logger.ErrorLevel.App, "", "");
                MessageBox.Show(LanguageMngr.GetStringCI("Não foi possível salvar o arquivo"));
            }
        }

        /// <summary>
        /// Digits only; Return moves on to the contact box.
        /// </summary>
        private void txtApart_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                e.Handled = true;
                txtContactApart1.Focus();
                return;
            }
            if (!char.IsControl(e.KeyChar) && (e.KeyChar < '0' || e.KeyChar > '9'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Digits only; Return adds the apartment and contact.
        /// </summary>
        private void txtContactApart_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                e.Handled = true;
                btAddApartList_Click(sender, e);
                return;
            }
            if (!char.IsControl(e.KeyChar) && (e.KeyChar < '0' || e.KeyChar > '9'))
            {
                e.Handled = true;
            }
        }

        #endregion

        #region tabTempAccess "Acessos Temporários"

        /// <summary>
        /// Lists the rules read from the panel for the temporary apartments (TemporaryAparts,
        /// whose names are not all digits).
        /// </summary>
        private void ShowTemporaryAccess()
        {
            InvokeOnForm(() =>
            {
                dgvTempAccess.Rows.Clear();
                foreach (var acc in M_AccessControl_All.Where(t => !t.Deleted && TemporaryAparts.Contains(t.Apartamento)))
                {
                    dgvTempAccess.Rows.Add(acc.Apartamento, acc.Password, acc.UUID);
                }
            });
        }

        /// <summary>
        /// Removes the rows with a selected cell. As Remover on the Acesso tab, their rules are
        /// flagged Deleted, so the next Enviar deletes them from the panel.
        /// </summary>
        private void btDeleteTempAccess_Click(object sender, EventArgs e)
        {
            int[] rows = dgvTempAccess.SelectedCells.Cast<DataGridViewCell>().Select(c => c.RowIndex)
                                      .Distinct().OrderByDescending(i => i).ToArray();
            foreach (int row in rows)
            {
                string uuid = dgvTempAccess.Rows[row].Cells[2].Value.ToString();
                foreach (var acc in M_AccessControl_All.Where(t => t.UUID == uuid))
                {
                    acc.Deleted = true;
                }
                dgvTempAccess.Rows.RemoveAt(row);
            }
        }

        #endregion

        #region tabAlarme / tabAPN

        /// <summary>
        /// panelAlarme shows the GPRS panel while "Envio GPRS" is chosen.
        /// </summary>
        private void rbAlarmeGPRS_CheckedChanged(object sender, EventArgs e)
        {
            if (!rbAlarmeGPRS.Checked)
            {
                return;
            }
            panelAlarme.Controls.Clear();
            panelAlarme.Controls.Add(_panelGPRS);
            _panelGPRS.Visible = true;
        }

        /// <summary>
        /// panelAlarme shows the SMS panel while "Envio SMS" is chosen.
        /// </summary>
        private void rbAlarmeSMS_CheckedChanged(object sender, EventArgs e)
        {
            if (!rbAlarmeSMS.Checked)
            {
                return;
            }
            panelAlarme.Controls.Clear();
            panelAlarme.Controls.Add(_panelSMS);
            _panelSMS.Visible = true;
        }

        /// <summary>
        /// The server port: digits and control keys.
        /// </summary>
        private void txtPortServApn_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && (e.KeyChar < '0' || e.KeyChar > '9'))
            {
                e.Handled = true;
            }
        }

        #endregion

        #region tabFirmware and tabTestBootLoader "Teste Firmware"

        /// <summary>
        /// Word written at FirmwareEnterExitAdress after the upload, so that the panel leaves the
        /// bootloader (55 AA AA 55, written by btBootloader_Click, makes it enter).
        /// </summary>
        private static readonly byte[] FirmwareExitWord = { 0xAA, 0x55, 0x55, 0xAA };

        /// <summary>
        /// Chooses a firmware file. Its first byte is the type code of the panel it is made for
        /// (tipoFirmware, which btBootloader_Click checks); the rest is the image programmed from
        /// the model's FirmwareStartAddress. With a panel connected the type must fit it (same
        /// rule as btBootloader_Click) and the image the model's firmware area. The path stays in
        /// txtFirmwareFileLoaded, from where the upload reads the file.
        /// </summary>
        private void btArquivoFirmware_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Firmware (*.bin)|*.bin|" + LanguageMngr.GetStringCI("Todos os arquivos") + " (*.*)|*.*";
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            bFirmwareFileLoaded = false;
            TSSetControlText(txtFirmwareFileLoaded, "");
            TSSetControlEnable(btBootloader, false);
            TSSetControlEnable(btEnviarFirmware, false);

            byte[] file;
            try
            {
                file = File.ReadAllBytes(dlg.FileName);
            }
            catch (Exception ex)
            {
                Logger.Error(ex, Logger.ErrorLevel.App, "", "");
                SetMessage("Não foi possível abrir o arquivo", true);
                return;
            }

            if (file.Length < 2)
            {
                SetMessage("Arquivo de firmware inválido", true);
                return;
            }

            byte tipo = file[0];
            if (myDeviceDetected)
            {
                bool compatible = _equip.Tipo == 255
                                  || (_equip.Tipo == 138 ? (tipo == 154 || tipo == 138) : tipo == _equip.Tipo);
                if (!compatible)
                {
                    SetMessage("Firmware incompativel", true);
                    return;
                }
                if (file.Length - 1 > _equip.EquipConst.FirmwareStopAddress - _equip.EquipConst.FirmwareStartAddress)
                {
                    SetMessage("Arquivo de firmware inválido", true);
                    return;
                }
            }

            tipoFirmware = tipo;
            bFirmwareFileLoaded = true;
            TSSetControlText(txtFirmwareFileLoaded, dlg.FileName);
            SetMessage("", true);

            // In the application the next step is the bootloader; a panel already in the
            // bootloader can take the file at once.
            if (myDeviceDetected && _equip.Modo == 1)
            {
                TSSetControlEnable(btBootloader, true);
            }
            else if (myDeviceDetected && _equip.Modo == 0xFF)
            {
                TSSetControlEnable(btEnviarFirmware, true);
            }
        }

        /// <summary>
        /// Programs the loaded image into the panel, which is in the bootloader, block by block
        /// from FirmwareStartAddress with the progress bar, then writes the exit word. Runs on a
        /// worker thread with the status polling paused.
        /// </summary>
        private void btEnviarFirmware_Click(object sender, EventArgs e)
        {
            if (!bFirmwareFileLoaded)
            {
                SetMessage("Nenhum arquivo de firmware carregado", true);
                return;
            }

            byte[] file;
            try
            {
                file = File.ReadAllBytes(txtFirmwareFileLoaded.Text);
            }
            catch (Exception ex)
            {
                Logger.Error(ex, Logger.ErrorLevel.App, "", "");
                SetMessage("Não foi possível abrir o arquivo", true);
                return;
            }

            EquipConstants model = _equip.EquipConst;
            if (file.Length < 2 || file[0] != tipoFirmware || file.Length - 1 > model.FirmwareStopAddress - model.FirmwareStartAddress)
            {
                SetMessage("Arquivo de firmware inválido", true);
                return;
            }
            byte[] image = file.Skip(1).ToArray();

            TSSetControlEnable(btEnviarFirmware, false);
            TSSetControlEnable(btBootloader, false);
            TSSetControlEnable(btArquivoFirmware, false);
            StopStatusTimer();
            SetMessage("Enviando firmware...", false);
            InvokeOnForm(() => { toolStripProgressBar1.Value = 0; });
            TSSetToolStripVisible(toolStripProgressBar1, true);

            new Thread(() =>
            {
                bool ok = WriteFirmwareBlocks(image, model.FirmwareStartAddress, (int)model.DefaultBlockSize, null)
                          && ProgMem(model.FirmwareEnterExitAdress, FirmwareExitWord, CodeConfirm, false);
                if (ok)
                {
                    EraseMem(12);
                }

                TSSetToolStripVisible(toolStripProgressBar1, false);
                TSSetControlEnable(btArquivoFirmware, true);
                RestartStatusTimer();
                if (ok)
                {
                    SetMessage("Firmware enviado com sucesso", false);
                }
                else
                {
                    SetMessage("Erro ao enviar o firmware", true);
                    TSSetControlEnable(btEnviarFirmware, true);
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Programs image from start in blocks of blockSize bytes. Each erase block
        /// (DefaultBlockSize) is erased before its first write. The progress bar follows, and
        /// each block is logged when log is given. Returns false at the first failure.
        /// </summary>
        private bool WriteFirmwareBlocks(byte[] image, uint start, int blockSize, StringBuilder log)
        {
            uint eraseBlock = _equip.EquipConst.DefaultBlockSize;
            uint nextErase = start - start % eraseBlock;
            for (int offset = 0; offset < image.Length; offset += blockSize)
            {
                uint address = (uint)(start + offset);
                int length = Math.Min(blockSize, image.Length - offset);
                byte[] block = new byte[length];
                Array.Copy(image, offset, block, 0, length);

                bool ok = true;
                while (ok && nextErase < address + (uint)length)
                {
                    ok = EraseMem(nextErase);
                    nextErase += eraseBlock;
                }
                // ProgMem reads each transfer back itself when the model has VerifyRequired.
                ok = ok && ProgMem(address, block, CodeConfirm, false);

                if (log != null)
                {
                    log.AppendLine(address.ToString("X5") + ": " + (ok ? "OK" : "ERRO"));
                }
                if (!ok)
                {
                    return false;
                }

                int progress = (int)((long)(offset + length) * 1000 / image.Length);
                InvokeOnForm(() => { toolStripProgressBar1.Value = Math.Min(progress, toolStripProgressBar1.Maximum); });
            }
            return true;
        }

        /// <summary>
        /// Reads the start and stop addresses (hex) and the block size (decimal) of the
        /// "Teste Firmware" tab.
        /// </summary>
        private bool GetTestFirmwareRange(out uint start, out uint stop, out int blockSize)
        {
            start = 0;
            stop = 0;
            blockSize = 0;
            try
            {
                start = Convert.ToUInt32(txtStartAddress.Text.Trim(), 16);
                stop = Convert.ToUInt32(txtStopAddress.Text.Trim(), 16);
                blockSize = Convert.ToInt32(txtBlockSize.Text.Trim());
            }
            catch (Exception)
            {
                SetMessage("Valor inválido", true);
                return false;
            }
            if (blockSize <= 0 || stop <= start)
            {
                SetMessage("Valor inválido", true);
                return false;
            }
            SetMessage("", true);
            return true;
        }

        /// <summary>
        /// Reads [start, stop) in blocks and appends it to the debug box as hex, one block per
        /// line headed by its address.
        /// </summary>
        private void btReadAllMemory_Click(object sender, EventArgs e)
        {
            uint start, stop;
            int blockSize;
            if (!GetTestFirmwareRange(out start, out stop, out blockSize))
            {
                return;
            }

            TSSetControlEnable(btReadAllMemory, false);
            StopStatusTimer();
            InvokeOnForm(() => { toolStripProgressBar1.Value = 0; });
            TSSetToolStripVisible(toolStripProgressBar1, true);

            new Thread(() =>
            {
                StringBuilder dump = new StringBuilder();
                for (uint address = start; address < stop; address += (uint)blockSize)
                {
                    byte[] buffer = new byte[Math.Min((uint)blockSize, stop - address)];
                    if (!ReadMem(ref buffer, address))
                    {
                        dump.AppendLine(address.ToString("X5") + ": ERRO");
                        break;
                    }
                    dump.AppendLine(address.ToString("X5") + ": " + BitConverter.ToString(buffer).Replace("-", " "));
                    int progress = (int)((long)(address + buffer.Length - start) * 1000 / (stop - start));
                    InvokeOnForm(() => { toolStripProgressBar1.Value = Math.Min(progress, toolStripProgressBar1.Maximum); });
                }

                TSConcatControlText(txtFirmwareDebug, dump.ToString());
                TSSetToolStripVisible(toolStripProgressBar1, false);
                RestartStatusTimer();
                TSSetControlEnable(btReadAllMemory, true);
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Makes the panel enter the bootloader, as btBootloader_Click does, without its checks of
        /// the model and of the loaded file.
        /// </summary>
        private void btTestBoot_Click(object sender, EventArgs e)
        {
            byte[] mem = { 0x55, 0xAA, 0xAA, 0x55 };
            uint address = _equip.EquipConst.FirmwareEnterExitAdress;
            bool ok = ProgMem(address, mem, CodeConfirm, false);
            TSConcatControlText(txtFirmwareDebug, "Bootloader " + address.ToString("X5") + ": " + (ok ? "OK" : "ERRO") + Environment.NewLine);
            if (ok)
            {
                EraseMem(12);
                SetTimerEnable(timerStatus, false);
                TSSetControlEnable(btEnviarFirmware, false);
                SetMessage("Desconecte e conecte novamente o cabo USB", true);
            }
        }

        /// <summary>
        /// Sends the loaded firmware image over the tab's range [start, stop) in blocks of the
        /// tab's size, logging each block in the debug box. The image is cut at stop.
        /// </summary>
        private void btSendTest_Click(object sender, EventArgs e)
        {
            uint start, stop;
            int blockSize;
            if (!GetTestFirmwareRange(out start, out stop, out blockSize))
            {
                return;
            }
            if (!bFirmwareFileLoaded)
            {
                SetMessage("Nenhum arquivo de firmware carregado", true);
                return;
            }

            byte[] image;
            try
            {
                image = File.ReadAllBytes(txtFirmwareFileLoaded.Text).Skip(1).Take((int)(stop - start)).ToArray();
            }
            catch (Exception ex)
            {
                Logger.Error(ex, Logger.ErrorLevel.App, "", "");
                SetMessage("Não foi possível abrir o arquivo", true);
                return;
            }

            TSSetControlEnable(btSendTest, false);
            StopStatusTimer();
            InvokeOnForm(() => { toolStripProgressBar1.Value = 0; });
            TSSetToolStripVisible(toolStripProgressBar1, true);

            new Thread(() =>
            {
                StringBuilder log = new StringBuilder();
                bool ok = WriteFirmwareBlocks(image, start, blockSize, log);
                log.AppendLine(ok ? "Envio concluído" : "Envio interrompido");

                TSConcatControlText(txtFirmwareDebug, log.ToString());
                TSSetToolStripVisible(toolStripProgressBar1, false);
                RestartStatusTimer();
                TSSetControlEnable(btSendTest, true);
            }) { IsBackground = true }.Start();
        }

        private void btClearFirmware_Click(object sender, EventArgs e)
        {
            txtFirmwareDebug.Clear();
        }

        /// <summary>
        /// A change of the mouse cursor over the read-only box needs no action.
        /// </summary>
        private void txtFirmwareDebug_CursorChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A multiline box has no Ctrl+A of its own; copying works as usual.
        /// </summary>
        private void txtFirmwareDebug_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.A)
            {
                txtFirmwareDebug.SelectAll();
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// The box is read-only, so typed characters need no action.
        /// </summary>
        private void txtFirmwareDebug_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        #endregion

        #region tabUSB and tabDebugUSB "Debug"

        /// <summary>
        /// Reads Count bytes at Address (hex) and shows them as hex, 16 per line.
        /// </summary>
        private void btReadAdd_Click(object sender, EventArgs e)
        {
            uint address;
            int count;
            try
            {
                address = Convert.ToUInt32(txtAddress.Text.Trim(), 16);
                count = Convert.ToInt32(txtCount.Text.Trim());
            }
            catch (Exception)
            {
                SetMessage("Valor inválido", true);
                return;
            }
            if (count <= 0)
            {
                SetMessage("Valor inválido", true);
                return;
            }

            byte[] buffer = new byte[count];
            if (!ReadMem(ref buffer, address))
            {
                SetMessage("Erro de leitura", true);
                return;
            }
            SetMessage("", true);

            StringBuilder text = new StringBuilder();
            for (int i = 0; i < buffer.Length; i += 16)
            {
                text.AppendLine(BitConverter.ToString(buffer, i, Math.Min(16, buffer.Length - i)).Replace("-", " "));
            }
            txtContent.Text = text.ToString();
        }

        /// <summary>
        /// Writes the hex bytes of the content box at Address (hex).
        /// </summary>
        private void btWrite_Click(object sender, EventArgs e)
        {
            uint address;
            byte[] data;
            try
            {
                address = Convert.ToUInt32(txtAddress.Text.Trim(), 16);
                string hex = Regex.Replace(txtContent.Text, @"\s", "");
                if (hex.Length == 0 || hex.Length % 2 != 0)
                {
                    throw new FormatException();
                }
                data = new byte[hex.Length / 2];
                for (int i = 0; i < data.Length; i++)
                {
                    data[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
                }
            }
            catch (Exception)
            {
                SetMessage("Valor inválido", true);
                return;
            }

            if (ProgMem(address, data, CodeConfirm, false))
            {
                SetMessage("Gravado com sucesso", false);
            }
            else
            {
                SetMessage("Erro de gravação", true);
            }
        }

        /// <summary>
        /// Keeps only hex digits and white space in the content box.
        /// </summary>
        private void txtContent_TextChanged(object sender, EventArgs e)
        {
            string result = Regex.Replace(txtContent.Text, @"[^0-9a-fA-F\s]", "");
            if (result != txtContent.Text)
            {
                txtContent.Text = result;
                txtContent.SelectionStart = result.Length;
            }
        }

        private void btClearDebug_Click(object sender, EventArgs e)
        {
            txtDebug.Clear();
        }

        /// <summary>
        /// The delay is a whole number of milliseconds; anything else takes the default 7.
        /// </summary>
        private void txtDelay_Leave(object sender, EventArgs e)
        {
            int delay;
            if (!int.TryParse(txtDelay.Text.Trim(), out delay) || delay < 0)
            {
                txtDelay.Text = "7";
            }
            else
            {
                txtDelay.Text = delay.ToString();
            }
        }

        /// <summary>
        /// A multiline box has no Ctrl+A of its own; copying works as usual.
        /// </summary>
        private void txtDebug_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.A)
            {
                txtDebug.SelectAll();
                e.SuppressKeyPress = true;
            }
        }

        #endregion
    }
}
