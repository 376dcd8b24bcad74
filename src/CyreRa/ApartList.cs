using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace CyreRa
{
    /// <summary>
    /// (apartment, contact) pairs as the apartment grid holds them: one apartment may have
    /// several rows, and its contact may be null.
    /// </summary>
    public class ApartList : IEnumerable<KeyValuePair<string, string>>
    {
        readonly List<KeyValuePair<string, string>> entries = new List<KeyValuePair<string, string>>();

        public void Add(string apart, string contact)
        {
            entries.Add(new KeyValuePair<string, string>(apart, contact));
        }

        public int CountDistinct()
        {
            return entries.Select(t => t.Key).Distinct().Count();
        }

        public int Count(string apart)
        {
            return entries.Count(t => t.Key == apart);
        }

        public IEnumerator<KeyValuePair<string, string>> GetEnumerator()
        {
            return entries.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
