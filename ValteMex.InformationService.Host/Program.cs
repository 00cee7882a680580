using System;
using Mono.Unix;
using Mono.Unix.Native;
using ValteMex.InformationService.Plugins;

namespace ValteMex.InformationService.Host
{
    /// <summary>
    /// Runs the plugins named by the manifests in the registry's PluginsDir until SIGINT (Ctrl+C) or SIGTERM.
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            var signals = new[] { new UnixSignal(Signum.SIGINT), new UnixSignal(Signum.SIGTERM) };
            PluginManager manager = PluginManager.CreateDefault();
            manager.StartPlugins();
            Console.WriteLine("Information service host started; Ctrl+C or SIGTERM stops it.");
            UnixSignal.WaitAny(signals);
            manager.StopPlugins();
        }
    }
}
