/*
 * Demo edition of MP_1T_Condominio_Online_Ext: it keeps all addresses and flags and lowers agenda
 * to 10 and external contacts to 5.
 */
using System.Windows.Forms;

namespace CyreRa {
	public class MP_1T_Condominio_Online_Ext_Demo : MP_1T_Condominio_Online_Ext {
		public override string Name {
			get {
				return "MPC-1T Online Ext Demo ";
			}
		}
		public override byte FirmwareCode {
			get {
				return 0x88;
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
