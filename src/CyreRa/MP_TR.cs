/*
 * Reuses MP_2T_Condominio_Online_Ext entirely, overriding only the name and firmware code.
 */
using System.Windows.Forms;

namespace CyreRa {
	public class MP_TR: MP_2T_Condominio_Online_Ext { 
		public override string Name {
			get {
				return "MP-TR ";
			}
		}
		public override byte FirmwareCode {
			get {
				return 0x5C;
			}
		}
	}
}
