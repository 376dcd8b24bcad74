/*
 * Demo edition of MP_TR_V2 that keeps its layout, block size and flags and cuts agenda to 10 and
 * external contacts to 5.
 */
using System.Windows.Forms;

namespace CyreRa {
	public class MP_TR_Demo_V2 : MP_TR_V2 {
		public override string Name {
			get {
				return "MP-TR V2 Demo";
			}
		}
		public override byte FirmwareCode {
			get {
				return 0x68;
			}
		}

		public override int MaxAgenda {
			get {
				return 10;
			}
		}

		public override int MaxExternalAmmountContacts {
			get {
				return 5;
			}
		}
	}
}
