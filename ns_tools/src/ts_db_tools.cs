using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Linq;

namespace ns_tools
{
	/// <summary>
	/// SQL commands over ODBC and the table operations on a to_db_prop: create, load, save, delete.
	/// Every command runs between the two hooks.
	/// </summary>
	public static partial class ts_db_tools
	{
		/// <summary>
		/// Called before each SQL command with its connection and text.
		/// </summary>
		public static Action<OdbcConnection, string> f_pre_odbc_command;

		/// <summary>
		/// Called after each SQL command; the exception is null when it succeeded.
		/// </summary>
		public static Action<OdbcConnection, string, Exception> f_post_odbc_command;

		static T run<T>(OdbcConnection conn, string sql, object[] values, Func<OdbcCommand, T> f)
		{
			f_pre_odbc_command?.Invoke(conn, sql);
			T r;
			try
			{
				using (var cmd = new OdbcCommand(sql, conn))
				{
					foreach (var v in values)
					{
						// The ODBC bridge takes unsigned values as long.
						cmd.Parameters.AddWithValue("?", v is uint u ? (long)u : v);
					}
					r = f(cmd);
				}
			}
			catch (Exception ex)
			{
				f_post_odbc_command?.Invoke(conn, sql, ex);
				throw;
			}
			f_post_odbc_command?.Invoke(conn, sql, null);
			return r;
		}

		/// <summary>
		/// Runs a command whose values stand as ? in the text; returns the number of rows changed.
		/// </summary>
		public static int execute(OdbcConnection conn, string sql, params object[] values)
		{
			return run(conn, sql, values, c => c.ExecuteNonQuery());
		}

		public static object scalar(OdbcConnection conn, string sql, params object[] values)
		{
			return run(conn, sql, values, c => c.ExecuteScalar());
		}

		public static List<object[]> query(OdbcConnection conn, string sql, params object[] values)
		{
			return run(conn, sql, values, c =>
			{
				var l = new List<object[]>();
				using (var rd = c.ExecuteReader())
				{
					while (rd.Read())
					{
						var a = new object[rd.FieldCount];
						rd.GetValues(a);
						l.Add(a);
					}
				}
				return l;
			});
		}

		/// <summary>
		/// The table's own columns: id, revision and the fields that are neither calculated nor joined.
		/// </summary>
		public static string[] columns(to_db_prop p)
		{
			return new[] { to_db_.cn_id, to_db_.cn_revision }.Concat(p.a_field.Where(f => !p.is_calculated(f))).ToArray();
		}

		static string quote(string name)
		{
			return "`" + name + "`";
		}

		/// <summary>
		/// Creates the table and the tables it joins.
		/// </summary>
		public static void create_table(OdbcConnection conn, to_db_prop p)
		{
			execute(conn, p.n_dbt_create);
			foreach (var j in p.l_join ?? new List<to_db_join>())
			{
				create_table(conn, j.prop);
			}
		}

		/// <summary>
		/// Every record of the table, each with its joined records, finalized and unchanged.
		/// </summary>
		public static List<to_db_> load_table(OdbcConnection conn, to_db_prop p)
		{
			var l_join = p.l_join ?? new List<to_db_join>();
			var sql = "SELECT " + string.Join(", ", columns(p).Select(c => "self." + quote(c))
					.Concat(l_join.SelectMany(j => columns(j.prop).Select(c => quote(j.name) + "." + quote(c)))))
				+ " FROM " + quote(p.n_dbt) + " AS self"
				+ string.Concat(l_join.Select(j => " LEFT JOIN " + quote(j.prop.n_dbt) + " AS " + quote(j.name) + " ON " + j.join_condition))
				+ " ORDER BY self.`id`";
			var res = new List<to_db_>();
			foreach (var row in query(conn, sql))
			{
				int i = 0;
				var o = fill(p, row, ref i);
				foreach (var j in l_join)
				{
					// No joined row: its columns are passed over and no record is made for it.
					if (row[i] is DBNull)
					{
						i += columns(j.prop).Length;
						continue;
					}
					o[j.name] = fill(j.prop, row, ref i);
				}
				res.Add(o);
			}
			return res;
		}

		static to_db_ fill(to_db_prop p, object[] row, ref int i)
		{
			var o = p.create_dbt_object();
			foreach (var c in columns(p))
			{
				var v = row[i++];
				if (!(v is DBNull))
				{
					o.odbc2obj(c, v);
				}
			}
			o.finalize();
			o.dirty = false;
			return o;
		}

		/// <summary>
		/// Inserts a new record (id 0) and takes the id the table gives it; writes a changed one
		/// and counts its revision up.
		/// </summary>
		public static void save(OdbcConnection conn, to_db_ r)
		{
			var p = r.prop();
			var cols = columns(p).Skip(2).ToArray();
			if (r.id == 0)
			{
				execute(conn, "INSERT INTO " + quote(p.n_dbt) + " (" + string.Join(", ", cols.Select(quote)) + ") VALUES ("
					+ string.Join(", ", cols.Select(c => "?")) + ")", cols.Select(r.obj2odbc).ToArray());
				r.id = Convert.ToInt32(scalar(conn, "SELECT LAST_INSERT_ID()"));
				r.revision = 0;
			}
			else if (r.dirty)
			{
				execute(conn, "UPDATE " + quote(p.n_dbt) + " SET " + string.Concat(cols.Select(c => quote(c) + " = ?, ")) + "`revision` = ? WHERE `id` = ?",
					cols.Select(r.obj2odbc).Concat(new object[] { (long)r.revision + 1, (long)r.id }).ToArray());
				r.revision++;
			}
			r.dirty = false;
		}

		public static void delete(OdbcConnection conn, to_db_ r)
		{
			execute(conn, "DELETE FROM " + quote(r.prop().n_dbt) + " WHERE `id` = ?", (long)r.id);
		}
	}
}
