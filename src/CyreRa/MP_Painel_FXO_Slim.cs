/*
 * Edition of MP_Painel_FXO with ST_Variant forced true, Quec_Variant taken from the argument, 100
 * agenda entries and 50 external contacts.
 */
using System.Windows.Forms;

namespace CyreRa {
	public class MP_Painel_FXO_Slim : MP_Painel_FXO {
		public MP_Painel_FXO_Slim(bool quecVariant = false) : base(false) {
			this.ST_Variant   = true;
			this.Quec_Variant = quecVariant;
			}
		public override string Name {
			get {
				return "Bravo Slim FXO ";
			}
		}

		public override byte FirmwareCode {
			get {
				if (Quec_Variant)
                    return 0x0011;
                return 0x0021;
            }
		}

		public override int MaxAgenda {
			get {
				return 100;
			}
		}

		/// <summary>
		/// The inherited MaxAccessRules becomes 8 * 50 = 400.
		/// </summary>
		public override int MaxExternalAmmountContacts {
			get {
				return 50;
			}
		}
	}
}
