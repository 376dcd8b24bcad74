using System;

namespace CyreRa
{
    /// <summary>
    /// One access rule of an apartment: a password or tag, how it is entered, which output it
    /// opens and when. The panel keys a rule by apartment, password and access type.
    /// </summary>
    public class AccessControlEntry
    {
        public enum EntryType { Senha, Tag, RS485, TagERS485, None }
        public enum OutputType { Fecho, Rele, FechoERele, RS485, None }
        /// <summary>
        /// The value the panel stores: the first twelve are entry * 3 + output.
        /// </summary>
        public enum AccessType
        {
            Senha_Fecho, Senha_Rele, Senha_FechoERele, Tag_Fecho, Tag_Rele, Tag_FechoERele,
            RS485_Fecho, RS485_Rele, RS485_FechoERele, TagERS485_Fecho, TagERS485_Rele, TagERS485_FechoERele,
            Tag_RS485, Senha_RS485, RS485_RS485, TagERS485_RS485
        }
        public enum InputControleAcesso { Wiegand1, Wiegand2, Wiegand3, Wiegand4, WiegandTodas }
        public enum OutputControleAcesso { Rele1, Rele2, Rele1E2, Rele3, Rele4, Rele3E4, Default }

        /// <summary>
        /// Weekdays as a bit mask: Sunday is bit 0, Saturday bit 6.
        /// </summary>
        public class Week
        {
            public byte RawValue = 0x7F;
            bool Get(int bit) { return (RawValue & (1 << bit)) != 0; }
            void Set(int bit, bool on) { RawValue = (byte)(on ? RawValue | (1 << bit) : RawValue & ~(1 << bit)); }
            public bool Domingo { get { return Get(0); } set { Set(0, value); } }
            public bool Segunda { get { return Get(1); } set { Set(1, value); } }
            public bool Terca { get { return Get(2); } set { Set(2, value); } }
            public bool Quarta { get { return Get(3); } set { Set(3, value); } }
            public bool Quinta { get { return Get(4); } set { Set(4, value); } }
            public bool Sexta { get { return Get(5); } set { Set(5, value); } }
            public bool Sabado { get { return Get(6); } set { Set(6, value); } }
        }

        public string UUID { get; private set; }
        public string Apartamento { get; set; }
        public string Password { get; set; }
        public bool IsFromAccessControl { get; set; }
        public EntryType SEntryType { get; set; }
        public OutputType SOutputType { get; set; }
        public InputControleAcesso ControleEntryType { get; set; }
        public OutputControleAcesso ControleOutputType { get; set; }
        public DateTime? BeginingDate { get; set; }
        public DateTime? EndingDate { get; set; }
        public DateTime? BeginingTime { get; set; }
        public DateTime? EndingTime { get; set; }
        public Week WeekRange { get; set; }
        public bool Deleted { get; set; }
        public bool InDeviceMemory { get; set; }
        /// <summary>
        /// The panel's copy of a rule that was edited here; sending deletes it before the new one.
        /// </summary>
        public AccessControlEntry ParentEntry { get; set; }

        public AccessControlEntry(string apartamento, bool inDeviceMemory)
        {
            UUID = Guid.NewGuid().ToString();
            Apartamento = apartamento;
            InDeviceMemory = inDeviceMemory;
            Password = "";
            WeekRange = new Week();
            ControleOutputType = OutputControleAcesso.Default;
            ControleEntryType = InputControleAcesso.WiegandTodas;
        }

        /// <summary>
        /// Computed from the entry and the output; an entry or output of None counts as Senha or
        /// Fecho.
        /// </summary>
        public AccessType SAccessType
        {
            get
            {
                var entry = SEntryType == EntryType.None ? EntryType.Senha : SEntryType;
                var output = SOutputType == OutputType.None ? OutputType.Fecho : SOutputType;
                if (output == OutputType.RS485)
                {
                    return (AccessType)Enum.Parse(typeof(AccessType), entry + "_RS485");
                }
                return (AccessType)((int)entry * 3 + (int)output);
            }
        }

        /// <summary>
        /// The type column of a Controle de Acesso rule.
        /// </summary>
        public string CAccessType
        {
            get { return ControleEntryType + "_" + ControleOutputType; }
        }

        /// <summary>
        /// True when the rule's content differs from the panel's copy it replaces.
        /// </summary>
        public bool UpdateRequired
        {
            get
            {
                var p = ParentEntry;
                return p == null || p.Password != Password || p.SEntryType != SEntryType || p.SOutputType != SOutputType
                    || p.ControleEntryType != ControleEntryType || p.ControleOutputType != ControleOutputType
                    || p.BeginingDate != BeginingDate || p.EndingDate != EndingDate || p.BeginingTime != BeginingTime
                    || p.EndingTime != EndingTime || p.WeekRange.RawValue != WeekRange.RawValue;
            }
        }

        public AccessControlEntry Clone()
        {
            var copy = (AccessControlEntry)MemberwiseClone();
            copy.WeekRange = new Week { RawValue = WeekRange.RawValue };
            return copy;
        }
    }
}
