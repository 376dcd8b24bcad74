/*
 * Edition of MP_Painel with 100 agenda entries and 50 external contacts. Its ContactAddress comes
 * from a field chosen once in the constructor.
 */
using System.Windows.Forms;

namespace CyreRa {
    public class MP_Painel_Slim : MP_Painel {
        /// <summary>
        /// Used when ST_Variant is false. The constructor reads ST_Variant only once, so changing
        /// the flag later leaves ContactAddress unchanged, while the other inherited addresses
        /// still follow it.
        /// </summary>
        uint lContactAddress = 0x01DC00;

        public MP_Painel_Slim(bool stvariant = false, bool quecVariant = false) : base(false, false) {
            this.ST_Variant   = stvariant;
            this.Quec_Variant = quecVariant;
            if (ST_Variant) lContactAddress = 0x01D800;
        }

        public override string Name {
            get {
                return "Bravo Slim ";
            }
        }
        public override byte FirmwareCode {
            get {
                // Quec_Variant wins over ST_Variant, as in MP_Painel.
                if (Quec_Variant) return 0x0B;
                if (!ST_Variant)  return 0x3B;
                return 0x1B;
            }
        }

        public override uint ContactAddress {
            get {
                return lContactAddress;
            }
        }

        public override int MaxAgenda {
            get {
                return 100;
            }
        }

        public int MaxAccessRules {
            get { return MaxAccessRulesPerApart * MaxExternalAmmountContacts; }
        }

        public int MaxAccessRulesPerApart {
            get { return 8; }
        }

        public override int MaxExternalAmmountContacts {
            get { return 50; }
        }
    }
}
