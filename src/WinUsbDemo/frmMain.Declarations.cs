/*
 * Declares the shared types of frmMain. These are delegate signatures for getting and setting
 * control properties and for device reads, state enums for read, phone and tag operations, and the
 * byte codes of device packet types. It also declares Apartment, which packs an apartment number
 * and its contacts into a fixed-size buffer of hex-digit bytes whose size is the frmMain constant
 * MaxUsbLength.
 */
using CyreRa.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net.Sockets;
using System.Resources;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace WinUsbDemo
{
    partial class frmMain : Form, CyreRa.ITagManager
    {
        #region DELEGATES

        public delegate void Act();
        private delegate void SetCheckedRadioCallback(RadioButton control, bool val);
        /// <summary>
        /// The buffer, the transferred length and the success flag are ref parameters, so the
        /// callee can hand all three results back to the caller.
        /// </summary>
        private delegate void ReadFromDeviceDelegate(byte pipeID, UInt32 bufferLength, ref byte[] buffer, ref UInt32 lengthTransferred, ref bool success);
        private delegate void TSSetTootStripVisibleCallback(ToolStripProgressBar pb, bool visible);
        private delegate void TSSetTootStripLabelVisibleCallback(ToolStripLabel lbl, bool visible);
        private delegate void TSSetControlEnableCallback(Control control, bool enable);
        private delegate void TSSetControlVisibleCallback(Control control, bool visible);
        private delegate void TSSetControlImageCallback(Label control, Image image);
        private delegate void TSSetControlTextCallback(Control control, string text);
        private delegate string TSGetControlTextCallback(Control control);
        private delegate void TSSetCheckedCheckBoxCallback(CheckBox control, bool val);
        private delegate bool TSGetCheckedCheckBoxCallback(CheckBox control);
        private delegate bool TSGetCheckedRadioCallback(RadioButton control);
        private delegate void TSSetValueTrackBarCallback(TrackBar control, int val);
        private delegate int TSGetValueTrackBarCallback(TrackBar control);
        private delegate void TSSetTextBoxMaxLengthCallback(TextBox control, int val);
        private delegate int TSGetTextBoxMaxLengthCallback(TextBox control);
        private delegate int TSGetComboBoxItemsCountCallback(ComboBox control);
        private delegate int TSGetComboBoxSelectedCallback(ComboBox control);
        private delegate void TSSetComboBoxSelectedCallback(ComboBox control, int val);

        #endregion

        #region ENUMS

        /// <summary>
        /// Values run from 0 to 5 in declaration order.
        /// </summary>
        enum LStates : int
        {
            Status,
            RequestRead,
            WaitRead,
            ExecRead,
            Error,
            Done
        };

        enum TelefonesStates : int
        {
            executado,
            processando,
            erro,
            idle,
            /// <summary>
            /// nao_liberado is set to 4 explicitly, which is the value it would get anyway after
            /// idle at 3.
            /// </summary>
            nao_liberado = 4
        };

        enum TAGStates : int
        {
            processando,
            autorizada,
            negada,
            restrito,
            idle
        };

        #endregion

        #region ENUM_EMM

        /// <summary>
        /// Each code is a single byte, following the enum's byte base type.
        /// </summary>
        enum EMPacketType : byte
        {
            GET_NUMBER_MEMORY = 0x71,
            GET_STATUS_OPERATION = 0x72,
            GET_TOTAL_APTO_MEMORY = 0x73,
            SET_NUMBER_MEMORY = 0x74,
            SET_DELETE_NUMBER = 0x75,
            SET_DELETE_ALL = 0x76,
            SET_REQUEST_NUMBER_MEMORY = 0x77,
            SET_REQUEST_COUNT_NUMS = 0x78,
            SET_REQUEST_EVENT_LOG = 0x61,
            GET_EVENT_LOG = 0x60,
            SET_DELETE_APT = 0x41,
            GET_STATUS_OPERATION_ACCESS = 0x79,
            SET_REQUEST_ACCESS_RULE = 0x90,
            SET_INSERT_ACCESS_RULE = 0x91,
            SET_DELETE_ACCESS_RULE = 0x92,
            SET_DELETE_ALL_ACCESS_RULES = 0x93,
            SET_DELETE_APART_ACCESS_RULE = 0x95,
            GET_HASHMAP_BY_INDEX = 0x96,
            GET_NEXT_ACCESS_RULE = 0x97,
            GET_COUNT_APTO_SENHA = 0x9a,
            SET_REQUEST_APTO_SENHA_MEMORY = 0x94,
            GET_APTO_SENHA_MEMORY = 0x98,
            GET_INFO_TAG_RFID = 0xA0,
            GET_STATUS_OPERATION_TAG_RFID = 0xA1,
            GET_INFO_TAG_RFID_ST = 0xA3,
            SET_WRITE_INFO_TAG_RFID = 0xB0,
            SET_GET_READ_TAG_RFID = 0xB1,
            SET_GET_READ_ALL_TAG_RFID = 0xB2,
            SET_INSERT_REGRA_RS485 = 0x50,
            SET_DELETE_REGRA_RS485 = 0x51,
            SET_REQUEST_REGRA_RS485 = 0x52,
            GET_REGRA_RS485 = 0x53,
            SET_DELETE_ALL_REGRA_RS485 = 0x54,
            /// <summary>
            /// SET_GET_READ_ALL_TAG_RFID and this member both equal 0xB2, so the byte 0xB2 cannot
            /// tell them apart, and converting it to text may give either name.
            /// </summary>
            SET_REQUEST_READ_WIEGAND = 0xB2,
            GET_CHECK_READ_WIEGAND = 0xA4,
            GET_READ_WIEGAND = 0xA5
        }

        public class Apartment
        {
            public string Number = "";
            public List<string> Contacts = new List<string>();
            /// <summary>
            /// Null or empty contact strings are skipped, so Contacts holds only non-empty entries
            /// in argument order.
            /// </summary>
            public Apartment(string apart, params string[] contacts)
            {
                Number = apart;

                for (int i = 0; i < contacts.Length; i++)
                {
                    if (contacts[i] != null && contacts[i] != "") Contacts.Add(contacts[i]);
                }
            }

            public void AddContact(string ct)
            {
                if (ct != null && ct != "") Contacts.Add(ct);
            }

            /// <summary>
            /// Bytes 0 to 3 hold Number, followed by 16 bytes per contact in list order. With two
            /// contacts, the contacts fill bytes 4 to 19 and 20 to 35, and the rest of the buffer
            /// stays zero. If 4 plus 16 times the contact count exceeds MaxUsbLength,
            /// ConstrainedCopy throws ArgumentException and no buffer is returned.
            /// </summary>
            public byte[] Serialize()
            {
                byte[] buffer = new byte[MaxUsbLength];
                Array.ConstrainedCopy(ConvertStringToByteArray(Number, 4, 'f'), 0, buffer, 0, 4);
                int i = 4;
                foreach (string str in Contacts)
                {
                    Array.ConstrainedCopy(ConvertStringToByteArray(str, 16, 'f'), 0, buffer, i, 16);
                    i += 16;
                }
                return buffer;
            }

            /// <summary>
            /// Pads str on the right to twice length_out characters, then reads each pair of
            /// characters as one hex byte. For example, "1203" with length 4 becomes "1203ffff" and
            /// yields the bytes 12 03 FF FF. Characters beyond the first 2 × length_out are
            /// ignored, any non-hex pair throws FormatException, and a null str throws
            /// NullReferenceException.
            /// </summary>
            private byte[] ConvertStringToByteArray(string str, int length_out, char padding = 'f')
            {
                // pad right with padding char
                string s = str.PadRight(length_out * 2, padding);

                // will have half length
                byte[] b = new byte[length_out];

                for (int i = 0; i < length_out; i++)
                {
                    // take 2 chars: "12"
                    string ss = s.Substring(i * 2, 2);

                    // convert to hex: 0x12
                    b[i] = Convert.ToByte(ss, 16);
                }

                return b;
            }
        }

        /// <summary>
        /// Values run from 0 to 4 in declaration order, with USBError last.
        /// </summary>
        enum EMOperationStatus : byte
        {
            Done,
            Processing,
            Error,
            Idle,
            USBError

        }

        private delegate void MarshalToForm(string action, string textToAdd);

        #endregion
    }
}
