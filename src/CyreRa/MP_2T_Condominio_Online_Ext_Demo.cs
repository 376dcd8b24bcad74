/*
 * Demo edition of MP_2T_Condominio_Online_Ext that keeps its addresses and flags and lowers agenda
 * to 10 and external contacts to 5.
 */
using System.Windows.Forms;

namespace CyreRa {
	public class MP_2T_Condominio_Online_Ext_Demo : MP_2T_Condominio_Online_Ext {
		public override string Name {
			get {
				return "MPC-2T Online Ext Demo";
			}
		}
		public override byte FirmwareCode {
			get {
				return 0x9B;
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
