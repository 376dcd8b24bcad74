/*
 * Holds four related model definitions. MP_1T_Slim_V2 replaces nearly every value of MP_1T_Slim
 * with a firmware layout offset by 0x08000000. Three subclasses build on it: MP_1T_Slim_V2_WEB
 * sets IsWEB and appends " WEB" to the name, and MP_1T_Slim_V2_QUEC sets IsQuectel and
 * HasWriteValidation. MP_1T_Slim_V2_QUEC_WEB extends QUEC with the WEB changes. Each class has its
 * own FirmwareCode, and none holds fields.
 */
using System.Windows.Forms;

namespace CyreRa {
	public class MP_1T_Slim_V2 : MP_1T_Slim, IExternalMemory {
		public override uint ContactAddress {
			get {
				return 0x01D800;
			}
		}

		public override uint ConfigAddress {
			get {
				return 0x01F800;
			}
		}

		public override uint FirmwareStartAddress {
			get {
				return 0x08005000;
			}
		}

		/// <summary>
		/// Sits one byte below the enter/exit address 0x0801C7FC. In the V2 condominium models that
		/// address lies four bytes below the stop instead.
		/// </summary>
		public override uint FirmwareStopAddress {
			get {
				 return 0x0801C7FB;
			}
		}

		public override uint FirmwareEnterExitAdress {
			get {
				return 0x0801C7FC;
			}
		}

		public override string Name {
			get {
				return "MP-1T Slim V2 ";
			}
		}
		public override byte FirmwareCode {
			get {
				return 0xB0;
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

		public override int MaxExternalAmmountContacts {
			get {
				return 50;
			}
		}

		public override bool HasSlicStatus {
			get {
				return true;
			}
		}

		/// <summary>
		/// 0x01C800 is four bytes above 0x01C7FC, the part of FirmwareEnterExitAdress below
		/// 0x08000000.
		/// </summary>
		public override uint HotLine {
			get {
				return 0x01C800;
			}
		}

		public override uint ContactsCd {
			get {
				return 0x01D000;
			}
		}

		public override uint DefaultBlockSize {
			get {
				return 0x800;
			}
		}

		public override uint ApnConfigAddress {
			get {
				return 0x01F900;
			}
		}
	}

	public class MP_1T_Slim_V2_WEB : MP_1T_Slim_V2 {
		public override bool IsWEB {
			get {
				return true;
			}
		}

		public override string Name {
			get {
				return base.Name + " WEB";
			}
		}

		public override byte FirmwareCode {
			get {
				return 0xB2;
			}
		}
	}

	public class MP_1T_Slim_V2_QUEC : MP_1T_Slim_V2 {
		public override byte FirmwareCode {
			get {
				return 0xB3;
			}
		}

		public override bool IsQuectel {
			get {
				return true;
			}
		}

		public override bool HasWriteValidation {
			get {
				return true;
			}
		}
	}

	public class MP_1T_Slim_V2_QUEC_WEB : MP_1T_Slim_V2_QUEC {
		public override byte FirmwareCode {
			get {
				return 0xB5;
			}
		}

		/// <summary>
		/// MP_1T_Slim_V2_QUEC does not override Name, so base.Name resolves to MP_1T_Slim_V2's
		/// value and this returns "MP-1T Slim V2 " + " WEB".
		/// </summary>
		public override string Name {
			get {
				return base.Name + " WEB";
			}
		}

		public override bool IsWEB {
			get {
				return true;
			}
		}

		public override bool HasWriteValidation {
			get {
				return true;
			}
		}
	}
}
