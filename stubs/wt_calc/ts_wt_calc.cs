// Stand-in for the heat-exchanger calculation application (namespace ns_wt_calc). The first commit
// only points at it and nothing describes its work, so this folder holds no calculation: only what
// the program's start needs to run.
namespace ns_wt_calc
{
	/// <summary>
	/// The calculation application itself is not part of this program.
	/// </summary>
	public static class ts_wt_calc
	{
		public const string description = "Die WT-Berechnung ist nicht Teil dieses Programms.";
	}
}
