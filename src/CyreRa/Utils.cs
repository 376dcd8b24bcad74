/*
 * Parses user-entered field text and converts between hex strings and byte arrays. The two parsers
 * share one interface, so a caller can hold either and pass in the new text. The IPv4 parser
 * rejects bad input by throwing. The numeric parser never throws and falls back to default or
 * bound values instead. The converters are paired: padding with 'f' in StringToByteArray is undone
 * by cutting at 'f' in ByteArrayToString.
 */
namespace CyreRa
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Resources;
    using System.Runtime.CompilerServices;

    namespace Utils
    {
        public class IPV4Parser : FieldParser
        {
            public string DefaultValue = "";

            public string Parse(string value, string old_value = null)
            {
                System.Text.RegularExpressions.Regex expression = new System.Text.RegularExpressions.Regex(@"^\d{1,3}\.\d{1,3}\.\d{1,3}\.\d{1,3}$");
                // An empty string is accepted and returned as is.
                if ((value == "") || expression.IsMatch(value))
                {
                    if (expression.IsMatch(value))
                    {
                        foreach (string num in value.Split(new char[] { '.' }))
                        {
                            if (int.Parse(num) > 0xff)
                            {
                                throw new Exception(LanguageMngr.GetStringCI("O endereço informado é inválido"));
                            }
                        }
                    }
                    return value;
                }
                else { throw new Exception(LanguageMngr.GetStringCI("O endereço informado é inválido")); }

            }
        }

        public class NumericParser : FieldParser
        {
            public int DefaultValue;
            public int MaxValue;
            public int MinValue;

            public string Parse(string value, string old_value = "")
            {
                // Null, empty and unparseable text, including values beyond int's range, all yield
                // DefaultValue rather than an error.
                if (string.IsNullOrEmpty(value))
                {
                    return this.DefaultValue.ToString();
                }
                int i = 0;
                try
                {
                    i = int.Parse(value);
                }
                catch (Exception)
                {
                    return this.DefaultValue.ToString();
                }
                // Clamps to the bounds. With Min 1 and Max 10, "15" gives "10" and "0" gives "1".
                // In-range input is returned as the caller's original text.
                if (MaxValue.CompareTo(i) == -1)
                {
                    return MaxValue.ToString();
                }
                if (MinValue.CompareTo(i) == 1)
                {
                    return MinValue.ToString();
                }
                return value;
            }
        }

        public static class Converters
        {
            public static byte[] StringToByteArray(string str, int length_out, char padding = 'f')
            {
                // Text longer than 2×length_out is cut off. For example, "12a" with length 2 pads
                // to "12af", giving {0x12, 0xAF}.
                string padded = str.PadRight(length_out * 2, padding);
                byte[] buffer = new byte[length_out];
                for (int i = 0; i < length_out; i++)
                {
                    string s = padded.Substring(i * 2, 2);
                    buffer[i] = Convert.ToByte(s, 0x10);
                }
                return buffer;
            }

            public static string CastHexArrayToString(IEnumerable<byte> arr, int lenght = -1)
            {
                string str = "";
                // -1 means every byte. Example: {0x0A, 0xFF} gives "0AFF".
                if (lenght == -1)
                {
                    lenght = arr.Count();
                }
                List<byte> list = arr.ToList();
                for (int i = 0; i < lenght; i++)
                {
                    str = str + Convert.ToString(list[i], 0x10).PadLeft(2, '0').ToUpperInvariant();
                }
                return str;
            }

            public static string ByteArrayToString(IEnumerable<byte> arr, char trim = 'f', int encoding = 0x10, int padding_len = 2, char padding_char = '0')
            {
                string str = "";
                List<byte> list = arr.ToList();
                for (int i = 0; i < list.Count(); i++)
                {
                    str = str + Convert.ToString(list[i], encoding).PadLeft(padding_len, padding_char);
                }
                // Cuts the string at the first trim character anywhere, so a byte such as 0xF3
                // also ends the result. For example, {0x12, 0xAF} gives "12af", then "12a".
                int index = str.IndexOf(trim);
                if (index != -1)
                {
                    str = str.Remove(index);
                }
                return str;
            }
        }

        public class Parsers
        {
            public static bool GetBit(int val, int bit)
            {
                // Bit 0 is the least significant, e.g. val 5 and bit 2 give true.
                return ((val & (1 << bit)) != 0);
            }
        }

        public interface FieldParser
        {
            string Parse(string newtext, string oldtext = null);
        }


    }
}
