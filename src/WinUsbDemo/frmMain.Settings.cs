/*
 * Handles the settings tabs of the main form. Most handlers link controls to each other by
 * enabling, hiding or resetting the fields that depend on a check box or combo box. Other handlers
 * filter keystrokes or correct a field's text when it loses focus. GetAlarmesConf packs the alarm
 * tab into a 7-byte array and SetAlarmesConf unpacks the same layout back into the controls.
 * TestTags and TestTelefones are stress loops that run on a worker thread and send USB requests to
 * the device in turn, guarded by WaitLockUSB/ReleaseLockUSB. They are started, stopped and paused
 * through the shared runTesteTag and pauseTestTag flags that the Start and Pause buttons set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Linq;
using CyreRa;

namespace WinUsbDemo
{
    partial class frmMain : Form, ITagManager
    {
        #region Parametros de Configurações Gerais
        /// <summary>
        /// Builds a new list of the tab pages listed below on every call, so a caller can add to or
        /// remove from the returned list without changing what later calls return.
        /// </summary>
        private List<TabPage> GetDeviceSpecificTabs()
        {
            List<TabPage> list = new List<TabPage>() {tabTurnos,
                                                      tabTempAccess,
                                                      tabVocalizacao,
                                                      tabAccessControlParams,
                                                      tabAudio,
                                                      tabBravoFXO,
                                                      tabBravoFXS,
                                                      tabConfigControles,
                                                      tabMG2P,
                                                      tabStatusWifi,
                                                      tabTelemetrixConfigIOs,
                                                      tabTelemetrixIOs,
                                                      tabTelemetrixConn,
                                                      tabIdentifyTAG,
                                                      tabPorteiro,
                                                      tabPainel,
                                                      tabEvents,
                                                      tabAPN,
                                                      tabSlic,
                                                      tabAlarme,
                                                      tabAccessControl485,
                                                      tabAccessCtrl,
                                                      tabAgendaApart,
                                                      tabAcessoGPIO,
                                                      tabAcessoNetwork,
                                                      tabAcessoEmergencia,
                                                      tabDefaultWiegand,
                                                      tabResetProgramavel,
                                                      tabValidacaoChamada,
                                                      tabAlarmesBravo,
                                                      tabRS485Bravo,
                                                      tabFXOMP_TR,
                                                      tabTesteStress,
                                                      tabExportWeb,
                                                      tabVolumeSIP,
                                                      tabStatusSIP,
                                                      tabSIP,
                                                      tabPulse,
                                                      tabDebugUSB,
                                                      tabTestBootLoader,
                                                      tabUSB,
                                                      tabMemoria,
                                                      tabTesteTags
            };
            return list;
        }

        /// <summary>
        /// Each shift time field is passed to ParseTimeMaskedText when focus leaves it, so the
        /// field is handled as soon as the user moves on.
        /// </summary>
        private void txtTurnoCelularBeg_Leave(object sender, EventArgs e)
        {
            ParseTimeMaskedText(txtTurnoCelularBeg);
        }

        private void txtTurnoCelularEnd_Leave(object sender, EventArgs e)
        {
            ParseTimeMaskedText(txtTurnoCelularEnd);
        }

        private void txtTurnoFXSBeg_Leave(object sender, EventArgs e)
        {
            ParseTimeMaskedText(txtTurnoFXSBeg);
        }

        private void txtTurnoFXSEnd_Leave(object sender, EventArgs e)
        {
            ParseTimeMaskedText(txtTurnoFXSEnd);
        }

        /// <summary>
        /// The seven weekday boxes and the period box for the remote shift follow the main check
        /// box. They are set through the TS helpers rather than directly.
        /// </summary>
        private void chEnableTurnoRemoto_CheckedChanged(object sender, EventArgs e)
        {
            Boolean enabled = chEnableTurnoRemoto.Checked;

            List<Control> list = new List<Control>();
            list.Add(chTurnoCelularDom);
            list.Add(chTurnoCelularSeg);
            list.Add(chTurnoCelularTer);
            list.Add(chTurnoCelularQua);
            list.Add(chTurnoCelularQui);
            list.Add(chTurnoCelularSex);
            list.Add(chTurnoCelularSab);
            list.Add(chEnablePeriodRemoto);


            foreach (Control c in list)
            {
                TSSetControlEnable(c, enabled);
            }

            // When the shift is switched off, the period box is also unchecked. If that changes
            // its Checked state, chEnablePeriodRemoto_CheckedChanged runs and disables the two
            // time fields, so nothing stays editable under a disabled shift.
            if (!enabled)
            {
                TSSetCheckedCheckBox(chEnablePeriodRemoto, enabled);
            }
        }

        /// <summary>
        /// Same scheme as the remote shift, applied to the FXS weekday boxes and the FXS period
        /// box. Turning it off also unchecks the period box, which in turn disables the FXS time
        /// fields.
        /// </summary>
        private void chEnableTurnoFXS_CheckedChanged(object sender, EventArgs e)
        {
            Boolean enabled = chEnableTurnoFXS.Checked;

            List<Control> list = new List<Control>();
            list.Add(chTurnoFXSDom);
            list.Add(chTurnoFXSSeg);
            list.Add(chTurnoFXSTer);
            list.Add(chTurnoFXSQua);
            list.Add(chTurnoFXSQui);
            list.Add(chTurnoFXSSex);
            list.Add(chTurnoFXSSab);
            list.Add(chEnablePeriodFXS);


            foreach (Control c in list)
            {
                TSSetControlEnable(c, enabled);
            }

            if (!enabled)
            {
                TSSetCheckedCheckBox(chEnablePeriodFXS, enabled);
            }

        }

        /// <summary>
        /// The begin and end time fields can be edited only while the period box is checked.
        /// </summary>
        private void chEnablePeriodRemoto_CheckedChanged(object sender, EventArgs e)
        {
            Boolean enabled = chEnablePeriodRemoto.Checked;

            List<Control> list = new List<Control>();
            list.Add(txtTurnoCelularBeg);
            list.Add(txtTurnoCelularEnd);

            foreach (Control c in list)
            {
                TSSetControlEnable(c, enabled);
            }
        }

        private void chEnablePeriodFXS_CheckedChanged(object sender, EventArgs e)
        {
            Boolean enabled = chEnablePeriodFXS.Checked;

            List<Control> list = new List<Control>();
            list.Add(txtTurnoFXSBeg);
            list.Add(txtTurnoFXSEnd);

            foreach (Control c in list)
            {
                TSSetControlEnable(c, enabled);
            }
        }
        #endregion
        #region Parametros de Configuração do Acesso
        /// <summary>
        /// Only digits, '-' and control keys such as Backspace get through, so values like -3 can
        /// be typed. Every other key is swallowed by setting Handled.
        /// </summary>
        private void txtAcessoFuso_KeyPress(Object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '-')
            {
                e.Handled = true;
            }
        }

        private void chAcessoEnableCelular_CheckedChanged(object sender, EventArgs e)
        {
            gbAcessoCelular.Enabled = chAcessoEnableCelular.Checked;
        }

        /// <summary>
        /// The static IP, gateway and mask fields can be edited only when DHCP is off, because DHCP
        /// supplies those values.
        /// </summary>
        private void chEnableAcessoDHCP_CheckedChanged(object sender, EventArgs e)
        {
            bool enable = !chEnableAcessoDHCP.Checked;
            
            txtAcessoIPEther.Enabled = enable;
            txtAcessoGatewayEther.Enabled = enable;
            txtAcessoMaskEther.Enabled = enable;
        }
        #endregion

        #region Parametros de Configuração do Vocalizador
        /// <summary>
        /// The period fields need both the period box and the vocalization box checked. The labels
        /// and masked fields are hidden as well as disabled, so unchecking either box removes them
        /// from view.
        /// </summary>
        private void chVocEnablePeriod_CheckedChanged(object sender, EventArgs e)
        {
            Boolean enable = (chVocEnablePeriod.Checked && chEnableVocalizacao.Checked);

            List<Control> list = new List<Control>();
            list.Add(lblInicioVoc);
            list.Add(txtMaskVocalInicio);
            list.Add(lblFimVoc);
            list.Add(txtMaskVocalFim);

            foreach (Control c in list)
            {
                TSSetControlEnable(c, enable);
                TSSetControlVisible(c, enable);
            }
        }

        private void txtMaskVocalInicio_Leave(object sender, EventArgs e)
        {
            ParseTimeMaskedText(txtMaskVocalInicio);
        }

        private void txtMaskVocalFim_Leave(object sender, EventArgs e)
        {
            ParseTimeMaskedText(txtMaskVocalFim);
        }
        #endregion

        #region Parametros de Configuração do Telemetrix

        /// <summary>
        /// Turning on the inactive-connection reset while the server connection box is off prompts
        /// the user. Answering Yes turns the connection on.
        /// </summary>
        private void chResetInactiveConnection_CheckedChanged(object sender, EventArgs e)
        {
            if (chResetInactiveConnection.Checked && !cbConectarApn.Checked)
            {
                if (MessageBox.Show(LanguageMngr.GetStringCI("A conexão com o servidor está desativada. Deseja ativá-la agora?"), LanguageMngr.GetStringCI("Aviso"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    cbConectarApn.Checked = true;
                }
                else
                {
                    // Answering No reverts this box. That raises this handler again, but with
                    // Checked false the condition is false, so the prompt does not repeat.
                    chResetInactiveConnection.Checked = false;
                }
            }
        }
        #endregion

        /// <summary>
        /// Passes null to ResetConfigs. What that argument selects is decided inside ResetConfigs.
        /// </summary>
        private void resetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ResetConfigs(null);
        }

        #region Configuração APN Servidor
        private void txtApn_KeyPress(object sender, KeyPressEventArgs e)
        {
            //aplicação de regex para bloquear caracteres inválidos apenas (os válidos são todos aqueles não permitidos)
            List<char> list_allowed = new List<char>();

            //lowercase
            for (char lower = 'a'; lower <= 'z'; ++lower)
                list_allowed.Add(lower);

            //uppercase
            for (char upper = 'A'; upper <= 'Z'; ++upper)
                list_allowed.Add(upper);

            //numbers
            for (char num = '0'; num <= '9'; ++num)
                list_allowed.Add(num);

            //outros contidos no regex "[^a-zA-Z0-9_.-]"
            char[] other_allowed = new char[] { '.', '_', '-' };
            list_allowed.AddRange(other_allowed);

            // Control keys pass, so Backspace and Ctrl shortcuts still work. Any other character
            // outside letters, digits, '.', '_' and '-' is discarded.
            if (!(list_allowed.Contains(e.KeyChar)) && !(char.IsControl(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        private void txtApn_Leave(object sender, EventArgs e)
        {
            // The pattern accepts one to four labels that start with a letter, each followed by an
            // optional dot, and then a final alphanumeric run. For example, "internet.com"
            // matches, while "1net.com" fails because it starts with a digit.
            Regex apn_regex = new Regex(@"^([a-zA-Z]([a-zA-Z0-9_+-])+\.?){1,4}[a-zA-Z0-9]+$");
            if (txtApn.Text == "")
            {
                return;
            }

            // A value must match the pattern and also contain a dot. "internet" alone matches the
            // pattern but is still rejected. A rejected value is replaced with prev_apn and focus
            // returns to the field.
            if ((!apn_regex.IsMatch(txtApn.Text) && (txtApn.Text != "")) || !txtApn.Text.Contains('.'))
            {
                MessageBox.Show(LanguageMngr.GetStringCI("Valor de APN inválido"));
                txtApn.Text = prev_apn;
                txtApn.Focus();
            }
        }

        /// <summary>
        /// Stores the text as it was when the field was entered, so txtApn_Leave can restore it if
        /// the edit is invalid.
        /// </summary>
        private void txtApn_Enter(object sender, EventArgs e)
        {
            prev_apn = txtApn.Text;
        }
        #endregion
        #region Parametros de Configuração Audio
        /// <summary>
        /// Mirrors the track bar position into the text box while the slider moves.
        /// </summary>
        private void trackVolumeVocalizacao_Scroll(object sender, EventArgs e)
        {
            txtVolumeVocalizacaoValue.Text = trackVolumeVocalizacao.Value.ToString();
        }
        #endregion
        #region Parametros configuração de alarme
        /// <summary>
        /// The start and end pickers can be edited only while the time window is enabled.
        /// </summary>
        private void cbEnableTimeAlarme_CheckedChanged(object sender, EventArgs e)
        {
            dtPickerStartAlarme.Enabled = dtPickerEndAlarme.Enabled = cbEnableTimeAlarme.Checked;
        }

        private void dtPickerStartAlarme_Leave(object sender, EventArgs e)
        {
            if (dtPickerStartAlarme.Text.Length != 5) //[12:4_]
            {
                // A value that is not five characters long, such as "12:4_", is replaced with the
                // default start time by calling the MaskInputRejected handler directly. That
                // handler ignores its arguments, so null is passed.
                dtPickerStartAlarme_MaskInputRejected(sender, null);
            }

            String StartM = dtPickerStartAlarme.Text.Substring(3);
            // Minutes must be a multiple of 15 no greater than 45, because GetAlarmesConf stores
            // only a quarter index. For example, "12:40" shows the message and becomes "12:00".
            if (int.Parse(StartM) % 15 != 0 || int.Parse(StartM) > 45)
            {
                MessageBox.Show(LanguageMngr.GetStringCI("O valor de minutos deve ser 0, 15, 30 ou 45"));
                dtPickerStartAlarme.Text = dtPickerStartAlarme.Text.Substring(0, 2) + ":00";
                StartM = "00";
            }

            // Hours above 23 are clamped while the minutes are kept, so "25:30" becomes "23:30".
            if (int.Parse(dtPickerStartAlarme.Text.Substring(0, 2)) > 23)
            {
                dtPickerStartAlarme.Text = "23:" + StartM;
            }
        }

        private void dtPickerEndAlarme_Leave(object sender, EventArgs e)
        {
            if (dtPickerEndAlarme.Text.Length != 5) //[12:4_]
            {
                dtPickerEndAlarme_MaskInputRejected(sender, null);
            }

            String EndM = dtPickerEndAlarme.Text.Substring(3);
            if (int.Parse(EndM) % 15 != 0 || int.Parse(EndM) > 45)
            {
                MessageBox.Show(LanguageMngr.GetStringCI("O valor de minutos deve ser 0, 15, 30 ou 45"));
                dtPickerEndAlarme.Text = dtPickerEndAlarme.Text.Substring(0, 2) + ":00";
                EndM = "00";
            }
            
            if (int.Parse(dtPickerEndAlarme.Text.Substring(0,2)) > 23) 
            {
                dtPickerEndAlarme.Text = "23:"+EndM;
            }
        }

        /// <summary>
        /// Default start time, used both for rejected mask input and when the stored time window is
        /// disabled.
        /// </summary>
        private void dtPickerStartAlarme_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
        {
            dtPickerStartAlarme.Text = "07:00";
        }

        /// <summary>
        /// Default end time, paired with the start default above.
        /// </summary>
        private void dtPickerEndAlarme_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
        {
            dtPickerEndAlarme.Text = "19:00";
        }

        private void txtSenhaDesabilitarPortaAberta_Leave(object sender, EventArgs e)
        {
            // This check accepts an empty text or 4 characters. GetAlarmesConf treats empty as
            // "no password".
            if (txtSenhaDesabilitarPortaAberta.Text.Length != 4 && txtSenhaDesabilitarPortaAberta.Text != "")
            {
                // A wrong length shows a message, resets the field to "0000" and returns focus, so
                // the user must fix it before moving on.
                MessageBox.Show(LanguageMngr.GetStringCI("A senha deve conter 4 dígitos"));
                txtSenhaDesabilitarPortaAberta.Text = "0000";
                txtSenhaDesabilitarPortaAberta.Focus();
            }
        }

        /// <summary>
        /// Byte layout: byte 0 holds the weekday bits, bytes 1 and 2 hold the start and end times
        /// (hour in bits 0-4, quarter index in bits 5-7), and bytes 3-6 hold one password digit
        /// each. SetAlarmesConf reads the same layout.
        /// </summary>
        private byte[] GetAlarmesConf()
        {
            byte[] array = new byte[7];
            int weekdays = 0;
            List<CheckBox> list = new List<CheckBox>() { cbEnableAlarmeDomingo,
                                                        cbEnableAlarmeSegunda,
                                                        cbEnableAlarmeTerca,
                                                        cbEnableAlarmeQuarta,
                                                        cbEnableAlarmeQuinta,
                                                        cbEnableAlarmeSexta,
                                                        cbEnableAlarmeSabado
            };

            // Bit i follows list order, so Sunday is bit 0 and Saturday is bit 6. For example,
            // Monday plus Friday gives 0b00100010 = 0x22.
            for (int i = 0; i < list.Count; ++i)
                weekdays |= (list[i].Checked ? 1 : 0) << i;

            array[0] = (byte)weekdays;

            // 0xFF in both time bytes marks "no time window". A valid time such as 23:45 encodes
            // to 0x17 | 0x60 = 0x77, so the marker does not collide with it.
            if (!cbEnableTimeAlarme.Checked)
            {
                array[1] = 0xFF;
                array[2] = 0xFF;
            }
            else
            {
                //[12:45]
                //premindo H:M
                string sHStart = dtPickerStartAlarme.Text.Substring(0, 2); //12
                string sMStart = dtPickerStartAlarme.Text.Substring(3); //45
                int hStart = int.Parse(sHStart); //12
                int mStart = int.Parse(sMStart) / 15; //45/15 = 3
                array[1] = (byte)hStart; // eixo array: 00001100
                array[1] |= (byte)(mStart << 5); // no eixo mStart: 00000011 --> mStart << 5: 01100000
                //                                  array[1] fica: 01101100 (12:45)

                //premindo H:M
                string sHEnd = dtPickerEndAlarme.Text.Substring(0, 2);
                string sMEnd = dtPickerEndAlarme.Text.Substring(3);
                int hEnd = int.Parse(sHEnd);
                int mEnd = int.Parse(sMEnd) / 15;

                array[2] = (byte)hEnd;             //< 5 > 0b00001100
                array[2] |= (byte)((mEnd) << 5);    //01100000
            }

            // An empty password is stored as four 0xFF bytes. SetAlarmesConf checks byte 3 for
            // this marker.
            if (txtSenhaDesabilitarPortaAberta.Text == "")
            {
                array[3] = array[4] = array[5] = array[6] = 0xFF;
            }
            else
            {
                string sPass = txtSenhaDesabilitarPortaAberta.Text;
                // Each character becomes one byte holding a single digit value, not its ASCII
                // code. For example, "1234" is written as 01 02 03 04. More than four characters
                // would overrun the array; the Leave check lets through only 0 or 4.
                for (int i = 0; i < sPass.Length; ++i)
                {
                    array[3 + i] = byte.Parse(sPass.Substring(i, 1));
                }
            }

            return array;
        }

        /// <summary>
        /// Reverses GetAlarmesConf on a 7-byte array. It sets the weekday boxes, the time window
        /// and the password field from the same byte positions.
        /// </summary>
        private void SetAlarmesConf(byte[] array)
        {
            List<CheckBox> list = new List<CheckBox>() { cbEnableAlarmeDomingo,
                                                        cbEnableAlarmeSegunda,
                                                        cbEnableAlarmeTerca,
                                                        cbEnableAlarmeQuarta,
                                                        cbEnableAlarmeQuinta,
                                                        cbEnableAlarmeSexta,
                                                        cbEnableAlarmeSabado
            };



            // A box is checked when its bit is set. For example, 0x41 checks Sunday (bit 0) and
            // Saturday (bit 6).
            for (int i = 0; i < list.Count; ++i)
                list[i].Checked = ((array[0] & (1 << i)) == 0) ? false : true;

            int H, M;

            // The window is treated as disabled only when both time bytes are 0xFF. The pickers
            // are then reset to the 07:00 and 19:00 defaults.
            if (array[1] == 0xFF && array[2] == 0xFF)
            {
                cbEnableTimeAlarme.Checked = false;
                dtPickerStartAlarme.Text = "07:00";
                dtPickerEndAlarme.Text = "19:00";
            }
            else
            {
                cbEnableTimeAlarme.Checked = true;
                // The low five bits give the hour and the top three bits give the quarter. For
                // example, 0x6C gives hour 12 and quarter 3, so the time shows "12:45".
                H = (array[1] & 0x1F);
                M = ((array[1] & 0xE0) >> 5) * 15;
                dtPickerStartAlarme.Text = H.ToString().PadLeft(2, '0') + ":" + M.ToString().PadLeft(2, '0');

                H = (array[2] & 0x1F);
                M = ((array[2] & 0xE0) >> 5) * 15;
                dtPickerEndAlarme.Text = H.ToString().PadLeft(2, '0') + ":" + M.ToString().PadLeft(2, '0');
            }

            // Only byte 3 is checked for the no-password marker.
            if (array[3] == 0xFF)
            {
                txtSenhaDesabilitarPortaAberta.Text = "";
            }
            else
            {
                string sPass = "";
                // Each byte is appended as its decimal text, so bytes 01 02 03 04 become "1234",
                // the inverse of the digit packing in GetAlarmesConf.
                for (int i = 3; i < 7; ++i)
                {
                    sPass += array[i].ToString();
                }

                txtSenhaDesabilitarPortaAberta.Text = sPass;
            }
        }




        /// <summary>
        /// Everything runs through Invoke on the UI thread, so this can be called from any thread.
        /// It shows the RS-485 group only for the third option of the external communication combo
        /// box.
        /// </summary>
        private void AdjustRS485Features()
        {
            this.Invoke(new MethodInvoker(() =>
            {
                gbConfigRS485.Visible = (cbComunicacaoExterna.SelectedIndex == 2 /*RS-485*/);

                //caso _equip nunca tenha sido carregado
                if (cbRS485Mode.SelectedIndex == -1)
                {
                    if (_equip.IsBravo)
                    {
                        cbRS485Mode.SelectedIndex = 1;
                        cbRS485Mode.Enabled = false;
                    }
                    else //bravo nunca será 0
                    {
                        cbRS485Mode.SelectedIndex = 0;
                        cbRS485Mode.Enabled = true;
                    }
                }

                // The external relay address label and field are shown only when
                // GetAvaliableExternalReleRS485 returns true.
                bool goVisible = GetAvaliableExternalReleRS485();
                lblDefaultAddressReleExterno.Visible = goVisible;
                txtDefaultAddressReleExterno.Visible = goVisible;
            }));
        }

        /// <summary>
        /// Updates the RS-485 controls and then shows the restart notice. The notice appears every
        /// time the selected index changes.
        /// </summary>
        private void cbComunicacaoExterna_SelectedIndexChanged(object sender, EventArgs e)
        {
            AdjustRS485Features();

            MessageBox.Show(LanguageMngr.GetStringCI("Após o envio das configurações é necessário reiniciar o equipamento para que essa alteração entre em vigor."));
        }
        #endregion
        #region Bravo FXO
        private void cbRS485Mode_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// The mailbox option can be used only while polarity inversion is checked.
        /// </summary>
        private void chBravoFXOInversaoPolaridade_CheckedChanged(object sender, EventArgs e)
        {
            chBravoFXOCaixaPostal.Enabled = chBravoFXOInversaoPolaridade.Checked;
        }

        /// <summary>
        /// Shared Leave handler. It turns the box text into either an empty string or a
        /// two-character code that starts with '*'.
        /// </summary>
        private void ValidateLeaveCommand(object sender, EventArgs e)
        {
            TextBox t = ((TextBox)(sender));
            var text = t.Text;

            // An empty string, a lone star and a double star all clear the field.
            if (text == "" || text == "*" || text == "**") //string vazia OU (Asterisco OU Dupla Asterisco)
            {
                text = "";
            }
            else
            {
                // A missing star is added first and the text is then cut to two characters. For
                // example, "5" becomes "*5", "12" becomes "*1", and "*34" becomes "*3".
                if (!text.StartsWith("*"))
                {
                    text = "*" + text;
                }
                text = text.Substring(0, 2); //primeiros 2*
            }
            t.Text = text;
        }

        private void chMPTRBackupFXO_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The MP-TR mailbox option likewise depends on polarity inversion.
        /// </summary>
        private void chMPTRInversaoPolaridadeFXO_CheckedChanged(object sender, EventArgs e)
        {
            chMPTRCaixaPostalFXO.Enabled = chMPTRInversaoPolaridadeFXO.Checked;
        }

        /// <summary>
        /// The VAD threshold can be edited only while VAD is enabled.
        /// </summary>
        private void chMPTREnableVAD_CheckedChanged(object sender, EventArgs e)
        {
            txtMPTRTreshVAD.Enabled = chMPTREnableVAD.Checked;
        }
        #region Teste Stress

        private void btLimparMessageStressTest_Click(object sender, EventArgs e)
        {
            txtMessageTestStress.Clear();
        }

        /// <summary>
        /// Clears the log before sending the restart, so the log shows only messages from the new
        /// run.
        /// </summary>
        private void btRestartStressTest_Click(object sender, EventArgs e)
        {
            txtMessageTestStress.Clear();
            EnviarRestartStressTest();
        }
        #endregion

        private void label152_Click(object sender, EventArgs e)
        {

        }

        private void tabPorteiro_Click(object sender, EventArgs e)
        {

        }

        private void label152_Click_1(object sender, EventArgs e)
        {

        }

        private void txtHotlineMP1TSlim_TextChanged(object sender, EventArgs e)
        {

        }

        private void carregarTraduçãoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoadTranslation();
        }

        #region Telemetrix - Envio das contatos para Web
        /// <summary>
        /// Writes each item of listContact1 on its own line, using the item's text form, to the
        /// chosen file. If the dialog is cancelled, nothing is written.
        /// </summary>
        private void btExportaAgendaWeb_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Text File|*.txt";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                StreamWriter writer = new StreamWriter(saveFileDialog.FileName);
                foreach (var line in this.listContact1.Items)
                {
                    writer.WriteLine(line);
                }
                writer.Close();
            }
        }

        /// <summary>
        /// Reuses the condominium list export handler, passing the same sender and arguments.
        /// </summary>
        private void btExportaContactsWeb_Click(object sender, EventArgs e)
        {
            btExportMP1TCondList_Click(sender, e);
        }

        /// <summary>
        /// Reuses the access rule export handler in the same way.
        /// </summary>
        private void btExportaAcessosWeb_Click(object sender, EventArgs e)
        {
            btExportAccessRule_Click(sender, e);
        }
        #endregion

        private void btClearMessageTestTAG_Click(object sender, EventArgs e)
        {
            this.txtMessageTestTAG.Text = "";
        }

        /// <summary>
        /// Adds a line with a round-trip ("O") timestamp to the test log. Invoke runs the append on
        /// the UI thread and waits for it to finish, which lets worker loops call this.
        /// </summary>
        private void PrintTagMessage(string mess)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                this.txtMessageTestTAG.AppendText(DateTime.Now.ToString("O") + " -- " + mess + Environment.NewLine);
            }));
        }

        /// <summary>
        /// Runs on a worker thread. It alternates between sending a random tag request (state 0)
        /// and polling for its result (state 1) until stopped or until 10 consecutive USB failures.
        /// With no rule in M_AccessControl_All it ends at once.
        /// </summary>
        private void TestTags()
        {
            // Returns at once unless Start has already set runTesteTag.
            if (!this.runTesteTag)
                return;

            bool printDebug = TSGetCheckedCheckBox(chPrintDebugTestTag);

            Random random = new Random();
            // The loop reads Count from this list on every pass, so an empty list ends the test
            // before any request is sent.
            List<AccessControlEntry> lista_tags = this.M_AccessControl_All;

            int comando = 0;
            int erros = 0;
            int count_req = 0;
            int count_ok = 0;
            int count_err = 0;
            String senha = "";
            var ForceUpdateTime = DateTime.Now;

            //test via tag, enquanto não forçar uma parada pelo botao e com erros menor que 10.
            while (this.runTesteTag && erros < 10 && lista_tags.Count > 0)
            {
                // At most every 200 ms, the counters label is refreshed and the debug check box is
                // re-read. This step comes before the pause check, so the label keeps updating
                // while paused.
                if (ForceUpdateTime <= DateTime.Now)
                {
                    TSSetControlText(lblContagemTestTags, $"Testadas {count_req}; OK {count_ok}; Erros {count_err}");
                    ForceUpdateTime = DateTime.Now.AddMilliseconds(200);
                    printDebug = TSGetCheckedCheckBox(chPrintDebugTestTag);
                }

                //se tiver pausado... apenas audita
                if (this.pauseTestTag)
                {
                    // While paused, the loop sleeps 10 ms and skips the state machine, so the
                    // current state and counters are kept until Continue.
                    Thread.Sleep(10);
                    continue;
                }

                switch (comando)
                {
                    case 0: //req a tag
                        {
                            // Picks a random entry from the whole list on each request, with
                            // repeats allowed.
                            int index = random.Next(0, lista_tags.Count);
                            AccessControlEntry accessControlEntry = lista_tags[index];
                            if (printDebug)
                                PrintTagMessage("REQ " + accessControlEntry.Password);

                            senha = accessControlEntry.Password;

                            //construindo Req dest TAG
                            byte[] payload = new byte[13];
                            // 13-byte request: the compacted password starts at byte 0, the access
                            // type is at byte 8, and the compacted apartment starts at byte 9.
                            // Bytes not copied over keep the 0xFF fill.
                            payload.Fill<byte>(0xFF);
                            byte[] compacted = accessControlEntry.Password.AsCompactedString();
                            Array.ConstrainedCopy(compacted, 0, payload, 0, compacted.Length);
                            payload[8] = (byte)accessControlEntry.SAccessType;
                            compacted = accessControlEntry.Apartamento.AsCompactedString('f', 4);
                            Array.ConstrainedCopy(compacted, 0, payload, 9, compacted.Length);

                            // The USB lock is taken before each command. On success ReleaseLockUSB is
                            // called before moving to the next state.
                            WaitLockUSB();

                            byte cmd_req = 150;
                            // On failure the loop retries without calling ReleaseLockUSB. Any
                            // successful command resets the consecutive error count to 0.
                            if (!myWinUsbDevice.CommandOutbound(cmd_req, payload))
                            {
                                PrintTagMessage("Erro ao requisitar TAG");
                                erros++;
                                continue;
                            }

                            erros = 0;
                            ReleaseLockUSB();
                            // Advances to polling only after the request has been sent.
                            ++comando;
                            break;
                        }
                    case 1: //busca resposta da TAG
                        {

                            WaitLockUSB();

                            // Polls for the result with command 166, which returns one status
                            // byte.
                            byte cmd_req = 166;
                            byte[] array_receive = new byte[1];

                            if (!myWinUsbDevice.CommandInbound(cmd_req, ref array_receive))
                            {
                                PrintTagMessage("Erro ao buscar TAG");
                                erros++;
                                continue;
                            }

                            erros = 0;
                            ReleaseLockUSB();

                            // A processando status leaves the state at 1, so the next pass polls
                            // again after the 10 ms sleep. Any other status ends this request.
                            TAGStates state = (TAGStates)array_receive[0];
                            if (state != TAGStates.processando)
                            {
                                if (printDebug)
                                    PrintTagMessage($"STAT {state}");

                                // Denied and restricted results are always logged with the
                                // password, even when debug printing is off.
                                if (state == TAGStates.negada || state == TAGStates.restrito)
                                {
                                    PrintTagMessage("ERRO " + senha);
                                }                                

                                // Every finished request counts toward the total. Only autorizada
                                // counts as OK and only negada or restrito as errors, so other
                                // final states add to the total alone.
                                comando = 0;
                                count_req++;

                                if (state == TAGStates.autorizada)
                                    count_ok++;

                                if (state == TAGStates.negada || state == TAGStates.restrito)
                                    count_err++;
                            }
                        }
                        break;
                    default:
                        // Any other state value is sent back to the request state.
                        comando = 0;
                        break;
                }
                Thread.Sleep(10);
            }
            // The final reset runs whether the loop ended by Stop, by errors or by an empty list.
            // It clears both flags and restores the button captions through the TS helpers,
            // because this method runs on a worker thread.
            if (erros >= 10)
                PrintTagMessage("Encerrado por erro");
            this.runTesteTag = false;
            this.pauseTestTag = false;
            TSSetControlText(btPauseTestTAG, "Pause");
            TSSetControlText(btStartTestTAG, "Start");
        }

        /// <summary>
        /// Reads column 0 of every grid row as text and keeps each value once, in order of first
        /// appearance. For example, rows "101", "102", "101" give ["101", "102"].
        /// </summary>
        private List<string> GetApartsFromDGV()
        {
            List<string> lista = new List<string>();

            foreach (DataGridViewRow dgr in dataApart.Rows)
            {
                var apt = dgr.Cells[0].Value.ToString();
                if (!lista.Contains(apt))
                    lista.Add(apt);
            }

            return lista;
        }

        /// <summary>
        /// Works like TestTags but sends phone lookups per apartment (command 151) and polls with
        /// command 117. The list is read on the UI thread because it comes from a grid; an empty
        /// list ends the test at once.
        /// </summary>
        private void TestTelefones()
        {
            // Returns at once unless Start has already set runTesteTag.
            if (!this.runTesteTag)
                return;

            bool printDebug = TSGetCheckedCheckBox(chPrintDebugTestTag);

            Random random = new Random();

            List<string> lista_apts = new List<string>();
            // The grid is read inside Invoke because the controls belong to the UI thread.
            this.Invoke(new MethodInvoker(() =>
            {
                lista_apts = GetApartsFromDGV();
            }));

            int comando = 0;
            int erros = 0;
            int count_req = 0;
            int count_ok = 0;
            int count_err = 0;

            var ForceUpdateTime = DateTime.Now;

            // Pause between passes. It starts at 10 ms and is replaced by nudDelayLoopTeste during
            // the 200 ms refreshes.
            int delay_thread = 10;

            String apt = "";

            //test via Telefones, enquanto não forçar uma parada pelo botao e com erros menor que 10.
            while (this.runTesteTag && erros < 10 && lista_apts.Count > 0)
            {
                Thread.Sleep(delay_thread);
                if (ForceUpdateTime <= DateTime.Now)
                {
                    TSSetControlText(lblContagemTestTags, $"Testadas {count_req}; OK {count_ok}; Erros {count_err}");
                    ForceUpdateTime = DateTime.Now.AddMilliseconds(200);
                    printDebug = TSGetCheckedCheckBox(chPrintDebugTestTag);
                    // The numeric control is read through Invoke for the same reason as the grid.
                    this.Invoke(new MethodInvoker(() =>
                    {
                        delay_thread = (int)nudDelayLoopTeste.Value;
                    }));
                }

                //se tiver pausado... apenas audita
                if (this.pauseTestTag)
                {
                    Thread.Sleep(10);
                    continue;
                }

                switch (comando)
                {
                    case 0: //req a tag
                        {
                            int index = random.Next(0, lista_apts.Count);

                            var apt_sel = lista_apts[index];
                            apt = apt_sel;

                            if (printDebug)
                                PrintTagMessage("REQ " + apt_sel);

                            //enviando requisição
                            byte[] payload = new byte[4];
                            // 4-byte request with the compacted apartment copied from byte 0 and
                            // the remaining bytes left at 0xFF. It is sent with command 151.
                            payload.Fill<byte>(0xFF);
                            byte[] compacted = apt_sel.AsCompactedString();
                            Array.ConstrainedCopy(compacted, 0, payload, 0, compacted.Length);

                            WaitLockUSB();

                            byte cmd_req = 151;
                            if (!myWinUsbDevice.CommandOutbound(cmd_req, payload))
                            {
                                PrintTagMessage("Erro ao requisitar TEL");
                                erros++;
                                continue;
                            }

                            erros = 0;
                            ReleaseLockUSB();
                            ++comando;
                        }

                        break;
                    case 1://Telefones
                        {
                            WaitLockUSB();

                            byte cmd_req = 117;
                            byte[] array_receive = new byte[1];

                            if (!myWinUsbDevice.CommandInbound(cmd_req, ref array_receive))
                            {
                                PrintTagMessage("Erro ao buscar TEL");
                                erros++;
                                continue;
                            }

                            erros = 0;
                            ReleaseLockUSB();

                            TelefonesStates state = (TelefonesStates)array_receive[0];
                            if (state == TelefonesStates.processando) //sai fora pois caso contrario mudar o estado para 0
                            {
                                // Still processing: the state stays at 1 and the next pass polls
                                // again after delay_thread.
                                continue;
                            }

                            if (printDebug)
                                PrintTagMessage($"STAT {state}");


                            comando = 0;
                            count_req++;

                            // In this test, nao_liberado is the status counted as OK.
                            if (state == TelefonesStates.nao_liberado)
                            {
                                if (printDebug)
                                    PrintTagMessage($"OK APT {apt}");
                                count_ok++;
                            }
                            else
                            {
                                // Every other final status is logged with the apartment and
                                // counted as an error, even when debug printing is off.
                                PrintTagMessage($"ERR {state} APT {apt}");
                                count_err++;
                            }
                        }
                        break;

                    default:
                        comando = 0;
                        break;
                }
            }

            // Same shutdown as TestTags: both flags are cleared and the button captions restored.
            if (erros >= 10)
                PrintTagMessage("Encerrado por erro");
            this.runTesteTag = false;
            this.pauseTestTag = false;
            TSSetControlText(btPauseTestTAG, "Pause");
            TSSetControlText(btStartTestTAG, "Start");
        }

        /// <summary>
        /// Because of Conditional("DEBUG"), calls to this method are removed from builds without
        /// the DEBUG symbol. In those builds Start only sets the flag and changes the caption, and
        /// no worker thread starts.
        /// </summary>
        [Conditional("DEBUG")]
        private void vTaskTestTag()
        {
            Thread thread = new Thread(this.TestTags);
            thread.Start();
        }

        /// <summary>
        /// Same as vTaskTestTag, but starts the phone lookup loop.
        /// </summary>
        [Conditional("DEBUG")]
        private void vTaskTestTelefones()
        {
            Thread thread = new Thread(this.TestTelefones);
            thread.Start();
        }

        /// <summary>
        /// Toggles the test on and off. Starting sets runTesteTag before the thread launches,
        /// because both loops return at once without it.
        /// </summary>
        private void btStartTestTAG_Click(object sender, EventArgs e)
        {
            if (!this.runTesteTag)
            {
                this.runTesteTag = true;
                btStartTestTAG.Text = "Stop";
                // The radio buttons choose which loop runs. If neither is checked, the flag is set
                // and the caption changes, but no loop starts.
                if (this.rbTesteTags.Checked)
                {
                    vTaskTestTag();
                }
                else if (this.rbTesteTelefones.Checked)
                {
                    vTaskTestTelefones();
                }
            }
            else
            {
                // Stopping only clears the flag. The worker sees it at its next loop check and
                // then runs its own shutdown. The 100 ms sleep gives the worker time to reach that
                // check.
                this.runTesteTag = false;
                Thread.Sleep(100);
                btStartTestTAG.Text = "Start";
            }
        }

        /// <summary>
        /// Toggles pauseTestTag, which the worker loops read on each pass. The caption shows the
        /// action the next click will perform.
        /// </summary>
        private void btPauseTestTAG_Click(object sender, EventArgs e)
        {
            if (!this.pauseTestTag)
            {
                this.pauseTestTag = true;
                btPauseTestTAG.Text = "Continue";
            }
            else
            {
                this.pauseTestTag = false;
                btPauseTestTAG.Text = "Pause";
            }
        }

        private void chPrintDebugTestTag_CheckedChanged(object sender, EventArgs e)
        {

        }

        #region Rule Accept Call

        private void txtUsrApn_KeyPress(object sender, KeyPressEventArgs e)
        {
            //filter, allowed: ASCII from 0x00 to 0x7F except space (0x20);
            if (Char.IsControl(e.KeyChar))
            {
                return;
            }

            // Control characters are let through first. After that, any character above 0x7F and
            // the space are blocked, so only printable ASCII without spaces can be typed.
            if ((e.KeyChar > 0x7F) || (e.KeyChar == ' '))
            {
                e.Handled = true;
            }
        }

        private void txtPassApn_KeyPress(object sender, KeyPressEventArgs e)
        {
            //filter, allowed: ASCII from 0x00 to 0x7F except space (0x20);
            if (Char.IsControl(e.KeyChar))
            {
                return;
            }

            // Same filter as the APN user field.
            if ((e.KeyChar > 0x7F) || (e.KeyChar == ' '))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Removes every non-digit, whether typed or pasted. For example, "12a3" becomes "123".
        /// </summary>
        private void txtApart_TextChanged(object sender, EventArgs e)
        {
            var str = txtApart.Text;
            Regex regex = new Regex("[^0-9]"); //insira outros caracteres válidos no segundo parâmetro, ex: "[^0-9., +]"
            var result = regex.Replace(str, "");// The regex is applied here
            // The text is rewritten only when something was removed. Setting Text raises
            // TextChanged again, but the second pass finds nothing to remove and stops. The caret
            // is moved to the end.
            if (result != txtApart.Text)
            {
                txtApart.Text = result;
                txtApart.SelectionStart = result.Length;
            }
        }

        private void txtContactApart1_TextChanged(object sender, EventArgs e)
        {
            var str = txtContactApart1.Text;
            Regex regex = new Regex("[^0-9]"); //insira outros caracteres válidos no segundo parâmetro, ex: "[^0-9., +]"
            var result = regex.Replace(str, "");// The regex is applied here
            if (result != txtContactApart1.Text)
            {
                txtContactApart1.Text = result;
                txtContactApart1.SelectionStart = result.Length;
            }
        }

        private void txtAddList1_TextChanged(object sender, EventArgs e)
        {
            var str = txtAddList1.Text;
            Regex regex = new Regex("[^0-9]"); //insira outros caracteres válidos no segundo parâmetro, ex: "[^0-9., +]"
            var result = regex.Replace(str, "");// The regex is applied here
            if (result != txtAddList1.Text)
            {
                txtAddList1.Text = result;
                txtAddList1.SelectionStart = result.Length;
            }
        }

        /// <summary>
        /// On Ctrl+V, the clipboard text is reduced to digits before the paste. For example, "Apt
        /// 101" is pasted as "101".
        /// </summary>
        private void txtApart_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                if (e.KeyCode == Keys.V)
                {
                    var str = Clipboard.GetText();
                    Regex regex = new Regex("[^0-9]"); //insira outros caracteres válidos no segundo parâmetro, ex: "[^0-9., +]"
                    var result = regex.Replace(str, "");// The regex is applied here
                    // The cleaned text replaces the clipboard contents, so the clipboard stays
                    // changed after the paste.
                    if (result != str)
                    {
                        Clipboard.SetText(result);
                    }
                }
            }
        }

        /// <summary>
        /// Same Ctrl+V clipboard cleanup as txtApart_KeyDown, for the contact apartment field.
        /// </summary>
        private void txtContactApart1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                if (e.KeyCode == Keys.V)
                {
                    var str = Clipboard.GetText();
                    Regex regex = new Regex("[^0-9]"); //insira outros caracteres válidos no segundo parâmetro, ex: "[^0-9., +]"
                    var result = regex.Replace(str, "");// The regex is applied here
                    if (result != str)
                    {
                        Clipboard.SetText(result);
                    }
                }
            }
        }

        #endregion
    }
}
