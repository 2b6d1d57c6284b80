/*
 * Maps two MySQL tables, skizzen and coating1, onto row classes derived from to_db_. Each class
 * fills a to_db_prop descriptor in create_prop with the table name, a CREATE TABLE statement, the
 * ordered field list and per-field metadata, and keeps one shared descriptor in static_prop. Typed
 * properties keep their values in protected backing fields and call OnPropertyChanged only when
 * the stored value changes. The name-based members (indexer, as_sql_string, odbc2obj, obj2odbc,
 * as_dict, extract_dict) switch on the field name and pass any name they do not know to the base
 * class. odbc2obj, copy_from and extract_dict write the backing fields directly, so their values
 * skip the setters' trimming, truncation and change notification.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using ns_tools;

//---!!! Dies ist eine generierte Datei - nicht ändern !!!---


namespace ns_clarion
{
    #region skizzen
    /// <summary>
    /// Row of the skizzen table with three text columns. The id and revision columns are in the
    /// schema and field metadata but have no members here, so the name-based members handle them
    /// through the to_db_ defaults.
    /// </summary>
    [System.Data.Linq.Mapping.Table(Name = to_skizzen.n_dbt)]
    public class to_skizzen: to_db_, ti_ini_dict
    {
        /// <summary>
        /// Default table name. create_prop uses it only when the descriptor passed in has no name
        /// of its own.
        /// </summary>
        public const string n_dbt = "skizzen";
        public const string dbt_comment = "Skizzen aus ZWT";
        public const string cn_KEY = "key";
        public const string cn_TITLE = "title";
        public const string cn_TEXT = "text";
        #region create_prop
        /// <summary>
        /// Fills a descriptor, or a new one when res is null. Table name, comment, create statement
        /// and object factory are set only where the caller left them empty. The table metadata,
        /// field list, lazy and fragment sets and calc hook are always overwritten. Calling it
        /// twice on the same descriptor throws from the Dictionary.Add calls, because the field
        /// entries already exist.
        /// </summary>
        public static to_db_prop create_prop(to_db_prop res = null)
        {
            if (res == null) res = new to_db_prop();
            if (res.dbt_type == null) res.dbt_type = typeof(to_skizzen);
            // The else belongs to the inner if. For the shared static_prop the factory builds
            // plain objects, whose prop() falls back to static_prop. For any other descriptor each
            // new object gets dynamic_prop = res, so prop() returns that descriptor instead.
            if (res.create_dbt_object == null) if (res == static_prop) res.create_dbt_object = ts_tools.create_object<to_skizzen>; else res.create_dbt_object = () => { var o = ts_tools.create_object<to_skizzen>(); o.dynamic_prop = res; return o; };
            if (string.IsNullOrWhiteSpace(res.n_dbt)) res.n_dbt = n_dbt;
            if (string.IsNullOrWhiteSpace(res.dbt_comment)) res.dbt_comment = dbt_comment;
            // Built from res.n_dbt, so a caller-chosen table name also appears in the DDL. The
            // comment goes through quote_sql_string. TEXT has no DEFAULT clause while both VARCHAR
            // columns default to ''.
            if (string.IsNullOrWhiteSpace(res.n_dbt_create)) res.n_dbt_create = "CREATE TABLE IF NOT EXISTS `" + res.n_dbt + "` (`id` INT UNSIGNED NOT NULL AUTO_INCREMENT COMMENT 'Unique id', `revision` INT UNSIGNED NOT NULL DEFAULT '0' COMMENT 'Revision counter', `KEY` VARCHAR(60) NOT NULL DEFAULT '', `TITLE` VARCHAR(60) NOT NULL DEFAULT '', `TEXT` TEXT NOT NULL, UNIQUE INDEX `id` (`id`)) COMMENT=" + ts_tools.quote_sql_string(res.dbt_comment) + ";";
            // Uses the constant dbt_comment, not res.dbt_comment, so a caller-supplied comment
            // reaches the CREATE statement but not this dictionary. "sort" names the TITLE column.
            res.l_dbt_prop = new Dictionary<string, object> { { "comment", dbt_comment }
            , { "sort", "TITLE" }
            , { "title", "Skizzen" }
            };

            // Only this class's own columns, in declaration order; id and revision are left out.
            res.a_field = new[] { cn_KEY, cn_TITLE, cn_TEXT };

            // A caller-supplied dictionary is kept and extended, not replaced.
            if (res.l_field_prop == null) res.l_field_prop = new Dictionary<string, Dictionary<string, object>>();
            // id and revision get entries here even though they are not in a_field, so metadata
            // lookups by name also find them.
            res.l_field_prop.Add("id", new Dictionary<string, object> { { "type_name", "int" } });
            res.l_field_prop.Add("revision", new Dictionary<string, object> { { "comment", "revision counter" }, { "type_name", "int" } });
            // max_len 60 matches VARCHAR(60) in the CREATE statement and the limit passed to
            // cut_utf8_bytes in the KEY setter.
            res.l_field_prop.Add(cn_KEY, new Dictionary<string, object> { { "max_len", 60 }, { "head", "KEY" }, { "type_name", "string" } });
            res.l_field_prop.Add(cn_TITLE, new Dictionary<string, object> { { "max_len", 60 }, { "head", "TITLE" }, { "type_name", "string" } });
            // TEXT has no max_len, matching its unbounded TEXT column and the setter, which does
            // not truncate.
            res.l_field_prop.Add(cn_TEXT, new Dictionary<string, object> { { "head", "TEXT" }, { "style", "multiline" }, { "type_name", "string" }, { "viewer", "skizze" } });

            // Both sets stay empty, so is_loaded has no field to handle itself and always defers
            // to the base class.
            res.l_lazy = new HashSet<string>();
            res.l_fragment = new HashSet<string>();

            // The hook is stored on the descriptor, so objects that use a dynamic descriptor get
            // the same calc behaviour.
            res.modify_calc = do_modify_calc;

            // Runs after every member above has been assigned, so it sees the complete descriptor.
            res.finish_create_prop();

            return res;
        }
        #endregion create_prop
        /// <summary>
        /// Registered as modify_calc; its body does nothing with calc.
        /// </summary>
        static void do_modify_calc(to_calc calc)
        {
        }
        #region properties
        /// <summary>
        /// The attribute's Storage names the backing field _KEY, so mapping by attribute reads and
        /// writes the raw field, not this property.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_KEY", DbType = "VARCHAR(60) NOT NULL DEFAULT ''")]
        public string KEY
        {
            get
            {
                // Trims on read because values loaded through odbc2obj or extract_dict reach _KEY
                // untrimmed.
                return _KEY.TrimEnd();
            }
            set
            {
                // A null value throws NullReferenceException at TrimEnd. Trimming happens before
                // the length limit, so trailing blanks never use up the 60 allowed by the column.
                string v = ts_tools.cut_utf8_bytes(value.TrimEnd(), 60);
                // Change check on the processed value: with _KEY "AB", assigning "AB  " trims to
                // "AB", matches, and raises no notification.
                if (v != _KEY)
                {
                    _KEY = v;
                    OnPropertyChanged(cn_KEY);
                }
            }
        }
        [System.Data.Linq.Mapping.Column(Storage = "_TITLE", DbType = "VARCHAR(60) NOT NULL DEFAULT ''")]
        public string TITLE
        {
            get
            {
                return _TITLE.TrimEnd();
            }
            set
            {
                string v = ts_tools.cut_utf8_bytes(value.TrimEnd(), 60);
                if (v != _TITLE)
                {
                    _TITLE = v;
                    OnPropertyChanged(cn_TITLE);
                }
            }
        }
        [System.Data.Linq.Mapping.Column(Storage = "_TEXT", DbType = "TEXT NOT NULL")]
        public string TEXT
        {
            get
            {
                // Same read-side trim as KEY, since _TEXT can also be filled without going through
                // the setter.
                return _TEXT.TrimEnd();
            }
            set
            {
                // Unlike KEY and TITLE there is no length cut, because the TEXT column has no
                // declared length.
                string v = value.TrimEnd();
                if (v != _TEXT)
                {
                    _TEXT = v;
                    OnPropertyChanged(cn_TEXT);
                }
            }
        }
        #endregion properties
        /// <summary>
        /// Initialised to "" so the getters' TrimEnd never meets null on a fresh object; this also
        /// matches the columns' '' defaults.
        /// </summary>
        protected string _KEY = "";
        protected string _TITLE = "";
        protected string _TEXT = "";
        /// <summary>
        /// Created when the type is initialised. prop() uses it for every instance that has no
        /// dynamic_prop.
        /// </summary>
        public readonly static to_db_prop static_prop = create_prop(null);
        #region to_db_ override
        /// <summary>
        /// Appends the trimmed TITLE to the base text, so a row with TITLE "Plan A" yields the base
        /// string followed by " Plan A".
        /// </summary>
        public override string ToString()
        {
            string r = "";
            if (r == "") { r = base.ToString(); r += " " + this.TITLE; }
            return r;
        }
        /// <summary>
        /// A per-object descriptor, set by a non-static factory from create_prop, takes precedence
        /// over the shared one.
        /// </summary>
        public override to_db_prop prop()
        {
            return dynamic_prop ?? static_prop;
        }
        public override void finalize()
        {
            base.finalize();
        }
        /// <summary>
        /// The cast throws InvalidCastException for any source that is not a to_skizzen. Fields are
        /// copied raw, with no trimming and no OnPropertyChanged.
        /// </summary>
        public override void copy_from(object src0)
        {
            to_skizzen src = (to_skizzen)src0;
            base.copy_from(src);
            _KEY = src._KEY;
            _TITLE = src._TITLE;
            _TEXT = src._TEXT;
            // The dirty flag is taken from the source after the field copies, so the copy reports
            // the same modified state as the original.
            this.dirty = src.dirty;
        }
        public override object this[string field_name]
        {
            get
            {
                // The name goes through ts_tools.lostr before it is matched against the lower-case
                // cn_ constants. Any other name, including id and revision, goes to the base
                // indexer.
                switch (ts_tools.lostr(field_name))
                {
                    case cn_KEY:
                        {
                            return KEY;
                        }
                    case cn_TITLE:
                        {
                            return TITLE;
                        }
                    case cn_TEXT:
                        {
                            return TEXT;
                        }
                    default:
                        {
                            return base[field_name];
                        }

                }
            }
            set
            {
                switch (ts_tools.lostr(field_name))
                {
                    case cn_KEY:
                        {
                            // Goes through the property setter, so trimming, truncation and change
                            // notification apply. A non-string value throws InvalidCastException.
                            KEY = (string)value;
                            break;
                        }
                    case cn_TITLE:
                        {
                            TITLE = (string)value;
                            break;
                        }
                    case cn_TEXT:
                        {
                            TEXT = (string)value;
                            break;
                        }
                    default:
                        {
                            base[field_name] = value;
                            break;
                        }
                }
            }
        }
        /// <summary>
        /// Returns a literal ready for SQL text, quoted by quote_sql_string. It uses the raw
        /// backing fields, not the trimmed getters.
        /// </summary>
        public override string as_sql_string(string field_name)
        {
            switch (ts_tools.lostr(field_name))
            {
                case cn_KEY:
                    {
                        // Uses _KEY as stored, so any trailing blanks loaded from the database are
                        // kept in the literal.
                        return ts_tools.quote_sql_string(_KEY);
                    }
                case cn_TITLE:
                    {
                        return ts_tools.quote_sql_string(_TITLE);
                    }
                case cn_TEXT:
                    {
                        return ts_tools.quote_sql_string(_TEXT);
                    }
                default:
                    {
                        return base.as_sql_string(field_name);
                    }

            }
        }
        /// <summary>
        /// Stores a value read from the database straight into the backing field, converted by
        /// get_string. It bypasses the setters, so no length cut, trim or change notification
        /// happens here.
        /// </summary>
        public override void odbc2obj(string field_name, object o)
        {
            switch (ts_tools.lostr(field_name))
            {
                case cn_KEY:
                    {
                        // Each case handles one column, so the caller decides the order in which
                        // columns are loaded.
                        _KEY = get_string(o);
                        break;
                    }
                case cn_TITLE:
                    {
                        _TITLE = get_string(o);
                        break;
                    }
                case cn_TEXT:
                    {
                        _TEXT = get_string(o);
                        break;
                    }
                default:
                    {
                        base.odbc2obj(field_name, o);
                        break;
                    }
            }
        }
        /// <summary>
        /// The counterpart of odbc2obj: it hands back the raw backing values for writing to the
        /// database, with unknown names going to the base.
        /// </summary>
        public override object obj2odbc(string field_name)
        {
            switch (ts_tools.lostr(field_name))
            {
                case cn_KEY:
                    {
                        return _KEY;
                    }
                case cn_TITLE:
                    {
                        return _TITLE;
                    }
                case cn_TEXT:
                    {
                        return _TEXT;
                    }
                default:
                    {
                        return base.obj2odbc(field_name);
                    }

            }
        }
        /// <summary>
        /// The switch has only a default branch, matching the empty l_lazy set: every field's
        /// loaded state comes from the base class.
        /// </summary>
        public override bool is_loaded(string field_name)
        {
            var n = ts_tools.lostr(field_name);
            switch (n)
            {
                default:
                    {
                        return base.is_loaded(field_name);
                    }
            }
        }
        /// <summary>
        /// Adds the raw backing fields to the base dictionary under the cn_ names, so extract_dict
        /// can read the same keys back.
        /// </summary>
        public override Dictionary<string, object> as_dict()
        {
            Dictionary<string, object> res = base.as_dict();
            ts_tools.set_dict(res, cn_KEY, this._KEY);
            ts_tools.set_dict(res, cn_TITLE, this._TITLE);
            ts_tools.set_dict(res, cn_TEXT, this._TEXT);
            return res;
        }
        /// <summary>
        /// The base fields are restored first, then each own field is passed by ref so try_get_dict
        /// can write the backing field directly, bypassing the setters.
        /// </summary>
        public override void extract_dict(Dictionary<string, object> d)
        {
            base.extract_dict(d);
            // The key names match those written by as_dict, so as_dict followed by extract_dict
            // round-trips the three fields.
            ts_tools.try_get_dict(d, cn_KEY, ref _KEY);
            ts_tools.try_get_dict(d, cn_TITLE, ref _TITLE);
            ts_tools.try_get_dict(d, cn_TEXT, ref _TEXT);
        }
        #endregion to_db_ override
    }
    #endregion skizzen
    #region coating
    /// <summary>
    /// Row of the coating1 table: four text columns, four numeric quantities stored as plain
    /// doubles in fixed units, and two flags. The numeric properties convert between the stored
    /// doubles and Dim values.
    /// </summary>
    [System.Data.Linq.Mapping.Table(Name = to_coating.n_dbt)]
    public class to_coating: to_db_, ti_ini_dict
    {
        /// <summary>
        /// The table name differs from the class name; create_prop uses it only when the descriptor
        /// has no name of its own.
        /// </summary>
        public const string n_dbt = "coating1";
        public const string dbt_comment = "Beschichtung";
        public const string cn_key = "key";
        public const string cn_name = "name";
        public const string cn_typ_suffix = "typ_suffix";
        public const string cn_comment = "comment";
        public const string cn_dicke = "dicke";
        public const string cn_wleitf = "wleitf";
        public const string cn_weight_m2 = "weight_m2";
        public const string cn_price_m2 = "price_m2";
        public const string cn_prefab = "prefab";
        public const string cn_active = "active";
        #region create_prop
        /// <summary>
        /// Same construction order and overwrite rules as the skizzen descriptor. The fields that
        /// store numbers carry a "dim" unit string and type_name "Dim" in their metadata.
        /// </summary>
        public static to_db_prop create_prop(to_db_prop res = null)
        {
            if (res == null) res = new to_db_prop();
            if (res.dbt_type == null) res.dbt_type = typeof(to_coating);
            if (res.create_dbt_object == null) if (res == static_prop) res.create_dbt_object = ts_tools.create_object<to_coating>; else res.create_dbt_object = () => { var o = ts_tools.create_object<to_coating>(); o.dynamic_prop = res; return o; };
            if (string.IsNullOrWhiteSpace(res.n_dbt)) res.n_dbt = n_dbt;
            if (string.IsNullOrWhiteSpace(res.dbt_comment)) res.dbt_comment = dbt_comment;
            // Stored units are written into the column comments: um for dicke, W/(m*K) for wleitf,
            // kg/m2 for weight_m2 and currency/m2 for price_m2. They match the unit factors used
            // by the matching properties. The two flags are BIT(1) with default b'0'.
            if (string.IsNullOrWhiteSpace(res.n_dbt_create)) res.n_dbt_create = "CREATE TABLE IF NOT EXISTS `" + res.n_dbt + "` (`id` INT UNSIGNED NOT NULL AUTO_INCREMENT COMMENT 'Unique id', `revision` INT UNSIGNED NOT NULL DEFAULT '0' COMMENT 'Revision counter', `key` VARCHAR(15) NOT NULL DEFAULT '' COMMENT 'Schlüssel (Beschichtung)', `name` VARCHAR(30) NOT NULL DEFAULT '' COMMENT 'Anzeigename', `typ_suffix` VARCHAR(10) NOT NULL DEFAULT '' COMMENT 'WT-Typ-Suffix', `comment` VARCHAR(80) NOT NULL DEFAULT '' COMMENT 'Kommentar', `dicke` DOUBLE NOT NULL DEFAULT '0' COMMENT '[um] Schichtdicke d', `wleitf` DOUBLE NOT NULL DEFAULT '0' COMMENT '[W/(m*K)] Wärmeleitfähigkeit lambda', `weight_m2` DOUBLE NOT NULL DEFAULT '0' COMMENT '[kg/m2] Gewicht/m2', `price_m2` DOUBLE NOT NULL DEFAULT '0' COMMENT '[currency/m2] Preis/m2', `prefab` BIT(1) NOT NULL DEFAULT b'0' COMMENT 'auf Rolle', `active` BIT(1) NOT NULL DEFAULT b'0' COMMENT 'benutzbar', UNIQUE INDEX `id` (`id`)) COMMENT=" + ts_tools.quote_sql_string(res.dbt_comment) + ";";
            res.l_dbt_prop = new Dictionary<string, object> { { "comment", dbt_comment }
            , { "sort", "name" }
            , { "title", "Beschichtung" }
            };

            // Order of the ten own columns; id and revision are left out, as in the skizzen
            // descriptor.
            res.a_field = new[] { cn_key, cn_name, cn_typ_suffix, cn_comment, cn_dicke, cn_wleitf, cn_weight_m2, cn_price_m2, cn_prefab, cn_active };

            if (res.l_field_prop == null) res.l_field_prop = new Dictionary<string, Dictionary<string, object>>();
            res.l_field_prop.Add("id", new Dictionary<string, object> { { "type_name", "int" } });
            res.l_field_prop.Add("revision", new Dictionary<string, object> { { "comment", "revision counter" }, { "type_name", "int" } });
            res.l_field_prop.Add(cn_key, new Dictionary<string, object> { { "max_len", 15 }, { "comment", "Schlüssel (Beschichtung)" }, { "head", "Schlüssel (Beschichtung)" }, { "type_name", "string" } });
            res.l_field_prop.Add(cn_name, new Dictionary<string, object> { { "max_len", 30 }, { "comment", "Anzeigename" }, { "head", "Name" }, { "type_name", "string" } });
            res.l_field_prop.Add(cn_typ_suffix, new Dictionary<string, object> { { "max_len", 10 }, { "comment", "WT-Typ-Suffix" }, { "head", "WT-Typ-Suffix" }, { "type_name", "string" } });
            res.l_field_prop.Add(cn_comment, new Dictionary<string, object> { { "max_len", 80 }, { "comment", "Kommentar" }, { "head", "Kommentar" }, { "type_name", "string" } });
            // The "dim" strings name the same units the property getters multiply by, so displayed
            // units and stored numbers agree.
            res.l_field_prop.Add(cn_dicke, new Dictionary<string, object> { { "comment", "Schichtdicke d" }, { "dim", "um" }, { "head", "Schichtdicke" }, { "type_name", "Dim" } });
            res.l_field_prop.Add(cn_wleitf, new Dictionary<string, object> { { "comment", "Wärmeleitfähigkeit lambda" }, { "dim", "W/(m*K)" }, { "head", "Wärmeleitfähigkeit" }, { "type_name", "Dim" } });
            res.l_field_prop.Add(cn_weight_m2, new Dictionary<string, object> { { "comment", "Gewicht/m2" }, { "dim", "kg/m2" }, { "head", "Gewicht/m2" }, { "type_name", "Dim" } });
            res.l_field_prop.Add(cn_price_m2, new Dictionary<string, object> { { "comment", "Preis/m2" }, { "dim", "currency/m2" }, { "head", "Preis/m2" }, { "type_name", "Dim" } });
            res.l_field_prop.Add(cn_prefab, new Dictionary<string, object> { { "comment", "auf Rolle" }, { "head", "auf Rolle" }, { "type_name", "bool" } });
            res.l_field_prop.Add(cn_active, new Dictionary<string, object> { { "comment", "benutzbar" }, { "head", "benutzbar" }, { "type_name", "bool" } });

            res.l_lazy = new HashSet<string>();
            res.l_fragment = new HashSet<string>();

            res.modify_calc = do_modify_calc;

            res.finish_create_prop();

            return res;
        }
        #endregion create_prop
        static void do_modify_calc(to_calc calc)
        {
        }
        #region properties
        /// <summary>
        /// Unlike the skizzen properties, the text fields here are neither trimmed on read nor on
        /// write, so trailing blanks count as part of the value.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_key", DbType = "VARCHAR(15) NOT NULL DEFAULT ''")]
        public string key
        {
            get
            {
                return _key;
            }
            set
            {
                // The limit 15 matches VARCHAR(15). Because there is no trim, "AB " and "AB"
                // compare as different and the assignment raises a notification.
                string v = ts_tools.cut_utf8_bytes(value, 15);
                if (v != _key)
                {
                    _key = v;
                    OnPropertyChanged(cn_key);
                }
            }
        }
        [System.Data.Linq.Mapping.Column(Storage = "_name", DbType = "VARCHAR(30) NOT NULL DEFAULT ''")]
        public string name
        {
            get
            {
                return _name;
            }
            set
            {
                string v = ts_tools.cut_utf8_bytes(value, 30);
                if (v != _name)
                {
                    _name = v;
                    OnPropertyChanged(cn_name);
                }
            }
        }
        [System.Data.Linq.Mapping.Column(Storage = "_typ_suffix", DbType = "VARCHAR(10) NOT NULL DEFAULT ''")]
        public string typ_suffix
        {
            get
            {
                return _typ_suffix;
            }
            set
            {
                string v = ts_tools.cut_utf8_bytes(value, 10);
                if (v != _typ_suffix)
                {
                    _typ_suffix = v;
                    OnPropertyChanged(cn_typ_suffix);
                }
            }
        }
        [System.Data.Linq.Mapping.Column(Storage = "_comment", DbType = "VARCHAR(80) NOT NULL DEFAULT ''")]
        public string comment
        {
            get
            {
                return _comment;
            }
            set
            {
                string v = ts_tools.cut_utf8_bytes(value, 80);
                if (v != _comment)
                {
                    _comment = v;
                    OnPropertyChanged(cn_comment);
                }
            }
        }
        /// <summary>
        /// The column holds a plain number in micrometres, and the property turns it into a Dim
        /// value.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_dicke", DbType = "DOUBLE NOT NULL DEFAULT '0'")]
        public Dim dicke
        {
            get
            {
                // Multiplying the stored number by the unit gives the quantity: a stored 50 yields
                // 50 * Dim.um.
                return _dicke * Dim.um;
            }
            set
            {
                // Dividing by Dim.um expresses the quantity in micrometres before dim2r turns it
                // into the stored double. A thickness of 0.05 mm therefore stores 50.
                var v = Dim_tools.dim2r(value / Dim.um);
                if (v != _dicke)
                {
                    _dicke = v;
                    OnPropertyChanged(cn_dicke);
                }
            }
        }
        [System.Data.Linq.Mapping.Column(Storage = "_wleitf", DbType = "DOUBLE NOT NULL DEFAULT '0'")]
        public Dim wleitf
        {
            get
            {
                // The stored double is read as W/(m*K): a stored 0.2 becomes 0.2 * W / (m * K).
                return _wleitf * Dim.W / (Dim.m * Dim.K);
            }
            set
            {
                // The divisor is the same compound unit the getter multiplies by, so get and set
                // are inverse: assigning 0.2 W/(m*K) stores 0.2.
                var v = Dim_tools.dim2r(value / (Dim.W / (Dim.m * Dim.K)));
                if (v != _wleitf)
                {
                    _wleitf = v;
                    OnPropertyChanged(cn_wleitf);
                }
            }
        }
        [System.Data.Linq.Mapping.Column(Storage = "_weight_m2", DbType = "DOUBLE NOT NULL DEFAULT '0'")]
        public Dim weight_m2
        {
            get
            {
                // Stored per square metre in kilograms: a stored 1.5 becomes 1.5 kg/m2.
                return _weight_m2 * Dim.kg / Dim.m2;
            }
            set
            {
                var v = Dim_tools.dim2r(value / (Dim.kg / Dim.m2));
                if (v != _weight_m2)
                {
                    _weight_m2 = v;
                    OnPropertyChanged(cn_weight_m2);
                }
            }
        }
        [System.Data.Linq.Mapping.Column(Storage = "_price_m2", DbType = "DOUBLE NOT NULL DEFAULT '0'")]
        public Dim price_m2
        {
            get
            {
                // Stored in currency per square metre, using the same pattern of multiplying by
                // the unit on read and dividing by it on write.
                return _price_m2 * Dim.currency / Dim.m2;
            }
            set
            {
                var v = Dim_tools.dim2r(value / (Dim.currency / Dim.m2));
                if (v != _price_m2)
                {
                    _price_m2 = v;
                    OnPropertyChanged(cn_price_m2);
                }
            }
        }
        /// <summary>
        /// Maps to BIT(1). as_sql_string writes it as "1" or "0", and odbc2obj reads it back
        /// through Convert.ToBoolean.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_prefab", DbType = "BIT(1) NOT NULL DEFAULT b'0'")]
        public bool prefab
        {
            get
            {
                return _prefab;
            }
            set
            {
                bool v = value;
                if (v != _prefab)
                {
                    _prefab = v;
                    OnPropertyChanged(cn_prefab);
                }
            }
        }
        [System.Data.Linq.Mapping.Column(Storage = "_active", DbType = "BIT(1) NOT NULL DEFAULT b'0'")]
        public bool active
        {
            get
            {
                return _active;
            }
            set
            {
                bool v = value;
                if (v != _active)
                {
                    _active = v;
                    OnPropertyChanged(cn_active);
                }
            }
        }
        #endregion properties
        /// <summary>
        /// String fields start as "" to match the columns' '' defaults.
        /// </summary>
        protected string _key = "";
        protected string _name = "";
        protected string _typ_suffix = "";
        protected string _comment = "";
        /// <summary>
        /// Raw numbers in the table's units, not Dim values. obj2odbc, as_sql_string and as_dict
        /// all pass them on unchanged.
        /// </summary>
        protected double _dicke = 0;
        protected double _wleitf = 0;
        protected double _weight_m2 = 0;
        protected double _price_m2 = 0;
        protected bool _prefab = false;
        protected bool _active = false;
        /// <summary>
        /// Shared descriptor, built when the type is initialised and returned by prop() when no
        /// dynamic_prop is set.
        /// </summary>
        public readonly static to_db_prop static_prop = create_prop(null);
        #region to_db_ override
        public override string ToString()
        {
            string r = "";
            // Appends the name to the base text, so the name field identifies the row in its text
            // form.
            if (r == "") { r = base.ToString(); r += " " + this.name; }
            return r;
        }
        public override to_db_prop prop()
        {
            return dynamic_prop ?? static_prop;
        }
        public override void finalize()
        {
            base.finalize();
        }
        /// <summary>
        /// The cast throws for any other type. All ten backing fields are copied as stored, without
        /// unit conversion or notification, and dirty is taken from the source last.
        /// </summary>
        public override void copy_from(object src0)
        {
            to_coating src = (to_coating)src0;
            base.copy_from(src);
            _key = src._key;
            _name = src._name;
            _typ_suffix = src._typ_suffix;
            _comment = src._comment;
            _dicke = src._dicke;
            _wleitf = src._wleitf;
            _weight_m2 = src._weight_m2;
            _price_m2 = src._price_m2;
            _prefab = src._prefab;
            _active = src._active;
            // Taken after the field copies, so the copy shows the same modified state as its
            // source.
            this.dirty = src.dirty;
        }
        /// <summary>
        /// Returns typed values: the numeric fields come back as boxed Dim quantities, not as the
        /// stored doubles that obj2odbc returns.
        /// </summary>
        public override object this[string field_name]
        {
            get
            {
                switch (ts_tools.lostr(field_name))
                {
                    case cn_key:
                        {
                            return key;
                        }
                    case cn_name:
                        {
                            return name;
                        }
                    case cn_typ_suffix:
                        {
                            return typ_suffix;
                        }
                    case cn_comment:
                        {
                            return comment;
                        }
                    // Goes through the getter, so the caller receives the Dim built from the
                    // stored micrometre value.
                    case cn_dicke:
                        {
                            return dicke;
                        }
                    case cn_wleitf:
                        {
                            return wleitf;
                        }
                    case cn_weight_m2:
                        {
                            return weight_m2;
                        }
                    case cn_price_m2:
                        {
                            return price_m2;
                        }
                    case cn_prefab:
                        {
                            return prefab;
                        }
                    case cn_active:
                        {
                            return active;
                        }
                    default:
                        {
                            return base[field_name];
                        }

                }
            }
            // Assignments go through the property setters, so unit conversion, length cuts and
            // change checks apply. A value of the wrong runtime type throws InvalidCastException.
            set
            {
                switch (ts_tools.lostr(field_name))
                {
                    case cn_key:
                        {
                            key = (string)value;
                            break;
                        }
                    case cn_name:
                        {
                            name = (string)value;
                            break;
                        }
                    case cn_typ_suffix:
                        {
                            typ_suffix = (string)value;
                            break;
                        }
                    case cn_comment:
                        {
                            comment = (string)value;
                            break;
                        }
                    case cn_dicke:
                        {
                            // Expects a Dim. A plain double from obj2odbc or as_dict cannot be
                            // passed back here, because casting a boxed double to Dim throws.
                            dicke = (Dim)value;
                            break;
                        }
                    case cn_wleitf:
                        {
                            wleitf = (Dim)value;
                            break;
                        }
                    case cn_weight_m2:
                        {
                            weight_m2 = (Dim)value;
                            break;
                        }
                    case cn_price_m2:
                        {
                            price_m2 = (Dim)value;
                            break;
                        }
                    case cn_prefab:
                        {
                            // Unboxing needs a bool; a boxed integer such as 1 throws
                            // InvalidCastException.
                            prefab = (bool)value;
                            break;
                        }
                    case cn_active:
                        {
                            active = (bool)value;
                            break;
                        }
                    default:
                        {
                            base[field_name] = value;
                            break;
                        }
                }
            }
        }
        /// <summary>
        /// Builds SQL literals from the raw fields. Strings are quoted, numbers use "G17" with the
        /// invariant culture, and flags become "1" or "0".
        /// </summary>
        public override string as_sql_string(string field_name)
        {
            switch (ts_tools.lostr(field_name))
            {
                case cn_key:
                    {
                        return ts_tools.quote_sql_string(_key);
                    }
                case cn_name:
                    {
                        return ts_tools.quote_sql_string(_name);
                    }
                case cn_typ_suffix:
                    {
                        return ts_tools.quote_sql_string(_typ_suffix);
                    }
                case cn_comment:
                    {
                        return ts_tools.quote_sql_string(_comment);
                    }
                case cn_dicke:
                    {
                        // "G17" gives enough digits for the text to parse back to the same double,
                        // and the invariant culture keeps "." as the decimal separator whatever
                        // the locale.
                        return _dicke.ToString("G17", System.Globalization.CultureInfo.InvariantCulture);
                    }
                case cn_wleitf:
                    {
                        return _wleitf.ToString("G17", System.Globalization.CultureInfo.InvariantCulture);
                    }
                case cn_weight_m2:
                    {
                        return _weight_m2.ToString("G17", System.Globalization.CultureInfo.InvariantCulture);
                    }
                case cn_price_m2:
                    {
                        return _price_m2.ToString("G17", System.Globalization.CultureInfo.InvariantCulture);
                    }
                case cn_prefab:
                    {
                        // BIT(1) accepts 1 and 0, so the flag goes into SQL text without quotes.
                        return (_prefab ? "1" : "0");
                    }
                case cn_active:
                    {
                        return (_active ? "1" : "0");
                    }
                default:
                    {
                        return base.as_sql_string(field_name);
                    }

            }
        }
        /// <summary>
        /// Loads database values straight into the backing fields in the stored units, with no unit
        /// conversion, truncation or notification.
        /// </summary>
        public override void odbc2obj(string field_name, object o)
        {
            switch (ts_tools.lostr(field_name))
            {
                case cn_key:
                    {
                        // Strings are read through get_string. Numbers and flags use the
                        // System.Convert methods.
                        _key = get_string(o);
                        break;
                    }
                case cn_name:
                    {
                        _name = get_string(o);
                        break;
                    }
                case cn_typ_suffix:
                    {
                        _typ_suffix = get_string(o);
                        break;
                    }
                case cn_comment:
                    {
                        _comment = get_string(o);
                        break;
                    }
                case cn_dicke:
                    {
                        _dicke = Convert.ToDouble(o);
                        break;
                    }
                case cn_wleitf:
                    {
                        _wleitf = Convert.ToDouble(o);
                        break;
                    }
                case cn_weight_m2:
                    {
                        _weight_m2 = Convert.ToDouble(o);
                        break;
                    }
                case cn_price_m2:
                    {
                        _price_m2 = Convert.ToDouble(o);
                        break;
                    }
                case cn_prefab:
                    {
                        // Convert.ToBoolean accepts bool and numeric values, where any non-zero
                        // number gives true.
                        _prefab = Convert.ToBoolean(o);
                        break;
                    }
                case cn_active:
                    {
                        _active = Convert.ToBoolean(o);
                        break;
                    }
                default:
                    {
                        base.odbc2obj(field_name, o);
                        break;
                    }
            }
        }
        /// <summary>
        /// Returns raw backing values for database writes: numbers as doubles in the stored units,
        /// flags as bool.
        /// </summary>
        public override object obj2odbc(string field_name)
        {
            switch (ts_tools.lostr(field_name))
            {
                case cn_key:
                    {
                        return _key;
                    }
                case cn_name:
                    {
                        return _name;
                    }
                case cn_typ_suffix:
                    {
                        return _typ_suffix;
                    }
                case cn_comment:
                    {
                        return _comment;
                    }
                // Returns the stored micrometre number, not the Dim from the dicke property.
                case cn_dicke:
                    {
                        return _dicke;
                    }
                case cn_wleitf:
                    {
                        return _wleitf;
                    }
                case cn_weight_m2:
                    {
                        return _weight_m2;
                    }
                case cn_price_m2:
                    {
                        return _price_m2;
                    }
                case cn_prefab:
                    {
                        return _prefab;
                    }
                case cn_active:
                    {
                        return _active;
                    }
                default:
                    {
                        return base.obj2odbc(field_name);
                    }

            }
        }
        /// <summary>
        /// Only the default branch exists, in line with the empty l_lazy set, so the base class
        /// decides the loaded state of every field.
        /// </summary>
        public override bool is_loaded(string field_name)
        {
            var n = ts_tools.lostr(field_name);
            switch (n)
            {
                default:
                    {
                        return base.is_loaded(field_name);
                    }
            }
        }
        /// <summary>
        /// Writes the raw doubles and flags, not Dim values, so the dictionary carries stored units
        /// and extract_dict can read them back unchanged.
        /// </summary>
        public override Dictionary<string, object> as_dict()
        {
            Dictionary<string, object> res = base.as_dict();
            ts_tools.set_dict(res, cn_key, this._key);
            ts_tools.set_dict(res, cn_name, this._name);
            ts_tools.set_dict(res, cn_typ_suffix, this._typ_suffix);
            ts_tools.set_dict(res, cn_comment, this._comment);
            ts_tools.set_dict(res, cn_dicke, this._dicke);
            ts_tools.set_dict(res, cn_wleitf, this._wleitf);
            ts_tools.set_dict(res, cn_weight_m2, this._weight_m2);
            ts_tools.set_dict(res, cn_price_m2, this._price_m2);
            ts_tools.set_dict(res, cn_prefab, this._prefab);
            ts_tools.set_dict(res, cn_active, this._active);
            return res;
        }
        /// <summary>
        /// The base fields are restored first, then each own field is filled by ref from the key
        /// as_dict uses for it, bypassing the setters.
        /// </summary>
        public override void extract_dict(Dictionary<string, object> d)
        {
            base.extract_dict(d);
            ts_tools.try_get_dict(d, cn_key, ref _key);
            ts_tools.try_get_dict(d, cn_name, ref _name);
            ts_tools.try_get_dict(d, cn_typ_suffix, ref _typ_suffix);
            ts_tools.try_get_dict(d, cn_comment, ref _comment);
            // The ref target is a double, so a dictionary from as_dict, which holds stored-unit
            // numbers, goes back without unit conversion.
            ts_tools.try_get_dict(d, cn_dicke, ref _dicke);
            ts_tools.try_get_dict(d, cn_wleitf, ref _wleitf);
            ts_tools.try_get_dict(d, cn_weight_m2, ref _weight_m2);
            ts_tools.try_get_dict(d, cn_price_m2, ref _price_m2);
            ts_tools.try_get_dict(d, cn_prefab, ref _prefab);
            ts_tools.try_get_dict(d, cn_active, ref _active);
        }
        #endregion to_db_ override
    }
    #endregion coating
}
