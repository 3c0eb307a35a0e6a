/*
 * Shared fixture for the "web" collection. It picks a free loopback port, starts the Python stub
 * server on it, and waits until the port accepts connections. It then points
 * WebRequest.DefaultWebProxy at the stub, so each HTTP request the program makes is answered
 * there. Static helpers find the repository root, recreate test.db from schema.sql, and run
 * queries through DBManager. Dispose kills the server process.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using com.dz.ct.business;
using Mono.Data.Sqlite;
using Xunit;

namespace Tests
{
    // Starts stubs/web.py on a free port and sends the program's web requests through it.
    public class WebFixture : IDisposable
    {
        private Process web;

        public WebFixture()
        {
            // Port 0 lets the OS choose a free port; the listener is stopped so the server can
            // bind to it.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            ProcessStartInfo info = new ProcessStartInfo("python3", "\"" + Path.Combine(Root, "stubs", "web.py") + "\" " + port);
            info.UseShellExecute = false;
            info.RedirectStandardError = true;
            web = Process.Start(info);
            // Standard error is redirected and read asynchronously so the server never blocks on a
            // full pipe.
            web.BeginErrorReadLine();
            // Polls every 100 ms. After the 101st failed connect, about ten seconds in, the last
            // SocketException is rethrown.
            for (int i = 0; ; i++)
            {
                try
                {
                    new TcpClient("127.0.0.1", port).Close();
                    break;
                }
                catch (SocketException)
                {
                    if (i == 100) throw;
                    Thread.Sleep(100);
                }
            }
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", port);
        }

        public static string Root
        {
            get
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(dir, "README.md"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
                return dir;
            }
        }

        // A fresh test.db (the connection string ct of App.config) made from schema.sql.
        public static void NewDatabase()
        {
            // Pooled connections are cleared first so none keeps test.db open while the file is
            // deleted.
            SqliteConnection.ClearAllPools();
            File.Delete("test.db");
            using (SqliteConnection conn = new SqliteConnection("Data Source=test.db"))
            {
                conn.Open();
                new SqliteCommand(File.ReadAllText(Path.Combine(Root, "001_comdzctui", "schema.sql")), conn).ExecuteNonQuery();
            }
        }

        public static DataRowCollection Rows(string sql)
        {
            // Runs any SELECT through DBManager.GetBookList, so queries use the program's own
            // connection.
            return new DBManager().GetBookList(sql).Tables[0].Rows;
        }

        public void Dispose()
        {
            web.Kill();
        }
    }

    /// <summary>
    /// Binds WebFixture to the "web" collection, so a single server instance serves every test in
    /// it.
    /// </summary>
    [CollectionDefinition("web")]
    public class WebCollection : ICollectionFixture<WebFixture>
    {
    }
}
