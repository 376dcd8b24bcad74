using System.Windows.Forms;

namespace CyreRa
{
    public partial class frmNumSerie : Form
    {
        public frmNumSerie()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The serial number as typed.
        /// </summary>
        public string GetNumSerie()
        {
            return txtNumSerie.Text;
        }
    }
}
