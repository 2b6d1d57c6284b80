using System;
using System.Collections.Generic;

namespace ns_wpf_db
{
	public static class ts_dbt_tools
	{
		/// <summary>
		/// Viewers by the name that a field's "viewer" entry gives; each is called with the field's value.
		/// </summary>
		public static readonly Dictionary<string, Action<object>> l_dbt_viewer = new Dictionary<string, Action<object>>();
	}
}
