using System;
using System.Drawing;
using System.Windows.Forms;

namespace CyreRa
{
    /// <summary>
    /// One Telemetrix input. The main window holds 16 of them, in order, in one panel, so the
    /// caption takes its number from the position in that panel.
    /// </summary>
    public partial class ucInputTelemetrix : UserControl
    {
        public ucInputTelemetrix()
        {
            InitializeComponent();
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (Parent != null)
            {
                lblTitulo.Text = string.Format("{0} {1}", LanguageMngr.GetStringCI("Entrada"), Parent.Controls.GetChildIndex(this) + 1);
            }
        }

        /// <summary>
        /// Mode 0 is off, 1 pulsed and 2 differential (the input paired with the next one). Active
        /// lights the state indicator.
        /// </summary>
        public void SetMode(int mode, bool active)
        {
            switch (mode)
            {
                case 1:
                    lblModo.Text = LanguageMngr.GetStringCI("Pulsada");
                    break;
                case 2:
                    lblModo.Text = LanguageMngr.GetStringCI("Diferencial");
                    break;
                default:
                    lblModo.Text = LanguageMngr.GetStringCI("Desligada");
                    break;
            }
            lblTitulo.Enabled = mode != 0;
            lblModo.Enabled = mode != 0;
            lblEstado.BackColor = active ? Color.LimeGreen : Color.LightGray;
        }
    }
}
