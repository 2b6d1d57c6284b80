using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace ns_tools
{
	public static partial class ts_tools
	{
		/// <summary>
		/// A new object; a new record is initialised with init() and has no id and revision yet,
		/// even when init copied a template record.
		/// </summary>
		public static T create_object<T>() where T : new()
		{
			var o = new T();
			if (o is to_db_ r)
			{
				r.init();
				r.id = 0;
				r.revision = 0;
			}
			return o;
		}

		/// <summary>
		/// The longest start of s whose UTF-8 encoding has at most max_bytes bytes; a character is
		/// never split, so "Müller" cut to 2 bytes gives "M".
		/// </summary>
		public static string cut_utf8_bytes(string s, int max_bytes)
		{
			int bytes = 0, i = 0;
			while (i < s.Length)
			{
				int len = char.IsSurrogatePair(s, i) ? 2 : 1;
				bytes += Encoding.UTF8.GetByteCount(s.ToCharArray(i, len));
				if (bytes > max_bytes)
				{
					break;
				}
				i += len;
			}
			return s.Substring(0, i);
		}

		public static string lostr(string s)
		{
			return s?.ToLowerInvariant();
		}

		public static string upstr(string s)
		{
			return s?.ToUpperInvariant();
		}

		/// <summary>
		/// A MariaDB string literal: in single quotes, with quote and backslash escaped; null gives ''.
		/// </summary>
		public static string quote_sql_string(string s)
		{
			return "'" + (s ?? "").Replace("\\", "\\\\").Replace("'", "''") + "'";
		}

		public static string[] split(string s, string separator)
		{
			return s.Split(new[] { separator }, StringSplitOptions.None);
		}

		public static string[] split_ln(string s)
		{
			return s.Split(new[] { "\r\n", "\n", "\r" }, StringSplitOptions.None);
		}
	}

	/// <summary>
	/// The extension call forms (s.lostr(), d.set_dict(key, v)) of helpers that ts_tools holds as
	/// plain statics; C# cannot serve both forms with one method.
	/// </summary>
	public static class ts_tools_ext
	{
		public static string lostr(this string s) => ts_tools.lostr(s);
		public static string cut_utf8_bytes(this string s, int max_bytes) => ts_tools.cut_utf8_bytes(s, max_bytes);
		public static string quote_sql_string(this string s) => ts_tools.quote_sql_string(s);

		public static void set_dict(this Dictionary<string, object> d, string key, string value) => ts_tools.set_dict(d, key, value);
		public static void set_dict(this Dictionary<string, object> d, string key, int? value) => ts_tools.set_dict(d, key, value);
		public static void set_dict(this Dictionary<string, object> d, string key, double? value) => ts_tools.set_dict(d, key, value);
		public static void set_dict(this Dictionary<string, object> d, string key, bool? value) => ts_tools.set_dict(d, key, value);

		public static bool try_get_dict(this Dictionary<string, object> d, string key, ref string value) => ts_tools.try_get_dict(d, key, ref value);
		public static bool try_get_dict(this Dictionary<string, object> d, string key, ref int value) => ts_tools.try_get_dict(d, key, ref value);
		public static bool try_get_dict(this Dictionary<string, object> d, string key, ref double value) => ts_tools.try_get_dict(d, key, ref value);
		public static bool try_get_dict(this Dictionary<string, object> d, string key, ref bool value) => ts_tools.try_get_dict(d, key, ref value);
		public static bool try_get_dict(this Dictionary<string, object> d, string key, ref byte value) => ts_tools.try_get_dict(d, key, ref value);
		public static bool try_get_dict(this Dictionary<string, object> d, string key, ref float value) => ts_tools.try_get_dict(d, key, ref value);
	}
}
