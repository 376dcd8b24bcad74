/*
 * Edition of MP_Painel with both variant flags and IsSIP set true, a single firmware code, a
 * firmware stop at 0x0801F800, a 0x800 block size and write validation enabled.
 */
using System.Windows.Forms;

namespace CyreRa {
    public class MP_Painel_SIP : MP_Painel {
        public MP_Painel_SIP(bool stvariant = false, bool quecVariant = false) : base(false, false) {
            this.ST_Variant = true;
            this.Quec_Variant = true;
            this.IsSIP = true;
            this._stVariant = true;
            this._quecVariant = true;
        }

        public override string Name {
            get {
                return "Bravo IP-C";
            }
        }
        public override byte FirmwareCode {
            get {
                return 0xD0;
            }
        }
        public override bool IsBravo {
            get { return true; }
        }

        /// <summary>
        /// Subtracting 0x08000000 leaves 0x01F800, the ConfigAddress; 0x0801F7FC, returned below as
        /// the enter/exit address, is 4 bytes under it.
        /// </summary>
        public override uint FirmwareStopAddress {
            get {
                return 0x0801F800;
            }
        }
        /// <summary>
        /// MP_Painel's ApnConfigAddress adds 0x100 to this value, giving 0x01F900.
        /// </summary>
        public override uint ConfigAddress {
            get {
                return 0x01F800;
            }
        }

        public override uint DefaultBlockSize {
            get {
                return 0x800;
            }
        }

        public override bool HasWriteValidation {
            get { return true; }
        }

        public override uint FirmwareEnterExitAdress {
            get {
                return 0x0801F7FC;
            }
        }
    }
}
