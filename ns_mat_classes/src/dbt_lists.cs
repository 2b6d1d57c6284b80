using System.Collections.Generic;
using System.Data.Linq.Mapping;

using ns_tools; using static ns_tools.ts_tools;

namespace ns_mat_classes {
  /// <summary>
  /// The description of a table that its callers only list: it keeps just the base id and
  /// revision, sorted by id. Same fill-only-empty rule as the other create_prop.
  /// </summary>
  public static class ts_dbt_lists {
    public static to_db_prop create_id_prop<T>(to_db_prop res, string n_dbt, string dbt_comment) where T : to_db_, new() {
      if (res == null) res = new to_db_prop();
      if (res.dbt_type == null) res.dbt_type = typeof(T);
      if (res.create_dbt_object == null) res.create_dbt_object = () => { var obj = create_object<T>(); obj.dynamic_prop = res; return obj; };
      if (string.IsNullOrWhiteSpace(res.n_dbt)) res.n_dbt = n_dbt;
      if (string.IsNullOrWhiteSpace(res.dbt_comment)) res.dbt_comment = dbt_comment;
      if (string.IsNullOrWhiteSpace(res.n_dbt_create))
        res.n_dbt_create =
          $"CREATE TABLE IF NOT EXISTS `{res.n_dbt}` (`id` INT UNSIGNED NOT NULL AUTO_INCREMENT COMMENT 'Unique id', `revision` INT UNSIGNED NOT NULL DEFAULT '0' COMMENT 'Revision counter', UNIQUE INDEX `id` (`id`)) COMMENT={quote_sql_string(res.dbt_comment)};";
      res.l_dbt_prop = new Dictionary<string, object> {
        { "comment", dbt_comment }, { "sort", to_db_.cn_id }, { "title", dbt_comment }
      };
      res.a_field = new string[0];
      if (res.l_field_prop == null) res.l_field_prop = new Dictionary<string, Dictionary<string, object>>();
      res.l_field_prop.Add("id", new Dictionary<string, object> {{ "type_name", "int" }});
      res.l_field_prop.Add("revision", new Dictionary<string, object> {{ "comment", "revision counter" }, { "type_name", "int" }});
      res.l_lazy = new HashSet<string> { };
      res.l_fragment = new HashSet<string> { };
      res.modify_calc = calc => { };
      res.finish_create_prop();
      return res;
    }
  }

  /// <summary>Its callers only list this table: just the base id and revision, sorted by id.</summary>
  [Table(Name = n_dbt)]
  public class to_medium: to_db_, ti_ini_dict {
    public const string n_dbt = "medium";
    public const string dbt_comment = "Medien";
    public static to_db_prop create_prop(to_db_prop res = null) => ts_dbt_lists.create_id_prop<to_medium>(res, n_dbt, dbt_comment);
    static public readonly to_db_prop static_prop = create_prop();
    public override to_db_prop prop() { return dynamic_prop ?? static_prop; }
  }

  /// <summary>Its callers only list this table: just the base id and revision, sorted by id.</summary>
  [Table(Name = n_dbt)]
  public class to_dbt_fin_form: to_db_, ti_ini_dict {
    public const string n_dbt = "dbt_fin_form";
    public const string dbt_comment = "Lamellenprägung";
    public static to_db_prop create_prop(to_db_prop res = null) => ts_dbt_lists.create_id_prop<to_dbt_fin_form>(res, n_dbt, dbt_comment);
    static public readonly to_db_prop static_prop = create_prop();
    public override to_db_prop prop() { return dynamic_prop ?? static_prop; }
  }

  /// <summary>Its callers only list this table: just the base id and revision, sorted by id.</summary>
  [Table(Name = n_dbt)]
  public class to_dbt_functions: to_db_, ti_ini_dict {
    public const string n_dbt = "dbt_functions";
    public const string dbt_comment = "Funktionen";
    public static to_db_prop create_prop(to_db_prop res = null) => ts_dbt_lists.create_id_prop<to_dbt_functions>(res, n_dbt, dbt_comment);
    static public readonly to_db_prop static_prop = create_prop();
    public override to_db_prop prop() { return dynamic_prop ?? static_prop; }
  }

  /// <summary>Its callers only list this table: just the base id and revision, sorted by id.</summary>
  [Table(Name = n_dbt)]
  public class to_dbt_tables: to_db_, ti_ini_dict {
    public const string n_dbt = "dbt_tables";
    public const string dbt_comment = "Tabellen";
    public static to_db_prop create_prop(to_db_prop res = null) => ts_dbt_lists.create_id_prop<to_dbt_tables>(res, n_dbt, dbt_comment);
    static public readonly to_db_prop static_prop = create_prop();
    public override to_db_prop prop() { return dynamic_prop ?? static_prop; }
  }

  /// <summary>Its callers only list this table: just the base id and revision, sorted by id.</summary>
  [Table(Name = n_dbt)]
  public class to_dbt_tables_2d: to_db_, ti_ini_dict {
    public const string n_dbt = "dbt_tables_2d";
    public const string dbt_comment = "2d-Tabellen";
    public static to_db_prop create_prop(to_db_prop res = null) => ts_dbt_lists.create_id_prop<to_dbt_tables_2d>(res, n_dbt, dbt_comment);
    static public readonly to_db_prop static_prop = create_prop();
    public override to_db_prop prop() { return dynamic_prop ?? static_prop; }
  }

  /// <summary>Its callers only list this table: just the base id and revision, sorted by id.</summary>
  [Table(Name = n_dbt)]
  public class to_dbt_string: to_db_, ti_ini_dict {
    public const string n_dbt = "dbt_string";
    public const string dbt_comment = "Zeichenketten";
    public static to_db_prop create_prop(to_db_prop res = null) => ts_dbt_lists.create_id_prop<to_dbt_string>(res, n_dbt, dbt_comment);
    static public readonly to_db_prop static_prop = create_prop();
    public override to_db_prop prop() { return dynamic_prop ?? static_prop; }
  }

  /// <summary>Its callers only list this table: just the base id and revision, sorted by id.</summary>
  [Table(Name = n_dbt)]
  public class to_grlager: to_db_, ti_ini_dict {
    public const string n_dbt = "grlager";
    public const string dbt_comment = "Baugrößen (Lager)";
    public static to_db_prop create_prop(to_db_prop res = null) => ts_dbt_lists.create_id_prop<to_grlager>(res, n_dbt, dbt_comment);
    static public readonly to_db_prop static_prop = create_prop();
    public override to_db_prop prop() { return dynamic_prop ?? static_prop; }
  }

  /// <summary>Its callers only list this table: just the base id and revision, sorted by id.</summary>
  [Table(Name = n_dbt)]
  public class to_dbt_todo: to_db_, ti_ini_dict {
    public const string n_dbt = "dbt_todo";
    public const string dbt_comment = "Fehler/Wünsche";
    public static to_db_prop create_prop(to_db_prop res = null) => ts_dbt_lists.create_id_prop<to_dbt_todo>(res, n_dbt, dbt_comment);
    static public readonly to_db_prop static_prop = create_prop();
    public override to_db_prop prop() { return dynamic_prop ?? static_prop; }
  }
}
