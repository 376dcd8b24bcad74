/*
 * Model definition implementing IExternalMemory with constant getters: firmware from 0x004000 to
 * 0x01CC00, contacts at 0x01DC00, config at 0x01FC00, 1000 agenda entries and 5000 external
 * contacts. MP_Painel derives from it and falls back to these addresses whenever its ST_Variant
 * flag is false. MP_TR inherits them unchanged.
 */
using System.Windows.Forms;

namespace CyreRa {
	public class MP_2T_Condominio_Online_Ext : EquipConstants, IExternalMemory {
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
				return "MPC-2T Online Ext ";
			}
		}
		public override byte FirmwareCode {
			get {
				return 0x9B;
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

		/// <summary>
		/// Virtual so MP_Painel (4096) and the demo models (5) can override it.
		/// </summary>
		public virtual int MaxExternalAmmountContacts {
			get {
				return 5000;
			}
		}

		public override uint HotLine {
			get {
				return 0x019C00;
			}
		}

		public override uint ContactsCd {
			get {
				return 0x01DC00;
			}
		}
	}
}
