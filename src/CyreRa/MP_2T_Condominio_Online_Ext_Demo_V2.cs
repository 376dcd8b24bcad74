/*
 * Demo edition of MP_2T_Condominio_Online_Ext_V2 that keeps its layout, block size and flags and
 * lowers agenda to 10 and external contacts to 5.
 */
using System.Windows.Forms;

namespace CyreRa {
	public class MP_2T_Condominio_Online_Ext_Demo_V2 : MP_2T_Condominio_Online_Ext_V2 {
		public override string Name {
			get {
				return "MP-2T V2 Demo";
			}
		}

		public override byte FirmwareCode {
			get {
				return 0x57;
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
