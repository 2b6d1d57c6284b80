/*
 * Maps two tables, a list of metal prices and a list of articles, onto classes derived from
 * to_db_, using the Table and Column attributes of System.Data.Linq.Mapping. Each class has a
 * static create_prop that fills a to_db_prop with the table name, CREATE TABLE statement, field
 * order and per-field display metadata, and keeps the result in static_prop. prop() returns an
 * object's dynamic_prop when one was assigned, otherwise static_prop. Values live in protected
 * backing fields; the public properties trim and limit strings, convert prices between a stored
 * double and Dim, and raise OnPropertyChanged only on a real change. The indexer and the odbc2obj,
 * obj2odbc, as_sql_string, as_dict and extract_dict methods switch on field_name.lostr() against
 * the cn_ constants and pass any other name to the base class.
 */
namespace ns_clarion {
    using System;
    using System.Collections.Generic;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Globalization;

    using ns_tools;
    using static ns_tools.ts_tools;

#pragma warning disable 1591


    /// <summary>
    ///  Auszug aus der Börsenpreisdatenbank
    /// </summary>
    [Table(Name = "börsenpreis")]
    public class to_börsenpreis : to_db_, ti_ini_dict {
        /// <summary>
        ///  Name der Daten Tabelle in der Data Base
        /// </summary>
        public const string n_dbt = "börsenpreis";

        /// <summary>
        ///  Auszug aus der Börsenpreisdatenbank
        /// </summary>
        public const string dbt_comment = "Auszug aus der Börsenpreisdatenbank von Max Mustermann und Erika Musterfrau";

        /// <summary>
        /// The cn_ names are the keys for a_field, l_field_prop and every switch below; they are
        /// all lowercase, while the CREATE TABLE text spells the columns capitalized.
        /// </summary>
        public const string cn_Metallsorte = "metallsorte";
        public const string cn_Preis = "preis";
        public const string cn_Einheit = "einheit";

        /// <summary>
        /// Fills a to_db_prop for this table and returns it. Name, type, factory, comment and
        /// create statement are set only when missing, so a caller can pass a prepared res to
        /// override them; the metadata dictionaries and sets below are written every time.
        /// </summary>
        public static new to_db_prop create_prop( to_db_prop res = null ) {
            // With null a fresh to_db_prop is made; static_prop is built this way.
            if ( res == null )
                res = new to_db_prop();
            if ( res.dbt_type == null )
                res.dbt_type = typeof ( to_börsenpreis );
            // A prop other than static_prop gets a factory that stores that prop in the new
            // object's dynamic_prop, so prop() on the object returns it instead of static_prop.
            if ( res.create_dbt_object == null ) {
                if ( res == static_prop )
                    res.create_dbt_object = create_object<to_börsenpreis>;
                else
                    res.create_dbt_object = () => { var r = create_object<to_börsenpreis>(); r.dynamic_prop = res; return r; };
            }
            // This must run before n_dbt_create is built, because the create statement embeds
            // res.n_dbt; a custom table name therefore reaches the SQL.
            if ( string.IsNullOrWhiteSpace ( res.n_dbt ) )
                res.n_dbt = n_dbt;
            if ( string.IsNullOrWhiteSpace ( res.dbt_comment ) )
                res.dbt_comment = dbt_comment;
            // The table comment is passed through quote_sql_string before it is appended after
            // COMMENT=, while the table name is placed between backticks as it is.
            if ( string.IsNullOrWhiteSpace ( res.n_dbt_create ) )
                res.n_dbt_create =
                      "CREATE TABLE IF NOT EXISTS `"
                    + res.n_dbt
                    + "` (`id` INT UNSIGNED NOT NULL AUTO_INCREMENT COMMENT 'Unique id', `revision` INT UNSIGNED NOT NULL DEFAULT '0' COMMENT 'Revision counter', `Metallsorte` VARCHAR(30) NOT NULL DEFAULT '', `Preis` DOUBLE NOT NULL DEFAULT '0' COMMENT '[currency]', `Einheit` VARCHAR(15) NOT NULL DEFAULT '', UNIQUE INDEX `id` (`id`)) COMMENT="
                    + quote_sql_string ( res.dbt_comment ) + ";";
            // Replaced unconditionally, and it uses the const dbt_comment, not res.dbt_comment, so
            // a custom comment changes the SQL but not this entry.
            res.l_dbt_prop = new Dictionary<string, object>  {
                       { "comment", dbt_comment }
                     , { "readonly", true }
                     , { "sort", "Metallsorte" }
                     , { "title", "Börsenpreise" }
            };
            // Field order for this table; id and revision are not listed here but receive entries
            // in l_field_prop.
            res.a_field =  new [] {
                        cn_Metallsorte
                      , cn_Preis
                      , cn_Einheit
            };
            // An existing dictionary is kept and added to, so the same res cannot pass through
            // create_prop twice: Dictionary.Add throws ArgumentException on the duplicate id key.
            if ( res.l_field_prop == null )
                res.l_field_prop = new Dictionary<string, Dictionary<string, object>>();

            res.l_field_prop.Add ( "id", new Dictionary<string, object>  {
                      {      "type_name"
                        , "int"
                      },
                 } );
            res.l_field_prop.Add ( "revision", new Dictionary<string, object>  {
                      {       "comment"
                        , "revision counter"
                      },
                     {       "type_name"
                       , "int"
                     },
                 } );
            // max_len 30 matches VARCHAR(30) in the create statement and the limit the Metallsorte
            // setter applies.
            res.l_field_prop.Add ( cn_Metallsorte, new Dictionary<string, object>  {
                      {      "max_len"
                        , 30
                      },
                     {        "head"
                       , "Metallsorte"
                     },
                     {        "type_name"
                       , "string"
                     },
                 } );
            // type_name Dim with dim currency describes the Preis property; the column itself
            // holds a plain DOUBLE.
            res.l_field_prop.Add ( cn_Preis, new Dictionary<string, object>  {
                      {       "dim"
                        , "currency"
                      },
                     {       "head"
                       , "Preis je kg"
                     },
                     {       "type_name"
                       , "Dim"
                     },
                 } );
            res.l_field_prop.Add ( cn_Einheit, new Dictionary<string, object>  {
                      {      "max_len"
                        , 15
                      },
                     {        "head"
                       , "Einheit"
                     },
                     {        "type_name"
                       , "string"
                     },
                 } );
            // Both sets stay empty, so no field of this table is loaded lazily; is_loaded
            // accordingly has no own cases.
            res.l_lazy = new HashSet<string>();

            res.l_fragment = new HashSet<string>();
            // do_modify_calc has an empty body.
            res.modify_calc = do_modify_calc;
            // Called last, after every list and dictionary on res is filled.
            res.finish_create_prop();
            return res;
        }

        /// <summary>
        /// Built once when the class is initialized; prop() falls back to it for objects without a
        /// dynamic_prop.
        /// </summary>
        public static readonly to_db_prop static_prop = create_prop ( null );

        /// <summary>
        /// Defaults to the empty string, matching DEFAULT '' in the column definition.
        /// </summary>
        protected string _Metallsorte
            = "";
        /// <summary>
        ///  Metallsorte
        /// </summary>
        [Column ( Storage = "_Metallsorte", DbType = "VARCHAR(30) NOT NULL DEFAULT ''" )]
        public string Metallsorte {
            // Trailing spaces are removed on every read, because odbc2obj, extract_dict and
            // copy_from write the field without going through the setter.
            get {
                return _Metallsorte
                    .TrimEnd();
            }
            // The value is trimmed and passed to cut_utf8_bytes with 30, the column length, before
            // it is compared. Example: stored "Gold" and assigned "Gold  " gives r = "Gold", so
            // nothing changes and no event is raised.
            set {
                string r = value
                    .TrimEnd()
                    .cut_utf8_bytes( 30 );
                // OnPropertyChanged fires only when the trimmed and cut value differs from what is
                // stored.
                if ( r != _Metallsorte ) {
                    _Metallsorte = r;
                    OnPropertyChanged ( cn_Metallsorte );
                }
            }
        }

        /// <summary>
        /// Holds the bare number; the Dim view is formed on read by multiplying with Dim.currency.
        /// </summary>
        protected double _Preis
            = 0;
        /// <summary>
        ///  Preis je kg
        /// </summary>
        [Column ( Storage = "_Preis", DbType = "DOUBLE NOT NULL DEFAULT '0'" )]
        public Dim Preis {
            get {
                return _Preis
                    * Dim.currency;
            }
            // Dividing by Dim.currency and calling dim2r turns the Dim back into the bare double
            // that the column stores.
            set {
                double r = (value
                    / Dim.currency).dim2r();
                // Exact double comparison: a value that differs only in the last bit still counts
                // as a change and raises the event.
                if ( r != _Preis ) {
                    _Preis = r;
                    OnPropertyChanged ( cn_Preis );
                }
            }
        }

        protected string _Einheit
            = "";
        /// <summary>
        ///  Einheit
        /// </summary>
        [Column ( Storage = "_Einheit", DbType = "VARCHAR(15) NOT NULL DEFAULT ''" )]
        public string Einheit {
            get {
                return _Einheit
                    .TrimEnd();
            }
            set {
                string r = value
                    .TrimEnd()
                    .cut_utf8_bytes( 15 );
                if ( r != _Einheit ) {
                    _Einheit = r;
                    OnPropertyChanged ( cn_Einheit );
                }
            }
        }

        /// <summary>
        /// Registered as modify_calc in create_prop; the body is empty.
        /// </summary>
        static void do_modify_calc ( to_calc calc ) {
        }

        /// <summary>
        /// Returns the base text followed by a space and the trimmed Metallsorte.
        /// </summary>
        public override string ToString() {
            string r = "";
            if ( r == "" ) {
                r = base.ToString();
                r += " " + Metallsorte;
            }
            return r;
        }
        /// <summary>
        /// An object made by a factory for a custom prop answers with that prop; all others answer
        /// with static_prop.
        /// </summary>
        public override to_db_prop prop()
            => dynamic_prop ?? static_prop;
        public override void finalize() {
            base.finalize();
        }

        /// <summary>
        ///  Ein Object vom selben Typ von src0 berkopieren
        /// </summary>
        /// <param name="src0"> Quelle </param>
        public override void copy_from ( object src0 ) {
            // The cast throws InvalidCastException when src0 is another type.
            var src = ( to_börsenpreis )src0;
            // Base fields first; the backing fields are then copied directly, so no trimming
            // happens and no OnPropertyChanged is raised.
            base.copy_from ( src );
            _Metallsorte = src._Metallsorte;
            _Preis = src._Preis;
            _Einheit = src._Einheit;
            // Set last, so the dirty flag mirrors the source whatever base.copy_from left behind.
            dirty = src.dirty;
        }
        /// <summary>
        ///  Felder nach Namen ansprechen
        /// </summary>
        /// <param name="field_name"> Feldname </param>
        public override object this[string field_name] {
            get {
                // Returns the public property values, so strings come back trimmed and Preis comes
                // back as Dim; names not listed go to the base indexer.
                switch ( field_name.lostr() ) {
                    case cn_Metallsorte:
                        return Metallsorte;
                    case cn_Preis:
                        return Preis;
                    case cn_Einheit:
                        return Einheit;
                    default:
                        return base[field_name];
                }
            }
            set {
                // Writes go through the public setters, so trimming, the length limit and change
                // events apply just as for direct assignment.
                switch ( field_name.lostr() ) {
                    case cn_Metallsorte:
                        // The cast converts nothing: a value of another type throws
                        // InvalidCastException.
                        Metallsorte = ( string )value;
                        return;
                    case cn_Preis:
                        Preis = ( Dim )value;
                        return;
                    case cn_Einheit:
                        Einheit = ( string )value;
                        return;
                    default:
                        base[field_name] = value;
                        return;
                }
            }
        }

        /// <summary>
        ///  Value of specific field as string with quotes and everithing we need to insert it into SQL code.
        /// </summary>
        /// <param name="field_name"> field name </param>
        public override string as_sql_string ( string field_name ) {
            // Reads the raw backing fields, not the properties. Strings are quoted by
            // quote_sql_string; the price is written as text for direct use in SQL.
            switch ( field_name.lostr() ) {
                case cn_Metallsorte:
                    return _Metallsorte.quote_sql_string();
                case cn_Preis:
                    // G17 with the invariant culture prints a decimal point in every locale and
                    // keeps enough digits to round-trip the double. Example: 0.1 prints as
                    // 0.10000000000000001.
                    return _Preis.ToString( "G17", CultureInfo.InvariantCulture );
                case cn_Einheit:
                    return _Einheit.quote_sql_string();
                default:
                    return base.as_sql_string ( field_name );
            }
        }
        /// <summary>
        ///  Wert eines Spaltenfeldes vom richtigen Typ abholen, so wie er uns vom odbc_reader geliefert wird
        /// </summary>
        /// <param name="field_name"> Feldname </param>
        /// <param name="o"> Object </param>
        public override void odbc2obj ( string field_name, object o ) {
            // Fills backing fields from a value read from the database, skipping setters, so no
            // trim, no length cut and no change event happen here.
            switch ( field_name.lostr() ) {
                case cn_Metallsorte:
                    _Metallsorte = get_string ( o );
                    break;
                case cn_Preis:
                    _Preis = Convert.ToDouble ( o );
                    break;
                case cn_Einheit:
                    _Einheit = get_string ( o );
                    break;
                default:
                    base.odbc2obj ( field_name, o );
                    break;
            }
        }
        /// <summary>
        ///  Wert eines Spaltenfeldes in Datentypen abwandeln, so wie er an die Datenbank geliefert werden muss.
        /// </summary>
        /// <param name="field_name"> Feldname </param>
        public override object obj2odbc ( string field_name ) {
            // Returns stored values as they are, the price as a bare double rather than Dim.
            switch ( field_name.lostr() ) {
                case cn_Metallsorte:
                    return _Metallsorte;
                case cn_Preis:
                    return _Preis;
                case cn_Einheit:
                    return _Einheit;
                default:
                    return base.obj2odbc ( field_name );
            }
        }
        /// <summary>
        ///  Welche Tabellen Felder wurden bereits geladen, ist object fragmentiert?
        /// </summary>
        /// <param name="field_name"> Feldname </param>
        public override bool is_loaded ( string field_name ) {
            // With an empty l_lazy every field of this class counts as part of the row, so each
            // name is answered by the base.
            switch ( field_name.lostr() ) {
                default:
                    return base.is_loaded ( field_name );
            }
        }
        /// <summary>
        ///  Encode as dictionary like python json dict
        /// </summary>
        public override Dictionary<string, object> as_dict() {
            // The base dictionary is filled first and then extended with this table's fields; the
            // price goes in as the bare double.
            var r = base.as_dict();
            r.set_dict ( cn_Metallsorte, _Metallsorte );
            r.set_dict ( cn_Preis, _Preis );
            r.set_dict ( cn_Einheit, _Einheit );
            return r;
        }
        /// <summary>
        ///  Decode dictionary like python json dict and extract all
        /// </summary>
        /// <param name="d"> source </param>
        public override void extract_dict ( Dictionary<string, object> d ) {
            base.extract_dict ( d );
            // Each key is read by ref straight into its backing field, bypassing the setters'
            // trimming and length limits.
            d.try_get_dict( cn_Metallsorte, ref _Metallsorte );
            d.try_get_dict( cn_Preis, ref _Preis );
            d.try_get_dict( cn_Einheit, ref _Einheit );
        }
    }


    /// <summary>
    ///  Auszug aus der Artikeldatenbank
    /// </summary>
    [Table(Name = "artikel1")]
    public class to_artikel : to_db_, ti_ini_dict {
        /// <summary>
        ///  Name der Daten Tabelle in der Data Base
        /// </summary>
        public const string n_dbt = "artikel1";

        /// <summary>
        ///  Auszug aus der Artikeldatenbank
        /// </summary>
        public const string dbt_comment = "Auszug aus der Artikeldatenbank von Max Mustermann und Erika Musterfrau";

        /// <summary>
        /// Same role as in to_börsenpreis: lowercase keys shared by the metadata and the switches.
        /// </summary>
        public const string cn_Artikelnummer = "artikelnummer";
        public const string cn_Warengruppe = "warengruppe";
        public const string cn_Artikelbezeichnung = "artikelbezeichnung";
        public const string cn_Gesamtpreis = "gesamtpreis";
        public const string cn_Pro_Einheit = "pro_einheit";

        /// <summary>
        /// Same pattern as to_börsenpreis.create_prop: blank names and statement are filled, while
        /// metadata, field list and sets are overwritten; a res that already has an id entry makes
        /// Add throw.
        /// </summary>
        public static new to_db_prop create_prop( to_db_prop res = null ) {
            if ( res == null )
                res = new to_db_prop();
            if ( res.dbt_type == null )
                res.dbt_type = typeof ( to_artikel );
            if ( res.create_dbt_object == null ) {
                if ( res == static_prop )
                    res.create_dbt_object = create_object<to_artikel>;
                else
                    res.create_dbt_object = () => { var r = create_object<to_artikel>(); r.dynamic_prop = res; return r; };
            }
            if ( string.IsNullOrWhiteSpace ( res.n_dbt ) )
                res.n_dbt = n_dbt;
            if ( string.IsNullOrWhiteSpace ( res.dbt_comment ) )
                res.dbt_comment = dbt_comment;
            // Artikelnummer is a signed INT here, unlike the unsigned id, and Gesamtpreis is again
            // a DOUBLE described as currency.
            if ( string.IsNullOrWhiteSpace ( res.n_dbt_create ) )
                res.n_dbt_create =
                      "CREATE TABLE IF NOT EXISTS `"
                    + res.n_dbt
                    + "` (`id` INT UNSIGNED NOT NULL AUTO_INCREMENT COMMENT 'Unique id', `revision` INT UNSIGNED NOT NULL DEFAULT '0' COMMENT 'Revision counter', `Artikelnummer` INT NOT NULL DEFAULT '0', `Warengruppe` VARCHAR(100) NOT NULL DEFAULT '', `Artikelbezeichnung` VARCHAR(100) NOT NULL DEFAULT '', `Gesamtpreis` DOUBLE NOT NULL DEFAULT '0' COMMENT '[currency]', `Pro_Einheit` VARCHAR(15) NOT NULL DEFAULT '', UNIQUE INDEX `id` (`id`)) COMMENT="
                    + quote_sql_string ( res.dbt_comment ) + ";";
            res.l_dbt_prop = new Dictionary<string, object>  {
                       { "comment", dbt_comment }
                     , { "readonly", true }
                     , { "sort", "Artikelnummer" }
                     , { "title", "Artikel" }
            };
            // Five fields in display order; l_dbt_prop sorts by Artikelnummer.
            res.a_field =  new [] {
                        cn_Artikelnummer
                      , cn_Warengruppe
                      , cn_Artikelbezeichnung
                      , cn_Gesamtpreis
                      , cn_Pro_Einheit
            };
            if ( res.l_field_prop == null )
                res.l_field_prop = new Dictionary<string, Dictionary<string, object>>();

            // Adds to an existing l_field_prop, so the same key twice throws ArgumentException.
            res.l_field_prop.Add ( "id", new Dictionary<string, object>  {
                      {      "type_name"
                        , "int"
                      },
                 } );
            res.l_field_prop.Add ( "revision", new Dictionary<string, object>  {
                      {       "comment"
                        , "revision counter"
                      },
                     {       "type_name"
                       , "int"
                     },
                 } );
            // No max_len entry, as this field is an int rather than a string.
            res.l_field_prop.Add ( cn_Artikelnummer, new Dictionary<string, object>  {
                      {        "head"
                        , "Artikelnummer"
                      },
                     {       "type_name"
                       , "int"
                     },
                 } );
            res.l_field_prop.Add ( cn_Warengruppe, new Dictionary<string, object>  {
                      {      "max_len"
                        , 100
                      },
                     {        "head"
                       , "Warengruppe"
                     },
                     {        "type_name"
                       , "string"
                     },
                 } );
            res.l_field_prop.Add ( cn_Artikelbezeichnung, new Dictionary<string, object>  {
                      {      "max_len"
                        , 100
                      },
                     {        "head"
                       , "Artikelbezeichnung"
                     },
                     {        "type_name"
                       , "string"
                     },
                 } );
            // Describes Gesamtpreis as a Dim in currency, while the stored value is a bare double.
            res.l_field_prop.Add ( cn_Gesamtpreis, new Dictionary<string, object>  {
                      {       "dim"
                        , "currency"
                      },
                     {       "head"
                       , "Gesamtpreis"
                     },
                     {       "type_name"
                       , "Dim"
                     },
                 } );
            res.l_field_prop.Add ( cn_Pro_Einheit, new Dictionary<string, object>  {
                      {      "max_len"
                        , 15
                      },
                     {        "head"
                       , "Pro Einheit"
                     },
                     {        "type_name"
                       , "string"
                     },
                 } );
            res.l_lazy = new HashSet<string>();

            res.l_fragment = new HashSet<string>();
            res.modify_calc = do_modify_calc;
            res.finish_create_prop();
            return res;
        }

        public static readonly to_db_prop static_prop = create_prop ( null );

        /// <summary>
        /// Defaults to 0, matching DEFAULT '0'.
        /// </summary>
        protected int _Artikelnummer
            = 0;
        /// <summary>
        ///  Artikelnummer
        /// </summary>
        [Column ( Storage = "_Artikelnummer", DbType = "INT NOT NULL DEFAULT '0'" )]
        public int Artikelnummer {
            get {
                return _Artikelnummer;
            }
            // An int needs no trim or cut; the event is raised only when the number changes.
            set {
                int r = value;
                if ( r != _Artikelnummer ) {
                    _Artikelnummer = r;
                    OnPropertyChanged ( cn_Artikelnummer );
                }
            }
        }

        protected string _Warengruppe
            = "";
        /// <summary>
        ///  Warengruppe
        /// </summary>
        [Column ( Storage = "_Warengruppe", DbType = "VARCHAR(100) NOT NULL DEFAULT ''" )]
        public string Warengruppe {
            get {
                return _Warengruppe
                    .TrimEnd();
            }
            set {
                string r = value
                    .TrimEnd()
                    .cut_utf8_bytes( 100 );
                if ( r != _Warengruppe ) {
                    _Warengruppe = r;
                    OnPropertyChanged ( cn_Warengruppe );
                }
            }
        }

        protected string _Artikelbezeichnung
            = "";
        /// <summary>
        ///  Artikelbezeichnung
        /// </summary>
        [Column ( Storage = "_Artikelbezeichnung", DbType = "VARCHAR(100) NOT NULL DEFAULT ''" )]
        public string Artikelbezeichnung {
            get {
                return _Artikelbezeichnung
                    .TrimEnd();
            }
            set {
                string r = value
                    .TrimEnd()
                    .cut_utf8_bytes( 100 );
                if ( r != _Artikelbezeichnung ) {
                    _Artikelbezeichnung = r;
                    OnPropertyChanged ( cn_Artikelbezeichnung );
                }
            }
        }

        /// <summary>
        /// Bare double; the Gesamtpreis getter multiplies it by Dim.currency.
        /// </summary>
        protected double _Gesamtpreis
            = 0;
        /// <summary>
        ///  Gesamtpreis
        /// </summary>
        [Column ( Storage = "_Gesamtpreis", DbType = "DOUBLE NOT NULL DEFAULT '0'" )]
        public Dim Gesamtpreis {
            get {
                return _Gesamtpreis
                    * Dim.currency;
            }
            // Same conversion as Preis in to_börsenpreis: divide by Dim.currency, then dim2r, then
            // compare exactly.
            set {
                double r = (value
                    / Dim.currency).dim2r();
                if ( r != _Gesamtpreis ) {
                    _Gesamtpreis = r;
                    OnPropertyChanged ( cn_Gesamtpreis );
                }
            }
        }

        protected string _Pro_Einheit
            = "";
        /// <summary>
        ///  Pro Einheit
        /// </summary>
        [Column ( Storage = "_Pro_Einheit", DbType = "VARCHAR(15) NOT NULL DEFAULT ''" )]
        public string Pro_Einheit {
            get {
                return _Pro_Einheit
                    .TrimEnd();
            }
            set {
                string r = value
                    .TrimEnd()
                    .cut_utf8_bytes( 15 );
                if ( r != _Pro_Einheit ) {
                    _Pro_Einheit = r;
                    OnPropertyChanged ( cn_Pro_Einheit );
                }
            }
        }

        static void do_modify_calc ( to_calc calc ) {
        }

        /// <summary>
        /// Returns the base text followed by a space and the article number.
        /// </summary>
        public override string ToString() {
            string r = "";
            if ( r == "" ) {
                r = base.ToString();
                r += " " + Artikelnummer.ToString();
            }
            return r;
        }
        public override to_db_prop prop()
            => dynamic_prop ?? static_prop;
        public override void finalize() {
            base.finalize();
        }

        /// <summary>
        ///  Ein Object vom selben Typ von src0 berkopieren
        /// </summary>
        /// <param name="src0"> Quelle </param>
        public override void copy_from ( object src0 ) {
            // Throws InvalidCastException for a source of another type.
            var src = ( to_artikel )src0;
            base.copy_from ( src );
            _Artikelnummer = src._Artikelnummer;
            _Warengruppe = src._Warengruppe;
            _Artikelbezeichnung = src._Artikelbezeichnung;
            _Gesamtpreis = src._Gesamtpreis;
            _Pro_Einheit = src._Pro_Einheit;
            // Copied after all fields so the flag ends up equal to the source's.
            dirty = src.dirty;
        }
        /// <summary>
        ///  Felder nach Namen ansprechen
        /// </summary>
        /// <param name="field_name"> Feldname </param>
        public override object this[string field_name] {
            get {
                switch ( field_name.lostr() ) {
                    case cn_Artikelnummer:
                        return Artikelnummer;
                    case cn_Warengruppe:
                        return Warengruppe;
                    case cn_Artikelbezeichnung:
                        return Artikelbezeichnung;
                    case cn_Gesamtpreis:
                        return Gesamtpreis;
                    case cn_Pro_Einheit:
                        return Pro_Einheit;
                    default:
                        return base[field_name];
                }
            }
            set {
                switch ( field_name.lostr() ) {
                    case cn_Artikelnummer:
                        // The unboxing cast needs a boxed int; a boxed long or string throws
                        // InvalidCastException.
                        Artikelnummer = ( int )value;
                        return;
                    case cn_Warengruppe:
                        Warengruppe = ( string )value;
                        return;
                    case cn_Artikelbezeichnung:
                        Artikelbezeichnung = ( string )value;
                        return;
                    case cn_Gesamtpreis:
                        Gesamtpreis = ( Dim )value;
                        return;
                    case cn_Pro_Einheit:
                        Pro_Einheit = ( string )value;
                        return;
                    default:
                        base[field_name] = value;
                        return;
                }
            }
        }

        /// <summary>
        ///  Value of specific field as string with quotes and everithing we need to insert it into SQL code.
        /// </summary>
        /// <param name="field_name"> field name </param>
        public override string as_sql_string ( string field_name ) {
            switch ( field_name.lostr() ) {
                case cn_Artikelnummer:
                    // An int under G17 prints as its plain digits, for example 4711 gives 4711,
                    // with no separators.
                    return _Artikelnummer.ToString( "G17", CultureInfo.InvariantCulture );
                case cn_Warengruppe:
                    return _Warengruppe.quote_sql_string();
                case cn_Artikelbezeichnung:
                    return _Artikelbezeichnung.quote_sql_string();
                case cn_Gesamtpreis:
                    // Invariant culture keeps the decimal point fixed, so the text works in SQL in
                    // every locale.
                    return _Gesamtpreis.ToString( "G17", CultureInfo.InvariantCulture );
                case cn_Pro_Einheit:
                    return _Pro_Einheit.quote_sql_string();
                default:
                    return base.as_sql_string ( field_name );
            }
        }
        /// <summary>
        ///  Wert eines Spaltenfeldes vom richtigen Typ abholen, so wie er uns vom odbc_reader geliefert wird
        /// </summary>
        /// <param name="field_name"> Feldname </param>
        /// <param name="o"> Object </param>
        public override void odbc2obj ( string field_name, object o ) {
            switch ( field_name.lostr() ) {
                case cn_Artikelnummer:
                    // Convert.ToInt32 throws OverflowException for values outside the int range,
                    // for example 3000000000.
                    _Artikelnummer = Convert.ToInt32 ( o );
                    break;
                case cn_Warengruppe:
                    _Warengruppe = get_string ( o );
                    break;
                case cn_Artikelbezeichnung:
                    _Artikelbezeichnung = get_string ( o );
                    break;
                case cn_Gesamtpreis:
                    // Stored as read, without passing through the Gesamtpreis setter.
                    _Gesamtpreis = Convert.ToDouble ( o );
                    break;
                case cn_Pro_Einheit:
                    _Pro_Einheit = get_string ( o );
                    break;
                default:
                    base.odbc2obj ( field_name, o );
                    break;
            }
        }
        /// <summary>
        ///  Wert eines Spaltenfeldes in Datentypen abwandeln, so wie er an die Datenbank geliefert werden muss.
        /// </summary>
        /// <param name="field_name"> Feldname </param>
        public override object obj2odbc ( string field_name ) {
            // Returns stored values as they are; strings are not trimmed here.
            switch ( field_name.lostr() ) {
                case cn_Artikelnummer:
                    return _Artikelnummer;
                case cn_Warengruppe:
                    return _Warengruppe;
                case cn_Artikelbezeichnung:
                    return _Artikelbezeichnung;
                case cn_Gesamtpreis:
                    return _Gesamtpreis;
                case cn_Pro_Einheit:
                    return _Pro_Einheit;
                default:
                    return base.obj2odbc ( field_name );
            }
        }
        /// <summary>
        ///  Welche Tabellen Felder wurden bereits geladen, ist object fragmentiert?
        /// </summary>
        /// <param name="field_name"> Feldname </param>
        public override bool is_loaded ( string field_name ) {
            switch ( field_name.lostr() ) {
                default:
                    return base.is_loaded ( field_name );
            }
        }
        /// <summary>
        ///  Encode as dictionary like python json dict
        /// </summary>
        public override Dictionary<string, object> as_dict() {
            // Base entries first, then the five fields from their backing fields.
            var r = base.as_dict();
            r.set_dict ( cn_Artikelnummer, _Artikelnummer );
            r.set_dict ( cn_Warengruppe, _Warengruppe );
            r.set_dict ( cn_Artikelbezeichnung, _Artikelbezeichnung );
            r.set_dict ( cn_Gesamtpreis, _Gesamtpreis );
            r.set_dict ( cn_Pro_Einheit, _Pro_Einheit );
            return r;
        }
        /// <summary>
        ///  Decode dictionary like python json dict and extract all
        /// </summary>
        /// <param name="d"> source </param>
        public override void extract_dict ( Dictionary<string, object> d ) {
            base.extract_dict ( d );
            // Each key is read straight into its backing field, so strings are not trimmed or cut
            // and no event is raised.
            d.try_get_dict( cn_Artikelnummer, ref _Artikelnummer );
            d.try_get_dict( cn_Warengruppe, ref _Warengruppe );
            d.try_get_dict( cn_Artikelbezeichnung, ref _Artikelbezeichnung );
            d.try_get_dict( cn_Gesamtpreis, ref _Gesamtpreis );
            d.try_get_dict( cn_Pro_Einheit, ref _Pro_Einheit );
        }
    }

#pragma warning restore 1591

}
