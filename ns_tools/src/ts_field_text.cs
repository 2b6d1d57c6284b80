using System;
using System.Collections.Generic;
using System.Globalization;

namespace ns_tools
{
	public static partial class Dim_tools
	{
		static readonly Dictionary<string, Dim> l_unit = new Dictionary<string, Dim>
		{
			{ "m", Dim.m }, { "mm", Dim.mm }, { "um", Dim.um }, { "m2", Dim.m2 }, { "kg", Dim.kg }, { "K", Dim.K },
			{ "W", Dim.W }, { "bar", Dim.bar }, { "currency", Dim.currency }, { "%", (Dim)0.01 },
		};

		/// <summary>
		/// The unit that a "dim" text names: unit names (mm, kg, currency, %, …) and numbers joined
		/// by * and /, with brackets, e.g. "W/(m*K)".
		/// </summary>
		public static Dim parse_unit(string s)
		{
			int p = 0;
			var r = unit_product(s, ref p);
			if (p < s.Length)
			{
				throw new FormatException("Unit expected at " + p + ": " + s);
			}
			return r;
		}

		static Dim unit_product(string s, ref int p)
		{
			var r = unit_factor(s, ref p);
			while (p < s.Length && (s[p] == '*' || s[p] == '/'))
			{
				var op = s[p++];
				var f = unit_factor(s, ref p);
				r = op == '*' ? r * f : r / f;
			}
			return r;
		}

		static Dim unit_factor(string s, ref int p)
		{
			if (p < s.Length && s[p] == '(')
			{
				++p;
				var r = unit_product(s, ref p);
				if (p >= s.Length || s[p++] != ')')
				{
					throw new FormatException(") expected: " + s);
				}
				return r;
			}
			int q = p;
			while (p < s.Length && "*/()".IndexOf(s[p]) < 0)
			{
				++p;
			}
			var name = s.Substring(q, p - q).Trim();
			if (l_unit.TryGetValue(name, out var u))
			{
				return u;
			}
			if (double.TryParse(name, NumberStyles.Float, CultureInfo.InvariantCulture, out var n))
			{
				return (Dim)n;
			}
			throw new FormatException("Unknown unit \"" + name + "\" in " + s);
		}
	}

	public static partial class ts_db_tools
	{
		/// <summary>
		/// The unit a field is shown in, from its "dim" entry; a plain 1 without one.
		/// </summary>
		public static Dim field_unit(to_db_prop p, string field_name)
		{
			return p.l_field_prop[field_name].TryGetValue("dim", out var d) ? Dim_tools.parse_unit((string)d) : (Dim)1.0;
		}

		static bool is_number(string type_name)
		{
			return type_name != "string" && type_name != "bool";
		}

		/// <summary>
		/// A field's value as the editor shows it: numbers in the field's unit (a Dim of 25 mm in
		/// "mm" is "25", a fraction of 0.02 in "%" is "2"), with its "format"; null is "".
		/// </summary>
		public static string field_text(to_db_ r, string field_name, IFormatProvider fmt = null)
		{
			var fp = r.prop().l_field_prop[field_name];
			var v = r[field_name];
			if (v == null || !is_number((string)fp["type_name"]))
			{
				return Convert.ToString(v, fmt ?? CultureInfo.CurrentCulture) ?? "";
			}
			var d = v as Dim ?? (Dim)Convert.ToDouble(v);
			return Dim_tools.dim2r(d / field_unit(r.prop(), field_name)).ToString(fp.GetValueOrNull("format") as string ?? "G15", fmt ?? CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Sets a field from the editor's text, read in the field's unit.
		/// </summary>
		public static void set_field_text(to_db_ r, string field_name, string text, IFormatProvider fmt = null)
		{
			var type_name = (string)r.prop().l_field_prop[field_name]["type_name"];
			if (!is_number(type_name))
			{
				r[field_name] = type_name == "bool" ? bool.Parse(text) : text;
				return;
			}
			var d = double.Parse(text, NumberStyles.Float, fmt ?? CultureInfo.CurrentCulture) * field_unit(r.prop(), field_name);
			switch (type_name)
			{
				case "Dim": r[field_name] = d; break;
				case "int": r[field_name] = checked((int)Dim_tools.dim2r(d)); break;
				case "byte": r[field_name] = checked((byte)Dim_tools.dim2r(d)); break;
				case "float": r[field_name] = (float)Dim_tools.dim2r(d); break;
				default: r[field_name] = Dim_tools.dim2r(d); break;
			}
		}
	}
}
