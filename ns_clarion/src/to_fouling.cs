using System.Collections.Generic;
using System.Linq;
using System;
using System.Data.Linq.Mapping;
using System.Collections.Concurrent;
using System.Xml.Serialization;
using System.Globalization;

using ns_tools;


namespace ns_clarion {
/// <summary>
/// Maps to the MySQL/MariaDB table "fouling".
/// </summary>
[Table(Name = n_dbt)]
public class to_fouling : to_db_ , ti_ini_dict {
  #region static part of to_fouling

    #region table properties
    /// <summary>Fester Bestandteil der Klassendefinition</summary>
    public const string n_dbt = "fouling";
    /// <summary>Fester Bestandteil der Klassendefinition</summary>
    public const string dbt_comment = "Fouling";
    /// <summary>Fester Bestandteil der Klassendefinition</summary>
    public const string cn_key = "key";
    /// <summary>Fester Bestandteil der Klassendefinition</summary>
    public const string cn_name = "name";
    /// <summary>Fester Bestandteil der Klassendefinition</summary>
    public const string cn_comment = "comment";
    /// <summary>Fester Bestandteil der Klassendefinition</summary>
    public const string cn_widerstand = "widerstand";
    /// <summary>Fester Bestandteil der Klassendefinition</summary>
    public const string cn_innen = "innen";
    /// <summary>Fester Bestandteil der Klassendefinition</summary>
    public const string cn_active = "active";
    #endregion

    /// <summary>Statische Klassenbeschreibung.</summary>
    public static readonly to_db_prop static_prop = create_prop(null);

    /// <summary>Erzeugt die Klassenbeschreibung dynamisch/per Laufzeitcode.</summary>
    /// <param name="res">Optional: aufrufseitig vorinstanzierte Objekt. In diesem Fall
    /// entscheidet der Aufrufer, welche Klassenbeschreibung benutzt wird.
    /// Wenn nicht: es wird eine frische Instanz erzeugt, die die 
    /// benutzerdefinierte Struktur der mysql-Tabelle exakt widerspiegelt.
    /// </param>
    /// <returns>Die Klassenstruktur-Beschreibung.</returns>
    public static to_db_prop create_prop(to_db_prop res = null) {
        // Runs once per description: the static one is built with null at type initialisation,
        // while a caller may pass a prepared to_db_prop whose already-set members are kept and
        // only the gaps are filled.
        if(res == null) res = new to_db_prop(); // frische Instanz erzeugen
        if(res.dbt_type==null) res.dbt_type = typeof(to_fouling);
        if(res.create_dbt_object==null) {
            // While static_prop is being initialised the field is still null, so this comparison
            // only holds for a later call that passes static_prop itself; records from the static
            // description carry no dynamic_prop and prop() then falls back to static_prop.
            if(res==static_prop) res.create_dbt_object = ts_tools.create_object<to_fouling>;
            else res.create_dbt_object = ()=>{ to_fouling obj=ts_tools.create_object<to_fouling>();obj.dynamic_prop = res;return obj;};
        } // generate(out_hardcoded_ctor)
        if(string.IsNullOrWhiteSpace(res.n_dbt)) res.n_dbt = n_dbt;
        if(string.IsNullOrWhiteSpace(res.dbt_comment)) res.dbt_comment = dbt_comment;
        // The DDL is built from res.n_dbt, so a caller-supplied table name also names the created
        // table; the VARCHAR lengths here must match the byte limits in the property setters and
        // the max_len entries below.
        if(string.IsNullOrWhiteSpace(res.n_dbt_create)) res.n_dbt_create = "CREATE TABLE IF NOT EXISTS `" + res.n_dbt + "` (`id` INT UNSIGNED NOT NULL AUTO_INCREMENT COMMENT 'Unique id', `revision` INT UNSIGNED NOT NULL DEFAULT '0' COMMENT 'Revision counter', `key` VARCHAR(30) NOT NULL DEFAULT '' COMMENT 'Schlüssel', `name` VARCHAR(50) NOT NULL DEFAULT '' COMMENT 'Anzeigename', `comment` VARCHAR(80) NOT NULL DEFAULT '' COMMENT 'Kommentar', `widerstand` DOUBLE NOT NULL DEFAULT '0' COMMENT '[m2*K/W] Foulingwiderstand', `innen` BIT(1) NOT NULL DEFAULT b'0' COMMENT 'innen', `active` BIT(1) NOT NULL DEFAULT b'0' COMMENT 'benutzbar', UNIQUE INDEX `id` (`id`)) COMMENT=" + ts_tools.quote_sql_string(res.dbt_comment) + ";";
        // Always replaced, even on a caller-supplied description, and it always uses the class
        // constant dbt_comment rather than res.dbt_comment; the list is sorted by name.
        res.l_dbt_prop = new Dictionary<string, object>{
            {cn_comment,dbt_comment},
            {"sort",cn_name},
            {"title",dbt_comment},
        };
        // Order of the mapped columns; id and revision are not listed here but still get field
        // properties below.
        res.a_field = new[]{cn_key,cn_name,cn_comment,cn_widerstand,cn_innen,cn_active,
        };
        // Add throws on a duplicate key, so a caller-supplied l_field_prop that already holds any
        // of these names makes this method throw.
        if(res.l_field_prop==null) res.l_field_prop=new Dictionary<string, Dictionary<string, object>>{};
        res.l_field_prop.Add("id",new Dictionary<string, object>{
{"type_name","int"},
        });
        res.l_field_prop.Add("revision",new Dictionary<string, object>{
{cn_comment,"revision counter"},
{"type_name","int"},
        });
        res.l_field_prop.Add(cn_key,new Dictionary<string, object>{
{"max_len",30},
{cn_comment,"Schlüssel"},
{"head","Schlüssel"},
{"type_name","string"},
        });
        res.l_field_prop.Add(cn_name,new Dictionary<string, object>{
{"max_len",50},
{cn_comment,"Anzeigename"},
{"head","Name"},
{"type_name","string"},
        });
        res.l_field_prop.Add(cn_comment,new Dictionary<string, object>{
{"max_len",80},
{cn_comment,"Kommentar"},
{"head","Kommentar"},
{"type_name","string"},
        });
        // Values are stored in m2*K/W; G8 limits the display precision while the SQL text uses G17
        // so the stored double round-trips.
        res.l_field_prop.Add(cn_widerstand,new Dictionary<string, object>{
{cn_comment,"Foulingwiderstand"},
{"dim","m2*K/W"},
{"format","G8"},
{"head","Foulingwiderstand"},
{"type_name","Dim"},
        });
        res.l_field_prop.Add(cn_innen,new Dictionary<string, object>{
{cn_comment,cn_innen},
{"head",cn_innen},
{"type_name","bool"},
        });
        res.l_field_prop.Add(cn_active,new Dictionary<string, object>{
{cn_comment,"benutzbar"},
{"head","benutzbar"},
{"type_name","bool"},
        });
        // Empty sets: no column of this table is loaded lazily or as a fragment.
        res.l_lazy = new HashSet<string>();
        res.l_fragment = new HashSet<string>();
        res.modify_calc = do_modify_calc;
        // Must run after every field entry is in place, since it is the last step before the
        // description is handed out.
        res.finish_create_prop();
        return res;
    } //create_prop generate(out_hardcoded_prop)

  #endregion


  #region private elements of to_fouling

      /// <summary>Backing store. Access only via property. </summary>
      protected string _key = "";   //sql generate(mysql_def)
      /// <summary>Backing store. Access only via property. </summary>
      protected string _name = "";   //sql generate(mysql_def)
      /// <summary>Backing store. Access only via property. </summary>
      protected string _comment = "";   //sql generate(mysql_def)
      /// <summary>Backing store. Access only via property. </summary>
      protected double _widerstand = 0;   //sql generate(mysql_def)
      /// <summary>Backing store. Access only via property. </summary>
      protected bool _innen = false;   //sql generate(mysql_def)
      /// <summary>Backing store. Access only via property. </summary>
      protected bool _active = false;   //sql generate(mysql_def)
  #endregion

  #region public properties of to_fouling
    #region dbt properties
    /// <summary>entspricht Spalte <c>key</c> <para>Schlüssel</para></summary>
    [Column(Storage = nameof(_key), DbType = "VARCHAR(30) NOT NULL DEFAULT ''")]
    public string key { // generate(mysql_prop id_key)
        get { return _key; }
        set {
            // Truncates to 30 UTF-8 bytes to fit VARCHAR(30); comparing after truncation means an
            // over-long value equal to the stored prefix raises no change event.
            string v1 = ts_tools.cut_utf8_bytes(value, 30);
            // Equal values return early so OnPropertyChanged fires only on a real change.
            if(v1 == _key) return;
            _key = v1;
            OnPropertyChanged(cn_key); 
        } // set
    }

    /// <summary>entspricht Spalte <c>name</c> <para>Anzeigename</para></summary>
    [Column(Storage = nameof(_name), DbType = "VARCHAR(50) NOT NULL DEFAULT ''")]
    public string name { // generate(mysql_prop string)
        get { return _name; }
        set {
            // Cut to 50 UTF-8 bytes, the width of the name column.
            string v1 = ts_tools.cut_utf8_bytes(value, 50);
            if(v1 == _name) return;
            _name = v1;
            OnPropertyChanged(cn_name); 
        } // set
    }

    /// <summary>entspricht Spalte <c>comment</c> <para>Kommentar</para></summary>
    [Column(Storage = nameof(_comment), DbType = "VARCHAR(80) NOT NULL DEFAULT ''")]
    public string comment { // generate(mysql_prop string)
        get { return _comment; }
        set {
            // Cut to 80 UTF-8 bytes, the width of the comment column.
            string v1 = ts_tools.cut_utf8_bytes(value, 80);
            if(v1 == _comment) return;
            _comment = v1;
            OnPropertyChanged(cn_comment); 
        } // set
    }

    /// <summary>entspricht Spalte <c>widerstand</c> <para>[m2*K/W] Foulingwiderstand</para></summary>
    [Column(Storage = nameof(_widerstand), DbType = "DOUBLE NOT NULL DEFAULT '0'")]
    public Dim widerstand { // generate(mysql_prop Dim_base)
        // The column holds the bare number in m2*K/W; multiplying by the unit makes a Dim, e.g.
        // 0.0002 becomes 0.0002 m2*K/W.
        get { return _widerstand * Dim.m2 * Dim.K / Dim.W;  }
        set {
            // Dividing by the same unit turns the Dim back into a plain double in m2*K/W before it
            // is stored.
            double v1 = Dim_tools.dim2r(value/(Dim.m2 * Dim.K / Dim.W) );
            if(v1 == _widerstand) return;
            _widerstand = v1;
            OnPropertyChanged(cn_widerstand); 
        } // set
    }

    /// <summary>entspricht Spalte <c>innen</c> <para>innen</para></summary>
    [Column(Storage = nameof(_innen), DbType = "BIT(1) NOT NULL DEFAULT b'0'")]
    public bool innen { // generate(mysql_prop bool)
        get { return _innen; }
        set {
            bool v1 = value;
            if(v1 == _innen) return;
            _innen = v1;
            OnPropertyChanged(cn_innen); 
        } // set
    }

    /// <summary>entspricht Spalte <c>active</c> <para>benutzbar</para></summary>
    [Column(Storage = nameof(_active), DbType = "BIT(1) NOT NULL DEFAULT b'0'")]
    public bool active { // generate(mysql_prop bool)
        get { return _active; }
        set {
            bool v1 = value;
            if(v1 == _active) return;
            _active = v1;
            OnPropertyChanged(cn_active); 
        } // set
    }

    #endregion



    #region dbt additional properties


    #endregion
  #endregion




    #region custom functions from table fouling


        #region unsorted custom functions of to_fouling

    /// <summary>
    /// Hook registered as modify_calc; it leaves the calculation unchanged for this table.
    /// </summary>
    static void do_modify_calc(to_calc calc) {
    }
        #endregion
    #endregion

    #region overrides of to_fouling

    /// <summary>
    /// Textdarstellung mit Anzeigename.
    /// </summary>
    public override string ToString() {
        return base.ToString() + " " + name;
    }

    /// <summary>
    /// Introspection: hands back the "real" class description.
    /// </summary> 
    public override to_db_prop prop() { // generate(out_hardcoded_prop_i)
        // A record created from a caller-supplied description reports that one; all others share
        // static_prop.
        if(dynamic_prop!=null) return dynamic_prop;
        return static_prop;
    } // generate(new) prop

    /// <summary>
    /// Optional finalization after materialization.
    /// </summary>
    public override void finalize() { // generate(out_hardcoded_finalize)
        // Nothing to derive for this table beyond the base finalisation.
        base.finalize();
    } // generate(out_hardcoded_finalize)
  

    /// <summary>Erzeugt eine kopie</summary>
    /// <param name="src0">das Original</param>
    public override void copy_from(object src0) {
        // Throws InvalidCastException if src0 is not a to_fouling.
        to_fouling src = (to_fouling) src0;
        base.copy_from(src);
        // Backing fields are copied directly, so no change events are raised and no truncation is
        // re-applied.
        _key = src._key; 
        _name = src._name; 
        _comment = src._comment; 
        _widerstand = src._widerstand; 
        _innen = src._innen; 
        _active = src._active; 
        // Set last so the copy takes the source's dirty state regardless of what base.copy_from
        // left.
        base.dirty = src.dirty;
    }
    // generate(new) copy

    
    
    /// <summary>
    /// Allows easy access to the column values.
    /// </summary>
    /// <param name="field_name">A string, wich must exist in the
    /// a_field array. Please use the alias names at the top
    /// of this class definition.</param>
    public override object this[string field_name] {
        get {
            // Field names are lower-cased first, so lookup is case-insensitive; unknown names fall
            // through to the base class.
            switch(ts_tools.lostr(field_name)) { // generate(out_hardcoded_item)
                case cn_key: return key;
                case cn_name: return name;
                case cn_comment: return comment;
                case cn_widerstand: return widerstand;
                case cn_innen: return innen;
                case cn_active: return active;
            } // switch
            return base[field_name];
        }
        set {
            switch(ts_tools.lostr(field_name)) {
                case cn_key: key=(string) value;break;
                case cn_name: name=(string) value;break;
                case cn_comment: comment=(string) value;break;
                // A direct cast: the value must already be a Dim, a bare double throws
                // InvalidCastException.
                case cn_widerstand: widerstand=(Dim) value;break;
                case cn_innen: innen=(bool) value;break;
                case cn_active: active=(bool) value;break;
                default: base[field_name] = value;break;
            }
        }
    } // generate(out_hardcoded_item)


    /// <summary>
    /// Verwandelt propertywert in einen der SQL-Syntax entsprechenden String.
    /// </summary> 
    public override string as_sql_string(string field_name) {
        switch(ts_tools.lostr(field_name)) { // generate(out_hardcoded_as_sql_string)
            case cn_key: return ts_tools.quote_sql_string(_key);
            case cn_name: return ts_tools.quote_sql_string(_name);
            case cn_comment: return ts_tools.quote_sql_string(_comment);
            // G17 with invariant culture gives a round-trip exact value with a dot as decimal
            // separator, independent of the machine locale.
            case cn_widerstand: return (_widerstand).ToString("G17",CultureInfo.InvariantCulture);
            // BIT(1) columns take 1 or 0.
            case cn_innen: return _innen ? "1" : "0";
            case cn_active: return _active ? "1" : "0";
        } // switch
        return base.as_sql_string(field_name);
    } // generate(out_hardcoded_as_sql_string)

    
    /// <summary>
    /// Von ODBC-Datentyp nach c#-Objekt.
    /// </summary> 
    /// <remarks>
    /// ODBC-Datentyp = was in einem SqlDataReader oder Dataset drinsteckt.
    /// </remarks> 
    public override void odbc2obj(string field_name, object o) {
        switch(ts_tools.lostr(field_name)) { // generate(out_hardcoded_odbc2obj)
            // Writes the backing fields directly, so values read from the database raise no change
            // events.
            case cn_key: _key=to_db_.get_string(o); break;
            case cn_name: _name=to_db_.get_string(o); break;
            case cn_comment: _comment=to_db_.get_string(o); break;
            case cn_widerstand: _widerstand=Convert.ToDouble(o); break;
            // BIT(1) values are converted with Convert.ToBoolean.
            case cn_innen: _innen=Convert.ToBoolean(o); break;
            case cn_active: _active=Convert.ToBoolean(o); break;
            default: base.odbc2obj(field_name, o); break;
        } // switch
    } // generate(out_hardcoded_odbc2obj)
 
 

    /// <summary>
    /// Von c#-Datentyp nach ODBC-Datentyp.
    /// </summary> 
    /// <remarks>
    /// ODBC-Datentyp = was in einem SqlDataReader oder Dataset drinsteckt.
    /// </remarks>     
    public override object obj2odbc(string field_name) {
        switch(ts_tools.lostr(field_name)) { // generate(out_hardcoded_obj2odbc)
            case cn_key: return _key;
            case cn_name: return _name;
            case cn_comment: return _comment;
            // Returns the raw double in m2*K/W, not the Dim.
            case cn_widerstand: return _widerstand;
            case cn_innen: return _innen;
            case cn_active: return _active;
            default: return base.obj2odbc(field_name);
        } // switch
    } // generate(out_hardcoded_obj2odbc)
  
   /// <summary>
    /// Gibt einerseits <c>true</c> oder <c>false</c> an und kann die Instanzvariable bei Bedarf
    /// aus der Datenbank nachladen.
    /// </summary>
    /// <remarks>
    /// Für Objekte in Artikeln macht das Nachladen bei der Visualisierung einen großen
    /// Unterschied, es dauert aber auch beim Nachladen geschätzt eine Millisekunde pro
    /// Fremdfeld. Ob man da was gegen machen kann?
    /// Außerdem kann natürlich eine beliebige Property hiernach
    /// feststellen, ob das lazy-Feld gezogen wurde. 
    /// </remarks>
    public override bool is_loaded(string field_name) {
        return base.is_loaded(field_name);
    }

    /// <summary>
    /// Legt die Spaltenwerte in einem Dictionary ab.
    /// </summary>
    public override Dictionary<string, object> as_dict() {
        // The base entries come first; the column values are then added on top.
        Dictionary<string, object> res = base.as_dict();
        ts_tools.set_dict(res, cn_key, _key);
        ts_tools.set_dict(res, cn_name, _name);
        ts_tools.set_dict(res, cn_comment, _comment);
        // Stored as a plain double in m2*K/W, the same unit extract_dict reads back.
        ts_tools.set_dict(res, cn_widerstand, _widerstand);
        ts_tools.set_dict(res, cn_innen, _innen);
        ts_tools.set_dict(res, cn_active, _active);
        return res;
    }

    /// <summary>
    /// Übernimmt die Spaltenwerte aus einem Dictionary.
    /// </summary>
    public override void extract_dict(Dictionary<string, object> d) {
        base.extract_dict(d);
        // Fills the backing fields directly, bypassing the setters, so no truncation and no change
        // events.
        ts_tools.try_get_dict(d, cn_key, ref _key);
        ts_tools.try_get_dict(d, cn_name, ref _name);
        ts_tools.try_get_dict(d, cn_comment, ref _comment);
        ts_tools.try_get_dict(d, cn_widerstand, ref _widerstand);
        ts_tools.try_get_dict(d, cn_innen, ref _innen);
        ts_tools.try_get_dict(d, cn_active, ref _active);
    }

  #endregion
} // generate(out_hardcoded_class)
} // namespace
