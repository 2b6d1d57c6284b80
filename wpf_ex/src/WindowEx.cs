using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows;
using ns_tools;

namespace ns_wpf_ex
{
	/// <summary>
	/// The program's window: it runs the global hooks, can keep its position in the program
	/// settings and shows itself modally with a ModalResult.
	/// </summary>
	public class WindowEx : Window
	{
		/// <summary>
		/// Run for every WindowEx before it first shows.
		/// </summary>
		public static Action<WindowEx> f_global_modify_form;

		/// <summary>
		/// Starts the name under which the window keeps its position.
		/// </summary>
		public string PersistentNamePrefix { get; set; } = "";

		/// <summary>
		/// Keeps position and size in the program settings and restores them.
		/// </summary>
		public bool LocationPersistent { get; set; }

		/// <summary>
		/// The program settings: one JSON file beside the exe, one entry a key.
		/// </summary>
		public static string n_program_ini => Path.ChangeExtension(Assembly.GetEntryAssembly()?.Location ?? "program.exe", ".json");

		static Dictionary<string, object> read_all()
		{
			return File.Exists(n_program_ini)
				? fastJSON.JSON.Parse(ts_tools.file_read_all_text(n_program_ini, true)) as Dictionary<string, object> ?? new Dictionary<string, object>()
				: new Dictionary<string, object>();
		}

		/// <summary>
		/// The stored entry of key, or null; all windows share the one file, so owner does not
		/// change where it is kept.
		/// </summary>
		public static object read_program_ini(object owner, string key)
		{
			return read_all().GetValueOrNull(key);
		}

		public static void modify_program_ini(object owner, string key, Dictionary<string, object> value)
		{
			var d = read_all();
			d[key] = value;
			ts_tools.file_write_all_text(n_program_ini, fastJSON.JSON.ToNiceJSON(d), true);
		}

		string location_key => PersistentNamePrefix + GetType().Name + ".location";

		protected override void OnSourceInitialized(EventArgs e)
		{
			base.OnSourceInitialized(e);
			ts_wpf_tools.set_frm_props?.Invoke(this);
			f_global_modify_form?.Invoke(this);
			if (LocationPersistent && read_program_ini(this, location_key) is Dictionary<string, object> d)
			{
				Left = Convert.ToDouble(d["left"]);
				Top = Convert.ToDouble(d["top"]);
				Width = Convert.ToDouble(d["width"]);
				Height = Convert.ToDouble(d["height"]);
			}
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			base.OnClosing(e);
			if (LocationPersistent && !e.Cancel)
			{
				modify_program_ini(this, location_key, new Dictionary<string, object> { { "left", Left }, { "top", Top }, { "width", ActualWidth }, { "height", ActualHeight } });
			}
		}

		/// <summary>
		/// Shows the window modally over the main window; OK when it closed with DialogResult true.
		/// </summary>
		public ModalResult ShowModal()
		{
			var main = Application.Current?.MainWindow;
			if (Owner == null && main != null && main != this && main.IsVisible)
			{
				Owner = main;
			}
			return ShowDialog() == true ? ModalResult.OK : ModalResult.Cancel;
		}
	}
}
