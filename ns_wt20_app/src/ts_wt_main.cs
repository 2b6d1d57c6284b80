using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using ns_clarion;
using ns_mat_classes;
using ns_tools;
using ns_wpf_ex;
using Xceed.Wpf.AvalonDock;
using Xceed.Wpf.AvalonDock.Layout;

namespace ns_wt20
{
	/// <summary>
	/// The program's shared state and actions.
	/// </summary>
	public static partial class ts_wt_main
	{
		public static to_program_key program_key;
		public static to_settings settings = new to_settings();
		public static to_wt_calc_options wt_calc_options = from_program_ini<to_wt_calc_options>("wt_calc_options");

		/// <summary>
		/// The logged-in user.
		/// </summary>
		public static to_sachbearbeiter sachbearbeiter;

		/// <summary>
		/// Program name and version.
		/// </summary>
		public static Func<string> get_pgm_version = () => "";

		public static WindowEx frm_main;
		public static WindowEx frm_debug_dbt;
		public static StatusBarItem debug_sb_item;
		public static DockingManager docking_manager;
		public static sub_vorgang_select sub_sel;
		public static List<to_vorgang_info> l_vorgang_info = new List<to_vorgang_info>();

		public static MenuItem mnue_change_login;
		public static MenuItem mnue_pwdchange;
		public static MenuItem mit_print;
		public static MenuItem mnue_dbt;
		public static MenuItem mnue_dbt_sabe;
		public static MenuItem mnu_calc_options;
		public static MenuItem mnue_edit_file;
		public static MenuItem mnue_wrg_schema;
		public static MenuItem mnue_program_key;

		static T from_program_ini<T>(string key) where T : ti_ini_dict, new()
		{
			var o = new T();
			if (WindowEx.read_program_ini(null, key) is Dictionary<string, object> d)
			{
				o.extract_dict(d);
			}
			return o;
		}

		public static void global_exception_handler(object sender, UnhandledExceptionEventArgs e)
		{
			ts_ui_tools.exception_box(e.ExceptionObject as Exception ?? new Exception(Convert.ToString(e.ExceptionObject)), "Unbehandelter Fehler");
		}

		/// <summary>
		/// Shows the program's name and version until the main window shows.
		/// </summary>
		public static void show_splash()
		{
			var splash = new Window
			{
				WindowStyle = WindowStyle.None,
				ResizeMode = ResizeMode.NoResize,
				SizeToContent = SizeToContent.WidthAndHeight,
				WindowStartupLocation = WindowStartupLocation.CenterScreen,
				ShowInTaskbar = false,
				Content = new TextBlock { Text = get_pgm_version(), FontSize = 24, Margin = new Thickness(40) },
			};
			var timer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(200) };
			timer.Tick += (s, e) =>
			{
				if (frm_main != null && frm_main.IsVisible)
				{
					timer.Stop();
					splash.Close();
				}
			};
			splash.Show();
			timer.Start();
		}

		public static void set_artikel(to_db_prop prop, string idx_field, string price_field, string desc_field)
		{
			ts_matdb.set_artikel(prop, idx_field, price_field, desc_field);
		}

		public static MenuItem add_mnue(MenuItem parent, string header, RoutedEventHandler click)
		{
			var mi = new MenuItem { Header = header };
			mi.Click += click;
			parent.Items.Add(mi);
			return mi;
		}

		/// <summary>
		/// Login: the user picks an active Sachbearbeiter and gives the password; false when cancelled.
		/// </summary>
		public static bool new_sabe()
		{
			var l = ts_matdb.load_dbt(to_sachbearbeiter.static_prop).Cast<to_sachbearbeiter>().Where(s => s.active).ToList();
			if (l.Count == 0)
			{
				ts_ui_tools.msg_box("Es gibt keinen aktiven Sachbearbeiter.", "Anmelden", "O");
				return false;
			}
			while (true)
			{
				var frm = new frm_login(l);
				if (frm.ShowModal() != ModalResult.OK)
				{
					return false;
				}
				if (frm.selected != null && frm.selected.password == frm.password)
				{
					sachbearbeiter = frm.selected;
					update_sabe_vars();
					return true;
				}
				ts_ui_tools.msg_box("Sachbearbeiter oder Kennwort falsch.", "Anmelden", "O");
			}
		}

		/// <summary>
		/// The user edits the own record: name, short name, prefix, telephone, e-mail, remarks.
		/// </summary>
		public static void mnue_change_sabe_Click(object sender, RoutedEventArgs e)
		{
			var copy = copy_of_sabe();
			var frm = new frm_record(copy, "Anmeldedaten ändern",
				to_sachbearbeiter.cn_name, to_sachbearbeiter.cn_name_short, to_sachbearbeiter.cn_prefix,
				to_sachbearbeiter.cn_tel, to_sachbearbeiter.cn_email, to_sachbearbeiter.cn_remarks);
			if (frm.ShowModal() == ModalResult.OK)
			{
				save_sabe(copy);
			}
		}

		/// <summary>
		/// A new password, given twice, saved through the back end.
		/// </summary>
		public static void mnue_pwdchange_Click(object sender, RoutedEventArgs e)
		{
			var frm = new frm_password();
			if (frm.ShowModal() == ModalResult.OK)
			{
				var copy = copy_of_sabe();
				copy.password = frm.password;
				save_sabe(copy);
			}
		}

		/// <summary>
		/// A copy of the logged-in user to edit; save_sabe takes it over once it is saved.
		/// </summary>
		static to_sachbearbeiter copy_of_sabe()
		{
			var copy = (to_sachbearbeiter)sachbearbeiter.prop().create_dbt_object();
			copy.copy_from(sachbearbeiter);
			return copy;
		}

		static void save_sabe(to_sachbearbeiter copy)
		{
			try
			{
				ts_matdb.save(copy);
				sachbearbeiter.copy_from(copy);
			}
			catch (Exception ex)
			{
				ts_ui_tools.exception_box(ex, "Beim Speichern des Sachbearbeiters");
			}
		}

		/// <summary>
		/// The connection dialog; after a change the program starts again.
		/// </summary>
		public static void mnue_connection_Click(object sender, RoutedEventArgs e)
		{
			if (frm_connection.edit_connection(true) == ModalResult.OK)
			{
				Process.Start(Environment.GetCommandLineArgs()[0], string.Join(" ", Environment.GetCommandLineArgs().Skip(1).Select(a => "\"" + a + "\"")));
				Application.Current.Shutdown();
			}
		}

		/// <summary>
		/// Enables the menus by the rights of the logged-in user.
		/// </summary>
		public static void update_sabe_vars()
		{
			if (sachbearbeiter == null)
			{
				return;
			}
			void enable(MenuItem mi, bool on)
			{
				if (mi != null)
				{
					mi.IsEnabled = on;
				}
			}
			enable(mnue_dbt_sabe, sachbearbeiter.supervisor);
			enable(mnue_program_key, sachbearbeiter.supervisor);
			enable(mnue_change_login, !sachbearbeiter.guest);
			enable(mnue_pwdchange, !sachbearbeiter.guest);
			enable(mnue_wrg_schema, sachbearbeiter.allow_wrg_schema);
			enable(mnu_calc_options, sachbearbeiter.allow_modify_params);
			if (frm_main != null)
			{
				frm_main.Title = frm_main.Title.Split('|')[0].TrimEnd() + " | " + sachbearbeiter.name;
			}
		}

		/// <summary>
		/// A panel in the docking area: most in the main pane, right in a pane on the right.
		/// persist_name names it for the saved layout.
		/// </summary>
		public static LayoutAnchorable create_sub(string persist_name, string title, FrameworkElement content, bool can_float, tq_dock dock)
		{
			var root_panel = docking_manager.Layout.RootPanel;
			var panes = root_panel.Children.OfType<LayoutAnchorablePane>().ToList();
			LayoutAnchorablePane pane;
			if (panes.Count == 0 || (dock == tq_dock.right && panes.Count < 2))
			{
				pane = new LayoutAnchorablePane();
				root_panel.Children.Add(pane);
			}
			else
			{
				pane = dock == tq_dock.right ? panes.Last() : panes[0];
			}
			var la = new LayoutAnchorable { ContentId = persist_name, Title = title, Content = content, CanFloat = can_float };
			pane.Children.Add(la);
			return la;
		}

		/// <summary>
		/// The logo: a blank placeholder.
		/// </summary>
		public static Image get_cybemex_img()
		{
			return new Image { Source = BitmapSource.Create(120, 30, 96, 96, PixelFormats.Bgra32, null, new byte[120 * 30 * 4], 120 * 4) };
		}

		/// <summary>
		/// Closes every open Vorgang; false when one stays open.
		/// </summary>
		public static bool try_close_all()
		{
			foreach (var v in l_vorgang_info.ToList())
			{
				if (!v.sub.try_close())
				{
					return false;
				}
				l_vorgang_info.Remove(v);
			}
			return true;
		}
	}
}
