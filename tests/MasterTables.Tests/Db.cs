using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MasterTables.Tests
{
    /// <summary>
    /// Starts the SQL Server stand-in once for the test run, on the port of the program's
    /// connection setting, and gives the tests plain SQL access to it.
    /// </summary>
    public static class Db
    {
        public static readonly string Root = FindRoot();
        private static Process server;

        private static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "db", "schema.sql")))
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            return dir;
        }

        private static string ConnectionString
        {
            get { return ConfigurationManager.ConnectionStrings["MasterTables"].ConnectionString; }
        }

        private static void Start()
        {
            if (server != null) return;
            string port = new SqlConnectionStringBuilder(ConnectionString).DataSource.Split(',')[1];
            string dll = Directory.GetFiles(Path.Combine(Root, "stubs", "SqlServer", "bin"), "SqlServer.dll", SearchOption.AllDirectories)
                .OrderByDescending(File.GetLastWriteTime).First();
            ProcessStartInfo start = new ProcessStartInfo("dotnet", "\"" + dll + "\" " + port + " \"" + Path.Combine(Root, "db", "schema.sql") + "\"");
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            server = Process.Start(start);
            EventHandler stop = delegate { if (!server.HasExited) server.Kill(); };
            AppDomain.CurrentDomain.DomainUnload += stop;
            AppDomain.CurrentDomain.ProcessExit += stop;
            string line;
            while ((line = server.StandardOutput.ReadLine()) != null && !line.StartsWith("listening")) { }
            if (line == null) throw new InvalidOperationException("The SQL Server stand-in did not start on port " + port);
        }

        /// <summary>Runs each statement in turn.</summary>
        public static void Run(params string[] statements)
        {
            Start();
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            {
                conn.Open();
                foreach (string sql in statements)
                    new SqlCommand(sql, conn).ExecuteNonQuery();
            }
        }

        public static object Scalar(string sql)
        {
            Start();
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            {
                conn.Open();
                return new SqlCommand(sql, conn).ExecuteScalar();
            }
        }

        /// <summary>
        /// Writes the table as the portal's data file for its name, in the folder that the portal
        /// stand-in reads (setting PortalDataFolder).
        /// </summary>
        public static void Portal(System.Data.DataTable table)
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["PortalDataFolder"]);
            Directory.CreateDirectory(folder);
            System.Data.DataSet data = new System.Data.DataSet();
            data.Tables.Add(table);
            data.WriteXml(Path.Combine(folder, table.TableName + ".xml"), System.Data.XmlWriteMode.WriteSchema);
        }

        /// <summary>Empties the tables, so a test starts from the rows it puts in.</summary>
        public static void Clear(params string[] tables)
        {
            Run(tables.Select(t => "DELETE FROM " + t).ToArray());
        }
    }
}
