/*
 * Model definition implementing IExternalMemory with the same constants as
 * MP_1T_Condominio_Online_Ext_V2 except Name and FirmwareCode 0x4B. The firmware addresses carry a
 * 0x08000000 offset, while the contact, config and APN addresses do not. Every getter returns a
 * constant and no fields are kept. MP_Painel returns these same contact, config, firmware, APN and
 * block-size values when its ST_Variant flag is set.
 */
using System.Windows.Forms;

namespace CyreRa {
    public class MP_2T_Condominio_Online_Ext_V2 : EquipConstants, IExternalMemory {
        public override uint ContactAddress {
            get {
                return 0x01D800;
            }
        }

        public override uint ConfigAddress {
            get {
                return 0x01F800;
            }
        }

        public override uint FirmwareStartAddress {
            get {
                return 0x08004000;
            }
        }

        /// <summary>
        /// Subtracting 0x08000000 leaves 0x01D800, which equals ContactAddress.
        /// </summary>
        public override uint FirmwareStopAddress {
            get {
                return 0x0801D800;
            }
        }

        /// <summary>
        /// Sits 4 bytes below the firmware stop: 0x0801D800 - 4.
        /// </summary>
        public override uint FirmwareEnterExitAdress {
            get {
                return 0x0801D7FC;
            }
        }

        public override string Name {
            get {
                return "MP-2T V2 ";
            }
        }

        public override byte FirmwareCode {
            get {
                return 0x4B;
            }
        }

        public override int MaxAgenda {
            get {
                return 1000;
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

        public virtual int MaxExternalAmmountContacts {
            get {
                return 5000;
            }
        }

        public override uint HotLine {
            get {
                return 0x019C00;
            }
        }

        public override uint ContactsCd {
            get {
                return 0x01DC00;
            }
        }

        /// <summary>
        /// 2048 bytes; the 0x2000 span from contacts to config holds four such blocks.
        /// </summary>
        public override uint DefaultBlockSize {
            get {
                return 0x800;
            }
        }

        /// <summary>
        /// Equals ConfigAddress + 0x100 = 0x01F800 + 0x100.
        /// </summary>
        public override uint ApnConfigAddress {
            get {
                return 0x01F900;
            }
        }
    }
}
