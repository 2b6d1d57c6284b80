/*
 * Reads and writes a sectioned INI file with the sections SETTINGS, ROTATION, PERFORATION, LENGTH
 * and DIAMETER, held in one public sub-object per section. read parses the file as code page 1252,
 * matches section and key names against upper-case labels after upstr, and ignores names it does
 * not know. as_list renders the current state back into INI lines in a fixed order, write saves
 * those lines in the same code page, and clone builds an independent copy. read overwrites only
 * what the file contains, so fields from a missing section keep their previous values.
 */
using ns_tools;
using IniParser;
using IniParser.Model;
using System.IO;
using System.Text;
using System.Collections.Generic;
using static ns_tools.ts_tools;
using System.Globalization;
 
namespace ns_clarion {

public class to_sam_ini {

    /// <summary>
    /// The sub-objects are created here, so read can assign their fields without checking for null.
    /// </summary>
    public to_settings settings   = new to_settings  ();
    public to_rotation rotation   = new to_rotation  ();
    public to_perforation perforation = new to_perforation();
    public to_length length       = new to_length    ();
    public to_diameter diameter   = new to_diameter  ();

    public class to_settings {
        public string PRG_NAME="";
        public string VERSION="";
        public string USER="";
        public string DATUM="";        
        public string UHRZEIT ="";        
        public string AUFTRNR="";        
        public string FABRIKNR="";        
        public int OPTIMIZE=0;
        public string MITER="";
    }
    public class to_rotation {
        /// <summary>
        /// Angles in the order of their numeric keys from the ROTATION section.
        /// </summary>
        public tr_angle[] _ = new tr_angle[0];
    }
    public class to_perforation {
        /// <summary>
        /// Values in the order of their numeric keys from the PERFORATION section.
        /// </summary>
        public string[] _ = new string[0];
    }
    public class to_length {
        /// <summary>
        /// Zero stands for an absent value: as_list writes no line for it.
        /// </summary>
        public Dim LEFT  =  0*Dim.mm;
        public Dim RIGHT =  0*Dim.mm;
    }
    public class to_diameter {
        public Dim LEFT  =  0*Dim.mm;
        public Dim RIGHT =  0*Dim.mm;
    }

    /// <summary>
    /// Turns s into a bool, using def when s is empty. It first checks exact matches against no and
    /// yes, then the same words ignoring case, then a fixed list of tokens, and throws on anything
    /// else. Example: s="" with def="Y" becomes "Y", and when yes is "Y" the result is true.
    /// </summary>
    private bool s2q(string s,string no,string yes,string def)
    {
        if(s=="") s=def;
        bool res;
        if(s==no) {
            res=false;
        } else if(s==yes) {
            res=true;
        } else if(string.Compare(s,no,System.StringComparison.InvariantCultureIgnoreCase)==0) {
            res=false;
        } else if(string.Compare(s,yes,System.StringComparison.InvariantCultureIgnoreCase)==0) {
            res=true;
        } else switch(upstr(s)) {
            case "0": case "F": case "FALSE": case "N": case "NO": case "NEIN":
                res=false;
                break;
            case "1": case "T": case "TRUE": case "Y": case "YES": case "J": case "JA":
                res=true;
                break;

            default: throw new System.Exception("Invalid boolean value "+s);
        }
        return res;
    }

    public void read(string n_file)
    {
        var parser = new FileIniDataParser();
        // Allows files that repeat a key to be read instead of making the parser fail.
        parser.Parser.Configuration.AllowDuplicateKeys=true;
        IniData d = parser.ReadFile(n_file,Encoding.GetEncoding(1252));

        foreach(SectionData sd in d.Sections) {
            switch(upstr(sd.SectionName)) {
                case "SETTINGS":
                    foreach(KeyData kd in sd.Keys) {
                        switch(upstr(kd.KeyName)) {
                            case "PRG_NAME": settings.PRG_NAME=kd.Value; break;
                            case "VERSION": settings.VERSION=kd.Value; break;
                            case "USER": settings.USER=kd.Value; break;
                            case "DATUM": settings.DATUM=kd.Value; break;
                            case "UHRZEIT": settings.UHRZEIT=kd.Value; break;
                            case "AUFTRNR": settings.AUFTRNR=kd.Value; break;
                            case "FABRIKNR": settings.FABRIKNR=kd.Value; break;
                            case "OPTIMIZE": settings.OPTIMIZE=s2i(kd.Value); break;
                            case "MITER": settings.MITER=kd.Value; break;

                            // Keys with empty names are skipped, and unknown keys fall through to
                            // nop, so unknown input is ignored without an error.
                            case "": break;
                            default: nop(); break;
                        }
                    }
                    break;
                case "ROTATION":
                    // Collects the entries keyed by number so they come out in ascending order
                    // even if the file lists them out of order. If two keys give the same number,
                    // Add throws.
                    SortedDictionary<int,tr_angle> rot=new SortedDictionary<int, tr_angle>();
                    foreach(KeyData kd in sd.Keys) {
                        switch(upstr(kd.KeyName)) {                                
                            case "":
                                break;
                            // The empty-name case comes before this one, so KeyName[0] is not read
                            // from an empty name.
                            case var _ when is_digit(kd.KeyName[0]): 
                                rot.Add(s2i(kd.KeyName),new tr_angle{deg=s2r(kd.Value)});
                                break;

                            default: nop(); break;
                        }
                    }
                    // Gaps in the numbering are closed. For example, keys 1, 5 and 3 become
                    // indices 0, 1 and 2 in the order 1, 3, 5. as_list then writes them back as 0,
                    // 1 and 2.
                    rotation._=new tr_angle[rot.Count];
                    int i=0;
                    foreach(KeyValuePair<int,tr_angle> kvp in rot) {
                        rotation._[i]=kvp.Value; ++i;
                    }
                    break;
                
                case "PERFORATION":
                    SortedDictionary<int,string> perf=new SortedDictionary<int, string>();
                    foreach(KeyData kd in sd.Keys) {
                        switch(upstr(kd.KeyName)) {
                            case "":
                                break;
                            case var _ when is_digit(kd.KeyName[0]):
                                perf.Add(s2i(kd.KeyName),kd.Value);
                                break;
                            
                            default: nop(); break;
                        }
                    }
                    // Same renumbering as for ROTATION: the sorted values are packed into a new
                    // array starting at index 0.
                    perforation._=new string[perf.Count];
                    int j=0;
                    foreach(KeyValuePair<int,string> kvp in perf) {
                        perforation._[j]=kvp.Value;
                        ++j;
                    }
                    break;
                
                case "LENGTH":
                    foreach(KeyData kd in sd.Keys) {
                        switch(upstr(kd.KeyName)) {
                            // The number in the file is taken as millimetres. For example,
                            // LEFT=12.5 gives 12.5*Dim.mm.
                            case "LEFT": length.LEFT=s2r(kd.Value)*Dim.mm; break;
                            case "RIGHT": length.RIGHT=s2r(kd.Value)*Dim.mm; break;                            

                            case "": break;
                            default: nop(); break;
                        }
                    }
                    break;

                case "DIAMETER":
                    foreach(KeyData kd in sd.Keys) {
                        switch(upstr(kd.KeyName)) {
                            case "LEFT": diameter.LEFT=s2r(kd.Value)*Dim.mm; break;
                            case "RIGHT": diameter.RIGHT=s2r(kd.Value)*Dim.mm; break;                            

                            case "": break;
                            default: nop(); break;
                        }
                    }
                    break;

                case "": break;
                default: nop(); break;
            }
        }
    }

    private string format_float(float x) {
        // Invariant culture keeps the decimal point a '.' whatever the machine's locale is.
        return x.ToString("G7",CultureInfo.InvariantCulture);
    }
    private string format_double(double x) {
        return x.ToString("G15",CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Each section header is followed by its entries and a blank line. SETTINGS is always written
    /// in full, even when its values are empty.
    /// </summary>
    public List<string> as_list()
    {
        List<string> l=new List<string>();

        l.Add("[SETTINGS]");
        l.Add("PRG_NAME="+settings.PRG_NAME);
        l.Add("VERSION="+settings.VERSION);
        l.Add("USER="+settings.USER);
        l.Add("DATUM="+settings.DATUM);
        l.Add("UHRZEIT="+settings.UHRZEIT);
        l.Add("AUFTRNR="+settings.AUFTRNR);
        l.Add("FABRIKNR="+settings.FABRIKNR);
        l.Add("OPTIMIZE="+settings.OPTIMIZE.ToString());
        l.Add("MITER="+settings.MITER);
        l.Add("");

        l.Add("[ROTATION]");
        // Keys are the array positions starting at 0, so the numbering read from the file is not
        // kept. G15 with invariant culture writes 90.5 as "90.5".
        for(int i=0;i<rotation._.Length;++i) l.Add(i.ToString()+"="+format_double(rotation._[i].deg));
        l.Add("");

        l.Add("[PERFORATION]");
        for(int i=0;i<perforation._.Length;++i) l.Add(i.ToString()+"="+perforation._[i]);
        l.Add("");

        l.Add("[LENGTH]");
        // Zero values are left out, so on reading back the field keeps whatever it held before.
        // The value is divided by Dim.mm, so 12.5*Dim.mm is written as "LEFT=12.5".
        if(length.LEFT !=0*Dim.mm) l.Add("LEFT="+format_double(Dim_tools.dim2r(length.LEFT/Dim.mm)));
        if(length.RIGHT!=0*Dim.mm) l.Add("RIGHT="+format_double(Dim_tools.dim2r(length.RIGHT/Dim.mm)));
        l.Add("");

        l.Add("[DIAMETER]");
        if(diameter.LEFT !=0*Dim.mm) l.Add("LEFT="+format_double(Dim_tools.dim2r(diameter.LEFT/Dim.mm)));
        if(diameter.RIGHT!=0*Dim.mm) l.Add("RIGHT="+format_double(Dim_tools.dim2r(diameter.RIGHT/Dim.mm)));
        l.Add("");

        return l;
    }

    public void write(string n_file) {
        // Uses the same code page 1252 as read, so text written here reads back unchanged.
        System.IO.File.WriteAllLines(n_file,as_list().ToArray(),Encoding.GetEncoding(1252));
    }

    public to_sam_ini clone() {
        to_sam_ini res=new to_sam_ini();

        res.settings.PRG_NAME=settings.PRG_NAME;
        res.settings.VERSION=settings.VERSION;
        res.settings.USER=settings.USER;
        res.settings.DATUM=settings.DATUM;
        res.settings.UHRZEIT=settings.UHRZEIT;
        res.settings.AUFTRNR=settings.AUFTRNR;
        res.settings.FABRIKNR=settings.FABRIKNR;
        res.settings.OPTIMIZE=settings.OPTIMIZE;
        res.settings.MITER=settings.MITER;

        // The clone gets new arrays, so replacing or resizing in one object leaves the other's
        // array alone. The elements themselves are assigned as they are.
        res.rotation._=new tr_angle[rotation._.Length];
        for(int i=0;i<rotation._.Length;++i) res.rotation._[i]=rotation._[i];

        res.perforation._=new string[perforation._.Length];
        for(int i=0;i<perforation._.Length;++i) res.perforation._[i]=perforation._[i];

        res.length.LEFT=length.LEFT;
        res.length.RIGHT=length.RIGHT;
        
        res.diameter.LEFT=diameter.LEFT;
        res.diameter.RIGHT=diameter.RIGHT;

        return res;
    }

}

}
