/*
 * Maps rows of the kernrohr7 table to objects and describes that table to a generic database
 * layer. create_prop builds a to_db_prop descriptor with the CREATE TABLE statement, the field
 * list and per-field metadata; static_prop holds one built when the type loads, and prop() prefers
 * an instance's own dynamic_prop over it. Each column has a protected backing field in storage
 * units (mm, kg, percent, plain strings and bools) and a public property that converts to Dim or a
 * fraction and raises OnPropertyChanged only on a real change. The string-keyed indexer,
 * as_sql_string, odbc2obj, obj2odbc, as_dict, extract_dict and copy_from all switch over the same
 * cn_ names and hand unknown names to the base class; the last five move raw backing values
 * without going through the setters. Prices and article descriptions are read through
 * do_id_access, and the trait properties at the end derive diameters, wall thickness and
 * cross-section from the stored geometry.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Globalization;
using System.Linq.Expressions;
using ns_tools;

namespace ns_clarion {
    /// <summary>
    /// The Table name must match n_dbt and the name used in the CREATE TABLE text, since both the
    /// mapping attributes and the generated SQL address the same table.
    /// </summary>
    [Table (Name = "kernrohr7")]
    public class to_kernrohr: to_db_, ti_ini_dict { 
        /// <summary>
        /// Default table name and comment; create_prop copies these into a descriptor only when the
        /// caller left those slots blank, so a custom descriptor can point the same class at
        /// another table.
        /// </summary>
        public const string n_dbt = "kernrohr7";
        public const string dbt_comment = "Kernrohre";
        /// <summary>
        /// Column-name constants are all lowercase because every name-based switch below first
        /// passes the incoming name through ts_tools.lostr and then matches against these values.
        /// </summary>
        public const string cn_key = "key";
        public const string cn_rohr_key = "rohr_key";
        public const string cn_name = "name";
        public const string cn_comment = "comment";
        public const string cn_mat_key = "mat_key";
        public const string cn_wandst_org = "wandst_org";
        public const string cn_adia_t_org = "adia_t_org";
        public const string cn_adia_h_org = "adia_h_org";
        public const string cn_adia_display = "adia_display";
        public const string cn_idia_stanz_rah = "idia_stanz_rah";
        public const string cn_idia_stanz_sam = "idia_stanz_sam";
        public const string cn_aufweitung = "aufweitung";
        public const string cn_verzug = "verzug";
        public const string cn_art_idx = "art_idx";
        public const string cn_art_id = "art_id";
        public const string cn_price = "price";
        public const string cn_art_desc = "art_desc";
        public const string cn_ansch_gew = "ansch_gew";
        public const string cn_arta_idx = "arta_idx";
        public const string cn_arta_id = "arta_id";
        public const string cn_pricea = "pricea";
        public const string cn_arta_desc = "arta_desc";
        public const string cn_official = "official";
        public const string cn_experimental = "experimental";
        public const string cn_active = "active";

        /// <summary>
        /// Fills a descriptor in place and returns it. Type, factory, table name, comment and
        /// create statement are set only if still empty, while l_dbt_prop, a_field, l_lazy,
        /// l_fragment and modify_calc are always overwritten. Field metadata is appended with
        /// Dictionary.Add, which throws ArgumentException on a duplicate key, so a descriptor whose
        /// l_field_prop already holds any of these names cannot be passed in.
        /// </summary>
        public static  to_db_prop create_prop (to_db_prop res = null) {
            if (res == null) { res = new to_db_prop (); }
            // Leaving an already set dbt_type alone lets a caller reuse this routine for a
            // descriptor that names a different type.
            if (res.dbt_type == null) { res.dbt_type = typeof (to_kernrohr); }
            if (res.create_dbt_object == null) {
                // When res is the shared static_prop, new objects get no dynamic_prop and prop()
                // falls back to static_prop for them.
                if (res == static_prop) { res.create_dbt_object = () => { return ts_tools.create_object<to_kernrohr> (); }; }
                else {
                    // For any other descriptor the lambda captures res, so each object it creates
                    // points back at that same descriptor and prop() returns it instead of
                    // static_prop.
                    res.create_dbt_object = () => {
                        to_kernrohr o = ts_tools.create_object<to_kernrohr> ();
                        o.dynamic_prop = res; // circular !!; traits by ctor->dynamic_prop->static_prop
                        return o;
                    };
                }
            }
            // These two assignments must run before the create statement below, which embeds
            // res.n_dbt as the table name and res.dbt_comment as the table comment.
            if (string.IsNullOrWhiteSpace (res.n_dbt)) { res.n_dbt = n_dbt; }
            if (string.IsNullOrWhiteSpace (res.dbt_comment)) { res.dbt_comment = dbt_comment; }
            if (string.IsNullOrWhiteSpace (res.n_dbt_create)) {
                // The column types and defaults here repeat the DbType strings on the Column
                // attributes further down; a change to one side has to be made on the other as
                // well. The price and description fields have no column because they are computed
                // at read time.
                res.n_dbt_create =
                // @formatter:off
$"CREATE TABLE IF NOT EXISTS `{res.n_dbt}` (" +
"`id` INT UNSIGNED NOT NULL AUTO_INCREMENT COMMENT 'Unique id', " +
"`revision` INT UNSIGNED NOT NULL DEFAULT '0' COMMENT 'Revision counter', " +
"`key` VARCHAR(30) NOT NULL DEFAULT '' COMMENT 'Schlüssel', " +
"`rohr_key` VARCHAR(30) NOT NULL DEFAULT '' COMMENT 'Durchmesserkennung (für Stanzmaschine / Lamellen)', " +
"`name` VARCHAR(30) NOT NULL DEFAULT '' COMMENT 'Anzeigename', " +
"`comment` VARCHAR(80) NOT NULL DEFAULT '' COMMENT 'Kommentar', " +
"`mat_key` VARCHAR(30) NOT NULL DEFAULT '' COMMENT '=> to_mat material', " +
"`wandst_org` DOUBLE NOT NULL DEFAULT '0' COMMENT '[mm] Wandstärke bei Auslieferung', " +
"`adia_t_org` DOUBLE NOT NULL DEFAULT '0' COMMENT '[mm] Außendurchmesser (elliptisch, Tiefe)', " +
"`adia_h_org` DOUBLE NOT NULL DEFAULT '0' COMMENT '[mm] Außendurchmesser (elliptisch, Höhe)', " +
"`adia_display` DOUBLE NOT NULL DEFAULT '0' COMMENT '[mm] Durchmesser für Anzeige und Angabe der Wärmeübertragungsfläche', " +
"`idia_stanz_rah` DOUBLE NOT NULL DEFAULT '0' COMMENT '[mm] [mm] Stanzdurchmesser für Rahmenbleche', " +
"`idia_stanz_sam` DOUBLE NOT NULL DEFAULT '0' COMMENT '[mm] [mm] Stanzdurchmesser für Sammler', " +
"`aufweitung` DOUBLE NOT NULL DEFAULT '0' COMMENT '[mm] Erweiterung des Innendurchmessers durch Aufweitung', " +
"`verzug` DOUBLE NOT NULL DEFAULT '0' COMMENT '[%] Verzug/Längenverkürzung durch Aufweitung, ΔL/(LB+l2)', " +
"`art_idx` TEXT NOT NULL COMMENT 'für Kalkulation', " +
"`art_id` TEXT NOT NULL COMMENT 'Artikelnummern', " +
"`ansch_gew` DOUBLE NOT NULL DEFAULT '0' COMMENT '[kg]', " +
"`arta_idx` TEXT NOT NULL COMMENT 'für Kalkulation', " +
"`arta_id` TEXT NOT NULL COMMENT 'Artikelnummern', " +
"`official` BIT(1) NOT NULL DEFAULT b'0' COMMENT 'Öffentlicher Eintrag für Kunden?', " +
"`experimental` BIT(1) NOT NULL DEFAULT b'0' COMMENT 'Zu Testzwecken?', " +
"`active` BIT(1) NOT NULL DEFAULT b'0' COMMENT 'benutzbar', " +
"UNIQUE INDEX `id` (`id`)) COMMENT=" + ts_tools.quote_sql_string (res.dbt_comment) + ";";
            // @formatter:on
            }
            // Table-level display settings: rows sort by the name column and the table comment
            // doubles as the title.
            res.l_dbt_prop = new Dictionary<string, object> {
            { cn_comment, dbt_comment },{ "sort", cn_name },{ "title", dbt_comment }
        };
            // Column order for generic code that walks the fields. It includes the four calculated
            // names (price, art_desc, pricea, arta_desc), which have no table column, and leaves
            // out id and revision, which are described only through l_field_prop.
            res.a_field = new string[] {
            cn_key,cn_rohr_key,cn_name,cn_comment,cn_mat_key,cn_wandst_org,cn_adia_t_org,cn_adia_h_org,cn_adia_display,cn_idia_stanz_rah,cn_idia_stanz_sam,cn_aufweitung,cn_verzug,cn_art_idx,cn_art_id,cn_price,cn_art_desc,cn_ansch_gew,cn_arta_idx,cn_arta_id,cn_pricea,cn_arta_desc,cn_official,cn_experimental,cn_active
        };
            // An existing l_field_prop is kept and extended rather than replaced, so entries a
            // caller put there beforehand survive unless they clash with the names added below.
            if (res.l_field_prop == null) { res.l_field_prop = new Dictionary<string, Dictionary<string, object>> (); }
            // Metadata for id and revision, columns held by the base class and not declared in
            // this class.
            res.l_field_prop.Add (
            "id",
            new Dictionary<string, object> {
            { "type_name", "int" },
        });
            res.l_field_prop.Add (
            "revision",
            new Dictionary<string, object> {
            { cn_comment, "revision counter" },{ "type_name", "int" },
        });
            res.l_field_prop.Add (
            cn_key,
            new Dictionary<string, object> {
            { "max_len", 30 },{ cn_comment, "Schlüssel" },{ "head", "Schlüssel" },{ "type_name", "string" },
        });
            res.l_field_prop.Add (
            cn_rohr_key,
            new Dictionary<string, object> {
            { "max_len", 30 },{ cn_comment, "Durchmesserkennung (für Stanzmaschine / Lamellen)" },{ "head", "Durchmesserkennung" },{ "type_name", "string" },
        });
            res.l_field_prop.Add (
            cn_name,
            new Dictionary<string, object> {
            { "max_len", 30 },{ cn_comment, "Anzeigename" },{ "head", "Name" },{ "type_name", "string" },
        });
            res.l_field_prop.Add (
            cn_comment,
            new Dictionary<string, object> {
            { "max_len", 80 },{ cn_comment, "Kommentar" },{ "head", "Kommentar" },{ "type_name", "string" },
        });
            res.l_field_prop.Add (
            cn_mat_key,
            new Dictionary<string, object> {
            { "max_len", 30 },{ cn_comment, "=> to_mat material" },{ "head", "Materialschlüssel" },{ "type_name", "string" },
        });
            // Fields with type_name Dim carry a dim unit string; it matches the unit the property
            // multiplies the stored number by, here mm.
            res.l_field_prop.Add (
            cn_wandst_org,
            new Dictionary<string, object> {
            { cn_comment, "Wandstärke bei Auslieferung" },{ "dim", "mm" },{ "head", "Wandstärke" },{ "type_name", "Dim" },
        });
            res.l_field_prop.Add (
            cn_adia_t_org,
            new Dictionary<string, object> {
            { cn_comment, "Außendurchmesser (elliptisch, Tiefe)" },{ "dim", "mm" },{ "head", "Außendurchmesser (Tiefe)" },{ "type_name", "Dim" },
        });
            res.l_field_prop.Add (
            cn_adia_h_org,
            new Dictionary<string, object> {
            { cn_comment, "Außendurchmesser (elliptisch, Höhe)" },{ "dim", "mm" },{ "head", "Außendurchmesser (Höhe)" },{ "type_name", "Dim" },
        });
            res.l_field_prop.Add (
            cn_adia_display,
            new Dictionary<string, object> {
            { cn_comment, "Durchmesser für Anzeige und Angabe der Wärmeübertragungsfläche" },{ "dim", "mm" },{ "head", "Anzeigedurchmesser" },{ "type_name", "Dim" },
        });
            res.l_field_prop.Add (
            cn_idia_stanz_rah,
            new Dictionary<string, object> {
            { cn_comment, "[mm] Stanzdurchmesser für Rahmenbleche" },{ "dim", "mm" },{ "head", "Rahmenstanzdurchmesser" },{ "type_name", "Dim" },
        });
            res.l_field_prop.Add (
            cn_idia_stanz_sam,
            new Dictionary<string, object> {
            { cn_comment, "[mm] Stanzdurchmesser für Sammler" },{ "dim", "mm" },{ "head", "Sammlerstanzdurchmesser" },{ "type_name", "Dim" },
        });
            res.l_field_prop.Add (
            cn_aufweitung,
            new Dictionary<string, object> {
            { cn_comment, "Erweiterung des Innendurchmessers durch Aufweitung" },{ "dim", "mm" },{ "head", "Aufweitung" },{ "type_name", "Dim" },
        });
            // Verzug is described as a plain double in percent, matching the stored value; the
            // verzug property itself exposes the same number divided by 100.
            res.l_field_prop.Add (
            cn_verzug,
            new Dictionary<string, object> {
            { cn_comment, "[%] Verzug/Längenverkürzung durch Aufweitung, ΔL/(LB+l2)" },{ "dim", "%" },{ "head", "Verzug" },{ "type_name", "double" },
        });
            // art_idx is tagged as an id_ref whose ids come from art_id, which is tagged as an
            // id_list; the calculated price and art_desc entries below name art_idx as their
            // idx_from source.
            res.l_field_prop.Add (
            cn_art_idx,
            new Dictionary<string, object> {
            { cn_comment, "für Kalkulation" },{ "head", "Index auf Artikelnummern" },{ "id_from", cn_art_id },{ "style", "id_ref" },{ "type_name", "string" },
        });
            res.l_field_prop.Add (
            cn_art_id,
            new Dictionary<string, object> {
            { cn_comment, "Artikelnummern" },{ "head", "Artikelnummern" },{ "style", "id_list" },{ "type_name", "string" },
        });
            // Entries marked calculated have no column and no setter; their values come from
            // do_id_access on each read.
            res.l_field_prop.Add (
            cn_price,
            new Dictionary<string, object> {
            { "calculated", "true" },{ "dim", "currency" },{ "head", "Preis pro kg" },{ "idx_from", cn_art_idx },{ "type_name", "Dim" },
        });
            res.l_field_prop.Add (
            cn_art_desc,
            new Dictionary<string, object> {
            { "max_len", 30 },{ "calculated", "true" },{ "head", "Artikelbeschreibung" },{ "idx_from", cn_art_idx },{ "type_name", "string" },
        });
            // ansch_gew is the only field stored in kg rather than mm; its property converts with
            // Dim.kg.
            res.l_field_prop.Add (
            cn_ansch_gew,
            new Dictionary<string, object> {
            { "dim", "kg" },{ "head", "durchschnittliches Gewicht eines Anschlußröhrchens" },{ "type_name", "Dim" },
        });
            res.l_field_prop.Add (
            cn_arta_idx,
            new Dictionary<string, object> {
            { cn_comment, "für Kalkulation" },{ "head", "Index auf Artikelnummern: Anschlußröhrchen" },{ "id_from", cn_arta_id },{ "style", "id_ref" },{ "type_name", "string" },
        });
            res.l_field_prop.Add (
            cn_arta_id,
            new Dictionary<string, object> {
            { cn_comment, "Artikelnummern" },{ "head", "Artikelnummern: Anschlußröhrchen" },{ "style", "id_list" },{ "type_name", "string" },
        });
            res.l_field_prop.Add (
            cn_pricea,
            new Dictionary<string, object> {
            { "calculated", "true" },{ "dim", "currency" },{ "head", "Preis pro Einheit: Anschlußröhrchen" },{ "idx_from", cn_arta_idx },{ "type_name", "Dim" },
        });
            res.l_field_prop.Add (
            cn_arta_desc,
            new Dictionary<string, object> {
            { "max_len", 30 },{ "calculated", "true" },{ "head", "Artikelbeschreibung: Anschlußröhrchen" },{ "idx_from", cn_arta_idx },{ "type_name", "string" },
        });
            res.l_field_prop.Add (
            cn_official,
            new Dictionary<string, object> {
            { cn_comment, "Öffentlicher Eintrag für Kunden?" },{ "head", "öffentlich" },{ "type_name", "bool" },
        });
            res.l_field_prop.Add (
            cn_experimental,
            new Dictionary<string, object> {
            { cn_comment, "Zu Testzwecken?" },{ "head", "experimentell" },{ "type_name", "bool" },
        });
            res.l_field_prop.Add (
            cn_active,
            new Dictionary<string, object> {
            { cn_comment, "benutzbar" },{ "head", "benutzbar" },{ "type_name", "bool" },
        });
            // Both sets are empty, so no field of this table is loaded lazily or treated as a
            // fragment, which is why is_loaded below has no cases of its own.
            res.l_lazy = new HashSet<string> ();
            res.l_fragment = new HashSet<string> ();

            // Hooks the empty do_modify_calc into the descriptor, so any calculation step that
            // calls modify_calc for this table changes nothing.
            res.modify_calc = do_modify_calc;
            // Runs last so the base routine sees the fully filled descriptor, including a_field
            // and l_field_prop.
            res.finish_create_prop ();
            return res;
        }

        /// <summary>
        /// Built once during static initialization; every instance without its own dynamic_prop
        /// reports this descriptor through prop().
        /// </summary>
        public static readonly to_db_prop static_prop = create_prop ();
        /// <summary>
        /// String setters pass the value through ts_tools.cut_utf8_bytes with the column's length,
        /// 30 here, and compare the result with the stored one, so assigning an equal value raises
        /// no OnPropertyChanged.
        /// </summary>
        [Column (Storage = "_key", DbType = "VARCHAR(30) NOT NULL DEFAULT ''")]
        public string key {
            get { return _key; }
            set {
                var v = ts_tools.cut_utf8_bytes (value, 30);
                if (v != _key) {
                    _key = v; OnPropertyChanged (cn_key);
                }
            }
        }

        /// <summary>
        /// Backing fields start at empty strings, zero and false, the same values as the column
        /// defaults.
        /// </summary>
        protected string _key = "";

        [Column (Storage = "_rohr_key", DbType = "VARCHAR(30) NOT NULL DEFAULT ''")]
        public string rohr_key {
            get { return _rohr_key; }
            set {
                var v = ts_tools.cut_utf8_bytes (value, 30);
                if (v != _rohr_key) {
                    _rohr_key = v; OnPropertyChanged (cn_rohr_key);
                }
            }
        }

        protected string _rohr_key = "";

        [Column (Storage = "_name", DbType = "VARCHAR(30) NOT NULL DEFAULT ''")]
        public string name {
            get { return _name; }
            set {
                var v = ts_tools.cut_utf8_bytes (value, 30);
                if (v != _name) {
                    _name = v; OnPropertyChanged (cn_name);
                }
            }
        }

        protected string _name = "";

        [Column (Storage = "_comment", DbType = "VARCHAR(80) NOT NULL DEFAULT ''")]
        public string comment {
            get { return _comment; }
            set {
                var v = ts_tools.cut_utf8_bytes (value, 80);
                if (v != _comment) {
                    _comment = v; OnPropertyChanged (cn_comment);
                }
            }
        }

        protected string _comment = "";

        [Column (Storage = "_mat_key", DbType = "VARCHAR(30) NOT NULL DEFAULT ''")]
        public string mat_key {
            get { return _mat_key; }
            set {
                var v = ts_tools.cut_utf8_bytes (value, 30);
                if (v != _mat_key) {
                    _mat_key = v; OnPropertyChanged (cn_mat_key);
                }
            }
        }

        protected string _mat_key = "";

        /// <summary>
        /// Length properties hold a plain millimetre number and expose it as Dim. Setting 0.5 *
        /// Dim.mm divides by Dim.mm, runs the quotient through Dim_tools.dim2r and, if it differs
        /// from the stored number, stores it and raises OnPropertyChanged with the column name.
        /// </summary>
        [Column (Storage = "_wandst_org", DbType = "DOUBLE NOT NULL DEFAULT '0'")]
        public Dim wandst_org {
            get { return _wandst_org * Dim.mm; }
            set {
                var v = Dim_tools.dim2r (value / Dim.mm);
                // Equality on the converted number is what suppresses redundant change
                // notifications; reassigning the same length leaves the object's state untouched.
                if (v != _wandst_org) {
                    _wandst_org = v; OnPropertyChanged (cn_wandst_org);
                }
            }
        }

        protected double _wandst_org = 0.0;

        [Column (Storage = "_adia_t_org", DbType = "DOUBLE NOT NULL DEFAULT '0'")]
        public Dim adia_t_org {
            get { return _adia_t_org * Dim.mm; }
            set {
                var v = Dim_tools.dim2r (value / Dim.mm);
                if (v != _adia_t_org) {
                    _adia_t_org = v; OnPropertyChanged (cn_adia_t_org);
                }
            }
        }

        protected double _adia_t_org = 0.0;

        [Column (Storage = "_adia_h_org", DbType = "DOUBLE NOT NULL DEFAULT '0'")]
        public Dim adia_h_org {
            get { return _adia_h_org * Dim.mm; }
            set {
                var v = Dim_tools.dim2r (value / Dim.mm);
                if (v != _adia_h_org) {
                    _adia_h_org = v; OnPropertyChanged (cn_adia_h_org);
                }
            }
        }

        protected double _adia_h_org = 0.0;

        [Column (Storage = "_adia_display", DbType = "DOUBLE NOT NULL DEFAULT '0'")]
        public Dim adia_display {
            get { return _adia_display * Dim.mm; }
            set {
                var v = Dim_tools.dim2r (value / Dim.mm);
                if (v != _adia_display) {
                    _adia_display = v; OnPropertyChanged (cn_adia_display);
                }
            }
        }

        protected double _adia_display = 0.0;

        [Column (Storage = "_idia_stanz_rah", DbType = "DOUBLE NOT NULL DEFAULT '0'")]
        public Dim idia_stanz_rah {
            get { return _idia_stanz_rah * Dim.mm; }
            set {
                var v = Dim_tools.dim2r (value / Dim.mm);
                if (v != _idia_stanz_rah) {
                    _idia_stanz_rah = v; OnPropertyChanged (cn_idia_stanz_rah);
                }
            }
        }

        protected double _idia_stanz_rah = 0.0;

        [Column (Storage = "_idia_stanz_sam", DbType = "DOUBLE NOT NULL DEFAULT '0'")]
        public Dim idia_stanz_sam {
            get { return _idia_stanz_sam * Dim.mm; }
            set {
                var v = Dim_tools.dim2r (value / Dim.mm);
                if (v != _idia_stanz_sam) {
                    _idia_stanz_sam = v; OnPropertyChanged (cn_idia_stanz_sam);
                }
            }
        }

        protected double _idia_stanz_sam = 0.0;

        [Column (Storage = "_aufweitung", DbType = "DOUBLE NOT NULL DEFAULT '0'")]
        public Dim aufweitung {
            get { return _aufweitung * Dim.mm; }
            set {
                var v = Dim_tools.dim2r (value / Dim.mm);
                if (v != _aufweitung) {
                    _aufweitung = v; OnPropertyChanged (cn_aufweitung);
                }
            }
        }

        protected double _aufweitung = 0.0;

        /// <summary>
        /// verzug is exposed as a fraction but stored in percent: setting 0.02 stores 2.0, and
        /// reading divides by 100 again. SQL text, obj2odbc and as_dict all emit the stored percent
        /// value.
        /// </summary>
        [Column (Storage = "_verzug", DbType = "DOUBLE NOT NULL DEFAULT '0'")]
        public double verzug {
            get { return _verzug / 100.0; }
            set {
                var v = value * 100.0;
                if (v != _verzug) {
                    _verzug = v; OnPropertyChanged (cn_verzug);
                }
            }
        }

        protected double _verzug = 0.0;

        /// <summary>
        /// Text columns drop trailing whitespace on both set and get, so a value with and without
        /// trailing spaces compares equal and raises no change event; there is no length cut, since
        /// the columns are TEXT.
        /// </summary>
        [Column (Storage = "_art_idx", DbType = "TEXT NOT NULL")]
        public string art_idx {
            get { return _art_idx.TrimEnd (); }
            set {
                var v = value.TrimEnd ();
                if (v != _art_idx) {
                    _art_idx = v; OnPropertyChanged (cn_art_idx);
                }
            }
        }

        protected string _art_idx = "";

        [Column (Storage = "_art_id", DbType = "TEXT NOT NULL")]
        public string art_id {
            get { return _art_id.TrimEnd (); }
            set {
                var v = value.TrimEnd ();
                if (v != _art_id) {
                    _art_id = v; OnPropertyChanged (cn_art_id);
                }
            }
        }

        protected string _art_id = "";
        /// <summary>
        /// Computed on every read from the art_idx entry in the field metadata via do_id_access;
        /// nothing is cached in this object.
        /// </summary>
        public Dim price => do_id_access<Dim> (cn_price);
        public string art_desc => do_id_access<string> (cn_art_desc);

        /// <summary>
        /// Same scheme as the length properties, but the stored number is in kilograms.
        /// </summary>
        [Column (Storage = "_ansch_gew", DbType = "DOUBLE NOT NULL DEFAULT '0'")]
        public Dim ansch_gew {
            get { return _ansch_gew * Dim.kg; }
            set {
                var v = Dim_tools.dim2r (value / Dim.kg);
                if (v != _ansch_gew) {
                    _ansch_gew = v; OnPropertyChanged (cn_ansch_gew);
                }
            }
        }

        protected double _ansch_gew = 0.0;

        [Column (Storage = "_arta_idx", DbType = "TEXT NOT NULL")]
        public string arta_idx {
            get { return _arta_idx.TrimEnd (); }
            set {
                var v = value.TrimEnd ();
                if (v != _arta_idx) {
                    _arta_idx = v; OnPropertyChanged (cn_arta_idx);
                }
            }
        }

        protected string _arta_idx = "";

        [Column (Storage = "_arta_id", DbType = "TEXT NOT NULL")]
        public string arta_id {
            get { return _arta_id.TrimEnd (); }
            set {
                var v = value.TrimEnd ();
                if (v != _arta_id) {
                    _arta_id = v; OnPropertyChanged (cn_arta_id);
                }
            }
        }

        protected string _arta_id = "";
        /// <summary>
        /// The pair for the connection tubes reads through arta_idx, parallel to price and art_desc
        /// reading through art_idx.
        /// </summary>
        public Dim pricea => do_id_access<Dim> (cn_pricea);
        public string arta_desc => do_id_access<string> (cn_arta_desc);

        /// <summary>
        /// Flag setters skip the event when the value is unchanged; the stored bool is written to
        /// SQL as 1 or 0.
        /// </summary>
        [Column (Storage = "_official", DbType = "BIT(1) NOT NULL DEFAULT b'0'")]
        public bool official {
            get { return _official; }
            set {
                var v = value;
                if (v != _official) {
                    _official = v; OnPropertyChanged (cn_official);
                }
            }
        }

        protected bool _official = false;

        [Column (Storage = "_experimental", DbType = "BIT(1) NOT NULL DEFAULT b'0'")]
        public bool experimental {
            get { return _experimental; }
            set {
                var v = value;
                if (v != _experimental) {
                    _experimental = v; OnPropertyChanged (cn_experimental);
                }
            }
        }

        protected bool _experimental = false;

        [Column (Storage = "_active", DbType = "BIT(1) NOT NULL DEFAULT b'0'")]
        public bool active {
            get { return _active; }
            set {
                var v = value;
                if (v != _active) {
                    _active = v; OnPropertyChanged (cn_active);
                }
            }
        }

        protected bool _active = false;

        /// <summary>
        /// Assigned to modify_calc in create_prop; its empty body leaves the passed calc object as
        /// it is.
        /// </summary>
        static void do_modify_calc (to_calc calc) {
        }

        /// <summary>
        /// Appends a space and the display name to the base text; with name "K12" the result is the
        /// base string followed by " K12".
        /// </summary>
        public override string ToString () {
            string res = "";
            if (res == "") {
                res = base.ToString ();
                res += $" {name}";
            }
            return res;
        }

        /// <summary>
        /// An instance-specific descriptor, set by the factory built in create_prop, takes
        /// precedence over the shared static one.
        /// </summary>
        public override to_db_prop prop () {
            return dynamic_prop ?? static_prop;
        }

        /// <summary>
        /// Adds nothing to the base finalization; it exists so this class has its own override.
        /// </summary>
        public override void finalize () {
            base.finalize ();
        }

        /// <summary>
        /// Copies every backing field directly, bypassing the setters, so no truncation, trimming
        /// or OnPropertyChanged happens on the target. The cast throws InvalidCastException if src0
        /// is not a to_kernrohr.
        /// </summary>
        public override void copy_from (object src0) {
            to_kernrohr src = (to_kernrohr) src0;
            base.copy_from (src);
            _key = src._key;
            _rohr_key = src._rohr_key;
            _name = src._name;
            _comment = src._comment;
            _mat_key = src._mat_key;
            _wandst_org = src._wandst_org;
            _adia_t_org = src._adia_t_org;
            _adia_h_org = src._adia_h_org;
            _adia_display = src._adia_display;
            _idia_stanz_rah = src._idia_stanz_rah;
            _idia_stanz_sam = src._idia_stanz_sam;
            _aufweitung = src._aufweitung;
            _verzug = src._verzug;
            _art_idx = src._art_idx;
            _art_id = src._art_id;
            _ansch_gew = src._ansch_gew;
            _arta_idx = src._arta_idx;
            _arta_id = src._arta_id;
            _official = src._official;
            _experimental = src._experimental;
            _active = src._active;
            // dirty is copied after base.copy_from and the fields, so the target ends with exactly
            // the source's flag rather than one set while copying.
            dirty = src.dirty;
        }

        /// <summary>
        /// Name-based access through the public properties, so values come out as Dim, fraction or
        /// trimmed string, not in storage units. The getter also serves the four calculated fields;
        /// the setter has no case for them, so assigning one is handed to the base indexer.
        /// </summary>
        public override object this [string field_name] {
            get {
                // ts_tools.lostr is applied before matching, so callers may use any letter case
                // that lostr maps onto the lowercase cn_ constants.
                switch (ts_tools.lostr (field_name)) {
                case cn_key: return key;
                case cn_rohr_key: return rohr_key;
                case cn_name: return name;
                case cn_comment: return comment;
                case cn_mat_key: return mat_key;
                case cn_wandst_org: return wandst_org;
                case cn_adia_t_org: return adia_t_org;
                case cn_adia_h_org: return adia_h_org;
                case cn_adia_display: return adia_display;
                case cn_idia_stanz_rah: return idia_stanz_rah;
                case cn_idia_stanz_sam: return idia_stanz_sam;
                case cn_aufweitung: return aufweitung;
                case cn_verzug: return verzug;
                case cn_art_idx: return art_idx;
                case cn_art_id: return art_id;
                case cn_price: return price;
                case cn_art_desc: return art_desc;
                case cn_ansch_gew: return ansch_gew;
                case cn_arta_idx: return arta_idx;
                case cn_arta_id: return arta_id;
                case cn_pricea: return pricea;
                case cn_arta_desc: return arta_desc;
                case cn_official: return official;
                case cn_experimental: return experimental;
                case cn_active: return active;
                // Names not declared here, such as id and revision, are resolved by the base
                // class.
                default: return base [field_name];
                }
            }
            set {
                // Each case casts the boxed value to the property's exact type; a boxed int for a
                // double field or a plain number for a Dim field throws InvalidCastException
                // rather than being converted.
                switch (ts_tools.lostr (field_name)) {
                case cn_key: key = (string) value; break;
                case cn_rohr_key: rohr_key = (string) value; break;
                case cn_name: name = (string) value; break;
                case cn_comment: comment = (string) value; break;
                case cn_mat_key: mat_key = (string) value; break;
                case cn_wandst_org: wandst_org = (Dim) value; break;
                case cn_adia_t_org: adia_t_org = (Dim) value; break;
                case cn_adia_h_org: adia_h_org = (Dim) value; break;
                case cn_adia_display: adia_display = (Dim) value; break;
                case cn_idia_stanz_rah: idia_stanz_rah = (Dim) value; break;
                case cn_idia_stanz_sam: idia_stanz_sam = (Dim) value; break;
                case cn_aufweitung: aufweitung = (Dim) value; break;
                // The value is a fraction, as with the property, so 0.02 ends up stored as 2.0.
                case cn_verzug: verzug = (double) value; break;
                case cn_art_idx: art_idx = (string) value; break;
                case cn_art_id: art_id = (string) value; break;
                case cn_ansch_gew: ansch_gew = (Dim) value; break;
                case cn_arta_idx: arta_idx = (string) value; break;
                case cn_arta_id: arta_id = (string) value; break;
                case cn_official: official = (bool) value; break;
                case cn_experimental: experimental = (bool) value; break;
                case cn_active: active = (bool) value; break;
                // Unknown names, including the calculated price and description fields, fall
                // through to the base setter.
                default: base [field_name] = value; break;
                }
            }
        }

        /// <summary>
        /// Renders one column as an SQL literal from the backing fields, hence in storage units:
        /// strings through ts_tools.quote_sql_string, numbers as text, flags as 1 or 0. Calculated
        /// fields have no case and fall to the base method.
        /// </summary>
        public override string as_sql_string (string field_name) {
            switch (ts_tools.lostr (field_name)) {
            case cn_key: return ts_tools.quote_sql_string (_key);
            case cn_rohr_key: return ts_tools.quote_sql_string (_rohr_key);
            case cn_name: return ts_tools.quote_sql_string (_name);
            case cn_comment: return ts_tools.quote_sql_string (_comment);
            case cn_mat_key: return ts_tools.quote_sql_string (_mat_key);
            // "G17" with the invariant culture gives up to 17 significant digits and always a dot
            // as decimal separator, so 0.5 is written as 0.5 under any locale and the number reads
            // back unchanged.
            case cn_wandst_org: return _wandst_org.ToString ("G17", CultureInfo.InvariantCulture);
            case cn_adia_t_org: return _adia_t_org.ToString ("G17", CultureInfo.InvariantCulture);
            case cn_adia_h_org: return _adia_h_org.ToString ("G17", CultureInfo.InvariantCulture);
            case cn_adia_display: return _adia_display.ToString ("G17", CultureInfo.InvariantCulture);
            case cn_idia_stanz_rah: return _idia_stanz_rah.ToString ("G17", CultureInfo.InvariantCulture);
            case cn_idia_stanz_sam: return _idia_stanz_sam.ToString ("G17", CultureInfo.InvariantCulture);
            case cn_aufweitung: return _aufweitung.ToString ("G17", CultureInfo.InvariantCulture);
            // Written in percent because _verzug stores percent; a fraction of 0.02 appears as 2.
            case cn_verzug: return _verzug.ToString ("G17", CultureInfo.InvariantCulture);
            case cn_art_idx: return ts_tools.quote_sql_string (_art_idx);
            case cn_art_id: return ts_tools.quote_sql_string (_art_id);
            case cn_ansch_gew: return _ansch_gew.ToString ("G17", CultureInfo.InvariantCulture);
            case cn_arta_idx: return ts_tools.quote_sql_string (_arta_idx);
            case cn_arta_id: return ts_tools.quote_sql_string (_arta_id);
            // Flags use the literals 1 and 0, which fit the BIT(1) columns.
            case cn_official: return _official ? "1" : "0";
            case cn_experimental: return _experimental ? "1" : "0";
            case cn_active: return _active ? "1" : "0";
            default: return base.as_sql_string (field_name);
            }
        }

        public override void odbc2obj (string field_name, object o) {
            switch (ts_tools.lostr (field_name)) {
            case cn_key: _key = get_string (o); break;
            case cn_rohr_key: _rohr_key = get_string (o); break;
            case cn_name: _name = get_string (o); break;
            case cn_comment: _comment = get_string (o); break;
            case cn_mat_key: _mat_key = get_string (o); break;
            case cn_wandst_org: _wandst_org = Convert.ToDouble (o); break;
            case cn_adia_t_org: _adia_t_org = Convert.ToDouble (o); break;
            case cn_adia_h_org: _adia_h_org = Convert.ToDouble (o); break;
            case cn_adia_display: _adia_display = Convert.ToDouble (o); break;
            case cn_idia_stanz_rah: _idia_stanz_rah = Convert.ToDouble (o); break;
            case cn_idia_stanz_sam: _idia_stanz_sam = Convert.ToDouble (o); break;
            case cn_aufweitung: _aufweitung = Convert.ToDouble (o); break;
            case cn_verzug: _verzug = Convert.ToDouble (o); break;
            case cn_art_idx: _art_idx = get_string (o); break;
            case cn_art_id: _art_id = get_string (o); break;
            case cn_ansch_gew: _ansch_gew = Convert.ToDouble (o); break;
            case cn_arta_idx: _arta_idx = get_string (o); break;
            case cn_arta_id: _arta_id = get_string (o); break;
            // Convert.ToBoolean also accepts the strings True and False in any case, as well as a
            // bool returned by the driver.
            case cn_official: _official = Convert.ToBoolean (o); break;
            case cn_experimental: _experimental = Convert.ToBoolean (o); break;
            case cn_active: _active = Convert.ToBoolean (o); break;
            default: base.odbc2obj (field_name, o); break;
            }
        }

        /// <summary>
        /// Returns raw backing values in storage units (mm, kg, percent) as plain doubles, strings
        /// and bools rather than Dim, the counterpart of odbc2obj.
        /// </summary>
        public override object obj2odbc (string field_name) {
            switch (ts_tools.lostr (field_name)) {
            case cn_key: return _key;
            case cn_rohr_key: return _rohr_key;
            case cn_name: return _name;
            case cn_comment: return _comment;
            case cn_mat_key: return _mat_key;
            case cn_wandst_org: return _wandst_org;
            case cn_adia_t_org: return _adia_t_org;
            case cn_adia_h_org: return _adia_h_org;
            case cn_adia_display: return _adia_display;
            case cn_idia_stanz_rah: return _idia_stanz_rah;
            case cn_idia_stanz_sam: return _idia_stanz_sam;
            case cn_aufweitung: return _aufweitung;
            case cn_verzug: return _verzug;
            case cn_art_idx: return _art_idx;
            case cn_art_id: return _art_id;
            case cn_ansch_gew: return _ansch_gew;
            case cn_arta_idx: return _arta_idx;
            case cn_arta_id: return _arta_id;
            case cn_official: return _official;
            case cn_experimental: return _experimental;
            case cn_active: return _active;
            default: return base.obj2odbc (field_name);
            }
        }

        /// <summary>
        /// No field of this class is lazy, matching the empty l_lazy set, so every name is answered
        /// by the base class.
        /// </summary>
        public override bool is_loaded (string field_name) {
            switch (ts_tools.lostr (field_name)) {
            default: return base.is_loaded (field_name);
            }
        }

        /// <summary>
        /// Starts from the base dictionary and adds every stored column under its cn_ name with raw
        /// storage values; calculated fields are not included.
        /// </summary>
        public override Dictionary<string, object> as_dict () {
            var res = base.as_dict ();
            ts_tools.set_dict (res, cn_key, _key);
            ts_tools.set_dict (res, cn_rohr_key, _rohr_key);
            ts_tools.set_dict (res, cn_name, _name);
            ts_tools.set_dict (res, cn_comment, _comment);
            ts_tools.set_dict (res, cn_mat_key, _mat_key);
            ts_tools.set_dict (res, cn_wandst_org, _wandst_org);
            ts_tools.set_dict (res, cn_adia_t_org, _adia_t_org);
            ts_tools.set_dict (res, cn_adia_h_org, _adia_h_org);
            ts_tools.set_dict (res, cn_adia_display, _adia_display);
            ts_tools.set_dict (res, cn_idia_stanz_rah, _idia_stanz_rah);
            ts_tools.set_dict (res, cn_idia_stanz_sam, _idia_stanz_sam);
            ts_tools.set_dict (res, cn_aufweitung, _aufweitung);
            ts_tools.set_dict (res, cn_verzug, _verzug);
            ts_tools.set_dict (res, cn_art_idx, _art_idx);
            ts_tools.set_dict (res, cn_art_id, _art_id);
            ts_tools.set_dict (res, cn_ansch_gew, _ansch_gew);
            ts_tools.set_dict (res, cn_arta_idx, _arta_idx);
            ts_tools.set_dict (res, cn_arta_id, _arta_id);
            ts_tools.set_dict (res, cn_official, _official);
            ts_tools.set_dict (res, cn_experimental, _experimental);
            ts_tools.set_dict (res, cn_active, _active);
            return res;
        }

        /// <summary>
        /// Reads the same keys that as_dict writes, by reference into the backing fields, so
        /// as_dict on one object followed by extract_dict on another moves stored values without
        /// setters or change events.
        /// </summary>
        public override void extract_dict (Dictionary<string, object> d) {
            base.extract_dict (d);
            ts_tools.try_get_dict (d, cn_key, ref _key);
            ts_tools.try_get_dict (d, cn_rohr_key, ref _rohr_key);
            ts_tools.try_get_dict (d, cn_name, ref _name);
            ts_tools.try_get_dict (d, cn_comment, ref _comment);
            ts_tools.try_get_dict (d, cn_mat_key, ref _mat_key);
            ts_tools.try_get_dict (d, cn_wandst_org, ref _wandst_org);
            ts_tools.try_get_dict (d, cn_adia_t_org, ref _adia_t_org);
            ts_tools.try_get_dict (d, cn_adia_h_org, ref _adia_h_org);
            ts_tools.try_get_dict (d, cn_adia_display, ref _adia_display);
            ts_tools.try_get_dict (d, cn_idia_stanz_rah, ref _idia_stanz_rah);
            ts_tools.try_get_dict (d, cn_idia_stanz_sam, ref _idia_stanz_sam);
            ts_tools.try_get_dict (d, cn_aufweitung, ref _aufweitung);
            ts_tools.try_get_dict (d, cn_verzug, ref _verzug);
            ts_tools.try_get_dict (d, cn_art_idx, ref _art_idx);
            ts_tools.try_get_dict (d, cn_art_id, ref _art_id);
            ts_tools.try_get_dict (d, cn_ansch_gew, ref _ansch_gew);
            ts_tools.try_get_dict (d, cn_arta_idx, ref _arta_idx);
            ts_tools.try_get_dict (d, cn_arta_id, ref _arta_id);
            ts_tools.try_get_dict (d, cn_official, ref _official);
            ts_tools.try_get_dict (d, cn_experimental, ref _experimental);
            ts_tools.try_get_dict (d, cn_active, ref _active);
        }
        // ------------------------ Traits ------------------------//
        public Dim price_per_kg => (this.price ?? 0.0 * Dim.currency) / Dim.kg;
        /// <summary>
        /// Like price_per_kg, substitutes zero currency when the looked-up price is null; the ??
        /// binds more loosely than *, so the fallback is the product 0.0 * Dim.currency.
        /// </summary>
        public Dim ansch_preis => this.pricea ?? 0.0 * Dim.currency;
        /// <summary>
        /// Derived outer diameter: squared original outer diameter minus squared original inner
        /// diameter, divided by (1 - verzug), plus the squared expanded inner diameter, then the
        /// square root. With adia_t_org 10 mm, wall 0.5 mm, aufweitung 0.2 mm and verzug 0.02: (100
        /// - 81) / 0.98 + 9.2² = 19.388 + 84.64, root about 10.2 mm. Only the depth diameter
        /// adia_t_org enters, not adia_h_org.
        /// </summary>
        public Dim adia => Dim_tools.root2 ((Dim_tools.pow2 (this.adia_t_org) - Dim_tools.pow2 (this.adia_t_org - 2.0 * this.wandst_org)) / (1.0 - this.verzug) + Dim_tools.pow2 (this.adia_t_org - 2.0 * this.wandst_org + this.aufweitung));
        /// <summary>
        /// Inner diameter after expansion: with 10 mm outside, 0.5 mm wall and 0.2 mm aufweitung,
        /// 10 - 1 + 0.2 gives 9.2 mm.
        /// </summary>
        public Dim idia => this.adia_t_org - 2.0 * this.wandst_org + this.aufweitung;
        /// <summary>
        /// Half the gap between the derived diameters; with the numbers above, 0.5 * (10.2 - 9.2)
        /// is about 0.5 mm.
        /// </summary>
        public Dim wandst => 0.5 * (this.adia - this.idia);
        /// <summary>
        /// Ring area between the derived outer and inner diameters, π/4 times the difference of
        /// their squares; about 0.785 * (104.03 - 84.64), roughly 15.2 mm², for the example above.
        /// </summary>
        public Dim rohr_material_querschnitt => Math.PI / 4.0 * (Dim_tools.pow2 (adia) - Dim_tools.pow2 (idia));
    }
}
