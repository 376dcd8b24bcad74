/*
 * Model definition whose addresses, agenda size and flags match MP_1T_ColetivoV2_B; only Name and
 * FirmwareCode 0x8A differ. Each getter returns a constant and no fields are kept, so call order
 * never matters.
 */
using System.Windows.Forms;

namespace CyreRa {
	public class MP_2T_Condominio : EquipConstants {
		public override uint ContactAddress {
			get {
				return 0x01BC00;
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

		/// <summary>
		/// Firmware ends at the HotLine address 0x019C00, which is 0x2000 bytes below the contacts
		/// at 0x01BC00.
		/// </summary>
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
				return "MPC-2T  ";
			}
		}
		public override byte FirmwareCode {
			get {
				return 0x8A;
			}
		}

		public override int MaxAgenda {
			get {
				return 2000;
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

		public override uint HotLine {
			get {
				return 0x019C00;
			}
		}

		public override uint ContactsCd {
			get {
				return 0x01BC00;
			}
		}
	}
}
