/*
 * Builds a picture of the connected panel from one status packet. The packet constructor decodes
 * it into Status, then looks up the model whose FirmwareCode equals the decoded Tipo in the Models
 * table. Pass-through properties expose the raw status fields, and the family flags mix the
 * model's own virtual flags with type tests on EquipConst. The decode must come before the lookup,
 * because the lookup reads Status.Tipo. When nothing matches, or there is no packet at all,
 * DefaultEquip stands in, so EquipConst is never null.
 */
using System.Linq;
using CyreRa.Constants;

namespace CyreRa
{
    /// <summary>
    /// The panel on the cable as the last status packet describes it: the raw status fields and
    /// the model class whose FirmwareCode is the status's type code, with the family flags the
    /// main window reads derived from that model.
    /// </summary>
    internal class EquipCTR
    {
        /// <summary>
        /// Every model, with the constructor variants that give the other codes. Where two classes
        /// share a code, the first one listed is taken.
        /// </summary>
        internal static readonly EquipConstants[] Models = new EquipConstants[] {
            new MP_Painel(true, false), new MP_Painel(false, false), new MP_Painel(true, true),
            new MP_Painel_Slim(true, false), new MP_Painel_Slim(false, false), new MP_Painel_Slim(true, true),
            new MP_Painel_Demo(true, false), new MP_Painel_Demo(true, true),
            new MP_Painel_FXS(), new MP_Painel_FXS(true), new MP_Painel_FXO(), new MP_Painel_FXO(true),
            new MP_Painel_FXS_Demo(), new MP_Painel_FXS_Demo(true), new MP_Painel_FXO_Demo(), new MP_Painel_FXO_Demo(true),
            new MP_Painel_FXO_Slim(), new MP_Painel_FXO_Slim(true),
            new MP_Painel_Pulse(), new MP_Painel_SIP(), new MP_Virtua_R(),
            new MP_Painel_PRO_Web(false), new MP_Painel_PRO_Web(false, true), new MP_Painel_PRO_Web(false, false, true),
            new MP_Painel_PRO_Web(false, false, false, true), new MP_Painel_PRO_Web(false, false, true, true),
            new MP_Painel_PRO_Web(false, false, false, false, true), new MP_Painel_PRO_Web(false, false, true, false, true),
            new MP_Painel_PRO_Web(false, true, false, false, true),
            new MP_Painel_PRO_Web(true), new MP_Painel_PRO_Web(true, true), new MP_Painel_PRO_Web(true, false, true),
            new MP_Painel_PRO_Web(true, false, false, true), new MP_Painel_PRO_Web(true, false, true, true),
            new MP_Painel_PRO_Web(true, false, false, false, true), new MP_Painel_PRO_Web(true, false, true, false, true),
            new MP_Painel_PRO_Web(true, true, false, false, true),
            new Sensometrix_WIFI(), new Telemetrix_GSM(), new Telemetrix_WIFI(), new LeitorTag(), new MG2P(),
            new MP_1T_Condominio_Online_Ext_V2(), new MP_2T_Condominio_Online_Ext_V2(),
            new MP_1T_Condominio_Online_Ext_V2_WEB(), new MP_2T_Condominio_Online_Ext_V2_WEB(), new MP_TR_V2_WEB(),
            new MP_1T_Condominio_Online_Ext_V2_QUEC(), new MP_2T_Condominio_Online_Ext_V2_QUEC(), new MP_TR_V2_QUEC(),
            new MP_1T_Condominio_Online_Ext_Demo_V2(), new MP_2T_Condominio_Online_Ext_Demo_V2(),
            new MP_1T_Condominio_Online_Ext_V2_QUEC_WEB(), new MP_2T_Condominio_Online_Ext_V2_QUEC_WEB(), new MP_TR_V2_QUEC_WEB(),
            new MP_TR(), new MP_TR_V2(), new MP_TR_Demo(), new MP_TR_Demo_V2(),
            new MC1T_V8(), new MC1T_V8_BA(), new MC1T3G_V1(), new MP_1T_GSM(), new MP_1T_GPRS(),
            new MP_1T_ColetivoV1(), new MP_1T_ColetivoV2(), new MP_1T_ColetivoV2_B(), new MP_1T_ColetivoV3(),
            new MP_1T_Condominio_Online_Ext(), new MP_1T_Slim(), new MC1R_V2(),
            new ControleAcesso(), new ControleAcessoCelular(), new ControleAcessoCelularEthernet(),
            new MP_1T_Condominio_Online_Ext_Demo(), new MP_2T_Condominio(), new MP_2T_Condominio_Online(),
            new MP_2T_Condominio_Online_Ext(), new MP_2T_Condominio_Online_Ext_Demo(),
            new MP_1T_Slim_V2(), new MP_1T_Slim_V2_WEB(), new MP_1T_Slim_V2_QUEC(), new MP_1T_Slim_V2_QUEC_WEB(),
            new ControleRemoto_PRO_WIFI(), new ControleRemoto_WIFI(), new ControleRemoto(), new ControleRemoto_PRO(),
        };

        /// <summary>
        /// Field initializers run before either constructor body, so the packet constructor decodes
        /// into a fresh StatusSTR. The parameterless constructor leaves this StatusSTR undecoded.
        /// </summary>
        public StatusSTR Status = new StatusSTR();
        /// <summary>
        /// Neither constructor here fills this value.
        /// </summary>
        public WifiStatus StatusWifi = new WifiStatus();
        public EquipConstants EquipConst { get; private set; }

        public EquipCTR()
        {
            // With no packet there is no type code to look up, so this takes the same fallback
            // that FindModel gives for an unknown code.
            EquipConst = new DefaultEquip();
        }

        /// <summary>
        /// Decodes a status packet read from the panel and picks its model.
        /// </summary>
        public EquipCTR(byte[] statusPacket)
        {
            // This must run first, because the next line reads Status.Tipo, which this decode
            // sets.
            Status.Desserialize(statusPacket);
            EquipConst = FindModel(Status.Tipo);
        }

        public static EquipConstants FindModel(int code)
        {
            // Scans Models in listed order, so when two entries share a code the earlier one wins.
            // A code no entry has gives a new DefaultEquip instead of null; for example, code 200
            // with no matching entry yields DefaultEquip.
            return Models.FirstOrDefault(m => m.FirmwareCode == code) ?? new DefaultEquip();
        }

        public int Tipo { get { return Status.Tipo; } }
        public int Modo { get { return Status.Modo; } }
        public int Version { get { return Status.Versao; } }
        public int Subversion { get { return Status.Revisao; } }
        /// <summary>
        /// Comes from the panel's status packet, not from EquipConst.MaxAgenda, so the two values
        /// can differ.
        /// </summary>
        public int TotalAgenda { get { return Status.Max_agenda; } }
        /// <summary>
        /// A plain cast with no range check: a byte other than 0 or 1 yields an unnamed ModuleModel
        /// value rather than an error.
        /// </summary>
        public ModuleModel ModuleModel { get { return (ModuleModel)Status.Modelo_modulo; } }

        public bool IsBravo { get { return EquipConst.IsBravo; } }
        public bool IsSIP { get { return EquipConst.IsSIP; } }
        /// <summary>
        /// True through either the model's own IsFXS flag or a type test. A type test with `is`
        /// also matches subclasses of MP_Painel_FXS.
        /// </summary>
        public bool IsFXS { get { return EquipConst.IsFXS || EquipConst is MP_Painel_FXS; } }
        public bool IsFXO { get { return EquipConst.IsFXO || EquipConst is MP_Painel_FXO; } }
        public bool IsMPTR { get { return EquipConst is MP_TR || EquipConst is MP_TR_V2; } }
        /// <summary>
        /// The !IsMPTR test keeps every model that IsMPTR matches out of this family, so IsMPTR and
        /// IsMP1T are never both true.
        /// </summary>
        public bool IsMP1T { get { return (EquipConst is MP_1T_Condominio_Online_Ext || EquipConst is MP_1T_Condominio_Online_Ext_V2) && !IsMPTR; } }
        /// <summary>
        /// Like IsMP1T, but this flag also excludes Bravo models.
        /// </summary>
        public bool IsMP2T { get { return (EquipConst is MP_2T_Condominio_Online_Ext || EquipConst is MP_2T_Condominio_Online_Ext_V2) && !IsMPTR && !IsBravo; } }
        public bool IsMP1T_Slim { get { return EquipConst is MP_1T_Slim; } }
        /// <summary>
        /// A union of the online families; MP_2T_Condominio_Online counts here without being in
        /// IsMP1T or IsMP2T.
        /// </summary>
        public bool IsPorteiroOnline { get { return EquipConst is MP_2T_Condominio_Online || IsMP1T || IsMP2T || IsMPTR || IsMP1T_Slim; } }
        /// <summary>
        /// The offline doorphone classes; because the tests use `is`, a subclass of any listed
        /// class counts too.
        /// </summary>
        public bool IsPorteiroOffline
        {
            get { return EquipConst is MP_1T_ColetivoV1 || EquipConst is MP_1T_ColetivoV2 || EquipConst is MP_1T_ColetivoV2_B || EquipConst is MP_1T_ColetivoV3 || EquipConst is MP_2T_Condominio; }
        }
        /// <summary>
        /// Combines the model's settable IsPorteiro flag with both families, so a model can be a
        /// doorphone without belonging to either family.
        /// </summary>
        public bool IsPorteiro { get { return EquipConst.IsPorteiro || IsPorteiroOnline || IsPorteiroOffline; } }
        /// <summary>
        /// The online condominium (MPC) models, whose revisions count from 0.
        /// </summary>
        public bool IsMPCondominio
        {
            // The MPTR and Bravo exclusions apply only to the two _Ext classes, not to
            // MP_2T_Condominio_Online.
            get { return EquipConst is MP_2T_Condominio_Online || ((EquipConst is MP_1T_Condominio_Online_Ext || EquipConst is MP_2T_Condominio_Online_Ext) && !IsMPTR && !IsBravo); }
        }
        public bool IsSmartGate { get { return EquipConst is ControleRemoto; } }
        public bool IsControleDeAcesso { get { return EquipConst is ControleAcesso; } }
        /// <summary>
        /// Needs both conditions: a model that implements IAccessControl but is not Bravo gets
        /// false.
        /// </summary>
        public bool HasAccessControlFunction { get { return IsBravo && EquipConst is IAccessControl; } }
        /// <summary>
        /// Relies on the EquipConstants rule that an ApnConfigAddress of 0 means the model has no
        /// APN block.
        /// </summary>
        public bool HasAPNConfig { get { return EquipConst.ApnConfigAddress != 0; } }
        /// <summary>
        /// The tag reader checks the apartment written on the tag, so a tag rule writes it there.
        /// </summary>
        public bool ForceWriteTag { get { return EquipConst is LeitorTag; } }
    }
}
