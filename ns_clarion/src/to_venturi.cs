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
/// Maps to the MySQL/MariaDB table "venturi1".
/// </summary>
[Table(Name = n_dbt)]
public class to_venturi : to_db_ , ti_ini_dict {
  #region static part of to_venturi

    #region table properties
    /// <summary>Fester Bestandteil der Klassendefinition</summary>
    public const string n_dbt = "venturi1";
    /// <summary>Fester Bestandteil der Klassendefinition</summary>
    public const string dbt_comment = "Venturiverteiler";
    /// <summary>Fester Bestandteil der Klassendefinition</summary>
    public const string cn_key = "key";
    /// <summary>Fester Bestandteil der Klassendefinition</summary>
    public const string cn_name = "name";
    /// <summary>Fester Bestandteil der Klassendefinition</summary>
    public const string cn_comment = "comment";
    /// <summary>Fester Bestandteil der Klassendefinition</summary>
    public const string cn_gewicht = "gewicht";
    /// <summary>Fester Bestandteil der Klassendefinition</summary>
    public const string cn_art_idx = "art_idx";
    /// <summary>Fester Bestandteil der Klassendefinition</summary>
    public const string cn_art_id = "art_id";
    /// <summary>Fester Bestandteil der Klassendefinition</summary>
    public const string cn_price = "price";
    /// <summary>Fester Bestandteil der Klassendefinition</summary>
    public const string cn_art_desc = "art_desc";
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
        if(res.dbt_type==null) res.dbt_type = typeof(to_venturi);
        if(res.create_dbt_object==null) {
            // While static_prop is being initialised the field is still null, so this comparison
            // only holds for a later call that passes static_prop itself; records from the static
            // description carry no dynamic_prop and prop() then falls back to static_prop.
            if(res==static_prop) res.create_dbt_object = ts_tools.create_object<to_venturi>;
            else res.create_dbt_object = ()=>{ to_venturi obj=ts_tools.create_object<to_venturi>();obj.dynamic_prop = res;return obj;};
        } // generate(out_hardcoded_ctor)
        if(string.IsNullOrWhiteSpace(res.n_dbt)) res.n_dbt = n_dbt;
        if(string.IsNullOrWhiteSpace(res.dbt_comment)) res.dbt_comment = dbt_comment;
        // The DDL has no price or art_desc column: those two are calculated from art_idx, never
        // stored. name is VARCHAR(30) here, matching its setter and max_len.
        if(string.IsNullOrWhiteSpace(res.n_dbt_create)) res.n_dbt_create = "CREATE TABLE IF NOT EXISTS `" + res.n_dbt + "` (`id` INT UNSIGNED NOT NULL AUTO_INCREMENT COMMENT 'Unique id', `revision` INT UNSIGNED NOT NULL DEFAULT '0' COMMENT 'Revision counter', `key` VARCHAR(30) NOT NULL DEFAULT '' COMMENT 'Schlüssel', `name` VARCHAR(30) NOT NULL DEFAULT '' COMMENT 'Anzeigename', `comment` VARCHAR(80) NOT NULL DEFAULT '' COMMENT 'Kommentar', `gewicht` DOUBLE NOT NULL DEFAULT '0' COMMENT '[kg]', `art_idx` TEXT NOT NULL COMMENT 'für Kalkulation', `art_id` TEXT NOT NULL COMMENT 'Artikelnummern', `active` BIT(1) NOT NULL DEFAULT b'0' COMMENT 'benutzbar', UNIQUE INDEX `id` (`id`)) COMMENT=" + ts_tools.quote_sql_string(res.dbt_comment) + ";";
        // Always replaced, even on a caller-supplied description; this list is sorted by key.
        res.l_dbt_prop = new Dictionary<string, object>{
            {cn_comment,dbt_comment},
            {"sort",cn_key},
            {"title",dbt_comment},
        };
        // Includes the calculated fields price and art_desc, so code iterating a_field must not
        // expect them in the table or in the setters.
        res.a_field = new[]{cn_key,cn_name,cn_comment,cn_gewicht,"art_idx","art_id","price","art_desc",cn_active,
        };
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
{"max_len",30},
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
        res.l_field_prop.Add(cn_gewicht,new Dictionary<string, object>{
{"dim","kg"},
{"head","Gewicht/Stück"},
{"type_name","Dim"},
        });
        // art_idx is an index reference resolved against the list in art_id, and is the source
        // that price and art_desc read from.
        res.l_field_prop.Add("art_idx",new Dictionary<string, object>{
{cn_comment,"für Kalkulation"},
{"head","Index auf Artikelnummern"},
{"id_from","art_id"},
{"style","id_ref"},
{"type_name","string"},
        });
        res.l_field_prop.Add("art_id",new Dictionary<string, object>{
{cn_comment,"Artikelnummern"},
{"head","Artikelnummern"},
{"style","id_list"},
{"type_name","string"},
        });
        // Marked calculated and read through art_idx; there is no backing field and the indexer
        // has no setter case for it.
        res.l_field_prop.Add("price",new Dictionary<string, object>{
{"calculated","true"},
{"dim","currency"},
{"head","Preis pro Einheit"},
{"idx_from",cn_art_idx},
{"type_name","Dim"},
        });
        res.l_field_prop.Add("art_desc",new Dictionary<string, object>{
{"max_len",30},
{"calculated","true"},
{"head","Artikelbeschreibung"},
{"idx_from",cn_art_idx},
{"type_name","string"},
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


  #region private elements of to_venturi

      /// <summary>Backing store. Access only via property. </summary>
      protected string _key = "";   //sql generate(mysql_def)
      /// <summary>Backing store. Access only via property. </summary>
      protected string _name = "";   //sql generate(mysql_def)
      /// <summary>Backing store. Access only via property. </summary>
      protected string _comment = "";   //sql generate(mysql_def)
      /// <summary>Backing store. Access only via property. </summary>
      protected double _gewicht = 0;   //sql generate(mysql_def)
      /// <summary>Backing store. Access only via property. </summary>
      protected string _art_idx = "";   //sql generate(mysql_def)
      /// <summary>Backing store. Access only via property. </summary>
      protected string _art_id = "";   //sql generate(mysql_def)
      /// <summary>Backing store. Access only via property. </summary>
      protected bool _active = false;   //sql generate(mysql_def)
  #endregion

  #region public properties of to_venturi
    #region dbt properties
    /// <summary>entspricht Spalte <c>key</c> <para>Schlüssel</para></summary>
    [Column(Storage = nameof(_key), DbType = "VARCHAR(30) NOT NULL DEFAULT ''")]
    public string key { // generate(mysql_prop id_key)
        get { return _key ; }
        set {
            // Truncates to 30 UTF-8 bytes to fit VARCHAR(30); compared after truncation so only a
            // real change raises the event.
            string v1 = ts_tools.cut_utf8_bytes(value , 30 );
            if(v1 == _key) return;
            _key  = v1;
            OnPropertyChanged(cn_key); 
        } // set
    }

    /// <summary>entspricht Spalte <c>name</c> <para>Anzeigename</para></summary>
    [Column(Storage = nameof(_name), DbType = "VARCHAR(30) NOT NULL DEFAULT ''")]
    public string name { // generate(mysql_prop string)
        get { return _name ; }
        set {
            // Cut to 30 UTF-8 bytes; unlike the fouling table, this name column is only 30 wide.
            string v1 = ts_tools.cut_utf8_bytes(value , 30 );
            if(v1 == _name) return;
            _name  = v1;
            OnPropertyChanged(cn_name); 
        } // set
    }

    /// <summary>entspricht Spalte <c>comment</c> <para>Kommentar</para></summary>
    [Column(Storage = nameof(_comment), DbType = "VARCHAR(80) NOT NULL DEFAULT ''")]
    public string comment { // generate(mysql_prop string)
        get { return _comment ; }
        set {
            // Cut to 80 UTF-8 bytes, the width of the comment column.
            string v1 = ts_tools.cut_utf8_bytes(value , 80 );
            if(v1 == _comment) return;
            _comment  = v1;
            OnPropertyChanged(cn_comment); 
        } // set
    }

    /// <summary>entspricht Spalte <c>gewicht</c> <para>[kg]</para></summary>
    [Column(Storage = nameof(_gewicht), DbType = "DOUBLE NOT NULL DEFAULT '0'")]
    public Dim gewicht { // generate(mysql_prop Dim_base)
        // The column holds kilograms; e.g. 2.5 becomes 2.5 kg as a Dim.
        get { return _gewicht * Dim.kg ; }
        set {
            // Converted back to a plain number of kilograms before it is stored.
            double v1 = Dim_tools.dim2r(value/(Dim.kg ) );
            if(v1 == _gewicht) return;
            _gewicht  = v1;
            OnPropertyChanged(cn_gewicht); 
        } // set
    }

    /// <summary>entspricht Spalte <c>art_idx</c> <para>für Kalkulation</para></summary>
    [Column(Storage = nameof(_art_idx), DbType = "TEXT NOT NULL")]
    public string art_idx { // generate(mysql_prop lazy_list)
        // TrimEnd with an empty array removes trailing white space; TEXT has no length limit so
        // nothing is cut.
        get { return _art_idx.TrimEnd(System.Array.Empty<char>()) ; }
        set {
            // A null value throws here, as TrimEnd is called on it.
            string v1 = value.TrimEnd(System.Array.Empty<char>()  );
            if(v1 == _art_idx) return;
            _art_idx  = v1;
            OnPropertyChanged("art_idx"); 
        } // set
    }

    /// <summary>entspricht Spalte <c>art_id</c> <para>Artikelnummern</para></summary>
    [Column(Storage = nameof(_art_id), DbType = "TEXT NOT NULL")]
    public string art_id { // generate(mysql_prop lazy_list)
        get { return _art_id.TrimEnd(System.Array.Empty<char>()) ; }
        set {
            // A null value throws here; trailing white space is removed before the comparison.
            string v1 = value.TrimEnd(System.Array.Empty<char>()  );
            if(v1 == _art_id) return;
            _art_id  = v1;
            OnPropertyChanged("art_id"); 
        } // set
    }

    /// <summary>entspricht Spalte <c>price</c> <para></para></summary>
    public Dim price { // generate(mysql_prop base_int_calc_K)
        // Read-only and not stored; resolved through the art_idx reference on every access.
        get { return do_id_access<Dim>("price"); }
    }

    /// <summary>entspricht Spalte <c>art_desc</c> <para></para></summary>
    public string art_desc { // generate(mysql_prop base_int_calc_K)
        // Read-only and not stored; resolved through the art_idx reference on every access.
        get { return do_id_access<string>("art_desc"); }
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
    /// <summary></summary>
    public Dim anschl_adia { get ; private set; } = 0.0*Dim.mm;

    /// <summary></summary>
    public int anz_kap { get ; private set; } = 0;

    /// <summary></summary>
    public Dim kap_adia { get ; private set; } = 0.0*Dim.mm;

    #endregion
  #endregion




    #region custom functions from table venturi1


        #region unsorted custom functions of to_venturi

    /// <summary>
    /// Hook registered as modify_calc; it leaves the calculation unchanged for this table.
    /// </summary>
    static void do_modify_calc(to_calc calc) {
    }
        #endregion
    #endregion

    #region overrides of to_venturi

    /// <summary>
    /// Textdarstellung mit Schlüssel.
    /// </summary>
    public override string ToString() {
        return base.ToString() + " " + key;
    }

    /// <summary>
    /// Introspection: hands back the "real" class description.
    /// </summary> 
    public override to_db_prop prop() { // generate(out_hardcoded_prop_i)
        // A record created from a caller-supplied description reports that one; all others share
        // static_prop.
        if(dynamic_prop!=null) return dynamic_prop;
        return static_prop;
    } //prop(i) generate(new)

    /// <summary>
    /// Derives three values from a name made of three dot-separated integers, e.g. "50.4.12" gives
    /// anschl_adia 50 mm, anz_kap 4 and kap_adia 12 mm.
    /// </summary>
    private void finalize_ex() {
        string[] a_part=ts_tools.split(name, ".");
        // With any other part count, or a part that is not an integer, the three values stay as
        // they were, which is 0 for a new record.
        int i_anschl_adia, i_anz_kap, i_kap_adia;
        if(a_part.Length==3 && Int32.TryParse(a_part[0], out i_anschl_adia) && Int32.TryParse(a_part[1], out i_anz_kap) && Int32.TryParse(a_part[2], out i_kap_adia)) {
            anschl_adia = i_anschl_adia*Dim.mm;
            anz_kap = i_anz_kap;
            kap_adia = i_kap_adia*Dim.mm;
        }
    }


    /// <summary>
    /// Optional finalization after materialization.
    /// </summary>
    public override void finalize() { // generate(out_hardcoded_finalize)
        base.finalize();
        // Runs after base.finalize so it works on the name already read in.
        finalize_ex();
    } // generate(out_hardcoded_finalize)
  

    /// <summary>Erzeugt eine kopie</summary>
    /// <param name="src0">das Original</param>
    public override void copy_from(object src0) {
        // Throws InvalidCastException if src0 is not a to_venturi.
        to_venturi src = (to_venturi) src0;
        base.copy_from(src);
        // Backing fields are copied directly, so no change events; the derived values from
        // finalize_ex are not copied.
        _key = src._key; 
        _name = src._name; 
        _comment = src._comment; 
        _gewicht = src._gewicht; 
        _art_idx = src._art_idx; 
        _art_id = src._art_id; 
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
                case cn_gewicht: return gewicht;
                case "art_idx": return art_idx;
                case "art_id": return art_id;
                case "price": return price;
                case "art_desc": return art_desc;
                case cn_active: return active;
            } // switch
            return base[field_name];
        }
        set {
            // price and art_desc have no case here, so writes to them go to the base indexer.
            switch(ts_tools.lostr(field_name)) {
                case cn_key: key=(string) value;break;
                case cn_name: name=(string) value;break;
                case cn_comment: comment=(string) value;break;
                case cn_gewicht: gewicht=(Dim) value;break;
                case "art_idx": art_idx=(string)value;break;
                case "art_id": art_id=(string)value;break;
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
            // separator.
            case cn_gewicht: return (_gewicht).ToString("G17",CultureInfo.InvariantCulture);
            case "art_idx": return ts_tools.quote_sql_string(_art_idx);
            case "art_id": return ts_tools.quote_sql_string(_art_id);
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
        // Writes the backing fields directly, so values read from the database raise no change
        // events.
        switch(ts_tools.lostr(field_name)) { // generate(out_hardcoded_odbc2obj)
            case cn_key: _key=to_db_.get_string(o); break;
            case cn_name: _name=to_db_.get_string(o); break;
            case cn_comment: _comment=to_db_.get_string(o); break;
            case cn_gewicht: _gewicht=Convert.ToDouble(o); break;
            case "art_idx": _art_idx=to_db_.get_string(o); break;
            case "art_id": _art_id=to_db_.get_string(o); break;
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
        // price and art_desc are not stored, so they fall to the base class here.
        switch(ts_tools.lostr(field_name)) { // generate(out_hardcoded_obj2odbc)
            case cn_key: return _key;
            case cn_name: return _name;
            case cn_comment: return _comment;
            case cn_gewicht: return _gewicht;
            case "art_idx": return _art_idx;
            case "art_id": return _art_id;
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
        // Stored as a plain double in kilograms, the same unit extract_dict reads back.
        ts_tools.set_dict(res, cn_gewicht, _gewicht);
        ts_tools.set_dict(res, cn_art_idx, _art_idx);
        ts_tools.set_dict(res, cn_art_id, _art_id);
        ts_tools.set_dict(res, cn_active, _active);
        return res;
    }

    /// <summary>
    /// Übernimmt die Spaltenwerte aus einem Dictionary.
    /// </summary>
    public override void extract_dict(Dictionary<string, object> d) {
        base.extract_dict(d);
        // Fills the backing fields directly, bypassing setters, so no truncation or trimming and
        // no change events.
        ts_tools.try_get_dict(d, cn_key, ref _key);
        ts_tools.try_get_dict(d, cn_name, ref _name);
        ts_tools.try_get_dict(d, cn_comment, ref _comment);
        ts_tools.try_get_dict(d, cn_gewicht, ref _gewicht);
        ts_tools.try_get_dict(d, cn_art_idx, ref _art_idx);
        ts_tools.try_get_dict(d, cn_art_id, ref _art_id);
        ts_tools.try_get_dict(d, cn_active, ref _active);
    }

  #endregion
} // generate(out_hardcoded_class)
} // namespace
