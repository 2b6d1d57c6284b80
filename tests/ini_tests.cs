using System;
using System.IO;
using System.Linq;
using System.Text;
using ns_clarion;
using ns_tools;
using Xunit;

public class ini_tests
{
	static string file(string text)
	{
		var n = Path.GetTempFileName();
		// Written as Windows-1252 so the umlauts in KNAME reach the reader in that encoding.
		File.WriteAllText(n, text, Encoding.GetEncoding(1252));
		return n;
	}

	static double mm(Dim d) => Dim_tools.dim2r(d / Dim.mm);

	const string zwt_text = @"[KOPF]
RASTER=26 / 30 / 12.0
KNAME=Müller & Söhne
[DATEN]
MEDKEY=W
RH=12
LB=1500
RR=4
KREISE=10
KREISE2=6
LAMABS=2.5
TYPSCHLUESSEL=xyz
EALKEY=111
ANSKEY=9
EINANZ=2
EINDIM=DN 25
EINDIM2=DN 40
AUSDIM=DN 25
EINDURCH=28
EINDURCH2=42
AUSDURCH=28
AUSDURCH2=42
EINLEN=100
BAU_TIEFE=300
RASTER_Y=26
RASTER_X=30
PA_RA_LI=30
PA_RA_RE=20
RA_SA_LI=40
RA_SA_RE=40
BSAMMLERABV=10
ABSTSARA=50
BETRIEBSTEMP=80
KRANOE=J
UNKNOWN_KEY=1
[UNKNOWN]
X=1
[SKIZZE]
5=c
2=a
9=d
[SCHALTUNG]
FLUCHTEND=1
";

	[Fact]
	public void read_a_zwt_file_and_derive_the_layout()
	{
		var z = new to_zwt_ini();
		z.read(file(zwt_text));
		// Joined from MEDKEY / RH / LB / RR R / KREISE K / LAMABS / TYPSCHLUESSEL.
		Assert.Equal("W / 12 / 1500 / 4 R / 10 K / 2.5 / xyz", z.wt_typ);
		// raster_t is derived, giving 25.98 mm, not RASTER_Y's 26.
		Assert.Equal(25.98, Math.Round(mm(z.raster_t), 2));
		// The third part of RASTER, 12.0 mm.
		Assert.Equal(12.0, mm(z.rohr_durchmesser));
		Assert.False(z.has_fitting);
		// With EINDURCH2 42 mm above EINDURCH 28 mm the order is 1, 0; the clone test below makes
		// both 20 mm and gets 0, 1.
		Assert.Equal(new[] { 1, 0 }, z.a_sammler);
		Assert.Equal("DN 40", z.a_eindim(0));
		Assert.Equal("DN 25", z.a_ausdim(0));
		// Header 0 takes KREISE2 = 6, header 1 the rest: 10 - 6 = 4.
		Assert.Equal(new[] { 6, 4 }, new[] { z.a_kreise(0), z.a_kreise(1) });
		Assert.Equal(new[] { 42.0, 28.0 }, z.l_sammler_data_l.Select(s => mm(s.durchmesser)));
		// The thread size follows the diameter: 42 mm gives 1 1/2", 28 mm gives 1".
		Assert.Equal(new[] { "1 1/2\"", "1\"" }, z.l_sammler_data_l.Select(s => s.dimension));
		Assert.Equal(new[] { 100.0, 114.0 }, z.l_sammler_data_l.Select(s => mm(s.anschluss_länge_ZWT)));
		Assert.True(z.l_sammler_data_l.All(s => s.is_links) && !z.l_sammler_data_r.Any(s => s.is_links));
		Assert.Same(z.l_sammler_data_r[1], z.get_sammler(false, 1));
		// An index past the list gives null rather than throwing.
		Assert.Null(z.get_sammler(true, 2));
		// Headers are handed out from the right (index 1 first): the first one visited starts at
		// the centre of the first tube row, the next follows after its half, the gap and its own half.
		var first_row = mm(z.ra_sa_li - z.pa_ra_li - z.raster_t * 0.5);
		Assert.Equal(first_row, mm(z.l_sammler_data_l[1].pos_t), 6);
		// 14 and 21 are the halves of 28 and 42 mm, 10 is BSAMMLERABV.
		Assert.Equal(first_row + 14 + 10 + 21, mm(z.l_sammler_data_l[0].pos_t), 6);
		// SKIZZE entries come back in key order 2, 5, 9, whatever their order in the file.
		Assert.Equal(new[] { "a", "c", "d" }, z.skizze._);
		Assert.True(z.fluchtend);
		Assert.Equal("Müller & Söhne", z.kopf.KNAME);
	}

	/// <summary>
	/// Every public field of the object and of its section objects, as text.
	/// </summary>
	static string fields(object o)
	{
		// Lists are joined, tr_angle values given in degrees, and section objects listed field by
		// field.
		return string.Join("\n", o.GetType().GetFields().Select(f =>
		{
			var v = f.GetValue(o);
			if (v is System.Collections.IEnumerable e && !(v is string))
			{
				return f.Name + "=" + string.Join(",", e.Cast<object>().Select(x => x is tr_angle a ? a.deg.ToString() : x.ToString()));
			}
			// Recurses only into types nested in o's own class, so values such as Dim are printed
			// with ToString.
			if (v != null && v.GetType().IsNested && !v.GetType().IsEnum && v.GetType().DeclaringType == o.GetType() && !(v is Delegate))
			{
				return f.Name + ":\n" + fields(v);
			}
			return f.Name + "=" + v;
		}));
	}

	static string round_trip(Action<string> write, Action<string> read)
	{
		var n = Path.GetTempFileName();
		write(n);
		read(n);
		// Read back as Windows-1252, the encoding the write is checked against.
		return File.ReadAllText(n, Encoding.GetEncoding(1252));
	}

	[Fact]
	public void write_a_zwt_file_and_read_it_back()
	{
		var z = new to_zwt_ini();
		z.read(file(zwt_text));
		var back = new to_zwt_ini();
		var text = round_trip(z.write, back.read);
		Assert.Contains("KNAME=Müller & Söhne", text);
		Assert.Equal(fields(z), fields(back));
		// BETRIEBSTEMP=80 is read as 80 °C.
		Assert.Equal(80.0, Dim_tools.as_celsius(back.daten.BETRIEBSTEMP), 9);
		var c = z.clone();
		Assert.Equal(fields(z.daten), fields(c.daten));
		// The clone is deep: changing its KREISE and skizze list below leaves z untouched.
		Assert.Equal(z.as_list(), c.as_list());
		c.daten.KREISE = 99;
		c.skizze._[0] = "changed";
		Assert.Equal(10, z.daten.KREISE);
		Assert.Equal("a", z.skizze._[0]);
		c.daten.EINDURCH2 = c.daten.AUSDURCH2 = 20 * Dim.mm;
		// finalize recomputes a_sammler from the changed diameters.
		c.finalize();
		Assert.Equal(new[] { 0, 1 }, c.a_sammler);
	}

	[Fact]
	public void read_write_and_clone_a_cam_file()
	{
		var cam = new to_cam_ini();
		cam.read(file("[SETTINGS]\nUSER=Jürgen\n[DATA]\nREVISON=3\nGEWGESAMT=12.5\nEINDURCH=15.7\nPRUEFDRUCK=30\nFREMD=1\n[EDIT]\nX=1\n"));
		Assert.Equal(12.5, Dim_tools.dim2r(cam.data.GEWGESAMT / Dim.kg));
		// PRUEFDRUCK is read in bar and written back as 30.
		Assert.Equal(30.0, Dim_tools.dim2r(cam.data.PRUEFDRUCK / Dim.bar));
		var back = new to_cam_ini();
		var text = round_trip(cam.write, back.read);
		Assert.Contains("GEWGESAMT=12.5", text);
		Assert.Contains("PRUEFDRUCK=30", text);
		Assert.Equal(fields(cam), fields(back));
		var c = cam.clone();
		Assert.Equal(fields(cam), fields(c));
		c.data.REVISON = 4;
		Assert.Equal(3, cam.data.REVISON);
	}

	[Fact]
	public void read_write_and_clone_a_sam_file()
	{
		var sam = new to_sam_ini();
		sam.read(file("[SETTINGS]\nOPTIMIZE=2\n[ROTATION]\n9=180\n2=90\n5=-45\nX=7\n[PERFORATION]\n3=b\n1=a\n[LENGTH]\nLEFT=12.5\n"));
		// Numeric keys in order 2, 5, 9 give 90, -45, 180; the key X is dropped.
		Assert.Equal(new[] { 90.0, -45, 180 }, sam.rotation._.Select(a => a.deg));
		Assert.Equal(new[] { "a", "b" }, sam.perforation._);
		var back = new to_sam_ini();
		var text = round_trip(sam.write, back.read);
		// Written renumbered from 0; line ends are made \r\n so the check holds on any platform.
		Assert.Contains("[ROTATION]\r\n0=90\r\n1=-45\r\n2=180", text.Replace(Environment.NewLine, "\r\n"));
		// A LENGTH key not read is not written.
		Assert.DoesNotContain("RIGHT=", text);
		Assert.Equal(fields(sam), fields(back));
		var c = sam.clone();
		c.rotation._[0] = tr_angle.deg_0;
		c.perforation._[0] = "z";
		Assert.Equal(90.0, sam.rotation._[0].deg);
		Assert.Equal("a", sam.perforation._[0]);
	}

	[Fact]
	public void a_yes_no_value_outside_the_known_words_is_rejected()
	{
		var z = new to_zwt_ini();
		var ex = Assert.Throws<Exception>(() => z.read(file(zwt_text.Replace("KRANOE=J", "KRANOE=vielleicht"))));
		Assert.Contains("vielleicht", ex.Message);
		// Key and yes word are matched without case, and "ja" counts as yes.
		z.read(file(zwt_text.Replace("KRANOE=J", "kranoe=ja")));
		Assert.True(z.daten.KRANOE);
	}

	[Fact]
	public void json_stand_in_number_types_and_round_trip()
	{
		var o = (System.Collections.Generic.Dictionary<string, object>)fastJSON.JSON.Parse("{\"t\":638500000000000000,\"x\":1.5,\"b\":true,\"s\":\"ä\",\"l\":[1,{\"k\":null}]}");
		// Whole numbers come back as long.
		Assert.IsType<long>(o["t"]);
		Assert.Equal(638500000000000000L, o["t"]);
		Assert.IsType<double>(o["x"]);
		Assert.Equal(true, o["b"]);
		Assert.Equal("ä", o["s"]);
		var l = Assert.IsType<System.Collections.Generic.List<object>>(o["l"]);
		Assert.Null(((System.Collections.Generic.Dictionary<string, object>)l[1])["k"]);
		var text = fastJSON.JSON.ToNiceJSON(o);
		Assert.Contains("\n", text);
		// Writing what was parsed gives the same text again.
		Assert.Equal(fastJSON.JSON.ToNiceJSON(fastJSON.JSON.Parse(text)), text);
		fastJSON.JSON.RegisterCustomType(typeof(Dim), d => d.ToString(), s => Dim.parse(s));
		// The registered serializer writes Dim through ToString: 25 mm becomes "0.025 m".
		Assert.Contains("\"0.025 m\"", fastJSON.JSON.ToNiceJSON(new System.Collections.Generic.Dictionary<string, object> { ["d"] = 25 * Dim.mm }));
	}
}
