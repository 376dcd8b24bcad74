using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace CyreRa
{
    public partial class frmAvaliableWifi : Form
    {
        /// <summary>
        /// Raised by the update button on a background thread, because the handler talks to the
        /// device and waits for the scan; the new list comes back through UpdateAvaliableNetworks.
        /// </summary>
        public event Action OnUpdateRequest;

        public frmAvaliableWifi()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows a copy of the networks, since the caller refills the same list on every status
        /// read. With invoke set, a call from another thread is marshalled to the dialog's thread.
        /// </summary>
        public void UpdateAvaliableNetworks(List<WifiNetwork> networks, bool invoke)
        {
            List<WifiNetwork> copy = networks.Select(n => new WifiNetwork(n.Name, n.Signal)).ToList();
            if (invoke && lvRedes.InvokeRequired)
            {
                // A dialog closed while the scan ran has no window left to show the list in.
                if (lvRedes.IsHandleCreated)
                {
                    lvRedes.Invoke(new Action(() => FillList(copy)));
                }
            }
            else
            {
                FillList(copy);
            }
        }

        private void FillList(List<WifiNetwork> networks)
        {
            lvRedes.Items.Clear();
            foreach (WifiNetwork network in networks)
            {
                ListViewItem item = new ListViewItem(network.Name);
                item.SubItems.Add(string.Format("{0} dBm", network.Signal));
                lvRedes.Items.Add(item);
            }
            btOK.Enabled = false;
        }

        public string GetSelectedNetworkName()
        {
            return lvRedes.SelectedItems[0].Text;
        }

        private void btAtualizar_Click(object sender, EventArgs e)
        {
            Action handler = OnUpdateRequest;
            if (handler != null)
            {
                new Thread(() => handler()) { IsBackground = true }.Start();
            }
        }

        private void lvRedes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // OK needs a chosen network, so GetSelectedNetworkName always has one to return.
            btOK.Enabled = lvRedes.SelectedItems.Count > 0;
        }

        private void lvRedes_DoubleClick(object sender, EventArgs e)
        {
            if (lvRedes.SelectedItems.Count > 0)
            {
                DialogResult = DialogResult.OK;
            }
        }
    }
}
