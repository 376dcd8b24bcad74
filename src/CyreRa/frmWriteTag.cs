using System;
using System.Linq;
using System.Windows.Forms;

namespace CyreRa
{
    public partial class frmWriteTag : Form
    {
        private ITagManager _tagManager;

        public frmWriteTag(string apartment)
        {
            InitializeComponent();
            txtApart.Text = new string(apartment.Where(char.IsDigit).ToArray());
        }

        public void SetTagManager(ITagManager tagManager)
        {
            _tagManager = tagManager;
        }

        public string GetApartNumber()
        {
            return txtApart.Text;
        }

        /// <summary>
        /// The 24-byte layout that ReadAllDataFromTag reads back: [0..7] the tag ID (its hex
        /// digits packed, FF fill) and [8..23] the apartment, one decimal digit per byte, FF fill.
        /// For example "1234260000" and "102" give 12 34 26 00 00 FF FF FF 01 00 02 FF ... FF.
        /// </summary>
        internal static byte[] BuildTagData(string tagId, string apartment)
        {
            byte[] data = new byte[24];
            for (int i = 0; i < data.Length; i++)
            {
                data[i] = 0xFF;
            }
            Array.Copy(tagId.AsCompactedString('f', 8), data, 8);
            for (int i = 0; i < apartment.Length && i < 16; i++)
            {
                data[8 + i] = (byte)(apartment[i] - '0');
            }
            return data;
        }

        /// <summary>
        /// Reads the tag on the reader and writes the apartment onto it. Returns null on success,
        /// otherwise the message to show.
        /// </summary>
        internal string WriteTag()
        {
            string apartment = txtApart.Text;
            if (apartment == "")
            {
                return LanguageMngr.GetStringCI("Informe o número do apartamento");
            }
            string tagId = _tagManager.ReadDataFromTag();
            if (string.IsNullOrEmpty(tagId))
            {
                return LanguageMngr.GetStringCI("Nenhuma tag encontrada no leitor");
            }
            if (!_tagManager.WriteDataToTag(tagId, BuildTagData(tagId, apartment)))
            {
                return LanguageMngr.GetStringCI("Falha ao gravar a tag");
            }
            return null;
        }

        private void btGravar_Click(object sender, EventArgs e)
        {
            string error = WriteTag();
            if (error != null)
            {
                MessageBox.Show(error);
            }
            else
            {
                DialogResult = DialogResult.OK;
            }
        }

        private void txtApart_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and control keys such as Backspace.
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }
    }
}
