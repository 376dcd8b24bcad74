using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace CyreRa
{
    public class WifiNetwork
    {
        public string Name = "";
        public int Signal;
        public WifiNetwork() { }
        public WifiNetwork(string name, int signal)
        {
            Name = name;
            Signal = signal;
        }
    }
    class WifiStatus
    {
        public string MAC_Address;
        public string IP_Address;
        public string Mask;
        public string Gateway;
        public int SignalStrength;
        public Byte Error;
        public List<WifiNetwork> Networks = new List<WifiNetwork>();
        public string NetworksN = "";
        /// <summary>
        /// Fixed layout. The MAC is 17 bytes at offset 0, and IP, mask and gateway are 15 bytes
        /// each at 18, 34 and 50. Each field skips one extra byte. Signal is at 66, error at 67,
        /// and 128 bytes of network text start at 68. The array needs at least 196 bytes, or
        /// ConstrainedCopy throws.
        /// </summary>
        public void Desserialize(byte[] array)
        {
            int pos = 0;
            byte[] fieldBytes = new byte[17];
            Array.ConstrainedCopy(array, pos, fieldBytes, 0, 17);
            MAC_Address = fieldBytes.AsUTF8String();
            pos += 18;
            fieldBytes = new byte[15];
            Array.ConstrainedCopy(array, pos, fieldBytes, 0, 15);
            IP_Address = fieldBytes.AsUTF8String();
            pos += 16;
            fieldBytes = new byte[15];
            Array.ConstrainedCopy(array, pos, fieldBytes, 0, 15);
            Mask = fieldBytes.AsUTF8String();
            pos += 16;
            fieldBytes = new byte[15];
            Array.ConstrainedCopy(array, pos, fieldBytes, 0, 15);
            Gateway = fieldBytes.AsUTF8String();
            pos += 16;
            SignalStrength = array[pos++];
            Error = array[pos++];

            fieldBytes = new byte[128];
            Array.ConstrainedCopy(array, pos, fieldBytes, 0, 128);
            var strNetworks = Encoding.UTF8.GetString(fieldBytes);
            
            // Embedded NULs are removed so the padding is not left in names.
            strNetworks = strNetworks.Trim().Replace("\0", "");
            // The list is rebuilt on every call. Networks from a previous packet are dropped.
            Networks.Clear();
            if (strNetworks.Contains(")"))
            {
                // The expected text looks like ("name",-60)("other",-72). Each ')' ends one entry.
                var networks = strNetworks.Split(new[] { ')' });
                foreach (var network in networks)
                {
                    // Entries with fewer than two fields, such as the empty piece after the last
                    // ')', are skipped. The signal is the field after the last comma, so an SSID
                    // may contain commas.
                    var features = network.Replace("(", "").Split(new[] { ',' });
                    int ssignal;
                    // An entry whose signal is not numeric, such as one cut off after its comma
                    // at the end of the 128 bytes, is skipped.
                    if (features.Length >= 2 && int.TryParse(features[features.Length - 1].Trim(), out ssignal))
                    {
                        var sname = string.Join(",", features, 0, features.Length - 1).Replace("\"", "").Trim();
                        Networks.Add(new WifiNetwork(sname, ssignal));
                    }
                }
            }
        }

    }
}
