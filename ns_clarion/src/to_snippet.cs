/*
 * Maps the "snippets" table, with columns owner, ispublic, name and content, onto objects through
 * System.Data.Linq mapping attributes and a to_db_prop metadata record. create_prop fills in the
 * record's unset parts: table name, CREATE TABLE statement, field list, per-field display
 * properties and the object factory. static_prop holds one such record built when the class is
 * initialised. An instance reports its dynamic_prop when set, otherwise static_prop. The remaining
 * overrides route each field by its lower-cased name, and pass unknown names to the base class.
 */
using System.Collections.Generic; 
using System.Data;
using System.Data.Common;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System;
using System.Runtime.CompilerServices;

using ns_tools;
using static ns_tools.ts_tools;

namespace ns_clarion {
[Table(Name="snippets")]
public class to_snippet: to_db_, ti_ini_dict {

    protected string _owner="";
    protected bool _ispublic=false;
    protected string _name="";
    protected string _content="";

    public const string n_dbt="snippets";
    public const string dbt_comment="Textbausteine";
    public const string cn_owner="owner";
    public const string cn_ispublic="ispublic";
    public const string cn_name="name";
    public const string cn_content="content";
    /// <summary>
    /// Only empty or null parts of res are filled in, so a caller can preset a table name or
    /// comment before calling. l_field_prop is added to with Dictionary.Add, so a res that already
    /// holds an entry for "id", "revision" or one of the four columns makes this throw.
    /// </summary>
    public static to_db_prop create_prop(to_db_prop res=null) {
        if(res==null) res=new to_db_prop();
        if(res.dbt_type==null) res.dbt_type=typeof(to_snippet);
        if(res.create_dbt_object==null) {
            // For any other record, the factory attaches that record as dynamic_prop to each
            // object it creates, so the object's prop() returns the record it came from.
            if(res==static_prop) res.create_dbt_object=create_object<to_snippet>;
            else res.create_dbt_object=() => {
                var obj=create_object<to_snippet>();
                obj.dynamic_prop=res;
                return obj;
            };
        }
        if(string.IsNullOrWhiteSpace(res.n_dbt)) res.n_dbt=n_dbt;
        if(string.IsNullOrWhiteSpace(res.dbt_comment)) res.dbt_comment=dbt_comment;
        // The column sizes here (30 and 64) match the lengths the owner and name setters cut their
        // values to.
        if(string.IsNullOrWhiteSpace(res.n_dbt_create)) res.n_dbt_create="CREATE TABLE IF NOT EXISTS `"+res.n_dbt+"` ("+
            "`id` INT UNSIGNED NOT NULL AUTO_INCREMENT COMMENT 'Unique id', "+
            "`revision` INT UNSIGNED NOT NULL DEFAULT '0' COMMENT 'Revision counter', "+
            "`owner` VARCHAR(30) NOT NULL DEFAULT '' COMMENT 'uname des Erstellers', "+
            "`ispublic` BIT(1) NOT NULL DEFAULT b'0' COMMENT 'TRUE wenn für alle lesbar', "+
            "`name` VARCHAR(64) NOT NULL DEFAULT '' COMMENT 'Der Name des Bausteins', "+
            "`content` MEDIUMTEXT NOT NULL COMMENT 'Der Textinhalt des Bausteins', "+
            "UNIQUE INDEX `id` (`id`)"+
            ") COMMENT="+quote_sql_string(res.dbt_comment)+";";

        res.l_dbt_prop=new Dictionary<string,object>{ 
            { "comment",res.dbt_comment },
            { "sort",cn_name },
            { "title",res.dbt_comment }
        };

        // Lists only the four columns of this class; "id" and "revision" get entries in
        // l_field_prop below.
        res.a_field=new string[]{
            cn_owner,cn_ispublic,cn_name,cn_content
        };
        res.l_field_prop??=new Dictionary<string, Dictionary<string, object>>();
        res.l_field_prop.Add("id",new Dictionary<string,object>{
            { "type_name","int" }
        });
        res.l_field_prop.Add("revision",new Dictionary<string,object>{
            { "comment","revision counter" },
            { "type_name","int" }
        });
        res.l_field_prop.Add(cn_owner,new Dictionary<string,object>{
            { "max_len",30 },
            { "comment","uname des Erstellers" },
            { "head","Ersteller" },
            { "type_name","string" }
        });
        res.l_field_prop.Add(cn_ispublic,new Dictionary<string,object>{
            { "comment","TRUE wenn für alle lesbar" },
            { "head","public" },
            { "type_name","bool" }
        });
        res.l_field_prop.Add(cn_name,new Dictionary<string,object>{
            { "max_len",64 },
            { "comment","Der Name des Bausteins" },
            { "head","Name" },
            { "type_name","string" }
        });
        res.l_field_prop.Add(cn_content,new Dictionary<string,object>{
            { "comment","Der Textinhalt des Bausteins" },
            { "head","Text" },
            { "style","multiline" },
            { "type_name","string" }
        });
        // Both sets are left empty, so no field here is marked as lazy or as a fragment.
        res.l_lazy=new HashSet<string>();
        res.l_fragment=new HashSet<string>();
        res.modify_calc=do_modify_calc;
        res.finish_create_prop();

        return res;
    }
    public readonly static to_db_prop static_prop=create_prop();

    [Column(Storage="_owner",DbType="VARCHAR(30) NOT NULL DEFAULT ''")]
    public string owner { 
        get {
            return _owner;
        }
        set {
            // The value is cut to 30 with cut_utf8_bytes before comparing, and the change event
            // fires only when the stored value actually changes.
            string o=cut_utf8_bytes(value,30);
            if(o!=_owner) {
                _owner=o;
                OnPropertyChanged(cn_owner);
            }
        }
    }
    [Column(Storage="_ispublic",DbType="BIT(1) NOT NULL DEFAULT b'0'")]
    public bool ispublic { 
        get {
            return _ispublic;
        }
        set {
            bool o=value;
            if(o!=_ispublic) {
                _ispublic=o;
                OnPropertyChanged(cn_ispublic);
            }
        }
    }
    [Column(Storage="_name",DbType="VARCHAR(64) NOT NULL DEFAULT ''")]
    public string name { 
        get {
            return _name;
        }
        set {
            // Same rule as owner, with a limit of 64.
            string o=cut_utf8_bytes(value,64);
            if(o!=_name) {
                _name=o;
                OnPropertyChanged(cn_name);
            }
        }
    }
    [Column(Storage="_content",DbType="MEDIUMTEXT NOT NULL")]
    public string content { 
        get {
            return _content;
        }
        set {
            string o=value;
            if(o!=_content) {
                _content=o;
                OnPropertyChanged(cn_content);
            }
        }
    }

    /// <summary>
    /// Set as modify_calc in create_prop; its body makes no change to calc.
    /// </summary>
    private static void do_modify_calc(to_calc calc) {
    }

    /// <summary>
    /// Produces the base text followed by a space and the name. For example, a snippet named "Gruß"
    /// gives "&lt;base text&gt; Gruß".
    /// </summary>
    public override string ToString() {
        var disp="";
        if(disp=="") {
            disp=base.ToString(); 
            disp=disp+" "+name;
        }
        return disp;
    }

    public override to_db_prop prop() {
        return dynamic_prop??static_prop;
    }

    public override void finalize() {
        base.finalize();
    }

    /// <summary>
    /// Throws InvalidCastException when src0 is not a to_snippet. The backing fields are copied
    /// directly, so no cut and no change event happens. dirty is copied last, so the source's value
    /// wins over whatever base.copy_from left.
    /// </summary>
    public override void copy_from(object src0) {
        var src=(to_snippet)src0;
        base.copy_from(src);
        _owner=src._owner;
        _ispublic=src._ispublic;
        _name=src._name;
        _content=src._content;
        dirty=src.dirty;
    }

    public override object this[string field_name] {
        get { 
            // lostr is applied to the incoming name, which is then matched against the lower-case
            // column constants. Any other name goes to the base indexer.
            switch(lostr(field_name)) {
                case cn_owner: return owner;
                case cn_ispublic: return ispublic;
                case cn_name: return name;
                case cn_content: return content;
                default: return base[field_name];
            }
        }
        set {
            switch(lostr(field_name)) {
                // Goes through the properties, so cutting and change events apply. A value of the
                // wrong type makes the cast throw.
                case cn_owner: owner=(string)value; break;
                case cn_ispublic: ispublic=(bool)value; break;
                case cn_name: name=(string)value; break;
                case cn_content: content=(string)value; break;
                default: base[field_name]=value; break;
            }
        }
    }

    public override string as_sql_string(string field_name) {
        switch(lostr(field_name)) {
            case cn_owner: return quote_sql_string(_owner);
            // The bool is written as a bare 1 or 0. The strings go through quote_sql_string.
            case cn_ispublic: return _ispublic?"1":"0";
            case cn_name: return quote_sql_string(_name);
            case cn_content: return quote_sql_string(_content);

            default: return base.as_sql_string(field_name);
        }
    }
    /// <summary>
    /// Values coming from the database are stored in the backing fields without cutting or change
    /// events. ispublic is converted with Convert.ToBoolean.
    /// </summary>
    public override void odbc2obj(string field_name,object o) {
        switch(lostr(field_name)) {
            case cn_owner: _owner=get_string(o); break;
            case cn_ispublic: _ispublic=Convert.ToBoolean(o); break;
            case cn_name: _name=get_string(o); break;
            case cn_content: _content=get_string(o); break;

            default: base.odbc2obj(field_name,o); break;
        }
    }
    public override object obj2odbc(string field_name) {
        switch(lostr(field_name)) {
            case cn_owner: return _owner;
            case cn_ispublic: return _ispublic;
            case cn_name: return _name;
            case cn_content: return _content;

            default: return base.obj2odbc(field_name);
        }
    }

    public override bool is_loaded(string field_name) {
        // No field is handled here; every name is passed to the base class.
        switch(lostr(field_name)) {
            default:
                return base.is_loaded(field_name);
        }
    }
    public override Dictionary<string,object> as_dict() {
        var d=base.as_dict();
        set_dict(d,cn_owner,_owner);
        set_dict(d,cn_ispublic,_ispublic);
        set_dict(d,cn_name,_name);
        set_dict(d,cn_content,_content);
        return d;
    }
    /// <summary>
    /// Fills the backing fields by ref, so values taken from the dictionary bypass the setters'
    /// cutting and change events.
    /// </summary>
    public override void extract_dict(Dictionary<string,object> d) {
        base.extract_dict(d);
        try_get_dict(d,cn_owner,ref _owner);
        try_get_dict(d,cn_ispublic,ref _ispublic);
        try_get_dict(d,cn_name,ref _name);
        try_get_dict(d,cn_content,ref _content);
    }

}

}
