/*
 * Fixed-size, centered dialog whose designer part adds no controls.
 */
using System.Windows.Forms;

namespace CyreRa
{
    public partial class frmRequestAction : Form
    {
        public frmRequestAction()
        {
            InitializeComponent();
        }
    }
}
