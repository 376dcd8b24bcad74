/*
 * Defines a set of classes that each override EquipConstants members with fixed values: memory
 * addresses for contacts, configuration and firmware, a display name, a one-byte firmware code,
 * agenda limits and feature flags. Most classes only return constants. Families share values
 * through inheritance, so a subclass that overrides a few members keeps the rest from its parent.
 * MP_Painel_PRO_Web is the exception: its constructor flags choose its name, firmware code and
 * limits at run time. ApnConfigAddress is computed from the virtual ConfigAddress, so it follows
 * whatever ConfigAddress the concrete class returns.
 */
using System;
using System.Windows.Forms;

namespace CyreRa
{
    #region Plaquinhas
    /// <summary>
    /// MC1T_V8, MC1T_V8_BA and MC1T3G_V1 return identical addresses, agenda limit and verify flag.
    /// Only Name and FirmwareCode differ (97, 98 and 106), so the firmware code is the value that
    /// tells them apart.
    /// </summary>
    public class MC1T_V8 : EquipConstants
    {
        public override uint ContactAddress { get { return 0xDC00; } }
        public override uint ConfigAddress { get { return 0xFC00; } }
        /// <summary>
        /// Start 0x1000 and stop 0xD000 are 0xC000 bytes apart; this range is shared by every class
        /// through MP_TR_V2_QUEC_WEB that sets its own firmware addresses, except MP_1T_ColetivoV1.
        /// </summary>
        public override uint FirmwareStartAddress { get { return 0x1000; } }
        public override uint FirmwareStopAddress { get { return 0xD000; } }
        public override uint FirmwareEnterExitAdress { get { return 0x11FC; } }
        public override string Name { get { return "MC1T V8 "; } }
        public override Byte FirmwareCode { get { return 97; } }
        public override int MaxAgenda { get { return 1000; } }
        public override bool VerifyRequired { get { return true; } }

    }
    public class MC1T_V8_BA : EquipConstants
    {
        public override uint ContactAddress { get { return 0xDC00; } }
        public override uint ConfigAddress { get { return 0xFC00; } }
        public override uint FirmwareStartAddress { get { return 0x1000; } }
        public override uint FirmwareStopAddress { get { return 0xD000; } }
        public override uint FirmwareEnterExitAdress { get { return 0x11FC; } }
        public override string Name { get { return "MC1T V8 BA "; } }
        public override Byte FirmwareCode { get { return 98; } }

        public override int MaxAgenda { get { return 1000; } }
        public override bool VerifyRequired { get { return true; } }

    }
    public class MC1T3G_V1 : EquipConstants
    {
        public override uint ContactAddress { get { return 0xDC00; } }
        public override uint ConfigAddress { get { return 0xFC00; } }
        public override uint FirmwareStartAddress { get { return 0x1000; } }
        public override uint FirmwareStopAddress { get { return 0xD000; } }
        public override uint FirmwareEnterExitAdress { get { return 0x11FC; } }
        public override string Name { get { return "MC1T 3G V1 "; } }
        public override Byte FirmwareCode { get { return 106; } }
        public override int MaxAgenda { get { return 1000; } }
        public override bool VerifyRequired { get { return true; } }
    }
    /// <summary>
    /// Differs from the MC1T classes in ContactAddress (0xF800 instead of 0xDC00) and MaxAgenda
    /// (100 instead of 1000). The configuration and firmware addresses are the same.
    /// </summary>
    public class MP_1T_GSM : EquipConstants
    {
        public override uint ContactAddress { get { return 0xF800; } }
        public override uint ConfigAddress { get { return 0xFC00; } }
        public override uint FirmwareStartAddress { get { return 0x1000; } }
        public override uint FirmwareStopAddress { get { return 0xD000; } }
        public override uint FirmwareEnterExitAdress { get { return 0x11FC; } }
        public override string Name { get { return "MP1T GSM "; } }
        public override Byte FirmwareCode { get { return 113; } }

        public override int MaxAgenda { get { return 100; } }
        public override bool VerifyRequired { get { return true; } }
    }
    /// <summary>
    /// Identical to MP_1T_GSM apart from Name and FirmwareCode (114 versus 113).
    /// </summary>
    public class MP_1T_GPRS : EquipConstants
    {
        public override uint ContactAddress { get { return 0xF800; } }
        public override uint ConfigAddress { get { return 0xFC00; } }
        public override uint FirmwareStartAddress { get { return 0x1000; } }
        public override uint FirmwareStopAddress { get { return 0xD000; } }
        public override uint FirmwareEnterExitAdress { get { return 0x11FC; } }
        public override string Name { get { return "MP1T GPRS "; } }
        public override Byte FirmwareCode { get { return 114; } }

        public override int MaxAgenda { get { return 100; } }
        public override bool VerifyRequired { get { return true; } }
    }
    /// <summary>
    /// The only class here that overrides HotLine and ContactsCd. ContactsCd equals ContactAddress
    /// (0xDC00), and the firmware stop is lowered to 0xC800, which is 0x400 below the HotLine
    /// address 0xCC00.
    /// </summary>
    public class MP_1T_ColetivoV1 : EquipConstants
    {
        public override uint ContactAddress { get { return 0xDC00; } }
        public override uint ConfigAddress { get { return 0xFC00; } }
        public override uint HotLine { get { return 0xCC00; } }
        public override uint ContactsCd { get { return 0xDC00; } }
        public override uint FirmwareStartAddress { get { return 0x1000; } }
        public override uint FirmwareStopAddress { get { return 0xC800; } }
        public override uint FirmwareEnterExitAdress { get { return 0x11FC; } }
        public override string Name { get { return "MPC-1T "; } }
        public override Byte FirmwareCode { get { return 120; } }
        public override int MaxAgenda { get { return 1000; } }
        public override bool VerifyRequired { get { return true; } }

    }
    /// <summary>
    /// MaxExternalAmmountContacts is not virtual here, so a derived class can only hide it, not
    /// override it. The firmware stop 0x1FFFF lies above 0xFFFF, so these addresses need more than
    /// 16 bits.
    /// </summary>
    public class LeitorTag : EquipConstants, IExternalMemory
    {
        public override uint ContactAddress { get { return 0xFC00; } }
        public override uint ConfigAddress { get { return 0xF000; } }
        public override uint FirmwareStartAddress { get { return 0x4000; } }
        public override uint FirmwareStopAddress { get { return 0x1FFFF; } }
        public override uint FirmwareEnterExitAdress { get { return 0x11FC; } }
        public override string Name { get { return "Leitor TAG "; } }
        public override Byte FirmwareCode { get { return 61; } }
        public override int MaxAgenda { get { return 350; } }
        public override bool VerifyRequired { get { return false; } }
        public int MaxExternalAmmountContacts { get { return 10000; } }

    }
    /// <summary>
    /// Name returns "Telemetrix " regardless of the class name. Telemetrix_GSM and Telemetrix_WIFI
    /// inherit its ContactAddress, MaxAgenda, VerifyRequired and its non-virtual 10000-contact
    /// limit.
    /// </summary>
    public class Sensometrix_WIFI : EquipConstants
    {
        public override uint ContactAddress { get { return 0xFC00; } }
        public override uint ConfigAddress { get { return 0x1FC00; } }
        public override uint FirmwareStartAddress { get { return 0x4000; } }
        public override uint FirmwareStopAddress { get { return 0x1FFFF; } }
        public override uint FirmwareEnterExitAdress { get { return 0x11FC; } }
        public override string Name { get { return "Telemetrix "; } }
        public override Byte FirmwareCode { get { return 34; } }
        public override int MaxAgenda { get { return 350; } }
        public override bool VerifyRequired { get { return false; } }
        public int MaxExternalAmmountContacts { get { return 10000; } }
    }
    /// <summary>
    /// Base of the Smart Gate classes. Its three subclasses override only Name, FirmwareCode and
    /// MaxExternalAmmountContacts, so they share every address, the 2048-byte block size and the
    /// MaxPassPerApart value of 8.
    /// </summary>
    public class ControleRemoto : EquipConstants, IAccessControl, IExternalMemory
    {
        /// <summary>
        /// The getter returns true whatever was assigned. The setter still forwards the value to
        /// the base setter, but reading through this override never reflects it.
        /// </summary>
        public override bool ST_Variant
        {
            get
            {
                return true;
            }
            set
            {
                base.ST_Variant = value;
            }
        }
        public override int MaxAgenda { get { return 350; } }
        public override bool VerifyRequired { get { return false; } }
        public override uint ContactAddress { get { return 0xFC00; } }
        public override uint ConfigAddress { get { return 0x1F800; } }
        /// <summary>
        /// The firmware addresses are in the 0x8004000 range. The enter/exit address 0x801D7FC is 4
        /// bytes below the stop address 0x801D800.
        /// </summary>
        public override uint FirmwareStartAddress { get { return 0x8004000; } }
        public override uint FirmwareStopAddress { get { return 0x801D800; } }
        public override uint FirmwareEnterExitAdress { get { return 0x801D7FC; } }
        public override string Name { get { return "Smart Gate Slim"; } }
        public override Byte FirmwareCode { get { return 237; } }

        public override uint DefaultBlockSize { get { return 2048; } }
        /// <summary>
        /// Computed from the virtual ConfigAddress: 0x1F800 + 257 = 0x1F901, here and in each Smart
        /// Gate subclass, because none of them overrides ConfigAddress.
        /// </summary>
        public override uint ApnConfigAddress { get { return ConfigAddress + 257; } }
        /// <summary>
        /// Virtual so subclasses can change it: 50 here and in ControleRemoto_WIFI, and 4096 in
        /// both PRO classes.
        /// </summary>
        public virtual int MaxExternalAmmountContacts { get { return 50; } }
        public virtual int MaxPassPerApart { get { return 8; } }
    }
    public class ControleRemoto_PRO : ControleRemoto
    {
        public override string Name { get { return "Smart Gate PRO"; } }
        public override Byte FirmwareCode { get { return 239; } }
        public override int MaxExternalAmmountContacts { get { return 4096; } }
    }
    public class ControleRemoto_WIFI : ControleRemoto
    {
        public override string Name { get { return "Smart Gate WiFI Slim"; } }
        public override Byte FirmwareCode { get { return 236; } }
        public override int MaxExternalAmmountContacts { get { return 50; } }
    }
    public class ControleRemoto_PRO_WIFI : ControleRemoto
    {
        public override string Name { get { return "Smart Gate WiFi PRO"; } }
        public override Byte FirmwareCode { get { return 235; } }
        public override int MaxExternalAmmountContacts { get { return 4096; } }
    }
    /// <summary>
    /// Shares ConfigAddress, the firmware start, the 2048-byte block size and ApnConfigAddress
    /// (0x1F901) with ControleRemoto. Its contact address is 0, its firmware stop and enter/exit
    /// addresses are the same value 0x801EFFC, and both external limits are 26000.
    /// </summary>
    public class ControleAcesso : EquipConstants, IAccessControl, IExternalMemory
    {
        public override bool ST_Variant { get { return true; }
            set
            {
                base.ST_Variant = value;
            } }
        public override int MaxAgenda { get { return 350; } }
        public override bool VerifyRequired { get { return false; } }
        public override uint ContactAddress { get { return 0x00; } }
        public override uint ConfigAddress { get { return 0x1F800; } }
        public override uint FirmwareStartAddress { get { return 0x8004000; } }
        public override uint FirmwareStopAddress { get { return 0x801EFFC; } }
        public override uint FirmwareEnterExitAdress { get { return 0x801EFFC; } }
        public override string Name { get { return "Controle de Acesso E"; } }
        public override Byte FirmwareCode { get { return 129; } }

        public override uint DefaultBlockSize { get { return 2048; } }
        public override uint ApnConfigAddress { get { return ConfigAddress + 257; } }
        public virtual int MaxExternalAmmountContacts { get { return 26000; } }
        public virtual int MaxPassPerApart { get { return 26000; } }

        public override bool HasWriteValidation { get { return true; } }
    }
    /// <summary>
    /// Changes only Name and FirmwareCode. Everything else, including ST_Variant always reading
    /// true, comes from ControleAcesso; the same holds for ControleAcessoCelularEthernet.
    /// </summary>
    public class ControleAcessoCelular : ControleAcesso
    {
        public override string Name { get { return "Controle de Acesso C"; } }
        public override Byte FirmwareCode { get { return 130; } }
    }
    public class ControleAcessoCelularEthernet : ControleAcesso
    {
        public override string Name { get { return "Controle de Acesso EC"; } }
        public override Byte FirmwareCode { get { return 131; } }
    }
    /// <summary>
    /// Moves ConfigAddress to 0x1F000, so ApnConfigAddress becomes 0x1F000 + 257 = 0x1F101. It also
    /// switches the firmware start and stop to the 0x8004000 range with a 2048-byte block size;
    /// contact address and limits come from Sensometrix_WIFI.
    /// </summary>
    public class Telemetrix_GSM : Sensometrix_WIFI
    {
        public override uint ConfigAddress { get { return 0x1F000; } }
        public override uint FirmwareStartAddress { get { return 0x8004000; } }
        public override uint FirmwareStopAddress { get { return 0x801D800; } }
        public override uint FirmwareEnterExitAdress { get { return 0x1C7FC; } }
        public override string Name { get { return "Telemetrix Celular "; } }
        public override Byte FirmwareCode { get { return 40; } }
        public override uint DefaultBlockSize { get { return 2048; } }
        public override uint ApnConfigAddress { get { return ConfigAddress + 257; } }
    }
    /// <summary>
    /// Identical to Telemetrix_GSM apart from Name and FirmwareCode (41 versus 40).
    /// </summary>
    public class Telemetrix_WIFI : Sensometrix_WIFI
    {
        public override uint ConfigAddress { get { return 0x1F000; } }
        public override uint FirmwareStartAddress { get { return 0x8004000; } }
        public override uint FirmwareStopAddress { get { return 0x801D800; } }
        public override uint FirmwareEnterExitAdress { get { return 0x1C7FC; } }
        public override string Name { get { return "Telemetrix WIFI "; } }
        public override Byte FirmwareCode { get { return 41; } }
        public override uint DefaultBlockSize { get { return 2048; } }
        public override uint ApnConfigAddress { get { return ConfigAddress + 257; } }
    }
    /// <summary>
    /// Has the same contact, config and firmware start addresses as Sensometrix_WIFI, but the
    /// firmware stop is 0x1D000 instead of 0x1FFFF, which is below ConfigAddress 0x1FC00.
    /// </summary>
    public class MG2P : EquipConstants
    {
        public override uint ContactAddress { get { return 0xFC00; } }
        public override uint ConfigAddress { get { return 0x1FC00; } }
        public override uint FirmwareStartAddress { get { return 0x4000; } }
        public override uint FirmwareStopAddress { get { return 0x1D000; } }
        public override uint FirmwareEnterExitAdress { get { return 0x11FC; } }
        public override string Name { get { return "MG2P "; } }
        public override Byte FirmwareCode { get { return 64; } }
        public override int MaxAgenda { get { return 350; } }
        public override bool VerifyRequired { get { return false; } }
        public int MaxExternalAmmountContacts { get { return 10000; } }
    }
    /// <summary>
    /// Its identity comes from constructor flags rather than fixed overrides: Name, FirmwareCode,
    /// the limits and the Is* flags all read private fields that are set only in the constructor.
    /// </summary>
    public class MP_Painel_PRO_Web : MP_Painel
    {
        bool quectel_variant;
        bool demo_variant;
        bool slim_variant;
        bool fxs_variant;
        bool fxo_variant;
        /// <summary>
        /// The initializer is overwritten by the constructor's isWeb argument, which also defaults
        /// to true.
        /// </summary>
        bool web_variant = true;
        /// <summary>
        /// Passes two false arguments to MP_Painel, then sets the base fields _stVariant to true
        /// and _quecVariant to the quectel flag, and sets IsPorteiro. The local flags drive every
        /// override below.
        /// </summary>
        public MP_Painel_PRO_Web(bool quectel = false, bool slim = false, bool demo = false, bool fxs = false, bool fxo = false, bool isWeb = true)
            : base(false, false)
        {
            quectel_variant = quectel;
            _quecVariant = quectel_variant;
            slim_variant = slim;
            demo_variant = demo;
            fxs_variant = fxs;
            fxo_variant = fxo;
            web_variant = isWeb;
            _stVariant = true;
            _quecVariant = quectel_variant;
            IsPorteiro = true;
        }


        /// <summary>
        /// Appends one word per set flag in the fixed order FXO, FXS, Slim, Demo, WEB, each
        /// followed by a space. For example, slim with the default isWeb gives "Bravo Slim WEB "
        /// with a trailing space.
        /// </summary>
        string getName()
        {
            string name = "Bravo ";
            if (fxo_variant)
            {
                name += "FXO ";
            }
            if (fxs_variant)
            {
                name += "FXS ";
            }
            if (slim_variant)
            {
                name += "Slim ";
            }
            if (demo_variant)
            {
                name += "Demo ";
            }
            if (web_variant)
            {
                name += "WEB ";
            }
            return name;
        }
        /// <summary>
        /// Tests fxo before fxs and slim before demo, so when several flags are set the earliest
        /// one decides; the fxs branch ignores slim. Each Quectel code is the plain code plus 102:
        /// fxo with slim gives 50, or 152 with quectel. fxs with slim and demo gives 48.
        /// </summary>
        byte getFirmwareCode()
        {
            if (fxo_variant)
            {
                if (slim_variant) return quectel_variant ? (byte)152 : (byte)50;
                else if (demo_variant) return quectel_variant ? (byte)151 : (byte)49;
                else return quectel_variant ? (byte)149 : (byte)47;
            }
            else if (fxs_variant)
            {
                if (demo_variant) return quectel_variant ? (byte)150 : (byte)48;
                else return quectel_variant ? (byte)148 : (byte)46;
            }
            else
            {
                if (slim_variant) return quectel_variant ? (byte)145 : (byte)43;
                else if (demo_variant) return quectel_variant ? (byte)147 : (byte)45;
                else return quectel_variant ? (byte)146 : (byte)44;
            }
        }
        public override string Name { get { return getName(); } }
        public override Byte FirmwareCode { get { return getFirmwareCode(); } }
        public override bool IsWEB { get { return web_variant; } }
        public override uint ContactAddress { get { return 0x1D800; } }
        /// <summary>
        /// Slim caps the agenda at 5; any other combination uses MP_Painel's value.
        /// </summary>
        public override int MaxAgenda { get { return slim_variant ? 5 : base.MaxAgenda; } }
        /// <summary>
        /// Demo is tested first, so a slim demo gets 5, not 50. Only when neither flag is set does
        /// it fall back to MP_Painel's limit.
        /// </summary>
        public override int MaxExternalAmmountContacts { get { return demo_variant ? 5 : slim_variant ? 50 : base.MaxExternalAmmountContacts; } }

        public override bool IsFXO { get { return fxo_variant; } }
        public override bool IsFXS { get { return fxs_variant; } }
        public override bool IsSlim { get { return slim_variant; } }
        public override bool IsDemo { get { return demo_variant; } }
        public override bool IsQuectel { get { return quectel_variant; } }
        public override bool HasWriteValidation { get { return true; } }
    }

    /// <summary>
    /// The V2 WEB classes change only Name, FirmwareCode, IsWEB and HasWriteValidation; every other
    /// member comes from their V2 parents.
    /// </summary>
    public class MP_1T_Condominio_Online_Ext_V2_WEB : MP_1T_Condominio_Online_Ext_V2
    {
        public override string Name { get { return "MP-1T V2 WEB"; } }
        public override Byte FirmwareCode { get { return 77; } }
        public override bool IsWEB { get { return true; } }
        public override bool HasWriteValidation { get { return true; } }
    }
    public class MP_2T_Condominio_Online_Ext_V2_WEB : MP_2T_Condominio_Online_Ext_V2
    {
        public override string Name { get { return "MP-2T V2 WEB"; } }
        public override Byte FirmwareCode { get { return 78; } }
        public override bool IsWEB { get { return true; } }
        public override bool HasWriteValidation { get { return true; } }
    }
    public class MP_TR_V2_WEB : MP_TR_V2
    {
        public override string Name { get { return "MP-TR V2 WEB"; } }
        public override Byte FirmwareCode { get { return 79; } }
        public override bool IsWEB { get { return true; } }
        public override bool HasWriteValidation { get { return true; } }
    }

    /// <summary>
    /// The QUEC classes do not override Name, so they report their parent's name. Only
    /// FirmwareCode, IsQuectel and HasWriteValidation change.
    /// </summary>
    public class MP_1T_Condominio_Online_Ext_V2_QUEC : MP_1T_Condominio_Online_Ext_V2
    {
        public override Byte FirmwareCode { get { return 82; } }
        public override bool IsQuectel { get { return true; } }
        public override bool HasWriteValidation { get { return true; } }
    }
    public class MP_2T_Condominio_Online_Ext_V2_QUEC : MP_2T_Condominio_Online_Ext_V2
    {
        public override Byte FirmwareCode { get { return 83; } }
        public override bool IsQuectel { get { return true; } }
        public override bool HasWriteValidation { get { return true; } }
    }
    public class MP_TR_V2_QUEC : MP_TR_V2
    {
        public override Byte FirmwareCode { get { return 84; } }
        public override bool IsQuectel { get { return true; } }
        public override bool HasWriteValidation { get { return true; } }
    }
    /// <summary>
    /// Derives from the QUEC class, so IsQuectel and HasWriteValidation stay true. It shares its
    /// Name with the non-Quectel WEB class, so FirmwareCode (89 versus 77) is what separates them;
    /// the 2T and TR pairs work the same way.
    /// </summary>
    public class MP_1T_Condominio_Online_Ext_V2_QUEC_WEB : MP_1T_Condominio_Online_Ext_V2_QUEC
    {
        public override Byte FirmwareCode { get { return 89; } }
        public override string Name { get { return "MP-1T V2 WEB"; } }
        public override bool IsWEB { get { return true; } }
    }
    public class MP_2T_Condominio_Online_Ext_V2_QUEC_WEB : MP_2T_Condominio_Online_Ext_V2_QUEC
    {
        public override Byte FirmwareCode { get { return 90; } }
        public override string Name { get { return "MP-2T V2 WEB"; } }
        public override bool IsWEB { get { return true; } }
    }
    public class MP_TR_V2_QUEC_WEB : MP_TR_V2_QUEC
    {
        public override Byte FirmwareCode { get { return 91; } }
        public override string Name { get { return "MP-TR V2 WEB"; } }
        public override bool IsWEB { get { return true; } }
    }

    /// <summary>
    /// Returns the same addresses as LeitorTag, with FirmwareCode 255 and IsBravo false. Its
    /// 1024-byte block size is half the 2048 set by the classes whose firmware starts at 0x8004000.
    /// </summary>
    public class DefaultEquip : EquipConstants
    {
        public override uint ContactAddress { get { return 0xFC00; } }
        public override uint ConfigAddress { get { return 0xF000; } }
        public override uint FirmwareStartAddress { get { return 0x4000; } }
        public override uint FirmwareStopAddress { get { return 0x1FFFF; } }
        public override uint FirmwareEnterExitAdress { get { return 0x11FC; } }
        public override string Name { get { return "Unknown "; } }
        public override Byte FirmwareCode { get { return 255; } }
        public override int MaxAgenda { get { return 350; } }
        public override bool VerifyRequired { get { return false; } }
        public override bool IsBravo { get { return false; } }
        public override uint DefaultBlockSize { get { return 1024; } }
    }
    #endregion

}
