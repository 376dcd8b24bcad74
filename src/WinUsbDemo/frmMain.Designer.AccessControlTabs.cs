/*
 * Sets the layout, captions, input limits, starting values and event wiring for the controls of
 * several configuration tab pages of the main form. It covers a shift-schedule block of weekday
 * checkboxes and start/end time boxes, then the network, inputs/outputs, Wiegand defaults,
 * emergency, programmable reset, call timing, RS485 module and FXO pages. The single method only
 * assigns properties, fills combo box lists and subscribes handlers that live elsewhere in the
 * partial form class. It never creates a control, so every field it touches must already hold an
 * instance when it runs. Many text boxes share the same KeyPress and Leave handlers, so one
 * handler's rules apply across several pages.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CyreRa;

#endregion

namespace WinUsbDemo
{
    partial class frmMain : Form, ITagManager
    {
        /// <summary>
        /// The attribute makes debugger stepping pass over this long run of property assignments.
        /// The method fills in controls that already exist: it sets position, size, tab order,
        /// captions, limits and defaults, and subscribes event handlers with +=. Calling it a
        /// second time on the same form would add every handler again, so each KeyPress or Leave
        /// handler would then run twice per event; it is meant to run once per form instance,
        /// before the form is shown.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeAccessControlTabs()
        {
            // Labels never take focus, so the TabIndex of 57 only places this caption right after
            // the end-time box at 56 in the tab sequence. Its caption has no ampersand, so there
            // is no mnemonic key that could pass focus on to the next control.
            label94.Size = new System.Drawing.Size(31, 14);
            label94.TabIndex = 57;
            label94.Text = "Inicio";
            //
            //txtTurnoFXSEnd
            //
            txtTurnoFXSEnd.Enabled = false;
            // The end-time box sits on the same row (y = 124) as the start-time box at x = 113,
            // which puts the pair side by side below the two rows of weekday checkboxes. It is 100
            // pixels wide, against 90 for the start box.
            txtTurnoFXSEnd.Location = new System.Drawing.Point(321, 124);
            // In a MaskedTextBox mask, each 0 requires one digit from 0 to 9 and the colon is a
            // literal the user types over. Input is therefore limited to exactly four digits. The
            // mask checks each digit alone, so it accepts something like 99:99; catching
            // impossible times is left to the type validation set a few lines below.
            txtTurnoFXSEnd.Mask = "00:00";
            txtTurnoFXSEnd.Name = "txtTurnoFXSEnd";
            txtTurnoFXSEnd.Size = new System.Drawing.Size(100, 20);
            // TabIndex 56 follows the start box at 55, so Tab moves from start time to end time,
            // and then on to the caption at 57.
            txtTurnoFXSEnd.TabIndex = 56;
            // Assigning "2345" through Text fills the four digit slots and skips the literal, so
            // the box shows 23:45. Together with the start box's "0000", which shows 00:00, the
            // schedule window starts out as 00:00 to 23:45.
            txtTurnoFXSEnd.Text = "2345";
            txtTurnoFXSEnd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // When ValidatingType is set, the MaskedTextBox tries to parse its formatted text as a
            // DateTime during validation and reports the outcome through its
            // TypeValidationCompleted event. For example, 23:45 parses, but 24:00 or 12:75 do not.
            // A failed parse does not clear or change the text.
            txtTurnoFXSEnd.ValidatingType = typeof(System.DateTime);
            // ValidateNumber is the same KeyPress handler used by many plain text boxes further
            // down, including the RS485 address, reset and call-timing fields. Any change to it
            // affects all of them. Here it runs on top of the mask, which already limits each slot
            // to a digit.
            txtTurnoFXSEnd.KeyPress += new KeyPressEventHandler(ValidateNumber);
            // This box has its own Leave handler instead of the shared CompareValueOnLeave. In the
            // WinForms focus sequence, Leave fires before Validating, so this handler sees the
            // text before the DateTime type validation runs.
            txtTurnoFXSEnd.Leave += new EventHandler(txtTurnoFXSEnd_Leave);
            //
            //txtTurnoFXSBeg
            //
            this.txtTurnoFXSBeg.Enabled = false;
            // The start-time box mirrors the end-time box: it has the same row, the same "00:00"
            // mask, the same DateTime validating type and the same shared ValidateNumber key
            // filter. It differs in x position, a 90-pixel width and its own Leave handler.
            this.txtTurnoFXSBeg.Location = new System.Drawing.Point(113, 124);
            this.txtTurnoFXSBeg.Mask = "00:00";
            this.txtTurnoFXSBeg.Name = "txtTurnoFXSBeg";
            this.txtTurnoFXSBeg.Size = new System.Drawing.Size(90, 20);
            // TabIndex 55 comes right after the Saturday checkbox at 54. Tab therefore runs from
            // the enable checkbox, through the seven weekdays, then start time and end time.
            this.txtTurnoFXSBeg.TabIndex = 55;
            // "0000" fills the four digit slots, so the box shows 00:00, the start of the default
            // window that ends at 23:45.
            this.txtTurnoFXSBeg.Text = "0000";
            this.txtTurnoFXSBeg.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTurnoFXSBeg.ValidatingType = typeof(System.DateTime);
            // Both time boxes share this key filter with the rest of the form. A change meant only
            // for time entry would need a separate handler.
            this.txtTurnoFXSBeg.KeyPress += new KeyPressEventHandler(ValidateNumber);
            // txtTurnoFXSBeg_Leave is specific to this box. It runs on focus exit before any
            // Validating or TypeValidationCompleted handling.
            this.txtTurnoFXSBeg.Leave += new EventHandler(txtTurnoFXSBeg_Leave);
            //
            //chTurnoFXSSab
            //
            this.chTurnoFXSSab.AutoSize = true;
            // Like the other six day boxes, Saturday starts disabled and unchecked. Nothing in
            // this method checks a day or enables one, so the enable checkbox's CheckedChanged
            // handler is the only hook set up here that reacts to the schedule being switched on.
            this.chTurnoFXSSab.Enabled = false;
            // The weekdays sit in two rows. Domingo, Segunda, Terça and Quarta are on y = 54 at x
            // 88, 163, 265 and 352. Quinta, Sexta and Sábado are on y = 86 at x 138, 226 and 310.
            // The second row is shifted right, so the layout is staggered rather than a grid.
            this.chTurnoFXSSab.Location = new System.Drawing.Point(310, 86);
            this.chTurnoFXSSab.Name = "chTurnoFXSSab";
            this.chTurnoFXSSab.Size = new System.Drawing.Size(63, 18);
            // The day boxes carry TabIndex 48 through 54 in week order from Domingo to Sábado.
            // Keyboard focus therefore follows the calendar order even though it wraps between the
            // two rows.
            this.chTurnoFXSSab.TabIndex = 54;
            this.chTurnoFXSSab.Text = "Sábado";
            this.chTurnoFXSSab.UseVisualStyleBackColor = true;
            //
            //chTurnoFXSSex
            //
            this.chTurnoFXSSex.AutoSize = true;
            // Sexta-Feira is set up like the other day boxes: AutoSize, disabled at start, with no
            // event handler attached. Any code that reads the selected days must read the Checked
            // state of each box, because none of them reports changes.
            this.chTurnoFXSSex.Enabled = false;
            this.chTurnoFXSSex.Location = new System.Drawing.Point(226, 86);
            this.chTurnoFXSSex.Name = "chTurnoFXSSex";
            this.chTurnoFXSSex.Size = new System.Drawing.Size(82, 18);
            this.chTurnoFXSSex.TabIndex = 53;
            this.chTurnoFXSSex.Text = "Sexta-Feira";
            this.chTurnoFXSSex.UseVisualStyleBackColor = true;
            //
            //chTurnoFXSQui
            //
            this.chTurnoFXSQui.AutoSize = true;
            // Quinta-Feira opens the second row at x = 138, to the left of Sexta and Sábado, and
            // takes TabIndex 52, right after Quarta at 51 on the first row.
            this.chTurnoFXSQui.Enabled = false;
            this.chTurnoFXSQui.Location = new System.Drawing.Point(138, 86);
            this.chTurnoFXSQui.Name = "chTurnoFXSQui";
            this.chTurnoFXSQui.Size = new System.Drawing.Size(85, 18);
            this.chTurnoFXSQui.TabIndex = 52;
            this.chTurnoFXSQui.Text = "Quinta-Feira";
            this.chTurnoFXSQui.UseVisualStyleBackColor = true;
            //
            //chTurnoFXSQua
            //
            this.chTurnoFXSQua.AutoSize = true;
            // Quarta-Feira is the last box of the first row, at x = 352. Its 87-pixel AutoSize
            // width reaches x = 439, the widest extent of the weekday block.
            this.chTurnoFXSQua.Enabled = false;
            this.chTurnoFXSQua.Location = new System.Drawing.Point(352, 54);
            this.chTurnoFXSQua.Name = "chTurnoFXSQua";
            this.chTurnoFXSQua.Size = new System.Drawing.Size(87, 18);
            this.chTurnoFXSQua.TabIndex = 51;
            this.chTurnoFXSQua.Text = "Quarta-Feira";
            this.chTurnoFXSQua.UseVisualStyleBackColor = true;
            //
            //chTurnoFXSTer
            //
            this.chTurnoFXSTer.AutoSize = true;
            this.chTurnoFXSTer.Enabled = false;
            this.chTurnoFXSTer.Location = new System.Drawing.Point(265, 54);
            this.chTurnoFXSTer.Name = "chTurnoFXSTer";
            this.chTurnoFXSTer.Size = new System.Drawing.Size(81, 18);
            this.chTurnoFXSTer.TabIndex = 50;
            this.chTurnoFXSTer.Text = "Terça-Feira";
            this.chTurnoFXSTer.UseVisualStyleBackColor = true;
            //
            //chTurnoFXSSeg
            //
            this.chTurnoFXSSeg.AutoSize = true;
            // Segunda-Feira is the widest day box at 97 pixels. AutoSize recomputes these widths
            // from the caption and font at run time, so the listed sizes are only starting values.
            this.chTurnoFXSSeg.Enabled = false;
            this.chTurnoFXSSeg.Location = new System.Drawing.Point(163, 54);
            this.chTurnoFXSSeg.Name = "chTurnoFXSSeg";
            this.chTurnoFXSSeg.Size = new System.Drawing.Size(97, 18);
            this.chTurnoFXSSeg.TabIndex = 49;
            this.chTurnoFXSSeg.Text = "Segunda-Feira";
            this.chTurnoFXSSeg.UseVisualStyleBackColor = true;
            //
            //chTurnoFXSDom
            //
            this.chTurnoFXSDom.AutoSize = true;
            // Domingo is the leftmost box of the first row and carries TabIndex 48. It is the
            // first day reached when tabbing from the enable checkbox at 47.
            this.chTurnoFXSDom.Enabled = false;
            this.chTurnoFXSDom.Location = new System.Drawing.Point(88, 54);
            this.chTurnoFXSDom.Name = "chTurnoFXSDom";
            this.chTurnoFXSDom.Size = new System.Drawing.Size(67, 18);
            this.chTurnoFXSDom.TabIndex = 48;
            this.chTurnoFXSDom.Text = "Domingo";
            this.chTurnoFXSDom.UseVisualStyleBackColor = true;
            //
            //chEnableTurnoFXS
            //
            this.chEnableTurnoFXS.AutoSize = true;
            // The enable checkbox sits at the top left (20, 19) above both weekday rows and has
            // the lowest TabIndex in the block, 47, so keyboard users reach it before any of the
            // disabled controls it governs.
            this.chEnableTurnoFXS.Location = new System.Drawing.Point(20, 19);
            this.chEnableTurnoFXS.Name = "chEnableTurnoFXS";
            this.chEnableTurnoFXS.Size = new System.Drawing.Size(200, 18);
            this.chEnableTurnoFXS.TabIndex = 47;
            this.chEnableTurnoFXS.Text = "Habilitar turno para linha ramal físico";
            this.chEnableTurnoFXS.UseVisualStyleBackColor = true;
            // Checked is never assigned here, so the box starts unchecked, which matches the
            // disabled state of the days and time boxes. The handler is subscribed without a
            // Checked assignment, so it does not run during initialization. It first runs when the
            // user toggles the box or other code sets Checked.
            this.chEnableTurnoFXS.CheckedChanged += new System.EventHandler(this.chEnableTurnoFXS_CheckedChanged);
            //
            //tabAcessoNetwork
            //
            this.tabAcessoNetwork.BackColor = System.Drawing.SystemColors.Control;
            // Children are added in this order. In WinForms the first control added is frontmost
            // in the z-order, so if any of these overlapped, the earlier one would draw on top.
            // The order does not decide tab order, which comes from each child's TabIndex.
            this.tabAcessoNetwork.Controls.Add(this.txtAcessoFuso);
            this.tabAcessoNetwork.Controls.Add(this.label104);
            this.tabAcessoNetwork.Controls.Add(this.txtAcessoDNSEther);
            this.tabAcessoNetwork.Controls.Add(this.label99);
            this.tabAcessoNetwork.Controls.Add(this.txtAcessoGatewayEther);
            this.tabAcessoNetwork.Controls.Add(this.label100);
            this.tabAcessoNetwork.Controls.Add(this.txtAcessoMaskEther);
            this.tabAcessoNetwork.Controls.Add(this.label97);
            this.tabAcessoNetwork.Controls.Add(this.txtAcessoIPEther);
            this.tabAcessoNetwork.Controls.Add(this.txtAcessoEtherIP);
            this.tabAcessoNetwork.Controls.Add(this.chEnableAcessoDHCP);
            this.tabAcessoNetwork.Controls.Add(this.gbAcessoCelular);
            this.tabAcessoNetwork.Controls.Add(this.txtAcessoSecServAddress);
            this.tabAcessoNetwork.Controls.Add(this.label96);
            this.tabAcessoNetwork.Controls.Add(this.txtAcessoServAddress);
            this.tabAcessoNetwork.Controls.Add(this.chAcessoEnableCelular);
            this.tabAcessoNetwork.Controls.Add(this.label95);
            // Every page in this method gets Location (4, 22) and Size (549, 351). Once a page
            // belongs to a TabControl, the TabControl sets its bounds itself, so these values
            // matter only until the page is hosted.
            this.tabAcessoNetwork.Location = new System.Drawing.Point(4, 22);
            this.tabAcessoNetwork.Name = "tabAcessoNetwork";
            this.tabAcessoNetwork.Padding = new System.Windows.Forms.Padding(3);
            this.tabAcessoNetwork.Size = new System.Drawing.Size(549, 351);
            this.tabAcessoNetwork.TabIndex = 34;
            // Text is the caption shown on the page's tab. This method does not add the page to
            // any TabControl; it only prepares the page and its children.
            this.tabAcessoNetwork.Text = "Rede";
            //
            //txtAcessoFuso
            //
            this.txtAcessoFuso.Location = new System.Drawing.Point(415, 133);
            // The time zone box has no MaxLength, so the TextBox default of 32767 characters
            // applies. Unlike the other network fields, it uses its own KeyPress handler,
            // txtAcessoFuso_KeyPress, rather than one of the shared ones.
            this.txtAcessoFuso.Name = "txtAcessoFuso";
            this.txtAcessoFuso.Size = new System.Drawing.Size(72, 20);
            this.txtAcessoFuso.TabIndex = 17;
            this.txtAcessoFuso.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAcessoFuso_KeyPress);
            // CompareValueOnLeave is the shared Leave handler for the time zone, DNS, gateway,
            // mask and IP boxes, the RS485 address box, both reset boxes, the three call timing
            // boxes and the four relay address boxes. Changing it changes focus-exit behavior on
            // all of these pages at once.
            this.txtAcessoFuso.Leave += new System.EventHandler(this.CompareValueOnLeave);
            //
            //label104
            //
            this.label104.AutoSize = true;
            // The caption sits at (418, 116), just above the time zone box at (415, 133), so it
            // reads as a column header rather than a left-side label like the other network
            // fields.
            this.label104.Location = new System.Drawing.Point(418, 116);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(69, 14);
            this.label104.TabIndex = 16;
            this.label104.Text = "Fuso Horário";
            //
            //txtAcessoDNSEther
            //
            this.txtAcessoDNSEther.Location = new System.Drawing.Point(100, 175);
            this.txtAcessoDNSEther.MaxLength = 16;
            this.txtAcessoDNSEther.Name = "txtAcessoDNSEther";
            this.txtAcessoDNSEther.Size = new System.Drawing.Size(190, 20);
            this.txtAcessoDNSEther.TabIndex = 15;
            // The DNS box uses the same ValidateIPAddress key filter as IP, mask and gateway, but
            // it is not disabled at start. It stays editable while the DHCP checkbox is checked,
            // even though the other three start disabled.
            this.txtAcessoDNSEther.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ValidateIPAddress);
            this.txtAcessoDNSEther.Leave += new System.EventHandler(this.CompareValueOnLeave);
            //
            //label99
            //
            this.label99.AutoSize = true;
            this.label99.Location = new System.Drawing.Point(21, 178);
            this.label99.Name = "label99";
            this.label99.Size = new System.Drawing.Size(28, 14);
            this.label99.TabIndex = 14;
            this.label99.Text = "DNS";
            //
            //txtAcessoGatewayEther
            //
            this.txtAcessoGatewayEther.Enabled = false;
            this.txtAcessoGatewayEther.Location = new System.Drawing.Point(100, 149);
            this.txtAcessoGatewayEther.MaxLength = 16;
            this.txtAcessoGatewayEther.Name = "txtAcessoGatewayEther";
            this.txtAcessoGatewayEther.Size = new System.Drawing.Size(190, 20);
            this.txtAcessoGatewayEther.TabIndex = 13;
            // ValidateIPAddress is shared by exactly four boxes on this page: IP, mask, gateway
            // and DNS. It is the only KeyPress handler they use.
            this.txtAcessoGatewayEther.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ValidateIPAddress);
            this.txtAcessoGatewayEther.Leave += new System.EventHandler(this.CompareValueOnLeave);
            //
            //label100
            //
            this.label100.AutoSize = true;
            this.label100.Location = new System.Drawing.Point(21, 152);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(52, 14);
            this.label100.TabIndex = 12;
            this.label100.Text = "Gateway";
            //
            //txtAcessoMaskEther
            //
            this.txtAcessoMaskEther.Enabled = false;
            // The mask field has the same 16-character limit and shared handlers as IP and
            // gateway, and also starts disabled. Its caption at y = 123 sits three pixels lower
            // than the box's top at 120, which centers the text against the box.
            this.txtAcessoMaskEther.Location = new System.Drawing.Point(100, 120);
            this.txtAcessoMaskEther.MaxLength = 16;
            this.txtAcessoMaskEther.Name = "txtAcessoMaskEther";
            this.txtAcessoMaskEther.Size = new System.Drawing.Size(190, 20);
            this.txtAcessoMaskEther.TabIndex = 11;
            this.txtAcessoMaskEther.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ValidateIPAddress);
            this.txtAcessoMaskEther.Leave += new System.EventHandler(this.CompareValueOnLeave);
            //
            //label97
            //
            this.label97.AutoSize = true;
            this.label97.Location = new System.Drawing.Point(21, 123);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(49, 14);
            this.label97.TabIndex = 10;
            this.label97.Text = "Máscara";
            //
            //txtAcessoIPEther
            //
            this.txtAcessoIPEther.Enabled = false;
            // The IP box is the top of the static address group, at y = 94. It starts disabled
            // together with mask and gateway, so under the initial DHCP setting the user cannot
            // type a fixed address.
            this.txtAcessoIPEther.Location = new System.Drawing.Point(100, 94);
            this.txtAcessoIPEther.MaxLength = 16;
            this.txtAcessoIPEther.Name = "txtAcessoIPEther";
            this.txtAcessoIPEther.Size = new System.Drawing.Size(190, 20);
            this.txtAcessoIPEther.TabIndex = 9;
            this.txtAcessoIPEther.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ValidateIPAddress);
            this.txtAcessoIPEther.Leave += new System.EventHandler(this.CompareValueOnLeave);
            //
            //txtAcessoEtherIP
            //
            this.txtAcessoEtherIP.AutoSize = true;
            // Despite its txt prefix, this control is set up like the surrounding captions: it has
            // AutoSize, a fixed 14-pixel height, the text IP, and a position beside the IP box (y
            // = 97 against the box's 94). It is used as a caption, not as an input.
            this.txtAcessoEtherIP.Location = new System.Drawing.Point(21, 97);
            this.txtAcessoEtherIP.Name = "txtAcessoEtherIP";
            this.txtAcessoEtherIP.Size = new System.Drawing.Size(15, 14);
            this.txtAcessoEtherIP.TabIndex = 8;
            this.txtAcessoEtherIP.Text = "IP";
            //
            //chEnableAcessoDHCP
            //
            this.chEnableAcessoDHCP.AutoSize = true;
            // Checked and CheckState are both set to their checked values, so they agree. DHCP
            // therefore starts switched on, which is consistent with the three static address
            // boxes being disabled.
            this.chEnableAcessoDHCP.Checked = true;
            this.chEnableAcessoDHCP.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chEnableAcessoDHCP.Location = new System.Drawing.Point(24, 70);
            this.chEnableAcessoDHCP.Name = "chEnableAcessoDHCP";
            this.chEnableAcessoDHCP.Size = new System.Drawing.Size(94, 18);
            this.chEnableAcessoDHCP.TabIndex = 7;
            this.chEnableAcessoDHCP.Text = "Habilitar DHCP";
            this.chEnableAcessoDHCP.UseVisualStyleBackColor = true;
            // The handler is subscribed after Checked is set to true. The CheckedChanged raised by
            // that assignment happens before any handler exists, so initialization does not run
            // it. Moving this subscription above the Checked line would make the handler run while
            // the form is still being built.
            this.chEnableAcessoDHCP.CheckedChanged += new System.EventHandler(this.chEnableAcessoDHCP_CheckedChanged);
            //
            //gbAcessoCelular
            //
            this.gbAcessoCelular.Controls.Add(this.label98);
            this.gbAcessoCelular.Controls.Add(this.cbAcessoCelularBand);
            this.gbAcessoCelular.Controls.Add(this.txtAcessoPassCelular);
            this.gbAcessoCelular.Controls.Add(this.txtAcessoAPNCelular);
            this.gbAcessoCelular.Controls.Add(this.label101);
            this.gbAcessoCelular.Controls.Add(this.label103);
            this.gbAcessoCelular.Controls.Add(this.txtAcessoUsuarioCelular);
            this.gbAcessoCelular.Controls.Add(this.label102);
            // Disabling a container disables every child for input. The APN, user, password and
            // band controls therefore cannot be used until the group's Enabled is set to true; the
            // cellular checkbox's CheckedChanged handler is wired for that moment.
            this.gbAcessoCelular.Enabled = false;
            this.gbAcessoCelular.Location = new System.Drawing.Point(24, 223);
            this.gbAcessoCelular.Name = "gbAcessoCelular";
            this.gbAcessoCelular.Size = new System.Drawing.Size(507, 100);
            this.gbAcessoCelular.TabIndex = 6;
            // TabStop false keeps the group box itself out of the tab sequence. Tab goes straight
            // to its child controls when the group is enabled.
            this.gbAcessoCelular.TabStop = false;
            //
            //label98
            //
            this.label98.AutoSize = true;
            this.label98.Location = new System.Drawing.Point(385, 39);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(93, 14);
            this.label98.TabIndex = 22;
            this.label98.Text = "Rede Preferencial";
            //
            //cbAcessoCelularBand
            //
            this.cbAcessoCelularBand.FormattingEnabled = true;
            // The list holds three entries at indices 0, 1 and 2: Automatico, 2G and 3G. No
            // SelectedIndex is set, so the box starts at -1 with empty text. The default DropDown
            // style also lets the user type text that matches none of the entries.
            this.cbAcessoCelularBand.Items.AddRange(new object[] {
            "Automatico",
            "2G",
            "3G"});
            this.cbAcessoCelularBand.Location = new System.Drawing.Point(369, 65);
            this.cbAcessoCelularBand.Name = "cbAcessoCelularBand";
            this.cbAcessoCelularBand.Size = new System.Drawing.Size(121, 22);
            // TabIndex 16 is the lowest inside the group, so Tab reaches the band combo first,
            // even though it sits at the right. The text boxes follow: APN at 17, user at 19 and
            // password at 21.
            this.cbAcessoCelularBand.TabIndex = 16;
            //
            //txtAcessoPassCelular
            //
            this.txtAcessoPassCelular.Location = new System.Drawing.Point(92, 65);
            // The password box allows up to 20 typed characters, the same limit as the user field.
            // It uses the shared ValidateASCII key filter.
            this.txtAcessoPassCelular.MaxLength = 20;
            this.txtAcessoPassCelular.Name = "txtAcessoPassCelular";
            this.txtAcessoPassCelular.Size = new System.Drawing.Size(190, 20);
            this.txtAcessoPassCelular.TabIndex = 21;
            // ValidateASCII is shared by five boxes: password, APN and user in the cellular group,
            // and both server address fields above. A change to its rules affects all five.
            this.txtAcessoPassCelular.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ValidateASCII);
            //
            //txtAcessoAPNCelular
            //
            this.txtAcessoAPNCelular.Location = new System.Drawing.Point(92, 10);
            // APN gets the longest limit in the group, 40 typed characters, against 20 for user
            // and password. The box is placed at the top of the group at y = 10.
            this.txtAcessoAPNCelular.MaxLength = 40;
            this.txtAcessoAPNCelular.Name = "txtAcessoAPNCelular";
            this.txtAcessoAPNCelular.Size = new System.Drawing.Size(190, 20);
            this.txtAcessoAPNCelular.TabIndex = 17;
            this.txtAcessoAPNCelular.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ValidateASCII);
            //
            //label101
            //
            this.label101.AutoSize = true;
            // The group's captions sit at x = 13, and their boxes at x = 92. Caption rows (13, 42,
            // 68) line up about three pixels below the box rows (10, 39, 65).
            this.label101.Location = new System.Drawing.Point(13, 68);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(38, 14);
            this.label101.TabIndex = 20;
            this.label101.Text = "Senha";
            //
            //label103
            //
            this.label103.AutoSize = true;
            this.label103.Location = new System.Drawing.Point(13, 13);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(28, 14);
            this.label103.TabIndex = 16;
            this.label103.Text = "APN";
            //
            //txtAcessoUsuarioCelular
            //
            this.txtAcessoUsuarioCelular.Location = new System.Drawing.Point(92, 39);
            // The user name is limited to 20 typed characters and goes through the shared ASCII
            // key filter. It sits between APN and password in both position and tab order.
            this.txtAcessoUsuarioCelular.MaxLength = 20;
            this.txtAcessoUsuarioCelular.Name = "txtAcessoUsuarioCelular";
            this.txtAcessoUsuarioCelular.Size = new System.Drawing.Size(190, 20);
            this.txtAcessoUsuarioCelular.TabIndex = 19;
            this.txtAcessoUsuarioCelular.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ValidateASCII);
            //
            //label102
            //
            this.label102.AutoSize = true;
            this.label102.Location = new System.Drawing.Point(13, 42);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(44, 14);
            this.label102.TabIndex = 18;
            this.label102.Text = "Usuário";
            //
            //txtAcessoSecServAddress
            //
            this.txtAcessoSecServAddress.Location = new System.Drawing.Point(100, 39);
            // Both server address boxes allow up to 71 typed characters and are ReadOnly, so the
            // user cannot change them by typing. Their content is expected to come from code
            // assigning Text, which is not bound by MaxLength.
            this.txtAcessoSecServAddress.MaxLength = 71;
            this.txtAcessoSecServAddress.Name = "txtAcessoSecServAddress";
            // ReadOnly, unlike Enabled false, keeps the text selectable and copyable while
            // blocking edits. That fits a value shown for reference.
            this.txtAcessoSecServAddress.ReadOnly = true;
            this.txtAcessoSecServAddress.Size = new System.Drawing.Size(190, 20);
            this.txtAcessoSecServAddress.TabIndex = 5;
            this.txtAcessoSecServAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ValidateASCII);
            //
            //label96
            //
            this.label96.AutoSize = true;
            this.label96.Location = new System.Drawing.Point(21, 42);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(73, 14);
            this.label96.TabIndex = 4;
            this.label96.Text = "Servidor Sec.";
            //
            //txtAcessoServAddress
            //
            this.txtAcessoServAddress.Location = new System.Drawing.Point(100, 13);
            // The primary server field at (100, 13) is set up like the secondary one at (100, 39):
            // a 71-character limit, read-only, and the ASCII key filter. Its TabIndex of 3 puts it
            // before the secondary field's 5.
            this.txtAcessoServAddress.MaxLength = 71;
            this.txtAcessoServAddress.Name = "txtAcessoServAddress";
            this.txtAcessoServAddress.ReadOnly = true;
            this.txtAcessoServAddress.Size = new System.Drawing.Size(190, 20);
            this.txtAcessoServAddress.TabIndex = 3;
            this.txtAcessoServAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ValidateASCII);
            //
            //chAcessoEnableCelular
            //
            this.chAcessoEnableCelular.AutoSize = true;
            // The cellular checkbox at (24, 205) sits right above the group box at y = 223 that it
            // controls. It is not itself inside the group, so it stays usable while the group is
            // disabled.
            this.chAcessoEnableCelular.Location = new System.Drawing.Point(24, 205);
            this.chAcessoEnableCelular.Name = "chAcessoEnableCelular";
            this.chAcessoEnableCelular.Size = new System.Drawing.Size(100, 18);
            this.chAcessoEnableCelular.TabIndex = 1;
            this.chAcessoEnableCelular.Text = "Habilitar Celular";
            this.chAcessoEnableCelular.UseVisualStyleBackColor = true;
            // The box starts unchecked, which matches the disabled cellular group. Its handler is
            // subscribed without assigning Checked, so nothing runs during initialization.
            this.chAcessoEnableCelular.CheckedChanged += new System.EventHandler(this.chAcessoEnableCelular_CheckedChanged);
            //
            //label95
            //
            this.label95.AutoSize = true;
            // With TabIndex 0 this caption is first in the page's tab sequence. Labels skip focus,
            // so the first control to actually get focus is the lowest-indexed focusable one: the
            // cellular checkbox at 1.
            this.label95.Location = new System.Drawing.Point(21, 16);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(48, 14);
            this.label95.TabIndex = 0;
            this.label95.Text = "Servidor";
            //
            //tabAcessoGPIO
            //
            this.tabAcessoGPIO.BackColor = System.Drawing.SystemColors.Control;
            // The inputs/outputs page holds, from top to bottom: interlock checkboxes, door-open
            // sensor checkboxes with time boxes, the door-open action combo, four push-button
            // relay combos with pulse quantity and duration, and the RS485 enable and address
            // controls.
            this.tabAcessoGPIO.Controls.Add(this.label126);
            this.tabAcessoGPIO.Controls.Add(this.cbAcessoAcaoPortaAberta);
            this.tabAcessoGPIO.Controls.Add(this.label124);
            this.tabAcessoGPIO.Controls.Add(this.label123);
            this.tabAcessoGPIO.Controls.Add(this.label122);
            this.tabAcessoGPIO.Controls.Add(this.label121);
            this.tabAcessoGPIO.Controls.Add(this.label119);
            this.tabAcessoGPIO.Controls.Add(this.label120);
            this.tabAcessoGPIO.Controls.Add(this.label117);
            this.tabAcessoGPIO.Controls.Add(this.label118);
            this.tabAcessoGPIO.Controls.Add(this.label114);
            this.tabAcessoGPIO.Controls.Add(this.label116);
            this.tabAcessoGPIO.Controls.Add(this.label115);
            this.tabAcessoGPIO.Controls.Add(this.chAcessoEnableBuzzer);
            this.tabAcessoGPIO.Controls.Add(this.label113);
            this.tabAcessoGPIO.Controls.Add(this.label112);
            this.tabAcessoGPIO.Controls.Add(this.label111);
            this.tabAcessoGPIO.Controls.Add(this.label110);
            this.tabAcessoGPIO.Controls.Add(this.label109);
            this.tabAcessoGPIO.Controls.Add(this.ntxtAcessoTempoPulso4);
            this.tabAcessoGPIO.Controls.Add(this.ntxtAcessoQtdPulso4);
            this.tabAcessoGPIO.Controls.Add(this.cbAcessoBot4);
            this.tabAcessoGPIO.Controls.Add(this.ntxtAcessoTempoPulso3);
            this.tabAcessoGPIO.Controls.Add(this.ntxtAcessoQtdPulso3);
            this.tabAcessoGPIO.Controls.Add(this.cbAcessoBot3);
            this.tabAcessoGPIO.Controls.Add(this.ntxtAcessoTempoPulso2);
            this.tabAcessoGPIO.Controls.Add(this.ntxtAcessoQtdPulso2);
            this.tabAcessoGPIO.Controls.Add(this.cbAcessoBot2);
            this.tabAcessoGPIO.Controls.Add(this.chAcessoEnableRS485);
            this.tabAcessoGPIO.Controls.Add(this.ntxtAcessoTempoPulso1);
            this.tabAcessoGPIO.Controls.Add(this.ntxtAcessoQtdPulso1);
            this.tabAcessoGPIO.Controls.Add(this.label108);
            this.tabAcessoGPIO.Controls.Add(this.cbAcessoBot1);
            this.tabAcessoGPIO.Controls.Add(this.ntxtAcessoTempoP4);
            this.tabAcessoGPIO.Controls.Add(this.ntxtAcessoTempoP3);
            this.tabAcessoGPIO.Controls.Add(this.ntxtAcessoTempoP2);
            this.tabAcessoGPIO.Controls.Add(this.chAcessoSensorP4);
            this.tabAcessoGPIO.Controls.Add(this.chAcessoSensorP3);
            this.tabAcessoGPIO.Controls.Add(this.label107);
            this.tabAcessoGPIO.Controls.Add(this.chAcessoSensorP2);
            this.tabAcessoGPIO.Controls.Add(this.chAcessoSensorP1);
            this.tabAcessoGPIO.Controls.Add(this.label106);
            this.tabAcessoGPIO.Controls.Add(this.chAcessoInter2);
            this.tabAcessoGPIO.Controls.Add(this.txtAcessoAddress485);
            this.tabAcessoGPIO.Controls.Add(this.ntxtAcessoTempoP1);
            this.tabAcessoGPIO.Controls.Add(this.label105);
            this.tabAcessoGPIO.Controls.Add(this.chAcessoInter1);
            this.tabAcessoGPIO.Location = new System.Drawing.Point(4, 22);
            this.tabAcessoGPIO.Name = "tabAcessoGPIO";
            this.tabAcessoGPIO.Padding = new System.Windows.Forms.Padding(3);
            this.tabAcessoGPIO.Size = new System.Drawing.Size(549, 351);
            this.tabAcessoGPIO.TabIndex = 35;
            // The page caption reads Entradas/Saídas. Its TabIndex of 35 follows the network
            // page's 34.
            this.tabAcessoGPIO.Text = "Entradas/Saídas";
            //
            //label126
            //
            this.label126.AutoSize = true;
            this.label126.Location = new System.Drawing.Point(317, 98);
            this.label126.Name = "label126";
            this.label126.Size = new System.Drawing.Size(95, 14);
            this.label126.TabIndex = 63;
            // The caption at (317, 98) heads the door-open action combo at (319, 124), to the
            // right of the four sensor time boxes.
            this.label126.Text = "Ação porta aberta";
            //
            //cbAcessoAcaoPortaAberta
            //
            this.cbAcessoAcaoPortaAberta.FormattingEnabled = true;
            this.cbAcessoAcaoPortaAberta.Items.AddRange(new object[] {
            "ND",
            "Relé 1",
            "Relé 2",
            "Relé 1 e 2",
            "Relé 3",
            "Relé 4",
            "Relé 3 e 4",
            "Todos",
            "Saída Emergência",
            "Todos + Emergência"});
            this.cbAcessoAcaoPortaAberta.Location = new System.Drawing.Point(319, 124);
            this.cbAcessoAcaoPortaAberta.Name = "cbAcessoAcaoPortaAberta";
            this.cbAcessoAcaoPortaAberta.Size = new System.Drawing.Size(103, 22);
            this.cbAcessoAcaoPortaAberta.TabIndex = 60;
            //
            //label124
            //
            this.label124.AutoSize = true;
            // The four Tempo captions at x = 25, 99, 167 and 238 sit on y = 148, below the sensor
            // time boxes at y = 125 (x = 28, 99, 170, 241). Each caption therefore reads under its
            // box instead of above it.
            this.label124.Location = new System.Drawing.Point(238, 148);
            this.label124.Name = "label124";
            this.label124.Size = new System.Drawing.Size(38, 14);
            this.label124.TabIndex = 58;
            this.label124.Text = "Tempo";
            //
            //label123
            //
            this.label123.AutoSize = true;
            this.label123.Location = new System.Drawing.Point(167, 148);
            this.label123.Name = "label123";
            this.label123.Size = new System.Drawing.Size(38, 14);
            this.label123.TabIndex = 57;
            this.label123.Text = "Tempo";
            //
            //label122
            //
            this.label122.AutoSize = true;
            this.label122.Location = new System.Drawing.Point(99, 148);
            this.label122.Name = "label122";
            this.label122.Size = new System.Drawing.Size(38, 14);
            this.label122.TabIndex = 56;
            this.label122.Text = "Tempo";
            //
            //label121
            //
            this.label121.AutoSize = true;
            this.label121.Location = new System.Drawing.Point(25, 148);
            this.label121.Name = "label121";
            this.label121.Size = new System.Drawing.Size(38, 14);
            this.label121.TabIndex = 55;
            this.label121.Text = "Tempo";
            //
            //label119
            //
            this.label119.AutoSize = true;
            // The Qtd and Dur (ms) captions sit on y = 266, directly under the pulse quantity and
            // duration boxes at y = 243. Pairs sit at x 25/78, 158/206, 281/337 and 409/462, one
            // pair per button column.
            this.label119.Location = new System.Drawing.Point(462, 266);
            this.label119.Name = "label119";
            this.label119.Size = new System.Drawing.Size(49, 14);
            this.label119.TabIndex = 54;
            this.label119.Text = "Dur (ms)";
            //
            //label120
            //
            this.label120.AutoSize = true;
            this.label120.Location = new System.Drawing.Point(409, 266);
            this.label120.Name = "label120";
            this.label120.Size = new System.Drawing.Size(24, 14);
            this.label120.TabIndex = 53;
            this.label120.Text = "Qtd";
            //
            //label117
            //
            this.label117.AutoSize = true;
            this.label117.Location = new System.Drawing.Point(337, 266);
            this.label117.Name = "label117";
            this.label117.Size = new System.Drawing.Size(49, 14);
            this.label117.TabIndex = 52;
            this.label117.Text = "Dur (ms)";
            //
            //label118
            //
            this.label118.AutoSize = true;
            this.label118.Location = new System.Drawing.Point(281, 266);
            this.label118.Name = "label118";
            this.label118.Size = new System.Drawing.Size(24, 14);
            this.label118.TabIndex = 51;
            this.label118.Text = "Qtd";
            //
            //label114
            //
            this.label114.AutoSize = true;
            this.label114.Location = new System.Drawing.Point(206, 266);
            this.label114.Name = "label114";
            this.label114.Size = new System.Drawing.Size(49, 14);
            this.label114.TabIndex = 50;
            this.label114.Text = "Dur (ms)";
            //
            //label116
            //
            this.label116.AutoSize = true;
            this.label116.Location = new System.Drawing.Point(158, 266);
            this.label116.Name = "label116";
            this.label116.Size = new System.Drawing.Size(24, 14);
            this.label116.TabIndex = 49;
            this.label116.Text = "Qtd";
            //
            //label115
            //
            this.label115.AutoSize = true;
            this.label115.Location = new System.Drawing.Point(78, 266);
            this.label115.Name = "label115";
            this.label115.Size = new System.Drawing.Size(49, 14);
            this.label115.TabIndex = 48;
            this.label115.Text = "Dur (ms)";
            //
            //chAcessoEnableBuzzer
            //
            this.chAcessoEnableBuzzer.AutoSize = true;
            // The buzzer checkbox is both disabled and hidden. Invisible controls are skipped by
            // tab navigation and never drawn, so its TabIndex of 31 has no effect unless other
            // code sets Visible to true.
            this.chAcessoEnableBuzzer.Enabled = false;
            this.chAcessoEnableBuzzer.Location = new System.Drawing.Point(430, 12);
            this.chAcessoEnableBuzzer.Name = "chAcessoEnableBuzzer";
            this.chAcessoEnableBuzzer.Size = new System.Drawing.Size(102, 18);
            this.chAcessoEnableBuzzer.TabIndex = 31;
            this.chAcessoEnableBuzzer.Text = "Habilitar Buzzer";
            this.chAcessoEnableBuzzer.UseVisualStyleBackColor = true;
            this.chAcessoEnableBuzzer.Visible = false;
            //
            //label113
            //
            this.label113.AutoSize = true;
            this.label113.Location = new System.Drawing.Point(25, 266);
            this.label113.Name = "label113";
            this.label113.Size = new System.Drawing.Size(24, 14);
            this.label113.TabIndex = 46;
            this.label113.Text = "Qtd";
            //
            //label112
            //
            this.label112.AutoSize = true;
            // The four button captions at x = 25, 158, 281 and 409 on y = 198 head the four
            // columns. Each column stacks a relay combo at y = 215 and a quantity/duration pair at
            // y = 243.
            this.label112.Location = new System.Drawing.Point(409, 198);
            this.label112.Name = "label112";
            this.label112.Size = new System.Drawing.Size(44, 14);
            this.label112.TabIndex = 45;
            this.label112.Text = "Botão 4";
            //
            //label111
            //
            this.label111.AutoSize = true;
            this.label111.Location = new System.Drawing.Point(281, 198);
            this.label111.Name = "label111";
            this.label111.Size = new System.Drawing.Size(44, 14);
            this.label111.TabIndex = 44;
            this.label111.Text = "Botão 3";
            //
            //label110
            //
            this.label110.AutoSize = true;
            this.label110.Location = new System.Drawing.Point(158, 198);
            this.label110.Name = "label110";
            this.label110.Size = new System.Drawing.Size(44, 14);
            this.label110.TabIndex = 43;
            this.label110.Text = "Botão 2";
            //
            //label109
            //
            this.label109.AutoSize = true;
            this.label109.Location = new System.Drawing.Point(25, 198);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(44, 14);
            this.label109.TabIndex = 42;
            this.label109.Text = "Botão 1";
            //
            //ntxtAcessoTempoPulso4
            //
            this.ntxtAcessoTempoPulso4.Location = new System.Drawing.Point(465, 243);
            // The decimal(int[]) constructor takes the low, middle and high 32-bit parts plus a
            // flags word. {60000, 0, 0, 0} is 60000 with scale 0, so every duration box is capped
            // at 60000. Minimum stays at the NumericUpDown default of 0. A typed value of 70000 is
            // clamped to 60000 when the control validates.
            this.ntxtAcessoTempoPulso4.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.ntxtAcessoTempoPulso4.Name = "ntxtAcessoTempoPulso4";
            this.ntxtAcessoTempoPulso4.Size = new System.Drawing.Size(50, 20);
            this.ntxtAcessoTempoPulso4.TabIndex = 41;
            //
            //ntxtAcessoQtdPulso4
            //
            this.ntxtAcessoQtdPulso4.Location = new System.Drawing.Point(412, 243);
            // Each pulse quantity box is capped at 250 with the same four-part decimal
            // constructor, so the range is 0 to 250. Typing 300 clamps to 250 on validation.
            this.ntxtAcessoQtdPulso4.Maximum = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.ntxtAcessoQtdPulso4.Name = "ntxtAcessoQtdPulso4";
            this.ntxtAcessoQtdPulso4.Size = new System.Drawing.Size(50, 20);
            this.ntxtAcessoQtdPulso4.TabIndex = 40;
            //
            //cbAcessoBot4
            //
            this.cbAcessoBot4.FormattingEnabled = true;
            this.cbAcessoBot4.Items.AddRange(new object[] {
            "ND",
            "Relé 1",
            "Relé 2",
            "Relé 1 e 2",
            "Relé 3",
            "Relé 4",
            "Relé 3 e 4",
            "Todos"});
            this.cbAcessoBot4.Location = new System.Drawing.Point(412, 215);
            this.cbAcessoBot4.Name = "cbAcessoBot4";
            this.cbAcessoBot4.Size = new System.Drawing.Size(103, 22);
            // Button 4's column is the rightmost, at x = 412. Its tab order runs combo 39,
            // quantity 40, duration 41, after button 3's column at 36, 37, 38.
            this.cbAcessoBot4.TabIndex = 39;
            //
            //ntxtAcessoTempoPulso3
            //
            this.ntxtAcessoTempoPulso3.Location = new System.Drawing.Point(340, 243);
            this.ntxtAcessoTempoPulso3.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.ntxtAcessoTempoPulso3.Name = "ntxtAcessoTempoPulso3";
            this.ntxtAcessoTempoPulso3.Size = new System.Drawing.Size(50, 20);
            this.ntxtAcessoTempoPulso3.TabIndex = 38;
            //
            //ntxtAcessoQtdPulso3
            //
            this.ntxtAcessoQtdPulso3.Location = new System.Drawing.Point(284, 243);
            this.ntxtAcessoQtdPulso3.Maximum = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.ntxtAcessoQtdPulso3.Name = "ntxtAcessoQtdPulso3";
            this.ntxtAcessoQtdPulso3.Size = new System.Drawing.Size(50, 20);
            this.ntxtAcessoQtdPulso3.TabIndex = 37;
            //
            //cbAcessoBot3
            //
            this.cbAcessoBot3.FormattingEnabled = true;
            this.cbAcessoBot3.Items.AddRange(new object[] {
            "ND",
            "Relé 1",
            "Relé 2",
            "Relé 1 e 2",
            "Relé 3",
            "Relé 4",
            "Relé 3 e 4",
            "Todos"});
            this.cbAcessoBot3.Location = new System.Drawing.Point(284, 215);
            this.cbAcessoBot3.Name = "cbAcessoBot3";
            this.cbAcessoBot3.Size = new System.Drawing.Size(103, 22);
            this.cbAcessoBot3.TabIndex = 36;
            //
            //ntxtAcessoTempoPulso2
            //
            this.ntxtAcessoTempoPulso2.Location = new System.Drawing.Point(209, 243);
            this.ntxtAcessoTempoPulso2.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.ntxtAcessoTempoPulso2.Name = "ntxtAcessoTempoPulso2";
            this.ntxtAcessoTempoPulso2.Size = new System.Drawing.Size(50, 20);
            this.ntxtAcessoTempoPulso2.TabIndex = 35;
            //
            //ntxtAcessoQtdPulso2
            //
            this.ntxtAcessoQtdPulso2.Location = new System.Drawing.Point(156, 243);
            this.ntxtAcessoQtdPulso2.Maximum = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.ntxtAcessoQtdPulso2.Name = "ntxtAcessoQtdPulso2";
            this.ntxtAcessoQtdPulso2.Size = new System.Drawing.Size(50, 20);
            this.ntxtAcessoQtdPulso2.TabIndex = 34;
            //
            //cbAcessoBot2
            //
            this.cbAcessoBot2.FormattingEnabled = true;
            this.cbAcessoBot2.Items.AddRange(new object[] {
            "ND",
            "Relé 1",
            "Relé 2",
            "Relé 1 e 2",
            "Relé 3",
            "Relé 4",
            "Relé 3 e 4",
            "Todos"});
            this.cbAcessoBot2.Location = new System.Drawing.Point(156, 215);
            this.cbAcessoBot2.Name = "cbAcessoBot2";
            this.cbAcessoBot2.Size = new System.Drawing.Size(103, 22);
            this.cbAcessoBot2.TabIndex = 33;
            //
            //chAcessoEnableRS485
            //
            this.chAcessoEnableRS485.AutoSize = true;
            // The RS485 checkbox has no handler attached. Unlike DHCP or cellular, toggling it
            // does not change the enabled state of the address box next to it.
            this.chAcessoEnableRS485.Location = new System.Drawing.Point(32, 305);
            this.chAcessoEnableRS485.Name = "chAcessoEnableRS485";
            this.chAcessoEnableRS485.Size = new System.Drawing.Size(99, 18);
            this.chAcessoEnableRS485.TabIndex = 32;
            this.chAcessoEnableRS485.Text = "Habilitar RS485";
            this.chAcessoEnableRS485.UseVisualStyleBackColor = true;
            //
            //ntxtAcessoTempoPulso1
            //
            this.ntxtAcessoTempoPulso1.Location = new System.Drawing.Point(81, 243);
            this.ntxtAcessoTempoPulso1.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.ntxtAcessoTempoPulso1.Name = "ntxtAcessoTempoPulso1";
            this.ntxtAcessoTempoPulso1.Size = new System.Drawing.Size(50, 20);
            this.ntxtAcessoTempoPulso1.TabIndex = 30;
            //
            //ntxtAcessoQtdPulso1
            //
            this.ntxtAcessoQtdPulso1.Location = new System.Drawing.Point(28, 243);
            // Button 1's quantity box takes TabIndex 29 and its duration box 30, right after its
            // combo at 27. The RS485 checkbox's 32 falls between button 1 and button 2's combo at
            // 33, so Tab jumps down to RS485 and back up.
            this.ntxtAcessoQtdPulso1.Maximum = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.ntxtAcessoQtdPulso1.Name = "ntxtAcessoQtdPulso1";
            this.ntxtAcessoQtdPulso1.Size = new System.Drawing.Size(50, 20);
            this.ntxtAcessoQtdPulso1.TabIndex = 29;
            //
            //label108
            //
            this.label108.AutoSize = true;
            this.label108.Location = new System.Drawing.Point(25, 178);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(98, 14);
            this.label108.TabIndex = 28;
            this.label108.Text = "Operação Botoeria";
            //
            //cbAcessoBot1
            //
            this.cbAcessoBot1.FormattingEnabled = true;
            // The first button combo uses the same eight-entry relay list as the other three
            // buttons and the four Wiegand defaults. The same index therefore names the same relay
            // choice in each of those lists.
            this.cbAcessoBot1.Items.AddRange(new object[] {
            "ND",
            "Relé 1",
            "Relé 2",
            "Relé 1 e 2",
            "Relé 3",
            "Relé 4",
            "Relé 3 e 4",
            "Todos"});
            this.cbAcessoBot1.Location = new System.Drawing.Point(28, 215);
            this.cbAcessoBot1.Name = "cbAcessoBot1";
            this.cbAcessoBot1.Size = new System.Drawing.Size(103, 22);
            this.cbAcessoBot1.TabIndex = 27;
            //
            //ntxtAcessoTempoP4
            //
            this.ntxtAcessoTempoP4.Location = new System.Drawing.Point(241, 125);
            // The sensor time boxes P1 to P4 set no Maximum, so they keep the NumericUpDown
            // default range of 0 to 100. Entering 150 is clamped to 100. That is a much narrower
            // range than the 0 to 60000 pulse durations below.
            this.ntxtAcessoTempoP4.Name = "ntxtAcessoTempoP4";
            this.ntxtAcessoTempoP4.Size = new System.Drawing.Size(50, 20);
            this.ntxtAcessoTempoP4.TabIndex = 13;
            //
            //ntxtAcessoTempoP3
            //
            this.ntxtAcessoTempoP3.Location = new System.Drawing.Point(170, 125);
            this.ntxtAcessoTempoP3.Name = "ntxtAcessoTempoP3";
            this.ntxtAcessoTempoP3.Size = new System.Drawing.Size(50, 20);
            this.ntxtAcessoTempoP3.TabIndex = 12;
            //
            //ntxtAcessoTempoP2
            //
            this.ntxtAcessoTempoP2.Location = new System.Drawing.Point(99, 125);
            this.ntxtAcessoTempoP2.Name = "ntxtAcessoTempoP2";
            this.ntxtAcessoTempoP2.Size = new System.Drawing.Size(50, 20);
            this.ntxtAcessoTempoP2.TabIndex = 11;
            //
            //chAcessoSensorP4
            //
            this.chAcessoSensorP4.AutoSize = true;
            // The door-open sensor checkboxes at y = 94 (x = 28, 99, 170, 241) carry only the
            // captions 1 to 4, under the heading Sensor de Porta Aberta at y = 72. Each lines up
            // above the time box with the same x.
            this.chAcessoSensorP4.Location = new System.Drawing.Point(241, 94);
            this.chAcessoSensorP4.Name = "chAcessoSensorP4";
            this.chAcessoSensorP4.Size = new System.Drawing.Size(32, 18);
            this.chAcessoSensorP4.TabIndex = 10;
            this.chAcessoSensorP4.Text = "4";
            this.chAcessoSensorP4.UseVisualStyleBackColor = true;
            //
            //chAcessoSensorP3
            //
            this.chAcessoSensorP3.AutoSize = true;
            this.chAcessoSensorP3.Location = new System.Drawing.Point(170, 94);
            this.chAcessoSensorP3.Name = "chAcessoSensorP3";
            this.chAcessoSensorP3.Size = new System.Drawing.Size(32, 18);
            this.chAcessoSensorP3.TabIndex = 9;
            this.chAcessoSensorP3.Text = "3";
            this.chAcessoSensorP3.UseVisualStyleBackColor = true;
            //
            //label107
            //
            this.label107.AutoSize = true;
            this.label107.Location = new System.Drawing.Point(25, 72);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(120, 14);
            this.label107.TabIndex = 8;
            this.label107.Text = "Sensor de Porta Aberta";
            //
            //chAcessoSensorP2
            //
            this.chAcessoSensorP2.AutoSize = true;
            this.chAcessoSensorP2.Location = new System.Drawing.Point(99, 94);
            this.chAcessoSensorP2.Name = "chAcessoSensorP2";
            this.chAcessoSensorP2.Size = new System.Drawing.Size(32, 18);
            this.chAcessoSensorP2.TabIndex = 7;
            this.chAcessoSensorP2.Text = "2";
            this.chAcessoSensorP2.UseVisualStyleBackColor = true;
            //
            //chAcessoSensorP1
            //
            this.chAcessoSensorP1.AutoSize = true;
            this.chAcessoSensorP1.Location = new System.Drawing.Point(28, 94);
            this.chAcessoSensorP1.Name = "chAcessoSensorP1";
            this.chAcessoSensorP1.Size = new System.Drawing.Size(32, 18);
            this.chAcessoSensorP1.TabIndex = 6;
            this.chAcessoSensorP1.Text = "1";
            this.chAcessoSensorP1.UseVisualStyleBackColor = true;
            //
            //label106
            //
            this.label106.AutoSize = true;
            this.label106.Location = new System.Drawing.Point(25, 16);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(82, 14);
            this.label106.TabIndex = 5;
            // The interlock heading at the top of the page groups two checkboxes: 1 e 2 at x = 28
            // and 3 e 4 at x = 102. Neither has a change handler, so both only hold a state to be
            // read later.
            this.label106.Text = "Intertravamento";
            //
            //chAcessoInter2
            //
            this.chAcessoInter2.AutoSize = true;
            this.chAcessoInter2.Location = new System.Drawing.Point(102, 38);
            this.chAcessoInter2.Name = "chAcessoInter2";
            this.chAcessoInter2.Size = new System.Drawing.Size(50, 18);
            this.chAcessoInter2.TabIndex = 4;
            this.chAcessoInter2.Text = "3 e 4";
            this.chAcessoInter2.UseVisualStyleBackColor = true;
            //
            //txtAcessoAddress485
            //
            this.txtAcessoAddress485.Location = new System.Drawing.Point(236, 303);
            // The RS485 address box has no MaxLength, so up to 32767 characters can be typed. Its
            // keys go through the shared ValidateNumber filter, and it also uses the shared
            // CompareValueOnLeave on exit.
            this.txtAcessoAddress485.Name = "txtAcessoAddress485";
            this.txtAcessoAddress485.Size = new System.Drawing.Size(100, 20);
            this.txtAcessoAddress485.TabIndex = 3;
            this.txtAcessoAddress485.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ValidateNumber);
            this.txtAcessoAddress485.Leave += new System.EventHandler(this.CompareValueOnLeave);
            //
            //ntxtAcessoTempoP1
            //
            this.ntxtAcessoTempoP1.Location = new System.Drawing.Point(28, 125);
            // P1's time box takes TabIndex 2, ahead of the sensor checkboxes (6, 7, 9, 10) and the
            // other time boxes (11 to 13). Tab therefore goes interlock 1 e 2 (0), address (3),
            // this box, and only then the sensors.
            this.ntxtAcessoTempoP1.Name = "ntxtAcessoTempoP1";
            this.ntxtAcessoTempoP1.Size = new System.Drawing.Size(50, 20);
            this.ntxtAcessoTempoP1.TabIndex = 2;
            //
            //label105
            //
            this.label105.AutoSize = true;
            this.label105.Location = new System.Drawing.Point(177, 305);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(53, 14);
            this.label105.TabIndex = 1;
            this.label105.Text = "Endereço";
            //
            //chAcessoInter1
            //
            this.chAcessoInter1.AutoSize = true;
            // Interlock 1 e 2 has TabIndex 0, so it is the first focusable control on the page.
            this.chAcessoInter1.Location = new System.Drawing.Point(28, 38);
            this.chAcessoInter1.Name = "chAcessoInter1";
            this.chAcessoInter1.Size = new System.Drawing.Size(50, 18);
            this.chAcessoInter1.TabIndex = 0;
            this.chAcessoInter1.Text = "1 e 2";
            this.chAcessoInter1.UseVisualStyleBackColor = true;
            //
            //tabDefaultWiegand
            //
            this.tabDefaultWiegand.BackColor = System.Drawing.SystemColors.Control;
            // The Wiegand defaults page holds four relay combos in one row with a caption above
            // each, under the heading Ação Padrão Wiegand.
            this.tabDefaultWiegand.Controls.Add(this.label127);
            this.tabDefaultWiegand.Controls.Add(this.label128);
            this.tabDefaultWiegand.Controls.Add(this.label129);
            this.tabDefaultWiegand.Controls.Add(this.label130);
            this.tabDefaultWiegand.Controls.Add(this.cbAcessoDefaultAccWiegand4);
            this.tabDefaultWiegand.Controls.Add(this.cbAcessoDefaultAccWiegand3);
            this.tabDefaultWiegand.Controls.Add(this.cbAcessoDefaultAccWiegand2);
            this.tabDefaultWiegand.Controls.Add(this.label131);
            this.tabDefaultWiegand.Controls.Add(this.cbAcessoDefaultAccWiegand1);
            this.tabDefaultWiegand.Location = new System.Drawing.Point(4, 22);
            this.tabDefaultWiegand.Name = "tabDefaultWiegand";
            this.tabDefaultWiegand.Padding = new System.Windows.Forms.Padding(3);
            this.tabDefaultWiegand.Size = new System.Drawing.Size(549, 351);
            this.tabDefaultWiegand.TabIndex = 36;
            this.tabDefaultWiegand.Text = "Padrão Wiegand";
            //
            //label127
            //
            this.label127.AutoSize = true;
            this.label127.Location = new System.Drawing.Point(414, 74);
            this.label127.Name = "label127";
            this.label127.Size = new System.Drawing.Size(58, 14);
            this.label127.TabIndex = 54;
            this.label127.Text = "Wiegand 4";
            //
            //label128
            //
            this.label128.AutoSize = true;
            this.label128.Location = new System.Drawing.Point(286, 74);
            this.label128.Name = "label128";
            this.label128.Size = new System.Drawing.Size(58, 14);
            this.label128.TabIndex = 53;
            this.label128.Text = "Wiegand 3";
            //
            //label129
            //
            this.label129.AutoSize = true;
            this.label129.Location = new System.Drawing.Point(163, 74);
            this.label129.Name = "label129";
            this.label129.Size = new System.Drawing.Size(58, 14);
            this.label129.TabIndex = 52;
            this.label129.Text = "Wiegand 2";
            //
            //label130
            //
            this.label130.AutoSize = true;
            this.label130.Location = new System.Drawing.Point(30, 74);
            this.label130.Name = "label130";
            this.label130.Size = new System.Drawing.Size(58, 14);
            this.label130.TabIndex = 51;
            this.label130.Text = "Wiegand 1";
            //
            //cbAcessoDefaultAccWiegand4
            //
            this.cbAcessoDefaultAccWiegand4.FormattingEnabled = true;
            this.cbAcessoDefaultAccWiegand4.Items.AddRange(new object[] {
            "ND",
            "Relé 1",
            "Relé 2",
            "Relé 1 e 2",
            "Relé 3",
            "Relé 4",
            "Relé 3 e 4",
            "Todos"});
            // The four Wiegand combos sit at x = 33, 161, 289 and 417 on y = 91, a step of 128
            // pixels. Their TabIndex runs 46 to 50, with Wiegand 1 first.
            this.cbAcessoDefaultAccWiegand4.Location = new System.Drawing.Point(417, 91);
            this.cbAcessoDefaultAccWiegand4.Name = "cbAcessoDefaultAccWiegand4";
            this.cbAcessoDefaultAccWiegand4.Size = new System.Drawing.Size(103, 22);
            this.cbAcessoDefaultAccWiegand4.TabIndex = 50;
            //
            //cbAcessoDefaultAccWiegand3
            //
            this.cbAcessoDefaultAccWiegand3.FormattingEnabled = true;
            this.cbAcessoDefaultAccWiegand3.Items.AddRange(new object[] {
            "ND",
            "Relé 1",
            "Relé 2",
            "Relé 1 e 2",
            "Relé 3",
            "Relé 4",
            "Relé 3 e 4",
            "Todos"});
            this.cbAcessoDefaultAccWiegand3.Location = new System.Drawing.Point(289, 91);
            this.cbAcessoDefaultAccWiegand3.Name = "cbAcessoDefaultAccWiegand3";
            this.cbAcessoDefaultAccWiegand3.Size = new System.Drawing.Size(103, 22);
            this.cbAcessoDefaultAccWiegand3.TabIndex = 49;
            //
            //cbAcessoDefaultAccWiegand2
            //
            this.cbAcessoDefaultAccWiegand2.FormattingEnabled = true;
            this.cbAcessoDefaultAccWiegand2.Items.AddRange(new object[] {
            "ND",
            "Relé 1",
            "Relé 2",
            "Relé 1 e 2",
            "Relé 3",
            "Relé 4",
            "Relé 3 e 4",
            "Todos"});
            this.cbAcessoDefaultAccWiegand2.Location = new System.Drawing.Point(161, 91);
            this.cbAcessoDefaultAccWiegand2.Name = "cbAcessoDefaultAccWiegand2";
            this.cbAcessoDefaultAccWiegand2.Size = new System.Drawing.Size(103, 22);
            this.cbAcessoDefaultAccWiegand2.TabIndex = 48;
            //
            //label131
            //
            this.label131.AutoSize = true;
            this.label131.Location = new System.Drawing.Point(30, 54);
            this.label131.Name = "label131";
            this.label131.Size = new System.Drawing.Size(115, 14);
            this.label131.TabIndex = 47;
            this.label131.Text = "Ação Padrão Wiegand";
            //
            //cbAcessoDefaultAccWiegand1
            //
            this.cbAcessoDefaultAccWiegand1.FormattingEnabled = true;
            this.cbAcessoDefaultAccWiegand1.Items.AddRange(new object[] {
            "ND",
            "Relé 1",
            "Relé 2",
            "Relé 1 e 2",
            "Relé 3",
            "Relé 4",
            "Relé 3 e 4",
            "Todos"});
            this.cbAcessoDefaultAccWiegand1.Location = new System.Drawing.Point(33, 91);
            this.cbAcessoDefaultAccWiegand1.Name = "cbAcessoDefaultAccWiegand1";
            this.cbAcessoDefaultAccWiegand1.Size = new System.Drawing.Size(103, 22);
            this.cbAcessoDefaultAccWiegand1.TabIndex = 46;
            //
            //tabAcessoEmergencia
            //
            this.tabAcessoEmergencia.BackColor = System.Drawing.SystemColors.Control;
            // The emergency page holds the break-in sensor checkbox, its action combo, the combo
            // that picks which input disables the break-in alarm, and the emergency sensor action
            // combo with its caption.
            this.tabAcessoEmergencia.Controls.Add(this.label132);
            this.tabAcessoEmergencia.Controls.Add(this.cbAcessoDisableArrombamento);
            this.tabAcessoEmergencia.Controls.Add(this.cbAcessoFuncaoArrombamento);
            this.tabAcessoEmergencia.Controls.Add(this.label125);
            this.tabAcessoEmergencia.Controls.Add(this.cbAcessoAcaoEmergencia);
            this.tabAcessoEmergencia.Controls.Add(this.chAcessoSensorArromabento);
            this.tabAcessoEmergencia.Location = new System.Drawing.Point(4, 22);
            this.tabAcessoEmergencia.Name = "tabAcessoEmergencia";
            this.tabAcessoEmergencia.Padding = new System.Windows.Forms.Padding(3);
            this.tabAcessoEmergencia.Size = new System.Drawing.Size(549, 351);
            this.tabAcessoEmergencia.TabIndex = 37;
            this.tabAcessoEmergencia.Text = "Emergência";
            //
            //label132
            //
            this.label132.AutoSize = true;
            this.label132.Location = new System.Drawing.Point(60, 115);
            this.label132.Name = "label132";
            this.label132.Size = new System.Drawing.Size(175, 14);
            this.label132.TabIndex = 70;
            this.label132.Text = "Desativar alarme de arrombamento";
            //
            //cbAcessoDisableArrombamento
            //
            this.cbAcessoDisableArrombamento.FormattingEnabled = true;
            // This list does not start with ND like the relay lists. Its five entries are Botoeria
            // 1 to 4 at indices 0 to 3 and Sensor de emergência at 4. With no selection made it
            // starts at -1, the only way to express that no input is chosen.
            this.cbAcessoDisableArrombamento.Items.AddRange(new object[] {
            "Botoeria 1",
            "Botoeria 2",
            "Botoeria 3",
            "Botoeria 4",
            "Sensor de emergência"});
            this.cbAcessoDisableArrombamento.Location = new System.Drawing.Point(63, 140);
            this.cbAcessoDisableArrombamento.Name = "cbAcessoDisableArrombamento";
            this.cbAcessoDisableArrombamento.Size = new System.Drawing.Size(103, 22);
            this.cbAcessoDisableArrombamento.TabIndex = 69;
            //
            //cbAcessoFuncaoArrombamento
            //
            this.cbAcessoFuncaoArrombamento.FormattingEnabled = true;
            // The break-in action list is the full ten-entry list shared with the door-open and
            // emergency actions. Indices 8 and 9 add the emergency output alone and together with
            // all relays.
            this.cbAcessoFuncaoArrombamento.Items.AddRange(new object[] {
            "ND",
            "Relé 1",
            "Relé 2",
            "Relé 1 e 2",
            "Relé 3",
            "Relé 4",
            "Relé 3 e 4",
            "Todos",
            "Saída Emergência",
            "Todos + Emergência"});
            this.cbAcessoFuncaoArrombamento.Location = new System.Drawing.Point(63, 70);
            this.cbAcessoFuncaoArrombamento.Name = "cbAcessoFuncaoArrombamento";
            this.cbAcessoFuncaoArrombamento.Size = new System.Drawing.Size(103, 22);
            this.cbAcessoFuncaoArrombamento.TabIndex = 68;
            //
            //label125
            //
            this.label125.AutoSize = true;
            this.label125.Location = new System.Drawing.Point(370, 43);
            this.label125.Name = "label125";
            this.label125.Size = new System.Drawing.Size(116, 14);
            this.label125.TabIndex = 67;
            this.label125.Text = "Sensor de emergência";
            //
            //cbAcessoAcaoEmergencia
            //
            this.cbAcessoAcaoEmergencia.FormattingEnabled = true;
            // The emergency sensor action combo at (373, 70) uses the same ten entries as the
            // break-in action combo at (63, 70). The two sit on the same row, and the same index
            // selects the same action in both.
            this.cbAcessoAcaoEmergencia.Items.AddRange(new object[] {
            "ND",
            "Relé 1",
            "Relé 2",
            "Relé 1 e 2",
            "Relé 3",
            "Relé 4",
            "Relé 3 e 4",
            "Todos",
            "Saída Emergência",
            "Todos + Emergência"});
            this.cbAcessoAcaoEmergencia.Location = new System.Drawing.Point(373, 70);
            this.cbAcessoAcaoEmergencia.Name = "cbAcessoAcaoEmergencia";
            this.cbAcessoAcaoEmergencia.Size = new System.Drawing.Size(103, 22);
            this.cbAcessoAcaoEmergencia.TabIndex = 66;
            //
            //chAcessoSensorArromabento
            //
            this.chAcessoSensorArromabento.AutoSize = true;
            this.chAcessoSensorArromabento.Location = new System.Drawing.Point(63, 42);
            // The checkbox name keeps the spelling Arromabento. Code that looks up this control by
            // its Name string must use that exact spelling. It has no handler, so turning it on
            // does not enable the break-in combos.
            this.chAcessoSensorArromabento.Name = "chAcessoSensorArromabento";
            this.chAcessoSensorArromabento.Size = new System.Drawing.Size(164, 18);
            this.chAcessoSensorArromabento.TabIndex = 65;
            this.chAcessoSensorArromabento.Text = "Ativar sensor arrombamento";
            this.chAcessoSensorArromabento.UseVisualStyleBackColor = true;
            //
            //tabResetProgramavel
            //
            this.tabResetProgramavel.BackColor = System.Drawing.SystemColors.Control;
            // The reset page pairs two numeric text boxes with hour captions and a 0 - Desabilitar
            // hint at their right, plus a checkbox below them. Unlike the other pages, it sets no
            // Padding.
            this.tabResetProgramavel.Controls.Add(this.label136);
            this.tabResetProgramavel.Controls.Add(this.label135);
            this.tabResetProgramavel.Controls.Add(this.label134);
            this.tabResetProgramavel.Controls.Add(this.txtResetPeriodico);
            this.tabResetProgramavel.Controls.Add(this.label133);
            this.tabResetProgramavel.Controls.Add(this.txtResetSemSinal);
            this.tabResetProgramavel.Controls.Add(this.chResetInactiveConnection);
            this.tabResetProgramavel.Location = new System.Drawing.Point(4, 22);
            this.tabResetProgramavel.Name = "tabResetProgramavel";
            this.tabResetProgramavel.Size = new System.Drawing.Size(549, 351);
            this.tabResetProgramavel.TabIndex = 38;
            this.tabResetProgramavel.Text = "Reset Programável";
            //
            //label136
            //
            this.label136.AutoSize = true;
            this.label136.Location = new System.Drawing.Point(375, 106);
            this.label136.Name = "label136";
            this.label136.Size = new System.Drawing.Size(73, 14);
            this.label136.TabIndex = 6;
            this.label136.Text = "0 - Desabilitar";
            //
            //label135
            //
            this.label135.AutoSize = true;
            this.label135.Location = new System.Drawing.Point(375, 65);
            this.label135.Name = "label135";
            this.label135.Size = new System.Drawing.Size(73, 14);
            this.label135.TabIndex = 5;
            this.label135.Text = "0 - Desabilitar";
            //
            //label134
            //
            this.label134.AutoSize = true;
            this.label134.Location = new System.Drawing.Point(113, 103);
            this.label134.Name = "label134";
            this.label134.Size = new System.Drawing.Size(118, 14);
            this.label134.TabIndex = 4;
            this.label134.Text = "Reinicio Periódico (hrs)";
            //
            //txtResetPeriodico
            //
            this.txtResetPeriodico.Location = new System.Drawing.Point(258, 100);
            // MaxLength 2 limits typed entries to two characters, so a fully numeric entry ranges
            // from 0 to 99 hours. The caption at its right says 0 disables the periodic reset.
            this.txtResetPeriodico.MaxLength = 2;
            this.txtResetPeriodico.Name = "txtResetPeriodico";
            this.txtResetPeriodico.Size = new System.Drawing.Size(100, 20);
            this.txtResetPeriodico.TabIndex = 3;
            // The box starts at "0", which according to the hint at x = 375 means disabled. The
            // no-signal box below starts the same way.
            this.txtResetPeriodico.Text = "0";
            this.txtResetPeriodico.KeyPress += new System.Windows.Forms.KeyPressEventHandler(ValidateNumber);
            this.txtResetPeriodico.Leave += new System.EventHandler(CompareValueOnLeave);
            //
            //label133
            //
            this.label133.AutoSize = true;
            this.label133.Location = new System.Drawing.Point(113, 65);
            this.label133.Name = "label133";
            this.label133.Size = new System.Drawing.Size(113, 14);
            this.label133.TabIndex = 2;
            this.label133.Text = "Tempo sem sinal (hrs)";
            //
            //txtResetSemSinal
            //
            this.txtResetSemSinal.Location = new System.Drawing.Point(258, 62);
            // The no-signal reset box mirrors the periodic one: two typed characters, the shared
            // number key filter and the shared compare-on-leave handler. It sits above the
            // periodic box, at y = 62 against 100, and takes TabIndex 1 against 3.
            this.txtResetSemSinal.MaxLength = 2;
            this.txtResetSemSinal.Name = "txtResetSemSinal";
            this.txtResetSemSinal.Size = new System.Drawing.Size(100, 20);
            this.txtResetSemSinal.TabIndex = 1;
            this.txtResetSemSinal.Text = "0";
            this.txtResetSemSinal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(ValidateNumber);
            this.txtResetSemSinal.Leave += new System.EventHandler(CompareValueOnLeave);
            //
            //chResetInactiveConnection
            //
            this.chResetInactiveConnection.AutoSize = true;
            // The checkbox sits lower on the page, at (192, 190). It is the only reset control
            // with its own CheckedChanged handler, and it starts unchecked with nothing run during
            // initialization.
            this.chResetInactiveConnection.Location = new System.Drawing.Point(192, 190);
            this.chResetInactiveConnection.Name = "chResetInactiveConnection";
            this.chResetInactiveConnection.Size = new System.Drawing.Size(213, 18);
            this.chResetInactiveConnection.TabIndex = 0;
            this.chResetInactiveConnection.Text = "Reiniciar apenas quando sem conexão";
            this.chResetInactiveConnection.UseVisualStyleBackColor = true;
            this.chResetInactiveConnection.CheckedChanged += new System.EventHandler(this.chResetInactiveConnection_CheckedChanged);
            //
            //tabValidacaoChamada
            //
            this.tabValidacaoChamada.BackColor = System.Drawing.SystemColors.Control;
            // The call timing page holds three numeric text boxes with captions in seconds: the
            // time before a second call, the minimum answer time and the silence hang-up time.
            this.tabValidacaoChamada.Controls.Add(this.label137);
            this.tabValidacaoChamada.Controls.Add(this.txtMinTempoSegChamada);
            this.tabValidacaoChamada.Controls.Add(this.lblMinTimeConsiderAnswer);
            this.tabValidacaoChamada.Controls.Add(this.txtMinTimeAnswer);
            this.tabValidacaoChamada.Controls.Add(this.lblSilenceHangup);
            this.tabValidacaoChamada.Controls.Add(this.txtSilenceHangupTime);
            this.tabValidacaoChamada.Location = new System.Drawing.Point(4, 22);
            this.tabValidacaoChamada.Name = "tabValidacaoChamada";
            this.tabValidacaoChamada.Padding = new System.Windows.Forms.Padding(3);
            this.tabValidacaoChamada.Size = new System.Drawing.Size(549, 351);
            this.tabValidacaoChamada.TabIndex = 39;
            this.tabValidacaoChamada.Text = "Tempo Chamada";
            //
            //label137
            //
            this.label137.AutoSize = true;
            this.label137.Location = new System.Drawing.Point(85, 132);
            this.label137.Name = "label137";
            this.label137.Size = new System.Drawing.Size(172, 14);
            this.label137.TabIndex = 58;
            this.label137.Text = "Tempo para segunda chamada (s)";
            //
            //txtMinTempoSegChamada
            //
            this.txtMinTempoSegChamada.Location = new System.Drawing.Point(316, 129);
            // MaxLength 3 allows up to three typed characters, so a numeric entry runs from 0 to
            // 999 seconds. The starting text is "0", as in the other two timing boxes.
            this.txtMinTempoSegChamada.MaxLength = 3;
            this.txtMinTempoSegChamada.Name = "txtMinTempoSegChamada";
            this.txtMinTempoSegChamada.Size = new System.Drawing.Size(59, 20);
            this.txtMinTempoSegChamada.TabIndex = 57;
            this.txtMinTempoSegChamada.Text = "0";
            // All three timing boxes use the shared ValidateNumber and CompareValueOnLeave
            // handlers, so they follow the same rules as the reset, address and time fields
            // elsewhere.
            this.txtMinTempoSegChamada.KeyPress += new System.Windows.Forms.KeyPressEventHandler(ValidateNumber);
            this.txtMinTempoSegChamada.Leave += new System.EventHandler(CompareValueOnLeave);
            //
            //lblMinTimeConsiderAnswer
            //
            this.lblMinTimeConsiderAnswer.AutoSize = true;
            this.lblMinTimeConsiderAnswer.Location = new System.Drawing.Point(85, 165);
            this.lblMinTimeConsiderAnswer.Name = "lblMinTimeConsiderAnswer";
            this.lblMinTimeConsiderAnswer.Size = new System.Drawing.Size(166, 14);
            this.lblMinTimeConsiderAnswer.TabIndex = 56;
            this.lblMinTimeConsiderAnswer.Text = "Tempo mínimo de atendimento (s)";
            //
            //txtMinTimeAnswer
            //
            this.txtMinTimeAnswer.Location = new System.Drawing.Point(316, 162);
            // The minimum answer time box sits at (316, 162), between the second-call box at 129
            // and the silence box at 192. Its TabIndex of 55 is lower than the second-call box's
            // 57, so Tab visits it first even though it sits lower on the page.
            this.txtMinTimeAnswer.MaxLength = 3;
            this.txtMinTimeAnswer.Name = "txtMinTimeAnswer";
            this.txtMinTimeAnswer.Size = new System.Drawing.Size(59, 20);
            this.txtMinTimeAnswer.TabIndex = 55;
            this.txtMinTimeAnswer.Text = "0";
            this.txtMinTimeAnswer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(ValidateNumber);
            this.txtMinTimeAnswer.Leave += new System.EventHandler(CompareValueOnLeave);
            //
            //lblSilenceHangup
            //
            this.lblSilenceHangup.AutoSize = true;
            this.lblSilenceHangup.Location = new System.Drawing.Point(85, 195);
            this.lblSilenceHangup.Name = "lblSilenceHangup";
            this.lblSilenceHangup.Size = new System.Drawing.Size(194, 14);
            this.lblSilenceHangup.TabIndex = 54;
            this.lblSilenceHangup.Text = "Tempo de desligamento por silêncio (s)";
            //
            //txtSilenceHangupTime
            //
            this.txtSilenceHangupTime.Location = new System.Drawing.Point(316, 192);
            // The silence hang-up box has the lowest TabIndex of the three, 53, so Tab enters this
            // page's boxes from the bottom: silence, minimum answer, then second call.
            this.txtSilenceHangupTime.MaxLength = 3;
            this.txtSilenceHangupTime.Name = "txtSilenceHangupTime";
            this.txtSilenceHangupTime.Size = new System.Drawing.Size(59, 20);
            this.txtSilenceHangupTime.TabIndex = 53;
            this.txtSilenceHangupTime.Text = "0";
            this.txtSilenceHangupTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(ValidateNumber);
            this.txtSilenceHangupTime.Leave += new System.EventHandler(CompareValueOnLeave);
            //
            //tabRS485Bravo
            //
            this.tabRS485Bravo.BackColor = System.Drawing.SystemColors.Control;
            // The module page pairs each of four DTMF command boxes in the left column with a
            // relay address box in the right column on the same row (y = 80, 106, 132, 158).
            this.tabRS485Bravo.Controls.Add(this.label149);
            this.tabRS485Bravo.Controls.Add(this.label148);
            this.tabRS485Bravo.Controls.Add(this.label147);
            this.tabRS485Bravo.Controls.Add(this.txtRS485AddRele4);
            this.tabRS485Bravo.Controls.Add(this.txtRS485AddRele3);
            this.tabRS485Bravo.Controls.Add(this.txtRS485AddRele2);
            this.tabRS485Bravo.Controls.Add(this.label150);
            this.tabRS485Bravo.Controls.Add(this.txtRS485AddRele1);
            this.tabRS485Bravo.Controls.Add(this.label146);
            this.tabRS485Bravo.Controls.Add(this.txtRS485Comand4);
            this.tabRS485Bravo.Controls.Add(this.label145);
            this.tabRS485Bravo.Controls.Add(this.txtRS485Comand3);
            this.tabRS485Bravo.Controls.Add(this.label144);
            this.tabRS485Bravo.Controls.Add(this.txtRS485Comand2);
            this.tabRS485Bravo.Controls.Add(this.label143);
            this.tabRS485Bravo.Controls.Add(this.txtRS485Comand1);
            this.tabRS485Bravo.Location = new System.Drawing.Point(4, 22);
            this.tabRS485Bravo.Name = "tabRS485Bravo";
            this.tabRS485Bravo.Padding = new System.Windows.Forms.Padding(3);
            this.tabRS485Bravo.Size = new System.Drawing.Size(549, 351);
            this.tabRS485Bravo.TabIndex = 41;
            this.tabRS485Bravo.Text = "Modulo T-BOX";
            //
            //label149
            //
            this.label149.AutoSize = true;
            this.label149.Location = new System.Drawing.Point(281, 161);
            this.label149.Name = "label149";
            this.label149.Size = new System.Drawing.Size(77, 14);
            this.label149.TabIndex = 17;
            this.label149.Text = "Endereço Rele";
            //
            //label148
            //
            this.label148.AutoSize = true;
            this.label148.Location = new System.Drawing.Point(281, 135);
            this.label148.Name = "label148";
            this.label148.Size = new System.Drawing.Size(77, 14);
            this.label148.TabIndex = 16;
            this.label148.Text = "Endereço Rele";
            //
            //label147
            //
            this.label147.AutoSize = true;
            this.label147.Location = new System.Drawing.Point(281, 109);
            this.label147.Name = "label147";
            this.label147.Size = new System.Drawing.Size(77, 14);
            this.label147.TabIndex = 15;
            this.label147.Text = "Endereço Rele";
            //
            //txtRS485AddRele4
            //
            this.txtRS485AddRele4.Location = new System.Drawing.Point(375, 158);
            // Each relay address allows three typed characters, so a numeric entry ranges from 0
            // to 999. It uses the shared number key filter and compare-on-leave handler.
            this.txtRS485AddRele4.MaxLength = 3;
            this.txtRS485AddRele4.Name = "txtRS485AddRele4";
            this.txtRS485AddRele4.Size = new System.Drawing.Size(68, 20);
            // The address boxes take TabIndex 8, 10, 12 and 14, and the command boxes 0, 2, 4 and
            // 6. Tab therefore walks down all four commands first, then jumps up to the first
            // address and walks down the addresses, instead of crossing each row.
            this.txtRS485AddRele4.TabIndex = 14;
            this.txtRS485AddRele4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(ValidateNumber);
            this.txtRS485AddRele4.Leave += new System.EventHandler(CompareValueOnLeave);
            //
            //txtRS485AddRele3
            //
            this.txtRS485AddRele3.Location = new System.Drawing.Point(375, 132);
            this.txtRS485AddRele3.MaxLength = 3;
            this.txtRS485AddRele3.Name = "txtRS485AddRele3";
            this.txtRS485AddRele3.Size = new System.Drawing.Size(68, 20);
            this.txtRS485AddRele3.TabIndex = 12;
            this.txtRS485AddRele3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(ValidateNumber);
            this.txtRS485AddRele3.Leave += new System.EventHandler(CompareValueOnLeave);
            //
            //txtRS485AddRele2
            //
            this.txtRS485AddRele2.Location = new System.Drawing.Point(375, 106);
            this.txtRS485AddRele2.MaxLength = 3;
            this.txtRS485AddRele2.Name = "txtRS485AddRele2";
            this.txtRS485AddRele2.Size = new System.Drawing.Size(68, 20);
            this.txtRS485AddRele2.TabIndex = 10;
            this.txtRS485AddRele2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(ValidateNumber);
            this.txtRS485AddRele2.Leave += new System.EventHandler(CompareValueOnLeave);
            //
            //label150
            //
            this.label150.AutoSize = true;
            this.label150.Location = new System.Drawing.Point(281, 83);
            this.label150.Name = "label150";
            this.label150.Size = new System.Drawing.Size(77, 14);
            this.label150.TabIndex = 9;
            this.label150.Text = "Endereço Rele";
            //
            //txtRS485AddRele1
            //
            this.txtRS485AddRele1.Location = new System.Drawing.Point(375, 80);
            this.txtRS485AddRele1.MaxLength = 3;
            this.txtRS485AddRele1.Name = "txtRS485AddRele1";
            this.txtRS485AddRele1.Size = new System.Drawing.Size(68, 20);
            this.txtRS485AddRele1.TabIndex = 8;
            this.txtRS485AddRele1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(ValidateNumber);
            this.txtRS485AddRele1.Leave += new System.EventHandler(CompareValueOnLeave);
            //
            //label146
            //
            this.label146.AutoSize = true;
            this.label146.Location = new System.Drawing.Point(99, 161);
            this.label146.Name = "label146";
            this.label146.Size = new System.Drawing.Size(91, 14);
            this.label146.TabIndex = 7;
            this.label146.Text = "DTMF Comando 4";
            //
            //txtRS485Comand4
            //
            this.txtRS485Comand4.Location = new System.Drawing.Point(196, 158);
            // The command boxes are the only ones in this method that use ValidateComand for keys
            // and ValidateLeaveCommand on exit, instead of the number filter and compare-on-leave
            // pair. Each allows two typed characters.
            this.txtRS485Comand4.MaxLength = 2;
            this.txtRS485Comand4.Name = "txtRS485Comand4";
            this.txtRS485Comand4.Size = new System.Drawing.Size(61, 20);
            this.txtRS485Comand4.TabIndex = 6;
            this.txtRS485Comand4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(ValidateComand);
            this.txtRS485Comand4.Leave += new System.EventHandler(ValidateLeaveCommand);
            //
            //label145
            //
            this.label145.AutoSize = true;
            this.label145.Location = new System.Drawing.Point(99, 135);
            this.label145.Name = "label145";
            this.label145.Size = new System.Drawing.Size(91, 14);
            this.label145.TabIndex = 5;
            this.label145.Text = "DTMF Comando 3";
            //
            //txtRS485Comand3
            //
            this.txtRS485Comand3.Location = new System.Drawing.Point(196, 132);
            this.txtRS485Comand3.MaxLength = 2;
            this.txtRS485Comand3.Name = "txtRS485Comand3";
            this.txtRS485Comand3.Size = new System.Drawing.Size(61, 20);
            this.txtRS485Comand3.TabIndex = 4;
            this.txtRS485Comand3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(ValidateComand);
            this.txtRS485Comand3.Leave += new System.EventHandler(ValidateLeaveCommand);
            //
            //label144
            //
            this.label144.AutoSize = true;
            this.label144.Location = new System.Drawing.Point(99, 109);
            this.label144.Name = "label144";
            this.label144.Size = new System.Drawing.Size(91, 14);
            this.label144.TabIndex = 3;
            this.label144.Text = "DTMF Comando 2";
            //
            //txtRS485Comand2
            //
            this.txtRS485Comand2.Location = new System.Drawing.Point(196, 106);
            this.txtRS485Comand2.MaxLength = 2;
            this.txtRS485Comand2.Name = "txtRS485Comand2";
            this.txtRS485Comand2.Size = new System.Drawing.Size(61, 20);
            this.txtRS485Comand2.TabIndex = 2;
            this.txtRS485Comand2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(ValidateComand);
            this.txtRS485Comand2.Leave += new System.EventHandler(ValidateLeaveCommand);
            //
            //label143
            //
            this.label143.AutoSize = true;
            this.label143.Location = new System.Drawing.Point(99, 83);
            this.label143.Name = "label143";
            this.label143.Size = new System.Drawing.Size(91, 14);
            this.label143.TabIndex = 1;
            this.label143.Text = "DTMF Comando 1";
            //
            //txtRS485Comand1
            //
            this.txtRS485Comand1.Location = new System.Drawing.Point(196, 80);
            this.txtRS485Comand1.MaxLength = 2;
            this.txtRS485Comand1.Name = "txtRS485Comand1";
            this.txtRS485Comand1.Size = new System.Drawing.Size(61, 20);
            // Command 1 has TabIndex 0 on this page, so it takes focus first when the page is
            // entered by keyboard.
            this.txtRS485Comand1.TabIndex = 0;
            this.txtRS485Comand1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(ValidateComand);
            this.txtRS485Comand1.Leave += new System.EventHandler(ValidateLeaveCommand);
            //
            //tabFXOMP_TR
            //
            this.tabFXOMP_TR.BackColor = System.Drawing.SystemColors.Control;
            // The FXO page holds six checkboxes and one numeric field with its caption, label151
            // with txtMPTRTreshVAD. Only the page and the start of its first checkbox are set up
            // in this method.
            this.tabFXOMP_TR.Controls.Add(this.chMPTRValidateDialTone);
            this.tabFXOMP_TR.Controls.Add(this.chMPTREnableVAD);
            this.tabFXOMP_TR.Controls.Add(this.label151);
            this.tabFXOMP_TR.Controls.Add(this.txtMPTRTreshVAD);
            this.tabFXOMP_TR.Controls.Add(this.chMPTREnableDetectTone);
            this.tabFXOMP_TR.Controls.Add(this.chMPTRInversaoPolaridadeFXO);
            this.tabFXOMP_TR.Controls.Add(this.chMPTRBackupFXO);
            this.tabFXOMP_TR.Controls.Add(this.chMPTRCaixaPostalFXO);
            this.tabFXOMP_TR.Location = new System.Drawing.Point(4, 22);
            this.tabFXOMP_TR.Name = "tabFXOMP_TR";
            this.tabFXOMP_TR.Padding = new System.Windows.Forms.Padding(3);
            this.tabFXOMP_TR.Size = new System.Drawing.Size(549, 351);
            this.tabFXOMP_TR.TabIndex = 42;
            // The page caption is FXO, and its TabIndex of 42 comes after the module page's 41.
            this.tabFXOMP_TR.Text = "FXO";
            //
            //chMPTRValidateDialTone
            //
            this.chMPTRValidateDialTone.AutoSize = true;
        }
    }
}
