using System.Windows.Forms;

namespace CyreRa {
	/// <summary>
	/// Model definition: contacts sit below the config block, and the firmware range runs from
	/// FirmwareStartAddress up to FirmwareStopAddress, below the contacts.
	/// </summary>
	public class MC1R_V2 : EquipConstants {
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
				return 0x01DC00;
			}
		}


		public override uint FirmwareEnterExitAdress {
			get {
				return 0x0040FC;
			}
		}

		public override string Name {
			get {
				// The trailing space in the name is part of the returned string.
				return "MC1R V2 ";
			}
		}
		public override byte FirmwareCode {
			get {
				return 0x80;
			}
		}

		public override int MaxAgenda {
			get {
				return 100;
			}
		}

		/// <summary>
		/// VerifyRequired is off, while ValidateCheckSum stays on for writes.
		/// </summary>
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
	}
}
