using System;
using System.Windows.Forms;

namespace CyreRa
{
    /// <summary>
    /// One Telemetrix output. The main window holds 4 of them, in order, in one panel, so the
    /// caption takes its number from the position in that panel.
    /// </summary>
    public partial class ucOutputTelemetrix : UserControl
    {
        public ucOutputTelemetrix()
        {
            InitializeComponent();
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (Parent != null)
            {
                lblTitulo.Text = string.Format("{0} {1}", LanguageMngr.GetStringCI("Saída"), Parent.Controls.GetChildIndex(this) + 1);
            }
        }

        /// <summary>
        /// An output the chosen Telemetrix type does not use is shown greyed out as disabled.
        /// </summary>
        public void SetEnable(bool enable)
        {
            lblTitulo.Enabled = enable;
            lblEstado.Enabled = enable;
            lblEstado.Text = enable ? LanguageMngr.GetStringCI("Habilitada") : LanguageMngr.GetStringCI("Desabilitada");
        }
    }
}
