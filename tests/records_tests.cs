using System;
using System.Collections.Generic;
using System.Linq;
using ns_clarion;
using ns_tools;
using Xunit;

public class records_tests
{
	public static readonly Type[] a_record = typeof(to_kun).Assembly.GetTypes().Concat(typeof(ns_mat_classes.to_material).Assembly.GetTypes())
		.Where(t => t.IsSubclassOf(typeof(to_db_)) && !t.IsAbstract).ToArray();

	public static to_db_prop static_prop(Type t) => (to_db_prop)t.GetField("static_prop").GetValue(null);

	public static IEnumerable<string> stored_fields(to_db_prop p) => p.a_field.Where(f => !p.is_calculated(f));

	/// <summary>
	/// A raw column value of the field's type, as the database reader delivers it.
	/// </summary>
	public static object raw_value(to_db_prop p, string f, int seed)
	{
		switch ((string)p.l_field_prop[f]["type_name"])
		{
			case "string": return "ä" + seed;
			case "bool": return seed % 2 == 1;
			case "byte": return (byte)seed;
			case "int": return seed;
			case "float": return (float)(seed + 0.5);
			default: return seed + 0.25;
		}
	}

	[Fact]
	public void every_table_describes_itself()
	{
		Assert.Equal(28, a_record.Length);
		foreach (var t in a_record)
		{
			var p = static_prop(t);
			Assert.Same(t, p.dbt_type);
			Assert.StartsWith("CREATE TABLE IF NOT EXISTS `" + p.n_dbt + "` (`id` INT UNSIGNED", p.n_dbt_create);
			Assert.True(p.a_field.All(p.l_field_prop.ContainsKey), t.Name);
			Assert.Contains("id", p.l_field_prop.Keys);
			Assert.Same(p, to_db_prop.l_dbt[p.n_dbt]);
			Assert.Same(p, p.create_dbt_object().prop());
		}
	}

	[Fact]
	public void a_preset_name_reaches_the_create_text_and_a_second_call_throws()
	{
		var p = to_fitting.create_prop(new to_db_prop { n_dbt = "fitting_copy" });
		Assert.Contains("`fitting_copy`", p.n_dbt_create);
		var o = p.create_dbt_object();
		Assert.Same(p, o.prop());
		Assert.IsType<to_fitting>(o);
		Assert.Throws<ArgumentException>(() => to_fitting.create_prop(p));
	}

	[Fact]
	public void indexer_reads_and_writes_every_column_by_name_in_any_case()
	{
		var k = (to_kun)to_kun.static_prop.create_dbt_object();
		k["ID"] = 42;
		k["Revision"] = 3;
		Assert.Equal(42, k["id"]);
		Assert.Equal(3, k.revision);
		k["kdnr_int"] = 1042;
		Assert.Equal(1042, k["KDNR_INT"]);
		Assert.Equal("to_kun 42 1042", k.ToString());
		Assert.Throws<KeyNotFoundException>(() => k["no_such_field"]);
		var f = new to_fitting();
		f["price"] = 5 * Dim.currency;
		Assert.Null(f["price"]);
	}

	[Fact]
	public void setters_cut_to_the_column_bytes_and_notify_only_real_changes()
	{
		var b = new to_börsenpreis();
		var changed = new List<string>();
		b.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
		b.Metallsorte = new string('ü', 20) + "  ";
		Assert.Equal(new string('ü', 15), b.Metallsorte);
		Assert.True(b.dirty);
		b.dirty = false;
		b.Metallsorte = new string('ü', 15);
		b.Preis = 12.5 * Dim.currency;
		b.Preis = 12.5 * Dim.currency;
		Assert.Equal(new[] { "Metallsorte", "Preis" }, changed);
		Assert.Equal(12.5, b["preis"] is Dim d ? Dim_tools.dim2r(d / Dim.currency) : 0);
		Assert.Throws<InvalidOperationException>(() => b.Preis = 12.5 * Dim.kg);
		Assert.Throws<InvalidCastException>(() => b["preis"] = 12.5);
	}

	[Fact]
	public void sql_text_of_a_field()
	{
		var f = new to_fitting();
		f.odbc2obj("name", "O'Neil \\ 1");
		f.odbc2obj("weight", 1.5);
		f.odbc2obj("active", true);
		f.id = 7;
		Assert.Equal("'O''Neil \\\\ 1'", f.as_sql_string("name"));
		Assert.Equal("1.5", f.as_sql_string("weight"));
		Assert.Equal("1", f.as_sql_string("active"));
		Assert.Equal("7", f.as_sql_string("id"));
	}

	[Fact]
	public void database_values_in_and_out_then_finalize()
	{
		var v = (to_venturi)to_venturi.static_prop.create_dbt_object();
		v.odbc2obj("name", "50.4.12");
		v.odbc2obj("id", 9L);
		v.finalize();
		Assert.Equal("50.4.12", v.obj2odbc("name"));
		Assert.Equal(9, v.obj2odbc("id"));
		Assert.Equal(12.0, Dim_tools.dim2r(v.kap_adia / Dim.mm));
		Assert.Equal(4, v.anz_kap);
		var free_text = (to_venturi)to_venturi.static_prop.create_dbt_object();
		free_text.odbc2obj("name", "50.4.x");
		free_text.finalize();
		Assert.Equal(0, free_text.anz_kap);
		Assert.Equal("", to_db_.get_string(DBNull.Value));
		Assert.Equal("Mü", to_db_.get_string(new byte[] { 0x4d, 0xc3, 0xbc }));
	}

	/// <summary>
	/// Every stored column of every table goes in raw, then through the dictionary and a copy,
	/// and comes out the same.
	/// </summary>
	[Fact]
	public void every_column_survives_dictionary_and_copy()
	{
		foreach (var t in a_record)
		{
			var p = static_prop(t);
			var a = p.create_dbt_object();
			int seed = 1;
			foreach (var f in stored_fields(p))
			{
				a.odbc2obj(f, raw_value(p, f, seed++));
			}
			a.id = 5;
			a.dirty = true;
			var b = p.create_dbt_object();
			b.extract_dict(a.as_dict());
			var c = p.create_dbt_object();
			c.copy_from(a);
			foreach (var f in stored_fields(p).Concat(new[] { "id", "revision" }))
			{
				Assert.True(Equals(a.obj2odbc(f), b.obj2odbc(f)), t.Name + "." + f + " dict");
				Assert.True(Equals(a.obj2odbc(f), c.obj2odbc(f)), t.Name + "." + f + " copy");
			}
			Assert.True(c.dirty);
			Assert.False(b.as_dict().ContainsKey("price"));
		}
	}

	[Fact]
	public void new_records_run_init_but_have_no_id()
	{
		Assert.Equal(1, ((to_wrg_schema)to_wrg_schema.static_prop.create_dbt_object()).svg_scale);
		var template = new to_lamelle { id = 3 };
		template.C_xi = 2;
		to_lamelle.lamelle_default = template;
		try
		{
			var l = ts_tools.create_object<to_lamelle>();
			Assert.Equal(2, l.C_xi);
			Assert.Equal(0, l.id);
		}
		finally
		{
			to_lamelle.lamelle_default = null;
		}
	}

	[Fact]
	public void byte_cuts_never_split_a_character()
	{
		Assert.Equal("M", ts_tools.cut_utf8_bytes("Müller", 2));
		Assert.Equal("Mü", "Müller".cut_utf8_bytes(3));
		Assert.Equal("€", ts_tools.cut_utf8_bytes("€uro", 3));
		Assert.Equal("", ts_tools.cut_utf8_bytes("ä", 1));
		Assert.Equal("a", ts_tools.cut_utf8_bytes("a\U0001F600", 4));
		Assert.Equal("abc ", ts_tools.cut_utf8_bytes("abc ", 10));
	}
}
