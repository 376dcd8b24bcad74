/*
 * Edition of MP_Painel whose constructor always sets ST_Variant true, so the inherited addresses
 * use the 0x08000000-offset layout; FirmwareCode depends only on Quec_Variant.
 */
using System.Windows.Forms;

namespace CyreRa {
	public class MP_Painel_FXO : MP_Painel {
		public MP_Painel_FXO(bool quecVariant = false) : base(false, false) {
			this.ST_Variant   = true;
			this.Quec_Variant = quecVariant;
			}

		public override string Name {
			get {
				return "Bravo Pro FXO ";
			}
		}

		public override byte FirmwareCode {
			get {
				if (Quec_Variant)
                    return 0x0E;
                return 0x001E;
            }
		}
	}
}
