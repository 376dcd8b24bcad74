/*
 * Edition of MP_Painel that sets both variant flags true and IsSIP false, reports a single
 * firmware code, and extends the firmware range to 0x0801F800 with write validation enabled.
 */
using System.Windows.Forms;

namespace CyreRa {
    public class MP_Painel_Pulse : MP_Painel {
        public MP_Painel_Pulse(bool stvariant = false, bool quecVariant = false) : base(false, false) {
            this.ST_Variant = true;
            this.Quec_Variant = true;
            this.IsSIP = false; 
        }

        public override string Name {
            get {
                return "Bravo Pulse";
            }
        }
        public override byte FirmwareCode {
            get {
                // Fixed, so the Quec_Variant branch of MP_Painel's FirmwareCode no longer applies.
                return 0x12;
            }
        }
        public override bool IsBravo {
            get { return true; }
        }

        /// <summary>
        /// Subtracting 0x08000000 leaves 0x01F800, the ConfigAddress; the enter/exit address is 4
        /// bytes lower, at 0x0801F7FC.
        /// </summary>
        public override uint FirmwareStopAddress {
            get {
                return 0x0801F800;
            }
        }
        public override uint FirmwareEnterExitAdress {
            get {
                return 0x0801F7FC;
            }
        }
        public override uint ConfigAddress {
            get {
                return 0x01F800;
            }
        }
        public override bool HasWriteValidation {
            get { return true; }
        }
    }
}
