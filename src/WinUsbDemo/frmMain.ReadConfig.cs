/*
 * Fills a device configuration block from the form's controls: ReadConfig takes a byte array,
 * writes each setting into its own offset, and returns the same array. The connected equipment in
 * _equip decides which offsets are written, through its Tipo, its flags such as IsBravo, IsSIP,
 * IsFXO and IsFXS, and its Subversion, together with the array's length, so one method covers
 * several block layouts. Bytes that no branch writes keep their incoming values, and byte 42 is
 * read before it is changed. Steps run top to bottom, so a later step can overwrite a byte an
 * earlier one set. Any exception makes the method return null.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Text;
using System.Timers;
using System.Windows.Forms;

using Microsoft.Win32;

using CyreRa;

using CyreRa.Constants;

namespace WinUsbDemo
{
    internal partial class frmMain : Form, ITagManager
    {
        /// <summary>
        /// Writes the settings into dataConfig in place and returns that same array. Any failure
        /// inside the try, such as a bad conversion, a short array or a failed copy, returns null
        /// instead, but bytes already written before the failure stay changed in the caller's
        /// array.
        /// </summary>
        private byte[] ReadConfig(byte[] dataConfig) {
            try {
                // Byte 0 is cleared for every equipment type before the settings are written.
                dataConfig[0] = 0;
                dataConfig[1] = fromCheckBox();
                // Convert.ToByte on a string throws for text that is not a number or is above 255,
                // so a bad digit count ends the read with null.
                dataConfig[2] = Convert.ToByte(txtDigitosLocal.Text);

                dataConfig[3] = Convert.ToByte(TSGetTextControl(txtDigitosDDD));
                // Parsed as hex. A result of 0 is stored as 255, so "00" becomes 0xFF and "1F"
                // stays 31.
                dataConfig[4] = Convert.ToByte(TSGetTextControl(txtFidelizador1), 16);
                if (dataConfig[4] == 0) dataConfig[4] = 255;
                // Convert.ToByte(int) throws OverflowException for -1, so a combo with nothing
                // selected ends the read with null. Index 0 is stored as 255 and index 3 as 3. The
                // same rule holds for the nine combos in bytes 5 to 13.
                dataConfig[5] = Convert.ToByte(cbDigIni1.SelectedIndex);
                if (dataConfig[5] == 0) dataConfig[5] = 255;
                dataConfig[6] = Convert.ToByte(cbDigIni2.SelectedIndex);
                if (dataConfig[6] == 0) dataConfig[6] = 255;
                dataConfig[7] = Convert.ToByte(cbDigIni3.SelectedIndex);
                if (dataConfig[7] == 0) dataConfig[7] = 255;
                dataConfig[8] = Convert.ToByte(cbDigIni4.SelectedIndex);
                if (dataConfig[8] == 0) dataConfig[8] = 255;
                dataConfig[9] = Convert.ToByte(cbDigIni5.SelectedIndex);
                if (dataConfig[9] == 0) dataConfig[9] = 255;
                dataConfig[10] = Convert.ToByte(cbDigIni6.SelectedIndex);
                if (dataConfig[10] == 0) dataConfig[10] = 255;
                dataConfig[11] = Convert.ToByte(cbDigIni7.SelectedIndex);
                if (dataConfig[11] == 0) dataConfig[11] = 255;
                dataConfig[12] = Convert.ToByte(cbDigIni8.SelectedIndex);
                if (dataConfig[12] == 0) dataConfig[12] = 255;
                dataConfig[13] = Convert.ToByte(cbDigIni9.SelectedIndex);
                if (dataConfig[13] == 0) dataConfig[13] = 255;

                // Hex like byte 4, with 0 mapped to 255 in the same way.
                dataConfig[14] = Convert.ToByte(TSGetTextControl(txtCodigoLocal), 16);
                if (dataConfig[14] == 0) dataConfig[14] = 255;

                // A track bar value outside 0..255 makes Convert.ToByte throw.
                dataConfig[15] = Convert.ToByte(tbVolumeRx.Value);
                dataConfig[16] = Convert.ToByte(tbVolumeTx.Value);
                dataConfig[17] = Convert.ToByte(cbInversaoPolaridade.SelectedIndex);
                dataConfig[18] = Convert.ToByte(cbBina.SelectedIndex);

                // && binds tighter than ||, so byte 18 is forced to 0 for Tipo 0x41, for Tipo
                // 0x7b, for Tipo 0x42 below version 6, and for Tipo 0x42 at version 6 with
                // Subversion under 28. A 0x42 at version 6 subversion 27 gets 0, while subversion
                // 28 keeps the combo index.
                if ( ((_equip.Tipo == 0x41) || ((_equip.Tipo == 0x42) && ((_equip.Version < 6) || (_equip.Version == 6) && (_equip.Subversion < 28)))) || (_equip.Tipo == 0x7b)) {
                    dataConfig[18] = 0;
                }

                // Byte 20 is not written here, so it keeps its incoming value.
                dataConfig[19] = Convert.ToByte(TSGetTextControl(txtTempoForaGancho));
                dataConfig[21] = Convert.ToByte(TSGetTextControl(txtTempoMaxEntrante));
                dataConfig[22] = Convert.ToByte(TSGetTextControl(txtTempoMaxSainte));

                // For Tipo 128 with a block of at least 40 bytes, the entry is packed as four hex
                // pairs into bytes 36 to 39.
                if (_equip.Tipo == 128) {
                    if (dataConfig.Length > 39) {
                        byte[] buffer = new byte[4];
                        // Right-padded with 'F' to eight characters, so "1234" becomes "1234FFFF"
                        // and packs to 0x12 0x34 0xFF 0xFF. Only the first eight characters are
                        // used, and a non-hex character makes the read return null.
                        string text = this.TSGetTextControl(this.txtChamarRamal).PadRight(8, 'F');
                        for (int i = 0; i < 4; i++) {
                            string value = text.Substring(i * 2, 2);
                            buffer[i] = Convert.ToByte(value, 16);
                        }
                        Array.ConstrainedCopy(buffer, 0, dataConfig, 36, buffer.Length);
                    }
                }
                // Only bit 7 of byte 42 comes from the checkbox. The low seven bits are kept, so
                // an incoming 0x05 becomes 0x85 when checked and stays 0x05 when unchecked.
                byte checkBlockOptVal = dataConfig[42];
                dataConfig[42] = TSGetCheckedCheckBox(chBlockAllCalls) ? (byte)( checkBlockOptVal | 0x80) : (byte)(checkBlockOptVal & 0x7F);
                // The length test keeps index 55 inside the array for Tipo 85.
                if ((_equip.Tipo == 85) && (dataConfig.Length >= 56)) {
                    dataConfig[55] = TSGetTextControl(txtDelaySigame).ToByte(0);
                }
                if (_equip.IsMP1T_Slim && _equip.Subversion >= 90) {
                    // ConstrainedCopy copies exactly four bytes to 105..108, so the compacted
                    // result must have at least four elements or the copy throws and the read
                    // returns null.
                    Array.ConstrainedCopy(TSGetTextControl(txtHotlineMP1TSlim).AsCompactedString('f', 4), 0, dataConfig, 105, 4);
                    dataConfig[109] = TSGetTextControl(txtTempoHotlineMP1TSlim).ToByte(0);
                }
                // Tipo 13 reads the same two controls as the MP1T_Slim step above but stores them
                // at different offsets: the number at 202..205 and the time at 201.
                if (_equip.Tipo == 13 && _equip.Subversion >= 87) {
                    Array.ConstrainedCopy(TSGetTextControl(txtHotlineMP1TSlim).AsCompactedString('f', 4), 0, dataConfig, 202, 4);
                    dataConfig[201] = TSGetTextControl(txtTempoHotlineMP1TSlim).ToByte(0);
                }
                // There is no length test here, so a block shorter than 165 bytes throws on the
                // index and the read returns null.
                if (_equip.IsMPCondominio && _equip.Subversion >= 35) {
                    dataConfig[163] = TSGetTextControl(txtMinTempoSegChamada).ToByte(0);
                    dataConfig[164] = TSGetTextControl(txtSilenceHangupTime).ToByte(0);
                }

                // Everything in this branch applies only to blocks larger than 64 bytes, the
                // extended layout; shorter blocks keep their existing bytes from 56 onward.
                if (dataConfig.Length > 64) {
                    // All of the extended settings below apply only to Bravo or to a Porteiro that
                    // is not offline.
                    if (((_equip.IsBravo || (_equip.IsPorteiro && !_equip.IsPorteiroOffline)))) {
                        // The extension digits go into bytes 56 to 63 as one digit value per byte,
                        // with unused positions left at 0xFF.
                        string ramalAutatendimento = TSGetTextControl(txtChamarRamal);
                        byte[] ramalAutatendimentoArray = Encoding.ASCII.GetBytes(ramalAutatendimento);
                        byte[] ramalAutatendimentoEx =
                            new Byte[8];
                        for (int i = 0; i < ramalAutatendimentoEx.Length; i++) {
                            ramalAutatendimentoEx[i] = 0xff;
                        }
                        for (int i = 0; i < ramalAutatendimentoArray.Length; i++) {
                            // Subtracting 48 turns ASCII '0'..'9' into 0..9, so "123" ends up as
                            // 01 02 03 FF FF FF FF FF. Byte arithmetic wraps, so '*' gives 250.
                            // More than eight characters make the next copy throw and the read
                            // return null.
                            ramalAutatendimentoArray[i] -= 48;
                        }
                        Array.ConstrainedCopy(ramalAutatendimentoArray, 0, ramalAutatendimentoEx, 0,
                                              ramalAutatendimentoArray.Length);
                        Array.ConstrainedCopy(ramalAutatendimentoEx, 0, dataConfig, 56, ramalAutatendimentoEx.Length);

                        // Resposta automatica
                        byte[] respostaAuto1Slot = new Byte[3];
                        byte[] respostaAuto2Slot = new Byte[3];
                        FillArray(respostaAuto1Slot, 0xFF);
                        FillArray(respostaAuto2Slot, 0xFF);

                        // Each command must convert to at most three bytes to fit its slot. A
                        // longer one makes the copy throw. Slot bytes the command does not cover
                        // keep the value FillArray put there.
                        byte[] comandoRespostaAuto1 = ConvertStringToMC(TSGetTextControl(txtSearchCommand1));
                        byte[] comandoRespostaAuto2 = ConvertStringToMC(TSGetTextControl(txtSearchCommand2));
                        Array.ConstrainedCopy(comandoRespostaAuto1, 0, respostaAuto1Slot, 0, comandoRespostaAuto1.Length);
                        Array.ConstrainedCopy(comandoRespostaAuto2, 0, respostaAuto2Slot, 0, comandoRespostaAuto2.Length);
                        // Slot 1 goes to bytes 69..71 and slot 2 to bytes 72..74.
                        Array.ConstrainedCopy(respostaAuto1Slot, 0, dataConfig, 69, respostaAuto1Slot.Length);
                        Array.ConstrainedCopy(respostaAuto2Slot, 0, dataConfig, 72, respostaAuto2Slot.Length);
                        // Left-padded with '0' before hex parsing, so "A" becomes "0A", which is
                        // 10. Unlike byte 4, a 0 here is not mapped to 255.
                        byte fidelizador2 = Convert.ToByte(TSGetTextControl(txtFidelizador2).PadLeft(2, '0'), 16);
                        dataConfig[68] = fidelizador2;

                        String toquesTransbordo = txtToquesTransbordo.Text;
                        // An empty or non-numeric entry falls back to 0 rings, and the contact
                        // time below falls back to 25.
                        toquesTransbordo = !toquesTransbordo.Equals("") && IsNumeric(toquesTransbordo)
                                               ? toquesTransbordo
                                               : "0";
                        String tempoTransbordoContatos = txtTempoTransbordoContatos.Text;
                        tempoTransbordoContatos = !tempoTransbordoContatos.Equals("") && IsNumeric(tempoTransbordoContatos) ? tempoTransbordoContatos : "25" ;
                        // The (byte) cast keeps only the low eight bits, so an entry of 300 is
                        // stored as 44.
                        dataConfig[67] = (byte)Convert.ToInt32(tempoTransbordoContatos);
                        dataConfig[77] = (byte)Convert.ToInt32(toquesTransbordo);
                        // Needs Bravo at Subversion 54 or above and not SIP. It writes the
                        // external relay address at 178, four relay on/off values at 179..182 and
                        // four relay addresses at 183..186.
                        if (_equip.IsBravo && _equip.Subversion >= 54 && !_equip.IsSIP) {
                            dataConfig[178] = TSGetTextControl(txtDefaultAddressReleExterno).ToByte(0);
                            var txtRS485ComandList = new List<Control>() {txtRS485Comand1, txtRS485Comand2, txtRS485Comand3, txtRS485Comand4};
                            for (int i = 0; i < 4; i++) {
                                byte vlLigDesliga = 0xFF;
                                var txtRS485Comand = TSGetTextControl(txtRS485ComandList[i]);
                                if (txtRS485Comand != "") {
                                    // Only the character at index 1 of each command is converted.
                                    // An empty command leaves 0xFF, and a one-character command
                                    // makes Substring throw so the read returns null.
                                    vlLigDesliga = txtRS485Comand.Substring(1, 1).ToByte(0);
                                }
                                dataConfig[(179 + i)] = vlLigDesliga;
                            }
                            dataConfig[183] = TSGetTextControl(txtRS485AddRele1).ToByte(0);
                            dataConfig[184] = TSGetTextControl(txtRS485AddRele2).ToByte(0);
                            dataConfig[185] = TSGetTextControl(txtRS485AddRele3).ToByte(0);
                            dataConfig[186] = TSGetTextControl(txtRS485AddRele4).ToByte(0);
                        }
                        // Precedence makes SIP equipment enter without the length test, while
                        // Bravo needs at least 191 bytes.
                        if ((_equip.IsBravo && (dataConfig.Length >= 191))||_equip.IsSIP) {
                            // FXO
                            dataConfig[187] = (byte)(TSGetCheckedCheckBox(chBravoFXOBackupLine) ? 1 : 0);
                            dataConfig[188] = (byte)(TSGetCheckedCheckBox(chBravoFXOInversaoPolaridade) ? 1 : 0);
                            dataConfig[189] = (byte)(TSGetCheckedCheckBox(chBravoFXOCaixaPostal) ? 1 : 0);
                            // A combo result of -1 cast to byte is stored as 255.
                            dataConfig[190] = (byte)TSGetComboBoxSelectedIndex(cbFuncionamentoCelular);
                        }
                        // These are the same bytes 187..190 as the Bravo/SIP step above. When both
                        // conditions hold, the MPTR values written here are the ones kept.
                        if (_equip.IsMPTR && (dataConfig.Length >= 191)) {
                            // FXO
                            dataConfig[187] = (byte)(TSGetCheckedCheckBox(chMPTRBackupFXO) ? 1 : 0);
                            dataConfig[188] = (byte)(TSGetCheckedCheckBox(chMPTRInversaoPolaridadeFXO) ? 1 : 0);
                            dataConfig[189] = (byte)(TSGetCheckedCheckBox(chMPTRCaixaPostalFXO) ? 1 : 0);
                            dataConfig[190] = (byte)TSGetComboBoxSelectedIndex(cbFuncionamentoCelular);
                            dataConfig[142] = (byte)(TSGetCheckedCheckBox(chMPTREnableVAD) ? 1 : 0);
                            dataConfig[143] = TSGetTextControl(txtMPTRTreshVAD).ToByte(0);
                            dataConfig[103] = (byte)(TSGetCheckedCheckBox(chMPTREnableDetectTone) ? 1 : 0);
                            dataConfig[100] = (byte)(TSGetCheckedCheckBox(chMPTRValidateDialTone) ? 1 : 0);
                        }

                        // For non-Bravo equipment, a digit count of 0 is stored as 0xFF.
                        if ((!_equip.IsBravo) && (dataConfig.Length >= 102)) {
                            var digitosApartamento = TSGetTextControl(txtDigitosApartamento).ToByte(0);
                            if (0 == digitosApartamento) digitosApartamento = 0xff;
                            dataConfig[101] = digitosApartamento;
                        }
                        // && binds tighter than ||, so SIP enters whatever the length and
                        // Subversion. Bravo needs at least 107 bytes and Subversion 54.
                        if (_equip.IsBravo && (dataConfig.Length >= 107) && _equip.Subversion >= 54 || _equip.IsSIP) {
                            var brilhoTeclado = TSGetComboBoxSelectedIndex(cbBrilhoTeclado);
                            // With no brightness selected, the value 4 is written.
                            if (brilhoTeclado == -1) {
                                brilhoTeclado = 4;
                            }
                            dataConfig[107] = (byte)brilhoTeclado;

                            var volumeTeclado = TSGetTextControl(txtVolumeTonsTeclado).ToByte(0);
                            dataConfig[106] = volumeTeclado;
                        }

                        // As above, SIP bypasses the length and Subversion tests, which for Bravo
                        // are at least 167 bytes and Subversion 49.
                        if (_equip.IsBravo && dataConfig.Length >= 167 && _equip.Subversion >= 49 || _equip.IsSIP) {
                            dataConfig[163] = TSGetTextControl(txtMinTempoSegChamada).ToByte(0);
                            dataConfig[167] = TSGetTextControl(txtMinTimeAnswer).ToByte(0);
                            dataConfig[164] = TSGetTextControl(txtSilenceHangupTime).ToByte(0);
                        }
                        if (_equip.IsBravo && dataConfig.Length >= 162 && _equip.Subversion >= 38 || _equip.IsSIP)
                        {
                            dataConfig[159] = TSGetTextControl(txtResetSemSinal).ToByte(0);
                            dataConfig[160] = TSGetTextControl(txtResetPeriodico).ToByte(0);
                            dataConfig[161] = (byte)(TSGetCheckedCheckBox(chResetInactiveConnection) ? 1 : 0);
                        } 
                        {
                            // This bare block runs for every equipment that reaches this branch,
                            // Bravo included, so byte 101 always ends up holding this value, with
                            // 0 stored as 0xFF.
                            var digitosApartamento = TSGetTextControl(txtDigitosApartamento).ToByte(0);
                            if (0 == digitosApartamento) digitosApartamento = 0xff;
                            dataConfig[101] = digitosApartamento;
                        }
                        if ((_equip.IsBravo && dataConfig.Length >= 178 && _equip.Subversion >= 55) || _equip.IsSIP) {
                            // Exactly seven alarm bytes go to 171..177. GetAlarmesConf must return
                            // at least seven or the copy throws.
                            Array.ConstrainedCopy(GetAlarmesConf(), 0, dataConfig, 171, 7);
                        }
                        if (_equip.IsMPTR) {
                            // Eight dial bytes go to 78..85 and start at 0xFF, so unused positions
                            // stay 0xFF.
                            byte[] dialPre = new byte[8];
                            dialPre.Fill((byte)0xFF, -1);
                            // Altera a funcao do botao
                            var funcaoChamadaFxo = TSGetComboBoxSelectedIndex(cbFuncaoChamadaFXO);
                            // Index 1 writes the pair 12, 1. Index 2 writes the quick-dial digits.
                            // Any other index leaves all eight bytes at 0xFF.
                            if (funcaoChamadaFxo == 1) {
                                // Chamar Operadora
                                dialPre[0] = 12;
                                dialPre[1] = 1;
                            } else if(funcaoChamadaFxo == 2) {
                                // Chamada Rapida
                                String numeroRapido = TSGetTextControl(txtRamalChamadaFXO);
                                for (int i = 0; i < numeroRapido.Length; i++)
                                {
                                    // Each character's code minus 48 gives its digit, so "205"
                                    // becomes 2, 0, 5 followed by 0xFF. A number longer than eight
                                    // characters overruns dialPre, and the read returns null.
                                    dialPre[i] = (Byte)(Convert.ToByte(numeroRapido[i]) - 48);
                                }
                            }

                            Array.ConstrainedCopy(dialPre, 0, dataConfig, 78, dialPre.Length);
                            // Byte 86 is 1 when checked and 0xFF when not. The Bravo step below
                            // also writes byte 86 if it runs.
                            dataConfig[86] = (byte)(TSGetCheckedCheckBox(chBlockCallOnFXO) ? 1 : 0xFF);
                        }
                        if (_equip.IsMPTR || _equip.IsMP2T || _equip.IsMP1T || _equip.IsMP1T_Slim) {
                            // Read as Subversion of 228 or more, or MP1T_Slim at 92 or more,
                            // because && binds tighter than ||.
                            if (_equip.Subversion >= 228 || _equip.IsMP1T_Slim && _equip.Subversion >= 92) {
                                dataConfig[140] = (byte)(TSGetCheckedCheckBox(chEnableVoLTE) ? 1 : 0);
                                dataConfig[193] = (byte)TSGetValueTrackBar(trackVolumeVocalizacao);
                                int vocPortaria = 0;
                                // One bit per checkbox, from bit 0 for chVocChamada up to bit 6
                                // for chVocTransbordo. With chVocChamada and chVocPortaAberta
                                // checked the byte is 1 | 32 = 33.
                                vocPortaria |= ((TSGetCheckedCheckBox(chVocChamada)) ? 1 : 0);
                                vocPortaria |= (TSGetCheckedCheckBox(chVocNumeroInvalido) ? (1 << 1) : 0);
                                vocPortaria |= (TSGetCheckedCheckBox(chVocAcionamento) ? (1 << 2) : 0);
                                vocPortaria |= (TSGetCheckedCheckBox(chVocAcessoInvalido) ? (1 << 3) : 0);
                                vocPortaria |= (TSGetCheckedCheckBox(chVocAcessoRestrito) ? (1 << 4) : 0);
                                vocPortaria |= (TSGetCheckedCheckBox(chVocPortaAberta) ? (1 << 5) : 0);
                                vocPortaria |= (TSGetCheckedCheckBox(chVocTransbordo) ? (1 << 6) : 0);
                                dataConfig[130] = (byte)vocPortaria;
                                // Byte 156 has bit 0 for chVocPortaria and bit 1 for
                                // chVocProgramacao, so both checked gives 3.
                                dataConfig[156] = (byte)(TSGetCheckedCheckBox(chVocPortaria) ? 1 : 0);
                                dataConfig[156] |= (byte)(TSGetCheckedCheckBox(chVocProgramacao) ? 2 : 0);
                                Array.ConstrainedCopy(TSGetTextControl(txtVocalizacaoPortaria).AsCompactedString('f', 4), 0, dataConfig, 194, 4);
                            }
                        }
                        if ((_equip.IsBravo)) {
                            // Adding 1 turns combo index 0 into 1, and a combo with no selection
                            // (-1) into 0.
                            dataConfig[80] = (byte)(TSGetComboBoxSelectedIndex(cbFuncBotoeira1)+1);
                            dataConfig[81] = (byte)(TSGetComboBoxSelectedIndex(cbFuncBotoeira2) + 1);
                            dataConfig[82] = (byte)(TSGetComboBoxSelectedIndex(cbOperSaida1) + 1);
                            dataConfig[83] = (byte)(TSGetComboBoxSelectedIndex(cbOperSaida2) + 1);

                            String tBuffer = TSGetTextControl(txtTempoAcionamentoAux);
                            // Empty time fields default to "5". Convert.ToInt32 throws on
                            // non-numbers, and the byte cast keeps only the low eight bits.
                            tBuffer = tBuffer == "" ? "5" : tBuffer;
                            dataConfig[84] = (byte)Convert.ToInt32(tBuffer);
                            tBuffer = TSGetTextControl(txtTempoAcionamentoRele);
                            tBuffer = tBuffer == "" ? "5" : tBuffer;
                            dataConfig[85] = (byte)Convert.ToInt32(tBuffer);
                            dataConfig[86] = (byte)(chEnableIntertravamento.Checked ? 1 : 0);
                            tBuffer = TSGetTextControl(txtTempoAvisoPortaAberta);
                            tBuffer = tBuffer == "" ? "5" : tBuffer;
                            dataConfig[87] = (byte)Convert.ToInt32(tBuffer);
                            dataConfig[88] = (byte)(chEnableAlarmeTamper.Checked ? 1 : 0);
                            tBuffer = TSGetTextControl(txtNrAlarmeTamper);
                            // Array.Copy takes eight bytes, so StringToByteArray must return at
                            // least eight. The tamper number fills 89..96 and the open-door number
                            // fills 97..104.
                            Array.Copy(CyreRa.Utils.Converters.StringToByteArray(tBuffer, 8, 'f'), 0, dataConfig, 89, 8);
                            tBuffer = TSGetTextControl(txtNrAlarmePortaAberta);
                            Array.Copy(CyreRa.Utils.Converters.StringToByteArray(tBuffer, 8, 'f'), 0, dataConfig, 97, 8);
                            dataConfig[105] = (byte)(chEnableAvisoPortaAberta.Checked ? 1 : 0);
                            dataConfig[108] = (byte)(chBlockPanelMF.Checked ? 1 : 0);
                            dataConfig[109] = (byte)(chBlockProg.Checked ? 1 : 0);
                            dataConfig[118] = Convert.ToByte((TSGetCheckedCheckBox(chBravoFXSEnableInterlock)) ? 1 : 0);
                            if (_equip.IsBravo && dataConfig.Length >= 129) {
                                dataConfig[129] = TSGetTextControl(txtDigitosApartamento).ToByte(0);
                            }
                            if (_equip.IsFXS) {
                                // Each FXS entry goes through Convert.ToByte, so a non-number or a
                                // value above 255 ends the read with null.
                                dataConfig[116] = Convert.ToByte(TSGetTextControl(txtBravoPainelFXSVolumeTX));
                                dataConfig[115] = Convert.ToByte(TSGetTextControl(txtBravoPainelFXSVolumeRX));
                                dataConfig[117] = Convert.ToByte(TSGetComboBoxSelectedIndex(cbBravoFXSRoute));
                                dataConfig[119] = Convert.ToByte(TSGetTextControl(txtBravoCelFXSVolumeTX));
                                dataConfig[120] = Convert.ToByte(TSGetTextControl(txtBravoCelFXSVolumeRX));
                                dataConfig[121] = Convert.ToByte(TSGetTextControl(txtBravoLimiteEntrante));
                                dataConfig[122] = Convert.ToByte(TSGetTextControl(txtBravoLimiteSainte));
                                dataConfig[123] = Convert.ToByte(TSGetCheckedCheckBox(chBravoFXSPortariaEncaminhaFXS) ? 1 : 0);
                                dataConfig[124] = Convert.ToByte(TSGetTextControl(txtBravoFXSTransbordoPortaria));
                            }
                            // FXO writes 115, 116, 121, 122 and 124 after the FXS step, so when
                            // both flags are set the FXO values stay. Byte 115 takes the TX entry
                            // here but the RX entry in the FXS step.
                            if (_equip.IsFXO) {
                                dataConfig[131] = Convert.ToByte(TSGetCheckedCheckBox(chBravoFXOBloqueioEntrante) ? 1 : 0);
                                dataConfig[132] = Convert.ToByte(TSGetCheckedCheckBox(chBravoFXOIgnorarTomLinha) ? 1 : 0);
                                dataConfig[133] = Convert.ToByte(TSGetCheckedCheckBox(chBravoFXOHabilitarDeteccaoAtendimento) ? 1 : 0);
                                int maxFreqRing = TSGetTextControl(txtBravoFXOMaxFreqRing).ToInt(0);
                                // Stores 1000 divided by the maximum ring frequency, truncated; 25
                                // gives 40. An empty or zero entry makes the division throw, so
                                // the read gives null.
                                float ringParam = 1000 / maxFreqRing;
                                dataConfig[134] = (byte)ringParam;
                                dataConfig[124] = TSGetTextControl(txtBravoFXOTransbordo).ToByte(0);
                                dataConfig[115] = TSGetTextControl(txtBravoFXOVolumeTx).ToByte(0);
                                dataConfig[116] = TSGetTextControl(txtBravoFXOVolumeRx).ToByte(0);
                                dataConfig[121] = TSGetTextControl(txtBravoFXOMaxEntrante).ToByte(0);
                                dataConfig[122] = TSGetTextControl(txtBravoFXOMaxSainte).ToByte(0);
                            }
                            if (_equip.HasAccessControlFunction && dataConfig.Length >= 129) {
                                int opt = (TSGetCheckedCheckBox(chEnableAccessControlFunc) ? 1 : 0);
                                dataConfig[125] = (byte)opt;
                                // The access duration is split big-endian over bytes 127 and 128,
                                // so 300 becomes 0x01 then 0x2C. Bits above the 16th are dropped.
                                opt = TSGetTextControl(txtToleranciaAcesso).ToInt(0);
                                dataConfig[126] = (byte)opt;
                                opt = TSGetTextControl(txtTempoDuracaoAcesso).ToInt(0);
                                dataConfig[127] = (byte)((opt & 0xFF00) >> 8);
                                dataConfig[128] = (byte)(opt & 0xFF);
                            }
                            if ((_equip.Subversion >= 17 && dataConfig.Length >= 159) || _equip.IsSIP) {
                                // Writes the same byte 129 as the earlier Bravo step, from the
                                // same control.
                                dataConfig[129] = TSGetTextControl(txtDigitosApartamento).ToByte(0);

                                // Same bit layout as byte 130 in the MPTR/MP family step above.
                                int vocPortaria = 0;
                                vocPortaria |= ((TSGetCheckedCheckBox(chVocChamada)) ? 1 : 0);
                                vocPortaria |= (TSGetCheckedCheckBox(chVocNumeroInvalido) ? (1 << 1) : 0);
                                vocPortaria |= (TSGetCheckedCheckBox(chVocAcionamento) ? (1 << 2) : 0);
                                vocPortaria |= (TSGetCheckedCheckBox(chVocAcessoInvalido) ? (1 << 3) : 0);
                                vocPortaria |= (TSGetCheckedCheckBox(chVocAcessoRestrito) ? (1 << 4) : 0);
                                vocPortaria |= (TSGetCheckedCheckBox(chVocPortaAberta) ? (1 << 5) : 0);
                                vocPortaria |= (TSGetCheckedCheckBox(chVocTransbordo) ? (1 << 6) : 0);
                                dataConfig[130] = (byte)vocPortaria;

                                dataConfig[156] = (byte)(TSGetCheckedCheckBox(chVocPortaria) ? 1 : 0);
                                dataConfig[156] |= (byte)(TSGetCheckedCheckBox(chVocProgramacao) ? 2 : 0);

                                dataConfig[155] = (byte)(TSGetCheckedCheckBox(chVocWiegand) ? 1 : 0);


                                if (TSGetCheckedCheckBox(chEnableVocalizacao) && TSGetCheckedCheckBox(chVocEnablePeriod)) {
                                    // Expects "HH:MM". Text without ':' leaves no element at index
                                    // 1, so the read returns null.
                                    var beg = TSGetTextControl(txtMaskVocalInicio).Split(new [] { ':' }).ConvertAllToByte();

                                    // The hour goes in bits 0..4 and the quarter hour (minutes /
                                    // 15) in bits 5..7. "08:30" gives (2 << 5) | 8 = 72, and
                                    // "23:45" gives 96 | 23 = 119. Minutes round down, so 10
                                    // counts as 0.
                                    int vocTime = ((beg[1] / 15) & 7) << 5 | (beg[0] & 0x1f);
                                    dataConfig[157] = (byte)vocTime;

                                    var end = TSGetTextControl(txtMaskVocalFim).Split(new [] { ':' }).ConvertAllToByte();

                                    vocTime = ((end[1] / 15) & 7) << 5 | (end[0] & 0x1f);
                                    dataConfig[158] = (byte)vocTime;
                                } else {
                                    // When vocalization or its period is off, both time bytes are
                                    // set to 0xFF.
                                    dataConfig[157] = 0xFF;
                                    dataConfig[158] = 0xFF;
                                }

                            }
                            if ((_equip.Subversion >= 29) || _equip.IsSIP) {
                                dataConfig[142] = (byte)(TSGetCheckedCheckBox(chEnableVad) ? 1 : 0);
                                dataConfig[143] = TSGetTextControl(txtSensibilidadeVAD).ToByte(0);
                                // The index is cast to byte before it is mapped. Index 0 becomes
                                // 1, 1 becomes 2 and 2 becomes 0. Any other value is kept, so no
                                // selection (-1) is stored as 255.
                                var comCel = (byte)TSGetComboBoxSelectedIndex(cbComunicacaoExterna);
                                if (comCel == 0) {
                                    comCel = 0x01;
                                } else if (comCel == 1) {
                                    comCel = 0x02;
                                } else if (comCel == 2) {
                                    comCel = 0x00;
                                }
                                dataConfig[144] = comCel;

                                dataConfig[165] = TSGetTextControl(txtAddressRS485).ToByte(0);
                                dataConfig[166] = (byte)TSGetComboBoxSelectedIndex(cbRS485Mode);
                            }
                            if ((_equip.Subversion >= 28) && (dataConfig.Length >= 140) || _equip.IsSIP) {
                                // Stores 1 when checked and 0xFF when not, rather than 0.
                                dataConfig[139] = (byte)(TSGetCheckedCheckBox(chIgnoreKeyboardDial) ? 1 : 0xff);
                            }
                            if ((_equip.ModuleModel == ModuleModel.EC200A) && (dataConfig.Length >= 141)) {
                                // For an EC200A module, byte 140 depends only on the module and
                                // length, not on Subversion.
                                dataConfig[140] = (byte)(TSGetCheckedCheckBox(chEnableVoLTE) ? 1 : 0);
                            }
                            if ((_equip.Subversion >= 54 && dataConfig.Length >= 170) || _equip.IsSIP) {
                                dataConfig[170] = (byte)TSGetValueTrackBar(trackVolumeVocalizacao);
                            }
                            if ((_equip.Subversion >= 34 && dataConfig.Length >= 153) || _equip.IsSIP) {
                                dataConfig[153] = (byte)(TSGetCheckedCheckBox(chEnableTransbordoPortaria) ? 1 : 0);
                                if (_equip.IsFXO) {
                                    dataConfig[145] = TSGetTextControl(txtMuteMicrofonia).ToByte(0);
                                    dataConfig[146] = TSGetTextControl(txtLinearMicrofonia).ToByte(0);
                                }
                                if (_equip.IsFXS) {
                                    dataConfig[154] = (byte)(TSGetCheckedCheckBox(chFXSBlockMF) ? 1 : 0);
                                }
                                if (_equip.IsFXS || _equip.IsFXO) {
                                    // A disabled shift is stored as 0xFF. When enabled it starts
                                    // at 0 and sets one bit per checkbox, from Dom at bit 0 to Sab
                                    // at bit 6. Seg and Sex checked gives 2 | 32 = 34. Enabled
                                    // with no day checked gives 0, which is distinct from 0xFF.
                                    int turnDays = (TSGetCheckedCheckBox(chEnableTurnoFXS)) ? 0 : 0xFF;
                                    if (turnDays != 0xFF) {
                                        turnDays |= (TSGetCheckedCheckBox(chTurnoFXSDom) ? 1 : 0);
                                        turnDays |= (TSGetCheckedCheckBox(chTurnoFXSSeg) ? (1 << 1) : 0);
                                        turnDays |= (TSGetCheckedCheckBox(chTurnoFXSTer) ? (1 << 2) : 0);
                                        turnDays |= (TSGetCheckedCheckBox(chTurnoFXSQua) ? (1 << 3) : 0);
                                        turnDays |= (TSGetCheckedCheckBox(chTurnoFXSQui) ? (1 << 4) : 0);
                                        turnDays |= (TSGetCheckedCheckBox(chTurnoFXSSex) ? (1 << 5) : 0);
                                        turnDays |= (TSGetCheckedCheckBox(chTurnoFXSSab) ? (1 << 6) : 0);
                                    }
                                    dataConfig[147] = (byte)turnDays;
                                    // Unlike the vocalization period, a disabled shift period
                                    // leaves bytes 148 and 149 unchanged instead of writing 0xFF.
                                    // The times are packed with the same hour/quarter-hour layout.
                                    if (TSGetCheckedCheckBox(chEnablePeriodFXS)) {
                                        var begTimeDay = TSGetTextControl(txtTurnoFXSBeg).Split(new[] {':'}).ConvertAllToByte();

                                        int begTime = (begTimeDay[1]/15 & 7) << 5 | (begTimeDay[0] & 0x1f);
                                        dataConfig[148] = (byte)begTime;

                                        var endTimeDay = TSGetTextControl(txtTurnoFXSEnd).Split(new[] {':'}).ConvertAllToByte();

                                        int endTime = (endTimeDay[1]/15 & 7) << 5 | (endTimeDay[0] & 0x1f);
                                        dataConfig[149] = (byte)endTime;
                                    }
                                }

                                // The remote shift uses the same day bitmask as the FXS shift:
                                // 0xFF when disabled, bit 0 for Dom up to bit 6 for Sab. It is
                                // written to byte 150, and its period goes to 151 and 152 only
                                // when enabled.
                                int turnDaysRemoto = (TSGetCheckedCheckBox(chEnableTurnoRemoto)) ? 0 : 0xFF;
                                if (turnDaysRemoto != 0xFF) {
                                    turnDaysRemoto |= (TSGetCheckedCheckBox(chTurnoCelularDom) ? 1 : 0);
                                    turnDaysRemoto |= (TSGetCheckedCheckBox(chTurnoCelularSeg) ? (1 << 1) : 0);
                                    turnDaysRemoto |= (TSGetCheckedCheckBox(chTurnoCelularTer) ? (1 << 2) : 0);
                                    turnDaysRemoto |= (TSGetCheckedCheckBox(chTurnoCelularQua) ? (1 << 3) : 0);
                                    turnDaysRemoto |= (TSGetCheckedCheckBox(chTurnoCelularQui) ? (1 << 4) : 0);
                                    turnDaysRemoto |= (TSGetCheckedCheckBox(chTurnoCelularSex) ? (1 << 5) : 0);
                                    turnDaysRemoto |= (TSGetCheckedCheckBox(chTurnoCelularSab) ? (1 << 6) : 0);
                                }
                                dataConfig[150] = (byte)turnDaysRemoto;
                                if (TSGetCheckedCheckBox(chEnablePeriodRemoto)) {
                                    var begTime = TSGetTextControl(txtTurnoCelularBeg).Split(new[] {':'}).ConvertAllToByte();

                                    int begTimeRemoto = (begTime[1]/15 & 7) << 5 | (begTime[0] & 0x1f);
                                    dataConfig[151] = (byte)begTimeRemoto;

                                    var endTime = TSGetTextControl(txtTurnoCelularEnd).Split(new[] {':'}).ConvertAllToByte();

                                    int endTimeRemoto = (endTime[1]/15 & 7) << 5 | (endTime[0] & 0x1f);
                                    dataConfig[152] = (byte)endTimeRemoto;
                                }
                            }
                        }
                    }
                }
                // Bytes 51 to 53 and 76 are written even for blocks no longer than 64 bytes.
                if ((_equip.IsBravo || _equip.IsPorteiroOnline)) {
                    // Bravo always qualifies, while an online Porteiro needs Subversion 70 or
                    // more.
                    if (_equip.Subversion >= 70 || _equip.IsBravo) {
                        dataConfig[51] = (byte)(TSGetCheckedCheckBox(chEnableControleCaixaPostal) ? 1 : 0);
                        dataConfig[52] = (byte)(TSGetCheckedCheckBox(chEnableProcessamentoDTMF) ? 1 : 0);

                        var tBuffer = TSGetTextControl(txtToneDuration);
                        // An empty tone duration defaults to 30.
                        if (string.IsNullOrEmpty(tBuffer)) {
                            tBuffer = "30";
                        }
                        dataConfig[53] = Convert.ToByte(tBuffer);
                        if (dataConfig.Length >= 77) {
                            dataConfig[76] = (byte)TSGetComboBoxSelectedIndex(cbFuncChamadaEntrante);
                        }
                    }
                }
                // Byte 46 is written for every equipment type.
                dataConfig[46] = GetBandIndex();
                // SIP Bravo runs after the steps above, so these values replace bytes 15 and 16
                // from the start, bytes 115 to 117, and the alarm byte 105 and number 97..104 from
                // the Bravo step. There is no length test, so a block shorter than 199 bytes ends
                // the read with null.
                if (_equip.IsSIP && _equip.IsBravo) {
                    dataConfig[115] = TSGetValueTrackBar(tbVol_SIP_SipPainel).ToByte();
                    dataConfig[116] = TSGetValueTrackBar(tbVol_SIP_PainelSip).ToByte();

                    dataConfig[15] = TSGetValueTrackBar(tbVol_SIP_CelularPainel).ToByte();
                    dataConfig[16] = TSGetValueTrackBar(tbVol_SIP_PainelCelular).ToByte();

                    dataConfig[197] = TSGetValueTrackBar(tbVol_SIP_CelularSip).ToByte();
                    dataConfig[198] = TSGetValueTrackBar(tbVol_SIP_SipCelular).ToByte();

                    // Route index 0 is stored as 0x00 and every other index as 0x02.
                    dataConfig[117] = (TSGetComboBoxSelectedIndex(cbSIPRotaChamadaEntrante) == 0)? (byte)0x00 : (byte)0x02;

                    Array.ConstrainedCopy(TSGetTextControl(txtSIP_NumeroChamadaEntrante).AsCompactedString('f', 4), 0, dataConfig, 193, 4);

                    dataConfig[192] = TSGetTextControl(txtSIP_TimeoutCall).ToByte(0);


                    // Byte 105 becomes 0 when the door-open warning is off. When it is on, the
                    // byte is 1 if the cell option radio button is checked and 2 otherwise.
                    if(TSGetCheckedCheckBox(chEnableAvisoPortaAberta)){
                        if (TSGetCheckedRadioButon(rbSIP_Alarme_OPT_Cel)) {
                            dataConfig[105] = 0x01;
                        } else {
                            dataConfig[105] = 0x02;
                        }
                    } else {
                        dataConfig[105] = 0x00;
                    }
                    Array.ConstrainedCopy(TSGetTextControl(txtNrAlarmePortaAberta).AsCompactedString('f', 8), 0, dataConfig, 97, 8);
                }
                // Tipo 18 writes byte 197 after the SIP step, so its value is the one kept.
                if (_equip.Tipo == 18) {
                    dataConfig[197] = (byte)TSGetComboBoxSelectedIndex(cbPulseVocalizacao);
                }
                // Returns the caller's own array, now modified in place.
                return dataConfig;
            }
            catch (Exception) {}
            // Reached only when an exception was caught. The caller gets null, but dataConfig may
            // already be partly rewritten.
            return null;
        }
    }
}
