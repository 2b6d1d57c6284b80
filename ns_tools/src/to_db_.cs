using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;

namespace ns_tools
{
	/// <summary>
	/// An object that can be stored as a dictionary like a python json dict.
	/// </summary>
	public interface ti_ini_dict
	{
		Dictionary<string, object> as_dict();
		void extract_dict(Dictionary<string, object> d);
	}

	/// <summary>
	/// The calculation context a table may extend with calculated values (to_db_prop.modify_calc).
	/// </summary>
	public class to_calc
	{
	}

	/// <summary>
	/// A record of another table joined to each record: name is the member and alias, f_obj reads
	/// it from the owner, join_condition relates the alias to "self".
	/// </summary>
	public class to_db_join
	{
		public string name;
		public to_db_prop prop;
		public Func<to_db_, to_db_> f_obj;
		public string join_condition;
	}

	/// <summary>
	/// Description of a database table: its record class and factory, name, comment, CREATE text,
	/// table and field properties.
	/// </summary>
	public class to_db_prop
	{
		/// <summary>
		/// Every finished table description by table name; the first one of a name stays.
		/// </summary>
		public static readonly Dictionary<string, to_db_prop> l_dbt = new Dictionary<string, to_db_prop>();

		public Type dbt_type;
		public Func<to_db_> create_dbt_object;
		public string n_dbt;
		public string dbt_comment;
		public string n_dbt_create;
		public Dictionary<string, object> l_dbt_prop;
		public string[] a_field;
		public Dictionary<string, Dictionary<string, object>> l_field_prop;
		public HashSet<string> l_lazy;
		public HashSet<string> l_fragment;
		public List<to_db_join> l_join;
		public Action<to_calc> modify_calc;

		/// <summary>
		/// The records of the table while it is kept loaded, e.g. as a static table.
		/// </summary>
		public List<to_db_> l_obj;

		/// <summary>
		/// How a calculated field (l_field_prop "idx_from") is read from the article that the
		/// record's reference selects: field name → article number → value, or null when unknown.
		/// </summary>
		public Dictionary<string, Func<string, object>> l_id_access = new Dictionary<string, Func<string, object>>();

		/// <summary>
		/// Last step of create_prop: hands the finished description to the registry.
		/// </summary>
		public void finish_create_prop()
		{
			lock (l_dbt)
			{
				l_dbt.include_unique(n_dbt, this);
			}
		}

		public Dictionary<string, object> field_prop(string field_name)
		{
			return l_field_prop.GetValueOrNull(field_name);
		}

		/// <summary>
		/// Whether the field has no column of its own: it is marked calculated, or is a join member.
		/// </summary>
		public bool is_calculated(string field_name)
		{
			return field_prop(field_name)?.GetValueOrNull("calculated") as string == "true"
				|| (l_join != null && l_join.Any(j => j.name == field_name));
		}
	}

	/// <summary>
	/// Base of every database record. The base owns the columns id and revision that every table
	/// has; each record class handles its own columns and hands all other names on to the base.
	/// </summary>
	public abstract class to_db_ : INotifyPropertyChanged
	{
		public const string cn_id = "id";
		public const string cn_revision = "revision";

		public int id { get; set; }
		public int revision { get; set; }

		/// <summary>
		/// The description the record was made for; prop() prefers it to the class's static_prop.
		/// </summary>
		public to_db_prop dynamic_prop;

		/// <summary>
		/// Set by every change of a field, cleared once the record has been loaded or saved.
		/// </summary>
		public bool dirty;

		public event PropertyChangedEventHandler PropertyChanged;

		public abstract to_db_prop prop();

		/// <summary>
		/// Marks the record changed and tells bindings which property changed. Callers pass the
		/// lower-case column name, which is matched to its property in any case.
		/// </summary>
		protected void OnPropertyChanged(string field_name)
		{
			dirty = true;
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(property_name(GetType(), field_name)));
		}

		static readonly Dictionary<Type, Dictionary<string, string>> l_property_name = new Dictionary<Type, Dictionary<string, string>>();

		static string property_name(Type t, string field_name)
		{
			Dictionary<string, string> names;
			lock (l_property_name)
			{
				if (!l_property_name.TryGetValue(t, out names))
				{
					names = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
					foreach (var p in t.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.GetIndexParameters().Length == 0))
					{
						names.Add_missing(p.Name, p.Name);
					}
					l_property_name.Add(t, names);
				}
			}
			return names.TryGetValue(field_name, out var n) ? n : field_name;
		}

		/// <summary>
		/// The text of a raw database value, neither trimmed nor cut: null and DBNull give "", bytes
		/// are read as UTF-8.
		/// </summary>
		public static string get_string(object o)
		{
			if (o == null || o is DBNull)
			{
				return "";
			}
			if (o is byte[] b)
			{
				return Encoding.UTF8.GetString(b);
			}
			return Convert.ToString(o, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Value of a calculated article field (l_field_prop "idx_from"), looked up through the
		/// article reference of the record. null while it has not been looked up.
		/// </summary>
		protected T do_id_access<T>(string field_name)
		{
			var p = prop();
			var f = p.l_id_access.GetValueOrNull(field_name);
			if (f == null)
			{
				return default(T);
			}
			var idx_field = (string)p.l_field_prop[field_name]["idx_from"];
			var ids_field = (string)p.l_field_prop[idx_field]["id_from"];
			var article = select_id((string)this[ids_field], (string)this[idx_field]);
			var v = article == null ? null : f(article);
			return v == null ? default(T) : (T)v;
		}

		/// <summary>
		/// The entry of an article number list ("A1; B2; C3") that an index text selects, counted
		/// from 0; null when the index is no number or outside the list.
		/// </summary>
		public static string select_id(string ids, string idx)
		{
			var l = ids.Split(';').Select(x => x.Trim()).ToArray();
			return int.TryParse(idx.Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out var i) && i < l.Length && l[i] != "" ? l[i] : null;
		}

		/// <summary>
		/// Runs for every new record; loading then overwrites what it set.
		/// </summary>
		public virtual void init()
		{
		}

		/// <summary>
		/// Runs after a record has been read in, column by column.
		/// </summary>
		public virtual void finalize()
		{
		}

		public virtual void copy_from(object src0)
		{
			var src = (to_db_)src0;
			id = src.id;
			revision = src.revision;
			dirty = src.dirty;
		}

		static KeyNotFoundException unknown(string field_name)
		{
			return new KeyNotFoundException("Unknown field: " + field_name);
		}

		public virtual object this[string field_name]
		{
			get
			{
				switch (field_name.lostr())
				{
					case cn_id:
						return id;
					case cn_revision:
						return revision;
				}
				if (prop().is_calculated(field_name.lostr()))
				{
					return do_id_access<object>(field_name.lostr());
				}
				throw unknown(field_name);
			}
			set
			{
				switch (field_name.lostr())
				{
					case cn_id:
						id = Convert.ToInt32(value);
						return;
					case cn_revision:
						revision = Convert.ToInt32(value);
						return;
				}
				// Calculated fields have no storage, so a write to them is dropped.
				if (!prop().is_calculated(field_name.lostr()))
				{
					throw unknown(field_name);
				}
			}
		}

		public virtual string as_sql_string(string field_name)
		{
			return Convert.ToString(obj2odbc(field_name), CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Takes a column value as the database reader delivers it; columns that the record does
		/// not know are passed over.
		/// </summary>
		public virtual void odbc2obj(string field_name, object o)
		{
			switch (field_name.lostr())
			{
				case cn_id:
					id = Convert.ToInt32(o);
					break;
				case cn_revision:
					revision = Convert.ToInt32(o);
					break;
			}
		}

		public virtual object obj2odbc(string field_name)
		{
			switch (field_name.lostr())
			{
				case cn_id:
					return id;
				case cn_revision:
					return revision;
				default:
					throw unknown(field_name);
			}
		}

		/// <summary>
		/// Whether the field has been read in: lazy fields are not read with the record.
		/// </summary>
		public virtual bool is_loaded(string field_name)
		{
			return prop().l_lazy == null || !prop().l_lazy.Contains(field_name.lostr());
		}

		public virtual Dictionary<string, object> as_dict()
		{
			var r = new Dictionary<string, object>();
			r.set_dict(cn_id, id);
			r.set_dict(cn_revision, revision);
			return r;
		}

		public virtual void extract_dict(Dictionary<string, object> d)
		{
			int i = id, rev = revision;
			d.try_get_dict(cn_id, ref i);
			d.try_get_dict(cn_revision, ref rev);
			id = i;
			revision = rev;
		}

		public override string ToString()
		{
			return GetType().Name + " " + id;
		}
	}
}
