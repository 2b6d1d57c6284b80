namespace ns_clarion
{
    using System;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Data;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Collections.Generic;
    using System.Security.Permissions;
    using System.Windows;
    using ns_tools;

    [Table(Name="sachbearbeiter1")]
    public class to_sachbearbeiter: to_db_, ti_ini_dict
    {
        public const string n_dbt = "sachbearbeiter1";
        public const string dbt_comment = "Sachbearbeiter";
        public const string cn_name = "name";
        public const string cn_name_short = "name_short";
        public const string cn_remarks = "remarks";
        public const string cn_tel = "tel";
        public const string cn_email = "email";
        public const string cn_prefix = "prefix";
        public const string cn_password = "password";
        public const string cn_supervisor = "supervisor";
        public const string cn_guest = "guest";
        public const string cn_allow_change_database = "allow_change_database";
        public const string cn_allow_others = "allow_others";
        public const string cn_allow_wrg_schema = "allow_wrg_schema";
        public const string cn_allow_modify_params = "allow_modify_params";
        public const string cn_allow_experimental = "allow_experimental";
        public const string cn_active = "active";

        public static to_db_prop create_prop( to_db_prop res = null)
        {
            if( res == null) res = new to_db_prop();
            if( res.dbt_type == null) res.dbt_type = typeof( to_sachbearbeiter);
            if( res.create_dbt_object == null)
            {
                if( res == static_prop) res.create_dbt_object = ts_tools.create_object<to_sachbearbeiter>;
                else res.create_dbt_object = delegate()
                {
                    to_sachbearbeiter obj = ts_tools.create_object<to_sachbearbeiter>();
                    obj.dynamic_prop = res;
                    return obj;
                };
            }
            if( string.IsNullOrWhiteSpace( res.n_dbt)) res.n_dbt = n_dbt;

            if( string.IsNullOrWhiteSpace( res.dbt_comment)) res.dbt_comment = dbt_comment;
            if( string.IsNullOrWhiteSpace( res.n_dbt_create))
                res.n_dbt_create = string.Concat(
                    "CREATE TABLE IF NOT EXISTS `",
                    res.n_dbt,"` (",
                    "`id` INT UNSIGNED NOT NULL AUTO_INCREMENT COMMENT 'Unique id', ",
                    "`revision` INT UNSIGNED NOT NULL DEFAULT '0' COMMENT 'Revision counter', ",
                    "`name` VARCHAR(40) NOT NULL DEFAULT '', ",
                    "`name_short` VARCHAR(40) NOT NULL DEFAULT '' COMMENT 'Namenskürzel', ",
                    "`remarks` TEXT NOT NULL, ",
                    "`tel` VARCHAR(40) NOT NULL DEFAULT '', ",
                    "`email` VARCHAR(40) NOT NULL DEFAULT '', ",
                    "`prefix` VARCHAR(40) NOT NULL DEFAULT '', ",
                    "`password` VARCHAR(40) NOT NULL DEFAULT '', ",
                    "`supervisor` BIT(1) NOT NULL DEFAULT b'0' COMMENT 'alle Rechte?', ",
                    "`guest` BIT(1) NOT NULL DEFAULT b'0' COMMENT 'keine Rechte?', ",
                    "`allow_change_database` BIT(1) NOT NULL DEFAULT b'0' COMMENT 'darf DBT (Funktionen, Materialien, Medien) ändern?', ",
                    "`allow_others` BIT(1) NOT NULL DEFAULT b'0' COMMENT 'darf Vorgänge von anderen ändern?', ",
                    "`allow_wrg_schema` BIT(1) NOT NULL DEFAULT b'0' COMMENT 'darf WRG-Schemata ändern?', ",
                    "`allow_modify_params` BIT(1) NOT NULL DEFAULT b'0' COMMENT 'darf Rechenparameter ändern?', ",
                    "`allow_experimental` BIT(1) NOT NULL DEFAULT b'0' COMMENT 'darf experimentelle Werte ändern/benutzen?', ",
                    "`active` BIT(1) NOT NULL DEFAULT b'0' COMMENT 'aktiv?', ",
                    "UNIQUE INDEX `id` (`id`)) COMMENT=", res.dbt_comment.quote_sql_string(),";");
            res.l_dbt_prop = new Dictionary<string, object>(){
				{"comment", dbt_comment},
				{"sort", "name"},
				{"title", dbt_comment},
			};
            res.a_field = new string[]
            {
                cn_name,
                cn_name_short,
                cn_remarks,
                cn_tel,
                cn_email,
                cn_prefix,
                cn_password,
                cn_supervisor,
                cn_guest,
                cn_allow_change_database,
                cn_allow_others,
                cn_allow_wrg_schema,
                cn_allow_modify_params,
                cn_allow_experimental,
                cn_active,
            };
            if( res.l_field_prop == null) res.l_field_prop = new Dictionary<string, Dictionary<string, object>>();
            res.l_field_prop.Add( "id", new Dictionary<string, object>(){
                    { "type_name", "int"},
                });
            res.l_field_prop.Add( "revision", new Dictionary<string, object>(){
                    { "comment", "revision counter"},
                    { "type_name", "int"},
                });
            res.l_field_prop.Add( cn_name, new Dictionary<string, object>(){
                    { "max_len", 40},
                    { "head", "Ganzer Name"},
                    { "type_name", "string"},
                });
            res.l_field_prop.Add( cn_name_short, new Dictionary<string, object>(){
                    { "max_len", 40},
                    { "comment", "Namenskürzel"},
                    { "head", "Name in Vorgängen"},
                    { "type_name", "string"},
                });
            res.l_field_prop.Add( cn_remarks, new Dictionary<string, object>(){
                    { "head", "Bemerkungen"},
                    { "type_name", "string"},
                });
            res.l_field_prop.Add( cn_tel, new Dictionary<string, object>(){
                    { "max_len", 40},
                    { "head", "Tel.-Durchwahl"},
                    { "type_name", "string"},
                });
            res.l_field_prop.Add( cn_email, new Dictionary<string, object>(){
                    { "max_len", 40},
                    { "head", "eMail-Adresse"},
                    { "type_name", "string"},
                });
            res.l_field_prop.Add( cn_prefix, new Dictionary<string, object>(){
                    { "max_len", 40},
                    { "head", "Nummernpräfix"},
                    { "type_name", "string"},
                });
            res.l_field_prop.Add( cn_password, new Dictionary<string, object>(){
                    { "max_len", 40},
                    { "head", "Kennwort"},
                    { "type_name", "string"},
                });
            res.l_field_prop.Add( cn_supervisor, new Dictionary<string, object>(){
                    { "comment", "alle Rechte?"},
                    { "head", "Supervisor"},
                    { "type_name", "bool"},
                });
            res.l_field_prop.Add( cn_guest, new Dictionary<string, object>(){
                    { "comment", "keine Rechte?"},
                    { "head", "Gastaccount"},
                    { "type_name", "bool"},
                });
            res.l_field_prop.Add( cn_allow_change_database, new Dictionary<string, object>(){
                    { "comment", "darf DBT (Funktionen, Materialien, Medien) ändern?"},
                    { "head", "Datenbanken ändern"},
                    { "type_name", "bool"},
                });
            res.l_field_prop.Add( cn_allow_others, new Dictionary<string, object>(){
                    { "comment", "darf Vorgänge von anderen ändern?"},
                    { "head", "Vorgänge von anderen ändern"},
                    { "type_name", "bool"},
                });
            res.l_field_prop.Add( cn_allow_wrg_schema, new Dictionary<string, object>(){
                    { "comment", "darf WRG-Schemata ändern?"},
                    { "head", "WRG-Schemata ändern"},
                    { "type_name", "bool"},
                });
            res.l_field_prop.Add( cn_allow_modify_params, new Dictionary<string, object>(){
                    { "comment", "darf Rechenparameter ändern?"},
                    { "head", "Rechenparameter ändern"},
                    { "type_name", "bool"},
                });
            res.l_field_prop.Add( cn_allow_experimental, new Dictionary<string, object>(){
                    { "comment", "darf experimentelle Werte ändern/benutzen?"},
                    { "head", "experimentelle Werte"},
                    { "type_name", "bool"},
                });
            res.l_field_prop.Add( cn_active, new Dictionary<string, object>(){
                    { "comment", "aktiv?"},
                    { "head", "aktiv"},
                    { "type_name", "bool"},
                });
            res.l_lazy = new HashSet<string>();
            res.l_fragment = new HashSet<string>();
            res.modify_calc = do_modify_calc;
            res.finish_create_prop();
            return res;
        }

        protected string _name = "";
        protected string _name_short = "";
        protected string _remarks = "";
        protected string _tel = "";
        protected string _email = "";
        protected string _prefix = "";
        protected string _password = "";
        protected bool _supervisor = false;
        protected bool _guest = false;
        protected bool _allow_change_database = false;
        protected bool _allow_others = false;
        protected bool _allow_wrg_schema = false;
        protected bool _allow_modify_params = false;
        protected bool _allow_experimental = false;
        protected bool _active = false;

        [Column(Storage = "_name", DbType="VARCHAR(40) NOT NULL DEFAULT ''")]
        public string name
        {
            set
            {
                var val0 = value.TrimEnd( );
                var val1 = ts_tools.cut_utf8_bytes( val0, 40);
                if( val1 != _name)
                {
                    _name = val1;
                    OnPropertyChanged( cn_name);
                }
            }
            get
            {
                return _name.TrimEnd( );
            }
        }

        [Column(Storage = "_name_short", DbType="VARCHAR(40) NOT NULL DEFAULT ''")]
        public string name_short
        {
            set
            {
                var val0 = value.TrimEnd( );
                var val1 = ts_tools.cut_utf8_bytes( val0, 40);
                if( val1 != _name_short)
                {
                    _name_short = val1;
                    OnPropertyChanged( cn_name_short);
                }
            }
            get
            {
                return _name_short.TrimEnd( );
            }
        }

        [Column(Storage = "_remarks", DbType="TEXT NOT NULL")]
        public string remarks
        {
            set
            {
                if( value != _remarks)
                {
                    _remarks = value;
                    OnPropertyChanged( cn_remarks);
                }
            }
            get
            {
                return _remarks;
            }
        }

        [Column(Storage = "_tel", DbType="VARCHAR(40) NOT NULL DEFAULT ''")]
        public string tel
        {
            set
            {
                var val0 = value.TrimEnd( );
                var val1 = ts_tools.cut_utf8_bytes( val0, 40);
                if( val1 != _tel)
                {
                    _tel = val1;
                    OnPropertyChanged( cn_tel);
                }
            }
            get
            {
                return _tel.TrimEnd( );
            }
        }

        [Column(Storage = "_email", DbType="VARCHAR(40) NOT NULL DEFAULT ''")]
        public string email
        {
            set
            {
                var val0 = value.TrimEnd( );
                var val1 = ts_tools.cut_utf8_bytes( val0, 40);
                if( val1 != _email)
                {
                    _email = val1;
                    OnPropertyChanged( cn_email);
                }
            }
            get
            {
                return _email.TrimEnd( );
            }
        }

        [Column(Storage = "_prefix", DbType="VARCHAR(40) NOT NULL DEFAULT ''")]
        public string prefix
        {
            set
            {
                var val0 = value.TrimEnd( );
                var val1 = ts_tools.cut_utf8_bytes( val0, 40);
                if( val1 != _prefix)
                {
                    _prefix = val1;
                    OnPropertyChanged( cn_prefix);
                }
            }
            get
            {
                return _prefix.TrimEnd( );
            }
        }

        [Column(Storage = "_password", DbType="VARCHAR(40) NOT NULL DEFAULT ''")]
        public string password
        {
            set
            {
                var val0 = value.TrimEnd( );
                var val1 = ts_tools.cut_utf8_bytes( val0, 40);
                if( val1 != _password)
                {
                    _password = val1;
                    OnPropertyChanged( cn_password);
                }
            }
            get
            {
                return _password.TrimEnd( );
            }
        }

        [Column(Storage = "_supervisor", DbType="BIT(1) NOT NULL DEFAULT b'0'")]
        public bool supervisor
        {
            set
            {
                if( value != _supervisor)
                {
                    _supervisor = value;
                    OnPropertyChanged( cn_supervisor);
                }
            }
            get
            {
                return _supervisor;
            }
        }

        [Column(Storage = "_guest", DbType="BIT(1) NOT NULL DEFAULT b'0'")]
        public bool guest
        {
            set
            {
                if( value != _guest)
                {
                    _guest = value;
                    OnPropertyChanged( cn_guest);
                }
            }
            get
            {
                return _guest;
            }
        }

        [Column(Storage = "_allow_change_database", DbType="BIT(1) NOT NULL DEFAULT b'0'")]
        public bool allow_change_database
        {
            set
            {
                if( value != _allow_change_database)
                {
                    _allow_change_database = value;
                    OnPropertyChanged( cn_allow_change_database);
                }
            }
            get
            {
                return _allow_change_database;
            }
        }

        [Column(Storage = "_allow_others", DbType="BIT(1) NOT NULL DEFAULT b'0'")]
        public bool allow_others
        {
            set
            {
                if( value != _allow_others)
                {
                    _allow_others = value;
                    OnPropertyChanged( cn_allow_others);
                }
            }
            get
            {
                return _allow_others;
            }
        }

        [Column(Storage = "_allow_wrg_schema", DbType="BIT(1) NOT NULL DEFAULT b'0'")]
        public bool allow_wrg_schema
        {
            set
            {
                if( value != _allow_wrg_schema)
                {
                    _allow_wrg_schema = value;
                    OnPropertyChanged( cn_allow_wrg_schema);
                }
            }
            get
            {
                return _allow_wrg_schema;
            }
        }

        [Column(Storage = "_allow_modify_params", DbType="BIT(1) NOT NULL DEFAULT b'0'")]
        public bool allow_modify_params
        {
            set
            {
                if( value != _allow_modify_params)
                {
                    _allow_modify_params = value;
                    OnPropertyChanged( cn_allow_modify_params);
                }
            }
            get
            {
                return _allow_modify_params;
            }
        }

        [Column(Storage = "_allow_experimental", DbType="BIT(1) NOT NULL DEFAULT b'0'")]
        public bool allow_experimental
        {
            set
            {
                if( value != _allow_experimental)
                {
                    _allow_experimental = value;
                    OnPropertyChanged( cn_allow_experimental);
                }
            }
            get
            {
                return _allow_experimental;
            }
        }

        [Column(Storage = "_active", DbType="BIT(1) NOT NULL DEFAULT b'0'")]
        public bool active
        {
            set
            {
                if( value != _active)
                {
                    _active = value;
                    OnPropertyChanged( cn_active);
                }
            }
            get
            {
                return _active;
            }
        }

        static void do_modify_calc( to_calc calc)
        {
        }

        public override string ToString()
        {
            string res = "";
            if( res == "") res = base.ToString() + " " + name;
            return res;
        }

        public override to_db_prop prop() { return dynamic_prop ?? static_prop; }

        public override void finalize()
        {
            base.finalize();
        }

        public override void copy_from(object src0)
        {
            var src = (to_sachbearbeiter) src0;
            base.copy_from(src);
            _name = src._name;
            _name_short = src._name_short;
            _remarks = src._remarks;
            _tel = src._tel;
            _email = src._email;
            _prefix = src._prefix;
            _password = src._password;
            _supervisor = src._supervisor;
            _guest = src._guest;
            _allow_change_database = src._allow_change_database;
            _allow_others = src._allow_others;
            _allow_wrg_schema = src._allow_wrg_schema;
            _allow_modify_params = src._allow_modify_params;
            _allow_experimental = src._allow_experimental;
            _active = src._active;
            dirty = src.dirty;
        }

        public override object this[string field_name]
        {
            get {
                switch( field_name.lostr())
                {
                    case cn_name: return name;
                    case cn_name_short: return name_short;
                    case cn_remarks: return remarks;
                    case cn_tel: return tel;
                    case cn_email: return email;
                    case cn_prefix: return prefix;
                    case cn_password: return password;
                    case cn_supervisor: return supervisor;
                    case cn_guest: return guest;
                    case cn_allow_change_database: return allow_change_database;
                    case cn_allow_others: return allow_others;
                    case cn_allow_wrg_schema: return allow_wrg_schema;
                    case cn_allow_modify_params: return allow_modify_params;
                    case cn_allow_experimental: return allow_experimental;
                    case cn_active: return active;
                    default: return base[ field_name];
                }
            }
            set {
                switch( field_name.lostr())
                {
                    case cn_name: name = (string) value; break;
                    case cn_name_short: name_short = (string) value; break;
                    case cn_remarks: remarks = (string) value; break;
                    case cn_tel: tel = (string) value; break;
                    case cn_email: email = (string) value; break;
                    case cn_prefix: prefix = (string) value; break;
                    case cn_password: password = (string) value; break;
                    case cn_supervisor: supervisor = (bool) value; break;
                    case cn_guest: guest = (bool) value; break;
                    case cn_allow_change_database: allow_change_database = (bool) value; break;
                    case cn_allow_others: allow_others = (bool) value; break;
                    case cn_allow_wrg_schema: allow_wrg_schema = (bool) value; break;
                    case cn_allow_modify_params: allow_modify_params = (bool) value; break;
                    case cn_allow_experimental: allow_experimental = (bool) value; break;
                    case cn_active: active = (bool) value; break;
                    default: base[ field_name] = value; break;
                }
            }
        }

        public override string as_sql_string(string field_name)
        {
            switch( field_name.lostr())
            {
                case cn_name: return _name.quote_sql_string();
                case cn_name_short: return _name_short.quote_sql_string();
                case cn_remarks: return _remarks.quote_sql_string();
                case cn_tel: return _tel.quote_sql_string();
                case cn_email: return _email.quote_sql_string();
                case cn_prefix: return _prefix.quote_sql_string();
                case cn_password: return _password.quote_sql_string();
                case cn_supervisor: return _supervisor ? "1" : "0";
                case cn_guest: return _guest ? "1" : "0";
                case cn_allow_change_database: return _allow_change_database ? "1" : "0";
                case cn_allow_others: return _allow_others ? "1" : "0";
                case cn_allow_wrg_schema: return _allow_wrg_schema ? "1" : "0";
                case cn_allow_modify_params: return _allow_modify_params ? "1" : "0";
                case cn_allow_experimental: return _allow_experimental ? "1" : "0";
                case cn_active: return _active ? "1" : "0";
                default: return base.as_sql_string( field_name);
            }
        }

        public override void odbc2obj( string field_name, object o)
        {
            switch( field_name.lostr())
            {
                case cn_name: _name = get_string( o); break;
                case cn_name_short: _name_short = get_string( o); break;
                case cn_remarks: _remarks = get_string( o); break;
                case cn_tel: _tel = get_string( o); break;
                case cn_email: _email = get_string( o); break;
                case cn_prefix: _prefix = get_string( o); break;
                case cn_password: _password = get_string( o); break;
                case cn_supervisor: _supervisor = Convert.ToBoolean( o); break;
                case cn_guest: _guest = Convert.ToBoolean( o); break;
                case cn_allow_change_database: _allow_change_database = Convert.ToBoolean( o); break;
                case cn_allow_others: _allow_others = Convert.ToBoolean( o); break;
                case cn_allow_wrg_schema: _allow_wrg_schema = Convert.ToBoolean( o); break;
                case cn_allow_modify_params: _allow_modify_params = Convert.ToBoolean( o); break;
                case cn_allow_experimental: _allow_experimental = Convert.ToBoolean( o); break;
                case cn_active: _active = Convert.ToBoolean( o); break;
                default: base.odbc2obj( field_name, o); break;
            }
        }

        public override object obj2odbc( string field_name)
        {
            switch( field_name.lostr())
            {
                case cn_name: return _name;
                case cn_name_short: return _name_short;
                case cn_remarks: return _remarks;
                case cn_tel: return _tel;
                case cn_email: return _email;
                case cn_prefix: return _prefix;
                case cn_password: return _password;
                case cn_supervisor: return _supervisor;
                case cn_guest: return _guest;
                case cn_allow_change_database: return _allow_change_database;
                case cn_allow_others: return _allow_others;
                case cn_allow_wrg_schema: return _allow_wrg_schema;
                case cn_allow_modify_params: return _allow_modify_params;
                case cn_allow_experimental: return _allow_experimental;
                case cn_active: return _active;
                default: return base.obj2odbc( field_name);
            }
        }

        public override bool is_loaded( string field_name)
        {
            switch( field_name.lostr())
            {
                default: return base.is_loaded( field_name);
            }
        }

        public override Dictionary<string, object> as_dict()
        {
            var res = base.as_dict();
            res.set_dict( cn_name, _name);
            res.set_dict( cn_name_short, _name_short);
            res.set_dict( cn_remarks, _remarks);
            res.set_dict( cn_tel, _tel);
            res.set_dict( cn_email, _email);
            res.set_dict( cn_prefix, _prefix);
            res.set_dict( cn_password, _password);
            res.set_dict( cn_supervisor, _supervisor);
            res.set_dict( cn_guest, _guest);
            res.set_dict( cn_allow_change_database, _allow_change_database);
            res.set_dict( cn_allow_others, _allow_others);
            res.set_dict( cn_allow_wrg_schema, _allow_wrg_schema);
            res.set_dict( cn_allow_modify_params, _allow_modify_params);
            res.set_dict( cn_allow_experimental, _allow_experimental);
            res.set_dict( cn_active, _active);
            return res;
        }

        public override void extract_dict( Dictionary<string, object> d)
        {
            base.extract_dict( d);
            d.try_get_dict( cn_name, ref _name);
            d.try_get_dict( cn_name_short, ref _name_short);
            d.try_get_dict( cn_remarks, ref _remarks);
            d.try_get_dict( cn_tel, ref _tel);
            d.try_get_dict( cn_email, ref _email);
            d.try_get_dict( cn_prefix, ref _prefix);
            d.try_get_dict( cn_password, ref _password);
            d.try_get_dict( cn_supervisor, ref _supervisor);
            d.try_get_dict( cn_guest, ref _guest);
            d.try_get_dict( cn_allow_change_database, ref _allow_change_database);
            d.try_get_dict( cn_allow_others, ref _allow_others);
            d.try_get_dict( cn_allow_wrg_schema, ref _allow_wrg_schema);
            d.try_get_dict( cn_allow_modify_params, ref _allow_modify_params);
            d.try_get_dict( cn_allow_experimental, ref _allow_experimental);
            d.try_get_dict( cn_active, ref _active);
        }

        public to_sachbearbeiter()
        {
        }

        public static readonly to_db_prop static_prop = create_prop();
    }
}
