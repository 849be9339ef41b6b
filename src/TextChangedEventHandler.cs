using System;

namespace Quest.ServerDiscovery.UI
{
	public delegate void TextChangedEventHandler(object sender, EventArgs e);
}
