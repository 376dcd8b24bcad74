/*
 * Lays out the MPTR checkboxes and thirteen tab pages of the main form, from the event log and
 * firmware tests to the SIP, SIP volume, tag test and Pulse pages. Each tab page first receives
 * its children through Controls.Add. The children's own blocks then set position, size, tab index,
 * caption and defaults, and bind events to handler methods of frmMain. No control is created here,
 * so every field it touches must already hold a constructed control, or the first property set
 * throws NullReferenceException. The tab pages and the MPTR checkboxes are not added to any parent
 * in this method.
 */
using CyreRa;
using System;
using System.Windows.Forms;

namespace WinUsbDemo
{
    internal partial class frmMain : Form, ITagManager
    {
        /// <summary>
        /// DebuggerStepThrough makes the debugger step over this method instead of into it. Each +=
        /// below adds one more subscription, so running the method a second time on the same form
        /// would make every bound handler fire twice per event; it must run only once per form
        /// instance.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeDebugSipTabs()
        {
            // 
            // chMPTRValidateDialTone
            // 
            this.chMPTRValidateDialTone.Location = new System.Drawing.Point(76, 235);
            // Unlike the other MPTR checkboxes, this one leaves AutoSize at the CheckBox default
            // of false, so the 119 by 18 size below stays fixed whatever the caption length. The
            // MPTR options stack in one column at x 76, ordered by y: 46 backup, 81 polarity, 118
            // voicemail, 154 VAD, 196 answer detection and 235 dial tone.
            this.chMPTRValidateDialTone.Name = "chMPTRValidateDialTone";
            this.chMPTRValidateDialTone.Size = new System.Drawing.Size(119, 18);
            this.chMPTRValidateDialTone.TabIndex = 80;
            this.chMPTRValidateDialTone.Text = "Validar tom de linha";
            this.chMPTRValidateDialTone.UseVisualStyleBackColor = true;
            // 
            // chMPTREnableVAD
            // 
            this.chMPTREnableVAD.AutoSize = true;
            // Shares a row with label151 and txtMPTRTreshVAD (y 154 against 155 and 152), so the
            // checkbox, the sensitivity caption and its box read as one line.
            this.chMPTREnableVAD.Location = new System.Drawing.Point(76, 154);
            this.chMPTREnableVAD.Name = "chMPTREnableVAD";
            this.chMPTREnableVAD.Size = new System.Drawing.Size(162, 18);
            this.chMPTREnableVAD.TabIndex = 78;
            this.chMPTREnableVAD.Text = "Validar atendimento via VAD";
            this.chMPTREnableVAD.UseVisualStyleBackColor = true;
            // CheckedChanged fires on every change of Checked, including assignments made from
            // code, not only on clicks by the user.
            this.chMPTREnableVAD.CheckedChanged += new System.EventHandler(this.chMPTREnableVAD_CheckedChanged);
            // 
            // label151
            // 
            this.label151.AutoSize = true;
            // Placed between the VAD checkbox, which ends near x 238, and the sensitivity box at x
            // 420.
            this.label151.Location = new System.Drawing.Point(261, 155);
            this.label151.Name = "label151";
            this.label151.Size = new System.Drawing.Size(149, 14);
            this.label151.TabIndex = 77;
            // The caption gives the accepted range as 0 to 255; the box beside it keeps its own
            // limits, shown next.
            this.label151.Text = "Sensibilidade do VAD (0-255)";
            // 
            // txtMPTRTreshVAD
            // 
            this.txtMPTRTreshVAD.Enabled = false;
            // Starts disabled with the default 128, near the middle of 0 to 255, so the user
            // cannot type into it until something sets Enabled to true.
            this.txtMPTRTreshVAD.Location = new System.Drawing.Point(420, 152);
            // Three characters hold every value up to 255, but MaxLength alone would also let 256
            // to 999 through.
            this.txtMPTRTreshVAD.MaxLength = 3;
            this.txtMPTRTreshVAD.Name = "txtMPTRTreshVAD";
            this.txtMPTRTreshVAD.Size = new System.Drawing.Size(53, 20);
            this.txtMPTRTreshVAD.TabIndex = 76;
            this.txtMPTRTreshVAD.Text = "128";
            // KeyPress runs for each typed character before it reaches the box, and a handler
            // drops the character by setting e.Handled, the same pattern frmWriteTag's
            // txtApart_KeyPress uses. Leave runs once focus moves to another control.
            this.txtMPTRTreshVAD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ValidateNumber);
            this.txtMPTRTreshVAD.Leave += new System.EventHandler(this.CompareValueOnLeave);
            // 
            // chMPTREnableDetectTone
            // 
            this.chMPTREnableDetectTone.AutoSize = true;
            // No handler is bound to this checkbox here, so toggling it has no immediate effect on
            // the form; its state matters only where code reads Checked.
            this.chMPTREnableDetectTone.Location = new System.Drawing.Point(76, 196);
            this.chMPTREnableDetectTone.Name = "chMPTREnableDetectTone";
            this.chMPTREnableDetectTone.Size = new System.Drawing.Size(188, 18);
            this.chMPTREnableDetectTone.TabIndex = 75;
            this.chMPTREnableDetectTone.Text = "Habilitar detecção de atendimento";
            this.chMPTREnableDetectTone.UseVisualStyleBackColor = true;
            // 
            // chMPTRInversaoPolaridadeFXO
            // 
            this.chMPTRInversaoPolaridadeFXO.AutoSize = true;
            // Sits between the backup option (y 46) and the voicemail option (y 118) in the MPTR
            // column.
            this.chMPTRInversaoPolaridadeFXO.Location = new System.Drawing.Point(76, 81);
            this.chMPTRInversaoPolaridadeFXO.Name = "chMPTRInversaoPolaridadeFXO";
            this.chMPTRInversaoPolaridadeFXO.Size = new System.Drawing.Size(180, 18);
            this.chMPTRInversaoPolaridadeFXO.TabIndex = 74;
            this.chMPTRInversaoPolaridadeFXO.Text = "Detectar Inversão de Polaridade";
            this.chMPTRInversaoPolaridadeFXO.UseVisualStyleBackColor = true;
            // Like the VAD checkbox, this CheckedChanged handler also runs when code assigns
            // Checked.
            this.chMPTRInversaoPolaridadeFXO.CheckedChanged += new System.EventHandler(this.chMPTRInversaoPolaridadeFXO_CheckedChanged);
            // 
            // chMPTRBackupFXO
            // 
            this.chMPTRBackupFXO.AutoSize = true;
            // Topmost of the MPTR options at y 46.
            this.chMPTRBackupFXO.Location = new System.Drawing.Point(76, 46);
            this.chMPTRBackupFXO.Name = "chMPTRBackupFXO";
            this.chMPTRBackupFXO.Size = new System.Drawing.Size(115, 18);
            this.chMPTRBackupFXO.TabIndex = 73;
            this.chMPTRBackupFXO.Text = "Backup Linha FXO";
            this.chMPTRBackupFXO.UseVisualStyleBackColor = true;
            // Its handler runs on every change of Checked, from the user or from code.
            this.chMPTRBackupFXO.CheckedChanged += new System.EventHandler(this.chMPTRBackupFXO_CheckedChanged);
            // 
            // chMPTRCaixaPostalFXO
            // 
            this.chMPTRCaixaPostalFXO.AutoSize = true;
            // Starts disabled and has no handler bound here, so the user cannot change it until
            // something sets Enabled to true.
            this.chMPTRCaixaPostalFXO.Enabled = false;
            this.chMPTRCaixaPostalFXO.Location = new System.Drawing.Point(76, 118);
            this.chMPTRCaixaPostalFXO.Name = "chMPTRCaixaPostalFXO";
            this.chMPTRCaixaPostalFXO.Size = new System.Drawing.Size(150, 18);
            this.chMPTRCaixaPostalFXO.TabIndex = 71;
            this.chMPTRCaixaPostalFXO.Text = "Detecção de Caixa-Postal";
            this.chMPTRCaixaPostalFXO.UseVisualStyleBackColor = true;
            // 
            // tabEvents
            // 
            this.tabEvents.BackColor = System.Drawing.SystemColors.Control;
            // Children are added before their own blocks set them up. Controls.Add order fixes
            // z-order, the first added on top, which matters only where controls overlap.
            this.tabEvents.Controls.Add(this.btClearEventTable);
            this.tabEvents.Controls.Add(this.dgvEvents);
            this.tabEvents.Controls.Add(this.numCommand);
            this.tabEvents.Controls.Add(this.btReadExternalComand);
            // Every tab page here except tabFirmware sits at (4, 22) with size 549 by 351;
            // tabFirmware uses (4, 23) and 549 by 350.
            this.tabEvents.Location = new System.Drawing.Point(4, 22);
            this.tabEvents.Name = "tabEvents";
            this.tabEvents.Size = new System.Drawing.Size(549, 351);
            // For a TabPage, TabIndex does not decide where the tab appears; a TabControl shows
            // pages in the order of its TabPages collection.
            this.tabEvents.TabIndex = 15;
            this.tabEvents.Text = "Eventos";
            // 
            // btClearEventTable
            // 
            this.btClearEventTable.Location = new System.Drawing.Point(459, 276);
            this.btClearEventTable.Name = "btClearEventTable";
            this.btClearEventTable.Size = new System.Drawing.Size(75, 23);
            this.btClearEventTable.TabIndex = 10;
            this.btClearEventTable.Text = "Limpar";
            this.btClearEventTable.UseVisualStyleBackColor = true;
            // Clicking runs btClearEventTable_Click; the grid itself offers no way for the user to
            // remove rows.
            this.btClearEventTable.Click += new System.EventHandler(this.btClearEventTable_Click);
            // 
            // dgvEvents
            // 
            this.dgvEvents.AllowUserToAddRows = false;
            // With user adding and deleting off and ReadOnly set below, rows and cells change only
            // through code, and no blank new-row line appears at the bottom.
            this.dgvEvents.AllowUserToDeleteRows = false;
            this.dgvEvents.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // Nine columns in display order ID, Status, Date, Hour, Line, Apto, Command, User, IO.
            // Rows added with positional values must follow this order. Their widths sum to
            // 40+50+70+70+50+50+80+50+50 = 510, plus the 10-pixel row header set below.
            this.dgvEvents.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.Status,
            this.Date,
            this.Hour,
            this.Line,
            this.Apto,
            this.Command,
            this.User,
            this.IO});
            this.dgvEvents.Location = new System.Drawing.Point(15, 71);
            this.dgvEvents.Name = "dgvEvents";
            this.dgvEvents.ReadOnly = true;
            this.dgvEvents.RowHeadersWidth = 10;
            // Only a vertical scroll bar is offered, so the grid cannot be scrolled sideways.
            this.dgvEvents.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvEvents.Size = new System.Drawing.Size(519, 197);
            this.dgvEvents.TabIndex = 9;
            // 
            // ID
            // 
            this.ID.HeaderText = "ID";
            // MinimumWidth 8 is the narrowest a user drag can make the column; all nine columns
            // use the same floor.
            this.ID.MinimumWidth = 8;
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            // At 40 pixels the ID column is the narrowest of the nine.
            this.ID.Width = 40;
            // 
            // Status
            // 
            this.Status.HeaderText = "Status";
            this.Status.MinimumWidth = 8;
            this.Status.Name = "Status";
            this.Status.ReadOnly = true;
            this.Status.Width = 50;
            // 
            // Date
            // 
            this.Date.HeaderText = "Date";
            // Header text here is English, "Date", while the next column reads "Hora". Columns are
            // looked up by Name, so the header words do not affect code that indexes them.
            this.Date.MinimumWidth = 8;
            this.Date.Name = "Date";
            this.Date.ReadOnly = true;
            this.Date.Width = 70;
            // 
            // Hour
            // 
            this.Hour.HeaderText = "Hora";
            this.Hour.MinimumWidth = 8;
            this.Hour.Name = "Hour";
            this.Hour.ReadOnly = true;
            this.Hour.Width = 70;
            // 
            // Line
            // 
            this.Line.HeaderText = "Linha";
            this.Line.MinimumWidth = 8;
            this.Line.Name = "Line";
            this.Line.ReadOnly = true;
            this.Line.Width = 50;
            // 
            // Apto
            // 
            this.Apto.HeaderText = "Apto";
            this.Apto.MinimumWidth = 8;
            this.Apto.Name = "Apto";
            this.Apto.ReadOnly = true;
            this.Apto.Width = 50;
            // 
            // Command
            // 
            this.Command.HeaderText = "Contato";
            // The column named Command is headed "Contato", and the one named User is headed
            // "Comando". Code indexing dgvEvents columns or row cells by name must use Command and
            // User, not the header words.
            this.Command.MinimumWidth = 8;
            this.Command.Name = "Command";
            this.Command.ReadOnly = true;
            // At 80 pixels this is the widest column.
            this.Command.Width = 80;
            // 
            // User
            // 
            this.User.HeaderText = "Comando";
            this.User.MinimumWidth = 8;
            this.User.Name = "User";
            this.User.ReadOnly = true;
            this.User.Width = 50;
            // 
            // IO
            // 
            this.IO.HeaderText = "IO";
            this.IO.MinimumWidth = 8;
            this.IO.Name = "IO";
            this.IO.ReadOnly = true;
            // IO closes the row at the right; its width completes the 510-pixel total.
            this.IO.Width = 50;
            // 
            // numCommand
            // 
            this.numCommand.Location = new System.Drawing.Point(15, 10);
            // The decimal(int[]) constructor takes the low, middle and high 32-bit parts of the
            // value and a flags word for scale and sign. {10000, 0, 0, 0} is 10000 with scale 0
            // and a positive sign, so the range runs from 1 to 10000.
            this.numCommand.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numCommand.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numCommand.Name = "numCommand";
            this.numCommand.Size = new System.Drawing.Size(75, 20);
            this.numCommand.TabIndex = 8;
            // NumericUpDown throws ArgumentOutOfRangeException for a Value outside Minimum and
            // Maximum. Setting both bounds first keeps this start value of 1 valid.
            this.numCommand.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btReadExternalComand
            // 
            this.btReadExternalComand.Location = new System.Drawing.Point(15, 33);
            // Directly under numCommand, whose box spans y 10 to 30, with the button starting at
            // 33.
            this.btReadExternalComand.Name = "btReadExternalComand";
            this.btReadExternalComand.Size = new System.Drawing.Size(75, 23);
            this.btReadExternalComand.TabIndex = 7;
            this.btReadExternalComand.Text = "Ler Eventos";
            this.btReadExternalComand.UseVisualStyleBackColor = true;
            this.btReadExternalComand.Click += new System.EventHandler(this.btReadExternalComand_Click);
            // 
            // tabTestBootLoader
            // 
            this.tabTestBootLoader.BackColor = System.Drawing.SystemColors.Control;
            // Eleven children. Their TabIndex values, not this add order, decide keyboard order.
            this.tabTestBootLoader.Controls.Add(this.btReadAllMemory);
            this.tabTestBootLoader.Controls.Add(this.label30);
            this.tabTestBootLoader.Controls.Add(this.txtBlockSize);
            this.tabTestBootLoader.Controls.Add(this.btClearFirmware);
            this.tabTestBootLoader.Controls.Add(this.txtFirmwareDebug);
            this.tabTestBootLoader.Controls.Add(this.label33);
            this.tabTestBootLoader.Controls.Add(this.label32);
            this.tabTestBootLoader.Controls.Add(this.txtStopAddress);
            this.tabTestBootLoader.Controls.Add(this.txtStartAddress);
            this.tabTestBootLoader.Controls.Add(this.btTestBoot);
            this.tabTestBootLoader.Controls.Add(this.btSendTest);
            this.tabTestBootLoader.Location = new System.Drawing.Point(4, 22);
            this.tabTestBootLoader.Name = "tabTestBootLoader";
            this.tabTestBootLoader.Size = new System.Drawing.Size(549, 351);
            this.tabTestBootLoader.TabIndex = 8;
            this.tabTestBootLoader.Text = "Teste Firmware";
            // 
            // btReadAllMemory
            // 
            this.btReadAllMemory.Location = new System.Drawing.Point(359, 36);
            // Sits beside the Block Size field and shares the tooltip text of btTestBoot and
            // btBootloader.
            this.btReadAllMemory.Name = "btReadAllMemory";
            this.btReadAllMemory.Size = new System.Drawing.Size(75, 23);
            this.btReadAllMemory.TabIndex = 23;
            this.btReadAllMemory.Text = "ReadAll";
            // toolTip1 is one ToolTip component shared across the tabs. SetToolTip stores text per
            // control, and three controls get this same text: this button, btTestBoot and
            // btBootloader.
            this.toolTip1.SetToolTip(this.btReadAllMemory, "Modo Atualização de Firmware");
            this.btReadAllMemory.UseVisualStyleBackColor = true;
            this.btReadAllMemory.Click += new System.EventHandler(this.btReadAllMemory_Click);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            // The label spans 367 to 424, leaving a 6-pixel gap before the box at 430.
            this.label30.Location = new System.Drawing.Point(367, 11);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(57, 14);
            this.label30.TabIndex = 22;
            this.label30.Text = "Block Size";
            // 
            // txtBlockSize
            // 
            this.txtBlockSize.Location = new System.Drawing.Point(430, 8);
            this.txtBlockSize.Name = "txtBlockSize";
            this.txtBlockSize.Size = new System.Drawing.Size(100, 20);
            this.txtBlockSize.TabIndex = 21;
            // Defaults to "32". No MaxLength or key filter is set here, so any text can be typed,
            // and code that reads it as a number must handle non-numeric input.
            this.txtBlockSize.Text = "32";
            // 
            // btClearFirmware
            // 
            this.btClearFirmware.Location = new System.Drawing.Point(455, 34);
            this.btClearFirmware.Name = "btClearFirmware";
            // At 27 pixels this button is 4 taller than the usual 23. Its right edge 455 + 75 =
            // 530 matches the debug box (16 + 514) and the Block Size box (430 + 100).
            this.btClearFirmware.Size = new System.Drawing.Size(75, 27);
            this.btClearFirmware.TabIndex = 20;
            this.btClearFirmware.Text = "Clear";
            this.btClearFirmware.UseVisualStyleBackColor = true;
            this.btClearFirmware.Click += new System.EventHandler(this.btClearFirmware_Click);
            // 
            // txtFirmwareDebug
            // 
            this.txtFirmwareDebug.Font = new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // The Lucida Console font set just above is fixed-width, so characters line up in
            // columns from one line of output to the next.
            this.txtFirmwareDebug.Location = new System.Drawing.Point(16, 73);
            // MaxLength limits only what the user types or pastes; text assigned from code is not
            // cut to it.
            this.txtFirmwareDebug.MaxLength = 100000;
            this.txtFirmwareDebug.Multiline = true;
            this.txtFirmwareDebug.Name = "txtFirmwareDebug";
            // A read-only box still takes focus, lets the user select and copy, and raises KeyDown
            // and KeyPress, so the key handlers bound below still run.
            this.txtFirmwareDebug.ReadOnly = true;
            this.txtFirmwareDebug.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtFirmwareDebug.Size = new System.Drawing.Size(514, 217);
            this.txtFirmwareDebug.TabIndex = 19;
            // CursorChanged fires when the control's Cursor property (the mouse pointer) changes,
            // not when the text caret moves.
            this.txtFirmwareDebug.CursorChanged += new System.EventHandler(this.txtFirmwareDebug_CursorChanged);
            this.txtFirmwareDebug.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFirmwareDebug_KeyDown);
            // For a character key, KeyDown fires first and KeyPress after it, so the two handlers
            // see each such key in that order.
            this.txtFirmwareDebug.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFirmwareDebug_KeyPress);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            // Stop label at y 44 beside txtStopAddress at y 41; Start sits above it at y 13.
            this.label33.Location = new System.Drawing.Point(115, 44);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(29, 14);
            this.label33.TabIndex = 18;
            this.label33.Text = "Stop";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(115, 13);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(30, 14);
            this.label32.TabIndex = 17;
            this.label32.Text = "Start";
            // 
            // txtStopAddress
            // 
            this.txtStopAddress.Location = new System.Drawing.Point(151, 41);
            // Both address boxes start at x 151, 36 pixels right of their labels at 115.
            this.txtStopAddress.Name = "txtStopAddress";
            this.txtStopAddress.Size = new System.Drawing.Size(100, 20);
            this.txtStopAddress.TabIndex = 16;
            // The default contains the letter F, so it is hexadecimal text and a decimal parse
            // rejects it; read as hexadecimal it is 0x1F000, that is 126976.
            this.txtStopAddress.Text = "1F000";
            // 
            // txtStartAddress
            // 
            this.txtStartAddress.Location = new System.Drawing.Point(151, 10);
            this.txtStartAddress.Name = "txtStartAddress";
            this.txtStartAddress.Size = new System.Drawing.Size(100, 20);
            this.txtStartAddress.TabIndex = 15;
            // "4000" has no hexadecimal letter, so only the parse used on it decides between
            // 0x4000 (16384) and decimal 4000.
            this.txtStartAddress.Text = "4000";
            // 
            // btTestBoot
            // 
            this.btTestBoot.Location = new System.Drawing.Point(15, 38);
            // Placed under btSendTest in the left column: y 9 and 38, both at x 15.
            this.btTestBoot.Name = "btTestBoot";
            this.btTestBoot.Size = new System.Drawing.Size(75, 23);
            this.btTestBoot.TabIndex = 14;
            this.btTestBoot.Text = "Bootloader";
            this.toolTip1.SetToolTip(this.btTestBoot, "Modo Atualização de Firmware");
            this.btTestBoot.UseVisualStyleBackColor = true;
            // Carries the same tooltip as btReadAllMemory and btBootloader.
            this.btTestBoot.Click += new System.EventHandler(this.btTestBoot_Click);
            // 
            // btSendTest
            // 
            this.btSendTest.Location = new System.Drawing.Point(15, 9);
            this.btSendTest.Name = "btSendTest";
            this.btSendTest.Size = new System.Drawing.Size(75, 23);
            // Keyboard order on this tab follows TabIndex, skipping labels: Enviar Teste (8),
            // Bootloader (14), Start (15), Stop (16), debug box (19), Clear (20), Block Size (21),
            // ReadAll (23).
            this.btSendTest.TabIndex = 8;
            this.btSendTest.Text = "Enviar Teste";
            this.btSendTest.UseVisualStyleBackColor = true;
            this.btSendTest.Click += new System.EventHandler(this.btSendTest_Click);
            // 
            // tabMemoria
            // 
            this.tabMemoria.BackColor = System.Drawing.SystemColors.Control;
            // Six children: five buttons in one row at y 33 and the log box under them.
            this.tabMemoria.Controls.Add(this.btDeleteSenhas);
            this.tabMemoria.Controls.Add(this.btClearEMLog);
            this.tabMemoria.Controls.Add(this.txtLogExternal);
            this.tabMemoria.Controls.Add(this.btDeleteExternal);
            this.tabMemoria.Controls.Add(this.btReadExternal);
            this.tabMemoria.Controls.Add(this.btWriteExternal);
            this.tabMemoria.Location = new System.Drawing.Point(4, 22);
            this.tabMemoria.Name = "tabMemoria";
            this.tabMemoria.Size = new System.Drawing.Size(549, 351);
            this.tabMemoria.TabIndex = 14;
            this.tabMemoria.Text = "Memória";
            // 
            // btDeleteSenhas
            // 
            this.btDeleteSenhas.Location = new System.Drawing.Point(236, 33);
            // 93 pixels wide, like btDeleteExternal; both are wider than the 75 of the other
            // buttons in the row.
            this.btDeleteSenhas.Name = "btDeleteSenhas";
            this.btDeleteSenhas.Size = new System.Drawing.Size(93, 23);
            // Tab order runs Escrever (0), Ler (1), Deletar Aparts (2), log (3), Limpar (4),
            // Deletar Senhas (5). This is not the left-to-right order, where the x positions are
            // 44, 137, 236, 344 and 439.
            this.btDeleteSenhas.TabIndex = 5;
            this.btDeleteSenhas.Text = "Deletar Senhas";
            this.btDeleteSenhas.UseVisualStyleBackColor = true;
            this.btDeleteSenhas.Click += new System.EventHandler(this.btDeleteSenhas_Click);
            // 
            // btClearEMLog
            // 
            this.btClearEMLog.Location = new System.Drawing.Point(439, 33);
            // Right edge 439 + 75 = 514 matches the log box's right edge, 44 + 470.
            this.btClearEMLog.Name = "btClearEMLog";
            this.btClearEMLog.Size = new System.Drawing.Size(75, 23);
            this.btClearEMLog.TabIndex = 4;
            this.btClearEMLog.Text = "Limpar";
            this.btClearEMLog.UseVisualStyleBackColor = true;
            this.btClearEMLog.Click += new System.EventHandler(this.btClearEMLog_Click);
            // 
            // txtLogExternal
            // 
            this.txtLogExternal.Location = new System.Drawing.Point(44, 78);
            // 64000 limits typing and pasting only; the box is read-only, so its text comes from
            // code.
            this.txtLogExternal.MaxLength = 64000;
            this.txtLogExternal.Multiline = true;
            this.txtLogExternal.Name = "txtLogExternal";
            this.txtLogExternal.ReadOnly = true;
            // With only a vertical scroll bar and TextBox's default WordWrap, long lines wrap
            // instead of scrolling sideways.
            this.txtLogExternal.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtLogExternal.Size = new System.Drawing.Size(470, 244);
            this.txtLogExternal.TabIndex = 3;
            // 
            // btDeleteExternal
            // 
            this.btDeleteExternal.Location = new System.Drawing.Point(137, 33);
            // Sits between Escrever (x 44) and Deletar Senhas (x 236).
            this.btDeleteExternal.Name = "btDeleteExternal";
            this.btDeleteExternal.Size = new System.Drawing.Size(93, 23);
            this.btDeleteExternal.TabIndex = 2;
            this.btDeleteExternal.Text = "Deletar Aparts";
            this.btDeleteExternal.UseVisualStyleBackColor = true;
            this.btDeleteExternal.Click += new System.EventHandler(this.btDeleteExternal_Click);
            // 
            // btReadExternal
            // 
            this.btReadExternal.Location = new System.Drawing.Point(344, 33);
            // Ler sits near the right end of the row, yet it comes second in tab order.
            this.btReadExternal.Name = "btReadExternal";
            this.btReadExternal.Size = new System.Drawing.Size(75, 23);
            this.btReadExternal.TabIndex = 1;
            this.btReadExternal.Text = "Ler";
            this.btReadExternal.UseVisualStyleBackColor = true;
            this.btReadExternal.Click += new System.EventHandler(this.btReadExternal_Click);
            // 
            // btWriteExternal
            // 
            this.btWriteExternal.Location = new System.Drawing.Point(44, 33);
            // Leftmost button of the row, and first in tab order.
            this.btWriteExternal.Name = "btWriteExternal";
            this.btWriteExternal.Size = new System.Drawing.Size(75, 23);
            this.btWriteExternal.TabIndex = 0;
            this.btWriteExternal.Text = "Escrever";
            this.btWriteExternal.UseVisualStyleBackColor = true;
            this.btWriteExternal.Click += new System.EventHandler(this.btWriteExternal_Click);
            // 
            // tabDebugUSB
            // 
            this.tabDebugUSB.BackColor = System.Drawing.SystemColors.Control;
            // Six children: two pause checkboxes, a clear button, the delay label and box, and the
            // output box.
            this.tabDebugUSB.Controls.Add(this.chPauseTimer);
            this.tabDebugUSB.Controls.Add(this.btClearDebug);
            this.tabDebugUSB.Controls.Add(this.cbPause);
            this.tabDebugUSB.Controls.Add(this.label29);
            this.tabDebugUSB.Controls.Add(this.txtDelay);
            this.tabDebugUSB.Controls.Add(this.txtDebug);
            this.tabDebugUSB.Location = new System.Drawing.Point(4, 22);
            this.tabDebugUSB.Name = "tabDebugUSB";
            this.tabDebugUSB.Size = new System.Drawing.Size(549, 351);
            this.tabDebugUSB.TabIndex = 7;
            this.tabDebugUSB.Text = "Debug";
            // 
            // chPauseTimer
            // 
            this.chPauseTimer.AutoSize = true;
            // No handler is bound to this checkbox here, so only code that reads Checked reacts to
            // it.
            this.chPauseTimer.Location = new System.Drawing.Point(218, 13);
            this.chPauseTimer.Name = "chPauseTimer";
            this.chPauseTimer.Size = new System.Drawing.Size(92, 18);
            this.chPauseTimer.TabIndex = 5;
            // The leading space is part of the caption and widens the auto-sized checkbox.
            this.chPauseTimer.Text = " Pausar Timer";
            this.chPauseTimer.UseVisualStyleBackColor = true;
            // 
            // btClearDebug
            // 
            this.btClearDebug.Location = new System.Drawing.Point(449, 12);
            // Right edge 449 + 75 = 524 equals the debug box's right edge, 15 + 509.
            this.btClearDebug.Name = "btClearDebug";
            this.btClearDebug.Size = new System.Drawing.Size(75, 23);
            this.btClearDebug.TabIndex = 4;
            this.btClearDebug.Text = "Clear";
            this.btClearDebug.UseVisualStyleBackColor = true;
            this.btClearDebug.Click += new System.EventHandler(this.btClearDebug_Click);
            // 
            // cbPause
            // 
            this.cbPause.AutoSize = true;
            this.cbPause.Location = new System.Drawing.Point(376, 17);
            // A second pause checkbox, separate from chPauseTimer; it has no handler bound here
            // either.
            this.cbPause.Name = "cbPause";
            this.cbPause.Size = new System.Drawing.Size(60, 18);
            this.cbPause.TabIndex = 3;
            this.cbPause.Text = "Pausar";
            this.cbPause.UseVisualStyleBackColor = true;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(25, 16);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(59, 14);
            this.label29.TabIndex = 2;
            // Gives the unit of txtDelay as milliseconds.
            this.label29.Text = "Delay (ms)";
            // 
            // txtDelay
            // 
            this.txtDelay.Location = new System.Drawing.Point(91, 13);
            this.txtDelay.Name = "txtDelay";
            this.txtDelay.Size = new System.Drawing.Size(100, 20);
            this.txtDelay.TabIndex = 1;
            // Defaults to "7". No key filter is bound, so non-digits can be typed, and the Leave
            // handler is the first code to see the value after an edit.
            this.txtDelay.Text = "7";
            this.txtDelay.Leave += new System.EventHandler(this.txtDelay_Leave);
            // 
            // txtDebug
            // 
            this.txtDebug.Font = new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDebug.Location = new System.Drawing.Point(15, 50);
            // 120000 is the largest MaxLength among these boxes; as with the others, text from
            // code is not limited by it.
            this.txtDebug.MaxLength = 120000;
            this.txtDebug.Multiline = true;
            this.txtDebug.Name = "txtDebug";
            this.txtDebug.ReadOnly = true;
            this.txtDebug.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtDebug.Size = new System.Drawing.Size(509, 247);
            this.txtDebug.TabIndex = 0;
            // Like the firmware debug box, it stays read-only yet still raises KeyDown.
            this.txtDebug.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDebug_KeyDown);
            // 
            // tabUSB
            // 
            this.tabUSB.BackColor = System.Drawing.SystemColors.Control;
            // Eight children: three label and field pairs for address, count and content, plus the
            // Read and Write buttons.
            this.tabUSB.Controls.Add(this.label22);
            this.tabUSB.Controls.Add(this.txtContent);
            this.tabUSB.Controls.Add(this.label21);
            this.tabUSB.Controls.Add(this.txtCount);
            this.tabUSB.Controls.Add(this.label20);
            this.tabUSB.Controls.Add(this.txtAddress);
            this.tabUSB.Controls.Add(this.btWrite);
            this.tabUSB.Controls.Add(this.btReadAdd);
            this.tabUSB.Location = new System.Drawing.Point(4, 22);
            this.tabUSB.Name = "tabUSB";
            this.tabUSB.Size = new System.Drawing.Size(549, 351);
            this.tabUSB.TabIndex = 12;
            this.tabUSB.Text = "USB";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(41, 105);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(44, 14);
            this.label22.TabIndex = 7;
            this.label22.Text = "Content";
            // 
            // txtContent
            // 
            this.txtContent.Location = new System.Drawing.Point(96, 102);
            // Multiline and editable, unlike the log boxes on the other tabs.
            this.txtContent.Multiline = true;
            this.txtContent.Name = "txtContent";
            this.txtContent.Size = new System.Drawing.Size(266, 124);
            this.txtContent.TabIndex = 6;
            // TextChanged fires on each edit and also whenever code assigns Text.
            this.txtContent.TextChanged += new System.EventHandler(this.txtContent_TextChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(267, 54);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(35, 14);
            this.label21.TabIndex = 5;
            this.label21.Text = "Count";
            // 
            // txtCount
            // 
            this.txtCount.Location = new System.Drawing.Point(308, 51);
            this.txtCount.Name = "txtCount";
            this.txtCount.Size = new System.Drawing.Size(54, 20);
            this.txtCount.TabIndex = 4;
            // Defaults to "32", like txtBlockSize, but the two boxes are independent.
            this.txtCount.Text = "32";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(41, 53);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(49, 14);
            this.label20.TabIndex = 3;
            this.label20.Text = "Address";
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(96, 50);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(100, 20);
            this.txtAddress.TabIndex = 2;
            // Hexadecimal text (it contains F and C): 0x1FC00 is 130048, which is 0xC00 (3072)
            // above the 0x1F000 default of txtStopAddress.
            this.txtAddress.Text = "1FC00";
            // 
            // btWrite
            // 
            this.btWrite.Location = new System.Drawing.Point(420, 130);
            // Write sits under Read (y 130 and 101, both at x 420). Read has TabIndex 0, so it
            // takes focus first.
            this.btWrite.Name = "btWrite";
            this.btWrite.Size = new System.Drawing.Size(75, 23);
            this.btWrite.TabIndex = 1;
            this.btWrite.Text = "Write";
            this.btWrite.UseVisualStyleBackColor = true;
            this.btWrite.Click += new System.EventHandler(this.btWrite_Click);
            // 
            // btReadAdd
            // 
            this.btReadAdd.Location = new System.Drawing.Point(420, 101);
            this.btReadAdd.Name = "btReadAdd";
            this.btReadAdd.Size = new System.Drawing.Size(75, 23);
            this.btReadAdd.TabIndex = 0;
            this.btReadAdd.Text = "Read";
            this.btReadAdd.UseVisualStyleBackColor = true;
            this.btReadAdd.Click += new System.EventHandler(this.btReadAdd_Click);
            // 
            // tabTesteStress
            // 
            this.tabTesteStress.BackColor = System.Drawing.SystemColors.Control;
            // Three children: the read-only message box and two buttons below it.
            this.tabTesteStress.Controls.Add(this.btRestartStressTest);
            this.tabTesteStress.Controls.Add(this.txtMessageTestStress);
            this.tabTesteStress.Controls.Add(this.btLimparMessageStressTest);
            this.tabTesteStress.Location = new System.Drawing.Point(4, 22);
            this.tabTesteStress.Name = "tabTesteStress";
            // Pages from this one on use Padding 3. None of the children configured on these pages
            // sets Dock, and Padding does not shift controls placed by Location.
            this.tabTesteStress.Padding = new System.Windows.Forms.Padding(3);
            this.tabTesteStress.Size = new System.Drawing.Size(549, 351);
            this.tabTesteStress.TabIndex = 43;
            this.tabTesteStress.Text = "TESTE";
            // 
            // btRestartStressTest
            // 
            this.btRestartStressTest.Location = new System.Drawing.Point(15, 300);
            // Bottom at 300 + 23 = 323, below the message box, which ends at 16 + 266 = 282.
            this.btRestartStressTest.Name = "btRestartStressTest";
            this.btRestartStressTest.Size = new System.Drawing.Size(75, 23);
            this.btRestartStressTest.TabIndex = 3;
            this.btRestartStressTest.Text = "Reiniciar";
            this.btRestartStressTest.UseVisualStyleBackColor = true;
            this.btRestartStressTest.Click += new System.EventHandler(this.btRestartStressTest_Click);
            // 
            // txtMessageTestStress
            // 
            this.txtMessageTestStress.Location = new System.Drawing.Point(15, 16);
            this.txtMessageTestStress.Multiline = true;
            this.txtMessageTestStress.Name = "txtMessageTestStress";
            // Read-only, so only code writes the stress-test messages.
            this.txtMessageTestStress.ReadOnly = true;
            this.txtMessageTestStress.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtMessageTestStress.Size = new System.Drawing.Size(518, 266);
            this.txtMessageTestStress.TabIndex = 1;
            // 
            // btLimparMessageStressTest
            // 
            this.btLimparMessageStressTest.Location = new System.Drawing.Point(458, 305);
            // Right edge 458 + 75 = 533 matches the message box's right edge, 15 + 518. It sits 5
            // pixels lower than Reiniciar.
            this.btLimparMessageStressTest.Name = "btLimparMessageStressTest";
            this.btLimparMessageStressTest.Size = new System.Drawing.Size(75, 23);
            this.btLimparMessageStressTest.TabIndex = 0;
            this.btLimparMessageStressTest.Text = "Limpar";
            this.btLimparMessageStressTest.UseVisualStyleBackColor = true;
            this.btLimparMessageStressTest.Click += new System.EventHandler(this.btLimparMessageStressTest_Click);
            // 
            // tabExportWeb
            // 
            this.tabExportWeb.BackColor = System.Drawing.SystemColors.Control;
            // Three export buttons in one column at x 253.
            this.tabExportWeb.Controls.Add(this.btExportaAcessosWeb);
            this.tabExportWeb.Controls.Add(this.btExportaContactsWeb);
            this.tabExportWeb.Controls.Add(this.btExportaAgendaWeb);
            this.tabExportWeb.Location = new System.Drawing.Point(4, 22);
            this.tabExportWeb.Name = "tabExportWeb";
            this.tabExportWeb.Padding = new System.Windows.Forms.Padding(3);
            this.tabExportWeb.Size = new System.Drawing.Size(549, 351);
            this.tabExportWeb.TabIndex = 44;
            this.tabExportWeb.Text = "Exportar";
            // 
            // btExportaAcessosWeb
            // 
            this.btExportaAcessosWeb.Location = new System.Drawing.Point(253, 181);
            // Bottom of the column at y 181. The TabIndex values 0, 1 and 2 run top to bottom,
            // Agenda, Contatos, Acessos, so Tab follows the visual order.
            this.btExportaAcessosWeb.Name = "btExportaAcessosWeb";
            this.btExportaAcessosWeb.Size = new System.Drawing.Size(75, 23);
            this.btExportaAcessosWeb.TabIndex = 2;
            this.btExportaAcessosWeb.Text = "Acessos";
            this.btExportaAcessosWeb.UseVisualStyleBackColor = true;
            this.btExportaAcessosWeb.Click += new System.EventHandler(this.btExportaAcessosWeb_Click);
            // 
            // btExportaContactsWeb
            // 
            this.btExportaContactsWeb.Location = new System.Drawing.Point(253, 126);
            // Middle button at y 126, 50 below Agenda and 55 above Acessos.
            this.btExportaContactsWeb.Name = "btExportaContactsWeb";
            this.btExportaContactsWeb.Size = new System.Drawing.Size(75, 23);
            this.btExportaContactsWeb.TabIndex = 1;
            this.btExportaContactsWeb.Text = "Contatos";
            this.btExportaContactsWeb.UseVisualStyleBackColor = true;
            this.btExportaContactsWeb.Click += new System.EventHandler(this.btExportaContactsWeb_Click);
            // 
            // btExportaAgendaWeb
            // 
            this.btExportaAgendaWeb.Location = new System.Drawing.Point(253, 76);
            // Top button at y 76, first in tab order.
            this.btExportaAgendaWeb.Name = "btExportaAgendaWeb";
            this.btExportaAgendaWeb.Size = new System.Drawing.Size(75, 23);
            this.btExportaAgendaWeb.TabIndex = 0;
            this.btExportaAgendaWeb.Text = "Agenda";
            this.btExportaAgendaWeb.UseVisualStyleBackColor = true;
            this.btExportaAgendaWeb.Click += new System.EventHandler(this.btExportaAgendaWeb_Click);
            // 
            // tabSIP
            // 
            this.tabSIP.BackColor = System.Drawing.SystemColors.Control;
            // Six children: a route combo box and two text fields, each with its caption.
            this.tabSIP.Controls.Add(this.txtSIP_TimeoutCall);
            this.tabSIP.Controls.Add(this.label160);
            this.tabSIP.Controls.Add(this.txtSIP_NumeroChamadaEntrante);
            this.tabSIP.Controls.Add(this.label159);
            this.tabSIP.Controls.Add(this.cbSIPRotaChamadaEntrante);
            this.tabSIP.Controls.Add(this.label158);
            this.tabSIP.Location = new System.Drawing.Point(4, 22);
            this.tabSIP.Name = "tabSIP";
            this.tabSIP.Padding = new System.Windows.Forms.Padding(3);
            this.tabSIP.Size = new System.Drawing.Size(549, 351);
            this.tabSIP.TabIndex = 47;
            this.tabSIP.Text = "SIP";
            // 
            // txtSIP_TimeoutCall
            // 
            this.txtSIP_TimeoutCall.Location = new System.Drawing.Point(199, 140);
            // No default text, MaxLength or key filter is set here, so it reads as an empty string
            // until filled, and a numeric parse of it must handle both empty and non-numeric text.
            this.txtSIP_TimeoutCall.Name = "txtSIP_TimeoutCall";
            this.txtSIP_TimeoutCall.Size = new System.Drawing.Size(100, 20);
            this.txtSIP_TimeoutCall.TabIndex = 5;
            // 
            // label160
            // 
            this.label160.AutoSize = true;
            this.label160.Location = new System.Drawing.Point(81, 143);
            this.label160.Name = "label160";
            this.label160.Size = new System.Drawing.Size(110, 14);
            this.label160.TabIndex = 4;
            this.label160.Text = "Timeout Chamada SIP";
            // 
            // txtSIP_NumeroChamadaEntrante
            // 
            this.txtSIP_NumeroChamadaEntrante.Location = new System.Drawing.Point(199, 71);
            // Like the timeout field, empty by default and unrestricted.
            this.txtSIP_NumeroChamadaEntrante.Name = "txtSIP_NumeroChamadaEntrante";
            this.txtSIP_NumeroChamadaEntrante.Size = new System.Drawing.Size(100, 20);
            this.txtSIP_NumeroChamadaEntrante.TabIndex = 3;
            // 
            // label159
            // 
            this.label159.AutoSize = true;
            // Caption at y 77, 6 pixels below its box at 71.
            this.label159.Location = new System.Drawing.Point(112, 77);
            this.label159.Name = "label159";
            this.label159.Size = new System.Drawing.Size(62, 14);
            this.label159.TabIndex = 2;
            this.label159.Text = "Número SIP";
            // 
            // cbSIPRotaChamadaEntrante
            // 
            this.cbSIPRotaChamadaEntrante.FormattingEnabled = true;
            // Index 0 is "Encaminhar para o Painel" and index 1 "Encaminha para núm SIP". No
            // SelectedIndex is set, so it reads -1 until a choice is made. The default DropDown
            // style also lets the user type text outside the list, which leaves SelectedIndex at
            // -1.
            this.cbSIPRotaChamadaEntrante.Items.AddRange(new object[] {
            "Encaminhar para o Painel",
            "Encaminha para núm SIP"});
            this.cbSIPRotaChamadaEntrante.Location = new System.Drawing.Point(199, 30);
            this.cbSIPRotaChamadaEntrante.Name = "cbSIPRotaChamadaEntrante";
            this.cbSIPRotaChamadaEntrante.Size = new System.Drawing.Size(156, 22);
            this.cbSIPRotaChamadaEntrante.TabIndex = 1;
            // 
            // label158
            // 
            this.label158.AutoSize = true;
            // Widest caption on the tab, starting at x 12 to fit before the combo box at 199.
            this.label158.Location = new System.Drawing.Point(12, 33);
            this.label158.Name = "label158";
            this.label158.Size = new System.Drawing.Size(162, 14);
            this.label158.TabIndex = 0;
            this.label158.Text = "Rota chamada entrante (celular)";
            // 
            // tabVolumeSIP
            // 
            this.tabVolumeSIP.BackColor = System.Drawing.SystemColors.Control;
            // Twelve children: six trackbars, each paired by position with the label to its left.
            this.tabVolumeSIP.Controls.Add(this.tbVol_SIP_SipCelular);
            this.tabVolumeSIP.Controls.Add(this.tbVol_SIP_CelularSip);
            this.tabVolumeSIP.Controls.Add(this.tbVol_SIP_PainelCelular);
            this.tabVolumeSIP.Controls.Add(this.tbVol_SIP_CelularPainel);
            this.tabVolumeSIP.Controls.Add(this.tbVol_SIP_PainelSip);
            this.tabVolumeSIP.Controls.Add(this.label156);
            this.tabVolumeSIP.Controls.Add(this.label157);
            this.tabVolumeSIP.Controls.Add(this.label154);
            this.tabVolumeSIP.Controls.Add(this.label155);
            this.tabVolumeSIP.Controls.Add(this.label153);
            this.tabVolumeSIP.Controls.Add(this.label152);
            this.tabVolumeSIP.Controls.Add(this.tbVol_SIP_SipPainel);
            this.tabVolumeSIP.Location = new System.Drawing.Point(4, 22);
            this.tabVolumeSIP.Name = "tabVolumeSIP";
            this.tabVolumeSIP.Padding = new System.Windows.Forms.Padding(3);
            this.tabVolumeSIP.Size = new System.Drawing.Size(549, 351);
            this.tabVolumeSIP.TabIndex = 46;
            this.tabVolumeSIP.Text = "Volume SIP";
            // 
            // tbVol_SIP_SipCelular
            // 
            this.tbVol_SIP_SipCelular.Location = new System.Drawing.Point(279, 232);
            // With Maximum 9 and TrackBar's default Minimum of 0, each slider has ten steps, 0 to
            // 9, and all six start at 4.
            this.tbVol_SIP_SipCelular.Maximum = 9;
            this.tbVol_SIP_SipCelular.Name = "tbVol_SIP_SipCelular";
            this.tbVol_SIP_SipCelular.Size = new System.Drawing.Size(104, 45);
            this.tbVol_SIP_SipCelular.TabIndex = 16;
            // TrackBar throws ArgumentOutOfRangeException for a Value outside its range; setting
            // Maximum first keeps 4 valid.
            this.tbVol_SIP_SipCelular.Value = 4;
            // 
            // tbVol_SIP_CelularSip
            // 
            this.tbVol_SIP_CelularSip.Location = new System.Drawing.Point(279, 181);
            // Matches label157, "Celular -> SIP", at (173, 181).
            this.tbVol_SIP_CelularSip.Maximum = 9;
            this.tbVol_SIP_CelularSip.Name = "tbVol_SIP_CelularSip";
            this.tbVol_SIP_CelularSip.Size = new System.Drawing.Size(104, 45);
            this.tbVol_SIP_CelularSip.TabIndex = 15;
            this.tbVol_SIP_CelularSip.Value = 4;
            // 
            // tbVol_SIP_PainelCelular
            // 
            this.tbVol_SIP_PainelCelular.Location = new System.Drawing.Point(428, 84);
            // Matches label154, "Painel -> Celular", at (322, 84).
            this.tbVol_SIP_PainelCelular.Maximum = 9;
            this.tbVol_SIP_PainelCelular.Name = "tbVol_SIP_PainelCelular";
            this.tbVol_SIP_PainelCelular.Size = new System.Drawing.Size(104, 45);
            this.tbVol_SIP_PainelCelular.TabIndex = 14;
            this.tbVol_SIP_PainelCelular.Value = 4;
            // 
            // tbVol_SIP_CelularPainel
            // 
            this.tbVol_SIP_CelularPainel.Location = new System.Drawing.Point(428, 33);
            // Matches label155, "Celular -> Painel", at (322, 33).
            this.tbVol_SIP_CelularPainel.Maximum = 9;
            this.tbVol_SIP_CelularPainel.Name = "tbVol_SIP_CelularPainel";
            this.tbVol_SIP_CelularPainel.Size = new System.Drawing.Size(104, 45);
            this.tbVol_SIP_CelularPainel.TabIndex = 13;
            this.tbVol_SIP_CelularPainel.Value = 4;
            // 
            // tbVol_SIP_PainelSip
            // 
            this.tbVol_SIP_PainelSip.Location = new System.Drawing.Point(140, 78);
            // Matches label153, "Painel -> SIP", at (34, 78).
            this.tbVol_SIP_PainelSip.Maximum = 9;
            this.tbVol_SIP_PainelSip.Name = "tbVol_SIP_PainelSip";
            this.tbVol_SIP_PainelSip.Size = new System.Drawing.Size(104, 45);
            this.tbVol_SIP_PainelSip.TabIndex = 12;
            this.tbVol_SIP_PainelSip.Value = 4;
            // 
            // label156
            // 
            this.label156.AutoSize = true;
            // Pairs with tbVol_SIP_SipCelular at (279, 232); the labels sit 106 pixels left of
            // their sliders in each of the three columns.
            this.label156.Location = new System.Drawing.Point(173, 232);
            this.label156.Name = "label156";
            this.label156.Size = new System.Drawing.Size(71, 14);
            this.label156.TabIndex = 11;
            this.label156.Text = "SIP -> Celular";
            // 
            // label157
            // 
            this.label157.AutoSize = true;
            this.label157.Location = new System.Drawing.Point(173, 181);
            this.label157.Name = "label157";
            this.label157.Size = new System.Drawing.Size(71, 14);
            this.label157.TabIndex = 9;
            this.label157.Text = "Celular -> SIP";
            // 
            // label154
            // 
            this.label154.AutoSize = true;
            this.label154.Location = new System.Drawing.Point(322, 84);
            this.label154.Name = "label154";
            this.label154.Size = new System.Drawing.Size(84, 14);
            this.label154.TabIndex = 7;
            this.label154.Text = "Painel -> Celular";
            // 
            // label155
            // 
            this.label155.AutoSize = true;
            this.label155.Location = new System.Drawing.Point(322, 33);
            this.label155.Name = "label155";
            this.label155.Size = new System.Drawing.Size(84, 14);
            this.label155.TabIndex = 5;
            this.label155.Text = "Celular -> Painel";
            // 
            // label153
            // 
            this.label153.AutoSize = true;
            this.label153.Location = new System.Drawing.Point(34, 78);
            this.label153.Name = "label153";
            this.label153.Size = new System.Drawing.Size(66, 14);
            this.label153.TabIndex = 3;
            this.label153.Text = "Painel -> SIP";
            // 
            // label152
            // 
            this.label152.AutoSize = true;
            this.label152.Location = new System.Drawing.Point(34, 33);
            this.label152.Name = "label152";
            this.label152.Size = new System.Drawing.Size(66, 14);
            this.label152.TabIndex = 1;
            // Pairs with tbVol_SIP_SipPainel at (140, 33).
            this.label152.Text = "SIP -> Painel";
            // 
            // tbVol_SIP_SipPainel
            // 
            this.tbVol_SIP_SipPainel.Location = new System.Drawing.Point(140, 33);
            // Added to the page last but given TabIndex 0, so Tab reaches it first. Slider tab
            // order is SIP->Painel (0), Painel->SIP (12), Celular->Painel (13), Painel->Celular
            // (14), Celular->SIP (15), SIP->Celular (16).
            this.tbVol_SIP_SipPainel.Maximum = 9;
            this.tbVol_SIP_SipPainel.Name = "tbVol_SIP_SipPainel";
            this.tbVol_SIP_SipPainel.Size = new System.Drawing.Size(104, 45);
            this.tbVol_SIP_SipPainel.TabIndex = 0;
            this.tbVol_SIP_SipPainel.Value = 4;
            // 
            // tabFirmware
            // 
            this.tabFirmware.BackColor = System.Drawing.SystemColors.Control;
            // Seven children are added, but this method sets properties only on btBootloader and
            // btEnviarFirmware.
            this.tabFirmware.Controls.Add(this.btBootloader);
            this.tabFirmware.Controls.Add(this.txtFirmwareFileLoaded);
            this.tabFirmware.Controls.Add(this.txtFirmwareVersionEquip);
            this.tabFirmware.Controls.Add(this.label17);
            this.tabFirmware.Controls.Add(this.label16);
            this.tabFirmware.Controls.Add(this.btEnviarFirmware);
            this.tabFirmware.Controls.Add(this.btArquivoFirmware);
            // One pixel lower and one shorter than the other tab pages here.
            this.tabFirmware.Location = new System.Drawing.Point(4, 23);
            this.tabFirmware.Name = "tabFirmware";
            this.tabFirmware.Padding = new System.Windows.Forms.Padding(3);
            this.tabFirmware.Size = new System.Drawing.Size(549, 350);
            this.tabFirmware.TabIndex = 2;
            this.tabFirmware.Text = "Firmware";
            // 
            // btBootloader
            // 
            this.btBootloader.Enabled = false;
            // Starts disabled, as does btEnviarFirmware. A disabled button raises no Click, so
            // neither bound handler runs until something enables the button.
            this.btBootloader.Location = new System.Drawing.Point(251, 91);
            this.btBootloader.Name = "btBootloader";
            this.btBootloader.Size = new System.Drawing.Size(75, 23);
            this.btBootloader.TabIndex = 6;
            this.btBootloader.Text = "Bootloader";
            this.toolTip1.SetToolTip(this.btBootloader, "Modo Atualização de Firmware");
            this.btBootloader.UseVisualStyleBackColor = true;
            this.btBootloader.Click += new System.EventHandler(this.btBootloader_Click);
            // 
            // btEnviarFirmware
            // 
            this.btEnviarFirmware.Enabled = false;
            // Same row as Bootloader (y 91), 96 pixels to its right.
            this.btEnviarFirmware.Location = new System.Drawing.Point(347, 91);
            this.btEnviarFirmware.Name = "btEnviarFirmware";
            this.btEnviarFirmware.Size = new System.Drawing.Size(75, 23);
            this.btEnviarFirmware.TabIndex = 1;
            this.btEnviarFirmware.Text = "Enviar";
            this.btEnviarFirmware.UseVisualStyleBackColor = true;
            this.btEnviarFirmware.Click += new System.EventHandler(this.btEnviarFirmware_Click);
            // 
            // tabTesteTags
            // 
            this.tabTesteTags.BackColor = System.Drawing.SystemColors.Control;
            // Nine children: the loop delay, two radio choices, the debug checkbox, the count
            // label, three buttons and the message box.
            this.tabTesteTags.Controls.Add(this.nudDelayLoopTeste);
            this.tabTesteTags.Controls.Add(this.rbTesteTelefones);
            this.tabTesteTags.Controls.Add(this.rbTesteTags);
            this.tabTesteTags.Controls.Add(this.chPrintDebugTestTag);
            this.tabTesteTags.Controls.Add(this.lblContagemTestTags);
            this.tabTesteTags.Controls.Add(this.btClearMessageTestTAG);
            this.tabTesteTags.Controls.Add(this.btPauseTestTAG);
            this.tabTesteTags.Controls.Add(this.txtMessageTestTAG);
            this.tabTesteTags.Controls.Add(this.btStartTestTAG);
            this.tabTesteTags.Location = new System.Drawing.Point(4, 22);
            this.tabTesteTags.Name = "tabTesteTags";
            this.tabTesteTags.Padding = new System.Windows.Forms.Padding(3);
            this.tabTesteTags.Size = new System.Drawing.Size(549, 351);
            this.tabTesteTags.TabIndex = 45;
            this.tabTesteTags.Text = "Teste TAGs/Telefones";
            // 
            // nudDelayLoopTeste
            // 
            this.nudDelayLoopTeste.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // Each arrow adds or subtracts the Increment of 5 set above and clamps to 1 to 1000.
            // From the start of 10, up gives 15 and down gives 5; from 5, down clamps to 1, and
            // from 998, up clamps to 1000.
            this.nudDelayLoopTeste.Location = new System.Drawing.Point(28, 6);
            this.nudDelayLoopTeste.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudDelayLoopTeste.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudDelayLoopTeste.Name = "nudDelayLoopTeste";
            this.nudDelayLoopTeste.Size = new System.Drawing.Size(62, 20);
            this.nudDelayLoopTeste.TabIndex = 9;
            // Set after Minimum and Maximum, so 10 lies in range when assigned.
            this.nudDelayLoopTeste.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // rbTesteTelefones
            // 
            this.rbTesteTelefones.AutoSize = true;
            // Both radio buttons share tabTesteTags as parent, so they form one group and checking
            // one unchecks the other.
            this.rbTesteTelefones.Location = new System.Drawing.Point(276, 9);
            this.rbTesteTelefones.Name = "rbTesteTelefones";
            this.rbTesteTelefones.Size = new System.Drawing.Size(72, 18);
            this.rbTesteTelefones.TabIndex = 8;
            this.rbTesteTelefones.Text = "Telefones";
            this.rbTesteTelefones.UseVisualStyleBackColor = true;
            // 
            // rbTesteTags
            // 
            this.rbTesteTags.AutoSize = true;
            // Starts as the checked choice. As the checked button of its group, it is the one Tab
            // lands on.
            this.rbTesteTags.Checked = true;
            this.rbTesteTags.Location = new System.Drawing.Point(218, 9);
            this.rbTesteTags.Name = "rbTesteTags";
            this.rbTesteTags.Size = new System.Drawing.Size(52, 18);
            this.rbTesteTags.TabIndex = 7;
            this.rbTesteTags.TabStop = true;
            this.rbTesteTags.Text = "TAGs";
            this.rbTesteTags.UseVisualStyleBackColor = true;
            // 
            // chPrintDebugTestTag
            // 
            this.chPrintDebugTestTag.AutoSize = true;
            // Its handler runs on every change of Checked, from the user or from code.
            this.chPrintDebugTestTag.Location = new System.Drawing.Point(444, 9);
            this.chPrintDebugTestTag.Name = "chPrintDebugTestTag";
            this.chPrintDebugTestTag.Size = new System.Drawing.Size(57, 18);
            this.chPrintDebugTestTag.TabIndex = 6;
            this.chPrintDebugTestTag.Text = "Debug";
            this.chPrintDebugTestTag.UseVisualStyleBackColor = true;
            this.chPrintDebugTestTag.CheckedChanged += new System.EventHandler(this.chPrintDebugTestTag_CheckedChanged);
            // 
            // lblContagemTestTags
            // 
            this.lblContagemTestTags.AutoSize = true;
            // On the button row, between Pause (ends at 191) and Limpar (starts at 449).
            this.lblContagemTestTags.Location = new System.Drawing.Point(215, 37);
            this.lblContagemTestTags.Name = "lblContagemTestTags";
            this.lblContagemTestTags.Size = new System.Drawing.Size(51, 14);
            this.lblContagemTestTags.TabIndex = 5;
            this.lblContagemTestTags.Text = "Testando";
            // 
            // btClearMessageTestTAG
            // 
            this.btClearMessageTestTAG.Location = new System.Drawing.Point(449, 33);
            // Right edge 449 + 75 = 524 matches the message box's right edge, 28 + 496.
            this.btClearMessageTestTAG.Name = "btClearMessageTestTAG";
            this.btClearMessageTestTAG.Size = new System.Drawing.Size(75, 23);
            this.btClearMessageTestTAG.TabIndex = 4;
            this.btClearMessageTestTAG.Text = "Limpar";
            this.btClearMessageTestTAG.UseVisualStyleBackColor = true;
            this.btClearMessageTestTAG.Click += new System.EventHandler(this.btClearMessageTestTAG_Click);
            // 
            // btPauseTestTAG
            // 
            this.btPauseTestTAG.Location = new System.Drawing.Point(116, 33);
            // 13 pixels right of Start, which ends at 28 + 75 = 103.
            this.btPauseTestTAG.Name = "btPauseTestTAG";
            this.btPauseTestTAG.Size = new System.Drawing.Size(75, 23);
            this.btPauseTestTAG.TabIndex = 3;
            this.btPauseTestTAG.Text = "Pause";
            this.btPauseTestTAG.UseVisualStyleBackColor = true;
            this.btPauseTestTAG.Click += new System.EventHandler(this.btPauseTestTAG_Click);
            // 
            // txtMessageTestTAG
            // 
            this.txtMessageTestTAG.Location = new System.Drawing.Point(28, 62);
            // Unlike the other message boxes on these pages, it is not read-only, so the user can
            // type into it.
            this.txtMessageTestTAG.Multiline = true;
            this.txtMessageTestTAG.Name = "txtMessageTestTAG";
            this.txtMessageTestTAG.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtMessageTestTAG.Size = new System.Drawing.Size(496, 261);
            this.txtMessageTestTAG.TabIndex = 1;
            // 
            // btStartTestTAG
            // 
            this.btStartTestTAG.Location = new System.Drawing.Point(28, 33);
            // TabIndex 0 makes Start the first stop for Tab on this page.
            this.btStartTestTAG.Name = "btStartTestTAG";
            this.btStartTestTAG.Size = new System.Drawing.Size(75, 23);
            this.btStartTestTAG.TabIndex = 0;
            this.btStartTestTAG.Text = "Start";
            this.btStartTestTAG.UseVisualStyleBackColor = true;
            this.btStartTestTAG.Click += new System.EventHandler(this.btStartTestTAG_Click);
            // 
            // tabStatusSIP
            // 
            this.tabStatusSIP.BackColor = System.Drawing.SystemColors.Control;
            // Holds a single child, the SIP status box.
            this.tabStatusSIP.Controls.Add(this.txtSIP_Status);
            this.tabStatusSIP.Location = new System.Drawing.Point(4, 22);
            this.tabStatusSIP.Name = "tabStatusSIP";
            this.tabStatusSIP.Padding = new System.Windows.Forms.Padding(3);
            this.tabStatusSIP.Size = new System.Drawing.Size(549, 351);
            this.tabStatusSIP.TabIndex = 48;
            this.tabStatusSIP.Text = "Status SIP";
            // 
            // txtSIP_Status
            // 
            this.txtSIP_Status.Location = new System.Drawing.Point(15, 16);
            // Read-only and multiline. This method sets no ScrollBars, so the box uses TextBox's
            // default of none.
            this.txtSIP_Status.Multiline = true;
            this.txtSIP_Status.Name = "txtSIP_Status";
            this.txtSIP_Status.ReadOnly = true;
            this.txtSIP_Status.Size = new System.Drawing.Size(515, 307);
            this.txtSIP_Status.TabIndex = 0;
            // 
            // tabPulse
            // 
            this.tabPulse.BackColor = System.Drawing.SystemColors.Control;
            // Thirteen children: contact entry with Add and Remove, the list with its ▲▼ buttons
            // and row numbers, and the vocalization choice.
            this.tabPulse.Controls.Add(this.cbPulseVocalizacao);
            this.tabPulse.Controls.Add(this.label165);
            this.tabPulse.Controls.Add(this.label164);
            this.tabPulse.Controls.Add(this.label163);
            this.tabPulse.Controls.Add(this.label162);
            this.tabPulse.Controls.Add(this.label161);
            this.tabPulse.Controls.Add(this.label43);
            this.tabPulse.Controls.Add(this.btPulseMoveDown);
            this.tabPulse.Controls.Add(this.btPulseMoveUp);
            this.tabPulse.Controls.Add(this.btPulseRemove);
            this.tabPulse.Controls.Add(this.btPulseAdd);
            this.tabPulse.Controls.Add(this.txtContactPulse);
            this.tabPulse.Controls.Add(this.listContactPulse);
            this.tabPulse.Location = new System.Drawing.Point(4, 22);
            this.tabPulse.Name = "tabPulse";
            this.tabPulse.Padding = new System.Windows.Forms.Padding(3);
            this.tabPulse.Size = new System.Drawing.Size(549, 351);
            this.tabPulse.TabIndex = 49;
            this.tabPulse.Text = "Pulse";
            // 
            // cbPulseVocalizacao
            // 
            this.cbPulseVocalizacao.FormattingEnabled = true;
            // Index 0 is "Desabilitado", 1 "Morador" and 2 "Portaria". No SelectedIndex is set, so
            // it reads -1 until chosen.
            this.cbPulseVocalizacao.Items.AddRange(new object[] {
            "Desabilitado",
            "Morador",
            "Portaria"});
            this.cbPulseVocalizacao.Location = new System.Drawing.Point(234, 275);
            this.cbPulseVocalizacao.Name = "cbPulseVocalizacao";
            this.cbPulseVocalizacao.Size = new System.Drawing.Size(121, 22);
            this.cbPulseVocalizacao.TabIndex = 12;
            // 
            // label165
            // 
            this.label165.AutoSize = true;
            // Caption ends at 139 + 89 = 228, 6 pixels before the combo box at 234.
            this.label165.Location = new System.Drawing.Point(139, 278);
            this.label165.Name = "label165";
            this.label165.Size = new System.Drawing.Size(89, 14);
            this.label165.TabIndex = 11;
            this.label165.Text = "Tipo Vocalização";
            // 
            // label164
            // 
            this.label164.AutoSize = true;
            // Caption above txtContactPulse: y 44 against 64, shifted 28 pixels right of the box's
            // x 91.
            this.label164.Location = new System.Drawing.Point(119, 44);
            this.label164.Name = "label164";
            this.label164.Size = new System.Drawing.Size(44, 14);
            this.label164.TabIndex = 10;
            this.label164.Text = "Contato";
            // 
            // label163
            // 
            this.label163.AutoSize = true;
            // The labels "1" to "4" sit at x 276, just left of listContactPulse (x 295), at y 67,
            // 81, 95 and 109. They are 14 pixels apart, the same as the list's ItemHeight, so they
            // number the list's first four rows.
            this.label163.Location = new System.Drawing.Point(276, 109);
            this.label163.Name = "label163";
            this.label163.Size = new System.Drawing.Size(13, 14);
            this.label163.TabIndex = 9;
            this.label163.Text = "4";
            // 
            // label162
            // 
            this.label162.AutoSize = true;
            // Label "3", 14 pixels above "4".
            this.label162.Location = new System.Drawing.Point(276, 95);
            this.label162.Name = "label162";
            this.label162.Size = new System.Drawing.Size(13, 14);
            this.label162.TabIndex = 8;
            this.label162.Text = "3";
            // 
            // label161
            // 
            this.label161.AutoSize = true;
            // Label "2", 14 pixels above "3".
            this.label161.Location = new System.Drawing.Point(276, 81);
            this.label161.Name = "label161";
            this.label161.Size = new System.Drawing.Size(13, 14);
            this.label161.TabIndex = 7;
            this.label161.Text = "2";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            // Label "1", 3 pixels below the list's top at y 64.
            this.label43.Location = new System.Drawing.Point(276, 67);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(13, 14);
            this.label43.TabIndex = 6;
            this.label43.Text = "1";
            // 
            // btPulseMoveDown
            // 
            this.btPulseMoveDown.Location = new System.Drawing.Point(421, 179);
            // ▼ at y 179 sits under ▲ at 150, both at x 421, just right of the list's edge at 295
            // + 120 = 415.
            this.btPulseMoveDown.Name = "btPulseMoveDown";
            this.btPulseMoveDown.Size = new System.Drawing.Size(31, 23);
            this.btPulseMoveDown.TabIndex = 5;
            this.btPulseMoveDown.Text = "▼";
            this.btPulseMoveDown.UseVisualStyleBackColor = true;
            this.btPulseMoveDown.Click += new System.EventHandler(this.btPulseMoveDown_Click);
            // 
            // btPulseMoveUp
            // 
            this.btPulseMoveUp.Location = new System.Drawing.Point(421, 150);
            // ▲ button; its Click is bound to btPulseMoveUp_Click.
            this.btPulseMoveUp.Name = "btPulseMoveUp";
            this.btPulseMoveUp.Size = new System.Drawing.Size(31, 23);
            this.btPulseMoveUp.TabIndex = 4;
            this.btPulseMoveUp.Text = "▲";
            this.btPulseMoveUp.UseVisualStyleBackColor = true;
            this.btPulseMoveUp.Click += new System.EventHandler(this.btPulseMoveUp_Click);
            // 
            // btPulseRemove
            // 
            this.btPulseRemove.Location = new System.Drawing.Point(91, 168);
            // Remover sits under Adicionar (y 168 and 139), both below the contact box.
            this.btPulseRemove.Name = "btPulseRemove";
            this.btPulseRemove.Size = new System.Drawing.Size(75, 23);
            this.btPulseRemove.TabIndex = 3;
            this.btPulseRemove.Text = "Remover";
            this.btPulseRemove.UseVisualStyleBackColor = true;
            this.btPulseRemove.Click += new System.EventHandler(this.btPulseRemove_Click);
            // 
            // btPulseAdd
            // 
            this.btPulseAdd.Location = new System.Drawing.Point(91, 139);
            // Adicionar's Click is bound to btPulseAdd_Click.
            this.btPulseAdd.Name = "btPulseAdd";
            this.btPulseAdd.Size = new System.Drawing.Size(75, 23);
            this.btPulseAdd.TabIndex = 2;
            this.btPulseAdd.Text = "Adicionar";
            this.btPulseAdd.UseVisualStyleBackColor = true;
            this.btPulseAdd.Click += new System.EventHandler(this.btPulseAdd_Click);
            // 
            // txtContactPulse
            // 
            this.txtContactPulse.Location = new System.Drawing.Point(91, 64);
            // Accepts at most 15 typed or pasted characters.
            this.txtContactPulse.MaxLength = 15;
            this.txtContactPulse.Name = "txtContactPulse";
            this.txtContactPulse.Size = new System.Drawing.Size(100, 20);
            this.txtContactPulse.TabIndex = 1;
            // For a typed character, KeyDown fires first, then KeyPress, then TextChanged once the
            // text has changed. A KeyPress handler that sets e.Handled stops the character before
            // TextChanged.
            this.txtContactPulse.TextChanged += new System.EventHandler(this.txtContactPulse_TextChanged);
            this.txtContactPulse.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtContactPulse_KeyDown);
            this.txtContactPulse.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtContactPulse_KeyPress);
            // 
            // listContactPulse
            // 
            this.listContactPulse.FormattingEnabled = true;
            // The row-number labels to the list's left use the same 14-pixel spacing.
            this.listContactPulse.ItemHeight = 14;
            this.listContactPulse.Location = new System.Drawing.Point(295, 64);
            this.listContactPulse.Name = "listContactPulse";
            // 120 by 144; its right edge at 415 leaves 6 pixels before the ▲▼ buttons.
            this.listContactPulse.Size = new System.Drawing.Size(120, 144);
            this.listContactPulse.TabIndex = 0;
            // KeyDown fires while the list has focus, with the key before any default handling.
            this.listContactPulse.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listContactPulse_KeyDown);
        }
    }
}
