/*
 * Demo edition of MP_Painel_FXO: it forces ST_Variant true again, takes Quec_Variant from its
 * argument, and limits agenda and external contacts to 5.
 */
using System.Windows.Forms;

namespace CyreRa {
	public class MP_Painel_FXO_Demo : MP_Painel_FXO {
		public MP_Painel_FXO_Demo(bool quecVariant = false) : base(false) {
			this.ST_Variant   = true;
			this.Quec_Variant = quecVariant;
			}

		public override string Name {
			get {
				return "Bravo FXO Demo";
			}
		}
		public override byte FirmwareCode {
			get {
				if (Quec_Variant)
                    return 0x0010;
                return 0x0020;
            }
		}

		public override int MaxAgenda {
			get {
				return 5;
			}
		}

		/// <summary>
		/// The inherited MaxAccessRules becomes 8 * 5 = 40.
		/// </summary>
		public override int MaxExternalAmmountContacts {
			get {
				return 5;
			}
		}
	}
}
