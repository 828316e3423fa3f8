/*
 * Launches the database server from the solution's stubs folder as a child dotnet process, loading
 * the schema and demo data, waits until it reports its port, and builds the connection string the
 * tests read. One instance serves the whole "db" collection, and Dispose kills the process.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace Library_MIRENO_Dalverex.Tests
{
    // Starts the SQL Server stand-in (stubs/SqlServerStandIn) on a free port with the schema and the demo data.
    public class StandInFixture : IDisposable
    {
        private readonly Process server;
        public readonly string ConString;

        public StandInFixture()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test output directory until the folder holding MIRENO.sln is
            // reached.
            while (!File.Exists(Path.Combine(root, "MIRENO.sln")))
                root = Path.GetDirectoryName(root);
            string dll = Directory.GetFiles(Path.Combine(root, "stubs", "SqlServerStandIn", "bin"), "SqlServerStandIn.dll", SearchOption.AllDirectories).First();
            string schema = Path.Combine(root, "001_DatabaseMIRENO", "MIRENO.sql");
            string data = Path.Combine(root, "stubs", "MIRENO-data.sql");
            var info = new ProcessStartInfo("dotnet", "\"" + dll + "\" 0 \"" + schema + "\" \"" + data + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            server = Process.Start(info);
            string line;
            // Reads output lines until one contains "listening on"; a null line means the output
            // ended first.
            while ((line = server.StandardOutput.ReadLine()) != null && !line.Contains("listening on")) { }
            if (line == null)
                throw new InvalidOperationException("the stand-in did not start");
            // The port is the text after the last colon of that line.
            string port = line.Substring(line.LastIndexOf(':') + 1).Trim();
            ConString = "Data Source=127.0.0.1," + port + ";Initial Catalog=MIRENO;User ID=sa;Password=any";
        }

        public void Dispose()
        {
            // Waiting after Kill lets the process end before the test run finishes.
            server.Kill();
            server.WaitForExit();
        }
    }

    [CollectionDefinition("db")]
    public class DbCollection : ICollectionFixture<StandInFixture>
    {
    }
}
