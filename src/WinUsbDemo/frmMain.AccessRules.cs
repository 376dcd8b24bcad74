/*
 * Wraps Windows Forms controls in helpers that run their reads and writes on the UI thread, so
 * BackgroundWorker jobs can update the form, and manages per-apartment access rules (passwords and
 * tags). M_AccessControl_All holds every rule as an AccessControlEntry keyed by UUID, and
 * dgvAcessRules shows only the non-deleted rules of the apartment picked in cbApartAccessRules.
 * Add, edit and delete act on both, but deletion only flags the list entry. The Deleted,
 * InDeviceMemory, ParentEntry and UpdateRequired flags then tell SendChangedAccessRules which
 * delete and insert commands to send to the device. FetchRulesFromDeviceMemory loads rules read
 * from the device, marked as already stored there.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CyreRa;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections.Concurrent;
using System.Net.Sockets;
using System.Linq;
using System.Diagnostics;

namespace WinUsbDemo
{
    internal partial class frmMain : Form, ITagManager
    {
        /// <summary>
        /// Off the UI thread it re-invokes itself through Invoke, where InvokeRequired is false,
        /// and unboxes the returned object; a result that is not an int yields 0.
        /// </summary>
        private int TSGetComboBoxItemsCount(ComboBox control)
        {
            var ret = 0;
            if (control.InvokeRequired)
            {
                TSGetComboBoxItemsCountCallback delegateMethod = TSGetComboBoxItemsCount;
                var r = Invoke(delegateMethod, new object[] { control });
                if (r is int) ret = (int)r;
            }
            else ret = control.Items.Count;
            return ret;
        }

        private int TSGetNumericControl(NumericUpDown control)
        {
            int value = 0;
            // Invoke is called whatever the calling thread is, and the captured local receives the
            // value truncated toward zero by decimal.ToInt32, e.g. 7.9 becomes 7.
            Invoke(new MethodInvoker(() => { value = decimal.ToInt32(control.Value); }));
            return value;
        }

        /// <summary>
        /// Same self-invoking pattern as TSGetComboBoxItemsCount; a non-string result from Invoke
        /// leaves the empty default.
        /// </summary>
        private string TSGetTextControl(Control control)
        {
            var ret = "";

            if (control.InvokeRequired)
            {
                TSGetControlTextCallback delegateMethod = TSGetTextControl;
                var r = Invoke(delegateMethod, new object[] { control });
                if (r is string) ret = (string)r;
            }
            else ret = control.Text;
            return ret;
        }

        /// <summary>
        /// This checks the form's InvokeRequired, not the label's, because a ToolStripLabel is a
        /// ToolStripItem and has no InvokeRequired of its own.
        /// </summary>
        private void TSSetToolStripLabelVisible(ToolStripLabel lbl, bool visible = true)
        {
            if (InvokeRequired)
            {
                TSSetTootStripLabelVisibleCallback delegateMethod = TSSetToolStripLabelVisible;
                Invoke(delegateMethod, lbl, visible);
            }
            else
            {
                lbl.Visible = visible;
            }
        }

        private void TSSetToolStripVisible(ToolStripProgressBar pb, bool visible = true)
        {
            if (InvokeRequired)
            {
                TSSetTootStripVisibleCallback delegateMethod = TSSetToolStripVisible;
                Invoke(delegateMethod, pb, visible);
            }
            else
            {
                pb.Visible = visible;
            }
        }

        private void TSSetControlEnable(Control control, bool enable = true)
        {

            if (control.InvokeRequired)
            {
                TSSetControlEnableCallback delegateMethod = TSSetControlEnable;
                Invoke(delegateMethod, control, enable);
            }
            else
            {
                control.Enabled = enable;
            }
        }

        /// <summary>
        /// Each control is checked on its own, and a marshaled call goes through the single-control
        /// overload, which the callback delegate's signature selects.
        /// </summary>
        private void TSSetControlEnable(IEnumerable<Control> controls, bool enable = true)
        {
            foreach (var control in controls)
            {
                if (control.InvokeRequired)
                {
                    TSSetControlEnableCallback delegateMethod = TSSetControlEnable;
                    Invoke(delegateMethod, control, enable);
                }
                else
                {
                    control.Enabled = enable;
                }
            }

        }

        /// <summary>
        /// Works like the enable variant above: per-control thread check, marshaled through the
        /// single-control overload.
        /// </summary>
        private void TSSetControlVisible(IEnumerable<Control> controls, bool visible = true)
        {
            foreach (var control in controls)
            {
                if (control.InvokeRequired)
                {
                    TSSetControlVisibleCallback delegateMethod = TSSetControlVisible;
                    Invoke(delegateMethod, control, visible);
                }
                else
                {
                    control.Visible = visible;
                }
            }
        }


        private void TSSetControlVisible(Control control, bool visible = true)
        {
            if (control.InvokeRequired)
            {
                TSSetControlVisibleCallback delegateMethod = TSSetControlVisible;
                Invoke(delegateMethod, control, visible);
            }
            else
            {
                control.Visible = visible;
            }
        }

        private void TSSetImageControl(Label control, Image img)
        {
            if (control.InvokeRequired)
            {
                TSSetControlImageCallback delegateMethod = TSSetImageControl;
                Invoke(delegateMethod, control, img);
            }
            else
            {

                control.Image = img;

            }
        }

        /// <summary>
        /// Converts with ToString before the string overload, so text must be non-null or this
        /// throws before any UI work.
        /// </summary>
        private void TSSetControlText(Control control, object text)
        {
            TSSetControlText(control, text.ToString());
        }

        private void TSSetControlText(Control control, string text)
        {
            if (control.InvokeRequired)
            {
                TSSetControlTextCallback delegateMethod = TSSetControlText;
                Invoke(delegateMethod, control, text);
            }
            else
            {

                control.Text = text;

            }
        }

        /// <summary>
        /// Parsing happens on the calling thread, so non-integer text throws FormatException before
        /// Invoke. An out-of-range value is replaced by Minimum, not clamped: with Minimum 0 and
        /// Maximum 99, 150 becomes 0.
        /// </summary>
        private void TSSetNText(NumericUpDown control, object val)
        {
            int value = int.Parse(val.ToString());
            Invoke(new MethodInvoker(() =>
            {
                control.Value = (value < control.Minimum || value > control.Maximum) ? control.Minimum : value;
            }));
        }

        /// <summary>
        /// Appends instead of replacing; marshaling reuses the text-setter callback type because
        /// the signature is the same.
        /// </summary>
        private void TSConcatControlText(Control control, string text)
        {
            if (control.InvokeRequired)
            {
                TSSetControlTextCallback delegateMethod = TSConcatControlText;
                Invoke(delegateMethod, control, text);
            }
            else
            {

                control.Text += text;

            }
        }

        /// <summary>
        /// A null ctr falls back to the main tab control; the lambda writes the captured ret, which
        /// Invoke fills before it returns.
        /// </summary>
        private bool TSCheckExistsTabControl(TabPage tabpage, TabControl ctr = null)
        {
            ctr = ctr ?? tabPageCtrl;
            bool ret = false;
            if (ctr.InvokeRequired)
            {
                Invoke(new MethodInvoker(() => { ret = ctr.TabPages.Contains(tabpage); }));
            }
            else
            {
                ret = ctr.TabPages.Contains(tabpage);
            }
            return ret;
        }

        /// <summary>
        /// The marshaled branch removes the page only if it is present; the direct branch calls
        /// Remove unconditionally.
        /// </summary>
        private void TSRemoveTabToTabControl(TabPage tabpage, TabControl ctr = null)
        {
            ctr = ctr ?? tabPageCtrl;
            if (ctr.InvokeRequired)
            {
                Invoke(new MethodInvoker(() =>
                {
                    if (ctr.TabPages.Contains(tabpage))
                        ctr.TabPages.Remove(tabpage);
                }));
            }
            else
            {
                ctr.TabPages.Remove(tabpage);
            }
        }

        private void TSAddTabToTabControl(TabPage tabpage, TabControl ctr = null, int index = -1)
        {
            //Desabilita a exibição da aba turnos.
            if (new List<TabPage> {tabTurnos}.Contains(tabpage))
                return;
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => { TSAddTabToTabControl(tabpage, ctr, index); }));
            }
            else
            {
                ctr = ctr ?? tabPageCtrl;


                // -1 or any index at or past the end appends; with 4 pages, index 4 or 9 both
                // append, and index 1 inserts as the second page.
                if ((index == -1) || (index >= ctr.TabPages.Count))
                    ctr.TabPages.Add(tabpage);
                else
                    ctr.TabPages.Insert(index, tabpage);
            }
        }

        private void TSSetTabIndex(TabPage tabpage, TabControl ctr = null, int index = -1)
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => { TSSetTabIndex(tabpage, ctr, index); }));
            }
            else
            {
                ctr = ctr ?? tabPageCtrl;
                // Removing a page can change the selection, so the selected tab is saved here and
                // restored after the move.
                TabPage currentTab = ctr.SelectedTab;

                // With pages A,B,C, moving A to index 2 removes it (B,C) and inserts at 2, giving
                // B,C,A. With index -1 or a page not in the control, only the selection is
                // reassigned.
                if (ctr.TabPages.Contains(tabpage) && index != -1)
                {
                    ctr.TabPages.Remove(tabpage);
                    ctr.TabPages.Insert(index, tabpage);
                }
                ctr.SelectedTab = currentTab;
            }
        }

        private void TSSetTabIndexLast(TabPage tabpage, TabControl ctr = null)
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => { TSSetTabIndexLast(tabpage, ctr); }));
            }
            else
            {
                ctr = ctr ?? tabPageCtrl;

                // Count-1 is taken before the removal inside TSSetTabIndex: with 3 pages it is 2,
                // and after removal the list has 2 pages, so Insert(2) places the page last.
                TSSetTabIndex(tabpage, ctr, ctr.TabPages.Count - 1);

            }
        }

        /// <summary>
        /// Unlike TSAddTabToTabControl, this skips the tabTurnos check and inserts at the exact
        /// index without range handling.
        /// </summary>
        private void TSInsertTabToTabControl(int index, TabPage tabpage, TabControl ctr = null)
        {
            ctr = ctr ?? tabPageCtrl;
            if (ctr.InvokeRequired)
            {
                Invoke(new MethodInvoker(() => { ctr.TabPages.Insert(index, tabpage); }));
            }
            else
            {
                ctr.TabPages.Insert(index, tabpage);
            }
        }

        /// <summary>
        /// DoWork handlers run on a thread-pool thread, so the tasks they start have to use the TS
        /// helpers above to touch controls.
        /// </summary>
        private void SetSettingsBack_DoWork(object sender, DoWorkEventArgs e)
        {
            SendConfigTask();
        }

        private void GetSettingsBack_DoWork(object sender, DoWorkEventArgs e)
        {
            ReadConfigTask();
        }

        private void TickerBack_DoWork(object sender, DoWorkEventArgs e)
        {
            ProgressTickTask();
        }

        private void btReadExternalComand_Click(object sender, EventArgs e)
        {
            // The decimal value is compared with the int counter each pass; 0 sends nothing, 3
            // sends three read requests.
            var loops = numCommand.Value;
            for (int i = 0; i < loops; i++)
                SendReadEventLogEM();
        }

        private void btClearEventTable_Click(object sender, EventArgs e)
        {
            dgvEvents.Rows.Clear();
        }

        /// <summary>
        /// Splits the record on ';' and puts field i in column i, so the field count must not
        /// exceed the grid's column count. A first field that is empty adds a blank row, e.g. for
        /// an input of "".
        /// </summary>
        private void AddEventData(string events)
        {
            var data = new DataGridViewRow();
            data.CreateCells(dgvEvents);
            var stringData = events.Split(';');
            if (stringData[0] != "")
                for (int i = 0; i < stringData.Length; i++)
                    data.Cells[i].Value = stringData[i];
            dgvEvents.Rows.Add(data);
        }

        private void CbBandSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void TabPageCtrl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picks the first incoming-call option when the doorman tab opens with nothing
            // selected; the combo box needs at least one item for index 0 to be valid.
            if (tabPageCtrl.SelectedTab == tabPorteiro && cbFuncChamadaEntrante.SelectedIndex == -1)
            {
                cbFuncChamadaEntrante.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The vertical scroll bar of dataApart is shown only while the apartment agenda tab is
        /// selected and is removed on any other tab, at each timer tick.
        /// </summary>
        private void Timer_scrollBar_Tick(object sender, EventArgs e)
        {
            if (tabPageCtrl.SelectedTab == tabAgendaApart)
            {

                dataApart.ScrollBars = ScrollBars.Vertical;


            }
            else
            {

                dataApart.ScrollBars = ScrollBars.None;

            }
        }

        private void ManualToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string urlLink = "https://manuals.example/site/uploads/cyrera/cyrera_usb_manual.pdf";
            // The manual address is switched by the UI language code; every other language keeps
            // the first address.
            if (LanguageMngr.GetLanguage() == "es_CI")
                urlLink = "https://www.manuals.example/Manuais/Espanhol/cyrera_usb_manual.pdf";
            // Mono on Linux does not pass an address to the desktop's opener (it throws "Cannot
            // find the specified file"), so there the address goes to xdg-open.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start("xdg-open", urlLink);
            else
                Process.Start(urlLink);
        }

        private void DataApart_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void DataApart_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void TxtSearchCommand1_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void TxtSearchCommand2_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void TxtSearchCommand1_KeyPress(object sender, KeyPressEventArgs e)
        {
            char theChar = e.KeyChar;
            // Digits, the dial-pad symbols '*' and '#', and control keys such as Backspace pass;
            // marking any other character Handled stops it from being typed.
            if (!(Char.IsDigit(theChar) || Char.IsControl(theChar) || (theChar == '*') || (theChar == '#')))
            {
                e.Handled = true;
            }
        }

        private void TxtSearchCommand2_KeyPress(object sender, KeyPressEventArgs e)
        {
            char theChar = e.KeyChar;
            // Same keypad filter as the first search box.
            if (!(Char.IsDigit(theChar) || Char.IsControl(theChar) || (theChar == '*') || (theChar == '#')))
            {
                e.Handled = true;
            }
        }

        private void txtToquesTransbordo_Leave(object sender, EventArgs e)
        {
            // An empty field becomes "0" and values above 15 are capped, e.g. "20" becomes "15".
            // Text that is not numeric, or outside the Int16 range, makes Convert.ToInt16 throw.
            if (txtToquesTransbordo.Text == "")
                txtToquesTransbordo.Text = "0";

            if (Convert.ToInt16(txtToquesTransbordo.Text) > 15)
                txtToquesTransbordo.Text = "15";
        }

        private void txtTempoTransbordoContatos_Leave(object sender, EventArgs e)
        {
            // An empty field takes the default "25" rather than 0, and values above 99 are capped
            // at "99"; Convert.ToInt16 throws on non-numeric text.
            if (txtTempoTransbordoContatos.Text == "")
                txtTempoTransbordoContatos.Text = "25";

            if (Convert.ToInt16(txtTempoTransbordoContatos.Text) > 99)
                txtTempoTransbordoContatos.Text = "99";
        }

        private void menuExport_Click(object sender, EventArgs e)
        {

        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Upserts by UUID. When the replaced entry is on the device, the new rule records a clone
        /// of it as ParentEntry and is marked not in device memory, which lets
        /// SendChangedAccessRules delete the old copy and insert the new one. The caller's object
        /// is changed before a clone of it is stored.
        /// </summary>
        private void AddOrUpdateAccessRule(AccessControlEntry acc)
        {
            var exists = M_AccessControl_All.Any(t => t.UUID == acc.UUID);
            if (exists)
            {
                var index = M_AccessControl_All.FindIndex(t => t.UUID == acc.UUID);
                var old = M_AccessControl_All[index].Clone();
                if (old.InDeviceMemory)
                {
                    acc.ParentEntry = old;
                    acc.InDeviceMemory = false;
                }
                M_AccessControl_All[index] = acc.Clone();
            }
            else
            {
                M_AccessControl_All.Add(acc.Clone());
            }
        }

        /// <summary>
        /// Linear scan of the UUID column (index 2) over the visible rows; -1 means the rule is not
        /// shown, e.g. it belongs to another apartment.
        /// </summary>
        private int FindRowByUUID(string uuid)
        {
            for (int i = 0; i < dgvAcessRules.Rows.Count; i++)
            {
                if (dgvAcessRules.Rows[i].Cells[2].Value.ToString() == uuid)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns false on a conflict: a visible row with the same type and password but another
        /// UUID. For example, with row (Tag, AB12, u1), adding "ab12" as Tag with uuid "" gives
        /// false, while editing u1 itself gives true. Only the grid, meaning the selected
        /// apartment, is searched.
        /// </summary>
        private bool CheckExistingRule(string pass, string uuid = "", string tipo = "")
        {
            foreach (DataGridViewRow line in dgvAcessRules.Rows)
            {
                var prevTipo = line.Cells[0].Value.ToString();
                var prevPass = line.Cells[1].Value.ToString();
                //DataGridView.Columns[2] contains the UUIDs
                var prevUUID = line.Cells[2].Value.ToString();
                // Only the incoming password is upper-cased (invariant culture); grid values are
                // compared exactly as stored.
                pass = pass.ToUpperInvariant();

                if (prevPass == pass && uuid != prevUUID && tipo == prevTipo)
                {
                    return false;
                }
            }
            return true;
        }

        private void AddOrUpdateAccessRuleToDatagrid(AccessControlEntry acc)
        {
            // The UUID lookup decides between adding a row and updating the matched row in place.
            var index = FindRowByUUID(acc.UUID);
            //Add 
            if (index == -1)
            {
                var addIndex = dgvAcessRules.Rows.Add();
                if (addIndex != -1)
                {
                    // Rules from access-control equipment show CAccessType in the type column,
                    // others show the friendly name of SAccessType. CheckExistingRule compares
                    // against this text, so both places must format the type the same way.
                    if (!acc.IsFromAccessControl)
                        dgvAcessRules.Rows[addIndex].Cells[0].Value = acc.SAccessType.ToFriendlyString(false);
                    else
                        dgvAcessRules.Rows[addIndex].Cells[0].Value = acc.CAccessType.ToString();

                    dgvAcessRules.Rows[addIndex].Cells[1].Value = acc.Password;
                    dgvAcessRules.Rows[addIndex].Cells[2].Value = acc.UUID;
                }
            }
            else //Update
            {
                // The UUID cell is left as it is, since it is the key that found this row.
                if (!acc.IsFromAccessControl)
                    dgvAcessRules.Rows[index].Cells[0].Value = acc.SAccessType.ToFriendlyString(false);
                else
                    dgvAcessRules.Rows[index].Cells[0].Value = acc.CAccessType.ToString();

                dgvAcessRules.Rows[index].Cells[1].Value = acc.Password;
            }
        }

        /// <summary>
        /// Enabled and Visible are both switched for the contact number box and its label, through
        /// the thread-marshaling helpers.
        /// </summary>
        private void ShowContactNumberOption(bool show = true)
        {
            TSSetControlEnable(txtContactApart1, show);
            TSSetControlVisible(txtContactApart1, show);
            TSSetControlEnable(lblContactNumber, show);
            TSSetControlVisible(lblContactNumber, show);
        }

        private void btAddAccessRule_Click(object sender, EventArgs e)
        {
            if (cbApartAccessRules.SelectedItem != null)
            {
                var apt = cbApartAccessRules.SelectedItem.ToString();
                // The per-apartment limit comes from the equipment constants when they implement
                // IAccessControl, else 8. The visible row count equals the selected apartment's
                // non-deleted rules, so at 8 rows the next add shows the limit message.
                int maxAccessPass = _equip.EquipConst is IAccessControl ? ((IAccessControl)_equip.EquipConst).MaxPassPerApart : 8;
                if (dgvAcessRules.Rows.Count >= maxAccessPass)
                {
                    MessageBox.Show($"{LanguageMngr.GetStringCI("Número máximo de senhas atingido para o apartamento {0}").Format(apt)}");
                }
                else
                {
                    if (!string.IsNullOrEmpty(apt))
                    {

                        // RS485 counts as active if either the external-communication combo
                        // selects RS485 or the access RS485 checkbox is ticked.
                        bool isRS485 = cbComunicacaoExterna.SelectedIndex == (int)ExternalCommunicationMode.RS485 || chAcessoEnableRS485.Checked;
                        var isLocked = GetAvaliableExternalReleRS485();

                        var ruleDialog = new frmAccessRule(apt, _equip.ForceWriteTag, _equip.IsControleDeAcesso, isRS485, isLocked);
                        ruleDialog.SetTagManager(this);
                        if (_equip.IsSmartGate)
                        {
                            ruleDialog.EnableControleRemoto = true;
                        }
                        ruleDialog.EnableWiegand = TSGetComboBoxSelectedIndex(cbComunicacaoExterna) == (int)ExternalCommunicationMode.Wiegand;
						// Firmware code 18 limits the dialog to Wiegand only.
						ruleDialog.WiegandOnly = _equip.EquipConst.FirmwareCode == 18;

						if (ruleDialog.ShowDialog() == DialogResult.OK)
                        {
                            var acc = ruleDialog.GetRule();
                            var tipo = !acc.IsFromAccessControl
                                ? acc.SAccessType.ToFriendlyString(false)
                                : acc.CAccessType.ToString();
                            // A new rule has no UUID to exclude, so an empty uuid is passed and
                            // any visible row with the same type and password is a conflict.
                            if (CheckExistingRule(acc.Password, "", tipo))
                            {
                                // The list is updated before the grid here; the grid update does
                                // not read the flags AddOrUpdateAccessRule changes.
                                AddOrUpdateAccessRule(acc);
                                AddOrUpdateAccessRuleToDatagrid(acc);
                            }
                            else
                            {
                                MessageBox.Show(LanguageMngr.GetStringCI("A senha/tag já foi cadastrada!"));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the UUID of the first selected row, or null when nothing is selected.
        /// </summary>
        private string GetSelectedAccessRule()
        {
            if (dgvAcessRules.SelectedRows.Count > 0)
            {
                return dgvAcessRules.SelectedRows[0].Cells[2].Value.ToString();
            }
            else return null;
        }

        private bool GetAvaliableExternalReleRS485()
        {
            bool ret = false;
            // Control.Invoke runs the delegate directly when already on the UI thread, so this
            // works from either thread.
            Invoke(new MethodInvoker(() => 
            {
            // True only when the combo texts match the localized "RS485" and "Mestre" strings, the
            // equipment is Bravo, and Subversion is 56 or higher; every other case gives false.
            ret = ((cbComunicacaoExterna.SelectedItem?.ToString() == LanguageMngr.GetStringCI("RS485")) &&
            (cbRS485Mode.SelectedItem?.ToString() == LanguageMngr.GetStringCI("Mestre")) && _equip.IsBravo)
            ? _equip.Subversion >= 56:false; }));
            return ret;
        }

        private void btEditAccessRule_Click(object sender, EventArgs e)
        {
            var selected = GetSelectedAccessRule();

            // A selected row whose UUID is missing from the list is ignored.
            if (selected != null && M_AccessControl_All.Any(t => t.UUID == selected))
            {
                AccessControlEntry oldRule = M_AccessControl_All.First(t => t.UUID == selected);
                bool isRS485 = cbComunicacaoExterna.SelectedIndex == (int)ExternalCommunicationMode.RS485 || chAcessoEnableRS485.Checked;
                var isLocked = GetAvaliableExternalReleRS485();
                // The dialog works on a clone, so cancelling leaves the stored rule unchanged.
                var editDialog = new frmAccessRule(oldRule.Clone(), _equip.ForceWriteTag, _equip.IsControleDeAcesso, isRS485, isLocked);
                editDialog.SetTagManager(this);
                if (_equip.IsSmartGate)
                {
                    editDialog.EnableControleRemoto = true;
                }
                editDialog.EnableWiegand = TSGetComboBoxSelectedIndex(cbComunicacaoExterna) == (int)ExternalCommunicationMode.Wiegand;
                editDialog.WiegandOnly = _equip.EquipConst.FirmwareCode == 18;
                if (editDialog.ShowDialog() == DialogResult.OK)
                {
                    var newRule = editDialog.GetRule();
                    var tipo = !newRule.IsFromAccessControl
                                ? newRule.SAccessType.ToFriendlyString(false)
                                : newRule.CAccessType.ToString();
                    // The rule's own UUID is passed, so keeping its password and type does not
                    // count as a conflict.
                    if (CheckExistingRule(newRule.Password, newRule.UUID, tipo))
                    {
                        AddOrUpdateAccessRuleToDatagrid(newRule);
                        AddOrUpdateAccessRule(newRule);
                    }
                    else
                    {
                        MessageBox.Show(LanguageMngr.GetStringCI("A senha/tag já foi cadastrada!"));
                    }
                }
            }
        }

        private void btDelAccessRule_Click(object sender, EventArgs e)
        {
            var rows = dgvAcessRules.SelectedRows;

            if (rows.Count > 0)
            {
                var selectedIDs = new List<string>();
                // UUIDs are collected first because removing rows changes SelectedRows while it is
                // being iterated.
                foreach (DataGridViewRow row in rows)
                {
                    selectedIDs.Add(row.Cells[2].Value.ToString());
                }
                foreach (var uuid in selectedIDs)
                {
                    // Each row is found again by UUID since earlier removals shift the row
                    // indexes.
                    var gridIndex = FindRowByUUID(uuid);
                    if (gridIndex != -1)
                        dgvAcessRules.Rows.RemoveAt(gridIndex);

                    var memoryIndex = M_AccessControl_All.FindIndex(t => t.UUID == uuid);
                    if (memoryIndex != -1)
                    {
                        // The entry is only flagged, not removed, so SendChangedAccessRules can
                        // still send the device a delete for it.
                        M_AccessControl_All[memoryIndex].Deleted = true;
                    }
                }
            }
        }

        private void ClearDgvAccessRules()
        {
            Invoke(new MethodInvoker(() =>
            {
                dgvAcessRules.Rows.Clear();
            }));
        }

        /// <summary>
        /// Read rules that are not marked Deleted are appended with InDeviceMemory set; entries are
        /// added without checking UUIDs against the list.
        /// </summary>
        private void FetchRulesFromDeviceMemory(string apart)
        {
            var data = SendReadAllRuleApt(apart);

            if (data != null)
            {
                foreach (var item in data)
                {
                    if (!item.Deleted)
                    {
                        item.InDeviceMemory = true;
                        M_AccessControl_All.Add(item);
                        // An apartment name with any non-digit character is recorded as temporary;
                        // an empty name passes All and is treated as numeric.
                        if (!item.Apartamento.All(char.IsDigit))
                        {
                            TemporaryAparts.Add(item.Apartamento);
                        }
                    }
                }
            }
        }

        private void cbApartAccessRules_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbApartAccessRules.SelectedIndex != -1)
            {
                var apt = cbApartAccessRules.SelectedItem.ToString();

                // The grid is rebuilt from the in-memory list each time the apartment changes, so
                // it never keeps rows from the previous apartment.
                ClearDgvAccessRules();

                var apartRules = M_AccessControl_All.Where(t => t.Apartamento == apt);
                if (apartRules.Count() > 0)
                {
                    foreach (var item in apartRules)
                    {
                        if (!item.Deleted)
                        {
                            AddOrUpdateAccessRuleToDatagrid(item);
                        }
                    }
                }
            }
        }

        private bool DeleteAllAccessRules()
        {
            return SendDeleteAllAccessRules();
        }

        private bool DeleteAccessRule(params AccessControlEntry[] accs)
        {
            return SendDeleteAccessRules(accs);
        }

        private bool SendAccessRule(params AccessControlEntry[] accs)
        {
            return SendInsertAccessRules(accs);
        }

        private bool SendAllAccessRules()
        {
            // Sends every non-deleted rule, whatever its flags, one batch per apartment, and stops
            // at the first failed batch. With 3 apartments the progress reads "1 of 3", "2 of 3",
            // "3 of 3".
            var grouped = M_AccessControl_All.Where(s => !s.Deleted).GroupBy(t => t.Apartamento);
            int counter = 1;
            // grouped is a deferred query, so Count and the foreach below each run the grouping.
            int max = grouped.Count();

            foreach (var item in grouped)
            {
                SetMessage(LanguageMngr.GetStringCI("Enviando apartamento {0} de {1}").Format(counter, max), true);
                if (item.Count() > 0)
                {
                    if (!SendAccessRule(item.ToArray()))
                        return false;
                }
                counter++;
            }
            return true;
        }

        private bool SendChangedAccessRules()
        {
            // Only entries already on the device need a delete command; an edited rule that was
            // then deleted sends it for the device copy it replaced. A rule that was added and
            // then deleted before any sync is skipped in all three passes.
            var deletedEntries = M_AccessControl_All.Where(t => t.Deleted).Select(t => t.ParentEntry ?? t).Where(t => t.InDeviceMemory).GroupBy(d => d.Apartamento);

            // An edited rule with a stored parent is resent only if UpdateRequired is set; because
            // it has a parent it is never in the new-entries pass either.
            var changedEntries = M_AccessControl_All.Where(t => t.ParentEntry != null &&
                                               t.ParentEntry.InDeviceMemory &&
                                               t.UpdateRequired &&
                                               !t.Deleted);

            var newEntries = M_AccessControl_All.Where(t => !t.Deleted &&
                                               t.ParentEntry == null &&
                                               !t.InDeviceMemory)
                                               .GroupBy(d => d.Apartamento);

            // Deletes run first, then replacements, then inserts. A failure returns false at once,
            // and commands from earlier passes stay applied on the device.
            foreach (var item in deletedEntries)
            {
                if (!DeleteAccessRule(item.ToArray()))
                {
                    SetMessage(LanguageMngr.GetStringCI("Erro ao deletar regras apartamento: {0}").Format(item.Key), true);
                    return false;
                }
            }

            foreach (var item in changedEntries)
            {
                // Each changed rule costs two commands: delete the stored parent, then insert the
                // new version.
                if (!DeleteAccessRule(item.ParentEntry)) //Deleta a regra original no equipamento como sendo a antiga existente
                {
                    SetMessage(LanguageMngr.GetStringCI("Erro ao deletar regras apartamento: {0}").Format(item.Apartamento), true);
                    return false;
                }
                if (!SendAccessRule(item))  //Envia a regra modificada.
                {
                    SetMessage(LanguageMngr.GetStringCI("Erro ao inserir regras apartamento: {0}").Format(item.Apartamento), true);
                    return false;
                }
            }

            // New rules go in one insert batch per apartment.
            foreach (var item in newEntries)
            {
                if (!SendAccessRule(item.ToArray()))
                {
                    SetMessage(LanguageMngr.GetStringCI("Erro ao inserir regras apartamento: {0}").Format(item.Key), true);
                    return false;
                }
            }
            return true;
        }

        private void cbApartAccessRules_DropDown(object sender, EventArgs e)
        {
            // Remembers the current item because clearing the items in PopulateCbApartAccess
            // leaves the combo without a selection.
            object currentSelect = null;
            if (cbApartAccessRules.SelectedItem != null)
            {
                currentSelect = cbApartAccessRules.SelectedItem;
            }
            PopulateCbApartAccess();

            if (currentSelect != null)
            {
                // The old selection is restored only if the repopulated list still holds an equal
                // item.
                if ((cbApartAccessRules.SelectedItem == null) && (cbApartAccessRules.Items.Contains(currentSelect)))
                {
                    cbApartAccessRules.SelectedItem = currentSelect;
                }
            }
        }

        /// <summary>
        /// Apartments from M_Apartamentos come first in their order, then access-only apartments
        /// not already listed. For example, {101,102} and {102,T1} give 101,102,T1; duplicates
        /// within the second source stay.
        /// </summary>
        private void PopulateCbApartAccess()
        {
            cbApartAccessRules.Items.Clear();
            var listedApts = M_Apartamentos.ToArray();
            var accApts = M_Apartamentos_Access.Where(t => !listedApts.Contains(t));
            var gridApts = new List<string>();

            gridApts.AddRange(listedApts);
            gridApts.AddRange(accApts);

            cbApartAccessRules.Items.AddRange(gridApts.ToArray());
        }

        private void cbApartAccessRules_Enter(object sender, EventArgs e)
        {

        }
    }
}
