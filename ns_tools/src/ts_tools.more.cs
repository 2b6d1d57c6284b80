using System;
using System.Collections.Generic;

namespace ns_tools
{
	public static partial class ts_tools
	{
		// converter

		public static void set_16_le(byte[] a, int ofs, int value)
		{
			a[ofs + 0] = (byte)(value & 0x0ff);
			a[ofs + 1] = (byte)(value >> 8 & 0x0ff);
		}
		public static void set_24_le(byte[] a, int ofs, int value)
		{
			a[ofs + 0] = (byte)(value & 0x0ff);
			a[ofs + 1] = (byte)(value >> 8 & 0x0ff);
			a[ofs + 2] = (byte)(value >> 16 & 0x0ff);
		}
		public static void set_32_le(byte[] a, int ofs, int value)
		{
			a[ofs + 0] = (byte)(value & 0x0ff);
			a[ofs + 1] = (byte)(value >> 8 & 0x0ff);
			a[ofs + 2] = (byte)(value >> 16 & 0x0ff);
			a[ofs + 3] = (byte)(value >> 24 & 0x0ff);
		}
		public static void set_64_le(byte[] a, int ofs, long value)
		{
			for (int i = 0; i < 8; ++i)
			{
				a[ofs + i] = (byte)(value >> (8 * i) & 0x0ff);
			}
		}

		// string

		/// <summary>
		/// Letters and '_' make a name; digits do not, so -x5 splits into name x and value 5.
		/// </summary>
		public static bool is_id_char(char c)
		{
			return char.IsLetter(c) || c == '_';
		}

		/// <summary>
		/// Substring clamped to the string, so a start or length past the end gives a shorter or
		/// empty result instead of throwing.
		/// </summary>
		public static string substring(string s, int start, int length)
		{
			start = Math.Max(0, Math.Min(start, s.Length));
			length = Math.Max(0, Math.Min(length, s.Length - start));
			return s.Substring(start, length);
		}
		public static string substring(string s, int start)
		{
			return substring(s, start, s.Length);
		}

		// sort

		/// <summary>
		/// Stable in-place sort: equal elements keep their order. buffered merges runs through a
		/// temporary array; otherwise a binary insertion sort works in place without one.
		/// </summary>
		public static void TimSort<T>(this List<T> list, Comparison<T> comparer, bool buffered)
		{
			if (!buffered)
			{
				for (int i = 1; i < list.Count; ++i)
				{
					var x = list[i];
					int lo = 0, hi = i;
					while (lo < hi)
					{
						int mid = (lo + hi) / 2;
						if (comparer(x, list[mid]) < 0) hi = mid; else lo = mid + 1;
					}
					list.RemoveAt(i);
					list.Insert(lo, x);
				}
				return;
			}
			var a = list.ToArray();
			var tmp = new T[a.Length];
			for (int width = 1; width < a.Length; width *= 2)
			{
				for (int lo = 0; lo < a.Length; lo += 2 * width)
				{
					int mid = Math.Min(lo + width, a.Length), hi = Math.Min(lo + 2 * width, a.Length);
					int i = lo, j = mid, k = lo;
					// <= takes from the left run on ties, which keeps the sort stable.
					while (i < mid && j < hi) tmp[k++] = comparer(a[i], a[j]) <= 0 ? a[i++] : a[j++];
					while (i < mid) tmp[k++] = a[i++];
					while (j < hi) tmp[k++] = a[j++];
				}
				var t = a; a = tmp; tmp = t;
			}
			for (int i = 0; i < a.Length; ++i)
			{
				list[i] = a[i];
			}
		}
	}
}
