/*
 * Describes and maps the material table, which holds two independent article links: one for the
 * lamella (lam_) and one for the frame (rah_). Each link has a stored index text and a stored list
 * of article numbers, plus a price and a description read through do_id_access and never stored.
 * create_prop builds the description behind static_prop. The string-keyed members translate
 * between field names, the private strings, SQL text, ODBC values and dictionaries, each passing
 * unknown names to to_db_. A new stored field must get a case in each switch and a line in
 * copy_from; otherwise that path hands it to the base class.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;

using ns_tools; using static ns_tools.ts_tools;

namespace ns_mat_classes {
  /// <summary>
  /// Materialien for lamellas and frames, each priced through the article table like to_kernrohr: lam_art_idx selects among lam_art_id, rah_art_idx among rah_art_id.
  /// </summary>
  [Table(Name = n_dbt)]
  public class to_material: to_db_, ti_ini_dict {
    public const string /*-------*/ n_dbt = "material"; ///      Materialien
    public const string /*--*/ dbt_comment = "Materialien"; ///  Materialien
    public const string cn_lam_art_idx = "lam_art_idx";
    public const string cn_lam_art_id = "lam_art_id";
    public const string cn_lam_price = "lam_price";
    public const string cn_lam_art_desc = "lam_art_desc";
    public const string cn_rah_art_idx = "rah_art_idx";
    public const string cn_rah_art_id = "rah_art_id";
    public const string cn_rah_price = "rah_price";
    public const string cn_rah_art_desc = "rah_art_desc";
    /// <summary>
    /// Fills a description in place. It keeps the type, factory, name, comment and CREATE statement
    /// when present, but always replaces the table properties, field list, lazy and fragment sets
    /// and modify_calc. The Dictionary.Add calls throw ArgumentException if l_field_prop already
    /// holds any of the ten names.
    /// </summary>
    public static to_db_prop create_prop(to_db_prop res = null) {
      if (res == null) res = new to_db_prop();
      if (res.dbt_type == null) res.dbt_type = typeof(to_material);
      // Each object made here keeps res as dynamic_prop, so prop() answers with the description
      // that created it instead of static_prop.
      if (res.create_dbt_object == null) res.create_dbt_object = () => { var obj = ts_tools.create_object<to_material>(); obj.dynamic_prop = res; return obj; };
      if (string.IsNullOrWhiteSpace(res.n_dbt)) res.n_dbt = n_dbt;
      if (string.IsNullOrWhiteSpace(res.dbt_comment)) res.dbt_comment = dbt_comment;
      // price and art_desc are calculated from the article that art_idx selects, so they have no column.
      if (string.IsNullOrWhiteSpace(res.n_dbt_create))
        res.n_dbt_create =
          $"CREATE TABLE IF NOT EXISTS `{res.n_dbt}` (`id` INT UNSIGNED NOT NULL AUTO_INCREMENT COMMENT 'Unique id', `revision` INT UNSIGNED NOT NULL DEFAULT '0' COMMENT 'Revision counter', `lam_art_idx` TEXT NOT NULL COMMENT 'für Kalkulation', `lam_art_id` TEXT NOT NULL COMMENT 'Artikelnummern', `rah_art_idx` TEXT NOT NULL COMMENT 'für Kalkulation', `rah_art_id` TEXT NOT NULL COMMENT 'Artikelnummern', UNIQUE INDEX `id` (`id`)) COMMENT={quote_sql_string(res.dbt_comment)};";
      // Title and comment use the constant, so a comment the caller put into res reaches only
      // n_dbt_create.
      res.l_dbt_prop = new Dictionary<string, object> {
        { "comment", dbt_comment }, { "sort", to_db_.cn_id }, { "title", dbt_comment }
      };
      // a_field has eight names against four text columns in the CREATE statement, because the two
      // prices and two descriptions have no column.
      res.a_field = new[] { cn_lam_art_idx, cn_lam_art_id, cn_lam_price, cn_lam_art_desc, cn_rah_art_idx, cn_rah_art_id, cn_rah_price, cn_rah_art_desc };
      if (res.l_field_prop == null) res.l_field_prop = new Dictionary<string, Dictionary<string, object>>();
      res.l_field_prop.Add("id", new Dictionary<string, object> {{ "type_name", "int" }});
      res.l_field_prop.Add("revision", new Dictionary<string, object> {{ "comment", "revision counter" }, { "type_name", "int" }});
      // id_from ties lam_art_idx to the number list in lam_art_id, and the calculated fields below
      // name lam_art_idx in idx_from. The rah_ entries repeat the same pattern for the frame.
      res.l_field_prop.Add(cn_lam_art_idx, new Dictionary<string, object> { { "comment", "für Kalkulation" }, { "head", "Index auf Artikelnummern: Lamelle" }, { "id_from", cn_lam_art_id }, { "style", "id_ref" }, { "type_name", "string" } });
      res.l_field_prop.Add(cn_lam_art_id, new Dictionary<string, object> { { "comment", "Artikelnummern" }, { "head", "Artikelnummern: Lamelle" }, { "style", "id_list" }, { "type_name", "string" } });
      // ts_matdb.set_artikel can register l_id_access lookups for a price and a description field.
      // These return an article's Gesamtpreis and Artikelbezeichnung, or null when find_artikel
      // finds no article.
      res.l_field_prop.Add(cn_lam_price, new Dictionary<string, object> { { "calculated", "true" }, { "dim", "currency" }, { "head", "Preis: Lamelle" }, { "idx_from", cn_lam_art_idx }, { "type_name", "Dim" } });
      res.l_field_prop.Add(cn_lam_art_desc, new Dictionary<string, object> { { "max_len", 30 }, { "calculated", "true" }, { "head", "Artikelbeschreibung: Lamelle" }, { "idx_from", cn_lam_art_idx }, { "type_name", "string" } });
      res.l_field_prop.Add(cn_rah_art_idx, new Dictionary<string, object> { { "comment", "für Kalkulation" }, { "head", "Index auf Artikelnummern: Rahmen" }, { "id_from", cn_rah_art_id }, { "style", "id_ref" }, { "type_name", "string" } });
      res.l_field_prop.Add(cn_rah_art_id, new Dictionary<string, object> { { "comment", "Artikelnummern" }, { "head", "Artikelnummern: Rahmen" }, { "style", "id_list" }, { "type_name", "string" } });
      res.l_field_prop.Add(cn_rah_price, new Dictionary<string, object> { { "calculated", "true" }, { "dim", "currency" }, { "head", "Preis: Rahmen" }, { "idx_from", cn_rah_art_idx }, { "type_name", "Dim" } });
      res.l_field_prop.Add(cn_rah_art_desc, new Dictionary<string, object> { { "max_len", 30 }, { "calculated", "true" }, { "head", "Artikelbeschreibung: Rahmen" }, { "idx_from", cn_rah_art_idx }, { "type_name", "string" } });
      res.l_lazy = new HashSet<string> { };
      res.l_fragment = new HashSet<string> { };
      res.modify_calc = do_modify_calc;
      res.finish_create_prop();
      return res;
    }

    #region fields
    #region lam_art_idx
    /// <summary>
    /// Raw storage: ODBC and dictionary loads write it untrimmed, while the property reads it
    /// trimmed and its setter stores only trimmed text.
    /// </summary>
    protected string _lam_art_idx = "";
    /// <summary>
    /// The setter compares trimmed input with the raw field. Setting "ALU" over a loaded "ALU "
    /// stores "ALU" and raises OnPropertyChanged. Setting null throws NullReferenceException at
    /// TrimEnd.
    /// </summary>
    [Column(Storage = "_" + cn_lam_art_idx, DbType = "TEXT NOT NULL")]
    public string lam_art_idx { get { return _lam_art_idx.TrimEnd(); } set { var new_v = value.TrimEnd(); if (new_v != _lam_art_idx) { _lam_art_idx = new_v; OnPropertyChanged(cn_lam_art_idx); } } }
    #endregion
    #region lam_art_id
    protected string _lam_art_id = "";
    [Column(Storage = "_" + cn_lam_art_id, DbType = "TEXT NOT NULL")]
    public string lam_art_id { get { return _lam_art_id.TrimEnd(); } set { var new_v = value.TrimEnd(); if (new_v != _lam_art_id) { _lam_art_id = new_v; OnPropertyChanged(cn_lam_art_id); } } }
    #endregion
    #region lam_price
    /// <summary>
    /// Computed on access through the article index; not stored, copied or put into the dictionary.
    /// </summary>
    public Dim lam_price { get { return do_id_access<Dim>(cn_lam_price); } }
    #endregion
    #region lam_art_desc
    /// <summary>
    /// Read-only: each read calls do_id_access again for cn_lam_art_desc. Nothing is kept in the
    /// object.
    /// </summary>
    public string lam_art_desc { get { return do_id_access<string>(cn_lam_art_desc); } }
    #endregion
    #region rah_art_idx
    protected string _rah_art_idx = "";
    [Column(Storage = "_" + cn_rah_art_idx, DbType = "TEXT NOT NULL")]
    public string rah_art_idx { get { return _rah_art_idx.TrimEnd(); } set { var new_v = value.TrimEnd(); if (new_v != _rah_art_idx) { _rah_art_idx = new_v; OnPropertyChanged(cn_rah_art_idx); } } }
    #endregion
    #region rah_art_id
    protected string _rah_art_id = "";
    [Column(Storage = "_" + cn_rah_art_id, DbType = "TEXT NOT NULL")]
    public string rah_art_id { get { return _rah_art_id.TrimEnd(); } set { var new_v = value.TrimEnd(); if (new_v != _rah_art_id) { _rah_art_id = new_v; OnPropertyChanged(cn_rah_art_id); } } }
    #endregion
    #region rah_price
    /// <summary>
    /// Computed on access through the article index; not stored, copied or put into the dictionary.
    /// </summary>
    public Dim rah_price { get { return do_id_access<Dim>(cn_rah_price); } }
    #endregion
    #region rah_art_desc
    public string rah_art_desc { get { return do_id_access<string>(cn_rah_art_desc); } }
    #endregion
    #endregion fields

    /// <summary>
    /// No calculation change for this table; create_prop installs this empty method as modify_calc.
    /// </summary>
    private static void do_modify_calc(to_calc calc) {
    }

    /// <summary>
    /// Built when the class is initialized, so the first use of to_material runs create_prop.
    /// ts_matdb.l_static_dbt lists this instance.
    /// </summary>
    static public readonly to_db_prop static_prop = create_prop();
    public override to_db_prop prop() { return dynamic_prop ?? static_prop; }

    /// <summary>
    /// A source of another class throws InvalidCastException. The four raw strings are copied as
    /// stored, trailing blanks included, and dirty is set last so the result carries the source's
    /// flag.
    /// </summary>
    public override void copy_from(object src0) {
      var src = (to_material)src0; base.copy_from(src);
      _lam_art_idx = src._lam_art_idx;
      _lam_art_id = src._lam_art_id;
      _rah_art_idx = src._rah_art_idx;
      _rah_art_id = src._rah_art_id;
      dirty = src.dirty;
    }

    /// <summary>
    /// Names are matched after lostr. The four calculated names can be read here, but they have no
    /// setter case and go on to the base indexer.
    /// </summary>
    public override object this[string field_name] {
      get {
        switch (lostr(field_name)) {
          case cn_lam_art_idx: return lam_art_idx;
          case cn_lam_art_id: return lam_art_id;
          case cn_lam_price: return lam_price;
          case cn_lam_art_desc: return lam_art_desc;
          case cn_rah_art_idx: return rah_art_idx;
          case cn_rah_art_id: return rah_art_id;
          case cn_rah_price: return rah_price;
          case cn_rah_art_desc: return rah_art_desc;
          default: return base[field_name];
        }
      }
      set {
        switch (lostr(field_name)) {
          // The cast throws InvalidCastException for a non-string. The assignment goes through the
          // property, so it trims and may raise OnPropertyChanged.
          case cn_lam_art_idx: this.lam_art_idx = (string)value; break;
          case cn_lam_art_id: this.lam_art_id = (string)value; break;
          case cn_rah_art_idx: this.rah_art_idx = (string)value; break;
          case cn_rah_art_id: this.rah_art_id = (string)value; break;
          default: base[field_name] = value; break;
        }
      }
    }

    /// <summary>
    /// SQL text is built from the raw fields, so trailing blanks from a load survive here even
    /// though the properties hide them.
    /// </summary>
    public override string as_sql_string(string field_name) { switch (lostr(field_name)) {
      case cn_lam_art_idx: return quote_sql_string(_lam_art_idx);
      case cn_lam_art_id: return quote_sql_string(_lam_art_id);
      case cn_rah_art_idx: return quote_sql_string(_rah_art_idx);
      case cn_rah_art_id: return quote_sql_string(_rah_art_id);
      default: return base.as_sql_string(field_name);
    } }

    /// <summary>
    /// Direct assignment: loaded values are neither trimmed nor reported through OnPropertyChanged.
    /// </summary>
    public override void odbc2obj(string field_name, object o) { switch (lostr(field_name)) {
      case cn_lam_art_idx: _lam_art_idx = get_string(o); break;
      case cn_lam_art_id: _lam_art_id = get_string(o); break;
      case cn_rah_art_idx: _rah_art_idx = get_string(o); break;
      case cn_rah_art_id: _rah_art_id = get_string(o); break;
      default: base.odbc2obj(field_name, o); break;
    } }

    public override object obj2odbc(string field_name) { switch (lostr(field_name)) {
      case cn_lam_art_idx: return _lam_art_idx;
      case cn_lam_art_id: return _lam_art_id;
      case cn_rah_art_idx: return _rah_art_idx;
      case cn_rah_art_id: return _rah_art_id;
      default: return base.obj2odbc(field_name);
    } }

    /// <summary>
    /// Adds only the four stored strings. The dictionary has no price or description, so the cache
    /// files that ts_matdb writes from it hold none either.
    /// </summary>
    public override Dictionary<string, object> as_dict() {
      var res = base.as_dict();
      set_dict(res, cn_lam_art_idx, _lam_art_idx);
      set_dict(res, cn_lam_art_id, _lam_art_id);
      set_dict(res, cn_rah_art_idx, _rah_art_idx);
      set_dict(res, cn_rah_art_id, _rah_art_id);
      return res;
    }
    /// <summary>
    /// Like odbc2obj, this writes the raw fields without the setters. The base class reads its own
    /// keys first.
    /// </summary>
    public override void extract_dict(Dictionary<string, object> d) {
      base.extract_dict(d);
      try_get_dict(d, cn_lam_art_idx, ref _lam_art_idx);
      try_get_dict(d, cn_lam_art_id, ref _lam_art_id);
      try_get_dict(d, cn_rah_art_idx, ref _rah_art_idx);
      try_get_dict(d, cn_rah_art_id, ref _rah_art_id);
    }
  } // class to_material
}
