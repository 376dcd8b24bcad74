/*
 * Holds ContactList entries by integer key and creates a disabled, unnamed entry the first time a
 * key is read.
 */
using System;
using System.Collections.Generic;

namespace CyreRa
{
    public class ContactList
{
  public bool Enable = false;
  public Byte Identifier = 0;
  public string Name = "";
}
    class ContactControl
    {
        

        Dictionary<int, ContactList> _inds = new Dictionary<int, ContactList>();
        /// <summary>
        /// Reading never fails, and the created entry is stored, so later edits persist.
        /// </summary>
        public ContactList this[int i]
        {
            get
            {
                if (_inds.ContainsKey(i)) {
                    return _inds[i];
                }
                else {
                    _inds.Add(i, new ContactList());
                    return _inds[i];
                }
            }
        }

    }

}
