using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ns_clarion;
using ns_mat_classes;
using ns_tools;

/// <summary>
/// The back end's example:
///   example db &lt;connection string | cache folder&gt; &lt;table&gt; &lt;records.json&gt;
///     creates the table, saves the records of the JSON list, loads the table back and prints it;
///   example ini &lt;file.zwt&gt; [&lt;out.zwt&gt;]
///     reads a job file, prints its main derived values and writes it back.
/// </summary>
static class example
{
	static int Main(string[] args)
	{
		if (args.Length >= 4 && args[0] == "db")
		{
			// Every record class registers its table description in to_db_prop.l_dbt.
			foreach (var t in typeof(to_kun).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(to_db_))))
			{
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(t.TypeHandle);
			}
			ts_matdb.dbt_is_local = Directory.Exists(args[1]);
			if (ts_matdb.dbt_is_local)
			{
				ts_matdb.n_cache_dir = args[1];
			}
			else
			{
				ts_matdb.constr = args[1];
			}
			var p = to_db_prop.l_dbt[args[2]];
			ts_matdb.create_dbt(p);
			foreach (Dictionary<string, object> d in (List<object>)fastJSON.JSON.Parse(File.ReadAllText(args[3])))
			{
				var o = p.create_dbt_object();
				o.extract_dict(d);
				o.dirty = true;
				ts_matdb.save(o);
			}
			Console.WriteLine(fastJSON.JSON.ToNiceJSON(ts_matdb.load_dbt(p).Select(o => o.as_dict()).ToList()));
			return 0;
		}
		if (args.Length >= 2 && args[0] == "ini")
		{
			var z = new to_zwt_ini();
			z.read(args[1]);
			Console.WriteLine("Typ: " + z.wt_typ);
			Console.WriteLine("Raster: " + z.raster_t + " x " + z.raster_h + ", Rohr " + z.rohr_durchmesser);
			foreach (var s in z.l_sammler_data)
			{
				Console.WriteLine((s.is_links ? "links " : "rechts ") + s.index + ": " + s.dimension + " " + s.durchmesser + " bei " + s.pos_t + ", Kreise " + z.a_kreise(s.index));
			}
			z.write(args.Length > 2 ? args[2] : args[1]);
			return 0;
		}
		Console.Error.WriteLine("example db <connection string | cache folder> <table> <records.json>\nexample ini <file.zwt> [<out.zwt>]");
		return 2;
	}
}
