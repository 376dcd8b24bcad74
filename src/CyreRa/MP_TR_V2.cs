/*
 * Reuses the layout, limits and flags of MP_1T_Condominio_Online_Ext_V2, overriding only the name
 * and firmware code 0x5C.
 */
using System.Windows.Forms;

namespace CyreRa {
    public class MP_TR_V2 : MP_1T_Condominio_Online_Ext_V2 {
        public override string Name {
            get {
                return "MP-TR V2";
            }
        }
        public override byte FirmwareCode {
            get {
                return 0x5C;
            }
        }
    }
}
