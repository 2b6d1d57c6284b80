/*
 * Maps one database row of the table named by n_dbt to an object and describes a tree of typed
 * positions that is saved as nested dictionaries. to_wrg_schema keeps its thirteen data columns in
 * protected backing fields. They are reached in three ways: through the public setters, which
 * notify on change; through the string indexer and its conversions to SQL literals, ODBC values
 * and dictionaries, which all use the cn_* names; and through the to_db_prop descriptor that
 * create_prop builds once for static_prop. tle_pos_tree nests to_vorgang_position_ subclasses. A
 * subclass must first be registered in l_create by its type() string, and only then can
 * extract_dict rebuild nodes of that type.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Windows.Controls;

using ns_tools;

namespace ns_clarion
	{
	/// <summary>
	/// The Table mapping and create_prop both use n_dbt. prop() returns a per-instance descriptor
	/// when dynamic_prop is set, and the shared static_prop otherwise.
	/// </summary>
	[Table( Name = n_dbt )]
	public class to_wrg_schema : to_db_, ti_ini_dict
		{
		/// <summary>
		/// These are the values the usage column holds. typ turns 0 to 4 into display text; any
		/// other number shows "???".
		/// </summary>
		public const int usage_any = 0;
		public const int usage_wrg = 1;
		public const int usage_EAL = 2;
		public const int usage_Einbau = 3;
		public const int usage_zeichnung = 4;

		/// <summary>
		/// [auto-dependency-member]
		/// </summary>
		public Dictionary <string, object> l_value;

		/// <summary>
		/// Default table name for both the mapping attribute and the generated CREATE TABLE. A
		/// descriptor with its own n_dbt overrides it in create_prop.
		/// </summary>
		public const string n_dbt = "wrg_schema3";
		public const string dbt_comment = "WRG-Schema";
		public const string cn_key = "key";
		public const string cn_name = "name";
		public const string cn_comment = "comment";
		public const string cn_terminate = "terminate";
		public const string cn_img_name = "img_name";
		public const string cn_svg_x = "svg_x";
		public const string cn_svg_y = "svg_y";
		public const string cn_svg_scale = "svg_scale";
		public const string cn_svg_content = "svg_content";
		public const string cn_layout_json = "layout_json";
		public const string cn_usage = "usage";
		public const string cn_template = "template";
		public const string cn_active = "active";

		/// <summary>
		/// Derives a label from usage. For example, 2 gives "EAL", 1 gives dbt_comment
		/// "WRG-Schema", and 9 falls to "???".
		/// </summary>
		public string
		typ
			{
			get
				{
				switch( usage )
					{
					case usage_any:
						return "...";

					case usage_wrg:
						return dbt_comment;

					case usage_EAL:
						return "EAL";

					case usage_Einbau:
						return "Einbau";

					case usage_zeichnung:
						return "Allgemeine Zeichnung";

					default: return "???";
					}
				}
			}

		/// <summary>
		/// Trims each piece ts_tools.split_ln returns for comment and joins the pieces with one
		/// space, so a multi-line comment fits one grid cell.
		/// </summary>
		public string
		comment_line { get { return string.Join( " ", ts_tools.split_ln( this.comment ).Select( s => s.Trim() ) ); } }

		public override void
		init()
			{
			base.init();

			// The field initializer and the column default are both 0, so a freshly initialized
			// object starts at scale 1 instead. This goes through the setter and can raise a
			// change notification.
			svg_scale = 1;
			}

		/// <summary>
		/// Fills the gaps of a descriptor. dbt_type, create_dbt_object, n_dbt, dbt_comment and
		/// n_dbt_create are kept when res already has them. l_dbt_prop, a_field, l_lazy, l_fragment
		/// and modify_calc are always replaced. The static_prop initializer calls it once with no
		/// argument.
		/// </summary>
		public static to_db_prop
		create_prop( to_db_prop res = null )
			{
			if( res == null )
				res = new to_db_prop();

			if( res.dbt_type == null )
				res.dbt_type = typeof( to_wrg_schema );

			if( res.create_dbt_object == null )
				{
				// Objects made through any descriptor other than static_prop get dynamic_prop
				// pointed back at it, so their prop() returns that descriptor and not the shared
				// one.
				if( res == static_prop )
					res.create_dbt_object = ts_tools.create_object<to_wrg_schema>;
				else
					res.create_dbt_object = () => { var obj = ts_tools.create_object<to_wrg_schema>();

					    obj.dynamic_prop = res;

					    return obj;
					    };
				}

			if( string.IsNullOrWhiteSpace( res.n_dbt ) )
				res.n_dbt = n_dbt;

			if( string.IsNullOrWhiteSpace( res.dbt_comment ) )
				res.dbt_comment = dbt_comment;

			// The DDL is built from res.n_dbt, so a custom table name gets a matching CREATE
			// TABLE. IF NOT EXISTS lets it run against an existing table without error.
			if( string.IsNullOrWhiteSpace( res.n_dbt_create ) )
				res.n_dbt_create = "CREATE TABLE IF NOT EXISTS `" + res.n_dbt + "` (`id` INT UNSIGNED NOT NULL AUTO_INCREMENT COMMENT 'Unique id', `revision` INT UNSIGNED NOT NULL DEFAULT '0' COMMENT 'Revision counter', `key` VARCHAR(30) NOT NULL DEFAULT '' COMMENT 'Schlüssel', `name` VARCHAR(30) NOT NULL DEFAULT '' COMMENT 'Anzeigename', `comment` TEXT NOT NULL COMMENT 'Kommentar', `terminate` TEXT NOT NULL COMMENT 'Abbruchkriterium als Funktion', `img_name` TEXT NOT NULL COMMENT 'Dateiname des SVG-Bildes', `svg_x` DOUBLE NOT NULL DEFAULT '0' COMMENT 'Bildposition X', `svg_y` DOUBLE NOT NULL DEFAULT '0' COMMENT 'Bildposition Y', `svg_scale` DOUBLE NOT NULL DEFAULT '0' COMMENT 'Bildskalierung', `svg_content` MEDIUMTEXT NOT NULL COMMENT 'Bildinhalt (SVG)', `layout_json` MEDIUMTEXT NOT NULL COMMENT 'Layout (JSON)', `usage` INT NOT NULL DEFAULT '0' COMMENT 'Benutzung, set of (WRG, Zeichnung)', `template` BIT(1) NOT NULL DEFAULT b'0' COMMENT 'Vorlage', `active` BIT(1) NOT NULL DEFAULT b'0' COMMENT 'benutzbar', UNIQUE INDEX `id` (`id`)) COMMENT=" + ts_tools.quote_sql_string( res.dbt_comment ) + ";";

			// "sort" names the name column.
			res.l_dbt_prop = new Dictionary <string, object>
				{
					{ cn_comment, dbt_comment },
					{ "sort", cn_name },
					{ "title", dbt_comment }
				};

			// Column order of the thirteen data fields. id and revision are not listed here, but
			// they do get entries in l_field_prop below.
			res.a_field = new string[]
				{
					cn_key, cn_name, cn_comment, cn_terminate,
					cn_img_name, cn_svg_x, cn_svg_y, cn_svg_scale, cn_svg_content, cn_layout_json,
					cn_usage, cn_template, cn_active
				};

			// A caller may supply l_field_prop, but Dictionary.Add throws ArgumentException on a
			// name already present. A supplied dictionary must therefore not hold any of the keys
			// added below.
			if( res.l_field_prop == null )
				res.l_field_prop = new Dictionary <string, Dictionary <string, object>>();

			res.l_field_prop.Add( "id", new Dictionary <string, object> { { "type_name", "int" } } );
			res.l_field_prop.Add( "revision", new Dictionary <string, object> { { cn_comment, "revision counter" }, { "type_name", "int" } } );
			// max_len 30 agrees with VARCHAR(30) in the DDL and with the 30 passed to
			// cut_utf8_bytes in the key and name setters. Change all three together.
			res.l_field_prop.Add( cn_key, new Dictionary <string, object> { { "max_len", 30 }, { cn_comment, "Schlüssel" }, { "head", "Schlüssel" }, { "type_name", "string" } } );
			res.l_field_prop.Add( cn_name, new Dictionary <string, object> { { "max_len", 30 }, { cn_comment, "Anzeigename" }, { "head", "Name" }, { "type_name", "string" } } );
			res.l_field_prop.Add( cn_comment, new Dictionary <string, object> { { cn_comment, "Kommentar" }, { "head", "Kommentar" }, { "style", "multiline" }, { "type_name", "string" } } );
			res.l_field_prop.Add( cn_terminate, new Dictionary <string, object> { { cn_comment, "Abbruchkriterium als Funktion" }, { "head", "Abbruchkriterium" }, { "style", "multiline" }, { "type_name", "string" } } );
			res.l_field_prop.Add( cn_img_name, new Dictionary <string, object> { { cn_comment, "Dateiname des SVG-Bildes" }, { "head", "Dateiname" }, { "type_name", "string" } } );
			res.l_field_prop.Add( cn_svg_x, new Dictionary <string, object> { { cn_comment, "Bildposition X" }, { "head", "Bildposition X" }, { "type_name", "double" } } );
			res.l_field_prop.Add( cn_svg_y, new Dictionary <string, object> { { cn_comment, "Bildposition Y" }, { "head", "Bildposition Y" }, { "type_name", "double" } } );
			res.l_field_prop.Add( cn_svg_scale, new Dictionary <string, object> { { cn_comment, "Bildskalierung" }, { "head", "Bildskalierung" }, { "type_name", "double" } } );
			res.l_field_prop.Add( cn_svg_content, new Dictionary <string, object> { { cn_comment, "Bildinhalt (SVG)" }, { "head", "Bildinhalt" }, { "style", "multiline" }, { "type_name", "string" }, { "viewer", "svg" } } );
			// This is the only listed field whose head is an empty string.
			res.l_field_prop.Add( cn_layout_json, new Dictionary <string, object> { { cn_comment, "Layout (JSON)" }, { "head", "" }, { "type_name", "string" } } );
			res.l_field_prop.Add( cn_usage, new Dictionary <string, object> { { cn_comment, "Benutzung, set of (WRG, Zeichnung)" }, { "head", "Benutzung" }, { "type_name", "int" } } );
			res.l_field_prop.Add( cn_template, new Dictionary <string, object> { { cn_comment, "Vorlage" }, { "head", "Vorlage" }, { "type_name", "bool" } } );
			res.l_field_prop.Add( cn_active, new Dictionary <string, object> { { cn_comment, "benutzbar" }, { "head", "benutzbar" }, { "type_name", "bool" } } );

			// Both sets start empty, replacing whatever res held, and is_loaded below just defers
			// to the base class.
			res.l_lazy = new HashSet <string>();
			res.l_fragment = new HashSet <string>();

			// The hook points at do_modify_calc, whose body is empty.
			res.modify_calc = do_modify_calc;

			// Runs after every piece above is in place, so it sees the final field list and field
			// properties.
			res.finish_create_prop();

			return res;
			}

		/// <summary>
		/// The setter passes the value through ts_tools.cut_utf8_bytes with 30 and compares the
		/// result, not the raw input. An assignment whose cut result equals the stored text raises
		/// no notification.
		/// </summary>
		[Column( Storage = "_key", DbType = "VARCHAR(30) NOT NULL DEFAULT ''" )]
		public string key
			{
			get { return _key; }
			set { var val = ts_tools.cut_utf8_bytes( value, 30 );
			    if( val != _key )
			       {
			       _key = val;
			       OnPropertyChanged( cn_key );
			       }
			    }
			}
		[Column( Storage = "_name", DbType = "VARCHAR(30) NOT NULL DEFAULT ''" )]
		public string name
			{
			get { return _name; }
			set { var val = ts_tools.cut_utf8_bytes( value, 30 );
			    if( val != _name )
			       {
			       _name = val;
			       OnPropertyChanged( cn_name );
			       }
			    }
			}
		/// <summary>
		/// Unlike key and name, this setter stores text of any length. The string != is a value
		/// comparison, so assigning equal text never notifies.
		/// </summary>
		[Column( Storage = "_comment", DbType = "TEXT NOT NULL" )]
		public string comment
			{
			get { return _comment; }
			set { var val = value;
			    if( val != _comment )
			       {
			       _comment = val;
			       OnPropertyChanged( cn_comment );
			       }
			    }
			}
		[Column( Storage = "_terminate", DbType = "TEXT NOT NULL" )]
		public string terminate
			{
			get { return _terminate; }
			set { var val = value;
			    if( val != _terminate )
			       {
			       _terminate = val;
			       OnPropertyChanged( cn_terminate );
			       }
			    }
			}
		[Column( Storage = "_img_name", DbType = "TEXT NOT NULL" )]
		public string img_name
			{
			get { return _img_name; }
			set { var val = value;
			    if( val != _img_name )
			       {
			       _img_name = val;
			       OnPropertyChanged( cn_img_name );
			       }
			    }
			}
		/// <summary>
		/// The double comparison uses !=, so assigning NaN always counts as a change and notifies,
		/// because NaN != NaN is true.
		/// </summary>
		[Column( Storage = "_svg_x", DbType = "DOUBLE NOT NULL DEFAULT '0'" )]
		public double svg_x
			{
			get { return _svg_x; }
			set { var val = value;
			    if( val != _svg_x )
			       {
			       _svg_x = val;
			       OnPropertyChanged( cn_svg_x );
			       }
			    }
			}
		[Column( Storage = "_svg_y", DbType = "DOUBLE NOT NULL DEFAULT '0'" )]
		public double svg_y
			{
			get { return _svg_y; }
			set { var val = value;
			    if( val != _svg_y )
			       {
			       _svg_y = val;
			       OnPropertyChanged( cn_svg_y );
			       }
			    }
			}
		[Column( Storage = "_svg_scale", DbType = "DOUBLE NOT NULL DEFAULT '0'" )]
		public double svg_scale
			{
			get { return _svg_scale; }
			set { var val = value;
			    if( val != _svg_scale )
			       {
			       _svg_scale = val;
			       OnPropertyChanged( cn_svg_scale );
			       }
			    }
			}
		[Column( Storage = "_svg_content", DbType = "MEDIUMTEXT NOT NULL" )]
		public string svg_content
			{
			get { return _svg_content; }
			set { var val = value;
			    if( val != _svg_content )
			       {
			       _svg_content = val;
			       OnPropertyChanged( cn_svg_content );
			       }
			    }
			}
		[Column( Storage = "_layout_json", DbType = "MEDIUMTEXT NOT NULL" )]
		public string layout_json
			{
			get { return _layout_json; }
			set { var val = value;
			    if( val != _layout_json )
			       {
			       _layout_json = val;
			       OnPropertyChanged( cn_layout_json );
			       }
			    }
			}
		/// <summary>
		/// Any int is accepted without a range check. Values outside 0 to 4 only show as "???" in
		/// typ.
		/// </summary>
		[Column( Storage = "_usage", DbType = "INT NOT NULL DEFAULT '0'" )]
		public int usage
			{
			get { return _usage; }
			set { var val = value;
			    if( val != _usage )
			       {
			       _usage = val;
			       OnPropertyChanged( cn_usage );
			       }
			    }
			}
		[Column( Storage = "_template", DbType = "BIT(1) NOT NULL DEFAULT b'0'" )]
		public bool template
			{
			get { return _template; }
			set { var val = value;
			    if( val != _template )
			       {
			       _template = val;
			       OnPropertyChanged( cn_template );
			       }
			    }
			}
		[Column( Storage = "_active", DbType = "BIT(1) NOT NULL DEFAULT b'0'" )]
		public bool active
			{
			get { return _active; }
			set { var val = value;
			    if( val != _active )
			       {
			       _active = val;
			       OnPropertyChanged( cn_active );
			       }
			    }
			}

		/// <summary>
		/// This is the modify_calc hook from create_prop, and it does nothing with calc.
		/// </summary>
		static void
		do_modify_calc( to_calc calc )
			{
			//  - nichts -
			}
		/// <summary>
		/// head is always empty at the check, so the result is base.ToString() plus a space and
		/// name.
		/// </summary>
		public override string
		ToString()
			{
			var head = "";

			if( head == "" )
				{
				head = base.ToString();
				head = head + " " +
				     name;
				}
			return head;
			}

		// Implementation:

		protected string _key = "";
		/// <summary>
		/// copy_from, odbc2obj and extract_dict write these backing fields directly. They therefore
		/// bypass the 30-byte cut and raise no change notification.
		/// </summary>
		protected string _name = "";
		protected string _comment = "";
		protected string _terminate = "";
		protected string _img_name = "";
		protected double _svg_x = 0;
		protected double _svg_y = 0;
		/// <summary>
		/// Starts at 0 like the column default, and init then raises it to 1.
		/// </summary>
		protected double _svg_scale = 0;
		protected string _svg_content = "";
		protected string _layout_json = "";
		protected int _usage = 0;
		protected bool _template = false;
		protected bool _active = false;

		/// <summary>
		/// Dokument Template
		/// </summary>
		public static readonly to_db_prop  static_prop = create_prop();

		/// <summary>
		/// Returns the descriptor the object was created with, or the shared one when none was set.
		/// </summary>
		public override ns_tools.to_db_prop
		prop()
			{
			return dynamic_prop != null ? dynamic_prop : static_prop;
			}

		public override void
		finalize()
			{
			base.finalize();
			}

		/// <summary>
		/// The cast throws InvalidCastException for any source that is not a to_wrg_schema. All
		/// fields are copied without notifications.
		/// </summary>
		public override
		void copy_from( object src0 )
			{
			var src = ( to_wrg_schema )src0;

			base.copy_from( src );

			_key = src._key;
			_name = src._name;
			_comment = src._comment;
			_terminate = src._terminate;
			_img_name = src._img_name;
			_svg_x = src._svg_x;
			_svg_y = src._svg_y;
			_svg_scale = src._svg_scale;
			_svg_content = src._svg_content;
			_layout_json = src._layout_json;
			_usage = src._usage;
			_template = src._template;
			_active = src._active;
			// Copied after base.copy_from, so the source's dirty flag wins over whatever the base
			// copy left.
			dirty = src.dirty;
			}

		/// <summary>
		/// Field names go through ts_tools.lostr before matching, so "Name" and "name" reach the
		/// same case. Unknown names fall through to the base indexer, which covers id and revision.
		/// </summary>
		public override
		object this[ string field_name ]
			{
			get {
			    switch( ts_tools.lostr( field_name ) )
			       {
			       case cn_key:
				  return key;

			       case cn_name:
				  return name;

			       case cn_comment:
				  return comment;

			       case cn_terminate:
				  return terminate;

			       case cn_img_name:
				  return img_name;

			       case cn_svg_x:
				  return svg_x;

			       case cn_svg_y:
				  return svg_y;

			       case cn_svg_scale:
				  return svg_scale;

			       case cn_svg_content:
				  return svg_content;

			       case cn_layout_json:
				  return layout_json;

			       case cn_usage:
				  return usage;

			       case cn_template:
				  return template;

			       case cn_active:
				  return active;

			       default:
				  return base[ field_name ];
			       }
			    }
			// Values are unboxed with exact casts. svg_x needs a boxed double, so a boxed int 3
			// throws InvalidCastException, and usage rejects a boxed long. Assignments go through
			// the properties, so truncation and notifications apply.
			set {
			    switch( ts_tools.lostr( field_name ) )
			       {
			       case cn_key:
				  key = ( string )value;

				  break;

			       case cn_name:
				  name = ( string )value;

				  break;

			       case cn_comment:
				  comment = ( string )value;

				  break;

			       case cn_terminate:
				  terminate = ( string )value;

				  break;

			       case cn_img_name:
				  img_name = ( string )value;

				  break;

			       case cn_svg_x:
				  svg_x = ( double )value;

				  break;

			       case cn_svg_y:
				  svg_y = ( double )value;

				  break;

			       case cn_svg_scale:
				  svg_scale = ( double )value;

				  break;

			       case cn_svg_content:
				  svg_content = ( string )value;

				  break;

			       case cn_layout_json:
				  layout_json = ( string )value;

				  break;

			       case cn_usage:
				  usage = ( int )value;

				  break;

			       case cn_template:
				  template = ( bool )value;

				  break;

			       case cn_active:
				  active = ( bool )value;

				  break;

			       default:
				  base[ field_name ] = value;

				  break;
			       }
			    }
			}

		/// <summary>
		/// Builds SQL literals from the backing fields. Text is passed through quote_sql_string.
		/// Doubles use G17 with invariant culture, so 0.1 becomes "0.10000000000000001" with a dot
		/// separator and round-trips exactly. Bools become the bare digits 1 and 0 for the BIT(1)
		/// columns.
		/// </summary>
		public override string
		as_sql_string( string field_name )
			{
			switch( ts_tools.lostr( field_name ) )
			   {
			   case cn_key:
			      return ts_tools.quote_sql_string( _key );

			   case cn_name:
			      return ts_tools.quote_sql_string( _name );

			   case cn_comment:
			      return ts_tools.quote_sql_string( _comment );

			   case cn_terminate:
			      return ts_tools.quote_sql_string( _terminate );

			   case cn_img_name:
			      return ts_tools.quote_sql_string( _img_name );

			   case cn_svg_x:
			      return _svg_x.ToString( "G17", CultureInfo.InvariantCulture );

			   case cn_svg_y:
			      return _svg_y.ToString( "G17", CultureInfo.InvariantCulture );

			   case cn_svg_scale:
			      return _svg_scale.ToString( "G17", CultureInfo.InvariantCulture );

			   case cn_svg_content:
			      return ts_tools.quote_sql_string( _svg_content );

			   case cn_layout_json:
			      return ts_tools.quote_sql_string( _layout_json );

			   case cn_usage:
			      return _usage.ToString( "G17", CultureInfo.InvariantCulture );

			   case cn_template:
			      return _template ? "1" : "0";

			   case cn_active:
			      return _active ? "1" : "0";

			   default:
			      return base.as_sql_string( field_name );
			   }
			}

		/// <summary>
		/// Stores values read from the database straight into backing fields. Numbers and flags go
		/// through Convert, so a null o becomes 0 or false, while a DBNull throws
		/// InvalidCastException.
		/// </summary>
		public override void
		odbc2obj( string field_name, object o )
			{
			switch( ts_tools.lostr( field_name ) )
			   {
			   case cn_key:
			      _key = to_db_.get_string( o );

			      break;

			   case cn_name:
			      _name = to_db_.get_string( o );

			      break;

			   case cn_comment:
			      _comment = to_db_.get_string( o );

			      break;

			   case cn_terminate:
			      _terminate = to_db_.get_string( o );

			      break;

			   case cn_img_name:
			      _img_name = to_db_.get_string( o );

			      break;

			   case cn_svg_x:
			      _svg_x = Convert.ToDouble( o );

			      break;

			   case cn_svg_y:
			      _svg_y = Convert.ToDouble( o );

			      break;

			   case cn_svg_scale:
			      _svg_scale = Convert.ToDouble( o );

			      break;

			   case cn_svg_content:
			      _svg_content = to_db_.get_string( o );

			      break;

			   case cn_layout_json:
			      _layout_json = to_db_.get_string( o );

			      break;

			   case cn_usage:
			      _usage = Convert.ToInt32( o );

			      break;

			   case cn_template:
			      _template = Convert.ToBoolean( o );

			      break;

			   case cn_active:
			      _active = Convert.ToBoolean( o );

			      break;

			   default:
			      base.odbc2obj( field_name, o );

			      break;
			   }
			}

		/// <summary>
		/// Returns the raw backing values boxed in their own types, with no quoting. This is the
		/// parameter-style counterpart of as_sql_string.
		/// </summary>
		public override object
		obj2odbc( string field_name )
			{
			switch( ts_tools.lostr( field_name ) )
			   {
			   case cn_key:
			      return _key;

			   case cn_name:
			      return _name;

			   case cn_comment:
			      return _comment;

			   case cn_terminate:
			      return _terminate;

			   case cn_img_name:
			      return _img_name;

			   case cn_svg_x:
			      return _svg_x;

			   case cn_svg_y:
			      return _svg_y;

			   case cn_svg_scale:
			      return _svg_scale;

			   case cn_svg_content:
			      return _svg_content;

			   case cn_layout_json:
			      return _layout_json;

			   case cn_usage:
			      return _usage;

			   case cn_template:
			      return _template;

			   case cn_active:
			      return _active;

			   default:
			      return base.obj2odbc( field_name );
			   }
			}

		/// <summary>
		/// Always defers to the base class, matching the empty l_lazy set from create_prop.
		/// </summary>
		public override bool
		is_loaded( string field_name )
			{
			return base.is_loaded( field_name );
			}

		/// <summary>
		/// Extends the base dictionary with every data field under its column name, so extract_dict
		/// can read the result back.
		/// </summary>
		public override Dictionary <string, object>
		as_dict()
			{
			Dictionary <string, object> res = base.as_dict();

			ts_tools.set_dict( res, cn_key, _key );
			ts_tools.set_dict( res, cn_name, _name );
			ts_tools.set_dict( res, cn_comment, _comment );
			ts_tools.set_dict( res, cn_terminate, _terminate );
			ts_tools.set_dict( res, cn_img_name, _img_name );
			ts_tools.set_dict( res, cn_svg_x, _svg_x );
			ts_tools.set_dict( res, cn_svg_y, _svg_y );
			ts_tools.set_dict( res, cn_svg_scale, _svg_scale );
			ts_tools.set_dict( res, cn_svg_content, _svg_content );
			ts_tools.set_dict( res, cn_layout_json, _layout_json );
			ts_tools.set_dict( res, cn_usage, _usage );
			ts_tools.set_dict( res, cn_template, _template );
			ts_tools.set_dict( res, cn_active, _active );

			return res;
			}

		/// <summary>
		/// The base fields are read first. Each field is then handed to try_get_dict by ref, so the
		/// 30-byte cut and notifications do not apply.
		/// </summary>
		public override void
		extract_dict( Dictionary <string, object> d )
			{
			base.extract_dict( d );

			ts_tools.try_get_dict( d, cn_key, ref _key );
			ts_tools.try_get_dict( d, cn_name, ref _name );
			ts_tools.try_get_dict( d, cn_comment, ref _comment );
			ts_tools.try_get_dict( d, cn_terminate, ref _terminate );
			ts_tools.try_get_dict( d, cn_img_name, ref _img_name );
			ts_tools.try_get_dict( d, cn_svg_x, ref _svg_x );
			ts_tools.try_get_dict( d, cn_svg_y, ref _svg_y );
			ts_tools.try_get_dict( d, cn_svg_scale, ref _svg_scale );
			ts_tools.try_get_dict( d, cn_svg_content, ref _svg_content );
			ts_tools.try_get_dict( d, cn_layout_json, ref _layout_json );
			ts_tools.try_get_dict( d, cn_usage, ref _usage );
			ts_tools.try_get_dict( d, cn_template, ref _template );
			ts_tools.try_get_dict( d, cn_active, ref _active );
			}} // End class "to_wrg_schema".

	/// <summary>
	/// Base of every node payload in tle_pos_tree. Each subclass supplies type() for the factory
	/// lookup, and name and active are the shared serialized values.
	/// </summary>
	public abstract class to_vorgang_position_ :
		ti_ini_dict
		{
		/// <summary>
		/// A shared counter. Each new instance takes the next value, the first being 1, and it
		/// appears only in ToString.
		/// </summary>
		private static int
			global_object_id;

		private int object_id =
			++global_object_id;

		private const string en_name = "name";

		private const string en_active = "active";

		public string name =
			"";

		/// <summary>
		/// A position is active unless its dictionary says otherwise.
		/// </summary>
		public bool active =
			true;

		/// <summary>
		/// Must return a string that differs between subclasses, because register uses it as a key
		/// in l_create and a second Add of the same key throws.
		/// </summary>
		public abstract string
		type();

		/// <summary>
		/// tle_pos_tree.extract_dict calls this up to three times per node, with the legacy block,
		/// the flat node dictionary and the content block. Overrides should read their own keys and
		/// call this base.
		/// </summary>
		public virtual void
		extract_dict( Dictionary <string, object> d )
			{
			ts_tools.try_get_dict( d, en_name, ref name );

			ts_tools.try_get_dict( d, en_active, ref active );}

		/// <summary>
		/// Overrides should start from this dictionary and add their own keys, because tle_pos_tree
		/// stores the result under "content".
		/// </summary>
		public virtual Dictionary <string, object>
		as_dict()
			{
			var res = new Dictionary <string, object>();

			ts_tools.set_dict( res, en_name, name );

			ts_tools.set_dict( res, en_active, active );

			return res;}

		public override string
		ToString()
			{
			// For example, the result is the type name followed by " (object_id=3)" for the third
			// instance created.
			return base.ToString() + " (object_id=" + object_id + ")";}} // End class "to_vorgang_position_".

	/// <summary>
	/// One tree node. pos holds the payload, l_kids holds the children and is null when there are
	/// none, and item links to a TreeViewItem that is never serialized.
	/// </summary>
	public class tle_pos_tree :
		ti_ini_dict
		{
		// Abbild der Positionen des Vorganges
		public static Dictionary <string, Func <to_vorgang_position_> >
			l_create = new Dictionary <string,
				Func <to_vorgang_position_> >();

		/// <summary>
		/// Builds one throwaway instance only to read its type() string, then stores the creation
		/// function under that string. Each subclass must be registered once before any dictionary
		/// holding its type is read.
		/// </summary>
		public static void
		register <T>()
			where T : to_vorgang_position_,
			new()
			{
			var prototype = ts_tools.create_object <T>();

			l_create.Add( prototype.type(),
					ts_tools.create_object <T> );
			}

		private const string en_type =
			"type";

		private const string en_kids =
			"l_kids";

		/// <summary>
		/// Read by extract_dict but never written by as_dict, so older saved trees still load.
		/// </summary>
		private const string en_content_old =
			"l_contents";

		private const string en_content =
			"content";

		public to_vorgang_position_ pos =
			null;

		/// <summary>
		/// as_dict leaves out en_kids when this is null or empty, and extract_dict sets it only
		/// when the key is present.
		/// </summary>
		public List <tle_pos_tree> l_kids =
			null;

		public TreeViewItem item =
			null;

		/// <summary>
		/// Produces {"type": pos.type(), "content": pos.as_dict()} plus "l_kids" as a list of child
		/// dictionaries, built recursively. pos must be set, or the first line throws
		/// NullReferenceException.
		/// </summary>
		public Dictionary <string, object>
		as_dict()
			{
			var res = new Dictionary <string, object>();

			res[ en_type ] = pos.type();

			res[ en_content ] = pos.as_dict();if( !ts_tools.IsNullOrEmpty( l_kids ) )
				{

				var l_kid_dicts =
					new List <Dictionary <string,
						object> >();

				foreach( var kid in l_kids )
					l_kid_dicts.Add( kid.as_dict() );

				res[ en_kids ] = l_kid_dicts;}

			return res;}

		/// <summary>
		/// Rebuilds this node in place from a dictionary written by as_dict or by the older
		/// "l_contents" layout.
		/// </summary>
		public void
		extract_dict( Dictionary <string, object> d )
			{
			var type = "";

			ts_tools.try_get_dict( d, en_type, ref type );

			// A missing "type" leaves the lookup key as "". That key, like any unregistered type,
			// makes the indexer throw KeyNotFoundException. Any previous pos is replaced.
			pos = l_create[ type ]();var d_content = new Dictionary <string,
				 object>();

			ts_tools.try_get_dict( d,
				en_content_old, ref d_content );

			// The legacy block is applied first, then the flat keys of the node itself, so newer
			// data can overwrite older data.
			pos.extract_dict( d_content );

			pos.extract_dict( d );

			// d_content still holds the legacy block here, so the "content" pass runs only when
			// the node has a "content" block; otherwise the legacy values would overwrite the flat keys.
			if( ts_tools.try_get_dict( d, en_content, ref d_content ) )
				pos.extract_dict( d_content );var l_kids =
				new List <Dictionary <string,
					object> >();

			// The local l_kids hides the field. When the node has no "l_kids" entry, the field
			// keeps its earlier value, which is null for a new node.
			if( ts_tools.try_get_dict <Dictionary <string, object> >( d, en_kids, ref l_kids ) )
				extract_kids( l_kids );}

		/// <summary>
		/// Replaces the child list with a new one and builds each child with extract_dict,
		/// recursing once per tree level.
		/// </summary>
		public void
		extract_kids( List <Dictionary <string, object> > l )
			{
			this.l_kids = new List <tle_pos_tree>();foreach( var d in l )
				{

				var kid = new tle_pos_tree();

				// Each child is fully built, including its own children, before it is added, so
				// the tree fills depth-first.
				kid.extract_dict( d );this.l_kids.Add( kid );}}} // End class "tle_pos_tree".
}
