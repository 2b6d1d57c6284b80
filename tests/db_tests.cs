using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.IO;
using System.Linq;
using ns_clarion;
using ns_mat_classes;
using ns_tools;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Against the MariaDB server that test.sh starts; its settings come from the environment.
/// </summary>
public class db_tests : IDisposable
{
	/// <summary>
	/// Only an unset variable falls back to def.
	/// </summary>
	static string env(string name, string def) => Environment.GetEnvironmentVariable(name) ?? def;

	/// <summary>
	/// Runs before each test and resets the static ts_matdb state, so no test inherits another's
	/// connection, cache directory or local mode; parallel runs are off because these statics are
	/// shared.
	/// </summary>
	public db_tests()
	{
		ts_matdb.s_dbt_driver = "MariaDB Unicode";
		ts_matdb.constr = ts_matdb.make_constr(env("NSWT_DB_HOST", "127.0.0.1"), env("NSWT_DB_PORT", "3307"), env("NSWT_DB_NAME", "nswt_test"),
			env("NSWT_DB_USER", "nswt"), env("NSWT_DB_PASSWORD", "nswt"));
		ts_matdb.connection = null;
		ts_matdb.dbt_is_local = false;
		ts_matdb.n_cache_dir = null;
	}

	public void Dispose()
	{
		// Clears the hooks so one test's hook never records the next test's commands.
		ts_db_tools.f_pre_odbc_command = null;
		ts_db_tools.f_post_odbc_command = null;
		ts_matdb.connection?.Close();
		ts_matdb.connection = null;
	}

	/// <summary>
	/// IF EXISTS lets each test start without the table whether or not an earlier run left it.
	/// </summary>
	static void drop(to_db_prop p) => ts_db_tools.execute(ts_matdb.open(), "DROP TABLE IF EXISTS `" + p.n_dbt + "`");

	static to_db_ filled(to_db_prop p)
	{
		var o = p.create_dbt_object();
		int seed = 1;
		foreach (var f in records_tests.stored_fields(p))
		{
			var v = records_tests.raw_value(p, f, seed++);
			// Strings are cut to max_len with cut_utf8_bytes so the stored value fits the column
			// and comes back equal.
			o.odbc2obj(f, v is string s && p.l_field_prop[f].TryGetValue("max_len", out var n) ? s.cut_utf8_bytes((int)n) : v);
		}
		return o;
	}

	[Fact]
	public void every_table_is_created_and_loads_what_was_saved()
	{
		foreach (var t in records_tests.a_record)
		{
			var p = records_tests.static_prop(t);
			// Dropped first so the table holds only the one record saved below, which
			// Assert.Single needs.
			drop(p);
			var a = filled(p);
			ts_matdb.create_dbt(p);
			ts_matdb.save(a);
			var b = Assert.Single(ts_matdb.load_dbt(p));
			foreach (var f in ts_db_tools.columns(p))
			{
				Assert.True(Equals(a.obj2odbc(f), b.obj2odbc(f)), t.Name + "." + f + ": " + a.obj2odbc(f) + " / " + b.obj2odbc(f));
			}
			// A record fresh from the database must not count as changed.
			Assert.False(b.dirty);
		}
	}

	[Fact]
	public void a_join_creates_and_loads_the_joined_record()
	{
		drop(to_kun.static_prop);
		drop(to_grpos.static_prop);
		// Only to_grpos is created, yet to_kun is saved below, so creating the joining table must
		// create the joined one too.
		ts_matdb.create_dbt(to_grpos.static_prop);
		var k = new to_kun { KDNR = 1042 };
		ts_matdb.save(k);
		ts_matdb.save(new to_grpos { KDNR = 1042, NAME = "mit" });
		// No to_kun has KDNR 7, so this record's kun stays null.
		ts_matdb.save(new to_grpos { KDNR = 7, NAME = "ohne" });
		var l = ts_matdb.load_dbt(to_grpos.static_prop).Cast<to_grpos>().ToList();
		Assert.Equal(k.id, l[0].kun.id);
		Assert.Null(l[1].kun);
	}

	[Fact]
	public void save_inserts_updates_and_deletes()
	{
		var p = to_börsenpreis.static_prop;
		drop(p);
		ts_matdb.create_dbt(p);
		var a = new to_börsenpreis { Metallsorte = "Kupfer", Preis = 7.5 * Dim.currency };
		var b = new to_börsenpreis { Metallsorte = "Messing" };
		ts_matdb.save(a);
		ts_matdb.save(b);
		// On a freshly created table the ids follow each other: b gets a.id + 1.
		Assert.True(a.id > 0 && b.id == a.id + 1);
		Assert.False(a.dirty);
		a.Preis = 8 * Dim.currency;
		ts_matdb.save(a);
		// b is unchanged, so saving it again leaves its revision at 0 while a's goes to 1.
		ts_matdb.save(b);
		var l = ts_matdb.load_dbt(p).Cast<to_börsenpreis>().ToList();
		Assert.Equal(new[] { 1, 0 }, l.Select(x => x.revision));
		Assert.Equal(8.0, Dim_tools.dim2r(l[0].Preis / Dim.currency));
		Assert.Equal(1, a.revision);
		ts_matdb.delete(a);
		Assert.Equal("Messing", ((to_börsenpreis)Assert.Single(ts_matdb.load_dbt(p))).Metallsorte);
	}

	[Fact]
	public void connection_string_values_with_separators_are_braced()
	{
		// A value holding ; or } is put in braces and each } doubled: a;b}c becomes {a;b}}c}.
		Assert.Equal("Driver={MariaDB Unicode};Server=db;Port=3306;Database=wt;Uid=ich;Pwd={a;b}}c};",
			ts_matdb.make_constr("db", "3306", "wt", "ich", "a;b}c"));
	}

	[Fact]
	public void the_hooks_see_every_command_and_a_failure()
	{
		var seen = new List<string>();
		ts_db_tools.f_pre_odbc_command = (c, sql) => seen.Add("pre " + sql);
		ts_db_tools.f_post_odbc_command = (c, sql, ex) => seen.Add("post " + (ex == null ? "ok" : "failed"));
		ts_db_tools.scalar(ts_matdb.open(), "SELECT ?", 1L);
		// A failing command still reaches the post hook, with its exception, before the
		// OdbcException reaches the caller.
		Assert.Throws<OdbcException>(() => ts_db_tools.execute(ts_matdb.connection, "SELECT * FROM no_such_table"));
		Assert.Equal(new[] { "pre SELECT ?", "post ok", "pre SELECT * FROM no_such_table", "post failed" }, seen);
	}

	[Fact]
	public void the_local_cache_serves_what_the_server_loaded()
	{
		var p = to_coating.static_prop;
		drop(p);
		var a = filled(p);
		ts_matdb.create_dbt(p);
		ts_matdb.save(a);
		// A new directory under a fresh Guid, set after the save, so only the load below fills it.
		ts_matdb.n_cache_dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
		ts_matdb.load_dbt(p);
		// From here loads read the cache written by the load above, not the server.
		ts_matdb.dbt_is_local = true;
		var b = Assert.Single(ts_matdb.load_dbt(p));
		Assert.Equal(a.as_dict(), b.as_dict());
		b["key"] = "lokal";
		ts_matdb.save(b);
		// Records saved in local mode get ids following the cached ones: 1, then 2.
		ts_matdb.save(filled(p));
		Assert.Equal(new[] { 1, 2 }, ts_matdb.load_dbt(p).Select(x => x.id));
		Assert.Equal("lokal", ts_matdb.load_dbt(p)[0]["key"]);
		// to_fouling was never loaded from the server, so it has no cache file.
		Assert.Throws<FileNotFoundException>(() => ts_matdb.load_dbt(to_fouling.static_prop));
	}

	[Fact]
	public void static_tables_load_and_resolve_article_prices()
	{
		// All static tables are dropped, so only to_artikel and to_kernrohr exist when
		// load_static_db runs.
		foreach (var p in ts_matdb.l_static_dbt)
		{
			drop(p);
		}
		ts_matdb.create_dbt(to_artikel.static_prop);
		ts_matdb.save(new to_artikel { Artikelnummer = 4711, Artikelbezeichnung = "Kupferrohr", Gesamtpreis = 2.5 * Dim.currency });
		ts_matdb.create_dbt(to_kernrohr.static_prop);
		// The idx picks an entry of the "; "-separated id list: arta_idx 1 in "9; 4711" gives
		// 4711, art_idx 0 in "4711" gives 4711.
		ts_matdb.save(new to_kernrohr { arta_id = "9; 4711", arta_idx = "1", art_id = "4711", art_idx = "0" });
		string names = "";
		ts_matdb.load_static_db(ref names);
		Assert.Equal(to_artikel.n_dbt, names);
		ts_matdb.set_artikel(to_kernrohr.static_prop, "arta_idx", "pricea", "arta_desc");
		var k = (to_kernrohr)Assert.Single(to_kernrohr.static_prop.l_obj);
		Assert.Equal(2.5, Dim_tools.dim2r(k.pricea / Dim.currency));
		Assert.Equal("Kupferrohr", k["arta_desc"]);
		// price stays null until set_artikel is called for art_idx.
		Assert.Null(k.price);
		ts_matdb.set_artikel(to_kernrohr.static_prop, "art_idx", "price", "art_desc");
		Assert.Equal("Kupferrohr", k.art_desc);
		// The price follows the index: idx 0 picks article 9, which does not exist, and idx 5 lies
		// past the list; both give null.
		k.arta_idx = "0";
		Assert.Null(k.pricea);
		k.arta_idx = "5";
		Assert.Null(k.arta_desc);

		// Never saved; the asserts below show set_artikel reaches these objects anyway.
		var m = new to_material { lam_art_id = "4711", lam_art_idx = "0", rah_art_id = "1; 4711", rah_art_idx = "1" };
		var c = new to_dbt_collector { art_id = "4711", art_idx = "0" };
		ts_matdb.set_artikel(to_material.static_prop, "lam_art_idx", "lam_price", "lam_art_desc");
		ts_matdb.set_artikel(to_material.static_prop, "rah_art_idx", "rah_price", "rah_art_desc");
		ts_matdb.set_artikel(to_dbt_collector.static_prop, "art_idx", "price", "art_desc");
		Assert.Equal(2.5, Dim_tools.dim2r(m.lam_price / Dim.currency));
		Assert.Equal("Kupferrohr", m.rah_art_desc);
		Assert.Equal(2.5, Dim_tools.dim2r((Dim)c["price"] / Dim.currency));

		drop(to_coating.static_prop);
		// A to_coating table with only an id column makes load_static_db fail, and names then
		// holds that table's name.
		ts_db_tools.execute(ts_matdb.open(), "CREATE TABLE `" + to_coating.n_dbt + "` (`id` INT)");
		names = "";
		Assert.ThrowsAny<Exception>(() => ts_matdb.load_static_db(ref names));
		Assert.Equal(to_coating.n_dbt, names);
	}
}
