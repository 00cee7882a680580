/*
 * Sets up a running service host for the host tests. It builds a database under a private temp
 * folder from netdb.sql and serves it through a TdsServer, then writes two plugin manifests whose
 * configs are edited copies of the shipped plugin config: a plain service at BaseAddress and a
 * forwarding one at ForwarderAddress with a client endpoint aimed at BaseAddress. The server must
 * start before the configs are written, since they take its port, and the registry value must
 * exist before PluginManager.CreateDefault runs. Soap and WaitListening are static helpers the
 * tests use to call the services and to wait for plugins to come up or go away.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;
using Microsoft.Win32;
using SqlServerStandIn;
using ValteMex.InformationService.Plugins;

namespace Host.Tests
{
    /// <summary>
    /// The SQL Server stand-in on a copy of netdb.sql, and the host's plugin (plus a forwarding plugin) started by
    /// PluginManager.CreateDefault from the registry's PluginsDir, each on a free port of 127.0.0.1.
    /// </summary>
    public sealed class HostFixture : IDisposable
    {
        /// <summary>
        /// The contract namespace; request bodies and the SOAPAction header are built from it.
        /// </summary>
        public const string Ns = "http://schemas.valtemex.example/2007/08/informationservice";
        /// <summary>
        /// Assembly-qualified type name set as the forwarder attribute on the forwarding plugin's
        /// service element.
        /// </summary>
        public const string ForwarderType = "ValteMex.InformationService.Host.ClientForwarder, ValteMex.InformationService.Host";

        /// <summary>
        /// A fresh folder per fixture holds the database, configs, manifests and registry, so runs
        /// never share files.
        /// </summary>
        public readonly string Root = Path.Combine(Path.GetTempPath(), "host-tests-" + Guid.NewGuid().ToString("N"));
        public readonly string PluginsDir;
        /// <summary>
        /// Each address takes its own free port during field initialization, before the constructor
        /// body runs.
        /// </summary>
        public readonly string BaseAddress = Address();
        public readonly string ForwarderAddress = Address();
        private readonly TdsServer sql;
        private readonly PluginManager manager;

        public HostFixture()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            PluginsDir = Path.Combine(Root, "plugins");
            Directory.CreateDirectory(PluginsDir);
            string db = Path.Combine(Root, "net.db");
            // The database file is filled from the script before the server opens it; the server
            // is made with port 0 and its port is read later through sql.Port.
            TdsServer.LoadScript(db, File.ReadAllText(Path.Combine(bin, "netdb.sql")));
            sql = new TdsServer(0, db);
            sql.Start();

            // Both plugins are written after Start because WritePlugin puts sql.Port into their
            // connection strings.
            WritePlugin("InformationService", BaseAddress, null, null);
            WritePlugin("Forwarder", ForwarderAddress, ForwarderType, BaseAddress);

            // Mono keeps its registry under MONO_REGISTRY_PATH, so this gives the tests their own
            // LocalMachine hive; it is set before the key is written and before CreateDefault
            // reads it.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Root, "registry"));
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\ValteMex\InformationService"))
            {
                key.SetValue("PluginsDir", PluginsDir);
            }
            manager = PluginManager.CreateDefault();
            manager.StartPlugins();
        }

        public static string Address()
        {
            // The OS picks a free port, which is released at once and placed in the service URL;
            // every call yields a new address.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return "http://127.0.0.1:" + port + "/ValteMex/InformationService/";
        }

        /// <summary>
        /// A manifest and a config made from the host's shipped plugin config, with absolute paths, the given address,
        /// the stand-in's port, and optionally a forwarder type with a client endpoint to the forwarded service.
        /// </summary>
        public void WritePlugin(string name, string address, string forwarder, string forwardTo)
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            var config = new XmlDocument();
            // Every call reloads the shipped config beside the binaries, so each plugin gets its
            // own edited copy.
            config.Load(Path.Combine(bin, "plugins", "InformationService", "InformationService.config"));
            config.SelectSingleNode("/configuration/appSettings/add[@key='InformationServiceBaseAddress']/@value").Value = address;
            XmlNode connection = config.SelectSingleNode("/configuration/connectionStrings/add/@connectionString");
            // Only the port in the connection string is swapped for the server's port; the rest is
            // kept.
            connection.Value = connection.Value.Replace("127.0.0.1,14330", "127.0.0.1," + sql.Port);
            if (forwarder != null)
            {
                ((XmlElement)config.SelectSingleNode("//services/service")).SetAttribute("forwarder", forwarder);
                XmlElement client = config.CreateElement("client");
                client.InnerXml = "<endpoint name='Forwarded' binding='basicHttpBinding' contract='ValteMex.InformationService.Contract2.IInformationService' address='" + forwardTo + "' />";
                config.SelectSingleNode("/configuration/system.serviceModel").AppendChild(client);
            }
            string configFile = Path.Combine(Root, name + ".config");
            config.Save(configFile);
            // The manifest refers to the config by absolute path and uses the test binaries as
            // rootPath.
            File.WriteAllText(Path.Combine(PluginsDir, name + ".plugin"), "<plugin><name>" + name + "</name><configFile>" +
                configFile + "</configFile><rootPath>" + bin + "</rootPath></plugin>");
        }

        /// <summary>
        /// POSTs a SOAP 1.1 call of the contract's operation; returns the HTTP status and the reply envelope.
        /// </summary>
        public static HttpStatusCode Soap(string address, string operation, string bodyXml, out XmlDocument reply)
        {
            var request = (HttpWebRequest)WebRequest.Create(address);
            request.Method = "POST";
            request.ContentType = "text/xml; charset=utf-8";
            // The action joins the namespace, the service name and the operation, quoted as SOAP
            // 1.1 expects.
            request.Headers.Add("SOAPAction", "\"" + Ns + "/InformationService/" + operation + "\"");
            byte[] body = Encoding.UTF8.GetBytes("<s:Envelope xmlns:s='http://schemas.xmlsoap.org/soap/envelope/'><s:Body>" +
                bodyXml + "</s:Body></s:Envelope>");
            request.GetRequestStream().Write(body, 0, body.Length);
            HttpWebResponse response;
            try
            {
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException ex) when (ex.Response != null)
            {
                response = (HttpWebResponse)ex.Response;
            }
            using (response)
            {
                reply = new XmlDocument();
                reply.Load(response.GetResponseStream());
                return response.StatusCode;
            }
        }

        /// <summary>
        /// True once the address answers a GET (any HTTP status), false while nothing listens, within the timeout.
        /// </summary>
        public static bool WaitListening(string address, bool listening, int timeoutMs)
        {
            // Polls every 250 ms; any HTTP reply counts as up, a WebException without a response
            // as down. With timeoutMs 20000 it checks at 0, 250 and so on up to 20000 ms, 81
            // tries, then reports whether the last check matched.
            for (int waited = 0; ; waited += 250)
            {
                bool up;
                try
                {
                    using (((HttpWebRequest)WebRequest.Create(address)).GetResponse()) { }
                    up = true;
                }
                catch (WebException ex)
                {
                    up = ex.Response != null;
                }
                if (up == listening || waited >= timeoutMs)
                {
                    return up == listening;
                }
                Thread.Sleep(250);
            }
        }

        public void Dispose()
        {
            // Plugins stop before the server they query, and an IOException while deleting the
            // folder is ignored so disposal still completes.
            manager.StopPlugins();
            sql.Dispose();
            try
            {
                Directory.Delete(Root, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
