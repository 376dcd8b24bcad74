/*
 * Model definition whose layout, limits and flags match MP_1T_ColetivoV2_B value for value. Only
 * FirmwareCode differs, 0x7A instead of 0x79. Every getter returns a constant and there are no
 * fields, so instances are interchangeable and need no call order.
 */
using System.Windows.Forms;

namespace CyreRa {
    public class MP_1T_ColetivoV3 : EquipConstants {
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
        /// Equals HotLine, 0x019C00, with 0x2000 bytes up to ContactAddress 0x01BC00.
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
        /// <summary>
        /// The Name string and every address match MP_1T_ColetivoV2_B, so this is the one member
        /// whose value differs between the two classes.
        /// </summary>
        public override byte FirmwareCode {
            get {
                return 0x7A;
            }
        }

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
