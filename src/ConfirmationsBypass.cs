namespace Quest.ServerDiscovery.UI
{
	public enum ConfirmationsBypass
	{
		/// <summary>
		/// Single member; confirmation for opening a file after export that can be bypassed.
		/// </summary>
		OpenFileAfterExport
	}
}
