/*
 * Keeps a list box of at most five entries, each at least eight characters long and stored as "n -
 * value" with n counting from 1. The text box lets through only digits and control keys, and Enter
 * or the arrow button sends its text through the length, count and duplicate checks before
 * AddListItem numbers it. GetList and ListConstais both strip the "n - " prefix, so the returned
 * list and the duplicate test work on bare values. Deleting entries renumbers the ones left.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace CyreRa
{
    public partial class ucSMSPanel : UserControl
    {
        public ucSMSPanel()
        {
            InitializeComponent();
        }

        private void btDelete_Click(object sender, EventArgs e)
        {
            if (listAlarme.SelectedItem != null)
            {
                // Indices are removed from highest to lowest so each removal leaves the lower
                // positions unshifted; ToArray copies them before the collection changes.
                foreach (int index in listAlarme.SelectedIndices.Cast<int>().Reverse().ToArray())
                    listAlarme.Items.RemoveAt(index);
                // The values are read back without their old numbers so the loop can renumber in
                // place, e.g. after deleting entry 2, "3 - 12345678" becomes "2 - 12345678".
                List<String> numbers = GetList();

                for (int i = 0; i < listAlarme.Items.Count; i++)
                {
                    listAlarme.Items[i] = string.Format("{0} - {1}", i + 1, numbers[i]);
                }
            }
        }

        private void btClear_Click(object sender, EventArgs e)
        {
            listAlarme.Items.Clear();
        }

        private void btAdd_Click(object sender, EventArgs e)
        {
            if (txtItem.Text.Length >= 8)
            {
                if (listAlarme.Items.Count < 5)
                {
                    // verifica se o item já está na lista
                    string item = txtItem.Text;
                    if (!ListConstais(item))
                    {
                        AddListItem(item);
                        txtItem.Text = "";
                        txtItem.Focus();
                    }
                }
            }
        }

        private void txtItem_KeyPress(object sender, KeyPressEventArgs e)
        {
            // apenas digitos e retorno
            if (!Char.IsControl(e.KeyChar) && !Char.IsNumber(e.KeyChar))
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                // Enter counts as a control key, so it is not blocked above and goes through the
                // same add path as the button.
                btAdd_Click(new Object(), new EventArgs());
            }
        }

        private void txtItem_TextChanged(object sender, EventArgs e)
        {

        }
        public void AddListItem(string item)
        {
            if (item.Length >= 8 && listAlarme.Items.Count < 5)
            {
                if (!ListConstais(item))
                {
                    // The prefix number is the count before adding plus one, e.g. with two entries
                    // the new one reads "3 - value".
                    item = string.Format("{0} - {1}", listAlarme.Items.Count + 1, item);
                    listAlarme.Items.Add(item);
                }
            }
        }
        public void ClearListItens()
        {
            listAlarme.Items.Clear();
        }
        public List<String> GetList()
        {
            List<String> retList = new List<string>();

            foreach (String s in listAlarme.Items)
            {
                String Item = s;

                int pos = Item.IndexOf('-');

                if (pos != -1)
                {
                    // Cuts after the first '-' and the space that follows it: in "1 - 12345678"
                    // the dash is at 2, so the text from index 4 gives "12345678". Text without a
                    // dash is kept whole.
                    Item = Item.Substring(pos+2);
                }
                retList.Add(Item);
            }
            return retList;
        }
        public Boolean ListConstais(string num)
        {
            foreach (string i in listAlarme.Items)
            {
                string Item = i;

                int pos = Item.IndexOf('-');

                if (pos != -1)
                {
                    Item = Item.Substring(pos+2);
                }
                if (Item == num)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
