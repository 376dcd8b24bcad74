/*
 * Moves phone-book entries, alarm numbers, the follow-me number, porter slots and the settings
 * block between device memory and the form's controls. The loaders read fixed-size slots with
 * ReadMem and turn the bytes into hex digit strings cut at the first 'f' filler. They fill the
 * three contact ListBoxes and the apartment list through Invoke. The senders erase memory first
 * and write each record with ProgMem. Most then read the record back and compare it with
 * CheckArray, with up to three tries. Byte 7 of each 8-byte contact record is a flag that,
 * together with _equip.Tipo, decides which list the record belongs to. Contact slots (8 bytes from
 * ContactsCd) and apartment slots (4 bytes from HotLine) are paired by index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using CyreRa;
using System.Threading;

using DialogResult = System.Windows.Forms.DialogResult;

namespace WinUsbDemo
{
    internal partial class frmMain : Form, CyreRa.ITagManager
    {
        /// <summary>
        /// Selects ind when it is below the combo's item count and falls back to def otherwise. For
        /// example, with 3 items and ind 5, index 0 is selected.
        /// </summary>
        private void TS_SEC_SetComboBoxIndex(ComboBox cb, int ind, int def = 0)
        {
            if(ind < TSGetComboBoxItemsCount(cb))
            {
                TSSetComboBoxSelectedIndex(cb, ind);
            }
            else
            {
                TSSetComboBoxSelectedIndex(cb, def);
            }
        }

        /// <summary>
        /// Shows a saved-settings buffer in the form. It also changes dados in place: byte 1 goes
        /// from 255 to 0, and bytes 12 to 20 go to 0 when above 9. Two-digit text fields are
        /// written as a "0" prefix plus the value, so 7 shows as "07" and 12 as "12". Bytes 8 and
        /// 11 are not read.
        /// </summary>
        private void mostrarConfigSalvos(byte[] dados)
        {
            toCheckBox(dados[0]);
            // A byte of 255 counts as unset here and is shown as "00" in the next lines.
            if (dados[1] == 255)
                dados[1] = 0;
            TSSetControlText(txtFidelizador1, Convert.ToString(dados[1]));
            if (dados[1] == 0)
                TSSetControlText(txtFidelizador1, "00");
            // Called only after txtFidelizador1 already holds the loaded value.
            trocarOperadora(null);
            TSSetValueTrackBar(tbVolumeTx, dados[2]);
            TSSetControlText(txtVolumeTx, Convert.ToString(dados[2]));
            TSSetValueTrackBar(tbVolumeRx, dados[3]);
            TSSetControlText(txtVolumeRx, Convert.ToString(dados[3]));
            // The text is set to "0" or emptied first and the number is then appended, which gives
            // a two-digit display for values 0 to 9.
            if (dados[4] < 10)
                TSSetControlText(txtDigitosLocal, "0");
            else
                TSSetControlText(txtDigitosLocal, "");
            TSConcatControlText(txtDigitosLocal, Convert.ToString(dados[4]));
            if (dados[5] < 10)
                TSSetControlText(txtDigitosDDD, "0");
            else
                TSSetControlText(txtDigitosDDD, "");
            TSConcatControlText(txtDigitosDDD, Convert.ToString(dados[5]));
            if (dados[6] < 10)
                TSSetControlText(txtCodigoLocal, "0");
            else
                TSSetControlText(txtCodigoLocal, "");
            TSConcatControlText(txtCodigoLocal, Convert.ToString(dados[6]));
            if (dados[7] < 10)
                TSSetControlText(txtTempoForaGancho, "0");
            else
                TSSetControlText(txtTempoForaGancho, "");
            TSConcatControlText(txtTempoForaGancho, Convert.ToString(dados[7]));
            TSSetComboBoxSelectedIndex(cbBina, dados[9]);
            TSSetComboBoxSelectedIndex(cbInversaoPolaridade, dados[10]);

            // Values above 9 become 0 before bytes 12 to 20 are used as the selected indices of
            // the nine cbDigIni combos.
            for (int i = 12; i < 21; i++)
            {
                if (dados[i] > 9)
                    dados[i] = 0;
            }
            TSSetComboBoxSelectedIndex(cbDigIni1, dados[12]);
            TSSetComboBoxSelectedIndex(cbDigIni2, dados[13]);
            TSSetComboBoxSelectedIndex(cbDigIni3, dados[14]);
            TSSetComboBoxSelectedIndex(cbDigIni4, dados[15]);
            TSSetComboBoxSelectedIndex(cbDigIni5, dados[16]);
            TSSetComboBoxSelectedIndex(cbDigIni6, dados[17]);
            TSSetComboBoxSelectedIndex(cbDigIni7, dados[18]);
            TSSetComboBoxSelectedIndex(cbDigIni8, dados[19]);
            TSSetComboBoxSelectedIndex(cbDigIni9, dados[20]);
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
        }

        /// <summary>
        /// Packs the form's settings into dados at offsets 1 to 23. The text fields go through
        /// Convert.ToByte(string), so an empty, non-numeric or over-255 entry throws
        /// FormatException or OverflowException before the remaining bytes are filled.
        /// </summary>
        private void lerConfigSalvos(byte[] dados)
        {
            dados[1] = (fromCheckBox());
            dados[2] = (Convert.ToByte(txtFidelizador1.Text));
            dados[3] = (Convert.ToByte(tbVolumeTx.Value));
            dados[4] = (Convert.ToByte(tbVolumeRx.Value));
            dados[5] = (Convert.ToByte(txtDigitosLocal.Text));
            dados[6] = (Convert.ToByte(txtDigitosDDD.Text));
            dados[7] = (Convert.ToByte(txtCodigoLocal.Text));
            dados[8] = (Convert.ToByte(txtTempoForaGancho.Text));
            // Byte 9 is always written as the constant 2, whatever the form shows.
            dados[9] = (Convert.ToByte(2));
            dados[10] = (Convert.ToByte(cbBina.SelectedIndex));
            dados[11] = (Convert.ToByte(cbInversaoPolaridade.SelectedIndex));
            // Byte 12 is always the constant 5.
            dados[12] = (Convert.ToByte(5));
            dados[13] = (Convert.ToByte(cbDigIni1.SelectedIndex));
            dados[14] = (Convert.ToByte(cbDigIni2.SelectedIndex));
            dados[15] = (Convert.ToByte(cbDigIni3.SelectedIndex));
            dados[16] = (Convert.ToByte(cbDigIni4.SelectedIndex));
            dados[17] = (Convert.ToByte(cbDigIni5.SelectedIndex));
            dados[18] = (Convert.ToByte(cbDigIni6.SelectedIndex));
            dados[19] = (Convert.ToByte(cbDigIni7.SelectedIndex));
            dados[20] = (Convert.ToByte(cbDigIni8.SelectedIndex));
            dados[21] = (Convert.ToByte(cbDigIni9.SelectedIndex));
            dados[22] = (Convert.ToByte(txtTempoMaxEntrante.Text));
            dados[23] = (Convert.ToByte(txtTempoMaxSainte.Text));
        }

        /// <summary>
        /// Scans 8-byte contact records from endereco and sorts them into the three contact lists
        /// and an apartment list. The loop ends after TotalAgenda non-empty records, after
        /// MaxAgenda slots, or when an apartment entry is refused. A failed read returns at once,
        /// without PopulateApartList or the count update. For example, with TotalAgenda 2 and slots
        /// empty, A, B, three slots are read.
        /// </summary>
        private void carregarAgenda(uint endereco)
        {
            uint endereco_boot = endereco;
            ClearContactList(listContact1);
            ClearContactList(listContact2);
            ClearContactList(listContact3);
            ClearApartList();

            int maxContact = _equip.TotalAgenda;
            int maxLoad = _equip.EquipConst.MaxAgenda;
            bool ignore_loading = false;

            var apartList = new ApartList();
            // maxLoad-- is evaluated only while maxContact is above zero, because &&
            // short-circuits. Empty slots use up maxLoad but not maxContact.
            while (maxContact>0 && maxLoad-->0 && !ignore_loading)
            {
                byte [] dt = new byte[8];

                // endereco is set to the current slot so the 0x44 branch can find the paired
                // apartment slot from it.
                endereco = endereco_boot;
                if (!ReadMem(ref dt, endereco))
                {
                    SetMessage("Erro 3079", true);
                    return;
                }
                // A first byte of 255 or a flag of 0 marks an empty slot. It is skipped, and the
                // address still advances by 8.
                if (dt[0] == 255 || dt[7] == 0)
                {
                    endereco_boot += 8;
                    continue;
                }
                maxContact--;

                // With IsPorteiroOnline, a record flagged 255 is relabelled 0x44 so it goes
                // through the apartment lookup below. The dt[0] test is already true here because
                // of the check above.
                bool isIntercom = (dt[0] != 255 && dt[7] == 255 && _equip.IsPorteiroOnline);
                if (isIntercom)
                    dt[7] = 0x44;

                // The flag is saved and only the first 7 bytes are turned into the digit string.
                // For example, 12 34 5F FF FF FF FF gives "12345".
                byte dt_flag = dt[7];
                byte[] tempDt = new byte[dt.Length - 1];
                Array.ConstrainedCopy(dt, 0, tempDt, 0, tempDt.Length);
                dt = tempDt;
                string contactQuery = ConvertByteArrayToString(dt);

                switch (dt_flag)
                {
                    case 0xFF:
                        InsertContactList(listContact1, contactQuery); break;
                    // The 0x22 flag goes to listContact3 on Tipo 81 and to listContact2 otherwise.
                    // enviarAgenda writes list3 of Tipo 81 with 0x22, so a send followed by a load
                    // keeps entries in the same list.
                    case 0x22:
                        if (_equip.Tipo == 85)
                        {
                            InsertContactList(listContact2, contactQuery);
                        }
                        else if (_equip.Tipo == 81)
                        {
                            InsertContactList(listContact3, contactQuery);
                        }
                        else
                        {
                            InsertContactList(listContact2, contactQuery); break;
                        }
                        break;
                    // This is the reverse of the 0x22 mapping for Tipo 81: 0x33 goes to
                    // listContact2 there and to listContact3 on other types, matching the flags
                    // enviarAgenda writes.
                    case 0x33:
                        if (_equip.Tipo == 81)
                            InsertContactList(listContact2, contactQuery);
                        else
                            InsertContactList(listContact3, contactQuery);
                        break;
                    // For types 120, 121, 122 and 138, the 4-byte apartment slot with the same
                    // index is read and the pair is added to apartList. A failed apartment read
                    // skips only this record.
                    case 0x44:
                        if (_equip.Tipo == 120 || _equip.Tipo == 121 || _equip.Tipo == 122 || _equip.Tipo == 138)
                        {
                            uint aptAddress = GetAddresByAddress_ListApart_Condo(endereco);
                            byte[] aptData = new byte[4];
                            if (!ReadMem(ref aptData, aptAddress))
                                break;

                            // A true result keeps loading. A false result sets ignore_loading, so
                            // the loop stops after this record.
                            if(AddAppartEntryList(ConvertByteArrayToString(aptData), ConvertByteArrayToString(dt), apartList, true))
                                break;
                            ignore_loading = true;
                        }
                        else if (_equip.IsPorteiroOnline)
                        {
                            // When EquipConst is IExternalMemory, 0x44 records go straight into
                            // listContact1 without an apartment lookup.
                            if(!(_equip.EquipConst is CyreRa.IExternalMemory))
                            {
                                uint aptAddress = GetAddresByAddress_ListApart_Condo(endereco);
                                byte[] aptData = new byte[4];
                                if (!ReadMem(ref aptData, aptAddress))
                                    break;

                                // An apartment slot starting with 0xFF has no apartment, so the
                                // contact is listed as an ordinary contact.
                                if (aptData[0] != 0xFF)
                                {
                                    if (AddAppartEntryList(ConvertByteArrayToString(aptData), ConvertByteArrayToString(dt), apartList, true))
                                        break;
                                    ignore_loading = true;
                                }
                                else
                                {
                                    InsertContactList(listContact1, contactQuery);
                                }
                            }
                            else
                            {
                                InsertContactList(listContact1, contactQuery);
                            }
                        }
                        break;
                    // The 0x10 flag is kept only on Tipo 128, where enviarAgenda writes
                    // listContact2 with it. On other types the record is dropped.
                    case 0x10:
                        if (_equip.Tipo != 128)
                            break;
                        InsertContactList(listContact2, contactQuery);
                        break;
                    // The flag 5 is the Tipo 128 flag for listContact3, as written by
                    // enviarAgenda.
                    case 5:
                        if (_equip.Tipo == 128)
                            InsertContactList(listContact3, contactQuery);
                        break;
                }

                // Records that are handled and records that are dropped both move to the next
                // 8-byte slot. The continue above moves the same way.
                endereco_boot += 8;
            }
            PopulateApartList(apartList);
            atualizarContAgenda();
        }

        /// <summary>
        /// Looks the string up on the UI thread through Invoke. Any exception from the call gives
        /// false, the same result as "not found".
        /// </summary>
        bool CheckContainsList(ListBox list, string str)
        {
            try
            {
                bool outVal = false;
                this.Invoke(new MethodInvoker(() =>
                {
                    outVal = list.Items.Contains(str);
                }));
                return outVal;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Adds the string on the UI thread unless an equal item is already present, so duplicate
        /// records show once. Exceptions are swallowed, so a failed insert leaves no trace.
        /// </summary>
        void InsertContactList(ListBox list, string str)
        {
            try
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    if(!list.Items.Contains(str))
                        list.Items.Add(str);
                }));
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Empties the list on the UI thread. Exceptions are swallowed here as well.
        /// </summary>
        void ClearContactList(ListBox list)
        {
            try
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    list.Items.Clear();
                }));
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Builds listContact2 from five 8-byte alarm slots. Each non-empty slot becomes a digit
        /// string whose length comes from txtDigitosLocal, not from memory. For example, with 5
        /// digits and bytes 12 34 5F, the two whole bytes give "1234" and the high nibble of the
        /// third adds "5", giving "12345".
        /// </summary>
        private void carregarAlarme(uint endereco)
        {
            byte[] dt = new byte[8];
            byte i = 0;
            int digitos;
            int k = 0;
            uint end_temp = endereco;
            string alarme = "";

            ClearContactList(listContact2);
            // The loop always runs 5 times, reading the 8-byte slot at end_temp each time.
            for (; k < 5; k++)
            {
                if (!ReadMem(ref dt, end_temp))
                {
                    SetMessage("Erro 3146", true);
                    return;
                }
                if (dt[0] != 255)
                {
                    // txtDigitosLocal is parsed again for every slot. Non-numeric text throws from
                    // Convert.ToByte.
                    digitos = Convert.ToByte(txtDigitosLocal.Text);
                    int tam_vez = digitos / 2;
                    for (i = 0; i < tam_vez; i++)
                    {
                        alarme += Convert.ToString(dt[i], 16).PadLeft(2, '0');
                    }
                    if ((digitos % 2) == 1)
                    {
                        // With an odd digit count, the last digit is the high nibble of the next
                        // byte; its low nibble is the 'F' filler.
                        dt[i] &= 0xf0;
                        // Example: 0x5F masked to 0x50 and shifted right by 4 gives 5, which is
                        // appended as a single decimal digit.
                        int ov = Convert.ToInt16(dt[i]) >> 4;
                        dt[i] = Convert.ToByte(ov);
                        alarme += Convert.ToString(dt[i]);
                    }
                    // Empty slots add nothing, so the list can hold fewer than five numbers.
                    InsertContactList(listContact2, alarme);
                    alarme = "";
                }
                end_temp += 8;
            }
        }

        /// <summary>
        /// Scans DefaultBlockSize bytes from HotLine in MaxUsbLength chunks, each split into
        /// 16-byte records, and shows the last valid record in txtSigame. A record starting with
        /// 0xFF is skipped. A record whose bytes 14 and 15 are both zero clears has_some_data_condo
        /// and is skipped. For example, records A (valid) then B (zero tail) leave records = [A]
        /// with the flag false, so the box stays empty.
        /// </summary>
        private void carregarSigame()
        {
            uint CODES = _equip.EquipConst.HotLine;
            var hotline_size = _equip.EquipConst.DefaultBlockSize;
            
            uint CODES_MAX = _equip.EquipConst.HotLine + hotline_size;
            bool out_of_bounds = false;

            TSSetControlText(txtSigame, "");
            List<string> records = new List<string>();

            bool has_some_data_condo = true;
            while (CODES < CODES_MAX && !out_of_bounds)
            {
                // CODES advances by the full chunk length after each read, so every address in the
                // range is covered once.
                byte[] EP = new byte[MaxUsbLength];
                if (!ReadMem(EP, CODES))
                {
                    SetMessage("Erro 6435", true);
                    return;
                }
                for(int i = 0; i < EP.Length; i += 16)
                {
                    var slice = EP.Slice(i, 16);
                    if (slice[0] == 0xFF)
                    {
                        continue;
                    }

                    // Only the last non-0xFF record examined decides the flag that the final
                    // display check uses.
                    if (slice[14] != 0 || slice[15] != 0)
                    {
                        has_some_data_condo = true;
                    }
                    else
                    {
                        has_some_data_condo = false;
                        continue;
                    }

                    // Called with the same 'f' cut, base 16 and two-digit '0' padding that the
                    // local ConvertByteArrayToString uses. Empty results are not collected.
                    string query = CyreRa.Utils.Converters.ByteArrayToString(slice, 'f', 16, 2, '0');
                    if (query != "")
                        records.Add(query);
                }
                CODES += (uint)EP.Length;
            }

            TSSetControlText(txtSigame, "");
            if (records.Count > 0 && has_some_data_condo)
            {
                TSSetControlText(txtSigame, records[records.Count - 1]);
            }
        }

        /// <summary>
        /// Fills listContact2 with five numbered porter slots "1 - " to "5 - ". A non-empty slot
        /// appends its bytes as hex until a 255 byte and is then cut at the first 'f'. Empty slots
        /// still add the bare prefix. For example, 12 34 5F FF gives "1 - 12345f", which is cut to
        /// "1 - 12345". enviarAgenda skips entries with "-".
        /// </summary>
        private void carregarPorteiro(uint endereco)
        {
            byte[] dt = new byte[8];
            byte i = 0;
            int end_count = 0;
            string st = (Convert.ToString(end_count + 1)) + " - ";

            ClearContactList(listContact2);
            while (end_count < 5)
            {
                if (!ReadMem(ref dt, endereco))
                {
                    SetMessage("Erro 6591", true);
                    return;
                }
                if (dt[0] != 255)
                {
                    for (i = 0; i < 8; i++)
                    {
                        if (dt[i] == 255)
                        {
                            break;
                        }
                        st += Convert.ToString(dt[i], 16).PadLeft(2, '0');
                    }

                    // The string is lowered before IndexOf, so an upper or lower 'F' both mark
                    // where the number ends.
                    if (st.Contains("F") || st.Contains("f"))
                    {
                        int fIndex = st.ToLowerInvariant().IndexOf('f');
                        st = st.Substring(0, fIndex);
                    }
                }

                InsertContactList(listContact2, st);
                endereco += 8;
                end_count++;
                // The prefix for the next slot is built before the loop condition is checked
                // again.
                st = (Convert.ToString(end_count + 1)) + " - ";
            }
        }

        /// <summary>
        /// Contact slot address for index i, with 8 bytes per record. For example, i = 3 gives
        /// ContactsCd + 24.
        /// </summary>
        uint GetAddresByIndex_ListApart_Contact(int i, EquipCTR ep=null)
        {
            if (ep == null)
                ep = _equip;
            return (uint)(ep.EquipConst.ContactsCd + i * 8);
        }

        /// <summary>
        /// Apartment slot address for index i, with 4 bytes per record. For example, i = 3 gives
        /// HotLine + 12.
        /// </summary>
        uint GetAddresByIndex_ListApart_Condo(int i, EquipCTR ep=null)
        {
            if (ep == null)
                ep = _equip;
            return (uint)(ep.EquipConst.HotLine + i * 4);
        }

        /// <summary>
        /// Maps a contact address to the apartment slot with the same index. For example,
        /// ContactsCd + 24 gives index 3 and so HotLine + 12. The inner lookup is called without
        /// ep, so it uses _equip's HotLine.
        /// </summary>
        uint GetAddresByAddress_ListApart_Condo(uint contact_address, EquipCTR ep=null)
        {
            if (ep == null)
                ep = _equip;
            uint base_addr = ep.EquipConst.ContactsCd;
            // Integer division drops any remainder, so ContactsCd + 27 also gives index 3.
            int i = (int)((contact_address - base_addr) / 8);
            return GetAddresByIndex_ListApart_Condo(i);
        }

        /// <summary>
        /// The reverse mapping: apartment address, then index, then contact address. The inner
        /// lookup also uses _equip.
        /// </summary>
        uint GetAddresByAddress_ListApart_Contact(uint condo_address, EquipCTR ep=null)
        {
            if (ep == null)
                ep = _equip;
            uint base_addr = ep.EquipConst.HotLine;
            int i = (int)((condo_address - base_addr) / 4);
            return GetAddresByIndex_ListApart_Contact(i);
        }

        /// <summary>
        /// Turns raw apartment and contact bytes into digit strings and adds the pair. Each string
        /// is cut at its first 'f'. For example, apartment bytes 01 02 FF FF give "0102".
        /// </summary>
        bool AddNewApartEntry(byte[] apt, byte[] cont, bool bulk=false)
        {
            string apt_cond = "";
            string apt_cont = "";

            for (int i = 0; i < apt.Length; i++)
            {
                apt_cond += Convert.ToString(apt[i], 16).PadLeft(2, '0');
            }
            // The contact's last byte is the flag and is left out of its digits.
            for (int i = 0; i < cont.Length - 1; i++)
            {
                apt_cont += Convert.ToString(cont[i], 16).PadLeft(2, '0');
            }

            int condTrimIndex = apt_cond.IndexOf('f');
            int contTrimIndex = apt_cont.IndexOf('f');

            if (condTrimIndex != -1)
            {
                apt_cond = apt_cond.Remove(condTrimIndex);
            }
            if (contTrimIndex != -1)
            {
                apt_cont = apt_cont.Remove(contTrimIndex);
            }

            return AddAppartEntry(apt_cond, apt_cont, bulk);
        }

        /// <summary>
        /// Shows the same contact count on all three labels and returns it. For Tipo 80, 81, 114
        /// and 113 the listContact2 entries are not counted. For example, lists of 3, 5 and 2 on
        /// Tipo 80 count 5.
        /// </summary>
        private int atualizarContAgenda()
        {
            string text;
            int cont = listContact1.Items.Count + listContact2.Items.Count + listContact3.Items.Count;
            if (_equip.Tipo == 80 || _equip.Tipo == 81 || _equip.Tipo == 114 || _equip.Tipo == 113)
            {
                cont -= listContact2.Items.Count;
            }

            if (cont == 0)
                text = LanguageMngr.GetStringCI("Agenda vazia");
            else
                text = LanguageMngr.GetStringCI("{0} número(s) na agenda").Format(cont);

            TSSetControlText(lblListAmmount1, text);
            TSSetControlText(lblListAmmount2, text);
            TSSetControlText(lblListAmmount3, text);
            return cont;
        }

        /// <summary>
        /// Returns true when every compared index matches. Indices listed in ignore are skipped,
        /// and comparison stops at the shorter array. For example, an 8-byte actual against a
        /// 256-byte expected compares only 8 bytes, and an empty array always gives true.
        /// </summary>
        bool CheckArray(byte[] actual, byte[] expected, params int[] ignore)
        {
            List<int> ignored = new List<int>();
            for(int i=0; i < ignore.Length; i++)
            {
                ignored.Add(ignore[i]);
            }
            for(int i=0; i<actual.Length && i < expected.Length; i++)
            {
                if (!ignored.Contains(i))
                {
                    if (actual[i] != expected[i])
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Runs the contact upload in a fixed order. Condo types go through sendCondoConfig.
        /// Porter-online or Bravo units, except the MP1T Slim, go through the external-memory send.
        /// RS485 access rules are deleted and then resent, the Slim list is sent, and enviarAgenda
        /// writes at ContactAddress last. The first false result stops the sequence.
        /// </summary>
        bool SendContactList()
        {
            if(_equip.Tipo == 120 || _equip.Tipo == 121 || _equip.Tipo == 122 || _equip.Tipo == 138 || _equip.Tipo == 154)
            {
                if (!sendCondoConfig())
                    return false;
            }else if(_equip.IsPorteiroOnline || _equip.IsBravo)
            {
                if(!_equip.IsMP1T_Slim)
                    if (!sendContatctsExternalMemory())
                        return false;
            }

            if(_equip.Status.RS485_Enabled && !_equip.IsBravo)
            {

                // All rules are resent only after the delete succeeds. A failed delete returns
                // false without sending.
                if (SendDeleteAllAccessRules485EM())
                {
                    if (!SendAllAccessRules485())
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            if(_equip.IsMP1T_Slim)
            {
                if (!SendContactList_MP1T_Slim())
                    return false;
            }
            if (!enviarAgenda(_equip.EquipConst.ContactAddress))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Picks the alarm address by Tipo: 0xfc40 for 80, 114 and 113, 0x1FC40 for 81, and the
        /// GPRS variant for 144. Other types send nothing. The send results are not checked, and
        /// the method always returns true.
        /// </summary>
        private bool SendAlarmeConfig()
        {
            //------ enviar alarmes
            if (_equip.Tipo == 80) 
                enviarAlarme(0xfc40);
            else if(_equip.Tipo == 114 || _equip.Tipo == 113)
                enviarAlarme(0xfc40);
            else if (_equip.Tipo == 81)
                enviarAlarme(0x1FC40);
            else if (_equip.Tipo == 144)
            {
                enviarAlarmeGPRS(0x1FC40);
            }

            return true;
        }

        /// <summary>
        /// Writes listContact1 and, for some types, listContact3 after the apartment records. Each
        /// 8-byte record is written, read back and compared, with up to three tries. The first
        /// record that still fails stops the method with false.
        /// </summary>
        private bool SendContactListPorteiro(uint endereco)
        {

            // Leaves RowCount * 8 bytes at endereco free, one 8-byte record per dataApart row. For
            // example, with endereco E and 3 rows, listContact1 starts at E + 24.
            uint CODES_DOIS = (uint)(endereco + (dataApart.RowCount * 8));
            int cont = listContact1.Items.Count;
            uint temp_boot = CODES_DOIS;
            for (int i = 0; i < cont; i++)
            {
                string temp = listContact1.Items[i].ToString();
                CODES_DOIS = (uint)(temp_boot + (i * 8));

                // Fourteen hex digits fill bytes 0 to 6. Byte 7 is kept for the 0xFF flag.
                if (temp.Length > 14)
                {
                    SetMessage("Erro tamanho contato incorreto", true);
                    return false;
                }

                byte[] BOX = ConvertStringToByteArray(temp, 8);
                BOX[7] = 0xFF;
                int errorcount = 0;
                bool sendstate = true;
                // A continue inside this do-while jumps to the errorcount test, so a failed
                // read-back or a mismatch still uses up one of the three attempts.
                do
                {
                    bool status = ProgMem(CODES_DOIS, BOX, CodeConfirm, false);
                    errorcount += 1;
                    if (status)
                    {
                        sendstate = true;
                        byte[] check = new byte[BOX.Length];

                        if (!ReadMem(ref check, CODES_DOIS))
                        {
                            sendstate = false;
                            continue;
                        }

                        for (int k = 0; k < check.Length; k++)
                        {
                            if (check[k] != BOX[k])
                            {
                                sendstate = false;
                                break;
                            }
                        }
                        if(!sendstate)
                            continue;
                        break;
                    }
                    else
                        sendstate = false;
                        
                }while (errorcount < 3);
                if (!sendstate)
                {
                    SetMessage("Erro 2657", true);
                    return false;
                }
            }

            // For types 121, 122, 138 and 154, listContact3 is written after listContact1 with the
            // 0x33 flag.
            if (_equip.Tipo == 121 || _equip.Tipo == 122 || _equip.Tipo == 138 || _equip.Tipo == 154)
            {
                // CODES_DOIS holds the last listContact1 slot, so adding 8 gives the next free
                // slot. With an empty listContact1 it is still the start address, and listContact3
                // then begins one slot further on.
                temp_boot = CODES_DOIS + 8;
                cont = listContact3.Items.Count;
                for (int i = 0; i < cont; i++)
                {
                    CODES_DOIS = (uint)(temp_boot + (i * 8));
                    string temp = listContact3.Items[i].ToString();

                    if (temp.Length > 14)
                    {
                        SetMessage("Erro tamanho do contato", true);
                        return false;
                    }

                    // Padding to 16 hex characters gives exactly 8 bytes. For example, "1234"
                    // becomes 12 34 FF FF FF FF FF, with byte 7 then set to 0x33.
                    temp = temp.PadRight(16, 'F');
                    byte[] BOX = new byte[8];
                    for (int k = 0; k < 8; k++)
                    {
                        BOX[k] = Convert.ToByte(temp.Substring(k * 2, 2), 16);
                    }

                    BOX[7] = 0x33;

                    int errorCount = 0;
                    bool sendstate;
                    do
                    {
                        sendstate = false;
                        bool status = ProgMem(CODES_DOIS, BOX, CodeConfirm, false);
                        errorCount++;
                        if (status)
                        {
                            sendstate = false;
                            byte[] check = new byte[BOX.Length];
                            if (ReadMem(ref check, CODES_DOIS))
                            {
                                sendstate = CheckArray(check, BOX);
                                if (sendstate)
                                    break;
                            }
                        }

                    } while (errorCount < 3);
                    if (!sendstate)
                    {
                        SetMessage("Erro 7011", true);
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Copies only the string items. Items of any other type are dropped, so the result can be
        /// shorter than Items.Count.
        /// </summary>
        List<string> LoadList(ListBox ls)
        {
            List<string> outList = new List<string>();
            foreach(object u in ls.Items)
            {
                if(u is string)
                {
                    outList.Add(u.ToString());
                }
            }
            return outList;
        }

        /// <summary>
        /// Condo types delegate to SendContactListPorteiro. Other types erase MaxAgenda * 8 bytes
        /// from ContactAddress. They then write listContact1 (flag 0xFF), listContact2 (a flag that
        /// depends on the type, skipped for 80, 114 and 113) and listContact3 one after another
        /// from endereco. Each record is verified by read-back with up to three tries.
        /// </summary>
        private bool enviarAgenda(uint endereco)
        {
            byte[] dt = new byte[8];
            uint CODES = endereco;
            int cont;
            string ct = "";

            //Porteiros Modelos Condomínio possuem local próprio para gravar os dados
            if ((_equip.Tipo == 120 && (_equip.Version >= 1 || (_equip.Subversion >= 2 && _equip.Version == 1))) ||
                _equip.Tipo == 121 || _equip.Tipo == 122 || _equip.Tipo == 138 || _equip.Tipo == 154)
            {
                // The Tipo 120 test also passes when Version is at least 1.
                if (!SendContactListPorteiro(endereco))
                    return false;
            }
            else
            {
                //------ apagar agenda existente
                uint CODES_Boot = _equip.EquipConst.ContactAddress;

                // Example: MaxAgenda 100 and DefaultBlockSize 256 give 800 bytes, erased at
                // offsets 0, 256, 512 and 768.
                int CODES_LEN = _equip.EquipConst.MaxAgenda * 8;
                long CODES_MAX = CODES_Boot + CODES_LEN;

                for (uint i = CODES_Boot; i < CODES_MAX; i += (uint)_equip.EquipConst.DefaultBlockSize)
                {
                    if (!EraseMem(i))
                    {
                        SetMessage("Erro 7077", true);
                        return false;
                    }
                }
                int contErro = 0;
                bool valido;

                //------ preencher agenda
                cont = listContact1.Items.Count;
                List<string> CODELST = LoadList(listContact1);
                for (int i = 0; i < cont; i++)
                {
                    ct = CODELST[i];

                    // More than 14 digits would not fit in the 7 data bytes, because byte 7 holds
                    // the flag.
                    if (ct.Length > 14)
                    {
                        SetMessage("Erro tamanho do contato", true);
                        return false;
                    }

                    // Short numbers are padded with 'F' filler. For example, "987" becomes 98 7F
                    // FF FF FF FF FF FF before the flag byte is set.
                    ct = ct.PadRight(16, 'F');
                    dt = new byte[8];
                    for (int k = 0; k < 8; k++)
                    {
                        dt[k] = Convert.ToByte(ct.Substring(k * 2, 2), 16);
                    }

                    dt[7] = 0xFF;
                    contErro = 0;
                    valido = false;
                    // Each try writes, reads back and compares. The loop ends early on a match and
                    // otherwise after three attempts.
                    do
                    {
                        bool status = ProgMem(CODES, dt, CodeConfirm, false);
                        contErro += 1;
                        if (status)
                        {
                            valido = false;
                            byte[] check = new byte[dt.Length];

                            // Skipping to the loop test counts a failed read-back as a used
                            // attempt.
                            if (!ReadMem(ref check, CODES))
                                continue;
                            valido = CheckArray(check, dt);
                            if (valido)
                                break;
                        }
                    } while (contErro < 3);
                    if (!valido)
                    {
                        SetMessage("Erro 7142", true);
                        return false;
                    }
                    CODES += 8;
                }

                CODELST = LoadList(listContact2);
                // The porter types 80, 114 and 113 keep their alarm slots in this list, and
                // SendAlarmeConfig writes them.
                if (_equip.Tipo != 80 && _equip.Tipo != 114 && _equip.Tipo != 113)
                {
                    cont = listContact2.Items.Count;
                    for (int i = 0; i < cont; i++)
                    {
                        // Entries with "-" (the "n - " porter slots) are skipped.
                        ct = CODELST[i];
                        if (ct.Contains("-"))
                        {
                            continue;
                        }
                        ct = CODELST[i];
                        if (ct.Length > 14)
                        {
                            SetMessage("Erro tamanho do contato", true);
                            return false;
                        }

                        ct = ct.PadRight(16, 'F');
                        dt = new byte[8];
                        for (int k = 0; k < 8; k++)
                        {
                            dt[k] = Convert.ToByte(ct.Substring(k * 2, 2), 16);
                        }

                        // These flags are the ones carregarAgenda maps back: 0x33 to listContact2
                        // on Tipo 81, 0x10 on Tipo 128, and 0x22 otherwise.
                        if (_equip.Tipo == 81)
                        {
                            dt[7] = 0x033; //51
                        }
                        else if (_equip.Tipo == 128)
                        {
                            dt[7] = 0x10; //16
                        }
                        else
                        {
                            dt[7] = 0x22; //34
                        }

                        contErro = 0;
                        valido = false;
                        do
                        {
                            bool status = ProgMem(CODES, dt, CodeConfirm, false);
                            contErro += 1;
                            if (status)
                            {
                                valido = false;
                                byte[] check = new byte[dt.Length];
                                if(ReadMem(ref check, CODES))
                                {
                                    valido = CheckArray(check, dt);
                                    if (valido)
                                        break;
                                }                                
                            }
                        } while (contErro < 3);
                        if (!valido)
                        {
                            SetMessage("Erro 7230", true);
                            return false;
                        }
                        CODES += 8;
                    }
                }

                CODELST = LoadList(listContact3);
                cont = listContact3.Items.Count;
                for (int i = 0; i < cont; i++)
                {
                    ct = CODELST[i];
                    if (ct.Contains("-"))
                    {
                        continue;
                    }
                    if (ct.Length > 14)
                    {
                        SetMessage("Erro tamanho do contato", true);
                        return false;
                    }

                    ct = ct.PadRight(16, 'F');
                    dt = new byte[8];
                    for (int k = 0; k < 8; k++)
                    {
                        dt[k] = Convert.ToByte(ct.Substring(k * 2, 2), 16);
                    }

                    // The default is 0x33. Tipo 81 uses 0x22 and Tipo 128 uses 5, matching the
                    // listContact3 routing in carregarAgenda.
                    dt[7] = 0x033; //51

                    if (_equip.Tipo == 81)
                    {
                        dt[7] = 0x022; //34
                    }
                    else if (_equip.Tipo == 128)
                    {
                        dt[7] = 0x05; //5
                    }

                    int errorCount = 0;
                    bool sendstate = false;
                    do
                    {
                        bool status = ProgMem(CODES, dt, CodeConfirm, false);
                        // Called after every write attempt here. Its result is not checked.
                        EraseMem(12);
                        errorCount += 1;
                        if (status)
                        {
                            sendstate = false;
                            byte[] check = new byte[dt.Length];
                            if (ReadMem(ref check, CODES))
                            {
                                sendstate = CheckArray(check, dt);
                                if (sendstate)
                                    break;
                            }
                        }

                    } while (errorCount < 3);
                    if (!sendstate)
                    {
                        SetMessage("Erro 7316", true);
                        return false;
                    }
                    // CODES keeps growing across all three lists, so the records sit back to back
                    // with no gaps.
                    CODES += 8;
                }

            }
            return true;
        }

        /// <summary>
        /// Reads the current settings block, lets ReadConfig overwrite it from the form, erases it,
        /// writes it back, and verifies it with byte 46 left out of the comparison. The block size
        /// depends on the model: 64 by default, 128 for Bravo or porter-online units (256 from
        /// Subversion 15), and 256 for MPTR from Subversion 224, Bravo SIP, Tipo 85 and Tipo 18.
        /// Extra data for specific types is sent afterwards.
        /// </summary>
        private bool enviarConfig(uint endereco)
        {
            
            byte[] dataConfig = new byte[64];
            if(_equip.IsBravo || _equip.IsPorteiroOnline)
            {
                dataConfig = new byte[128];
                if (_equip.Subversion >= 15)
                    dataConfig = new byte[256];
            }
            if(_equip.IsMPTR && _equip.Subversion >= 224)
            {
                dataConfig = new byte[256];
            }
            if(_equip.IsBravo && _equip.IsSIP)
            {
                dataConfig = new byte[256];
            }
            if (_equip.Tipo == 85)
            {
                dataConfig = new byte[256];
            }
            if(_equip.Tipo == 18)
            {
                dataConfig = new byte[256];
            }
            // The block is read first so that bytes ReadConfig does not set keep their stored
            // values.
            if (!ReadMem(ref dataConfig, endereco))
            {
                SetMessage("Erro ao enviar a configuração. Tente novamente", true);
                return false;
            }

            // ReadConfig reads form controls, so it runs on the UI thread. It gives null for a
            // value it cannot store, and then the panel's block is left as it is.
            this.Invoke(new MethodInvoker(() =>
            {
                dataConfig = ReadConfig(dataConfig);
            }));
            if (dataConfig == null)
            {
                SetMessage("Valor inválido", true);
                return false;
            }

            if (!EraseMem(endereco))
            {
                SetMessage("Erro 7359", true);
                return false;
            }

            int contErro = 0;
            bool sendstate = false;
            bool valido = true;
            do
            {
                sendstate = ProgMem(endereco, dataConfig, CodeConfirm, false);
                EraseMem(12);
                contErro += 1;
                if (sendstate)
                {
                    valido = true;
                    byte[] check = new byte[dataConfig.Length];
                    sendstate = ReadMem(ref check, endereco);
                    if (sendstate)
                    {
                        // Byte 46 is not compared, so a difference there does not fail the check.
                        valido = CheckArray(check, dataConfig, 46);
                        if (valido)
                        {
                            break;
                        }
                    }
                }
            } while (contErro < 3);
            // valido starts as true. If all three ProgMem calls fail, this test passes, and the
            // failure is reported by the sendstate check further down.
            if (!valido)
            {
                SetMessage("Erro ao enviar a configuração. Tente novamente", true);
                return false;
            }

            if (_equip.Tipo == 85)
            {
                // For Tipo 85, the HotLine block is erased, then after a 100 ms pause the
                // follow-me text is written there. A failed erase aborts with its own message.
                if (EraseMem(_equip.EquipConst.HotLine))
                {
                    Thread.Sleep(100);
                    byte[] siga_me = TSGetTextControl(txtSigame).AsCompactedString();
                    if (!ProgMem(_equip.EquipConst.HotLine, siga_me, CodeConfirm, false))
                    {
                        SetMessage("Erro 7407", true);
                        return false;
                    }
                }
                else
                {
                    SetMessage("Erro ao apagar a memoria", true);
                    return false;
                }
            }

            if (_equip.Tipo == 81 || _equip.Tipo == 128)
            {
                string siga_me = TSGetTextControl(txtSigame);
                // The text is padded with 'F' and its first 16 characters become 8 bytes. For
                // example, "98765" gives 98 76 5F FF FF FF FF FF. Non-hex text throws
                // FormatException.
                siga_me = siga_me.PadRight(16, 'F');
                byte[] SIGAME = new byte[8];
                for (int i = 0; i < SIGAME.Length; i++)
                {
                    string temp = siga_me.Substring(i * 2, 2);
                    SIGAME[i] = Convert.ToByte(temp, 16);
                }

                // Written to a fixed address without a read-back check.
                if (!ProgMem(0x1D800, SIGAME, CodeConfirm, false))
                {
                    SetMessage("Error 1257", true); return false;
                }
            }

            if (_equip.Tipo == 144)
            {
                //Endereço para APN na memória.
                if (!enviarConfigGPRS(CApnAddress))
                    return false;
            }

            if(_equip.HasAPNConfig)
            {
                // The result of the APN send is not checked.
                SendApnConfig();
            }

            // Runs for every type. It returns true whatever happens.
            SendAlarmeConfig();

            // sendstate here still holds the outcome of the last write or read-back try of the
            // settings block.
            if (!sendstate)
            {
                SetMessage("Erro 7452", true);
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Erases the apartment region (MaxAgenda * 4 bytes from HotLine) and the contact region
        /// (MaxAgenda * 8 bytes from ContactsCd) in 1024-byte blocks. It then writes each region as
        /// one array from the dataApart grid, without reading it back. Row i's contact at
        /// ContactsCd + 8i pairs with its apartment at HotLine + 4i.
        /// </summary>
        bool sendCondoConfig()
        {
            int MAX_AGENDA = _equip.EquipConst.MaxAgenda;
            var BOOT_DT_COND = _equip.EquipConst.ContactsCd;
            var BOOT_DT_HOT = _equip.EquipConst.HotLine;
            // Both counts are rounded up. For example, MaxAgenda 300 gives 1200 / 1024, so 2
            // apartment blocks, and 2400 / 1024, so 3 contact blocks.
            int BLOCOS_MAX = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(MAX_AGENDA) * 4.0 / 1024.0));
            int BLOCOS_MAX_INC_COND = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(MAX_AGENDA) * 8.0 / 1024.0));

            var addr = BOOT_DT_HOT;
            for (int i = 0; i < BLOCOS_MAX; i++)
            {
                addr = (uint)((1024 * i) + BOOT_DT_HOT);
                if (!EraseMem(addr))
                {
                    return false;
                }
            }

            for (int i = 0; i < BLOCOS_MAX_INC_COND; i++)
            {
                addr = (uint)((1024 * i) + BOOT_DT_COND);
                if (!EraseMem(addr))
                {
                    return false;
                }
            }

            byte[] arrayCondCont = GetArrayCondContact();
            // An empty grid skips the write, and the region is left erased.
            if(arrayCondCont.Length != 0)
            {
                if (!ProgMem(BOOT_DT_COND, arrayCondCont, CodeConfirm, false))//Grava dados dos contatos
                {
                    return false;
                }
            }

            byte[] arrayCondApto = GetArrayCondApto();
            if(arrayCondApto.Length != 0)
            {
                if(!ProgMem(BOOT_DT_HOT, arrayCondApto, CodeConfirm, false))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Builds one 8-byte contact record per grid row from column 1. The flag is 0xFF on Tipo
        /// 154 and 0x44 otherwise, and 0x44 is the flag carregarAgenda sends through the apartment
        /// lookup.
        /// </summary>
        byte[] GetArrayCondContact()
        {
            List<byte> CondArray = new List<byte>();
            for (int i = 0; i < dataApart.RowCount; i++)
            {
                var item = dataApart[1, i].GetEditedFormattedValue(i, DataGridViewDataErrorContexts.Parsing);
                byte[] paddedBlock = ConvertStringToByteArray((string)item, 8);
                if (_equip.Tipo == 154)
                    paddedBlock[7] = 0xFF;
                else
                    paddedBlock[7] = 0x44;
                CondArray.AddRange(paddedBlock);
            }
            return CondArray.ToArray();
        }

        /// <summary>
        /// Pads str to 2 * length_out characters and parses each pair as hex. For example, "123"
        /// with length 4 becomes "123fffff", then 12 3F FF FF. Longer input is cut to the first 2 *
        /// length_out characters, and non-hex text throws FormatException.
        /// </summary>
        byte[] ConvertStringToByteArray(string str, int length_out, char padding = 'f')
        {
            string temp = str.PadRight(length_out * 2, padding);
            byte[] arrOut = new byte[length_out];
            for (int i = 0; i < length_out; i++)
            {
                string g = temp.Substring(i * 2, 2);
                arrOut[i] = Convert.ToByte(g, 16);
            }
            return arrOut;
        }

        /// <summary>
        /// Joins each byte as padded digits in the given base, then cuts at the first trim
        /// character. For example, 12 34 5F FF gives "12345fff" and then "12345". A byte like 0x1F
        /// also cuts early: 01 1F gives "011".
        /// </summary>
        static string ConvertByteArrayToString(byte[] arr, char trim='f', int encoding=16, int padding_len=2, char padding_char='0')
        {
            string outVal = "";
            for (int i = 0; i < arr.Length; i++)
            {
                outVal += Convert.ToString(arr[i], encoding).PadLeft(padding_len, padding_char);
            }
            int trimIndex = outVal.IndexOf(trim);
            if (trimIndex != -1)
            {
                outVal = outVal.Remove(trimIndex);
            }
            return outVal;
        }

        /// <summary>
        /// Builds one 4-byte apartment record per grid row from column 0, in the same row order as
        /// GetArrayCondContact so the two stay paired by index.
        /// </summary>
        byte[] GetArrayCondApto()
        {
            List<byte> ApArray = new List<byte>();
            for(int linha = 0; linha < dataApart.RowCount; linha++)
            {
                var item = dataApart[0, linha].GetEditedFormattedValue(linha, DataGridViewDataErrorContexts.Parsing);
                byte[] paddedBlock = ConvertStringToByteArray((string)item, 4);
                ApArray.AddRange(paddedBlock);
            }
            return ApArray.ToArray();
        }

    }
}
