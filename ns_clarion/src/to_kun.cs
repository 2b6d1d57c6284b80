/*
 * Maps one row of the customer table "kun" to an object with typed, change-notifying properties,
 * and supplies that table's schema description. The static create_prop builds a to_db_prop holding
 * the CREATE TABLE text, the ordered field list and per-field display metadata. static_prop holds
 * one built at type initialization, and prop() hands it out unless an instance carries its own
 * dynamic_prop. Public setters normalize input (trim, length cut, percent scaling) and raise
 * OnPropertyChanged only on a real change, while odbc2obj, obj2odbc, as_sql_string, as_dict,
 * extract_dict and copy_from read and write the protected backing fields directly in their stored
 * form. Every field-name switch matches the lowercase cn_ constants and hands other names,
 * including id and revision, to the base class.
 */
#pragma warning disable 0169
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using System.Data.Linq.Mapping;
using ns_tools;

namespace ns_clarion {
  /// <summary>//HWT-3/WT3x/WT3008.DAT</summary>
  [Table(Name = "kun")]
  public class to_kun: to_db_, ti_ini_dict {
    /// <summary>
    /// Default table name. create_prop copies it into to_db_prop.n_dbt only when the caller left
    /// that blank, and the CREATE text then uses whichever name ended up there.
    /// </summary>
    public const string n_dbt = "kun";
    /// <summary>
    /// The const concatenation is folded at compile time. It reaches the table COMMENT of the
    /// CREATE statement only through res.dbt_comment, but goes unconditionally into the "comment"
    /// entry of l_dbt_prop.
    /// </summary>
    public const string dbt_comment = "Kunden (KUN): " + "//HWT-3/WT3x/WT3008.DAT";
    /// KDNR_INT - [INT]
    public const string cn_KDNR_INT = "kdnr_int"; // Interne Kundennummer
    /// KDNR - [INT]
    public const string cn_KDNR = "kdnr"; // Kundennummer
    /// KDNR_PR - [INT]
    public const string cn_KDNR_PR = "kdnr_pr"; // Programm-Kundennummer
    /// NAME - [CHAR 40]
    public const string cn_NAME = "name"; // Name
    /// BEZEICH - [CHAR 40]
    public const string cn_BEZEICH = "bezeich"; // Bezeichnung
    /// LAND - [CHAR 4]
    public const string cn_LAND = "land"; // Land
    /// STRASSE - [CHAR 40]
    public const string cn_STRASSE = "strasse"; // Straße
    /// PLZ - [CHAR 6]
    public const string cn_PLZ = "plz"; // Postleitzahl
    /// ORT - [CHAR 40]
    public const string cn_ORT = "ort"; // Ort
    /// POSTFACH - [CHAR 9]
    public const string cn_POSTFACH = "postfach"; // Postfach
    /// TELEFON - [CHAR 20]
    public const string cn_TELEFON = "telefon"; // Telefon
    /// TELEFON2 - [CHAR 20]
    public const string cn_TELEFON2 = "telefon2"; // Telefon 2
    /// TELEFAX - [CHAR 20]
    public const string cn_TELEFAX = "telefax"; // Telefax
    /// EMAIL - [CHAR 60]
    public const string cn_EMAIL = "email"; // E-Mail
    /// EINKAUF - [CHAR 40]
    public const string cn_EINKAUF = "einkauf"; // Einkauf
    /// TECHNIK - [CHAR 40]
    public const string cn_TECHNIK = "technik"; // Technik
    /// PARTNER - [CHAR 40]
    public const string cn_PARTNER = "partner"; // Partner
    /// KREDLIM - [DOUBLE]
    public const string cn_KREDLIM = "kredlim"; // Kreditlimit
    /// ZAHLUNG - [CHAR 30]
    public const string cn_ZAHLUNG = "zahlung"; // Zahlung
    /// PREISTELL - [CHAR 11]
    public const string cn_PREISTELL = "preistell"; // Preisstellung
    /// AUFSCHL - [DOUBLE]
    public const string cn_AUFSCHL = "aufschl"; // Aufschlag
    /// RABATT - [DOUBLE]
    public const string cn_RABATT = "rabatt"; // Rabatt
    /// RABATT_ST - [DOUBLE]
    public const string cn_RABATT_ST = "rabatt_st"; // Rabatt Stahl
    /// BESONDEH - [MEMO]
    public const string cn_BESONDEH = "besondeh"; // Besonderheiten
    /// GERAETE - [USHORT]
    public const string cn_GERAETE = "geraete"; // Geräte
    /// FIRMA - [INT]
    public const string cn_FIRMA = "firma"; // Firma
    /// BRANCHE - [CHAR 3]
    public const string cn_BRANCHE = "branche"; // Branche
    /// MATCHCODE - [CHAR 13]
    public const string cn_MATCHCODE = "matchcode"; // Matchcode
    /// NEUDATUM - [INT]
    public const string cn_NEUDATUM = "neudatum"; // Neues Datum
    /// DATUM - [INT]
    public const string cn_DATUM = "datum"; // Datum
    /// USER - [CHAR 20]
    public const string cn_USER = "user"; // Benutzer
    /// create a to_db_prop template/instance
    public static to_db_prop create_prop(to_db_prop res = null) {
      // set defaults
      if (res == null)
        res = new to_db_prop();
      // Each default below is filled only when missing, so a caller can pass a partly filled
      // to_db_prop and keep its own settings. A null argument gets a fresh object with every
      // default.
      if (res.dbt_type == null)
        res.dbt_type = typeof(to_kun);
      // The factory lambda captures res. In the second branch every created object gets
      // dynamic_prop = res, which makes its prop() return that instance rather than static_prop.
      if (res.create_dbt_object == null) {
        if (res == static_prop)
          // static instance/template: no dynamic calculated properties
          res.create_dbt_object = (() => ts_tools.create_object<to_kun>());
        else
          // dynamic instance: instance-dependent dynamic calculated properties
          res.create_dbt_object = (() => { var obj = ts_tools.create_object<to_kun>(); obj.dynamic_prop = res; return obj; });
      }
      if (string.IsNullOrWhiteSpace(res.n_dbt))
        res.n_dbt = n_dbt; // equals to null is considered an error
      if (string.IsNullOrWhiteSpace(res.dbt_comment))
        res.dbt_comment = dbt_comment; // used in create command
      // Built from res.n_dbt after that is settled, so a caller-chosen table name lands in the
      // statement, and IF NOT EXISTS leaves an existing table untouched. id is auto-increment with
      // a unique index, and KDNR_INT also carries a unique index, so the database rejects two rows
      // with the same KDNR_INT. Column widths here match the max_len entries and the setters' cut
      // limits below, so change all three together.
      if (string.IsNullOrWhiteSpace(res.n_dbt_create))
        // CREATE TABLE command for this table
        res.n_dbt_create =
          "CREATE TABLE IF NOT EXISTS `" + res.n_dbt + "` (" +
            "`id` INT UNSIGNED NOT NULL AUTO_INCREMENT COMMENT 'Unique id', " +
            "`revision` INT UNSIGNED NOT NULL DEFAULT '0' COMMENT 'Revision counter', " +
            "`KDNR_INT` INT NOT NULL DEFAULT '0', " +
            "`KDNR` INT NOT NULL DEFAULT '0', " +
            "`KDNR_PR` INT NOT NULL DEFAULT '0', " +
            "`NAME` VARCHAR(40) NOT NULL DEFAULT '', " +
            "`BEZEICH` VARCHAR(40) NOT NULL DEFAULT '', " +
            "`LAND` VARCHAR(4) NOT NULL DEFAULT '', " +
            "`STRASSE` VARCHAR(40) NOT NULL DEFAULT '', " +
            "`PLZ` VARCHAR(6) NOT NULL DEFAULT '', " +
            "`ORT` VARCHAR(40) NOT NULL DEFAULT '', " +
            "`POSTFACH` VARCHAR(9) NOT NULL DEFAULT '', " +
            "`TELEFON` VARCHAR(20) NOT NULL DEFAULT '', " +
            "`TELEFON2` VARCHAR(20) NOT NULL DEFAULT '', " +
            "`TELEFAX` VARCHAR(20) NOT NULL DEFAULT '', " +
            "`EMAIL` VARCHAR(60) NOT NULL DEFAULT '', " +
            "`EINKAUF` VARCHAR(40) NOT NULL DEFAULT '', " +
            "`TECHNIK` VARCHAR(40) NOT NULL DEFAULT '', " +
            "`PARTNER` VARCHAR(40) NOT NULL DEFAULT '', " +
            "`KREDLIM` DOUBLE NOT NULL DEFAULT '0' COMMENT '[currency]', " +
            "`ZAHLUNG` VARCHAR(30) NOT NULL DEFAULT '', " +
            "`PREISTELL` VARCHAR(11) NOT NULL DEFAULT '', " +
            "`AUFSCHL` DOUBLE NOT NULL DEFAULT '0', " +
            "`RABATT` DOUBLE NOT NULL DEFAULT '0', " +
            "`RABATT_ST` DOUBLE NOT NULL DEFAULT '0', " +
            "`BESONDEH` TEXT NOT NULL, " +
            "`GERAETE` TINYINT UNSIGNED NOT NULL DEFAULT '0', " +
            "`FIRMA` INT NOT NULL DEFAULT '0', " +
            "`BRANCHE` VARCHAR(3) NOT NULL DEFAULT '', " +
            "`MATCHCODE` VARCHAR(13) NOT NULL DEFAULT '', " +
            "`NEUDATUM` INT NOT NULL DEFAULT '0', " +
            "`DATUM` INT NOT NULL DEFAULT '0', " +
            "`USER` VARCHAR(20) NOT NULL DEFAULT '', " +
            "UNIQUE INDEX `KDNR_INT` (`KDNR_INT`), UNIQUE INDEX `id` (`id`)" +
          ") COMMENT=" + ts_tools.quote_sql_string(res.dbt_comment) + ";";
      // Overwritten unconditionally, unlike the defaults above; KDNR_INT is the sort key. The
      // comment comes from the const, not from res.dbt_comment, so a caller-supplied comment only
      // reaches the CREATE text.
      res.l_dbt_prop = new Dictionary<string, object>() { { "comment", dbt_comment }, { "sort", "KDNR_INT" }, { "title", "Kunden" } };
      // The 31 data columns in table order, without id and revision. This list, the CREATE column
      // list, the property declarations and every switch below name the same columns, so a new
      // column must be added to all of them.
      res.a_field = new string[] {
        cn_KDNR_INT,
        cn_KDNR,
        cn_KDNR_PR,
        cn_NAME,
        cn_BEZEICH,
        cn_LAND,
        cn_STRASSE,
        cn_PLZ,
        cn_ORT,
        cn_POSTFACH,
        cn_TELEFON,
        cn_TELEFON2,
        cn_TELEFAX,
        cn_EMAIL,
        cn_EINKAUF,
        cn_TECHNIK,
        cn_PARTNER,
        cn_KREDLIM,
        cn_ZAHLUNG,
        cn_PREISTELL,
        cn_AUFSCHL,
        cn_RABATT,
        cn_RABATT_ST,
        cn_BESONDEH,
        cn_GERAETE,
        cn_FIRMA,
        cn_BRANCHE,
        cn_MATCHCODE,
        cn_NEUDATUM,
        cn_DATUM,
        cn_USER  };
      // add id and revision field
      if (res.l_field_prop == null)
        res.l_field_prop = new Dictionary<string,Dictionary<string, object>>();
      // Dictionary.Add throws ArgumentException on an existing key, so res.l_field_prop must not
      // already hold any of these names, and calling create_prop twice on the same object fails
      // here. id and revision get entries although they are not in a_field.
      res.l_field_prop.Add("id", new Dictionary<string, object>() { { "type_name", "int" } } );
      res.l_field_prop.Add("revision", new Dictionary<string, object>() { { "comment", "revision counter" }, { "type_name", "int" } } );
      // Int fields carry no max_len; the head entry is the display caption.
      res.l_field_prop.Add(cn_KDNR_INT, new Dictionary<string, object>() { { "head", "Interne Kundennummer" }, { "type_name", "int" } } );
      res.l_field_prop.Add(cn_KDNR, new Dictionary<string, object>() { { "head", "Kundennummer" }, { "type_name", "int" } } );
      res.l_field_prop.Add(cn_KDNR_PR, new Dictionary<string, object>() { { "head", "Programm-Kundennummer" }, { "type_name", "int" } } );
      // max_len equals the VARCHAR(40) width and the limit that the NAME setter passes to
      // cut_utf8_bytes.
      res.l_field_prop.Add(cn_NAME, new Dictionary<string, object>() { { "max_len", 40 }, { "head", "Name" }, { "type_name", "string" } } );
      res.l_field_prop.Add(cn_BEZEICH, new Dictionary<string, object>() { { "max_len", 40 }, { "head", "Bezeichnung" }, { "type_name", "string" } } );
      res.l_field_prop.Add(cn_LAND, new Dictionary<string, object>() { { "max_len", 4 }, { "head", "Land" }, { "type_name", "string" } } );
      res.l_field_prop.Add(cn_STRASSE, new Dictionary<string, object>() { { "max_len", 40 }, { "head", "Straße" }, { "type_name", "string" } } );
      res.l_field_prop.Add(cn_PLZ, new Dictionary<string, object>() { { "max_len", 6 }, { "head", "Postleitzahl" }, { "type_name", "string" } } );
      res.l_field_prop.Add(cn_ORT, new Dictionary<string, object>() { { "max_len", 40 }, { "head", "Ort" }, { "type_name", "string" } } );
      res.l_field_prop.Add(cn_POSTFACH, new Dictionary<string, object>() { { "max_len", 9 }, { "head", "Postfach" }, { "type_name", "string" } } );
      // The phone and fax fields share the limit 20, repeated in the CREATE text and in each
      // setter.
      res.l_field_prop.Add(cn_TELEFON, new Dictionary<string, object>() { { "max_len", 20 }, { "head", "Telefon" }, { "type_name", "string" } } );
      res.l_field_prop.Add(cn_TELEFON2, new Dictionary<string, object>() { { "max_len", 20 }, { "head", "Telefon 2" }, { "type_name", "string" } } );
      res.l_field_prop.Add(cn_TELEFAX, new Dictionary<string, object>() { { "max_len", 20 }, { "head", "Telefax" }, { "type_name", "string" } } );
      res.l_field_prop.Add(cn_EMAIL, new Dictionary<string, object>() { { "max_len", 60 }, { "head", "E-Mail" }, { "type_name", "string" } } );
      res.l_field_prop.Add(cn_EINKAUF, new Dictionary<string, object>() { { "max_len", 40 }, { "head", "Einkauf" }, { "type_name", "string" } } );
      res.l_field_prop.Add(cn_TECHNIK, new Dictionary<string, object>() { { "max_len", 40 }, { "head", "Technik" }, { "type_name", "string" } } );
      res.l_field_prop.Add(cn_PARTNER, new Dictionary<string, object>() { { "max_len", 40 }, { "head", "Partner" }, { "type_name", "string" } } );
      // KREDLIM is the only field typed Dim, with dim currency, matching the property that returns
      // Dim and the [currency] column comment. The percent fields below stay plain doubles with
      // dim %.
      res.l_field_prop.Add(cn_KREDLIM, new Dictionary<string, object>() { { "dim", "currency" }, { "head", "Kreditlimit" }, { "type_name", "Dim" } } );
      res.l_field_prop.Add(cn_ZAHLUNG, new Dictionary<string, object>() { { "max_len", 30 }, { "head", "Zahlung" }, { "type_name", "string" } } );
      res.l_field_prop.Add(cn_PREISTELL, new Dictionary<string, object>() { { "max_len", 11 }, { "head", "Preisstellung" }, { "type_name", "string" } } );
      res.l_field_prop.Add(cn_AUFSCHL, new Dictionary<string, object>() { { "dim", "%" }, { "head", "Aufschlag" }, { "type_name", "double" } } );
      res.l_field_prop.Add(cn_RABATT, new Dictionary<string, object>() { { "dim", "%" }, { "head", "Rabatt" }, { "type_name", "double" } } );
      res.l_field_prop.Add(cn_RABATT_ST, new Dictionary<string, object>() { { "dim", "%" }, { "head", "Rabatt Stahl" }, { "type_name", "double" } } );
      // No max_len here, because BESONDEH is a TEXT column and its setter trims without cutting;
      // multiline is the style hint.
      res.l_field_prop.Add(cn_BESONDEH, new Dictionary<string, object>() { { "head", "Besonderheiten" }, { "style", "multiline" }, { "type_name", "string" } } );
      // type_name byte matches the byte property and the TINYINT UNSIGNED column, so values stay
      // within 0..255.
      res.l_field_prop.Add(cn_GERAETE, new Dictionary<string, object>() { { "head", "Geräte" }, { "type_name", "byte" } } );
      res.l_field_prop.Add(cn_FIRMA, new Dictionary<string, object>() { { "head", "Firma" }, { "type_name", "int" } } );
      res.l_field_prop.Add(cn_BRANCHE, new Dictionary<string, object>() { { "max_len", 3 }, { "head", "Branche" }, { "type_name", "string" } } );
      res.l_field_prop.Add(cn_MATCHCODE, new Dictionary<string, object>() { { "max_len", 13 }, { "head", "Matchcode" }, { "type_name", "string" } } );
      // The two date fields are plain int in metadata, property and column, and this class does no
      // date conversion on them.
      res.l_field_prop.Add(cn_NEUDATUM, new Dictionary<string, object>() { { "head", "Neues Datum" }, { "type_name", "int" } } );
      res.l_field_prop.Add(cn_DATUM, new Dictionary<string, object>() { { "head", "Datum" }, { "type_name", "int" } } );
      res.l_field_prop.Add(cn_USER, new Dictionary<string, object>() { { "max_len", 20 }, { "head", "Benutzer" }, { "type_name", "string" } } );
      // lazy fields that are not necessarily loaded from the database table
      res.l_lazy = new HashSet<string>();
      // fragment fields that must not be modified by the database table
      res.l_fragment = new HashSet<string>();
      // This hook is shared by the static prop and any dynamic prop. do_modify_calc has an empty
      // body, so this table adjusts no calculated values.
      res.modify_calc = do_modify_calc;
      // Runs last so it receives res with the field lists, the empty lazy and fragment sets and
      // the modify_calc hook already in place.
      res.finish_create_prop();
      return res;
    }
    /// <summary>
    /// Built once during type initialization from compile-time constants. prop() falls back to this
    /// instance whenever dynamic_prop is null.
    /// </summary>
    public static readonly to_db_prop static_prop = create_prop();

    /// static modify_calc routine that can be shared between static and dynamic instances
    static void do_modify_calc(to_calc calc) {
    }

    /// KDNR_INT - [INT]
    /// Interne Kundennummer
    protected int _KDNR_INT = 0;
    /// <summary>
    /// Storage points LINQ to SQL at the backing field, so mapped reads and writes skip the setter
    /// and its change notification. DbType repeats the CREATE definition.
    /// </summary>
    [Column(Storage = "_KDNR_INT", DbType = "INT NOT NULL DEFAULT '0'")]
    public int KDNR_INT {
      get { return _KDNR_INT; }
      set {
        var temp_KDNR_INT = value;
        // Only a real change stores the value and raises OnPropertyChanged with the lowercase
        // column name, so assigning the current value again notifies nothing.
        if (temp_KDNR_INT != _KDNR_INT) {
          _KDNR_INT = temp_KDNR_INT;
          OnPropertyChanged(cn_KDNR_INT);
        }
      }
    }
    /// KDNR - [INT]
    /// Kundennummer
    protected int _KDNR = 0;
    [Column(Storage = "_KDNR", DbType = "INT NOT NULL DEFAULT '0'")]
    public int KDNR {
      get { return _KDNR; }
      set {
        var temp_KDNR = value;
        if (temp_KDNR != _KDNR) {
          _KDNR = temp_KDNR;
          OnPropertyChanged(cn_KDNR);
        }
      }
    }
    /// KDNR_PR - [INT]
    /// Programm-Kundennummer
    protected int _KDNR_PR = 0;
    [Column(Storage = "_KDNR_PR", DbType = "INT NOT NULL DEFAULT '0'")]
    public int KDNR_PR {
      get { return _KDNR_PR; }
      set {
        var temp_KDNR_PR = value;
        if (temp_KDNR_PR != _KDNR_PR) {
          _KDNR_PR = temp_KDNR_PR;
          OnPropertyChanged(cn_KDNR_PR);
        }
      }
    }
    /// NAME - [CHAR 40]
    /// Name
    protected string _NAME = ""; // [max_len=40]
    [Column(Storage = "_NAME", DbType = "VARCHAR(40) NOT NULL DEFAULT ''")]
    public string NAME {
      // Trailing blanks are trimmed on read because the backing field can still hold them after
      // odbc2obj, extract_dict or copy_from, which all bypass the setter.
      get { return _NAME.TrimEnd(); }
      set {
        // value.TrimEnd() throws NullReferenceException for null before anything changes. The
        // trimmed text then goes through ts_tools.cut_utf8_bytes with limit 40, the VARCHAR(40)
        // width, so "Becker KG   " is stored as "Becker KG".
        var temp_NAME = ts_tools.cut_utf8_bytes(value.TrimEnd(), 40);
        // Compared against the raw backing field. If that field holds "Becker KG  " from the
        // database, assigning "Becker KG" counts as a change and rewrites the field without the
        // blanks.
        if (temp_NAME != _NAME) {
          _NAME = temp_NAME;
          OnPropertyChanged(cn_NAME);
        }
      }
    }
    /// BEZEICH - [CHAR 40]
    /// Bezeichnung
    protected string _BEZEICH = ""; // [max_len=40]
    [Column(Storage = "_BEZEICH", DbType = "VARCHAR(40) NOT NULL DEFAULT ''")]
    public string BEZEICH {
      get { return _BEZEICH.TrimEnd(); }
      set {
        var temp_BEZEICH = ts_tools.cut_utf8_bytes(value.TrimEnd(), 40);
        if (temp_BEZEICH != _BEZEICH) {
          _BEZEICH = temp_BEZEICH;
          OnPropertyChanged(cn_BEZEICH);
        }
      }
    }
    /// LAND - [CHAR 4]
    /// Land
    protected string _LAND = ""; // [max_len=4]
    [Column(Storage = "_LAND", DbType = "VARCHAR(4) NOT NULL DEFAULT ''")]
    public string LAND {
      get { return _LAND.TrimEnd(); }
      set {
        // Limit 4, matching VARCHAR(4); longer input is shortened by cut_utf8_bytes before the
        // comparison.
        var temp_LAND = ts_tools.cut_utf8_bytes(value.TrimEnd(), 4);
        if (temp_LAND != _LAND) {
          _LAND = temp_LAND;
          OnPropertyChanged(cn_LAND);
        }
      }
    }
    /// STRASSE - [CHAR 40]
    /// Straße
    protected string _STRASSE = ""; // [max_len=40]
    [Column(Storage = "_STRASSE", DbType = "VARCHAR(40) NOT NULL DEFAULT ''")]
    public string STRASSE {
      get { return _STRASSE.TrimEnd(); }
      set {
        var temp_STRASSE = ts_tools.cut_utf8_bytes(value.TrimEnd(), 40);
        if (temp_STRASSE != _STRASSE) {
          _STRASSE = temp_STRASSE;
          OnPropertyChanged(cn_STRASSE);
        }
      }
    }
    /// PLZ - [CHAR 6]
    /// Postleitzahl
    protected string _PLZ = ""; // [max_len=6]
    [Column(Storage = "_PLZ", DbType = "VARCHAR(6) NOT NULL DEFAULT ''")]
    public string PLZ {
      get { return _PLZ.TrimEnd(); }
      set {
        // Limit 6 for PLZ. The value is kept as text, so leading zeros survive.
        var temp_PLZ = ts_tools.cut_utf8_bytes(value.TrimEnd(), 6);
        if (temp_PLZ != _PLZ) {
          _PLZ = temp_PLZ;
          OnPropertyChanged(cn_PLZ);
        }
      }
    }
    /// ORT - [CHAR 40]
    /// Ort
    protected string _ORT = ""; // [max_len=40]
    [Column(Storage = "_ORT", DbType = "VARCHAR(40) NOT NULL DEFAULT ''")]
    public string ORT {
      get { return _ORT.TrimEnd(); }
      set {
        var temp_ORT = ts_tools.cut_utf8_bytes(value.TrimEnd(), 40);
        if (temp_ORT != _ORT) {
          _ORT = temp_ORT;
          OnPropertyChanged(cn_ORT);
        }
      }
    }
    /// POSTFACH - [CHAR 9]
    /// Postfach
    protected string _POSTFACH = ""; // [max_len=9]
    [Column(Storage = "_POSTFACH", DbType = "VARCHAR(9) NOT NULL DEFAULT ''")]
    public string POSTFACH {
      get { return _POSTFACH.TrimEnd(); }
      set {
        var temp_POSTFACH = ts_tools.cut_utf8_bytes(value.TrimEnd(), 9);
        if (temp_POSTFACH != _POSTFACH) {
          _POSTFACH = temp_POSTFACH;
          OnPropertyChanged(cn_POSTFACH);
        }
      }
    }
    /// TELEFON - [CHAR 20]
    /// Telefon
    protected string _TELEFON = ""; // [max_len=20]
    [Column(Storage = "_TELEFON", DbType = "VARCHAR(20) NOT NULL DEFAULT ''")]
    public string TELEFON {
      get { return _TELEFON.TrimEnd(); }
      set {
        var temp_TELEFON = ts_tools.cut_utf8_bytes(value.TrimEnd(), 20);
        if (temp_TELEFON != _TELEFON) {
          _TELEFON = temp_TELEFON;
          OnPropertyChanged(cn_TELEFON);
        }
      }
    }
    /// TELEFON2 - [CHAR 20]
    /// Telefon 2
    protected string _TELEFON2 = ""; // [max_len=20]
    [Column(Storage = "_TELEFON2", DbType = "VARCHAR(20) NOT NULL DEFAULT ''")]
    public string TELEFON2 {
      get { return _TELEFON2.TrimEnd(); }
      set {
        var temp_TELEFON2 = ts_tools.cut_utf8_bytes(value.TrimEnd(), 20);
        if (temp_TELEFON2 != _TELEFON2) {
          _TELEFON2 = temp_TELEFON2;
          OnPropertyChanged(cn_TELEFON2);
        }
      }
    }
    /// TELEFAX - [CHAR 20]
    /// Telefax
    protected string _TELEFAX = ""; // [max_len=20]
    [Column(Storage = "_TELEFAX", DbType = "VARCHAR(20) NOT NULL DEFAULT ''")]
    public string TELEFAX {
      get { return _TELEFAX.TrimEnd(); }
      set {
        var temp_TELEFAX = ts_tools.cut_utf8_bytes(value.TrimEnd(), 20);
        if (temp_TELEFAX != _TELEFAX) {
          _TELEFAX = temp_TELEFAX;
          OnPropertyChanged(cn_TELEFAX);
        }
      }
    }
    /// EMAIL - [CHAR 60]
    /// E-Mail
    protected string _EMAIL = ""; // [max_len=60]
    [Column(Storage = "_EMAIL", DbType = "VARCHAR(60) NOT NULL DEFAULT ''")]
    public string EMAIL {
      get { return _EMAIL.TrimEnd(); }
      set {
        // Limit 60, the widest VARCHAR column of this table.
        var temp_EMAIL = ts_tools.cut_utf8_bytes(value.TrimEnd(), 60);
        if (temp_EMAIL != _EMAIL) {
          _EMAIL = temp_EMAIL;
          OnPropertyChanged(cn_EMAIL);
        }
      }
    }
    /// EINKAUF - [CHAR 40]
    /// Einkauf
    protected string _EINKAUF = ""; // [max_len=40]
    [Column(Storage = "_EINKAUF", DbType = "VARCHAR(40) NOT NULL DEFAULT ''")]
    public string EINKAUF {
      get { return _EINKAUF.TrimEnd(); }
      set {
        var temp_EINKAUF = ts_tools.cut_utf8_bytes(value.TrimEnd(), 40);
        if (temp_EINKAUF != _EINKAUF) {
          _EINKAUF = temp_EINKAUF;
          OnPropertyChanged(cn_EINKAUF);
        }
      }
    }
    /// TECHNIK - [CHAR 40]
    /// Technik
    protected string _TECHNIK = ""; // [max_len=40]
    [Column(Storage = "_TECHNIK", DbType = "VARCHAR(40) NOT NULL DEFAULT ''")]
    public string TECHNIK {
      get { return _TECHNIK.TrimEnd(); }
      set {
        var temp_TECHNIK = ts_tools.cut_utf8_bytes(value.TrimEnd(), 40);
        if (temp_TECHNIK != _TECHNIK) {
          _TECHNIK = temp_TECHNIK;
          OnPropertyChanged(cn_TECHNIK);
        }
      }
    }
    /// PARTNER - [CHAR 40]
    /// Partner
    protected string _PARTNER = ""; // [max_len=40]
    [Column(Storage = "_PARTNER", DbType = "VARCHAR(40) NOT NULL DEFAULT ''")]
    public string PARTNER {
      get { return _PARTNER.TrimEnd(); }
      set {
        var temp_PARTNER = ts_tools.cut_utf8_bytes(value.TrimEnd(), 40);
        if (temp_PARTNER != _PARTNER) {
          _PARTNER = temp_PARTNER;
          OnPropertyChanged(cn_PARTNER);
        }
      }
    }
    /// KREDLIM - [DOUBLE]
    /// Kreditlimit
    protected double _KREDLIM = 0.0; // [dim=currency]
    [Column(Storage = "_KREDLIM", DbType = "DOUBLE NOT NULL DEFAULT '0'")]
    public Dim KREDLIM {
      // The backing field is a plain double, multiplied by Dim.currency on read. The setter
      // divides by Dim.currency and passes the result through Dim_tools.dim2r, so the backing
      // field and the SQL text hold the plain number.
      get { return _KREDLIM * Dim.currency; }
      set {
        var temp_KREDLIM = Dim_tools.dim2r(value / Dim.currency);
        // Exact double comparison: a value that converts to the same number raises no event.
        if (temp_KREDLIM != _KREDLIM) {
          _KREDLIM = temp_KREDLIM;
          OnPropertyChanged(cn_KREDLIM);
        }
      }
    }
    /// ZAHLUNG - [CHAR 30]
    /// Zahlung
    protected string _ZAHLUNG = ""; // [max_len=30]
    [Column(Storage = "_ZAHLUNG", DbType = "VARCHAR(30) NOT NULL DEFAULT ''")]
    public string ZAHLUNG {
      get { return _ZAHLUNG.TrimEnd(); }
      set {
        var temp_ZAHLUNG = ts_tools.cut_utf8_bytes(value.TrimEnd(), 30);
        if (temp_ZAHLUNG != _ZAHLUNG) {
          _ZAHLUNG = temp_ZAHLUNG;
          OnPropertyChanged(cn_ZAHLUNG);
        }
      }
    }
    /// PREISTELL - [CHAR 11]
    /// Preisstellung
    protected string _PREISTELL = ""; // [max_len=11]
    [Column(Storage = "_PREISTELL", DbType = "VARCHAR(11) NOT NULL DEFAULT ''")]
    public string PREISTELL {
      get { return _PREISTELL.TrimEnd(); }
      set {
        // Limit 11 for PREISTELL, as in VARCHAR(11); ZAHLUNG above uses 30 the same way.
        var temp_PREISTELL = ts_tools.cut_utf8_bytes(value.TrimEnd(), 11);
        if (temp_PREISTELL != _PREISTELL) {
          _PREISTELL = temp_PREISTELL;
          OnPropertyChanged(cn_PREISTELL);
        }
      }
    }
    /// AUFSCHL - [DOUBLE]
    /// Aufschlag
    protected double _AUFSCHL = 0.0; // [dim=%]
    [Column(Storage = "_AUFSCHL", DbType = "DOUBLE NOT NULL DEFAULT '0'")]
    public double AUFSCHL {
      // Stored as a percent number but exposed as a fraction: a stored 25 reads as 0.25, and
      // assigning 0.25 stores 25. as_sql_string, obj2odbc and as_dict emit the stored 25, not
      // 0.25.
      get { return _AUFSCHL / 100.0; } // perc
      set {
        // The guard below compares the scaled double exactly, so any difference in the product,
        // however small, counts as a change.
        var temp_AUFSCHL = value * 100.0; // perc
        if (temp_AUFSCHL != _AUFSCHL) {
          _AUFSCHL = temp_AUFSCHL;
          OnPropertyChanged(cn_AUFSCHL);
        }
      }
    }
    /// RABATT - [DOUBLE]
    /// Rabatt
    protected double _RABATT = 0.0; // [dim=%]
    [Column(Storage = "_RABATT", DbType = "DOUBLE NOT NULL DEFAULT '0'")]
    public double RABATT {
      get { return _RABATT / 100.0; } // perc
      set {
        // Same scaling as AUFSCHL: assigning 0.5 stores 50.
        var temp_RABATT = value * 100.0; // perc
        if (temp_RABATT != _RABATT) {
          _RABATT = temp_RABATT;
          OnPropertyChanged(cn_RABATT);
        }
      }
    }
    /// RABATT_ST - [DOUBLE]
    /// Rabatt Stahl
    protected double _RABATT_ST = 0.0; // [dim=%]
    [Column(Storage = "_RABATT_ST", DbType = "DOUBLE NOT NULL DEFAULT '0'")]
    public double RABATT_ST {
      get { return _RABATT_ST / 100.0; } // perc
      set {
        // Same scaling again: a stored 12.5 reads as 0.125.
        var temp_RABATT_ST = value * 100.0; // perc
        if (temp_RABATT_ST != _RABATT_ST) {
          _RABATT_ST = temp_RABATT_ST;
          OnPropertyChanged(cn_RABATT_ST);
        }
      }
    }
    /// BESONDEH - [MEMO]
    /// Besonderheiten
    protected string _BESONDEH = "";
    [Column(Storage = "_BESONDEH", DbType = "TEXT NOT NULL")]
    public string BESONDEH {
      get { return _BESONDEH.TrimEnd(); }
      set {
        // No length cut, because the TEXT column declares no width; only trailing whitespace is
        // removed.
        var temp_BESONDEH = value.TrimEnd();
        if (temp_BESONDEH != _BESONDEH) {
          _BESONDEH = temp_BESONDEH;
          OnPropertyChanged(cn_BESONDEH);
        }
      }
    }
    /// GERAETE - [USHORT]
    /// Geräte
    protected byte _GERAETE = 0;
    [Column(Storage = "_GERAETE", DbType = "TINYINT UNSIGNED NOT NULL DEFAULT '0'")]
    public byte GERAETE {
      get { return _GERAETE; }
      set {
        // Typed as byte, so the type itself enforces the 0..255 range; there is no trimming or
        // scaling.
        var temp_GERAETE = value;
        if (temp_GERAETE != _GERAETE) {
          _GERAETE = temp_GERAETE;
          OnPropertyChanged(cn_GERAETE);
        }
      }
    }
    /// FIRMA - [INT]
    /// Firma
    protected int _FIRMA = 0;
    [Column(Storage = "_FIRMA", DbType = "INT NOT NULL DEFAULT '0'")]
    public int FIRMA {
      get { return _FIRMA; }
      set {
        var temp_FIRMA = value;
        if (temp_FIRMA != _FIRMA) {
          _FIRMA = temp_FIRMA;
          OnPropertyChanged(cn_FIRMA);
        }
      }
    }
    /// BRANCHE - [CHAR 3]
    /// Branche
    protected string _BRANCHE = ""; // [max_len=3]
    [Column(Storage = "_BRANCHE", DbType = "VARCHAR(3) NOT NULL DEFAULT ''")]
    public string BRANCHE {
      get { return _BRANCHE.TrimEnd(); }
      set {
        // Limit 3, the narrowest string column.
        var temp_BRANCHE = ts_tools.cut_utf8_bytes(value.TrimEnd(), 3);
        if (temp_BRANCHE != _BRANCHE) {
          _BRANCHE = temp_BRANCHE;
          OnPropertyChanged(cn_BRANCHE);
        }
      }
    }
    /// MATCHCODE - [CHAR 13]
    /// Matchcode
    protected string _MATCHCODE = ""; // [max_len=13]
    [Column(Storage = "_MATCHCODE", DbType = "VARCHAR(13) NOT NULL DEFAULT ''")]
    public string MATCHCODE {
      get { return _MATCHCODE.TrimEnd(); }
      set {
        // Limit 13 for MATCHCODE, as in VARCHAR(13).
        var temp_MATCHCODE = ts_tools.cut_utf8_bytes(value.TrimEnd(), 13);
        if (temp_MATCHCODE != _MATCHCODE) {
          _MATCHCODE = temp_MATCHCODE;
          OnPropertyChanged(cn_MATCHCODE);
        }
      }
    }
    /// NEUDATUM - [INT]
    /// Neues Datum
    protected int _NEUDATUM = 0;
    [Column(Storage = "_NEUDATUM", DbType = "INT NOT NULL DEFAULT '0'")]
    public int NEUDATUM {
      get { return _NEUDATUM; }
      set {
        // NEUDATUM and DATUM pass through unchanged in both directions; only the equality guard
        // applies.
        var temp_NEUDATUM = value;
        if (temp_NEUDATUM != _NEUDATUM) {
          _NEUDATUM = temp_NEUDATUM;
          OnPropertyChanged(cn_NEUDATUM);
        }
      }
    }
    /// DATUM - [INT]
    /// Datum
    protected int _DATUM = 0;
    [Column(Storage = "_DATUM", DbType = "INT NOT NULL DEFAULT '0'")]
    public int DATUM {
      get { return _DATUM; }
      set {
        var temp_DATUM = value;
        if (temp_DATUM != _DATUM) {
          _DATUM = temp_DATUM;
          OnPropertyChanged(cn_DATUM);
        }
      }
    }
    /// USER - [CHAR 20]
    /// Benutzer
    protected string _USER = ""; // [max_len=20]
    [Column(Storage = "_USER", DbType = "VARCHAR(20) NOT NULL DEFAULT ''")]
    public string USER {
      get { return _USER.TrimEnd(); }
      set {
        // Limit 20, as for the phone fields.
        var temp_USER = ts_tools.cut_utf8_bytes(value.TrimEnd(), 20);
        if (temp_USER != _USER) {
          _USER = temp_USER;
          OnPropertyChanged(cn_USER);
        }
      }
    }

    /// <summary>
    /// disp starts empty, so the branch always runs. The result is base.ToString(), a space and
    /// KDNR_INT, so for KDNR_INT 1042 it ends in " 1042".
    /// </summary>
    public override string ToString() {
      var disp = "";
      if (String.IsNullOrWhiteSpace(disp))
        disp = base.ToString() + " " + KDNR_INT.ToString();
      return disp;
    }
    /// <summary>
    /// An instance made by a dynamic factory returns its own prop; all others share static_prop.
    /// </summary>
    public override to_db_prop prop() { return dynamic_prop ?? static_prop; }
    /// <summary>
    /// Only delegates to the base class; this table adds no per-instance cleanup.
    /// </summary>
    public override void finalize() {
      base.finalize();
    }
    public override void copy_from(object src0) {
      // The cast throws InvalidCastException if src0 is not a to_kun. Base fields are copied
      // before this table's fields.
      var src = (to_kun)src0;
      base.copy_from(src);
      // Backing fields are assigned directly, so stored text is copied untrimmed, percent fields
      // keep their percent numbers and no OnPropertyChanged fires.
      _KDNR_INT = src._KDNR_INT;
      _KDNR = src._KDNR;
      _KDNR_PR = src._KDNR_PR;
      _NAME = src._NAME;
      _BEZEICH = src._BEZEICH;
      _LAND = src._LAND;
      _STRASSE = src._STRASSE;
      _PLZ = src._PLZ;
      _ORT = src._ORT;
      _POSTFACH = src._POSTFACH;
      _TELEFON = src._TELEFON;
      _TELEFON2 = src._TELEFON2;
      _TELEFAX = src._TELEFAX;
      _EMAIL = src._EMAIL;
      _EINKAUF = src._EINKAUF;
      _TECHNIK = src._TECHNIK;
      _PARTNER = src._PARTNER;
      _KREDLIM = src._KREDLIM;
      _ZAHLUNG = src._ZAHLUNG;
      _PREISTELL = src._PREISTELL;
      _AUFSCHL = src._AUFSCHL;
      _RABATT = src._RABATT;
      _RABATT_ST = src._RABATT_ST;
      _BESONDEH = src._BESONDEH;
      _GERAETE = src._GERAETE;
      _FIRMA = src._FIRMA;
      _BRANCHE = src._BRANCHE;
      _MATCHCODE = src._MATCHCODE;
      _NEUDATUM = src._NEUDATUM;
      _DATUM = src._DATUM;
      _USER = src._USER;
      // dirty is taken from the source, so a copy of an unsaved object is reported as unsaved too.
      dirty = src.dirty;
    }

    // support of ti_ini_indexer collection
    public override object this[string field_name] {
      // Reads go through the public getters, so strings come back trimmed, percent fields as
      // fractions and KREDLIM as a Dim, each boxed as object.
      get {
        switch (ts_tools.lostr(field_name)) {
          case cn_KDNR_INT: return KDNR_INT;
          case cn_KDNR: return KDNR;
          case cn_KDNR_PR: return KDNR_PR;
          case cn_NAME: return NAME;
          case cn_BEZEICH: return BEZEICH;
          case cn_LAND: return LAND;
          case cn_STRASSE: return STRASSE;
          case cn_PLZ: return PLZ;
          case cn_ORT: return ORT;
          case cn_POSTFACH: return POSTFACH;
          case cn_TELEFON: return TELEFON;
          case cn_TELEFON2: return TELEFON2;
          case cn_TELEFAX: return TELEFAX;
          case cn_EMAIL: return EMAIL;
          case cn_EINKAUF: return EINKAUF;
          case cn_TECHNIK: return TECHNIK;
          case cn_PARTNER: return PARTNER;
          case cn_KREDLIM: return KREDLIM;
          case cn_ZAHLUNG: return ZAHLUNG;
          case cn_PREISTELL: return PREISTELL;
          case cn_AUFSCHL: return AUFSCHL;
          case cn_RABATT: return RABATT;
          case cn_RABATT_ST: return RABATT_ST;
          case cn_BESONDEH: return BESONDEH;
          case cn_GERAETE: return GERAETE;
          case cn_FIRMA: return FIRMA;
          case cn_BRANCHE: return BRANCHE;
          case cn_MATCHCODE: return MATCHCODE;
          case cn_NEUDATUM: return NEUDATUM;
          case cn_DATUM: return DATUM;
          case cn_USER: return USER;
        }
        // Names outside this table, including id and revision, are answered by the base class.
        return base[field_name];
      }
      // Writes go through the public setters, with all their normalization and change events. The
      // casts are unboxing casts, so the boxed type must match exactly: a boxed long for KDNR or a
      // boxed int for GERAETE throws InvalidCastException, and a null string throws in the
      // setter's TrimEnd.
      set {
        switch (ts_tools.lostr(field_name)) {
          case cn_KDNR_INT: KDNR_INT = (int)value; return;
          case cn_KDNR: KDNR = (int)value; return;
          case cn_KDNR_PR: KDNR_PR = (int)value; return;
          case cn_NAME: NAME = (string)value; return;
          case cn_BEZEICH: BEZEICH = (string)value; return;
          case cn_LAND: LAND = (string)value; return;
          case cn_STRASSE: STRASSE = (string)value; return;
          case cn_PLZ: PLZ = (string)value; return;
          case cn_ORT: ORT = (string)value; return;
          case cn_POSTFACH: POSTFACH = (string)value; return;
          case cn_TELEFON: TELEFON = (string)value; return;
          case cn_TELEFON2: TELEFON2 = (string)value; return;
          case cn_TELEFAX: TELEFAX = (string)value; return;
          case cn_EMAIL: EMAIL = (string)value; return;
          case cn_EINKAUF: EINKAUF = (string)value; return;
          case cn_TECHNIK: TECHNIK = (string)value; return;
          case cn_PARTNER: PARTNER = (string)value; return;
          case cn_KREDLIM: KREDLIM = (Dim)value; return;
          case cn_ZAHLUNG: ZAHLUNG = (string)value; return;
          case cn_PREISTELL: PREISTELL = (string)value; return;
          case cn_AUFSCHL: AUFSCHL = (double)value; return;
          case cn_RABATT: RABATT = (double)value; return;
          case cn_RABATT_ST: RABATT_ST = (double)value; return;
          case cn_BESONDEH: BESONDEH = (string)value; return;
          case cn_GERAETE: GERAETE = (byte)value; return;
          case cn_FIRMA: FIRMA = (int)value; return;
          case cn_BRANCHE: BRANCHE = (string)value; return;
          case cn_MATCHCODE: MATCHCODE = (string)value; return;
          case cn_NEUDATUM: NEUDATUM = (int)value; return;
          case cn_DATUM: DATUM = (int)value; return;
          case cn_USER: USER = (string)value; return;
        }
        // Unknown names go on to the base setter; they are not ignored here.
        base[field_name] = value; return;
      }
    }

    // support of to_db_ abstract class
    #region to_db_ support
    public override string as_sql_string(string field_name) {
      // Produces SQL literals from the backing fields. Numbers use the invariant culture, so the
      // decimal separator is always a dot (a stored 12.5 becomes "12.5", not "12,5"), and strings
      // go through ts_tools.quote_sql_string.
      switch (ts_tools.lostr(field_name)) {
        // G17 on an int prints all of its digits, so 1042 gives "1042".
        case cn_KDNR_INT: return _KDNR_INT.ToString("G17", CultureInfo.InvariantCulture);
        case cn_KDNR: return _KDNR.ToString("G17", CultureInfo.InvariantCulture);
        case cn_KDNR_PR: return _KDNR_PR.ToString("G17", CultureInfo.InvariantCulture);
        case cn_NAME: return ts_tools.quote_sql_string(_NAME);
        case cn_BEZEICH: return ts_tools.quote_sql_string(_BEZEICH);
        case cn_LAND: return ts_tools.quote_sql_string(_LAND);
        case cn_STRASSE: return ts_tools.quote_sql_string(_STRASSE);
        case cn_PLZ: return ts_tools.quote_sql_string(_PLZ);
        case cn_ORT: return ts_tools.quote_sql_string(_ORT);
        case cn_POSTFACH: return ts_tools.quote_sql_string(_POSTFACH);
        case cn_TELEFON: return ts_tools.quote_sql_string(_TELEFON);
        case cn_TELEFON2: return ts_tools.quote_sql_string(_TELEFON2);
        case cn_TELEFAX: return ts_tools.quote_sql_string(_TELEFAX);
        case cn_EMAIL: return ts_tools.quote_sql_string(_EMAIL);
        case cn_EINKAUF: return ts_tools.quote_sql_string(_EINKAUF);
        case cn_TECHNIK: return ts_tools.quote_sql_string(_TECHNIK);
        case cn_PARTNER: return ts_tools.quote_sql_string(_PARTNER);
        // G17 keeps enough digits to parse back to the same double. KREDLIM is written as the
        // stored plain number, without the Dim factor.
        case cn_KREDLIM: return _KREDLIM.ToString("G17", CultureInfo.InvariantCulture);
        case cn_ZAHLUNG: return ts_tools.quote_sql_string(_ZAHLUNG);
        case cn_PREISTELL: return ts_tools.quote_sql_string(_PREISTELL);
        // Percent fields are written as their stored percent numbers, so a property value of 0.25
        // is written as 25.
        case cn_AUFSCHL: return _AUFSCHL.ToString("G17", CultureInfo.InvariantCulture);
        case cn_RABATT: return _RABATT.ToString("G17", CultureInfo.InvariantCulture);
        case cn_RABATT_ST: return _RABATT_ST.ToString("G17", CultureInfo.InvariantCulture);
        case cn_BESONDEH: return ts_tools.quote_sql_string(_BESONDEH);
        case cn_GERAETE: return _GERAETE.ToString("G17", CultureInfo.InvariantCulture);
        case cn_FIRMA: return _FIRMA.ToString("G17", CultureInfo.InvariantCulture);
        case cn_BRANCHE: return ts_tools.quote_sql_string(_BRANCHE);
        case cn_MATCHCODE: return ts_tools.quote_sql_string(_MATCHCODE);
        case cn_NEUDATUM: return _NEUDATUM.ToString("G17", CultureInfo.InvariantCulture);
        case cn_DATUM: return _DATUM.ToString("G17", CultureInfo.InvariantCulture);
        case cn_USER: return ts_tools.quote_sql_string(_USER);
      }
      // Columns not handled above, such as id and revision, are rendered by the base class.
      return base.as_sql_string(field_name);
    }
    public override void odbc2obj(string field_name, object o) {
      // Loads a database value straight into the backing field, with no trimming, cutting, scaling
      // or events. Numbers go through Convert and strings through get_string.
      switch (ts_tools.lostr(field_name)) {
        case cn_KDNR_INT: _KDNR_INT = Convert.ToInt32(o); return;
        case cn_KDNR: _KDNR = Convert.ToInt32(o); return;
        case cn_KDNR_PR: _KDNR_PR = Convert.ToInt32(o); return;
        case cn_NAME: _NAME = get_string(o); return;
        case cn_BEZEICH: _BEZEICH = get_string(o); return;
        case cn_LAND: _LAND = get_string(o); return;
        case cn_STRASSE: _STRASSE = get_string(o); return;
        case cn_PLZ: _PLZ = get_string(o); return;
        case cn_ORT: _ORT = get_string(o); return;
        case cn_POSTFACH: _POSTFACH = get_string(o); return;
        case cn_TELEFON: _TELEFON = get_string(o); return;
        case cn_TELEFON2: _TELEFON2 = get_string(o); return;
        case cn_TELEFAX: _TELEFAX = get_string(o); return;
        case cn_EMAIL: _EMAIL = get_string(o); return;
        case cn_EINKAUF: _EINKAUF = get_string(o); return;
        case cn_TECHNIK: _TECHNIK = get_string(o); return;
        case cn_PARTNER: _PARTNER = get_string(o); return;
        // Loaded as the plain stored number; the Dim factor is applied only when KREDLIM is read.
        case cn_KREDLIM: _KREDLIM = Convert.ToDouble(o); return;
        case cn_ZAHLUNG: _ZAHLUNG = get_string(o); return;
        case cn_PREISTELL: _PREISTELL = get_string(o); return;
        // Percent numbers are loaded as they are; the AUFSCHL getter divides by 100 only on read.
        case cn_AUFSCHL: _AUFSCHL = Convert.ToDouble(o); return;
        case cn_RABATT: _RABATT = Convert.ToDouble(o); return;
        case cn_RABATT_ST: _RABATT_ST = Convert.ToDouble(o); return;
        case cn_BESONDEH: _BESONDEH = get_string(o); return;
        // Convert.ToByte throws OverflowException for values outside 0..255, the range of the
        // TINYINT UNSIGNED column.
        case cn_GERAETE: _GERAETE = Convert.ToByte(o); return;
        case cn_FIRMA: _FIRMA = Convert.ToInt32(o); return;
        case cn_BRANCHE: _BRANCHE = get_string(o); return;
        case cn_MATCHCODE: _MATCHCODE = get_string(o); return;
        case cn_NEUDATUM: _NEUDATUM = Convert.ToInt32(o); return;
        case cn_DATUM: _DATUM = Convert.ToInt32(o); return;
        case cn_USER: _USER = get_string(o); return;
      }
      // Other names, such as id and revision, are loaded by the base class.
      base.odbc2obj(field_name, o);
    }
    public override object obj2odbc(string field_name) {
      // Returns the stored values unconverted: strings may still carry trailing blanks, KREDLIM is
      // the plain double and percent fields are percent numbers.
      switch (ts_tools.lostr(field_name)) {
        case cn_KDNR_INT: return _KDNR_INT;
        case cn_KDNR: return _KDNR;
        case cn_KDNR_PR: return _KDNR_PR;
        case cn_NAME: return _NAME;
        case cn_BEZEICH: return _BEZEICH;
        case cn_LAND: return _LAND;
        case cn_STRASSE: return _STRASSE;
        case cn_PLZ: return _PLZ;
        case cn_ORT: return _ORT;
        case cn_POSTFACH: return _POSTFACH;
        case cn_TELEFON: return _TELEFON;
        case cn_TELEFON2: return _TELEFON2;
        case cn_TELEFAX: return _TELEFAX;
        case cn_EMAIL: return _EMAIL;
        case cn_EINKAUF: return _EINKAUF;
        case cn_TECHNIK: return _TECHNIK;
        case cn_PARTNER: return _PARTNER;
        case cn_KREDLIM: return _KREDLIM;
        case cn_ZAHLUNG: return _ZAHLUNG;
        case cn_PREISTELL: return _PREISTELL;
        case cn_AUFSCHL: return _AUFSCHL;
        case cn_RABATT: return _RABATT;
        case cn_RABATT_ST: return _RABATT_ST;
        case cn_BESONDEH: return _BESONDEH;
        case cn_GERAETE: return _GERAETE;
        case cn_FIRMA: return _FIRMA;
        case cn_BRANCHE: return _BRANCHE;
        case cn_MATCHCODE: return _MATCHCODE;
        case cn_NEUDATUM: return _NEUDATUM;
        case cn_DATUM: return _DATUM;
        case cn_USER: return _USER;
      }
      // Names not listed above are resolved by the base class.
      return base.obj2odbc(field_name);
    }
    public override bool is_loaded(string field_name) {
      // The switch has no cases because l_lazy stays empty and no field of this table is marked
      // lazy, so the base answers every name.
      switch (ts_tools.lostr(field_name)) {
      }
      return base.is_loaded(field_name);
    }
    public override Dictionary<string, object> as_dict() {
      // Base entries come first, then one entry per column keyed by its cn_ constant with the raw
      // backing value. The dictionary therefore holds the same stored forms that extract_dict
      // reads back.
      var res = base.as_dict();
      res.set_dict(cn_KDNR_INT, _KDNR_INT);
      res.set_dict(cn_KDNR, _KDNR);
      res.set_dict(cn_KDNR_PR, _KDNR_PR);
      res.set_dict(cn_NAME, _NAME);
      res.set_dict(cn_BEZEICH, _BEZEICH);
      res.set_dict(cn_LAND, _LAND);
      res.set_dict(cn_STRASSE, _STRASSE);
      res.set_dict(cn_PLZ, _PLZ);
      res.set_dict(cn_ORT, _ORT);
      res.set_dict(cn_POSTFACH, _POSTFACH);
      res.set_dict(cn_TELEFON, _TELEFON);
      res.set_dict(cn_TELEFON2, _TELEFON2);
      res.set_dict(cn_TELEFAX, _TELEFAX);
      res.set_dict(cn_EMAIL, _EMAIL);
      res.set_dict(cn_EINKAUF, _EINKAUF);
      res.set_dict(cn_TECHNIK, _TECHNIK);
      res.set_dict(cn_PARTNER, _PARTNER);
      res.set_dict(cn_KREDLIM, _KREDLIM);
      res.set_dict(cn_ZAHLUNG, _ZAHLUNG);
      res.set_dict(cn_PREISTELL, _PREISTELL);
      res.set_dict(cn_AUFSCHL, _AUFSCHL);
      res.set_dict(cn_RABATT, _RABATT);
      res.set_dict(cn_RABATT_ST, _RABATT_ST);
      res.set_dict(cn_BESONDEH, _BESONDEH);
      res.set_dict(cn_GERAETE, _GERAETE);
      res.set_dict(cn_FIRMA, _FIRMA);
      res.set_dict(cn_BRANCHE, _BRANCHE);
      res.set_dict(cn_MATCHCODE, _MATCHCODE);
      res.set_dict(cn_NEUDATUM, _NEUDATUM);
      res.set_dict(cn_DATUM, _DATUM);
      res.set_dict(cn_USER, _USER);
      return res;
    }
    public override void extract_dict(Dictionary<string, object> d) {
      // Base fields first. Then each backing field is passed by ref, so try_get_dict assigns it
      // directly, bypassing setters, trimming, cutting and events.
      base.extract_dict(d);
      d.try_get_dict(cn_KDNR_INT, ref _KDNR_INT);
      d.try_get_dict(cn_KDNR, ref _KDNR);
      d.try_get_dict(cn_KDNR_PR, ref _KDNR_PR);
      d.try_get_dict(cn_NAME, ref _NAME);
      d.try_get_dict(cn_BEZEICH, ref _BEZEICH);
      d.try_get_dict(cn_LAND, ref _LAND);
      d.try_get_dict(cn_STRASSE, ref _STRASSE);
      d.try_get_dict(cn_PLZ, ref _PLZ);
      d.try_get_dict(cn_ORT, ref _ORT);
      d.try_get_dict(cn_POSTFACH, ref _POSTFACH);
      d.try_get_dict(cn_TELEFON, ref _TELEFON);
      d.try_get_dict(cn_TELEFON2, ref _TELEFON2);
      d.try_get_dict(cn_TELEFAX, ref _TELEFAX);
      d.try_get_dict(cn_EMAIL, ref _EMAIL);
      d.try_get_dict(cn_EINKAUF, ref _EINKAUF);
      d.try_get_dict(cn_TECHNIK, ref _TECHNIK);
      d.try_get_dict(cn_PARTNER, ref _PARTNER);
      // KREDLIM is taken as the plain double, so a dictionary from as_dict round-trips without the
      // Dim factor.
      d.try_get_dict(cn_KREDLIM, ref _KREDLIM);
      d.try_get_dict(cn_ZAHLUNG, ref _ZAHLUNG);
      d.try_get_dict(cn_PREISTELL, ref _PREISTELL);
      // Percent fields expect stored percent numbers, so a dictionary must carry 25, not 0.25, for
      // 25 percent.
      d.try_get_dict(cn_AUFSCHL, ref _AUFSCHL);
      d.try_get_dict(cn_RABATT, ref _RABATT);
      d.try_get_dict(cn_RABATT_ST, ref _RABATT_ST);
      d.try_get_dict(cn_BESONDEH, ref _BESONDEH);
      d.try_get_dict(cn_GERAETE, ref _GERAETE);
      d.try_get_dict(cn_FIRMA, ref _FIRMA);
      d.try_get_dict(cn_BRANCHE, ref _BRANCHE);
      d.try_get_dict(cn_MATCHCODE, ref _MATCHCODE);
      d.try_get_dict(cn_NEUDATUM, ref _NEUDATUM);
      d.try_get_dict(cn_DATUM, ref _DATUM);
      d.try_get_dict(cn_USER, ref _USER);
    }
    #endregion // to_db_ support
  }
}
