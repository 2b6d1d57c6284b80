/*
 * Maps one row of the "grpos" table to a .NET object and back. The table has seventeen scalar
 * columns plus a `kun` row joined on KDNR. create_prop builds the shared table descriptor: the
 * CREATE statement, per-field metadata and the join. The static_prop field runs it once. Property
 * setters normalise each value and raise a change event only on a real change. The indexer, SQL,
 * ODBC and dictionary methods all dispatch on lower-cased column names and read or write the
 * backing fields directly, so those paths never raise events.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Runtime;
using System.Xml.Serialization;
using ns_tools;

namespace ns_clarion{
////////////////////////////////////////////////////////////////////////

[Table(Name="grpos")]public class to_grpos:to_db_,ti_ini_dict// Baugrößen (Pos) 
{
/// <summary>
/// The table name and comment are duplicated as literals inside create_prop, so a rename must
/// update both places.
/// </summary>
public const string n_dbt="grpos";public const string dbt_comment="Baugrößen (Pos)";
/// <summary>
/// The switch statements below compare these keys against ts_tools.lostr(field_name), so they must
/// stay lower-case. `kun` is the join name, not a column.
/// </summary>
public const string cn_KDNR="kdnr",
    cn_kun="kun",
    cn_NAME="name",
    cn_HGES="hges",
    cn_LGES="lges",
    cn_TGES="tges",
    cn_HB="hb",
    cn_LB="lb",
    cn_RAHO="raho",
    cn_RAHU="rahu",
    cn_RAHL="rahl",
    cn_RAHR="rahr",
    cn_EINB="einb",
    cn_PRIO="prio",
    cn_BGRID="bgrid",
    cn_MTYP="mtyp",
    cn_YRASTER="yraster";
/// <summary>
/// Completes a descriptor passed in by the caller, or creates a new one. Most scalar settings are
/// filled only when still empty, so a caller can preset them. l_dbt_prop, a_field, l_lazy,
/// l_fragment, l_join and modify_calc are overwritten on every call.
/// </summary>
public static to_db_prop create_prop(to_db_prop res=null)
{
   if(null==res)    res=new to_db_prop();
   if(null==res.dbt_type)    res.dbt_type=typeof(to_grpos);
   // While the static_prop initializer is running, the field is still null, so this comparison is
   // false and the closure branch is taken there too. Objects built that way get dynamic_prop
   // pointing at the same descriptor, which prop() then returns.
   if(null==res.create_dbt_object)    if(res==static_prop)    res.create_dbt_object=ts_tools.create_object<to_grpos>;
   else    res.create_dbt_object=()=>{var obj=ts_tools.create_object<to_grpos>();obj.dynamic_prop=res;return obj;};
   // IsNullOrWhiteSpace also replaces a blank name, not only a null one.
   if(string.IsNullOrWhiteSpace(res.n_dbt))    res.n_dbt="grpos";
   if(string.IsNullOrWhiteSpace(res.dbt_comment))    res.dbt_comment="Baugrößen (Pos)";
   // Built from res.n_dbt, so a descriptor preset with another table name creates that table. id
   // and revision are added here even though they are absent from a_field.
   if(string.IsNullOrWhiteSpace(res.n_dbt_create))    res.n_dbt_create="CREATE TABLE IF NOT EXISTS `"+res.n_dbt+"` ("+
 "`id` INT UNSIGNED NOT NULL AUTO_INCREMENT COMMENT 'Unique id', "+
 "`revision` INT UNSIGNED NOT NULL DEFAULT '0' COMMENT 'Revision counter', "+
 "`KDNR` INT NOT NULL DEFAULT '0', "+
 "`NAME` VARCHAR(20) NOT NULL DEFAULT '' COMMENT 'Name der Baugröße', "+
 "`HGES` DOUBLE NOT NULL DEFAULT '0' COMMENT '[mm]', "+
 "`LGES` DOUBLE NOT NULL DEFAULT '0' COMMENT '[mm]', "+
 "`TGES` DOUBLE NOT NULL DEFAULT '0' COMMENT '[mm]', "+
 "`HB` DOUBLE NOT NULL DEFAULT '0' COMMENT '[mm]', "+
 "`LB` DOUBLE NOT NULL DEFAULT '0' COMMENT '[mm]', "+
 "`RAHO` DOUBLE NOT NULL DEFAULT '0' COMMENT '[mm]', "+
 "`RAHU` DOUBLE NOT NULL DEFAULT '0' COMMENT '[mm]', "+
 "`RAHL` DOUBLE NOT NULL DEFAULT '0' COMMENT '[mm]', "+
 "`RAHR` DOUBLE NOT NULL DEFAULT '0' COMMENT '[mm]', "+
 "`EINB` VARCHAR(1) NOT NULL DEFAULT '', "+
 "`PRIO` INT NOT NULL DEFAULT '0', "+
 "`BGRID` INT NOT NULL DEFAULT '0', "+
 "`MTYP` VARCHAR(2) NOT NULL DEFAULT '', "+
 "`YRASTER` DOUBLE NOT NULL DEFAULT '0' COMMENT '[mm]', "+
 "UNIQUE INDEX `id` (`id`))"+
 " COMMENT="+ts_tools.quote_sql_string(res.dbt_comment)+";";
   // sort=NAME names the column to sort listings by.
   res.l_dbt_prop=new Dictionary<string,object>(){
         {"comment","Baugrößen (Pos)"},
         {"sort","NAME"},
         {"title","Baugrößen (Pos)"}
   };
   // Lists only the sixteen data columns: id, revision and the joined `kun` are excluded.
   res.a_field=new string[]{cn_KDNR,cn_NAME,cn_HGES,cn_LGES,cn_TGES,cn_HB,cn_LB,cn_RAHO,cn_RAHU,cn_RAHL,cn_RAHR,cn_EINB,cn_PRIO,cn_BGRID,cn_MTYP,cn_YRASTER};
   if(null==res.l_field_prop)    res.l_field_prop=new Dictionary<string,Dictionary<string,object>>();
    // Dictionary.Add throws on an existing key, so a descriptor passed in must not already hold
    // entries for these fields.
    res.l_field_prop.Add("id",new Dictionary<string,object>(){{"type_name","int"}});
    res.l_field_prop.Add("revision",new Dictionary<string,object>(){{"comment","revision counter"},{"type_name","int"}});
    res.l_field_prop.Add(cn_KDNR,new Dictionary<string,object>(){{"head","KDNR"},{"type_name","int"}});
    res.l_field_prop.Add(cn_NAME,new Dictionary<string,object>(){{"max_len",20},{"comment","Name der Baugröße"},{"head","NAME"},{"type_name","string"}});
    // type_name Dim with dim mm matches how the Dim properties below scale the stored double by
    // Dim.mm.
    res.l_field_prop.Add(cn_HGES,new Dictionary<string,object>(){{"dim","mm"},{"head","HGES"},{"type_name","Dim"}});
    res.l_field_prop.Add(cn_LGES,new Dictionary<string,object>(){{"dim","mm"},{"head","LGES"},{"type_name","Dim"}});
    res.l_field_prop.Add(cn_TGES,new Dictionary<string,object>(){{"dim","mm"},{"head","TGES"},{"type_name","Dim"}});
    res.l_field_prop.Add(cn_HB,new Dictionary<string,object>(){{"dim","mm"},{"head","HB"},{"type_name","Dim"}});
    res.l_field_prop.Add(cn_LB,new Dictionary<string,object>(){{"dim","mm"},{"head","LB"},{"type_name","Dim"}});
    res.l_field_prop.Add(cn_RAHO,new Dictionary<string,object>(){{"dim","mm"},{"head","RAHO"},{"type_name","Dim"}});
    res.l_field_prop.Add(cn_RAHU,new Dictionary<string,object>(){{"dim","mm"},{"head","RAHU"},{"type_name","Dim"}});
    res.l_field_prop.Add(cn_RAHL,new Dictionary<string,object>(){{"dim","mm"},{"head","RAHL"},{"type_name","Dim"}});
    res.l_field_prop.Add(cn_RAHR,new Dictionary<string,object>(){{"dim","mm"},{"head","RAHR"},{"type_name","Dim"}});
    res.l_field_prop.Add(cn_EINB,new Dictionary<string,object>(){{"max_len",1},{"head","EINB"},{"type_name","string"}});
    res.l_field_prop.Add(cn_PRIO,new Dictionary<string,object>(){{"head","PRIO"},{"type_name","int"}});
    res.l_field_prop.Add(cn_BGRID,new Dictionary<string,object>(){{"head","BGRID"},{"type_name","int"}});
    res.l_field_prop.Add(cn_MTYP,new Dictionary<string,object>(){{"max_len",2},{"head","MTYP"},{"type_name","string"}});
    res.l_field_prop.Add(cn_YRASTER,new Dictionary<string,object>(){{"dim","mm"},{"head","YRASTER"},{"type_name","Dim"}});
   res.l_lazy=new HashSet<string>();
   res.l_fragment=new HashSet<string>();
   // One join fills the `kun` property with the to_kun row whose KDNR equals this row's KDNR.
   // f_obj reads the loaded object back through the property.
   res.l_join=new List<to_db_join>(){
         new to_db_join{name="kun"//Von jeder Kundengröße gibt es die eine Reihe in kun 
,prop=to_kun.static_prop,f_obj=(x)=>((to_grpos)x).kun,join_condition="kun.KDNR=self.KDNR" }
   };
   // do_modify_calc has an empty body, so nothing is changed through this hook.
   res.modify_calc=do_modify_calc;
   // Runs only after every list above is assigned, since it works on the finished descriptor.
   res.finish_create_prop();
   return res;
}
/// <summary>
/// Integer setters skip the event when the value is unchanged, so assigning the same KDNR twice
/// leaves the object clean.
/// </summary>
[Column(Storage="_KDNR",DbType="INT NOT NULL DEFAULT '0'")]
public int KDNR{get{return _KDNR; }
set{var new_val=value;
   if(new_val==_KDNR)return;_KDNR=new_val;OnPropertyChanged(cn_KDNR);
}}
/// <summary>
/// Plain reference with no change event. It is filled by the join, not stored as a column.
/// </summary>
[Column(Storage="_kun",DbType=" NOT NULL DEFAULT ''")]
public to_kun kun{get{return _kun; }
set{_kun=value;}}
/// <summary>
/// The getter trims trailing spaces, so padded text loaded through odbc2obj still reads trimmed.
/// </summary>
[Column(Storage="_NAME",DbType="VARCHAR(20) NOT NULL DEFAULT ''")]
public string NAME{get{return _NAME.TrimEnd();}
// value.TrimEnd() throws on null, so callers must pass a string. The trimmed text is cut to the
// column's 20 limit before the equality check, so an overlong value equal after cutting causes no
// event.
set{var new_val=ts_tools.cut_utf8_bytes(value.TrimEnd(),20);
   if(new_val==_NAME)return;_NAME=new_val;OnPropertyChanged(cn_NAME);
}}
/// <summary>
/// The backing double holds plain millimetres. For example, assigning 250*Dim.mm stores 250 after
/// dim2r, and the getter returns 250*Dim.mm again.
/// </summary>
[Column(Storage="_HGES",DbType="DOUBLE NOT NULL DEFAULT '0'")]
public Dim HGES{get{return _HGES*Dim.mm;}
// Dividing by Dim.mm converts to millimetres, and dim2r rounds before comparing. A change smaller
// than that rounding therefore neither updates the value nor raises an event.
set{var new_val=Dim_tools.dim2r(value/Dim.mm);
   if(new_val==_HGES)return;_HGES=new_val;OnPropertyChanged(cn_HGES);
}}
[Column(Storage="_LGES",DbType="DOUBLE NOT NULL DEFAULT '0'")]
public Dim LGES{get{return _LGES*Dim.mm;}
set{var new_val=Dim_tools.dim2r(value/Dim.mm);
   if(new_val==_LGES)return;_LGES=new_val;OnPropertyChanged(cn_LGES);
}}
[Column(Storage="_TGES",DbType="DOUBLE NOT NULL DEFAULT '0'")]
public Dim TGES{get{return _TGES*Dim.mm;}
set{var new_val=Dim_tools.dim2r(value/Dim.mm);
   if(new_val==_TGES)return;_TGES=new_val;OnPropertyChanged(cn_TGES);
}}
[Column(Storage="_HB",DbType="DOUBLE NOT NULL DEFAULT '0'")]
public Dim HB{get{return _HB*Dim.mm;}
set{var new_val=Dim_tools.dim2r(value/Dim.mm);
   if(new_val==_HB)return;_HB=new_val;OnPropertyChanged(cn_HB);
}}
[Column(Storage="_LB",DbType="DOUBLE NOT NULL DEFAULT '0'")]
public Dim LB{get{return _LB*Dim.mm;}
set{var new_val=Dim_tools.dim2r(value/Dim.mm);
   if(new_val==_LB)return;_LB=new_val;OnPropertyChanged(cn_LB);
}}
[Column(Storage="_RAHO",DbType="DOUBLE NOT NULL DEFAULT '0'")]
public Dim RAHO{get{return _RAHO*Dim.mm;}
set{var new_val=Dim_tools.dim2r(value/Dim.mm);
   if(new_val==_RAHO)return;_RAHO=new_val;OnPropertyChanged(cn_RAHO);
}}
[Column(Storage="_RAHU",DbType="DOUBLE NOT NULL DEFAULT '0'")]
public Dim RAHU{get{return _RAHU*Dim.mm;}
set{var new_val=Dim_tools.dim2r(value/Dim.mm);
   if(new_val==_RAHU)return;_RAHU=new_val;OnPropertyChanged(cn_RAHU);
}}
[Column(Storage="_RAHL",DbType="DOUBLE NOT NULL DEFAULT '0'")]
public Dim RAHL{get{return _RAHL*Dim.mm;}
set{var new_val=Dim_tools.dim2r(value/Dim.mm);
   if(new_val==_RAHL)return;_RAHL=new_val;OnPropertyChanged(cn_RAHL);
}}
[Column(Storage="_RAHR",DbType="DOUBLE NOT NULL DEFAULT '0'")]
public Dim RAHR{get{return _RAHR*Dim.mm;}
set{var new_val=Dim_tools.dim2r(value/Dim.mm);
   if(new_val==_RAHR)return;_RAHR=new_val;OnPropertyChanged(cn_RAHR);
}}
/// <summary>
/// The same trim-and-cut rule as NAME applies, with a limit of 1. Only the first character is kept.
/// </summary>
[Column(Storage="_EINB",DbType="VARCHAR(1) NOT NULL DEFAULT ''")]
public string EINB{get{return _EINB.TrimEnd();}
set{var new_val=ts_tools.cut_utf8_bytes(value.TrimEnd(),1);
   if(new_val==_EINB)return;_EINB=new_val;OnPropertyChanged(cn_EINB);
}}
[Column(Storage="_PRIO",DbType="INT NOT NULL DEFAULT '0'")]
public int PRIO{get{return _PRIO; }
set{var new_val=value;
   if(new_val==_PRIO)return;_PRIO=new_val;OnPropertyChanged(cn_PRIO);
}}
[Column(Storage="_BGRID",DbType="INT NOT NULL DEFAULT '0'")]
public int BGRID{get{return _BGRID; }
set{var new_val=value;
   if(new_val==_BGRID)return;_BGRID=new_val;OnPropertyChanged(cn_BGRID);
}}
[Column(Storage="_MTYP",DbType="VARCHAR(2) NOT NULL DEFAULT ''")]
public string MTYP{get{return _MTYP.TrimEnd();}
set{var new_val=ts_tools.cut_utf8_bytes(value.TrimEnd(),2);
   if(new_val==_MTYP)return;_MTYP=new_val;OnPropertyChanged(cn_MTYP);
}}
[Column(Storage="_YRASTER",DbType="DOUBLE NOT NULL DEFAULT '0'")]
public Dim YRASTER{get{return _YRASTER*Dim.mm;}
set{var new_val=Dim_tools.dim2r(value/Dim.mm);
   if(new_val==_YRASTER)return;_YRASTER=new_val;OnPropertyChanged(cn_YRASTER);
}}
static void do_modify_calc(to_calc calc){
}
/// <summary>
/// res is always empty at the test, so the result is always the base text plus a space and the
/// trimmed NAME.
/// </summary>
public override string ToString()
{
var res="";
if(""==res)    {res=base.ToString();
res+=" "+NAME;}
return res;
}//ToString
/// <summary>
/// Objects built by a non-static descriptor's factory carry dynamic_prop, so metadata is looked up
/// per object and falls back to the shared static_prop.
/// </summary>
public override to_db_prop prop(){return dynamic_prop??static_prop;	}
public override void finalize(){
   base.finalize();
}
/// <summary>
/// The cast throws InvalidCastException for anything that is not a to_grpos. Fields are copied raw,
/// so no setter normalisation or change event runs.
/// </summary>
public override void copy_from(Object src0)
{var src=(to_grpos)src0;
   base.copy_from(src);
   _KDNR=src._KDNR;
   // Shares the same to_kun instance rather than cloning it, so edits through either copy's `kun`
   // affect both.
   _kun=src._kun;
   _NAME=src._NAME;
   _HGES=src._HGES;
   _LGES=src._LGES;
   _TGES=src._TGES;
   _HB=src._HB;
   _LB=src._LB;
   _RAHO=src._RAHO;
   _RAHU=src._RAHU;
   _RAHL=src._RAHL;
   _RAHR=src._RAHR;
   _EINB=src._EINB;
   _PRIO=src._PRIO;
   _BGRID=src._BGRID;
   _MTYP=src._MTYP;
   _YRASTER=src._YRASTER;
   // The dirty state is copied from the source rather than set. The copy counts as modified only
   // if the source did.
   dirty=src.dirty;
}//copy_from
/// <summary>
/// Goes through the public properties, so Dim fields come back scaled and strings trimmed. Unknown
/// names go to the base indexer, which presumably covers id and revision.
/// </summary>
public override object this[string field_name]
{get{switch(ts_tools.lostr(field_name)){
   case cn_KDNR:return KDNR;
   case cn_kun:return kun;
   case cn_NAME:return NAME;
   case cn_HGES:return HGES;
   case cn_LGES:return LGES;
   case cn_TGES:return TGES;
   case cn_HB:return HB;
   case cn_LB:return LB;
   case cn_RAHO:return RAHO;
   case cn_RAHU:return RAHU;
   case cn_RAHL:return RAHL;
   case cn_RAHR:return RAHR;
   case cn_EINB:return EINB;
   case cn_PRIO:return PRIO;
   case cn_BGRID:return BGRID;
   case cn_MTYP:return MTYP;
   case cn_YRASTER:return YRASTER;
   default:return base[field_name];
}}
set{switch(ts_tools.lostr(field_name)){
   // These are unboxing casts, so the boxed value must be exactly the target type. A boxed long
   // for KDNR or a double for HGES throws InvalidCastException.
   case cn_KDNR:KDNR=(int)value;break;
   case cn_kun:kun=(to_kun)value;break;
   case cn_NAME:NAME=(string)(value);break;
   case cn_HGES:HGES=(Dim)(value);break;
   case cn_LGES:LGES=(Dim)(value);break;
   case cn_TGES:TGES=(Dim)(value);break;
   case cn_HB:HB=(Dim)(value);break;
   case cn_LB:LB=(Dim)(value);break;
   case cn_RAHO:RAHO=(Dim)(value);break;
   case cn_RAHU:RAHU=(Dim)(value);break;
   case cn_RAHL:RAHL=(Dim)(value);break;
   case cn_RAHR:RAHR=(Dim)(value);break;
   case cn_EINB:EINB=(string)(value);break;
   case cn_PRIO:PRIO=(int)value;break;
   case cn_BGRID:BGRID=(int)value;break;
   case cn_MTYP:MTYP=(string)(value);break;
   case cn_YRASTER:YRASTER=(Dim)(value);break;
   default:base[field_name]=value;break;
}}}//[]
/// <summary>
/// Emits the raw stored values, so Dim columns are written as plain millimetres.
/// </summary>
public override string as_sql_string(string field_name)
{switch(ts_tools.lostr(field_name)){
   // InvariantCulture keeps '.' as the decimal separator and drops group separators whatever the
   // thread culture. G17 keeps doubles round-trippable, and ints print as plain digits.
   case cn_KDNR:return _KDNR.ToString("G17",System.Globalization.CultureInfo.InvariantCulture);
   // Text columns are routed through ts_tools.quote_sql_string; numbers are inserted unquoted.
   case cn_NAME:return ts_tools.quote_sql_string(_NAME);
   case cn_HGES:return _HGES.ToString("G17",System.Globalization.CultureInfo.InvariantCulture);
   case cn_LGES:return _LGES.ToString("G17",System.Globalization.CultureInfo.InvariantCulture);
   case cn_TGES:return _TGES.ToString("G17",System.Globalization.CultureInfo.InvariantCulture);
   case cn_HB:return _HB.ToString("G17",System.Globalization.CultureInfo.InvariantCulture);
   case cn_LB:return _LB.ToString("G17",System.Globalization.CultureInfo.InvariantCulture);
   case cn_RAHO:return _RAHO.ToString("G17",System.Globalization.CultureInfo.InvariantCulture);
   case cn_RAHU:return _RAHU.ToString("G17",System.Globalization.CultureInfo.InvariantCulture);
   case cn_RAHL:return _RAHL.ToString("G17",System.Globalization.CultureInfo.InvariantCulture);
   case cn_RAHR:return _RAHR.ToString("G17",System.Globalization.CultureInfo.InvariantCulture);
   case cn_EINB:return ts_tools.quote_sql_string(_EINB);
   case cn_PRIO:return _PRIO.ToString("G17",System.Globalization.CultureInfo.InvariantCulture);
   case cn_BGRID:return _BGRID.ToString("G17",System.Globalization.CultureInfo.InvariantCulture);
   case cn_MTYP:return ts_tools.quote_sql_string(_MTYP);
   case cn_YRASTER:return _YRASTER.ToString("G17",System.Globalization.CultureInfo.InvariantCulture);
   default:return base.as_sql_string(field_name);
}}//as_sql_string
public override void odbc2obj(string field_name,object o)
{switch(ts_tools.lostr(field_name)){
   case cn_KDNR:_KDNR=Convert.ToInt32(o);break;
   case cn_NAME:_NAME=get_string(o);break;
   case cn_HGES:_HGES=Convert.ToDouble(o);break;
   case cn_LGES:_LGES=Convert.ToDouble(o);break;
   case cn_TGES:_TGES=Convert.ToDouble(o);break;
   case cn_HB:_HB=Convert.ToDouble(o);break;
   case cn_LB:_LB=Convert.ToDouble(o);break;
   case cn_RAHO:_RAHO=Convert.ToDouble(o);break;
   case cn_RAHU:_RAHU=Convert.ToDouble(o);break;
   case cn_RAHL:_RAHL=Convert.ToDouble(o);break;
   case cn_RAHR:_RAHR=Convert.ToDouble(o);break;
   case cn_EINB:_EINB=get_string(o);break;
   case cn_PRIO:_PRIO=Convert.ToInt32(o);break;
   case cn_BGRID:_BGRID=Convert.ToInt32(o);break;
   case cn_MTYP:_MTYP=get_string(o);break;
   case cn_YRASTER:_YRASTER=Convert.ToDouble(o);break;
   default:base.odbc2obj(field_name,o);break;
}}
/// <summary>
/// Returns raw millimetre doubles and untrimmed strings, mirroring odbc2obj. `kun` is not a column
/// and falls to the base.
/// </summary>
public override object obj2odbc(string field_name)
{switch(ts_tools.lostr(field_name)){
   case cn_KDNR:return _KDNR;
   case cn_NAME:return _NAME;
   case cn_HGES:return _HGES;
   case cn_LGES:return _LGES;
   case cn_TGES:return _TGES;
   case cn_HB:return _HB;
   case cn_LB:return _LB;
   case cn_RAHO:return _RAHO;
   case cn_RAHU:return _RAHU;
   case cn_RAHL:return _RAHL;
   case cn_RAHR:return _RAHR;
   case cn_EINB:return _EINB;
   case cn_PRIO:return _PRIO;
   case cn_BGRID:return _BGRID;
   case cn_MTYP:return _MTYP;
   case cn_YRASTER:return _YRASTER;
   default:return base.obj2odbc(field_name);
}}
/// <summary>
/// This type has no lazily loaded fields (l_lazy is empty), so every name is answered by the base.
/// </summary>
public override bool is_loaded(string field_name)
{switch(ts_tools.lostr(field_name)){
   default:return base.is_loaded(field_name);
}}
/// <summary>
/// Values are the raw backing fields, so Dim entries are millimetre doubles, not Dim objects.
/// extract_dict reads them back in the same form.
/// </summary>
public override Dictionary<string,object> as_dict()
{var res=base.as_dict();
	ts_tools.set_dict(res,cn_KDNR,_KDNR);
	ts_tools.set_dict(res,cn_NAME,_NAME);
	ts_tools.set_dict(res,cn_HGES,_HGES);
	ts_tools.set_dict(res,cn_LGES,_LGES);
	ts_tools.set_dict(res,cn_TGES,_TGES);
	ts_tools.set_dict(res,cn_HB,_HB);
	ts_tools.set_dict(res,cn_LB,_LB);
	ts_tools.set_dict(res,cn_RAHO,_RAHO);
	ts_tools.set_dict(res,cn_RAHU,_RAHU);
	ts_tools.set_dict(res,cn_RAHL,_RAHL);
	ts_tools.set_dict(res,cn_RAHR,_RAHR);
	ts_tools.set_dict(res,cn_EINB,_EINB);
	ts_tools.set_dict(res,cn_PRIO,_PRIO);
	ts_tools.set_dict(res,cn_BGRID,_BGRID);
	ts_tools.set_dict(res,cn_MTYP,_MTYP);
	ts_tools.set_dict(res,cn_YRASTER,_YRASTER);
return res;}//as_dict
/// <summary>
/// Each key is read by ref straight into its backing field, bypassing setters. Incoming text is
/// therefore neither trimmed nor cut, and no change event fires.
/// </summary>
public override void extract_dict(Dictionary<string,object> d)
{base.extract_dict(d);
	ts_tools.try_get_dict(d,cn_KDNR,ref _KDNR);
	ts_tools.try_get_dict(d,cn_NAME,ref _NAME);
	ts_tools.try_get_dict(d,cn_HGES,ref _HGES);
	ts_tools.try_get_dict(d,cn_LGES,ref _LGES);
	ts_tools.try_get_dict(d,cn_TGES,ref _TGES);
	ts_tools.try_get_dict(d,cn_HB,ref _HB);
	ts_tools.try_get_dict(d,cn_LB,ref _LB);
	ts_tools.try_get_dict(d,cn_RAHO,ref _RAHO);
	ts_tools.try_get_dict(d,cn_RAHU,ref _RAHU);
	ts_tools.try_get_dict(d,cn_RAHL,ref _RAHL);
	ts_tools.try_get_dict(d,cn_RAHR,ref _RAHR);
	ts_tools.try_get_dict(d,cn_EINB,ref _EINB);
	ts_tools.try_get_dict(d,cn_PRIO,ref _PRIO);
	ts_tools.try_get_dict(d,cn_BGRID,ref _BGRID);
	ts_tools.try_get_dict(d,cn_MTYP,ref _MTYP);
	ts_tools.try_get_dict(d,cn_YRASTER,ref _YRASTER);
}//extract_dict
/// <summary>
/// Initialised once when the type is first used. create_prop reads to_kun.static_prop here, so
/// to_kun is initialised first.
/// </summary>
public static readonly to_db_prop static_prop=create_prop();
/// <summary>
/// These defaults match the column DEFAULTs in the CREATE statement, so a new object and a freshly
/// inserted row agree.
/// </summary>
protected int _KDNR=0;
protected to_kun _kun=null;
protected string _NAME="";
protected double _HGES=0;
protected double _LGES=0;
protected double _TGES=0;
protected double _HB=0;
protected double _LB=0;
protected double _RAHO=0;
protected double _RAHU=0;
protected double _RAHL=0;
protected double _RAHR=0;
protected string _EINB="";
protected int _PRIO=0;
protected int _BGRID=0;
protected string _MTYP="";
protected double _YRASTER=0;
public to_grpos(){
}//new
//grpos -> to_grpos
}
////////////////////////////////////////////////////////////////////////
}//ns
