/*
 * Supplies the fixed memory layout and device parameters for one model by overriding
 * EquipConstants getters with constants: firmware from 0x004000 to 0x01CC00, contacts at 0x01DC00
 * and config at 0x01FC00. The class adds no fields, so every instance answers the same and the
 * getters can be called in any order.
 */
using System.Windows.Forms;

namespace CyreRa {
	public class MP_1T_ColetivoV2 : EquipConstants {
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

		/// <summary>
		/// Ends at the same address HotLine returns, leaving 0x01DC00 - 0x01CC00 = 0x1000 bytes
		/// before the contacts.
		/// </summary>
		public override uint FirmwareStopAddress {
			get {
				return 0x01CC00;
			}
		}

		public override uint FirmwareEnterExitAdress {
			get {
				return 0x0040FC;
			}
		}

		public override string Name {
			get {
				return "MPC-1T  ";
			}
		}
		public override byte FirmwareCode {
			get {
				return 0x79;
			}
		}

		public override int MaxAgenda {
			get {
				return 1000;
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
				return 0x01CC00;
			}
		}

		public override uint ContactsCd {
			get {
				return 0x01DC00;
			}
		}
	}
}
