/*
 * Static helpers shared across the program: writing integers into byte arrays at an offset, either
 * big-endian or in a chosen byte order, null-or-empty tests for collections, and typed reading and
 * writing of values in Dictionary<string, object> property bags. Readers convert the stored object
 * to the requested type and leave the target unchanged when its key is missing. Writers skip null
 * values and store DateTime as ticks, angles as degrees and dimensioned values as numbers divided
 * by a unit, which the matching readers turn back. The rest covers list and dictionary utilities,
 * command-line argument splitting, running actions on a WPF dispatcher and a number format
 * builder.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Threading;
using System.Windows;
using System.ServiceModel.Dispatcher;
using System.Globalization;

namespace ns_tools
{
	public static partial class ts_tools
	{
		// converter

		public static void set_16_be(byte[] a, int ofs, int value)
		{
			// Most significant byte goes to a[ofs]: 0x1234 writes 0x12 at ofs and 0x34 at ofs+1,
			// and bits above 16 are dropped. The highest index is written first, so an array too
			// short for ofs+1 throws before any byte changes.
			a[ofs + 1] = (byte)(value & 0x0ff);
			a[ofs + 0] = (byte)(value >> 8 & 0x0ff);
		}
		public static void set_24_be(byte[] a, int ofs, int value)
		{
			// Three bytes, most significant first; bits 24 to 31 are dropped, so 0x01020304 writes
			// 02 03 04.
			a[ofs + 2] = (byte)(value & 0x0ff);
			a[ofs + 1] = (byte)(value >> 8 & 0x0ff);
			a[ofs + 0] = (byte)(value >> 16 & 0x0ff);
		}
		public static void set_32_be(byte[] a, int ofs, int value)
		{
			// 0x12345678 writes 12 34 56 78 from a[ofs] onward.
			a[ofs + 3] = (byte)(value & 0x0ff);
			a[ofs + 2] = (byte)(value >> 8 & 0x0ff);
			a[ofs + 1] = (byte)(value >> 16 & 0x0ff);
			a[ofs + 0] = (byte)(value >> 24 & 0x0ff);
		}
		public static void set_64_be(byte[] a, int ofs, long value)
		{
			// Each shift moves the next byte to the bottom and the cast keeps only that byte, so
			// -1 writes eight 0xFF bytes.
			a[ofs + 7] = (byte)(value & 0x0ff);
			a[ofs + 6] = (byte)(value >> 8 & 0x0ff);
			a[ofs + 5] = (byte)(value >> 16 & 0x0ff);
			a[ofs + 4] = (byte)(value >> 24 & 0x0ff);
			a[ofs + 3] = (byte)(value >> 32 & 0x0ff);
			a[ofs + 2] = (byte)(value >> 40 & 0x0ff);
			a[ofs + 1] = (byte)(value >> 48 & 0x0ff);
			a[ofs + 0] = (byte)(value >> 56 & 0x0ff);
		}

		public static void set_8(byte[] a, int ofs, int value, tq_endian endian)
		{
			// A single byte has no byte order, so endian has no effect; only the low 8 bits are
			// kept, e.g. 0x1FF writes 0xFF.
			a[ofs] = (byte)(value & 0xff);
		}

		public static void set_16(byte[] a, int ofs, int value, tq_endian endian)
		{
			// Any value other than little takes the big-endian writer; the same choice is made in
			// set_24, set_32 and set_64.
			if (endian == tq_endian.little)
			{
				set_16_le(a, ofs, value);
			}
			else
			{
				set_16_be(a, ofs, value);
			}
		}
		public static void set_24(byte[] a, int ofs, int value, tq_endian endian)
		{
			if (endian == tq_endian.little)
			{
				set_24_le(a, ofs, value);
			}
			else
			{
				set_24_be(a, ofs, value);
			}
		}
		public static void set_32(byte[] a, int ofs, int value, tq_endian endian)
		{
			if (endian == tq_endian.little)
			{
				set_32_le(a, ofs, value);
			}
			else
			{
				set_32_be(a, ofs, value);
			}
		}

		public static void set_64(byte[] a, int ofs, long value, tq_endian endian)
		{
			if (endian == tq_endian.little)
			{
				set_64_le(a, ofs, value);
			}
			else
			{
				set_64_be(a, ofs, value);
			}
		}

		// list

		public static bool IsNullOrEmpty(this string l)
		{
			// Delegates to string.IsNullOrEmpty, so a string of spaces is not empty.
			return string.IsNullOrEmpty(l);
		}

		public static bool IsNullOrEmpty<V>(this V[] l)
		{
			return l == null || l.Length == 0;
		}
		public static bool IsNullOrEmpty<V>(this List<V> l)
		{
			return l == null || l.Count == 0;
		}
		public static bool IsNullOrEmpty<V>(this Stack<V> l)
		{
			return l == null || l.Count == 0;
		}
		public static bool IsNullOrEmpty<V>(this Queue<V> l)
		{
			return l == null || l.Count == 0;
		}
		public static bool IsNullOrEmpty<V>(this LinkedList<V> l)
		{
			return l == null || l.Count == 0;
		}
		public static bool IsNullOrEmpty<V>(this HashSet<V> l)
		{
			return l == null || l.Count == 0;
		}
		public static bool IsNullOrEmpty<K, V>(this Dictionary<K, V> l)
		{
			return l == null || l.Count == 0;
		}
		public static bool IsNullOrEmpty<K, V>(this SortedDictionary<K, V> l)
		{
			return l == null || l.Count == 0;
		}
		/// <summary>
		/// Fallback for other sequences; the compiler picks the typed overloads above for their
		/// types, which read Count directly, while Count() here may walk the whole sequence on each
		/// call.
		/// </summary>
		public static bool IsNullOrEmpty<V>(this IEnumerable<V> l)
		{
			return l == null || l.Count() == 0;
		}

		// dictionary

		public static bool try_2list<T>(object o, ref List<T> value)
		{
			// A sequence of Dictionary<string, object> is accepted only when T is that type,
			// except that an empty sequence gives an empty list for any T; a List<object> is cast
			// element by element, throwing InvalidCastException on an element that is not a T;
			// anything else, null included, returns false and leaves value as it was.
			var r = new List<T>();
			// Because IEnumerable<T> is covariant, a List or an array of Dictionary<string,
			// object> matches this test.
			if (o is IEnumerable<System.Collections.Generic.Dictionary<string, object>> arr)
			{
				if (!arr.IsNullOrEmpty())
				{
					if (typeof(T) == typeof(Dictionary<string, object>))
					{
						foreach (Dictionary<string, object> d in arr)
						{
							r.Add((T)(object)d);
						}
					}
					else
					{
						return false;
					}
				}
			}
			else if (o is List<Object> lst)
			{
				if (lst != null)
				{
					// The foreach variable's type makes each element an explicit cast to T.
					foreach (T d in lst)
					{
						r.Add(d);
					}
				}
			}
			else
			{
				return false;
			}
			// value is replaced only on success.
			value = r;
			return true;
		}

		public static bool try_get_dict(Dictionary<string, object> d, string key, ref bool value)
		{
			// Each overload returns false and leaves value unchanged when the key is missing. This
			// one unboxes, so only a boxed bool works: a boxed 1 throws InvalidCastException and a
			// stored null throws too.
			if (d.TryGetValue(key, out var o))
			{
				value = (bool)o;
				return true;
			}
			return false;
		}
		public static bool try_get_dict(Dictionary<string, object> d, string key, ref sbyte value)
		{
			if (d.TryGetValue(key, out var o))
			{
				// Convert.ToInt32 rounds a floating value to the nearest integer with ties to even
				// (2.5 gives 2) and parses strings with the current culture; the narrowing cast is
				// unchecked unless overflow checking is enabled, so 200 becomes -56.
				value = (sbyte)System.Convert.ToInt32(o);
				return true;
			}
			return false;
		}
		public static bool try_get_dict(Dictionary<string, object> d, string key, ref byte value)
		{
			if (d.TryGetValue(key, out var o))
			{
				// After the cast, 300 becomes 44 and -1 becomes 255.
				value = (byte)System.Convert.ToInt32(o);
				return true;
			}
			return false;
		}
		public static bool try_get_dict(Dictionary<string, object> d, string key, ref int value)
		{
			if (d.TryGetValue(key, out var o))
			{
				// A stored null converts to 0 here rather than failing.
				value = System.Convert.ToInt32(o);
				return true;
			}
			return false;
		}
		public static bool try_get_dict(Dictionary<string, object> d, string key, ref uint value)
		{
			if (d.TryGetValue(key, out var o))
			{
				// Convert.ToUInt32 throws OverflowException for a negative value.
				value = System.Convert.ToUInt32(o);
				return true;
			}
			return false;
		}
		public static bool try_get_dict(Dictionary<string, object> d, string key, ref ushort value)
		{
			if (d.TryGetValue(key, out var o))
			{
				// Converted as uint first, so a negative value throws OverflowException, while
				// 70000 wraps to 4464 in the cast.
				value = (ushort)System.Convert.ToUInt32(o);
				return true;
			}
			return false;
		}
		public static bool try_get_dict(Dictionary<string, object> d, string key, ref short value)
		{
			if (d.TryGetValue(key, out var o))
			{
				// Values beyond the short range wrap: 40000 becomes -25536.
				value = (short)System.Convert.ToInt32(o);
				return true;
			}
			return false;
		}
		public static bool try_get_dict(Dictionary<string, object> d, string key, ref long value)
		{
			if (d.TryGetValue(key, out var o))
			{
				value = System.Convert.ToInt64(o);
				return true;
			}
			return false;
		}
		public static bool try_get_dict(Dictionary<string, object> d, string key, ref ulong value)
		{
			if (d.TryGetValue(key, out var o))
			{
				value = System.Convert.ToUInt64(o);
				return true;
			}
			return false;
		}
		public static bool try_get_dict(Dictionary<string, object> d, string key, ref float value)
		{
			if (d.TryGetValue(key, out var o))
			{
				value = (float)System.Convert.ToSingle(o);
				return true;
			}
			return false;
		}
		public static bool try_get_dict(Dictionary<string, object> d, string key, ref double value)
		{
			if (d.TryGetValue(key, out var o))
			{
				value = System.Convert.ToDouble(o);
				return true;
			}
			return false;
		}

		public static bool try_get_dict(Dictionary<string, object> d, string key, ref string value)
		{
			if (d.TryGetValue(key, out var o))
			{
				// (string)o throws InvalidCastException for a non-string such as a boxed number; a
				// stored null becomes the empty string.
				value = (string)o ?? "";
				return true;
			}
			return false;
		}
		public static bool try_get_dict(Dictionary<string, object> d, string key, ref DateTime value)
		{
			if (d.TryGetValue(key, out var o))
			{
				// The number is read as ticks, matching set_dict for DateTime; the result has
				// DateTimeKind.Unspecified whatever kind was written.
				value = new DateTime(System.Convert.ToInt64(o));
				return true;
			}
			return false;
		}

		public static bool try_get_dict(Dictionary<string, object> d, string key, ref tr_angle value)
		{
			if (d.TryGetValue(key, out var o))
			{
				// The stored number is taken as degrees, matching set_dict for tr_angle.
				value = new tr_angle()
				{
					deg = System.Convert.ToDouble(o)
				};
				return true;
			}
			return false;
		}

		public static bool try_get_dict(Dictionary<string, object> d, string key, ref Dim value, Dim dim)
		{
			if (d.TryGetValue(key, out var o))
			{
				// The stored number is scaled by the unit dim: a stored 2.5 gives 2.5 * dim,
				// reversing the division done by set_dict with the same dim.
				value = System.Convert.ToDouble(o) * dim;
				return true;
			}
			return false;
		}

		/// <summary>
		/// For a List&lt;double&gt; target the compiler picks the non-generic overload below, since
		/// a non-generic method wins a tie with a generic one of the same signature.
		/// </summary>
		public static bool try_get_dict<T>(Dictionary<string, object> d, string key, ref List<T> value)
		{
			if (d.TryGetValue(key, out var o))
			{
				return try_2list(o, ref value);
			}
			return false;
		}

		public static bool try_get_dict(Dictionary<string, object> d, string key, ref List<double> value)
		{
			if (d.TryGetValue(key, out var o))
			{
				// A cast, not a type test: any stored value other than a List<object> or null
				// throws InvalidCastException, while null gives an empty list.
				var arr = (List<Object>)o;
				var r = new List<double>();
				if (arr != null)
				{
					foreach (Object a in arr)
					{
						r.Add(System.Convert.ToDouble(a));
					}
				}
				value = r;
				return true;
			}
			return false;
		}

		public static bool try_get_dict(Dictionary<string, object> d, string key, ref Dictionary<string, object> value)
		{
			if (d.TryGetValue(key, out var o))
			{
				// Any other stored type throws InvalidCastException; a stored null yields null
				// with a true result.
				value = (Dictionary<string, object>)o;
				return true;
			}
			return false;
		}

		public static bool try_get_dict_celsius(Dictionary<string, object> d, string key, ref Dim value)
		{
			// Reads the plain number through the double overload, then Dim_tools.celsius builds
			// the Dim; value is untouched when the key is missing.
			double dbl = 0;
			bool tg = try_get_dict(d, key, ref dbl);
			if (tg)
			{
				value = Dim_tools.celsius(dbl);
			}
			return tg;
		}

		public static bool try_get_dict(Dictionary<string, object> res, string en, ref tr_min_max<Dim> v, Dim dim)
		{
			// Both lookups always run, so min can be set even when the _max key is missing; true
			// means both keys were found. The keys are en plus _min and _max, as set_dict for
			// tr_min_max writes them.
			var b_min = try_get_dict(res, en + "_min", ref v.min, dim);
			var b_max = try_get_dict(res, en + "_max", ref v.max, dim);
			return b_min && b_max;
		}

		public static bool try_get_dict(Dictionary<string, object> d, string key, ref bool? value)
		{
			if (d.TryGetValue(key, out var o))
			{
				// Unboxes to bool before wrapping, so a stored null throws instead of producing a
				// null bool?.
				value = (bool)o;
				return true;
			}
			return false;
		}
		public static bool try_get_dict(Dictionary<string, object> d, string key, ref sbyte? value)
		{
			if (d.TryGetValue(key, out var o))
			{
				// Same conversion as the non-nullable overload; the result always has a value, a
				// stored null giving 0.
				value = (sbyte)System.Convert.ToInt32(o);
				return true;
			}
			return false;
		}
		public static bool try_get_dict(Dictionary<string, object> d, string key, ref byte? value)
		{
			if (d.TryGetValue(key, out var o))
			{
				value = (byte)System.Convert.ToInt32(o);
				return true;
			}
			return false;
		}
		public static bool try_get_dict(Dictionary<string, object> d, string key, ref int? value)
		{
			if (d.TryGetValue(key, out var o))
			{
				value = System.Convert.ToInt32(o);
				return true;
			}
			return false;
		}
		public static bool try_get_dict(Dictionary<string, object> d, string key, ref uint? value)
		{
			if (d.TryGetValue(key, out var o))
			{
				value = System.Convert.ToUInt32(o);
				return true;
			}
			return false;
		}
		public static bool try_get_dict(Dictionary<string, object> d, string key, ref ushort? value)
		{
			if (d.TryGetValue(key, out var o))
			{
				value = (ushort)System.Convert.ToUInt32(o);
				return true;
			}
			return false;
		}
		public static bool try_get_dict(Dictionary<string, object> d, string key, ref short? value)
		{
			if (d.TryGetValue(key, out var o))
			{
				value = (short)System.Convert.ToInt32(o);
				return true;
			}
			return false;
		}
		public static bool try_get_dict(Dictionary<string, object> d, string key, ref long? value)
		{
			if (d.TryGetValue(key, out var o))
			{
				value = System.Convert.ToInt64(o);
				return true;
			}
			return false;
		}
		public static bool try_get_dict(Dictionary<string, object> d, string key, ref ulong? value)
		{
			if (d.TryGetValue(key, out var o))
			{
				value = System.Convert.ToUInt64(o);
				return true;
			}
			return false;
		}
		public static bool try_get_dict(Dictionary<string, object> d, string key, ref float? value)
		{
			if (d.TryGetValue(key, out var o))
			{
				value = (float)System.Convert.ToSingle(o);
				return true;
			}
			return false;
		}
		public static bool try_get_dict(Dictionary<string, object> d, string key, ref double? value)
		{
			if (d.TryGetValue(key, out var o))
			{
				value = (double)System.Convert.ToDouble(o);
				return true;
			}
			return false;
		}
		public static bool try_get_dict(Dictionary<string, object> d, string key, ref DateTime? value)
		{
			if (d.TryGetValue(key, out var o))
			{
				value = new DateTime(System.Convert.ToInt64(o));
				return true;
			}
			return false;
		}

		public static bool try_get_dict(Dictionary<string, object> d, string key, ref tr_angle? value)
		{
			if (d.TryGetValue(key, out var o))
			{
				value = new tr_angle()
				{
					deg = System.Convert.ToDouble(o)
				};
				return true;
			}
			return false;
		}

		public static bool reset_dict(Dictionary<string, object> d, string key)
		{
			// True only when the key was present and has been removed.
			return d.Remove(key);
		}

		public static void set_dict(Dictionary<string, object> d, string key, bool? value)
		{
			// A null value writes nothing, so an existing entry under key stays; reset_dict
			// removes it. A non-null nullable is boxed as its underlying type, so readers see a
			// plain bool.
			if (value != null)
			{
				d[key] = value;
			}
		}

		public static void set_dict(Dictionary<string, object> d, string key, int? value)
		{
			if (value != null)
			{
				d[key] = value;
			}
		}
		public static void set_dict(Dictionary<string, object> d, string key, uint? value)
		{
			if (value != null)
			{
				d[key] = value;
			}
		}
		public static void set_dict(Dictionary<string, object> d, string key, long? value)
		{
			if (value != null)
			{
				d[key] = value;
			}
		}
		public static void set_dict(Dictionary<string, object> d, string key, ulong? value)
		{
			if (value != null)
			{
				d[key] = value;
			}
		}
		public static void set_dict(Dictionary<string, object> d, string key, double? value)
		{
			if (value != null)
			{
				d[key] = value;
			}
		}
		public static void set_dict(Dictionary<string, object> d, string key, string value)
		{
			if (value != null)
			{
				d[key] = value;
			}
		}
		public static void set_dict(Dictionary<string, object> d, string key, DateTime? value)
		{
			if (value != null)
			{
				// Stored as ticks, a long, which try_get_dict for DateTime turns back into a
				// DateTime without its kind.
				d[key] = ((DateTime)value).Ticks;
			}
		}

		public static void set_dict(Dictionary<string, object> d, string key, tr_angle? value)
		{
			if (value != null)
			{
				// Only the degrees are stored.
				d[key] = ((tr_angle)value).deg;
			}
		}

		public static void set_dict(Dictionary<string, object> d, string key, Dim value, Dim dim)
		{
			if (value != null)
			{
				// The stored number is Dim_tools.dim2r applied to value divided by the unit;
				// try_get_dict with the same dim multiplies the stored number by dim.
				d[key] = Dim_tools.dim2r(value / dim);
			}
		}
		public static void set_dict_celsius(Dictionary<string, object> d, string key, Dim value)
		{
			if (value != null)
			{
				// Stored as the number Dim_tools.as_celsius returns, which try_get_dict_celsius
				// passes to Dim_tools.celsius on reading.
				d[key] = Dim_tools.as_celsius(value);
			}
		}
		public static void set_dict(Dictionary<string, object> d, string key, tr_min_max<Dim> value, Dim dim)
		{
			// Each bound goes under its own suffixed key and is skipped on its own when null.
			set_dict(d, key + "_min", value.min, dim);
			set_dict(d, key + "_max", value.max, dim);
		}

		public static void set_dict(Dictionary<string, object> d, string key, Dictionary<string, object> value)
		{
			if (value != null)
			{
				// The dictionary is stored by reference, so later changes to it show through d.
				d[key] = value;
			}
		}

		public static void set_dict<T>(Dictionary<string, object> d, string key, List<T> value)
		{
			if (value != null)
			{
				d[key] = value;
			}
		}

		public static void RemoveAll<K, V>(this Dictionary<K, V> l, Func<KeyValuePair<K, V>, bool> match)
		{
			// ToList collects the matches first, because removing from a Dictionary while
			// enumerating it throws InvalidOperationException.
			foreach (var p in l.Where(match).ToList())
			{
				l.Remove(p.Key);
			}
		}

		public static V GetValueOrNull<K, V>(this Dictionary<K, V> l, K key)
			where V : class
		{
			// A null dictionary, a missing key and a key stored with null all give null, so the
			// result cannot tell them apart.
			if (l == null)
			{
				return null;
			}
			if (l.TryGetValue(key, out var v))
			{
				return v;
			}
			return null;
		}

		// collection

		public static object get_first(this IEnumerable l, Predicate<object> f = null)
		{
			// A null sequence or no match gives null; a null f takes the first element.
			if (l != null)
			{
				foreach (var t in l)
				{
					if (f == null || f(t))
					{
						return t;
					}
				}
			}
			return null;
		}

		public static T get_first<T>(this IEnumerable<T> l, Predicate<T> f = null)
			where T : class
		{
			if (l != null)
			{
				foreach (var t in l)
				{
					if (f == null || f(t))
					{
						return t;
					}
				}
			}
			// default(T) is null, given the class constraint.
			return default(T);
		}

		public static T get_next<T>(this IEnumerable<T> l, bool cyclic, Predicate<T> f)
			where T : class
		{
			// Returns the element after the first one matching f. With a, b, c: matching b gives
			// c; matching c gives null, or a when cyclic wraps to the start; matching nothing
			// gives null even when cyclic.
			if (l == null)
			{
				return default(T);
			}

			T r = default(T);
			bool set = false;
			foreach (var t in l)
			{
				if (set)
				{
					r = t;
					break;
				}
				if (f(t))
				{
					set = true;
				}
			}
			// Requiring set keeps a sequence without a match from returning its first element; the
			// wrap enumerates the sequence a second time.
			if (r == null && cyclic && set)
			{
				foreach (var t in l)
				{
					r = t;
					break;
				}
			}
			return r;
		}

		public static T get_prev<T>(this IEnumerable<T> l, bool cyclic, Predicate<T> f)
			where T : class
		{
			// Returns the element before the first one matching f. With a, b, c: matching b gives
			// a; matching a gives null, or c when cyclic.
			if (l == null)
			{
				return default(T);
			}

			T r = default(T);
			T p = default(T);
			bool set = false;
			foreach (var t in l)
			{
				if (f(t))
				{
					set = true;
					r = p;
					break;
				}
				// p trails one element behind t, so at the match it holds the predecessor, or null
				// when the match is the first element.
				p = t;
			}
			if (r == null && cyclic && set)
			{
				// Walks the whole sequence so r ends on its last element.
				foreach (var t in l)
				{
					r = t;
				}
			}
			return r;
		}

		public static int first_min_idx<T>(IEnumerable<T> l, Func<T, Dim> f_access)
		{
			// Uses Dim's < operator; the strict comparison keeps the earliest of equal values.
			return best_idx(l, f_access, (v, b) => v < b);
		}

		public static int first_min_idx<T>(IEnumerable<T> l, Func<T, double> f_access)
		{
			return best_idx(l, f_access, (v, b) => v < b);
		}

		public static int first_max_idx<T>(IEnumerable<T> l, Func<T, Dim> f_access)
		{
			return best_idx(l, f_access, (v, b) => v > b);
		}
		public static int first_max_idx<T>(IEnumerable<T> l, Func<T, double> f_access)
		{
			return best_idx(l, f_access, (v, b) => v > b);
		}

		public static int best_idx<T_element, T_value>(IEnumerable<T_element> l, Func<T_element, T_value> f_access, Func<T_value, T_value, bool> f_rel)
		{
			T_value best = default(T_value);
			// Null or empty gives -1. The check calls Count(), so a lazy sequence is enumerated
			// here and again in the loop. With doubles, a NaN in first place stays best because
			// every comparison with NaN is false: values NaN, 1 give index 0.
			if (l.IsNullOrEmpty())
			{
				return -1;
			}

			int idx_best = -1;
			int idx = 0;
			foreach (var el in l)
			{
				var v = f_access(el);
				// idx_best < 0 makes the first element the starting best whatever f_rel says; the
				// strict relation keeps the earliest index on ties, e.g. values 3,1,1 give index
				// 1.
				if (idx_best < 0 || f_rel(v, best))
				{
					idx_best = idx;
					best = v;
				}
				++idx;
			}
			return idx_best;
		}

		public static void AddRange<T>(this HashSet<T> target, IEnumerable<T> source)
		{
			// HashSet.Add ignores items already present, so duplicates are dropped silently.
			foreach (var p in source)
			{
				target.Add(p);
			}
		}

		public static void AddRange<K, V>(this Dictionary<K, V> target, Dictionary<K, V> source)
		{
			// Add throws ArgumentException on a key already in target; entries copied before that
			// key stay.
			foreach (var p in source)
			{
				target.Add(p.Key, p.Value);
			}
		}

		public static void AddRange_overwrite<K, V>(this Dictionary<K, V> target, Dictionary<K, V> source)
		{
			// Source wins on shared keys.
			foreach (var p in source)
			{
				target[p.Key] = p.Value;
			}
		}

		public static void AddRange_missing<K, V>(this Dictionary<K, V> target, Dictionary<K, V> source)
		{
			// Target wins on shared keys.
			foreach (var p in source)
			{
				target.Add_missing(p.Key, p.Value);
			}
		}

		public static void Add_missing<K, V>(this Dictionary<K, V> target, K key, V value)
		{
			if (!target.ContainsKey(key))
			{
				target.Add(key, value);
			}
		}

		public static List<T> FindAll<T>(this IEnumerable<T> source, Func<T, bool> predicate)
		{
			// A null predicate returns a copy of every element.
			if (predicate == null)
			{
				return source.ToList();
			}
			var r = new List<T>();
			foreach (var i in source)
			{
				if (predicate(i))
				{
					r.Add(i);
				}
			}
			return r;
		}
		public static T[] ToArray<T>(this IEnumerable<T> source, Func<T, bool> predicate)
		{
			return source.FindAll(predicate).ToArray();
		}

		public static void ReplaceAt<T>(this List<T> l, int index, T element)
		{
			// index == Count appends and a larger index throws; a negative index passes the first
			// test and the list indexer throws ArgumentOutOfRangeException.
			if (index < l.Count)
			{
				l[index] = element;
			}
			else
			{
				if (index == l.Count)
				{
					l.Add(element);
				}
				else
				{
					throw new System.Exception("Index out of bounds");
				}
			}
		}

		public static void double_add<T>(this Dictionary<T, T> dict, T value)
		{
			// Maps value to itself.
			dict.Add(value, value);
		}

		public static void double_add<T>(this Dictionary<T, T> dict, T a, T b)
		{
			// Adds both directions; if a equals b the second Add throws ArgumentException after
			// the first entry is already in place.
			dict.Add(a, b);
			dict.Add(b, a);
		}

		// enumerable

		public static bool ContainsIndex<TSource>(this IEnumerable<TSource> source, int idx)
		{
			// A null source counts as empty, so every index gives false; Count() may walk the
			// whole sequence.
			return idx >= 0 && idx < (source?.Count() ?? 0);
		}

		// maps

		public static V include_unique<K, V>(this IDictionary<K, V> self, K key, V item)
		{
			V res;
			// Returns the stored value when key exists and discards item; otherwise adds item and
			// returns it.
			if (self.ContainsKey(key))
			{
				res = self[key];
			}
			else
			{
				self.Add(key, item);
				res = item;
			}
			return res;
		}

		public static bool include_overwrite<K, V>(this IDictionary<K, V> self, K key, V item)
		{
			// Returns whether the key existed before the write.
			var res = self.ContainsKey(key);
			self[key] = item;
			return res;
		}

		public static List<T> as_sorted_list<T>(this IEnumerable<T> l, Comparison<T> comparer)
		{
			// Sorts a new list, leaving the source order as it was.
			var r = l.ToList();
			r.TimSort(comparer, true);
			return r;
		}

		public static List<T> as_list<T>(this IEnumerable<T> l)
		{
			return l.ToList();
		}

		// args

		public static bool is_arg(string a)
		{
			// A lone - or / is not an argument; a null string throws.
			return a.Length >= 2 && (a[0] == '-' || a[0] == '/');
		}

		public static void split_arg(string a, out string n, out string v)
		{
			// Both outputs start empty, so blank input returns two empty strings. After an
			// optional leading - or /, the name is the run of characters is_id_char accepts; one
			// following = or : is skipped and everything after it, further separators included,
			// becomes the value.
			n = "";
			v = "";
			a = a.TrimStart();
			if (a == "")
			{
				return;
			}

			int p = 0;
			// Only one leading - or / is removed.
			if (a[p] == '-' || a[p] == '/')
			{
				++p;
			}

			int q = p;
			while (p < a.Length && is_id_char(a[p]))
			{
				++p;
			}
			n = substring(a, q, p - q);

			// Without a separator the value starts right after the name.
			if (p < a.Length && (a[p] == '=' || a[p] == ':'))
			{
				++p;
			}

			v = substring(a, p);
		}

		public static string extract_arg_name(string a)
		{
			split_arg(a, out var n, out var v);
			return n;
		}

		public static string extract_arg_value(string a)
		{
			split_arg(a, out var n, out var v);
			return v;
		}

		public static List<string> split_paramstr(string _par)
		{
			// Splits at characters up to space, control characters included, and removes double
			// quotes while keeping quoted text together: a "b c" d gives a, b c and d, and x"y z"w
			// gives xy zw. A "" pair at the start of a token is skipped, so it never yields an
			// empty argument; an unclosed quote runs to the end.
			var r = new List<string>();
			if (_par != "")
			{
				string s;
				string parms = _par;
				int p,
					e = 0,
					c = e;
				// c is the last valid index and e the scan position.
				c += parms.Length - 1;
				while (true)
				{
					// Skips blanks and "" pairs before the next token; e < c ensures both quote
					// characters exist.
					while (true)
					{
						while ((e <= c) && (parms[e] <= ' '))
							e++;
						if ((e < c) && (parms[e] == '"') && (parms[e + 1] == '"'))
							e += 2;
						else
							break;
					}

					if (e > c)
						break;
					p = e;
					var ch = 0;
					// First pass only finds the token's end and counts its characters.
					while ((e <= c) && (parms[e] > ' '))
					{
						if (parms[e] == '"')
						{
							e++;
							ch++;
							while ((e <= c) && (parms[e] != '"'))
							{
								e++;
								ch++;
							}
							if (e > c)
							{
							}
							else
								e++;
						}
						else
						{
							e++;
							ch++;
						}
					}
					if (ch != 0)
					{
						s = "";
						// Second pass rewinds to the token start and copies characters, dropping
						// the quote marks.
						e = p;
						while ((e <= c) && (parms[e] > ' '))
						{
							if (parms[e] == '"')
							{
								e++;
								while ((e <= c) && (parms[e] != '"'))
								{
									s += parms[e];
									e++;
								}
								if (e > c)
								{
								}
								else
									e++;
							}
							else
							{
								s += parms[e];
								e++;
							}
						}
						r.Add(s);
					}
				}
			}
			return r;
		}

		// ui

		public static bool is_null_or_empty(this to_range_set_u32 set)
		{
			return set == null || set.is_empty();
		}

		public static bool is_null_or_empty(this to_range_set_s32 set)
		{
			return set == null || set.is_empty();
		}

		public static void call_async(this DispatcherObject ui_obj, Action action = null)
		{
			// exception carries a failure out of wrap so it can be rethrown to the caller after a
			// synchronous run; a null ui_obj runs the action inline on the current thread.
			Exception exception = null;
			void wrap()
			{
				if (action != null)
				{
					try
					{
						action();
					}
					catch (Exception e)
					{
						exception = e;
					}
				}
			};
			if (ui_obj == null)
			{
				wrap();
			}
			else if (Thread.CurrentThread == ui_obj.Dispatcher.Thread)
			{
				// On the dispatcher's own thread, Invoke runs wrap before returning, so a failure
				// is rethrown below.
				ui_obj.Dispatcher.Invoke(DispatcherPriority.Render, () => wrap());
			}
			else
			{
				// From another thread the action is only queued and this method returns before it
				// runs; BeginInvoke raises a failure in the action on the UI thread, where the
				// dispatcher's unhandled-exception handling reports it.
				ui_obj.Dispatcher.BeginInvoke(() => action?.Invoke());
			}

			// Only the inline and same-thread paths can set exception; the queued path never does.
			if (exception != null)
			{
				throw exception;
			}
		}

		public static async void FireAndForgetSafeAsync(this Task task, IErrorHandler handler = null)
		{
			// As async void, this returns to the caller at the first await and gives no result to
			// observe; a failure reaches handler.HandleError, whose bool result is ignored, and
			// without a handler it is dropped.
			try
			{
				await task;
			}
			catch (Exception ex)
			{
				handler?.HandleError(ex);
			}
		}

		public static NumberFormatInfo create_fmt_num(string decimal_sep, string group_sep)
		{
			// Builds a writable format with ASCII digits and the given separators.
			// NumberDecimalDigits and NumberGroupSizes apply to the "N" format, so 1234567.891
			// with "," and "." formats as 1.234.567,89, and NumberNegativePattern 1 puts the sign
			// in front, as -n.
			NumberFormatInfo info = new NumberFormatInfo();
			info.DigitSubstitution = DigitShapes.None;
			info.NaNSymbol = "NaN";
			info.NativeDigits = new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" };
			info.NegativeInfinitySymbol = "-INF";
			info.NegativeSign = "-";
			info.NumberDecimalDigits = 2;
			info.NumberDecimalSeparator = decimal_sep;
			info.NumberGroupSeparator = group_sep;
			info.NumberGroupSizes = new int[] { 3 };
			info.NumberNegativePattern = 1;
			info.PositiveInfinitySymbol = "+INF";
			info.PositiveSign = "+";
			return info;
		}
	}
}
