/*
 * Demo edition of MP_Painel_FXS with ST_Variant forced true, Quec_Variant taken from the argument,
 * and agenda and external contacts limited to 5.
 */
using System.Windows.Forms;

namespace CyreRa {
	public class MP_Painel_FXS_Demo : MP_Painel_FXS {
		public MP_Painel_FXS_Demo(bool quecVariant = false) : base(false) {
			this.ST_Variant   = true;
			this.Quec_Variant = quecVariant;
			}

		public override string Name {
			get {
				return "Bravo FXS Demo";
			}
		}
		public override byte FirmwareCode {
			get {
				if (Quec_Variant)
                    return 0x000F;
                return 0x001F;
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
