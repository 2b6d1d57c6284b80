// Stand-in for the heat-exchanger calculation application, which the program only points at
// (namespace ns_wt_calc: the Vorgang list and panes, positions, calculation options, the schema
// editor, the air-side pressure drop, printing). Nothing describes its work, so these are plain
// stand-ins that let the program start and run: an empty Vorgang list, windows that say what they
// stand for, and hooks that change nothing. The files are compiled into the program (ns_wt20_app).
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using ns_clarion;
using ns_tools;
using ns_wpf_ex;
using Xceed.Wpf.AvalonDock.Layout;

namespace ns_wt_calc
{
	public static class ts_wt_calc
	{
		public const string missing = "ist Teil der WT-Berechnung, die dieses Programm nicht enthält.";

		/// <summary>
		/// A window that says what it stands for.
		/// </summary>
		public static void fill(Window w, string what)
		{
			w.Title = what;
			w.Content = new TextBlock { Text = what + " " + missing, Margin = new Thickness(16) };
			w.SizeToContent = SizeToContent.WidthAndHeight;
		}
	}
}

namespace ns_wt20
{
	public enum tq_dock
	{
		most,
		right,
	}

	public interface ti_update
	{
		void update();
	}

	public interface ti_sub
	{
		object self { get; }
	}

	public class to_position_info
	{
		public ti_sub i_sub;
	}

	/// <summary>
	/// The pane of an open Vorgang: its menu, its button bar and its name.
	/// </summary>
	public class sub_vorgang : UserControl
	{
		public Menu mnu = new Menu();
		public ToolBar btn = new ToolBar();
		public string name = "";

		public bool try_close()
		{
			return true;
		}
	}

	/// <summary>
	/// An open Vorgang.
	/// </summary>
	public class to_vorgang_info
	{
		public sub_vorgang sub = new sub_vorgang();
		public List<to_position_info> l_position_info = new List<to_position_info>();
	}

	/// <summary>
	/// The list of Vorgänge; it stays empty here.
	/// </summary>
	public class sub_vorgang_select : UserControl
	{
		public Action<to_vorgang_info> on_dbl_click;

		public sub_vorgang_select()
		{
			Content = new TextBlock { Text = "Vorgänge: die Liste " + ns_wt_calc.ts_wt_calc.missing, Margin = new Thickness(8) };
		}
	}

	public static class ts_position
	{
		/// <summary>
		/// Registers the position types with tle_pos_tree; the stand-in has none.
		/// </summary>
		public static void init()
		{
		}
	}

	/// <summary>
	/// The options of the WT calculation; the stand-in has none.
	/// </summary>
	public class to_wt_calc_options : ti_ini_dict
	{
		public Dictionary<string, object> as_dict()
		{
			return new Dictionary<string, object>();
		}

		public void extract_dict(Dictionary<string, object> d)
		{
		}
	}

	public class frm_calc_options : WindowEx
	{
		public frm_calc_options()
		{
			ns_wt_calc.ts_wt_calc.fill(this, "Optionen zur WT-Berechnung");
		}
	}

	public class frm_luft_dp : WindowEx
	{
		public frm_luft_dp()
		{
			ns_wt_calc.ts_wt_calc.fill(this, "Luftdruckverlust testen");
		}
	}

	/// <summary>
	/// The schema and drawing editor.
	/// </summary>
	public class sub_wrg : UserControl
	{
		public enum tq_wrg_mode
		{
			design,
		}

		public LayoutAnchorable layout;

		public void set_editmode(tq_wrg_mode mode)
		{
		}

		/// <summary>
		/// The schema the user picks; the stand-in says what it stands for and gives none.
		/// </summary>
		public to_wrg_schema get_schema(int usage)
		{
			ts_ui_tools.msg_box("Schema/Zeichnung bearbeiten " + ns_wt_calc.ts_wt_calc.missing, "Schema/Zeichnung", "O");
			return null;
		}
	}

	public static partial class ts_wt_main
	{
		public static void set_frm_props(Window w)
		{
		}

		public static void my_modify_form(WindowEx w)
		{
		}

		public static void set_login_filter()
		{
		}

		public static void refresh_focus_frames(object sender, EventArgs e)
		{
		}

		public static void show_vorgang0(to_vorgang_info vorgang_info)
		{
		}

		public static void do_preprint(to_vorgang_info vorgang_info)
		{
			ts_ui_tools.msg_box("Drucken " + ns_wt_calc.ts_wt_calc.missing, "Drucken", "O");
		}

		public static void mnue_csv_options_Click(object sender, RoutedEventArgs e)
		{
			ts_ui_tools.msg_box("CSV-Optionen (Export) " + ns_wt_calc.ts_wt_calc.missing, "CSV-Optionen", "O");
		}
	}
}
