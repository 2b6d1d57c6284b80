using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.IO;
using System.Linq;
using ns_clarion;
using ns_tools;

namespace ns_mat_classes
{
	/// <summary>
	/// The program's database: a MariaDB server over ODBC, or, without one, the local table cache
	/// in n_cache_dir (one JSON file a table). Loading from the server also refreshes the cache.
	/// </summary>
	public static class ts_matdb
	{
		/// <summary>
		/// ODBC driver name, e.g. "MariaDB Unicode".
		/// </summary>
		public static string s_dbt_driver = "";
		public static string constr = "";
		public static OdbcConnection connection;
		public static bool dbt_is_local;
		public static string n_cache_dir;

		/// <summary>
		/// The tables that are loaded once and kept (to_db_prop.l_obj): those the program edits
		/// with a restart, and the articles.
		/// </summary>
		public static readonly List<to_db_prop> l_static_dbt = new List<to_db_prop>
		{
			to_material.static_prop,
			to_medium.static_prop,
			to_kernrohr.static_prop,
			to_dbt_collector.static_prop,
			to_dbt_fin_form.static_prop,
			to_dbt_functions.static_prop,
			to_dbt_tables.static_prop,
			to_dbt_tables_2d.static_prop,
			to_dbt_string.static_prop,
			to_lamelle.static_prop,
			to_fitting_kind.static_prop,
			to_fitting.static_prop,
			to_coating.static_prop,
			to_artikel.static_prop,
		};

		/// <summary>
		/// The ODBC connection string for a server with the driver s_dbt_driver; a value with ; or
		/// braces is put in braces.
		/// </summary>
		public static string make_constr(string server, string port, string database, string user, string password)
		{
			string v(string x) => x.IndexOfAny(new[] { ';', '{', '}' }) < 0 ? x : "{" + x.Replace("}", "}}") + "}";
			return "Driver={" + s_dbt_driver + "};Server=" + v(server) + ";Port=" + v(port) + ";Database=" + v(database) + ";Uid=" + v(user) + ";Pwd=" + v(password) + ";";
		}

		/// <summary>
		/// The open connection, opened from constr when there is none.
		/// </summary>
		public static OdbcConnection open()
		{
			if (connection == null)
			{
				connection = new OdbcConnection(constr);
			}
			if (connection.State != System.Data.ConnectionState.Open)
			{
				connection.Open();
			}
			return connection;
		}

		static string cache_file(to_db_prop p)
		{
			return Path.Combine(n_cache_dir, p.n_dbt + ".json");
		}

		static void write_cache(to_db_prop p, List<to_db_> l)
		{
			File.WriteAllText(cache_file(p), fastJSON.JSON.ToNiceJSON(l.Select(o => o.as_dict()).ToList()));
		}

		/// <summary>
		/// The cached records; a missing cache file throws FileNotFoundException.
		/// </summary>
		static List<to_db_> read_cache(to_db_prop p)
		{
			var l = new List<to_db_>();
			foreach (Dictionary<string, object> d in (List<object>)fastJSON.JSON.Parse(File.ReadAllText(cache_file(p))))
			{
				var o = p.create_dbt_object();
				o.extract_dict(d);
				o.finalize();
				o.dirty = false;
				l.Add(o);
			}
			return l;
		}

		/// <summary>
		/// Creates the table when it does not exist yet.
		/// </summary>
		public static void create_dbt(to_db_prop p)
		{
			if (!dbt_is_local)
			{
				ts_db_tools.create_table(open(), p);
			}
			else if (!File.Exists(cache_file(p)))
			{
				write_cache(p, new List<to_db_>());
			}
		}

		public static List<to_db_> load_dbt(to_db_prop p)
		{
			if (dbt_is_local)
			{
				return read_cache(p);
			}
			create_dbt(p);
			var l = ts_db_tools.load_table(open(), p);
			if (!string.IsNullOrEmpty(n_cache_dir))
			{
				write_cache(p, l);
			}
			return l;
		}

		/// <summary>
		/// Saves a record; locally a new one gets the next free id of the cache file.
		/// </summary>
		public static void save(to_db_ r)
		{
			if (!dbt_is_local)
			{
				ts_db_tools.save(open(), r);
				return;
			}
			var p = r.prop();
			var l = read_cache(p);
			if (r.id == 0)
			{
				r.id = l.Select(o => o.id).DefaultIfEmpty(0).Max() + 1;
				r.revision = 0;
				l.Add(r);
			}
			else if (r.dirty)
			{
				r.revision++;
				l[l.FindIndex(o => o.id == r.id)] = r;
			}
			r.dirty = false;
			write_cache(p, l);
		}

		public static void delete(to_db_ r)
		{
			if (!dbt_is_local)
			{
				ts_db_tools.delete(open(), r);
				return;
			}
			var l = read_cache(r.prop());
			l.RemoveAll(o => o.id == r.id);
			write_cache(r.prop(), l);
		}

		/// <summary>
		/// Loads every static table; dbt_names names the table being loaded, so that a failure can
		/// name it.
		/// </summary>
		public static void load_static_db(ref string dbt_names)
		{
			foreach (var p in l_static_dbt)
			{
				dbt_names = p.n_dbt;
				p.l_obj = load_dbt(p);
			}
		}

		/// <summary>
		/// Whether the user may change the table's records: never in a read-only table, and only
		/// with the right to change the database.
		/// </summary>
		public static bool may_change(to_db_prop p, to_sachbearbeiter user)
		{
			return !(p.l_dbt_prop.GetValueOrNull("readonly") is bool ro && ro) && user != null && user.allow_change_database;
		}

		/// <summary>
		/// The loaded article of that number, or null.
		/// </summary>
		public static to_artikel find_artikel(string artikelnummer)
		{
			if (!int.TryParse(artikelnummer, System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture, out var n))
			{
				return null;
			}
			return (to_artikel)to_artikel.static_prop.l_obj?.get_first(o => ((to_artikel)o).Artikelnummer == n);
		}

		/// <summary>
		/// Links a table's calculated price and description to the article that its index field
		/// selects: the price is the article's Gesamtpreis, the description its Artikelbezeichnung.
		/// idx_field is the index field that both calculated fields name in "idx_from".
		/// </summary>
		public static void set_artikel(to_db_prop prop, string idx_field, string price_field, string desc_field)
		{
			prop.l_id_access[price_field] = no => find_artikel(no)?.Gesamtpreis;
			prop.l_id_access[desc_field] = no => find_artikel(no)?.Artikelbezeichnung;
		}
	}
}
