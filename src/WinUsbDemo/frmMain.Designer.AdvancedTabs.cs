/*
 * Builds the controls of six settings pages on the main form, and fills a seventh with its first
 * controls: dialing and caller-ID options, alarm delivery, a read-only diagnostic view, cellular
 * connection settings, panel input and output options, and call preferences. The single method
 * works in page order. Each page first adds its children, and then each child gets its position,
 * size, tab order, caption, length limit or input mask, list items, default text and visibility.
 * Input boxes and selection lists are wired to key, focus and selection handlers on this same
 * form. Many controls start hidden or disabled, and nothing here changes that.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.IO.Ports;
using CyreRa;

namespace WinUsbDemo
{
    internal partial class frmMain : Form, ITagManager
    {
        /// <summary>
        /// Runs as one straight setup pass with no branches, and every statement goes through a
        /// control field, so all of these controls must already be constructed before it is called.
        /// Handlers are attached with +=, so calling the method a second time would attach every
        /// handler again, and each event would then run its handler twice. DebuggerStepThrough
        /// makes the debugger step over this body rather than into it.
        /// </summary>
        [DebuggerStepThrough()]
        private void InitializeAdvancedTabs()
        {
			// A fixed system color gives the page the same background as ordinary dialog surfaces,
			// the same as every other page set up in this method.
			tabAdvancedCfg.BackColor = System.Drawing.SystemColors.Control;
			// Adding a control to a page's Controls makes that page its parent. The first control
			// in the collection is at the top of the z-order, so where two children overlap, the
			// one added earlier draws over the one added later. Reordering these calls can change
			// which control is visible in an overlap, but it does not change the tab order.
			tabAdvancedCfg.Controls.Add(this.lblDelaySigame);
			tabAdvancedCfg.Controls.Add(this.txtDelaySigame);
			tabAdvancedCfg.Controls.Add(this.txtDigitosApartamento);
			tabAdvancedCfg.Controls.Add(this.lblDigitosApartamento);
			tabAdvancedCfg.Controls.Add(this.lblCom2);
			tabAdvancedCfg.Controls.Add(this.lblCom1);
			tabAdvancedCfg.Controls.Add(this.lblToquesTransbordo);
			tabAdvancedCfg.Controls.Add(this.txtTempoTransbordoContatos);
			tabAdvancedCfg.Controls.Add(this.lblTempoTransbordoContatos);
			tabAdvancedCfg.Controls.Add(this.txtToquesTransbordo);
			tabAdvancedCfg.Controls.Add(this.lblComand1);
			tabAdvancedCfg.Controls.Add(this.txtSearchCommand2);
			tabAdvancedCfg.Controls.Add(this.txtSearchCommand1);
			tabAdvancedCfg.Controls.Add(this.lblBandSelection);
			tabAdvancedCfg.Controls.Add(this.cbBandSelection);
			tabAdvancedCfg.Controls.Add(this.lblSigame);
			tabAdvancedCfg.Controls.Add(this.txtSigame);
			tabAdvancedCfg.Controls.Add(this.txtChamarRamal);
			tabAdvancedCfg.Controls.Add(this.lblChamarRamal);
			tabAdvancedCfg.Controls.Add(this.txtTempoMaxSainte);
			tabAdvancedCfg.Controls.Add(this.txtTempoMaxEntrante);
			tabAdvancedCfg.Controls.Add(this.label14);
			tabAdvancedCfg.Controls.Add(this.label13);
			tabAdvancedCfg.Controls.Add(this.label12);
			tabAdvancedCfg.Controls.Add(this.lblMultGancho);
			tabAdvancedCfg.Controls.Add(this.txtTempoForaGancho);
			tabAdvancedCfg.Controls.Add(this.lblTempoFoneGancho);
			tabAdvancedCfg.Controls.Add(this.cbBina);
			tabAdvancedCfg.Controls.Add(this.lblProtocoloBina);
			tabAdvancedCfg.Controls.Add(this.label8);
			tabAdvancedCfg.Controls.Add(this.txtCodigoLocal);
			tabAdvancedCfg.Controls.Add(this.txtDigitosDDD);
			tabAdvancedCfg.Controls.Add(this.label7);
			tabAdvancedCfg.Controls.Add(this.txtDigitosLocal);
			tabAdvancedCfg.Controls.Add(this.label6);
			// This location and size match every other page in this method that sets them (4,22
			// and 549 by 351). A tab control lays out its own pages, so these numbers mostly
			// record the designer's layout.
			tabAdvancedCfg.Location = new System.Drawing.Point(4, 22);
			tabAdvancedCfg.Name = "tabAdvancedCfg";
			tabAdvancedCfg.Padding = new System.Windows.Forms.Padding(3);
			tabAdvancedCfg.Size = new System.Drawing.Size(549, 351);
			// On a tab page this number does not set where the tab appears; tabs follow the order
			// of pages in the tab control's page collection. The page values used in this method
			// (1, 9, 11, 13, 17, 18) are not a tab sequence.
			tabAdvancedCfg.TabIndex = 1;
			tabAdvancedCfg.Text = "Avançado";
			//
			//lblDelaySigame
			//
			lblDelaySigame.AutoSize = true;
			// The label sits at y 237 and its box at y 234. Across these pages a label is usually
			// placed three pixels below its box, which centers the 14-pixel caption against the
			// 20-pixel box.
			lblDelaySigame.Location = new System.Drawing.Point(347, 237);
			lblDelaySigame.Name = "lblDelaySigame";
			// With AutoSize on, the size is recomputed from the caption and font at run time, so
			// this stored width is only the designer's measurement.
			lblDelaySigame.Size = new System.Drawing.Size(76, 14);
			lblDelaySigame.TabIndex = 40;
			lblDelaySigame.Text = "Delay Siga-me";
			lblDelaySigame.Visible = false;
			//
			//txtDelaySigame
			//
			txtDelaySigame.Location = new System.Drawing.Point(460, 234);
			// MaxLength limits what the user can type or paste. Text assigned from code is not cut
			// to this length, so a loaded value longer than sixteen characters would still appear
			// in full.
			txtDelaySigame.MaxLength = 16;
			txtDelaySigame.Name = "txtDelaySigame";
			txtDelaySigame.Size = new System.Drawing.Size(53, 20);
			txtDelaySigame.TabIndex = 39;
			// The box starts hidden together with its label, and nothing in this method makes
			// either one visible.
			txtDelaySigame.Visible = false;
			// These two handlers are shared. ValidateNumber handles KeyPress for six boxes in this
			// method, and CompareValueOnLeave handles Leave for six as well. A shared handler can
			// tell which box raised the event only from its sender argument, and a change to
			// either method affects every box wired to it. KeyPress fires once for each character,
			// after KeyDown and before the character reaches the box. Leave fires when focus moves
			// away.
			txtDelaySigame.KeyPress += new KeyPressEventHandler(ValidateNumber);
			txtDelaySigame.Leave += new EventHandler(CompareValueOnLeave);
			//
			//txtDigitosApartamento
			//
			this.txtDigitosApartamento.Location = new System.Drawing.Point(194, 303);
			this.txtDigitosApartamento.MaxLength = 8;
			this.txtDigitosApartamento.Name = "txtDigitosApartamento";
			this.txtDigitosApartamento.Size = new System.Drawing.Size(66, 20);
			this.txtDigitosApartamento.TabIndex = 38;
			// The preset text 0 is well within the eight-character limit. Like its label, the box
			// starts hidden.
			this.txtDigitosApartamento.Text = "0";
			this.txtDigitosApartamento.Visible = false;
			this.txtDigitosApartamento.KeyPress += new KeyPressEventHandler(this.ValidateNumber);
			this.txtDigitosApartamento.Leave += new System.EventHandler(this.CompareValueOnLeave);
			//
			//lblDigitosApartamento
			//
			this.lblDigitosApartamento.AutoSize = true;
			this.lblDigitosApartamento.Location = new System.Drawing.Point(26, 306);
			this.lblDigitosApartamento.Name = "lblDigitosApartamento";
			this.lblDigitosApartamento.Size = new System.Drawing.Size(103, 14);
			this.lblDigitosApartamento.TabIndex = 37;
			this.lblDigitosApartamento.Text = "Digitos Apartamento";
			this.lblDigitosApartamento.Visible = false;
			//
			//lblCom2
			//
			this.lblCom2.AutoSize = true;
			// lblCom1 (FA) and lblCom2 (AUX) sit just left of txtSearchCommand1 at x 175 and
			// txtSearchCommand2 at x 266, on the row with y 237 to 240, and tag the two command
			// boxes. Both tags start hidden, while the two boxes and lblComand1 start visible.
			this.lblCom2.Location = new System.Drawing.Point(231, 240);
			this.lblCom2.Name = "lblCom2";
			this.lblCom2.Size = new System.Drawing.Size(29, 14);
			this.lblCom2.TabIndex = 36;
			this.lblCom2.Text = "AUX";
			this.lblCom2.Visible = false;
			//
			//lblCom1
			//
			this.lblCom1.AutoSize = true;
			this.lblCom1.Location = new System.Drawing.Point(151, 240);
			this.lblCom1.Name = "lblCom1";
			this.lblCom1.Size = new System.Drawing.Size(20, 14);
			this.lblCom1.TabIndex = 35;
			this.lblCom1.Text = "FA";
			this.lblCom1.Visible = false;
			//
			//lblToquesTransbordo
			//
			this.lblToquesTransbordo.AutoSize = true;
			this.lblToquesTransbordo.Location = new System.Drawing.Point(333, 276);
			this.lblToquesTransbordo.Name = "lblToquesTransbordo";
			this.lblToquesTransbordo.Size = new System.Drawing.Size(117, 14);
			this.lblToquesTransbordo.TabIndex = 31;
			// The caption starts with a space, which is part of the stored text and adds one space
			// to the auto-sized width.
			this.lblToquesTransbordo.Text = " Número Toques Ramal";
			this.lblToquesTransbordo.Visible = false;
			//
			//txtTempoTransbordoContatos
			//
			this.txtTempoTransbordoContatos.Location = new System.Drawing.Point(218, 273);
			// Two characters give a ceiling of 99 when only digits are accepted, and the label
			// states the unit as seconds, so 99 means 99 seconds.
			this.txtTempoTransbordoContatos.MaxLength = 2;
			this.txtTempoTransbordoContatos.Name = "txtTempoTransbordoContatos";
			this.txtTempoTransbordoContatos.Size = new System.Drawing.Size(47, 20);
			this.txtTempoTransbordoContatos.TabIndex = 34;
			this.txtTempoTransbordoContatos.Visible = false;
			// NumericControlKeyPress_KeyPress is the keystroke handler on sixteen boxes in this
			// method. This box also has a Leave method of its own. Boxes wired to ValidateNumber
			// and CompareValueOnLeave go through a different pair of methods, so the handler a box
			// is given decides which checks its input goes through.
			this.txtTempoTransbordoContatos.KeyPress += new KeyPressEventHandler(this.NumericControlKeyPress_KeyPress);
			this.txtTempoTransbordoContatos.Leave += new System.EventHandler(this.txtTempoTransbordoContatos_Leave);
			//
			//lblTempoTransbordoContatos
			//
			this.lblTempoTransbordoContatos.AutoSize = true;
			this.lblTempoTransbordoContatos.Location = new System.Drawing.Point(25, 276);
			this.lblTempoTransbordoContatos.Name = "lblTempoTransbordoContatos";
			this.lblTempoTransbordoContatos.Size = new System.Drawing.Size(168, 14);
			this.lblTempoTransbordoContatos.TabIndex = 33;
			this.lblTempoTransbordoContatos.Text = "Tempo Transbordo 2º Número (s)";
			this.lblTempoTransbordoContatos.Visible = false;
			//
			//txtToquesTransbordo
			//
			this.txtToquesTransbordo.Location = new System.Drawing.Point(460, 273);
			// Two characters allow at most 99 rings if only digits get through. The box is hidden,
			// and the same Leave arrangement as txtTempoTransbordoContatos applies, with a method
			// specific to this box.
			this.txtToquesTransbordo.MaxLength = 2;
			this.txtToquesTransbordo.Name = "txtToquesTransbordo";
			this.txtToquesTransbordo.Size = new System.Drawing.Size(44, 20);
			this.txtToquesTransbordo.TabIndex = 32;
			this.txtToquesTransbordo.Visible = false;
			this.txtToquesTransbordo.KeyPress += new KeyPressEventHandler(this.NumericControlKeyPress_KeyPress);
			this.txtToquesTransbordo.Leave += new System.EventHandler(this.txtToquesTransbordo_Leave);
			//
			//lblComand1
			//
			this.lblComand1.AutoSize = true;
			this.lblComand1.Location = new System.Drawing.Point(25, 240);
			this.lblComand1.Name = "lblComand1";
			this.lblComand1.Size = new System.Drawing.Size(83, 14);
			this.lblComand1.TabIndex = 30;
			// Caption for the row of command boxes. Unlike the FA and AUX tags beside the boxes,
			// it is not hidden.
			this.lblComand1.Text = "Comandos Web";
			//
			//txtSearchCommand2
			//
			this.txtSearchCommand2.Location = new System.Drawing.Point(266, 237);
			this.txtSearchCommand2.MaxLength = 2;
			this.txtSearchCommand2.Name = "txtSearchCommand2";
			this.txtSearchCommand2.Size = new System.Drawing.Size(46, 20);
			this.txtSearchCommand2.TabIndex = 29;
			// Both KeyDown and KeyPress are wired. KeyDown runs first for every key, including
			// keys such as the arrows and Delete that never raise KeyPress. KeyPress then sees
			// only the resulting character. If KeyDown sets SuppressKeyPress, the KeyPress handler
			// never runs for that key.
			this.txtSearchCommand2.KeyDown += new KeyEventHandler(this.TxtSearchCommand2_KeyDown);
			this.txtSearchCommand2.KeyPress += new KeyPressEventHandler(this.TxtSearchCommand2_KeyPress);
			//
			//txtSearchCommand1
			//
			this.txtSearchCommand1.Location = new System.Drawing.Point(175, 237);
			this.txtSearchCommand1.MaxLength = 2;
			this.txtSearchCommand1.Name = "txtSearchCommand1";
			this.txtSearchCommand1.Size = new System.Drawing.Size(46, 20);
			this.txtSearchCommand1.TabIndex = 28;
			// The first command box has the same two events as the second but separate methods, so
			// the input rules for the two boxes are kept apart. Each box takes at most two
			// characters.
			this.txtSearchCommand1.KeyDown += new KeyEventHandler(this.TxtSearchCommand1_KeyDown);
			this.txtSearchCommand1.KeyPress += new KeyPressEventHandler(this.TxtSearchCommand1_KeyPress);
			//
			//lblBandSelection
			//
			this.lblBandSelection.AutoSize = true;
			this.lblBandSelection.Location = new System.Drawing.Point(374, 74);
			this.lblBandSelection.Name = "lblBandSelection";
			this.lblBandSelection.Size = new System.Drawing.Size(95, 14);
			this.lblBandSelection.TabIndex = 21;
			this.lblBandSelection.Text = "Seleção de Banda";
			this.lblBandSelection.Visible = false;
			//
			//cbBandSelection
			//
			this.cbBandSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// The box starts disabled and hidden. A disabled combo box cannot be changed by the
			// user, so while it stays disabled its selection handler can only run when code sets
			// the selection.
			this.cbBandSelection.Enabled = false;
			this.cbBandSelection.FormattingEnabled = true;
			// The item order fixes what each index means: 0 is all 2G/3G bands, 1 is 2G only, 2 is
			// 3G only. Inserting or reordering items shifts the meaning of every index after the
			// change.
			this.cbBandSelection.Items.AddRange(new object[] {"Todas as bandas 2G/3G", "Somente 2G", "Somente 3G"});
			this.cbBandSelection.Location = new System.Drawing.Point(322, 91);
			this.cbBandSelection.Name = "cbBandSelection";
			this.cbBandSelection.Size = new System.Drawing.Size(186, 22);
			this.cbBandSelection.TabIndex = 20;
			this.cbBandSelection.Visible = false;
			this.cbBandSelection.SelectedIndexChanged += new System.EventHandler(this.CbBandSelection_SelectedIndexChanged);
			//
			//lblSigame
			//
			this.lblSigame.AutoSize = true;
			// The label and its box are both disabled and hidden. A disabled label draws its
			// caption greyed once it is shown.
			this.lblSigame.Enabled = false;
			this.lblSigame.Location = new System.Drawing.Point(292, 204);
			this.lblSigame.Name = "lblSigame";
			this.lblSigame.Size = new System.Drawing.Size(46, 14);
			this.lblSigame.TabIndex = 19;
			this.lblSigame.Text = "Siga-me";
			this.lblSigame.Visible = false;
			//
			//txtSigame
			//
			this.txtSigame.Enabled = false;
			this.txtSigame.Location = new System.Drawing.Point(350, 201);
			// Sixteen characters, the same limit as txtDelaySigame. MaxLength counts characters
			// rather than digits, so which characters can be entered depends on the keystroke
			// handler.
			this.txtSigame.MaxLength = 16;
			this.txtSigame.Name = "txtSigame";
			this.txtSigame.Size = new System.Drawing.Size(100, 20);
			this.txtSigame.TabIndex = 18;
			this.txtSigame.Visible = false;
			this.txtSigame.KeyPress += new KeyPressEventHandler(this.NumericControlKeyPress_KeyPress);
			//
			//txtChamarRamal
			//
			this.txtChamarRamal.Location = new System.Drawing.Point(148, 201);
			// Eight characters, the same limit as txtDigitosApartamento and txtRamalChamadaFXO.
			// The box and its label start hidden.
			this.txtChamarRamal.MaxLength = 8;
			this.txtChamarRamal.Name = "txtChamarRamal";
			this.txtChamarRamal.Size = new System.Drawing.Size(66, 20);
			this.txtChamarRamal.TabIndex = 17;
			this.txtChamarRamal.Visible = false;
			this.txtChamarRamal.KeyPress += new KeyPressEventHandler(this.NumericControlKeyPress_KeyPress);
			//
			//lblChamarRamal
			//
			this.lblChamarRamal.AutoSize = true;
			this.lblChamarRamal.Location = new System.Drawing.Point(25, 204);
			this.lblChamarRamal.Name = "lblChamarRamal";
			this.lblChamarRamal.Size = new System.Drawing.Size(76, 14);
			this.lblChamarRamal.TabIndex = 16;
			this.lblChamarRamal.Text = "Chamar Ramal";
			this.lblChamarRamal.Visible = false;
			//
			//txtTempoMaxSainte
			//
			this.txtTempoMaxSainte.Location = new System.Drawing.Point(324, 165);
			// The ## mask reserves exactly two positions, and each # position accepts a digit.
			// With label12 giving minutes, the range shown is 00 to 99 minutes, and the preset 00
			// is zero minutes.
			this.txtTempoMaxSainte.Mask = "##";
			this.txtTempoMaxSainte.Name = "txtTempoMaxSainte";
			this.txtTempoMaxSainte.Size = new System.Drawing.Size(25, 20);
			this.txtTempoMaxSainte.TabIndex = 15;
			this.txtTempoMaxSainte.Text = "00";
			this.txtTempoMaxSainte.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// The keystroke handler is attached on top of the mask, so each typed character is
			// seen by NumericControlKeyPress_KeyPress as well as by the mask's own position check.
			this.txtTempoMaxSainte.KeyPress += new KeyPressEventHandler(this.NumericControlKeyPress_KeyPress);
			// The incoming and outgoing limits each have their own Leave method, so leaving one
			// box never runs the other box's method.
			this.txtTempoMaxSainte.Leave += new System.EventHandler(this.txtTempoMaxSainte_Leave);
			//
			//txtTempoMaxEntrante
			//
			this.txtTempoMaxEntrante.Location = new System.Drawing.Point(234, 165);
			this.txtTempoMaxEntrante.Mask = "##";
			this.txtTempoMaxEntrante.Name = "txtTempoMaxEntrante";
			this.txtTempoMaxEntrante.Size = new System.Drawing.Size(25, 20);
			this.txtTempoMaxEntrante.TabIndex = 14;
			this.txtTempoMaxEntrante.Text = "00";
			this.txtTempoMaxEntrante.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtTempoMaxEntrante.KeyPress += new KeyPressEventHandler(this.NumericControlKeyPress_KeyPress);
			// Leave fires only when this box had focus, so a value put in by code, without the
			// user entering the box, never goes through this method.
			this.txtTempoMaxEntrante.Leave += new System.EventHandler(this.txtTempoMaxEntrante_Leave);
			//
			//label14
			//
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(276, 168);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(37, 14);
			this.label14.TabIndex = 13;
			this.label14.Text = "Sainte";
			//
			//label13
			//
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(181, 168);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(47, 14);
			this.label13.TabIndex = 12;
			this.label13.Text = "Entrante";
			//
			//label12
			//
			this.label12.AutoSize = true;
			// The row reads from left to right at y 165 to 168: this caption, the Entrante label
			// and its box at x 234, then the Sainte label and its box at x 324.
			this.label12.Location = new System.Drawing.Point(25, 168);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(146, 14);
			this.label12.TabIndex = 11;
			this.label12.Text = "Tempo max. da ligação (min):";
			//
			//lblMultGancho
			//
			this.lblMultGancho.AutoSize = true;
			this.lblMultGancho.Location = new System.Drawing.Point(305, 134);
			this.lblMultGancho.Name = "lblMultGancho";
			this.lblMultGancho.Size = new System.Drawing.Size(48, 14);
			this.lblMultGancho.TabIndex = 10;
			// Unit label for txtTempoForaGancho on its left. The field holds a count of 100 ms
			// steps, so the preset 08 gives 8 × 100 = 800 ms, and the two-digit mask tops out at
			// 99 × 100 = 9900 ms.
			this.lblMultGancho.Text = "x 100ms";
			//
			//txtTempoForaGancho
			//
			this.txtTempoForaGancho.Location = new System.Drawing.Point(274, 131);
			this.txtTempoForaGancho.Mask = "##";
			this.txtTempoForaGancho.Name = "txtTempoForaGancho";
			this.txtTempoForaGancho.Size = new System.Drawing.Size(25, 20);
			this.txtTempoForaGancho.TabIndex = 9;
			this.txtTempoForaGancho.Text = "08";
			this.txtTempoForaGancho.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtTempoForaGancho.KeyPress += new KeyPressEventHandler(this.NumericControlKeyPress_KeyPress);
			this.txtTempoForaGancho.Leave += new System.EventHandler(this.txtTempoForaGancho_Leave);
			//
			//lblTempoFoneGancho
			//
			this.lblTempoFoneGancho.AutoSize = true;
			this.lblTempoFoneGancho.Location = new System.Drawing.Point(25, 134);
			this.lblTempoFoneGancho.Name = "lblTempoFoneGancho";
			this.lblTempoFoneGancho.Size = new System.Drawing.Size(234, 14);
			this.lblTempoFoneGancho.TabIndex = 8;
			this.lblTempoFoneGancho.Text = "Tempo de identificação do fone fora do gancho";
			//
			//cbBina
			//
			this.cbBina.FormattingEnabled = true;
			// The default DropDown style leaves this box editable, so its text can hold a value
			// other than the three items. The Text assigned below shows the same wording as the
			// first item, and no handler is attached to this box.
			this.cbBina.Items.AddRange(new object[] {"DTMF", "FSK Bell core", "FSK ETSI"});
			this.cbBina.Location = new System.Drawing.Point(173, 91);
			this.cbBina.Name = "cbBina";
			this.cbBina.Size = new System.Drawing.Size(82, 22);
			this.cbBina.TabIndex = 7;
			this.cbBina.Text = "DTMF";
			//
			//lblProtocoloBina
			//
			this.lblProtocoloBina.AutoSize = true;
			this.lblProtocoloBina.Location = new System.Drawing.Point(25, 94);
			this.lblProtocoloBina.Name = "lblProtocoloBina";
			this.lblProtocoloBina.Size = new System.Drawing.Size(79, 14);
			this.lblProtocoloBina.TabIndex = 6;
			this.lblProtocoloBina.Text = "Protocolo BINA";
			//
			//label8
			//
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(25, 65);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(105, 14);
			this.label8.TabIndex = 5;
			this.label8.Text = "Código de área local";
			//
			//txtCodigoLocal
			//
			this.txtCodigoLocal.Location = new System.Drawing.Point(173, 62);
			// A two-position mask with preset 51. This is the first box on the page with all three
			// of Enter, KeyPress and Leave wired.
			this.txtCodigoLocal.Mask = "##";
			this.txtCodigoLocal.Name = "txtCodigoLocal";
			this.txtCodigoLocal.Size = new System.Drawing.Size(25, 20);
			this.txtCodigoLocal.TabIndex = 4;
			this.txtCodigoLocal.Text = "51";
			this.txtCodigoLocal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// Enter fires when focus arrives and Leave when it departs, so a user edit runs in
			// this order: the Enter method once, KeyPress once per character, then the Leave
			// method once.
			this.txtCodigoLocal.Enter += new System.EventHandler(this.txtCodigoLocal_Enter);
			this.txtCodigoLocal.KeyPress += new KeyPressEventHandler(this.NumericControlKeyPress_KeyPress);
			this.txtCodigoLocal.Leave += new System.EventHandler(this.txtCodigoLocal_Leave);
			//
			//txtDigitosDDD
			//
			this.txtDigitosDDD.Location = new System.Drawing.Point(460, 32);
			this.txtDigitosDDD.Mask = "##";
			this.txtDigitosDDD.Name = "txtDigitosDDD";
			this.txtDigitosDDD.Size = new System.Drawing.Size(25, 20);
			this.txtDigitosDDD.TabIndex = 3;
			// txtDigitosDDD defaults to 14 and txtDigitosLocal to 09. Both use the same
			// two-position mask and the same three-event wiring as txtCodigoLocal, each with its
			// own Enter and Leave methods and the shared keystroke handler.
			this.txtDigitosDDD.Text = "14";
			this.txtDigitosDDD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtDigitosDDD.Enter += new System.EventHandler(this.txtDigitosDDD_Enter);
			this.txtDigitosDDD.KeyPress += new KeyPressEventHandler(this.NumericControlKeyPress_KeyPress);
			this.txtDigitosDDD.Leave += new System.EventHandler(this.txtDigitosDDD_Leave);
			//
			//label7
			//
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(319, 35);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(135, 14);
			this.label7.TabIndex = 2;
			this.label7.Text = "Quantidade de digitos DDD";
			//
			//txtDigitosLocal
			//
			this.txtDigitosLocal.Location = new System.Drawing.Point(173, 32);
			this.txtDigitosLocal.Mask = "##";
			this.txtDigitosLocal.Name = "txtDigitosLocal";
			this.txtDigitosLocal.Size = new System.Drawing.Size(25, 20);
			// TabIndex 1 makes this box the first focus stop on the page. Labels take no focus,
			// and hidden or disabled controls are skipped. Tabbing from here visits txtDigitosDDD
			// (3), txtCodigoLocal (4), cbBina (7), txtTempoForaGancho (9), the incoming and
			// outgoing boxes (14, 15), then txtSearchCommand1 and txtSearchCommand2 (28, 29).
			this.txtDigitosLocal.TabIndex = 1;
			this.txtDigitosLocal.Text = "09";
			this.txtDigitosLocal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtDigitosLocal.Enter += new System.EventHandler(this.txtDigitosLocal_Enter);
			this.txtDigitosLocal.KeyPress += new KeyPressEventHandler(this.NumericControlKeyPress_KeyPress);
			this.txtDigitosLocal.Leave += new System.EventHandler(this.txtDigitosLocal_Leave);
			//
			//label6
			//
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(25, 35);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(142, 14);
			this.label6.TabIndex = 0;
			this.label6.Text = "Quantidade de digitos locais";
			//
			//tabAlarme
			//
			this.tabAlarme.BackColor = System.Drawing.SystemColors.Control;
			// The two radio buttons share this page as their parent, so they form a single group:
			// checking one unchecks the other. The panel is a sibling of the buttons, not their
			// container.
			this.tabAlarme.Controls.Add(this.panelAlarme);
			this.tabAlarme.Controls.Add(this.rbAlarmeGPRS);
			this.tabAlarme.Controls.Add(this.rbAlarmeSMS);
			this.tabAlarme.Location = new System.Drawing.Point(4, 22);
			this.tabAlarme.Name = "tabAlarme";
			this.tabAlarme.Size = new System.Drawing.Size(549, 351);
			this.tabAlarme.TabIndex = 9;
			this.tabAlarme.Text = "Alarme";
			//
			//panelAlarme
			//
			this.panelAlarme.Location = new System.Drawing.Point(15, 40);
			this.panelAlarme.Name = "panelAlarme";
			this.panelAlarme.Size = new System.Drawing.Size(497, 228);
			this.panelAlarme.TabIndex = 24;
			//
			//rbAlarmeGPRS
			//
			this.rbAlarmeGPRS.AutoSize = true;
			// Checked is set before CheckedChanged is subscribed, so the handler does not run for
			// this preset. GPRS starts as the chosen option and SMS starts unchecked. Both buttons
			// start hidden.
			this.rbAlarmeGPRS.Checked = true;
			this.rbAlarmeGPRS.Location = new System.Drawing.Point(96, 11);
			this.rbAlarmeGPRS.Name = "rbAlarmeGPRS";
			this.rbAlarmeGPRS.Size = new System.Drawing.Size(82, 18);
			this.rbAlarmeGPRS.TabIndex = 23;
			this.rbAlarmeGPRS.TabStop = true;
			this.rbAlarmeGPRS.Text = "Envio GPRS";
			this.rbAlarmeGPRS.UseVisualStyleBackColor = true;
            this.rbAlarmeGPRS.Visible = false;
            // When the user clicks the unchecked button, CheckedChanged is raised on both buttons,
            // once each. One handler sees Checked true and the other sees false, so each has to
            // read Checked to know which way the change went.
            this.rbAlarmeGPRS.CheckedChanged += new System.EventHandler(this.rbAlarmeGPRS_CheckedChanged);
			//
			//rbAlarmeSMS
			//
			this.rbAlarmeSMS.AutoSize = true;
			this.rbAlarmeSMS.Location = new System.Drawing.Point(14, 11);
			this.rbAlarmeSMS.Name = "rbAlarmeSMS";
			this.rbAlarmeSMS.Size = new System.Drawing.Size(76, 18);
			this.rbAlarmeSMS.TabIndex = 22;
			this.rbAlarmeSMS.Text = "Envio SMS";
			this.rbAlarmeSMS.UseVisualStyleBackColor = true;
            this.rbAlarmeSMS.Visible = false;
            this.rbAlarmeSMS.CheckedChanged += new System.EventHandler(this.rbAlarmeSMS_CheckedChanged);
			//
			//tabSlic
			//
			this.tabSlic.BackColor = System.Drawing.SystemColors.Control;
			// The page holds a single control, a diagnostic text box that fills most of the page.
			this.tabSlic.Controls.Add(this.txtDiagSlic);
			this.tabSlic.Location = new System.Drawing.Point(4, 22);
			this.tabSlic.Name = "tabSlic";
			this.tabSlic.Padding = new System.Windows.Forms.Padding(3);
			this.tabSlic.Size = new System.Drawing.Size(549, 351);
			this.tabSlic.TabIndex = 11;
			this.tabSlic.Text = "Slic";
			//
			//txtDiagSlic
			//
			this.txtDiagSlic.Location = new System.Drawing.Point(15, 17);
			// The box is multiline, scrollable and read-only. The user can scroll, select and copy
			// its text but cannot edit it, so its content only ever comes from code.
			this.txtDiagSlic.Multiline = true;
			this.txtDiagSlic.Name = "txtDiagSlic";
			this.txtDiagSlic.ReadOnly = true;
			this.txtDiagSlic.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtDiagSlic.Size = new System.Drawing.Size(518, 280);
			this.txtDiagSlic.TabIndex = 2;
			//
			//tabAPN
			//
			this.tabAPN.BackColor = System.Drawing.SystemColors.Control;
			// The connection fields are stacked at x 218 in tab order from top to bottom: APN
			// (23), user (26), password (28), server (30), port (32), the connect checkbox (34),
			// then the preferred-network list (35), which starts disabled and hidden and is
			// skipped.
			this.tabAPN.Controls.Add(this.lblTeleRedePreferencial);
			this.tabAPN.Controls.Add(this.cbTeleRedePreferencial);
			this.tabAPN.Controls.Add(this.cbConectarApn);
			this.tabAPN.Controls.Add(this.txtPortServApn);
			this.tabAPN.Controls.Add(this.label35);
			this.tabAPN.Controls.Add(this.txtAddressApn);
			this.tabAPN.Controls.Add(this.label36);
			this.tabAPN.Controls.Add(this.txtPassApn);
			this.tabAPN.Controls.Add(this.label34);
			this.tabAPN.Controls.Add(this.txtUsrApn);
			this.tabAPN.Controls.Add(this.label31);
			this.tabAPN.Controls.Add(this.txtApn);
			this.tabAPN.Controls.Add(this.label23);
			this.tabAPN.Location = new System.Drawing.Point(4, 22);
			this.tabAPN.Name = "tabAPN";
			this.tabAPN.Padding = new System.Windows.Forms.Padding(3);
			this.tabAPN.Size = new System.Drawing.Size(549, 351);
			this.tabAPN.TabIndex = 13;
			this.tabAPN.Text = "Conexão";
			//
			//lblTeleRedePreferencial
			//
			this.lblTeleRedePreferencial.AutoSize = true;
			// The label and its list start both disabled and hidden.
			this.lblTeleRedePreferencial.Enabled = false;
			this.lblTeleRedePreferencial.Location = new System.Drawing.Point(114, 289);
			this.lblTeleRedePreferencial.Name = "lblTeleRedePreferencial";
			this.lblTeleRedePreferencial.Size = new System.Drawing.Size(93, 14);
			this.lblTeleRedePreferencial.TabIndex = 36;
			this.lblTeleRedePreferencial.Text = "Rede Preferencial";
			this.lblTeleRedePreferencial.Visible = false;
			//
			//cbTeleRedePreferencial
			//
			this.cbTeleRedePreferencial.Enabled = false;
			this.cbTeleRedePreferencial.FormattingEnabled = true;
			// Index 0 is 3G and index 1 is 2G. In cbBandSelection, 2G comes before 3G, so the
			// indexes of the two lists cannot be carried from one to the other directly. This list
			// keeps the editable DropDown style.
			this.cbTeleRedePreferencial.Items.AddRange(new object[] {"3G", "2G"});
			this.cbTeleRedePreferencial.Location = new System.Drawing.Point(218, 286);
			this.cbTeleRedePreferencial.Name = "cbTeleRedePreferencial";
			this.cbTeleRedePreferencial.Size = new System.Drawing.Size(121, 22);
			this.cbTeleRedePreferencial.TabIndex = 35;
			this.cbTeleRedePreferencial.Visible = false;
			//
			//cbConectarApn
			//
			this.cbConectarApn.AutoSize = true;
			// Checked and CheckState are two views of the same state and are both set to checked,
			// so the box starts ticked.
			this.cbConectarApn.Checked = true;
			this.cbConectarApn.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbConectarApn.Location = new System.Drawing.Point(218, 237);
			this.cbConectarApn.Name = "cbConectarApn";
			this.cbConectarApn.Size = new System.Drawing.Size(70, 18);
			this.cbConectarApn.TabIndex = 34;
			this.cbConectarApn.Text = "Conectar";
			this.cbConectarApn.UseVisualStyleBackColor = true;
			//
			//txtPortServApn
			//
			this.txtPortServApn.Location = new System.Drawing.Point(218, 193);
			// Five characters are enough for 65535, the highest port number. MaxLength counts
			// characters only and does not limit the numeric value.
			this.txtPortServApn.MaxLength = 5;
			this.txtPortServApn.Name = "txtPortServApn";
			this.txtPortServApn.Size = new System.Drawing.Size(183, 20);
			this.txtPortServApn.TabIndex = 32;
			// This box has its own KeyPress method, as do txtPassApn, txtUsrApn and txtApn, so
			// each field's key rules are separate. Only txtApn also has Enter and Leave, and
			// txtAddressApn has no handler at all.
			this.txtPortServApn.KeyPress += new KeyPressEventHandler(this.txtPortServApn_KeyPress);
			//
			//label35
			//
			this.label35.Location = new System.Drawing.Point(143, 196);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(64, 17);
			this.label35.TabIndex = 33;
			this.label35.Text = "Porta";
			this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//txtAddressApn
			//
			this.txtAddressApn.Location = new System.Drawing.Point(218, 167);
			// Forty characters, the same limit as txtApn.
			this.txtAddressApn.MaxLength = 40;
			this.txtAddressApn.Name = "txtAddressApn";
			this.txtAddressApn.Size = new System.Drawing.Size(183, 20);
			this.txtAddressApn.TabIndex = 30;
			//
			//label36
			//
			this.label36.Location = new System.Drawing.Point(143, 170);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(64, 17);
			this.label36.TabIndex = 31;
			this.label36.Text = "Servidor";
			this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//txtPassApn
			//
			this.txtPassApn.Location = new System.Drawing.Point(218, 120);
			// Twenty characters, the same limit as txtUsrApn.
			this.txtPassApn.MaxLength = 20;
			this.txtPassApn.Name = "txtPassApn";
			this.txtPassApn.Size = new System.Drawing.Size(183, 20);
			this.txtPassApn.TabIndex = 28;
			this.txtPassApn.KeyPress += new KeyPressEventHandler(this.txtPassApn_KeyPress);
			//
			//label34
			//
			this.label34.Location = new System.Drawing.Point(143, 123);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(64, 17);
			this.label34.TabIndex = 29;
			this.label34.Text = "Senha";
			this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//txtUsrApn
			//
			this.txtUsrApn.Location = new System.Drawing.Point(218, 94);
			this.txtUsrApn.MaxLength = 20;
			this.txtUsrApn.Name = "txtUsrApn";
			this.txtUsrApn.Size = new System.Drawing.Size(183, 20);
			this.txtUsrApn.TabIndex = 26;
			this.txtUsrApn.KeyPress += new KeyPressEventHandler(this.txtUsrApn_KeyPress);
			//
			//label31
			//
			this.label31.Location = new System.Drawing.Point(143, 97);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(64, 17);
			this.label31.TabIndex = 27;
			this.label31.Text = "Usuário";
			this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//txtApn
			//
			this.txtApn.Location = new System.Drawing.Point(218, 68);
			this.txtApn.MaxLength = 40;
			this.txtApn.Name = "txtApn";
			this.txtApn.Size = new System.Drawing.Size(183, 20);
			this.txtApn.TabIndex = 23;
			this.txtApn.Enter += new System.EventHandler(this.txtApn_Enter);
			this.txtApn.KeyPress += new KeyPressEventHandler(this.txtApn_KeyPress);
			this.txtApn.Leave += new EventHandler(this.txtApn_Leave);
			//
			//label23
			//
			this.label23.Location = new System.Drawing.Point(143, 71);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(64, 17);
			this.label23.TabIndex = 24;
			this.label23.Text = "APN";
			this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//tabPainel
			//
			this.tabPainel.BackColor = System.Drawing.SystemColors.Control;
			// The page has two columns: pushbutton and output lists, checkboxes and alarm numbers
			// on the left, and timing fields, brightness, volume and lockout options on the right.
			// Several of these controls start hidden.
			this.tabPainel.Controls.Add(this.gbOptionDialSIPAlarme);
			this.tabPainel.Controls.Add(this.lblVolumeTonsTeclado);
			this.tabPainel.Controls.Add(this.txtVolumeTonsTeclado);
			this.tabPainel.Controls.Add(this.lblBrilhoTeclado);
			this.tabPainel.Controls.Add(this.cbBrilhoTeclado);
			this.tabPainel.Controls.Add(this.chEnableTransbordoPortaria);
			this.tabPainel.Controls.Add(this.chIgnoreKeyboardDial);
			this.tabPainel.Controls.Add(this.chBravoFXSEnableInterlock);
			this.tabPainel.Controls.Add(this.chBlockPanelMF);
			this.tabPainel.Controls.Add(this.chBlockProg);
			this.tabPainel.Controls.Add(this.chEnableAvisoPortaAberta);
			this.tabPainel.Controls.Add(this.chEnableIntertravamento);
			this.tabPainel.Controls.Add(this.label44);
			this.tabPainel.Controls.Add(this.txtTempoAcionamentoRele);
			this.tabPainel.Controls.Add(this.label45);
			this.tabPainel.Controls.Add(this.txtTempoAcionamentoAux);
			this.tabPainel.Controls.Add(this.label42);
			this.tabPainel.Controls.Add(this.txtNrAlarmePortaAberta);
			this.tabPainel.Controls.Add(this.lblNrAlarmeTamper);
			this.tabPainel.Controls.Add(this.txtNrAlarmeTamper);
			this.tabPainel.Controls.Add(this.chEnableAlarmeTamper);
			this.tabPainel.Controls.Add(this.label40);
			this.tabPainel.Controls.Add(this.txtTempoAvisoPortaAberta);
			this.tabPainel.Controls.Add(this.label39);
			this.tabPainel.Controls.Add(this.cbOperSaida2);
			this.tabPainel.Controls.Add(this.label38);
			this.tabPainel.Controls.Add(this.cbOperSaida1);
			this.tabPainel.Controls.Add(this.label37);
			this.tabPainel.Controls.Add(this.cbFuncBotoeira2);
			this.tabPainel.Controls.Add(this.label26);
			this.tabPainel.Controls.Add(this.cbFuncBotoeira1);
			this.tabPainel.Location = new System.Drawing.Point(4, 22);
			this.tabPainel.Name = "tabPainel";
			this.tabPainel.Padding = new System.Windows.Forms.Padding(3);
			this.tabPainel.Size = new System.Drawing.Size(549, 351);
			this.tabPainel.TabIndex = 17;
			this.tabPainel.Text = "Painel";
			//
			//gbOptionDialSIPAlarme
			//
			this.gbOptionDialSIPAlarme.Controls.Add(this.rbSIP_Alarme_OPT_Cel);
			this.gbOptionDialSIPAlarme.Controls.Add(this.rbSIP_Alarme_OPT_SIP);
			this.gbOptionDialSIPAlarme.Location = new System.Drawing.Point(204, 303);
			this.gbOptionDialSIPAlarme.Margin = new System.Windows.Forms.Padding(0);
			this.gbOptionDialSIPAlarme.Name = "gbOptionDialSIPAlarme";
			this.gbOptionDialSIPAlarme.Padding = new System.Windows.Forms.Padding(0);
			this.gbOptionDialSIPAlarme.Size = new System.Drawing.Size(125, 38);
			this.gbOptionDialSIPAlarme.TabIndex = 45;
			// TabStop false keeps focus off the group box itself, so tabbing goes straight to its
			// buttons.
			this.gbOptionDialSIPAlarme.TabStop = false;
			this.gbOptionDialSIPAlarme.Visible = false;
			//
			//rbSIP_Alarme_OPT_Cel
			//
			this.rbSIP_Alarme_OPT_Cel.AutoSize = true;
			this.rbSIP_Alarme_OPT_Cel.Location = new System.Drawing.Point(52, 13);
			this.rbSIP_Alarme_OPT_Cel.Name = "rbSIP_Alarme_OPT_Cel";
			this.rbSIP_Alarme_OPT_Cel.Size = new System.Drawing.Size(58, 18);
			this.rbSIP_Alarme_OPT_Cel.TabIndex = 1;
			this.rbSIP_Alarme_OPT_Cel.TabStop = true;
			this.rbSIP_Alarme_OPT_Cel.Text = "Celular";
			this.rbSIP_Alarme_OPT_Cel.UseVisualStyleBackColor = true;
			//
			//rbSIP_Alarme_OPT_SIP
			//
			this.rbSIP_Alarme_OPT_SIP.AutoSize = true;
			this.rbSIP_Alarme_OPT_SIP.Location = new System.Drawing.Point(3, 13);
			this.rbSIP_Alarme_OPT_SIP.Name = "rbSIP_Alarme_OPT_SIP";
			this.rbSIP_Alarme_OPT_SIP.Size = new System.Drawing.Size(40, 18);
			this.rbSIP_Alarme_OPT_SIP.TabIndex = 0;
			this.rbSIP_Alarme_OPT_SIP.TabStop = true;
			this.rbSIP_Alarme_OPT_SIP.Text = "SIP";
			this.rbSIP_Alarme_OPT_SIP.UseVisualStyleBackColor = true;
			//
			//lblVolumeTonsTeclado
			//
			this.lblVolumeTonsTeclado.AutoSize = true;
			this.lblVolumeTonsTeclado.Location = new System.Drawing.Point(325, 226);
			this.lblVolumeTonsTeclado.Name = "lblVolumeTonsTeclado";
			this.lblVolumeTonsTeclado.Size = new System.Drawing.Size(153, 14);
			this.lblVolumeTonsTeclado.TabIndex = 44;
			this.lblVolumeTonsTeclado.Text = "Volume Tons Sinalização (0-9)";
			this.lblVolumeTonsTeclado.Visible = false;
			//
			//txtVolumeTonsTeclado
			//
			this.txtVolumeTonsTeclado.Location = new System.Drawing.Point(484, 223);
			// One character matches the 0 to 9 range given in the caption, as long as only digits
			// are accepted. The box and its caption start hidden.
			this.txtVolumeTonsTeclado.MaxLength = 1;
			this.txtVolumeTonsTeclado.Name = "txtVolumeTonsTeclado";
			this.txtVolumeTonsTeclado.Size = new System.Drawing.Size(38, 20);
			this.txtVolumeTonsTeclado.TabIndex = 43;
			this.txtVolumeTonsTeclado.Visible = false;
			this.txtVolumeTonsTeclado.KeyPress += new KeyPressEventHandler(this.ValidateNumber);
			this.txtVolumeTonsTeclado.Leave += new EventHandler(this.CompareValueOnLeave);
			//
			//lblBrilhoTeclado
			//
			this.lblBrilhoTeclado.AutoSize = true;
			this.lblBrilhoTeclado.Location = new System.Drawing.Point(305, 195);
			this.lblBrilhoTeclado.Name = "lblBrilhoTeclado";
			this.lblBrilhoTeclado.Size = new System.Drawing.Size(74, 14);
			this.lblBrilhoTeclado.TabIndex = 42;
			this.lblBrilhoTeclado.Text = "Brilho Teclado";
			this.lblBrilhoTeclado.Visible = false;
			//
			//cbBrilhoTeclado
			//
			this.cbBrilhoTeclado.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbBrilhoTeclado.FormattingEnabled = true;
			// Six items, indexes 0 to 5: 0 is off, 1 to 4 are the 25% steps up to 100%, and 5 is
			// night mode. DropDownList with no selection set, so the box starts blank at index -1,
			// and it starts hidden.
			this.cbBrilhoTeclado.Items.AddRange(new object[] {"Desligado", "25%", "50%", "75%", "100%", "Modo Noturno"});
			this.cbBrilhoTeclado.Location = new System.Drawing.Point(401, 192);
			this.cbBrilhoTeclado.Name = "cbBrilhoTeclado";
			this.cbBrilhoTeclado.Size = new System.Drawing.Size(121, 22);
			this.cbBrilhoTeclado.TabIndex = 41;
			this.cbBrilhoTeclado.Visible = false;
			//
			//chEnableTransbordoPortaria
			//
			this.chEnableTransbordoPortaria.AutoSize = true;
			this.chEnableTransbordoPortaria.Location = new System.Drawing.Point(320, 17);
			this.chEnableTransbordoPortaria.Name = "chEnableTransbordoPortaria";
			this.chEnableTransbordoPortaria.Size = new System.Drawing.Size(185, 18);
			this.chEnableTransbordoPortaria.TabIndex = 40;
			this.chEnableTransbordoPortaria.Text = "Habilitar transbordo para portaria";
			this.chEnableTransbordoPortaria.UseVisualStyleBackColor = true;
			//
			//chIgnoreKeyboardDial
			//
			this.chIgnoreKeyboardDial.AutoSize = true;
			// This hidden checkbox spans y 258 to 276 at x 320. chBlockProg, at the same x, is 45
			// pixels tall and spans y 269 to 314, so the two share y 269 to 276. This box was
			// added to the page earlier, so it draws on top wherever they overlap once it is
			// shown.
			this.chIgnoreKeyboardDial.Location = new System.Drawing.Point(320, 258);
			this.chIgnoreKeyboardDial.Name = "chIgnoreKeyboardDial";
			this.chIgnoreKeyboardDial.Size = new System.Drawing.Size(162, 18);
			this.chIgnoreKeyboardDial.TabIndex = 39;
			this.chIgnoreKeyboardDial.Text = "Ignorar discagem do teclado";
			this.chIgnoreKeyboardDial.UseVisualStyleBackColor = true;
			this.chIgnoreKeyboardDial.Visible = false;
			//
			//chBravoFXSEnableInterlock
			//
			this.chBravoFXSEnableInterlock.AutoSize = true;
			this.chBravoFXSEnableInterlock.Location = new System.Drawing.Point(15, 231);
			this.chBravoFXSEnableInterlock.Name = "chBravoFXSEnableInterlock";
			this.chBravoFXSEnableInterlock.Size = new System.Drawing.Size(189, 18);
			this.chBravoFXSEnableInterlock.TabIndex = 38;
			this.chBravoFXSEnableInterlock.Text = "Habilitar intertravamento com TAG";
			this.chBravoFXSEnableInterlock.UseVisualStyleBackColor = true;
			this.chBravoFXSEnableInterlock.Visible = false;
			//
			//chBlockPanelMF
			//
			this.chBlockPanelMF.AutoSize = true;
			this.chBlockPanelMF.Location = new System.Drawing.Point(15, 207);
			this.chBlockPanelMF.Name = "chBlockPanelMF";
			this.chBlockPanelMF.Size = new System.Drawing.Size(193, 18);
			this.chBlockPanelMF.TabIndex = 25;
			this.chBlockPanelMF.Text = "Bloqueio de acionamento via DTMF";
			this.chBlockPanelMF.UseVisualStyleBackColor = true;
			//
			//chBlockProg
			//
			this.chBlockProg.Location = new System.Drawing.Point(320, 269);
			this.chBlockProg.Name = "chBlockProg";
			this.chBlockProg.Size = new System.Drawing.Size(193, 45);
			this.chBlockProg.TabIndex = 24;
			this.chBlockProg.Text = "Bloquear Programação via Teclado";
			this.chBlockProg.UseVisualStyleBackColor = true;
			//
			//chEnableAvisoPortaAberta
			//
			this.chEnableAvisoPortaAberta.AutoSize = true;
			this.chEnableAvisoPortaAberta.Location = new System.Drawing.Point(15, 183);
			this.chEnableAvisoPortaAberta.Name = "chEnableAvisoPortaAberta";
			this.chEnableAvisoPortaAberta.Size = new System.Drawing.Size(148, 18);
			this.chEnableAvisoPortaAberta.TabIndex = 23;
			this.chEnableAvisoPortaAberta.Text = "Ativar Aviso Porta Aberta";
			this.chEnableAvisoPortaAberta.UseVisualStyleBackColor = true;
			//
			//chEnableIntertravamento
			//
			this.chEnableIntertravamento.AutoSize = true;
			this.chEnableIntertravamento.Location = new System.Drawing.Point(15, 131);
			this.chEnableIntertravamento.Name = "chEnableIntertravamento";
			this.chEnableIntertravamento.Size = new System.Drawing.Size(133, 18);
			this.chEnableIntertravamento.TabIndex = 22;
			this.chEnableIntertravamento.Text = "Ativar Intertravamento";
			this.chEnableIntertravamento.UseVisualStyleBackColor = true;
			//
			//label44
			//
			this.label44.AutoSize = true;
			this.label44.Location = new System.Drawing.Point(321, 100);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(127, 14);
			this.label44.TabIndex = 21;
			this.label44.Text = "Tempo Acionamento AUX";
			//
			//txtTempoAcionamentoRele
			//
			this.txtTempoAcionamentoRele.Location = new System.Drawing.Point(467, 97);
			// Three characters allow at most 999 if only digits are accepted. The captions do not
			// give a unit for this value.
			this.txtTempoAcionamentoRele.MaxLength = 3;
			this.txtTempoAcionamentoRele.Name = "txtTempoAcionamentoRele";
			this.txtTempoAcionamentoRele.Size = new System.Drawing.Size(55, 20);
			this.txtTempoAcionamentoRele.TabIndex = 20;
			this.txtTempoAcionamentoRele.KeyPress += new KeyPressEventHandler(this.NumericControlKeyPress_KeyPress);
			//
			//label45
			//
			this.label45.AutoSize = true;
			this.label45.Location = new System.Drawing.Point(329, 72);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(119, 14);
			this.label45.TabIndex = 19;
			this.label45.Text = "Tempo Acionamento FA";
			//
			//txtTempoAcionamentoAux
			//
			this.txtTempoAcionamentoAux.Location = new System.Drawing.Point(467, 69);
			this.txtTempoAcionamentoAux.MaxLength = 3;
			this.txtTempoAcionamentoAux.Name = "txtTempoAcionamentoAux";
			this.txtTempoAcionamentoAux.Size = new System.Drawing.Size(55, 20);
			this.txtTempoAcionamentoAux.TabIndex = 18;
			// Three characters, like the other timing boxes on this page, with the same shared
			// keystroke handler.
			this.txtTempoAcionamentoAux.KeyPress += new KeyPressEventHandler(this.NumericControlKeyPress_KeyPress);
			//
			//label42
			//
			this.label42.AutoSize = true;
			this.label42.Location = new System.Drawing.Point(50, 284);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(143, 14);
			this.label42.TabIndex = 17;
			this.label42.Text = "Número Alarme Porta Aberta";
			//
			//txtNrAlarmePortaAberta
			//
			this.txtNrAlarmePortaAberta.Location = new System.Drawing.Point(204, 281);
			// Sixteen characters, the same limit as the other phone-number boxes. This box starts
			// visible, while the tamper number row above it starts hidden.
			this.txtNrAlarmePortaAberta.MaxLength = 16;
			this.txtNrAlarmePortaAberta.Name = "txtNrAlarmePortaAberta";
			this.txtNrAlarmePortaAberta.Size = new System.Drawing.Size(100, 20);
			this.txtNrAlarmePortaAberta.TabIndex = 16;
			this.txtNrAlarmePortaAberta.KeyPress += new KeyPressEventHandler(this.NumericControlKeyPress_KeyPress);
			//
			//lblNrAlarmeTamper
			//
			this.lblNrAlarmeTamper.AutoSize = true;
			this.lblNrAlarmeTamper.Location = new System.Drawing.Point(50, 258);
			this.lblNrAlarmeTamper.Name = "lblNrAlarmeTamper";
			this.lblNrAlarmeTamper.Size = new System.Drawing.Size(118, 14);
			this.lblNrAlarmeTamper.TabIndex = 15;
			this.lblNrAlarmeTamper.Text = "Número Alarme Tamper";
			this.lblNrAlarmeTamper.Visible = false;
			//
			//txtNrAlarmeTamper
			//
			this.txtNrAlarmeTamper.Location = new System.Drawing.Point(204, 255);
			this.txtNrAlarmeTamper.MaxLength = 16;
			this.txtNrAlarmeTamper.Name = "txtNrAlarmeTamper";
			this.txtNrAlarmeTamper.Size = new System.Drawing.Size(100, 20);
			this.txtNrAlarmeTamper.TabIndex = 14;
			this.txtNrAlarmeTamper.Visible = false;
			this.txtNrAlarmeTamper.KeyPress += new KeyPressEventHandler(this.NumericControlKeyPress_KeyPress);
			//
			//chEnableAlarmeTamper
			//
			this.chEnableAlarmeTamper.AutoSize = true;
			// The tamper checkbox starts disabled and hidden, and its number label and box are
			// hidden as well, so the whole tamper group is out of view at start.
			this.chEnableAlarmeTamper.Enabled = false;
			this.chEnableAlarmeTamper.Location = new System.Drawing.Point(15, 155);
			this.chEnableAlarmeTamper.Name = "chEnableAlarmeTamper";
			this.chEnableAlarmeTamper.Size = new System.Drawing.Size(129, 18);
			this.chEnableAlarmeTamper.TabIndex = 12;
			this.chEnableAlarmeTamper.Text = "Ativar Alarme Tamper";
			this.chEnableAlarmeTamper.UseVisualStyleBackColor = true;
			this.chEnableAlarmeTamper.Visible = false;
			//
			//label40
			//
			this.label40.AutoSize = true;
			this.label40.Location = new System.Drawing.Point(317, 145);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(131, 14);
			this.label40.TabIndex = 9;
			this.label40.Text = "Tempo Aviso Porta Aberta";
			//
			//txtTempoAvisoPortaAberta
			//
			this.txtTempoAvisoPortaAberta.Location = new System.Drawing.Point(467, 142);
			// Three characters, so at most 999 if only digits are accepted, in the same column and
			// with the same handler as the two timing boxes above it.
			this.txtTempoAvisoPortaAberta.MaxLength = 3;
			this.txtTempoAvisoPortaAberta.Name = "txtTempoAvisoPortaAberta";
			this.txtTempoAvisoPortaAberta.Size = new System.Drawing.Size(55, 20);
			this.txtTempoAvisoPortaAberta.TabIndex = 8;
			this.txtTempoAvisoPortaAberta.KeyPress += new KeyPressEventHandler(this.NumericControlKeyPress_KeyPress);
			//
			//label39
			//
			this.label39.AutoSize = true;
			this.label39.Location = new System.Drawing.Point(35, 100);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(109, 14);
			this.label39.TabIndex = 7;
			this.label39.Text = "Operação Saída AUX";
			//
			//cbOperSaida2
			//
			this.cbOperSaida2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbOperSaida2.FormattingEnabled = true;
			// Pulsada is index 0 and Fixa is index 1, the same order as in cbOperSaida1, so both
			// outputs map indexes the same way. No selection is set.
			this.cbOperSaida2.Items.AddRange(new object[] {"Pulsada", "Fixa"});
			this.cbOperSaida2.Location = new System.Drawing.Point(163, 97);
			this.cbOperSaida2.Name = "cbOperSaida2";
			this.cbOperSaida2.Size = new System.Drawing.Size(121, 22);
			this.cbOperSaida2.TabIndex = 6;
			//
			//label38
			//
			this.label38.AutoSize = true;
			this.label38.Location = new System.Drawing.Point(43, 72);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(101, 14);
			this.label38.TabIndex = 5;
			this.label38.Text = "Operação Saída FA";
			//
			//cbOperSaida1
			//
			this.cbOperSaida1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// This list starts disabled but visible, unlike cbOperSaida2, so the user can see it
			// but cannot change its selection.
			this.cbOperSaida1.Enabled = false;
			this.cbOperSaida1.FormattingEnabled = true;
			this.cbOperSaida1.Items.AddRange(new object[] {"Pulsada", "Fixa"});
			this.cbOperSaida1.Location = new System.Drawing.Point(163, 69);
			this.cbOperSaida1.Name = "cbOperSaida1";
			this.cbOperSaida1.Size = new System.Drawing.Size(121, 22);
			this.cbOperSaida1.TabIndex = 4;
			//
			//label37
			//
			this.label37.AutoSize = true;
			this.label37.Location = new System.Drawing.Point(49, 44);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(95, 14);
			this.label37.TabIndex = 3;
			this.label37.Text = "Função Botoeira 2";
			//
			//cbFuncBotoeira2
			//
			this.cbFuncBotoeira2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbFuncBotoeira2.FormattingEnabled = true;
			// Indexes are 0 FA, 1 AUX, 2 FA + AUX, the same for both pushbutton lists, and neither
			// list has a preset selection.
			this.cbFuncBotoeira2.Items.AddRange(new object[] {"FA", "AUX", "FA + AUX"});
			this.cbFuncBotoeira2.Location = new System.Drawing.Point(163, 41);
			this.cbFuncBotoeira2.Name = "cbFuncBotoeira2";
			this.cbFuncBotoeira2.Size = new System.Drawing.Size(121, 22);
			this.cbFuncBotoeira2.TabIndex = 2;
			//
			//label26
			//
			this.label26.AutoSize = true;
			this.label26.Location = new System.Drawing.Point(49, 16);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(95, 14);
			this.label26.TabIndex = 1;
			this.label26.Text = "Função Botoeira 1";
			//
			//cbFuncBotoeira1
			//
			this.cbFuncBotoeira1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbFuncBotoeira1.FormattingEnabled = true;
			this.cbFuncBotoeira1.Items.AddRange(new object[] {"FA", "AUX", "FA + AUX"});
			this.cbFuncBotoeira1.Location = new System.Drawing.Point(163, 13);
			this.cbFuncBotoeira1.Name = "cbFuncBotoeira1";
			this.cbFuncBotoeira1.Size = new System.Drawing.Size(121, 22);
			// With index 0, this list is the first focus stop on the page. cbOperSaida1 (4) is
			// skipped while disabled, and tabbing then moves between the columns: cbOperSaida2
			// (6), txtTempoAvisoPortaAberta (8) on the right, txtNrAlarmePortaAberta (16) on the
			// left, then the two right-hand timing boxes (18, 20).
			this.cbFuncBotoeira1.TabIndex = 0;
			//
			//tabPorteiro
			//
			this.tabPorteiro.BackColor = System.Drawing.SystemColors.Control;
			this.tabPorteiro.Controls.Add(this.lblTempoHotlineMP1TSlim);
			this.tabPorteiro.Controls.Add(this.txtTempoHotlineMP1TSlim);
			this.tabPorteiro.Controls.Add(this.lblHotlineMP1TSlim);
			this.tabPorteiro.Controls.Add(this.txtHotlineMP1TSlim);
			this.tabPorteiro.Controls.Add(this.cbFuncionamentoCelular);
			this.tabPorteiro.Controls.Add(this.lblFuncionamentoCelular);
			this.tabPorteiro.Controls.Add(this.lblDefaultAddressReleExterno);
			this.tabPorteiro.Controls.Add(this.txtDefaultAddressReleExterno);
			this.tabPorteiro.Controls.Add(this.gbConfigRS485);
			this.tabPorteiro.Controls.Add(this.lblComunicacaoExterna);
			this.tabPorteiro.Controls.Add(this.cbComunicacaoExterna);
			this.tabPorteiro.Controls.Add(this.chEnableVoLTE);
			this.tabPorteiro.Controls.Add(this.chBlockCallOnFXO);
			this.tabPorteiro.Controls.Add(this.lblRamalChamadaFXO);
			this.tabPorteiro.Controls.Add(this.txtRamalChamadaFXO);
			this.tabPorteiro.Controls.Add(this.lblFuncaoChamadaFXO);
			this.tabPorteiro.Controls.Add(this.cbFuncaoChamadaFXO);
			this.tabPorteiro.Controls.Add(this.lblFuncChamadaEntrante);
			this.tabPorteiro.Controls.Add(this.chEnableProcessamentoDTMF);
			this.tabPorteiro.Controls.Add(this.cbFuncChamadaEntrante);
			this.tabPorteiro.Controls.Add(this.lblDuracaoTom);
			this.tabPorteiro.Controls.Add(this.txtToneDuration);
			this.tabPorteiro.Controls.Add(this.chEnableControleCaixaPostal);
			this.tabPorteiro.Location = new System.Drawing.Point(4, 22);
			this.tabPorteiro.Name = "tabPorteiro";
			this.tabPorteiro.Size = new System.Drawing.Size(549, 351);
			this.tabPorteiro.TabIndex = 18;
			this.tabPorteiro.Text = "Preferências";
			// A tab page's Click is raised for clicks on the page's empty surface, not for clicks
			// on its child controls.
			this.tabPorteiro.Click += new System.EventHandler(this.tabPorteiro_Click);
			//
			//lblTempoHotlineMP1TSlim
			//
			this.lblTempoHotlineMP1TSlim.AutoSize = true;
			this.lblTempoHotlineMP1TSlim.Location = new System.Drawing.Point(267, 306);
			this.lblTempoHotlineMP1TSlim.Name = "lblTempoHotlineMP1TSlim";
			this.lblTempoHotlineMP1TSlim.Size = new System.Drawing.Size(125, 14);
			this.lblTempoHotlineMP1TSlim.TabIndex = 53;
			// The caption gives the unit as 100 ms steps, and the box takes two characters, so 25
			// means 2.5 s and the ceiling of 99 means 9.9 s. The caption and the box start hidden.
			this.lblTempoHotlineMP1TSlim.Text = "Tempo Hotline (x100 ms)";
			this.lblTempoHotlineMP1TSlim.Visible = false;
			//
			//txtTempoHotlineMP1TSlim
			//
			this.txtTempoHotlineMP1TSlim.Location = new System.Drawing.Point(398, 303);
			this.txtTempoHotlineMP1TSlim.MaxLength = 2;
			this.txtTempoHotlineMP1TSlim.Name = "txtTempoHotlineMP1TSlim";
			this.txtTempoHotlineMP1TSlim.Size = new System.Drawing.Size(77, 20);
			this.txtTempoHotlineMP1TSlim.TabIndex = 52;
			this.txtTempoHotlineMP1TSlim.Visible = false;
			// This pair uses the shared ValidateNumber and CompareValueOnLeave methods, not the
			// box-specific handlers used elsewhere on this page.
			this.txtTempoHotlineMP1TSlim.KeyPress += new KeyPressEventHandler(this.ValidateNumber);
			this.txtTempoHotlineMP1TSlim.Leave += new System.EventHandler(this.CompareValueOnLeave);
			//
			//lblHotlineMP1TSlim
			//
			this.lblHotlineMP1TSlim.AutoSize = true;
			this.lblHotlineMP1TSlim.Location = new System.Drawing.Point(34, 307);
			this.lblHotlineMP1TSlim.Name = "lblHotlineMP1TSlim";
			this.lblHotlineMP1TSlim.Size = new System.Drawing.Size(54, 14);
			this.lblHotlineMP1TSlim.TabIndex = 51;
			this.lblHotlineMP1TSlim.Text = "Nº Hotline";
			this.lblHotlineMP1TSlim.Visible = false;
			this.lblHotlineMP1TSlim.Click += new System.EventHandler(this.label152_Click);
			//
			//txtHotlineMP1TSlim
			//
			this.txtHotlineMP1TSlim.Location = new System.Drawing.Point(94, 304);
			this.txtHotlineMP1TSlim.MaxLength = 8;
			this.txtHotlineMP1TSlim.Name = "txtHotlineMP1TSlim";
			this.txtHotlineMP1TSlim.Size = new System.Drawing.Size(103, 20);
			this.txtHotlineMP1TSlim.TabIndex = 50;
			this.txtHotlineMP1TSlim.Visible = false;
			// TextChanged fires for every edit, including pastes and deletions, and also when code
			// assigns Text. Code that fills this box therefore triggers its handler too. There is
			// no Leave handler on this box.
			this.txtHotlineMP1TSlim.TextChanged += new System.EventHandler(this.txtHotlineMP1TSlim_TextChanged);
			this.txtHotlineMP1TSlim.KeyPress += new KeyPressEventHandler(this.ValidateNumber);
			//
			//cbFuncionamentoCelular
			//
			this.cbFuncionamentoCelular.AutoCompleteCustomSource.AddRange(new string[] {"Definido durante chamada", "Encaminhamento Portaria", "Encaminhamento Painel"});
			this.cbFuncionamentoCelular.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbFuncionamentoCelular.FormattingEnabled = true;
			// Index 0 is voice and data, 1 is data only and 2 is disabled. A fixed list with no
			// preset selection, hidden together with its caption.
			this.cbFuncionamentoCelular.Items.AddRange(new object[] {"Voz e Dados (normal)", "Somente Dados", "Desabilitado"});
			this.cbFuncionamentoCelular.Location = new System.Drawing.Point(192, 99);
			this.cbFuncionamentoCelular.Name = "cbFuncionamentoCelular";
			this.cbFuncionamentoCelular.Size = new System.Drawing.Size(123, 22);
			this.cbFuncionamentoCelular.TabIndex = 49;
			this.cbFuncionamentoCelular.Visible = false;
			//
			//lblFuncionamentoCelular
			//
			this.lblFuncionamentoCelular.AutoSize = true;
			this.lblFuncionamentoCelular.Location = new System.Drawing.Point(32, 102);
			this.lblFuncionamentoCelular.Name = "lblFuncionamentoCelular";
			this.lblFuncionamentoCelular.Size = new System.Drawing.Size(153, 14);
			this.lblFuncionamentoCelular.TabIndex = 48;
			this.lblFuncionamentoCelular.Text = "Funcionamento Módulo Celular";
			this.lblFuncionamentoCelular.Visible = false;
			//
			//lblDefaultAddressReleExterno
			//
			this.lblDefaultAddressReleExterno.AutoSize = true;
			this.lblDefaultAddressReleExterno.Location = new System.Drawing.Point(363, 236);
			this.lblDefaultAddressReleExterno.Name = "lblDefaultAddressReleExterno";
			this.lblDefaultAddressReleExterno.Size = new System.Drawing.Size(154, 14);
			this.lblDefaultAddressReleExterno.TabIndex = 47;
			this.lblDefaultAddressReleExterno.Text = "Endereço Padrão Relé Externo";
			this.lblDefaultAddressReleExterno.Visible = false;
			//
			//txtDefaultAddressReleExterno
			//
			this.txtDefaultAddressReleExterno.Location = new System.Drawing.Point(398, 263);
			this.txtDefaultAddressReleExterno.MaxLength = 3;
			this.txtDefaultAddressReleExterno.Name = "txtDefaultAddressReleExterno";
			this.txtDefaultAddressReleExterno.Size = new System.Drawing.Size(64, 20);
			this.txtDefaultAddressReleExterno.TabIndex = 46;
			// The preset 1 fits within the three-character limit. The box and its caption start
			// hidden, and the caption sits above the box rather than beside it.
			this.txtDefaultAddressReleExterno.Text = "1";
			this.txtDefaultAddressReleExterno.Visible = false;
			this.txtDefaultAddressReleExterno.KeyPress += new KeyPressEventHandler(this.ValidateIPAddress);
			this.txtDefaultAddressReleExterno.Leave += new System.EventHandler(CompareValueOnLeave);
			//
			//gbConfigRS485
			//
			this.gbConfigRS485.Controls.Add(this.label138);
			this.gbConfigRS485.Controls.Add(this.cbRS485Mode);
			this.gbConfigRS485.Controls.Add(this.lblAddressRS485);
			this.gbConfigRS485.Controls.Add(this.txtAddressRS485);
			this.gbConfigRS485.Location = new System.Drawing.Point(380, 75);
			this.gbConfigRS485.Name = "gbConfigRS485";
			this.gbConfigRS485.Size = new System.Drawing.Size(137, 142);
			this.gbConfigRS485.TabIndex = 45;
			this.gbConfigRS485.TabStop = false;
			this.gbConfigRS485.Visible = false;
			//
			//label138
			//
			this.label138.AutoSize = true;
			this.label138.Location = new System.Drawing.Point(13, 27);
			this.label138.Name = "label138";
			this.label138.Size = new System.Drawing.Size(82, 14);
			this.label138.TabIndex = 46;
			this.label138.Text = "Modo operação";
			//
			//cbRS485Mode
			//
			this.cbRS485Mode.FormattingEnabled = true;
			// Escravo is index 0 and Mestre is index 1. The box keeps the editable style and has
			// no preset selection, so SelectedIndex starts at -1. The selection handler is
			// subscribed after the items are added and does not run during this setup.
			this.cbRS485Mode.Items.AddRange(new object[] {"Escravo", "Mestre"});
			this.cbRS485Mode.Location = new System.Drawing.Point(16, 44);
			this.cbRS485Mode.Name = "cbRS485Mode";
			this.cbRS485Mode.Size = new System.Drawing.Size(100, 22);
			this.cbRS485Mode.TabIndex = 45;
			this.cbRS485Mode.SelectedIndexChanged += new EventHandler(this.cbRS485Mode_SelectedIndexChanged);
			//
			//lblAddressRS485
			//
			this.lblAddressRS485.AutoSize = true;
			this.lblAddressRS485.Location = new System.Drawing.Point(13, 87);
			this.lblAddressRS485.Name = "lblAddressRS485";
			this.lblAddressRS485.Size = new System.Drawing.Size(53, 14);
			this.lblAddressRS485.TabIndex = 44;
			this.lblAddressRS485.Text = "Endereço";
			//
			//txtAddressRS485
			//
			this.txtAddressRS485.Location = new System.Drawing.Point(16, 104);
			this.txtAddressRS485.MaxLength = 3;
			this.txtAddressRS485.Name = "txtAddressRS485";
			this.txtAddressRS485.Size = new System.Drawing.Size(100, 20);
			// Inside the group box, this address box has TabIndex 43 and cbRS485Mode has 45, so
			// focus reaches the address before the mode list, even though the address sits below
			// it.
			this.txtAddressRS485.TabIndex = 43;
			// The preset 1 is within the three-character limit. This box uses the shared
			// ValidateNumber and CompareValueOnLeave pair.
			this.txtAddressRS485.Text = "1";
			this.txtAddressRS485.KeyPress += new KeyPressEventHandler(this.ValidateNumber);
			this.txtAddressRS485.Leave += new EventHandler(this.CompareValueOnLeave);
			//
			//lblComunicacaoExterna
			//
			this.lblComunicacaoExterna.AutoSize = true;
			this.lblComunicacaoExterna.Location = new System.Drawing.Point(377, 27);
			this.lblComunicacaoExterna.Name = "lblComunicacaoExterna";
			this.lblComunicacaoExterna.Size = new System.Drawing.Size(112, 14);
			this.lblComunicacaoExterna.TabIndex = 42;
			this.lblComunicacaoExterna.Text = "Comunicação Externa";
			//
			//cbComunicacaoExterna
			//
			this.cbComunicacaoExterna.FormattingEnabled = true;
			// Desabilitado is index 0 and Wiegand is index 1, in the editable style with no preset
			// selection. Unlike the RS-485 group box to the right, this list starts visible.
			this.cbComunicacaoExterna.Items.AddRange(new object[] {"Desabilitado", "Wiegand"});
			this.cbComunicacaoExterna.Location = new System.Drawing.Point(380, 44);
			this.cbComunicacaoExterna.Name = "cbComunicacaoExterna";
			this.cbComunicacaoExterna.Size = new System.Drawing.Size(121, 22);
			this.cbComunicacaoExterna.TabIndex = 41;
			this.cbComunicacaoExterna.SelectedIndexChanged += new EventHandler(this.cbComunicacaoExterna_SelectedIndexChanged);
			//
			//chEnableVoLTE
			//
			this.chEnableVoLTE.AutoSize = true;
			this.chEnableVoLTE.Location = new System.Drawing.Point(14, 75);
			this.chEnableVoLTE.Name = "chEnableVoLTE";
			this.chEnableVoLTE.Size = new System.Drawing.Size(97, 18);
			this.chEnableVoLTE.TabIndex = 40;
			this.chEnableVoLTE.Text = "Habilitar VoLTE";
			this.chEnableVoLTE.UseVisualStyleBackColor = true;
			// The VoLTE checkbox starts hidden, while the DTMF and voicemail checkboxes above it
			// start visible.
			this.chEnableVoLTE.Visible = false;
			//
			//chBlockCallOnFXO
			//
			this.chBlockCallOnFXO.AutoSize = true;
			this.chBlockCallOnFXO.Location = new System.Drawing.Point(35, 265);
			this.chBlockCallOnFXO.Name = "chBlockCallOnFXO";
			this.chBlockCallOnFXO.Size = new System.Drawing.Size(225, 18);
			this.chBlockCallOnFXO.TabIndex = 10;
			this.chBlockCallOnFXO.Text = "Bloqueio de chamada entrante porta linha";
			this.chBlockCallOnFXO.UseVisualStyleBackColor = true;
			//
			//lblRamalChamadaFXO
			//
			this.lblRamalChamadaFXO.AutoSize = true;
			this.lblRamalChamadaFXO.Location = new System.Drawing.Point(134, 233);
			this.lblRamalChamadaFXO.Name = "lblRamalChamadaFXO";
			this.lblRamalChamadaFXO.Size = new System.Drawing.Size(36, 14);
			this.lblRamalChamadaFXO.TabIndex = 9;
			this.lblRamalChamadaFXO.Text = "Ramal";
			this.lblRamalChamadaFXO.Visible = false;
			//
			//txtRamalChamadaFXO
			//
			this.txtRamalChamadaFXO.Location = new System.Drawing.Point(181, 230);
			this.txtRamalChamadaFXO.MaxLength = 8;
			this.txtRamalChamadaFXO.Name = "txtRamalChamadaFXO";
			this.txtRamalChamadaFXO.Size = new System.Drawing.Size(103, 20);
			this.txtRamalChamadaFXO.TabIndex = 8;
			this.txtRamalChamadaFXO.Visible = false;
			// This box has its own KeyPress and Leave methods rather than the shared numeric ones.
			// It takes eight characters and starts hidden along with its caption.
			this.txtRamalChamadaFXO.KeyPress += new KeyPressEventHandler(this.txtRamalChamadaFXO_KeyPress);
			this.txtRamalChamadaFXO.Leave += new System.EventHandler(this.txtRamalChamadaFXO_Leave);
			//
			//lblFuncaoChamadaFXO
			//
			this.lblFuncaoChamadaFXO.AutoSize = true;
			this.lblFuncaoChamadaFXO.Location = new System.Drawing.Point(32, 203);
			this.lblFuncaoChamadaFXO.Name = "lblFuncaoChamadaFXO";
			this.lblFuncaoChamadaFXO.Size = new System.Drawing.Size(143, 14);
			this.lblFuncaoChamadaFXO.TabIndex = 7;
			this.lblFuncaoChamadaFXO.Text = "Função chamada porta linha";
			//
			//cbFuncaoChamadaFXO
			//
			this.cbFuncaoChamadaFXO.AutoCompleteCustomSource.AddRange(new string[] {"Definido durante chamada", "Encaminhamento Portaria", "Encaminhamento Painel"});
			this.cbFuncaoChamadaFXO.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbFuncaoChamadaFXO.FormattingEnabled = true;
			// Item 0 is the selection tone, 1 rings the phone port and 2 is follow-me. The word
			// default is only part of the item text; no index is selected here, so the list starts
			// at -1 until code or the user picks one.
			this.cbFuncaoChamadaFXO.Items.AddRange(new object[] {"Tom de seleção (default)", "Chamar na porta fone", "Siga-me"});
			this.cbFuncaoChamadaFXO.Location = new System.Drawing.Point(181, 200);
			this.cbFuncaoChamadaFXO.Name = "cbFuncaoChamadaFXO";
			this.cbFuncaoChamadaFXO.Size = new System.Drawing.Size(145, 22);
			this.cbFuncaoChamadaFXO.TabIndex = 6;
			this.cbFuncaoChamadaFXO.SelectedIndexChanged += new System.EventHandler(this.cbFuncaoChamadaFXO_SelectedIndexChanged);
			//
			//lblFuncChamadaEntrante
			//
			this.lblFuncChamadaEntrante.AutoSize = true;
			this.lblFuncChamadaEntrante.Location = new System.Drawing.Point(32, 133);
			this.lblFuncChamadaEntrante.Name = "lblFuncChamadaEntrante";
			this.lblFuncChamadaEntrante.Size = new System.Drawing.Size(132, 14);
			this.lblFuncChamadaEntrante.TabIndex = 5;
			this.lblFuncChamadaEntrante.Text = "Tipo da chamada entrante";
			//
			//chEnableProcessamentoDTMF
			//
			this.chEnableProcessamentoDTMF.AutoSize = true;
			this.chEnableProcessamentoDTMF.Location = new System.Drawing.Point(14, 46);
			this.chEnableProcessamentoDTMF.Name = "chEnableProcessamentoDTMF";
			this.chEnableProcessamentoDTMF.Size = new System.Drawing.Size(230, 18);
			this.chEnableProcessamentoDTMF.TabIndex = 4;
			this.chEnableProcessamentoDTMF.Text = "Habilitar gerador de DTMF do processador";
			this.chEnableProcessamentoDTMF.UseVisualStyleBackColor = true;
			//
			//cbFuncChamadaEntrante
			//
			this.cbFuncChamadaEntrante.AutoCompleteCustomSource.AddRange(new string[] {"Definido durante chamada", "Encaminhamento Portaria", "Encaminhamento Painel"});
			this.cbFuncChamadaEntrante.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbFuncChamadaEntrante.FormattingEnabled = true;
			// Index 0 is the selection tone, 1 forwards to the line port and 2 forwards to the
			// phone port. Unlike cbFuncaoChamadaFXO, this list has no selection handler.
			this.cbFuncChamadaEntrante.Items.AddRange(new object[] {"Tom de seleção", "Encaminhamento Porta Linha", "Encaminhamento Porta Fone"});
			this.cbFuncChamadaEntrante.Location = new System.Drawing.Point(170, 130);
			this.cbFuncChamadaEntrante.Name = "cbFuncChamadaEntrante";
			this.cbFuncChamadaEntrante.Size = new System.Drawing.Size(190, 22);
			this.cbFuncChamadaEntrante.TabIndex = 3;
			//
			//lblDuracaoTom
			//
			this.lblDuracaoTom.AutoSize = true;
			this.lblDuracaoTom.Location = new System.Drawing.Point(32, 165);
			this.lblDuracaoTom.Name = "lblDuracaoTom";
			this.lblDuracaoTom.Size = new System.Drawing.Size(220, 14);
			this.lblDuracaoTom.TabIndex = 2;
			this.lblDuracaoTom.Text = "Tempo tom de linha na chamada entrante (s)";
			//
			//txtToneDuration
			//
			this.txtToneDuration.Location = new System.Drawing.Point(258, 162);
			this.txtToneDuration.MaxLength = 2;
			this.txtToneDuration.Name = "txtToneDuration";
			this.txtToneDuration.Size = new System.Drawing.Size(68, 20);
			this.txtToneDuration.TabIndex = 1;
			// The preset 5 is five seconds, going by the caption. Two characters allow up to 99
			// seconds if only digits are accepted.
			this.txtToneDuration.Text = "5";
			this.txtToneDuration.KeyPress += new KeyPressEventHandler(this.NumericControlKeyPress_KeyPress);
			// Tab order on this page moves up and down the rows: the voicemail checkbox (0), this
			// tone box (1), the incoming-call list (3), the DTMF checkbox (4), then the line-port
			// list (6) and the line-block checkbox (10), with the hidden controls skipped.
			this.txtToneDuration.Leave += new System.EventHandler(this.txtToneDuration_Leave);
			//
			//chEnableControleCaixaPostal
			//
			this.chEnableControleCaixaPostal.AutoSize = true;
			this.chEnableControleCaixaPostal.Location = new System.Drawing.Point(15, 15);
			this.chEnableControleCaixaPostal.Name = "chEnableControleCaixaPostal";
			this.chEnableControleCaixaPostal.Size = new System.Drawing.Size(188, 18);
			this.chEnableControleCaixaPostal.TabIndex = 0;
			this.chEnableControleCaixaPostal.Text = "Habilitar detecção de caixa postal";
			this.chEnableControleCaixaPostal.UseVisualStyleBackColor = true;
			//
			//tabAlarmesBravo
			//
			this.tabAlarmesBravo.BackColor = System.Drawing.SystemColors.Control;
			// Adding these controls makes the page their parent. As on the other pages, the order
			// of the calls sets their z-order, with the date picker added first drawn on top of
			// any later control it overlaps.
			this.tabAlarmesBravo.Controls.Add(this.dtPickerEndAlarme);
			this.tabAlarmesBravo.Controls.Add(this.dtPickerStartAlarme);
			this.tabAlarmesBravo.Controls.Add(this.label142);
			this.tabAlarmesBravo.Controls.Add(this.label141);
			this.tabAlarmesBravo.Controls.Add(this.cbEnableTimeAlarme);
			this.tabAlarmesBravo.Controls.Add(this.label140);
			this.tabAlarmesBravo.Controls.Add(this.lblPainelSenhaPortaAberta);
			this.tabAlarmesBravo.Controls.Add(this.txtSenhaDesabilitarPortaAberta);
			this.tabAlarmesBravo.Controls.Add(this.cbEnableAlarmeSabado);
			this.tabAlarmesBravo.Controls.Add(this.cbEnableAlarmeSexta);
        }
    }
}
