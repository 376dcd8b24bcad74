using System;
using System.Windows.Forms;

namespace CyreRa
{
    public partial class ucGRPSPanel : UserControl
    {
        public ucGRPSPanel()
        {
            InitializeComponent();
        }

        private void ucGRPSPanel_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Swallows every key that is neither a digit nor a control key, so Backspace and Delete
        /// still work while letters never reach the box.
        /// </summary>
        private void ValidNumeric(object sender, KeyPressEventArgs e)
        {
            // permite digitar delete, back space e somente números
            if (!Char.IsNumber(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Blocks only characters above 127, so any ASCII character, including spaces and symbols,
        /// can be typed.
        /// </summary>
        private void ValidChar(object sender, KeyPressEventArgs e)
        {
            // caracteres abaixo de 127 são caracteres equivalentes na tabela ascii
            if (e.KeyChar > 127)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// An empty field, or one that is not a number that fits an int, falls back to 60. The
        /// value divided by 10 must fit a byte (at most 255); for example, 999 / 10 = 99.
        /// </summary>
        private void txtKeepAliveTime_Leave(object sender, EventArgs e)
        {
            int keepAlive;
            if (txtKeepAliveTime.Text == "")
                txtKeepAliveTime.Text = "60";
            else if (!int.TryParse(txtKeepAliveTime.Text, out keepAlive) || keepAlive / 10 > 255)
                txtKeepAliveTime.Text = "60";

        }
    }
}
