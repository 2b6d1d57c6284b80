/*
 * Holds an INI file with [SETTINGS], [DATA], [EDIT] and [FUSS] sections in memory. read parses the
 * file with IniParser and copies each recognised key into a field of the settings or data object.
 * as_list turns those fields back into INI lines in a fixed order, write saves those lines, and
 * clone builds a second instance with the same values. Both file directions use code page 1252.
 * Most values stay raw strings; a few become int or ns_tools.Dim values. Keys and sections that
 * read does not name are dropped, so a read followed by a write keeps only the listed keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ns_clarion
{
    /// <example>
    /// var i1 = new to_cam_ini();
    /// var i2 = new to_cam_ini();
    /// i1.read("c:/cam.ini");
    /// i2.data.REVISON = i1.data.REVISON + 1;
    /// </example>

    public class to_cam_ini
    {
        /// <summary>
        /// Holds the [SETTINGS] section. Each field matches the key of the same name, starts as an
        /// empty string and changes only through read, clone or direct assignment.
        /// </summary>
        public class to_settings
        {
            /// <summary>
            /// PRG_NAME through BEARBMOD are read and written verbatim, with no conversion in
            /// either direction.
            /// </summary>
            public string PRG_NAME = "";
            public string VERSION = "";
            public string MANDANT = "";
            public string USER = "";
            public string DATUM = "";
            public string UHRZEIT = "";
            public string PRG_TEIL = "";
            public string AUFTRNR = "";
            public string FABRIKNR = "";
            public string BEARBMOD = "";
        }
        /// <summary>
        /// Holds the [DATA] section, one field per key. Most fields keep the raw text of the file.
        /// REVISON, LOETSTELLEN, LAMHUBZAHL and LAMSCHNITTE are int, and GEWLAMELLEN, GEWGESAMT,
        /// EINDURCH, AUSDURCH, BETRIEBSDRUCK and PRUEFDRUCK are ns_tools.Dim values. A new field
        /// must be added in four places to survive a round trip: here, in the DATA switch of read,
        /// in as_list and in clone.
        /// </summary>
        public class to_data
        {
            /// <summary>
            /// AUFTRNR and FABRIKNR also exist in to_settings. The two copies are separate fields,
            /// and each is filled only from its own section.
            /// </summary>
            public string AUFTRNR = "";
            public string FABRIKNR = "";
            /// <summary>
            /// The key is spelled REVISON both in read and in as_list, so renaming it in only one
            /// place would stop the value from surviving a read and write. It is parsed with s2i
            /// and written back with ToString().
            /// </summary>
            public int REVISON = 0;
            public string FIRMA = "";
            public string KDNR = "";
            public string BESTELLNR = "";
            public string ROHRTYP = "";
            public string EILKZ = "";
            public string PRIOKZ = "";
            public string PRIOTXT = "";
            public string PRIOARB = "";
            public string AKTDATUM = "";
            public string AKTZEIT = "";
            public string LIEFERT = "";
            public string TERMINKW = "";
            public string WERKI = "";
            public string WERKII = "";
            public string ZUSATZARBEIT = "";
            public string ZUSATZARBTEXT = "";
            public string ZUINFO = "";
            public string BLUNTERB = "";
            public string BLECH = "";
            public string BLECH_E = "";
            public string BLZEIT = "";
            public string BLZEIT_E = "";
            public string BLDIFF = "";
            public string BLARBEIT = "";
            public string KAUNTERB = "";
            public string KANTEN = "";
            public string KANTEN_E = "";
            public string KAZEIT = "";
            public string KAZEIT_E = "";
            public string G_KANTZEIT = "";
            public string KADIFF = "";
            public string KAARBEIT = "";
            public string HAUNTERB = "";
            public string HAARN = "";
            public string HAARN_E = "";
            public string HAZEIT = "";
            public string HAZEIT_E = "";
            public string G_HAARZEIT = "";
            public string HADIFF = "";
            public string HAARBEIT = "";
            public string LAUNTERB = "";
            public string LAMELLE = "";
            public string LAMELLE_E = "";
            public string LAZEIT = "";
            public string LAZEIT_E = "";
            public string G_LAMZEIT = "";
            public string G_MONZEIT = "";
            public string LADIFF = "";
            public string LAARBEIT = "";
            public string SAUNTERB = "";
            public string SAMLER = "";
            public string SAMLER_E = "";
            public string SAZEIT = "";
            public string SAZEIT_E = "";
            public string G_SAMZEIT = "";
            public string SADIFF = "";
            public string SAARBEIT = "";
            public string AWUNTERB = "";
            public string AUFWEIT = "";
            public string AUFWEIT_E = "";
            public string AWZEIT = "";
            public string AWZEIT_E = "";
            public string G_AUWZEIT = "";
            public string AWDIFF = "";
            public string AWARBEIT = "";
            public string LOUNTERB = "";
            public string LOETARB = "";
            public string LOETARB_E = "";
            public string LOZEIT = "";
            public string LOZEIT_E = "";
            public string LOETZEIT = "";
            public string LODIFF = "";
            public string LOARBEIT = "";
            public string DRUNTERB = "";
            public string DRUCKPR = "";
            public string DRUCKPR_E = "";
            public string DRZEIT = "";
            public string DRZEIT_E = "";
            public string G_DRUZEIT = "";
            public string DRDIFF = "";
            public string DRARBEIT = "";
            public string UNDICHT = "";
            public string VSUNTERB = "";
            public string VERSAND = "";
            public string VSZEIT = "";
            public string VSZEIT_E = "";
            public string VSDIFF = "";
            public string VSARBEIT = "";
            public string VNAME = "";
            public string VBEZEICH = "";
            public string VSTRASSE = "";
            public string VLAND = "";
            public string VPLZ = "";
            public string VORT = "";
            public string FIXSTR = "";
            public string FIXDATUM = "";
            public string WTTYP = "";
            public string VERSDART = "";
            public string VERSARTKEY = "";
            public string BEARBEIT = "";
            public string HANDSKZBL = "";
            public string GEWRAHMEN = "";
            public string RAMAT = "";
            public string BLSTRING = "";
            public string BLZAHL = "";
            public string GEWSAMMLER = "";
            public string SAMAT = "";
            /// <summary>
            /// Starts as zero times Dim.kg rather than a bare number, so it already holds the unit
            /// that as_list divides by when it writes the key.
            /// </summary>
            public ns_tools.Dim GEWLAMELLEN = 0.0 * ns_tools.Dim.kg;
            public string LAMAT = "";
            public string GEWHAARNADEL = "";
            public string GEWPPPROFIL = "";
            public ns_tools.Dim GEWGESAMT = 0.0 * ns_tools.Dim.kg;
            public string VOLGESAMT = "";
            public string WTL = "";
            public string WTH = "";
            public string WTT = "";
            public string STCK_BL = "";
            public string ANZGRHAAR = "";
            public string ANZKLHAAR = "";
            public string HAARTYP = "";
            public string LANGHAAR = "";
            public string LAMELLENTYP = "";
            public string LBERIPPT = "";
            public string VENTURI = "";
            /// <summary>
            /// EINDURCH and AUSDURCH hold Dim.mm. read multiplies the parsed number by it and
            /// as_list divides by it, so both places must use the same unit or the written numbers
            /// would change scale.
            /// </summary>
            public ns_tools.Dim EINDURCH = 0.0 * ns_tools.Dim.mm;
            public ns_tools.Dim AUSDURCH = 0.0 * ns_tools.Dim.mm;
            public string SAMART = "";
            /// <summary>
            /// Parsed with s2i on reading and written with ToString(). It stays 0 when the file has
            /// no such key.
            /// </summary>
            public int LOETSTELLEN = 0;
            public string KKREISE = "";
            public string LAMLISTE = "";
            public string LAMBEARBEITER = "";
            public string LAMDATUM = "";
            public string LAMELLENZAHL = "";
            public int LAMHUBZAHL = 0;
            public int LAMSCHNITTE = 0;
            /// <summary>
            /// BETRIEBSDRUCK and PRUEFDRUCK hold Dim.bar. The unit is applied and removed the same
            /// way as for the other Dim fields.
            /// </summary>
            public ns_tools.Dim BETRIEBSDRUCK = 0.0 * ns_tools.Dim.bar;
            public ns_tools.Dim PRUEFDRUCK = 0.0 * ns_tools.Dim.bar;
            public string AUSGELAGERT = "";
            public string AUSG_DATUM = "";
            public string EING_DATUM = "";
            public string AUS_MEMO = "";
            public string CAKMEMO = "";
            public string PRIOMEMO = "";
        } // class

        /// <summary>
        /// Has no fields. Keys under [EDIT] are visited by read but not kept, and as_list writes
        /// only the section header.
        /// </summary>
        public class to_edit
        {
        }

        /// <summary>
        /// Has no fields. Keys under [FUSS] are visited by read but not kept, and as_list writes
        /// only the header.
        /// </summary>
        public class to_fuss
        {
        }

        /// <summary>
        /// The four section objects are created with the instance, and none of the methods here
        /// replaces them. read fills them in place, so a second read on the same instance
        /// overwrites only the keys present in the new file and leaves every other field as it was.
        /// </summary>
        public to_settings settings = new to_settings();
        public to_data data = new to_data();
        public to_edit edit = new to_edit();
        public to_fuss fuss = new to_fuss();

        /// <summary>
        /// Turns a text flag into a bool. An empty string is first replaced by def. s is then
        /// tested against no and yes exactly, then against them ignoring case, and last, after
        /// upstr, against a fixed list of tokens. For example, s2q("ja", "N", "J", "N") fails the
        /// exact and ignore-case tests, becomes "JA" and gives true. s2q("", "0", "1", "1") takes
        /// def and matches yes exactly. Text that matches nothing throws.
        /// </summary>
        bool s2q(string s, string no, string yes, string def)
        {
            // Only the empty string takes the default; any other text, blank or not, goes on to
            // the later tests.
            if (s == "")
            {
                s = def;
            }

            // d is left unassigned here. Every branch below either sets it or throws, which C#'s
            // definite assignment rule checks at compile time.
            bool d;
            // no is tested before yes at every stage, so if a caller passes the same text for
            // both, the answer is false. The exact tests come first so that a no and yes differing
            // only in case, such as "n" and "N", still give different results.
            if (s == no)
            {
                d = false;
            }
            else if (s == yes)
            {
                d = true;
            }
            else if (string.Compare(s, no, StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                // Reached only when both exact tests failed. InvariantCultureIgnoreCase makes
                // "nein" match a no of "NEIN" the same way whatever the machine culture is.
                d = false;
            }
            else if (string.Compare(s, yes, StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                d = true;
            }
            else switch (ns_tools.ts_tools.upstr(s))
            {
                // This fixed list is consulted only after the caller's own tokens, so those tokens
                // take precedence. For example, with no = "1", the input "1" gives false, not
                // true.
                case "0":
                case "F":
                case "FALSE":
                case "N":
                case "NO":
                case "NEIN":
                    d = false;
                    break;
                case "1":
                case "T":
                case "TRUE":
                case "Y":
                case "YES":
                case "J":
                case "JA":
                    d = true;
                    break;
                default:
                    // The message holds the text after the default was applied, so an empty input
                    // is reported as the def value.
                    throw new System.Exception("Invalid boolean value " + s);
            } // switch

            return d;
        } // s2q

        /// <summary>
        /// Loads n_file, decoded as code page 1252, and copies its values into settings and data.
        /// Section and key names are passed through upstr and compared with upper-case labels, and
        /// values are stored as the parser returns them. Fields whose key is absent keep their
        /// current value. On runtimes where code page 1252 is not built in, its encoding provider
        /// must be registered before this call, or GetEncoding throws.
        /// </summary>
        public void read(string n_file)
        {
            // Create a new instance of the FileIniDataParser class.
            var fileIniDataParser = new IniParser.FileIniDataParser();

            // Lets a file with a repeated key load; without this, IniParser stops with an
            // exception at the repeat. Which of the repeated values reaches the loop below is left
            // to the parser's other settings.
            fileIniDataParser.Parser.Configuration.AllowDuplicateKeys = true;

            // Parse the ini file
            var iniData = fileIniDataParser.ReadFile(n_file, Encoding.GetEncoding(1252));

            // Each section is dispatched on its name. Every case is a plain assignment, so when
            // the same field is set twice, the one handled later wins.
            foreach (var section in iniData.Sections)
            {
                // upstr is applied so that headers can be compared with the upper-case labels
                // below. A header whose upstr form matches none of them is ignored.
                switch (ns_tools.ts_tools.upstr(section.SectionName))
                {
                    case "SETTINGS":
                        {
                            foreach (var n in section.Keys)
                            {
                                // Each case assigns one field and breaks, so the order of keys in
                                // the file does not matter unless a key repeats.
                                switch (ns_tools.ts_tools.upstr(n.KeyName))
                                {
                                    case "PRG_NAME": settings.PRG_NAME = n.Value; break;
                                    case "VERSION": settings.VERSION = n.Value; break;
                                    case "MANDANT": settings.MANDANT = n.Value; break;
                                    case "USER": settings.USER = n.Value; break;
                                    case "DATUM": settings.DATUM = n.Value; break;
                                    case "UHRZEIT": settings.UHRZEIT = n.Value; break;
                                    case "PRG_TEIL": settings.PRG_TEIL = n.Value; break;
                                    case "AUFTRNR": settings.AUFTRNR = n.Value; break;
                                    case "FABRIKNR": settings.FABRIKNR = n.Value; break;
                                    case "BEARBMOD": settings.BEARBMOD = n.Value; break;
                                    // Keys with an empty name are skipped here, and unknown keys
                                    // go to the default branch; neither touches any field, so
                                    // their values are lost.
                                    case "": break;
                                    default: ns_tools.ts_tools.nop(); break;
                                } // switch
                            } // foreach
                        }
                        break;
                    case "DATA":
                        {
                            foreach (var n in section.Keys)
                            {
                                switch (ns_tools.ts_tools.upstr(n.KeyName))
                                {
                                    // Most DATA keys are copied as raw text. Only the numeric
                                    // cases below convert, so text such as "007" in FABRIKNR stays
                                    // exactly as written.
                                    case "AUFTRNR": data.AUFTRNR = n.Value; break;
                                    case "FABRIKNR": data.FABRIKNR = n.Value; break;
                                    // Converted with s2i; whatever s2i returns for text that is
                                    // not a number ends up in the field.
                                    case "REVISON": data.REVISON = ns_tools.ts_tools.s2i(n.Value); break;
                                    case "FIRMA": data.FIRMA = n.Value; break;
                                    case "KDNR": data.KDNR = n.Value; break;
                                    case "BESTELLNR": data.BESTELLNR = n.Value; break;
                                    case "ROHRTYP": data.ROHRTYP = n.Value; break;
                                    case "EILKZ": data.EILKZ = n.Value; break;
                                    case "PRIOKZ": data.PRIOKZ = n.Value; break;
                                    case "PRIOTXT": data.PRIOTXT = n.Value; break;
                                    case "PRIOARB": data.PRIOARB = n.Value; break;
                                    case "AKTDATUM": data.AKTDATUM = n.Value; break;
                                    case "AKTZEIT": data.AKTZEIT = n.Value; break;
                                    case "LIEFERT": data.LIEFERT = n.Value; break;
                                    case "TERMINKW": data.TERMINKW = n.Value; break;
                                    case "WERKI": data.WERKI = n.Value; break;
                                    case "WERKII": data.WERKII = n.Value; break;
                                    case "ZUSATZARBEIT": data.ZUSATZARBEIT = n.Value; break;
                                    case "ZUSATZARBTEXT": data.ZUSATZARBTEXT = n.Value; break;
                                    case "ZUINFO": data.ZUINFO = n.Value; break;
                                    case "BLUNTERB": data.BLUNTERB = n.Value; break;
                                    case "BLECH": data.BLECH = n.Value; break;
                                    case "BLECH_E": data.BLECH_E = n.Value; break;
                                    case "BLZEIT": data.BLZEIT = n.Value; break;
                                    case "BLZEIT_E": data.BLZEIT_E = n.Value; break;
                                    case "BLDIFF": data.BLDIFF = n.Value; break;
                                    case "BLARBEIT": data.BLARBEIT = n.Value; break;
                                    case "KAUNTERB": data.KAUNTERB = n.Value; break;
                                    case "KANTEN": data.KANTEN = n.Value; break;
                                    case "KANTEN_E": data.KANTEN_E = n.Value; break;
                                    case "KAZEIT": data.KAZEIT = n.Value; break;
                                    case "KAZEIT_E": data.KAZEIT_E = n.Value; break;
                                    case "G_KANTZEIT": data.G_KANTZEIT = n.Value; break;
                                    case "KADIFF": data.KADIFF = n.Value; break;
                                    case "KAARBEIT": data.KAARBEIT = n.Value; break;
                                    case "HAUNTERB": data.HAUNTERB = n.Value; break;
                                    case "HAARN": data.HAARN = n.Value; break;
                                    case "HAARN_E": data.HAARN_E = n.Value; break;
                                    case "HAZEIT": data.HAZEIT = n.Value; break;
                                    case "HAZEIT_E": data.HAZEIT_E = n.Value; break;
                                    case "G_HAARZEIT": data.G_HAARZEIT = n.Value; break;
                                    case "HADIFF": data.HADIFF = n.Value; break;
                                    case "HAARBEIT": data.HAARBEIT = n.Value; break;
                                    case "LAUNTERB": data.LAUNTERB = n.Value; break;
                                    case "LAMELLE": data.LAMELLE = n.Value; break;
                                    case "LAMELLE_E": data.LAMELLE_E = n.Value; break;
                                    case "LAZEIT": data.LAZEIT = n.Value; break;
                                    case "LAZEIT_E": data.LAZEIT_E = n.Value; break;
                                    case "G_LAMZEIT": data.G_LAMZEIT = n.Value; break;
                                    case "G_MONZEIT": data.G_MONZEIT = n.Value; break;
                                    case "LADIFF": data.LADIFF = n.Value; break;
                                    case "LAARBEIT": data.LAARBEIT = n.Value; break;
                                    case "SAUNTERB": data.SAUNTERB = n.Value; break;
                                    case "SAMLER": data.SAMLER = n.Value; break;
                                    case "SAMLER_E": data.SAMLER_E = n.Value; break;
                                    case "SAZEIT": data.SAZEIT = n.Value; break;
                                    case "SAZEIT_E": data.SAZEIT_E = n.Value; break;
                                    case "G_SAMZEIT": data.G_SAMZEIT = n.Value; break;
                                    case "SADIFF": data.SADIFF = n.Value; break;
                                    case "SAARBEIT": data.SAARBEIT = n.Value; break;
                                    case "AWUNTERB": data.AWUNTERB = n.Value; break;
                                    case "AUFWEIT": data.AUFWEIT = n.Value; break;
                                    case "AUFWEIT_E": data.AUFWEIT_E = n.Value; break;
                                    case "AWZEIT": data.AWZEIT = n.Value; break;
                                    case "AWZEIT_E": data.AWZEIT_E = n.Value; break;
                                    case "G_AUWZEIT": data.G_AUWZEIT = n.Value; break;
                                    case "AWDIFF": data.AWDIFF = n.Value; break;
                                    case "AWARBEIT": data.AWARBEIT = n.Value; break;
                                    case "LOUNTERB": data.LOUNTERB = n.Value; break;
                                    case "LOETARB": data.LOETARB = n.Value; break;
                                    case "LOETARB_E": data.LOETARB_E = n.Value; break;
                                    case "LOZEIT": data.LOZEIT = n.Value; break;
                                    case "LOZEIT_E": data.LOZEIT_E = n.Value; break;
                                    case "LOETZEIT": data.LOETZEIT = n.Value; break;
                                    case "LODIFF": data.LODIFF = n.Value; break;
                                    case "LOARBEIT": data.LOARBEIT = n.Value; break;
                                    case "DRUNTERB": data.DRUNTERB = n.Value; break;
                                    case "DRUCKPR": data.DRUCKPR = n.Value; break;
                                    case "DRUCKPR_E": data.DRUCKPR_E = n.Value; break;
                                    case "DRZEIT": data.DRZEIT = n.Value; break;
                                    case "DRZEIT_E": data.DRZEIT_E = n.Value; break;
                                    case "G_DRUZEIT": data.G_DRUZEIT = n.Value; break;
                                    case "DRDIFF": data.DRDIFF = n.Value; break;
                                    case "DRARBEIT": data.DRARBEIT = n.Value; break;
                                    case "UNDICHT": data.UNDICHT = n.Value; break;
                                    case "VSUNTERB": data.VSUNTERB = n.Value; break;
                                    case "VERSAND": data.VERSAND = n.Value; break;
                                    case "VSZEIT": data.VSZEIT = n.Value; break;
                                    case "VSZEIT_E": data.VSZEIT_E = n.Value; break;
                                    case "VSDIFF": data.VSDIFF = n.Value; break;
                                    case "VSARBEIT": data.VSARBEIT = n.Value; break;
                                    case "VNAME": data.VNAME = n.Value; break;
                                    case "VBEZEICH": data.VBEZEICH = n.Value; break;
                                    case "VSTRASSE": data.VSTRASSE = n.Value; break;
                                    case "VLAND": data.VLAND = n.Value; break;
                                    case "VPLZ": data.VPLZ = n.Value; break;
                                    case "VORT": data.VORT = n.Value; break;
                                    case "FIXSTR": data.FIXSTR = n.Value; break;
                                    case "FIXDATUM": data.FIXDATUM = n.Value; break;
                                    case "WTTYP": data.WTTYP = n.Value; break;
                                    case "VERSDART": data.VERSDART = n.Value; break;
                                    case "VERSARTKEY": data.VERSARTKEY = n.Value; break;
                                    case "BEARBEIT": data.BEARBEIT = n.Value; break;
                                    case "HANDSKZBL": data.HANDSKZBL = n.Value; break;
                                    case "GEWRAHMEN": data.GEWRAHMEN = n.Value; break;
                                    case "RAMAT": data.RAMAT = n.Value; break;
                                    case "BLSTRING": data.BLSTRING = n.Value; break;
                                    case "BLZAHL": data.BLZAHL = n.Value; break;
                                    case "GEWSAMMLER": data.GEWSAMMLER = n.Value; break;
                                    case "SAMAT": data.SAMAT = n.Value; break;
                                    // Weight keys are converted with s2r and multiplied by Dim.kg,
                                    // so the field holds a value with a unit rather than a bare
                                    // number. as_list divides by the same unit to recover the
                                    // number.
                                    case "GEWLAMELLEN": data.GEWLAMELLEN = ns_tools.ts_tools.s2r(n.Value) * ns_tools.Dim.kg; break;
                                    case "LAMAT": data.LAMAT = n.Value; break;
                                    case "GEWHAARNADEL": data.GEWHAARNADEL = n.Value; break;
                                    case "GEWPPPROFIL": data.GEWPPPROFIL = n.Value; break;
                                    case "GEWGESAMT": data.GEWGESAMT = ns_tools.ts_tools.s2r(n.Value) * ns_tools.Dim.kg; break;
                                    case "VOLGESAMT": data.VOLGESAMT = n.Value; break;
                                    case "WTL": data.WTL = n.Value; break;
                                    case "WTH": data.WTH = n.Value; break;
                                    case "WTT": data.WTT = n.Value; break;
                                    case "STCK_BL": data.STCK_BL = n.Value; break;
                                    case "ANZGRHAAR": data.ANZGRHAAR = n.Value; break;
                                    case "ANZKLHAAR": data.ANZKLHAAR = n.Value; break;
                                    case "HAARTYP": data.HAARTYP = n.Value; break;
                                    case "LANGHAAR": data.LANGHAAR = n.Value; break;
                                    case "LAMELLENTYP": data.LAMELLENTYP = n.Value; break;
                                    case "LBERIPPT": data.LBERIPPT = n.Value; break;
                                    case "VENTURI": data.VENTURI = n.Value; break;
                                    // The same pattern with Dim.mm. If s2r returns 12.5 for a file
                                    // value of "12.5", the field becomes 12.5 * Dim.mm, and
                                    // as_list, dividing by Dim.mm, writes 12.5 again.
                                    case "EINDURCH": data.EINDURCH = ns_tools.ts_tools.s2r(n.Value) * ns_tools.Dim.mm;break;
                                    case "AUSDURCH": data.AUSDURCH = ns_tools.ts_tools.s2r(n.Value) * ns_tools.Dim.mm;break;
                                    case "SAMART": data.SAMART = n.Value; break;
                                    // LOETSTELLEN, LAMHUBZAHL and LAMSCHNITTE are the other int
                                    // fields and are parsed with s2i, like REVISON.
                                    case "LOETSTELLEN": data.LOETSTELLEN = ns_tools.ts_tools.s2i(n.Value); break;
                                    case "KKREISE": data.KKREISE = n.Value; break;
                                    case "LAMLISTE": data.LAMLISTE = n.Value; break;
                                    case "LAMBEARBEITER": data.LAMBEARBEITER = n.Value; break;
                                    case "LAMDATUM": data.LAMDATUM = n.Value; break;
                                    case "LAMELLENZAHL": data.LAMELLENZAHL = n.Value; break;
                                    case "LAMHUBZAHL": data.LAMHUBZAHL = ns_tools.ts_tools.s2i(n.Value); break;
                                    case "LAMSCHNITTE": data.LAMSCHNITTE = ns_tools.ts_tools.s2i(n.Value); break;
                                    // Pressures are converted with s2r and Dim.bar, mirrored by
                                    // the division in as_list.
                                    case "BETRIEBSDRUCK": data.BETRIEBSDRUCK = ns_tools.ts_tools.s2r(n.Value) * ns_tools.Dim.bar; break;
                                    case "PRUEFDRUCK": data.PRUEFDRUCK = ns_tools.ts_tools.s2r(n.Value) * ns_tools.Dim.bar; break;
                                    case "AUSGELAGERT": data.AUSGELAGERT = n.Value; break;
                                    case "AUSG_DATUM": data.AUSG_DATUM = n.Value; break;
                                    case "EING_DATUM": data.EING_DATUM = n.Value; break;
                                    case "AUS_MEMO": data.AUS_MEMO = n.Value; break;
                                    case "CAKMEMO": data.CAKMEMO = n.Value; break;
                                    case "PRIOMEMO": data.PRIOMEMO = n.Value; break;
                                    // As in SETTINGS, empty and unknown key names leave data
                                    // unchanged.
                                    case "": break;
                                    default: ns_tools.ts_tools.nop(); break;
                                } // switch
                            } // foreach
                        }
                        break;
                    // [EDIT] and [FUSS] keys are walked and matched, but every branch discards
                    // them because to_edit and to_fuss have no fields to receive values.
                    case "EDIT":
                        {
                            foreach (var n in section.Keys)
                            {
                                switch (ns_tools.ts_tools.upstr(n.KeyName))
                                {
                                    case "": break;
                                    default: ns_tools.ts_tools.nop(); break;
                                } // switch
                            } // foreach
                        }
                        break;
                    case "FUSS":
                        {
                            foreach (var n in section.Keys)
                            {
                                switch (ns_tools.ts_tools.upstr(n.KeyName))
                                {
                                    case "": break;
                                    default: ns_tools.ts_tools.nop(); break;
                                } // switch
                            } // foreach
                        }
                        break;
                    // A section whose name is empty after upstr is skipped, and any other unknown
                    // section goes to the default branch and is likewise ignored.
                    case "": break; // "empty" section
                    default: ns_tools.ts_tools.nop(); break;
                } // switch
            } // foreach
        } // read

        /// <summary>
        /// Formats a float with up to seven significant digits in the invariant culture, so the
        /// decimal separator is a dot on every machine. 1.5f gives "1.5", and 1234567.8f, stored as
        /// 1234567.75, gives "1234568".
        /// </summary>
        string format_float(float x)
        {
            return x.ToString("G7", System.Globalization
                                    .CultureInfo
                                    .InvariantCulture);
        } // format_float

        /// <summary>
        /// Formats a double with up to 15 significant digits and a dot separator, regardless of the
        /// thread culture; under a German culture, plain ToString() would write "1,5" instead.
        /// Digits past the fifteenth are rounded away: 0.1 + 0.2, stored as 0.30000000000000004, is
        /// written as 0.3, and 1e20 is written as 1E+20.
        /// </summary>
        string format_double(double x)
        {
            return x.ToString("G15", System.Globalization
                                    .CultureInfo
                                    .InvariantCulture);
        } // format_double

        /// <summary>
        /// Builds the complete file text, one string per line: a bracketed header, one KEY=value
        /// line per field, and a blank line closing each section. Every known key is written even
        /// when its value is empty, as "KEY=". String values are appended exactly as stored.
        /// </summary>
        public List<String> as_list()
        {
            List<String> l = new List<string>();
            // The order here is the order of the written file. read does not depend on key order,
            // so lines can be rearranged without breaking a later read of the result.
            l.Add(@"[SETTINGS]");
            l.Add(@"PRG_NAME=" + settings.PRG_NAME);
            l.Add(@"VERSION=" + settings.VERSION);
            l.Add(@"MANDANT=" + settings.MANDANT);
            l.Add(@"USER=" + settings.USER);
            l.Add(@"DATUM=" + settings.DATUM);
            l.Add(@"UHRZEIT=" + settings.UHRZEIT);
            l.Add(@"PRG_TEIL=" + settings.PRG_TEIL);
            l.Add(@"AUFTRNR=" + settings.AUFTRNR);
            l.Add(@"FABRIKNR=" + settings.FABRIKNR);
            l.Add(@"BEARBMOD=" + settings.BEARBMOD);
            l.Add(@"");
            l.Add(@"[DATA]");
            l.Add(@"AUFTRNR=" + data.AUFTRNR);
            l.Add(@"FABRIKNR=" + data.FABRIKNR);
            // Integers are written with ToString(), while the Dim fields go through format_double
            // to get a fixed dot separator.
            l.Add(@"REVISON=" + data.REVISON.ToString());
            l.Add(@"FIRMA=" + data.FIRMA);
            l.Add(@"KDNR=" + data.KDNR);
            l.Add(@"BESTELLNR=" + data.BESTELLNR);
            l.Add(@"ROHRTYP=" + data.ROHRTYP);
            l.Add(@"EILKZ=" + data.EILKZ);
            l.Add(@"PRIOKZ=" + data.PRIOKZ);
            l.Add(@"PRIOTXT=" + data.PRIOTXT);
            l.Add(@"PRIOARB=" + data.PRIOARB);
            l.Add(@"AKTDATUM=" + data.AKTDATUM);
            l.Add(@"AKTZEIT=" + data.AKTZEIT);
            l.Add(@"LIEFERT=" + data.LIEFERT);
            l.Add(@"TERMINKW=" + data.TERMINKW);
            l.Add(@"WERKI=" + data.WERKI);
            l.Add(@"WERKII=" + data.WERKII);
            l.Add(@"ZUSATZARBEIT=" + data.ZUSATZARBEIT);
            l.Add(@"ZUSATZARBTEXT=" + data.ZUSATZARBTEXT);
            l.Add(@"ZUINFO=" + data.ZUINFO);
            l.Add(@"BLUNTERB=" + data.BLUNTERB);
            l.Add(@"BLECH=" + data.BLECH);
            l.Add(@"BLECH_E=" + data.BLECH_E);
            l.Add(@"BLZEIT=" + data.BLZEIT);
            l.Add(@"BLZEIT_E=" + data.BLZEIT_E);
            l.Add(@"BLDIFF=" + data.BLDIFF);
            l.Add(@"BLARBEIT=" + data.BLARBEIT);
            l.Add(@"KAUNTERB=" + data.KAUNTERB);
            l.Add(@"KANTEN=" + data.KANTEN);
            l.Add(@"KANTEN_E=" + data.KANTEN_E);
            l.Add(@"KAZEIT=" + data.KAZEIT);
            l.Add(@"KAZEIT_E=" + data.KAZEIT_E);
            l.Add(@"G_KANTZEIT=" + data.G_KANTZEIT);
            l.Add(@"KADIFF=" + data.KADIFF);
            l.Add(@"KAARBEIT=" + data.KAARBEIT);
            l.Add(@"HAUNTERB=" + data.HAUNTERB);
            l.Add(@"HAARN=" + data.HAARN);
            l.Add(@"HAARN_E=" + data.HAARN_E);
            l.Add(@"HAZEIT=" + data.HAZEIT);
            l.Add(@"HAZEIT_E=" + data.HAZEIT_E);
            l.Add(@"G_HAARZEIT=" + data.G_HAARZEIT);
            l.Add(@"HADIFF=" + data.HADIFF);
            l.Add(@"HAARBEIT=" + data.HAARBEIT);
            l.Add(@"LAUNTERB=" + data.LAUNTERB);
            l.Add(@"LAMELLE=" + data.LAMELLE);
            l.Add(@"LAMELLE_E=" + data.LAMELLE_E);
            l.Add(@"LAZEIT=" + data.LAZEIT);
            l.Add(@"LAZEIT_E=" + data.LAZEIT_E);
            l.Add(@"G_LAMZEIT=" + data.G_LAMZEIT);
            l.Add(@"G_MONZEIT=" + data.G_MONZEIT);
            l.Add(@"LADIFF=" + data.LADIFF);
            l.Add(@"LAARBEIT=" + data.LAARBEIT);
            l.Add(@"SAUNTERB=" + data.SAUNTERB);
            l.Add(@"SAMLER=" + data.SAMLER);
            l.Add(@"SAMLER_E=" + data.SAMLER_E);
            l.Add(@"SAZEIT=" + data.SAZEIT);
            l.Add(@"SAZEIT_E=" + data.SAZEIT_E);
            l.Add(@"G_SAMZEIT=" + data.G_SAMZEIT);
            l.Add(@"SADIFF=" + data.SADIFF);
            l.Add(@"SAARBEIT=" + data.SAARBEIT);
            l.Add(@"AWUNTERB=" + data.AWUNTERB);
            l.Add(@"AUFWEIT=" + data.AUFWEIT);
            l.Add(@"AUFWEIT_E=" + data.AUFWEIT_E);
            l.Add(@"AWZEIT=" + data.AWZEIT);
            l.Add(@"AWZEIT_E=" + data.AWZEIT_E);
            l.Add(@"G_AUWZEIT=" + data.G_AUWZEIT);
            l.Add(@"AWDIFF=" + data.AWDIFF);
            l.Add(@"AWARBEIT=" + data.AWARBEIT);
            l.Add(@"LOUNTERB=" + data.LOUNTERB);
            l.Add(@"LOETARB=" + data.LOETARB);
            l.Add(@"LOETARB_E=" + data.LOETARB_E);
            l.Add(@"LOZEIT=" + data.LOZEIT);
            l.Add(@"LOZEIT_E=" + data.LOZEIT_E);
            l.Add(@"LOETZEIT=" + data.LOETZEIT);
            l.Add(@"LODIFF=" + data.LODIFF);
            l.Add(@"LOARBEIT=" + data.LOARBEIT);
            l.Add(@"DRUNTERB=" + data.DRUNTERB);
            l.Add(@"DRUCKPR=" + data.DRUCKPR);
            l.Add(@"DRUCKPR_E=" + data.DRUCKPR_E);
            l.Add(@"DRZEIT=" + data.DRZEIT);
            l.Add(@"DRZEIT_E=" + data.DRZEIT_E);
            l.Add(@"G_DRUZEIT=" + data.G_DRUZEIT);
            l.Add(@"DRDIFF=" + data.DRDIFF);
            l.Add(@"DRARBEIT=" + data.DRARBEIT);
            l.Add(@"UNDICHT=" + data.UNDICHT);
            l.Add(@"VSUNTERB=" + data.VSUNTERB);
            l.Add(@"VERSAND=" + data.VERSAND);
            l.Add(@"VSZEIT=" + data.VSZEIT);
            l.Add(@"VSZEIT_E=" + data.VSZEIT_E);
            l.Add(@"VSDIFF=" + data.VSDIFF);
            l.Add(@"VSARBEIT=" + data.VSARBEIT);
            l.Add(@"VNAME=" + data.VNAME);
            l.Add(@"VBEZEICH=" + data.VBEZEICH);
            l.Add(@"VSTRASSE=" + data.VSTRASSE);
            l.Add(@"VLAND=" + data.VLAND);
            l.Add(@"VPLZ=" + data.VPLZ);
            l.Add(@"VORT=" + data.VORT);
            l.Add(@"FIXSTR=" + data.FIXSTR);
            l.Add(@"FIXDATUM=" + data.FIXDATUM);
            l.Add(@"WTTYP=" + data.WTTYP);
            l.Add(@"VERSDART=" + data.VERSDART);
            l.Add(@"VERSARTKEY=" + data.VERSARTKEY);
            l.Add(@"BEARBEIT=" + data.BEARBEIT);
            l.Add(@"HANDSKZBL=" + data.HANDSKZBL);
            l.Add(@"GEWRAHMEN=" + data.GEWRAHMEN);
            l.Add(@"RAMAT=" + data.RAMAT);
            l.Add(@"BLSTRING=" + data.BLSTRING);
            l.Add(@"BLZAHL=" + data.BLZAHL);
            l.Add(@"GEWSAMMLER=" + data.GEWSAMMLER);
            l.Add(@"SAMAT=" + data.SAMAT);
            // The unit is divided out with / Dim.kg and dim2r, and the number is written with
            // format_double. read multiplies by the same unit, so the two places must change
            // together.
            l.Add(@"GEWLAMELLEN=" + format_double(ns_tools.Dim_tools.dim2r(data.GEWLAMELLEN / ns_tools.Dim.kg)));
            l.Add(@"LAMAT=" + data.LAMAT);
            l.Add(@"GEWHAARNADEL=" + data.GEWHAARNADEL);
            l.Add(@"GEWPPPROFIL=" + data.GEWPPPROFIL);
            l.Add(@"GEWGESAMT=" + format_double(ns_tools.Dim_tools.dim2r(data.GEWGESAMT / ns_tools.Dim.kg)));
            l.Add(@"VOLGESAMT=" + data.VOLGESAMT);
            l.Add(@"WTL=" + data.WTL);
            l.Add(@"WTH=" + data.WTH);
            l.Add(@"WTT=" + data.WTT);
            l.Add(@"STCK_BL=" + data.STCK_BL);
            l.Add(@"ANZGRHAAR=" + data.ANZGRHAAR);
            l.Add(@"ANZKLHAAR=" + data.ANZKLHAAR);
            l.Add(@"HAARTYP=" + data.HAARTYP);
            l.Add(@"LANGHAAR=" + data.LANGHAAR);
            l.Add(@"LAMELLENTYP=" + data.LAMELLENTYP);
            l.Add(@"LBERIPPT=" + data.LBERIPPT);
            l.Add(@"VENTURI=" + data.VENTURI);
            // With EINDURCH holding 12.5 * Dim.mm, the division gives 12.5 and the line written is
            // EINDURCH=12.5.
            l.Add(@"EINDURCH=" + format_double(ns_tools.Dim_tools.dim2r(data.EINDURCH / ns_tools.Dim.mm)));
            l.Add(@"AUSDURCH=" + format_double(ns_tools.Dim_tools.dim2r(data.AUSDURCH / ns_tools.Dim.mm)));
            l.Add(@"SAMART=" + data.SAMART);
            l.Add(@"LOETSTELLEN=" + data.LOETSTELLEN.ToString());
            l.Add(@"KKREISE=" + data.KKREISE);
            l.Add(@"LAMLISTE=" + data.LAMLISTE);
            l.Add(@"LAMBEARBEITER=" + data.LAMBEARBEITER);
            l.Add(@"LAMDATUM=" + data.LAMDATUM);
            l.Add(@"LAMELLENZAHL=" + data.LAMELLENZAHL);
            l.Add(@"LAMHUBZAHL=" + data.LAMHUBZAHL.ToString());
            l.Add(@"LAMSCHNITTE=" + data.LAMSCHNITTE.ToString());
            // Pressures are divided by Dim.bar before formatting, matching the multiplication in
            // read.
            l.Add(@"BETRIEBSDRUCK=" + format_double(ns_tools.Dim_tools.dim2r(data.BETRIEBSDRUCK / ns_tools.Dim.bar)));
            l.Add(@"PRUEFDRUCK=" + format_double(ns_tools.Dim_tools.dim2r(data.PRUEFDRUCK / ns_tools.Dim.bar)));
            l.Add(@"AUSGELAGERT=" + data.AUSGELAGERT);
            l.Add(@"AUSG_DATUM=" + data.AUSG_DATUM);
            l.Add(@"EING_DATUM=" + data.EING_DATUM);
            l.Add(@"AUS_MEMO=" + data.AUS_MEMO);
            l.Add(@"CAKMEMO=" + data.CAKMEMO);
            l.Add(@"PRIOMEMO=" + data.PRIOMEMO);
            l.Add(@"");
            // [EDIT] and [FUSS] are written as bare headers because to_edit and to_fuss hold
            // nothing. Keys those sections had in a file read earlier are not reproduced.
            l.Add(@"[EDIT]");
            l.Add(@"");
            l.Add(@"[FUSS]");
            l.Add(@"");
            // The list ends with a blank line after [FUSS], so the written file ends with an empty
            // line.
            return l;
        } // as_list

        /// <summary>
        /// Writes the lines from as_list to n_file in code page 1252, each followed by a line
        /// break, replacing any existing file. Characters outside that code page are not written as
        /// themselves.
        /// </summary>
        public void write(string n_file)
        {
            System.IO.File.WriteAllLines(n_file, as_list().ToArray(), Encoding.GetEncoding(1252));
        } // write

        /// <summary>
        /// Returns a new instance whose settings and data fields hold the same values as this one,
        /// assigned field by field. Assigning a new value to a field of either instance afterwards
        /// does not change the other instance.
        /// </summary>
        public to_cam_ini clone()
        {
            // The new instance comes with its own settings, data, edit and fuss objects, so the
            // assignments below fill those objects rather than sharing this instance's. edit and
            // fuss need nothing because they have no fields.
            var d = new to_cam_ini();

            // All ten settings fields are copied first, then the data fields in their declaration
            // order.
            d.settings.PRG_NAME = settings.PRG_NAME;
            d.settings.VERSION = settings.VERSION;
            d.settings.MANDANT = settings.MANDANT;
            d.settings.USER = settings.USER;
            d.settings.DATUM = settings.DATUM;
            d.settings.UHRZEIT = settings.UHRZEIT;
            d.settings.PRG_TEIL = settings.PRG_TEIL;
            d.settings.AUFTRNR = settings.AUFTRNR;
            d.settings.FABRIKNR = settings.FABRIKNR;
            d.settings.BEARBMOD = settings.BEARBMOD;
            d.data.AUFTRNR = data.AUFTRNR;
            d.data.FABRIKNR = data.FABRIKNR;
            d.data.REVISON = data.REVISON;
            d.data.FIRMA = data.FIRMA;
            d.data.KDNR = data.KDNR;
            d.data.BESTELLNR = data.BESTELLNR;
            d.data.ROHRTYP = data.ROHRTYP;
            d.data.EILKZ = data.EILKZ;
            d.data.PRIOKZ = data.PRIOKZ;
            d.data.PRIOTXT = data.PRIOTXT;
            d.data.PRIOARB = data.PRIOARB;
            d.data.AKTDATUM = data.AKTDATUM;
            d.data.AKTZEIT = data.AKTZEIT;
            d.data.LIEFERT = data.LIEFERT;
            d.data.TERMINKW = data.TERMINKW;
            d.data.WERKI = data.WERKI;
            d.data.WERKII = data.WERKII;
            d.data.ZUSATZARBEIT = data.ZUSATZARBEIT;
            d.data.ZUSATZARBTEXT = data.ZUSATZARBTEXT;
            d.data.ZUINFO = data.ZUINFO;
            d.data.BLUNTERB = data.BLUNTERB;
            d.data.BLECH = data.BLECH;
            d.data.BLECH_E = data.BLECH_E;
            d.data.BLZEIT = data.BLZEIT;
            d.data.BLZEIT_E = data.BLZEIT_E;
            d.data.BLDIFF = data.BLDIFF;
            d.data.BLARBEIT = data.BLARBEIT;
            d.data.KAUNTERB = data.KAUNTERB;
            d.data.KANTEN = data.KANTEN;
            d.data.KANTEN_E = data.KANTEN_E;
            d.data.KAZEIT = data.KAZEIT;
            d.data.KAZEIT_E = data.KAZEIT_E;
            d.data.G_KANTZEIT = data.G_KANTZEIT;
            d.data.KADIFF = data.KADIFF;
            d.data.KAARBEIT = data.KAARBEIT;
            d.data.HAUNTERB = data.HAUNTERB;
            d.data.HAARN = data.HAARN;
            d.data.HAARN_E = data.HAARN_E;
            d.data.HAZEIT = data.HAZEIT;
            d.data.HAZEIT_E = data.HAZEIT_E;
            d.data.G_HAARZEIT = data.G_HAARZEIT;
            d.data.HADIFF = data.HADIFF;
            d.data.HAARBEIT = data.HAARBEIT;
            d.data.LAUNTERB = data.LAUNTERB;
            d.data.LAMELLE = data.LAMELLE;
            d.data.LAMELLE_E = data.LAMELLE_E;
            d.data.LAZEIT = data.LAZEIT;
            d.data.LAZEIT_E = data.LAZEIT_E;
            d.data.G_LAMZEIT = data.G_LAMZEIT;
            d.data.G_MONZEIT = data.G_MONZEIT;
            d.data.LADIFF = data.LADIFF;
            d.data.LAARBEIT = data.LAARBEIT;
            d.data.SAUNTERB = data.SAUNTERB;
            d.data.SAMLER = data.SAMLER;
            d.data.SAMLER_E = data.SAMLER_E;
            d.data.SAZEIT = data.SAZEIT;
            d.data.SAZEIT_E = data.SAZEIT_E;
            d.data.G_SAMZEIT = data.G_SAMZEIT;
            d.data.SADIFF = data.SADIFF;
            d.data.SAARBEIT = data.SAARBEIT;
            d.data.AWUNTERB = data.AWUNTERB;
            d.data.AUFWEIT = data.AUFWEIT;
            d.data.AUFWEIT_E = data.AUFWEIT_E;
            d.data.AWZEIT = data.AWZEIT;
            d.data.AWZEIT_E = data.AWZEIT_E;
            d.data.G_AUWZEIT = data.G_AUWZEIT;
            d.data.AWDIFF = data.AWDIFF;
            d.data.AWARBEIT = data.AWARBEIT;
            d.data.LOUNTERB = data.LOUNTERB;
            d.data.LOETARB = data.LOETARB;
            d.data.LOETARB_E = data.LOETARB_E;
            d.data.LOZEIT = data.LOZEIT;
            d.data.LOZEIT_E = data.LOZEIT_E;
            d.data.LOETZEIT = data.LOETZEIT;
            d.data.LODIFF = data.LODIFF;
            d.data.LOARBEIT = data.LOARBEIT;
            d.data.DRUNTERB = data.DRUNTERB;
            d.data.DRUCKPR = data.DRUCKPR;
            d.data.DRUCKPR_E = data.DRUCKPR_E;
            d.data.DRZEIT = data.DRZEIT;
            d.data.DRZEIT_E = data.DRZEIT_E;
            d.data.G_DRUZEIT = data.G_DRUZEIT;
            d.data.DRDIFF = data.DRDIFF;
            d.data.DRARBEIT = data.DRARBEIT;
            d.data.UNDICHT = data.UNDICHT;
            d.data.VSUNTERB = data.VSUNTERB;
            d.data.VERSAND = data.VERSAND;
            d.data.VSZEIT = data.VSZEIT;
            d.data.VSZEIT_E = data.VSZEIT_E;
            d.data.VSDIFF = data.VSDIFF;
            d.data.VSARBEIT = data.VSARBEIT;
            d.data.VNAME = data.VNAME;
            d.data.VBEZEICH = data.VBEZEICH;
            d.data.VSTRASSE = data.VSTRASSE;
            d.data.VLAND = data.VLAND;
            d.data.VPLZ = data.VPLZ;
            d.data.VORT = data.VORT;
            d.data.FIXSTR = data.FIXSTR;
            d.data.FIXDATUM = data.FIXDATUM;
            d.data.WTTYP = data.WTTYP;
            d.data.VERSDART = data.VERSDART;
            d.data.VERSARTKEY = data.VERSARTKEY;
            d.data.BEARBEIT = data.BEARBEIT;
            d.data.HANDSKZBL = data.HANDSKZBL;
            d.data.GEWRAHMEN = data.GEWRAHMEN;
            d.data.RAMAT = data.RAMAT;
            d.data.BLSTRING = data.BLSTRING;
            d.data.BLZAHL = data.BLZAHL;
            d.data.GEWSAMMLER = data.GEWSAMMLER;
            d.data.SAMAT = data.SAMAT;
            // Dim fields are assigned like the rest. A field added to to_data but left out of this
            // list stays at its default in the clone.
            d.data.GEWLAMELLEN = data.GEWLAMELLEN;
            d.data.LAMAT = data.LAMAT;
            d.data.GEWHAARNADEL = data.GEWHAARNADEL;
            d.data.GEWPPPROFIL = data.GEWPPPROFIL;
            d.data.GEWGESAMT = data.GEWGESAMT;
            d.data.VOLGESAMT = data.VOLGESAMT;
            d.data.WTL = data.WTL;
            d.data.WTH = data.WTH;
            d.data.WTT = data.WTT;
            d.data.STCK_BL = data.STCK_BL;
            d.data.ANZGRHAAR = data.ANZGRHAAR;
            d.data.ANZKLHAAR = data.ANZKLHAAR;
            d.data.HAARTYP = data.HAARTYP;
            d.data.LANGHAAR = data.LANGHAAR;
            d.data.LAMELLENTYP = data.LAMELLENTYP;
            d.data.LBERIPPT = data.LBERIPPT;
            d.data.VENTURI = data.VENTURI;
            d.data.EINDURCH = data.EINDURCH;
            d.data.AUSDURCH = data.AUSDURCH;
            d.data.SAMART = data.SAMART;
            d.data.LOETSTELLEN = data.LOETSTELLEN;
            d.data.KKREISE = data.KKREISE;
            d.data.LAMLISTE = data.LAMLISTE;
            d.data.LAMBEARBEITER = data.LAMBEARBEITER;
            d.data.LAMDATUM = data.LAMDATUM;
            d.data.LAMELLENZAHL = data.LAMELLENZAHL;
            d.data.LAMHUBZAHL = data.LAMHUBZAHL;
            d.data.LAMSCHNITTE = data.LAMSCHNITTE;
            d.data.BETRIEBSDRUCK = data.BETRIEBSDRUCK;
            d.data.PRUEFDRUCK = data.PRUEFDRUCK;
            d.data.AUSGELAGERT = data.AUSGELAGERT;
            d.data.AUSG_DATUM = data.AUSG_DATUM;
            d.data.EING_DATUM = data.EING_DATUM;
            d.data.AUS_MEMO = data.AUS_MEMO;
            d.data.CAKMEMO = data.CAKMEMO;
            d.data.PRIOMEMO = data.PRIOMEMO;

            return d;
        } // clone

    } // class
} // namespace
