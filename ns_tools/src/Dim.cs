using System;
using System.Globalization;
using System.Linq;

namespace ns_tools
{
	/// <summary>
	/// A physical quantity: a value in SI base units with the exponents of its dimension
	/// (length m, mass kg, time s, temperature K, currency). Immutable; a value divided by its
	/// unit is a plain number again, e.g. 25 * Dim.mm / Dim.mm.
	/// </summary>
	public class Dim : IComparable<Dim>
	{
		static readonly string[] a_base = { "m", "kg", "s", "K", "currency" };

		public readonly double value;
		readonly int[] a_exp;

		Dim(double value, int[] a_exp)
		{
			this.value = value;
			this.a_exp = a_exp;
		}

		static Dim unit(double value, int m = 0, int kg = 0, int s = 0, int K = 0, int currency = 0)
		{
			return new Dim(value, new[] { m, kg, s, K, currency });
		}

		public static readonly Dim m = unit(1, m: 1);
		public static readonly Dim mm = unit(0.001, m: 1);
		public static readonly Dim um = unit(1e-6, m: 1);
		public static readonly Dim m2 = unit(1, m: 2);
		public static readonly Dim kg = unit(1, kg: 1);
		public static readonly Dim K = unit(1, K: 1);
		public static readonly Dim W = unit(1, m: 2, kg: 1, s: -3);
		public static readonly Dim bar = unit(1e5, m: -1, kg: 1, s: -2);
		public static readonly Dim currency = unit(1, currency: 1);

		public bool is_dimensionless()
		{
			return a_exp.All(e => e == 0);
		}

		public bool same_dim(Dim o)
		{
			return a_exp.SequenceEqual(o.a_exp);
		}

		static void check_same(Dim a, Dim b)
		{
			if (!a.same_dim(b))
			{
				throw new InvalidOperationException("Dimension mismatch: " + a + " and " + b);
			}
		}

		static Dim combine(Dim a, Dim b, int sign, double value)
		{
			return new Dim(value, a.a_exp.Select((e, i) => e + sign * b.a_exp[i]).ToArray());
		}

		public static Dim operator *(double f, Dim d) => new Dim(f * d.value, d.a_exp);
		public static Dim operator *(Dim d, double f) => new Dim(d.value * f, d.a_exp);
		public static Dim operator /(Dim d, double f) => new Dim(d.value / f, d.a_exp);
		public static Dim operator *(Dim a, Dim b) => combine(a, b, 1, a.value * b.value);
		public static Dim operator /(Dim a, Dim b) => combine(a, b, -1, a.value / b.value);

		public static Dim operator +(Dim a, Dim b)
		{
			check_same(a, b);
			return new Dim(a.value + b.value, a.a_exp);
		}
		public static Dim operator -(Dim a, Dim b)
		{
			check_same(a, b);
			return new Dim(a.value - b.value, a.a_exp);
		}

		public static bool operator <(Dim a, Dim b) => a.CompareTo(b) < 0;
		public static bool operator >(Dim a, Dim b) => a.CompareTo(b) > 0;

		public static bool operator ==(Dim a, Dim b)
		{
			if (a is null || b is null)
			{
				return a is null && b is null;
			}
			check_same(a, b);
			return a.value == b.value;
		}
		public static bool operator !=(Dim a, Dim b) => !(a == b);

		public static explicit operator Dim(double v) => new Dim(v, new int[a_base.Length]);

		public int CompareTo(Dim o)
		{
			check_same(this, o);
			return value.CompareTo(o.value);
		}

		public override bool Equals(object o)
		{
			return o is Dim d && same_dim(d) && value == d.value;
		}

		public override int GetHashCode()
		{
			return value.GetHashCode();
		}

		public bool is_zero()
		{
			return value == 0;
		}

		public double dim2r()
		{
			return Dim_tools.dim2r(this);
		}

		/// <summary>
		/// SI value and unit, e.g. "0.025 m", "100000 m^-1*kg*s^-2" (1 bar), "12.5" without a dimension.
		/// </summary>
		public override string ToString()
		{
			var units = a_exp.Select((e, i) => e == 0 ? null : e == 1 ? a_base[i] : a_base[i] + "^" + e).Where(u => u != null);
			return (value.ToString("G15", CultureInfo.InvariantCulture) + " " + string.Join("*", units)).TrimEnd();
		}

		/// <summary>
		/// The quantity that ToString wrote, e.g. "0.025 m" or "100000 m^-1*kg*s^-2".
		/// </summary>
		public static Dim parse(string s)
		{
			var a_part = s.Split(' ');
			var a_exp = new int[a_base.Length];
			if (a_part.Length > 1)
			{
				foreach (var u in a_part[1].Split('*'))
				{
					var a_u = u.Split('^');
					a_exp[Array.IndexOf(a_base, a_u[0])] = a_u.Length > 1 ? int.Parse(a_u[1], CultureInfo.InvariantCulture) : 1;
				}
			}
			return new Dim(double.Parse(a_part[0], CultureInfo.InvariantCulture), a_exp);
		}

		internal Dim with_value(double v, Func<int, int> f_exp)
		{
			return new Dim(v, a_exp.Select(f_exp).ToArray());
		}
	}

	public static partial class Dim_tools
	{
		/// <summary>
		/// Rounds to 12 significant digits, which drops the representation noise of unit
		/// arithmetic: 15.7 * mm / mm gives 15.7, not 15.699999999999998.
		/// </summary>
		public static double round12(double x)
		{
			return double.Parse(x.ToString("G12", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// A plain number out of a dimensionless Dim; any other dimension throws.
		/// </summary>
		public static double dim2r(Dim d)
		{
			if (!d.is_dimensionless())
			{
				throw new InvalidOperationException("Not a plain number: " + d);
			}
			return round12(d.value);
		}

		/// <summary>
		/// Absolute temperature of deg_c degrees Celsius.
		/// </summary>
		public static Dim celsius(double deg_c)
		{
			return (deg_c + 273.15) * Dim.K;
		}

		public static double as_celsius(Dim t)
		{
			return round12(dim2r(t / Dim.K) - 273.15);
		}

		public static Dim pow2(Dim d)
		{
			return d * d;
		}

		public static Dim root2(Dim d)
		{
			return d.with_value(Math.Sqrt(d.value), e => e % 2 == 0 ? e / 2 : throw new InvalidOperationException("Odd dimension in root2: " + d));
		}

		public static Dim max(Dim a, Dim b)
		{
			return b > a ? b : a;
		}

		/// <summary>
		/// a, or zero of the same dimension when a is negative.
		/// </summary>
		public static Dim max0(Dim a)
		{
			return max(a, 0 * a);
		}
	}
}
