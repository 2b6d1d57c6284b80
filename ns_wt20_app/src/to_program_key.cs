/*
 * Holds the program key's values and converts them to and from a settings dictionary, using the
 * cn_ constants as keys through ts_tools.set_dict and try_get_dict. as_dict writes every field.
 * extract_dict overwrites only the keys it finds, so the starting values decide the result for
 * anything absent. Call it on a fresh object to get the restrictive defaults, or on a filled one
 * to merge.
 */
using System;
using System.Collections.Generic;
using ns_tools;

namespace ns_wt20
{
	/// <summary>
	/// The program key file: who made it and when, what it allows and until when. A key that
	/// does not say otherwise allows nothing and has expired.
	/// </summary>
	public class to_program_key : ti_ini_dict
	{
		/// <summary>
		/// These strings are the stored dictionary keys. Renaming one means a value already stored
		/// under the old name is no longer read.
		/// </summary>
		public const string cn_file_id = "file_id";
		public const string cn_made_by = "made_by";
		public const string cn_made_on = "made_on";
		public const string cn_allow_dbt = "allow_dbt";
		public const string cn_allow_non_official = "allow_non_official";
		public const string cn_allow_special = "allow_special";
		public const string cn_allow_calc_opt = "allow_calc_opt";
		public const string cn_allow_price = "allow_price";
		public const string cn_ablauf = "ablauf";
		public const string cn_ablaufdatum = "ablaufdatum";

		string _file_id = "";
		string _made_by = "";
		/// <summary>
		/// This is default(DateTime), which is DateTime.MinValue, until a made_on value is read.
		/// </summary>
		DateTime _made_on;
		bool _allow_dbt;
		bool _allow_non_official;
		bool _allow_special;
		bool _allow_calc_opt;
		bool _allow_price;
		/// <summary>
		/// The two expiry defaults together make a fresh key expired: expiry is on, and any current
		/// date lies past DateTime.MinValue.
		/// </summary>
		bool _ablauf = true;
		DateTime _ablaufdatum = DateTime.MinValue;

		/// <summary>
		/// The properties only wrap the fields. The fields exist because extract_dict must pass
		/// them by ref, which C# does not allow for properties.
		/// </summary>
		public string file_id { get => _file_id; set => _file_id = value; }
		public string made_by { get => _made_by; set => _made_by = value; }
		public DateTime made_on { get => _made_on; set => _made_on = value; }
		public bool allow_dbt { get => _allow_dbt; set => _allow_dbt = value; }
		public bool allow_non_official { get => _allow_non_official; set => _allow_non_official = value; }
		public bool allow_special { get => _allow_special; set => _allow_special = value; }
		public bool allow_calc_opt { get => _allow_calc_opt; set => _allow_calc_opt = value; }
		public bool allow_price { get => _allow_price; set => _allow_price = value; }
		/// <summary>
		/// Whether the key expires, at the start of ablaufdatum.
		/// </summary>
		public bool ablauf { get => _ablauf; set => _ablauf = value; }
		public DateTime ablaufdatum { get => _ablaufdatum; set => _ablaufdatum = value; }

		/// <summary>
		/// Dates are kept as ticks.
		/// </summary>
		public Dictionary<string, object> as_dict()
		{
			// All ten keys are always written, so feeding this dictionary to extract_dict
			// overwrites every field and restores the same values.
			var d = new Dictionary<string, object>();
			ts_tools.set_dict(d, cn_file_id, _file_id);
			ts_tools.set_dict(d, cn_made_by, _made_by);
			ts_tools.set_dict(d, cn_made_on, _made_on);
			ts_tools.set_dict(d, cn_allow_dbt, _allow_dbt);
			ts_tools.set_dict(d, cn_allow_non_official, _allow_non_official);
			ts_tools.set_dict(d, cn_allow_special, _allow_special);
			ts_tools.set_dict(d, cn_allow_calc_opt, _allow_calc_opt);
			ts_tools.set_dict(d, cn_allow_price, _allow_price);
			ts_tools.set_dict(d, cn_ablauf, _ablauf);
			ts_tools.set_dict(d, cn_ablaufdatum, _ablaufdatum);
			return d;
		}

		/// <summary>
		/// Missing keys leave their values as they are.
		/// </summary>
		public void extract_dict(Dictionary<string, object> d)
		{
			// Each call reads one key independently and leaves its field unchanged when the key is
			// missing, so the order of these calls has no effect.
			ts_tools.try_get_dict(d, cn_file_id, ref _file_id);
			ts_tools.try_get_dict(d, cn_made_by, ref _made_by);
			ts_tools.try_get_dict(d, cn_made_on, ref _made_on);
			ts_tools.try_get_dict(d, cn_allow_dbt, ref _allow_dbt);
			ts_tools.try_get_dict(d, cn_allow_non_official, ref _allow_non_official);
			ts_tools.try_get_dict(d, cn_allow_special, ref _allow_special);
			ts_tools.try_get_dict(d, cn_allow_calc_opt, ref _allow_calc_opt);
			ts_tools.try_get_dict(d, cn_allow_price, ref _allow_price);
			ts_tools.try_get_dict(d, cn_ablauf, ref _ablauf);
			ts_tools.try_get_dict(d, cn_ablaufdatum, ref _ablaufdatum);
		}
	}
}
