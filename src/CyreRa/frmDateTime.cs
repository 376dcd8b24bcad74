using System;
using System.Windows.Forms;

namespace CyreRa
{
    public partial class frmDateTime : Form
    {
        public frmDateTime()
        {
            InitializeComponent();
            DateTime now = DateTime.Now;
            dtpData.Value = now;
            dtpHora.Value = now;
        }

        /// <summary>
        /// The date of the date picker with the time of day of the time picker.
        /// </summary>
        public DateTime GetDateTime()
        {
            return dtpData.Value.Date + dtpHora.Value.TimeOfDay;
        }
    }
}
