using System.Collections.Generic;
using System.Windows.Data;
using ns_tools;
using ns_wpf_ex;

namespace ns_wt20
{
	/// <summary>
	/// The global options, kept in the program settings under "settings".
	/// </summary>
	public class to_settings : ti_ini_dict
	{
		public const string cn_debug_dbt = "debug_dbt";
		public const string cn_show_menu = "show_menu";
		public const string cn_show_btn = "show_btn";

		bool _debug_dbt;
		bool _show_menu = true;
		bool _show_btn = true;

		/// <summary>
		/// Shows the window that follows the database commands.
		/// </summary>
		public bool debug_dbt { get => _debug_dbt; set => _debug_dbt = value; }
		/// <summary>
		/// Shows each Vorgang's menu.
		/// </summary>
		public bool show_menu { get => _show_menu; set => _show_menu = value; }
		/// <summary>
		/// Shows each Vorgang's button bar.
		/// </summary>
		public bool show_btn { get => _show_btn; set => _show_btn = value; }

		public Dictionary<string, object> as_dict()
		{
			var d = new Dictionary<string, object>();
			ts_tools.set_dict(d, cn_debug_dbt, _debug_dbt);
			ts_tools.set_dict(d, cn_show_menu, _show_menu);
			ts_tools.set_dict(d, cn_show_btn, _show_btn);
			return d;
		}

		public void extract_dict(Dictionary<string, object> d)
		{
			ts_tools.try_get_dict(d, cn_debug_dbt, ref _debug_dbt);
			ts_tools.try_get_dict(d, cn_show_menu, ref _show_menu);
			ts_tools.try_get_dict(d, cn_show_btn, ref _show_btn);
		}
	}

	/// <summary>
	/// Edits the to_settings that is its DataContext.
	/// </summary>
	public class frm_settings : WindowEx
	{
		static CheckBoxEx check(string caption, string path)
		{
			var c = new CheckBoxEx { Content = caption, Margin = new System.Windows.Thickness(2) };
			c.SetBinding(System.Windows.Controls.Primitives.ToggleButton.IsCheckedProperty, new Binding(path));
			return c;
		}

		public frm_settings()
		{
			ts_wpf_tools.form(this, "Globale Optionen",
				("", check("Datenbankoperationen anzeigen", to_settings.cn_debug_dbt)),
				("", check("Menü der Vorgänge anzeigen", to_settings.cn_show_menu)),
				("", check("Knöpfe der Vorgänge anzeigen", to_settings.cn_show_btn)));
		}
	}
}
