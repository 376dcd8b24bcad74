/*
 * Sets up the layout, starting values and event wiring for several tab pages of the main form:
 * door-alarm schedule, tag reading, network settings, live IO panels, telemetry settings, Wi-Fi
 * status, recorder settings and relay controls. Each block gives one control its position, size,
 * tab order, caption, input limits and default content, then attaches handlers that live in other
 * parts of this partial class. The method only sets properties on control fields that already
 * exist, so every one must be constructed before it runs. Within a block, starting values are
 * assigned before handlers are attached, so those values raise no events.
 */
using CyreRa;
using System;
using System.Windows.Forms;




namespace WinUsbDemo
{

    internal partial class frmMain : Form, ITagManager
    {
        /// <summary>
        /// The attribute makes the debugger step over this method instead of into it, so
        /// breakpoints are better placed in the event handlers it wires up. Every statement below
        /// is a plain property assignment or event subscription. Any control field that is still
        /// null when the method runs throws NullReferenceException at its first use.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeTelemetrixTabs()
        {
            // Controls.Add appends to the page's collection, and WinForms stacks earlier entries
            // above later ones where they overlap. These five day checkboxes do not overlap, so
            // the order has no visible effect. It only matters if one is moved onto another.
            tabAlarmesBravo.Controls.Add(this.cbEnableAlarmeQuinta);
            tabAlarmesBravo.Controls.Add(this.cbEnableAlarmeQuarta);
            tabAlarmesBravo.Controls.Add(this.cbEnableAlarmeTerca);
            tabAlarmesBravo.Controls.Add(this.cbEnableAlarmeSegunda);
            tabAlarmesBravo.Controls.Add(this.cbEnableAlarmeDomingo);
            // Every tab page in this method shares the same Location (4, 22) and Size 549x351. The
            // owning TabControl resizes each page to its own display area anyway, so these values
            // only line up with that area rather than deciding it. A page's place among the tabs
            // comes from its position in the TabControl's TabPages collection, not from TabIndex.
            tabAlarmesBravo.Location = new System.Drawing.Point(4, 22);
            tabAlarmesBravo.Name = "tabAlarmesBravo";
            tabAlarmesBravo.Padding = new System.Windows.Forms.Padding(3);
            tabAlarmesBravo.Size = new System.Drawing.Size(549, 351);
            tabAlarmesBravo.TabIndex = 40;
            tabAlarmesBravo.Text = "Alarmes";
            // 
            // dtPickerEndAlarme
            // 
            dtPickerEndAlarme.Enabled = false;
            // The end-time box sits at x 363, just right of the "Fim" label at x 334. The start
            // box at x 257 likewise follows "Início" at x 220. Both boxes and the "Limitar
            // Horário" checkbox share one row, at y 135 to 138.
            dtPickerEndAlarme.Location = new System.Drawing.Point(363, 135);
            // In the mask, each '0' is a required digit and ':' is the time separator literal,
            // which is shown in the current culture's format. The user therefore types exactly
            // four digits, read as HH then MM. The mask checks digits only, not ranges, so "99:99"
            // passes it. Any range check has to happen in the Leave handler.
            dtPickerEndAlarme.Mask = "00:00";
            dtPickerEndAlarme.Name = "dtPickerEndAlarme";
            dtPickerEndAlarme.Size = new System.Drawing.Size(47, 20);
            dtPickerEndAlarme.TabIndex = 17;
            // The text is applied to the mask's editable positions, and the literal separator is
            // skipped. "1900" therefore displays as 19:00, and the start box's "0700" displays as
            // 07:00. The value is set before MaskInputRejected is wired, so this default cannot
            // raise that event.
            dtPickerEndAlarme.Text = "1900";
            // MaskInputRejected fires when a typed or pasted character does not fit the current
            // mask position. Examples are a letter in a digit slot, or a fifth digit once all four
            // are filled. It does not fire for characters that KeyPress has already suppressed.
            dtPickerEndAlarme.MaskInputRejected += new MaskInputRejectedEventHandler(this.dtPickerEndAlarme_MaskInputRejected);
            // The same ValidateNumber handler filters keystrokes for most numeric fields in this
            // method. It runs on KeyPress, before the masked box checks the character against the
            // mask, so both layers apply to every key.
            dtPickerEndAlarme.KeyPress += new KeyPressEventHandler(this.ValidateNumber);
            // Leave fires when focus moves to another control, which is after the user has
            // finished editing. A change typed and never left, for example followed by a click on
            // a non-focusable element, may not reach this handler yet.
            dtPickerEndAlarme.Leave += new EventHandler(this.dtPickerEndAlarme_Leave);
            // 
            // dtPickerStartAlarme
            // 
            dtPickerStartAlarme.Enabled = false;
            // The start picker mirrors the end picker: same mask, same KeyPress filter, its own
            // rejection and Leave handlers. It defaults to 07:00 against the end's 19:00. Both
            // start disabled and stay that way until code sets Enabled to true.
            dtPickerStartAlarme.Location = new System.Drawing.Point(257, 135);
            dtPickerStartAlarme.Mask = "00:00";
            dtPickerStartAlarme.Name = "dtPickerStartAlarme";
            dtPickerStartAlarme.Size = new System.Drawing.Size(45, 20);
            dtPickerStartAlarme.TabIndex = 16;
            dtPickerStartAlarme.Text = "0700";
            dtPickerStartAlarme.MaskInputRejected += new MaskInputRejectedEventHandler(this.dtPickerStartAlarme_MaskInputRejected);
            dtPickerStartAlarme.KeyPress += new KeyPressEventHandler(this.ValidateNumber);
            dtPickerStartAlarme.Leave += new EventHandler(this.dtPickerStartAlarme_Leave);
            // 
            // label142
            // 
            label142.AutoSize = true;
            // AutoSize is true on this label and on every other label here. The Size values are
            // therefore recalculated from the text and font at layout time, and the figures
            // written in the designer only serve as first guesses.
            label142.Location = new System.Drawing.Point(334, 138);
            label142.Name = "label142";
            label142.Size = new System.Drawing.Size(23, 14);
            label142.TabIndex = 15;
            label142.Text = "Fim";
            // 
            // label141
            // 
            label141.AutoSize = true;
            label141.Location = new System.Drawing.Point(220, 138);
            label141.Name = "label141";
            label141.Size = new System.Drawing.Size(31, 14);
            label141.TabIndex = 14;
            label141.Text = "Início";
            // 
            // cbEnableTimeAlarme
            // 
            cbEnableTimeAlarme.AutoSize = true;
            // The "Limitar Horário" checkbox starts unchecked, as no Checked value is assigned.
            // Its CheckedChanged handler does not run during initialisation, only on later
            // changes. Any state that depends on it, such as the disabled time boxes beside it,
            // must match the unchecked default set here.
            cbEnableTimeAlarme.Location = new System.Drawing.Point(104, 137);
            cbEnableTimeAlarme.Name = "cbEnableTimeAlarme";
            cbEnableTimeAlarme.Size = new System.Drawing.Size(95, 18);
            cbEnableTimeAlarme.TabIndex = 13;
            cbEnableTimeAlarme.Text = "Limitar Horário";
            cbEnableTimeAlarme.UseVisualStyleBackColor = true;
            cbEnableTimeAlarme.CheckedChanged += new EventHandler(this.cbEnableTimeAlarme_CheckedChanged);
            // 
            // label140
            // 
            label140.AutoSize = true;
            label140.Location = new System.Drawing.Point(134, 194);
            label140.Name = "label140";
            label140.Size = new System.Drawing.Size(255, 14);
            label140.TabIndex = 9;
            label140.Text = "Habilitar alarme de porta aberta somente no período";
            // 
            // lblPainelSenhaPortaAberta
            // 
            lblPainelSenhaPortaAberta.AutoSize = true;
            // The caption spans 310 pixels from x 134, ending at 444, well inside the 549-pixel
            // page. The password box below it starts at x 223 and is 100 pixels wide.
            lblPainelSenhaPortaAberta.Location = new System.Drawing.Point(134, 33);
            lblPainelSenhaPortaAberta.Name = "lblPainelSenhaPortaAberta";
            lblPainelSenhaPortaAberta.Size = new System.Drawing.Size(310, 14);
            lblPainelSenhaPortaAberta.TabIndex = 8;
            lblPainelSenhaPortaAberta.Text = "Senha para desabilitar alarme de porta aberta temporariamente";
            // 
            // txtSenhaDesabilitarPortaAberta
            // 
            txtSenhaDesabilitarPortaAberta.Location = new System.Drawing.Point(223, 57);
            // MaxLength stops the user from typing or pasting a fifth character. It does not limit
            // text assigned from code, so a longer value loaded programmatically would still show
            // in full.
            txtSenhaDesabilitarPortaAberta.MaxLength = 4;
            txtSenhaDesabilitarPortaAberta.Name = "txtSenhaDesabilitarPortaAberta";
            txtSenhaDesabilitarPortaAberta.Size = new System.Drawing.Size(100, 20);
            txtSenhaDesabilitarPortaAberta.TabIndex = 7;
            // Keystrokes pass through ValidateNumber, and the value is read again in the Leave
            // handler. Input is therefore filtered character by character while typing, and the
            // whole value is handled once when focus leaves.
            txtSenhaDesabilitarPortaAberta.KeyPress += new KeyPressEventHandler(this.ValidateNumber);
            txtSenhaDesabilitarPortaAberta.Leave += new EventHandler(this.txtSenhaDesabilitarPortaAberta_Leave);
            // 
            // cbEnableAlarmeSabado
            // 
            cbEnableAlarmeSabado.AutoSize = true;
            // Checked and CheckState describe one state in two forms, and setting one updates the
            // other. Both are set to checked here for all seven day boxes, so every day starts
            // enabled. If a default is edited, both lines have to agree.
            cbEnableAlarmeSabado.Checked = true;
            cbEnableAlarmeSabado.CheckState = System.Windows.Forms.CheckState.Checked;
            // The seven day boxes form two rows: Domingo, Segunda, Terça and Quarta at y 229, and
            // Quinta, Sexta and Sábado at y 253. TabIndex runs 0 for Domingo to 6 for Sábado, so
            // Tab moves through the week in order, whatever order the page's Controls.Add calls
            // use.
            cbEnableAlarmeSabado.Location = new System.Drawing.Point(326, 253);
            cbEnableAlarmeSabado.Name = "cbEnableAlarmeSabado";
            cbEnableAlarmeSabado.Size = new System.Drawing.Size(63, 18);
            cbEnableAlarmeSabado.TabIndex = 6;
            cbEnableAlarmeSabado.Text = "Sábado";
            cbEnableAlarmeSabado.UseVisualStyleBackColor = true;
            // 
            // cbEnableAlarmeSexta
            // 
            cbEnableAlarmeSexta.AutoSize = true;
            cbEnableAlarmeSexta.Checked = true;
            cbEnableAlarmeSexta.CheckState = System.Windows.Forms.CheckState.Checked;
            cbEnableAlarmeSexta.Location = new System.Drawing.Point(238, 253);
            cbEnableAlarmeSexta.Name = "cbEnableAlarmeSexta";
            cbEnableAlarmeSexta.Size = new System.Drawing.Size(82, 18);
            cbEnableAlarmeSexta.TabIndex = 5;
            cbEnableAlarmeSexta.Text = "Sexta-Feira";
            cbEnableAlarmeSexta.UseVisualStyleBackColor = true;
            // 
            // cbEnableAlarmeQuinta
            // 
            cbEnableAlarmeQuinta.AutoSize = true;
            cbEnableAlarmeQuinta.Checked = true;
            cbEnableAlarmeQuinta.CheckState = System.Windows.Forms.CheckState.Checked;
            cbEnableAlarmeQuinta.Location = new System.Drawing.Point(147, 253);
            cbEnableAlarmeQuinta.Name = "cbEnableAlarmeQuinta";
            cbEnableAlarmeQuinta.Size = new System.Drawing.Size(85, 18);
            cbEnableAlarmeQuinta.TabIndex = 4;
            cbEnableAlarmeQuinta.Text = "Quinta-Feira";
            cbEnableAlarmeQuinta.UseVisualStyleBackColor = true;
            // 
            // cbEnableAlarmeQuarta
            // 
            cbEnableAlarmeQuarta.AutoSize = true;
            cbEnableAlarmeQuarta.Checked = true;
            cbEnableAlarmeQuarta.CheckState = System.Windows.Forms.CheckState.Checked;
            cbEnableAlarmeQuarta.Location = new System.Drawing.Point(361, 229);
            cbEnableAlarmeQuarta.Name = "cbEnableAlarmeQuarta";
            cbEnableAlarmeQuarta.Size = new System.Drawing.Size(87, 18);
            cbEnableAlarmeQuarta.TabIndex = 3;
            cbEnableAlarmeQuarta.Text = "Quarta-Feira";
            cbEnableAlarmeQuarta.UseVisualStyleBackColor = true;
            // 
            // cbEnableAlarmeTerca
            // 
            cbEnableAlarmeTerca.AutoSize = true;
            cbEnableAlarmeTerca.Checked = true;
            cbEnableAlarmeTerca.CheckState = System.Windows.Forms.CheckState.Checked;
            cbEnableAlarmeTerca.Location = new System.Drawing.Point(274, 229);
            cbEnableAlarmeTerca.Name = "cbEnableAlarmeTerca";
            cbEnableAlarmeTerca.Size = new System.Drawing.Size(81, 18);
            cbEnableAlarmeTerca.TabIndex = 2;
            cbEnableAlarmeTerca.Text = "Terça-Feira";
            cbEnableAlarmeTerca.UseVisualStyleBackColor = true;
            // 
            // cbEnableAlarmeSegunda
            // 
            cbEnableAlarmeSegunda.AutoSize = true;
            cbEnableAlarmeSegunda.Checked = true;
            cbEnableAlarmeSegunda.CheckState = System.Windows.Forms.CheckState.Checked;
            cbEnableAlarmeSegunda.Location = new System.Drawing.Point(171, 229);
            cbEnableAlarmeSegunda.Name = "cbEnableAlarmeSegunda";
            cbEnableAlarmeSegunda.Size = new System.Drawing.Size(97, 18);
            cbEnableAlarmeSegunda.TabIndex = 1;
            cbEnableAlarmeSegunda.Text = "Segunda-Feira";
            cbEnableAlarmeSegunda.UseVisualStyleBackColor = true;
            // 
            // cbEnableAlarmeDomingo
            // 
            cbEnableAlarmeDomingo.AutoSize = true;
            cbEnableAlarmeDomingo.Checked = true;
            cbEnableAlarmeDomingo.CheckState = System.Windows.Forms.CheckState.Checked;
            cbEnableAlarmeDomingo.Location = new System.Drawing.Point(98, 229);
            cbEnableAlarmeDomingo.Name = "cbEnableAlarmeDomingo";
            cbEnableAlarmeDomingo.Size = new System.Drawing.Size(67, 18);
            // Domingo takes TabIndex 0, so it is the first of the day boxes in keyboard order. The
            // page also holds the alarm fields, with TabIndex 7 for the password box and 13 to 17
            // for the schedule row, so Tab reaches the days before those fields.
            cbEnableAlarmeDomingo.TabIndex = 0;
            cbEnableAlarmeDomingo.Text = "Domingo";
            cbEnableAlarmeDomingo.UseVisualStyleBackColor = true;
            // 
            // tabIdentifyTAG
            // 
            tabIdentifyTAG.BackColor = System.Drawing.SystemColors.Control;
            // Controls here carry TabIndex 27 to 32, so within this page Tab visits the "LER"
            // button (27) first. It then visits the two read-only text boxes (28, 29), the labels
            // (30, 31) and finally the hidden "GRAVAR" button (32). Hidden controls are skipped by
            // Tab.
            tabIdentifyTAG.Controls.Add(btWriteTag);
            tabIdentifyTAG.Controls.Add(this.label2);
            tabIdentifyTAG.Controls.Add(this.label1);
            tabIdentifyTAG.Controls.Add(txtApartTag);
            tabIdentifyTAG.Controls.Add(txtTagID);
            tabIdentifyTAG.Controls.Add(this.btIdentifyTAG);
            // The page sets BackColor to SystemColors.Control, which makes it match the form's
            // standard background instead of the lighter page colour some visual styles use.
            tabIdentifyTAG.Location = new System.Drawing.Point(4, 22);
            tabIdentifyTAG.Name = "tabIdentifyTAG";
            tabIdentifyTAG.Padding = new System.Windows.Forms.Padding(3);
            tabIdentifyTAG.Size = new System.Drawing.Size(549, 351);
            tabIdentifyTAG.TabIndex = 20;
            tabIdentifyTAG.Text = "Identificar TAG";
            // 
            // btWriteTag
            // 
            btWriteTag.Location = new System.Drawing.Point(258, 212);
            btWriteTag.Name = "btWriteTag";
            btWriteTag.Size = new System.Drawing.Size(75, 23);
            btWriteTag.TabIndex = 32;
            btWriteTag.Text = "GRAVAR";
            btWriteTag.UseVisualStyleBackColor = true;
            // The write button starts hidden. Its Click handler is wired anyway, so if code makes
            // it visible it works at once, with no extra subscription step.
            btWriteTag.Visible = false;
            btWriteTag.Click += new EventHandler(this.btWriteTag_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(159, 112);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 14);
            this.label2.TabIndex = 31;
            this.label2.Text = "APARTAMENTO";
            // The "APARTAMENTO" caption and its text box start hidden together. They have to be
            // shown or hidden as a pair to keep the caption next to its field: label at (159,
            // 112), box at (248, 109).
            this.label2.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(195, 138);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 14);
            this.label1.TabIndex = 30;
            this.label1.Text = "MAC";
            // 
            // txtApartTag
            // 
            txtApartTag.Location = new System.Drawing.Point(248, 109);
            txtApartTag.Name = "txtApartTag";
            // This box is ReadOnly, so the user can select and copy its text but not edit it. Any
            // value it shows has to be written by code.
            txtApartTag.ReadOnly = true;
            txtApartTag.Size = new System.Drawing.Size(100, 20);
            txtApartTag.TabIndex = 29;
            txtApartTag.Visible = false;
            // 
            // txtTagID
            // 
            txtTagID.Location = new System.Drawing.Point(248, 135);
            txtTagID.Name = "txtTagID";
            txtTagID.ReadOnly = true;
            txtTagID.Size = new System.Drawing.Size(100, 20);
            txtTagID.TabIndex = 28;
            // 
            // btIdentifyTAG
            // 
            this.btIdentifyTAG.Location = new System.Drawing.Point(258, 173);
            this.btIdentifyTAG.Name = "btIdentifyTAG";
            this.btIdentifyTAG.Size = new System.Drawing.Size(75, 23);
            this.btIdentifyTAG.TabIndex = 27;
            this.btIdentifyTAG.Text = "LER";
            this.btIdentifyTAG.UseVisualStyleBackColor = true;
            // Clicking "LER" runs btIdentifyTAG_Click. Beside it sits txtTagID, which is read-only
            // and labelled "MAC", and at TabIndex 28 it follows the button in keyboard order.
            this.btIdentifyTAG.Click += new EventHandler(this.btIdentifyTAG_Click);
            // 
            // tabTelemetrixConn
            // 
            tabTelemetrixConn.BackColor = System.Drawing.SystemColors.Control;
            // The network page holds server addresses, link type checkboxes, Wi-Fi mode, the Wi-Fi
            // group and the connection-timing group. Server fields and the mode combo start
            // disabled, while the Celular and Wifi checkboxes start enabled with handlers
            // attached.
            tabTelemetrixConn.Controls.Add(lblResetTelemetrix);
            tabTelemetrixConn.Controls.Add(gbConfigsKeepConnection);
            tabTelemetrixConn.Controls.Add(gbConfigWifi);
            tabTelemetrixConn.Controls.Add(label41);
            tabTelemetrixConn.Controls.Add(cbWifiMode);
            tabTelemetrixConn.Controls.Add(chTeleEnableWifi);
            tabTelemetrixConn.Controls.Add(this.label9);
            tabTelemetrixConn.Controls.Add(txtTeleSecondaryServer);
            tabTelemetrixConn.Controls.Add(chTeleEnableCel);
            tabTelemetrixConn.Controls.Add(this.label3);
            tabTelemetrixConn.Controls.Add(txtTelePrimaryServer);
            // The primary and secondary server boxes share x 131, at y 30 and y 56, with their
            // captions right-aligned against x 125. The Celular (x 131) and Wifi (x 218)
            // checkboxes sit below them at y 97.
            tabTelemetrixConn.Location = new System.Drawing.Point(4, 22);
            tabTelemetrixConn.Name = "tabTelemetrixConn";
            tabTelemetrixConn.Padding = new System.Windows.Forms.Padding(3);
            tabTelemetrixConn.Size = new System.Drawing.Size(549, 351);
            tabTelemetrixConn.TabIndex = 21;
            tabTelemetrixConn.Text = "Rede";
            // 
            // lblResetTelemetrix
            // 
            lblResetTelemetrix.AutoSize = true;
            // The link label sits at x 421 and is about 122 pixels wide, ending near x 543, which
            // keeps it inside the page's 549-pixel width in the top-right corner. TabStop set to
            // true lets the keyboard reach it. Pressing Enter or Space on a focused link raises
            // LinkClicked just as a click does.
            lblResetTelemetrix.Location = new System.Drawing.Point(421, 3);
            lblResetTelemetrix.Name = "lblResetTelemetrix";
            lblResetTelemetrix.Size = new System.Drawing.Size(122, 14);
            lblResetTelemetrix.TabIndex = 41;
            lblResetTelemetrix.TabStop = true;
            lblResetTelemetrix.Text = "Reiniciar Configurações";
            // LinkClicked fires once per activation, by click or by keyboard. The handler receives
            // the link that was activated, which is the whole caption here because no link range
            // is set.
            lblResetTelemetrix.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lblResetTelemetrix_LinkClicked);
            // 
            // gbConfigsKeepConnection
            // 
            gbConfigsKeepConnection.Controls.Add(chKeepActiveConnection);
            gbConfigsKeepConnection.Controls.Add(label51);
            gbConfigsKeepConnection.Controls.Add(txtDataCheckInterval);
            gbConfigsKeepConnection.Controls.Add(txtInactiveConnection);
            gbConfigsKeepConnection.Controls.Add(label53);
            gbConfigsKeepConnection.Controls.Add(label52);
            gbConfigsKeepConnection.Controls.Add(txtTransmissionInterval);
            // The group's TabStop is false, which is normal for a container. Tab goes straight to
            // its children, ordered by their TabIndex values 31 to 37.
            gbConfigsKeepConnection.Location = new System.Drawing.Point(364, 93);
            gbConfigsKeepConnection.Name = "gbConfigsKeepConnection";
            gbConfigsKeepConnection.Size = new System.Drawing.Size(179, 230);
            gbConfigsKeepConnection.TabIndex = 40;
            gbConfigsKeepConnection.TabStop = false;
            // 
            // chKeepActiveConnection
            // 
            chKeepActiveConnection.AutoSize = true;
            chKeepActiveConnection.Location = new System.Drawing.Point(16, 28);
            chKeepActiveConnection.Name = "chKeepActiveConnection";
            chKeepActiveConnection.Size = new System.Drawing.Size(132, 18);
            chKeepActiveConnection.TabIndex = 35;
            chKeepActiveConnection.Text = "Manter Conexão Ativa";
            chKeepActiveConnection.UseVisualStyleBackColor = true;
            // 
            // label51
            // 
            label51.AutoSize = true;
            label51.Location = new System.Drawing.Point(9, 67);
            label51.Name = "label51";
            label51.Size = new System.Drawing.Size(146, 14);
            label51.TabIndex = 31;
            label51.Text = "Tempo conexão Inativa (seg)";
            // 
            // txtDataCheckInterval
            // 
            txtDataCheckInterval.Location = new System.Drawing.Point(27, 187);
            // Three characters limit the check interval to at most 999 seconds, going by the
            // caption's "(seg)". Only ValidateNumber is attached here, with no Leave handler, so
            // any range check for this field has to happen wherever the value is read.
            txtDataCheckInterval.MaxLength = 3;
            txtDataCheckInterval.Name = "txtDataCheckInterval";
            txtDataCheckInterval.Size = new System.Drawing.Size(121, 20);
            txtDataCheckInterval.TabIndex = 37;
            txtDataCheckInterval.KeyPress += new KeyPressEventHandler(this.ValidateNumber);
            // 
            // txtInactiveConnection
            // 
            txtInactiveConnection.Location = new System.Drawing.Point(27, 87);
            txtInactiveConnection.MaxLength = 3;
            txtInactiveConnection.Name = "txtInactiveConnection";
            txtInactiveConnection.Size = new System.Drawing.Size(121, 20);
            txtInactiveConnection.TabIndex = 32;
            // txtInactiveConnection also takes up to three characters, so up to 999 seconds. Like
            // the check interval it has a KeyPress filter but no Leave handler.
            txtInactiveConnection.KeyPress += new KeyPressEventHandler(this.ValidateNumber);
            // 
            // label53
            // 
            label53.AutoSize = true;
            label53.Location = new System.Drawing.Point(9, 170);
            label53.Name = "label53";
            label53.Size = new System.Drawing.Size(162, 14);
            label53.TabIndex = 36;
            label53.Text = "Frequencia de verificação (seg)";
            // 
            // label52
            // 
            label52.AutoSize = true;
            label52.Location = new System.Drawing.Point(9, 114);
            label52.Name = "label52";
            label52.Size = new System.Drawing.Size(167, 14);
            label52.TabIndex = 33;
            label52.Text = "Frequencia de transmissão (seg)";
            // 
            // txtTransmissionInterval
            // 
            txtTransmissionInterval.Location = new System.Drawing.Point(27, 137);
            // Five characters allow up to 99999 seconds for the transmission interval, so it can
            // be much longer than the other two timing fields. On this page it is the only timing
            // field that also runs CompareValueOnLeave.
            txtTransmissionInterval.MaxLength = 5;
            txtTransmissionInterval.Name = "txtTransmissionInterval";
            txtTransmissionInterval.Size = new System.Drawing.Size(121, 20);
            txtTransmissionInterval.TabIndex = 34;
            txtTransmissionInterval.KeyPress += new KeyPressEventHandler(this.ValidateNumber);
            // CompareValueOnLeave is shared by this field and by several relay, RS485 and
            // time-zone fields on the controls page. It receives the control as sender, so it can
            // tell which field lost focus, and it runs after each edit session ends.
            txtTransmissionInterval.Leave += new EventHandler(this.CompareValueOnLeave);
            // 
            // gbConfigWifi
            // 
            gbConfigWifi.Controls.Add(txtSSID);
            gbConfigWifi.Controls.Add(btAvaliableWifi);
            gbConfigWifi.Controls.Add(txtWifiIP);
            gbConfigWifi.Controls.Add(label24);
            gbConfigWifi.Controls.Add(txtWifiMask);
            gbConfigWifi.Controls.Add(label46);
            gbConfigWifi.Controls.Add(txtWifiGateway);
            gbConfigWifi.Controls.Add(label47);
            gbConfigWifi.Controls.Add(txtWifiDNS);
            gbConfigWifi.Controls.Add(label48);
            gbConfigWifi.Controls.Add(chDHCP);
            gbConfigWifi.Controls.Add(label11);
            gbConfigWifi.Controls.Add(label10);
            gbConfigWifi.Controls.Add(txtWifiPass);
            // A disabled group disables all of its children, whatever their own Enabled values
            // are. So even txtWifiDNS and the "..." button, which are not disabled one by one,
            // cannot be used until code enables the group. Once it is enabled, those two work at
            // once, while SSID, password, IP, mask, gateway and DHCP stay disabled until code
            // turns each of them on.
            gbConfigWifi.Enabled = false;
            gbConfigWifi.Location = new System.Drawing.Point(39, 121);
            gbConfigWifi.Name = "gbConfigWifi";
            gbConfigWifi.Size = new System.Drawing.Size(319, 212);
            gbConfigWifi.TabIndex = 39;
            gbConfigWifi.TabStop = false;
            // 
            // txtSSID
            // 
            txtSSID.Enabled = false;
            // txtSSID at (91, 11) inside the group at (39, 121) lands at about (130, 132) on the
            // page. The scan button at x 286, 25 pixels wide, ends at 311, inside the group's
            // 319-pixel width.
            txtSSID.Location = new System.Drawing.Point(91, 11);
            // MaxLength is 32 for both SSID and password here. As everywhere, it limits only what
            // the user types or pastes, not values set by code.
            txtSSID.MaxLength = 32;
            txtSSID.Name = "txtSSID";
            txtSSID.Size = new System.Drawing.Size(189, 20);
            txtSSID.TabIndex = 21;
            // 
            // btAvaliableWifi
            // 
            btAvaliableWifi.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            btAvaliableWifi.Location = new System.Drawing.Point(286, 10);
            btAvaliableWifi.Name = "btAvaliableWifi";
            btAvaliableWifi.Size = new System.Drawing.Size(25, 23);
            btAvaliableWifi.TabIndex = 38;
            btAvaliableWifi.Text = "...";
            btAvaliableWifi.UseVisualStyleBackColor = true;
            btAvaliableWifi.Click += new EventHandler(this.btAvaliableWifi_Click);
            // 
            // txtWifiIP
            // 
            txtWifiIP.Enabled = false;
            txtWifiIP.Location = new System.Drawing.Point(91, 78);
            txtWifiIP.MaxLength = 16;
            txtWifiIP.Name = "txtWifiIP";
            txtWifiIP.Size = new System.Drawing.Size(189, 20);
            txtWifiIP.TabIndex = 11;
            // The four address boxes share the ValidateIPAddress keystroke filter instead of
            // ValidateNumber. None of them has a Leave handler, so whole-address checks cannot
            // happen when focus leaves these boxes.
            txtWifiIP.KeyPress += new KeyPressEventHandler(this.ValidateIPAddress);
            // 
            // label24
            // 
            label24.AutoSize = true;
            label24.Location = new System.Drawing.Point(59, 81);
            label24.Name = "label24";
            label24.Size = new System.Drawing.Size(15, 14);
            label24.TabIndex = 12;
            label24.Text = "IP";
            // 
            // txtWifiMask
            // 
            txtWifiMask.Enabled = false;
            txtWifiMask.Location = new System.Drawing.Point(91, 104);
            txtWifiMask.MaxLength = 16;
            txtWifiMask.Name = "txtWifiMask";
            txtWifiMask.Size = new System.Drawing.Size(189, 20);
            txtWifiMask.TabIndex = 13;
            txtWifiMask.KeyPress += new KeyPressEventHandler(this.ValidateIPAddress);
            // 
            // label46
            // 
            label46.AutoSize = true;
            label46.Location = new System.Drawing.Point(25, 107);
            label46.Name = "label46";
            label46.Size = new System.Drawing.Size(49, 14);
            label46.TabIndex = 14;
            label46.Text = "Máscara";
            // 
            // txtWifiGateway
            // 
            txtWifiGateway.Enabled = false;
            txtWifiGateway.Location = new System.Drawing.Point(91, 130);
            txtWifiGateway.MaxLength = 16;
            txtWifiGateway.Name = "txtWifiGateway";
            txtWifiGateway.Size = new System.Drawing.Size(189, 20);
            txtWifiGateway.TabIndex = 15;
            txtWifiGateway.KeyPress += new KeyPressEventHandler(this.ValidateIPAddress);
            // 
            // label47
            // 
            label47.AutoSize = true;
            label47.Location = new System.Drawing.Point(22, 133);
            label47.Name = "label47";
            label47.Size = new System.Drawing.Size(52, 14);
            label47.TabIndex = 16;
            label47.Text = "Gateway";
            // 
            // txtWifiDNS
            // 
            txtWifiDNS.Location = new System.Drawing.Point(91, 157);
            txtWifiDNS.MaxLength = 16;
            txtWifiDNS.Name = "txtWifiDNS";
            txtWifiDNS.Size = new System.Drawing.Size(189, 20);
            txtWifiDNS.TabIndex = 17;
            txtWifiDNS.KeyPress += new KeyPressEventHandler(this.ValidateIPAddress);
            // 
            // label48
            // 
            label48.AutoSize = true;
            label48.Location = new System.Drawing.Point(46, 160);
            label48.Name = "label48";
            label48.Size = new System.Drawing.Size(28, 14);
            label48.TabIndex = 18;
            label48.Text = "DNS";
            // 
            // chDHCP
            // 
            chDHCP.AutoSize = true;
            // The DHCP checkbox starts disabled and unchecked. Its CheckedChanged handler runs
            // only when the checked state changes later, not during this initialisation.
            chDHCP.Enabled = false;
            chDHCP.Location = new System.Drawing.Point(97, 195);
            chDHCP.Name = "chDHCP";
            chDHCP.Size = new System.Drawing.Size(53, 18);
            chDHCP.TabIndex = 20;
            chDHCP.Text = "DHCP";
            chDHCP.UseVisualStyleBackColor = true;
            // The handler is attached after the starting state is set. Changes made from code
            // afterwards, such as loading settings by setting Checked, will raise it just as a
            // user click would.
            chDHCP.CheckedChanged += new EventHandler(this.chDHCP_CheckedChanged);
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(55, 17);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(30, 14);
            label11.TabIndex = 22;
            label11.Text = "SSID";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(47, 37);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(38, 14);
            label10.TabIndex = 24;
            label10.Text = "Senha";
            // 
            // txtWifiPass
            // 
            txtWifiPass.Enabled = false;
            txtWifiPass.Location = new System.Drawing.Point(91, 37);
            txtWifiPass.MaxLength = 32;
            txtWifiPass.Name = "txtWifiPass";
            txtWifiPass.Size = new System.Drawing.Size(189, 20);
            txtWifiPass.TabIndex = 23;
            // 
            // label41
            // 
            label41.AutoSize = true;
            label41.Location = new System.Drawing.Point(431, 33);
            label41.Name = "label41";
            label41.Size = new System.Drawing.Size(54, 14);
            label41.TabIndex = 26;
            label41.Text = "Modo Wifi";
            // 
            // cbWifiMode
            // 
            cbWifiMode.Enabled = false;
            cbWifiMode.FormattingEnabled = true;
            // The two mode entries are "SOFT" at index 0 and "AP" at index 1. The combo keeps the
            // default DropDown style, so when enabled the user can also type free text that
            // matches neither entry. Code reading it should allow for SelectedIndex being -1.
            cbWifiMode.Items.AddRange(new object[] {
            "SOFT",
            "AP"});
            cbWifiMode.Location = new System.Drawing.Point(396, 51);
            cbWifiMode.Name = "cbWifiMode";
            cbWifiMode.Size = new System.Drawing.Size(121, 22);
            cbWifiMode.TabIndex = 25;
            // 
            // chTeleEnableWifi
            // 
            chTeleEnableWifi.AutoSize = true;
            chTeleEnableWifi.Location = new System.Drawing.Point(218, 97);
            chTeleEnableWifi.Name = "chTeleEnableWifi";
            chTeleEnableWifi.Size = new System.Drawing.Size(44, 18);
            chTeleEnableWifi.TabIndex = 19;
            chTeleEnableWifi.Text = "Wifi";
            chTeleEnableWifi.UseVisualStyleBackColor = true;
            // The Wifi and Celular checkboxes each have their own CheckedChanged handler and no
            // default checked state. Nothing here links the two, so both can be checked at once
            // unless the handlers prevent it.
            chTeleEnableWifi.CheckedChanged += new EventHandler(this.chTeleEnableWifi_CheckedChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(19, 59);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(106, 14);
            this.label9.TabIndex = 4;
            this.label9.Text = "Servidor Secundário";
            // 
            // txtTeleSecondaryServer
            // 
            txtTeleSecondaryServer.Enabled = false;
            txtTeleSecondaryServer.Location = new System.Drawing.Point(131, 56);
            txtTeleSecondaryServer.MaxLength = 100;
            txtTeleSecondaryServer.Name = "txtTeleSecondaryServer";
            txtTeleSecondaryServer.Size = new System.Drawing.Size(189, 20);
            txtTeleSecondaryServer.TabIndex = 3;
            // 
            // chTeleEnableCel
            // 
            chTeleEnableCel.AutoSize = true;
            chTeleEnableCel.Location = new System.Drawing.Point(131, 97);
            chTeleEnableCel.Name = "chTeleEnableCel";
            chTeleEnableCel.Size = new System.Drawing.Size(59, 18);
            chTeleEnableCel.TabIndex = 2;
            chTeleEnableCel.Text = "Celular";
            chTeleEnableCel.UseVisualStyleBackColor = true;
            // Celular takes TabIndex 2, between the primary server box (0) and its caption (1),
            // and the secondary server box (3). In keyboard order it comes right after the primary
            // address.
            chTeleEnableCel.CheckedChanged += new EventHandler(this.chTeleEnableCel_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(36, 33);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 14);
            this.label3.TabIndex = 1;
            this.label3.Text = "Servidor Primário";
            // 
            // txtTelePrimaryServer
            // 
            txtTelePrimaryServer.Enabled = false;
            // Both server boxes start disabled, with MaxLength 100. They have no KeyPress or Leave
            // handlers, so any check on the host text has to happen where the value is used.
            txtTelePrimaryServer.Location = new System.Drawing.Point(131, 30);
            txtTelePrimaryServer.MaxLength = 100;
            txtTelePrimaryServer.Name = "txtTelePrimaryServer";
            txtTelePrimaryServer.Size = new System.Drawing.Size(189, 20);
            txtTelePrimaryServer.TabIndex = 0;
            // 
            // tabTelemetrixIOs
            // 
            tabTelemetrixIOs.BackColor = System.Drawing.SystemColors.Control;
            // The IO page holds only two FlowLayoutPanels, and none of their children are created
            // here. Output is added before input, but the two panels do not overlap, so that order
            // changes nothing on screen.
            tabTelemetrixIOs.Controls.Add(flPanelTelemetriaOutput);
            tabTelemetrixIOs.Controls.Add(flPanelTelemetriaInput);
            tabTelemetrixIOs.Location = new System.Drawing.Point(4, 22);
            tabTelemetrixIOs.Name = "tabTelemetrixIOs";
            tabTelemetrixIOs.Padding = new System.Windows.Forms.Padding(3);
            tabTelemetrixIOs.Size = new System.Drawing.Size(549, 351);
            tabTelemetrixIOs.TabIndex = 22;
            tabTelemetrixIOs.Text = "IOs";
            // 
            // flPanelTelemetriaOutput
            // 
            flPanelTelemetriaOutput.AutoScroll = true;
            // The output panel starts at y 241 and is 97 high, ending at 338. The input panel
            // covers y 3 to 235, which leaves a 6-pixel gap. With AutoScroll on, either panel
            // shows a scroll bar once its children flow past its 543-pixel width or its height.
            flPanelTelemetriaOutput.Location = new System.Drawing.Point(3, 241);
            flPanelTelemetriaOutput.Name = "flPanelTelemetriaOutput";
            flPanelTelemetriaOutput.Size = new System.Drawing.Size(543, 97);
            flPanelTelemetriaOutput.TabIndex = 1;
            // 
            // flPanelTelemetriaInput
            // 
            flPanelTelemetriaInput.AutoScroll = true;
            // The input panel takes most of the page, 232 of the roughly 335 pixels the two panels
            // span, as a plain size ratio with no layout rule behind it. Resizing one panel means
            // moving the other to keep the gap.
            flPanelTelemetriaInput.Location = new System.Drawing.Point(3, 3);
            flPanelTelemetriaInput.Name = "flPanelTelemetriaInput";
            flPanelTelemetriaInput.Size = new System.Drawing.Size(543, 232);
            flPanelTelemetriaInput.TabIndex = 0;
            // 
            // tabTelemetrixConfigIOs
            // 
            tabTelemetrixConfigIOs.BackColor = System.Drawing.SystemColors.Control;
            // The telemetry page mixes debounce and time-zone fields, the count-setting row, the
            // four output buttons and the mode group. TabIndex on this page runs from 5 for the
            // first debounce box up to 28 for the output group.
            tabTelemetrixConfigIOs.Controls.Add(bgBtSaidas);
            tabTelemetrixConfigIOs.Controls.Add(txtSetCountIO);
            tabTelemetrixConfigIOs.Controls.Add(cbIOSetCount);
            tabTelemetrixConfigIOs.Controls.Add(btSetCountIO);
            tabTelemetrixConfigIOs.Controls.Add(gbModosTelemetrix);
            tabTelemetrixConfigIOs.Controls.Add(lblNtpTz);
            tabTelemetrixConfigIOs.Controls.Add(txtNTPTZ);
            tabTelemetrixConfigIOs.Controls.Add(label49);
            tabTelemetrixConfigIOs.Controls.Add(txtDebounceInputDiferencial);
            tabTelemetrixConfigIOs.Controls.Add(label50);
            tabTelemetrixConfigIOs.Controls.Add(txtDebounceInputPulsada);
            tabTelemetrixConfigIOs.Location = new System.Drawing.Point(4, 22);
            tabTelemetrixConfigIOs.Name = "tabTelemetrixConfigIOs";
            tabTelemetrixConfigIOs.Padding = new System.Windows.Forms.Padding(3);
            tabTelemetrixConfigIOs.Size = new System.Drawing.Size(549, 351);
            tabTelemetrixConfigIOs.TabIndex = 23;
            tabTelemetrixConfigIOs.Text = "Telemetrix";
            // 
            // bgBtSaidas
            // 
            bgBtSaidas.Controls.Add(btOutput2);
            bgBtSaidas.Controls.Add(btOutput3);
            bgBtSaidas.Controls.Add(btOutput1);
            bgBtSaidas.Controls.Add(btOutput4);
            bgBtSaidas.Location = new System.Drawing.Point(65, 194);
            bgBtSaidas.Name = "bgBtSaidas";
            bgBtSaidas.Size = new System.Drawing.Size(434, 51);
            bgBtSaidas.TabIndex = 28;
            // The output group is 434 pixels wide starting at x 65, and its last button ends at
            // 336 + 75 = 411, inside that width. The mode group below it uses the same x and
            // width, so the two line up.
            bgBtSaidas.TabStop = false;            
            // 
            // btOutput2
            // 
            btOutput2.Location = new System.Drawing.Point(136, 19);
            btOutput2.Name = "btOutput2";
            btOutput2.Size = new System.Drawing.Size(75, 23);
            btOutput2.TabIndex = 13;
            btOutput2.Text = "Saida 2";
            btOutput2.UseVisualStyleBackColor = true;
            btOutput2.Click += new EventHandler(this.btOutput2_Click);
            // 
            // btOutput3
            // 
            btOutput3.Location = new System.Drawing.Point(236, 19);
            btOutput3.Name = "btOutput3";
            btOutput3.Size = new System.Drawing.Size(75, 23);
            btOutput3.TabIndex = 14;
            btOutput3.Text = "Saida 3";
            btOutput3.UseVisualStyleBackColor = true;
            btOutput3.Click += new EventHandler(this.btOutput3_Click);
            // 
            // btOutput1
            // 
            btOutput1.Location = new System.Drawing.Point(28, 19);
            btOutput1.Name = "btOutput1";
            btOutput1.Size = new System.Drawing.Size(75, 23);
            btOutput1.TabIndex = 12;
            btOutput1.Text = "Saida 1";
            btOutput1.UseVisualStyleBackColor = true;
            btOutput1.Click += new EventHandler(this.btOutput1_Click);
            // 
            // btOutput4
            // 
            btOutput4.Location = new System.Drawing.Point(336, 19);
            btOutput4.Name = "btOutput4";
            btOutput4.Size = new System.Drawing.Size(75, 23);
            btOutput4.TabIndex = 15;
            btOutput4.Text = "Saida 4";
            btOutput4.UseVisualStyleBackColor = true;
            btOutput4.Click += new EventHandler(this.btOutput4_Click);
            // 
            // txtSetCountIO
            // 
            txtSetCountIO.Location = new System.Drawing.Point(360, 168);
            // The count box allows 30 characters, far more than the other numeric fields here. It
            // starts at "0" and filters keys through ValidateNumber. Turning 30 digits into a
            // number can overflow, so whatever parses it must expect that.
            txtSetCountIO.MaxLength = 30;
            txtSetCountIO.Name = "txtSetCountIO";
            txtSetCountIO.Size = new System.Drawing.Size(76, 20);
            txtSetCountIO.TabIndex = 27;
            txtSetCountIO.Text = "0";
            txtSetCountIO.KeyPress += new KeyPressEventHandler(this.ValidateNumber);
            // 
            // cbIOSetCount
            // 
            cbIOSetCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbIOSetCount.FormattingEnabled = true;
            // Index 0 is "Todas", and indexes 1 to 16 hold the text "1" to "16". The numbered
            // entries therefore have a SelectedIndex equal to their own number: picking "5" gives
            // SelectedIndex 5, and "Todas" gives 0.
            cbIOSetCount.Items.AddRange(new object[] {
            "Todas",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16"});
            cbIOSetCount.Location = new System.Drawing.Point(264, 168);
            cbIOSetCount.Name = "cbIOSetCount";
            cbIOSetCount.Size = new System.Drawing.Size(80, 22);
            cbIOSetCount.TabIndex = 26;
            // 
            // btSetCountIO
            // 
            btSetCountIO.Location = new System.Drawing.Point(155, 167);
            btSetCountIO.Name = "btSetCountIO";
            btSetCountIO.Size = new System.Drawing.Size(102, 23);
            btSetCountIO.TabIndex = 19;
            btSetCountIO.Text = "Definir Contagem";
            btSetCountIO.UseVisualStyleBackColor = true;
            // The "Definir Contagem" button sits left of the combo (x 264) and the value box (x
            // 360) on the same row, y 167 to 168. Its Click handler is the one place here that
            // connects the three, as neither the combo nor the box has a change handler.
            btSetCountIO.Click += new EventHandler(this.btSetCountIO_Click);
            // 
            // gbModosTelemetrix
            // 
            gbModosTelemetrix.Controls.Add(btSendCommandUSB);
            gbModosTelemetrix.Controls.Add(txtComandoUSB);
            gbModosTelemetrix.Controls.Add(btTeleTipo1);
            gbModosTelemetrix.Controls.Add(btTeleTipo2);
            gbModosTelemetrix.Controls.Add(btTeleTipo3);
            gbModosTelemetrix.Location = new System.Drawing.Point(65, 253);
            gbModosTelemetrix.Name = "gbModosTelemetrix";
            gbModosTelemetrix.Size = new System.Drawing.Size(434, 82);
            gbModosTelemetrix.TabIndex = 18;
            gbModosTelemetrix.TabStop = false;
            // Enter on a group box fires when focus moves into any of its children from outside
            // the group, such as tabbing to a mode button or clicking the command box. It does not
            // fire again while focus moves between controls inside the group.
            gbModosTelemetrix.Enter += new EventHandler(this.gbModosTelemetrix_Enter);
            // 
            // btSendCommandUSB
            // 
            btSendCommandUSB.Location = new System.Drawing.Point(236, 51);
            btSendCommandUSB.Name = "btSendCommandUSB";
            btSendCommandUSB.Size = new System.Drawing.Size(75, 23);
            btSendCommandUSB.TabIndex = 20;
            btSendCommandUSB.Text = "Enviar";
            btSendCommandUSB.UseVisualStyleBackColor = true;
            btSendCommandUSB.Click += new EventHandler(this.btSendCommandUSB_Click);
            // 
            // txtComandoUSB
            // 
            txtComandoUSB.Location = new System.Drawing.Point(154, 52);
            // The command box takes up to three characters and has no KeyPress filter, so any
            // character is allowed. It starts empty, and it is the only input in the mode group.
            txtComandoUSB.MaxLength = 3;
            txtComandoUSB.Name = "txtComandoUSB";
            txtComandoUSB.Size = new System.Drawing.Size(76, 20);
            txtComandoUSB.TabIndex = 19;
            // 
            // btTeleTipo1
            // 
            btTeleTipo1.Location = new System.Drawing.Point(84, 19);
            btTeleTipo1.Name = "btTeleTipo1";
            btTeleTipo1.Size = new System.Drawing.Size(75, 23);
            btTeleTipo1.TabIndex = 9;
            // The three mode buttons are captioned "8P + 4D", "8P" and "16P", at x 84, 186 and
            // 290. Each has its own Click handler, so changing what one mode sends does not affect
            // the others.
            btTeleTipo1.Text = "8P + 4D";
            btTeleTipo1.UseVisualStyleBackColor = true;
            btTeleTipo1.Click += new EventHandler(this.btTeleTipo1_Click);
            // 
            // btTeleTipo2
            // 
            btTeleTipo2.Location = new System.Drawing.Point(186, 19);
            btTeleTipo2.Name = "btTeleTipo2";
            btTeleTipo2.Size = new System.Drawing.Size(75, 23);
            btTeleTipo2.TabIndex = 10;
            btTeleTipo2.Text = "8P";
            btTeleTipo2.UseVisualStyleBackColor = true;
            btTeleTipo2.Click += new EventHandler(this.btTeleTipo2_Click);
            // 
            // btTeleTipo3
            // 
            btTeleTipo3.Location = new System.Drawing.Point(290, 19);
            btTeleTipo3.Name = "btTeleTipo3";
            btTeleTipo3.Size = new System.Drawing.Size(75, 23);
            btTeleTipo3.TabIndex = 11;
            btTeleTipo3.Text = "16P";
            btTeleTipo3.UseVisualStyleBackColor = true;
            btTeleTipo3.Click += new EventHandler(this.btTeleTipo3_Click);
            // 
            // lblNtpTz
            // 
            lblNtpTz.AutoSize = true;
            lblNtpTz.Location = new System.Drawing.Point(216, 129);
            lblNtpTz.Name = "lblNtpTz";
            lblNtpTz.Size = new System.Drawing.Size(98, 14);
            lblNtpTz.TabIndex = 17;
            lblNtpTz.Text = "Fuso horário (NTP)";
            // 
            // txtNTPTZ
            // 
            txtNTPTZ.Location = new System.Drawing.Point(330, 126);
            // Three characters leave room for a sign and two digits, for example "-12". The box
            // has neither a KeyPress nor a Leave handler, so any parsing has to cope with
            // arbitrary text.
            txtNTPTZ.MaxLength = 3;
            txtNTPTZ.Name = "txtNTPTZ";
            txtNTPTZ.Size = new System.Drawing.Size(76, 20);
            txtNTPTZ.TabIndex = 16;
            // The default "-3" is set as text, not as a number. Code that reads it must parse it,
            // and should expect a leading minus sign.
            txtNTPTZ.Text = "-3";
            // 
            // label49
            // 
            label49.AutoSize = true;
            label49.Location = new System.Drawing.Point(143, 95);
            label49.Name = "label49";
            label49.Size = new System.Drawing.Size(171, 14);
            label49.TabIndex = 8;
            label49.Text = "Debounce entrada diferencial(ms)";
            // 
            // txtDebounceInputDiferencial
            // 
            txtDebounceInputDiferencial.Location = new System.Drawing.Point(330, 89);
            // Both debounce boxes take up to three digits, which by their "(ms)" captions means at
            // most 999 ms. Each has the ValidateNumber filter and no Leave handler, and both start
            // empty.
            txtDebounceInputDiferencial.MaxLength = 3;
            txtDebounceInputDiferencial.Name = "txtDebounceInputDiferencial";
            txtDebounceInputDiferencial.Size = new System.Drawing.Size(76, 20);
            txtDebounceInputDiferencial.TabIndex = 7;
            txtDebounceInputDiferencial.KeyPress += new KeyPressEventHandler(this.ValidateNumber);
            // 
            // label50
            // 
            label50.AutoSize = true;
            label50.Location = new System.Drawing.Point(152, 66);
            label50.Name = "label50";
            label50.Size = new System.Drawing.Size(162, 14);
            label50.TabIndex = 6;
            label50.Text = "Debounce entrada pulsada (ms)";
            // 
            // txtDebounceInputPulsada
            // 
            txtDebounceInputPulsada.Location = new System.Drawing.Point(330, 63);
            txtDebounceInputPulsada.MaxLength = 3;
            txtDebounceInputPulsada.Name = "txtDebounceInputPulsada";
            txtDebounceInputPulsada.Size = new System.Drawing.Size(76, 20);
            txtDebounceInputPulsada.TabIndex = 5;
            txtDebounceInputPulsada.KeyPress += new KeyPressEventHandler(this.ValidateNumber);
            // 
            // tabStatusWifi
            // 
            tabStatusWifi.BackColor = System.Drawing.SystemColors.Control;
            // The Wi-Fi status page holds two multiline read-only boxes: status above, at y 57
            // with height 148, and errors below, at y 214 with height 78. Both start empty and are
            // meant to be written by code.
            tabStatusWifi.Controls.Add(txtErrorWifi);
            tabStatusWifi.Controls.Add(txtStatusWifi);
            tabStatusWifi.Location = new System.Drawing.Point(4, 22);
            tabStatusWifi.Name = "tabStatusWifi";
            tabStatusWifi.Padding = new System.Windows.Forms.Padding(3);
            tabStatusWifi.Size = new System.Drawing.Size(549, 351);
            tabStatusWifi.TabIndex = 24;
            tabStatusWifi.Text = "Status Wifi";
            // 
            // txtErrorWifi
            // 
            txtErrorWifi.ForeColor = System.Drawing.Color.Red;
            txtErrorWifi.Location = new System.Drawing.Point(152, 214);
            // Multiline with ReadOnly lets the user scroll, select and copy the text but not
            // change it. No ScrollBars value is set, so long content has no visible scroll bar,
            // though keyboard and selection scrolling still work.
            txtErrorWifi.Multiline = true;
            txtErrorWifi.Name = "txtErrorWifi";
            txtErrorWifi.ReadOnly = true;
            txtErrorWifi.Size = new System.Drawing.Size(255, 78);
            txtErrorWifi.TabIndex = 1;
            // 
            // txtStatusWifi
            // 
            txtStatusWifi.Location = new System.Drawing.Point(152, 57);
            txtStatusWifi.Multiline = true;
            txtStatusWifi.Name = "txtStatusWifi";
            txtStatusWifi.ReadOnly = true;
            txtStatusWifi.Size = new System.Drawing.Size(255, 148);
            txtStatusWifi.TabIndex = 0;
            // 
            // tabMG2P
            // 
            tabMG2P.BackColor = System.Drawing.SystemColors.Control;
            // The recorder page sets no Padding, unlike the other pages in this method. Its
            // controls, from TabIndex 0 for the caption up to 20 for the restore link, are placed
            // by Location alone.
            tabMG2P.Controls.Add(lblRestoreDefault);
            tabMG2P.Controls.Add(txtRTC_TRIS);
            tabMG2P.Controls.Add(lblTRIS);
            tabMG2P.Controls.Add(label61);
            tabMG2P.Controls.Add(txtMinFree);
            tabMG2P.Controls.Add(label62);
            tabMG2P.Controls.Add(txtMaxOcupied);
            tabMG2P.Controls.Add(label63);
            tabMG2P.Controls.Add(label57);
            tabMG2P.Controls.Add(txtDiscardDTMF2);
            tabMG2P.Controls.Add(label58);
            tabMG2P.Controls.Add(txtDiscardDTMF1);
            tabMG2P.Controls.Add(label60);
            tabMG2P.Controls.Add(chIgnoreDTMF2);
            tabMG2P.Controls.Add(label59);
            tabMG2P.Controls.Add(label56);
            tabMG2P.Controls.Add(txtHookTime2);
            tabMG2P.Controls.Add(label55);
            tabMG2P.Controls.Add(chIgnoreDTMF1);
            tabMG2P.Controls.Add(txtHookTime1);
            tabMG2P.Controls.Add(label54);
            tabMG2P.Location = new System.Drawing.Point(4, 22);
            tabMG2P.Name = "tabMG2P";
            tabMG2P.Size = new System.Drawing.Size(549, 351);
            tabMG2P.TabIndex = 25;
            tabMG2P.Text = "Gravador";
            // 
            // lblRestoreDefault
            // 
            lblRestoreDefault.AutoSize = true;
            lblRestoreDefault.Location = new System.Drawing.Point(429, 309);
            lblRestoreDefault.Name = "lblRestoreDefault";
            lblRestoreDefault.Size = new System.Drawing.Size(98, 14);
            lblRestoreDefault.TabIndex = 20;
            lblRestoreDefault.TabStop = true;
            lblRestoreDefault.Text = "Restaurar Padrões";
            lblRestoreDefault.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lblRestoreDefault_LinkClicked);
            // 
            // txtRTC_TRIS
            // 
            txtRTC_TRIS.Location = new System.Drawing.Point(191, 259);
            // The TRIS box takes three characters, starts at "0" and has only a Leave handler,
            // with no KeyPress filter. Unlike its neighbours, any text can be typed and is only
            // handled when focus leaves.
            txtRTC_TRIS.MaxLength = 3;
            txtRTC_TRIS.Name = "txtRTC_TRIS";
            txtRTC_TRIS.Size = new System.Drawing.Size(55, 20);
            txtRTC_TRIS.TabIndex = 19;
            txtRTC_TRIS.Text = "0";
            // Leave is the only check on this field, so a value that is typed and then sent before
            // focus moves skips that handler.
            txtRTC_TRIS.Leave += new EventHandler(this.txtRTC_TRIS_Leave);
            // 
            // lblTRIS
            // 
            lblTRIS.AutoSize = true;
            lblTRIS.Location = new System.Drawing.Point(85, 262);
            lblTRIS.Name = "lblTRIS";
            lblTRIS.Size = new System.Drawing.Size(78, 14);
            lblTRIS.TabIndex = 18;
            lblTRIS.Text = "TRIS Oscilador";
            // 
            // label61
            // 
            label61.AutoSize = true;
            label61.Location = new System.Drawing.Point(376, 200);
            label61.Name = "label61";
            label61.Size = new System.Drawing.Size(60, 14);
            label61.TabIndex = 17;
            label61.Text = "Mínimo (%)";
            // 
            // txtMinFree
            // 
            txtMinFree.Location = new System.Drawing.Point(442, 197);
            // Three characters fit the range 0 to 100 for a percentage, and the defaults are "70"
            // for the minimum and "90" for the maximum. Each box has its own Leave handler, so a
            // check that one stays below the other has to look at both boxes.
            txtMinFree.MaxLength = 3;
            txtMinFree.Name = "txtMinFree";
            txtMinFree.Size = new System.Drawing.Size(55, 20);
            txtMinFree.TabIndex = 16;
            txtMinFree.Text = "70";
            txtMinFree.KeyPress += new KeyPressEventHandler(this.ValidateNumber);
            txtMinFree.Leave += new EventHandler(this.txtMinFree_Leave);
            // 
            // label62
            // 
            label62.AutoSize = true;
            label62.Location = new System.Drawing.Point(215, 200);
            label62.Name = "label62";
            label62.Size = new System.Drawing.Size(64, 14);
            label62.TabIndex = 15;
            label62.Text = "Máximo (%)";
            // 
            // txtMaxOcupied
            // 
            txtMaxOcupied.Location = new System.Drawing.Point(285, 197);
            // The maximum box sits at x 285 and the minimum box at x 442, matching the Canal 1 and
            // Canal 2 columns of the rows above. The storage row reuses that two-column grid.
            txtMaxOcupied.MaxLength = 3;
            txtMaxOcupied.Name = "txtMaxOcupied";
            txtMaxOcupied.Size = new System.Drawing.Size(55, 20);
            txtMaxOcupied.TabIndex = 14;
            txtMaxOcupied.Text = "90";
            txtMaxOcupied.KeyPress += new KeyPressEventHandler(this.ValidateNumber);
            txtMaxOcupied.Leave += new EventHandler(this.txtMaxOcupied_Leave);
            // 
            // label63
            // 
            label63.AutoSize = true;
            label63.Location = new System.Drawing.Point(26, 200);
            label63.Name = "label63";
            label63.Size = new System.Drawing.Size(152, 14);
            label63.TabIndex = 13;
            label63.Text = "Armazenamento do Pendrive  ";
            // 
            // label57
            // 
            label57.AutoSize = true;
            label57.Location = new System.Drawing.Point(393, 146);
            label57.Name = "label57";
            label57.Size = new System.Drawing.Size(43, 14);
            label57.TabIndex = 12;
            label57.Text = "Canal 2";
            // 
            // txtDiscardDTMF2
            // 
            txtDiscardDTMF2.Location = new System.Drawing.Point(442, 143);
            txtDiscardDTMF2.MaxLength = 3;
            txtDiscardDTMF2.Name = "txtDiscardDTMF2";
            txtDiscardDTMF2.Size = new System.Drawing.Size(55, 20);
            txtDiscardDTMF2.TabIndex = 11;
            // Both DTMF timing boxes default to "10", with MaxLength 3, which by the "(s)" caption
            // means up to 999 seconds. Each channel has its own Leave handler, so changing a check
            // for one channel leaves the other unchanged.
            txtDiscardDTMF2.Text = "10";
            txtDiscardDTMF2.KeyPress += new KeyPressEventHandler(this.ValidateNumber);
            txtDiscardDTMF2.Leave += new EventHandler(this.txtDiscardDTMF2_Leave);
            // 
            // label58
            // 
            label58.AutoSize = true;
            label58.Location = new System.Drawing.Point(236, 146);
            label58.Name = "label58";
            label58.Size = new System.Drawing.Size(43, 14);
            label58.TabIndex = 10;
            label58.Text = "Canal 1";
            // 
            // txtDiscardDTMF1
            // 
            txtDiscardDTMF1.Location = new System.Drawing.Point(285, 143);
            txtDiscardDTMF1.MaxLength = 3;
            txtDiscardDTMF1.Name = "txtDiscardDTMF1";
            txtDiscardDTMF1.Size = new System.Drawing.Size(55, 20);
            txtDiscardDTMF1.TabIndex = 9;
            txtDiscardDTMF1.Text = "10";
            txtDiscardDTMF1.KeyPress += new KeyPressEventHandler(this.ValidateNumber);
            txtDiscardDTMF1.Leave += new EventHandler(this.txtDiscardDTMF1_Leave);
            // 
            // label60
            // 
            label60.AutoSize = true;
            label60.Location = new System.Drawing.Point(26, 146);
            label60.Name = "label60";
            label60.Size = new System.Drawing.Size(158, 14);
            label60.TabIndex = 8;
            label60.Text = "Tempo de registro de DTMF (s) ";
            // 
            // chIgnoreDTMF2
            // 
            chIgnoreDTMF2.AutoSize = true;
            // Both DTMF checkboxes default to checked, with Checked and CheckState kept in
            // agreement. They have no change handler, so their state only matters when code reads
            // it.
            chIgnoreDTMF2.Checked = true;
            chIgnoreDTMF2.CheckState = System.Windows.Forms.CheckState.Checked;
            chIgnoreDTMF2.Location = new System.Drawing.Point(442, 98);
            chIgnoreDTMF2.Name = "chIgnoreDTMF2";
            chIgnoreDTMF2.Size = new System.Drawing.Size(62, 18);
            chIgnoreDTMF2.TabIndex = 7;
            chIgnoreDTMF2.Text = "Canal 2";
            chIgnoreDTMF2.UseVisualStyleBackColor = true;
            // 
            // label59
            // 
            label59.AutoSize = true;
            label59.Location = new System.Drawing.Point(26, 99);
            label59.Name = "label59";
            label59.Size = new System.Drawing.Size(170, 14);
            label59.TabIndex = 6;
            label59.Text = "Habilitar reconhecimento de DTMF";
            // 
            // label56
            // 
            label56.AutoSize = true;
            label56.Location = new System.Drawing.Point(393, 49);
            label56.Name = "label56";
            label56.Size = new System.Drawing.Size(43, 14);
            label56.TabIndex = 5;
            label56.Text = "Canal 2";
            // 
            // txtHookTime2
            // 
            txtHookTime2.Location = new System.Drawing.Point(442, 46);
            txtHookTime2.MaxLength = 3;
            txtHookTime2.Name = "txtHookTime2";
            txtHookTime2.Size = new System.Drawing.Size(55, 20);
            txtHookTime2.TabIndex = 4;
            // The caption reads "x10ms", so the default 80 means 80 × 10 = 800 ms. The
            // three-character limit caps the entry at 999, which is 9990 ms.
            txtHookTime2.Text = "80";
            txtHookTime2.KeyPress += new KeyPressEventHandler(this.ValidateNumber);
            txtHookTime2.Leave += new EventHandler(this.txtHookTime2_Leave);
            // 
            // label55
            // 
            label55.AutoSize = true;
            label55.Location = new System.Drawing.Point(236, 49);
            label55.Name = "label55";
            label55.Size = new System.Drawing.Size(43, 14);
            label55.TabIndex = 3;
            label55.Text = "Canal 1";
            // 
            // chIgnoreDTMF1
            // 
            chIgnoreDTMF1.AutoSize = true;
            chIgnoreDTMF1.Checked = true;
            chIgnoreDTMF1.CheckState = System.Windows.Forms.CheckState.Checked;
            chIgnoreDTMF1.Location = new System.Drawing.Point(285, 98);
            chIgnoreDTMF1.Name = "chIgnoreDTMF1";
            chIgnoreDTMF1.Size = new System.Drawing.Size(62, 18);
            chIgnoreDTMF1.TabIndex = 2;
            chIgnoreDTMF1.Text = "Canal 1";
            chIgnoreDTMF1.UseVisualStyleBackColor = true;
            // 
            // txtHookTime1
            // 
            txtHookTime1.Location = new System.Drawing.Point(285, 46);
            txtHookTime1.MaxLength = 3;
            txtHookTime1.Name = "txtHookTime1";
            txtHookTime1.Size = new System.Drawing.Size(55, 20);
            txtHookTime1.TabIndex = 1;
            // Channel 1 matches channel 2: default "80", the ValidateNumber filter and its own
            // Leave handler. The two channels are set one by one, so a new default has to be
            // changed in both places.
            txtHookTime1.Text = "80";
            txtHookTime1.KeyPress += new KeyPressEventHandler(this.ValidateNumber);
            txtHookTime1.Leave += new EventHandler(this.txtHookTime1_Leave);
            // 
            // label54
            // 
            label54.AutoSize = true;
            label54.Location = new System.Drawing.Point(26, 49);
            label54.Name = "label54";
            label54.Size = new System.Drawing.Size(137, 14);
            label54.TabIndex = 0;
            label54.Text = "Tempo de Gancho (x10ms)";
            // 
            // tabConfigControles
            // 
            tabConfigControles.BackColor = System.Drawing.SystemColors.Control;
            // The controls page places checkboxes, relay timing boxes, button-to-relay combos and
            // two fixed-or-pulsed groups. Its controls' TabIndex values run from 28 to 51, so
            // keyboard order follows those numbers and not the order of Controls.Add.
            tabConfigControles.Controls.Add(chIdentifyControls);
            tabConfigControles.Controls.Add(groupBox1);
            tabConfigControles.Controls.Add(gbCRPulseR1);
            tabConfigControles.Controls.Add(label71);
            tabConfigControles.Controls.Add(txtCRNTPTimeZone);
            tabConfigControles.Controls.Add(chCREnableBuzzer);
            tabConfigControles.Controls.Add(label70);
            tabConfigControles.Controls.Add(txtCRRS485Address);
            tabConfigControles.Controls.Add(chCREnableRS485);
            tabConfigControles.Controls.Add(label68);
            tabConfigControles.Controls.Add(txtCRDurationPulseRelay2);
            tabConfigControles.Controls.Add(label69);
            tabConfigControles.Controls.Add(txtCRDurationPulseRelay1);
            tabConfigControles.Controls.Add(label67);
            tabConfigControles.Controls.Add(label66);
            tabConfigControles.Controls.Add(cbCROpButton2);
            tabConfigControles.Controls.Add(label65);
            tabConfigControles.Controls.Add(chCREnableInterlock);
            tabConfigControles.Controls.Add(label64);
            tabConfigControles.Controls.Add(cbCROpButton1);
            tabConfigControles.Controls.Add(chCREnableAlertOpenSensor);
            tabConfigControles.Controls.Add(txtCRTempoSensorAberto);
            tabConfigControles.Controls.Add(label19);
            tabConfigControles.Location = new System.Drawing.Point(4, 22);
            tabConfigControles.Name = "tabConfigControles";
            tabConfigControles.Padding = new System.Windows.Forms.Padding(3);
            tabConfigControles.Size = new System.Drawing.Size(549, 351);
            tabConfigControles.TabIndex = 26;
            tabConfigControles.Text = "Controles";
            // 
            // chIdentifyControls
            // 
            chIdentifyControls.AutoSize = true;
            chIdentifyControls.Location = new System.Drawing.Point(99, 60);
            chIdentifyControls.Name = "chIdentifyControls";
            chIdentifyControls.Size = new System.Drawing.Size(206, 18);
            chIdentifyControls.TabIndex = 51;
            chIdentifyControls.Text = "Identificar controles não cadastrados";
            chIdentifyControls.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(rbRelay2Pulsado);
            groupBox1.Controls.Add(rbRelay2Fixo);
            groupBox1.Controls.Add(txtCRQtdPulseRelay2);
            groupBox1.Location = new System.Drawing.Point(253, 208);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(220, 39);
            groupBox1.TabIndex = 50;
            groupBox1.TabStop = false;
            // 
            // rbRelay2Pulsado
            // 
            rbRelay2Pulsado.AutoSize = true;
            rbRelay2Pulsado.Location = new System.Drawing.Point(71, 13);
            rbRelay2Pulsado.Name = "rbRelay2Pulsado";
            rbRelay2Pulsado.Size = new System.Drawing.Size(63, 18);
            rbRelay2Pulsado.TabIndex = 49;
            rbRelay2Pulsado.Text = "Pulsado";
            rbRelay2Pulsado.UseVisualStyleBackColor = true;
            rbRelay2Pulsado.CheckedChanged += new EventHandler(this.rbRelay2Pulsado_CheckedChanged);
            // 
            // rbRelay2Fixo
            // 
            rbRelay2Fixo.AutoSize = true;
            // Fixo starts checked, so Pulsado starts unchecked. Checked is assigned before
            // CheckedChanged is wired on this button. At that point Pulsado is already unchecked
            // and does not change, so neither handler runs during initialisation.
            rbRelay2Fixo.Checked = true;
            rbRelay2Fixo.Location = new System.Drawing.Point(6, 13);
            rbRelay2Fixo.Name = "rbRelay2Fixo";
            rbRelay2Fixo.Size = new System.Drawing.Size(45, 18);
            rbRelay2Fixo.TabIndex = 48;
            rbRelay2Fixo.TabStop = true;
            rbRelay2Fixo.Text = "Fixo";
            rbRelay2Fixo.UseVisualStyleBackColor = true;
            // Both radio buttons report CheckedChanged. One user click that moves the choice
            // raises the event on the button losing the check and on the one gaining it, so both
            // handlers run for a single switch.
            rbRelay2Fixo.CheckedChanged += new EventHandler(this.rbRelay2Fixo_CheckedChanged);
            // 
            // txtCRQtdPulseRelay2
            // 
            txtCRQtdPulseRelay2.Location = new System.Drawing.Point(149, 13);
            txtCRQtdPulseRelay2.MaxLength = 3;
            txtCRQtdPulseRelay2.Name = "txtCRQtdPulseRelay2";
            // The pulse count starts read-only, which matches Fixo being the starting choice. Only
            // code can make it editable.
            txtCRQtdPulseRelay2.ReadOnly = true;
            txtCRQtdPulseRelay2.Size = new System.Drawing.Size(55, 20);
            txtCRQtdPulseRelay2.TabIndex = 34;
            // The default "1" is assigned before TextChanged is wired, so it raises no event. Any
            // later Text assignment from code will raise TextChanged as well as user edits.
            txtCRQtdPulseRelay2.Text = "1";
            // TextChanged fires on every change of the text, by typing or from code, while Leave
            // fires once when focus goes. This box uses both, plus the ValidateNumber keystroke
            // filter, so a single edit can reach three handlers.
            txtCRQtdPulseRelay2.TextChanged += new EventHandler(this.txtCRQtdPulseRelay2_TextChanged);
            txtCRQtdPulseRelay2.KeyPress += new KeyPressEventHandler(this.ValidateNumber);
            txtCRQtdPulseRelay2.Leave += new EventHandler(this.CompareValueOnLeave);
            // 
            // gbCRPulseR1
            // 
            gbCRPulseR1.Controls.Add(rbRelay1Pulsado);
            gbCRPulseR1.Controls.Add(rbRelay1Fixo);
            gbCRPulseR1.Controls.Add(txtCRQtdPulseRelay1);
            gbCRPulseR1.Location = new System.Drawing.Point(253, 171);
            gbCRPulseR1.Name = "gbCRPulseR1";
            gbCRPulseR1.Size = new System.Drawing.Size(220, 39);
            gbCRPulseR1.TabIndex = 48;
            gbCRPulseR1.TabStop = false;
            // 
            // rbRelay1Pulsado
            // 
            rbRelay1Pulsado.AutoSize = true;
            rbRelay1Pulsado.Location = new System.Drawing.Point(71, 13);
            rbRelay1Pulsado.Name = "rbRelay1Pulsado";
            rbRelay1Pulsado.Size = new System.Drawing.Size(63, 18);
            rbRelay1Pulsado.TabIndex = 49;
            rbRelay1Pulsado.Text = "Pulsado";
            rbRelay1Pulsado.UseVisualStyleBackColor = true;
            rbRelay1Pulsado.CheckedChanged += new EventHandler(this.rbRelay1Pulsado_CheckedChanged);
            // 
            // rbRelay1Fixo
            // 
            rbRelay1Fixo.AutoSize = true;
            // Relay 1's group follows the relay 2 pattern: Fixo checked before its handler is
            // wired, and Pulsado unchecked. The group sits at y 171, above relay 2's at y 208,
            // each 39 pixels high.
            rbRelay1Fixo.Checked = true;
            rbRelay1Fixo.Location = new System.Drawing.Point(6, 13);
            rbRelay1Fixo.Name = "rbRelay1Fixo";
            rbRelay1Fixo.Size = new System.Drawing.Size(45, 18);
            rbRelay1Fixo.TabIndex = 48;
            rbRelay1Fixo.TabStop = true;
            rbRelay1Fixo.Text = "Fixo";
            rbRelay1Fixo.UseVisualStyleBackColor = true;
            rbRelay1Fixo.CheckedChanged += new EventHandler(this.rbRelay1Fixo_CheckedChanged);
            // 
            // txtCRQtdPulseRelay1
            // 
            txtCRQtdPulseRelay1.Location = new System.Drawing.Point(149, 12);
            txtCRQtdPulseRelay1.MaxLength = 3;
            txtCRQtdPulseRelay1.Name = "txtCRQtdPulseRelay1";
            // The relay 1 count box also starts read-only with "1" and filters keys through
            // ValidateNumber. It has only a Leave handler and no TextChanged handler, so code that
            // assigns its Text raises no change handler here.
            txtCRQtdPulseRelay1.ReadOnly = true;
            txtCRQtdPulseRelay1.Size = new System.Drawing.Size(55, 20);
            txtCRQtdPulseRelay1.TabIndex = 32;
            txtCRQtdPulseRelay1.Text = "1";
            txtCRQtdPulseRelay1.KeyPress += new KeyPressEventHandler(this.ValidateNumber);
            txtCRQtdPulseRelay1.Leave += new EventHandler(this.CompareValueOnLeave);
            // 
            // label71
            // 
            label71.AutoSize = true;
            label71.Location = new System.Drawing.Point(383, 88);
            label71.Name = "label71";
            label71.Size = new System.Drawing.Size(53, 14);
            label71.TabIndex = 45;
            label71.Text = "Fuso NTP";
            // 
            // txtCRNTPTimeZone
            // 
            txtCRNTPTimeZone.Location = new System.Drawing.Point(442, 85);
            // The controls-page time zone allows three characters and defaults to "-3", matching
            // the telemetry page's NTP box. The two are separate fields and nothing here keeps
            // them in step.
            txtCRNTPTimeZone.MaxLength = 3;
            txtCRNTPTimeZone.Name = "txtCRNTPTimeZone";
            txtCRNTPTimeZone.Size = new System.Drawing.Size(53, 20);
            txtCRNTPTimeZone.TabIndex = 44;
            txtCRNTPTimeZone.Text = "-3";
            // This box uses its own KeyPress handler instead of ValidateNumber, which lets it
            // apply different key rules than the other numeric fields, for example to allow the
            // leading minus of the "-3" default. It also runs the shared CompareValueOnLeave.
            txtCRNTPTimeZone.KeyPress += new KeyPressEventHandler(this.txtCRNTPTimeZone_KeyPress);
            txtCRNTPTimeZone.Leave += new EventHandler(this.CompareValueOnLeave);
            // 
            // chCREnableBuzzer
            // 
            chCREnableBuzzer.AutoSize = true;
            // The buzzer checkbox is the only one on this page checked by default. Interlock,
            // RS485 and the identify option all start unchecked, and none of them has a change
            // handler.
            chCREnableBuzzer.Checked = true;
            chCREnableBuzzer.CheckState = System.Windows.Forms.CheckState.Checked;
            chCREnableBuzzer.Location = new System.Drawing.Point(424, 16);
            chCREnableBuzzer.Name = "chCREnableBuzzer";
            chCREnableBuzzer.Size = new System.Drawing.Size(102, 18);
            chCREnableBuzzer.TabIndex = 43;
            chCREnableBuzzer.Text = "Habilitar Buzzer";
            chCREnableBuzzer.UseVisualStyleBackColor = true;
            // 
            // label70
            // 
            label70.AutoSize = true;
            label70.Location = new System.Drawing.Point(268, 309);
            label70.Name = "label70";
            label70.Size = new System.Drawing.Size(88, 14);
            label70.TabIndex = 42;
            label70.Text = "Endereço RS485";
            // 
            // txtCRRS485Address
            // 
            txtCRRS485Address.Location = new System.Drawing.Point(362, 306);
            // The RS485 address allows five characters, up to 99999, and defaults to "0". It uses
            // ValidateNumber and CompareValueOnLeave. The RS485 enable checkbox beside it is not
            // linked to it here, so the address stays editable when RS485 is off.
            txtCRRS485Address.MaxLength = 5;
            txtCRRS485Address.Name = "txtCRRS485Address";
            txtCRRS485Address.Size = new System.Drawing.Size(55, 20);
            txtCRRS485Address.TabIndex = 41;
            txtCRRS485Address.Text = "0";
            txtCRRS485Address.KeyPress += new KeyPressEventHandler(this.ValidateNumber);
            txtCRRS485Address.Leave += new EventHandler(this.CompareValueOnLeave);
            // 
            // chCREnableRS485
            // 
            chCREnableRS485.AutoSize = true;
            chCREnableRS485.Location = new System.Drawing.Point(100, 309);
            chCREnableRS485.Name = "chCREnableRS485";
            chCREnableRS485.Size = new System.Drawing.Size(99, 18);
            chCREnableRS485.TabIndex = 40;
            chCREnableRS485.Text = "Habilitar RS485";
            chCREnableRS485.UseVisualStyleBackColor = true;
            // 
            // label68
            // 
            label68.AutoSize = true;
            label68.Location = new System.Drawing.Point(97, 278);
            label68.Name = "label68";
            label68.Size = new System.Drawing.Size(131, 14);
            label68.TabIndex = 39;
            label68.Text = "Tempo pulsos Rele 2 (ms)";
            // 
            // txtCRDurationPulseRelay2
            // 
            txtCRDurationPulseRelay2.Location = new System.Drawing.Point(271, 275);
            // Both relay pulse durations default to "1000", which by the "(ms)" caption is one
            // second, and take up to five digits, so at most 99999 ms. Each has the numeric filter
            // and CompareValueOnLeave.
            txtCRDurationPulseRelay2.MaxLength = 5;
            txtCRDurationPulseRelay2.Name = "txtCRDurationPulseRelay2";
            txtCRDurationPulseRelay2.Size = new System.Drawing.Size(55, 20);
            txtCRDurationPulseRelay2.TabIndex = 38;
            txtCRDurationPulseRelay2.Text = "1000";
            txtCRDurationPulseRelay2.KeyPress += new KeyPressEventHandler(this.ValidateNumber);
            txtCRDurationPulseRelay2.Leave += new EventHandler(this.CompareValueOnLeave);
            // 
            // label69
            // 
            label69.AutoSize = true;
            label69.Location = new System.Drawing.Point(96, 254);
            label69.Name = "label69";
            label69.Size = new System.Drawing.Size(131, 14);
            label69.TabIndex = 37;
            label69.Text = "Tempo pulsos Rele 1 (ms)";
            // 
            // txtCRDurationPulseRelay1
            // 
            txtCRDurationPulseRelay1.Location = new System.Drawing.Point(271, 251);
            txtCRDurationPulseRelay1.MaxLength = 5;
            txtCRDurationPulseRelay1.Name = "txtCRDurationPulseRelay1";
            txtCRDurationPulseRelay1.Size = new System.Drawing.Size(55, 20);
            txtCRDurationPulseRelay1.TabIndex = 36;
            txtCRDurationPulseRelay1.Text = "1000";
            txtCRDurationPulseRelay1.KeyPress += new KeyPressEventHandler(this.ValidateNumber);
            txtCRDurationPulseRelay1.Leave += new EventHandler(this.CompareValueOnLeave);
            // 
            // label67
            // 
            label67.AutoSize = true;
            label67.Location = new System.Drawing.Point(97, 216);
            label67.Name = "label67";
            label67.Size = new System.Drawing.Size(130, 14);
            label67.TabIndex = 35;
            label67.Text = "Quantidade pulsos Rele 2";
            // 
            // label66
            // 
            label66.AutoSize = true;
            label66.Location = new System.Drawing.Point(97, 190);
            label66.Name = "label66";
            label66.Size = new System.Drawing.Size(130, 14);
            label66.TabIndex = 33;
            label66.Text = "Quantidade pulsos Rele 1";
            // 
            // cbCROpButton2
            // 
            cbCROpButton2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbCROpButton2.FormattingEnabled = true;
            // Entries are "ND" at index 0, "Relé 1" at index 1 and "Relé 2" at index 2. The relay
            // entries therefore have an index equal to the relay number.
            cbCROpButton2.Items.AddRange(new object[] {
            "ND",
            "Relé 1",
            "Relé 2"});
            cbCROpButton2.Location = new System.Drawing.Point(271, 143);
            cbCROpButton2.Name = "cbCROpButton2";
            cbCROpButton2.Size = new System.Drawing.Size(80, 22);
            cbCROpButton2.TabIndex = 31;
            // 
            // label65
            // 
            label65.AutoSize = true;
            label65.Location = new System.Drawing.Point(97, 148);
            label65.Name = "label65";
            label65.Size = new System.Drawing.Size(95, 14);
            label65.TabIndex = 30;
            label65.Text = "Operação Botão 2";
            // 
            // chCREnableInterlock
            // 
            chCREnableInterlock.AutoSize = true;
            chCREnableInterlock.Location = new System.Drawing.Point(100, 15);
            chCREnableInterlock.Name = "chCREnableInterlock";
            chCREnableInterlock.Size = new System.Drawing.Size(142, 18);
            chCREnableInterlock.TabIndex = 29;
            chCREnableInterlock.Text = "Habilitar Intertravamento";
            chCREnableInterlock.UseVisualStyleBackColor = true;
            // 
            // label64
            // 
            label64.AutoSize = true;
            label64.Location = new System.Drawing.Point(96, 91);
            label64.Name = "label64";
            label64.Size = new System.Drawing.Size(126, 14);
            label64.TabIndex = 28;
            label64.Text = "Tempo sensor aberto (s)";
            // 
            // cbCROpButton1
            // 
            cbCROpButton1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // Button 1's combo holds the same three entries in the same order as button 2's, and
            // it sits at y 115, above button 2's at y 143. Any change to the entry list has to be
            // made in both Items.AddRange calls to keep the indexes matching.
            cbCROpButton1.FormattingEnabled = true;
            cbCROpButton1.Items.AddRange(new object[] {
            "ND",
            "Relé 1",
            "Relé 2"});
            cbCROpButton1.Location = new System.Drawing.Point(271, 115);
            cbCROpButton1.Name = "cbCROpButton1";
        }

    }
}
