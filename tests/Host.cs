using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Web.Hosting;
using System.Configuration;
using System.Data;
using System.Reflection;
using FT.NetNetLicenseBL;
using MySqlConnector;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LORVETRO.GenericBL.Tests
{
    /// <summary>
    /// Plays the host application: the connection file, the licence list and the ASP.NET context it gives the library.
    /// </summary>
    public static class Host
    {
        /// <summary>
        /// A new folder for each run, so files left by an earlier run are never read here; the
        /// static constructor creates it.
        /// </summary>
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "genericbl-tests-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Null when GENERICBL_CONN is unset; each line of the connection file then ends at the "|"
        /// with nothing after it.
        /// </summary>
        public static readonly string ConnectionString = Environment.GetEnvironmentVariable("GENERICBL_CONN");
        private static readonly string[] ConnectionKeys = { "WEBADMIN", "WEBADMINREAD", "ODIN", "ODINFEED", "ODINCONFIG", "OCPROFILE", "OCTRANSACTION", "PGWDB", "DPGWDB", "PMS", "PMS_ODIN", "PMS_TICKERPLANT", "MUTUALFUND", "IPOWEB", "CHARTS", "LICENSING", "AUTHENTICATION", "SCRIPMASTER" };

        /// <summary>
        /// Runs before any member of Host is used, so the hosting data below is in place before the
        /// first HttpContext is built.
        /// </summary>
        static Host()
        {
            Directory.CreateDirectory(Folder);
            Hosting();
        }

        public static string WriteConnectionFile()
        {
            string path = Path.Combine(Folder, "SingleConStrings.DAT");
            List<string> lines = new List<string>();
            // One encrypted "KEY|connection string" line per key, all pointing at the one test
            // database, joined by "\n" with no trailing newline.
            foreach (string key in ConnectionKeys)
                lines.Add(GenericMethods.EncryptPassword(key + "|" + ConnectionString));
            File.WriteAllText(path, string.Join("\n", lines));
            return path;
        }

        /// <summary>Application start-up as a web application runs it, with a licence list that turns nothing on.</summary>
        public static void Start(List<Feature> licence = null)
        {
            // A null licence list becomes an empty one.
            GenericConfigManager.LoadApplicationStartupParams(WriteConnectionFile(), licence ?? new List<Feature>(), "NETNET", "WEBBL");
        }

        public static Feature Off(string key, bool isOverride = false)
        {
            return new Feature { MappedConfigKey = key, FeatureValue = "OFF", IsOverride = isOverride, AdditionalInfo = key + " info" };
        }

        /// <summary>The DBLog logger writes into the database of this run: the host sets its connection string.</summary>
        public static void DbLogUp()
        {
            foreach (log4net.Appender.IAppender appender in log4net.LogManager.GetRepository().GetAppenders())
            {
                log4net.Appender.AdoNetAppender dbAppender = appender as log4net.Appender.AdoNetAppender;
                // Only an appender with a different string is changed, so calling this again does
                // nothing; ActivateOptions makes log4net take up the new string.
                if (dbAppender != null && dbAppender.ConnectionString != ConnectionString)
                {
                    dbAppender.ConnectionString = ConnectionString;
                    dbAppender.ActivateOptions();
                }
            }
        }

        /// <summary>Reads the database straight, to see what the library wrote.</summary>
        public static DataTable Query(string sql, params object[] values)
        {
            using (MySqlConnection connection = new MySqlConnection(ConnectionString))
            using (MySqlCommand command = new MySqlCommand(sql, connection))
            {
                // Values bind by position: the first is @p0, the second @p1, and so on.
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                DataTable table = new DataTable();
                new MySqlDataAdapter(command).Fill(table);
                return table;
            }
        }

        public static int FreePort()
        {
            // Port 0 lets the system pick a free loopback port. It is released again before
            // returning, so another process can take it before the caller binds it.
            System.Net.Sockets.TcpListener listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            int port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>An ASP.NET request for HttpContext.Current.Cache and Server.MapPath; disposing it ends the request.</summary>
        public static IDisposable WebRequest()
        {
            // Built before the context exists, so it holds the configuration system as it was
            // before the request.
            EndRequest request = new EndRequest();
            // Empty page and query; the response goes to a writer nobody reads.
            HttpContext.Current = new HttpContext(new SimpleWorkerRequest("", "", new StringWriter()));
            return request;
        }

        /// <summary>The hosting Mono's ASP.NET needs: the test folder is the application.</summary>
        private static void Hosting()
        {
            AppDomain domain = AppDomain.CurrentDomain;
            // Server.MapPath("~/x") resolves under Folder, which is where the tests write their
            // files.
            domain.SetData(".appPath", Folder + Path.DirectorySeparatorChar);
            domain.SetData(".appVPath", "/");
            domain.SetData(".hostingVirtualPath", "/");
            // The install directory is the runtime's own library folder, the one holding the
            // assembly of System.Object.
            domain.SetData(".hostingInstallDir", Path.GetDirectoryName(typeof(object).Assembly.Location));
            domain.SetData(".appId", "genericbl-tests");
            domain.SetData(".domainId", "genericbl-tests");
        }

        /// <summary>Mono's System.Web swaps in its own configuration system, which finds no web.config here;
        /// ending the request puts the application's .config back for the calls after it.</summary>
        private class EndRequest : IDisposable
        {
            /// <summary>
            /// Private static field of ConfigurationManager, read and written by reflection;
            /// GetField gives null if the runtime has no such field.
            /// </summary>
            private static readonly FieldInfo ConfigSystem = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static);
            /// <summary>
            /// Taken when the request is created.
            /// </summary>
            private readonly object appConfig = ConfigSystem.GetValue(null);

            public void Dispose()
            {
                HttpContext.Current = null;
                ConfigSystem.SetValue(null, appConfig);
            }
        }
    }
}
