/*
 * Model definition whose addresses switch on ST_Variant each time they are read. When the flag is
 * false, each address getter defers to MP_2T_Condominio_Online_Ext. When it is true, the getter
 * returns the 0x08000000-offset values also used by MP_2T_Condominio_Online_Ext_V2. FirmwareCode
 * chooses among three values using both flags. The access-rule limit multiplies a per-apartment
 * count by the external contact limit.
 */
using System.Windows.Forms;

namespace CyreRa {
	public class MP_Painel : MP_2T_Condominio_Online_Ext, IAccessControl, IBravo {
		/// <summary>
		/// Internal, so derived models in the assembly such as MP_Painel_SIP can set the flags
		/// directly as well as through the properties.
		/// </summary>
		internal bool _stVariant;
		internal bool _quecVariant;

		public override bool IsBravo {
			get { return true; }
		}

		public override bool ST_Variant {
			get {
				return _stVariant;
			}
			set {
				_stVariant = value;
			}
		}

		public override bool Quec_Variant {
			get {
				return _quecVariant;
			}
			set {
				_quecVariant = value;
			}
		}

		public override uint ContactAddress {
		    get {
                if (!ST_Variant) { return base.ContactAddress; }
				return 0x01D800;
			}
		}

		public override uint ConfigAddress {
			get {
                if (!ST_Variant) { return base.ConfigAddress; }
                return 0x01F800;
			}
		}

		public override uint FirmwareStartAddress {
			get {
                if (!ST_Variant) { return base.FirmwareStartAddress; }
                return 0x08004000;
			}
		}

		public override uint FirmwareStopAddress {
			get {
                if (!ST_Variant) { return base.FirmwareStopAddress; }
                return 0x0801D800;
			}
		}


		public override uint FirmwareEnterExitAdress {
			get {
                if (!ST_Variant) { return base.FirmwareEnterExitAdress; }
				return 0x0801D7FC;
			}
		}

		public override uint ApnConfigAddress {
			get {
                if (!ST_Variant) { return base.ApnConfigAddress; }
				// Reads the virtual ConfigAddress, so a subclass override moves this value too:
				// 0x01F800 + 0x100 = 0x01F900.
				return this.ConfigAddress + 0x100;
			}
		}

		public override uint DefaultBlockSize {
			get {
                if (!ST_Variant) { return base.DefaultBlockSize; }
				return 0x800;
			}
		}

		public MP_Painel(bool stvariant = false, bool quecVariant = false): base(){
			this.ST_Variant    = stvariant;
			this.Quec_Variant  = quecVariant;
		}

		public override string Name {
			get {
				return "Bravo Pro ";
			}
		}
		public override byte FirmwareCode {
			get {
                // Quec_Variant is tested first and so wins over ST_Variant: with both flags true
                // the result is 0x0A.
                if (Quec_Variant) return 0x0A;
                if (!ST_Variant)  return 0x3A;
                return 0x1A;
			}
		}

		public override int MaxAgenda {
			get {
				return 1000;
			}
		}

		public int MaxAccessRules {
			// Uses the virtual MaxExternalAmmountContacts, so the result is 8 * 4096 = 32768 here
			// but 8 * 5 = 40 for MP_Painel_FXO_Demo.
			get { return MaxAccessRulesPerApart* MaxExternalAmmountContacts; }
		}

		public int MaxAccessRulesPerApart {
			get { return 8; }
		}

		public override int MaxExternalAmmountContacts {
			get { return 4096; }
		}

		public int MaxPassPerApart {
			get { return 8; }
		}
	}
}
