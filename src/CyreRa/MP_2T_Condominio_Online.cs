/*
 * Constant-only model definition that shares MP_2T_Condominio's 0x019C00 firmware stop, 0x01BC00
 * contacts, 0x01FC00 config, 2000-entry agenda and flags. Name and FirmwareCode 0x9A are what set
 * it apart. Unlike the Ext models, it does not implement IExternalMemory.
 */
using System.Windows.Forms;

namespace CyreRa {
	public class MP_2T_Condominio_Online : EquipConstants {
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
				return "MPC-2T Online ";
			}
		}

		public override byte FirmwareCode {
			get {
				return 0x9A;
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

		/// <summary>
		/// Same value as FirmwareStopAddress.
		/// </summary>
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
