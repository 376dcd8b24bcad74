/*
 * User control whose constructor only builds its designer layout of labelled text boxes and a
 * link.
 */
using System.Windows.Forms;

namespace CyreRa
{
    public partial class ucMPApart : UserControl
    {
        public ucMPApart()
        {
            InitializeComponent();
        }
    }
}
