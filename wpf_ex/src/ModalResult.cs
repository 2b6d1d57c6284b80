namespace ns_wpf_ex
{
	/// <summary>
	/// How a modal window was closed.
	/// </summary>
	public enum ModalResult
	{
		None,
		OK,
		Cancel,
	}
}
