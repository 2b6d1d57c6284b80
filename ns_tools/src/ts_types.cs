using System.Collections.Generic;

namespace ns_tools
{
	/// <summary>
	/// Byte order for ts_tools.set_8 … set_64: little writes the low byte first, big the high byte.
	/// </summary>
	public enum tq_endian
	{
		little,
		big,
	}

	/// <summary>
	/// An angle in degrees; a value type, so copies are independent.
	/// </summary>
	public struct tr_angle
	{
		public double deg;

		public static readonly tr_angle deg_0 = new tr_angle { deg = 0 };
		public static readonly tr_angle deg_90 = new tr_angle { deg = 90 };
		public static readonly tr_angle deg_m90 = new tr_angle { deg = -90 };
	}

	/// <summary>
	/// A pair of bounds, stored in the settings dictionary as key_min and key_max.
	/// </summary>
	public struct tr_min_max<T>
	{
		public T min;
		public T max;
	}

	/// <summary>
	/// A set of uint ranges.
	/// </summary>
	public class to_range_set_u32
	{
		public List<tr_min_max<uint>> l_range = new List<tr_min_max<uint>>();

		public bool is_empty()
		{
			return l_range.Count == 0;
		}
	}

	/// <summary>
	/// A set of int ranges.
	/// </summary>
	public class to_range_set_s32
	{
		public List<tr_min_max<int>> l_range = new List<tr_min_max<int>>();

		public bool is_empty()
		{
			return l_range.Count == 0;
		}
	}
}
