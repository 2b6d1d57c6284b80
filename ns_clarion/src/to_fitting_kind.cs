/*
 * Maps rows of the fitting_kind table to objects and back. create_prop fills one to_db_prop with
 * the table's metadata: the table name, a CREATE TABLE statement, the field list, per-field
 * properties and a calc hook. The static field static_prop is built from it, and instances find
 * their metadata through prop(). Each of the eight columns has a backing field and a property
 * whose setter raises OnPropertyChanged only when the stored value changes. The name-based members
 * (the indexer, as_sql_string, odbc2obj, obj2odbc, is_loaded, as_dict, extract_dict) switch on
 * lostr(field_name) and hand any other name, such as id or revision, to the base class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using fastJSON;
using System.Windows;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using ns_tools;
using static ns_tools.ts_tools;
namespace ns_clarion {
    /// <summary>
    /// The Table attribute gives System.Data.Linq the same table name as n_dbt, and each property's
    /// Column attribute repeats the column type from the CREATE statement.
    /// </summary>
    [Table(Name = "fitting_kind" )]	
    public class to_fitting_kind : ns_tools.to_db_, ns_tools.ti_ini_dict {
        #region class properties
        public const string n_dbt = "fitting_kind";
        /// <summary>
        /// Default table comment, used by create_prop when the prop has none and quoted into the
        /// COMMENT= clause of the CREATE statement.
        /// </summary>
        public const string dbt_comment = "Anschlußart";
        public const string cn_key = "key";
        public const string cn_name = "name";
        public const string cn_comment = "comment";
        public const string cn_crt_insertion_depth = "crt_insertion_depth";
        public const string cn_crt_length = "crt_length";
        public const string cn_crt_extra = "crt_extra";
        public const string cn_drawer = "drawer";
        public const string cn_active = "active";
        #endregion class properties
        #region static prop
        /// <summary>
        /// While this initializer runs, static_prop is still null, so the ReferenceEquals check in
        /// create_prop is false for this call and the lambda branch is taken. Objects made by
        /// static_prop's create_dbt_object therefore get dynamic_prop set to the very instance that
        /// becomes static_prop.
        /// </summary>
        public static readonly ns_tools.to_db_prop static_prop = create_prop(null);
        /// <summary>
        /// Fills a caller-supplied prop, or a new one, and returns it. Identity, comment and create
        /// statement are set only when null or blank, while l_dbt_prop, a_field, l_lazy, l_fragment
        /// and modify_calc are always overwritten. For a non-static prop, the factory stores res in
        /// each new object's dynamic_prop, so prop() on that object returns it.
        /// </summary>
        public static ns_tools.to_db_prop create_prop(ns_tools.to_db_prop res = null) {
            if (res == null) res = new ns_tools.to_db_prop();
            if (res.dbt_type == null) res.dbt_type = typeof(to_fitting_kind);
            if (res.create_dbt_object == null) {
                if (object.ReferenceEquals(res, static_prop)) res.create_dbt_object = ns_tools.ts_tools.create_object<to_fitting_kind>;
                else res.create_dbt_object = () => { var obj = ns_tools.ts_tools.create_object<to_fitting_kind>(); obj.dynamic_prop = res; return obj; };
            } // if create_dbt_object == null
            if (string.IsNullOrWhiteSpace(res.n_dbt)) res.n_dbt = to_fitting_kind.n_dbt;
            if (string.IsNullOrWhiteSpace(res.dbt_comment)) res.dbt_comment = to_fitting_kind.dbt_comment;
            // Built after n_dbt and dbt_comment are settled, so a caller's custom table name and
            // comment go into the statement. The VARCHAR lengths 10, 30 and 80 match the limits
            // the setters pass to cut_utf8_bytes and the max_len entries below.
            if (string.IsNullOrWhiteSpace(res.n_dbt_create)) res.n_dbt_create =        /* TABLE fitting_kind */
                "CREATE TABLE IF NOT EXISTS `" + res.n_dbt + "` ("
                + "`id` INT UNSIGNED NOT NULL AUTO_INCREMENT COMMENT 'Unique id'"
                + ", `revision` INT UNSIGNED NOT NULL DEFAULT '0' COMMENT 'Revision counter'"
                + ", `key` VARCHAR(10) NOT NULL DEFAULT '' COMMENT 'Schlüssel'"
                + ", `name` VARCHAR(30) NOT NULL DEFAULT '' COMMENT 'Anzeigename'"
                + ", `comment` VARCHAR(80) NOT NULL DEFAULT '' COMMENT 'Kommentar'"
                + ", `crt_insertion_depth` FLOAT NOT NULL DEFAULT '0' COMMENT 'Einstecktiefe (Bildschirm)'"
                + ", `crt_length` FLOAT NOT NULL DEFAULT '0' COMMENT 'Höhe (Bildschirm)'"
                + ", `crt_extra` FLOAT NOT NULL DEFAULT '0' COMMENT 'Aufsatzhöhe (Bildschirm)'"
                + ", `drawer` MEDIUMTEXT NOT NULL COMMENT 'Prinzipskizze (SVG)'"
                + ", `active` BIT(1) NOT NULL DEFAULT b'0' COMMENT 'benutzbar'"
                + ", UNIQUE INDEX `id` (`id`))"
                + " COMMENT=" + ns_tools.ts_tools.quote_sql_string(res.dbt_comment) + ";"; // create_table

            // prop; ReSharper disable CoVariantArrayConversion
            res.l_dbt_prop = new Dictionary<string, object> { { cn_comment, dbt_comment }, { "sort", cn_name }, { "title", dbt_comment } };	// n_dbt properties -> key_value_list
            // Only the eight own columns are listed here; id and revision are not in a_field and
            // are read and written through the base class.
            res.a_field = new string[] { cn_key, cn_name, cn_comment, cn_crt_insertion_depth, cn_crt_length, cn_crt_extra, cn_drawer, cn_active };	// field name; ReSharper disable CoVariantArrayConversion
            // The Add calls below throw on duplicate keys, so a caller's l_field_prop must not
            // already hold id, revision or any of these column names.
            if (res.l_field_prop == null) res.l_field_prop = new Dictionary<string, Dictionary<string, object>>();

            // id and revision get type entries here even though a_field leaves them out.
            res.l_field_prop.Add( "id", new Dictionary<string, object> { { "type_name", "int" } } );
            res.l_field_prop.Add( "revision", new Dictionary<string, object> { { "comment", "revision counter" }, { "type_name", "int" } } );
            res.l_field_prop.Add( cn_key, new Dictionary<string, object> { { "max_len", 10 }, { "comment", "Schlüssel" }, { "head", "Schlüssel" }, { "type_name", "string" } } );
            res.l_field_prop.Add( cn_name, new Dictionary<string, object> { { "max_len", 30 }, { "comment", "Anzeigename" }, { "head", "Name" }, { "type_name", "string" } } );
            res.l_field_prop.Add( cn_comment, new Dictionary<string, object> { { "max_len", 80 }, { "comment", "Kommentar" }, { "head", "Kommentar" }, { "type_name", "string" } } );
            res.l_field_prop.Add( cn_crt_insertion_depth, new Dictionary<string, object> { { "comment", "Einstecktiefe (Bildschirm)" }, { "head", "Einstecktiefe (Bildschirm)" }, { "type_name", "float" } } );
            res.l_field_prop.Add( cn_crt_length, new Dictionary<string, object> { { "comment", "Höhe (Bildschirm)" }, { "head", "Höhe (Bildschirm)" }, { "type_name", "float" } } );
            res.l_field_prop.Add( cn_crt_extra, new Dictionary<string, object> { { "comment", "Aufsatzhöhe (Bildschirm)" }, { "head", "Aufsatzhöhe (Bildschirm)" }, { "type_name", "float" } } );
            res.l_field_prop.Add( cn_drawer, new Dictionary<string, object> { { "comment", "Prinzipskizze (SVG)" }, { "head", "Prinzipskizze (SVG)" }, { "type_name", "string" } } );
            res.l_field_prop.Add( cn_active, new Dictionary<string, object> { { "comment", "benutzbar" }, { "head", "benutzbar" }, { "type_name", "bool" } } );

            // Both sets are left empty for this table.
            res.l_lazy = new HashSet<string>();
            res.l_fragment = new HashSet<string>();

            // call back
            res.modify_calc = do_modify_calc;
            // Runs only after every member above is assigned, so it must stay the last step before
            // returning.
            res.finish_create_prop();
            return res;
        }
        #endregion static prop

        #region odbc to object
        #region properties
        /// <summary>
        /// Each backing field starts at "", 0 or false, which matches the NOT NULL DEFAULT of its
        /// column.
        /// </summary>
        protected string _key = "";
        [Column(Storage = "_key", DbType = "VARCHAR(10) NOT NULL DEFAULT ''" )]
        public string key {
            get { return _key; }
            // The incoming value goes through cut_utf8_bytes with the column limit 10 before the
            // comparison, so the notification is raised only when that result differs from what is
            // stored.
            set { var new_val = ns_tools.ts_tools.cut_utf8_bytes( value, 10 ); if ( new_val != _key ) { _key = new_val; OnPropertyChanged( cn_key ); } }
        }

        protected string _name = "";
        [Column(Storage = "_name", DbType = "VARCHAR(30) NOT NULL DEFAULT ''" )]
        public string name {
            get { return _name; }
            set { var new_val = ns_tools.ts_tools.cut_utf8_bytes( value, 30 ); if ( new_val != _name ) { _name = new_val; OnPropertyChanged( cn_name ); } }
        }

        protected string _comment = "";
        [Column(Storage = "_comment", DbType = "VARCHAR(80) NOT NULL DEFAULT ''" )]
        public string comment {
            get { return _comment; }
            set { var new_val = ns_tools.ts_tools.cut_utf8_bytes( value, 80 ); if ( new_val != _comment ) { _comment = new_val; OnPropertyChanged( cn_comment ); } }
        }

        protected float _crt_insertion_depth = 0;
        [Column(Storage = "_crt_insertion_depth", DbType = "FLOAT NOT NULL DEFAULT '0'" )]
        public float crt_insertion_depth {
            get { return _crt_insertion_depth; }
            // Float comparison with != means assigning NaN always counts as a change, because NaN
            // never equals itself.
            set { if ( value != _crt_insertion_depth ) { _crt_insertion_depth = value; OnPropertyChanged( cn_crt_insertion_depth ); } }
        }

        protected float _crt_length = 0;
        [Column(Storage = "_crt_length", DbType = "FLOAT NOT NULL DEFAULT '0'" )]
        public float crt_length {
            get { return _crt_length; }
            set { if ( value != _crt_length ) { _crt_length = value; OnPropertyChanged( cn_crt_length ); } }
        }

        protected float _crt_extra = 0;
        [Column(Storage = "_crt_extra", DbType = "FLOAT NOT NULL DEFAULT '0'" )]
        public float crt_extra {
            get { return _crt_extra; }
            set { if ( value != _crt_extra ) { _crt_extra = value; OnPropertyChanged( cn_crt_extra ); } }
        }

        protected string _drawer = "";
        [Column(Storage = "_drawer", DbType = "MEDIUMTEXT NOT NULL" )]
        public string drawer {
            get { return _drawer; }
            // Unlike the other string columns, drawer is stored without cut_utf8_bytes; MEDIUMTEXT
            // gets no length limit here.
            set { if ( value != _drawer ) { _drawer = value; OnPropertyChanged( cn_drawer ); } }
        }

        protected bool _active = false;
        [Column(Storage = "_active", DbType = "BIT(1) NOT NULL DEFAULT b'0'" )]
        public bool active {
            get { return _active; }
            set { if ( value != _active ) { _active = value; OnPropertyChanged( cn_active ); } }
        }

        #endregion properties
        #region construction
        public to_fitting_kind() : base() { }
        #endregion construction
        #region object overrides
        /// <summary>
        /// Registered as modify_calc in create_prop; its body is empty, so the hook changes nothing
        /// for this table.
        /// </summary>
        static void do_modify_calc(ns_tools.to_calc calc) {
        }

        // ReSharper disable once RedundantOverriddenMember
        public override string ToString() {
            // res starts as "", so the branch always runs; for a name of "A" the result is
            // base.ToString() followed by " A".
            var res = "";
            if ( res == "" ) {
                res = base.ToString();
                res += " " + name;
            }
            return res;
        }
        public override ns_tools.to_db_prop prop() {
            // dynamic_prop is set only by a create_dbt_object lambda from create_prop, and
            // static_prop is the fallback for objects created any other way.
            return dynamic_prop != null ? dynamic_prop : static_prop;
        }
        // ReSharper disable once RedundantOverriddenMember
        public override void finalize() { base.finalize(); } // empty but useful for breakpoint

        public override void copy_from( object src0 ) {
            // The cast throws InvalidCastException when src0 is not a to_fitting_kind.
            var src = ((to_fitting_kind)src0);
            base.copy_from( src ); // must be first, see to_db_.clone
            // Backing fields are copied directly, so no truncation or change notification happens,
            // and the copy matches the source exactly.
            this._key = src._key;
            this._name = src._name;
            this._comment = src._comment;
            this._crt_insertion_depth = src._crt_insertion_depth;
            this._crt_length = src._crt_length;
            this._crt_extra = src._crt_extra;
            this._drawer = src._drawer;
            this._active = src._active;
            // dirty is taken from the source last, after the base copy, so the copy's state
            // matches the source's rather than any value the base step left.
            this.dirty = src.dirty;
        }
        #endregion object overrides
        #region ti_db
        public override object this[ string field_name ] {
            get {
                switch ( lostr(field_name) ) { 
                    // Values are returned boxed as string, float or bool; any other name goes to
                    // the base indexer.
                    case cn_key: return this.key;
                    case cn_name: return this.name;
                    case cn_comment: return this.comment;
                    case cn_crt_insertion_depth: return this.crt_insertion_depth;
                    case cn_crt_length: return this.crt_length;
                    case cn_crt_extra: return this.crt_extra;
                    case cn_drawer: return this.drawer;
                    case cn_active: return this.active;
                    default: return base[field_name];
                } // switch
            }
            set {
                switch ( lostr(field_name) ) { 
                    // The setters go through the properties, so truncation and notification apply.
                    // (float)value is an unboxing cast: a boxed double or int throws
                    // InvalidCastException, and a boxed float is required.
                    case cn_key: this.key = (string)value; break;
                    case cn_name: this.name = (string)value; break;
                    case cn_comment: this.comment = (string)value; break;
                    case cn_crt_insertion_depth: this.crt_insertion_depth = (float)value; break;
                    case cn_crt_length: this.crt_length = (float)value; break;
                    case cn_crt_extra: this.crt_extra = (float)value; break;
                    case cn_drawer: this.drawer = (string)value; break;
                    case cn_active: this.active = (bool)value; break;
                    default: base[field_name] = value; break;
                } // switch
            }
        } // this[]
        public override string as_sql_string( string field_name ) {
            switch ( lostr(field_name) ) { 
                // Strings are quoted through quote_sql_string. Floats use G17 with
                // InvariantCulture, so the decimal separator is always a dot whatever the machine
                // locale is. The bool becomes a bare 1 or 0 (true gives "1").
                case cn_key: return ns_tools.ts_tools.quote_sql_string(this._key);
                case cn_name: return ns_tools.ts_tools.quote_sql_string(this._name);
                case cn_comment: return ns_tools.ts_tools.quote_sql_string(this._comment);
                case cn_crt_insertion_depth: return this._crt_insertion_depth.ToString( "G17", System.Globalization.CultureInfo.InvariantCulture );
                case cn_crt_length: return this._crt_length.ToString( "G17", System.Globalization.CultureInfo.InvariantCulture );
                case cn_crt_extra: return this._crt_extra.ToString( "G17", System.Globalization.CultureInfo.InvariantCulture );
                case cn_drawer: return ns_tools.ts_tools.quote_sql_string(this._drawer);
                case cn_active: return this._active ? "1" : "0";
                default: return base.as_sql_string(field_name);
            } // switch
        }

        public override void odbc2obj( string field_name, object o ) {
            switch ( lostr(field_name) ) { 
                // Writes backing fields directly, bypassing truncation and OnPropertyChanged, as a
                // load from the database should.
                case cn_key: this._key = get_string( o ); break;
                case cn_name: this._name = get_string( o ); break;
                case cn_comment: this._comment = get_string( o ); break;
                // Convert.ToSingle turns a null reference into 0, accepts any IConvertible numeric
                // type and throws InvalidCastException on DBNull; Convert.ToBoolean does the same
                // with false for null.
                case cn_crt_insertion_depth: this._crt_insertion_depth = System.Convert.ToSingle( o ); break;
                case cn_crt_length: this._crt_length = System.Convert.ToSingle( o ); break;
                case cn_crt_extra: this._crt_extra = System.Convert.ToSingle( o ); break;
                case cn_drawer: this._drawer = get_string( o ); break;
                case cn_active: this._active = System.Convert.ToBoolean( o ); break;
                default: base.odbc2obj( field_name, o ); break;
            } // switch
        } // odbc2obj

        public override object obj2odbc( string field_name ) {
            switch ( lostr(field_name) ) { 
                // Returns raw typed values, not quoted text, for parameter use; compare
                // as_sql_string, which returns SQL literals.
                case cn_key: return this._key;
                case cn_name: return this._name;
                case cn_comment: return this._comment;
                case cn_crt_insertion_depth: return this._crt_insertion_depth;
                case cn_crt_length: return this._crt_length;
                case cn_crt_extra: return this._crt_extra;
                case cn_drawer: return this._drawer;
                case cn_active: return this._active;
                default: return base.obj2odbc( field_name );
            } // switch
        } // obj2odbc

        public override bool is_loaded( string field_name) {
            // Every case only breaks, so each name, known or not, gets the base class's answer.
            switch ( lostr(field_name) ) { 
                case cn_key: break;
                case cn_name: break;
                case cn_comment: break;
                case cn_crt_insertion_depth: break;
                case cn_crt_length: break;
                case cn_crt_extra: break;
                case cn_drawer: break;
                case cn_active: break;
            } // switch
            return base.is_loaded( field_name );
        }
        #endregion ti_db
        #region ti_ini_dict

        public override Dictionary<string, object> as_dict() {
            // Starts from the base dictionary, then adds the eight columns from their backing
            // fields, so the values are exactly those stored, with no setter logic in between.
            var d = base.as_dict();
            d.set_dict( cn_key, this._key );
            d.set_dict( cn_name, this._name );
            d.set_dict( cn_comment, this._comment );
            d.set_dict( cn_crt_insertion_depth, this._crt_insertion_depth  ); //# float
            d.set_dict( cn_crt_length, this._crt_length  ); //# float
            d.set_dict( cn_crt_extra, this._crt_extra  ); //# float
            d.set_dict( cn_drawer, this._drawer );
            d.set_dict( cn_active, this._active  ); //# bool
            return d;
        } // as_dict

        public override void extract_dict( Dictionary<string, object> d ) {
            // The base fields are read first. try_get_dict then writes each backing field by ref,
            // which bypasses the setters, so strings from the dictionary are not cut to their
            // column lengths and no change is raised.
            base.extract_dict( d );
            d.try_get_dict( cn_key, ref this._key );
            d.try_get_dict( cn_name, ref this._name );
            d.try_get_dict( cn_comment, ref this._comment );
            d.try_get_dict( cn_crt_insertion_depth, ref this._crt_insertion_depth );
            d.try_get_dict( cn_crt_length, ref this._crt_length );
            d.try_get_dict( cn_crt_extra, ref this._crt_extra );
            d.try_get_dict( cn_drawer, ref this._drawer );
            d.try_get_dict( cn_active, ref this._active );
        } // extract_dict
        #endregion ti_ini_dict
        #endregion odbc to object
    } // to_fitting_kind
}// namespace ns_clarion	
