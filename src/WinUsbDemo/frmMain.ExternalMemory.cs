using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CyreRa;
using CyreRa.Utils;

namespace WinUsbDemo
{
    /// <summary>
    /// The panel's external memory (EM): apartments with their contacts, access rules, RS485
    /// rules, the event log, and the tag and Wiegand readers. Every operation is an OUT command
    /// whose result is polled on a status code, then an IN fetch when there is data to read.
    /// </summary>
    internal partial class frmMain : Form, ITagManager
    {
        #region EM transport

        /// <summary>
        /// How many times a status code is polled, 10 ms apart, while the panel reports
        /// Processing.
        /// </summary>
        private const int EMPollTries = 100;

        /// <summary>
        /// Sends one EM command and polls statusCode until the panel leaves Processing. A failed
        /// transfer gives USBError. The caller holds the USB lock.
        /// </summary>
        private EMOperationStatus SendEMCommand(EMPacketType code, byte[] payload, EMPacketType statusCode)
        {
            if (!myWinUsbDevice.CommandOutbound((byte)code, payload))
                return EMOperationStatus.USBError;

            byte[] status = new byte[1];
            for (int i = 0; i < EMPollTries; i++)
            {
                if (!myWinUsbDevice.CommandInbound((byte)statusCode, ref status))
                    return EMOperationStatus.USBError;
                if ((EMOperationStatus)status[0] != EMOperationStatus.Processing)
                    return (EMOperationStatus)status[0];
                Thread.Sleep(10);
            }
            return EMOperationStatus.Processing;
        }

        #endregion

        #region Apartments (EM numbers)

        /// <summary>
        /// Replaces the panel's apartments with those of the apartment grid, one
        /// Apartment.Serialize packet each. A panel that refuses an apartment has its memory full,
        /// which is thrown as DeviceMemoryMaxedOut.
        /// </summary>
        private bool sendContatctsExternalMemory()
        {
            ApartList list = LoadApartList();

            // The grid has one row per contact, so the rows of one apartment are joined here.
            var aparts = new List<Apartment>();
            foreach (var row in list)
            {
                var apart = aparts.FirstOrDefault(t => t.Number == row.Key);
                if (apart == null)
                {
                    apart = new Apartment(row.Key);
                    aparts.Add(apart);
                }
                apart.AddContact(row.Value);
            }

            WaitLockUSB(-1);
            try
            {
                if (SendEMCommand(EMPacketType.SET_DELETE_ALL, new byte[] { 1 }, EMPacketType.GET_STATUS_OPERATION) != EMOperationStatus.Done)
                {
                    SetMessage(LanguageMngr.GetStringCI("Erro ao gravar a memória externa"), true);
                    return false;
                }

                for (int i = 0; i < aparts.Count; i++)
                {
                    SetMessage(LanguageMngr.GetStringCI("Enviando apartamento {0} de {1}").Format(i + 1, aparts.Count), true);
                    var status = SendEMCommand(EMPacketType.SET_NUMBER_MEMORY, aparts[i].Serialize(), EMPacketType.GET_STATUS_OPERATION);
                    if (status == EMOperationStatus.Error)
                        throw new DeviceMemoryMaxedOut(LanguageMngr.GetStringCI("Memória do equipamento cheia: apartamento {0}").Format(aparts[i].Number));
                    if (status != EMOperationStatus.Done)
                    {
                        SetMessage(LanguageMngr.GetStringCI("Erro ao gravar a memória externa"), true);
                        return false;
                    }
                }
                return true;
            }
            finally
            {
                ReleaseLockUSB(-1);
            }
        }

        /// <summary>
        /// Reads the panel's apartments back as (apartment, contact) pairs, the way the apartment
        /// grid holds them; an apartment without contacts gives one pair with a null contact.
        /// Returns null when the panel does not answer.
        /// </summary>
        private ApartList ReadExternalMemoryAparts()
        {
            var list = new ApartList();
            WaitLockUSB(-1);
            try
            {
                if (SendEMCommand(EMPacketType.SET_REQUEST_COUNT_NUMS, new byte[] { 1 }, EMPacketType.GET_STATUS_OPERATION) != EMOperationStatus.Done)
                    return null;
                byte[] count = new byte[2];
                if (!myWinUsbDevice.CommandInbound((byte)EMPacketType.GET_TOTAL_APTO_MEMORY, ref count))
                    return null;

                int total = count[0] | (count[1] << 8);
                for (int i = 0; i < total; i++)
                {
                    if (SendEMCommand(EMPacketType.SET_REQUEST_NUMBER_MEMORY, new byte[] { (byte)i, (byte)(i >> 8) }, EMPacketType.GET_STATUS_OPERATION) != EMOperationStatus.Done)
                        return null;
                    byte[] record = new byte[MaxUsbLength];
                    if (!myWinUsbDevice.CommandInbound((byte)EMPacketType.GET_NUMBER_MEMORY, ref record))
                        return null;

                    // The record is the Apartment.Serialize layout: the apartment, then up to
                    // three 16-byte contacts; an unused contact is all zeros.
                    string apart = ConvertByteArrayToString(record.Take(4).ToArray());
                    int contacts = 0;
                    for (int k = 4; k + 16 <= record.Length; k += 16)
                    {
                        byte[] contact = record.Skip(k).Take(16).ToArray();
                        if (contact[0] == 0xFF || contact.All(t => t == 0))
                            continue;
                        list.Add(apart, ConvertByteArrayToString(contact));
                        contacts++;
                    }
                    if (contacts == 0)
                        list.Add(apart, null);
                }
                return list;
            }
            finally
            {
                ReleaseLockUSB(-1);
            }
        }

        private void LogExternal(string text)
        {
            txtLogExternal.AppendText(text + Environment.NewLine);
        }

        private void btReadExternal_Click(object sender, EventArgs e)
        {
            var list = ReadExternalMemoryAparts();
            if (list == null)
            {
                LogExternal(LanguageMngr.GetStringCI("Erro ao ler a memória externa"));
                return;
            }
            LogExternal(LanguageMngr.GetStringCI("{0} apartamento(s) na memória externa").Format(list.CountDistinct()));
            foreach (var item in list)
                LogExternal(item.Key + ": " + item.Value);
        }

        private void btWriteExternal_Click(object sender, EventArgs e)
        {
            try
            {
                if (sendContatctsExternalMemory())
                    LogExternal(LanguageMngr.GetStringCI("Apartamentos gravados na memória externa"));
                else
                    LogExternal(LanguageMngr.GetStringCI("Erro ao gravar a memória externa"));
            }
            catch (DeviceMemoryMaxedOut ex)
            {
                LogExternal(ex.Message);
            }
        }

        private void btDeleteExternal_Click(object sender, EventArgs e)
        {
            EMOperationStatus status;
            WaitLockUSB(-1);
            try
            {
                status = SendEMCommand(EMPacketType.SET_DELETE_ALL, new byte[] { 1 }, EMPacketType.GET_STATUS_OPERATION);
            }
            finally
            {
                ReleaseLockUSB(-1);
            }
            LogExternal(status == EMOperationStatus.Done
                ? LanguageMngr.GetStringCI("Apartamentos apagados da memória externa")
                : LanguageMngr.GetStringCI("Erro ao apagar a memória externa"));
        }

        private void btClearEMLog_Click(object sender, EventArgs e)
        {
            txtLogExternal.Clear();
        }

        /// <summary>
        /// The Slim keeps its apartments in the flash tables of the condominium models: contact i
        /// at ContactsCd + 8i and its apartment at HotLine + 4i.
        /// </summary>
        private bool SendContactList_MP1T_Slim()
        {
            return sendCondoConfig();
        }

        #endregion

        #region Access rules

        /// <summary>
        /// The 32-byte access-rule record. The first 13 bytes are the panel's key for the rule
        /// (password, access type, apartment), in the layout of the tag test request.
        /// </summary>
        private byte[] AccessRuleRecord(AccessControlEntry acc)
        {
            byte[] record = new byte[32];
            record.Fill<byte>(0xFF);
            byte[] password = acc.Password.AsCompactedString();
            Array.ConstrainedCopy(password, 0, record, 0, Math.Min(password.Length, 8));
            record[8] = (byte)acc.SAccessType;
            Array.ConstrainedCopy(acc.Apartamento.AsCompactedString('f', 4), 0, record, 9, 4);
            record[13] = acc.IsFromAccessControl ? (byte)acc.ControleOutputType : (byte)acc.SOutputType;
            record[14] = acc.IsFromAccessControl ? (byte)acc.ControleEntryType : (byte)acc.SEntryType;
            if (acc.BeginingDate.HasValue)
            {
                record[15] = (byte)acc.BeginingDate.Value.Day;
                record[16] = (byte)acc.BeginingDate.Value.Month;
                record[17] = (byte)(acc.BeginingDate.Value.Year - 2000);
            }
            if (acc.BeginingTime.HasValue)
            {
                record[18] = (byte)acc.BeginingTime.Value.Hour;
                record[19] = (byte)acc.BeginingTime.Value.Minute;
            }
            if (acc.EndingDate.HasValue)
            {
                record[20] = (byte)acc.EndingDate.Value.Day;
                record[21] = (byte)acc.EndingDate.Value.Month;
                record[22] = (byte)(acc.EndingDate.Value.Year - 2000);
            }
            if (acc.EndingTime.HasValue)
            {
                record[23] = (byte)acc.EndingTime.Value.Hour;
                record[24] = (byte)acc.EndingTime.Value.Minute;
            }
            record[25] = acc.WeekRange.RawValue;
            record[26] = (byte)(acc.Deleted ? 1 : 0);
            return record;
        }

        /// <summary>
        /// The reverse of AccessRuleRecord. The password is packed hex with 'F' fill, so trailing
        /// F digits are taken as fill; a Senha has 4 digits, so those it lost come back.
        /// </summary>
        private AccessControlEntry AccessRuleFromRecord(byte[] record)
        {
            var acc = new AccessControlEntry(ConvertByteArrayToString(record.Skip(9).Take(4).ToArray()), true);
            acc.Password = Converters.CastHexArrayToString(record, 8).TrimEnd('F');
            acc.IsFromAccessControl = _equip.IsControleDeAcesso;
            if (acc.IsFromAccessControl)
            {
                acc.ControleOutputType = (AccessControlEntry.OutputControleAcesso)record[13];
                acc.ControleEntryType = (AccessControlEntry.InputControleAcesso)record[14];
                acc.SOutputType = AccessControlEntry.OutputType.None;
                acc.SEntryType = AccessControlEntry.EntryType.None;
            }
            else
            {
                acc.SOutputType = (AccessControlEntry.OutputType)record[13];
                acc.SEntryType = (AccessControlEntry.EntryType)record[14];
                if (acc.SEntryType == AccessControlEntry.EntryType.Senha)
                    acc.Password = acc.Password.PadRight(4, 'F');
            }
            if (record[15] != 0xFF)
                acc.BeginingDate = new DateTime(2000 + record[17], record[16], record[15]);
            if (record[18] != 0xFF)
                acc.BeginingTime = DateTime.Today.AddHours(record[18]).AddMinutes(record[19]);
            if (record[20] != 0xFF)
                acc.EndingDate = new DateTime(2000 + record[22], record[21], record[20]);
            if (record[23] != 0xFF)
                acc.EndingTime = DateTime.Today.AddHours(record[23]).AddMinutes(record[24]);
            acc.WeekRange.RawValue = record[25];
            acc.Deleted = (record[26] & 1) != 0;
            return acc;
        }

        /// <summary>
        /// Inserts the rules one packet each. The panel refuses a rule past its per-apartment or
        /// total limit, which is thrown as DeviceMemoryMaxedOut.
        /// </summary>
        private bool SendInsertAccessRules(AccessControlEntry[] accs)
        {
            WaitLockUSB(-1);
            try
            {
                foreach (var acc in accs)
                {
                    var status = SendEMCommand(EMPacketType.SET_INSERT_ACCESS_RULE, AccessRuleRecord(acc), EMPacketType.GET_STATUS_OPERATION_ACCESS);
                    if (status == EMOperationStatus.Error)
                        throw new DeviceMemoryMaxedOut(LanguageMngr.GetStringCI("Memória do equipamento cheia: apartamento {0}").Format(acc.Apartamento));
                    if (status != EMOperationStatus.Done)
                        return false;
                }
                return true;
            }
            finally
            {
                ReleaseLockUSB(-1);
            }
        }

        /// <summary>
        /// Deletes each rule by its key, the first 13 bytes of its record.
        /// </summary>
        private bool SendDeleteAccessRules(AccessControlEntry[] accs)
        {
            WaitLockUSB(-1);
            try
            {
                foreach (var acc in accs)
                {
                    byte[] key = AccessRuleRecord(acc).Take(13).ToArray();
                    if (SendEMCommand(EMPacketType.SET_DELETE_ACCESS_RULE, key, EMPacketType.GET_STATUS_OPERATION_ACCESS) != EMOperationStatus.Done)
                        return false;
                }
                return true;
            }
            finally
            {
                ReleaseLockUSB(-1);
            }
        }

        private bool SendDeleteAllAccessRules()
        {
            WaitLockUSB(-1);
            try
            {
                return SendEMCommand(EMPacketType.SET_DELETE_ALL_ACCESS_RULES, new byte[] { 1 }, EMPacketType.GET_STATUS_OPERATION_ACCESS) == EMOperationStatus.Done;
            }
            finally
            {
                ReleaseLockUSB(-1);
            }
        }

        /// <summary>
        /// Asks for the rules of one apartment (FF FF FF FF asks for all of them), then fetches
        /// records until the all-FF end record. Returns null when the panel does not answer.
        /// </summary>
        private List<byte[]> ReadAccessRuleRecords(byte[] apart, int max)
        {
            var records = new List<byte[]>();
            WaitLockUSB(-1);
            try
            {
                if (SendEMCommand(EMPacketType.SET_REQUEST_ACCESS_RULE, apart, EMPacketType.GET_STATUS_OPERATION_ACCESS) != EMOperationStatus.Done)
                    return null;
                while (records.Count < max)
                {
                    byte[] record = new byte[32];
                    if (!myWinUsbDevice.CommandInbound((byte)EMPacketType.GET_NEXT_ACCESS_RULE, ref record))
                        return null;
                    records.Add(record);
                    if (record.All(t => t == 0xFF))
                        break;
                }
                return records;
            }
            finally
            {
                ReleaseLockUSB(-1);
            }
        }

        private IEnumerable<AccessControlEntry> SendReadAllRuleApt(string apart)
        {
            var records = ReadAccessRuleRecords(apart.AsCompactedString('f', 4), int.MaxValue);
            if (records == null)
                return null;
            return records.Where(t => !t.All(b => b == 0xFF)).Select(AccessRuleFromRecord).ToList();
        }

        /// <summary>
        /// Debug read: the first access-rule record in the panel, raw, or the end record when
        /// there is none.
        /// </summary>
        private byte[] EMRequestAccessRuleTesteDrigo()
        {
            var records = ReadAccessRuleRecords(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF }, 1);
            return records == null ? null : records[0];
        }

        #endregion

        #region RS485 rules

        private bool SendDeleteAllAccessRules485EM()
        {
            WaitLockUSB(-1);
            try
            {
                return SendEMCommand(EMPacketType.SET_DELETE_ALL_REGRA_RS485, new byte[] { 1 }, EMPacketType.GET_STATUS_OPERATION) == EMOperationStatus.Done;
            }
            finally
            {
                ReleaseLockUSB(-1);
            }
        }

        /// <summary>
        /// One 10-byte record per row of the Blocos grid: apartment (4 packed bytes), address,
        /// operation (0 Fixo, 1 Pulsado), time, output, command character and command digit.
        /// </summary>
        private bool SendAllAccessRules485()
        {
            var records = new List<byte[]>();
            Invoke(new MethodInvoker(() =>
            {
                foreach (DataGridViewRow row in dgViewAccessControl.Rows)
                {
                    string apart = row.Cells[0].Value?.ToString();
                    if (row.IsNewRow || string.IsNullOrEmpty(apart))
                        continue;
                    string command = row.Cells[5].Value.ToString();
                    byte[] record = new byte[10];
                    Array.ConstrainedCopy(apart.AsCompactedString('f', 4), 0, record, 0, 4);
                    record[4] = Convert.ToByte(row.Cells[1].Value);
                    record[5] = (byte)(row.Cells[2].Value?.ToString() == LanguageMngr.GetStringCI("Pulsado") ? 1 : 0);
                    record[6] = Convert.ToByte(row.Cells[3].Value);
                    record[7] = Convert.ToByte(row.Cells[4].Value);
                    record[8] = (byte)command[0];
                    record[9] = (byte)(command[1] - '0');
                    records.Add(record);
                }
            }));

            WaitLockUSB(-1);
            try
            {
                foreach (var record in records)
                {
                    if (SendEMCommand(EMPacketType.SET_INSERT_REGRA_RS485, record, EMPacketType.GET_STATUS_OPERATION) != EMOperationStatus.Done)
                        return false;
                }
                return true;
            }
            finally
            {
                ReleaseLockUSB(-1);
            }
        }

        #endregion

        #region Event log

        /// <summary>
        /// Reads the panel's next event into the events grid. The 32-byte record is id (u16 LE),
        /// status, day, month, year-2000, hour, minute, second, line, apartment (4 packed bytes),
        /// contact (16 packed bytes), command and IO; all FF means there is no further event.
        /// </summary>
        private void SendReadEventLogEM()
        {
            byte[] record = new byte[32];
            bool read;
            WaitLockUSB(-1);
            try
            {
                read = SendEMCommand(EMPacketType.SET_REQUEST_EVENT_LOG, new byte[] { 1 }, EMPacketType.GET_STATUS_OPERATION) == EMOperationStatus.Done
                    && myWinUsbDevice.CommandInbound((byte)EMPacketType.GET_EVENT_LOG, ref record);
            }
            finally
            {
                ReleaseLockUSB(-1);
            }

            if (!read)
            {
                SetMessage(LanguageMngr.GetStringCI("Erro ao ler o evento"), true);
                return;
            }
            if (record.All(t => t == 0xFF))
            {
                SetMessage(LanguageMngr.GetStringCI("Nenhum evento novo"), true);
                return;
            }
            AddEventData(string.Format("{0};{1};{2:00}/{3:00}/{4:00};{5:00}:{6:00}:{7:00};{8};{9};{10};{11};{12}",
                record[0] | (record[1] << 8), record[2], record[3], record[4], record[5], record[6], record[7], record[8], record[9],
                ConvertByteArrayToString(record.Skip(10).Take(4).ToArray()),
                ConvertByteArrayToString(record.Skip(14).Take(16).ToArray()),
                ((int)record[30]).AsHexaString(), record[31]));
        }

        #endregion

        #region Tags and Wiegand

        /// <summary>
        /// Reads the card on the reader: 8 bytes of tag ID, then the apartment written on it (one
        /// decimal digit per byte, FF fill), which only a read with the apartment returns. Null
        /// when there is no card or no answer.
        /// </summary>
        private byte[] ReadTagDataInfo(bool readWithApart)
        {
            var request = readWithApart ? EMPacketType.SET_GET_READ_ALL_TAG_RFID : EMPacketType.SET_GET_READ_TAG_RFID;
            var info = (_equip.IsSmartGate || _equip.EquipConst.ST_Variant) ? EMPacketType.GET_INFO_TAG_RFID_ST : EMPacketType.GET_INFO_TAG_RFID;
            byte[] data = new byte[24];
            WaitLockUSB(-1);
            try
            {
                if (SendEMCommand(request, new byte[] { 1 }, EMPacketType.GET_STATUS_OPERATION_TAG_RFID) != EMOperationStatus.Done)
                    return null;
                if (!myWinUsbDevice.CommandInbound((byte)info, ref data))
                    return null;
                return data;
            }
            finally
            {
                ReleaseLockUSB(-1);
            }
        }

        /// <summary>
        /// Reads the last Wiegand frame (5 bytes) from a port; -1 goes out as FF, any port. A
        /// Wiegand frame carries no apartment, so readWithApart changes nothing here.
        /// </summary>
        private byte[] ReadDataFromWiegand(bool readWithApart, int port)
        {
            byte[] data = new byte[5];
            WaitLockUSB(-1);
            try
            {
                if (SendEMCommand(EMPacketType.SET_REQUEST_READ_WIEGAND, new byte[] { (byte)port }, EMPacketType.GET_CHECK_READ_WIEGAND) != EMOperationStatus.Done)
                    return null;
                if (!myWinUsbDevice.CommandInbound((byte)EMPacketType.GET_READ_WIEGAND, ref data))
                    return null;
                return data;
            }
            finally
            {
                ReleaseLockUSB(-1);
            }
        }

        /// <summary>
        /// Writes the apartment area of the card on the reader (up to 16 bytes, one decimal digit
        /// per byte, FF fill), as ReadAllDataFromTag reads it back.
        /// </summary>
        private bool WriteDataToRFIDTag(byte[] data)
        {
            WaitLockUSB(-1);
            try
            {
                return SendEMCommand(EMPacketType.SET_WRITE_INFO_TAG_RFID, data, EMPacketType.GET_STATUS_OPERATION_TAG_RFID) == EMOperationStatus.Done;
            }
            finally
            {
                ReleaseLockUSB(-1);
            }
        }

        #endregion
    }
}
