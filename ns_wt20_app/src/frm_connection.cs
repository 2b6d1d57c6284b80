using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Controls;
using ns_mat_classes;
using ns_tools;
using ns_wpf_ex;

namespace ns_wt20
{
	/// <summary>
	/// The database server: driver, server, port, database, user and password, kept in the
	/// program settings under "connection".
	/// </summary>
	public class frm_connection : WindowEx
	{
		static readonly string[] a_key = { "driver", "server", "port", "database", "user" };
		readonly Dictionary<string, TextBoxEx> l_edt = new Dictionary<string, TextBoxEx>();
		readonly PasswordBox edt_password = new PasswordBox { Margin = new System.Windows.Thickness(2) };

		frm_connection(Dictionary<string, object> d)
		{
			foreach (var k in a_key)
			{
				l_edt[k] = new TextBoxEx { Margin = new System.Windows.Thickness(2), Text = d.GetValueOrNull(k) as string ?? "" };
			}
			edt_password.Password = d.GetValueOrNull("password") as string ?? "";
			ts_wpf_tools.form(this, "Datenbankserver",
				("ODBC-Treiber", l_edt["driver"]), ("Server", l_edt["server"]), ("Port", l_edt["port"]),
				("Datenbank", l_edt["database"]), ("Benutzer", l_edt["user"]), ("Kennwort", edt_password));
		}

		Dictionary<string, object> values()
		{
			var d = new Dictionary<string, object>();
			foreach (var k in a_key)
			{
				d[k] = l_edt[k].Text.Trim();
			}
			d["password"] = edt_password.Password;
			return d;
		}

		static void apply(Dictionary<string, object> d)
		{
			ts_matdb.connection?.Close();
			ts_matdb.connection = null;
			ts_matdb.s_dbt_driver = d["driver"] as string;
			ts_matdb.constr = ts_matdb.make_constr((string)d["server"], (string)d["port"], (string)d["database"], (string)d["user"], (string)d["password"]);
		}

		/// <summary>
		/// Sets the connection in ts_matdb. Without ask the stored one is taken and the dialog
		/// shows only when none is stored; with ask it always shows. OK only once the connection
		/// opens; Abbrechen puts back the settings in force before. In local mode there is no server
		/// to ask for; in server mode the loaded tables are kept in the cache that local mode reads.
		/// </summary>
		public static ModalResult edit_connection(bool ask)
		{
			if (ts_matdb.dbt_is_local)
			{
				if (ask)
				{
					ts_ui_tools.msg_box("Im lokalen Betrieb gibt es keinen Datenbankserver.\r\nDie lokalen Tabellen fehlen oder sind fehlerhaft in\r\n" + ts_matdb.n_cache_dir, "Datenbankserver", "O");
					return ModalResult.Cancel;
				}
				return ModalResult.OK;
			}
			ts_matdb.n_cache_dir = Directory.CreateDirectory(Path.Combine(Path.GetDirectoryName(Environment.GetCommandLineArgs()[0]), "dbt_cache")).FullName;
			var before = (ts_matdb.s_dbt_driver, ts_matdb.constr, ts_matdb.connection);
			var d = WindowEx.read_program_ini(null, "connection") as Dictionary<string, object>;
			if (!ask && d != null)
			{
				apply(d);
				return ModalResult.OK;
			}
			d = d ?? new Dictionary<string, object> { { "driver", "MariaDB Unicode" }, { "server", "" }, { "port", "3306" }, { "database", "" }, { "user", "" } };
			while (true)
			{
				var frm = new frm_connection(d);
				if (frm.ShowModal() != ModalResult.OK)
				{
					(ts_matdb.s_dbt_driver, ts_matdb.constr, ts_matdb.connection) = before;
					return ModalResult.Cancel;
				}
				d = frm.values();
				apply(d);
				try
				{
					ts_matdb.open();
					WindowEx.modify_program_ini(null, "connection", d);
					return ModalResult.OK;
				}
				catch (Exception ex)
				{
					ts_ui_tools.exception_box(ex, "Die Verbindung zum Datenbankserver ist fehlgeschlagen.");
				}
			}
		}
	}
}
