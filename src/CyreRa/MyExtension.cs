using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace CyreRa
{
    public static class MyExtension
    {
        /// <summary>
        /// Shorthand for String.Format with this string as the format: "{0}-{1}".Format(a, b).
        /// </summary>
        public static string Format(this string str, params object[] args)
        {
            return String.Format(str, args);
        }
        #region Hexadecimal string formatting
        /// <summary>
        /// Lowercase hex with no zero padding: 255 gives "0xff", and -1 gives "0xffffffff" (two's
        /// complement).
        /// </summary>
        public static string AsHexaString(this int val)
        {
            return "0x" + Convert.ToString(val, 16);
        }
        public static string AsHexaString(this uint val)
        {
            return "0x" + Convert.ToString(val, 16);
        }
        #endregion
        /// <summary>
        /// Packs two hex digits into each byte. An odd-length input gets one padding character
        /// first, then the text is padded to array_length * 2. For example, "12345" gives {0x12,
        /// 0x34, 0x5F}; with array_length 4 it gives {0x12, 0x34, 0x5F, 0xFF}. If array_length is
        /// smaller, the trailing digits are dropped. Padding must be a hex digit or Convert.ToByte
        /// throws.
        /// </summary>
        public static byte[] AsCompactedString(this string str, char padding = 'f', int array_length = -1)
        {			
			string ret_str = str;
			if (ret_str.Length % 2 != 0) {
				ret_str += padding;
			}
			
			if (array_length == -1) {
				array_length = ret_str.Length / 2;
			}
			
			ret_str = ret_str.PadRight(array_length * 2, padding);
			
			byte[] ret = new byte[array_length];
						
			for (int i = 0; i < array_length; i++) {
				string hex = ret_str.Substring(i * 2, 2);
				ret[i] = Convert.ToByte(hex, 16);
			}
			return ret;
        }

        /// <summary>
        /// Maps each value to a localized label; any value not listed falls back to the enum name.
        /// </summary>
        public static string ToFriendlyString(this AccessControlEntry.OutputType me)
        {
            switch (me)
            {
                case AccessControlEntry.OutputType.Fecho: return LanguageMngr.GetStringCI("FA");
                case AccessControlEntry.OutputType.Rele: return LanguageMngr.GetStringCI("AUX");
                case AccessControlEntry.OutputType.FechoERele: return LanguageMngr.GetStringCI("FA_e_AUX");
                default: return me.ToString();
            }
        }

        public static string ToFriendlyString(this AccessControlEntry.AccessType me, bool fromBravo = false)
        {
            switch (me)
            {
                case AccessControlEntry.AccessType.Senha_Fecho: return LanguageMngr.GetStringCI("Senha_FA");
                case AccessControlEntry.AccessType.Senha_Rele: return LanguageMngr.GetStringCI("Senha_AUX");
                case AccessControlEntry.AccessType.Senha_FechoERele: return LanguageMngr.GetStringCI("Senha_FA_e_AUX");
                case AccessControlEntry.AccessType.Tag_Fecho: return LanguageMngr.GetStringCI("Tag_FA");
                case AccessControlEntry.AccessType.Tag_Rele: return LanguageMngr.GetStringCI("Tag_AUX");
                case AccessControlEntry.AccessType.Tag_FechoERele: return LanguageMngr.GetStringCI("Tag_FA_e_AUX");
                case AccessControlEntry.AccessType.RS485_Fecho: return LanguageMngr.GetStringCI("RS485_FA");
                case AccessControlEntry.AccessType.RS485_Rele: return LanguageMngr.GetStringCI("RS485_AUX");
                case AccessControlEntry.AccessType.RS485_FechoERele: return LanguageMngr.GetStringCI("RS485_FA_e_AUX"); 
                case AccessControlEntry.AccessType.TagERS485_Fecho: return LanguageMngr.GetStringCI("Tag_e_RS485_FA");
                case AccessControlEntry.AccessType.TagERS485_Rele: return LanguageMngr.GetStringCI("Tag_e_RS485_AUX");
                case AccessControlEntry.AccessType.TagERS485_FechoERele: return LanguageMngr.GetStringCI("Tag_e_RS485_FA_e_AUX");
                case AccessControlEntry.AccessType.Tag_RS485: return LanguageMngr.GetStringCI("Tag_Porta");
                case AccessControlEntry.AccessType.Senha_RS485: return LanguageMngr.GetStringCI("Senha_Porta");
                case AccessControlEntry.AccessType.RS485_RS485: return LanguageMngr.GetStringCI("RS485_Porta");
                case AccessControlEntry.AccessType.TagERS485_RS485: return LanguageMngr.GetStringCI("Tag_e_RS485_Porta");
                default: return me.ToString();
            }
        }
        /// <summary>
        /// byte.Parse throws on empty text, non-digits, or values above 255. Results keep the input
        /// order.
        /// </summary>
        public static List<byte> ConvertAllToByte(this IEnumerable<string> values)
        {
            List<byte> bytes = new List<byte>();
            foreach (string val in values)
            {
                bytes.Add(byte.Parse(val));
            }
            return bytes;
        }
        /// <summary>
        /// Only null or empty input gets the default; any other text must parse or it throws.
        /// </summary>
        public static byte ToByte(this string str, byte default_value = 0)
        {
            if (string.IsNullOrEmpty(str))
                return default_value;
            else
                return byte.Parse(str);
        }
        public static int ToInt(this string str, int default_value = 0)
        {
            if (string.IsNullOrEmpty(str))
                return default_value;
            else
                return int.Parse(str);
        }
        #region IEnumerable<byte> to string helper functions
        /// <summary>
        /// Cuts at the first 0xFF, then at the first 0x00, so trailing fill bytes are dropped. For
        /// example, {0x41, 0x42, 0x00, 0x43, 0xFF} gives "AB".
        /// </summary>
        public static string AsUTF8String(this IEnumerable<byte> array)
        {
            byte[] cleaned = array.Trim(byte.MaxValue).Trim(byte.MinValue);
            return Encoding.UTF8.GetString(cleaned);
        }
        #endregion
        #region int and bool to byte helper functions
        public static byte ToByte(this bool val) { return val == true ? Convert.ToByte(1) : Convert.ToByte(0); }
        /// <summary>
        /// The cast keeps only the low 8 bits, so 300 becomes 44.
        /// </summary>
        public static byte ToByte(this int val) { return (byte)val; }
        #endregion
        #region IEnumerable<bool> to string helper functions
        public static string UnpackString(this IEnumerable<byte> array)
        {
            // The char literal makes this call bind to the char overload rather than the
            // IEnumerable<char> one.
            return UnpackString(array, '\0', false);
        }
        public static string UnpackString(this IEnumerable<byte> array, IEnumerable<char> trim = null, bool spaced = false)
        {
            // Each byte becomes two uppercase hex digits; spaced puts a space before every byte.
            // Trim removes only the given characters from the ends of the finished text; null
            // trims '\0', as the char overload does by default.
            return array.Aggregate("", (s, t) => s + (spaced ? " " : "") + Convert.ToString(t, 16).PadLeft(2, '0').ToUpperInvariant()).Trim((trim ?? "\0").ToArray());
        }
        public static string UnpackString(this IEnumerable<byte> array, char trim = '\0', bool spaced = false)
        {
            return array.Aggregate("", (s, t) => s + (spaced ? " " : "") + Convert.ToString(t, 16).PadLeft(2, '0').ToUpperInvariant()).Trim(trim);
        }
        #endregion
        #region IEnumerable<T> manipulators

        /// <summary>
        /// Returns this array up until the first occurance of the trim element.
        /// </summary>
        /// <param name="array">The array itself.</param>
        /// <param name="trim_element">Element to be trimmed, the array will be a sub-array up until the occurance of this element.</param>
        /// <returns>A new array trimmed up until the first occurance of <b>trim_element</b></returns>
        public static T[] Trim<T>(this IEnumerable<T> array, T trim_element)
        {
            // The matching element is not included. With no match the whole sequence is copied,
            // and a null sequence returns null.
            List<T> trimmed = new List<T>();
            if (array == null) return null;
            foreach (T e in array)
            {
                if (e.Equals(trim_element)) break;
                trimmed.Add(e);
            }
            return trimmed.ToArray();
        }

		/// <summary>
		/// Compares to elements of two arrays inside determined indexes.
		/// </summary>
		/// <param name="src">Source array.</param>
		/// <param name="dst">Destination array.</param>
		/// <param name="index">Comparison index of source begins in this index and increments until <paramref name="lenght"/>.</param>
		/// <param name="lenght">Length of the comparison. If set to <c>-1</c> the comparison will be made until end of array <paramref name="dst"/>.</param>
		public static bool Compare<T>(this IEnumerable<T> src, IEnumerable<T> dst, int index = 0, int lenght = -1) where T : IComparable
		{
			// With lenght -1, all of dst is compared against src starting at index. src must hold
			// index + lenght elements, or indexing throws. For example, {1,2,3,4} against {3,4}
			// from index 2 gives true.
			if (lenght == -1)
				lenght = dst.Count();
			
			T[] _src = src.ToArray();
			T[] _dst = dst.ToArray();
			
			int src_index = index;
			
			for (int i = 0; i < lenght; i++) {
				if (_src[src_index].CompareTo(_dst[i]) != 0) return false;
				src_index++;
			}
			return true;
		}

        /// <summary>
        /// Returns null instead of throwing when the range does not fit. With -1 it returns
        /// everything from index on, and an index at or past the end gives null. For example,
        /// {1,2,3,4}.Slice(1, 2) gives {2,3}.
        /// </summary>
        public static T[] Slice<T>(this IEnumerable<T> array, int index = 0, int lenght = -1)
        {
            if (lenght == -1) {
                if (array.Count() > index) {
					T[] sliced = new T[array.Count() - index];
					Array.ConstrainedCopy(array.ToArray(), index, sliced, 0, sliced.Length);
					return sliced;
				}
            } else {
	            if (array.Count() >= index + lenght) {
					T[] sliced = new T[lenght];
					Array.ConstrainedCopy(array.ToArray(), index, sliced, 0, sliced.Length);
					return sliced;
                }
			}
            return null;
        }

        /// <summary>
        /// Fills array of type <typeparamref name="T"/> with value <paramref name="value"/> until <paramref name="length"/> is reached.
        /// </summary>
        /// <param name="array">Desired array to fill.</param>
        /// <param name="value">Value to fill the array with.</param>
        /// <param name="length">Number of items of the array to be filled. If set to <c>-1</c> the fill will be made until end of array.</param>
        public static void Fill<T>(this IList<T> array, T value, int length = -1)
        {
            // length must not exceed the list's Count, or the indexer throws.
            if (length == -1) {
                length = array.Count();
            }
			
            for (int i = 0; i < length; i++) 
                array[i] = value;
        }

        /// <summary>
        /// Removes all values from list that evaluate true on the predicate delegate.
        /// </summary>
        /// <param name="array">Any IList</param>
        /// <param name="pred">Delegate predicate that must evaulate true in order to remove item from the list.</param>
        public static void RemoveWhere<T>(this IList<T> array, Predicate<T> pred)
        {
			// Matches are collected first, because removing while enumerating the same list would
			// break the enumerator. Each Remove deletes one equal item, so duplicates are all
			// removed.
			List<T> remove = new List<T>();
			foreach (T e in array) 
			{
				if (pred(e)) { remove.Add(e); }
			}
			foreach (T e in remove) 
				array.Remove(e);
        }

        /// <summary>		
        /// Extends the size of <paramref name="array"/> to the specified <paramref name="nSize"/>, filling empty spaces with <paramref name="paddingElement"/>.
        /// </summary>
        /// <remarks>
        /// If <paramref name="array"/> is bigger than <paramref name="nSize"/>, the array is copied and returned untouched.
        /// </remarks>
        public static T[] Extend<T>(this IEnumerable<T> array, int nSize, T paddingElement = default(T))
        {
            // Pads up to nSize. For example, {1,2}.Extend(4, 9) gives {1,2,9,9}.
            if (array.Count() >= nSize) return array.ToArray();
            T[] arr = new T[nSize];
            Array.ConstrainedCopy(array.ToArray(), 0, arr, 0, array.Count());
            for (int i = array.Count(); i < arr.Length; i++)
                arr[i] = paddingElement;
            return arr;
        }
        #endregion

    }
}
