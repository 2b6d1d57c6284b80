/*
 * Maps one row of a fittings table to an object with text keys, a name, a material key, a weight
 * in kg, several lengths and diameters in mm, article index and id lists, and an active flag.
 * create_prop builds the table description: name, CREATE TABLE statement, field order and
 * per-field metadata. static_prop holds one shared description, and prop() prefers a per-object
 * dynamic_prop. Stored values are plain doubles in kg or mm, exposed as Dim through properties
 * that convert on every read and write. The name-based accessors, the SQL and ODBC converters and
 * the dictionary import and export all switch on the same column-name constants, while price and
 * art_desc are computed through do_id_access and never stored.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

using ns_tools; using static ns_tools.ts_tools;

namespace ns_clarion {
  /// <summary>
  /// The mapped table name is fixed to the n_dbt constant, even when a prop passed to create_prop
  /// carries another n_dbt.
  /// </summary>
  [Table(Name = n_dbt)]
  public class to_fitting: to_db_, ti_ini_dict {
    /// <summary>
    /// These constants are both column names and switch labels in every accessor below, so renaming
    /// one changes the SQL column, the dictionary key and the name-based lookups together.
    /// </summary>
    public const string /*-------*/ n_dbt = "fitting2"; ///      Anschlüsse
    public const string /*--*/ dbt_comment = "Anschlüsse"; ///  Anschlüsse
    public const string /*---*/ cn_sub_key = "sub_key"; ///  Schlüssel (Anschluß)
    public const string /*--*/ cn_kind_key = "kind_key"; ///  Schlüssel (Art)
    public const string /*--------*/ cn_name = "name"; ///  Anzeigename
    public const string /*-*/ cn_comment = "comment"; ///  Kommentar
    public const string /*-*/ cn_mat_key = "mat_key"; ///  => to_mat material
    public const string /*-*/ cn_weight = "weight"; ///  [kg] Gewicht/Stück
    public const string /*-*/ cn_art_idx = "art_idx"; ///  für Kalkulation
    public const string /*-*/ cn_art_id = "art_id"; ///  Artikelnummern
    public const string /*-*/ cn_price/*-*/ = "price"; ///  Preis pro Stück (null ist noch nicht abgefragt)
    public const string /*-*/ cn_art_desc/**/ = "art_desc"; ///  Artikelbeschreibung
    public const string /*-*/ cn_length = "length"; ///  [mm] Länge über alles
    public const string /*-*/ cn_insertion_depth = "insertion_depth"; ///  [mm] Einstecktiefe
    public const string /*-*/ cn_diameter_insert = "diameter_insert"; ///  [mm] Einsteckrohraußendurchmesser
    public const string /*-*/ cn_diameter_inner = "diameter_inner"; ///  [mm] Anschlußrohrinnendurchmesser
    public const string /*-*/ cn_diameter_outer = "diameter_outer"; ///  [mm] Außendurchmesser über alles
    public const string /*-*/ cn_entl_dist = "entl_dist"; ///  [mm] Abstand Entlüftung/Entleerung
    public const string /*-*/ cn_active = "active"; ///  benutzbar

    /// <summary>
    /// Because ?? binds looser than *, this reads as price ?? (0d * Dim.currency): a null price
    /// becomes zero in currency units, and a present price is returned unchanged.
    /// </summary>
    public Dim price_per_unit { get => price ?? 0d * Dim.currency; }
    /// <summary>
    /// Fills a to_db_prop with this table's description. It only sets dbt_type, the factory, n_dbt,
    /// dbt_comment and n_dbt_create when the caller left them empty. It always replaces l_dbt_prop,
    /// a_field, l_lazy, l_fragment and modify_calc. Because l_field_prop entries are added with
    /// Dictionary.Add, a prop that already holds any of these keys makes Add throw
    /// ArgumentException, including a second call on the same prop.
    /// </summary>
    public static new to_db_prop create_prop(to_db_prop res = null) {
      if (res == null) res = new to_db_prop();
      if (res.dbt_type == null) res.dbt_type = typeof(to_fitting);
      if (res.create_dbt_object == null) {
        // When res is the shared static_prop, new objects keep a null dynamic_prop and fall back
        // to it in prop(). Otherwise the closure stamps res onto each object. During the
        // static_prop initializer, static_prop is still null, so the else branch runs and objects
        // get that same instance as dynamic_prop.
        if (res == static_prop) res.create_dbt_object = ts_tools.create_object<to_fitting>;
        else res.create_dbt_object = () => { var obj = ts_tools.create_object<to_fitting>(); obj.dynamic_prop = res; return obj; };
      }
      if (string.IsNullOrWhiteSpace(res.n_dbt)) res.n_dbt = n_dbt;
      if (string.IsNullOrWhiteSpace(res.dbt_comment)) res.dbt_comment = dbt_comment;
      // The generated DDL uses res.n_dbt, so a caller-chosen table name flows into it. It has no
      // price or art_desc columns, and its VARCHAR sizes (15, 10, 30, 80, 30) must stay equal to
      // the max_len entries and the cut_utf8_bytes limits in the setters.
      if (string.IsNullOrWhiteSpace(res.n_dbt_create))
        res.n_dbt_create =
          $"CREATE TABLE IF NOT EXISTS `{res.n_dbt}` (`id` INT UNSIGNED NOT NULL AUTO_INCREMENT COMMENT 'Unique id', `revision` INT UNSIGNED NOT NULL DEFAULT '0' COMMENT 'Revision counter', `sub_key` VARCHAR(15) NOT NULL DEFAULT '' COMMENT 'Schlüssel (Anschluß)', `kind_key` VARCHAR(10) NOT NULL DEFAULT '' COMMENT 'Schlüssel (Art)', `name` VARCHAR(30) NOT NULL DEFAULT '' COMMENT 'Anzeigename', `comment` VARCHAR(80) NOT NULL DEFAULT '' COMMENT 'Kommentar', `mat_key` VARCHAR(30) NOT NULL DEFAULT '' COMMENT '=> to_mat material', `weight` DOUBLE NOT NULL DEFAULT '0' COMMENT '[kg] Gewicht/Stück', `art_idx` TEXT NOT NULL COMMENT 'für Kalkulation', `art_id` TEXT NOT NULL COMMENT 'Artikelnummern', `length` DOUBLE NOT NULL DEFAULT '0' COMMENT '[mm] Länge über alles', `insertion_depth` DOUBLE NOT NULL DEFAULT '0' COMMENT '[mm] Einstecktiefe', `diameter_insert` DOUBLE NOT NULL DEFAULT '0' COMMENT '[mm] Einsteckrohraußendurchmesser', `diameter_inner` DOUBLE NOT NULL DEFAULT '0' COMMENT '[mm] Anschlußrohrinnendurchmesser', `diameter_outer` DOUBLE NOT NULL DEFAULT '0' COMMENT '[mm] Außendurchmesser über alles', `entl_dist` DOUBLE NOT NULL DEFAULT '0' COMMENT '[mm] Abstand Entlüftung/Entleerung', `active` BIT(1) NOT NULL DEFAULT b'0' COMMENT 'benutzbar', UNIQUE INDEX `id` (`id`)) COMMENT={quote_sql_string(res.dbt_comment)};";
      // Rows sort by the name column. Comment and title come from the class constant, not from
      // res.dbt_comment, so a custom comment on res does not reach these two entries.
      res.l_dbt_prop = new Dictionary<string, object> {
        { "comment", dbt_comment }, { "sort", cn_name }, { "title", dbt_comment }
      };
      // Field order for the own columns. The calculated price and art_desc are listed here too,
      // while id and revision are not listed but still get l_field_prop entries below.
      res.a_field = new[] { cn_sub_key, cn_kind_key, cn_name, cn_comment, cn_mat_key, cn_weight, cn_art_idx, cn_art_id, cn_price,
        cn_art_desc, cn_length, cn_insertion_depth, cn_diameter_insert, cn_diameter_inner, cn_diameter_outer, cn_entl_dist, cn_active };
      if (res.l_field_prop == null) res.l_field_prop = new Dictionary<string, Dictionary<string, object>>();
      res.l_field_prop.Add("id", new Dictionary<string, object> {{ "type_name", "int" }});
      res.l_field_prop.Add("revision", new Dictionary<string, object> {{ "comment", "revision counter" }, { "type_name", "int" }});
      res.l_field_prop.Add(cn_sub_key, new Dictionary<string, object> {{"max_len", 15},{ "comment", "Schlüssel (Anschluß)" }, { "head", "Schlüssel (Anschluß)" }, { "type_name", "string" } });
      res.l_field_prop.Add(cn_kind_key, new Dictionary<string, object> {{"max_len", 10},{ "comment", "Schlüssel (Art)" }, { "head", "Schlüssel (Art)" }, { "type_name", "string" } });
      res.l_field_prop.Add(cn_name, new Dictionary<string, object> {{"max_len", 30},{ "comment", "Anzeigename" }, { "head", "Name" }, { "type_name", "string" } });
      res.l_field_prop.Add(cn_comment, new Dictionary<string, object> {{"max_len", 80},{ "comment", "Kommentar" }, { "head", "Kommentar" }, { "type_name", "string" } });
      res.l_field_prop.Add(cn_mat_key, new Dictionary<string, object> {{"max_len", 30},{ "comment", "=> to_mat material" }, { "head", "Materialschlüssel" }, { "type_name", "string" } });
      res.l_field_prop.Add(cn_weight, new Dictionary<string, object> {{"comment", "Gewicht/Stück"}, {"dim", "kg" }, { "head", "Gewicht/Stück" },{ "type_name", "Dim" }});
      // art_idx takes its ids from the art_id list ("id_from"), and price and art_desc below name
      // art_idx as their "idx_from". Changing any of the three keys means updating all three
      // entries.
      res.l_field_prop.Add(cn_art_idx, new Dictionary<string, object> { { "comment", "für Kalkulation" }, { "head", "Index auf Artikelnummern" }, { "id_from", cn_art_id }, { "style", "id_ref" }, { "type_name", "string" } });
      res.l_field_prop.Add(cn_art_id, new Dictionary<string, object> { { "comment", "Artikelnummern" }, { "head", "Artikelnummern" }, { "style", "id_list" }, { "type_name", "string" } });
      // The "calculated" flag is the string "true", not a bool. price has no max_len and no
      // column, matching the read-only property.
      res.l_field_prop.Add(cn_price, new Dictionary<string, object> { { "calculated", "true" }, { "dim", "currency" }, { "head", "Preis pro Stück" }, { "idx_from", cn_art_idx }, { "type_name", "Dim" } });
      res.l_field_prop.Add(cn_art_desc, new Dictionary<string, object> { { "max_len", 30 }, { "calculated", "true" }, { "head", "Artikelbeschreibung" }, { "idx_from", cn_art_idx }, { "type_name", "string" } });
      res.l_field_prop.Add(cn_length, new Dictionary<string, object> {{"comment", "Länge über alles"}, {"dim", "mm" }, { "head", "Länge über alles" },{ "type_name", "Dim" }});
      res.l_field_prop.Add(cn_insertion_depth, new Dictionary<string, object> {{"comment", "Einstecktiefe"}, {"dim", "mm" }, { "head", "Einstecktiefe" },{ "type_name", "Dim" }});
      res.l_field_prop.Add(cn_diameter_insert, new Dictionary<string, object> {{"comment", "Einsteckrohraußendurchmesser"}, {"dim", "mm" }, { "head", "Einsteckrohraußendurchmesser" },{ "type_name", "Dim" }});
      res.l_field_prop.Add(cn_diameter_inner, new Dictionary<string, object> {{"comment", "Anschlußrohrinnendurchmesser"}, {"dim", "mm" }, { "head", "Anschlußrohrinnendurchmesser" },{ "type_name", "Dim" }});
      res.l_field_prop.Add(cn_diameter_outer, new Dictionary<string, object> {{"comment", "Außendurchmesser über alles"}, {"dim", "mm" }, { "head", "Außendurchmesser" },{ "type_name", "Dim" }});
      res.l_field_prop.Add(cn_entl_dist, new Dictionary<string, object> {{"comment", "Abstand Entlüftung/Entleerung"}, {"dim", "mm" }, { "head", "Abstand Entlüftung/Entleerung" },{ "type_name", "Dim" }});
      res.l_field_prop.Add(cn_active, new Dictionary<string, object> {{"comment", "benutzbar"}, { "head", "benutzbar" },{ "type_name", "bool" }});
      // Both sets are empty, so no field of this table is lazy or a fragment. is_loaded below
      // likewise has no own cases.
      res.l_lazy = new HashSet<string> { };
      res.l_fragment = new HashSet<string> { };
      // do_modify_calc has an empty body, so this hook leaves the to_calc it receives unchanged.
      res.modify_calc = do_modify_calc;
      // Runs after every member above is filled, so finish_create_prop works on the complete
      // description.
      res.finish_create_prop();
      return res;
    }

    #region fields
    #region sub_key
    /// <summary>
    /// Starts as "" to match the column's NOT NULL DEFAULT ''.
    /// </summary>
    protected string _sub_key = "";
    /// <summary>
    /// Storage points LINQ to SQL at the backing field, so mapped loads bypass the setter. The
    /// setter passes the value through cut_utf8_bytes with 15 and raises OnPropertyChanged only
    /// when the result differs from the stored value. A new value that matches the stored one
    /// within the limit therefore raises nothing.
    /// </summary>
    [Column(Storage = "_" + cn_sub_key, DbType = "VARCHAR(15) NOT NULL DEFAULT ''")]
    public string sub_key { get { return _sub_key; } set { var new_v = cut_utf8_bytes(value, 15); if (new_v != _sub_key) { _sub_key = new_v; OnPropertyChanged(cn_sub_key); } } }
    #endregion
    #region kind_key
    protected string _kind_key = "";
    /// <summary>
    /// Same pattern as sub_key with a limit of 10, equal to VARCHAR(10) and the max_len entry.
    /// </summary>
    [Column(Storage = "_" + cn_kind_key, DbType = "VARCHAR(10) NOT NULL DEFAULT ''")]
    public string kind_key { get { return _kind_key; } set { var new_v = cut_utf8_bytes(value, 10); if (new_v != _kind_key) { _kind_key = new_v; OnPropertyChanged(cn_kind_key); } } }
    #endregion
    #region name
    protected string _name = "";
    /// <summary>
    /// Limit 30 in the setter, the DDL and max_len. name is also the sort column and is appended by
    /// ToString.
    /// </summary>
    [Column(Storage = "_" + cn_name, DbType = "VARCHAR(30) NOT NULL DEFAULT ''")]
    public string name { get { return _name; } set { var new_v = cut_utf8_bytes(value, 30); if (new_v != _name) { _name = new_v; OnPropertyChanged(cn_name); } } }
    #endregion
    #region comment
    protected string _comment = "";
    /// <summary>
    /// Limit 80, the longest text column with a fixed size.
    /// </summary>
    [Column(Storage = "_" + cn_comment, DbType = "VARCHAR(80) NOT NULL DEFAULT ''")]
    public string comment { get { return _comment; } set { var new_v = cut_utf8_bytes(value, 80); if (new_v != _comment) { _comment = new_v; OnPropertyChanged(cn_comment); } } }
    #endregion
    #region mat_key
    protected string _mat_key = "";
    /// <summary>
    /// Limit 30, like name.
    /// </summary>
    [Column(Storage = "_" + cn_mat_key, DbType = "VARCHAR(30) NOT NULL DEFAULT ''")]
    public string mat_key { get { return _mat_key; } set { var new_v = cut_utf8_bytes(value, 30); if (new_v != _mat_key) { _mat_key = new_v; OnPropertyChanged(cn_mat_key); } } }
    #endregion
    #region weight
    /// <summary>
    /// Holds the weight as a bare number of kilograms, matching the "kg" dim in the field metadata.
    /// </summary>
    protected double _weight = 0;
    /// <summary>
    /// Reading multiplies by Dim.kg. Writing divides by Dim.kg and passes the quotient through
    /// Dim_tools.dim2r, so a Dim of 3 * Dim.kg stores 3. The comparison is done on the converted
    /// double, so an equal weight raises no change.
    /// </summary>
    [Column(Storage = "_" + cn_weight, DbType = "DOUBLE NOT NULL DEFAULT '0'")]
    public Dim weight { get { return _weight * Dim.kg; } set { var new_v = Dim_tools.dim2r(value / Dim.kg); if (new_v != _weight) { _weight = new_v; OnPropertyChanged(cn_weight); } } }
    #endregion
    #region art_idx
    /// <summary>
    /// TEXT NOT NULL has no DEFAULT in the DDL, so "" here is the only default a new object gets.
    /// </summary>
    protected string _art_idx = "";
    /// <summary>
    /// The setter trims trailing whitespace, and a null value throws on TrimEnd. The getter trims
    /// again because odbc2obj, copy_from and extract_dict write the field without trimming.
    /// </summary>
    [Column(Storage = "_" + cn_art_idx, DbType = "TEXT NOT NULL")]
    public string art_idx { get { return _art_idx.TrimEnd(); } set { var new_v = value.TrimEnd(); if (new_v != _art_idx) { _art_idx = new_v; OnPropertyChanged(cn_art_idx); } } }
    #endregion
    #region art_id
    protected string _art_id = "";
    /// <summary>
    /// Same trimming pattern as art_idx. art_id is the list that art_idx indexes into.
    /// </summary>
    [Column(Storage = "_" + cn_art_id, DbType = "TEXT NOT NULL")]
    public string art_id { get { return _art_id.TrimEnd(); } set { var new_v = value.TrimEnd(); if (new_v != _art_id) { _art_id = new_v; OnPropertyChanged(cn_art_id); } } }
    #endregion
    #region price
    /// <summary>
    /// No backing field, no Column and no setter: each read asks do_id_access for cn_price. The
    /// name-based setter has no case for it and falls to the base.
    /// </summary>
    public Dim price { get { return do_id_access<Dim>(cn_price); } }
    #endregion
    #region art_desc
    /// <summary>
    /// Computed like price. It is also absent from copy_from, as_dict and the SQL converters.
    /// </summary>
    public string art_desc { get { return do_id_access<string>(cn_art_desc); } }
    #endregion
    #region length
    /// <summary>
    /// Length in millimetres. The conversion and change check work as for weight, with Dim.mm as
    /// the unit.
    /// </summary>
    protected double _length = 0;
    [Column(Storage = "_" + cn_length, DbType = "DOUBLE NOT NULL DEFAULT '0'")]
    public Dim length { get { return _length * Dim.mm; } set { var new_v = Dim_tools.dim2r(value / Dim.mm); if (new_v != _length) { _length = new_v; OnPropertyChanged(cn_length); } } }
    #endregion
    #region insertion_depth
    /// <summary>
    /// Millimetres, converted through Dim.mm like length.
    /// </summary>
    protected double _insertion_depth = 0;
    [Column(Storage = "_" + cn_insertion_depth, DbType = "DOUBLE NOT NULL DEFAULT '0'")]
    public Dim insertion_depth { get { return _insertion_depth * Dim.mm; } set { var new_v = Dim_tools.dim2r(value / Dim.mm); if (new_v != _insertion_depth) { _insertion_depth = new_v; OnPropertyChanged(cn_insertion_depth); } } }
    #endregion
    #region diameter_insert
    /// <summary>
    /// Millimetres, converted through Dim.mm like length.
    /// </summary>
    protected double _diameter_insert = 0;
    [Column(Storage = "_" + cn_diameter_insert, DbType = "DOUBLE NOT NULL DEFAULT '0'")]
    public Dim diameter_insert { get { return _diameter_insert * Dim.mm; } set { var new_v = Dim_tools.dim2r(value / Dim.mm); if (new_v != _diameter_insert) { _diameter_insert = new_v; OnPropertyChanged(cn_diameter_insert); } } }
    #endregion
    #region diameter_inner
    /// <summary>
    /// Millimetres, converted through Dim.mm like length.
    /// </summary>
    protected double _diameter_inner = 0;
    [Column(Storage = "_" + cn_diameter_inner, DbType = "DOUBLE NOT NULL DEFAULT '0'")]
    public Dim diameter_inner { get { return _diameter_inner * Dim.mm; } set { var new_v = Dim_tools.dim2r(value / Dim.mm); if (new_v != _diameter_inner) { _diameter_inner = new_v; OnPropertyChanged(cn_diameter_inner); } } }
    #endregion
    #region diameter_outer
    /// <summary>
    /// Millimetres, converted through Dim.mm like length.
    /// </summary>
    protected double _diameter_outer = 0;
    [Column(Storage = "_" + cn_diameter_outer, DbType = "DOUBLE NOT NULL DEFAULT '0'")]
    public Dim diameter_outer { get { return _diameter_outer * Dim.mm; } set { var new_v = Dim_tools.dim2r(value / Dim.mm); if (new_v != _diameter_outer) { _diameter_outer = new_v; OnPropertyChanged(cn_diameter_outer); } } }
    #endregion
    #region entl_dist
    /// <summary>
    /// Millimetres, converted through Dim.mm like length.
    /// </summary>
    protected double _entl_dist = 0;
    [Column(Storage = "_" + cn_entl_dist, DbType = "DOUBLE NOT NULL DEFAULT '0'")]
    public Dim entl_dist { get { return _entl_dist * Dim.mm; } set { var new_v = Dim_tools.dim2r(value / Dim.mm); if (new_v != _entl_dist) { _entl_dist = new_v; OnPropertyChanged(cn_entl_dist); } } }
    #endregion
    #region active
    /// <summary>
    /// false matches BIT(1) DEFAULT b'0', so new rows are not active until set.
    /// </summary>
    protected bool _active = false;
    [Column(Storage = "_" + cn_active, DbType = "BIT(1) NOT NULL DEFAULT b'0'")]
    public bool active { get { return _active; } set { var new_v = value; if (new_v != _active) { _active = new_v; OnPropertyChanged(cn_active); } } }
    #endregion
    #endregion fields

    private static void do_modify_calc(to_calc calc) {
    }

    #region ToString
    /// <summary>
    /// res is "" when tested, so the branch always runs and the result is base.ToString() followed
    /// by a space and name.
    /// </summary>
    public override string ToString() {
      string res = "";
      if (res == "") { res = base.ToString(); res += $" {name}"; }
      return res;
    }
    #endregion ToString
    /// <summary>
    /// Built once when the type initialises. Objects without their own dynamic_prop share this
    /// description.
    /// </summary>
    static public readonly to_db_prop static_prop = create_prop();
    #region prop
    /// <summary>
    /// A per-object description set by a non-static prop's factory takes precedence over the shared
    /// one.
    /// </summary>
    public override to_db_prop prop() { return dynamic_prop ?? static_prop; }
    #endregion prop
    #region constr
    public to_fitting() { }

    public override void finalize() { base.finalize(); }
    #endregion constr

    #region copy_from
    /// <summary>
    /// The cast throws InvalidCastException for a source of another type, and a null source ends in
    /// an exception. Backing fields are copied directly, so no truncation, trimming or change
    /// notification happens. Computed price and art_desc are not copied.
    /// </summary>
    public override void copy_from(object src0) {
      var src = (to_fitting)src0; base.copy_from(src);
      _sub_key = src._sub_key;
      _kind_key = src._kind_key;
      _name = src._name;
      _comment = src._comment;
      _mat_key = src._mat_key;
      _weight = src._weight;
      _art_idx = src._art_idx;
      _art_id = src._art_id;
      _length = src._length;
      _insertion_depth = src._insertion_depth;
      _diameter_insert = src._diameter_insert;
      _diameter_inner = src._diameter_inner;
      _diameter_outer = src._diameter_outer;
      _entl_dist = src._entl_dist;
      _active = src._active;
      // Copied last, so the target ends with the source's dirty state whatever the base copy set.
      dirty = src.dirty;
    }
    #endregion copy_from

    #region [] get / set via string
    /// <summary>
    /// Returns unit-bearing Dim values for measures and the computed price and art_desc. The name
    /// is passed through lostr before matching, and unknown names go to the base indexer.
    /// </summary>
    public override object this[string field_name] {
      get {
        switch (lostr(field_name)) {
          //-- own
          case cn_sub_key: return sub_key;
          case cn_kind_key: return kind_key;
          case cn_name: return name;
          case cn_comment: return comment;
          case cn_mat_key: return mat_key;
          case cn_weight: return weight;
          case cn_art_idx: return art_idx;
          case cn_art_id: return art_id;
          case cn_price: return price;
          case cn_art_desc: return art_desc;
          case cn_length: return length;
          case cn_insertion_depth: return insertion_depth;
          case cn_diameter_insert: return diameter_insert;
          case cn_diameter_inner: return diameter_inner;
          case cn_diameter_outer: return diameter_outer;
          case cn_entl_dist: return entl_dist;
          case cn_active: return active;
          default: return base[field_name];
        }
      }
      // Values are cast to the property type, so a boxed double instead of a Dim throws
      // InvalidCastException. Writes go through the properties, so truncation, trimming and
      // notification apply. price and art_desc have no case and reach the base.
      set {
        switch (lostr(field_name)) {
          //-- own
          case cn_sub_key: this.sub_key = (string)value; break;
          case cn_kind_key: this.kind_key = (string)value; break;
          case cn_name: this.name = (string)value; break;
          case cn_comment: this.comment = (string)value; break;
          case cn_mat_key: this.mat_key = (string)value; break;
          case cn_weight: this.weight = (Dim)value; break;
          case cn_art_idx: this.art_idx = (string)value; break;
          case cn_art_id: this.art_id = (string)value; break;
          case cn_length: this.length = (Dim)value; break;
          case cn_insertion_depth: this.insertion_depth = (Dim)value; break;
          case cn_diameter_insert: this.diameter_insert = (Dim)value; break;
          case cn_diameter_inner: this.diameter_inner = (Dim)value; break;
          case cn_diameter_outer: this.diameter_outer = (Dim)value; break;
          case cn_entl_dist: this.entl_dist = (Dim)value; break;
          case cn_active: this.active = (bool)value; break;
          default: base[field_name] = value; break;
        }
      }
    }
    #endregion [] get / set via string

    #region db_access

    /// <summary>
    /// Builds SQL literals from raw backing values. Text is quoted with quote_sql_string. Numbers
    /// use G17 with the invariant culture, so the double round-trips exactly and always uses a '.'
    /// separator, for example 0.1 becomes 0.10000000000000001. active becomes 1 or 0 for the BIT(1)
    /// column.
    /// </summary>
    public override string as_sql_string(string field_name) { switch (lostr(field_name)) {
      case cn_sub_key: return quote_sql_string(_sub_key);
      case cn_kind_key: return quote_sql_string(_kind_key);
      case cn_name: return quote_sql_string(_name);
      case cn_comment: return quote_sql_string(_comment);
      case cn_mat_key: return quote_sql_string(_mat_key);
      case cn_weight: return _weight.ToString("G17", System.Globalization.CultureInfo.InvariantCulture);
      case cn_art_idx: return quote_sql_string(_art_idx);
      case cn_art_id: return quote_sql_string(_art_id);
      case cn_length: return _length.ToString("G17", System.Globalization.CultureInfo.InvariantCulture);
      case cn_insertion_depth: return _insertion_depth.ToString("G17", System.Globalization.CultureInfo.InvariantCulture);
      case cn_diameter_insert: return _diameter_insert.ToString("G17", System.Globalization.CultureInfo.InvariantCulture);
      case cn_diameter_inner: return _diameter_inner.ToString("G17", System.Globalization.CultureInfo.InvariantCulture);
      case cn_diameter_outer: return _diameter_outer.ToString("G17", System.Globalization.CultureInfo.InvariantCulture);
      case cn_entl_dist: return _entl_dist.ToString("G17", System.Globalization.CultureInfo.InvariantCulture);
      case cn_active: return _active ? "1" : "0";
      default: return base.as_sql_string(field_name);
    } }
    public override void odbc2obj(string field_name, object o) { switch (field_name) {
      case cn_sub_key: _sub_key = get_string(o); break;
      case cn_kind_key: _kind_key = get_string(o); break;
      case cn_name: _name = get_string(o); break;
      case cn_comment: _comment = get_string(o); break;
      case cn_mat_key: _mat_key = get_string(o); break;
      case cn_weight: _weight = Convert.ToDouble(o); break;
      case cn_art_idx: _art_idx = get_string(o); break;
      case cn_art_id: _art_id = get_string(o); break;
      case cn_length: _length = Convert.ToDouble(o); break;
      case cn_insertion_depth: _insertion_depth = Convert.ToDouble(o); break;
      case cn_diameter_insert: _diameter_insert = Convert.ToDouble(o); break;
      case cn_diameter_inner: _diameter_inner = Convert.ToDouble(o); break;
      case cn_diameter_outer: _diameter_outer = Convert.ToDouble(o); break;
      case cn_entl_dist: _entl_dist = Convert.ToDouble(o); break;
      case cn_active: _active = Convert.ToBoolean(o); break;
      default: base.odbc2obj(field_name, o); break;
    } }
    /// <summary>
    /// Returns raw storage values, so numbers are plain doubles in kg or mm rather than Dim, and
    /// active is a bool.
    /// </summary>
    public override object obj2odbc(string field_name) { switch (lostr(field_name)) {
      case cn_sub_key: return _sub_key;
      case cn_kind_key: return _kind_key;
      case cn_name: return _name;
      case cn_comment: return _comment;
      case cn_mat_key: return _mat_key;
      case cn_weight: return _weight;
      case cn_art_idx: return _art_idx;
      case cn_art_id: return _art_id;
      case cn_length: return _length;
      case cn_insertion_depth: return _insertion_depth;
      case cn_diameter_insert: return _diameter_insert;
      case cn_diameter_inner: return _diameter_inner;
      case cn_diameter_outer: return _diameter_outer;
      case cn_entl_dist: return _entl_dist;
      case cn_active: return _active;
      default: return base.obj2odbc(field_name);
    } }

    /// <summary>
    /// The switch has no cases, so every name is answered by base.is_loaded, consistent with the
    /// empty l_lazy set.
    /// </summary>
    public override bool is_loaded(string field_name) {
      string fn = lostr(field_name); switch (fn) {
      }
      return base.is_loaded(field_name);
    }
    #endregion db_access

    #region ti_ini_dict

    /// <summary>
    /// Extends the base dictionary with raw backing values, so weight and the measures appear as
    /// plain kg and mm numbers, not Dim.
    /// </summary>
    public override Dictionary<string, object> as_dict() {
      var res = base.as_dict();
      set_dict(res, cn_sub_key, _sub_key);
      set_dict(res, cn_kind_key, _kind_key);
      set_dict(res, cn_name, _name);
      set_dict(res, cn_comment, _comment);
      set_dict(res, cn_mat_key, _mat_key);
      set_dict(res, cn_weight, _weight);
      set_dict(res, cn_art_idx, _art_idx);
      set_dict(res, cn_art_id, _art_id);
      set_dict(res, cn_length, _length);
      set_dict(res, cn_insertion_depth, _insertion_depth);
      set_dict(res, cn_diameter_insert, _diameter_insert);
      set_dict(res, cn_diameter_inner, _diameter_inner);
      set_dict(res, cn_diameter_outer, _diameter_outer);
      set_dict(res, cn_entl_dist, _entl_dist);
      set_dict(res, cn_active, _active);
      return res;
    }
    /// <summary>
    /// The base part is read first, then each own value is written by ref straight into its backing
    /// field. This bypasses the setters' truncation, trimming and OnPropertyChanged, so the string
    /// limits are not re-applied here.
    /// </summary>
    public override void extract_dict(Dictionary<string, object> d) {
      base.extract_dict(d);
      try_get_dict(d, cn_sub_key, ref _sub_key);
      try_get_dict(d, cn_kind_key, ref _kind_key);
      try_get_dict(d, cn_name, ref _name);
      try_get_dict(d, cn_comment, ref _comment);
      try_get_dict(d, cn_mat_key, ref _mat_key);
      try_get_dict(d, cn_weight, ref _weight);
      try_get_dict(d, cn_art_idx, ref _art_idx);
      try_get_dict(d, cn_art_id, ref _art_id);
      try_get_dict(d, cn_length, ref _length);
      try_get_dict(d, cn_insertion_depth, ref _insertion_depth);
      try_get_dict(d, cn_diameter_insert, ref _diameter_insert);
      try_get_dict(d, cn_diameter_inner, ref _diameter_inner);
      try_get_dict(d, cn_diameter_outer, ref _diameter_outer);
      try_get_dict(d, cn_entl_dist, ref _entl_dist);
      try_get_dict(d, cn_active, ref _active);
    }
    #endregion ti_ini_dict
  } // class to_fitting : to_db_, ti_ini_dict
}
