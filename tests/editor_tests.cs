using System;
using System.Globalization;
using ns_clarion;
using ns_mat_classes;
using ns_tools;
using Xunit;

public class editor_tests
{
	static readonly CultureInfo inv = CultureInfo.InvariantCulture;

	[Fact]
	public void unit_texts_of_the_field_props()
	{
		Assert.Equal(1.0, Dim_tools.dim2r(Dim_tools.parse_unit("W/(m*K)") / (Dim.W / (Dim.m * Dim.K))));
		Assert.Equal(1.0, Dim_tools.dim2r(Dim_tools.parse_unit("m2*K/W") * Dim.W / Dim.m2 / Dim.K));
		Assert.Equal(1.0, Dim_tools.dim2r(Dim_tools.parse_unit("currency/m2") * Dim.m2 / Dim.currency));
		// "%" is the factor 0.01.
		Assert.Equal(0.01, Dim_tools.dim2r(Dim_tools.parse_unit("%")));
		// An unbalanced parenthesis and an unknown unit both give FormatException.
		Assert.Throws<FormatException>(() => Dim_tools.parse_unit("W/(m*K"));
		Assert.Throws<FormatException>(() => Dim_tools.parse_unit("furlong"));
	}

	[Fact]
	public void fields_are_edited_as_text_in_their_unit()
	{
		var f = new to_fitting();
		ts_db_tools.set_field_text(f, "length", "42.5", inv);
		Assert.Equal(42.5, Dim_tools.dim2r(f.length / Dim.mm));
		Assert.Equal("42.5", ts_db_tools.field_text(f, "length", inv));
		// A field never set gives empty text.
		Assert.Equal("", ts_db_tools.field_text(f, "price", inv));
		ts_db_tools.set_field_text(f, "name", "Bogen", inv);
		ts_db_tools.set_field_text(f, "active", "True", inv);
		Assert.True(f.active);
		// The text follows the culture: de-DE writes a decimal comma.
		Assert.Equal("42,5", ts_db_tools.field_text(f, "length", CultureInfo.GetCultureInfo("de-DE")));

		var k = new to_kun();
		ts_db_tools.set_field_text(k, "rabatt", "2.5", inv);
		// A rabatt entered as 2.5 (percent) is stored as the fraction 0.025 and shown as 2.5
		// again.
		Assert.Equal(0.025, k.RABATT, 12);
		Assert.Equal("2.5", ts_db_tools.field_text(k, "rabatt", inv));
		ts_db_tools.set_field_text(k, "kdnr_int", "1042", inv);
		Assert.Equal(1042, k["kdnr_int"]);
		Assert.Throws<FormatException>(() => ts_db_tools.set_field_text(k, "kdnr_int", "zehn", inv));

		var fo = new to_fouling();
		ts_db_tools.set_field_text(fo, "widerstand", "0.000123456789", inv);
		// Shown to 8 significant digits: 0.000123456789 becomes 0.00012345679.
		Assert.Equal("0.00012345679", ts_db_tools.field_text(fo, "widerstand", inv));
	}

	[Fact]
	public void only_a_user_with_the_right_changes_a_writable_table()
	{
		var user = new to_sachbearbeiter { allow_change_database = true };
		Assert.True(ts_matdb.may_change(to_fitting.static_prop, user));
		// The right is not enough: to_artikel is never changeable here.
		Assert.False(ts_matdb.may_change(to_artikel.static_prop, user));
		Assert.False(ts_matdb.may_change(to_fitting.static_prop, new to_sachbearbeiter()));
		// A null user gives false rather than throwing.
		Assert.False(ts_matdb.may_change(to_fitting.static_prop, null));
	}
}
