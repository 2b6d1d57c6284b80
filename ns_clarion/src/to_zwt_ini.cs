/*
 * Loads a sectioned key/value settings file into nested holder objects, derives layout values from
 * it, and writes or copies it again. read matches the sections KOPF, DATEN, BLECHE, SKIZZE,
 * SAMMLER, SCHALTUNG and FUSS, scales numeric lengths by mm into Dim values, and ends by calling
 * finalize. finalize resets its per-call state and runs the optional pre_finalize hook. It then
 * derives pitches, flags from the EALKEY sets, the size order kept in a_sammler, and one
 * to_sammler_data record per bundle and side. The a_* accessors read through a_sammler, so they
 * need finalize first. as_list and write emit stored values in a fixed order, and clone copies
 * only stored values.
 */
namespace ns_clarion {
	using fastJSON;
	using IniParser;
	using IniParser.Model;
	using System.Collections.Generic;
	using System.Linq;
	using System;
	using System.Text;
	using System.IO;
	using System.Globalization;
	using ns_tools;
	using static ns_tools.ts_tools;
	using static ns_tools.Dim_tools;
	using static ns_tools.Dim;

	/// <summary>
	/// Holds one parsed file. kopf, daten, bleche, skizze, sammler and schaltung mirror the file
	/// sections. The other public fields and protected-set properties are derived by finalize and
	/// are overwritten on each call, so values assigned to them by hand last only until the next
	/// finalize.
	/// </summary>
	public class to_zwt_ini {
		public const string ENTKEY_ohne = "1";
		public const string ENTKEY_EE = "2";
		public const string ENTKEY_Entlüftung = "3"; // Spinnenverzahnung an Entlüftungen
		public const string ENTKEY_Entleerung = "4"; // Spinnenverzahnung an Entleerungen
		public const string ENTKEY_EE_nach_außen = "5"; // Spinnenverzahnung an Entlüftungen nach außen
		public const string BAUART_Kanal = "1";
		public const string BAUART_Gerät = "2";
		/// <summary>
		/// Of these codes, only the MEDKEY ones are read in this class. H sets is_he and turns the
		/// wt_typ prefix into HE. K and D switch has_fitting off. D also enables the VENTMA
		/// override of one side distance and marks entry-side header records as venturi.
		/// </summary>
		public const string MEDKEY_wasser = "W";
		public const string MEDKEY_direktverdampfer = "D";
		public const string MEDKEY_verflüssiger = "K";
		public const string MEDKEY_hocheffizient = "H"; // H_W wird zu "H" vereinfacht
		public const string MEDKEY_umkehr = "U";
		public const string MEDKEY_dampf = "S";

		// EAL_N
		public static readonly int[] eal_eintritt_rechts   = { 121, 221, 421, 511, 721, 811 };
		/// <summary>
		/// finalize parses daten.EALKEY as an integer and sets one flag per array by membership.
		/// One key can sit in several arrays: 121 turns on eintritt_rechts, is_mirror,
		/// einmass_rechts and regular_medium, and leaves eintritt_unten, is_waagerecht and
		/// is_direktverdampfer false. A key found in none of the arrays leaves every one of these
		/// flags false.
		/// </summary>
		public static readonly int[] eal_eintritt_unten    = { 711, 721, 811, 821 };
		public static readonly int[] eal_is_mirror         = { 121, 221, 421, 711, 811 };
		public static readonly int[] eal_einmass_rechts    = { 121, 221, 421, 711, 821 };
		public static readonly int[] eal_regular_medium    = { 111, 121, 411, 421, 711, 721, 811, 821 };
		public static readonly int[] eal_is_waagerecht     = { 411, 421, 511, 521, 611, 621, 811, 821 };
		/// <summary>
		/// Membership here flips von_innen_zu_verteilen_rechts through an XOR with eintritt_rechts.
		/// It also makes resort_sammler_rechts simply follow !eintritt_rechts instead of comparing
		/// the largest diameters of both ends.
		/// </summary>
		public static readonly int[] eal_is_direktverdampfer = { 211, 221, 511, 521 };

		/// <summary>
		/// Sets the direction in which finalize hands out pos_t: true walks the header lists from
		/// position 0 upward, false from the last position down. It equals eintritt_rechts XOR
		/// is_direktverdampfer, so key 221, which is in both sets, gives false, while 121 gives
		/// true.
		/// </summary>
		public bool von_innen_zu_verteilen_rechts;
		/// <summary>
		/// Chooses which end's diameters drive the size sort in finalize. Through
		/// (!resort_sammler_rechts) XOR einmass_rechts it decides whether inlet or outlet diameters
		/// become the sort keys.
		/// </summary>
		public bool resort_sammler_rechts;
		/// <summary>
		/// The position-0 records of the left and right lists, which after the sort are the largest
		/// headers. finalize nulls them at the start and fills them while building the lists; the
		/// BL and BR distance steps read their diameter and venturi flag.
		/// </summary>
		public to_sammler_data sammler_l;
		public to_sammler_data sammler_r;
		/// <summary>
		/// Holds all header records, left side first and then right. The _l and _r lists hold the
		/// same objects split by side, each with nr_bündel entries in position order, so the two
		/// per-side lists always have equal counts.
		/// </summary>
		public List<to_sammler_data> l_sammler_data;
		public List<to_sammler_data> l_sammler_data_l;
		public List<to_sammler_data> l_sammler_data_r;
		public to_kopf kopf = new to_kopf();
		public to_daten daten = new to_daten();
		public to_bleche bleche = new to_bleche();
		public to_skizze skizze = new to_skizze();
		public to_sammler sammler = new to_sammler();
		public to_schaltung schaltung = new to_schaltung();
		public to_fuss fuss = new to_fuss();
		/// <summary>
		/// Maps nominal-size labels to inch labels when finalize builds header records. The lookup
		/// is on the exact string, including the space, so "DN 25" becomes 1" while "DN25" or any
		/// label not listed is kept as it stands.
		/// </summary>
		public Dictionary<string, string> DN2Zoll = new Dictionary<string, string> {
			{"DN 8",   "1/4\"" },
			{"DN 10",  "3/8\"" },
			{"DN 15",  "1/2\"" },
			{"DN 20",  "3/4\"" },
			{"DN 25",  "1\""   },
			{"DN 32",  "1 1/4\"" },
			{"DN 40",  "1 1/2\"" },
			{"DN 50",  "2\"" },
			{"DN 65",  "2 1/2\"" },
			{"DN 80",  "3\"" },
			{"DN 100", "4\"" },
			{"DN 125", "5\"" },
			{"DN 150", "6\"" }, };

		/// <summary>
		/// Known values of kopf.RASTER, with spaces removed, that override the pitches and tube
		/// diameter from daten. Two entries take their depth pitch as the height pitch times
		/// 0.8660254037844386, and the others use equal pitches. A RASTER value that is not listed
		/// leaves daten.RASTER_Y, RASTER_X and RDURCHM in force.
		/// </summary>
		Dictionary<string, to_raster> l_raster = new Dictionary<string, to_raster> {
			{ "26/30/12.0", new to_raster { raster_t = 30*mm*0.8660254037844386, raster_h =  30 * mm, durchmesser =  12*mm } },
			{ "30/30/12.0", new to_raster { raster_t = 30*mm, raster_h =  30 * mm, durchmesser =  12*mm } },
			{ "22/25/9.5",  new to_raster { raster_t = 25*mm*0.8660254037844386, raster_h =  25 * mm, durchmesser =  9.5*mm } },
			{ "25/25/9.5",  new to_raster { raster_t = 25*mm, raster_h =  25 * mm, durchmesser =  9.5*mm } },
			{ "30/60/15.8", new to_raster { raster_t = 30*mm, raster_h =  60 * mm, durchmesser =   15.8*mm } },
		};

		/// <summary>
		/// Depth and height pitch used by finalize. They are taken from daten.RASTER_Y and
		/// RASTER_X, then replaced by the l_raster entry when kopf.RASTER matches one;
		/// rohr_durchmesser follows the same rule with RDURCHM.
		/// </summary>
		public Dim raster_t { get; protected set; }
		public Dim raster_h { get; protected set; }
		public Dim rohr_durchmesser = 0 * mm;
		/// <summary>
		/// Set by finalize. ra_sa_li and ra_sa_re are the input side distances minus versatz_x, and
		/// abstmass grows by twice that, so the three still add up to BAU_TIEFE. pa_ra_li and
		/// pa_ra_re are recomputed so that they plus the depth of all tube rows equal BAU_TIEFE.
		/// </summary>
		public Dim ra_sa_li = 0 * mm;
		public Dim ra_sa_re = 0 * mm;
		public Dim pa_ra_li = 0 * mm;
		public Dim pa_ra_re = 0 * mm;
		public Dim abstmass = 0 * mm;
		/// <summary>
		/// Starting abstsara values per side. Both begin at daten.ABSTSARA, and the BL or BR branch
		/// of finalize moves the opposite side's value out by the stacked header sizes.
		/// </summary>
		public Dim abstsara_l = 0 * mm;
		public Dim abstsara_r = 0 * mm;
		/// <summary>
		/// Free counts from daten.SCH_O_FREI and SCH_U_FREI. finalize doubles them when RR is 1 and
		/// fluchtend is false, so SCH_O_FREI 3 becomes 6; otherwise they are copied unchanged.
		/// </summary>
		public int sch_o_frei = 0;
		public int sch_u_frei = 0;
		/// <summary>
		/// Position-to-slot map built by finalize: entry i names which of the four numbered input
		/// slots (EINDURCH, EINDURCH2, …) position i uses. It starts as 0, 1, 2, … and is then
		/// reordered so that larger diameters come first. Every a_* accessor indexes it, so it must
		/// exist and have at least idx+1 entries.
		/// </summary>
		public int[] a_sammler;
		public bool is_he { get; protected set; }
		public string wt_typ { get; protected set; }
		public int EALKEY_int { get; protected set; }
		public bool is_waagerecht { get; protected set; }
		public bool regular_medium { get; protected set; }
		public bool is_mirror { get; protected set; }
		public bool einmass_rechts { get; protected set; }
		public bool eintritt_rechts { get; protected set; }
		public bool eintritt_unten { get; protected set; }
		public bool is_direktverdampfer { get; protected set; }
		/// <summary>
		/// finalize recomputes this as EINANZ times nr_bündel_vertikal, so assigning it directly
		/// has effect only until the next finalize.
		/// </summary>
		public int nr_bündel = 1;  // Anzahl der Rohrbündel
		public bool has_fitting { get; protected set; }
		/// <summary>
		/// finalize resets min_abst_sam and nr_bündel_vertikal to 0 mm and 1 before pre_finalize
		/// runs, so only a hook can give them other values for that call. min_abst_sam enters the
		/// gap between the two header groups through verlängerung. nr_bündel_vertikal multiplies
		/// the bundle count and, when above 1, turns off per-header stepping of abstsara.
		/// </summary>
		public Dim min_abst_sam = 0 * mm;
		public int nr_bündel_vertikal = 1;

		/// <summary>
		/// Static hooks shared by every instance. pre_finalize, when set, receives the object after
		/// finalize's resets and before any derivation, so it can set min_abst_sam or
		/// nr_bündel_vertikal. new_sammler_data creates each header record in finalize; replacing
		/// it changes the type or initial state of every record built afterwards.
		/// </summary>
		static public Action<to_zwt_ini> pre_finalize = null;
		static public Func<to_sammler_data> new_sammler_data = () => new to_sammler_data();

		/// <summary>
		/// Derives all computed state from the parsed sections. read calls it last, and it can be
		/// called again after fields are edited, because it resets its inputs and rebuilds every
		/// list. The steps run in a fixed order: pitches, flags, distances, the identity and then
		/// sorted a_sammler, the header records, pos_t and finally abstsara. It needs an integer
		/// EALKEY and at least one bundle, since max_eindurch reads position 0.
		/// </summary>
		public void finalize() {
			sammler_l = null;
			sammler_r = null;
			min_abst_sam = 0 * mm;
			nr_bündel_vertikal = 1;

			if (pre_finalize != null) {
				pre_finalize(this);
			}

			// EINANZ 2 with nr_bündel_vertikal 1 gives 2 bundles, and a hook that sets
			// nr_bündel_vertikal to 2 gives 4. a_sammler, both header lists and the loops in the
			// a_* helpers all use this count.
			nr_bündel = daten.EINANZ * nr_bündel_vertikal;
			raster_t = daten.RASTER_Y;
			raster_h = daten.RASTER_X;
			rohr_durchmesser = daten.RDURCHM;

			// Spaces are stripped before the lookup, so "30 / 30 / 12.0" matches the "30/30/12.0"
			// entry. A match replaces all three values just taken from daten.
			string k_raster = kopf.RASTER.Replace(" ", "");
			if (l_raster.ContainsKey(k_raster)) {
				to_raster rrow = l_raster[k_raster];
				raster_t = rrow.raster_t;
				raster_h = rrow.raster_h;
				rohr_durchmesser = rrow.durchmesser;
			}

			is_he = (daten.MEDKEY == MEDKEY_hocheffizient);
			has_fitting = false;
			// ANSKEY 9, 12 and 15 mean no fitting, and every other value, including an empty one,
			// means a fitting. MEDKEY K or D then forces has_fitting to false whatever ANSKEY
			// says.
			switch (daten.ANSKEY) {
				case "9":
				case "12":
				case "15":
					has_fitting = false;
					break;
				default:
					has_fitting = true;
					break;
			}

			if (daten.MEDKEY == MEDKEY_verflüssiger || daten.MEDKEY == MEDKEY_direktverdampfer) {
				has_fitting = false;
			}

			// Builds a summary label from MEDKEY (or HE for the H medium), RH, LB in mm, RR,
			// KREISE, LAMABS in mm and TYPSCHLUESSEL, joined by " / ". For RH 8, LB 1200 mm, RR 4
			// and KREISE 6, the middle reads 8 / 1200 / 4 R / 6 K. The numbers use ToString
			// without a culture, so their decimal separator follows the current culture.
			wt_typ =
				(is_he ? "HE" : daten.MEDKEY)
				+ " / " + daten.RH.ToString()
				+ " / " + dim2r(daten.LB / mm).ToString() + " / "
				+ daten.RR.ToString() + " R / "
				+ daten.KREISE.ToString() + " K / "
				+ dim2r(daten.LAMABS / mm).ToString() + " / "
				+ daten.TYPSCHLUESSEL;

			// int.Parse throws on an empty or non-numeric EALKEY, so finalize, and with it read,
			// fails for a file without a numeric EALKEY.
			EALKEY_int = int.Parse(daten.EALKEY);
			is_waagerecht = is_in(EALKEY_int, eal_is_waagerecht);
			regular_medium = is_in(EALKEY_int, eal_regular_medium);
			is_mirror = is_in(EALKEY_int, eal_is_mirror);
			einmass_rechts = is_in(EALKEY_int, eal_einmass_rechts);
			eintritt_rechts = is_in(EALKEY_int, eal_eintritt_rechts);
			eintritt_unten = is_in(EALKEY_int, eal_eintritt_unten);
			is_direktverdampfer = is_in(EALKEY_int, eal_is_direktverdampfer);
			von_innen_zu_verteilen_rechts = (eintritt_rechts ^ is_direktverdampfer);
			// When RR is 1 and neither FLUCHTED nor FLUCHTEND is set, the free counts are doubled;
			// otherwise mult_knr is 1 and they are taken as read.
			int mult_knr = (daten.RR == 1 && !fluchtend) ? 2 : 1;
			sch_o_frei = (daten.SCH_O_FREI * mult_knr);
			sch_u_frei = (daten.SCH_U_FREI * mult_knr);

			// knick_e goes to the left records and knick_h to the right ones. Single letters and
			// their two-letter forms (BL, BR, VO, VU) give the same letter on both sides. WE and
			// WA give opposite letters that swap with eintritt_rechts: WE with eintritt_rechts
			// gives U on the left and O on the right. Any other ANRKEY, including an empty one,
			// gives a blank, which abwinkelung_angle treats like deg_0.
			char knick_e;
			char knick_h;
			switch (daten.ANRKEY) {
				case "N":
					knick_e = 'N';
					knick_h = 'N';
					break;
				case "L":
				case "BL":
					knick_e = 'L';
					knick_h = 'L';
					break;
				case "R":
				case "BR":
					knick_e = 'R';
					knick_h = 'R';
					break;
				case "O":
				case "VO":
					knick_e = 'O';
					knick_h = 'O';
					break;
				case "U":
				case "VU":
					knick_e = 'U';
					knick_h = 'U';
					break;
				case "WE":
					knick_e = (eintritt_rechts) ? 'U' : 'O';
					knick_h = (eintritt_rechts) ? 'O' : 'U';
					break;
				case "WA":
					knick_e = (eintritt_rechts) ? 'O' : 'U';
					knick_h = (eintritt_rechts) ? 'U' : 'O';
					break;
				default:
					knick_e = ' ';
					knick_h = ' ';
					break;
			}

			// For medium D with VENTMA set, VENTMA_X replaces the side distance on the entry side
			// only: the right one when eintritt_rechts, otherwise the left. Without that, both
			// distances come straight from RA_SA_LI and RA_SA_RE.
			Dim li = daten.RA_SA_LI;
			Dim re = daten.RA_SA_RE;
			if (daten.MEDKEY == MEDKEY_direktverdampfer && daten.VENTMA) {
				if (eintritt_rechts) {
					re = daten.VENTMA_X;
				} else {
					li = daten.VENTMA_X;
				}
			}

			// t_abstl is the depth of RR tube rows. pa_summe keeps the input's left-minus-right
			// difference while forcing pa_ra_li + t_abstl + pa_ra_re to equal BAU_TIEFE. Example:
			// BAU_TIEFE 200, PA_RA_LI 60, PA_RA_RE 30, raster_t 25 and RR 4 give t_abstl 100,
			// pa_summe 115, pa_ra_li 65 and pa_ra_re 35. Then 65 + 100 + 35 = 200 and 65 − 35 = 60
			// − 30.
			Dim t_abstl = raster_t * daten.RR;
			Dim pa_summe = (daten.BAU_TIEFE + daten.PA_RA_LI - daten.PA_RA_RE) * 0.5;
			pa_ra_li = pa_summe - (t_abstl * 0.5);
			pa_ra_re = daten.BAU_TIEFE - pa_summe - (t_abstl * 0.5);

			// versatz_x is non-zero only when an l_raster match moved raster_t away from RASTER_Y.
			// Half of the total change over the RR−1 row gaps goes to each side. The side
			// distances shrink by versatz_x and abstmass grows by twice that, so abstmass +
			// ra_sa_li + ra_sa_re still equals BAU_TIEFE. Example: raster_t 26, RASTER_Y 25 and RR
			// 3 give versatz_x 1, so ra_sa_li = li − 1 and abstmass = abstsam + 2.
			Dim abstsam = daten.BAU_TIEFE - (re + li);
			Dim versatz_x = ((raster_t - daten.RASTER_Y) * (daten.RR - 1) * 0.5);
			abstmass = abstsam + versatz_x * 2;
			ra_sa_li = (li - versatz_x);
			ra_sa_re = (re - versatz_x);

			// The identity map comes first because max_eindurch and max_ausdurch below already
			// read through a_sammler; the size sort further down then overwrites it.
			a_sammler = new int[nr_bündel];
			for (int i = 0; i < nr_bündel; i++) {
				a_sammler[i] = i;
			}

			// te_out and te_in are the largest diameters of the two ends, swapped by
			// einmass_rechts. Direct-evaporator keys or equal maxima fall back to
			// !eintritt_rechts. Otherwise resort_sammler_rechts is true when the out-side maximum
			// is smaller, so te_out 35 and te_in 42 give true.
			Dim te_out = (einmass_rechts) ? max_ausdurch() : max_eindurch();
			Dim te_in = (einmass_rechts) ? max_eindurch() : max_ausdurch();
			resort_sammler_rechts = (is_direktverdampfer || te_out == te_in) ? !eintritt_rechts : te_out < te_in;

			var ar_header = new List<to_sort_sammler>();
			for (int idx = 0; idx < nr_bündel; idx++) {
				// The sort keys come from inlet diameters when (!resort_sammler_rechts) XOR
				// einmass_rechts is true, and from outlet diameters otherwise. a_sammler is still
				// the identity here, so idx is the raw slot.
				var durch = ((!resort_sammler_rechts) ^ einmass_rechts) ? a_eindurch(idx) : a_ausdurch(idx);
				ar_header.Add(new to_sort_sammler { durchmesser = durch, index = idx });
			}

			// Slot diameters 28, 42 and 35 sort to 42 (slot 1), 35 (slot 2), 28 (slot 0), so
			// a_sammler becomes 1, 2, 0 and position 0 is the largest header. List.Sort is not
			// stable, so slots with equal diameters may come out in either order.
			ar_header.Sort(delegate(to_sort_sammler a, to_sort_sammler b) {
				return b.durchmesser.CompareTo(a.durchmesser); // Vergleich Reihenfolge vertauscht
				// Ein größerer Sammler wird als kleiner gewertet, um weiter oben einsortiert zu werden.
			});

			// From here on, every a_* accessor returns values in this size order, and the header
			// records built below rely on it.
			for (int idx = 0; idx < nr_bündel; idx++) {
				a_sammler[idx] = ar_header[idx].index;
			}

			l_sammler_data = new List<to_sammler_data>();
			l_sammler_data_l = new List<to_sammler_data>();
			l_sammler_data_r = new List<to_sammler_data>();
			// Builds nr_bündel records for the left side, then nr_bündel for the right. Each is_*
			// flag is an XOR of the side with one key flag. With eintritt_rechts false, the left
			// records are entry records. With is_mirror false, the left records have the
			// connection on top and take the top free count and OBEN.
			foreach (bool is_links in new bool[] { true, false }) {
				// durchmesser, dimension, mass
				for (int bundle_i = 0; bundle_i < nr_bündel; bundle_i++) {
					var sdata = new_sammler_data();
					sdata.index = bundle_i;
					sdata.is_links = is_links;
					sdata.is_eintritt = (is_links ^ eintritt_rechts);
					sdata.is_venturi = (sdata.is_eintritt && daten.MEDKEY == MEDKEY_direktverdampfer);
					sdata.is_anschluss_oben = (is_links ^ is_mirror);
					sdata.rohre_frei = (is_links ^ is_mirror) ? sch_o_frei : sch_u_frei;
					sdata.rahmenhöhe_an_anschlussende = (is_links ^ is_mirror) ? daten.OBEN : daten.UNTEN;
					// (is_links XOR einmass_rechts) picks either the EIN set (a_eindurch,
					// a_eindim, EINMASS, a_einlen) or the AUS set for every value of this record,
					// so one flag decides which end each side shows.
					sdata.durchmesser = (is_links ^ einmass_rechts) ? a_eindurch(bundle_i) : a_ausdurch(bundle_i);
					sdata.dimension = (is_links ^ einmass_rechts) ? a_eindim(bundle_i) : a_ausdim(bundle_i);
					if (DN2Zoll.ContainsKey(sdata.dimension)) sdata.dimension = DN2Zoll[sdata.dimension];
					sdata.mass = (is_links ^ einmass_rechts) ? daten.EINMASS : daten.AUSMASS;
					// a_einlen adds this header's shortfall against the largest diameter, so
					// length plus diameter is the same for every header. With EINLEN 100 and a 42
					// mm maximum, the 42 mm header gets 100 and a 28 mm one gets 114.
					sdata.anschluss_länge_ZWT = (is_links ^ einmass_rechts) ? a_einlen(bundle_i) : a_auslen(bundle_i);

					// ZWT  L = Clarion R, ZWT R = Clarion L
					sdata.abwinkelung = is_links ? knick_e : knick_h;

					l_sammler_data.Add(sdata);
					if (is_links) {
						l_sammler_data_l.Add(sdata);
					} else {
						l_sammler_data_r.Add(sdata);
					}

					// Position 0 holds the largest header after the sort. It is kept as sammler_l
					// or sammler_r for the BL and BR distance steps at the end.
					if (bundle_i == 0) {
						if (is_links) {
							sammler_l = sdata;
						} else {
							sammler_r = sdata;
						}
					}
				}
			}

			// tl is the depth left between the two header groups: BAU_TIEFE minus the corrected
			// side distances, the BSAMMLERABV gaps, every inlet and outlet diameter, plus half of
			// two end diameters chosen by eintritt_rechts. Example: 300 − 40 − 40 = 220, minus 2 ×
			// 10 = 200, minus diameters 42 + 28 + 42 + 28 gives 60, plus (42 + 28) / 2 gives 95.
			Dim tl = daten.BAU_TIEFE - ra_sa_li - ra_sa_re;
			tl -= daten.BSAMMLERABV * 2 * (nr_bündel - 1);
			for (int bundle_i = 0; bundle_i < nr_bündel; bundle_i++) {
				tl -= a_eindurch(bundle_i) + a_ausdurch(bundle_i);
			}

			if (eintritt_rechts) {
				tl = tl + (a_ausdurch(0) + a_eindurch(nr_bündel - 1)) * 0.5;
			} else {
				tl = tl + (a_eindurch(0) + a_ausdurch(nr_bündel - 1)) * 0.5;
			}

			// verlängerung is max0 of min_abst_sam − tl. abstsation adds it to tl, and half of it
			// moves pos_t back, so the added depth is split evenly on both sides of the gap.
			Dim verlängerung = max0(min_abst_sam - tl);
			Dim abstsation = tl + verlängerung;

			// pos_t starts at the centre of the first tube row, measured from the left frame, and
			// is then moved back by half the first header the loop visits, so that the loop can
			// add half diameters.
			Dim pos_t = (ra_sa_li - pa_ra_li) - raster_t * 0.5;
			pos_t -= verlängerung * 0.5;

			// step_range gets 1 or −1 from von_innen_zu_verteilen_rechts. Both walks use the same
			// inc, and the half diameter taken off beforehand comes from position 0 for 1 and from
			// the last position for −1.
			int inc = von_innen_zu_verteilen_rechts ? 1 : -1;
			pos_t -= l_sammler_data_l[inc > 0 ? 0 : l_sammler_data_l.Count - 1].durchmesser * 0.5;
			// Each step places a record's centre half a diameter past the previous edge, then
			// moves past the rest of the header and one BSAMMLERABV gap. With start 0, inc 1,
			// diameters 42 and 28 and a gap of 10, pos_t goes to −21, centre 0, then 31, centre
			// 45, and ends at 69.
			step_range(0, l_sammler_data_l.Count - 1, inc, i => {
				var sdata = l_sammler_data_l[i];
				pos_t += sdata.durchmesser * 0.5;
				sdata.pos_t = pos_t;
				pos_t += sdata.durchmesser * 0.5;
				pos_t += daten.BSAMMLERABV;
			});

			// The last step added a gap with no header after it, so that gap is removed before
			// abstsation is added. In the example, 69 becomes 59, and 59 + 95 = 154 then starts
			// the right group.
			pos_t -= daten.BSAMMLERABV;
			pos_t += abstsation;
			// Walks the right list with the left list's count; the counts match because both lists
			// receive nr_bündel records.
			step_range(0, l_sammler_data_l.Count - 1, inc, i => {
				var sdata = l_sammler_data_r[i];
				pos_t += sdata.durchmesser * 0.5;
				sdata.pos_t = pos_t;
				pos_t += sdata.durchmesser * 0.5;
				pos_t += daten.BSAMMLERABV;
			});

			// Per-header stepping of abstsara applies only with at most one vertical bundle;
			// otherwise every header on a side shares a single value.
			bool do_absatz_pro_sammler = (nr_bündel_vertikal <= 1);

			// By default every record gets ABSTSARA. BL starts with the left side and BR with the
			// right. When stepping is on, each non-venturi header on that side pushes the next one
			// out by its diameter plus BSAMMLERAB.
			Dim vor_abstand = daten.ABSTSARA;
			abstsara_l = vor_abstand;
			abstsara_r = vor_abstand;
			switch (daten.ANRKEY) {
				case "BL":
					foreach (to_sammler_data sdata in l_sammler_data_l) {
						sdata.abstsara = vor_abstand;
						if (do_absatz_pro_sammler && !sdata.is_venturi) {
							vor_abstand += sdata.durchmesser + daten.BSAMMLERAB;
						}
					};
					break;
				case "BR":
					foreach (to_sammler_data sdata in l_sammler_data_r) {
						sdata.abstsara = vor_abstand;
						if (do_absatz_pro_sammler && !sdata.is_venturi) {
							vor_abstand += sdata.durchmesser + daten.BSAMMLERAB;
						}
					};
					break;
				default:
					foreach (to_sammler_data sdata in l_sammler_data) {
						sdata.abstsara = vor_abstand;
					};
					break;
			}

			// The opposite side continues after the first side. If stepping already moved past
			// sammler_l, it is not added again; if stepping is off or sammler_l is venturi, its
			// size is added once here. Example: ABSTSARA 50, left diameters 42 and 28, BSAMMLERAB
			// 5, stepping on. The left records get 50 and 97, the right side starts at 130,
			// abstsara_r is 130 and abstsara_l stays 50.
			if (daten.ANRKEY == "BL") {
				if (!do_absatz_pro_sammler || sammler_l.is_venturi) {
					vor_abstand += sammler_l.durchmesser + daten.BSAMMLERAB;
				}

				abstsara_r = vor_abstand;
				foreach (to_sammler_data sdata in l_sammler_data_r) {
					sdata.abstsara = vor_abstand;
					if (do_absatz_pro_sammler && !sdata.is_venturi) {
						vor_abstand += sdata.durchmesser + daten.BSAMMLERAB;
					}
				};
			} else if (daten.ANRKEY == "BR") {
				if (!do_absatz_pro_sammler || sammler_r.is_venturi) {
					vor_abstand += sammler_r.durchmesser + daten.BSAMMLERAB;
				}

				abstsara_l = vor_abstand;
				foreach (to_sammler_data sdata in l_sammler_data_l) {
					sdata.abstsara = vor_abstand;
					if (do_absatz_pro_sammler && !sdata.is_venturi) {
						vor_abstand += sdata.durchmesser + daten.BSAMMLERAB;
					}
				};
			}
		}

		/// <summary>
		/// Turns flag text into a bool. Empty text is first replaced by def. Exact matches of no
		/// and yes win, then case-insensitive matches, then upstr of the text is checked against
		/// the fixed 0/F/FALSE/N/NO/NEIN and 1/T/TRUE/Y/YES/J/JA table. Because the explicit tokens
		/// come first, a call with no "J" and yes "N" reads N as true. Text found nowhere,
		/// including empty text with an empty def, throws.
		/// </summary>
		bool s2q(string s, string no, string yes, string def) {
			if (s == "") s = def;
			bool q;
			if (s == no) {
				q = false;
			} else if (s == yes) {
				q = true;
			} else if (string.Compare(s, no, StringComparison.InvariantCultureIgnoreCase) == 0) {
				q = false;
			} else if (string.Compare(s, yes, StringComparison.InvariantCultureIgnoreCase) == 0) {
				q = true;
			} else switch (upstr(s)) {
				default: throw new Exception("Invalid boolean value " + s);
				case  "0": case  "F": case "FALSE": case "N": case "NO": case "NEIN":
					q = false;
					break;
				case "1": case "T": case "TRUE": case "Y": case "YES": case "J": case "JA":
					q = true;
					break;
				}
			return q;
		}
		/// <summary>
		/// Parses the file with code page 1252, then dispatches on upstr of each section and key
		/// name. Keys and sections not listed reach nop() and are otherwise dropped, and empty
		/// names are skipped. Fields the file omits keep their current values, so reading into a
		/// used object mixes old and new data. read ends with finalize, so an exception there also
		/// ends read.
		/// </summary>
		public void read(string n_file) {
			var parser = new FileIniDataParser();
			// Repeated keys are accepted by the parser rather than being treated as a parse error.
			parser.Parser.Configuration.AllowDuplicateKeys = true;
			var data = parser.ReadFile(n_file, Encoding.GetEncoding(1252));

			foreach (SectionData sec in data.Sections) {
				switch (upstr(sec.SectionName)) {
				case "KOPF":
					foreach (KeyData kv in sec.Keys) {
						switch (upstr(kv.KeyName)) {
						case "PRG_NAME":    kopf.PRG_NAME = kv.Value; break;
						case "VERSION":     kopf.VERSION = kv.Value; break;
						case "WTART":       kopf.WTART = kv.Value; break;
						case "USER":        kopf.USER = kv.Value; break;
						case "DATUM":       kopf.DATUM = kv.Value; break;
						case "UHRZEIT":     kopf.UHRZEIT = kv.Value; break;
						case "KNAME":       kopf.KNAME = kv.Value; break;
						case "KDNR":        kopf.KDNR = kv.Value; break;
						case "AUFTRAGSNR":  kopf.AUFTRAGSNR = kv.Value; break;
						case "FABRIKNR":    kopf.FABRIKNR = kv.Value; break;
						case "ANZAHL":      kopf.ANZAHL = s2i(kv.Value); break;
						case "LTERMIN":     kopf.LTERMIN = kv.Value; break;
						case "ROHTYP":      kopf.ROHTYP = kv.Value; break;
						case "DATEI":       kopf.DATEI = kv.Value; break;
						case "ARCHIV":      kopf.ARCHIV = kv.Value; break;
						case "RASTER":      kopf.RASTER = kv.Value; break;
						case "":                                         break;
						default:            nop();                       break;
						}
					}
					break;
				case "DATEN":
					foreach (KeyData kv in sec.Keys) {
						switch (upstr(kv.KeyName)) {
						case "KNAME":          daten.KNAME = kv.Value; break;
						case "KDNR":           daten.KDNR = kv.Value; break;
						case "KD_NRINT":       daten.KD_NRINT = kv.Value; break;
						case "KBEZEICH":       daten.KBEZEICH = kv.Value; break;
						case "KSTRASSE":       daten.KSTRASSE = kv.Value; break;
						case "KLAND":          daten.KLAND = kv.Value; break;
						case "KPLZ":           daten.KPLZ = kv.Value; break;
						case "KORT":           daten.KORT = kv.Value; break;
						case "ANSPRECH":       daten.ANSPRECH = kv.Value; break;
						case "TELEFON":        daten.TELEFON = kv.Value; break;
						case "TELEFAX":        daten.TELEFAX = kv.Value; break;
						case "EMAIL":          daten.EMAIL = kv.Value; break;
						case "KANGEBOT":       daten.KANGEBOT = kv.Value; break;
						case "KPOSITION":      daten.KPOSITION = kv.Value; break;
						case "KOMMIS":         daten.KOMMIS = kv.Value; break;
						case "BESTNR":         daten.BESTNR = kv.Value; break;
						case "ARTIKELNR":      daten.ARTIKELNR = kv.Value; break;
						// Stored as a fraction: 12.5 is kept as 0.125, and as_list multiplies by
						// 100 to write 12.5 again.
						case "KD_RABATT":      daten.KD_RABATT = s2r(kv.Value) / 100; break;
						case "AUFTRAG":        daten.AUFTRAG = kv.Value; break;
						case "FABRNR":         daten.FABRNR = kv.Value; break;
						case "REVISON":        daten.REVISON = s2i(kv.Value); break;
						case "POSITON":        daten.POSITON = kv.Value; break;
						case "LTERMIN":        daten.LTERMIN = kv.Value; break;
						case "TERMINKW":       daten.TERMINKW = s2i(kv.Value); break;
						case "ANZAHL":         daten.ANZAHL = s2i(kv.Value); break;
						case "BAUGROESSE":     daten.BAUGROESSE = kv.Value; break;
						// s2r results for lengths are multiplied by mm, so every length in daten
						// and bleche is a Dim value; as_list divides by mm to get the same number
						// back.
						case "ANSCHL":         daten.ANSCHL = s2r(kv.Value) * mm; break;
						case "GERNR":          daten.GERNR = kv.Value; break;
						case "GERBAU":         daten.GERBAU = kv.Value; break;
						case "GERBAUNR":       daten.GERBAUNR = kv.Value; break;
						// Read with J as false and N as true, and written back with the same
						// inverted mapping, so the text survives a read/write cycle: N → true → N.
						// An empty value takes the default N and so becomes true.
						case "G_SEITL_DOPPEL": daten.G_SEITL_DOPPEL = s2q(kv.Value, "J", "N", "N"); break;
						case "TED_TYP":        daten.TED_TYP = kv.Value; break;
						// These flags use an empty default, so an empty value matches neither N, J
						// nor the fixed table and makes s2q throw.
						case "WOLFKL_ABSTECK": daten.WOLFKL_ABSTECK = s2q(kv.Value, "N", "J", ""); break;
						case "WOLFKL_STECK":   daten.WOLFKL_STECK = s2q(kv.Value, "N", "J", ""); break;
						case "WOLFKL_STECK_EB":daten.WOLFKL_STECK_EB = kv.Value; break;
						case "WOLFKL_ZEICH":   daten.WOLFKL_ZEICH = kv.Value; break;
						case "WOLFKL_DAKA_OU": daten.WOLFKL_DAKA_OU = kv.Value; break;
						case "WOLFKL_DA_CMASS":daten.WOLFKL_DA_CMASS = s2r(kv.Value) * mm; break;
						case "WKL_TOP_AB":     daten.WKL_TOP_AB = kv.Value; break;
						case "WKL_ETOP_KL":    daten.WKL_ETOP_KL = s2r(kv.Value) * mm; break;
						case "WKL_ETOP_VKL":   daten.WKL_ETOP_VKL = kv.Value; break;
						case "WKL_KTOP_KL":    daten.WKL_KTOP_KL = s2r(kv.Value) * mm; break;
						case "WKL_DVTOP_KL":   daten.WKL_DVTOP_KL = s2r(kv.Value) * mm; break;
						case "NED_EAL":        daten.NED_EAL = kv.Value; break;
						case "STORK_RECHTS":   daten.STORK_RECHTS = s2r(kv.Value) * mm; break;
						case "WOLFST_ZEICH":   daten.WOLFST_ZEICH = kv.Value; break;
						case "WOLFST_KEY":     daten.WOLFST_KEY = kv.Value; break;
						case "KLOETZL_ZEICH":  daten.KLOETZL_ZEICH = kv.Value; break;
						case "KLOETZL_KEY":    daten.KLOETZL_KEY = kv.Value; break;
						case "OKYAY_ZEICH":    daten.OKYAY_ZEICH = kv.Value; break;
						case "OKYAY_KEY":      daten.OKYAY_KEY = kv.Value; break;
						case "O_ALKO":         daten.O_ALKO = s2r(kv.Value) * mm; break;
						case "TLT_ZEICH":      daten.TLT_ZEICH = kv.Value; break;
						case "GEA_VERB_BL":    daten.GEA_VERB_BL = kv.Value; break;
						case "GEA_KO_LOCHUNG": daten.GEA_KO_LOCHUNG = kv.Value; break;
						case "GEA_KON_ABLAUF": daten.GEA_KON_ABLAUF = s2q(kv.Value, "N", "J", ""); break;
						case "BAUART":         daten.BAUART = kv.Value; break;
						case "MEDKEY":         daten.MEDKEY = kv.Value; break;
						case "MED_TYP":        daten.MED_TYP = kv.Value; break;
						case "ANSKEY":         daten.ANSKEY = kv.Value; break;
						case "ANS_TYP":        daten.ANS_TYP = kv.Value; break;
						case "EALKEY":         daten.EALKEY = kv.Value; break;
						case "EAL_TYP":        daten.EAL_TYP = kv.Value; break;
						case "DIN":            daten.DIN = kv.Value; break;
						case "EINANZ":         daten.EINANZ = s2i(kv.Value); break;
						case "EINUT":          daten.EINUT = kv.Value; break;
						case "EINUT2":         daten.EINUT2 = kv.Value; break;
						case "EINUT3":         daten.EINUT3 = kv.Value; break;
						case "EINUT4":         daten.EINUT4 = kv.Value; break;
						case "EINDIM":         daten.EINDIM = kv.Value; break;
						case "EINDIM2":        daten.EINDIM2 = kv.Value; break;
						case "EINDIM3":        daten.EINDIM3 = kv.Value; break;
						case "EINDIM4":        daten.EINDIM4 = kv.Value; break;
						case "EINDIMKEY":      daten.EINDIMKEY = kv.Value; break;
						case "EINDIMKEY2":     daten.EINDIMKEY2 = kv.Value; break;
						case "EINDIMKEY3":     daten.EINDIMKEY3 = kv.Value; break;
						case "EINDIMKEY4":     daten.EINDIMKEY4 = kv.Value; break;
						case "EINLEN":         daten.EINLEN = s2r(kv.Value) * mm; break;
						case "EINMATKEY":      daten.EINMATKEY = kv.Value; break;
						case "EINMAT":         daten.EINMAT = kv.Value; break;
						case "EINDURCH":       daten.EINDURCH = s2r(kv.Value) * mm; break;
						case "EINDURCH2":      daten.EINDURCH2 = s2r(kv.Value) * mm; break;
						case "EINDURCH3":      daten.EINDURCH3 = s2r(kv.Value) * mm; break;
						case "EINDURCH4":      daten.EINDURCH4 = s2r(kv.Value) * mm; break;
						case "AUSANZ":         daten.AUSANZ = s2i(kv.Value); break;
						case "AUSDIM":         daten.AUSDIM = kv.Value; break;
						case "AUSDIM2":        daten.AUSDIM2 = kv.Value; break;
						case "AUSDIM3":        daten.AUSDIM3 = kv.Value; break;
						case "AUSDIM4":        daten.AUSDIM4 = kv.Value; break;
						case "AUSDIMKEY":      daten.AUSDIMKEY = kv.Value; break;
						case "AUSDIMKEY2":     daten.AUSDIMKEY2 = kv.Value; break;
						case "AUSDIMKEY3":     daten.AUSDIMKEY3 = kv.Value; break;
						case "AUSDIMKEY4":     daten.AUSDIMKEY4 = kv.Value; break;
						case "AUSLEN":         daten.AUSLEN = s2r(kv.Value) * mm; break;
						case "AUSMATKEY":      daten.AUSMATKEY = kv.Value; break;
						case "AUSMAT":         daten.AUSMAT = kv.Value; break;
						case "AUSDURCH":       daten.AUSDURCH = s2r(kv.Value) * mm; break;
						case "AUSDURCH2":      daten.AUSDURCH2 = s2r(kv.Value) * mm; break;
						case "AUSDURCH3":      daten.AUSDURCH3 = s2r(kv.Value) * mm; break;
						case "AUSDURCH4":      daten.AUSDURCH4 = s2r(kv.Value) * mm; break;
						case "ROHMAT":         daten.ROHMAT = kv.Value; break;
						case "ROHMATKEY":      daten.ROHMATKEY = kv.Value; break;
						case "ROHTYP":         daten.ROHTYP = kv.Value; break;
						case "ROHKEY":         daten.ROHKEY = kv.Value; break;
						case "RASTER_Y":       daten.RASTER_Y = s2r(kv.Value) * mm; break;
						case "RASTER_X":       daten.RASTER_X = s2r(kv.Value) * mm; break;
						case "RDURCHM":        daten.RDURCHM = s2r(kv.Value) * mm; break;
						case "ANR":            daten.ANR = kv.Value; break;
						case "ANRKEY":         daten.ANRKEY = kv.Value; break;
						case "ENTL":           daten.ENTL = kv.Value; break;
						case "ENTKEY":         daten.ENTKEY = kv.Value; break;
						case "ENTLABST":       daten.ENTLABST = s2r(kv.Value) * mm; break;
						case "ENTGROESSE":     daten.ENTGROESSE = kv.Value; break;
						case "ENTLNIPPELL":    daten.ENTLNIPPELL = s2r(kv.Value) * mm; break;
						case "ENTLNIPPELW":    daten.ENTLNIPPELW = s2r(kv.Value) * mm; break;
						case "ANSCHLTXT":      daten.ANSCHLTXT = kv.Value; break;
						case "ANZ_TEILE":      daten.ANZ_TEILE = s2i(kv.Value); break;
						// The key's presence alone sets ANSEITE, whatever its value; as_list
						// writes the line only when it is true.
						case "ANSEITE":        daten.ANSEITE = true; break;
						case "RH":             daten.RH = s2i(kv.Value); break;
						case "LB":             daten.LB = s2r(kv.Value) * mm; break;
						case "RR":             daten.RR = s2i(kv.Value); break;
						case "KREISE":         daten.KREISE = s2i(kv.Value); break;
						case "KREISE1":        daten.KREISE1 = s2i(kv.Value); break;
						case "KREISE2":        daten.KREISE2 = s2i(kv.Value); break;
						case "KREISE3":        daten.KREISE3 = s2i(kv.Value); break;
						case "KREISE4":        daten.KREISE4 = s2i(kv.Value); break;
						case "HB":             daten.HB = s2r(kv.Value) * mm; break;
						case "SCH_O_FREI":     daten.SCH_O_FREI = s2i(kv.Value); break;
						case "SCH_U_FREI":     daten.SCH_U_FREI = s2i(kv.Value); break;
						case "HLICHT":         daten.HLICHT = s2r(kv.Value) * mm; break;
						case "LGES":           daten.LGES = s2r(kv.Value) * mm; break;
						case "HGES":           daten.HGES = s2r(kv.Value) * mm; break;
						case "LAMABS":         daten.LAMABS = s2r(kv.Value) * mm; break;
						case "LAMMAT":         daten.LAMMAT = kv.Value; break;
						case "LAMSTARKE":      daten.LAMSTARKE = s2r(kv.Value) * mm; break;
						case "LAMMATKEY":      daten.LAMMATKEY = kv.Value; break;
						case "RAHMAT":         daten.RAHMAT = kv.Value; break;
						case "RAHMATKEY":      daten.RAHMATKEY = kv.Value; break;
						case "TYPSCHLUESSEL":  daten.TYPSCHLUESSEL = kv.Value; break;
						case "PA_RA_LI":       daten.PA_RA_LI = s2r(kv.Value) * mm; break;
						case "PA_RA_RE":       daten.PA_RA_RE = s2r(kv.Value) * mm; break;
						case "RA_SA_LI":       daten.RA_SA_LI = s2r(kv.Value) * mm; break;
						case "RA_SA_LI_X":     daten.RA_SA_LI_X = s2r(kv.Value) * mm; break;
						case "RA_SA_RE":       daten.RA_SA_RE = s2r(kv.Value) * mm; break;
						case "RA_SA_RE_X":     daten.RA_SA_RE_X = s2r(kv.Value) * mm; break;
						case "U_SA_RA_LI":     daten.U_SA_RA_LI = s2r(kv.Value) * mm; break;
						case "U_SA_RA_RE":     daten.U_SA_RA_RE = s2r(kv.Value) * mm; break;
						case "BSAMMLERAB":     daten.BSAMMLERAB = s2r(kv.Value) * mm; break;
						case "BSAMMLERABV":    daten.BSAMMLERABV = s2r(kv.Value) * mm; break;
						case "CRMAT":          daten.CRMAT = kv.Value; break;
						case "CRMATKEY":       daten.CRMATKEY = kv.Value; break;
						case "CRART":          daten.CRART = kv.Value; break;
						case "CRARTKEY":       daten.CRARTKEY = kv.Value; break;
						case "CRFORM":         daten.CRFORM = kv.Value; break;
						case "CRFORMKEY":      daten.CRFORMKEY = kv.Value; break;
						case "ABSTSARA":       daten.ABSTSARA = s2r(kv.Value) * mm; break;
						case "ABSTSARA_RE":    daten.ABSTSARA_RE = s2r(kv.Value) * mm; break;
						case "UEBERHANGBL":    daten.UEBERHANGBL = s2r(kv.Value) * mm; break;
						case "UABBL_RE":       daten.UABBL_RE = s2r(kv.Value) * mm; break;
						case "ABKANT":         daten.ABKANT = s2r(kv.Value) * mm; break;
						case "ABKANTL":        daten.ABKANTL = s2r(kv.Value) * mm; break;
						case "ABKANTLAB":      daten.ABKANTLAB = s2r(kv.Value) * mm; break;
						case "BLRAHMEN":       daten.BLRAHMEN = s2r(kv.Value) * mm; break;
						case "BLSEITEN":       daten.BLSEITEN = s2r(kv.Value) * mm; break;
						case "BLOB_UN":        daten.BLOB_UN = s2r(kv.Value) * mm; break;
						case "BLABDECK":       daten.BLABDECK = s2r(kv.Value) * mm; break;
						case "ABDECKBLECH":    daten.ABDECKBLECH = s2r(kv.Value) * mm; break;
						case "LINKS":          daten.LINKS = s2r(kv.Value) * mm; break;
						case "RECHTS":         daten.RECHTS = s2r(kv.Value) * mm; break;
						case "OBEN":           daten.OBEN = s2r(kv.Value) * mm; break;
						case "UNTEN":          daten.UNTEN = s2r(kv.Value) * mm; break;
						case "UNTENVA":        daten.UNTENVA = s2r(kv.Value) * mm; break;
						case "BAU_TIEFE":      daten.BAU_TIEFE = s2r(kv.Value) * mm; break;
						case "ABDECK":         daten.ABDECK = kv.Value; break;
						case "TABEZEICH":      daten.TABEZEICH = kv.Value; break;
						case "TAKEY":          daten.TAKEY = kv.Value; break;
						case "BLABDECKRE":     daten.BLABDECKRE = s2r(kv.Value) * mm; break;
						case "EINMASS":        daten.EINMASS = s2r(kv.Value) * mm; break;
						case "EINMASS_X":      daten.EINMASS_X = s2r(kv.Value) * mm; break;
						// The file key is AUSSMASS. daten.AUSMASS is a property over the same
						// field, and finalize reads it through that name.
						case "AUSSMASS":       daten.AUSSMASS = s2r(kv.Value) * mm; break;
						case "AUSSMASS_X":     daten.AUSSMASS_X = s2r(kv.Value) * mm; break;
						case "ABSTMASS":       daten.ABSTMASS = s2r(kv.Value) * mm; break;
						case "ABSTMASS_X":     daten.ABSTMASS_X = s2r(kv.Value) * mm; break;
						case "ANZ_MV":         daten.ANZ_MV = s2i(kv.Value); break;
						case "INTEXT":         daten.INTEXT = kv.Value; break;
						case "I_SEEIN":        daten.I_SEEIN = kv.Value; break;
						case "LOETPRESS":      daten.LOETPRESS = kv.Value; break;
						case "KRANOE":         daten.KRANOE = s2q(kv.Value, "N", "J", ""); break;
						case "KRANOEKS":       daten.KRANOEKS = s2q(kv.Value, "N", "J", ""); break;
						case "KRAN_KS_X":      daten.KRAN_KS_X = s2r(kv.Value) * mm; break;
						case "KRAN_KS_SD":     daten.KRAN_KS_SD = s2r(kv.Value) * mm; break;
						case "KRAN_SS_X":      daten.KRAN_SS_X = s2r(kv.Value) * mm; break;
						case "KRAN_SS_SD":     daten.KRAN_SS_SD = s2r(kv.Value) * mm; break;
						case "SCHRADER":       daten.SCHRADER = s2q(kv.Value, "N", "J", ""); break;
						case "VERPACKUNG":     daten.VERPACKUNG = s2q(kv.Value, "N", "J", ""); break;
						case "ABECKLELA":      daten.ABECKLELA = kv.Value; break;
						case "O_U_INNEN":      daten.O_U_INNEN = kv.Value; break;
						case "HEIZSTAB":       daten.HEIZSTAB = s2q(kv.Value, "N", "J", ""); break;
						case "AN_HEIZSTAB":    daten.AN_HEIZSTAB = s2i(kv.Value); break;
						case "KONDENSAT":      daten.KONDENSAT = s2q(kv.Value, "N", "J", ""); break;
						case "ROHRANSCHLUSS":  daten.ROHRANSCHLUSS = s2q(kv.Value, "N", "J", ""); break;
						case "ROHRANSCHLD":    daten.ROHRANSCHLD = s2r(kv.Value) * mm; break;
						case "VERZAHNUNG":     daten.VERZAHNUNG = kv.Value; break;
						case "VERZ_LEISTUNG":  daten.VERZ_LEISTUNG = kv.Value; break;
						case "LEIST_VERZ":     daten.LEIST_VERZ = kv.Value; break;
						case "LEIST_VERZ_UB":  daten.LEIST_VERZ_UB = kv.Value; break;
						case "ROHRDUCHF":      daten.ROHRDUCHF = s2r(kv.Value) * mm; break;
						case "KAMMER":         daten.KAMMER = s2q(kv.Value, "N", "J", ""); break;
						case "DICHTHEIT":      daten.DICHTHEIT = kv.Value; break;
						case "GLSTROM":        daten.GLSTROM = s2q(kv.Value, "N", "J", ""); break;
						case "SCHR_NIET":      daten.SCHR_NIET = kv.Value; break;
						case "RAHBO":          daten.RAHBO = s2q(kv.Value, "N", "J", ""); break;
						case "RAHBO_D":        daten.RAHBO_D = s2r(kv.Value) * mm; break;
						case "RAHBO_AB_HO":    daten.RAHBO_AB_HO = s2r(kv.Value) * mm; break;
						case "RAHBO_AB_VE":    daten.RAHBO_AB_VE = s2r(kv.Value) * mm; break;
						case "RAHBO_LO_H3":    daten.RAHBO_LO_H3 = s2r(kv.Value) * mm; break;
						case "RAHBO_LO_H4":    daten.RAHBO_LO_H4 = s2r(kv.Value) * mm; break;
						case "RAHBO_LO_V1":    daten.RAHBO_LO_V1 = s2r(kv.Value) * mm; break;
						case "RAHBO_LO_V2":    daten.RAHBO_LO_V2 = s2r(kv.Value) * mm; break;
						case "CURABOD3":       daten.CURABOD3 = kv.Value; break;
						case "CURABOX3":       daten.CURABOX3 = kv.Value; break;
						case "CURABOY3":       daten.CURABOY3 = kv.Value; break;
						case "CURABOD4":       daten.CURABOD4 = kv.Value; break;
						case "CURABOX4":       daten.CURABOX4 = kv.Value; break;
						case "CURABOY4":       daten.CURABOY4 = kv.Value; break;
						case "CURABOD1":       daten.CURABOD1 = kv.Value; break;
						case "CURABOX1":       daten.CURABOX1 = kv.Value; break;
						case "CURABOY1":       daten.CURABOY1 = kv.Value; break;
						case "CURABOD2":       daten.CURABOD2 = kv.Value; break;
						case "CURABOX2":       daten.CURABOX2 = kv.Value; break;
						case "CURABOY2":       daten.CURABOY2 = kv.Value; break;
						case "FLPLATTE":       daten.FLPLATTE = s2q(kv.Value, "N", "J", ""); break;
						case "FLPLATTE_L":     daten.FLPLATTE_L = s2r(kv.Value) * mm; break;
						case "FLPLATTE_D":     daten.FLPLATTE_D = s2r(kv.Value) * mm; break;
						case "FLPLATTE_MAT":   daten.FLPLATTE_MAT = kv.Value; break;
						case "FROSTHUELSE":    daten.FROSTHUELSE = s2q(kv.Value, "N", "J", ""); break;
						case "FROSTH_AB_U":    daten.FROSTH_AB_U = s2r(kv.Value) * mm; break;
						case "FROSTH_AB_O":    daten.FROSTH_AB_O = s2r(kv.Value) * mm; break;
						case "FROSTH_AB_1":    daten.FROSTH_AB_1 = s2r(kv.Value) * mm; break;
						case "FROSTH_AB_2":    daten.FROSTH_AB_2 = s2r(kv.Value) * mm; break;
						case "FROSTH_L":       daten.FROSTH_L = s2r(kv.Value) * mm; break;
						case "VENTMA":         daten.VENTMA = s2q(kv.Value, "N", "J", ""); break;
						case "VENTMA_X":       daten.VENTMA_X = s2r(kv.Value) * mm; break;
						case "VENTMA_Y":       daten.VENTMA_Y = s2r(kv.Value) * mm; break;
						case "LACKIERUNG":     daten.LACKIERUNG = kv.Value; break;
						case "H_EFF_EE":       daten.H_EFF_EE = s2r(kv.Value) * mm; break;
						// as_list writes this key as S_water_INT; read compares upstr of the key
						// name with this upper-case label.
						case "S_WATER_INT":    daten.S_water_INT = s2q(kv.Value, "N", "J", ""); break;
						case "WAN":            daten.WAN = kv.Value; break;
						case "WAL":            daten.WAL = s2r(kv.Value) * mm; break;
						case "WAB":            daten.WAB = s2r(kv.Value) * mm; break;
						case "WAH":            daten.WAH = s2r(kv.Value) * mm; break;
						case "WAD":            daten.WAD = s2r(kv.Value) * mm; break;
						case "WATXT":          daten.WATXT = kv.Value; break;
						case "WAABL":          daten.WAABL = kv.Value; break;
						case "WAABLKEY":       daten.WAABLKEY = kv.Value; break;
						case "CURMAT":         daten.CURMAT = kv.Value; break;
						case "CURMATKEY":      daten.CURMATKEY = kv.Value; break;
						case "CURART":         daten.CURART = kv.Value; break;
						case "CURARTKEY":      daten.CURARTKEY = kv.Value; break;
						case "CURFORM":        daten.CURFORM = kv.Value; break;
						case "CURFORMKEY":     daten.CURFORMKEY = kv.Value; break;
						case "BL_UR":          daten.BL_UR = s2r(kv.Value) * mm; break;
						case "URTIEFE":        daten.URTIEFE = s2r(kv.Value) * mm; break;
						case "UR_SPALT_H":     daten.UR_SPALT_H = s2r(kv.Value) * mm; break;
						case "UR_SPALT_V":     daten.UR_SPALT_V = s2r(kv.Value) * mm; break;
						case "UR_LINKS":       daten.UR_LINKS = s2r(kv.Value) * mm; break;
						case "UR_RECHTS":      daten.UR_RECHTS = s2r(kv.Value) * mm; break;
						case "UR_OBEN":        daten.UR_OBEN = s2r(kv.Value) * mm; break;
						case "UR_UNTEN":       daten.UR_UNTEN = s2r(kv.Value) * mm; break;
						case "URABKANTL":      daten.URABKANTL = s2r(kv.Value) * mm; break;
						case "HANDSKZBL":      daten.HANDSKZBL = s2r(kv.Value) * mm; break;
						case "HANDSKZSKZ":     daten.HANDSKZSKZ = s2r(kv.Value) * mm; break;
						case "LTKZ":           daten.LTKZ = kv.Value; break;
						case "FIXTER":         daten.FIXTER = kv.Value; break;
						case "FIXDATE":        daten.FIXDATE = kv.Value; break;
						case "FIXSTRING":      daten.FIXSTRING = kv.Value; break;
						// Temperature goes through celsius() and pressures through bar, matching
						// as_celsius and the division by bar in as_list.
						case "BETRIEBSTEMP":   daten.BETRIEBSTEMP = celsius(s2r(kv.Value)); break;
						case "BETRIEBSDRUCK":  daten.BETRIEBSDRUCK = s2r(kv.Value) * bar; break;
						case "PRUEFDRUCK":     daten.PRUEFDRUCK = s2r(kv.Value) * bar; break;
						case "CUMEMO":         daten.CUMEMO = kv.Value; break;
						case "CAMCAKMEMO":     daten.CAMCAKMEMO = kv.Value; break;
						case "":                                              break;
						default:               nop();                         break;
						}
					}
					break;
				case "BLECHE":
					foreach (KeyData kv in sec.Keys) {
						switch (upstr(kv.KeyName)) {
						case "ABDECKL":       bleche.ABDECKL = s2r(kv.Value) * mm; break;
						case "ABDECKB":       bleche.ABDECKB = s2r(kv.Value) * mm; break;
						case "ABDECKKA":      bleche.ABDECKKA = s2r(kv.Value) * mm; break;
						case "BLOL":          bleche.BLOL = s2r(kv.Value) * mm; break;
						case "BLOB":          bleche.BLOB = s2r(kv.Value) * mm; break;
						case "BLOKLL":        bleche.BLOKLL = s2r(kv.Value) * mm; break;
						case "BLOKLSL":       bleche.BLOKLSL = s2r(kv.Value) * mm; break;
						case "BLOKLR":        bleche.BLOKLR = s2r(kv.Value) * mm; break;
						case "BLOKLO":        bleche.BLOKLO = s2r(kv.Value) * mm; break;
						case "BLOKLSB":       bleche.BLOKLSB = s2r(kv.Value) * mm; break;
						case "BLOKLU":        bleche.BLOKLU = s2r(kv.Value) * mm; break;
						case "BLOKAL":        bleche.BLOKAL = s2r(kv.Value) * mm; break;
						case "BLOKAR":        bleche.BLOKAR = s2r(kv.Value) * mm; break;
						case "BLOKAO":        bleche.BLOKAO = s2r(kv.Value) * mm; break;
						case "BLOKAOD":       bleche.BLOKAOD = s2r(kv.Value) * mm; break;
						case "BLOKAU":        bleche.BLOKAU = s2r(kv.Value) * mm; break;
						case "BLOKAUD":       bleche.BLOKAUD = s2r(kv.Value) * mm; break;
						case "BLUL":          bleche.BLUL = s2r(kv.Value) * mm; break;
						case "BLUB":          bleche.BLUB = s2r(kv.Value) * mm; break;
						case "BLUKLL":        bleche.BLUKLL = s2r(kv.Value) * mm; break;
						case "BLUKLSL":       bleche.BLUKLSL = s2r(kv.Value) * mm; break;
						case "BLUKLR":        bleche.BLUKLR = s2r(kv.Value) * mm; break;
						case "BLUKLO":        bleche.BLUKLO = s2r(kv.Value) * mm; break;
						case "BLUKLSB":       bleche.BLUKLSB = s2r(kv.Value) * mm; break;
						case "BLUKLU":        bleche.BLUKLU = s2r(kv.Value) * mm; break;
						case "BLUKAL":        bleche.BLUKAL = s2r(kv.Value) * mm; break;
						case "BLUKAR":        bleche.BLUKAR = s2r(kv.Value) * mm; break;
						case "BLUKAO":        bleche.BLUKAO = s2r(kv.Value) * mm; break;
						case "BLUKAOD":       bleche.BLUKAOD = s2r(kv.Value) * mm; break;
						case "BLUKAU":        bleche.BLUKAU = s2r(kv.Value) * mm; break;
						case "BLUKAUD":       bleche.BLUKAUD = s2r(kv.Value) * mm; break;
						case "BLLL":          bleche.BLLL = s2r(kv.Value) * mm; break;
						case "BLLB":          bleche.BLLB = s2r(kv.Value) * mm; break;
						case "BLLKLL":        bleche.BLLKLL = s2r(kv.Value) * mm; break;
						case "BLLKLSL":       bleche.BLLKLSL = s2r(kv.Value) * mm; break;
						case "BLLKLR":        bleche.BLLKLR = s2r(kv.Value) * mm; break;
						case "BLLKLO":        bleche.BLLKLO = s2r(kv.Value) * mm; break;
						case "BLLKLSB":       bleche.BLLKLSB = s2r(kv.Value) * mm; break;
						case "BLLKLU":        bleche.BLLKLU = s2r(kv.Value) * mm; break;
						case "BLLKAL":        bleche.BLLKAL = s2r(kv.Value) * mm; break;
						case "BLLKAR":        bleche.BLLKAR = s2r(kv.Value) * mm; break;
						case "BLLKAO":        bleche.BLLKAO = s2r(kv.Value) * mm; break;
						case "BLLKAOD":       bleche.BLLKAOD = s2r(kv.Value) * mm; break;
						case "BLLKAU":        bleche.BLLKAU = s2r(kv.Value) * mm; break;
						case "BLLKAUD":       bleche.BLLKAUD = s2r(kv.Value) * mm; break;
						case "BLRL":          bleche.BLRL = s2r(kv.Value) * mm; break;
						case "BLRB":          bleche.BLRB = s2r(kv.Value) * mm; break;
						case "BLRKLL":        bleche.BLRKLL = s2r(kv.Value) * mm; break;
						case "BLRKLSL":       bleche.BLRKLSL = s2r(kv.Value) * mm; break;
						case "BLRKLR":        bleche.BLRKLR = s2r(kv.Value) * mm; break;
						case "BLRKLO":        bleche.BLRKLO = s2r(kv.Value) * mm; break;
						case "BLRKLSB":       bleche.BLRKLSB = s2r(kv.Value) * mm; break;
						case "BLRKLU":        bleche.BLRKLU = s2r(kv.Value) * mm; break;
						case "BLRKAL":        bleche.BLRKAL = s2r(kv.Value) * mm; break;
						case "BLRKAR":        bleche.BLRKAR = s2r(kv.Value) * mm; break;
						case "BLRKAO":        bleche.BLRKAO = s2r(kv.Value) * mm; break;
						case "BLRKAOD":       bleche.BLRKAOD = s2r(kv.Value) * mm; break;
						case "BLRKAU":        bleche.BLRKAU = s2r(kv.Value) * mm; break;
						case "BLRKAUD":       bleche.BLRKAUD = s2r(kv.Value) * mm; break;
						case "MVL":           bleche.MVL = s2r(kv.Value) * mm; break;
						case "MVB":           bleche.MVB = s2r(kv.Value) * mm; break;
						case "":                                               break;
						default:              nop();                           break;
						}
					}
					break;
				case "SKIZZE":
					// Keys whose first character is a digit go into a SortedDictionary under their
					// numeric value, so 1, 3 and 10 come out in numeric rather than text order.
					// Two keys that s2i turns into the same number make SortedDictionary.Add
					// throw. Other non-empty keys fall through to nop().
					SortedDictionary<int, string> skizze_list = new SortedDictionary<int, string>();
					foreach (KeyData kv in sec.Keys) {
						switch (upstr(kv.KeyName)) {
						case "":                                              continue;
						default:   if (is_digit(kv.KeyName[0])) { skizze_list.Add(s2i(kv.KeyName), kv.Value); continue; }  break;
						}
						nop();
					}
					// The numbers themselves are dropped: the values are packed densely in key
					// order, and as_list writes them as 0, 1, 2, …, so keys 1, 3 and 10 return as
					// 0, 1 and 2.
					skizze._ = new string[skizze_list.Count];
					int idx_skizze = 0;
					foreach (var item in skizze_list) {
						skizze._[idx_skizze] = item.Value;
						idx_skizze++;
					}
					break;
				case "SAMMLER":
					foreach (KeyData kv in sec.Keys) {
						switch (upstr(kv.KeyName)) {
						case "KAPILLARROHR":  sammler.KAPILLARROHR = kv.Value; break;
						case "":                                               break;
						default:              nop();                           break;
						}
					}
					break;
				case "SCHALTUNG":
					SortedDictionary<int, string> schaltung_list = new SortedDictionary<int, string>();
					foreach (KeyData kv in sec.Keys) {
						switch (upstr(kv.KeyName)) {
						// FLUCHTED and FLUCHTEND use 0 and 1 with no default, so an empty value
						// throws in s2q. The fluchtend property treats either one as set.
						case "FLUCHTED":                    schaltung.FLUCHTED = s2q(kv.Value, "0", "1", ""); continue;
						case "FLUCHTEND":                   schaltung.FLUCHTEND = s2q(kv.Value, "0", "1", ""); continue;
						case "":                                              continue;
						default:   if (is_digit(kv.KeyName[0])) { schaltung_list.Add(s2i(kv.KeyName), kv.Value); continue; }  break;
						}
						nop();
					}
					schaltung._ = new string[schaltung_list.Count];
					int idx_schaltung = 0;
					foreach (var item in schaltung_list) {
						schaltung._[idx_schaltung] = item.Value;
						idx_schaltung++;
					}
					break;
				case "FUSS":
					foreach (KeyData kv in sec.Keys) {
						switch (upstr(kv.KeyName)) {
						case "":                                              break;
						default:              nop();                          break;
						}
					}
					break;
				case "":                                                      break;
				default:                      nop();                          break;
				}
			}

			// Runs after every section has been read, so the derived values reflect the whole
			// file.
			finalize();
		}

		string format_float(float x) {
			return x.ToString("G7", CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// G15 with the invariant culture gives up to 15 significant digits and a dot separator in
		/// any locale: 12.5 stays 12.5, and one third becomes 0.333333333333333.
		/// </summary>
		string format_double(double x) {
			return x.ToString("G15", CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Serializes the stored sections back to key=value lines in a fixed order, with a blank
		/// line after each section and an empty FUSS section at the end. Values derived by finalize
		/// are not written. Lengths are divided by mm and passed through format_double, flags
		/// become J/N (1/0 in SCHALTUNG), and numbered lines are renumbered from 0. Keys that read
		/// did not recognise were never stored, so they are not written either.
		/// </summary>
		public List<string> as_list() {
			var l = new List<string>();
			l.Add("[KOPF]");
			l.Add("PRG_NAME=" + kopf.PRG_NAME);
			l.Add("VERSION=" + kopf.VERSION);
			l.Add("WTART=" + kopf.WTART);
			l.Add("USER=" + kopf.USER);
			l.Add("DATUM=" + kopf.DATUM);
			l.Add("UHRZEIT=" + kopf.UHRZEIT);
			l.Add("KNAME=" + kopf.KNAME);
			l.Add("KDNR=" + kopf.KDNR);
			l.Add("AUFTRAGSNR=" + kopf.AUFTRAGSNR);
			l.Add("FABRIKNR=" + kopf.FABRIKNR);
			l.Add("ANZAHL=" + kopf.ANZAHL.ToString());
			l.Add("LTERMIN=" + kopf.LTERMIN);
			l.Add("ROHTYP=" + kopf.ROHTYP);
			l.Add("DATEI=" + kopf.DATEI);
			l.Add("ARCHIV=" + kopf.ARCHIV);
			l.Add("RASTER=" + kopf.RASTER);
			l.Add("");
			l.Add("[DATEN]");
			l.Add("KNAME=" + daten.KNAME);
			l.Add("KDNR=" + daten.KDNR);
			l.Add("KD_NRINT=" + daten.KD_NRINT);
			l.Add("KBEZEICH=" + daten.KBEZEICH);
			l.Add("KSTRASSE=" + daten.KSTRASSE);
			l.Add("KLAND=" + daten.KLAND);
			l.Add("KPLZ=" + daten.KPLZ);
			l.Add("KORT=" + daten.KORT);
			l.Add("ANSPRECH=" + daten.ANSPRECH);
			l.Add("TELEFON=" + daten.TELEFON);
			l.Add("TELEFAX=" + daten.TELEFAX);
			l.Add("EMAIL=" + daten.EMAIL);
			l.Add("KANGEBOT=" + daten.KANGEBOT);
			l.Add("KPOSITION=" + daten.KPOSITION);
			l.Add("KOMMIS=" + daten.KOMMIS);
			l.Add("BESTNR=" + daten.BESTNR);
			l.Add("ARTIKELNR=" + daten.ARTIKELNR);
			// Reverses the division by 100 applied in read.
			l.Add("KD_RABATT=" + format_double(daten.KD_RABATT * 100));
			l.Add("AUFTRAG=" + daten.AUFTRAG);
			l.Add("FABRNR=" + daten.FABRNR);
			l.Add("REVISON=" + daten.REVISON.ToString());
			l.Add("POSITON=" + daten.POSITON);
			l.Add("LTERMIN=" + daten.LTERMIN);
			l.Add("TERMINKW=" + daten.TERMINKW.ToString());
			l.Add("ANZAHL=" + daten.ANZAHL.ToString());
			l.Add("BAUGROESSE=" + daten.BAUGROESSE);
			l.Add("ANSCHL=" + format_double(dim2r(daten.ANSCHL / mm)));
			l.Add("GERNR=" + daten.GERNR);
			l.Add("GERBAU=" + daten.GERBAU);
			l.Add("GERBAUNR=" + daten.GERBAUNR);
			// Inverted mapping that matches the J-false/N-true reading in read.
			l.Add("G_SEITL_DOPPEL=" + (daten.G_SEITL_DOPPEL ? "N" : "J"));
			l.Add("TED_TYP=" + daten.TED_TYP);
			l.Add("WOLFKL_ABSTECK=" + (daten.WOLFKL_ABSTECK ? "J" : "N"));
			l.Add("WOLFKL_STECK=" + (daten.WOLFKL_STECK ? "J" : "N"));
			l.Add("WOLFKL_STECK_EB=" + daten.WOLFKL_STECK_EB);
			l.Add("WOLFKL_ZEICH=" + daten.WOLFKL_ZEICH);
			l.Add("WOLFKL_DAKA_OU=" + daten.WOLFKL_DAKA_OU);
			l.Add("WOLFKL_DA_CMASS=" + format_double(dim2r(daten.WOLFKL_DA_CMASS / mm)));
			l.Add("WKL_TOP_AB=" + daten.WKL_TOP_AB);
			l.Add("WKL_ETOP_KL=" + format_double(dim2r(daten.WKL_ETOP_KL / mm)));
			l.Add("WKL_ETOP_VKL=" + daten.WKL_ETOP_VKL);
			l.Add("WKL_KTOP_KL=" + format_double(dim2r(daten.WKL_KTOP_KL / mm)));
			l.Add("WKL_DVTOP_KL=" + format_double(dim2r(daten.WKL_DVTOP_KL / mm)));
			l.Add("NED_EAL=" + daten.NED_EAL);
			l.Add("STORK_RECHTS=" + format_double(dim2r(daten.STORK_RECHTS / mm)));
			l.Add("WOLFST_ZEICH=" + daten.WOLFST_ZEICH);
			l.Add("WOLFST_KEY=" + daten.WOLFST_KEY);
			l.Add("KLOETZL_ZEICH=" + daten.KLOETZL_ZEICH);
			l.Add("KLOETZL_KEY=" + daten.KLOETZL_KEY);
			l.Add("OKYAY_ZEICH=" + daten.OKYAY_ZEICH);
			l.Add("OKYAY_KEY=" + daten.OKYAY_KEY);
			l.Add("O_ALKO=" + format_double(dim2r(daten.O_ALKO / mm)));
			l.Add("TLT_ZEICH=" + daten.TLT_ZEICH);
			l.Add("GEA_VERB_BL=" + daten.GEA_VERB_BL);
			l.Add("GEA_KO_LOCHUNG=" + daten.GEA_KO_LOCHUNG);
			l.Add("GEA_KON_ABLAUF=" + (daten.GEA_KON_ABLAUF ? "J" : "N"));
			l.Add("BAUART=" + daten.BAUART);
			l.Add("MEDKEY=" + daten.MEDKEY);
			l.Add("MED_TYP=" + daten.MED_TYP);
			l.Add("ANSKEY=" + daten.ANSKEY);
			l.Add("ANS_TYP=" + daten.ANS_TYP);
			l.Add("EALKEY=" + daten.EALKEY);
			l.Add("EAL_TYP=" + daten.EAL_TYP);
			l.Add("DIN=" + daten.DIN);
			l.Add("EINANZ=" + daten.EINANZ.ToString());
			l.Add("EINUT=" + daten.EINUT);
			l.Add("EINUT2=" + daten.EINUT2);
			l.Add("EINUT3=" + daten.EINUT3);
			l.Add("EINUT4=" + daten.EINUT4);
			l.Add("EINDIM=" + daten.EINDIM);
			l.Add("EINDIM2=" + daten.EINDIM2);
			l.Add("EINDIM3=" + daten.EINDIM3);
			l.Add("EINDIM4=" + daten.EINDIM4);
			l.Add("EINDIMKEY=" + daten.EINDIMKEY);
			l.Add("EINDIMKEY2=" + daten.EINDIMKEY2);
			l.Add("EINDIMKEY3=" + daten.EINDIMKEY3);
			l.Add("EINDIMKEY4=" + daten.EINDIMKEY4);
			l.Add("EINLEN=" + format_double(dim2r(daten.EINLEN / mm)));
			l.Add("EINMATKEY=" + daten.EINMATKEY);
			l.Add("EINMAT=" + daten.EINMAT);
			l.Add("EINDURCH=" + format_double(dim2r(daten.EINDURCH / mm)));
			l.Add("EINDURCH2=" + format_double(dim2r(daten.EINDURCH2 / mm)));
			l.Add("EINDURCH3=" + format_double(dim2r(daten.EINDURCH3 / mm)));
			l.Add("EINDURCH4=" + format_double(dim2r(daten.EINDURCH4 / mm)));
			l.Add("AUSANZ=" + daten.AUSANZ.ToString());
			l.Add("AUSDIM=" + daten.AUSDIM);
			l.Add("AUSDIM2=" + daten.AUSDIM2);
			l.Add("AUSDIM3=" + daten.AUSDIM3);
			l.Add("AUSDIM4=" + daten.AUSDIM4);
			l.Add("AUSDIMKEY=" + daten.AUSDIMKEY);
			l.Add("AUSDIMKEY2=" + daten.AUSDIMKEY2);
			l.Add("AUSDIMKEY3=" + daten.AUSDIMKEY3);
			l.Add("AUSDIMKEY4=" + daten.AUSDIMKEY4);
			l.Add("AUSLEN=" + format_double(dim2r(daten.AUSLEN / mm)));
			l.Add("AUSMATKEY=" + daten.AUSMATKEY);
			l.Add("AUSMAT=" + daten.AUSMAT);
			l.Add("AUSDURCH=" + format_double(dim2r(daten.AUSDURCH / mm)));
			l.Add("AUSDURCH2=" + format_double(dim2r(daten.AUSDURCH2 / mm)));
			l.Add("AUSDURCH3=" + format_double(dim2r(daten.AUSDURCH3 / mm)));
			l.Add("AUSDURCH4=" + format_double(dim2r(daten.AUSDURCH4 / mm)));
			l.Add("ROHMAT=" + daten.ROHMAT);
			l.Add("ROHMATKEY=" + daten.ROHMATKEY);
			l.Add("ROHTYP=" + daten.ROHTYP);
			l.Add("ROHKEY=" + daten.ROHKEY);
			l.Add("RASTER_Y=" + format_double(dim2r(daten.RASTER_Y / mm)));
			l.Add("RASTER_X=" + format_double(dim2r(daten.RASTER_X / mm)));
			l.Add("RDURCHM=" + format_double(dim2r(daten.RDURCHM / mm)));
			l.Add("ANR=" + daten.ANR);
			l.Add("ANRKEY=" + daten.ANRKEY);
			l.Add("ENTL=" + daten.ENTL);
			l.Add("ENTKEY=" + daten.ENTKEY);
			l.Add("ENTLABST=" + format_double(dim2r(daten.ENTLABST / mm)));
			l.Add("ENTGROESSE=" + daten.ENTGROESSE);
			l.Add("ENTLNIPPELL=" + format_double(dim2r(daten.ENTLNIPPELL / mm)));
			l.Add("ENTLNIPPELW=" + format_double(dim2r(daten.ENTLNIPPELW / mm)));
			l.Add("ANSCHLTXT=" + daten.ANSCHLTXT);
			l.Add("ANZ_TEILE=" + daten.ANZ_TEILE.ToString());
			// Written only when true, with the fixed value beidseitig; a false value leaves the
			// key out, and the field defaults to false when read into a new object.
			if (daten.ANSEITE) l.Add("ANSEITE=beidseitig");
			l.Add("RH=" + daten.RH.ToString());
			l.Add("LB=" + format_double(dim2r(daten.LB / mm)));
			l.Add("RR=" + daten.RR.ToString());
			l.Add("KREISE=" + daten.KREISE.ToString());
			l.Add("KREISE1=" + daten.KREISE1.ToString());
			l.Add("KREISE2=" + daten.KREISE2.ToString());
			l.Add("KREISE3=" + daten.KREISE3.ToString());
			l.Add("KREISE4=" + daten.KREISE4.ToString());
			l.Add("HB=" + format_double(dim2r(daten.HB / mm)));
			l.Add("SCH_O_FREI=" + daten.SCH_O_FREI.ToString());
			l.Add("SCH_U_FREI=" + daten.SCH_U_FREI.ToString());
			l.Add("HLICHT=" + format_double(dim2r(daten.HLICHT / mm)));
			l.Add("LGES=" + format_double(dim2r(daten.LGES / mm)));
			l.Add("HGES=" + format_double(dim2r(daten.HGES / mm)));
			l.Add("LAMABS=" + format_double(dim2r(daten.LAMABS / mm)));
			l.Add("LAMMAT=" + daten.LAMMAT);
			l.Add("LAMSTARKE=" + format_double(dim2r(daten.LAMSTARKE / mm)));
			l.Add("LAMMATKEY=" + daten.LAMMATKEY);
			l.Add("RAHMAT=" + daten.RAHMAT);
			l.Add("RAHMATKEY=" + daten.RAHMATKEY);
			l.Add("TYPSCHLUESSEL=" + daten.TYPSCHLUESSEL);
			l.Add("PA_RA_LI=" + format_double(dim2r(daten.PA_RA_LI / mm)));
			l.Add("PA_RA_RE=" + format_double(dim2r(daten.PA_RA_RE / mm)));
			l.Add("RA_SA_LI=" + format_double(dim2r(daten.RA_SA_LI / mm)));
			l.Add("RA_SA_LI_X=" + format_double(dim2r(daten.RA_SA_LI_X / mm)));
			l.Add("RA_SA_RE=" + format_double(dim2r(daten.RA_SA_RE / mm)));
			l.Add("RA_SA_RE_X=" + format_double(dim2r(daten.RA_SA_RE_X / mm)));
			l.Add("U_SA_RA_LI=" + format_double(dim2r(daten.U_SA_RA_LI / mm)));
			l.Add("U_SA_RA_RE=" + format_double(dim2r(daten.U_SA_RA_RE / mm)));
			l.Add("BSAMMLERAB=" + format_double(dim2r(daten.BSAMMLERAB / mm)));
			l.Add("BSAMMLERABV=" + format_double(dim2r(daten.BSAMMLERABV / mm)));
			l.Add("CRMAT=" + daten.CRMAT);
			l.Add("CRMATKEY=" + daten.CRMATKEY);
			l.Add("CRART=" + daten.CRART);
			l.Add("CRARTKEY=" + daten.CRARTKEY);
			l.Add("CRFORM=" + daten.CRFORM);
			l.Add("CRFORMKEY=" + daten.CRFORMKEY);
			l.Add("ABSTSARA=" + format_double(dim2r(daten.ABSTSARA / mm)));
			l.Add("ABSTSARA_RE=" + format_double(dim2r(daten.ABSTSARA_RE / mm)));
			l.Add("UEBERHANGBL=" + format_double(dim2r(daten.UEBERHANGBL / mm)));
			l.Add("UABBL_RE=" + format_double(dim2r(daten.UABBL_RE / mm)));
			l.Add("ABKANT=" + format_double(dim2r(daten.ABKANT / mm)));
			l.Add("ABKANTL=" + format_double(dim2r(daten.ABKANTL / mm)));
			l.Add("ABKANTLAB=" + format_double(dim2r(daten.ABKANTLAB / mm)));
			l.Add("BLRAHMEN=" + format_double(dim2r(daten.BLRAHMEN / mm)));
			l.Add("BLSEITEN=" + format_double(dim2r(daten.BLSEITEN / mm)));
			l.Add("BLOB_UN=" + format_double(dim2r(daten.BLOB_UN / mm)));
			l.Add("BLABDECK=" + format_double(dim2r(daten.BLABDECK / mm)));
			l.Add("ABDECKBLECH=" + format_double(dim2r(daten.ABDECKBLECH / mm)));
			l.Add("LINKS=" + format_double(dim2r(daten.LINKS / mm)));
			l.Add("RECHTS=" + format_double(dim2r(daten.RECHTS / mm)));
			l.Add("OBEN=" + format_double(dim2r(daten.OBEN / mm)));
			l.Add("UNTEN=" + format_double(dim2r(daten.UNTEN / mm)));
			l.Add("UNTENVA=" + format_double(dim2r(daten.UNTENVA / mm)));
			l.Add("BAU_TIEFE=" + format_double(dim2r(daten.BAU_TIEFE / mm)));
			l.Add("ABDECK=" + daten.ABDECK);
			l.Add("TABEZEICH=" + daten.TABEZEICH);
			l.Add("TAKEY=" + daten.TAKEY);
			l.Add("BLABDECKRE=" + format_double(dim2r(daten.BLABDECKRE / mm)));
			l.Add("EINMASS=" + format_double(dim2r(daten.EINMASS / mm)));
			l.Add("EINMASS_X=" + format_double(dim2r(daten.EINMASS_X / mm)));
			l.Add("AUSSMASS=" + format_double(dim2r(daten.AUSSMASS / mm)));
			l.Add("AUSSMASS_X=" + format_double(dim2r(daten.AUSSMASS_X / mm)));
			l.Add("ABSTMASS=" + format_double(dim2r(daten.ABSTMASS / mm)));
			l.Add("ABSTMASS_X=" + format_double(dim2r(daten.ABSTMASS_X / mm)));
			l.Add("ANZ_MV=" + daten.ANZ_MV.ToString());
			l.Add("INTEXT=" + daten.INTEXT);
			l.Add("I_SEEIN=" + daten.I_SEEIN);
			l.Add("LOETPRESS=" + daten.LOETPRESS);
			l.Add("KRANOE=" + (daten.KRANOE ? "J" : "N"));
			l.Add("KRANOEKS=" + (daten.KRANOEKS ? "J" : "N"));
			l.Add("KRAN_KS_X=" + format_double(dim2r(daten.KRAN_KS_X / mm)));
			l.Add("KRAN_KS_SD=" + format_double(dim2r(daten.KRAN_KS_SD / mm)));
			l.Add("KRAN_SS_X=" + format_double(dim2r(daten.KRAN_SS_X / mm)));
			l.Add("KRAN_SS_SD=" + format_double(dim2r(daten.KRAN_SS_SD / mm)));
			l.Add("SCHRADER=" + (daten.SCHRADER ? "J" : "N"));
			l.Add("VERPACKUNG=" + (daten.VERPACKUNG ? "J" : "N"));
			l.Add("ABECKLELA=" + daten.ABECKLELA);
			l.Add("O_U_INNEN=" + daten.O_U_INNEN);
			l.Add("HEIZSTAB=" + (daten.HEIZSTAB ? "J" : "N"));
			l.Add("AN_HEIZSTAB=" + daten.AN_HEIZSTAB.ToString());
			l.Add("KONDENSAT=" + (daten.KONDENSAT ? "J" : "N"));
			l.Add("ROHRANSCHLUSS=" + (daten.ROHRANSCHLUSS ? "J" : "N"));
			l.Add("ROHRANSCHLD=" + format_double(dim2r(daten.ROHRANSCHLD / mm)));
			l.Add("VERZAHNUNG=" + daten.VERZAHNUNG);
			l.Add("VERZ_LEISTUNG=" + daten.VERZ_LEISTUNG);
			l.Add("LEIST_VERZ=" + daten.LEIST_VERZ);
			l.Add("LEIST_VERZ_UB=" + daten.LEIST_VERZ_UB);
			l.Add("ROHRDUCHF=" + format_double(dim2r(daten.ROHRDUCHF / mm)));
			l.Add("KAMMER=" + (daten.KAMMER ? "J" : "N"));
			l.Add("DICHTHEIT=" + daten.DICHTHEIT);
			l.Add("GLSTROM=" + (daten.GLSTROM ? "J" : "N"));
			l.Add("SCHR_NIET=" + daten.SCHR_NIET);
			l.Add("RAHBO=" + (daten.RAHBO ? "J" : "N"));
			l.Add("RAHBO_D=" + format_double(dim2r(daten.RAHBO_D / mm)));
			l.Add("RAHBO_AB_HO=" + format_double(dim2r(daten.RAHBO_AB_HO / mm)));
			l.Add("RAHBO_AB_VE=" + format_double(dim2r(daten.RAHBO_AB_VE / mm)));
			l.Add("RAHBO_LO_H3=" + format_double(dim2r(daten.RAHBO_LO_H3 / mm)));
			l.Add("RAHBO_LO_H4=" + format_double(dim2r(daten.RAHBO_LO_H4 / mm)));
			l.Add("RAHBO_LO_V1=" + format_double(dim2r(daten.RAHBO_LO_V1 / mm)));
			l.Add("RAHBO_LO_V2=" + format_double(dim2r(daten.RAHBO_LO_V2 / mm)));
			l.Add("CURABOD3=" + daten.CURABOD3);
			l.Add("CURABOX3=" + daten.CURABOX3);
			l.Add("CURABOY3=" + daten.CURABOY3);
			l.Add("CURABOD4=" + daten.CURABOD4);
			l.Add("CURABOX4=" + daten.CURABOX4);
			l.Add("CURABOY4=" + daten.CURABOY4);
			l.Add("CURABOD1=" + daten.CURABOD1);
			l.Add("CURABOX1=" + daten.CURABOX1);
			l.Add("CURABOY1=" + daten.CURABOY1);
			l.Add("CURABOD2=" + daten.CURABOD2);
			l.Add("CURABOX2=" + daten.CURABOX2);
			l.Add("CURABOY2=" + daten.CURABOY2);
			l.Add("FLPLATTE=" + (daten.FLPLATTE ? "J" : "N"));
			l.Add("FLPLATTE_L=" + format_double(dim2r(daten.FLPLATTE_L / mm)));
			l.Add("FLPLATTE_D=" + format_double(dim2r(daten.FLPLATTE_D / mm)));
			l.Add("FLPLATTE_MAT=" + daten.FLPLATTE_MAT);
			l.Add("FROSTHUELSE=" + (daten.FROSTHUELSE ? "J" : "N"));
			l.Add("FROSTH_AB_U=" + format_double(dim2r(daten.FROSTH_AB_U / mm)));
			l.Add("FROSTH_AB_O=" + format_double(dim2r(daten.FROSTH_AB_O / mm)));
			l.Add("FROSTH_AB_1=" + format_double(dim2r(daten.FROSTH_AB_1 / mm)));
			l.Add("FROSTH_AB_2=" + format_double(dim2r(daten.FROSTH_AB_2 / mm)));
			l.Add("FROSTH_L=" + format_double(dim2r(daten.FROSTH_L / mm)));
			l.Add("VENTMA=" + (daten.VENTMA ? "J" : "N"));
			l.Add("VENTMA_X=" + format_double(dim2r(daten.VENTMA_X / mm)));
			l.Add("VENTMA_Y=" + format_double(dim2r(daten.VENTMA_Y / mm)));
			l.Add("LACKIERUNG=" + daten.LACKIERUNG);
			l.Add("H_EFF_EE=" + format_double(dim2r(daten.H_EFF_EE / mm)));
			l.Add("S_water_INT=" + (daten.S_water_INT ? "J" : "N"));
			l.Add("WAN=" + daten.WAN);
			l.Add("WAL=" + format_double(dim2r(daten.WAL / mm)));
			l.Add("WAB=" + format_double(dim2r(daten.WAB / mm)));
			l.Add("WAH=" + format_double(dim2r(daten.WAH / mm)));
			l.Add("WAD=" + format_double(dim2r(daten.WAD / mm)));
			l.Add("WATXT=" + daten.WATXT);
			l.Add("WAABL=" + daten.WAABL);
			l.Add("WAABLKEY=" + daten.WAABLKEY);
			l.Add("CURMAT=" + daten.CURMAT);
			l.Add("CURMATKEY=" + daten.CURMATKEY);
			l.Add("CURART=" + daten.CURART);
			l.Add("CURARTKEY=" + daten.CURARTKEY);
			l.Add("CURFORM=" + daten.CURFORM);
			l.Add("CURFORMKEY=" + daten.CURFORMKEY);
			l.Add("BL_UR=" + format_double(dim2r(daten.BL_UR / mm)));
			l.Add("URTIEFE=" + format_double(dim2r(daten.URTIEFE / mm)));
			l.Add("UR_SPALT_H=" + format_double(dim2r(daten.UR_SPALT_H / mm)));
			l.Add("UR_SPALT_V=" + format_double(dim2r(daten.UR_SPALT_V / mm)));
			l.Add("UR_LINKS=" + format_double(dim2r(daten.UR_LINKS / mm)));
			l.Add("UR_RECHTS=" + format_double(dim2r(daten.UR_RECHTS / mm)));
			l.Add("UR_OBEN=" + format_double(dim2r(daten.UR_OBEN / mm)));
			l.Add("UR_UNTEN=" + format_double(dim2r(daten.UR_UNTEN / mm)));
			l.Add("URABKANTL=" + format_double(dim2r(daten.URABKANTL / mm)));
			l.Add("HANDSKZBL=" + format_double(dim2r(daten.HANDSKZBL / mm)));
			l.Add("HANDSKZSKZ=" + format_double(dim2r(daten.HANDSKZSKZ / mm)));
			l.Add("LTKZ=" + daten.LTKZ);
			l.Add("FIXTER=" + daten.FIXTER);
			l.Add("FIXDATE=" + daten.FIXDATE);
			l.Add("FIXSTRING=" + daten.FIXSTRING);
			// as_celsius undoes the celsius() conversion used by read.
			l.Add("BETRIEBSTEMP=" + format_double(as_celsius(daten.BETRIEBSTEMP)));
			l.Add("BETRIEBSDRUCK=" + format_double(dim2r(daten.BETRIEBSDRUCK / bar)));
			l.Add("PRUEFDRUCK=" + format_double(dim2r(daten.PRUEFDRUCK / bar)));
			l.Add("CUMEMO=" + daten.CUMEMO);
			l.Add("CAMCAKMEMO=" + daten.CAMCAKMEMO);
			l.Add("");
			l.Add("[BLECHE]");
			l.Add("ABDECKL=" + format_double(dim2r(bleche.ABDECKL / mm)));
			l.Add("ABDECKB=" + format_double(dim2r(bleche.ABDECKB / mm)));
			l.Add("ABDECKKA=" + format_double(dim2r(bleche.ABDECKKA / mm)));
			l.Add("BLOL=" + format_double(dim2r(bleche.BLOL / mm)));
			l.Add("BLOB=" + format_double(dim2r(bleche.BLOB / mm)));
			l.Add("BLOKLL=" + format_double(dim2r(bleche.BLOKLL / mm)));
			l.Add("BLOKLSL=" + format_double(dim2r(bleche.BLOKLSL / mm)));
			l.Add("BLOKLR=" + format_double(dim2r(bleche.BLOKLR / mm)));
			l.Add("BLOKLO=" + format_double(dim2r(bleche.BLOKLO / mm)));
			l.Add("BLOKLSB=" + format_double(dim2r(bleche.BLOKLSB / mm)));
			l.Add("BLOKLU=" + format_double(dim2r(bleche.BLOKLU / mm)));
			l.Add("BLOKAL=" + format_double(dim2r(bleche.BLOKAL / mm)));
			l.Add("BLOKAR=" + format_double(dim2r(bleche.BLOKAR / mm)));
			l.Add("BLOKAO=" + format_double(dim2r(bleche.BLOKAO / mm)));
			l.Add("BLOKAOD=" + format_double(dim2r(bleche.BLOKAOD / mm)));
			l.Add("BLOKAU=" + format_double(dim2r(bleche.BLOKAU / mm)));
			l.Add("BLOKAUD=" + format_double(dim2r(bleche.BLOKAUD / mm)));
			l.Add("BLUL=" + format_double(dim2r(bleche.BLUL / mm)));
			l.Add("BLUB=" + format_double(dim2r(bleche.BLUB / mm)));
			l.Add("BLUKLL=" + format_double(dim2r(bleche.BLUKLL / mm)));
			l.Add("BLUKLSL=" + format_double(dim2r(bleche.BLUKLSL / mm)));
			l.Add("BLUKLR=" + format_double(dim2r(bleche.BLUKLR / mm)));
			l.Add("BLUKLO=" + format_double(dim2r(bleche.BLUKLO / mm)));
			l.Add("BLUKLSB=" + format_double(dim2r(bleche.BLUKLSB / mm)));
			l.Add("BLUKLU=" + format_double(dim2r(bleche.BLUKLU / mm)));
			l.Add("BLUKAL=" + format_double(dim2r(bleche.BLUKAL / mm)));
			l.Add("BLUKAR=" + format_double(dim2r(bleche.BLUKAR / mm)));
			l.Add("BLUKAO=" + format_double(dim2r(bleche.BLUKAO / mm)));
			l.Add("BLUKAOD=" + format_double(dim2r(bleche.BLUKAOD / mm)));
			l.Add("BLUKAU=" + format_double(dim2r(bleche.BLUKAU / mm)));
			l.Add("BLUKAUD=" + format_double(dim2r(bleche.BLUKAUD / mm)));
			l.Add("BLLL=" + format_double(dim2r(bleche.BLLL / mm)));
			l.Add("BLLB=" + format_double(dim2r(bleche.BLLB / mm)));
			l.Add("BLLKLL=" + format_double(dim2r(bleche.BLLKLL / mm)));
			l.Add("BLLKLSL=" + format_double(dim2r(bleche.BLLKLSL / mm)));
			l.Add("BLLKLR=" + format_double(dim2r(bleche.BLLKLR / mm)));
			l.Add("BLLKLO=" + format_double(dim2r(bleche.BLLKLO / mm)));
			l.Add("BLLKLSB=" + format_double(dim2r(bleche.BLLKLSB / mm)));
			l.Add("BLLKLU=" + format_double(dim2r(bleche.BLLKLU / mm)));
			l.Add("BLLKAL=" + format_double(dim2r(bleche.BLLKAL / mm)));
			l.Add("BLLKAR=" + format_double(dim2r(bleche.BLLKAR / mm)));
			l.Add("BLLKAO=" + format_double(dim2r(bleche.BLLKAO / mm)));
			l.Add("BLLKAOD=" + format_double(dim2r(bleche.BLLKAOD / mm)));
			l.Add("BLLKAU=" + format_double(dim2r(bleche.BLLKAU / mm)));
			l.Add("BLLKAUD=" + format_double(dim2r(bleche.BLLKAUD / mm)));
			l.Add("BLRL=" + format_double(dim2r(bleche.BLRL / mm)));
			l.Add("BLRB=" + format_double(dim2r(bleche.BLRB / mm)));
			l.Add("BLRKLL=" + format_double(dim2r(bleche.BLRKLL / mm)));
			l.Add("BLRKLSL=" + format_double(dim2r(bleche.BLRKLSL / mm)));
			l.Add("BLRKLR=" + format_double(dim2r(bleche.BLRKLR / mm)));
			l.Add("BLRKLO=" + format_double(dim2r(bleche.BLRKLO / mm)));
			l.Add("BLRKLSB=" + format_double(dim2r(bleche.BLRKLSB / mm)));
			l.Add("BLRKLU=" + format_double(dim2r(bleche.BLRKLU / mm)));
			l.Add("BLRKAL=" + format_double(dim2r(bleche.BLRKAL / mm)));
			l.Add("BLRKAR=" + format_double(dim2r(bleche.BLRKAR / mm)));
			l.Add("BLRKAO=" + format_double(dim2r(bleche.BLRKAO / mm)));
			l.Add("BLRKAOD=" + format_double(dim2r(bleche.BLRKAOD / mm)));
			l.Add("BLRKAU=" + format_double(dim2r(bleche.BLRKAU / mm)));
			l.Add("BLRKAUD=" + format_double(dim2r(bleche.BLRKAUD / mm)));
			l.Add("MVL=" + format_double(dim2r(bleche.MVL / mm)));
			l.Add("MVB=" + format_double(dim2r(bleche.MVB / mm)));
			l.Add("");
			l.Add("[SKIZZE]");
			// The array index becomes the key, so the numbering from the read file is not kept.
			for (int i = 0; i < skizze._.Length; i++) {
				l.Add(i.ToString() + "=" + skizze._[i]);
			}

			l.Add("");
			l.Add("[SAMMLER]");
			l.Add("KAPILLARROHR=" + sammler.KAPILLARROHR);
			l.Add("");
			l.Add("[SCHALTUNG]");
			// Written as 1 or 0, the tokens that read expects for these two keys.
			l.Add("FLUCHTED=" + (schaltung.FLUCHTED ? "1" : "0"));
			l.Add("FLUCHTEND=" + (schaltung.FLUCHTEND ? "1" : "0"));
			for (int i = 0; i < schaltung._.Length; i++) {
				l.Add(i.ToString() + "=" + schaltung._[i]);
			}

			l.Add("");
			l.Add("[FUSS]");
			l.Add("");
			return l;
		}
		
		/// <summary>
		/// Writes the as_list lines with code page 1252, the same encoding read uses.
		/// </summary>
		public void write(string n_file) {
			System.IO.File.WriteAllLines(n_file, as_list().ToArray(), Encoding.GetEncoding(1252));
		}

		/// <summary>
		/// Copies every stored field of the section holders into a new object, one by one. skizze
		/// and schaltung get fresh arrays, so edits to one object's lines do not reach the other.
		/// Derived state (a_sammler, header lists, flags, pitches, nr_bündel) is not copied, so the
		/// copy needs finalize before its a_* accessors or header lists are used. A field added to
		/// a section must also be added here, in read and in as_list.
		/// </summary>
		public to_zwt_ini clone() {
			var ret = new to_zwt_ini();
			ret.kopf.PRG_NAME = kopf.PRG_NAME;
			ret.kopf.VERSION = kopf.VERSION;
			ret.kopf.WTART = kopf.WTART;
			ret.kopf.USER = kopf.USER;
			ret.kopf.DATUM = kopf.DATUM;
			ret.kopf.UHRZEIT = kopf.UHRZEIT;
			ret.kopf.KNAME = kopf.KNAME;
			ret.kopf.KDNR = kopf.KDNR;
			ret.kopf.AUFTRAGSNR = kopf.AUFTRAGSNR;
			ret.kopf.FABRIKNR = kopf.FABRIKNR;
			ret.kopf.ANZAHL = kopf.ANZAHL;
			ret.kopf.LTERMIN = kopf.LTERMIN;
			ret.kopf.ROHTYP = kopf.ROHTYP;
			ret.kopf.DATEI = kopf.DATEI;
			ret.kopf.ARCHIV = kopf.ARCHIV;
			ret.kopf.RASTER = kopf.RASTER;
			ret.daten.KNAME = daten.KNAME;
			ret.daten.KDNR = daten.KDNR;
			ret.daten.KD_NRINT = daten.KD_NRINT;
			ret.daten.KBEZEICH = daten.KBEZEICH;
			ret.daten.KSTRASSE = daten.KSTRASSE;
			ret.daten.KLAND = daten.KLAND;
			ret.daten.KPLZ = daten.KPLZ;
			ret.daten.KORT = daten.KORT;
			ret.daten.ANSPRECH = daten.ANSPRECH;
			ret.daten.TELEFON = daten.TELEFON;
			ret.daten.TELEFAX = daten.TELEFAX;
			ret.daten.EMAIL = daten.EMAIL;
			ret.daten.KANGEBOT = daten.KANGEBOT;
			ret.daten.KPOSITION = daten.KPOSITION;
			ret.daten.KOMMIS = daten.KOMMIS;
			ret.daten.BESTNR = daten.BESTNR;
			ret.daten.ARTIKELNR = daten.ARTIKELNR;
			ret.daten.KD_RABATT = daten.KD_RABATT;
			ret.daten.AUFTRAG = daten.AUFTRAG;
			ret.daten.FABRNR = daten.FABRNR;
			ret.daten.REVISON = daten.REVISON;
			ret.daten.POSITON = daten.POSITON;
			ret.daten.LTERMIN = daten.LTERMIN;
			ret.daten.TERMINKW = daten.TERMINKW;
			ret.daten.ANZAHL = daten.ANZAHL;
			ret.daten.BAUGROESSE = daten.BAUGROESSE;
			ret.daten.ANSCHL = daten.ANSCHL;
			ret.daten.GERNR = daten.GERNR;
			ret.daten.GERBAU = daten.GERBAU;
			ret.daten.GERBAUNR = daten.GERBAUNR;
			ret.daten.G_SEITL_DOPPEL = daten.G_SEITL_DOPPEL;
			ret.daten.TED_TYP = daten.TED_TYP;
			ret.daten.WOLFKL_ABSTECK = daten.WOLFKL_ABSTECK;
			ret.daten.WOLFKL_STECK = daten.WOLFKL_STECK;
			ret.daten.WOLFKL_STECK_EB = daten.WOLFKL_STECK_EB;
			ret.daten.WOLFKL_ZEICH = daten.WOLFKL_ZEICH;
			ret.daten.WOLFKL_DAKA_OU = daten.WOLFKL_DAKA_OU;
			ret.daten.WOLFKL_DA_CMASS = daten.WOLFKL_DA_CMASS;
			ret.daten.WKL_TOP_AB = daten.WKL_TOP_AB;
			ret.daten.WKL_ETOP_KL = daten.WKL_ETOP_KL;
			ret.daten.WKL_ETOP_VKL = daten.WKL_ETOP_VKL;
			ret.daten.WKL_KTOP_KL = daten.WKL_KTOP_KL;
			ret.daten.WKL_DVTOP_KL = daten.WKL_DVTOP_KL;
			ret.daten.NED_EAL = daten.NED_EAL;
			ret.daten.STORK_RECHTS = daten.STORK_RECHTS;
			ret.daten.WOLFST_ZEICH = daten.WOLFST_ZEICH;
			ret.daten.WOLFST_KEY = daten.WOLFST_KEY;
			ret.daten.KLOETZL_ZEICH = daten.KLOETZL_ZEICH;
			ret.daten.KLOETZL_KEY = daten.KLOETZL_KEY;
			ret.daten.OKYAY_ZEICH = daten.OKYAY_ZEICH;
			ret.daten.OKYAY_KEY = daten.OKYAY_KEY;
			ret.daten.O_ALKO = daten.O_ALKO;
			ret.daten.TLT_ZEICH = daten.TLT_ZEICH;
			ret.daten.GEA_VERB_BL = daten.GEA_VERB_BL;
			ret.daten.GEA_KO_LOCHUNG = daten.GEA_KO_LOCHUNG;
			ret.daten.GEA_KON_ABLAUF = daten.GEA_KON_ABLAUF;
			ret.daten.BAUART = daten.BAUART;
			ret.daten.MEDKEY = daten.MEDKEY;
			ret.daten.MED_TYP = daten.MED_TYP;
			ret.daten.ANSKEY = daten.ANSKEY;
			ret.daten.ANS_TYP = daten.ANS_TYP;
			ret.daten.EALKEY = daten.EALKEY;
			ret.daten.EAL_TYP = daten.EAL_TYP;
			ret.daten.DIN = daten.DIN;
			ret.daten.EINANZ = daten.EINANZ;
			ret.daten.EINUT = daten.EINUT;
			ret.daten.EINUT2 = daten.EINUT2;
			ret.daten.EINUT3 = daten.EINUT3;
			ret.daten.EINUT4 = daten.EINUT4;
			ret.daten.EINDIM = daten.EINDIM;
			ret.daten.EINDIM2 = daten.EINDIM2;
			ret.daten.EINDIM3 = daten.EINDIM3;
			ret.daten.EINDIM4 = daten.EINDIM4;
			ret.daten.EINDIMKEY = daten.EINDIMKEY;
			ret.daten.EINDIMKEY2 = daten.EINDIMKEY2;
			ret.daten.EINDIMKEY3 = daten.EINDIMKEY3;
			ret.daten.EINDIMKEY4 = daten.EINDIMKEY4;
			ret.daten.EINLEN = daten.EINLEN;
			ret.daten.EINMATKEY = daten.EINMATKEY;
			ret.daten.EINMAT = daten.EINMAT;
			ret.daten.EINDURCH = daten.EINDURCH;
			ret.daten.EINDURCH2 = daten.EINDURCH2;
			ret.daten.EINDURCH3 = daten.EINDURCH3;
			ret.daten.EINDURCH4 = daten.EINDURCH4;
			ret.daten.AUSANZ = daten.AUSANZ;
			ret.daten.AUSDIM = daten.AUSDIM;
			ret.daten.AUSDIM2 = daten.AUSDIM2;
			ret.daten.AUSDIM3 = daten.AUSDIM3;
			ret.daten.AUSDIM4 = daten.AUSDIM4;
			ret.daten.AUSDIMKEY = daten.AUSDIMKEY;
			ret.daten.AUSDIMKEY2 = daten.AUSDIMKEY2;
			ret.daten.AUSDIMKEY3 = daten.AUSDIMKEY3;
			ret.daten.AUSDIMKEY4 = daten.AUSDIMKEY4;
			ret.daten.AUSLEN = daten.AUSLEN;
			ret.daten.AUSMATKEY = daten.AUSMATKEY;
			ret.daten.AUSMAT = daten.AUSMAT;
			ret.daten.AUSDURCH = daten.AUSDURCH;
			ret.daten.AUSDURCH2 = daten.AUSDURCH2;
			ret.daten.AUSDURCH3 = daten.AUSDURCH3;
			ret.daten.AUSDURCH4 = daten.AUSDURCH4;
			ret.daten.ROHMAT = daten.ROHMAT;
			ret.daten.ROHMATKEY = daten.ROHMATKEY;
			ret.daten.ROHTYP = daten.ROHTYP;
			ret.daten.ROHKEY = daten.ROHKEY;
			ret.daten.RASTER_Y = daten.RASTER_Y;
			ret.daten.RASTER_X = daten.RASTER_X;
			ret.daten.RDURCHM = daten.RDURCHM;
			ret.daten.ANR = daten.ANR;
			ret.daten.ANRKEY = daten.ANRKEY;
			ret.daten.ENTL = daten.ENTL;
			ret.daten.ENTKEY = daten.ENTKEY;
			ret.daten.ENTLABST = daten.ENTLABST;
			ret.daten.ENTGROESSE = daten.ENTGROESSE;
			ret.daten.ENTLNIPPELL = daten.ENTLNIPPELL;
			ret.daten.ENTLNIPPELW = daten.ENTLNIPPELW;
			ret.daten.ANSCHLTXT = daten.ANSCHLTXT;
			ret.daten.ANZ_TEILE = daten.ANZ_TEILE;
			ret.daten.ANSEITE = daten.ANSEITE;
			ret.daten.RH = daten.RH;
			ret.daten.LB = daten.LB;
			ret.daten.RR = daten.RR;
			ret.daten.KREISE = daten.KREISE;
			ret.daten.KREISE1 = daten.KREISE1;
			ret.daten.KREISE2 = daten.KREISE2;
			ret.daten.KREISE3 = daten.KREISE3;
			ret.daten.KREISE4 = daten.KREISE4;
			ret.daten.HB = daten.HB;
			ret.daten.SCH_O_FREI = daten.SCH_O_FREI;
			ret.daten.SCH_U_FREI = daten.SCH_U_FREI;
			ret.daten.HLICHT = daten.HLICHT;
			ret.daten.LGES = daten.LGES;
			ret.daten.HGES = daten.HGES;
			ret.daten.LAMABS = daten.LAMABS;
			ret.daten.LAMMAT = daten.LAMMAT;
			ret.daten.LAMSTARKE = daten.LAMSTARKE;
			ret.daten.LAMMATKEY = daten.LAMMATKEY;
			ret.daten.RAHMAT = daten.RAHMAT;
			ret.daten.RAHMATKEY = daten.RAHMATKEY;
			ret.daten.TYPSCHLUESSEL = daten.TYPSCHLUESSEL;
			ret.daten.PA_RA_LI = daten.PA_RA_LI;
			ret.daten.PA_RA_RE = daten.PA_RA_RE;
			ret.daten.RA_SA_LI = daten.RA_SA_LI;
			ret.daten.RA_SA_LI_X = daten.RA_SA_LI_X;
			ret.daten.RA_SA_RE = daten.RA_SA_RE;
			ret.daten.RA_SA_RE_X = daten.RA_SA_RE_X;
			ret.daten.U_SA_RA_LI = daten.U_SA_RA_LI;
			ret.daten.U_SA_RA_RE = daten.U_SA_RA_RE;
			ret.daten.BSAMMLERAB = daten.BSAMMLERAB;
			ret.daten.BSAMMLERABV = daten.BSAMMLERABV;
			ret.daten.CRMAT = daten.CRMAT;
			ret.daten.CRMATKEY = daten.CRMATKEY;
			ret.daten.CRART = daten.CRART;
			ret.daten.CRARTKEY = daten.CRARTKEY;
			ret.daten.CRFORM = daten.CRFORM;
			ret.daten.CRFORMKEY = daten.CRFORMKEY;
			ret.daten.ABSTSARA = daten.ABSTSARA;
			ret.daten.ABSTSARA_RE = daten.ABSTSARA_RE;
			ret.daten.UEBERHANGBL = daten.UEBERHANGBL;
			ret.daten.UABBL_RE = daten.UABBL_RE;
			ret.daten.ABKANT = daten.ABKANT;
			ret.daten.ABKANTL = daten.ABKANTL;
			ret.daten.ABKANTLAB = daten.ABKANTLAB;
			ret.daten.BLRAHMEN = daten.BLRAHMEN;
			ret.daten.BLSEITEN = daten.BLSEITEN;
			ret.daten.BLOB_UN = daten.BLOB_UN;
			ret.daten.BLABDECK = daten.BLABDECK;
			ret.daten.ABDECKBLECH = daten.ABDECKBLECH;
			ret.daten.LINKS = daten.LINKS;
			ret.daten.RECHTS = daten.RECHTS;
			ret.daten.OBEN = daten.OBEN;
			ret.daten.UNTEN = daten.UNTEN;
			ret.daten.UNTENVA = daten.UNTENVA;
			ret.daten.BAU_TIEFE = daten.BAU_TIEFE;
			ret.daten.ABDECK = daten.ABDECK;
			ret.daten.TABEZEICH = daten.TABEZEICH;
			ret.daten.TAKEY = daten.TAKEY;
			ret.daten.BLABDECKRE = daten.BLABDECKRE;
			ret.daten.EINMASS = daten.EINMASS;
			ret.daten.EINMASS_X = daten.EINMASS_X;
			ret.daten.AUSSMASS = daten.AUSSMASS;
			ret.daten.AUSSMASS_X = daten.AUSSMASS_X;
			ret.daten.ABSTMASS = daten.ABSTMASS;
			ret.daten.ABSTMASS_X = daten.ABSTMASS_X;
			ret.daten.ANZ_MV = daten.ANZ_MV;
			ret.daten.INTEXT = daten.INTEXT;
			ret.daten.I_SEEIN = daten.I_SEEIN;
			ret.daten.LOETPRESS = daten.LOETPRESS;
			ret.daten.KRANOE = daten.KRANOE;
			ret.daten.KRANOEKS = daten.KRANOEKS;
			ret.daten.KRAN_KS_X = daten.KRAN_KS_X;
			ret.daten.KRAN_KS_SD = daten.KRAN_KS_SD;
			ret.daten.KRAN_SS_X = daten.KRAN_SS_X;
			ret.daten.KRAN_SS_SD = daten.KRAN_SS_SD;
			ret.daten.SCHRADER = daten.SCHRADER;
			ret.daten.VERPACKUNG = daten.VERPACKUNG;
			ret.daten.ABECKLELA = daten.ABECKLELA;
			ret.daten.O_U_INNEN = daten.O_U_INNEN;
			ret.daten.HEIZSTAB = daten.HEIZSTAB;
			ret.daten.AN_HEIZSTAB = daten.AN_HEIZSTAB;
			ret.daten.KONDENSAT = daten.KONDENSAT;
			ret.daten.ROHRANSCHLUSS = daten.ROHRANSCHLUSS;
			ret.daten.ROHRANSCHLD = daten.ROHRANSCHLD;
			ret.daten.VERZAHNUNG = daten.VERZAHNUNG;
			ret.daten.VERZ_LEISTUNG = daten.VERZ_LEISTUNG;
			ret.daten.LEIST_VERZ = daten.LEIST_VERZ;
			ret.daten.LEIST_VERZ_UB = daten.LEIST_VERZ_UB;
			ret.daten.ROHRDUCHF = daten.ROHRDUCHF;
			ret.daten.KAMMER = daten.KAMMER;
			ret.daten.DICHTHEIT = daten.DICHTHEIT;
			ret.daten.GLSTROM = daten.GLSTROM;
			ret.daten.SCHR_NIET = daten.SCHR_NIET;
			ret.daten.RAHBO = daten.RAHBO;
			ret.daten.RAHBO_D = daten.RAHBO_D;
			ret.daten.RAHBO_AB_HO = daten.RAHBO_AB_HO;
			ret.daten.RAHBO_AB_VE = daten.RAHBO_AB_VE;
			ret.daten.RAHBO_LO_H3 = daten.RAHBO_LO_H3;
			ret.daten.RAHBO_LO_H4 = daten.RAHBO_LO_H4;
			ret.daten.RAHBO_LO_V1 = daten.RAHBO_LO_V1;
			ret.daten.RAHBO_LO_V2 = daten.RAHBO_LO_V2;
			ret.daten.CURABOD3 = daten.CURABOD3;
			ret.daten.CURABOX3 = daten.CURABOX3;
			ret.daten.CURABOY3 = daten.CURABOY3;
			ret.daten.CURABOD4 = daten.CURABOD4;
			ret.daten.CURABOX4 = daten.CURABOX4;
			ret.daten.CURABOY4 = daten.CURABOY4;
			ret.daten.CURABOD1 = daten.CURABOD1;
			ret.daten.CURABOX1 = daten.CURABOX1;
			ret.daten.CURABOY1 = daten.CURABOY1;
			ret.daten.CURABOD2 = daten.CURABOD2;
			ret.daten.CURABOX2 = daten.CURABOX2;
			ret.daten.CURABOY2 = daten.CURABOY2;
			ret.daten.FLPLATTE = daten.FLPLATTE;
			ret.daten.FLPLATTE_L = daten.FLPLATTE_L;
			ret.daten.FLPLATTE_D = daten.FLPLATTE_D;
			ret.daten.FLPLATTE_MAT = daten.FLPLATTE_MAT;
			ret.daten.FROSTHUELSE = daten.FROSTHUELSE;
			ret.daten.FROSTH_AB_U = daten.FROSTH_AB_U;
			ret.daten.FROSTH_AB_O = daten.FROSTH_AB_O;
			ret.daten.FROSTH_AB_1 = daten.FROSTH_AB_1;
			ret.daten.FROSTH_AB_2 = daten.FROSTH_AB_2;
			ret.daten.FROSTH_L = daten.FROSTH_L;
			ret.daten.VENTMA = daten.VENTMA;
			ret.daten.VENTMA_X = daten.VENTMA_X;
			ret.daten.VENTMA_Y = daten.VENTMA_Y;
			ret.daten.LACKIERUNG = daten.LACKIERUNG;
			ret.daten.H_EFF_EE = daten.H_EFF_EE;
			ret.daten.S_water_INT = daten.S_water_INT;
			ret.daten.WAN = daten.WAN;
			ret.daten.WAL = daten.WAL;
			ret.daten.WAB = daten.WAB;
			ret.daten.WAH = daten.WAH;
			ret.daten.WAD = daten.WAD;
			ret.daten.WATXT = daten.WATXT;
			ret.daten.WAABL = daten.WAABL;
			ret.daten.WAABLKEY = daten.WAABLKEY;
			ret.daten.CURMAT = daten.CURMAT;
			ret.daten.CURMATKEY = daten.CURMATKEY;
			ret.daten.CURART = daten.CURART;
			ret.daten.CURARTKEY = daten.CURARTKEY;
			ret.daten.CURFORM = daten.CURFORM;
			ret.daten.CURFORMKEY = daten.CURFORMKEY;
			ret.daten.BL_UR = daten.BL_UR;
			ret.daten.URTIEFE = daten.URTIEFE;
			ret.daten.UR_SPALT_H = daten.UR_SPALT_H;
			ret.daten.UR_SPALT_V = daten.UR_SPALT_V;
			ret.daten.UR_LINKS = daten.UR_LINKS;
			ret.daten.UR_RECHTS = daten.UR_RECHTS;
			ret.daten.UR_OBEN = daten.UR_OBEN;
			ret.daten.UR_UNTEN = daten.UR_UNTEN;
			ret.daten.URABKANTL = daten.URABKANTL;
			ret.daten.HANDSKZBL = daten.HANDSKZBL;
			ret.daten.HANDSKZSKZ = daten.HANDSKZSKZ;
			ret.daten.LTKZ = daten.LTKZ;
			ret.daten.FIXTER = daten.FIXTER;
			ret.daten.FIXDATE = daten.FIXDATE;
			ret.daten.FIXSTRING = daten.FIXSTRING;
			ret.daten.BETRIEBSTEMP = daten.BETRIEBSTEMP;
			ret.daten.BETRIEBSDRUCK = daten.BETRIEBSDRUCK;
			ret.daten.PRUEFDRUCK = daten.PRUEFDRUCK;
			ret.daten.CUMEMO = daten.CUMEMO;
			ret.daten.CAMCAKMEMO = daten.CAMCAKMEMO;
			ret.bleche.ABDECKL = bleche.ABDECKL;
			ret.bleche.ABDECKB = bleche.ABDECKB;
			ret.bleche.ABDECKKA = bleche.ABDECKKA;
			ret.bleche.BLOL = bleche.BLOL;
			ret.bleche.BLOB = bleche.BLOB;
			ret.bleche.BLOKLL = bleche.BLOKLL;
			ret.bleche.BLOKLSL = bleche.BLOKLSL;
			ret.bleche.BLOKLR = bleche.BLOKLR;
			ret.bleche.BLOKLO = bleche.BLOKLO;
			ret.bleche.BLOKLSB = bleche.BLOKLSB;
			ret.bleche.BLOKLU = bleche.BLOKLU;
			ret.bleche.BLOKAL = bleche.BLOKAL;
			ret.bleche.BLOKAR = bleche.BLOKAR;
			ret.bleche.BLOKAO = bleche.BLOKAO;
			ret.bleche.BLOKAOD = bleche.BLOKAOD;
			ret.bleche.BLOKAU = bleche.BLOKAU;
			ret.bleche.BLOKAUD = bleche.BLOKAUD;
			ret.bleche.BLUL = bleche.BLUL;
			ret.bleche.BLUB = bleche.BLUB;
			ret.bleche.BLUKLL = bleche.BLUKLL;
			ret.bleche.BLUKLSL = bleche.BLUKLSL;
			ret.bleche.BLUKLR = bleche.BLUKLR;
			ret.bleche.BLUKLO = bleche.BLUKLO;
			ret.bleche.BLUKLSB = bleche.BLUKLSB;
			ret.bleche.BLUKLU = bleche.BLUKLU;
			ret.bleche.BLUKAL = bleche.BLUKAL;
			ret.bleche.BLUKAR = bleche.BLUKAR;
			ret.bleche.BLUKAO = bleche.BLUKAO;
			ret.bleche.BLUKAOD = bleche.BLUKAOD;
			ret.bleche.BLUKAU = bleche.BLUKAU;
			ret.bleche.BLUKAUD = bleche.BLUKAUD;
			ret.bleche.BLLL = bleche.BLLL;
			ret.bleche.BLLB = bleche.BLLB;
			ret.bleche.BLLKLL = bleche.BLLKLL;
			ret.bleche.BLLKLSL = bleche.BLLKLSL;
			ret.bleche.BLLKLR = bleche.BLLKLR;
			ret.bleche.BLLKLO = bleche.BLLKLO;
			ret.bleche.BLLKLSB = bleche.BLLKLSB;
			ret.bleche.BLLKLU = bleche.BLLKLU;
			ret.bleche.BLLKAL = bleche.BLLKAL;
			ret.bleche.BLLKAR = bleche.BLLKAR;
			ret.bleche.BLLKAO = bleche.BLLKAO;
			ret.bleche.BLLKAOD = bleche.BLLKAOD;
			ret.bleche.BLLKAU = bleche.BLLKAU;
			ret.bleche.BLLKAUD = bleche.BLLKAUD;
			ret.bleche.BLRL = bleche.BLRL;
			ret.bleche.BLRB = bleche.BLRB;
			ret.bleche.BLRKLL = bleche.BLRKLL;
			ret.bleche.BLRKLSL = bleche.BLRKLSL;
			ret.bleche.BLRKLR = bleche.BLRKLR;
			ret.bleche.BLRKLO = bleche.BLRKLO;
			ret.bleche.BLRKLSB = bleche.BLRKLSB;
			ret.bleche.BLRKLU = bleche.BLRKLU;
			ret.bleche.BLRKAL = bleche.BLRKAL;
			ret.bleche.BLRKAR = bleche.BLRKAR;
			ret.bleche.BLRKAO = bleche.BLRKAO;
			ret.bleche.BLRKAOD = bleche.BLRKAOD;
			ret.bleche.BLRKAU = bleche.BLRKAU;
			ret.bleche.BLRKAUD = bleche.BLRKAUD;
			ret.bleche.MVL = bleche.MVL;
			ret.bleche.MVB = bleche.MVB;
			// Creates a new array of the same length. Its string elements are shared with the
			// source, and since strings are immutable, neither object can change the other's
			// lines.
			ret.skizze._ = new string[skizze._.Length];
			for (int i = 0; i < skizze._.Length; i++) {
				ret.skizze._[i] = skizze._[i];
			}
			ret.sammler.KAPILLARROHR = sammler.KAPILLARROHR;
			ret.schaltung.FLUCHTED = schaltung.FLUCHTED;
			ret.schaltung.FLUCHTEND = schaltung.FLUCHTEND;
			ret.schaltung._ = new string[schaltung._.Length];
			for (int i = 0; i < schaltung._.Length; i++) {
				ret.schaltung._[i] = schaltung._[i];
			}
			return ret;
		}

		/// <summary>
		/// Reads true if either FLUCHTED or FLUCHTEND is set, and setting it writes the same value
		/// to both. finalize uses it to decide whether to double the free counts.
		/// </summary>
		public bool fluchtend {
			get { return schaltung.FLUCHTED || schaltung.FLUCHTEND; }
			set { schaltung.FLUCHTED = value; schaltung.FLUCHTEND = value; }
		}

		/// <summary>
		/// Maps a position through a_sammler to one of four slots: slot 0 is EINDIM and slots 1–3
		/// are the numbered fields. An empty slot, or a slot above 3, falls back to EINDIM. With
		/// a_sammler 1, 0 and an empty EINDIM2, a_eindim(0) returns EINDIM. The three string
		/// accessors that follow use the same pattern.
		/// </summary>
		public string a_eindim(int idx) {
			string ret = "";
			idx = a_sammler[idx];
			switch (idx) {
				case  0:  ret = daten.EINDIM; break;
				case  1:  ret = daten.EINDIM2; break;
				case  2:  ret = daten.EINDIM3; break;
				case  3:  ret = daten.EINDIM4; break;
			}
			if (ret == "") {
				ret = daten.EINDIM;
			}
			return ret;
		}
		public string a_ausdim(int idx) {
			string ret = "";
			idx = a_sammler[idx];
			switch (idx) {
				case  0:  ret = daten.AUSDIM; break;
				case  1:  ret = daten.AUSDIM2; break;
				case  2:  ret = daten.AUSDIM3; break;
				case  3:  ret = daten.AUSDIM4; break;
			}
			if (ret == "") {
				ret = daten.AUSDIM;
			}
			return ret;
		}
		public string a_eindimkey(int idx) {
			string ret = "";
			idx = a_sammler[idx];
			switch (idx) {
				case  0:  ret = daten.EINDIMKEY; break;
				case  1:  ret = daten.EINDIMKEY2; break;
				case  2:  ret = daten.EINDIMKEY3; break;
				case  3:  ret = daten.EINDIMKEY4; break;
			}
			if (ret == "") {
				ret = daten.EINDIMKEY;
			}
			return ret;
		}
		public string a_ausdimkey(int idx) {
			string ret = "";
			idx = a_sammler[idx];
			switch (idx) {
				case  0:  ret = daten.AUSDIMKEY; break;
				case  1:  ret = daten.AUSDIMKEY2; break;
				case  2:  ret = daten.AUSDIMKEY3; break;
				case  3:  ret = daten.AUSDIMKEY4; break;
			}
			if (ret == "") {
				ret = daten.AUSDIMKEY;
			}
			return ret;
		}
		/// <summary>
		/// Uses the same slot mapping for diameters. A zero value falls back to EINDURCH, so
		/// bundles without their own diameter share the first one, as do slots above 3.
		/// </summary>
		public Dim a_eindurch(int idx) {
			Dim ret = 0 * mm;
			idx = a_sammler[idx];
			switch (idx) {
				case  0:  ret = daten.EINDURCH; break;
				case  1:  ret = daten.EINDURCH2; break;
				case  2:  ret = daten.EINDURCH3; break;
				case  3:  ret = daten.EINDURCH4; break;
			}
			if (ret.is_zero()) {
				ret = daten.EINDURCH;
			}
			return ret;
		}
		/// <summary>
		/// Outlet counterpart, with zero and out-of-range slots falling back to AUSDURCH.
		/// </summary>
		public Dim a_ausdurch(int idx) {
			Dim ret = 0 * mm;
			idx = a_sammler[idx];
			switch (idx) {
				case  0:  ret = daten.AUSDURCH; break;
				case  1:  ret = daten.AUSDURCH2; break;
				case  2:  ret = daten.AUSDURCH3; break;
				case  3:  ret = daten.AUSDURCH4; break;
			}
			if (ret.is_zero()) {
				ret = daten.AUSDURCH;
			}
			return ret;
		}
		/// <summary>
		/// Finds the largest inlet diameter over positions 0 to nr_bündel−1. It reads position 0
		/// unconditionally, so a_sammler needs at least one entry. Reordering a_sammler does not
		/// change the result, because every position is visited.
		/// </summary>
		public Dim max_eindurch() {
			var ret = a_eindurch(0);
			for (int i = 1; i < nr_bündel; i++) {
				ret = max(ret, a_eindurch(i));
			}
			return ret;
		}
		public Dim max_ausdurch() {
			var ret = a_ausdurch(0);
			for (int i = 1; i < nr_bündel; i++) {
				ret = max(ret, a_ausdurch(i));
			}
			return ret;
		}
		/// <summary>
		/// Length plus diameter is the same for every position: EINLEN + max_eindurch. A position
		/// with the largest diameter gets exactly EINLEN.
		/// </summary>
		public Dim a_einlen(int idx) {
			return daten.EINLEN + max_eindurch() - a_eindurch(idx);
		}
		/// <summary>
		/// Outlet counterpart: AUSLEN plus max_ausdurch minus this position's diameter.
		/// </summary>
		public Dim a_auslen(int idx) {
			return daten.AUSLEN + max_ausdurch() - a_ausdurch(idx);
		}

		/// <summary>
		/// Returns the circuit count given for the slot at position idx. KREISE1–4 map to slots
		/// 0–3, and a slot above 3 gives 0, the same as an unset count.
		/// </summary>
		public int a_kreise_org(int idx) {
			int ret = 0;
			idx = a_sammler[idx];
			switch (idx) {
				case  -1:  ret = daten.KREISE; break;
				case  0:  ret = daten.KREISE1; break;
				case  1:  ret = daten.KREISE2; break;
				case  2:  ret = daten.KREISE3; break;
				case  3:  ret = daten.KREISE4; break;
			}
			return ret;
		}

		/// <summary>
		/// Returns an explicit count as is. Otherwise, the circuits left after subtracting all
		/// explicit counts from KREISE are shared among the positions without one; auto_n is at
		/// least 1 because idx itself has none. The remainder goes one each to the first automatic
		/// positions. Example: KREISE 7 and three zero positions give circ_left 7, auto_n 3 and
		/// rest 1. Position 0 keeps rest 1 and gets one extra, while positions 1 and 2 drop rest to
		/// zero or below.
		/// </summary>
		public int a_kreise(int idx) {
			int ret = a_kreise_org(idx);
			if (ret == 0) {
				int circ_left = daten.KREISE;
				int auto_n = 0;
				for (int i = 0; i < nr_bündel; i++) {
					var c = a_kreise_org(i);
					circ_left -= c;
					if (c == 0) auto_n += 1;
				}
				ret = idiv(circ_left, auto_n);
				int rest = circ_left % auto_n;
				if (rest != 0) {
					for (int i = 0; i < idx; i++) {
						var c = a_kreise_org(i);
						if (c == 0) rest -= 1;
					}
					if (rest > 0) {
						ret += 1;
					}
				}
			}
			return ret;
		}

		/// <summary>
		/// Returns the record at a position on one side, or null when index is at or beyond the
		/// list's count; a negative index goes to the list indexer, which throws. It needs finalize
		/// first, because the lists are null before that.
		/// </summary>
		public to_sammler_data get_sammler(bool links, int index) {
			var l = links ? l_sammler_data_l : l_sammler_data_r;
			return (index >= l.Count()) ? null : l[index];
		}

		/// <summary>
		/// Fields of the KOPF section, all strings except ANZAHL. RASTER is also the lookup key
		/// into l_raster during finalize.
		/// </summary>
		public class to_kopf {
			public string PRG_NAME = "";
			public string VERSION = "";
			public string WTART = "";
			public string USER = "";
			public string DATUM = "";
			public string UHRZEIT = "";
			public string KNAME = "";
			public string KDNR = "";
			public string AUFTRAGSNR = "";
			public string FABRIKNR = "";
			public int ANZAHL = 0;
			public string LTERMIN = "";
			public string ROHTYP = "";
			public string DATEI = "";
			public string ARCHIV = "";
			public string RASTER = "";
		}

		/// <summary>
		/// Fields of the DATEN section, with defaults of empty text, zero, false, 0 mm, 0 bar or
		/// celsius(0); these defaults stay in place for any key the file omits.
		/// </summary>
		public class to_daten {
			/// <summary>
			/// AUSMASS and AUSMASS_X are aliases for AUSSMASS and AUSSMASS_X, so both names read
			/// and write the same value; the file uses only the AUSSMASS spelling.
			/// </summary>
			public Dim AUSMASS { get { return AUSSMASS; } set { AUSSMASS = value; } }
			public Dim AUSMASS_X { get { return AUSSMASS_X; } set { AUSSMASS_X = value; } }
			public string KNAME = "";
			public string KDNR = "";
			public string KD_NRINT = "";
			public string KBEZEICH = "";
			public string KSTRASSE = "";
			public string KLAND = "";
			public string KPLZ = "";
			public string KORT = "";
			public string ANSPRECH = "";
			public string TELEFON = "";
			public string TELEFAX = "";
			public string EMAIL = "";
			public string KANGEBOT = "";
			public string KPOSITION = "";
			public string KOMMIS = "";
			public string BESTNR = "";
			public string ARTIKELNR = "";
			public double KD_RABATT = 0.0;
			public string AUFTRAG = "";
			public string FABRNR = "";
			public int REVISON = 0;
			public string POSITON = "";
			public string LTERMIN = "";
			public int TERMINKW = 0;
			public int ANZAHL = 0;
			public string BAUGROESSE = "";
			public Dim ANSCHL = 0 * mm;
			public string GERNR = "";
			public string GERBAU = "";
			public string GERBAUNR = "";
			public bool G_SEITL_DOPPEL = false;
			public string TED_TYP = "";
			public bool WOLFKL_ABSTECK = false;
			public bool WOLFKL_STECK = false;
			public string WOLFKL_STECK_EB = "";
			public string WOLFKL_ZEICH = "";
			public string WOLFKL_DAKA_OU = "";
			public Dim WOLFKL_DA_CMASS = 0 * mm;
			public string WKL_TOP_AB = "";
			public Dim WKL_ETOP_KL = 0 * mm;
			public string WKL_ETOP_VKL = "";
			public Dim WKL_KTOP_KL = 0 * mm;
			public Dim WKL_DVTOP_KL = 0 * mm;
			public string NED_EAL = "";
			public Dim STORK_RECHTS = 0 * mm;
			public string WOLFST_ZEICH = "";
			public string WOLFST_KEY = "";
			public string KLOETZL_ZEICH = "";
			public string KLOETZL_KEY = "";
			public string OKYAY_ZEICH = "";
			public string OKYAY_KEY = "";
			public Dim O_ALKO = 0 * mm;
			public string TLT_ZEICH = "";
			public string GEA_VERB_BL = "";
			public string GEA_KO_LOCHUNG = "";
			public bool GEA_KON_ABLAUF = false;
			public string BAUART = "";
			public string MEDKEY = "";
			public string MED_TYP = "";
			public string ANSKEY = "";
			public string ANS_TYP = "";
			public string EALKEY = "";
			public string EAL_TYP = "";
			public string DIN = "";
			public int EINANZ = 0;
			public string EINUT = "";
			public string EINUT2 = "";
			public string EINUT3 = "";
			public string EINUT4 = "";
			public string EINDIM = "";
			public string EINDIM2 = "";
			public string EINDIM3 = "";
			public string EINDIM4 = "";
			public string EINDIMKEY = "";
			public string EINDIMKEY2 = "";
			public string EINDIMKEY3 = "";
			public string EINDIMKEY4 = "";
			public Dim EINLEN = 0 * mm;
			public string EINMATKEY = "";
			public string EINMAT = "";
			public Dim EINDURCH = 0 * mm;
			public Dim EINDURCH2 = 0 * mm;
			public Dim EINDURCH3 = 0 * mm;
			public Dim EINDURCH4 = 0 * mm;
			public int AUSANZ = 0;
			public string AUSDIM = "";
			public string AUSDIM2 = "";
			public string AUSDIM3 = "";
			public string AUSDIM4 = "";
			public string AUSDIMKEY = "";
			public string AUSDIMKEY2 = "";
			public string AUSDIMKEY3 = "";
			public string AUSDIMKEY4 = "";
			public Dim AUSLEN = 0 * mm;
			public string AUSMATKEY = "";
			public string AUSMAT = "";
			public Dim AUSDURCH = 0 * mm;
			public Dim AUSDURCH2 = 0 * mm;
			public Dim AUSDURCH3 = 0 * mm;
			public Dim AUSDURCH4 = 0 * mm;
			public string ROHMAT = "";
			public string ROHMATKEY = "";
			public string ROHTYP = "";
			public string ROHKEY = "";
			public Dim RASTER_Y = 0 * mm;
			public Dim RASTER_X = 0 * mm;
			public Dim RDURCHM = 0 * mm;
			public string ANR = "";
			public string ANRKEY = "";
			public string ENTL = "";
			public string ENTKEY = "";
			public Dim ENTLABST = 0 * mm;
			public string ENTGROESSE = "";
			public Dim ENTLNIPPELL = 0 * mm;
			public Dim ENTLNIPPELW = 0 * mm;
			public string ANSCHLTXT = "";
			public int ANZ_TEILE = 0;
			public bool ANSEITE = false;
			public int RH = 0;
			public Dim LB = 0 * mm;
			public int RR = 0;
			public int KREISE = 0;
			public int KREISE1 = 0;
			public int KREISE2 = 0;
			public int KREISE3 = 0;
			public int KREISE4 = 0;
			public Dim HB = 0 * mm;
			public int SCH_O_FREI = 0;
			public int SCH_U_FREI = 0;
			public Dim HLICHT = 0 * mm;
			public Dim LGES = 0 * mm;
			public Dim HGES = 0 * mm;
			public Dim LAMABS = 0 * mm;
			public string LAMMAT = "";
			public Dim LAMSTARKE = 0 * mm;
			public string LAMMATKEY = "";
			public string RAHMAT = "";
			public string RAHMATKEY = "";
			public string TYPSCHLUESSEL = "";
			public Dim PA_RA_LI = 0 * mm;
			public Dim PA_RA_RE = 0 * mm;
			public Dim RA_SA_LI = 0 * mm;
			public Dim RA_SA_LI_X = 0 * mm;
			public Dim RA_SA_RE = 0 * mm;
			public Dim RA_SA_RE_X = 0 * mm;
			public Dim U_SA_RA_LI = 0 * mm;
			public Dim U_SA_RA_RE = 0 * mm;
			public Dim BSAMMLERAB = 0 * mm;
			public Dim BSAMMLERABV = 0 * mm;
			public string CRMAT = "";
			public string CRMATKEY = "";
			public string CRART = "";
			public string CRARTKEY = "";
			public string CRFORM = "";
			public string CRFORMKEY = "";
			public Dim ABSTSARA = 0 * mm;
			public Dim ABSTSARA_RE = 0 * mm;
			public Dim UEBERHANGBL = 0 * mm;
			public Dim UABBL_RE = 0 * mm;
			public Dim ABKANT = 0 * mm;
			public Dim ABKANTL = 0 * mm;
			public Dim ABKANTLAB = 0 * mm;
			public Dim BLRAHMEN = 0 * mm;
			public Dim BLSEITEN = 0 * mm;
			public Dim BLOB_UN = 0 * mm;
			public Dim BLABDECK = 0 * mm;
			public Dim ABDECKBLECH = 0 * mm;
			public Dim LINKS = 0 * mm;
			public Dim RECHTS = 0 * mm;
			public Dim OBEN = 0 * mm;
			public Dim UNTEN = 0 * mm;
			public Dim UNTENVA = 0 * mm;
			public Dim BAU_TIEFE = 0 * mm;
			public string ABDECK = "";
			public string TABEZEICH = "";
			public string TAKEY = "";
			public Dim BLABDECKRE = 0 * mm;
			public Dim EINMASS = 0 * mm;
			public Dim EINMASS_X = 0 * mm;
			public Dim AUSSMASS = 0 * mm;
			public Dim AUSSMASS_X = 0 * mm;
			public Dim ABSTMASS = 0 * mm;
			public Dim ABSTMASS_X = 0 * mm;
			public int ANZ_MV = 0;
			public string INTEXT = "";
			public string I_SEEIN = "";
			public string LOETPRESS = "";
			public bool KRANOE = false;
			public bool KRANOEKS = false;
			public Dim KRAN_KS_X = 0 * mm;
			public Dim KRAN_KS_SD = 0 * mm;
			public Dim KRAN_SS_X = 0 * mm;
			public Dim KRAN_SS_SD = 0 * mm;
			public bool SCHRADER = false;
			public bool VERPACKUNG = false;
			public string ABECKLELA = "";
			public string O_U_INNEN = "";
			public bool HEIZSTAB = false;
			public int AN_HEIZSTAB = 0;
			public bool KONDENSAT = false;
			public bool ROHRANSCHLUSS = false;
			public Dim ROHRANSCHLD = 0 * mm;
			public string VERZAHNUNG = "";
			public string VERZ_LEISTUNG = "";
			public string LEIST_VERZ = "";
			public string LEIST_VERZ_UB = "";
			public Dim ROHRDUCHF = 0 * mm;
			public bool KAMMER = false;
			public string DICHTHEIT = "";
			public bool GLSTROM = false;
			public string SCHR_NIET = "";
			public bool RAHBO = false;
			public Dim RAHBO_D = 0 * mm;
			public Dim RAHBO_AB_HO = 0 * mm;
			public Dim RAHBO_AB_VE = 0 * mm;
			public Dim RAHBO_LO_H3 = 0 * mm;
			public Dim RAHBO_LO_H4 = 0 * mm;
			public Dim RAHBO_LO_V1 = 0 * mm;
			public Dim RAHBO_LO_V2 = 0 * mm;
			public string CURABOD3 = "";
			public string CURABOX3 = "";
			public string CURABOY3 = "";
			public string CURABOD4 = "";
			public string CURABOX4 = "";
			public string CURABOY4 = "";
			public string CURABOD1 = "";
			public string CURABOX1 = "";
			public string CURABOY1 = "";
			public string CURABOD2 = "";
			public string CURABOX2 = "";
			public string CURABOY2 = "";
			public bool FLPLATTE = false;
			public Dim FLPLATTE_L = 0 * mm;
			public Dim FLPLATTE_D = 0 * mm;
			public string FLPLATTE_MAT = "";
			public bool FROSTHUELSE = false;
			public Dim FROSTH_AB_U = 0 * mm;
			public Dim FROSTH_AB_O = 0 * mm;
			public Dim FROSTH_AB_1 = 0 * mm;
			public Dim FROSTH_AB_2 = 0 * mm;
			public Dim FROSTH_L = 0 * mm;
			public bool VENTMA = false;
			public Dim VENTMA_X = 0 * mm;
			public Dim VENTMA_Y = 0 * mm;
			public string LACKIERUNG = "";
			public Dim H_EFF_EE = 0 * mm;
			public bool S_water_INT = false;
			public string WAN = "";
			public Dim WAL = 0 * mm;
			public Dim WAB = 0 * mm;
			public Dim WAH = 0 * mm;
			public Dim WAD = 0 * mm;
			public string WATXT = "";
			public string WAABL = "";
			public string WAABLKEY = "";
			public string CURMAT = "";
			public string CURMATKEY = "";
			public string CURART = "";
			public string CURARTKEY = "";
			public string CURFORM = "";
			public string CURFORMKEY = "";
			public Dim BL_UR = 0 * mm;
			public Dim URTIEFE = 0 * mm;
			public Dim UR_SPALT_H = 0 * mm;
			public Dim UR_SPALT_V = 0 * mm;
			public Dim UR_LINKS = 0 * mm;
			public Dim UR_RECHTS = 0 * mm;
			public Dim UR_OBEN = 0 * mm;
			public Dim UR_UNTEN = 0 * mm;
			public Dim URABKANTL = 0 * mm;
			public Dim HANDSKZBL = 0 * mm;
			public Dim HANDSKZSKZ = 0 * mm;
			public string LTKZ = "";
			public string FIXTER = "";
			public string FIXDATE = "";
			public string FIXSTRING = "";
			public Dim BETRIEBSTEMP = celsius(0);
			public Dim BETRIEBSDRUCK = 0 * bar;
			public Dim PRUEFDRUCK = 0 * bar;
			public string CUMEMO = "";
			public string CAMCAKMEMO = "";
		}

		/// <summary>
		/// Fields of the BLECHE section, each a Dim length that read scales by mm and as_list
		/// divides by mm.
		/// </summary>
		public class to_bleche {
			public Dim ABDECKL = 0 * mm;
			public Dim ABDECKB = 0 * mm;
			public Dim ABDECKKA = 0 * mm;
			public Dim BLOL = 0 * mm;
			public Dim BLOB = 0 * mm;
			public Dim BLOKLL = 0 * mm;
			public Dim BLOKLSL = 0 * mm;
			public Dim BLOKLR = 0 * mm;
			public Dim BLOKLO = 0 * mm;
			public Dim BLOKLSB = 0 * mm;
			public Dim BLOKLU = 0 * mm;
			public Dim BLOKAL = 0 * mm;
			public Dim BLOKAR = 0 * mm;
			public Dim BLOKAO = 0 * mm;
			public Dim BLOKAOD = 0 * mm;
			public Dim BLOKAU = 0 * mm;
			public Dim BLOKAUD = 0 * mm;
			public Dim BLUL = 0 * mm;
			public Dim BLUB = 0 * mm;
			public Dim BLUKLL = 0 * mm;
			public Dim BLUKLSL = 0 * mm;
			public Dim BLUKLR = 0 * mm;
			public Dim BLUKLO = 0 * mm;
			public Dim BLUKLSB = 0 * mm;
			public Dim BLUKLU = 0 * mm;
			public Dim BLUKAL = 0 * mm;
			public Dim BLUKAR = 0 * mm;
			public Dim BLUKAO = 0 * mm;
			public Dim BLUKAOD = 0 * mm;
			public Dim BLUKAU = 0 * mm;
			public Dim BLUKAUD = 0 * mm;
			public Dim BLLL = 0 * mm;
			public Dim BLLB = 0 * mm;
			public Dim BLLKLL = 0 * mm;
			public Dim BLLKLSL = 0 * mm;
			public Dim BLLKLR = 0 * mm;
			public Dim BLLKLO = 0 * mm;
			public Dim BLLKLSB = 0 * mm;
			public Dim BLLKLU = 0 * mm;
			public Dim BLLKAL = 0 * mm;
			public Dim BLLKAR = 0 * mm;
			public Dim BLLKAO = 0 * mm;
			public Dim BLLKAOD = 0 * mm;
			public Dim BLLKAU = 0 * mm;
			public Dim BLLKAUD = 0 * mm;
			public Dim BLRL = 0 * mm;
			public Dim BLRB = 0 * mm;
			public Dim BLRKLL = 0 * mm;
			public Dim BLRKLSL = 0 * mm;
			public Dim BLRKLR = 0 * mm;
			public Dim BLRKLO = 0 * mm;
			public Dim BLRKLSB = 0 * mm;
			public Dim BLRKLU = 0 * mm;
			public Dim BLRKAL = 0 * mm;
			public Dim BLRKAR = 0 * mm;
			public Dim BLRKAO = 0 * mm;
			public Dim BLRKAOD = 0 * mm;
			public Dim BLRKAU = 0 * mm;
			public Dim BLRKAUD = 0 * mm;
			public Dim MVL = 0 * mm;
			public Dim MVB = 0 * mm;
		}

		/// <summary>
		/// Holds the numbered lines of the SKIZZE section in ascending key order. The array starts
		/// empty, so as_list and clone also work on an object that never read this section.
		/// </summary>
		public class to_skizze {
			public string[] _ = new string[0];
		}

		public class to_sammler {
			public string KAPILLARROHR = "";
		}

		/// <summary>
		/// Holds the SCHALTUNG flags and numbered lines; the lines are collected, packed and
		/// renumbered the same way as in to_skizze.
		/// </summary>
		public class to_schaltung {
			public bool FLUCHTED = false;
			public bool FLUCHTEND = false;
			public string[] _ = new string[0];
		}

		/// <summary>
		/// FUSS carries no fields: read passes its keys to nop(), and as_list writes only the
		/// section header.
		/// </summary>
		public class to_fuss {
		}

		/// <summary>
		/// Holds one header record per position and side, created through new_sammler_data in
		/// finalize. index is the position after the size sort. finalize fills the flags and sizes
		/// first and writes pos_t and abstsara last.
		/// </summary>
		public class to_sammler_data {
			public int index;

			public bool is_links;
			public bool is_eintritt;
			public bool is_venturi;
			public bool is_anschluss_oben;
			public int rohre_frei;
			/// <summary>
			/// L gives deg_90 and R gives deg_m90; O, U, N and blank all give deg_0.
			/// </summary>
			public tr_angle abwinkelung_angle() {
				switch (abwinkelung) {
					case 'L': return tr_angle.deg_90;
					case 'R': return tr_angle.deg_m90;
				}
				return tr_angle.deg_0;
			}

			/// <summary>
			/// Adds 0.001 to the millimetre value before round_i, so a value just under a rounding
			/// boundary, such as 12.4995, is lifted to 12.5005 first.
			/// </summary>
			static public int as_rounded_mm(Dim length) {
				return round_i(dim2r(length/Dim.mm + (Dim)0.001));
			}
			/// <summary>
			/// Joins dimension and the rounded diameter with an x: dimension 3/4" and a 28 mm
			/// diameter give 3/4"x28.
			/// </summary>
			public string fitting_key() {
				return dimension + "x" + as_rounded_mm(durchmesser);
			}
			/// <summary>
			/// Reads the second dot-separated part of dimension as millimetres when there are at
			/// least three parts and that part is an integer, so A.12.3 gives 12 mm. Anything else,
			/// such as DN 25 or A.1x2.3, gives 0 mm.
			/// </summary>
			public Dim spinnenrohr_durchmesser() {
				string[] p = dimension.Split('.');
				if (p.Length >= 3) {
					int n;
					if (int.TryParse(p[1], out n)) {
						return n * Dim.mm;
					}
				}
				return 0 * Dim.mm;
			}
			/// <summary>
			/// finalize sets rahmenhöhe_an_anschlussende to OBEN or UNTEN by is_links XOR
			/// is_mirror, and mass to EINMASS or AUSMASS by the same choice that picks durchmesser.
			/// </summary>
			public Dim rahmenhöhe_an_anschlussende = 0 * mm;
			public Dim durchmesser = 0 * mm;
			public string dimension = "";
			public Dim mass = 0 * mm;
			public Dim anschluss_länge_ZWT = 0 * mm;
			public char abwinkelung = ' ';
			/// <summary>
			/// These two are written last in finalize: pos_t from the depth walk, and abstsara from
			/// the ANRKEY branch.
			/// </summary>
			public Dim abstsara = 0 * mm;
			public Dim pos_t = 0 * mm;

		}

		/// <summary>
		/// Pairs a slot's diameter with its slot index, so that the size sort can rebuild a_sammler
		/// from the sorted order.
		/// </summary>
		private class to_sort_sammler {
			public Dim durchmesser;
			public int index;
		}

		/// <summary>
		/// One l_raster entry holding the depth pitch, the height pitch and the tube diameter as
		/// Dim values.
		/// </summary>
		private class to_raster {
			public Dim raster_t = 0 * mm;
			public Dim raster_h = 0 * mm;
			public Dim durchmesser = 0 * mm;
		}
	}
}
