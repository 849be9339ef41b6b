using System;

namespace Quest.ServerDiscovery.UI
{
	// Token: 0x02000065 RID: 101
	// (Invoke) Token: 0x0600095A RID: 2394
	public delegate void TextChangedEventHandler(object sender, EventArgs e);
}
