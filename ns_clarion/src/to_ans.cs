/*
 * Builds the to_db_prop metadata for the `ans` table that to_ans maps onto. It sets the table name
 * and comment, a MySQL CREATE TABLE statement, display settings, the ordered field list and
 * per-field properties, then hands off to finish_create_prop. The type name, create function,
 * table name, comment and CREATE text are filled only when the caller left them unset, so a caller
 * can pass a prepared object to override them. The static_prop field in the other part of the
 * class is initialised by calling create_prop() with no argument.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;

namespace ns_clarion

{
	using                   ns_tools;

	[Table (Name = n_dbt)]

	public partial class to_ans : ns_tools.to_db_, 
										  ns_tools.ti_ini_dict

	{
	/// <summary>
	/// Table name used by the [Table] attribute, and as the default for res.n_dbt when the caller
	/// supplied none.
	/// </summary>
	public    const string   n_dbt	=    "ans";
	public    const string   dbt_comment	=    "Ansprechpartner (ANS): //HWT-3/WT3x/WT3014.DAT";

	/// <summary>
	/// Field keys in lower case. The accessor switches match ts_tools.lostr(field_name) against
	/// these values, and l_field_prop is keyed by them.
	/// </summary>
	public    const   string   cn_KDNR	=	"kdnr";
	public    const   string   cn_NAME	=	"name";
	public    const   string   cn_STRASSE	=	"strasse";
	public    const   string   cn_LAND	=	"land";
	public    const   string   cn_PLZ	=	"plz";
	public    const   string   cn_ORT	=	"ort";
	public    const   string   cn_TELEFON	=	"telefon";
	public    const   string   cn_TELEFAX	=	"telefax";
	public    const   string   cn_EMAIL	=	"email";
	public    const   string   cn_GEBTAG	=	"gebtag";
	public    const   string   cn_GEBDAT	=	"gebdat";
	public    const   string   cn_MEMO	=	"memo";


	// static_prop
	public    static  to_db_prop create_prop (to_db_prop res   =   null)
	{
    if (res == null) res = new to_db_prop();

    if (res.dbt_type == null)   res.dbt_type = typeof(to_ans);
    if (res.create_dbt_object == null)
    {
        // While the static_prop initializer runs, static_prop is still null, so that fresh object
        // takes the else branch. Only a later call that passes static_prop itself gets the plain
        // factory with no dynamic_prop set.
        if (res == static_prop) res.create_dbt_object = ts_tools.create_object<to_ans>;
        else res.create_dbt_object =  () => { var obj = ts_tools.create_object<to_ans>(); obj.dynamic_prop = res; return obj; };
    }


    if (string.IsNullOrWhiteSpace (res.n_dbt))	res.n_dbt	=   n_dbt;
    if (string.IsNullOrWhiteSpace (res.dbt_comment))	res.dbt_comment	=   dbt_comment;
    // The table name is wrapped in backticks with any backtick doubled, so the name cannot end the
    // identifier early. VARCHAR widths match max_len below and the byte cuts in the setters. EMAIL
    // and MEMO are TEXT with no default.
    if (string.IsNullOrWhiteSpace(res.n_dbt_create))    res.n_dbt_create    =	"CREATE TABLE IF NOT EXISTS `" + res.n_dbt.Replace("`", "``") + "` (" +
        "`id` INT UNSIGNED NOT NULL AUTO_INCREMENT COMMENT 'Unique id', " +
        "`revision` INT UNSIGNED NOT NULL DEFAULT '0' COMMENT 'Revision counter', " +
        "`KDNR` INT NOT NULL DEFAULT '0', " +
        "`NAME` VARCHAR(40) NOT NULL DEFAULT '', " +
        "`STRASSE` VARCHAR(40) NOT NULL DEFAULT '', " +
        "`LAND` VARCHAR(4) NOT NULL DEFAULT '', " +
        "`PLZ` VARCHAR(9) NOT NULL DEFAULT '', " +
        "`ORT` VARCHAR(40) NOT NULL DEFAULT '', " +
        "`TELEFON` VARCHAR(20) NOT NULL DEFAULT '', " +
        "`TELEFAX` VARCHAR(20) NOT NULL DEFAULT '', " +
        "`EMAIL` TEXT NOT NULL, " +
        "`GEBTAG` INT NOT NULL DEFAULT '0', " +
        "`GEBDAT` VARCHAR(4) NOT NULL DEFAULT '', " +
        "`MEMO` TEXT NOT NULL, " +
        "UNIQUE INDEX `id` (`id`)) COMMENT=" + ts_tools.quote_sql_string (res.dbt_comment) + ";";

    // Always replaced, even on a caller-supplied object, and built from the constant dbt_comment
    // rather than res.dbt_comment.
    res.l_dbt_prop = new Dictionary<string, object>() 
    { {"comment", dbt_comment}, 
      {"sort", "NAME"}, 
      {"title", "Ansprechpartner"}, 
    };

    // Always overwritten. It lists the twelve data columns only; id and revision get field
    // properties below but are not in this list.
    res.a_field = new string[]
    {         	cn_KDNR,cn_NAME,cn_STRASSE,cn_LAND,cn_PLZ,cn_ORT,cn_TELEFON,cn_TELEFAX,
	cn_EMAIL,cn_GEBTAG,cn_GEBDAT,cn_MEMO,
    };

    // Dictionary.Add throws ArgumentException on a duplicate key. A caller's l_field_prop must
    // therefore not already hold any of these keys, and create_prop cannot run twice on the same
    // object.
    if (res.l_field_prop == null)   res.l_field_prop = new Dictionary<string, Dictionary<string, object>>();
    var l_field_prop = res.l_field_prop;

    l_field_prop.Add ("id",	new Dictionary<string, object>() { {"type_name", "int"}, });
    l_field_prop.Add ("revision",	new Dictionary<string, object>() { {"comment", "revision counter"}, {"type_name", "int"}, });
    l_field_prop.Add (cn_KDNR,	new Dictionary<string, object>() { {"head", "Kundennummer"}, {"type_name", "int"}, });
    l_field_prop.Add (cn_NAME,	new Dictionary<string, object>() { {"max_len", 40}, {"head", "Name"}, {"type_name", "string"}, });
    l_field_prop.Add (cn_STRASSE,	new Dictionary<string, object>() { {"max_len", 40}, {"head", "Straße"}, {"type_name", "string"}, });
    l_field_prop.Add (cn_LAND,	new Dictionary<string, object>() { {"max_len", 4}, {"head", "Land"}, {"type_name", "string"}, });
    l_field_prop.Add (cn_PLZ,	new Dictionary<string, object>() { {"max_len", 9}, {"head", "PLZ"}, {"type_name", "string"}, });
    l_field_prop.Add (cn_ORT,	new Dictionary<string, object>() { {"max_len", 40}, {"head", "Ort"}, {"type_name", "string"}, });
    l_field_prop.Add (cn_TELEFON,	new Dictionary<string, object>() { {"max_len", 20}, {"head", "Telefon"}, {"type_name", "string"}, });
    l_field_prop.Add (cn_TELEFAX,	new Dictionary<string, object>() { {"max_len", 20}, {"head", "Telefax"}, {"type_name", "string"}, });
    l_field_prop.Add (cn_EMAIL,	new Dictionary<string, object>() { {"head", "E-Mail"}, {"type_name", "string"}, });
    l_field_prop.Add (cn_GEBTAG,	new Dictionary<string, object>() { {"head", "Geburtstag"}, {"type_name", "int"}, });
    l_field_prop.Add (cn_GEBDAT,	new Dictionary<string, object>() { {"max_len", 4}, {"head", "Geburtsdatum"}, {"type_name", "string"}, });
    l_field_prop.Add (cn_MEMO,	new Dictionary<string, object>() { {"head", "Memo"}, {"type_name", "string"}, });

    // No field is lazy or a fragment, and the calculation hook is the empty do_modify_calc.
    res.l_lazy = new HashSet<string>();
    res.l_fragment = new HashSet<string>();
    res.modify_calc = do_modify_calc;

    // Called only after every member above has been set.
    res.finish_create_prop();
    return res;
	}

	} // end_class
} // end_namespace
