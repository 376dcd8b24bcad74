/*
 * Model definition for a unit with a 50-entry external contact limit and HasSlicStatus set,
 * implementing IExternalMemory with constant getters and no fields. From low to high address the
 * regions are: firmware 0x004000 to 0x019C00, HotLine 0x01CC00, ContactsCd 0x01D000, contacts
 * 0x01DC00 and config 0x01FC00.
 */
using System.Windows.Forms;

namespace CyreRa {
	public class MP_1T_Slim : EquipConstants, IExternalMemory {
		public override uint ContactAddress {
			get {
				return 0x01DC00;
			}
		}

		public override uint ConfigAddress {
			get {
				return 0x01FC00;
			}
		}

		public override uint FirmwareStartAddress {
			get {
				return 0x004000;
			}
		}

		public override uint FirmwareStopAddress {
			get {
				return 0x019C00;
			}
		}

		public override uint FirmwareEnterExitAdress {
			get {
				return 0x0040FC;
			}
		}

		public override string Name {
			get {
				return "MP-1T Slim ";
			}
		}
		public override byte FirmwareCode {
			get {
				return 0x7D;
			}
		}

		public override int MaxAgenda {
			get {
				return 100;
			}
		}

		public override bool VerifyRequired {
			get {
				return false;
			}
		}

		public override bool ValidateCheckSum {
			get {
				return true;
			}
		}

		public override bool WriteExit {
			get {
				return false;
			}
		}

		public override bool WaitWriteReturn {
			get {
				return true;
			}
		}

		/// <summary>
		/// Virtual so MP_1T_Slim_V2 and its subclasses can override it.
		/// </summary>
		public virtual int MaxExternalAmmountContacts {
			get {
				return 50;
			}
		}

		public override bool HasSlicStatus {
			get {
				return true;
			}
		}

		public override uint HotLine {
			get {
				return 0x01CC00;
			}
		}

		/// <summary>
		/// Lies between HotLine and ContactAddress, 0x400 bytes above 0x01CC00 and 0xC00 bytes
		/// below 0x01DC00.
		/// </summary>
		public override uint ContactsCd {
			get {
				return 0x01D000;
			}
		}
	}
}
