/*
 * Maps one row of the lamelle9 table (fin embossing, hole grid, punch diameters, frame sizes, flow
 * coefficients and bend weight and price) onto a to_lamelle object, and describes that table to
 * the ns_tools layer. create_prop builds the table description once into static_prop: the CREATE
 * TABLE text, the field order and per-field display metadata. Values live in protected fields in
 * their storage units (mm, kg, currency) and move through several paths. The typed properties cut
 * strings, convert Dim values and raise change notifications. The indexer routes to those
 * properties, while as_sql_string and obj2odbc read the fields for writing out, and odbc2obj,
 * extract_dict and copy_from write the fields directly with no notification. init sets four
 * coefficient defaults and then, if lamelle_default is set, overwrites everything from that
 * template.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Data.Linq.Mapping;

namespace ns_clarion {
  /// <summary>
  /// LINQ to SQL maps the class to the same table name that n_dbt holds. The Column attributes
  /// below name backing fields through Storage, so LINQ reads and writes those fields, not the
  /// properties.
  /// </summary>
  [Table(Name = "lamelle9")]
  public class to_lamelle : ns_tools.to_db_, ns_tools.ti_ini_dict {
    /// <summary>
    /// Default table name. create_prop uses it only when the passed prop has no name of its own, so
    /// a prop with a custom n_dbt generates SQL for a different table than the Table attribute
    /// names.
    /// </summary>
    public const string n_dbt = "lamelle9";
    public const string dbt_comment =
      "Lamellenprägung und Raster; Einrichtung der Stanzmaschine";

    /// <summary>
    /// Column names, used as keys in the a_field list, the l_field_prop metadata, the indexer and
    /// the SQL and ODBC switches. Every one is lower-case, including the SD_ and C_xi ones, while
    /// the CREATE TABLE text spells those four columns in mixed case. Each switch passes the
    /// incoming name through lostr before matching. cn_comment doubles as the metadata key for each
    /// field's description.
    /// </summary>
    public const string cn_key              = "key";
    public const string cn_name             = "name";
    public const string cn_comment          = "comment";
    public const string cn_rohr_key         = "rohr_key";
    public const string cn_stanz_dia_t      = "stanz_dia_t";
    public const string cn_stanz_dia_h      = "stanz_dia_h";
    public const string cn_raster_h         = "raster_h";
    public const string cn_raster_t         = "raster_t";
    public const string cn_min_rah_addon    = "min_rah_addon";
    public const string cn_rah_o            = "rah_o";
    public const string cn_rah_u            = "rah_u";
    public const string cn_rah_l            = "rah_l";
    public const string cn_rah_r            = "rah_r";
    public const string cn_fluchtend        = "fluchtend";
    public const string cn_glattrohr        = "glattrohr";
    public const string cn_fin_form         = "fin_form";
    public const string cn_fin_form_short   = "fin_form_short";
    public const string cn_suffix           = "suffix";
    public const string cn_strukturaufschlag= "strukturaufschlag";
    public const string cn_SD_Nu_C          = "sd_nu_c";
    public const string cn_SD_Nu_n          = "sd_nu_n";
    public const string cn_C_xi             = "c_xi";
    public const string cn_SD_r             = "sd_r";
    public const string cn_bogen_gew        = "bogen_gew";
    public const string cn_bogen_preis      = "bogen_preis";
    public const string cn_official         = "official";
    public const string cn_experimental     = "experimental";
    public const string cn_active           = "active";

    /// <summary>
    /// Backing fields hold raw storage values. The Dim-typed properties keep plain numbers here, in
    /// millimetres except _bogen_gew (kg) and _bogen_preis (currency units). Strings start empty
    /// and numbers and flags start at zero or false, matching the column defaults in the CREATE
    /// statement.
    /// </summary>
    protected string _key = "";
    protected string _name = "";
    protected string _comment = "";
    protected string _rohr_key = "";
    protected double _stanz_dia_t = 0;
    protected double _stanz_dia_h = 0;
    protected double _raster_h = 0;
    protected double _raster_t = 0;
    protected double _min_rah_addon = 0;
    protected double _rah_o = 0;
    protected double _rah_u = 0;
    protected double _rah_l = 0;
    protected double _rah_r = 0;
    protected bool   _fluchtend = false;
    protected bool   _glattrohr = false;
    protected string _fin_form = "";
    protected string _fin_form_short = "";
    protected string _suffix = "";
    protected double _strukturaufschlag = 0;
    /// <summary>
    /// These four coefficients start at zero here, but init sets them to 0.31, 0.625, 10.5 and 0.81
    /// through their properties before any template copy.
    /// </summary>
    protected double _SD_Nu_C = 0;
    protected double _SD_Nu_n = 0;
    protected double _C_xi = 0;
    protected double _SD_r = 0;
    protected double _bogen_gew = 0;
    protected double _bogen_preis = 0;
    /// <summary>
    /// The three flags are BIT(1) columns; as_sql_string writes them as "1" or "0", and odbc2obj
    /// reads them back through Convert.ToBoolean.
    /// </summary>
    protected bool   _official = false;
    protected bool   _experimental = false;
    protected bool   _active = false;


    /// <summary>
    /// Fills in a table description, creating one if none is passed, and returns it. A passed prop
    /// keeps its own type, factory, name, comment and CREATE text, while the table metadata, field
    /// list, lazy and fragment sets and calc hook are always replaced. finish_create_prop runs
    /// last, once every part is in place.
    /// </summary>
    public static ns_tools.to_db_prop create_prop(
      ns_tools.to_db_prop res = null
    ) {
      if (res == null) {
        res = new ns_tools.to_db_prop();
      }

      // The type is set only when absent, so a passed prop may name a different type.
      if (res.dbt_type == null) {
        res.dbt_type = typeof (to_lamelle);
      }

      // While the static initializer of static_prop runs, static_prop is still null, so that first
      // call takes the else branch, and its factory sets dynamic_prop to that same object; prop()
      // returns it either way. The first branch is reached only when static_prop itself is passed
      // in later.
      if (res.create_dbt_object == null) {
        if (res == static_prop) {
          res.create_dbt_object = ns_tools.ts_tools.create_object<to_lamelle>;
        }
        else {
          // The lambda captures res, so each instance built through a custom prop answers prop()
          // with that prop instead of static_prop.
          res.create_dbt_object = () => {
            to_lamelle inst = ns_tools.ts_tools.create_object<to_lamelle>();
            inst.dynamic_prop = res;
            return inst;
          };
        }
      }

      // Name and comment come from the constants only when blank or whitespace, so a caller can
      // pre-set either one before calling.
      if (string.IsNullOrWhiteSpace(res.n_dbt)) {
        res.n_dbt = n_dbt;
      }

      if (string.IsNullOrWhiteSpace(res.dbt_comment)) {
        res.dbt_comment = dbt_comment;
      }

      // The statement is built from res.n_dbt, so a table name set before this call ends up in the
      // SQL, and the table comment goes through quote_sql_string. Column types and lengths here
      // must stay in step with the DbType strings on the properties and with the cut lengths in
      // the string setters, or saved values and the table will disagree.
      if (string.IsNullOrWhiteSpace(res.n_dbt_create)) {
        res.n_dbt_create =
          "CREATE TABLE IF NOT EXISTS `"+ res.n_dbt +"` ("
          + "`id` INT UNSIGNED NOT NULL AUTO_INCREMENT COMMENT 'Unique id', "
          + "`revision` INT UNSIGNED NOT NULL DEFAULT '0' COMMENT 'Revision counter', "
          + "`key` VARCHAR(30) NOT NULL DEFAULT '' COMMENT 'Schlüssel', "
          + "`name` VARCHAR(30) NOT NULL DEFAULT '' COMMENT 'Anzeigename', "
          + "`comment` VARCHAR(80) NOT NULL DEFAULT '' COMMENT 'Kommentar', "
          + "`rohr_key` VARCHAR(30) NOT NULL DEFAULT '' COMMENT 'Durchmesserkennung (für Stanzmaschine / Lamellen)', "
          + "`stanz_dia_t` DOUBLE NOT NULL DEFAULT '0' COMMENT '[mm] Lamellenstanzdurchmesser (elliptisch, Tiefe)', "
          + "`stanz_dia_h` DOUBLE NOT NULL DEFAULT '0' COMMENT '[mm] Lamellenstanzdurchmesser (elliptisch, Höhe)', "
          + "`raster_h` DOUBLE NOT NULL DEFAULT '0' COMMENT '[mm] Rastermaß (Höhe)', "
          + "`raster_t` DOUBLE NOT NULL DEFAULT '0' COMMENT '[mm] Rastermaß (Tiefe)', "
          + "`min_rah_addon` DOUBLE NOT NULL DEFAULT '0' COMMENT '[mm] Mindestrahmenüberstand (beide Seiten für Bautiefe)', "
          + "`rah_o` DOUBLE NOT NULL DEFAULT '0' COMMENT '[mm] Standardrahmen oben', "
          + "`rah_u` DOUBLE NOT NULL DEFAULT '0' COMMENT '[mm] Standardrahmen unten', "
          + "`rah_l` DOUBLE NOT NULL DEFAULT '0' COMMENT '[mm] Standardrahmen links', "
          + "`rah_r` DOUBLE NOT NULL DEFAULT '0' COMMENT '[mm] Standardrahmen rechts', "
          + "`fluchtend` BIT(1) NOT NULL DEFAULT b'0' COMMENT 'Fluchtendes Raster?', "
          + "`glattrohr` BIT(1) NOT NULL DEFAULT b'0' COMMENT 'Glattrohr, d.h. ohne Lamellen?', "
          + "`fin_form` VARCHAR(30) NOT NULL DEFAULT '' COMMENT 'Lamellenprägung', "
          + "`fin_form_short` VARCHAR(30) NOT NULL DEFAULT '' COMMENT 'Lamellenprägung in Combobox', "
          + "`suffix` VARCHAR(30) NOT NULL DEFAULT '' COMMENT 'Lamellenprägung in WT-Schlüssel', "
          + "`strukturaufschlag` DOUBLE NOT NULL DEFAULT '0' COMMENT '[mm] Strukturaufschlag', "
          + "`SD_Nu_C` DOUBLE NOT NULL DEFAULT '0' COMMENT 'Proportionalitätskonstante in der Nu-Beziehung (Luft, 0.31)', "
          + "`SD_Nu_n` DOUBLE NOT NULL DEFAULT '0' COMMENT 'Reynoldsexponent in der Nu-Beziehung (Luft, 0.625)', "
          + "`C_xi` DOUBLE NOT NULL DEFAULT '0' COMMENT 'Luftwiderstandsbeiwert', "
          + "`SD_r` DOUBLE NOT NULL DEFAULT '0' COMMENT 'Exponent alpha für Kondensat (0.81)', "
          + "`bogen_gew` DOUBLE NOT NULL DEFAULT '0' COMMENT '[kg] Gewicht eines kleinen Aufsteckbogens', "
          + "`bogen_preis` DOUBLE NOT NULL DEFAULT '0' COMMENT '[currency] Preis eines kleinen Aufsteckbogens', "
          + "`official` BIT(1) NOT NULL DEFAULT b'0' COMMENT 'Öffentlicher Eintrag für Kunden?', "
          + "`experimental` BIT(1) NOT NULL DEFAULT b'0' COMMENT 'Zu Testzwecken?', "
          + "`active` BIT(1) NOT NULL DEFAULT b'0' COMMENT 'Benutzbar?', "
          + "UNIQUE INDEX `id` (`id`)) COMMENT="+ ns_tools.ts_tools.quote_sql_string(res.dbt_comment) +";";
      }

      // Table-level metadata: the description, the column used for sorting (name) and a display
      // title. Unlike the name and comment above, this is overwritten on every call.
      res.l_dbt_prop = new Dictionary <string, object> {
        { cn_comment, dbt_comment },
        { "sort"    , cn_name     },
        { "title"   , "Lamellen"   }
      };

      // Column order for the table. It lists exactly the 28 cn_ columns and leaves out id and
      // revision, which get metadata below but no entry here.
      res.a_field = new string[] {
        cn_key, cn_name, cn_comment, cn_rohr_key,
        cn_stanz_dia_t, cn_stanz_dia_h, cn_raster_h, cn_raster_t, cn_min_rah_addon,
        cn_rah_o, cn_rah_u, cn_rah_l, cn_rah_r,
        cn_fluchtend, cn_glattrohr,
        cn_fin_form, cn_fin_form_short, cn_suffix, cn_strukturaufschlag,
        cn_SD_Nu_C, cn_SD_Nu_n, cn_C_xi, cn_SD_r,
        cn_bogen_gew, cn_bogen_preis,
        cn_official, cn_experimental, cn_active
      };

      // Created only when missing, so a passed prop can bring entries of its own. Dictionary.Add
      // throws ArgumentException for a key already present, so a passed l_field_prop that already
      // holds any of these names, id and revision included, makes this call fail.
      if (res.l_field_prop == null) {
        res.l_field_prop = new Dictionary<string, Dictionary <string, object>>();
      }
      // Per-field metadata: "head" is the caption, "type_name" the value kind (int, string, bool,
      // double or Dim), "max_len" mirrors the VARCHAR length and "dim" names the unit of a Dim
      // field.
      res.l_field_prop.Add("id", new Dictionary <string, object> {
        { "type_name", "int" } });
      res.l_field_prop.Add("revision", new Dictionary <string, object> {
        { cn_comment  , "revision counter" },
        { "type_name", "int" } });
      // The max_len of 30 matches VARCHAR(30) and the limit passed to cut_utf8_bytes in the key
      // setter.
      res.l_field_prop.Add(cn_key, new Dictionary <string, object> {
        { "max_len"      , 30         },
        { cn_comment     , "Schlüssel" },
        { "head"         , "Schlüssel" },
        { "type_name"    , "string"   } });
      res.l_field_prop.Add(cn_name, new Dictionary <string, object> {
        { "max_len"      , 30         },
        { cn_comment     , "Anzeigename" },
        { "head"         , "Name" },
        { "type_name"    , "string"   } });
      // The comment column is the only one with 80; its setter cuts to the same length.
      res.l_field_prop.Add(cn_comment, new Dictionary <string, object> {
        { "max_len"      , 80           },
        { cn_comment     , "Kommentar" },
        { "head"         , "Kommentar" },
        { "type_name"    , "string"   } });
      res.l_field_prop.Add(cn_rohr_key, new Dictionary <string, object> {
        { "max_len"      , 30             },
        { cn_comment     , "Durchmesserkennung (für Stanzmaschine / Lamellen)" },
        { "head"         , "Durchmesserkennung" },
        { "type_name"    , "string"       } });
      // Each length field carries "dim" = "mm", matching the millimetre numbers in the backing
      // fields and the Dim.mm factor in its property.
      res.l_field_prop.Add(cn_stanz_dia_t, new Dictionary <string, object> {
        { cn_comment     , "Lamellenstanzdurchmesser (elliptisch, Tiefe)" },
        { "dim"          , "mm" },
        { "head"         , "Lamellenstanzdurchmesser (Tiefe)" },
        { "type_name"    , "Dim"        } });
      res.l_field_prop.Add(cn_stanz_dia_h, new Dictionary <string, object> {
        { cn_comment     , "Lamellenstanzdurchmesser (elliptisch, Höhe)" },
        { "dim"          , "mm" },
        { "head"         , "Lamellenstanzdurchmesser (Höhe)" },
        { "type_name"    , "Dim"        } });
      res.l_field_prop.Add(cn_raster_h, new Dictionary <string, object> {
        { cn_comment     , "Rastermaß (Höhe)" },
        { "dim"          , "mm" },
        { "head"         , "Rastermaß (Höhe)" },
        { "type_name"    , "Dim"        } });
      res.l_field_prop.Add(cn_raster_t, new Dictionary <string, object> {
        { cn_comment     , "Rastermaß (Tiefe)" },
        { "dim"          , "mm" },
        { "head"         , "Rastermaß (Tiefe)" },
        { "type_name"    , "Dim"        } });
      res.l_field_prop.Add(cn_min_rah_addon, new Dictionary <string, object> {
        { cn_comment     , "Mindestrahmenüberstand (beide Seiten für Bautiefe)" },
        { "dim"          , "mm" },
        { "head"         , "Mindestrahmenüberstand" },
        { "type_name"    , "Dim"        } });
      res.l_field_prop.Add(cn_rah_o, new Dictionary <string, object> {
        { cn_comment     , "Standardrahmen oben" },
        { "dim"          , "mm" },
        { "head"         , "Standardrahmen oben" },
        { "type_name"    , "Dim"        } });
      res.l_field_prop.Add(cn_rah_u, new Dictionary <string, object> {
        { cn_comment     , "Standardrahmen unten" },
        { "dim"          , "mm" },
        { "head"         , "Standardrahmen unten" },
        { "type_name"    , "Dim"        } });
      res.l_field_prop.Add(cn_rah_l, new Dictionary <string, object> {
        { cn_comment     , "Standardrahmen links" },
        { "dim"          , "mm" },
        { "head"         , "Standardrahmen links" },
        { "type_name"    , "Dim"        } });
      res.l_field_prop.Add(cn_rah_r, new Dictionary <string, object> {
        { cn_comment     , "Standardrahmen rechts" },
        { "dim"          , "mm" },
        { "head"         , "Standardrahmen rechts" },
        { "type_name"    , "Dim"        } });
      res.l_field_prop.Add(cn_fluchtend, new Dictionary <string, object> {
        { cn_comment     , "Fluchtendes Raster?" },
        { "head"         , "Fluchtendes Raster?)" },
        { "type_name"    , "bool"   } });
      res.l_field_prop.Add(cn_glattrohr, new Dictionary <string, object> {
        { cn_comment     , "Glattrohr, d.h. ohne Lamellen?" },
        { "head"         , "Glattrohr?" },
        { "type_name"    , "bool"   } });
      res.l_field_prop.Add(cn_fin_form, new Dictionary <string, object> {
        { "max_len"      , 30            },
        { cn_comment     , "Lamellenprägung" },
        { "head"         , "Lamellenprägung" },
        { "type_name"    , "string"      } });
      res.l_field_prop.Add(cn_fin_form_short, new Dictionary <string, object> {
        { "max_len"      , 30            },
        { cn_comment     , "Lamellenprägung in Combobox" },
        { "head"         , "Lamellenprägung (kurz)" },
        { "type_name"    , "string"      } });
      res.l_field_prop.Add(cn_suffix, new Dictionary <string, object> {
        { "max_len"      , 30            },
        { cn_comment     , "Lamellenprägung in WT-Schlüssel" },
        { "head"         , "Typ-Suffix" },
        { "type_name"    , "string"      } });
      // strukturaufschlag is a length like the punch and frame sizes, so it gets "mm" and type Dim
      // too.
      res.l_field_prop.Add(cn_strukturaufschlag, new Dictionary <string, object> {
        { cn_comment     , "Strukturaufschlag" },
        { "dim"          , "mm" },
        { "head"         , "Strukturaufschlag" },
        { "type_name"    , "Dim"        } });
      // These four coefficients are typed double with no "dim" entry, since their properties
      // expose plain doubles instead of Dim.
      res.l_field_prop.Add(cn_SD_Nu_C, new Dictionary <string, object> {
        { cn_comment     , "Proportionalitätskonstante in der Nu-Beziehung (Luft, 0.31)" },
        { "head"         , "Proportionalitätskonstante in der Nu-Beziehung (Luft, 0.31)" },
        { "type_name"    , "double"     } });
      res.l_field_prop.Add(cn_SD_Nu_n, new Dictionary <string, object> {
        { cn_comment     , "Reynoldsexponent in der Nu-Beziehung (Luft, 0.625)" },
        { "head"         , "Reynoldsexponent in der Nu-Beziehung (Luft, 0.625)" },
        { "type_name"    , "double"     } });
      res.l_field_prop.Add(cn_C_xi, new Dictionary <string, object> {
        { cn_comment     , "Luftwiderstandsbeiwert" },
        { "head"         , "Luftwiderstandsbeiwert" },
        { "type_name"    , "double"     } });
      res.l_field_prop.Add(cn_SD_r, new Dictionary <string, object> {
        { cn_comment     , "Exponent alpha für Kondensat (0.81)" },
        { "head"         , "Exponent alpha für Kondensat" },
        { "type_name"    , "double"     } });
      // Weight and price use "kg" and "currency" instead of "mm", matching the Dim.kg and
      // Dim.currency factors in the bogen_gew and bogen_preis properties.
      res.l_field_prop.Add(cn_bogen_gew, new Dictionary <string, object> {
        { cn_comment     , "Gewicht eines kleinen Aufsteckbogens" },
        { "dim"          , "kg" },
        { "head"         , "Gewicht eines kleinen Aufsteckbogens" },
        { "type_name"    , "Dim"        } });
      res.l_field_prop.Add(cn_bogen_preis, new Dictionary <string, object> {
        { cn_comment     , "Preis eines kleinen Aufsteckbogens" },
        { "dim"          , "currency" },
        { "head"         , "Preis eines kleinen Aufsteckbogens" },
        { "type_name"    , "Dim"        } });
      res.l_field_prop.Add(cn_official, new Dictionary <string, object> {
        { cn_comment     , "Öffentlicher Eintrag für Kunden?" },
        { "head"         , "öffentlich" },
        { "type_name"    , "bool"   } });
      res.l_field_prop.Add(cn_experimental, new Dictionary <string, object> {
        { cn_comment     , "Zu Testzwecken?" },
        { "head"         , "experimentell" },
        { "type_name"    , "bool"   } });
      res.l_field_prop.Add(cn_active, new Dictionary <string, object> {
        { cn_comment     , "Benutzbar?" },
        { "head"         , "benutzbar" },
        { "type_name"    , "bool"   } });
      
      // No field of this table is marked lazy or as a fragment; both sets are replaced with empty
      // ones on each call.
      res.l_lazy = new HashSet<string> {
      };

      res.l_fragment = new HashSet<string> {
      };


      // Hooks this table into calculations; do_modify_calc has an empty body, so the passed calc
      // is left as it is.
      res.modify_calc = do_modify_calc;

      res.finish_create_prop();
      return res;
    }


    private static void do_modify_calc(ns_tools.to_calc calc) {
    }


    /// <summary>
    /// The string columns share one setter pattern: the value goes through cut_utf8_bytes with the
    /// column's VARCHAR length, and the result is compared with the stored one. OnPropertyChanged
    /// fires only on a real change, so a longer input that cuts down to the stored value raises
    /// nothing.
    /// </summary>
    [Column(Storage = "_key",
      DbType = "VARCHAR(30) NOT NULL DEFAULT ''")]
    public string key {
      get { return _key; }
      set {
        string n_val = ns_tools.ts_tools.cut_utf8_bytes(value, 30);
        if (n_val != _key) {
          _key = n_val;
          OnPropertyChanged(cn_key);
        }
      }
    }

    [Column(Storage = "_name",
      DbType = "VARCHAR(30) NOT NULL DEFAULT ''")]
    public string name {
      get { return _name; }
      set {
        string n_val = ns_tools.ts_tools.cut_utf8_bytes(value, 30);
        if (n_val != _name) {
          _name = n_val;
          OnPropertyChanged(cn_name);
        }
      }
    }

    [Column(Storage = "_comment",
      DbType = "VARCHAR(80) NOT NULL DEFAULT ''")]
    public string comment {
      get { return _comment; }
      set {
        string n_val = ns_tools.ts_tools.cut_utf8_bytes(value, 80);
        if (n_val != _comment) {
          _comment = n_val;
          OnPropertyChanged(cn_comment);
        }
      }
    }

    [Column(Storage = "_rohr_key",
      DbType = "VARCHAR(30) NOT NULL DEFAULT ''")]
    public string rohr_key {
      get { return _rohr_key; }
      set {
        string n_val = ns_tools.ts_tools.cut_utf8_bytes(value, 30);
        if (n_val != _rohr_key) {
          _rohr_key = n_val;
          OnPropertyChanged(cn_rohr_key);
        }
      }
    }

    /// <summary>
    /// Dim properties convert at the boundary. The getter multiplies the stored number by Dim.mm;
    /// the setter divides by Dim.mm and turns the quotient back into a double through dim2r. A
    /// stored 12.5 reads as 12.5 mm, and setting 12.5 mm stores 12.5. The check is exact double
    /// equality, so any difference counts as a change and notifies.
    /// </summary>
    [Column(Storage = "_stanz_dia_t",
      DbType = "DOUBLE NOT NULL DEFAULT '0'")]
    public ns_tools.Dim stanz_dia_t {
      get { return _stanz_dia_t * ns_tools.Dim.mm; }
      set {
        double n_val = ns_tools.Dim_tools.dim2r(value / ns_tools.Dim.mm);
        if (n_val != _stanz_dia_t) {
          _stanz_dia_t = n_val;
          OnPropertyChanged(cn_stanz_dia_t);
        }
      }
    }

    [Column(Storage = "_stanz_dia_h",
      DbType = "DOUBLE NOT NULL DEFAULT '0'")]
    public ns_tools.Dim stanz_dia_h {
      get { return _stanz_dia_h * ns_tools.Dim.mm; }
      set {
        double n_val = ns_tools.Dim_tools.dim2r(value / ns_tools.Dim.mm);
        if (n_val != _stanz_dia_h) {
          _stanz_dia_h = n_val;
          OnPropertyChanged(cn_stanz_dia_h);
        }
      }
    }

    [Column(Storage = "_raster_h",
      DbType = "DOUBLE NOT NULL DEFAULT '0'")]
    public ns_tools.Dim raster_h {
      get { return _raster_h * ns_tools.Dim.mm; }
      set {
        double n_val = ns_tools.Dim_tools.dim2r(value / ns_tools.Dim.mm);
        if (n_val != _raster_h) {
          _raster_h = n_val;
          OnPropertyChanged(cn_raster_h);
        }
      }
    }

    [Column(Storage = "_raster_t",
      DbType = "DOUBLE NOT NULL DEFAULT '0'")]
    public ns_tools.Dim raster_t {
      get { return _raster_t * ns_tools.Dim.mm; }
      set {
        double n_val = ns_tools.Dim_tools.dim2r(value / ns_tools.Dim.mm);
        if (n_val != _raster_t) {
          _raster_t = n_val;
          OnPropertyChanged(cn_raster_t);
        }
      }
    }

    /// <summary>
    /// Holds the minimum frame overhang; per its column comment this covers both sides of the
    /// depth, in the same mm storage as the other lengths.
    /// </summary>
    [Column(Storage = "_min_rah_addon",
      DbType = "DOUBLE NOT NULL DEFAULT '0'")]
    public ns_tools.Dim min_rah_addon {
      get { return _min_rah_addon * ns_tools.Dim.mm; }
      set {
        double n_val = ns_tools.Dim_tools.dim2r(value / ns_tools.Dim.mm);
        if (n_val != _min_rah_addon) {
          _min_rah_addon = n_val;
          OnPropertyChanged(cn_min_rah_addon);
        }
      }
    }

    [Column(Storage = "_rah_o",
      DbType = "DOUBLE NOT NULL DEFAULT '0'")]
    public ns_tools.Dim rah_o {
      get { return _rah_o * ns_tools.Dim.mm; }
      set {
        double n_val = ns_tools.Dim_tools.dim2r(value / ns_tools.Dim.mm);
        if (n_val != _rah_o) {
          _rah_o = n_val;
          OnPropertyChanged(cn_rah_o);
        }
      }
    }

    [Column(Storage = "_rah_u",
      DbType = "DOUBLE NOT NULL DEFAULT '0'")]
    public ns_tools.Dim rah_u {
      get { return _rah_u * ns_tools.Dim.mm; }
      set {
        double n_val = ns_tools.Dim_tools.dim2r(value / ns_tools.Dim.mm);
        if (n_val != _rah_u) {
          _rah_u = n_val;
          OnPropertyChanged(cn_rah_u);
        }
      }
    }

    [Column(Storage = "_rah_l",
      DbType = "DOUBLE NOT NULL DEFAULT '0'")]
    public ns_tools.Dim rah_l {
      get { return _rah_l * ns_tools.Dim.mm; }
      set {
        double n_val = ns_tools.Dim_tools.dim2r(value / ns_tools.Dim.mm);
        if (n_val != _rah_l) {
          _rah_l = n_val;
          OnPropertyChanged(cn_rah_l);
        }
      }
    }

    [Column(Storage = "_rah_r",
      DbType = "DOUBLE NOT NULL DEFAULT '0'")]
    public ns_tools.Dim rah_r {
      get { return _rah_r * ns_tools.Dim.mm; }
      set {
        double n_val = ns_tools.Dim_tools.dim2r(value / ns_tools.Dim.mm);
        if (n_val != _rah_r) {
          _rah_r = n_val;
          OnPropertyChanged(cn_rah_r);
        }
      }
    }

    /// <summary>
    /// Flags have no conversion; the notification fires only when the value flips.
    /// </summary>
    [Column(Storage = "_fluchtend",
      DbType = "BIT(1) NOT NULL DEFAULT b'0'")]
    public bool fluchtend {
      get { return _fluchtend; }
      set {
        bool n_val = value;
        if (n_val != _fluchtend) {
          _fluchtend = n_val;
          OnPropertyChanged(cn_fluchtend);
        }
      }
    }

    [Column(Storage = "_glattrohr",
      DbType = "BIT(1) NOT NULL DEFAULT b'0'")]
    public bool glattrohr {
      get { return _glattrohr; }
      set {
        bool n_val = value;
        if (n_val != _glattrohr) {
          _glattrohr = n_val;
          OnPropertyChanged(cn_glattrohr);
        }
      }
    }

    [Column(Storage = "_fin_form",
      DbType = "VARCHAR(30) NOT NULL DEFAULT ''")]
    public string fin_form {
      get { return _fin_form; }
      set {
        string n_val = ns_tools.ts_tools.cut_utf8_bytes(value, 30);
        if (n_val != _fin_form) {
          _fin_form = n_val;
          OnPropertyChanged(cn_fin_form);
        }
      }
    }

    [Column(Storage = "_fin_form_short",
      DbType = "VARCHAR(30) NOT NULL DEFAULT ''")]
    public string fin_form_short {
      get { return _fin_form_short; }
      set {
        string n_val = ns_tools.ts_tools.cut_utf8_bytes(value, 30);
        if (n_val != _fin_form_short) {
          _fin_form_short = n_val;
          OnPropertyChanged(cn_fin_form_short);
        }
      }
    }

    [Column(Storage = "_suffix",
      DbType = "VARCHAR(30) NOT NULL DEFAULT ''")]
    public string suffix {
      get { return _suffix; }
      set {
        string n_val = ns_tools.ts_tools.cut_utf8_bytes(value, 30);
        if (n_val != _suffix) {
          _suffix = n_val;
          OnPropertyChanged(cn_suffix);
        }
      }
    }

    [Column(Storage = "_strukturaufschlag",
      DbType = "DOUBLE NOT NULL DEFAULT '0'")]
    public ns_tools.Dim strukturaufschlag {
      get { return _strukturaufschlag * ns_tools.Dim.mm; }
      set {
        double n_val = ns_tools.Dim_tools.dim2r(value / ns_tools.Dim.mm);
        if (n_val != _strukturaufschlag) {
          _strukturaufschlag = n_val;
          OnPropertyChanged(cn_strukturaufschlag);
        }
      }
    }

    /// <summary>
    /// The coefficients are stored exactly as given, with no unit factor or cut, unlike the Dim
    /// columns.
    /// </summary>
    [Column(Storage = "_SD_Nu_C",
      DbType = "DOUBLE NOT NULL DEFAULT '0'")]
    public double SD_Nu_C {
      get { return _SD_Nu_C; }
      set {
        double n_val = value;
        if (n_val != _SD_Nu_C) {
          _SD_Nu_C = n_val;
          OnPropertyChanged(cn_SD_Nu_C);
        }
      }
    }

    [Column(Storage = "_SD_Nu_n",
      DbType = "DOUBLE NOT NULL DEFAULT '0'")]
    public double SD_Nu_n {
      get { return _SD_Nu_n; }
      set {
        double n_val = value;
        if (n_val != _SD_Nu_n) {
          _SD_Nu_n = n_val;
          OnPropertyChanged(cn_SD_Nu_n);
        }
      }
    }

    [Column(Storage = "_C_xi",
      DbType = "DOUBLE NOT NULL DEFAULT '0'")]
    public double C_xi {
      get { return _C_xi; }
      set {
        double n_val = value;
        if (n_val != _C_xi) {
          _C_xi = n_val;
          OnPropertyChanged(cn_C_xi);
        }
      }
    }

    [Column(Storage = "_SD_r",
      DbType = "DOUBLE NOT NULL DEFAULT '0'")]
    public double SD_r {
      get { return _SD_r; }
      set {
        double n_val = value;
        if (n_val != _SD_r) {
          _SD_r = n_val;
          OnPropertyChanged(cn_SD_r);
        }
      }
    }

    /// <summary>
    /// Same pattern as the lengths, with Dim.kg as the factor: setting 0.2 kg stores 0.2.
    /// </summary>
    [Column(Storage = "_bogen_gew",
      DbType = "DOUBLE NOT NULL DEFAULT '0'")]
    public ns_tools.Dim bogen_gew {
      get { return _bogen_gew * ns_tools.Dim.kg; }
      set {
        double n_val = ns_tools.Dim_tools.dim2r(value / ns_tools.Dim.kg);
        if (n_val != _bogen_gew) {
          _bogen_gew = n_val;
          OnPropertyChanged(cn_bogen_gew);
        }
      }
    }

    /// <summary>
    /// The price uses Dim.currency as its factor, so the stored number is in currency units.
    /// </summary>
    [Column(Storage = "_bogen_preis",
      DbType = "DOUBLE NOT NULL DEFAULT '0'")]
    public ns_tools.Dim bogen_preis {
      get { return _bogen_preis * ns_tools.Dim.currency; }
      set {
        double n_val = ns_tools.Dim_tools.dim2r(value / ns_tools.Dim.currency);
        if (n_val != _bogen_preis) {
          _bogen_preis = n_val;
          OnPropertyChanged(cn_bogen_preis);
        }
      }
    }

    [Column(Storage = "_official",
      DbType = "BIT(1) NOT NULL DEFAULT b'0'")]
    public bool official {
      get { return _official; }
      set {
        bool n_val = value;
        if (n_val != _official) {
          _official = n_val;
          OnPropertyChanged(cn_official);
        }
      }
    }

    [Column(Storage = "_experimental",
      DbType = "BIT(1) NOT NULL DEFAULT b'0'")]
    public bool experimental {
      get { return _experimental; }
      set {
        bool n_val = value;
        if (n_val != _experimental) {
          _experimental = n_val;
          OnPropertyChanged(cn_experimental);
        }
      }
    }

    [Column(Storage = "_active",
      DbType = "BIT(1) NOT NULL DEFAULT b'0'")]
    public bool active {
      get { return _active; }
      set {
        bool n_val = value;
        if (n_val != _active) {
          _active = n_val;
          OnPropertyChanged(cn_active);
        }
      }
    }


    /// <summary>
    /// Appends a space and the name to the base text; res starts empty, so the branch runs on every
    /// call.
    /// </summary>
    public override string ToString() {
      string res = "";
      if (res == "") {
        res = base.ToString();
        res += " "+ this.name;
      }
      return res;
    }


    /// <summary>
    /// Returns dynamic_prop when a custom factory set it, otherwise the shared static_prop, so
    /// metadata lookups follow whichever prop built the instance.
    /// </summary>
    public override ns_tools.to_db_prop prop() {
      return this.dynamic_prop ?? static_prop;
    }


    /// <summary>
    /// Template for init: when set, each instance that runs init takes all column values and the
    /// dirty flag from it. While null, instances keep only the four coefficient defaults.
    /// </summary>
    public static to_lamelle lamelle_default = null;
    /// <summary>
    /// Built once at type initialization by create_prop with no argument. It is the fallback for
    /// prop().
    /// </summary>
    public static readonly ns_tools.to_db_prop  static_prop = create_prop();

    public override void finalize() {
      base.finalize();
    }


    /// <summary>
    /// Copies every column's backing field straight from src after base.copy_from, so nothing is
    /// cut or converted and no change is notified. The cast throws InvalidCastException when src0
    /// is not a to_lamelle.
    /// </summary>
    public override void copy_from(object src0) {
      to_lamelle src = (to_lamelle) src0;
      base.copy_from(src);
      _key = src._key;
      _name = src._name;
      _comment = src._comment;
      _rohr_key = src._rohr_key;
      _stanz_dia_t = src._stanz_dia_t;
      _stanz_dia_h = src._stanz_dia_h;
      _raster_h = src._raster_h;
      _raster_t = src._raster_t;
      _min_rah_addon = src._min_rah_addon;
      _rah_o = src._rah_o;
      _rah_u = src._rah_u;
      _rah_l = src._rah_l;
      _rah_r = src._rah_r;
      _fluchtend = src._fluchtend;
      _glattrohr = src._glattrohr;
      _fin_form = src._fin_form;
      _fin_form_short = src._fin_form_short;
      _suffix = src._suffix;
      _strukturaufschlag = src._strukturaufschlag;
      _SD_Nu_C = src._SD_Nu_C;
      _SD_Nu_n = src._SD_Nu_n;
      _C_xi = src._C_xi;
      _SD_r = src._SD_r;
      _bogen_gew = src._bogen_gew;
      _bogen_preis = src._bogen_preis;
      _official = src._official;
      _experimental = src._experimental;
      _active = src._active;
    
      // Set after base.copy_from, so the source's dirty flag is the one that remains, whatever the
      // base step did to it.
      this.dirty = src.dirty;
    }


    /// <summary>
    /// Name-based access goes through the typed properties, so writes get the same cuts,
    /// conversions and notifications as direct property sets. Names not listed fall through to the
    /// base indexer. The getter returns Dim values for the Dim columns, unlike obj2odbc, which
    /// returns raw doubles.
    /// </summary>
    public override object this[string field_name]
    {
      get {
        switch (ns_tools.ts_tools.lostr(field_name)) {
          case cn_key: return this.key;
          case cn_name: return this.name;
          case cn_comment: return this.comment;
          case cn_rohr_key: return this.rohr_key;
          case cn_stanz_dia_t: return this.stanz_dia_t;
          case cn_stanz_dia_h: return this.stanz_dia_h;
          case cn_raster_h: return this.raster_h;
          case cn_raster_t: return this.raster_t;
          case cn_min_rah_addon: return this.min_rah_addon;
          case cn_rah_o: return this.rah_o;
          case cn_rah_u: return this.rah_u;
          case cn_rah_l: return this.rah_l;
          case cn_rah_r: return this.rah_r;
          case cn_fluchtend: return this.fluchtend;
          case cn_glattrohr: return this.glattrohr;
          case cn_fin_form: return this.fin_form;
          case cn_fin_form_short: return this.fin_form_short;
          case cn_suffix: return this.suffix;
          case cn_strukturaufschlag: return this.strukturaufschlag;
          case cn_SD_Nu_C: return this.SD_Nu_C;
          case cn_SD_Nu_n: return this.SD_Nu_n;
          case cn_C_xi: return this.C_xi;
          case cn_SD_r: return this.SD_r;
          case cn_bogen_gew: return this.bogen_gew;
          case cn_bogen_preis: return this.bogen_preis;
          case cn_official: return this.official;
          case cn_experimental: return this.experimental;
          case cn_active: return this.active;
        }
        return base[field_name];
      }
      // The casts from object apply no user-defined conversions. A Dim column needs a Dim, a
      // coefficient a boxed double and a flag a boxed bool, or InvalidCastException is thrown. For
      // example, a boxed int 5 for sd_nu_c fails; 5.0 works.
      set {
        switch (ns_tools.ts_tools.lostr(field_name)) {
          case cn_key: this.key = (string) value; break;
          case cn_name: this.name = (string) value; break;
          case cn_comment: this.comment = (string) value; break;
          case cn_rohr_key: this.rohr_key = (string) value; break;
          case cn_stanz_dia_t: this.stanz_dia_t = (ns_tools.Dim) value; break;
          case cn_stanz_dia_h: this.stanz_dia_h = (ns_tools.Dim) value; break;
          case cn_raster_h: this.raster_h = (ns_tools.Dim) value; break;
          case cn_raster_t: this.raster_t = (ns_tools.Dim) value; break;
          case cn_min_rah_addon: this.min_rah_addon = (ns_tools.Dim) value; break;
          case cn_rah_o: this.rah_o = (ns_tools.Dim) value; break;
          case cn_rah_u: this.rah_u = (ns_tools.Dim) value; break;
          case cn_rah_l: this.rah_l = (ns_tools.Dim) value; break;
          case cn_rah_r: this.rah_r = (ns_tools.Dim) value; break;
          case cn_fluchtend: this.fluchtend = (bool) value; break;
          case cn_glattrohr: this.glattrohr = (bool) value; break;
          case cn_fin_form: this.fin_form = (string) value; break;
          case cn_fin_form_short: this.fin_form_short = (string) value; break;
          case cn_suffix: this.suffix = (string) value; break;
          case cn_strukturaufschlag: this.strukturaufschlag = (ns_tools.Dim) value; break;
          case cn_SD_Nu_C: this.SD_Nu_C = (double) value; break;
          case cn_SD_Nu_n: this.SD_Nu_n = (double) value; break;
          case cn_C_xi: this.C_xi = (double) value; break;
          case cn_SD_r: this.SD_r = (double) value; break;
          case cn_bogen_gew: this.bogen_gew = (ns_tools.Dim) value; break;
          case cn_bogen_preis: this.bogen_preis = (ns_tools.Dim) value; break;
          case cn_official: this.official = (bool) value; break;
          case cn_experimental: this.experimental = (bool) value; break;
          case cn_active: this.active = (bool) value; break;
          default: base[field_name] = value; break;
        }
      }
    }


    /// <summary>
    /// Builds the SQL literal for one column from the raw backing values. Strings go through
    /// quote_sql_string. Numbers use G17 with the invariant culture, so the decimal separator is a
    /// dot whatever the current culture is and the double round-trips. Flags become "1" or "0" for
    /// the BIT(1) columns, so true gives "1". Unknown names go to the base.
    /// </summary>
    public override string as_sql_string(string field_name) {
      switch (ns_tools.ts_tools.lostr(field_name)) {
        case cn_key: return ns_tools.ts_tools.quote_sql_string(_key);
        case cn_name: return ns_tools.ts_tools.quote_sql_string(_name);
        case cn_comment: return ns_tools.ts_tools.quote_sql_string(_comment);
        case cn_rohr_key: return ns_tools.ts_tools.quote_sql_string(_rohr_key);
        case cn_stanz_dia_t: return _stanz_dia_t.ToString("G17", CultureInfo.InvariantCulture);
        case cn_stanz_dia_h: return _stanz_dia_h.ToString("G17", CultureInfo.InvariantCulture);
        case cn_raster_h: return _raster_h.ToString("G17", CultureInfo.InvariantCulture);
        case cn_raster_t: return _raster_t.ToString("G17", CultureInfo.InvariantCulture);
        case cn_min_rah_addon: return _min_rah_addon.ToString("G17", CultureInfo.InvariantCulture);
        case cn_rah_o: return _rah_o.ToString("G17", CultureInfo.InvariantCulture);
        case cn_rah_u: return _rah_u.ToString("G17", CultureInfo.InvariantCulture);
        case cn_rah_l: return _rah_l.ToString("G17", CultureInfo.InvariantCulture);
        case cn_rah_r: return _rah_r.ToString("G17", CultureInfo.InvariantCulture);
        case cn_fluchtend: return (_fluchtend) ? "1":"0";
        case cn_glattrohr: return (_glattrohr) ? "1":"0";
        case cn_fin_form: return ns_tools.ts_tools.quote_sql_string(_fin_form);
        case cn_fin_form_short: return ns_tools.ts_tools.quote_sql_string(_fin_form_short);
        case cn_suffix: return ns_tools.ts_tools.quote_sql_string(_suffix);
        case cn_strukturaufschlag: return _strukturaufschlag.ToString("G17", CultureInfo.InvariantCulture);
        case cn_SD_Nu_C: return _SD_Nu_C.ToString("G17", CultureInfo.InvariantCulture);
        case cn_SD_Nu_n: return _SD_Nu_n.ToString("G17", CultureInfo.InvariantCulture);
        case cn_C_xi: return _C_xi.ToString("G17", CultureInfo.InvariantCulture);
        case cn_SD_r: return _SD_r.ToString("G17", CultureInfo.InvariantCulture);
        case cn_bogen_gew: return _bogen_gew.ToString("G17", CultureInfo.InvariantCulture);
        case cn_bogen_preis: return _bogen_preis.ToString("G17", CultureInfo.InvariantCulture);
        case cn_official: return (_official) ? "1":"0";
        case cn_experimental: return (_experimental) ? "1":"0";
        case cn_active: return (_active) ? "1":"0";
      }
      return base.as_sql_string(field_name);
    }


    /// <summary>
    /// Loads one value read from the database into its backing field, bypassing the setters, so no
    /// cut and no notification happen. Numbers and flags go through Convert, which accepts numeric
    /// boxes (a boxed 1 gives true, 0 false) and throws InvalidCastException for DBNull.
    /// </summary>
    public override void odbc2obj(string field_name, object o) {
      switch (ns_tools.ts_tools.lostr(field_name)) {
        case cn_key: _key = get_string(o); break;
        case cn_name: _name = get_string(o); break;
        case cn_comment: _comment = get_string(o); break;
        case cn_rohr_key: _rohr_key = get_string(o); break;
        case cn_stanz_dia_t: _stanz_dia_t = Convert.ToDouble(o); break;
        case cn_stanz_dia_h: _stanz_dia_h = Convert.ToDouble(o); break;
        case cn_raster_h: _raster_h = Convert.ToDouble(o); break;
        case cn_raster_t: _raster_t = Convert.ToDouble(o); break;
        case cn_min_rah_addon: _min_rah_addon = Convert.ToDouble(o); break;
        case cn_rah_o: _rah_o = Convert.ToDouble(o); break;
        case cn_rah_u: _rah_u = Convert.ToDouble(o); break;
        case cn_rah_l: _rah_l = Convert.ToDouble(o); break;
        case cn_rah_r: _rah_r = Convert.ToDouble(o); break;
        case cn_fluchtend: _fluchtend = Convert.ToBoolean(o); break;
        case cn_glattrohr: _glattrohr = Convert.ToBoolean(o); break;
        case cn_fin_form: _fin_form = get_string(o); break;
        case cn_fin_form_short: _fin_form_short = get_string(o); break;
        case cn_suffix: _suffix = get_string(o); break;
        case cn_strukturaufschlag: _strukturaufschlag = Convert.ToDouble(o); break;
        case cn_SD_Nu_C: _SD_Nu_C = Convert.ToDouble(o); break;
        case cn_SD_Nu_n: _SD_Nu_n = Convert.ToDouble(o); break;
        case cn_C_xi: _C_xi = Convert.ToDouble(o); break;
        case cn_SD_r: _SD_r = Convert.ToDouble(o); break;
        case cn_bogen_gew: _bogen_gew = Convert.ToDouble(o); break;
        case cn_bogen_preis: _bogen_preis = Convert.ToDouble(o); break;
        case cn_official: _official = Convert.ToBoolean(o); break;
        case cn_experimental: _experimental = Convert.ToBoolean(o); break;
        case cn_active: _active = Convert.ToBoolean(o); break;
        default: base.odbc2obj(field_name, o); break;
      }
    }

    /// <summary>
    /// Counterpart of odbc2obj: returns the raw stored value, doubles in storage units instead of
    /// Dim, for the database layer. Unknown names go to the base.
    /// </summary>
    public override object obj2odbc(string field_name) {
      switch (ns_tools.ts_tools.lostr(field_name)) {
        case cn_key: return _key;
        case cn_name: return _name;
        case cn_comment: return _comment;
        case cn_rohr_key: return _rohr_key;
        case cn_stanz_dia_t: return _stanz_dia_t;
        case cn_stanz_dia_h: return _stanz_dia_h;
        case cn_raster_h: return _raster_h;
        case cn_raster_t: return _raster_t;
        case cn_min_rah_addon: return _min_rah_addon;
        case cn_rah_o: return _rah_o;
        case cn_rah_u: return _rah_u;
        case cn_rah_l: return _rah_l;
        case cn_rah_r: return _rah_r;
        case cn_fluchtend: return _fluchtend;
        case cn_glattrohr: return _glattrohr;
        case cn_fin_form: return _fin_form;
        case cn_fin_form_short: return _fin_form_short;
        case cn_suffix: return _suffix;
        case cn_strukturaufschlag: return _strukturaufschlag;
        case cn_SD_Nu_C: return _SD_Nu_C;
        case cn_SD_Nu_n: return _SD_Nu_n;
        case cn_C_xi: return _C_xi;
        case cn_SD_r: return _SD_r;
        case cn_bogen_gew: return _bogen_gew;
        case cn_bogen_preis: return _bogen_preis;
        case cn_official: return _official;
        case cn_experimental: return _experimental;
        case cn_active: return _active;
      }
      return base.obj2odbc(field_name);
    }

    /// <summary>
    /// No field of this table is lazy, so the switch holds only its default and every name is
    /// answered by the base.
    /// </summary>
    public override bool is_loaded(string field_name) {
      switch (ns_tools.ts_tools.lostr(field_name)) {
        default: return base.is_loaded(field_name);
      }
    }

    /// <summary>
    /// Extends the base dictionary with raw backing values: Dim columns appear as plain numbers in
    /// their storage units, matching what extract_dict reads back into the same fields.
    /// </summary>
    public override Dictionary<string, object> as_dict() {
      Dictionary<string, object> res = base.as_dict();
      ns_tools.ts_tools.set_dict(res, cn_key, _key);
      ns_tools.ts_tools.set_dict(res, cn_name, _name);
      ns_tools.ts_tools.set_dict(res, cn_comment, _comment);
      ns_tools.ts_tools.set_dict(res, cn_rohr_key, _rohr_key);
      ns_tools.ts_tools.set_dict(res, cn_stanz_dia_t, _stanz_dia_t);
      ns_tools.ts_tools.set_dict(res, cn_stanz_dia_h, _stanz_dia_h);
      ns_tools.ts_tools.set_dict(res, cn_raster_h, _raster_h);
      ns_tools.ts_tools.set_dict(res, cn_raster_t, _raster_t);
      ns_tools.ts_tools.set_dict(res, cn_min_rah_addon, _min_rah_addon);
      ns_tools.ts_tools.set_dict(res, cn_rah_o, _rah_o);
      ns_tools.ts_tools.set_dict(res, cn_rah_u, _rah_u);
      ns_tools.ts_tools.set_dict(res, cn_rah_l, _rah_l);
      ns_tools.ts_tools.set_dict(res, cn_rah_r, _rah_r);
      ns_tools.ts_tools.set_dict(res, cn_fluchtend, _fluchtend);
      ns_tools.ts_tools.set_dict(res, cn_glattrohr, _glattrohr);
      ns_tools.ts_tools.set_dict(res, cn_fin_form, _fin_form);
      ns_tools.ts_tools.set_dict(res, cn_fin_form_short, _fin_form_short);
      ns_tools.ts_tools.set_dict(res, cn_suffix, _suffix);
      ns_tools.ts_tools.set_dict(res, cn_strukturaufschlag, _strukturaufschlag);
      ns_tools.ts_tools.set_dict(res, cn_SD_Nu_C, _SD_Nu_C);
      ns_tools.ts_tools.set_dict(res, cn_SD_Nu_n, _SD_Nu_n);
      ns_tools.ts_tools.set_dict(res, cn_C_xi, _C_xi);
      ns_tools.ts_tools.set_dict(res, cn_SD_r, _SD_r);
      ns_tools.ts_tools.set_dict(res, cn_bogen_gew, _bogen_gew);
      ns_tools.ts_tools.set_dict(res, cn_bogen_preis, _bogen_preis);
      ns_tools.ts_tools.set_dict(res, cn_official, _official);
      ns_tools.ts_tools.set_dict(res, cn_experimental, _experimental);
      ns_tools.ts_tools.set_dict(res, cn_active, _active);
      return res;
    }

    /// <summary>
    /// Reads base fields first, then each column key by ref into its backing field. Like odbc2obj,
    /// this bypasses the setters, so values are not cut or converted and no change is notified.
    /// </summary>
    public override void extract_dict(Dictionary<string, object> d) {
      base.extract_dict(d);
      ns_tools.ts_tools.try_get_dict(d, cn_key, ref _key);
      ns_tools.ts_tools.try_get_dict(d, cn_name, ref _name);
      ns_tools.ts_tools.try_get_dict(d, cn_comment, ref _comment);
      ns_tools.ts_tools.try_get_dict(d, cn_rohr_key, ref _rohr_key);
      ns_tools.ts_tools.try_get_dict(d, cn_stanz_dia_t, ref _stanz_dia_t);
      ns_tools.ts_tools.try_get_dict(d, cn_stanz_dia_h, ref _stanz_dia_h);
      ns_tools.ts_tools.try_get_dict(d, cn_raster_h, ref _raster_h);
      ns_tools.ts_tools.try_get_dict(d, cn_raster_t, ref _raster_t);
      ns_tools.ts_tools.try_get_dict(d, cn_min_rah_addon, ref _min_rah_addon);
      ns_tools.ts_tools.try_get_dict(d, cn_rah_o, ref _rah_o);
      ns_tools.ts_tools.try_get_dict(d, cn_rah_u, ref _rah_u);
      ns_tools.ts_tools.try_get_dict(d, cn_rah_l, ref _rah_l);
      ns_tools.ts_tools.try_get_dict(d, cn_rah_r, ref _rah_r);
      ns_tools.ts_tools.try_get_dict(d, cn_fluchtend, ref _fluchtend);
      ns_tools.ts_tools.try_get_dict(d, cn_glattrohr, ref _glattrohr);
      ns_tools.ts_tools.try_get_dict(d, cn_fin_form, ref _fin_form);
      ns_tools.ts_tools.try_get_dict(d, cn_fin_form_short, ref _fin_form_short);
      ns_tools.ts_tools.try_get_dict(d, cn_suffix, ref _suffix);
      ns_tools.ts_tools.try_get_dict(d, cn_strukturaufschlag, ref _strukturaufschlag);
      ns_tools.ts_tools.try_get_dict(d, cn_SD_Nu_C, ref _SD_Nu_C);
      ns_tools.ts_tools.try_get_dict(d, cn_SD_Nu_n, ref _SD_Nu_n);
      ns_tools.ts_tools.try_get_dict(d, cn_C_xi, ref _C_xi);
      ns_tools.ts_tools.try_get_dict(d, cn_SD_r, ref _SD_r);
      ns_tools.ts_tools.try_get_dict(d, cn_bogen_gew, ref _bogen_gew);
      ns_tools.ts_tools.try_get_dict(d, cn_bogen_preis, ref _bogen_preis);
      ns_tools.ts_tools.try_get_dict(d, cn_official, ref _official);
      ns_tools.ts_tools.try_get_dict(d, cn_experimental, ref _experimental);
      ns_tools.ts_tools.try_get_dict(d, cn_active, ref _active);
    }


    /// <summary>
    /// Area of the elliptical punch hole from its two diameters, pi/4 times depth times height. For
    /// example, 10 mm and 8 mm give about 62.83. Either diameter left at its default of zero makes
    /// the area zero.
    /// </summary>
    public ns_tools.Dim stanz_area => (Math.PI / 4) * this.stanz_dia_t * this.stanz_dia_h;

    /// <summary>
    /// The defaults are set through the properties after base.init, so they raise change
    /// notifications. If lamelle_default is set, copy_from then overwrites every column and the
    /// dirty flag from the template, so the template's values win over these four defaults.
    /// </summary>
    public override void init() {
      base.init();
      SD_Nu_C = 0.31;
      SD_Nu_n = 0.625;
      C_xi = 10.5;
      SD_r = 0.81;
      if (lamelle_default != null) {
        copy_from(lamelle_default);
      }
    }
  }
}
