/*
 * Moves GPRS and SMS alarm settings between the form's controls and device memory. The save
 * methods pack flags, text fields and phone numbers into fixed byte images and write them with
 * ProgMem. The load methods read the same images with ReadMem and unpack them into controls
 * through the TS setters. Phone numbers are stored as 8 bytes of packed hex digits padded with F,
 * and text as zero-padded ASCII, which is read back up to the first 0 or 255 byte.
 */
using CyreRa;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace WinUsbDemo
	{
	internal partial class frmMain : System.Windows.Forms.Form, CyreRa.ITagManager
		{
		/// <summary>
		/// Writes each SMS contact as 8 packed bytes at consecutive addresses and stops at the
		/// first failed write, leaving later contacts unwritten.
		/// </summary>
		void enviarAlarmeGPRS(uint address)
			{
			var smsContacts = _panelSMS.GetList();
			var index = 0;
			foreach (var contact in smsContacts)
				{
				var phone = GetArrayCompact(contact, 8);
				// phone.Length is always 8, so contact n lands at address + 8n, the same stride
				// carregarAgendaGPRS reads with.
				var phoneAddress = (uint)(address + index);

				if (!ProgMem(phoneAddress, phone, CodeConfirm, false))
					{
					return;
					}
				index += phone.Length;
				}
			}

		bool enviarConfigGPRS(uint address)
			{
			try
				{
				var i = 0;
				// 197 bytes: flags at 0, keep-alive at 1, account at 4, number at 8 to 15, user,
				// password and APN at 32, 64 and 96, IP at 128 (64 bytes), port at 192 (5 bytes);
				// bytes 2, 3 and 16 to 31 stay zero.
				var config = new byte[32 * 4 + 64 + 5];

				var bits = 0;
				bits |= rbAlarmeSMS.Checked ? 1 : 0; // alarm SMS
				bits |= rbAlarmeGPRS.Checked ? 2 : 0; // alarm GPRS
				bits |= _panelGPRS.chExclusiveGPRS.Checked ? 4 : 0;
				config[i] = (byte)(bits);

				i = 1;
				// Stored in tens of seconds, so "60" is written as 6; Convert.ToByte throws above
				// 255, and the catch then reports the value as invalid and writes nothing.
				config[i] = String.IsNullOrEmpty(_panelGPRS.txtKeepAliveTime.Text) ? (byte)6 : (byte)(Convert.ToByte(_panelGPRS.txtKeepAliveTime.Text) / 10);

				i = 4;
				var str = TSGetTextControl(_panelGPRS.txtAccount);
				// Short accounts are left-padded with '0', so "12" becomes "0012"; longer ones
				// keep only their first 4 characters.
				Array.ConstrainedCopy(System.Text.Encoding.ASCII.GetBytes(str.PadLeft(4, '0')), 0, config, i, 4);

				i = 8;
				str = TSGetTextControl(_panelGPRS.txtNumber);
				// Digits beyond 16 are cut, and a non-hex character throws into the catch below.
				var number = GetArrayCompact(str, 8);
				Array.ConstrainedCopy(number, 0, config, i, number.Length);

				i = 32;
				str = TSGetTextControl(_panelGPRS.txtUser);
				Array.ConstrainedCopy(GetArrayPadded(str, 32), 0, config, i, 32);

				i = 32 + 32;
				str = TSGetTextControl(_panelGPRS.txtPassword);
				Array.ConstrainedCopy(GetArrayPadded(str, 32), 0, config, i, 32);

				i = 32 + 32 + 32;
				str = TSGetTextControl(_panelGPRS.txtAPN);
				Array.ConstrainedCopy(GetArrayPadded(str, 32), 0, config, i, 32);

				i = 32 + 32 + 32 + 32;
				str = TSGetTextControl(_panelGPRS.txtIP);
				Array.ConstrainedCopy(GetArrayPadded(str, 64), 0, config, i, 64);

				i = 32 + 32 + 32 + 32 + 64;
				str = TSGetTextControl(_panelGPRS.txtPort);
				Array.ConstrainedCopy(GetArrayPadded(str, 5), 0, config, i, 5);

				return ProgMem(address, config, CodeConfirm, false);
				}
			catch (Exception)
				{
				// Any exception while building the image ends here, so nothing is written to the
				// device.
				SetMessage("Valor inválido", true);
				return false;
				}
			}

		void carregarConfigGPRS(uint address)
			{
			var config = new byte[32 * 4 + 64 + 5];
			// On a failed read the controls keep their current values.
			if (!ReadMem(ref config, address)) return;

			var i = 0;
			TSSetCheckedRadioButon(rbAlarmeSMS, (config[i] & 0x01) != 0);
			TSSetCheckedRadioButon(rbAlarmeGPRS, (config[i] & 0x02) != 0);
			TSSetCheckedCheckBox(_panelGPRS.chExclusiveGPRS, (config[i] & 0x04) != 0);

			i = 1;
			// 0xFF counts as unprogrammed and shows 60; otherwise the stored tens are multiplied
			// back, so 6 shows "60".
			TSSetControlText(_panelGPRS.txtKeepAliveTime, config[i] != 0xff ? Convert.ToString(config[i] * 10) : "60");

			i = 4;
			var data = new byte[4];
			Array.ConstrainedCopy(config, i, data, 0, data.Length);
			var str = GetStringTrimmed(data);
			TSSetControlText(_panelGPRS.txtAccount, str);

			i = 8;
			data = new byte[8];
			Array.ConstrainedCopy(config, i, data, 0, data.Length);
			// Convert.ToString yields lowercase hex, so 'f' must be trimmed as well; 12 34 FF FF…
			// becomes "1234".
			str = GetStringDesconpact(data, 'F', 'f');
			TSSetControlText(_panelGPRS.txtNumber, str);

			i = 32;
			data = new byte[32];
			Array.ConstrainedCopy(config, i, data, 0, data.Length);
			str = GetStringTrimmed(data);
			TSSetControlText(_panelGPRS.txtUser, str);

			i = 32 + 32;
			data = new byte[32];
			Array.ConstrainedCopy(config, i, data, 0, data.Length);
			str = GetStringTrimmed(data);
			TSSetControlText(_panelGPRS.txtPassword, str);

			i = 32 + 32 + 32;
			data = new byte[32];
			Array.ConstrainedCopy(config, i, data, 0, data.Length);
			str = GetStringTrimmed(data);
			TSSetControlText(_panelGPRS.txtAPN, str);

			i = 32 + 32 + 32 + 32;
			data = new byte[64];
			Array.ConstrainedCopy(config, i, data, 0, data.Length);
			str = GetStringTrimmed(data);
			TSSetControlText(_panelGPRS.txtIP, str);

			i = 32 + 32 + 32 + 32 + 64;
			data = new byte[5];
			Array.ConstrainedCopy(config, i, data, 0, data.Length);
			str = GetStringTrimmed(data);
			TSSetControlText(_panelGPRS.txtPort, str);
			}

		/// <summary>
		/// Reads up to 5 records of 8 bytes and stops at a record whose first byte is 255 or at a
		/// failed read, keeping the items already added.
		/// </summary>
		void carregarAgendaGPRS(uint address)
			{
			var j = 0;
			var ind = 0;

			// clear
			_panelSMS.ClearListItens();

			for (j = 0; j < 5; j++)
				{
				byte[] phone = new byte[8];
				var phoneAddress = (uint)(address + ind);
				if (!ReadMem(ref phone, phoneAddress)) return;

				if (phone[0] == 255) break;

				var value = GetStringDesconpact(phone, 'F', 'f');
				_panelSMS.AddListItem(value);

				ind += 8;
				}
			}

		/// <summary>
		/// Packs hex digits two per byte after right-padding with 'F', e.g. "1234" with length 8
		/// gives 12 34 FF FF FF FF FF FF. Any character other than a hex digit makes Convert.ToByte
		/// throw, and input longer than length*2 is cut.
		/// </summary>
		static byte[] GetArrayCompact(string str, int length)
			{
			var padStr = str.PadRight(length * 2, 'F');
			var array = new byte[length];
			for (int i = 0; i < length; i++)
				array[i] = Convert.ToByte(padStr.Substring(i * 2, 2), 16);
			return array;
			}

		/// <summary>
		/// Each byte becomes two hex digits, e.g. 0x0A gives "0a"; the trim characters are then
		/// removed from both ends.
		/// </summary>
		static string GetStringDesconpact(byte[] data, params char[] trim)
			{
			var hex = "";
			for (int i = 0; i < data.Length; i++)
				hex += Convert.ToString(data[i], 16).PadLeft(2, '0');
			hex = hex.Trim(trim);
			return hex.Trim(); // super trim!
			}

		byte[] GetArrayPadded(string str, int length)
			{
			var bytes = System.Text.Encoding.ASCII.GetBytes(str);
			var padded = new byte[length];
			// Longer strings are truncated to length; shorter ones are zero-filled, which
			// GetStringTrimmed treats as the end.
			var min = bytes.Length > length ? length : bytes.Length;
			Array.ConstrainedCopy(bytes, 0, padded, 0, min);
			return padded;
			}

		string GetStringTrimmed(byte[] array)
			{
			var list = new List<byte>();
			for (int i = 0; i < array.Length; i++)
				{
				if (array[i] == 0) break;
				if (array[i] == 255) break;
				list.Add(array[i]);
				}
			return System.Text.Encoding.ASCII.GetString(list.ToArray());
			}

		/// <summary>
		/// Packs each item of listContact2 after its first 4 characters, two digits per byte; an
		/// odd final digit gets an 'F', so "…123" gives 0x12 0x3F, and the rest is filled with
		/// 0xFF. A failed write shows a message and the loop continues, calling EraseMem(0xC) after
		/// each write.
		/// </summary>
		void enviarAlarme(uint endereco)
			{
			byte[] telefone = new byte[8];

			string extra;
			int index;
			int index_tel = 0;
			int i;
			string phone = "";
			string temp_tel = "";

			uint addr;

			int itemIndex = 0;
			// index only counts down to run Count times; itemIndex walks the items forward.
			for (index = listContact2.Items.Count; index > 0; index--)
				{
				phone = listContact2.Items[itemIndex].ToString();

				index_tel = 0;

				if (phone.Length > 4)
					{
					for (i = 4; i < phone.Length; i += 2)
						{
						int vai = 2;
						if ((i + 2) > phone.Length)
							{
							vai = 1;
							extra = "F";
							}
						else
							{
							extra = "";
							vai = 2;
							}

						temp_tel = phone.Substring(i, vai) + extra;
						telefone[index_tel] = Convert.ToByte(temp_tel, 16);
						index_tel++;
						}


					for (; index_tel < 8; index_tel++)
						{
						telefone[index_tel] = 0xFF;
						}

					addr = endereco;
					if (!ProgMem(addr, telefone, CodeConfirm, false))
						{
						SetMessage("Erro 7892", true);
						}

					EraseMem(0xC);
					}
				// The address moves by 8 even when a short item is skipped, so each item keeps its
				// slot.
				endereco += 8;
				itemIndex++;
				}
			}

		void FillArray(byte[] array, byte fill_char = 0xFF)
			{
			for (int i = 0; i < array.Length; i++)
				array[i] = fill_char;
			}
		}
	}
