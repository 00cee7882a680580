/*
 * Contract for a disposable plugin source that lists and finds plugins and signals when its
 * content changes.
 */
using System;

namespace ValteMex.InformationService.Plugins
{
	interface IPluginStore : IDisposable
	{
	    event EventHandler ContentChanged;
	    PluginInfo FindPlugin(string name);
	    bool Contains(string name);
	    PluginInfo[] GetPlugins();
	}
}
