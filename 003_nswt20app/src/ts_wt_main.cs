using ns_clarion;

namespace ns_wt20
{
	/// <summary>
	/// The program's shared state and actions.
	/// </summary>
	public static partial class ts_wt_main
	{
		/// <summary>
		/// The logged-in user.
		/// </summary>
		public static to_sachbearbeiter sachbearbeiter;
	}
}
