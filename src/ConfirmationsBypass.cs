namespace Quest.ServerDiscovery.UI
{
	// Token: 0x0200009F RID: 159
	public enum ConfirmationsBypass
	{
		/// <summary>
		/// Single member; confirmation for opening a file after export that can be bypassed.
		/// </summary>
		OpenFileAfterExport
	}
}
