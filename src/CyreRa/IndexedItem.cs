/*
 * Holds a string paired with an integer index; the constructor sets both fields from its
 * arguments.
 */
using System;
using System.Windows.Forms;

namespace CyreRa {
    public class IndexedItem {
        public int    Index   = -1;
        public string Content = "";

        public IndexedItem(int index, string content)
        {
            this.Index   = index;
            this.Content = content;
        }
    }
}
