using System.Data.Linq.Mapping;
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Linq.Expressions;
using System.Xml.Serialization;
using System.Globalization;
#pragma warning disable 612, 618

namespace ns_clarion {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Windows;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq.Expressions;
    using ns_tools;
    using sysd = System.Drawing;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="tas")]
	public class to_tas: to_db_, ti_ini_dict
	{
        public const string n_dbt = "tas";
        public const string dbt_comment = "tas";

        public const string cn_AUFTRAG = "auftrag";  // 3 DEFAULT '' NOT NULL ;
        public const string cn_FABRNR = "fabrnr";  // 4 DEFAULT '0' NOT NULL ;
        public const string cn_ANZAHL = "anzahl";  // 4 DEFAULT '0' NOT NULL ;
        public const string cn_GEAENDERT = "geaendert";  // 1 DEFAULT '0' NOT NULL ;
        public const string cn_TERMIN = "termin";  // 3 DEFAULT '' NOT NULL ;
        public const string cn_DATUM = "datum";  // 4 DEFAULT '0' NOT NULL ;
        public const string cn_ZEIT = "zeit";  // 4 DEFAULT '0' NOT NULL ;
        public const string cn_ARCHIV = "archiv";  // 9 DEFAULT '' NOT NULL ;
        public const string cn_DATEI = "datei";  // 5 DEFAULT '' NOT NULL ;
        public const string cn_ERLEDIGT = "erledigt";  // 1 DEFAULT '0' NOT NULL ;
        public const string cn_RASTER = "raster";  // 8 DEFAULT '' NOT NULL ;
        public const string cn_FIRMA = "firma";  // 8 DEFAULT '' NOT NULL ;
        public const string cn_USER = "user";  // 8 DEFAULT '' NOT NULL ;
        public const string cn_TATYP = "tatyp";  // 8 DEFAULT '' NOT NULL ;
        public const string cn_WT_AUSF = "wt_ausf";  // 5 DEFAULT '' NOT NULL ;
        public const string cn_BAUGROESSE = "baugroesse";  // 8 DEFAULT '' NOT NULL ;
        public const string cn_ARTIKELNR = "artikelnr";  // 8 DEFAULT '' NOT NULL ;
        public const string cn_WFAMEMO = "wfamemo";  // 5 NOT NULL ;
        public const string cn_KDNR = "kdnr";  // 4 DEFAULT '0' NOT NULL ;
        public const string cn_G_RAH = "g_rah";  // 5 DEFAULT '0' NOT NULL ;
        public const string cn_G_SAM = "g_sam";  // 5 DEFAULT '0' NOT NULL ;
        public const string cn_G_LAM = "g_lam";  // 5 DEFAULT '0' NOT NULL ;
        public const string cn_G_ROH = "g_roh";  // 5 DEFAULT '0' NOT NULL ;
        public const string cn_G_TAP = "g_tap";  // 5 DEFAULT '0' NOT NULL ;
        public const string cn_G_ZNK = "g_znk";  // 5 DEFAULT '0' NOT NULL ;
        public const string cn_G_GES = "g_ges";  // 5 DEFAULT '0' NOT NULL ;
        public const string cn_G_CU = "g_cu";  // 5 DEFAULT '0' NOT NULL ;
        public const string cn_WT_VOL = "wt_vol";  // 5 DEFAULT '0' NOT NULL ;
        public const string cn_WT_PREIS = "wt_preis";  // 5 DEFAULT '0' NOT NULL ;
        public const string cn_B_DRUCK = "b_druck";  // 5 DEFAULT '0' NOT NULL ;
        public const string cn_P_DRUCK = "p_druck";  // 5 DEFAULT '0' NOT NULL ;
        public const string cn_B_TEMP = "b_temp";  // 4 DEFAULT '0' NOT NULL ;

        // create to_tas prop
        public static to_db_prop
         create_prop(to_db_prop res = null) {
            if (res == null)
                res = new to_db_prop();
            // the assignments of this block should be at very begin
            if (res.dbt_type == null)
                res.dbt_type = typeof(to_tas);
            if (res.create_dbt_object == null) {
                if (res == static_prop)
                    res.create_dbt_object = ts_tools.create_object<to_tas>;
                else {
                    res.create_dbt_object = () => { // use callback to set dynamic prop if is based on ts_tools
                        var o = ts_tools.create_object<to_tas>();
                        o.dynamic_prop = res;
                        return o;
                    };
                }
            }
            // fall back to generate missing fields
            if (String.IsNullOrWhiteSpace( res.n_dbt))
                 res.n_dbt = n_dbt;
            if (String.IsNullOrWhiteSpace( res.dbt_comment))
                 res.dbt_comment = dbt_comment;
            if (String.IsNullOrWhiteSpace( res.n_dbt_create))
                 res.n_dbt_create = $"CREATE TABLE IF NOT EXISTS `{res.n_dbt}` (`id` INT UNSIGNED NOT NULL AUTO_INCREMENT COMMENT 'Unique id', `revision` INT UNSIGNED NOT NULL DEFAULT '0' COMMENT 'Revision counter', `AUFTRAG` VARCHAR(15) NOT NULL DEFAULT '', `FABRNR` INT NOT NULL DEFAULT '0', `ANZAHL` INT NOT NULL DEFAULT '0', `GEAENDERT` TINYINT UNSIGNED NOT NULL DEFAULT '0', `TERMIN` VARCHAR(2) NOT NULL DEFAULT '', `DATUM` INT NOT NULL DEFAULT '0', `ZEIT` INT NOT NULL DEFAULT '0', `ARCHIV` VARCHAR(255) NOT NULL DEFAULT '', `DATEI` VARCHAR(12) NOT NULL DEFAULT '', `ERLEDIGT` TINYINT UNSIGNED NOT NULL DEFAULT '0', `RASTER` VARCHAR(30) NOT NULL DEFAULT '', `FIRMA` VARCHAR(40) NOT NULL DEFAULT '', `USER` VARCHAR(40) NOT NULL DEFAULT '', `TATYP` VARCHAR(100) NOT NULL DEFAULT '', `WT_AUSF` VARCHAR(4) NOT NULL DEFAULT '', `BAUGROESSE` VARCHAR(40) NOT NULL DEFAULT '', `ARTIKELNR` VARCHAR(60) NOT NULL DEFAULT '', `WFAMEMO` TEXT NOT NULL, `KDNR` INT NOT NULL DEFAULT '0', `G_RAH` DOUBLE NOT NULL DEFAULT '0', `G_SAM` DOUBLE NOT NULL DEFAULT '0', `G_LAM` DOUBLE NOT NULL DEFAULT '0', `G_ROH` DOUBLE NOT NULL DEFAULT '0', `G_TAP` DOUBLE NOT NULL DEFAULT '0', `G_ZNK` DOUBLE NOT NULL DEFAULT '0', `G_GES` DOUBLE NOT NULL DEFAULT '0', `G_CU` DOUBLE NOT NULL DEFAULT '0', `WT_VOL` DOUBLE NOT NULL DEFAULT '0', `WT_PREIS` DOUBLE NOT NULL DEFAULT '0', `B_DRUCK` DOUBLE NOT NULL DEFAULT '0', `P_DRUCK` DOUBLE NOT NULL DEFAULT '0', `B_TEMP` INT NOT NULL DEFAULT '0', UNIQUE INDEX `id` (`id`)) COMMENT={res.dbt_comment.quote_sql_string()};";
            res.l_dbt_prop = new Dictionary<string, object>() {{"comment", dbt_comment}, {"title", "tas"}};
            res.a_field = new string[] {
                cn_AUFTRAG,
                cn_FABRNR,
                cn_ANZAHL,
                cn_GEAENDERT,
                cn_TERMIN,
                cn_DATUM,
                cn_ZEIT,
                cn_ARCHIV,
                cn_DATEI,
                cn_ERLEDIGT,
                cn_RASTER,
                cn_FIRMA,
                cn_USER,
                cn_TATYP,
                cn_WT_AUSF,
                cn_BAUGROESSE,
                cn_ARTIKELNR,
                cn_WFAMEMO,
                cn_KDNR,
                cn_G_RAH,
                cn_G_SAM,
                cn_G_LAM,
                cn_G_ROH,
                cn_G_TAP,
                cn_G_ZNK,
                cn_G_GES,
                cn_G_CU,
                cn_WT_VOL,
                cn_WT_PREIS,
                cn_B_DRUCK,
                cn_P_DRUCK,
                cn_B_TEMP,
            };
            if (res.l_field_prop == null)
                res.l_field_prop =
                    new Dictionary<string, Dictionary<string, object>>();
            var l_field_prop = res.l_field_prop;
            l_field_prop.Add("id", new Dictionary<string, object>() { {"type_name", "int"} });
            l_field_prop.Add("revision", new Dictionary<string, object>() { {"comment", "revision counter"}, {"type_name", "int"} });
            l_field_prop.Add(cn_AUFTRAG, new Dictionary<string, object>() { {"max_len", 15 }, {"head", "Auftrag" }, {"type_name", "string"} });
            l_field_prop.Add(cn_FABRNR, new Dictionary<string, object>() { {"head", "Fabriknummer" }, {"type_name", "int"} });
            l_field_prop.Add(cn_ANZAHL, new Dictionary<string, object>() { {"head", "Anzahl" }, {"type_name", "int"} });
            l_field_prop.Add(cn_GEAENDERT, new Dictionary<string, object>() { {"head", "Geändert" }, {"type_name", "byte"} });
            l_field_prop.Add(cn_TERMIN, new Dictionary<string, object>() { {"max_len", 2 }, {"head", "Termin" }, {"type_name", "string"} });
            l_field_prop.Add(cn_DATUM, new Dictionary<string, object>() { {"head", "Datum" }, {"type_name", "int"} });
            l_field_prop.Add(cn_ZEIT, new Dictionary<string, object>() { {"head", "Zeit" }, {"type_name", "int"} });
            l_field_prop.Add(cn_ARCHIV, new Dictionary<string, object>() { {"max_len", 255 }, {"head", "Archiv" }, {"type_name", "string"} });
            l_field_prop.Add(cn_DATEI, new Dictionary<string, object>() { {"max_len", 12 }, {"head", "Datei" }, {"type_name", "string"} });
            l_field_prop.Add(cn_ERLEDIGT, new Dictionary<string, object>() { {"head", "Erledigt" }, {"type_name", "byte"} });
            l_field_prop.Add(cn_RASTER, new Dictionary<string, object>() { {"max_len", 30 }, {"head", "Raster" }, {"type_name", "string"} });
            l_field_prop.Add(cn_FIRMA, new Dictionary<string, object>() { {"max_len", 40 }, {"head", "Firma" }, {"type_name", "string"} });
            l_field_prop.Add(cn_USER, new Dictionary<string, object>() { {"max_len", 40 }, {"head", "Benutzer" }, {"type_name", "string"} });
            l_field_prop.Add(cn_TATYP, new Dictionary<string, object>() { {"max_len", 100 }, {"head", "TA-Typ" }, {"type_name", "string"} });
            l_field_prop.Add(cn_WT_AUSF, new Dictionary<string, object>() { {"max_len", 4 }, {"head", "WT-Ausführung" }, {"type_name", "string"} });
            l_field_prop.Add(cn_BAUGROESSE, new Dictionary<string, object>() { {"max_len", 40 }, {"head", "Baugröße" }, {"type_name", "string"} });
            l_field_prop.Add(cn_ARTIKELNR, new Dictionary<string, object>() { {"max_len", 60 }, {"head", "Artikelnummer" }, {"type_name", "string"} });
            l_field_prop.Add(cn_WFAMEMO, new Dictionary<string, object>() { {"head", "WFA-Memo" }, {"type_name", "string"} });
            l_field_prop.Add(cn_KDNR, new Dictionary<string, object>() { {"head", "Kundennummer" }, {"type_name", "int"} });
            l_field_prop.Add(cn_G_RAH, new Dictionary<string, object>() { {"head", "G_RAH" }, {"type_name", "double"} });
            l_field_prop.Add(cn_G_SAM, new Dictionary<string, object>() { {"head", "G_SAM" }, {"type_name", "double"} });
            l_field_prop.Add(cn_G_LAM, new Dictionary<string, object>() { {"head", "G_LAM" }, {"type_name", "double"} });
            l_field_prop.Add(cn_G_ROH, new Dictionary<string, object>() { {"head", "G_ROH" }, {"type_name", "double"} });
            l_field_prop.Add(cn_G_TAP, new Dictionary<string, object>() { {"head", "G_TAP" }, {"type_name", "double"} });
            l_field_prop.Add(cn_G_ZNK, new Dictionary<string, object>() { {"head", "G_ZNK" }, {"type_name", "double"} });
            l_field_prop.Add(cn_G_GES, new Dictionary<string, object>() { {"head", "G_GES" }, {"type_name", "double"} });
            l_field_prop.Add(cn_G_CU, new Dictionary<string, object>() { {"head", "G_CU" }, {"type_name", "double"} });
            l_field_prop.Add(cn_WT_VOL, new Dictionary<string, object>() { {"head", "WT_VOL" }, {"type_name", "double"} });
            l_field_prop.Add(cn_WT_PREIS, new Dictionary<string, object>() { {"head", "WT-Preis" }, {"type_name", "double"} });
            l_field_prop.Add(cn_B_DRUCK, new Dictionary<string, object>() { {"head", "Betriebsdruck" }, {"type_name", "double"} });
            l_field_prop.Add(cn_P_DRUCK, new Dictionary<string, object>() { {"head", "Prüfdruck" }, {"type_name", "double"} });
            l_field_prop.Add(cn_B_TEMP, new Dictionary<string, object>() { {"head", "Betriebstemperatur" }, {"type_name", "int"} });
             res.l_lazy = new HashSet<string>();
             res.l_fragment = new HashSet<string>();
             res.modify_calc = do_modify_calc;
            res.finish_create_prop();
            return res;
        }

        // instance property mapped from cn_AUFTRAG
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AUFTRAG", DbType="VARCHAR(15) NOT NULL DEFAULT ''")]
		public string AUFTRAG
		{
			get
			{
		    return _AUFTRAG.TrimEnd(); }
			set
			{
                var clipped = ts_tools.cut_utf8_bytes(value.TrimEnd(), 15);
				if ((clipped != this._AUFTRAG))
				{
					this._AUFTRAG = clipped;
					OnPropertyChanged(cn_AUFTRAG);
				}
			}
		}

        // instance property mapped from cn_FABRNR
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FABRNR", DbType="INT NOT NULL DEFAULT '0'")]
		public int FABRNR
		{
			get { return this._FABRNR; }
			set
			{
                var clipped = value;
				if ((clipped != this._FABRNR))
				{
					this._FABRNR = clipped;
					OnPropertyChanged(cn_FABRNR);
				}
			}
		}

        // instance property mapped from cn_ANZAHL
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ANZAHL", DbType="INT NOT NULL DEFAULT '0'")]
		public int ANZAHL
		{
			get { return this._ANZAHL; }
			set
			{
                var clipped = value;
				if ((clipped != this._ANZAHL))
				{
					this._ANZAHL = clipped;
					OnPropertyChanged(cn_ANZAHL);
				}
			}
		}

        // instance property mapped from cn_GEAENDERT
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GEAENDERT", DbType="TINYINT UNSIGNED NOT NULL DEFAULT '0'")]
		public byte GEAENDERT
		{
			get { return this._GEAENDERT; }
			set
			{
                var clipped = value;
				if ((clipped != this._GEAENDERT))
				{
					this._GEAENDERT = clipped;
					OnPropertyChanged(cn_GEAENDERT);
				}
			}
		}

        // instance property mapped from cn_TERMIN
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TERMIN", DbType="VARCHAR(2) NOT NULL DEFAULT ''")]
		public string TERMIN
		{
			get
			{
		    return _TERMIN.TrimEnd(); }
			set
			{
                var clipped = ts_tools.cut_utf8_bytes(value.TrimEnd(), 2);
				if ((clipped != this._TERMIN))
				{
					this._TERMIN = clipped;
					OnPropertyChanged(cn_TERMIN);
				}
			}
		}

        // instance property mapped from cn_DATUM
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DATUM", DbType="INT NOT NULL DEFAULT '0'")]
		public int DATUM
		{
			get { return this._DATUM; }
			set
			{
                var clipped = value;
				if ((clipped != this._DATUM))
				{
					this._DATUM = clipped;
					OnPropertyChanged(cn_DATUM);
				}
			}
		}

        // instance property mapped from cn_ZEIT
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ZEIT", DbType="INT NOT NULL DEFAULT '0'")]
		public int ZEIT
		{
			get { return this._ZEIT; }
			set
			{
                var clipped = value;
				if ((clipped != this._ZEIT))
				{
					this._ZEIT = clipped;
					OnPropertyChanged(cn_ZEIT);
				}
			}
		}

        // instance property mapped from cn_ARCHIV
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ARCHIV", DbType="VARCHAR(255) NOT NULL DEFAULT ''")]
		public string ARCHIV
		{
			get
			{
		    return _ARCHIV.TrimEnd(); }
			set
			{
                var clipped = ts_tools.cut_utf8_bytes(value.TrimEnd(), 255);
				if ((clipped != this._ARCHIV))
				{
					this._ARCHIV = clipped;
					OnPropertyChanged(cn_ARCHIV);
				}
			}
		}

        // instance property mapped from cn_DATEI
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DATEI", DbType="VARCHAR(12) NOT NULL DEFAULT ''")]
		public string DATEI
		{
			get
			{
		    return _DATEI.TrimEnd(); }
			set
			{
                var clipped = ts_tools.cut_utf8_bytes(value.TrimEnd(), 12);
				if ((clipped != this._DATEI))
				{
					this._DATEI = clipped;
					OnPropertyChanged(cn_DATEI);
				}
			}
		}

        // instance property mapped from cn_ERLEDIGT
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ERLEDIGT", DbType="TINYINT UNSIGNED NOT NULL DEFAULT '0'")]
		public byte ERLEDIGT
		{
			get { return this._ERLEDIGT; }
			set
			{
                var clipped = value;
				if ((clipped != this._ERLEDIGT))
				{
					this._ERLEDIGT = clipped;
					OnPropertyChanged(cn_ERLEDIGT);
				}
			}
		}

        // instance property mapped from cn_RASTER
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RASTER", DbType="VARCHAR(30) NOT NULL DEFAULT ''")]
		public string RASTER
		{
			get
			{
		    return _RASTER.TrimEnd(); }
			set
			{
                var clipped = ts_tools.cut_utf8_bytes(value.TrimEnd(), 30);
				if ((clipped != this._RASTER))
				{
					this._RASTER = clipped;
					OnPropertyChanged(cn_RASTER);
				}
			}
		}

        // instance property mapped from cn_FIRMA
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FIRMA", DbType="VARCHAR(40) NOT NULL DEFAULT ''")]
		public string FIRMA
		{
			get
			{
		    return _FIRMA.TrimEnd(); }
			set
			{
                var clipped = ts_tools.cut_utf8_bytes(value.TrimEnd(), 40);
				if ((clipped != this._FIRMA))
				{
					this._FIRMA = clipped;
					OnPropertyChanged(cn_FIRMA);
				}
			}
		}

        // instance property mapped from cn_USER
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USER", DbType="VARCHAR(40) NOT NULL DEFAULT ''")]
		public string USER
		{
			get
			{
		    return _USER.TrimEnd(); }
			set
			{
                var clipped = ts_tools.cut_utf8_bytes(value.TrimEnd(), 40);
				if ((clipped != this._USER))
				{
					this._USER = clipped;
					OnPropertyChanged(cn_USER);
				}
			}
		}

        // instance property mapped from cn_TATYP
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TATYP", DbType="VARCHAR(100) NOT NULL DEFAULT ''")]
		public string TATYP
		{
			get
			{
		    return _TATYP.TrimEnd(); }
			set
			{
                var clipped = ts_tools.cut_utf8_bytes(value.TrimEnd(), 100);
				if ((clipped != this._TATYP))
				{
					this._TATYP = clipped;
					OnPropertyChanged(cn_TATYP);
				}
			}
		}

        // instance property mapped from cn_WT_AUSF
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WT_AUSF", DbType="VARCHAR(4) NOT NULL DEFAULT ''")]
		public string WT_AUSF
		{
			get { return this._WT_AUSF.TrimEnd(); }
			set
			{
                var clipped = ts_tools.cut_utf8_bytes(value.TrimEnd(), 4);
				if ((clipped != this._WT_AUSF))
				{
					this._WT_AUSF = clipped;
					OnPropertyChanged(cn_WT_AUSF);
				}
			}
		}

        // instance property mapped from cn_BAUGROESSE
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BAUGROESSE", DbType="VARCHAR(40) NOT NULL DEFAULT ''")]
		public string BAUGROESSE
		{
			get
			{
		    return _BAUGROESSE.TrimEnd(); }
			set
			{
                var clipped = ts_tools.cut_utf8_bytes(value.TrimEnd(), 40);
				if ((clipped != this._BAUGROESSE))
				{
					this._BAUGROESSE = clipped;
					OnPropertyChanged(cn_BAUGROESSE);
				}
			}
		}

        // instance property mapped from cn_ARTIKELNR
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ARTIKELNR", DbType="VARCHAR(60) NOT NULL DEFAULT ''")]
		public string ARTIKELNR
		{
			get
			{
		    return _ARTIKELNR.TrimEnd(); }
			set
			{
                var clipped = ts_tools.cut_utf8_bytes(value.TrimEnd(), 60);
				if ((clipped != this._ARTIKELNR))
				{
					this._ARTIKELNR = clipped;
					OnPropertyChanged(cn_ARTIKELNR);
				}
			}
		}

        // instance property mapped from cn_WFAMEMO
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WFAMEMO", DbType="TEXT NOT NULL")]
		public string WFAMEMO
		{
			get
			{
		    return _WFAMEMO.TrimEnd(); }
			set
			{
                var nv = value.TrimEnd();
				if (nv != this._WFAMEMO)
				{
					this._WFAMEMO = nv;
					OnPropertyChanged(cn_WFAMEMO);
				}
			}
		}

        // instance property mapped from cn_KDNR
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KDNR", DbType="INT NOT NULL DEFAULT '0'")]
		public int KDNR
		{
			get { return this._KDNR; }
			set
			{
                var clipped = value;
				if ((clipped != this._KDNR))
				{
					this._KDNR = clipped;
					OnPropertyChanged(cn_KDNR);
				}
			}
		}

        // instance property mapped from cn_G_RAH
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_G_RAH", DbType="DOUBLE NOT NULL DEFAULT '0'")]
		public double G_RAH
		{
			get { return this._G_RAH; }
			set
			{
                var clipped = value;
				if ((clipped != this._G_RAH))
				{
					this._G_RAH = clipped;
					OnPropertyChanged(cn_G_RAH);
				}
			}
		}

        // instance property mapped from cn_G_SAM
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_G_SAM", DbType="DOUBLE NOT NULL DEFAULT '0'")]
		public double G_SAM
		{
			get { return this._G_SAM; }
			set
			{
                var clipped = value;
				if ((clipped != this._G_SAM))
				{
					this._G_SAM = clipped;
					OnPropertyChanged(cn_G_SAM);
				}
			}
		}

        // instance property mapped from cn_G_LAM
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_G_LAM", DbType="DOUBLE NOT NULL DEFAULT '0'")]
		public double G_LAM
		{
			get { return this._G_LAM; }
			set
			{
                var clipped = value;
				if ((clipped != this._G_LAM))
				{
					this._G_LAM = clipped;
					OnPropertyChanged(cn_G_LAM);
				}
			}
		}

        // instance property mapped from cn_G_ROH
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_G_ROH", DbType="DOUBLE NOT NULL DEFAULT '0'")]
		public double G_ROH
		{
			get { return this._G_ROH; }
			set
			{
                var clipped = value;
				if ((clipped != this._G_ROH))
				{
					this._G_ROH = clipped;
					OnPropertyChanged(cn_G_ROH);
				}
			}
		}

        // instance property mapped from cn_G_TAP
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_G_TAP", DbType="DOUBLE NOT NULL DEFAULT '0'")]
		public double G_TAP
		{
			get { return this._G_TAP; }
			set
			{
                var clipped = value;
				if ((clipped != this._G_TAP))
				{
					this._G_TAP = clipped;
					OnPropertyChanged(cn_G_TAP);
				}
			}
		}

        // instance property mapped from cn_G_ZNK
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_G_ZNK", DbType="DOUBLE NOT NULL DEFAULT '0'")]
		public double G_ZNK
		{
			get { return this._G_ZNK; }
			set
			{
                var clipped = value;
				if ((clipped != this._G_ZNK))
				{
					this._G_ZNK = clipped;
					OnPropertyChanged(cn_G_ZNK);
				}
			}
		}

        // instance property mapped from cn_G_GES
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_G_GES", DbType="DOUBLE NOT NULL DEFAULT '0'")]
		public double G_GES
		{
			get { return this._G_GES; }
			set
			{
                var clipped = value;
				if ((clipped != this._G_GES))
				{
					this._G_GES = clipped;
					OnPropertyChanged(cn_G_GES);
				}
			}
		}

        // instance property mapped from cn_G_CU
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_G_CU", DbType="DOUBLE NOT NULL DEFAULT '0'")]
		public double G_CU
		{
			get { return this._G_CU; }
			set
			{
                var clipped = value;
				if ((clipped != this._G_CU))
				{
					this._G_CU = clipped;
					OnPropertyChanged(cn_G_CU);
				}
			}
		}

        // instance property mapped from cn_WT_VOL
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WT_VOL", DbType="DOUBLE NOT NULL DEFAULT '0'")]
		public double WT_VOL
		{
			get { return this._WT_VOL; }
			set
			{
                var clipped = value;
				if ((clipped != this._WT_VOL))
				{
					this._WT_VOL = clipped;
					OnPropertyChanged(cn_WT_VOL);
				}
			}
		}

        // instance property mapped from cn_WT_PREIS
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WT_PREIS", DbType="DOUBLE NOT NULL DEFAULT '0'")]
		public double WT_PREIS
		{
			get { return this._WT_PREIS; }
			set
			{
                var clipped = value;
				if ((clipped != this._WT_PREIS))
				{
					this._WT_PREIS = clipped;
					OnPropertyChanged(cn_WT_PREIS);
				}
			}
		}

        // instance property mapped from cn_B_DRUCK
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_B_DRUCK", DbType="DOUBLE NOT NULL DEFAULT '0'")]
		public double B_DRUCK
		{
			get { return this._B_DRUCK; }
			set
			{
                var clipped = value;
				if ((clipped != this._B_DRUCK))
				{
					this._B_DRUCK = clipped;
					OnPropertyChanged(cn_B_DRUCK);
				}
			}
		}

        // instance property mapped from cn_P_DRUCK
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_P_DRUCK", DbType="DOUBLE NOT NULL DEFAULT '0'")]
		public double P_DRUCK
		{
			get { return this._P_DRUCK; }
			set
			{
                var clipped = value;
				if ((clipped != this._P_DRUCK))
				{
					this._P_DRUCK = clipped;
					OnPropertyChanged(cn_P_DRUCK);
				}
			}
		}

        // instance property mapped from cn_B_TEMP
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_B_TEMP", DbType="INT NOT NULL DEFAULT '0'")]
		public int B_TEMP
		{
			get { return this._B_TEMP; }
			set
			{
                var clipped = value;
				if ((clipped != this._B_TEMP))
				{
					this._B_TEMP = clipped;
					OnPropertyChanged(cn_B_TEMP);
				}
			}
		}


         private static void do_modify_calc(to_calc calc) {
         }

		/// <summary>
		/// return the textual representation of the base record
		/// </summary>
        public override string ToString() {
            var res = "";
            if (res == "") {
                res = base.ToString();
            }
            return res;
        }

         public override to_db_prop prop()
         {
             return dynamic_prop ?? static_prop;
         }

         public override void finalize()
         {
            base.finalize();
         }

        // specialized copy_from for to_tas
        public override void copy_from(object src0) {
             to_tas src = (to_tas)src0;
            base.copy_from(src);
            this._AUFTRAG = src._AUFTRAG;
            this._FABRNR = src._FABRNR;
            this._ANZAHL = src._ANZAHL;
            this._GEAENDERT = src._GEAENDERT;
            this._TERMIN = src._TERMIN;
            this._DATUM = src._DATUM;
            this._ZEIT = src._ZEIT;
            this._ARCHIV = src._ARCHIV;
            this._DATEI = src._DATEI;
            this._ERLEDIGT = src._ERLEDIGT;
            this._RASTER = src._RASTER;
            this._FIRMA = src._FIRMA;
            this._USER = src._USER;
            this._TATYP = src._TATYP;
            this._WT_AUSF = src._WT_AUSF;
            this._BAUGROESSE = src._BAUGROESSE;
            this._ARTIKELNR = src._ARTIKELNR;
            this._WFAMEMO = src._WFAMEMO;
            this._KDNR = src._KDNR;
            this._G_RAH = src._G_RAH;
            this._G_SAM = src._G_SAM;
            this._G_LAM = src._G_LAM;
            this._G_ROH = src._G_ROH;
            this._G_TAP = src._G_TAP;
            this._G_ZNK = src._G_ZNK;
            this._G_GES = src._G_GES;
            this._G_CU = src._G_CU;
            this._WT_VOL = src._WT_VOL;
            this._WT_PREIS = src._WT_PREIS;
            this._B_DRUCK = src._B_DRUCK;
            this._P_DRUCK = src._P_DRUCK;
            this._B_TEMP = src._B_TEMP;
            dirty = src.dirty;
		}

         public override object this[string field_name] { get {
            switch (ts_tools.lostr(field_name)) {
                 case cn_AUFTRAG: return this.AUFTRAG;
                 case cn_FABRNR: return this.FABRNR;
                 case cn_ANZAHL: return this.ANZAHL;
                 case cn_GEAENDERT: return this.GEAENDERT;
                 case cn_TERMIN: return this.TERMIN;
                 case cn_DATUM: return this.DATUM;
                 case cn_ZEIT: return this.ZEIT;
                 case cn_ARCHIV: return this.ARCHIV;
                 case cn_DATEI: return this.DATEI;
                 case cn_ERLEDIGT: return this.ERLEDIGT;
                 case cn_RASTER: return this.RASTER;
                 case cn_FIRMA: return this.FIRMA;
                 case cn_USER: return this.USER;
                 case cn_TATYP: return this.TATYP;
                 case cn_WT_AUSF: return this.WT_AUSF;
                 case cn_BAUGROESSE: return this.BAUGROESSE;
                 case cn_ARTIKELNR: return this.ARTIKELNR;
                 case cn_WFAMEMO: return this.WFAMEMO;
                 case cn_KDNR: return this.KDNR;
                 case cn_G_RAH: return this.G_RAH;
                 case cn_G_SAM: return this.G_SAM;
                 case cn_G_LAM: return this.G_LAM;
                 case cn_G_ROH: return this.G_ROH;
                 case cn_G_TAP: return this.G_TAP;
                 case cn_G_ZNK: return this.G_ZNK;
                 case cn_G_GES: return this.G_GES;
                 case cn_G_CU: return this.G_CU;
                 case cn_WT_VOL: return this.WT_VOL;
                 case cn_WT_PREIS: return this.WT_PREIS;
                 case cn_B_DRUCK: return this.B_DRUCK;
                 case cn_P_DRUCK: return this.P_DRUCK;
                 case cn_B_TEMP: return this.B_TEMP;
                 default: return base[field_name];
            } } set {
            switch (ts_tools.lostr(field_name)) {
                 case cn_AUFTRAG: this.AUFTRAG = (string)value; break;
                 case cn_FABRNR: this.FABRNR = (int)(value); break;
                 case cn_ANZAHL: this.ANZAHL = (int)(value); break;
                 case cn_GEAENDERT: this.GEAENDERT = (byte)(value); break;
                 case cn_TERMIN: this.TERMIN = (string)value; break;
                 case cn_DATUM: this.DATUM = (int)(value); break;
                 case cn_ZEIT: this.ZEIT = (int)(value); break;
                 case cn_ARCHIV: this.ARCHIV = (string)value; break;
                 case cn_DATEI: this.DATEI = (string)value; break;
                 case cn_ERLEDIGT: this.ERLEDIGT = (byte)(value); break;
                 case cn_RASTER: this.RASTER = (string)value; break;
                 case cn_FIRMA: this.FIRMA = (string)value; break;
                 case cn_USER: this.USER = (string)value; break;
                 case cn_TATYP: this.TATYP = (string)value; break;
                 case cn_WT_AUSF: this.WT_AUSF = (string)value; break;
                 case cn_BAUGROESSE: this.BAUGROESSE = (string)value; break;
                 case cn_ARTIKELNR: this.ARTIKELNR = (string)value; break;
                 case cn_WFAMEMO: this.WFAMEMO = (string)value; break;
                 case cn_KDNR: this.KDNR = (int)(value); break;
                 case cn_G_RAH: this.G_RAH = (double)(value); break;
                 case cn_G_SAM: this.G_SAM = (double)(value); break;
                 case cn_G_LAM: this.G_LAM = (double)(value); break;
                 case cn_G_ROH: this.G_ROH = (double)(value); break;
                 case cn_G_TAP: this.G_TAP = (double)(value); break;
                 case cn_G_ZNK: this.G_ZNK = (double)(value); break;
                 case cn_G_GES: this.G_GES = (double)(value); break;
                 case cn_G_CU: this.G_CU = (double)(value); break;
                 case cn_WT_VOL: this.WT_VOL = (double)(value); break;
                 case cn_WT_PREIS: this.WT_PREIS = (double)(value); break;
                 case cn_B_DRUCK: this.B_DRUCK = (double)(value); break;
                 case cn_P_DRUCK: this.P_DRUCK = (double)(value); break;
                 case cn_B_TEMP: this.B_TEMP = (int)(value); break;
                 default: base[field_name] = value; break;
            } } }

         public override string as_sql_string(string field_name) {
             switch (ts_tools.lostr(field_name))
             {
            case cn_AUFTRAG: return this._AUFTRAG.quote_sql_string();
            case cn_FABRNR: return this._FABRNR.ToString("G17", CultureInfo.InvariantCulture);
            case cn_ANZAHL: return this._ANZAHL.ToString("G17", CultureInfo.InvariantCulture);
            case cn_GEAENDERT: return this._GEAENDERT.ToString("G17", CultureInfo.InvariantCulture);
            case cn_TERMIN: return this._TERMIN.quote_sql_string();
            case cn_DATUM: return this._DATUM.ToString("G17", CultureInfo.InvariantCulture);
            case cn_ZEIT: return this._ZEIT.ToString("G17", CultureInfo.InvariantCulture);
            case cn_ARCHIV: return this._ARCHIV.quote_sql_string();
            case cn_DATEI: return this._DATEI.quote_sql_string();
            case cn_ERLEDIGT: return this._ERLEDIGT.ToString("G17", CultureInfo.InvariantCulture);
            case cn_RASTER: return this._RASTER.quote_sql_string();
            case cn_FIRMA: return this._FIRMA.quote_sql_string();
            case cn_USER: return this._USER.quote_sql_string();
            case cn_TATYP: return this._TATYP.quote_sql_string();
            case cn_WT_AUSF: return this._WT_AUSF.quote_sql_string();
            case cn_BAUGROESSE: return this._BAUGROESSE.quote_sql_string();
            case cn_ARTIKELNR: return this._ARTIKELNR.quote_sql_string();
            case cn_WFAMEMO: return this._WFAMEMO.quote_sql_string();
            case cn_KDNR: return this._KDNR.ToString("G17", CultureInfo.InvariantCulture);
            case cn_G_RAH: return this._G_RAH.ToString("G17", CultureInfo.InvariantCulture);
            case cn_G_SAM: return this._G_SAM.ToString("G17", CultureInfo.InvariantCulture);
            case cn_G_LAM: return this._G_LAM.ToString("G17", CultureInfo.InvariantCulture);
            case cn_G_ROH: return this._G_ROH.ToString("G17", CultureInfo.InvariantCulture);
            case cn_G_TAP: return this._G_TAP.ToString("G17", CultureInfo.InvariantCulture);
            case cn_G_ZNK: return this._G_ZNK.ToString("G17", CultureInfo.InvariantCulture);
            case cn_G_GES: return this._G_GES.ToString("G17", CultureInfo.InvariantCulture);
            case cn_G_CU: return this._G_CU.ToString("G17", CultureInfo.InvariantCulture);
            case cn_WT_VOL: return this._WT_VOL.ToString("G17", CultureInfo.InvariantCulture);
            case cn_WT_PREIS: return this._WT_PREIS.ToString("G17", CultureInfo.InvariantCulture);
            case cn_B_DRUCK: return this._B_DRUCK.ToString("G17", CultureInfo.InvariantCulture);
            case cn_P_DRUCK: return this._P_DRUCK.ToString("G17", CultureInfo.InvariantCulture);
            case cn_B_TEMP: return this._B_TEMP.ToString("G17", CultureInfo.InvariantCulture);
                 default: return base.as_sql_string(field_name);
             }
         }

         public override void odbc2obj(string field_name, object o){
             switch (ts_tools.lostr(field_name))
             {
            case cn_AUFTRAG: _AUFTRAG = get_string(o); break;
            case cn_FABRNR: _FABRNR = (Convert.ToInt32(o)); break;
            case cn_ANZAHL: _ANZAHL = (Convert.ToInt32(o)); break;
            case cn_GEAENDERT: _GEAENDERT = (Convert.ToByte(o)); break;
            case cn_TERMIN: _TERMIN = get_string(o); break;
            case cn_DATUM: _DATUM = (Convert.ToInt32(o)); break;
            case cn_ZEIT: _ZEIT = (Convert.ToInt32(o)); break;
            case cn_ARCHIV: _ARCHIV = get_string(o); break;
            case cn_DATEI: _DATEI = get_string(o); break;
            case cn_ERLEDIGT: _ERLEDIGT = (Convert.ToByte(o)); break;
            case cn_RASTER: _RASTER = get_string(o); break;
            case cn_FIRMA: _FIRMA = get_string(o); break;
            case cn_USER: _USER = get_string(o); break;
            case cn_TATYP: _TATYP = get_string(o); break;
            case cn_WT_AUSF: _WT_AUSF = get_string(o); break;
            case cn_BAUGROESSE: _BAUGROESSE = get_string(o); break;
            case cn_ARTIKELNR: _ARTIKELNR = get_string(o); break;
            case cn_WFAMEMO: _WFAMEMO = get_string(o); break;
            case cn_KDNR: _KDNR = (Convert.ToInt32(o)); break;
            case cn_G_RAH: _G_RAH = (Convert.ToDouble(o)); break;
            case cn_G_SAM: _G_SAM = (Convert.ToDouble(o)); break;
            case cn_G_LAM: _G_LAM = (Convert.ToDouble(o)); break;
            case cn_G_ROH: _G_ROH = (Convert.ToDouble(o)); break;
            case cn_G_TAP: _G_TAP = (Convert.ToDouble(o)); break;
            case cn_G_ZNK: _G_ZNK = (Convert.ToDouble(o)); break;
            case cn_G_GES: _G_GES = (Convert.ToDouble(o)); break;
            case cn_G_CU: _G_CU = (Convert.ToDouble(o)); break;
            case cn_WT_VOL: _WT_VOL = (Convert.ToDouble(o)); break;
            case cn_WT_PREIS: _WT_PREIS = (Convert.ToDouble(o)); break;
            case cn_B_DRUCK: _B_DRUCK = (Convert.ToDouble(o)); break;
            case cn_P_DRUCK: _P_DRUCK = (Convert.ToDouble(o)); break;
            case cn_B_TEMP: _B_TEMP = (Convert.ToInt32(o)); break;
                 default:
                    base.odbc2obj(field_name, o); break;
             }
         }
         public override object obj2odbc(string field_name){
             switch (ts_tools.lostr(field_name))
             {
            case cn_AUFTRAG: return (object)_AUFTRAG;
            case cn_FABRNR: return (object)_FABRNR;
            case cn_ANZAHL: return (object)_ANZAHL;
            case cn_GEAENDERT: return (object)_GEAENDERT;
            case cn_TERMIN: return (object)_TERMIN;
            case cn_DATUM: return (object)_DATUM;
            case cn_ZEIT: return (object)_ZEIT;
            case cn_ARCHIV: return (object)_ARCHIV;
            case cn_DATEI: return (object)_DATEI;
            case cn_ERLEDIGT: return (object)_ERLEDIGT;
            case cn_RASTER: return (object)_RASTER;
            case cn_FIRMA: return (object)_FIRMA;
            case cn_USER: return (object)_USER;
            case cn_TATYP: return (object)_TATYP;
            case cn_WT_AUSF: return (object)_WT_AUSF;
            case cn_BAUGROESSE: return (object)_BAUGROESSE;
            case cn_ARTIKELNR: return (object)_ARTIKELNR;
            case cn_WFAMEMO: return (object)_WFAMEMO;
            case cn_KDNR: return (object)_KDNR;
            case cn_G_RAH: return (object)_G_RAH;
            case cn_G_SAM: return (object)_G_SAM;
            case cn_G_LAM: return (object)_G_LAM;
            case cn_G_ROH: return (object)_G_ROH;
            case cn_G_TAP: return (object)_G_TAP;
            case cn_G_ZNK: return (object)_G_ZNK;
            case cn_G_GES: return (object)_G_GES;
            case cn_G_CU: return (object)_G_CU;
            case cn_WT_VOL: return (object)_WT_VOL;
            case cn_WT_PREIS: return (object)_WT_PREIS;
            case cn_B_DRUCK: return (object)_B_DRUCK;
            case cn_P_DRUCK: return (object)_P_DRUCK;
            case cn_B_TEMP: return (object)_B_TEMP;
                 default: return base.obj2odbc(field_name);
             }
         }

         /// <summary>
         /// check whether a lazy field is loaded or not
         /// </summary>
         public override bool is_loaded(string field_name) {
             string lf;
             switch (lf = ts_tools.lostr(field_name)) {
                default:
                    return base.is_loaded(field_name);
             }
        }

         public override Dictionary<string, object> as_dict() {
              Dictionary<string, object> d = base.as_dict();
              d.set_dict(cn_AUFTRAG, _AUFTRAG);
              d.set_dict(cn_FABRNR, _FABRNR);
              d.set_dict(cn_ANZAHL, _ANZAHL);
              d.set_dict(cn_GEAENDERT, (int)_GEAENDERT);
              d.set_dict(cn_TERMIN, _TERMIN);
              d.set_dict(cn_DATUM, _DATUM);
              d.set_dict(cn_ZEIT, _ZEIT);
              d.set_dict(cn_ARCHIV, _ARCHIV);
              d.set_dict(cn_DATEI, _DATEI);
              d.set_dict(cn_ERLEDIGT, (int)_ERLEDIGT);
              d.set_dict(cn_RASTER, _RASTER);
              d.set_dict(cn_FIRMA, _FIRMA);
              d.set_dict(cn_USER, _USER);
              d.set_dict(cn_TATYP, _TATYP);
              d.set_dict(cn_WT_AUSF, _WT_AUSF);
              d.set_dict(cn_BAUGROESSE, _BAUGROESSE);
              d.set_dict(cn_ARTIKELNR, _ARTIKELNR);
              d.set_dict(cn_WFAMEMO, _WFAMEMO);
              d.set_dict(cn_KDNR, _KDNR);
              d.set_dict(cn_G_RAH, _G_RAH);
              d.set_dict(cn_G_SAM, _G_SAM);
              d.set_dict(cn_G_LAM, _G_LAM);
              d.set_dict(cn_G_ROH, _G_ROH);
              d.set_dict(cn_G_TAP, _G_TAP);
              d.set_dict(cn_G_ZNK, _G_ZNK);
              d.set_dict(cn_G_GES, _G_GES);
              d.set_dict(cn_G_CU, _G_CU);
              d.set_dict(cn_WT_VOL, _WT_VOL);
              d.set_dict(cn_WT_PREIS, _WT_PREIS);
              d.set_dict(cn_B_DRUCK, _B_DRUCK);
              d.set_dict(cn_P_DRUCK, _P_DRUCK);
              d.set_dict(cn_B_TEMP, _B_TEMP);
              return d;
         }
         public override void extract_dict(Dictionary<string, object> d) {
              base.extract_dict(d);
              d.try_get_dict(cn_AUFTRAG, ref _AUFTRAG);
              d.try_get_dict(cn_FABRNR, ref _FABRNR);
              d.try_get_dict(cn_ANZAHL, ref _ANZAHL);
              d.try_get_dict(cn_GEAENDERT, ref _GEAENDERT);
              d.try_get_dict(cn_TERMIN, ref _TERMIN);
              d.try_get_dict(cn_DATUM, ref _DATUM);
              d.try_get_dict(cn_ZEIT, ref _ZEIT);
              d.try_get_dict(cn_ARCHIV, ref _ARCHIV);
              d.try_get_dict(cn_DATEI, ref _DATEI);
              d.try_get_dict(cn_ERLEDIGT, ref _ERLEDIGT);
              d.try_get_dict(cn_RASTER, ref _RASTER);
              d.try_get_dict(cn_FIRMA, ref _FIRMA);
              d.try_get_dict(cn_USER, ref _USER);
              d.try_get_dict(cn_TATYP, ref _TATYP);
              d.try_get_dict(cn_WT_AUSF, ref _WT_AUSF);
              d.try_get_dict(cn_BAUGROESSE, ref _BAUGROESSE);
              d.try_get_dict(cn_ARTIKELNR, ref _ARTIKELNR);
              d.try_get_dict(cn_WFAMEMO, ref _WFAMEMO);
              d.try_get_dict(cn_KDNR, ref _KDNR);
              d.try_get_dict(cn_G_RAH, ref _G_RAH);
              d.try_get_dict(cn_G_SAM, ref _G_SAM);
              d.try_get_dict(cn_G_LAM, ref _G_LAM);
              d.try_get_dict(cn_G_ROH, ref _G_ROH);
              d.try_get_dict(cn_G_TAP, ref _G_TAP);
              d.try_get_dict(cn_G_ZNK, ref _G_ZNK);
              d.try_get_dict(cn_G_GES, ref _G_GES);
              d.try_get_dict(cn_G_CU, ref _G_CU);
              d.try_get_dict(cn_WT_VOL, ref _WT_VOL);
              d.try_get_dict(cn_WT_PREIS, ref _WT_PREIS);
              d.try_get_dict(cn_B_DRUCK, ref _B_DRUCK);
              d.try_get_dict(cn_P_DRUCK, ref _P_DRUCK);
              d.try_get_dict(cn_B_TEMP, ref _B_TEMP);
        }

         // instance variable for AUFTRAG
		protected string _AUFTRAG = ""
 ;
         // instance variable for FABRNR
		protected int _FABRNR = 0
 ;
         // instance variable for ANZAHL
		protected int _ANZAHL = 0
 ;
         // instance variable for GEAENDERT
		protected byte _GEAENDERT = 0
 ;
         // instance variable for TERMIN
		protected string _TERMIN = ""
 ;
         // instance variable for DATUM
		protected int _DATUM = 0
 ;
         // instance variable for ZEIT
		protected int _ZEIT = 0
 ;
         // instance variable for ARCHIV
		protected string _ARCHIV = ""
 ;
         // instance variable for DATEI
		protected string _DATEI = ""
 ;
         // instance variable for ERLEDIGT
		protected byte _ERLEDIGT = 0
 ;
         // instance variable for RASTER
		protected string _RASTER = ""
 ;
         // instance variable for FIRMA
		protected string _FIRMA = ""
 ;
         // instance variable for USER
		protected string _USER = ""
 ;
         // instance variable for TATYP
		protected string _TATYP = ""
 ;
         // instance variable for WT_AUSF
		protected string _WT_AUSF = ""
 ;
         // instance variable for BAUGROESSE
		protected string _BAUGROESSE = ""
 ;
         // instance variable for ARTIKELNR
		protected string _ARTIKELNR = ""
 ;
         // instance variable for WFAMEMO
		protected string _WFAMEMO = ""
 ;
         // instance variable for KDNR
		protected int _KDNR = 0
 ;
         // instance variable for G_RAH
		protected double _G_RAH = 0
 ;
         // instance variable for G_SAM
		protected double _G_SAM = 0
 ;
         // instance variable for G_LAM
		protected double _G_LAM = 0
 ;
         // instance variable for G_ROH
		protected double _G_ROH = 0
 ;
         // instance variable for G_TAP
		protected double _G_TAP = 0
 ;
         // instance variable for G_ZNK
		protected double _G_ZNK = 0
 ;
         // instance variable for G_GES
		protected double _G_GES = 0
 ;
         // instance variable for G_CU
		protected double _G_CU = 0
 ;
         // instance variable for WT_VOL
		protected double _WT_VOL = 0
 ;
         // instance variable for WT_PREIS
		protected double _WT_PREIS = 0
 ;
         // instance variable for B_DRUCK
		protected double _B_DRUCK = 0
 ;
         // instance variable for P_DRUCK
		protected double _P_DRUCK = 0
 ;
         // instance variable for B_TEMP
		protected int _B_TEMP = 0
 ;
         public static readonly to_db_prop static_prop = create_prop(null);
    }
}
#pragma warning restore 1591
