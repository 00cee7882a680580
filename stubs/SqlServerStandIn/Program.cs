// Stands in for Microsoft SQL Server (the server process): serves a SQLite database over TDS on 127.0.0.1.
// Usage: SqlServerStandIn.exe [--port N] [--db file.db] [--load script.sql]   (port and db default to App.config)
using System;
using System.Configuration;
using System.IO;
using System.Threading;

namespace SqlServerStandIn
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            int port = int.Parse(ConfigurationManager.AppSettings["port"] ?? "1433");
            string database = ConfigurationManager.AppSettings["database"] ?? "net.db";
            string script = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--db": database = args[i + 1]; break;
                    case "--load": script = args[i + 1]; break;
                    default: Console.Error.WriteLine("Unknown option " + args[i]); return 2;
                }
            }
            if (script != null)
            {
                TdsServer.LoadScript(database, File.ReadAllText(script));
                Console.WriteLine("Loaded {0} into {1}", script, database);
            }
            using (var server = new TdsServer(port, database))
            {
                server.Start();
                Console.WriteLine("Listening on 127.0.0.1:{0} (database {1})", server.Port, database);
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }
    }
}
