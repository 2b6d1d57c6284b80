using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using ns_mat_classes;
using ns_tools;
using ns_wpf_db;
using ns_wpf_ex;

namespace ns_wt20
{
	public static partial class ts_wt_main
	{
		public static void load_static_db(ref string dbt_names)
		{
			ts_matdb.load_static_db(ref dbt_names);
		}

		public static void load_static_db()
		{
			string dbt_names = "";
			load_static_db(ref dbt_names);
		}

		/// <summary>
		/// Opens the table of the menu item (its Tag) in the table editor; with restart, the static
		/// tables are loaded again after a save.
		/// </summary>
		public static void dbt_edit(object sender, bool restart)
		{
			var p = (to_db_prop)((MenuItem)sender).Tag;
			var frm = new frm_dbt_edit(p, ts_matdb.may_change(p, sachbearbeiter));
			frm.ShowModal();
			if (restart && frm.saved)
			{
				load_static_db();
			}
		}

		/// <summary>
		/// Shows a sketch text in a fixed-width window.
		/// </summary>
		public static void show_skizze(string text)
		{
			ts_wpf_tools.prompt(ref text, "Skizze", "", true, f => f.edt_prompt.IsReadOnly = true);
		}

		public static void show_svg(string markup)
		{
			ns_svg_view.ts_svg_view.show(markup);
		}

		/// <summary>
		/// Shows what fastJSON.JSON.Parse gave as a tree: objects and lists as branches.
		/// </summary>
		public static void show_json(object o)
		{
			var tree = new TreeView();
			tree.Items.Add(json_item("JSON", o));
			new WindowEx { Title = "JSON viewer", Content = tree, Width = 500, Height = 600 }.Show();
		}

		static TreeViewItem json_item(string name, object o)
		{
			var item = new TreeViewItem { Header = name, IsExpanded = true };
			if (o is Dictionary<string, object> d)
			{
				foreach (var kv in d)
				{
					item.Items.Add(json_item(kv.Key, kv.Value));
				}
			}
			else if (o is List<object> l)
			{
				for (int i = 0; i < l.Count; ++i)
				{
					item.Items.Add(json_item("[" + i + "]", l[i]));
				}
			}
			else
			{
				item.Header = name + ": " + (o ?? "null");
			}
			return item;
		}
	}
}
