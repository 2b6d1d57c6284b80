using System;
using System.Globalization;
using System.Linq;

namespace ns_tools
{
	public static partial class ts_tools
	{
		/// <summary>
		/// Does nothing; a place for a breakpoint.
		/// </summary>
		public static void nop()
		{
		}

		public static bool is_digit(char c)
		{
			return c >= '0' && c <= '9';
		}

		/// <summary>
		/// The whole number at the start of s (a sign, then digits), so "05x" gives 5; text without
		/// one gives 0.
		/// </summary>
		public static int s2i(string s)
		{
			s = (s ?? "").Trim();
			int p = s.StartsWith("-") || s.StartsWith("+") ? 1 : 0;
			while (p < s.Length && is_digit(s[p]))
			{
				++p;
			}
			return int.TryParse(s.Substring(0, p), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out var r) ? r : 0;
		}

		/// <summary>
		/// A number written with the invariant culture ("12.5"); empty or other text gives 0.
		/// </summary>
		public static double s2r(string s)
		{
			return double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out var r) ? r : 0;
		}

		public static bool is_in(int v, params int[] list)
		{
			return list.Contains(v);
		}

		/// <summary>
		/// Calls body for every i from from to to: upwards for a positive step, from to down to from
		/// for a negative one.
		/// </summary>
		public static void step_range(int from, int to, int step, Action<int> body)
		{
			if (step > 0)
			{
				for (int i = from; i <= to; i += step)
				{
					body(i);
				}
			}
			else
			{
				for (int i = to; i >= from; i += step)
				{
					body(i);
				}
			}
		}

		public static int idiv(int a, int b)
		{
			return a / b;
		}

		/// <summary>
		/// Rounds half up: 42.5 gives 43, -0.5 gives 0.
		/// </summary>
		public static int round_i(double x)
		{
			return (int)Math.Floor(x + 0.5);
		}
	}
}
