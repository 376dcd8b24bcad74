/*
 * Demo edition of MP_Painel with 5 agenda entries and 5 external contacts. Its ContactAddress
 * stays 0x01DC00 whatever ST_Variant is, while its other addresses still switch through MP_Painel.
 */
using System.Windows.Forms;

namespace CyreRa {
    public class MP_Painel_Demo : MP_Painel {
        public MP_Painel_Demo(bool stvariant = false, bool quecVariant = false) : base(false, false) {
            this.ST_Variant   = stvariant;
            this.Quec_Variant = quecVariant;
        }
        public override string Name {
            get {
                return "Bravo Demo ";
            }
        }
        public override byte FirmwareCode {
            get {
                // With Quec_Variant false, the result is 0x001C for either value of ST_Variant.
                if (Quec_Variant) return 0x0C;
                if (!ST_Variant)  return 0x001C;
                return 0x001C;
            }
        }

        public override uint ContactAddress {
            get {
                return 0x01DC00;
            }
        }

        public override int MaxAgenda {
            get {
                return 5;
            }
        }

        /// <summary>
        /// Hides MP_Painel's non-virtual member of the same name. Both versions give 8 * 5 = 40
        /// here.
        /// </summary>
        public int MaxAccessRules {
            get { return MaxAccessRulesPerApart * MaxExternalAmmountContacts; }
        }

        public int MaxAccessRulesPerApart {
            get { return 8; }
        }

        public override int MaxExternalAmmountContacts {
            get { return 5; }
        }
    }
}
