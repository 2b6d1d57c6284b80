/*
 * Describes and maps the dbt_collector table. Its records store two text fields, art_idx and
 * art_id, and read a price and an article description through do_id_access instead of a column.
 * create_prop builds the description behind static_prop. The string-keyed members (indexer,
 * as_sql_string, odbc2obj, obj2odbc, as_dict, extract_dict) each handle the stored fields and pass
 * every other name to to_db_, so a new stored field needs a case in each of them.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;

using ns_tools; using static ns_tools.ts_tools;

namespace ns_mat_classes {
  /// <summary>
  /// Sammler (headers), priced through the article table: art_idx selects an article number of the list in art_id.
  /// </summary>
  [Table(Name = n_dbt)]
  public class to_dbt_collector: to_db_, ti_ini_dict {
    public const string /*-------*/ n_dbt = "dbt_collector"; ///      Sammler
    public const string /*--*/ dbt_comment = "Sammler"; ///  Sammler
    public const string cn_art_idx = "art_idx";
    public const string cn_art_id = "art_id";
    public const string cn_price = "price";
    public const string cn_art_desc = "art_desc";
    /// <summary>
    /// Fills res in place. Type, factory, name, comment and CREATE statement are kept when already
    /// set, while l_dbt_prop, a_field, l_lazy, l_fragment and modify_calc are always replaced.
    /// Fields go in with Dictionary.Add, so a res whose l_field_prop already lists one of these six
    /// names throws ArgumentException.
    /// </summary>
    public static to_db_prop create_prop(to_db_prop res = null) {
      if (res == null) res = new to_db_prop();
      if (res.dbt_type == null) res.dbt_type = typeof(to_dbt_collector);
      // The factory captures res, so every object it makes answers prop() with this description
      // rather than static_prop.
      if (res.create_dbt_object == null) res.create_dbt_object = () => { var obj = ts_tools.create_object<to_dbt_collector>(); obj.dynamic_prop = res; return obj; };
      if (string.IsNullOrWhiteSpace(res.n_dbt)) res.n_dbt = n_dbt;
      if (string.IsNullOrWhiteSpace(res.dbt_comment)) res.dbt_comment = dbt_comment;
      // price and art_desc are calculated from the article that art_idx selects, so they have no column.
      if (string.IsNullOrWhiteSpace(res.n_dbt_create))
        res.n_dbt_create =
          $"CREATE TABLE IF NOT EXISTS `{res.n_dbt}` (`id` INT UNSIGNED NOT NULL AUTO_INCREMENT COMMENT 'Unique id', `revision` INT UNSIGNED NOT NULL DEFAULT '0' COMMENT 'Revision counter', `art_idx` TEXT NOT NULL COMMENT 'für Kalkulation', `art_id` TEXT NOT NULL COMMENT 'Artikelnummern', UNIQUE INDEX `id` (`id`)) COMMENT={quote_sql_string(res.dbt_comment)};";
      // Title and comment come from the constant dbt_comment, not res.dbt_comment, so a comment
      // the caller set reaches only the CREATE statement.
      res.l_dbt_prop = new Dictionary<string, object> {
        { "comment", dbt_comment }, { "sort", to_db_.cn_id }, { "title", dbt_comment }
      };
      res.a_field = new[] { cn_art_idx, cn_art_id, cn_price, cn_art_desc };
      if (res.l_field_prop == null) res.l_field_prop = new Dictionary<string, Dictionary<string, object>>();
      res.l_field_prop.Add("id", new Dictionary<string, object> {{ "type_name", "int" }});
      res.l_field_prop.Add("revision", new Dictionary<string, object> {{ "comment", "revision counter" }, { "type_name", "int" }});
      res.l_field_prop.Add(cn_art_idx, new Dictionary<string, object> { { "comment", "für Kalkulation" }, { "head", "Index auf Artikelnummern" }, { "id_from", cn_art_id }, { "style", "id_ref" }, { "type_name", "string" } });
      res.l_field_prop.Add(cn_art_id, new Dictionary<string, object> { { "comment", "Artikelnummern" }, { "head", "Artikelnummern" }, { "style", "id_list" }, { "type_name", "string" } });
      res.l_field_prop.Add(cn_price, new Dictionary<string, object> { { "calculated", "true" }, { "dim", "currency" }, { "head", "Preis" }, { "idx_from", cn_art_idx }, { "type_name", "Dim" } });
      res.l_field_prop.Add(cn_art_desc, new Dictionary<string, object> { { "max_len", 30 }, { "calculated", "true" }, { "head", "Artikelbeschreibung" }, { "idx_from", cn_art_idx }, { "type_name", "string" } });
      res.l_lazy = new HashSet<string> { };
      res.l_fragment = new HashSet<string> { };
      res.modify_calc = do_modify_calc;
      res.finish_create_prop();
      return res;
    }

    #region fields
    #region art_idx
    /// <summary>
    /// Raw storage: ODBC and dictionary loads write it untrimmed, while the setter stores only
    /// trimmed text.
    /// </summary>
    protected string _art_idx = "";
    /// <summary>
    /// The setter compares trimmed input with the raw field. With "3  " loaded, setting "3" counts
    /// as a change, stores "3" and raises OnPropertyChanged. Setting null throws at TrimEnd.
    /// </summary>
    [Column(Storage = "_" + cn_art_idx, DbType = "TEXT NOT NULL")]
    public string art_idx { get { return _art_idx.TrimEnd(); } set { var new_v = value.TrimEnd(); if (new_v != _art_idx) { _art_idx = new_v; OnPropertyChanged(cn_art_idx); } } }
    #endregion
    #region art_id
    protected string _art_id = "";
    [Column(Storage = "_" + cn_art_id, DbType = "TEXT NOT NULL")]
    public string art_id { get { return _art_id.TrimEnd(); } set { var new_v = value.TrimEnd(); if (new_v != _art_id) { _art_id = new_v; OnPropertyChanged(cn_art_id); } } }
    #endregion
    #region price
    /// <summary>
    /// Computed on access through the article index; not stored, copied or put into the dictionary.
    /// </summary>
    public Dim price { get { return do_id_access<Dim>(cn_price); } }
    #endregion
    #region art_desc
    public string art_desc { get { return do_id_access<string>(cn_art_desc); } }
    #endregion
    #endregion fields

    /// <summary>
    /// The table adds nothing to a calculation; create_prop installs this empty method as
    /// modify_calc.
    /// </summary>
    private static void do_modify_calc(to_calc calc) {
    }

    static public readonly to_db_prop static_prop = create_prop();
    public override to_db_prop prop() { return dynamic_prop ?? static_prop; }

    /// <summary>
    /// A source of another type throws InvalidCastException. dirty is assigned last, so the copy
    /// ends with the source's flag whatever base.copy_from set.
    /// </summary>
    public override void copy_from(object src0) {
      var src = (to_dbt_collector)src0; base.copy_from(src);
      _art_idx = src._art_idx;
      _art_id = src._art_id;
      dirty = src.dirty;
    }

    /// <summary>
    /// The getter serves all four names. The setter knows only the stored two, so price or art_desc
    /// are passed on to the base indexer.
    /// </summary>
    public override object this[string field_name] {
      get {
        switch (lostr(field_name)) {
          case cn_art_idx: return art_idx;
          case cn_art_id: return art_id;
          case cn_price: return price;
          case cn_art_desc: return art_desc;
          default: return base[field_name];
        }
      }
      set {
        switch (lostr(field_name)) {
          case cn_art_idx: this.art_idx = (string)value; break;
          case cn_art_id: this.art_id = (string)value; break;
          default: base[field_name] = value; break;
        }
      }
    }

    public override string as_sql_string(string field_name) { switch (lostr(field_name)) {
      case cn_art_idx: return quote_sql_string(_art_idx);
      case cn_art_id: return quote_sql_string(_art_id);
      default: return base.as_sql_string(field_name);
    } }

    /// <summary>
    /// Assigns the fields directly, with no trimming and no OnPropertyChanged.
    /// </summary>
    public override void odbc2obj(string field_name, object o) { switch (lostr(field_name)) {
      case cn_art_idx: _art_idx = get_string(o); break;
      case cn_art_id: _art_id = get_string(o); break;
      default: base.odbc2obj(field_name, o); break;
    } }

    public override object obj2odbc(string field_name) { switch (lostr(field_name)) {
      case cn_art_idx: return _art_idx;
      case cn_art_id: return _art_id;
      default: return base.obj2odbc(field_name);
    } }

    /// <summary>
    /// Only the stored fields are written, so a round trip through extract_dict restores art_idx
    /// and art_id but never price or art_desc.
    /// </summary>
    public override Dictionary<string, object> as_dict() {
      var res = base.as_dict();
      set_dict(res, cn_art_idx, _art_idx);
      set_dict(res, cn_art_id, _art_id);
      return res;
    }
    public override void extract_dict(Dictionary<string, object> d) {
      base.extract_dict(d);
      try_get_dict(d, cn_art_idx, ref _art_idx);
      try_get_dict(d, cn_art_id, ref _art_id);
    }
  } // class to_dbt_collector
}
