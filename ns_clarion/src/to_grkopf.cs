/*
 * Maps one row of the grkopf table, a group header with KDNR, NAME, SAMMAT and RAHMAT columns, to
 * an object and back. create_prop builds the table description (CREATE TABLE text, field list,
 * per-field metadata), and the static field static_prop holds one copy built when the class loads.
 * The typed properties trim and length-limit values and raise change events. The overrides below
 * turn column names into reads and writes of the backing fields for SQL text, ODBC values and
 * dictionaries. Each override handles these four columns and hands any other name to the base
 * class.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Globalization;

using ns_tools;

namespace ns_clarion
{
    // summary:
    // Tabelle mit Zeilen für die Kopfzeilen sein müssen: für die "übergeordneten" Gruppen.

    // to_grkopf create table
    [Table(Name = to_grkopf.n_dbt)]
    public class to_grkopf : ns_tools.to_db_, ti_ini_dict
    {
        // summary:
        // statisches Feld, welches den SQL-Namen der Tabelle enthält.
        public const string n_dbt = "grkopf";                                               // table name SQL
        public const string dbt_comment = "Baugrößen (Kopf)";

        // summary:
        // statische Felder, welche die SQL-Namen der Datenfelder der Tabelle enthalten.
        public const string cn_KDNR = "kdnr";                                               // column name SQL
        public const string cn_NAME = "name";                                               // column name SQL
        public const string cn_SAMMAT = "sammat";                                           // column name SQL
        public const string cn_RAHMAT = "rahmat";                                           // column name SQL

        // summary:
        // Diese Methode füllt ein to_db_prop (oder erzeugt eins und füllt es) mit den Eigenschaften der Tabelle.
        public static new to_db_prop create_prop(to_db_prop res = null)
        {
            if (res == null)
            {
                res = new to_db_prop();
            }

            // All to_grkopf objects are creatable with a simple new.
            if (res.dbt_type == null)
            {
                res.dbt_type = typeof(to_grkopf);
            }

            if (res.create_dbt_object == null)
            {
                // The static prop creates the objects directly.
                if (res == to_grkopf.static_prop)
                {
                    res.create_dbt_object = ts_tools.create_object<to_grkopf>;
                }
                else
                // All other props attach themselves to the new object.
                {
                    // The lambda captures res, so each object it creates answers prop() with this
                    // prop instead of static_prop.
                    res.create_dbt_object = () =>
                    {
                        var o = ts_tools.create_object<to_grkopf>();
                        o.dynamic_prop = res;
                        return o;
                    };
                }
            }

            if (String.IsNullOrWhiteSpace(res.n_dbt))
            {
                res.n_dbt = n_dbt;
            }

            if (String.IsNullOrWhiteSpace(res.dbt_comment))
            {
                res.dbt_comment = dbt_comment;
            }

            // Runs after n_dbt and dbt_comment are filled so the statement uses the prop's own
            // table name and comment. A prop with another n_dbt therefore gets its own table. The
            // comment text is quoted through quote_sql_string before it goes into the SQL.
            if (String.IsNullOrWhiteSpace(res.n_dbt_create))
            {
            res.n_dbt_create = "CREATE TABLE IF NOT EXISTS `" + res.n_dbt + "` (`id` INT UNSIGNED NOT NULL AUTO_INCREMENT COMMENT 'Unique id', `revision` INT UNSIGNED NOT NULL DEFAULT '0' COMMENT 'Revision counter', `KDNR` INT NOT NULL DEFAULT '0', `NAME` VARCHAR(40) NOT NULL DEFAULT '' COMMENT 'Firmenname', `SAMMAT` VARCHAR(1) NOT NULL DEFAULT '', `RAHMAT` VARCHAR(1) NOT NULL DEFAULT '', UNIQUE INDEX `id` (`id`)) COMMENT=" + ts_tools.quote_sql_string(res.dbt_comment) + ";";
            }

            // Uses the class constant dbt_comment, not res.dbt_comment, so a custom comment on res
            // does not reach these entries.
            res.l_dbt_prop = new Dictionary<string, object> {{"comment", dbt_comment}, {"sort", "NAME"}, {"title", dbt_comment}};

            // to_grkopf.a_field
            res.a_field = new string[] // SQL name       / columntype SQL       / column name C#
            {
                cn_KDNR,                         // INT                  / int
                cn_NAME,                         // VARCHAR(40)          / string
                cn_SAMMAT,                       // VARCHAR(1)           / string
                cn_RAHMAT,                       // VARCHAR(1)           / string
            };

            if(res.l_field_prop == null)
            {
                res.l_field_prop = new Dictionary<string, Dictionary<string, object>>();
            }
            
            // The max_len values 40 and 1 match the VARCHAR sizes in the CREATE statement and the
            // cut lengths in the property setters.
            res.l_field_prop.Add("id",        new Dictionary<string, object> { {"type_name", "int"},  });
            res.l_field_prop.Add("revision",  new Dictionary<string, object> { {"comment", "revision counter"},  {"type_name", "int"},  });
            res.l_field_prop.Add(cn_KDNR,     new Dictionary<string, object> { {"head", "KDNR"}, {"type_name", "int"}, });
            res.l_field_prop.Add(cn_NAME,     new Dictionary<string, object> { {"max_len", 40}, {"comment", "Firmenname"}, {"head", "NAME"}, {"type_name", "string"}, });
            res.l_field_prop.Add(cn_SAMMAT,   new Dictionary<string, object> { {"max_len", 1}, {"head", "SAMMAT"}, {"type_name", "string"}, });
            res.l_field_prop.Add(cn_RAHMAT,   new Dictionary<string, object> { {"max_len", 1}, {"head", "RAHMAT"}, {"type_name", "string"}, });

            res.l_lazy = new HashSet<string>();
            res.l_fragment = new HashSet<string>();

            res.modify_calc = do_modify_calc;

            // Runs last, after every field above is set.
            res.finish_create_prop();

            return res;
        }

        /// <summary>
        /// Built during static initialization; prop() falls back to it for objects without a
        /// dynamic_prop.
        /// </summary>
        public static readonly to_db_prop static_prop = create_prop();

        // section: record fields

        protected int _KDNR = 0;
        [Column(Storage = "_KDNR", DbType = "INT NOT NULL DEFAULT '0'")]
        public int KDNR
        {
            get { return _KDNR; }
            // Raises OnPropertyChanged only when the value actually differs, so assigning the same
            // number leaves the object unchanged.
            set { var v = value;  if(v != _KDNR) { _KDNR = v; OnPropertyChanged(cn_KDNR); } }
        }
        protected string _NAME = "";
        [Column(Storage = "_NAME", DbType = "VARCHAR(40) NOT NULL DEFAULT ''")]
        public string NAME
        {
            // Trailing spaces are dropped on read, whatever the stored field holds.
            get { return _NAME.TrimEnd(); }
            // The value is right-trimmed, then passed to cut_utf8_bytes with 40, the VARCHAR(40)
            // size, before the comparison. A null value throws NullReferenceException at TrimEnd.
            // Example: "Abc  " is stored as "Abc", and assigning "Abc" afterwards raises no event.
            set { var v = ts_tools.cut_utf8_bytes(value.TrimEnd(),40); if(v != _NAME) { _NAME = v; OnPropertyChanged(cn_NAME); } }
        }
        protected string _SAMMAT = "";
        [Column(Storage = "_SAMMAT", DbType = "VARCHAR(1) NOT NULL DEFAULT ''")]
        public string SAMMAT
        {
            get { return _SAMMAT.TrimEnd(); }
            // Same pattern as NAME with a limit of 1, the VARCHAR(1) size.
            set { var v = ts_tools.cut_utf8_bytes(value.TrimEnd(),1); if(v != _SAMMAT) { _SAMMAT = v; OnPropertyChanged(cn_SAMMAT); } }
        }
        protected string _RAHMAT = "";
        [Column(Storage = "_RAHMAT", DbType = "VARCHAR(1) NOT NULL DEFAULT ''")]
        public string RAHMAT
        {
            get { return _RAHMAT.TrimEnd(); }
            set { var v = ts_tools.cut_utf8_bytes(value.TrimEnd(),1); if(v != _RAHMAT) { _RAHMAT = v; OnPropertyChanged(cn_RAHMAT); } }
        }

        private static void do_modify_calc(to_calc calc)
        {
        }

        public override string ToString()
        {
            string n = "";
            // Returns the base text, a space and the trimmed NAME.
            if (n == "") n = base.ToString() + " " + NAME;
            return n;
        }

        public override to_db_prop prop()
        {
            // A prop attached through the create_dbt_object lambda takes precedence over the
            // shared static one.
            return dynamic_prop ?? static_prop;
        }
        
        // method: finalize
        /// <summary>
        /// Destructor.
        /// Can be used for some clean-up.
        /// </summary>
        public override void finalize()
        {
            base.finalize();
        }

        #region copy
        public override void copy_from(object src0)
        {
            // The cast throws InvalidCastException if src0 is not a to_grkopf.
            to_grkopf src = (to_grkopf)src0;

            base.copy_from(src);

            // Copies backing fields directly, so no setter trimming runs and no change events
            // fire.
            _KDNR = src._KDNR;
            _NAME = src._NAME;
            _SAMMAT = src._SAMMAT;
            _RAHMAT = src._RAHMAT;

            // Set after base.copy_from so the copy ends with the source's dirty state.
            dirty = src.dirty;
        }

        #endregion copy

        #region get/set field
        public override object this[string field_name]
        {
            get
            {
                // Unknown names fall through to the base indexer.
                switch (field_name.lostr())
                {
                    case cn_KDNR: return KDNR;
                    case cn_NAME: return NAME;
                    case cn_SAMMAT: return SAMMAT;
                    case cn_RAHMAT: return RAHMAT;
                }
                return base[field_name];
            }
            set
            {
                switch (field_name.lostr())
                {
                    // The unboxing cast needs a boxed int; a long or a string throws
                    // InvalidCastException.
                    case cn_KDNR: KDNR = (int)value; break;
                    case cn_NAME: NAME = (string)value; break;
                    case cn_SAMMAT: SAMMAT = (string)value; break;
                    case cn_RAHMAT: RAHMAT = (string)value; break;
                    default:
                        base[field_name] = value;
                        break;
                }
            }
        }

        // act: column data to SQL text value
        // convert the column value to a string representing a SQL value acceptable for a SQL-text
        public override string as_sql_string(string field_name)
        {
            switch (field_name.lostr())
            {
                // Invariant culture keeps the number free of locale-specific formatting in the SQL
                // text.
                case cn_KDNR: return _KDNR.ToString(CultureInfo.InvariantCulture);
                // Quotes the raw backing field, which can differ from the trimmed value the NAME
                // getter returns.
                case cn_NAME: return ts_tools.quote_sql_string(_NAME);
                case cn_SAMMAT: return ts_tools.quote_sql_string(_SAMMAT);
                case cn_RAHMAT: return ts_tools.quote_sql_string(_RAHMAT);
            }
            return base.as_sql_string(field_name);
        }

        // act: column from row
        // convert an ODBC-value to a column
        public override void odbc2obj(string field_name, object o)
        {
            switch (field_name.lostr())
            {
                // Writes the backing fields directly: no trimming, no length cut and no
                // OnPropertyChanged. Values read from the database therefore do not count as
                // changes.
                case cn_KDNR: _KDNR = Convert.ToInt32(o); break;
                case cn_NAME: _NAME = get_string(o); break;
                case cn_SAMMAT: _SAMMAT = get_string(o); break;
                case cn_RAHMAT: _RAHMAT = get_string(o); break;
                default:
                    base.odbc2obj(field_name, o);
                    break;
            }
        }
        
        // act: from a column
        // convert a column to an ODBC-value
        public override object obj2odbc(string field_name)
        {
            switch (field_name.lostr())
            {
                case cn_KDNR: return _KDNR;
                case cn_NAME: return _NAME;
                case cn_SAMMAT: return _SAMMAT;
                case cn_RAHMAT: return _RAHMAT;
            }
            return base.obj2odbc(field_name);
        }
        #endregion get/set field

        #region is_loaded
        /// <summary>
        /// No column here is lazy (l_lazy is empty), so every name is answered by the base class.
        /// </summary>
        public override bool is_loaded(string field_name)
        {
            switch (field_name.lostr())
            {
            }
            return base.is_loaded(field_name);
        }
        #endregion is_loaded

        #region as_dict
        public override Dictionary<string, object> as_dict()
        {
            // The four columns are added on top of whatever the base dictionary holds, using the
            // untrimmed backing values.
            Dictionary<string, object> d = base.as_dict();

            ts_tools.set_dict(d, cn_KDNR, _KDNR);
            ts_tools.set_dict(d, cn_NAME, _NAME);
            ts_tools.set_dict(d, cn_SAMMAT, _SAMMAT);
            ts_tools.set_dict(d, cn_RAHMAT, _RAHMAT);

            return d;
        }
        #endregion as_dict

        #region extract_dict
        override public void extract_dict(Dictionary<string, object> d)
        {
            // Base fields are read first. Each column is then taken from d only if present via
            // try_get_dict; missing keys leave the current value. Writing by ref bypasses the
            // setters and their change events.
            base.extract_dict(d);

            ts_tools.try_get_dict(d, cn_KDNR, ref _KDNR);
            ts_tools.try_get_dict(d, cn_NAME, ref _NAME);
            ts_tools.try_get_dict(d, cn_SAMMAT, ref _SAMMAT);
            ts_tools.try_get_dict(d, cn_RAHMAT, ref _RAHMAT);
        }
        #endregion extract_dict
    }
}
