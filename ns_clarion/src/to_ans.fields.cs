/*
 * Holds the mapped columns of to_ans: the backing fields, the LINQ-to-SQL column properties and
 * the by-name overrides through which the to_db_ base class reads, writes, quotes, loads, stores
 * and serialises each field. Writes through the properties or the indexer trim trailing whitespace
 * and pass VARCHAR values through ts_tools.cut_utf8_bytes with the column width. They also raise
 * OnPropertyChanged only when the stored value actually changes. copy_from, odbc2obj and
 * extract_dict write the backing fields directly, so on those paths there is no trimming, no
 * cutting and no notification. Any field name not matched here is handed on to the base
 * implementation.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Globalization;

namespace ns_clarion
{
	using				ns_tools;

    public partial class to_ans : to_db_
    {

    /// <summary>
    /// Storage names the backing field, so LINQ to SQL can read and write _KDNR without going
    /// through the setter.
    /// </summary>
    [Column(Storage = "_KDNR" , DbType = "INT NOT NULL DEFAULT '0'")]
	public int				KDNR
	{
		get { return _KDNR; }
		// Notifies only on a real change. Assigning the current value leaves the object unchanged
		// and raises no event.
		set { var new_val = value;  if (new_val == this._KDNR) return;  this._KDNR = new_val;  OnPropertyChanged(cn_KDNR); }
	}

    [Column(Storage = "_NAME" , DbType = "VARCHAR(40) NOT NULL DEFAULT ''")]
	public string			NAME
	{
		// Trimmed on read because the raw-field paths can store values that still carry trailing
		// spaces.
		get { return _NAME.TrimEnd();}
		// A null value throws NullReferenceException at TrimEnd. The comparison uses the trimmed
		// and cut text, so assigning "Smith   " when "Smith" is stored produces "Smith", which
		// matches and raises no notification.
		set { var new_val = ts_tools.cut_utf8_bytes (value.TrimEnd(), 40);  if (new_val == this._NAME) return;  this._NAME = new_val;  OnPropertyChanged(cn_NAME); }
	}

    [Column(Storage = "_STRASSE" , DbType = "VARCHAR(40) NOT NULL DEFAULT ''")]
	public string			STRASSE
	{
		get { return _STRASSE.TrimEnd();}
		set { var new_val = ts_tools.cut_utf8_bytes (value.TrimEnd(), 40);  if (new_val == this._STRASSE) return;  this._STRASSE = new_val;  OnPropertyChanged(cn_STRASSE); }
	}

    [Column(Storage = "_LAND" , DbType = "VARCHAR(4) NOT NULL DEFAULT ''")]
	public string			LAND
	{
		get { return _LAND.TrimEnd();}
		set { var new_val = ts_tools.cut_utf8_bytes (value.TrimEnd(), 4);  if (new_val == this._LAND) return;  this._LAND = new_val;  OnPropertyChanged(cn_LAND); }
	}

    [Column(Storage = "_PLZ" , DbType = "VARCHAR(9) NOT NULL DEFAULT ''")]
	public string			PLZ
	{
		get { return _PLZ.TrimEnd();}
		set { var new_val = ts_tools.cut_utf8_bytes (value.TrimEnd(), 9);  if (new_val == this._PLZ) return;  this._PLZ = new_val;  OnPropertyChanged(cn_PLZ); }
	}

    [Column(Storage = "_ORT" , DbType = "VARCHAR(40) NOT NULL DEFAULT ''")]
	public string			ORT
	{
		get { return _ORT.TrimEnd();}
		set { var new_val = ts_tools.cut_utf8_bytes (value.TrimEnd(), 40);  if (new_val == this._ORT) return;  this._ORT = new_val;  OnPropertyChanged(cn_ORT); }
	}

    [Column(Storage = "_TELEFON" , DbType = "VARCHAR(20) NOT NULL DEFAULT ''")]
	public string			TELEFON
	{
		get { return _TELEFON.TrimEnd();}
		set { var new_val = ts_tools.cut_utf8_bytes (value.TrimEnd(), 20);  if (new_val == this._TELEFON) return;  this._TELEFON = new_val;  OnPropertyChanged(cn_TELEFON); }
	}

    [Column(Storage = "_TELEFAX" , DbType = "VARCHAR(20) NOT NULL DEFAULT ''")]
	public string			TELEFAX
	{
		get { return _TELEFAX.TrimEnd();}
		set { var new_val = ts_tools.cut_utf8_bytes (value.TrimEnd(), 20);  if (new_val == this._TELEFAX) return;  this._TELEFAX = new_val;  OnPropertyChanged(cn_TELEFAX); }
	}

    [Column(Storage = "_EMAIL" , DbType = "TEXT NOT NULL")]
	public string			EMAIL
	{
		get { return _EMAIL.TrimEnd();}
		// TEXT column, so the value is only trimmed and never cut to a length.
		set { var new_val = value.TrimEnd();  if (new_val == this._EMAIL) return;  this._EMAIL = new_val;  OnPropertyChanged(cn_EMAIL); }
	}

    [Column(Storage = "_GEBTAG" , DbType = "INT NOT NULL DEFAULT '0'")]
	public int				GEBTAG
	{
		get { return _GEBTAG; }
		set { var new_val = value;  if (new_val == this._GEBTAG) return;  this._GEBTAG = new_val;  OnPropertyChanged(cn_GEBTAG); }
	}

    [Column(Storage = "_GEBDAT" , DbType = "VARCHAR(4) NOT NULL DEFAULT ''")]
	public string			GEBDAT
	{
		get { return _GEBDAT.TrimEnd();}
		set { var new_val = ts_tools.cut_utf8_bytes (value.TrimEnd(), 4);  if (new_val == this._GEBDAT) return;  this._GEBDAT = new_val;  OnPropertyChanged(cn_GEBDAT); }
	}

    [Column(Storage = "_MEMO" , DbType = "TEXT NOT NULL")]
	public string			MEMO
	{
		get { return _MEMO.TrimEnd();}
		// Like EMAIL, only trimmed, because the column is TEXT.
		set { var new_val = value.TrimEnd();  if (new_val == this._MEMO) return;  this._MEMO = new_val;  OnPropertyChanged(cn_MEMO); }
	}

 //=========================================

	static void				 do_modify_calc (ns_tools.to_calc  calc)
	{
	}

	/// <summary>
	/// res starts as "", so the branch always runs. The result is always the base text, a space,
	/// then the trimmed NAME.
	/// </summary>
	public override string ToString() 
	{
	    var res = "";
        if (res == "")
        {
		    res = base.ToString();
            res = res + " " + this.NAME; 
        }

		return res; 
    }

	
    /// <summary>
    /// Built once when the type initialises, and shared by every instance that has no dynamic_prop
    /// of its own.
    /// </summary>
    [NonSerialized]
	static  readonly   public   to_db_prop		static_prop	=	create_prop();

	public override to_db_prop prop() 
	{
	    // A per-instance dynamic_prop takes precedence over the shared static_prop.
	    var res = dynamic_prop ?? static_prop;
	    return res;
    }

	public override void finalize()
	{
	    base.finalize();
    }


	public override void copy_from (object src0)
	{
	    // Throws InvalidCastException if src0 is not a to_ans.
	    var src = (to_ans) src0;

	    base.copy_from (src);


	    // Copies the backing fields directly, so no OnPropertyChanged is raised and any stored
	    // trailing spaces are kept.
	    this._KDNR	=	src._KDNR;
	    this._NAME	=	src._NAME;
	    this._STRASSE	=	src._STRASSE;
	    this._LAND	=	src._LAND;
	    this._PLZ	=	src._PLZ;
	    this._ORT	=	src._ORT;
	    this._TELEFON	=	src._TELEFON;
	    this._TELEFAX	=	src._TELEFAX;
	    this._EMAIL	=	src._EMAIL;
	    this._GEBTAG	=	src._GEBTAG;
	    this._GEBDAT	=	src._GEBDAT;
	    this._MEMO	=	src._MEMO;


	    // Taken from src after the field copy, so the copy carries the same dirty state as the
	    // source.
	    this.dirty = src.dirty;
        return;
    }

    
	/// <summary>
	/// Reads go through the trimmed getters, and writes go through the setters, so trimming,
	/// cutting and change notification all apply.
	/// </summary>
	public override object this[string field_name]
	{
	    get
	    {
	        switch (ts_tools.lostr(field_name))
	        {
	            case cn_KDNR:	    return this.KDNR;    
	            case cn_NAME:	    return this.NAME;    
	            case cn_STRASSE:	    return this.STRASSE;    
	            case cn_LAND:	    return this.LAND;    
	            case cn_PLZ:	    return this.PLZ;    
	            case cn_ORT:	    return this.ORT;    
	            case cn_TELEFON:	    return this.TELEFON;    
	            case cn_TELEFAX:	    return this.TELEFAX;    
	            case cn_EMAIL:	    return this.EMAIL;    
	            case cn_GEBTAG:	    return this.GEBTAG;    
	            case cn_GEBDAT:	    return this.GEBDAT;    
	            case cn_MEMO:	    return this.MEMO;    
	            default:	return base[field_name];
	        }
	    }
	    set
	    {
            switch (ts_tools.lostr(field_name))
	        {
	           // Unboxing with (int) throws InvalidCastException unless value is a boxed int; a
	           // boxed long, for example, fails.
	           case cn_KDNR:	        this.KDNR	 =   (int)    value;    break;
	           case cn_NAME:	        this.NAME	 =   (string) value;    break;
	           case cn_STRASSE:	        this.STRASSE	 =   (string) value;    break;
	           case cn_LAND:	        this.LAND	 =   (string) value;    break;
	           case cn_PLZ:	        this.PLZ	 =   (string) value;    break;
	           case cn_ORT:	        this.ORT	 =   (string) value;    break;
	           case cn_TELEFON:	        this.TELEFON	 =   (string) value;    break;
	           case cn_TELEFAX:	        this.TELEFAX	 =   (string) value;    break;
	           case cn_EMAIL:	        this.EMAIL	 =   (string) value;    break;
	           case cn_GEBTAG:	        this.GEBTAG	 =   (int)    value;    break;
	           case cn_GEBDAT:	        this.GEBDAT	 =   (string) value;    break;
	           case cn_MEMO:	        this.MEMO	 =   (string) value;    break;
	            default: base[field_name] = value; break;
	        }
	    }
	}

	/// <summary>
	/// Quotes the raw backing fields, not the trimmed property values. For an int, "G17" with the
	/// invariant culture gives plain decimal digits, so -42 becomes "-42".
	/// </summary>
	public override string as_sql_string (string field_name)
	{
	    switch (ts_tools.lostr(field_name))
	    {
            case cn_KDNR:	    return              _KDNR.ToString ("G17", CultureInfo.InvariantCulture);
            case cn_NAME:	    return ts_tools.quote_sql_string (_NAME);
            case cn_STRASSE:	    return ts_tools.quote_sql_string (_STRASSE);
            case cn_LAND:	    return ts_tools.quote_sql_string (_LAND);
            case cn_PLZ:	    return ts_tools.quote_sql_string (_PLZ);
            case cn_ORT:	    return ts_tools.quote_sql_string (_ORT);
            case cn_TELEFON:	    return ts_tools.quote_sql_string (_TELEFON);
            case cn_TELEFAX:	    return ts_tools.quote_sql_string (_TELEFAX);
            case cn_EMAIL:	    return ts_tools.quote_sql_string (_EMAIL);
            case cn_GEBTAG:	    return              _GEBTAG.ToString ("G17", CultureInfo.InvariantCulture);
            case cn_GEBDAT:	    return ts_tools.quote_sql_string (_GEBDAT);
            case cn_MEMO:	    return ts_tools.quote_sql_string (_MEMO);
	        default:	    return base.as_sql_string (field_name);
	    }
	}

	/// <summary>
	/// Fills backing fields from database values without notification. Convert.ToInt32 accepts any
	/// IConvertible, such as a long or decimal from the driver, and throws OverflowException
	/// outside the int range.
	/// </summary>
	public override void	odbc2obj (string field_name, object o)
	{
	    switch (ts_tools.lostr(field_name))
	    {
	        case cn_KDNR:  	     this._KDNR = Convert.ToInt32 (o);  break;
	        case cn_NAME:  	     this._NAME = get_string(o);  break;
	        case cn_STRASSE:  	     this._STRASSE = get_string(o);  break;
	        case cn_LAND:  	     this._LAND = get_string(o);  break;
	        case cn_PLZ:  	     this._PLZ = get_string(o);  break;
	        case cn_ORT:  	     this._ORT = get_string(o);  break;
	        case cn_TELEFON:  	     this._TELEFON = get_string(o);  break;
	        case cn_TELEFAX:  	     this._TELEFAX = get_string(o);  break;
	        case cn_EMAIL:  	     this._EMAIL = get_string(o);  break;
	        case cn_GEBTAG:  	     this._GEBTAG = Convert.ToInt32 (o);  break;
	        case cn_GEBDAT:  	     this._GEBDAT = get_string(o);  break;
	        case cn_MEMO:  	     this._MEMO = get_string(o);  break;
	        default: base.odbc2obj (field_name	,	o);  break;
	    } 
    }
	
	/// <summary>
	/// Returns the raw backing values, boxed, with no trimming.
	/// </summary>
	public override object obj2odbc (string field_name)
	{
	    switch (ts_tools.lostr(field_name))
	    {
	        case cn_KDNR:  	     return _KDNR;
	        case cn_NAME:  	     return _NAME;
	        case cn_STRASSE:  	     return _STRASSE;
	        case cn_LAND:  	     return _LAND;
	        case cn_PLZ:  	     return _PLZ;
	        case cn_ORT:  	     return _ORT;
	        case cn_TELEFON:  	     return _TELEFON;
	        case cn_TELEFAX:  	     return _TELEFAX;
	        case cn_EMAIL:  	     return _EMAIL;
	        case cn_GEBTAG:  	     return _GEBTAG;
	        case cn_GEBDAT:  	     return _GEBDAT;
	        case cn_MEMO:  	     return _MEMO;
	        default: return base.obj2odbc (field_name);
	    } 
    }
	
    /// <summary>
    /// No field of this class is tracked here, in line with the empty l_lazy set, so every name is
    /// answered by the base implementation.
    /// </summary>
    public override bool is_loaded (string field_name)
    {
        switch (ts_tools.lostr(field_name))
	    {
	        default: return base.is_loaded (field_name);
        }
    }
	

	/// <summary>
	/// Starts from the base dictionary and adds the raw field values, with the int fields passed as
	/// int?.
	/// </summary>
	public override System.Collections.Generic.Dictionary<string, object> as_dict() 
	{
        var res = base.as_dict();
		ts_tools.set_dict(res, cn_KDNR	,	new int?(_KDNR));
		ts_tools.set_dict(res, cn_NAME	,	_NAME);
		ts_tools.set_dict(res, cn_STRASSE	,	_STRASSE);
		ts_tools.set_dict(res, cn_LAND	,	_LAND);
		ts_tools.set_dict(res, cn_PLZ	,	_PLZ);
		ts_tools.set_dict(res, cn_ORT	,	_ORT);
		ts_tools.set_dict(res, cn_TELEFON	,	_TELEFON);
		ts_tools.set_dict(res, cn_TELEFAX	,	_TELEFAX);
		ts_tools.set_dict(res, cn_EMAIL	,	_EMAIL);
		ts_tools.set_dict(res, cn_GEBTAG	,	new int?(_GEBTAG));
		ts_tools.set_dict(res, cn_GEBDAT	,	_GEBDAT);
		ts_tools.set_dict(res, cn_MEMO	,	_MEMO);
    
        return res;
    }

	public override void extract_dict(Dictionary<string, object> d)
	{
		base.extract_dict (d);
			// Writes straight into the backing fields by ref, bypassing the setters and their
			// trimming and notification.
			ts_tools.try_get_dict(d, cn_KDNR	,	ref _KDNR);
			ts_tools.try_get_dict(d, cn_NAME	,	ref _NAME);
			ts_tools.try_get_dict(d, cn_STRASSE	,	ref _STRASSE);
			ts_tools.try_get_dict(d, cn_LAND	,	ref _LAND);
			ts_tools.try_get_dict(d, cn_PLZ	,	ref _PLZ);
			ts_tools.try_get_dict(d, cn_ORT	,	ref _ORT);
			ts_tools.try_get_dict(d, cn_TELEFON	,	ref _TELEFON);
			ts_tools.try_get_dict(d, cn_TELEFAX	,	ref _TELEFAX);
			ts_tools.try_get_dict(d, cn_EMAIL	,	ref _EMAIL);
			ts_tools.try_get_dict(d, cn_GEBTAG	,	ref _GEBTAG);
			ts_tools.try_get_dict(d, cn_GEBDAT	,	ref _GEBDAT);
			ts_tools.try_get_dict(d, cn_MEMO	,	ref _MEMO);

        return;
    }


		/// <summary>
		/// String fields start as "" so the trimming getters of a new object never see null.
		/// </summary>
		protected			 	int		_KDNR	= default;
		protected			string		_NAME	= "";
		protected			string		_STRASSE	= "";
		protected			string		_LAND	= "";
		protected			string		_PLZ	= "";
		protected			string		_ORT	= "";
		protected			string		_TELEFON	= "";
		protected			string		_TELEFAX	= "";
		protected			string		_EMAIL	= "";
		protected			int		_GEBTAG	= default;
		protected			string		_GEBDAT	= "";
		protected			string		_MEMO	= "";


    } // end_class
} // end_namespace
