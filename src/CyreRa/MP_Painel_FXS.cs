/*
 * Edition of MP_Painel that sets ST_Variant true after construction, so the inherited addresses
 * take the ST branch; FirmwareCode depends only on Quec_Variant.
 */
using System.Windows.Forms;

namespace CyreRa {
	public class MP_Painel_FXS : MP_Painel {
		public MP_Painel_FXS(bool quecVariant = false) : base(false, false) {
			this.ST_Variant   = true;
			this.Quec_Variant = quecVariant;
			}

		public override string Name {
			get {
				return "Bravo Pro FXS ";
			}
		}

		public override byte FirmwareCode {
			get {
				if (Quec_Variant)
                    return 0x0D;
                return 0x1D;
            }
		}
	}
}
