namespace CyreRa
{
    /// <summary>
    /// Base of every panel model: its memory map, firmware range and limits. A model overrides
    /// what differs from these defaults.
    /// </summary>
    public class EquipConstants
    {
        public virtual uint ContactAddress { get { return 0; } }
        public virtual uint ConfigAddress { get { return 0; } }
        public virtual uint FirmwareStartAddress { get { return 0; } }
        public virtual uint FirmwareStopAddress { get { return 0; } }
        public virtual uint FirmwareEnterExitAdress { get { return 0; } }
        /// <summary>
        /// 0 means the model has no hot-line or contact-code area.
        /// </summary>
        public virtual uint HotLine { get { return 0; } }
        public virtual uint ContactsCd { get { return 0; } }
        /// <summary>
        /// One erase block; erase loops step by it, so it is never 0.
        /// </summary>
        public virtual uint DefaultBlockSize { get { return 1024; } }
        /// <summary>
        /// 0 means the model has no APN block.
        /// </summary>
        public virtual uint ApnConfigAddress { get { return 0; } }
        public virtual string Name { get { return ""; } }
        public virtual byte FirmwareCode { get { return 0; } }
        public virtual int MaxAgenda { get { return 0; } }
        public virtual bool VerifyRequired { get { return false; } }
        public virtual bool ValidateCheckSum { get { return false; } }
        public virtual bool WriteExit { get { return false; } }
        public virtual bool WaitWriteReturn { get { return false; } }
        public virtual bool HasSlicStatus { get { return false; } }
        public virtual bool IsBravo { get { return false; } }
        public virtual bool ST_Variant { get; set; }
        public virtual bool Quec_Variant { get; set; }
        public virtual bool IsWEB { get { return false; } }
        public virtual bool IsFXO { get { return false; } }
        public virtual bool IsFXS { get { return false; } }
        public virtual bool IsSlim { get { return false; } }
        public virtual bool IsDemo { get { return false; } }
        public virtual bool IsQuectel { get { return false; } }
        public virtual bool HasWriteValidation { get { return false; } }
        public bool IsSIP { get; set; }
        public bool IsPorteiro { get; set; }
    }

    public interface IBravo
    {
    }
}
