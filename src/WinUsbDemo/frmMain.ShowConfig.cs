/*
 * Fills the configuration form from one raw configuration block read from the equipment, in which
 * each setting sits at a fixed byte offset. Which offsets are read depends on the type flags, Tipo
 * and Subversion of _equip, and on the length of the block. A stored 255 usually means "unset" and
 * is replaced by a default before it is shown. Several checks write the corrected value back into
 * dados, so the caller's array is changed. Some controls are written by more than one branch
 * (txtChamarRamal, txtDigitosApartamento, chEnableVoLTE, the vocalization boxes), so the order of
 * the branches decides what the user finally sees.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CyreRa;
using CyreRa.Utils;

namespace WinUsbDemo
{
    partial class frmMain
    {
        /// <summary>
        /// Reads dados by absolute index, and only a few branches check the length first, so the
        /// caller must pass a block long enough for every branch the current equipment enables.
        /// Byte 0 is not read here; the common fields start at byte 1.
        /// </summary>
        private void ShowConfigOnForm(byte[] dados)
        {
            // Declared at method scope because the lambda passed to Invoke near the end captures
            // it and hands it to SetAlarmesConf.
            byte[] alarmes;

            // Byte 1 is passed straight to toCheckBox; what it sets is decided there.
            toCheckBox(dados[1]);
            // Counts of digits are shown with two digits: 8 becomes "0" plus "8" = "08", while 12
            // stays "12". The text is built in two steps, a prefix followed by a concatenation,
            // and the same pattern repeats for the area-code digits and the three times below.
            if (dados[2] < 10)
                TSSetControlText(txtDigitosLocal, "0");
            else
                TSSetControlText(txtDigitosLocal, "");
            // The digit count in byte 2 also limits how many characters the three list boxes
            // accept, so a number can't be typed longer than the equipment expects.
            TSSetMaxLenghtTextBox(txtAddList1, dados[2]);
            TSSetMaxLenghtTextBox(txtAddList2, dados[2]);
            TSSetMaxLenghtTextBox(txtAddList3, dados[2]);
            // For these Tipo values list 2 gets a fixed limit of 16 instead. This has to run after
            // the call above, because it overrides the limit that call set.
            if (((_equip.Tipo == 80) ||
                 (_equip.Tipo == 81) ||
                 (_equip.Tipo == 114) ||
                 (_equip.Tipo == 113)))
            {
                TSSetMaxLenghtTextBox(txtAddList2, 16);
            }

            // Completes the two-digit text started above, for example "0" + "7" = "07".
            TSConcatControlText(txtDigitosLocal, Convert.ToString(dados[2]));
            if (dados[3] < 10)
                TSSetControlText(txtDigitosDDD, "0");
            else
                TSSetControlText(txtDigitosDDD, ""); 
            TSConcatControlText(txtDigitosDDD, Convert.ToString(dados[3]));

            // The operator code in byte 4 is shown as lowercase hex, with 255 shown as 0. The zero
            // is written back into dados.
            if (dados[4] == 255) { dados[4] = 0; }
            TSSetControlText(txtFidelizador1, Convert.ToString(dados[4], 16).PadLeft(2, '0')); 
            // Called after the text box is filled, so it works with the code just loaded.
            trocarOperadora(null);
            // Writes "00" again after trocarOperadora, so a zero code ends up displayed as "00"
            // whatever that call left in the box.
            if (dados[4] == 0) { TSSetControlText(txtFidelizador1, "00"); }
            // Bytes 5 to 13 each select a combo index. Any value above 9 is reset to 0 in dados
            // first, so a byte of 255 selects the first entry rather than an index outside the
            // list.
            for (int i = 5; i < 14; i++)
            {
                if (dados[i] > 9) { dados[i] = 0; }
            }

            TSSetComboBoxSelectedIndex(cbDigIni1, dados[5]);
            TSSetComboBoxSelectedIndex(cbDigIni2, dados[6]);
            TSSetComboBoxSelectedIndex(cbDigIni3, dados[7]);
            TSSetComboBoxSelectedIndex(cbDigIni4, dados[8]);
            TSSetComboBoxSelectedIndex(cbDigIni5, dados[9]);
            TSSetComboBoxSelectedIndex(cbDigIni6, dados[10]);
            TSSetComboBoxSelectedIndex(cbDigIni7, dados[11]);
            TSSetComboBoxSelectedIndex(cbDigIni8, dados[12]);
            TSSetComboBoxSelectedIndex(cbDigIni9, dados[13]);
            // Shown as two lowercase hex digits, so 0x0A shows as "0a". ReadConfig stores the code
            // 00 as 255, which shows as 00 again.
            if (dados[14] == 255) { dados[14] = 0; }
            TSSetControlText(txtCodigoLocal, Convert.ToString(dados[14], 16).PadLeft(2, '0')); 
            // The receive and transmit volumes in bytes 15 and 16 drive both a trackbar and the
            // matching text box, so the two show the same number.
            TSSetValueTrackBar(tbVolumeRx, dados[15]);
            TSSetControlText(txtVolumeRx, Convert.ToString(dados[15])); 
            TSSetValueTrackBar(tbVolumeTx, dados[16]);
            TSSetControlText(txtVolumeTx, Convert.ToString(dados[16]));
            // Bytes 17 and 18 are used as combo indices without any range check.
            TSSetComboBoxSelectedIndex(cbInversaoPolaridade, dados[17]);
            TSSetComboBoxSelectedIndex(cbBina, dados[18]);

            // Byte 19 is zero-padded like the digit counts. Byte 20 is skipped, and bytes 21 and
            // 22 follow.
            if (dados[19] < 10)
                TSSetControlText(txtTempoForaGancho, "0");
            else
                TSSetControlText(txtTempoForaGancho, "");
            TSConcatControlText(txtTempoForaGancho, Convert.ToString(dados[19])); 
      
            if (dados[21] < 10)
                TSSetControlText(txtTempoMaxEntrante, "0");
            else
                TSSetControlText(txtTempoMaxEntrante, ""); 
            TSConcatControlText(txtTempoMaxEntrante, Convert.ToString(dados[21]));
    
            if (dados[22] < 10)
                TSSetControlText(txtTempoMaxSainte, "0");
            else
                TSSetControlText(txtTempoMaxSainte, "");
            TSConcatControlText(txtTempoMaxSainte, Convert.ToString(dados[22])); 
     
            // Bytes 23 to 25 are copied into their own array.
            byte[] gsmtim = new byte[3];
            Array.ConstrainedCopy(dados, 23, gsmtim, 0, 3);

            // For Tipo 128 the extension number is packed as eight hex nibbles in bytes 36 to 39,
            // each byte shown as two uppercase hex digits. The text is cut at the first 'F'.
            // Example: 0x12, 0x3F, 0xFF, 0xFF gives "123FFFFF", then "123".
            if (_equip.Tipo == 128)
            {
                String ramal = "";
                for (int i = 36; i < (36 + 4); i++)
                {
                    ramal += Convert.ToString(dados[i], 16).ToUpperInvariant().PadLeft(2, '0');
                }
                int index = ramal.IndexOf('F');
                if (index >= 0)
                    ramal = ramal.Remove(index);
                TSSetControlText(txtChamarRamal, ramal);
            }

            // Byte 55 is read only when the block actually reaches it (length at least 56),
            // because shorter blocks are possible for this Tipo.
            if (_equip.Tipo == 85)
            {
                if (dados.Length >= 56)
                {
                    TSSetControlText(txtDelaySigame, dados[55]);
                }
            }

            // Only bit 7 (0x80) of byte 42 is used. For example, 0x85 checks the box and 0x05
            // clears it.
            TSSetCheckedCheckBox(chBlockAllCalls, (dados[42] & 0x80) != 0);

            // Everything up to the end of the extended section below runs only for online porteiro
            // units or Bravo units. SIP and Tipo 18 handling further down runs for any equipment.
            if ((_equip.IsPorteiro && !_equip.IsPorteiroOffline) || _equip.IsBravo)
            {
                // Builds the direct-call number from at most eight bytes starting at 56, stopping
                // early if the block ends. Only bytes 0 to 9 become the characters '0' to '9'; any
                // other byte is skipped, not treated as a terminator. Example: 1, 0, 2, 255, 255
                // gives "102". This result replaces the value written for Tipo 128 above.
                String nrChDir = "";
                for (int i = 56, ind = 0; (i < dados.Length) && (ind < 8); i++, ind++)
                {
                    if ((dados[i] >= 0) && (dados[i] <= 9))
                        nrChDir += ((char)(dados[i] + 48)).ToString();
                }
                nrChDir = nrChDir.Trim('f', '\0');
                TSSetControlText(txtChamarRamal, nrChDir); 

                // Mailbox control, DTMF processing and tone duration exist from Subversion 70 or
                // on SIP units. A tone duration above 99 is shown as the default "5".
                if((_equip.Subversion >= 70)||_equip.IsSIP)
                {
                    TSSetCheckedCheckBox(chEnableControleCaixaPostal, dados[51] != 0);
                    TSSetCheckedCheckBox(chEnableProcessamentoDTMF, dados[52] != 0);
                    TSSetControlText(txtToneDuration, dados[53] > 99 ? "5" : dados[53].ToString());
                }
                // Non-Bravo units keep the apartment digit count in byte 101, with 255 shown as 0.
                // Bravo units take it from byte 129 further down.
                if(!_equip.IsBravo)
                    if (dados.Length >= 102)
                    {
                        byte digitos = dados[101];
                        if (digitos == 255) { digitos = 0; }
                        TSSetControlText(txtDigitosApartamento, digitos);
                    }

                if (_equip.IsMPTR)
                {
                    // A length of 191 covers every index this block reads, the highest being 190.
                    // A function byte of 255 selects combo entry 0.
                    if (dados.Length >= 191)
                    {
                        TSSetCheckedCheckBox(chMPTRBackupFXO, dados[187] == 1);
                        TSSetCheckedCheckBox(chMPTRInversaoPolaridadeFXO, dados[188] == 1);
                        TSSetCheckedCheckBox(chMPTRCaixaPostalFXO, dados[189] == 1);
                    
                        byte func = dados[190];
                        if (func == 255) func = 0;
                        TSSetComboBoxSelectedIndex(cbFuncionamentoCelular, func);

                        TSSetCheckedCheckBox(chMPTREnableVAD, dados[142] != 0);
                        TSSetControlText(txtMPTRTreshVAD, dados[143]);
                        
                        TSSetCheckedCheckBox(chMPTREnableDetectTone, dados[103] == 1);
                        TSSetCheckedCheckBox(chMPTRValidateDialTone, dados[100] != 0);

                    }
                }

                // The hotline number is four bytes from 105, turned into text with the same
                // converter and arguments used for the alarm numbers below. A trigger time of 255
                // is shown as 10.
                if (_equip.IsMP1T_Slim && (_equip.Subversion >= 90))
                {
                    // Hotline MP1TSlim
                    byte[] hotline = new byte[4];
                    Array.ConstrainedCopy(dados, 105, hotline, 0, hotline.Length);
                    string strHotline = Converters.ByteArrayToString(hotline, 'f', 16, 2, '0');
                    TSSetControlText(txtHotlineMP1TSlim, strHotline);

                    // Tempo para acionar Hotline MP1TSlim
                    byte tempoHotline = dados[109];
                    if (tempoHotline == 255) { tempoHotline = 10; }
                    TSSetControlText(txtTempoHotlineMP1TSlim, tempoHotline);
                }
                // Tipo 13 from Subversion 87 keeps the same two settings at other offsets: the
                // number at 202 to 205 and the time at 201. It writes the same text boxes as the
                // branch above.
                if (_equip.Tipo == 13 && _equip.Subversion >= 87)
                {
                    // Hotline MP1T
                    byte[] hotline = new byte[4];
                    Array.ConstrainedCopy(dados, 202, hotline, 0, hotline.Length);
                    string strHotline = Converters.ByteArrayToString(hotline, 'f', 16, 2, '0');
                    TSSetControlText(txtHotlineMP1TSlim, strHotline);

                    // Tempo para acionar Hotline MP1T
                    byte tempoHotline = dados[201];
                    if (tempoHotline == 255) { tempoHotline = 10; }
                    TSSetControlText(txtTempoHotlineMP1TSlim, tempoHotline);
                }

                if (_equip.IsMPCondominio)
                {
                    // From Subversion 35 these units expose the minimum call time (byte 163) and
                    // the silence hang-up time (byte 164).
                    if ((_equip.Subversion >= 35))
                    {
                        TSSetControlText(txtMinTempoSegChamada, dados[163]);
                        TSSetControlText(txtSilenceHangupTime, dados[164]);
                    }
                }

                if (_equip.IsBravo)
                {
                        // Uses the same offsets 187 to 190 as the MPTR block, but fills the
                        // Bravo-specific controls.
                        if (dados.Length >= 191)
                        {
                            TSSetCheckedCheckBox(chBravoFXOBackupLine, dados[187] == 1);
                            TSSetCheckedCheckBox(chBravoFXOInversaoPolaridade, dados[188] == 1);
                            TSSetCheckedCheckBox(chBravoFXOCaixaPostal, dados[189] == 1);
                            byte func = dados[190];
                            if (func == 255) func = 0;
                            TSSetComboBoxSelectedIndex(cbFuncionamentoCelular, func);
                        }          
                        // A keyboard brightness value that is not a valid index in the combo
                        // becomes index 4. A key-tone volume above 9 becomes 5.
                        if ((_equip.Subversion >= 54)||_equip.IsSIP)
                        {
                            byte aux = dados[107];
                            if (aux >= TSGetComboBoxItemsCount(cbBrilhoTeclado)) { aux = 4; }
                            TSSetComboBoxSelectedIndex(cbBrilhoTeclado, aux);
                            aux = dados[106];
                            if (aux > 9) { aux = 5; }
                            TSSetControlText(txtVolumeTonsTeclado, aux);
                        }
                        // Subversion 49 or SIP adds the minimum answer time at byte 167, next to
                        // the two times also used by the condominium units.
                        if ((_equip.Subversion >= 49)||_equip.IsSIP)
                        {
                            TSSetControlText(txtMinTempoSegChamada, dados[163]);
                            TSSetControlText(txtMinTimeAnswer, dados[167]);
                            TSSetControlText(txtSilenceHangupTime, dados[164]);
                        }
                        // This box is set here without a version check, even though the porteiro
                        // block above sets it only for Subversion 70 or SIP.
                        TSSetCheckedCheckBox(chEnableControleCaixaPostal, dados[51] != 0);

                        if ((_equip.Subversion >= 38 && dados.Length >= 162) || _equip.IsSIP)
                        {
                            //Bloco de verificação para evitar valores invalidos
                            //maiores do que 18 horas
                            if (dados[159] > 18) { dados[159] = 0; }
                            if (dados[160] > 18) { dados[160] = 0; }

                            // These bytes were already limited to 0..18 above, and any change was
                            // written back into dados.
                            TSSetControlText(txtResetSemSinal, dados[159]);
                            TSSetControlText(txtResetPeriodico, dados[160]);
                            TSSetCheckedCheckBox(chResetInactiveConnection, dados[161] != 0);
                        }

                        // The length check against 129 covers byte 128, the last byte of the
                        // access duration.
                        if (_equip.HasAccessControlFunction && dados.Length >= 128 + 1)
                        {
                            TSSetCheckedCheckBox(chEnableAccessControlFunc, dados[125] != 0);

                            // A tolerance of 255 is shown as 30.
                            byte tolerancia = dados[126];
                            if (tolerancia == 255) { tolerancia = 30; }
                            TSSetControlText(txtToleranciaAcesso, tolerancia);

                            // The duration is big-endian across bytes 127 and 128. For example,
                            // 0x01, 0x2C gives 300. Any result outside 30..18000, including the
                            // 0xFFFF of an unset pair, is shown as 240.
                            int time = dados[127] << 8;
                            time |= dados[128];
                            if (time > 18000 || time < 30) { time = 240; }

                            TSSetControlText(txtTempoDuracaoAcesso, time);
                        }

                        if ((_equip.Subversion >= 17 && dados.Length >= 159) || _equip.IsSIP)
                        {
                            byte aux = dados[129];
                            // An apartment digit count above 8 is shown as 8.
                            if (aux > 8) { aux = 8; }
    
                            TSSetControlText(txtDigitosApartamento, aux);

                            aux = dados[130];

                            // Any non-zero byte 130 turns vocalization on, and the same byte also
                            // carries the individual event flags read next.
                            TSSetCheckedCheckBox(chEnableVocalizacao, aux != 0);
                            EnableCheckVocalizacao(aux != 0);

                            // Positions 0 to 6 are passed in the order of the seven checkboxes,
                            // and cont is incremented after each call, so reordering these lines
                            // changes which flag goes to which box.
                            int cont = 0;
                            TSSetCheckedCheckBox(chVocChamada, GetBit(aux, cont++));
                            TSSetCheckedCheckBox(chVocNumeroInvalido, GetBit(aux, cont++));
                            TSSetCheckedCheckBox(chVocAcionamento, GetBit(aux, cont++));
                            TSSetCheckedCheckBox(chVocAcessoInvalido, GetBit(aux, cont++));
                            TSSetCheckedCheckBox(chVocAcessoRestrito, GetBit(aux, cont++));
                            TSSetCheckedCheckBox(chVocPortaAberta, GetBit(aux, cont++));
                            TSSetCheckedCheckBox(chVocTransbordo, GetBit(aux, cont++));

                            // Byte 156 carries two more flags at positions 0 and 1. Byte 155
                            // counts only when it equals exactly 1.
                            aux = dados[156];
                            TSSetCheckedCheckBox(chVocPortaria, GetBit(aux, 0));
                            TSSetCheckedCheckBox(chVocProgramacao, GetBit(aux, 1));

                            aux = dados[155];
                            TSSetCheckedCheckBox(chVocWiegand, aux == 1);

                            // Each time byte packs the hour in its low 5 bits and a quarter-hour
                            // step in its top 3 bits. Example: 0x4E (78) gives 78 & 31 = 14 and
                            // (78 & 224) >> 5 = 2, then 2 × 15 = 30, so "14:30".
                            int hourIni = dados[157] & 31;
                            int minIni = (dados[157] & 224) >> 5;
                            int hourFim = dados[158] & 31;
                            int minFim = (dados[158] & 224) >> 5;

                            // A start byte of 255 means no period is set: the window shows 00:00
                            // to 23:45 (step 3 × 15) and the period box is cleared. Only the start
                            // byte is tested.
                            if (dados[157] == 255)
                            {
                                hourIni = 0;
                                hourFim = 23;

                                minIni = 0;
                                minFim = 3;
                                TSSetCheckedCheckBox(chVocEnablePeriod, false);
                            }
                            else
                            {
                                TSSetCheckedCheckBox(chVocEnablePeriod, true);
                            }
                            
                            // The step in the top 3 bits runs 0..7, so a decoded value can reach
                            // 105 minutes. The stored byte is not checked against that.
                            minIni *= 15;
                            minFim *= 15;
                            TSSetControlText(txtMaskVocalInicio, string.Format("{0:00}:{1:00}", hourIni, minIni));
                            TSSetControlText(txtMaskVocalFim, string.Format("{0:00}:{1:00}", hourFim, minFim));
                        }
                }

                // The fields from here on exist only in blocks longer than the basic 64 bytes.
                if (dados.Length > 64)
                {
                    byte aux = dados[68];

                    // Byte 68 is a second operator code, shown as two lowercase hex digits, with
                    // 255 shown as "00".
                    string result = (aux != 255) ? Convert.ToString(aux, 16).PadLeft(2, '0') : "00";
                    TSSetControlText(txtFidelizador2, result);

                    // Bytes 69 to 71 and 72 to 74 are separate three-byte search commands, each
                    // decoded by ConvertMCtoString.
                    byte[] cmd1 = new byte[3];
                    byte[] cmd2 = new byte[3];

                    Array.ConstrainedCopy(dados, 69, cmd1, 0, 3);
                    Array.ConstrainedCopy(dados, 72, cmd2, 0, 3);

                    string resCmd1 = ConvertMCtoString(cmd1);
                    string resCmd2 = ConvertMCtoString(cmd2);

                    string strCmd = "";
                    // Keeps only characters with codes 1 to 126, so NULs and anything from 127
                    // upward are dropped from the decoded text before it is shown. The same filter
                    // is applied to the second command.
                    for (int i = 0; i < resCmd1.Length; i++)
                    {
                        if ((resCmd1[i] < 127) && (resCmd1[i] > (char)0))
                            strCmd += resCmd1[i].ToString();
                    }
                    resCmd1 = strCmd;
                    strCmd = "";
                    for (int i = 0; i < resCmd2.Length; i++)
                    {
                        if ((resCmd2[i] < 127) && (resCmd2[i] > (char)0))
                            strCmd += resCmd2[i].ToString();
                    }
                    resCmd2 = strCmd;

                    TSSetControlText(txtSearchCommand1, resCmd1);
                    TSSetControlText(txtSearchCommand2, resCmd2);

                    // A transfer time of 255 is shown as 25.
                    byte temp = dados[67];
                    temp = (temp == 255) ? (byte)25 : temp;
                    TSSetControlText(txtTempoTransbordoContatos,temp.ToString());

                    if (_equip.IsMPTR || _equip.IsMP2T || _equip.IsMP1T || _equip.IsMP1T_Slim)
                    {
                        // These features need Subversion 228 or later, except on MP1T_Slim, where
                        // 92 is enough.
                        if ((_equip.Subversion >= 228) || (_equip.IsMP1T_Slim && (_equip.Subversion >= 92)))
                        {
                            TSSetCheckedCheckBox(chEnableVoLTE, dados[140] != 0);

                            // A vocalization volume of 255 is stored back as 4 before it moves the
                            // trackbar.
                            if (dados[193] == 255) { dados[193] = 4; }
                            TSSetValueTrackBar(trackVolumeVocalizacao, dados[193]);

                            // Reuses the decoding from the Bravo branch: byte 130 turns
                            // vocalization on and holds the event flags at positions 0 to 6, and
                            // byte 156 holds two more.
                            aux = dados[130];

                            TSSetCheckedCheckBox(chEnableVocalizacao, aux != 0);
                            EnableCheckVocalizacao(aux != 0);

                            int cont = 0;
                            TSSetCheckedCheckBox(chVocChamada, GetBit(aux, cont++));
                            TSSetCheckedCheckBox(chVocNumeroInvalido, GetBit(aux, cont++));
                            TSSetCheckedCheckBox(chVocAcionamento, GetBit(aux, cont++));
                            TSSetCheckedCheckBox(chVocAcessoInvalido, GetBit(aux, cont++));
                            TSSetCheckedCheckBox(chVocAcessoRestrito, GetBit(aux, cont++));
                            TSSetCheckedCheckBox(chVocPortaAberta, GetBit(aux, cont++));
                            TSSetCheckedCheckBox(chVocTransbordo, GetBit(aux, cont++));

                            aux = dados[156];
                            TSSetCheckedCheckBox(chVocPortaria, GetBit(aux, 0));
                            TSSetCheckedCheckBox(chVocProgramacao, GetBit(aux, 1));

                            // Four bytes from 194 are unpacked, passing '\0', 'f' and 'F' to
                            // UnpackString.
                            TSSetControlText(txtVocalizacaoPortaria, dados.Slice(194, 4).UnpackString(new[] { '\0', 'f', 'F' }));
                        }
                    }

                    if (_equip.IsMPTR)
                    {
                        byte toques = dados[77];
                        // A ring count of 255 is shown as 0.
                        temp = (toques == 255) ? (byte)0 : toques;
                        TSSetControlText(txtToquesTransbordo,temp.ToString());

                        byte calledFunction = dados[78];

                        // Byte 78 selects the incoming FXO call function. 255 selects entry 0.
                        // 0x0C together with byte 79 equal to 1 selects entry 1. Anything else
                        // selects entry 2 and treats bytes 78 to 85 as an extension number.
                        if (calledFunction == 255)
                        {
                            TSSetComboBoxSelectedIndex(cbFuncaoChamadaFXO, 0);           
                        }
                        else if (calledFunction == 0x0C && dados[79] == 1)
                        {
                            TSSetComboBoxSelectedIndex(cbFuncaoChamadaFXO, 1);
                        }
                        else
                        {
                            TSSetComboBoxSelectedIndex(cbFuncaoChamadaFXO, 2);

                            byte[] ramalFXO = new byte[8]; 

                            Array.ConstrainedCopy(dados, 78, ramalFXO, 0, 8);
                            // Each byte below 10 adds one decimal digit, and any other byte adds
                            // nothing. Example: 2, 0, 1, 255, 255, 255, 255, 255 gives "201".
                            string strRamalFXO = ramalFXO.Aggregate("", (lv, s) => lv + ((s >= 10) ? "" : s.ToString()));
                            TSSetControlText(txtRamalChamadaFXO, strRamalFXO);

                        }

                        // Byte 86 is also read by the Bravo branch, where it sets the interlock
                        // box.
                        TSSetCheckedCheckBox(chBlockCallOnFXO, dados[86] == 1);

                    }

                    if (_equip.IsBravo)
                    {
                        byte opcao = dados[80]; //0x50;
                        // The stored options count from 1 while combo indices count from 0, so a
                        // stored 2 selects index 1. A stored 255 leaves the combo unchanged.
                        if (opcao != 255) { TS_SEC_SetComboBoxIndex(cbFuncBotoeira1, opcao - 1); }
                        opcao = dados[81];//0x51
                        if (opcao != 255) { TS_SEC_SetComboBoxIndex(cbFuncBotoeira2, opcao - 1); }
                        opcao = dados[82]; //0x52
                        if (opcao != 255) { TS_SEC_SetComboBoxIndex(cbOperSaida1, opcao - 1); }
                        opcao = dados[83]; //0x53
                        if (opcao != 255) { TS_SEC_SetComboBoxIndex(cbOperSaida2, opcao - 1); }

                        // The two trigger times in bytes 84 and 85 are shown as plain decimal with
                        // no range check.
                        string auxS = dados[84].ToString(); //0x54
                        TSSetControlText(txtTempoAcionamentoAux,auxS);

                        auxS = dados[85].ToString(); //0x55 
                        TSSetControlText(txtTempoAcionamentoRele,auxS);
                        TSSetCheckedCheckBox(chEnableIntertravamento, dados[86] == 1);

                        auxS = dados[87].ToString();
                        TSSetControlText(txtTempoAvisoPortaAberta, auxS);

                        TSSetCheckedCheckBox(chEnableAlarmeTamper, dados[88] == 1);

                        // Each alarm number is eight bytes, at 89 and at 97, turned into text by
                        // the same converter call.
                        byte[] nrAlarmeTamper = new byte[8];
                        Array.Copy(dados, 89, nrAlarmeTamper, 0, 8);
                        auxS = Converters.ByteArrayToString(nrAlarmeTamper, 'f', 16, 2, '0');
                        TSSetControlText(txtNrAlarmeTamper, auxS);

                        byte[] nrAlarmePortaAberta = new byte[8];
                        Array.Copy(dados, 97, nrAlarmePortaAberta, 0, 8);
                        auxS = Converters.ByteArrayToString(nrAlarmePortaAberta, 'f', 16, 2, '0');
                        TSSetControlText(txtNrAlarmePortaAberta, auxS);

                        TSSetCheckedCheckBox(chEnableAvisoPortaAberta, dados[105] == 1);

                        TSSetCheckedCheckBox(chBlockPanelMF, dados[108] == 1);

                        // Like the two flags before it, the programming lock counts only when the
                        // byte equals exactly 1.
                        TSSetCheckedCheckBox(chBlockProg, dados[109] == 1);//0x6D --> 109

                        TSSetCheckedCheckBox(chBravoFXSEnableInterlock, dados[118] != 0);

                        // Byte 178 holds the default external relay address, shown only when the
                        // block reaches it. 255 is shown as 1.
                        if (dados.Length >= 179)
                        {
                            byte defaultAddress = dados[178]; //0xB2
                            if (defaultAddress == 255) { defaultAddress = 1; }
                            TSSetControlText(txtDefaultAddressReleExterno, defaultAddress);
                        }

                        if (dados.Length >= (186 + 1))
                        {
                            // Four RS485 entries: the commands come from bytes 179 to 182 and the
                            // relay addresses from bytes 183 to 186. A command above 9 leaves its
                            // box empty, and a valid one is shown with a leading "*". A relay of
                            // 255 is shown as 1. Example: command 3 with relay 255 shows "*3" and
                            // "1".
                            int valCmd = 1;
                            int valRele = 1;
                            List<Control> camposCmd = new List<Control> { txtRS485Comand1, txtRS485Comand2, txtRS485Comand3, txtRS485Comand4 };
                            List<Control> camposRele = new List<Control> { txtRS485AddRele1, txtRS485AddRele2, txtRS485AddRele3, txtRS485AddRele4 };
                            for (int i = 0; i < 4; i++)
                            {
                                valCmd = dados[179 + i];
                                valRele = dados[183 + i];

                                if ((valCmd > 9) || (valCmd < 0)) { valCmd = -1; }
                                if (valRele == 255) { valRele = 1; }
                                TSSetControlText(camposCmd[i], valCmd == -1 ? "" : "*" + valCmd.ToString());
                                TSSetControlText(camposRele[i], valRele);
                            }
                        }

                        if (_equip.IsFXS)
                        {
                            // Each FXS volume outside 0..9 is shown as 4, the route outside 0..1
                            // as 0, and the call limits outside 0..99 as 0. Byte 116 feeds the
                            // panel TX volume and byte 115 the RX volume.
                            byte vol = dados[116];

                            if (vol < 0 || vol > 9) { vol = 4; }
                            TSSetValueTrackBar(tbBravoPainelFXSVolumeTX, vol);
                            TSSetControlText(txtBravoPainelFXSVolumeTX, vol);

                            vol = dados[115];
                            if (vol < 0 || vol > 9) { vol = 4; }
                            TSSetValueTrackBar(tbBravoPainelFXSVolumeRX, vol);
                            TSSetControlText(txtBravoPainelFXSVolumeRX, vol);

                            vol = dados[117];
                            if (vol < 0 || vol > 1) { vol = 0; }
                            TSSetComboBoxSelectedIndex(cbBravoFXSRoute, vol);

                            vol = dados[119];
                            if (vol < 0 || vol > 9) { vol = 4; }
                            TSSetValueTrackBar(tbBravoCelFXSVolumeTX, vol);
                            TSSetControlText(txtBravoCelFXSVolumeTX, vol);

                            vol = dados[120];
                            if (vol < 0 || vol > 9) { vol = 4; }
                            TSSetValueTrackBar(tbBravoCelFXSVolumeRX, vol);
                            TSSetControlText(txtBravoCelFXSVolumeRX, vol);

                            vol = dados[121];
                            if (vol < 0 || vol > 99) { vol = 0; }
                            TSSetControlText(txtBravoLimiteEntrante, vol);

                            vol = dados[122];
                            if (vol < 0 || vol > 99) { vol = 0; }
                            TSSetControlText(txtBravoLimiteSainte, vol);

                            vol = dados[123];
                            TSSetCheckedCheckBox(chBravoFXSPortariaEncaminhaFXS, vol == 1);

                            vol = dados[124];
                            TSSetControlText(txtBravoFXSTransbordoPortaria, vol);
                        }

                        if (_equip.IsFXS)
                        {
                            TSSetCheckedCheckBox(chFXSBlockMF, dados[154] != 0);
                        }

                        if (_equip.IsFXO)
                        {
                            TSSetCheckedCheckBox(chBravoFXOBloqueioEntrante, dados[131] != 0);
                            TSSetCheckedCheckBox(chBravoFXOIgnorarTomLinha, dados[132] != 0);
                            TSSetCheckedCheckBox(chBravoFXOHabilitarDeteccaoAtendimento, dados[133] != 0);

                            // Byte 134 is turned into a maximum ring frequency as 1000 / freq,
                            // rounded. Example: 40 gives 25, and 30 gives 33.33, shown as 33.
                            byte freq = dados[134];
                            double convert = 1f / (freq / 1000f);
                            convert = Math.Round(convert);
                            TSSetControlText(txtBravoFXOMaxFreqRing, (int)convert);

                            TSSetControlText(txtBravoFXOTransbordo, dados[124]);
                            
                            // Here byte 115 feeds the Tx volume and byte 116 the Rx volume, with
                            // no range check.
                            TSSetValueTrackBar(tbBravoFXOVolumeTx, dados[115]);
                            TSSetValueTrackBar(tbBravoFXOVolumeRx, dados[116]);
                            TSSetControlText(txtBravoFXOVolumeTx, dados[115]);
                            TSSetControlText(txtBravoFXOVolumeRx, dados[116]);

                            // Maximum call times above 99 are shown as 0.
                            byte maxTime = dados[121];
                            if (maxTime > 99) { maxTime = 0; }
                            TSSetControlText(txtBravoFXOMaxEntrante, maxTime);

                            maxTime = dados[122];
                            if (maxTime > 99) { maxTime = 0; }
                            TSSetControlText(txtBravoFXOMaxSainte, maxTime);

                            // VAD settings start at Subversion 29. The feedback settings at bytes
                            // 145 and 146 need Subversion 34 and a block of at least 147 bytes.
                            if (_equip.Subversion >= 29)
                            {
                                TSSetCheckedCheckBox(chEnableVad, dados[142] != 0);
                                TSSetControlText(txtSensibilidadeVAD, dados[143]);

                            }
                            if (_equip.Subversion >= 34)
                            {
                                if (dados.Length >= 147)
                                {
                                    byte muteMicrofonia = dados[145];
                                    byte linearMicrofonia = dados[146];
                                    TSSetControlText(txtLinearMicrofonia, linearMicrofonia);
                                    TSSetControlText(txtMuteMicrofonia, muteMicrofonia);
                                }
                            }
                        }

                        // Byte 140 sets chEnableVoLTE here as well. Whichever of this branch and
                        // the MP branch above runs later decides the state shown.
                        if (dados.Length >= 171)
                        {
                            TSSetCheckedCheckBox(chEnableVoLTE, dados[140] != 0);
                            TSSetCheckedCheckBox(chIgnoreKeyboardDial, dados[139] == 1);

                            if (_equip.Subversion >= 54 || _equip.IsSIP)
                            {
                                if (dados[170] == 255) { dados[170] = 4; }
                                TSSetValueTrackBar(trackVolumeVocalizacao, dados[170]);
                                TSSetControlText(txtVolumeVocalizacaoValue, dados[170]);
                            }

                           
                            if ((_equip.Subversion >= 29) || _equip.IsSIP)
                            {
                                // The stored external-control type is remapped to a combo index: 1
                                // becomes 0, 2 becomes 1, and 0 becomes 2. 255 is treated as 1, so
                                // it ends as 0. Any other value is used unchanged as the index.
                                int tipoControleExterno = dados[144];
                                if (tipoControleExterno == 255) { tipoControleExterno = 1; }
                                Dictionary<int, int> nameIndex = new Dictionary<int, int>
                                {
                                    { 1, 0 },
                                    { 2, 1 },
                                    { 0, 2 }
                                };
                                tipoControleExterno = nameIndex.ContainsKey(tipoControleExterno) ? nameIndex[tipoControleExterno] : tipoControleExterno;
                                // The change handler is detached while the index is set from code,
                                // so loading the form doesn't run the handler as if the user had
                                // picked an option. It is attached again after
                                // AdjustRS485Features.
                                cbComunicacaoExterna.SelectedIndexChanged -= cbComunicacaoExterna_SelectedIndexChanged;
                                // The RS485 group is shown only when the index is 2, which is a
                                // stored 0. In that case a mode above 1 becomes 0 and an address
                                // of 0xFF becomes 0xE0, both written back into dados. An index
                                // beyond the combo's items falls back to 0 and hides the group.
                                if (TSGetComboBoxItemsCount(cbComunicacaoExterna) > tipoControleExterno)
                                {
                                    TSSetComboBoxSelectedIndex(cbComunicacaoExterna, tipoControleExterno);
                                    bool checkRS485 = (tipoControleExterno == 2);

                                    TSSetControlVisible(gbConfigRS485, checkRS485);

                                    if (checkRS485)
                                    {
                                        if (dados[166] > 1) { dados[166] = 0; }
                                        if (dados[165] == 0xFF) { dados[165] = 0xE0; }

                                        TSSetComboBoxSelectedIndex(cbRS485Mode, dados[166]);
                                        TSSetControlText(txtAddressRS485, dados[165]);
                                    }
                                }
                                else
                                {
                                    TSSetComboBoxSelectedIndex(cbComunicacaoExterna, 0);
                                    TSSetControlVisible(gbConfigRS485, false);
                                }
                                AdjustRS485Features();
                                cbComunicacaoExterna.SelectedIndexChanged += cbComunicacaoExterna_SelectedIndexChanged;
                            }
                            
                            if ((_equip.Subversion >= 34) || _equip.IsSIP)
                            {
                                TSSetCheckedCheckBox(chEnableTransbordoPortaria, dados[153] != 0);

                                // A day byte of 255 turns remote shifts off. Otherwise its bits 0
                                // to 6 check the seven day boxes in order. The start and end times
                                // use the same hour and quarter-hour packing as the vocalization
                                // period.
                                TSSetCheckedCheckBox(chEnableTurnoRemoto, !(dados[150] == 255));

                                TSSetCheckedCheckBox(chTurnoCelularDom, GetBit(dados[150], 0));
                                TSSetCheckedCheckBox(chTurnoCelularSeg, GetBit(dados[150], 1));
                                TSSetCheckedCheckBox(chTurnoCelularTer, GetBit(dados[150], 2));
                                TSSetCheckedCheckBox(chTurnoCelularQua, GetBit(dados[150], 3));
                                TSSetCheckedCheckBox(chTurnoCelularQui, GetBit(dados[150], 4));
                                TSSetCheckedCheckBox(chTurnoCelularSex, GetBit(dados[150], 5));
                                TSSetCheckedCheckBox(chTurnoCelularSab, GetBit(dados[150], 6));

                                int remoteHourIni = dados[151] & 31;
                                int remoteMinIni = (dados[151] & 224) >> 5;
                                int remoteHourFim = dados[152] & 31;
                                int remoteMinFim = (dados[152] & 224) >> 5;

                                if (dados[151] == 255)
                                {
                                    remoteHourIni = 0;
                                    remoteHourFim = 23;

                                    remoteMinIni = 0;
                                    remoteMinFim = 3;
                                    TSSetCheckedCheckBox(chEnablePeriodRemoto, false);
                                }
                                else
                                {
                                    TSSetCheckedCheckBox(chEnablePeriodRemoto, true);
                                }
                                remoteMinIni *= 15;
                                remoteMinFim *= 15;
                                TSSetControlText(txtTurnoCelularBeg, string.Format("{0:00}:{1:00}", remoteHourIni, remoteMinIni));
                                TSSetControlText(txtTurnoCelularEnd, string.Format("{0:00}:{1:00}", remoteHourFim, remoteMinFim));

                                // FXS and FXO units add a second shift schedule in bytes 147 to
                                // 149, decoded the same way: 255 in the day byte turns it off, and
                                // 255 in the start byte means no period.
                                if (_equip.IsFXS || _equip.IsFXO)
                                {
                                    TSSetCheckedCheckBox(chEnableTurnoFXS, !(dados[147] == 255));

                                    TSSetCheckedCheckBox(chTurnoFXSDom, GetBit(dados[147], 0));
                                    TSSetCheckedCheckBox(chTurnoFXSSeg, GetBit(dados[147], 1));
                                    TSSetCheckedCheckBox(chTurnoFXSTer, GetBit(dados[147], 2));
                                    TSSetCheckedCheckBox(chTurnoFXSQua, GetBit(dados[147], 3));
                                    TSSetCheckedCheckBox(chTurnoFXSQui, GetBit(dados[147], 4));
                                    TSSetCheckedCheckBox(chTurnoFXSSex, GetBit(dados[147], 5));
                                    TSSetCheckedCheckBox(chTurnoFXSSab, GetBit(dados[147], 6));

                                    int hourIni = dados[148] & 31;
                                    int minIni = (dados[148] & 224) >> 5;
                                    int hourFim = dados[149] & 31;
                                    int minFim = (dados[149] & 224) >> 5;

                                    if (dados[148] == 255)
                                    {
                                        hourIni = 0;
                                        hourFim = 23;

                                        minIni = 0;
                                        minFim = 3;
                                        TSSetCheckedCheckBox(chEnablePeriodFXS, false);
                                    }
                                    else
                                    {
                                        TSSetCheckedCheckBox(chEnablePeriodFXS, true);
                                    }
                                    minIni *= 15;
                                    minFim *= 15;
                                    TSSetControlText(txtTurnoFXSBeg, string.Format("{0:00}:{1:00}", hourIni, minIni));
                                    TSSetControlText(txtTurnoFXSEnd, string.Format("{0:00}:{1:00}", hourFim, minFim));
                                }
                            }

                            if ((_equip.Subversion >= 55 && dados.Length >= 178) || _equip.IsSIP)
                            {
                                // The seven alarm bytes from 171 to 177 go to SetAlarmesConf
                                // through Invoke, which runs the call on the form's UI thread and
                                // waits for it to finish.
                                alarmes = dados.Slice(171, 7);
                                this.Invoke(new MethodInvoker(() => SetAlarmesConf(alarmes)));
                            }
                        }
                    }

                    if (_equip.IsPorteiro)
                    {
                        if(_equip.Subversion >= 70 || _equip.IsSIP)
                        {
                            // Byte 76 is used as the combo index when the combo has an item at
                            // that index, and 0 otherwise.
                            byte funcao = dados[76];//0x4C;
                            if (TSGetComboBoxItemsCount(cbFuncChamadaEntrante) > (funcao))
                            {
                                TSSetComboBoxSelectedIndex(cbFuncChamadaEntrante,funcao);
                            }
                            else
                            {
                                TSSetComboBoxSelectedIndex(cbFuncChamadaEntrante, 0);
                            }
                        }
                    }
                }
            }
            // Each SIP volume of 255 is shown as 4. Bytes 15 and 16 are the same ones shown
            // earlier on the common volume controls.
            if (_equip.EquipConst.IsSIP)
            {
                TSSetValueTrackBar(tbVol_SIP_SipPainel, (dados[115]) == 255 ? 4 : (dados[115]));
                TSSetValueTrackBar(tbVol_SIP_PainelSip, (dados[116]) == 255 ? 4 : (dados[116]));
                TSSetValueTrackBar(tbVol_SIP_CelularPainel, (dados[15]) == 255 ? 4 : (dados[15]));
                TSSetValueTrackBar(tbVol_SIP_PainelCelular, (dados[16]) == 255 ? 4 : (dados[16]));
                TSSetValueTrackBar(tbVol_SIP_CelularSip, (dados[197]) == 255 ? 4 : (dados[197]));
                TSSetValueTrackBar(tbVol_SIP_SipCelular, (dados[198]) == 255 ? 4 : (dados[198]));
                // Any non-zero byte 117 routes incoming calls to entry 1.
                TSSetComboBoxSelectedIndex(cbSIPRotaChamadaEntrante,dados[117] != 0 ? 1 : 0);

                // Four bytes from 193 are unpacked and lowercased, and any 'f' at either end is
                // trimmed.
                string gettingText = dados.Slice(193, 4).UnpackString().ToLowerInvariant().Trim('f');
                TSSetControlText(txtSIP_NumeroChamadaEntrante, gettingText);

                TSSetControlText(txtSIP_TimeoutCall, dados[192]);

                // Byte 105 picks the alarm destination: 2 checks the first radio button, 1 the
                // second, and any non-zero value enables the open-door warning.
                TSSetCheckedRadioButon(rbSIP_Alarme_OPT_SIP, dados[105] == 2);
                TSSetCheckedRadioButon(rbSIP_Alarme_OPT_Cel, dados[105] == 1);
                TSSetCheckedCheckBox(chEnableAvisoPortaAberta, dados[105] != 0);

                // The SIP open-door alarm number uses the same eight bytes from 97 as the Bravo
                // alarm number and overwrites that text box when both branches run.
                gettingText = dados.Slice(97, 8).UnpackString().ToLowerInvariant().Trim('f');
                TSSetControlText(txtNrAlarmePortaAberta, gettingText);
            }

            // For Tipo 18 with at least 198 bytes, byte 197 selects one of three entries, and
            // values above 2 fall back to 0.
            if (_equip.Tipo == 18 &&
                dados.Length >= 198)
            {
                int mode = dados[197];
                mode = (mode <= 2) ? mode : 0;
                TSSetComboBoxSelectedIndex(cbPulseVocalizacao, mode);
            }
        }
    }
}
