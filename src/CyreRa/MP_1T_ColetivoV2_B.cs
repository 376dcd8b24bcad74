/*
 * Model definition with the same shape as MP_1T_ColetivoV2 but a smaller firmware region and a
 * larger agenda. Every getter returns a constant and the class adds no fields. Firmware runs from
 * 0x004000 to 0x019C00, which is also the HotLine address. Contacts then begin at 0x01BC00 and
 * config at 0x01FC00.
 */
using System.Windows.Forms;

namespace CyreRa {
    public class MP_1T_ColetivoV2_B : EquipConstants {
        public override uint ContactAddress {
            get {
                return 0x01BC00;
            }
        }

        public override uint ConfigAddress {
            get {
                return 0x01FC00;
            }
        }

        public override uint FirmwareStartAddress {
            get {
                return 0x004000;
            }
        }

        /// <summary>
        /// Stopping at 0x019C00 rather than 0x01CC00 leaves 0x01BC00 - 0x019C00 = 0x2000 bytes
        /// between the firmware end and the contacts, twice the gap in MP_1T_ColetivoV2.
        /// </summary>
        public override uint FirmwareStopAddress {
            get {
                return 0x019C00;
            }
        }

        public override uint FirmwareEnterExitAdress {
            get {
                return 0x0040FC;
            }
        }

        public override string Name {
            get {
                return "MPC-1T  ";
            }
        }
        public override byte FirmwareCode {
            get {
                return 0x79;
            }
        }

        /// <summary>
        /// Twice the 1000 entries of MP_1T_ColetivoV2.
        /// </summary>
        public override int MaxAgenda {
            get {
                return 2000;
            }
        }

        public override bool VerifyRequired {
            get {
                return false;
            }
        }

        public override bool ValidateCheckSum {
            get {
                return true;
            }
        }

        public override bool WriteExit {
            get {
                return false;
            }
        }

        public override bool WaitWriteReturn {
            get {
                return true;
            }
        }

        public override uint HotLine {
            get {
                return 0x019C00;
            }
        }

        public override uint ContactsCd {
            get {
                return 0x01BC00;
            }
        }
    }
}
