using System.Windows.Forms;

namespace CyreRa {
    /// <summary>
    /// Sets ST and Quec on and IsSIP off, whatever arguments are passed in.
    /// </summary>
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
                return 0x12;
            }
        }
        public override bool IsBravo {
            get { return true; }
        }

        /// <summary>
        /// FirmwareEnterExitAdress is not overridden here, so it comes from MP_Painel as
        /// 0x0801D7FC, which lies below this stop address.
        /// </summary>
        public override uint FirmwareStopAddress {
            get {
                return 0x0801F800;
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
