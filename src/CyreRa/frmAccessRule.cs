using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace CyreRa
{
    /// <summary>
    /// Adds or edits one access rule of an apartment. An edit changes the rule object it was given,
    /// so its UUID stays and UpdateRequired compares it with the ParentEntry the main window set.
    /// </summary>
    public partial class frmAccessRule : Form
    {
        private readonly AccessControlEntry _rule;
        private readonly bool _forceWriteTag;
        private readonly bool _isControleDeAcesso;
        private readonly bool _isRS485;
        private readonly bool _externalRelayRS485;
        private ITagManager _tagManager;
        // The enum values behind the items of cbEntrada and cbSaida, in the same order. They hold
        // InputControleAcesso/OutputControleAcesso for Controle de Acesso, EntryType/OutputType
        // otherwise.
        private readonly List<int> _entryValues = new List<int>();
        private readonly List<int> _outputValues = new List<int>();

        /// <summary>SmartGate: the tag entry is a remote control.</summary>
        public bool EnableControleRemoto { get; set; }
        /// <summary>The external reader is Wiegand, and tags for it are read through Wiegand.</summary>
        public bool EnableWiegand { get; set; }
        /// <summary>Only the external Wiegand reader is offered as entry.</summary>
        public bool WiegandOnly { get; set; }

        public frmAccessRule(string apartment, bool forceWriteTag, bool isControleDeAcesso, bool isRS485, bool externalRelayRS485)
            : this(new AccessControlEntry(apartment, false), forceWriteTag, isControleDeAcesso, isRS485, externalRelayRS485)
        {
        }

        public frmAccessRule(AccessControlEntry rule, bool forceWriteTag, bool isControleDeAcesso, bool isRS485, bool externalRelayRS485)
        {
            InitializeComponent();
            _rule = rule;
            _forceWriteTag = forceWriteTag;
            _isControleDeAcesso = isControleDeAcesso;
            _isRS485 = isRS485;
            _externalRelayRS485 = externalRelayRS485;

            lblApartamento.Text = string.Format("{0} {1}", LanguageMngr.GetStringCI("Apartamento:"), rule.Apartamento);
            txtSenha.Text = rule.Password;
            chDataInicio.Checked = rule.BeginingDate.HasValue;
            if (rule.BeginingDate.HasValue) dtpDataInicio.Value = rule.BeginingDate.Value.Date;
            chDataFim.Checked = rule.EndingDate.HasValue;
            if (rule.EndingDate.HasValue) dtpDataFim.Value = rule.EndingDate.Value.Date;
            chHoraInicio.Checked = rule.BeginingTime.HasValue;
            if (rule.BeginingTime.HasValue) dtpHoraInicio.Value = DateTime.Today + rule.BeginingTime.Value.TimeOfDay;
            chHoraFim.Checked = rule.EndingTime.HasValue;
            if (rule.EndingTime.HasValue) dtpHoraFim.Value = DateTime.Today + rule.EndingTime.Value.TimeOfDay;
            chDom.Checked = rule.WeekRange.Domingo;
            chSeg.Checked = rule.WeekRange.Segunda;
            chTer.Checked = rule.WeekRange.Terca;
            chQua.Checked = rule.WeekRange.Quarta;
            chQui.Checked = rule.WeekRange.Quinta;
            chSex.Checked = rule.WeekRange.Sexta;
            chSab.Checked = rule.WeekRange.Sabado;
        }

        public void SetTagManager(ITagManager tagManager)
        {
            _tagManager = tagManager;
        }

        public AccessControlEntry GetRule()
        {
            return _rule;
        }

        private void frmAccessRule_Load(object sender, EventArgs e)
        {
            FillChoices();
        }

        private static void AddChoice(ComboBox combo, List<int> values, int value, string text)
        {
            combo.Items.Add(LanguageMngr.GetStringCI(text));
            values.Add(value);
        }

        /// <summary>
        /// Fills the entry and output lists from the flags, which the main window sets after the
        /// constructor, and selects the rule's current types.
        /// </summary>
        internal void FillChoices()
        {
            cbEntrada.Items.Clear();
            cbSaida.Items.Clear();
            _entryValues.Clear();
            _outputValues.Clear();
            int entry, output;
            if (_isControleDeAcesso)
            {
                foreach (AccessControlEntry.InputControleAcesso v in Enum.GetValues(typeof(AccessControlEntry.InputControleAcesso)))
                    AddChoice(cbEntrada, _entryValues, (int)v, v.ToString());
                foreach (AccessControlEntry.OutputControleAcesso v in Enum.GetValues(typeof(AccessControlEntry.OutputControleAcesso)))
                    AddChoice(cbSaida, _outputValues, (int)v, v.ToString());
                entry = (int)_rule.ControleEntryType;
                output = (int)_rule.ControleOutputType;
            }
            else
            {
                string reader = EnableWiegand || WiegandOnly ? "Wiegand" : "RS485";
                if (!WiegandOnly)
                {
                    AddChoice(cbEntrada, _entryValues, (int)AccessControlEntry.EntryType.Senha, "Senha");
                    AddChoice(cbEntrada, _entryValues, (int)AccessControlEntry.EntryType.Tag, EnableControleRemoto ? "Controle" : "Tag");
                }
                if (_isRS485 || EnableWiegand || WiegandOnly)
                {
                    AddChoice(cbEntrada, _entryValues, (int)AccessControlEntry.EntryType.RS485, reader);
                    if (!WiegandOnly)
                        AddChoice(cbEntrada, _entryValues, (int)AccessControlEntry.EntryType.TagERS485, "Tag e " + reader);
                }
                AddChoice(cbSaida, _outputValues, (int)AccessControlEntry.OutputType.Fecho, "FA");
                AddChoice(cbSaida, _outputValues, (int)AccessControlEntry.OutputType.Rele, "AUX");
                AddChoice(cbSaida, _outputValues, (int)AccessControlEntry.OutputType.FechoERele, "FA e AUX");
                if (_externalRelayRS485)
                    AddChoice(cbSaida, _outputValues, (int)AccessControlEntry.OutputType.RS485, "Porta");
                entry = (int)_rule.SEntryType;
                output = (int)_rule.SOutputType;
            }
            cbEntrada.SelectedIndex = Math.Max(0, _entryValues.IndexOf(entry));
            cbSaida.SelectedIndex = Math.Max(0, _outputValues.IndexOf(output));
        }

        private int SelectedEntry
        {
            get { return _entryValues[cbEntrada.SelectedIndex]; }
        }

        private bool IsTagEntry
        {
            get
            {
                return !_isControleDeAcesso && (SelectedEntry == (int)AccessControlEntry.EntryType.Tag
                    || SelectedEntry == (int)AccessControlEntry.EntryType.TagERS485);
            }
        }

        private void cbEntrada_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A password is typed; every other entry can also be read from a tag.
            btLerTag.Enabled = _isControleDeAcesso || SelectedEntry != (int)AccessControlEntry.EntryType.Senha;
        }

        private void btLerTag_Click(object sender, EventArgs e)
        {
            // Controle de Acesso reads the chosen Wiegand input (-1 for all of them). Otherwise
            // only the panel's own reader (the Tag entry) is read directly, the external reader
            // through Wiegand when it is one.
            bool wiegand = _isControleDeAcesso || WiegandOnly
                || (EnableWiegand && SelectedEntry != (int)AccessControlEntry.EntryType.Tag);
            int port = -1;
            if (_isControleDeAcesso && SelectedEntry != (int)AccessControlEntry.InputControleAcesso.WiegandTodas)
            {
                port = SelectedEntry;
            }
            string id = _tagManager.ReadDataFromTag(wiegand, port);
            if (string.IsNullOrEmpty(id))
            {
                MessageBox.Show(LanguageMngr.GetStringCI("Nenhuma tag encontrada no leitor"));
            }
            else
            {
                txtSenha.Text = id;
            }
        }

        /// <summary>
        /// Each date and time limit is optional: its check box enables its picker.
        /// </summary>
        private void chLimite_CheckedChanged(object sender, EventArgs e)
        {
            dtpDataInicio.Enabled = chDataInicio.Checked;
            dtpDataFim.Enabled = chDataFim.Checked;
            dtpHoraInicio.Enabled = chHoraInicio.Checked;
            dtpHoraFim.Enabled = chHoraFim.Checked;
        }

        /// <summary>
        /// The rule keeps its own value while the picker still shows it, so a field the user did
        /// not touch does not count as a change.
        /// </summary>
        private static DateTime? Keep(DateTime? old, DateTime picked, string format)
        {
            return old.HasValue && old.Value.ToString(format) == picked.ToString(format) ? old : picked;
        }

        /// <summary>
        /// Checks the password and copies the choices into the rule. Returns null when accepted,
        /// otherwise the message to show. The password is upper-case hex, exactly 4 characters for
        /// a Senha. With forceWriteTag a tag rule first writes the apartment onto the tag.
        /// </summary>
        internal string Accept()
        {
            string pass = txtSenha.Text.Trim().ToUpperInvariant();
            bool isSenha = !_isControleDeAcesso && SelectedEntry == (int)AccessControlEntry.EntryType.Senha;
            if (pass == "" || pass.Any(c => "0123456789ABCDEF".IndexOf(c) < 0) || (isSenha && pass.Length != 4))
            {
                return LanguageMngr.GetStringCI("Formato incorreto de senha para o apartamento {0} - {1}").Format(_rule.Apartamento, pass);
            }
            if (_forceWriteTag && IsTagEntry && !_tagManager.WriteDataToTag(pass, frmWriteTag.BuildTagData(pass, _rule.Apartamento)))
            {
                return LanguageMngr.GetStringCI("Falha ao gravar a tag");
            }

            _rule.Password = pass;
            _rule.IsFromAccessControl = _isControleDeAcesso;
            if (_isControleDeAcesso)
            {
                _rule.ControleEntryType = (AccessControlEntry.InputControleAcesso)SelectedEntry;
                _rule.ControleOutputType = (AccessControlEntry.OutputControleAcesso)_outputValues[cbSaida.SelectedIndex];
                _rule.SEntryType = AccessControlEntry.EntryType.None;
                _rule.SOutputType = AccessControlEntry.OutputType.None;
            }
            else
            {
                _rule.SEntryType = (AccessControlEntry.EntryType)SelectedEntry;
                _rule.SOutputType = (AccessControlEntry.OutputType)_outputValues[cbSaida.SelectedIndex];
            }
            _rule.BeginingDate = chDataInicio.Checked ? Keep(_rule.BeginingDate, dtpDataInicio.Value.Date, "d") : null;
            _rule.EndingDate = chDataFim.Checked ? Keep(_rule.EndingDate, dtpDataFim.Value.Date, "d") : null;
            _rule.BeginingTime = chHoraInicio.Checked ? Keep(_rule.BeginingTime, dtpHoraInicio.Value, "HH:mm") : null;
            _rule.EndingTime = chHoraFim.Checked ? Keep(_rule.EndingTime, dtpHoraFim.Value, "HH:mm") : null;
            _rule.WeekRange.Domingo = chDom.Checked;
            _rule.WeekRange.Segunda = chSeg.Checked;
            _rule.WeekRange.Terca = chTer.Checked;
            _rule.WeekRange.Quarta = chQua.Checked;
            _rule.WeekRange.Quinta = chQui.Checked;
            _rule.WeekRange.Sexta = chSex.Checked;
            _rule.WeekRange.Sabado = chSab.Checked;
            return null;
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            string error = Accept();
            if (error != null)
            {
                MessageBox.Show(error);
            }
            else
            {
                DialogResult = DialogResult.OK;
            }
        }
    }
}
