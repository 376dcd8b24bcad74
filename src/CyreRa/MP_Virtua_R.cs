/*
 * Edition of MP_Painel built like MP_Painel_SIP. Both variant flags and IsSIP are set true, the
 * firmware stop moves to 0x0801F800, the block size is 0x800 and write validation is on. Only Name
 * and FirmwareCode 0xD1 differ.
 */
using System.Windows.Forms;

namespace CyreRa {
    public class MP_Virtua_R : MP_Painel {
        public MP_Virtua_R(bool stvariant = false, bool quecVariant = false) : base(false, false) {
            this.ST_Variant = true;
            this.Quec_Variant = true;
            this.IsSIP = true;
            this._stVariant = true;
            this._quecVariant = true;
        }

        public override string Name {
            get {
                return "Virtua R";
            }
        }
        public override byte FirmwareCode {
            get {
                return 0xD1;
            }
        }
        public override bool IsBravo {
            get { return true; }
        }

        /// <summary>
        /// Subtracting 0x08000000 leaves 0x01F800, the ConfigAddress below; the enter/exit address
        /// 0x0801F7FC is 4 bytes under it.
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
