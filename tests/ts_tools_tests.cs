using System;
using System.Collections.Generic;
using System.Globalization;
using ns_tools;
using Xunit;
using static ns_tools.ts_tools;

public class ts_tools_tests
{
	[Fact]
	public void set_writes_integers_in_either_byte_order()
	{
		var a = new byte[8];
		set_16(a, 0, 0x1234, tq_endian.little);
		set_16(a, 2, 0x1234, tq_endian.big);
		set_24(a, 4, 0x123456, tq_endian.little);
		Assert.Equal(new byte[] { 0x34, 0x12, 0x12, 0x34, 0x56, 0x34, 0x12, 0 }, a);
		set_32(a, 0, 0x12345678, tq_endian.little);
		set_32(a, 4, 0x12345678, tq_endian.big);
		Assert.Equal(new byte[] { 0x78, 0x56, 0x34, 0x12, 0x12, 0x34, 0x56, 0x78 }, a);
		set_64(a, 0, 0x0102030405060708, tq_endian.little);
		Assert.Equal(new byte[] { 8, 7, 6, 5, 4, 3, 2, 1 }, a);
		set_8(a, 7, 0x1ff, tq_endian.big);
		Assert.Equal(0xff, a[7]);
	}

	[Fact]
	public void endian_edges_drop_high_bits_and_keep_negative_bytes()
	{
		var a = new byte[8];
		set_16(a, 0, 0x12345, tq_endian.little);
		Assert.Equal(new byte[] { 0x45, 0x23 }, new[] { a[0], a[1] });
		set_64(a, 0, -2, tq_endian.little);
		Assert.Equal(new byte[] { 0xfe, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff }, a);
		set_64(a, 0, -2, tq_endian.big);
		Assert.Equal(0xfe, a[7]);
		Assert.Equal(0xff, a[0]);
	}

	[Fact]
	public void settings_dictionary_round_trip()
	{
		var d = new Dictionary<string, object>();
		set_dict(d, "len", 25.4 * Dim.mm, Dim.mm);
		set_dict_celsius(d, "temp", Dim_tools.celsius(20));
		set_dict(d, "range", new tr_min_max<Dim> { min = 1 * Dim.mm, max = 15.7 * Dim.mm }, Dim.mm);
		var when = new DateTime(2024, 5, 6, 7, 8, 9);
		set_dict(d, "when", when);
		set_dict(d, "list", new List<object> { 1.5, 2 });
		set_dict(d, "skip", (string)null);
		Assert.Equal(25.4, d["len"]);
		Assert.Equal(20.0, d["temp"]);
		Assert.Equal(15.7, d["range_max"]);
		Assert.Equal(when.Ticks, d["when"]);
		Assert.False(d.ContainsKey("skip"));

		Dim len = null, temp = null;
		var range = new tr_min_max<Dim>();
		DateTime when2 = default;
		var list = new List<double>();
		Assert.True(try_get_dict(d, "len", ref len, Dim.mm));
		Assert.True(try_get_dict_celsius(d, "temp", ref temp));
		Assert.True(try_get_dict(d, "range", ref range, Dim.mm));
		Assert.True(try_get_dict(d, "when", ref when2));
		Assert.True(try_get_dict(d, "list", ref list));
		Assert.Equal(25.4, Dim_tools.dim2r(len / Dim.mm));
		Assert.Equal(293.15, Dim_tools.dim2r(temp / Dim.K));
		Assert.Equal(15.7, Dim_tools.dim2r(range.max / Dim.mm));
		Assert.Equal(when, when2);
		Assert.Equal(new List<double> { 1.5, 2 }, list);

		string s = "kept";
		int i = 7;
		Assert.False(try_get_dict(d, "missing", ref s));
		Assert.False(try_get_dict(d, "missing", ref i));
		Assert.Equal("kept", s);
		Assert.Equal(7, i);
	}

	[Fact]
	public void collection_helpers()
	{
		var l = new List<string> { "a", "b", "c" };
		Assert.Equal("b", l.get_first(x => x != "a"));
		Assert.Equal("a", l.get_next(true, x => x == "c"));
		Assert.Null(l.get_next(false, x => x == "c"));
		Assert.Equal("c", l.get_prev(true, x => x == "a"));
		Assert.Equal(1, first_min_idx(new[] { 3.0, 1, 1 }, x => x));
		Assert.Equal(0, first_max_idx(new[] { 3 * Dim.mm, 1 * Dim.mm }, x => x));
		Assert.Equal(-1, first_min_idx(new double[0], x => x));

		var pairs = new[] { (k: 2, v: "x"), (k: 1, v: "y"), (k: 2, v: "z"), (k: 1, v: "w") };
		Assert.Equal(new[] { "y", "w", "x", "z" }, pairs.as_sorted_list((a, b) => a.k.CompareTo(b.k)).ConvertAll(p => p.v));
		var unbuffered = new List<int> { 5, 3, 4, 1 };
		unbuffered.TimSort((a, b) => a.CompareTo(b), false);
		Assert.Equal(new[] { 1, 3, 4, 5 }, unbuffered);

		var h = new HashSet<int> { 1 };
		h.AddRange(new[] { 1, 2 });
		Assert.Equal(2, h.Count);
		var d = new Dictionary<string, int> { ["a"] = 1 };
		d.AddRange_missing(new Dictionary<string, int> { ["a"] = 9, ["b"] = 2 });
		Assert.Equal(1, d["a"]);
		d.AddRange_overwrite(new Dictionary<string, int> { ["a"] = 9 });
		Assert.Equal(9, d["a"]);
		Assert.Throws<ArgumentException>(() => d.AddRange(new Dictionary<string, int> { ["b"] = 3 }));
		Assert.Equal(9, d.include_unique("a", 5));
		Assert.True(d.include_overwrite("a", 5));
		Assert.Equal(5, d["a"]);

		l.ReplaceAt(3, "d");
		l.ReplaceAt(0, "z");
		Assert.Equal(new[] { "z", "b", "c", "d" }, l);
		Assert.ThrowsAny<Exception>(() => l.ReplaceAt(9, "x"));
	}

	[Fact]
	public void command_line_arguments()
	{
		Assert.True(is_arg("-x"));
		Assert.False(is_arg("-"));
		foreach (var a in new[] { "-x=5", "/x:5", "-x5" })
		{
			split_arg(a, out var n, out var v);
			Assert.Equal(("x", "5"), (n, v));
		}
		Assert.Equal("", extract_arg_name("--name"));
		Assert.Equal("-name", extract_arg_value("--name"));
		Assert.Equal(new[] { "a b", "c", "xy" }, split_paramstr("\"a b\"  \"\" c\tx\"y\""));
		Assert.Empty(split_paramstr(""));
	}

	[Fact]
	public void fmt_num_and_call_async_without_ui()
	{
		var f = create_fmt_num(",", ".");
		Assert.Equal("-1.234,50", (-1234.5).ToString("N", f));
		int ran = 0;
		((System.Windows.Threading.DispatcherObject)null).call_async(() => ran++);
		Assert.Equal(1, ran);
		Assert.Throws<InvalidOperationException>(() => ((System.Windows.Threading.DispatcherObject)null).call_async(() => throw new InvalidOperationException()));
	}

	[Fact]
	public void dim_checks_dimensions_and_rounds()
	{
		Assert.Equal(15.7, Dim_tools.dim2r(15.7 * Dim.mm / Dim.mm));
		Assert.Equal(7.7, (7.7 * Dim.um / Dim.um).dim2r());
		Assert.Throws<InvalidOperationException>(() => Dim_tools.dim2r(1 * Dim.mm));
		Assert.Throws<InvalidOperationException>(() => Dim.mm + Dim.kg);
		Assert.Throws<InvalidOperationException>(() => Dim.mm < Dim.kg);
		Assert.True(Dim.mm < Dim.m && 2 * Dim.mm > Dim.mm);
		Assert.True(0 * Dim.mm == 0 * Dim.m && (Dim)null == null && Dim.mm != null);
		Assert.Equal(1.0, Dim_tools.dim2r(Dim.W / (Dim.m * Dim.K) * (Dim.m2 * Dim.K / Dim.W) / Dim.m));
		Assert.Equal(3.0, Dim_tools.dim2r(Dim_tools.root2(Dim_tools.pow2(3 * Dim.mm)) / Dim.mm));
		Assert.Equal(0.0, Dim_tools.dim2r(Dim_tools.max0(-5 * Dim.mm) / Dim.mm));
		Assert.Equal(20.0, Dim_tools.dim2r((Dim_tools.max(20 * Dim.mm, 10 * Dim.mm) - 0 * Dim.mm) / Dim.mm));
		Assert.Equal("0.025 m", (25 * Dim.mm).ToString());
		Assert.Equal("1 m^2*kg*s^-3", Dim.W.ToString());
	}
}
