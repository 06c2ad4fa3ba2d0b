/*
 * Runs xUnit tests against the GenericBL classes. UserInfo and the templates are read from a
 * database, a caller's DataSet or configuration. Error logs go to a file or a table.
 * Culture-specific names are loaded, and small helpers for message formats, async running, HTML
 * files and style XML are checked. Tests that query the database call Host.Start first. Many tests
 * set static fields on ConfigManager, GenericConfigManager and AdminConfigManager, and a field
 * left changed can be seen by any other test in the same process, which is why several tests
 * restore values in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace LORVETRO.GenericBL.Tests
{
    /// <summary>
    /// Checks where UserInfo takes its fields from: the database procedure, a passed DataSet, a
    /// template or configuration, depending on the third argument and the overload used.
    /// </summary>
    public class UserInfoTests
    {
        [Fact]
        public void UserInfoReadsTheUsersOdinConfiguration()
        {
            // The expected strings, such as template T2 and port 201, are what the database
            // returns for user usr1 in group G1.
            Host.Start();

            UserInfo info = new UserInfo("usr1", "G1", "ON");

            Assert.Equal("T2", info.TemplateId);
            Assert.Equal("InteractiveRemoteHostName-2", info.OMIP);
            Assert.Equal("201", info.OCInteractivePort);
            Assert.Equal("202", info.OCInteractivePort2);
            Assert.Equal("http://oc-from-config/send", info.OCMsmqpath);
            Assert.Equal("MI2", info.ManagerInstanceId);
            Assert.Equal("http://127.0.0.1:9001/", info.NetPositionCacheServiceURL);
            // The stock view URL is expected to equal the configured cache service URL, while the
            // net position URL comes from the user's row.
            Assert.Equal(ConfigManager.CACHE_SERVICE_URL, info.StockViewCacheServiceURL);
            Assert.False(info.bMDaaSStatus);
            Assert.Equal(Host.ConnectionString, info.MFConString);
        }

        [Fact]
        public void UserInfoFailsWhenTheDatabaseFails()
        {
            Host.Start();
            // Points the profile connection string at a port Host reports as free, so connecting
            // fails and the constructor must throw rather than return an object.
            GenericConfigManager.OCPROFILEDB_CONN_STRING = "Server=127.0.0.1;Port=" + Host.FreePort() + ";Uid=nobody";
            try
            {
                Assert.ThrowsAny<Exception>(() => new UserInfo("usr1", "G1", "ON"));
            }
            finally
            {
                // Host.Start is relied on to put the connection string back, so later tests do not
                // point at the failing port.
                Host.Start();
            }
        }

        [Fact]
        public void UserInfoTakesAPassedDataSetOrTheConfiguration()
        {
            Host.Start();
            // The constructor reads the Odin configuration from the table at index 3, so three
            // empty tables pad the DataSet first. The procedure's row is copied in with its port
            // changed to 301, which proves the DataSet was used and not the database.
            DataSet login = new DataSet();
            for (int i = 0; i < 3; i++)
                login.Tables.Add("T" + i);
            DataTable odin = Host.Query("call stp_GetDietOdinConfiguration('usr1', 'G1', '')");
            odin.Rows[0]["sOCInteractivePort"] = "301";
            login.Tables.Add(odin.Copy());

            UserInfo fromLogin = new UserInfo("usr1", "G1", "ON", login);
            Assert.Equal("301", fromLogin.OCInteractivePort);
            // The second port is also expected to be 301 although only sOCInteractivePort was
            // edited, so in this path it follows the first port's column.
            Assert.Equal("301", fromLogin.OCInteractivePort2);

            // With the third argument OFF the template is not read, so the IP address comes from
            // OC_INTERACTIVE_IPADD and TemplateId is empty.
            ConfigManager.OC_INTERACTIVE_IPADD = "10.2.2.2";
            UserInfo fromConfig = new UserInfo("usr1", "G1", "OFF");
            Assert.Equal("10.2.2.2", fromConfig.OCInteractiveIPAddress);
            Assert.Equal("", fromConfig.TemplateId);
            Assert.Equal(ConfigManager.CACHE_SERVICE_URL, fromConfig.FundSummaryCacheServiceURL);

            // Removing table 3 leaves only the padding tables, and the constructor must still
            // succeed and give the configured connection string.
            login.Tables.RemoveAt(3);
            Assert.Equal(Host.ConnectionString, new UserInfo("usr1", "G1", "ON", login).WEBADMINConString);

            // The template overload takes its values straight from the SITemplate passed in, here
            // T1 with port 101.
            UserInfo fromTemplate = new UserInfo("ON", SITemplate.GetSITemplateByID("T1"));
            Assert.Equal("T1", fromTemplate.TemplateId);
            Assert.Equal("101", fromTemplate.OCInteractivePort);
        }
    }

    public class TemplateTests
    {
        [Fact]
        public void TemplatesLoadFromTheDatabase()
        {
            Host.Start();

            // FillTemplates returns the templates in its first table, and two rows are expected.
            Assert.Equal(2, new SITemplate().FillTemplates().Tables[0].Rows.Count);
            SITemplate template = SITemplate.GetSITemplateByID("T2");
            Assert.Equal("OCInteractiveIPAddress-2", template.OCInteractiveIPAddress);
            Assert.Equal("202", template.OCInteractivePort2);
            Assert.Equal(2, template.OCType);
            Assert.Equal("oms-qs:6379", template.OMSQSRedisMasterEndpoint);
            Assert.Equal("10.0.0.5", template.ManagerVersion);
            // An unknown ID returns an SITemplate with an empty TemplateId rather than null, so
            // its properties can be read without a null check.
            Assert.Equal("", SITemplate.GetSITemplateByID("T9").TemplateId);

            // GetTemplate keys templates by their ID, and fillGlobalTemplateDic fills the static
            // dicGlobalTemplateInfo with the same two.
            Dictionary<string, object> all = SITemplate.GetTemplate();
            Assert.Equal(new[] { "T1", "T2" }, all.Keys.OrderBy(k => k));
            SITemplate.fillGlobalTemplateDic();
            Assert.Equal(2, SITemplate.dicGlobalTemplateInfo.Count);

            // With the single interface OFF, GetTemplate returns one entry under the empty key,
            // built by splitting OC_MSMQ_PATH on semicolons: the first part becomes the send path,
            // the second the transaction path and the third the session Redis URL.
            GenericConfigManager.SINGLEINTERFACE_ACTIVE_STATUS = "OFF";
            ConfigManager.OC_MSMQ_PATH = "http://oc/send;http://oc/trans;redis://oc";
            SITemplate single = (SITemplate)SITemplate.GetTemplate()[""];
            Assert.Equal("http://oc/send", single.OCMsmqpath);
            Assert.Equal("http://oc/trans", single.OCTransMsmqpath);
            Assert.Equal("redis://oc", single.OCSessionRedisURL);
        }

        [Fact]
        public void RedisTemplateFillsFromARowAndClones()
        {
            Host.Start();
            // Arguments 1 and T1 return T1's row. FillFromDataRow maps its columns and stores the
            // manager version passed in unchanged.
            DataTable rows = Host.Query("call stp_GetAllTemplates(1, 'T1')");

            RedisSITemplateDiet template = RedisSITemplateDiet.FillFromDataRow(rows.Rows[0], "10.0.0.5");

            Assert.Equal("T1", template.sTemplateId);
            Assert.Equal("NewsInHouseStoryURL-1", template.sNewsInHouseStoryURL);
            Assert.Equal("oms:6379", template.OMSRedisMasterEndpoint);
            Assert.Equal("10.0.0.5", template.sManagerVersion);
            // Clone must give a distinct object whose fields hold equal values.
            RedisSITemplateDiet copy = (RedisSITemplateDiet)template.Clone();
            Assert.NotSame(template, copy);
            Assert.Equal(template.sOCSendRequestPath, copy.sOCSendRequestPath);
        }
    }

    public class ErrorLogTests
    {
        /// <summary>
        /// Opens the log with FileShare.ReadWrite so it can be read while ErrorLog may hold it for
        /// writing. It is re-read after each write because entries are appended.
        /// </summary>
        private static string FileLog()
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "logs", "GenericBL.log");
            using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                return new StreamReader(stream).ReadToEnd();
        }

        [Fact]
        public void WriteLogGoesToTheFileOrTheDatabase()
        {
            Host.Start();
            Host.DbLogUp();
            // A new GUID makes each message unique, so the checks match only this run's entries
            // even when the log holds older lines.
            string marker = Guid.NewGuid().ToString("N");

            // With LOG_THROUGH_DB off, the entry goes to the file under a PAGE NAME :- header.
            ErrorLog.WriteLog("Orders.aspx", "PlaceOrder", false, new InvalidOperationException("file " + marker));
            Assert.Contains("PAGE NAME :- Orders.aspx", FileLog());
            Assert.Contains("file " + marker, FileLog());

            // ON sends entries to tbl_WAErrorLog, with page, function and exception type in
            // separate columns. The finally block turns it back off so the file checks below see
            // file logging.
            GenericConfigManager.LOG_THROUGH_DB = "ON";
            try
            {
                ErrorLog.WriteLog("Funds.aspx", "Transfer", true, new InvalidOperationException("db " + marker));
                DataTable row = Host.Query("select * from tbl_WAErrorLog where sMessage = @p0", "db " + marker);
                Assert.Equal("Funds.aspx", row.Rows[0]["sPageName"]);
                Assert.Equal("Transfer", row.Rows[0]["sFunctionName"]);
                Assert.Contains("InvalidOperationException", (string)row.Rows[0]["sException"]);

                ConfigManager.NETNETADMIN_REST_API_LOGGING = "ON";
                // The three-argument overload writes informational text while
                // NETNETADMIN_REST_API_LOGGING is ON, and in the table its application name is
                // Info.
                ErrorLog.WriteLog("Api", "Call", "info " + marker);
                Assert.Equal("Info", Host.Query("select sApplicationName from tbl_WAErrorLog where sMessage = @p0", "info " + marker).Rows[0][0]);

                // Forty concurrent writes must give exactly one row each, with the page name
                // matching the message's suffix, so P7 pairs with a message ending in " P7" and no
                // entry is lost or mixed between threads.
                Parallel.For(0, 40, i => ErrorLog.WriteLog("P" + i, "Call", false, new InvalidOperationException("race " + marker + " P" + i)));
                DataTable raced = Host.Query("select sPageName, sMessage from tbl_WAErrorLog where sMessage like @p0", "race " + marker + "%");
                Assert.Equal(40, raced.Rows.Count);
                Assert.All(raced.AsEnumerable(), r => Assert.EndsWith(" " + r["sPageName"], (string)r["sMessage"]));
            }
            finally
            {
                GenericConfigManager.LOG_THROUGH_DB = "OFF";
            }

            // Back on file logging, the info overload writes an ERROR MESSAGE :- line. After REST
            // API logging is turned OFF, the same call writes nothing.
            ErrorLog.WriteLog("Api", "Call", "file info " + marker);
            Assert.Contains("ERROR MESSAGE :- file info " + marker, FileLog());
            ConfigManager.NETNETADMIN_REST_API_LOGGING = "OFF";
            ErrorLog.WriteLog("Api", "Call", "dropped " + marker);
            Assert.DoesNotContain("dropped " + marker, FileLog());

            // WriteAPIErrorLog writes to the file under a FUNCTION NAME :- header, together with
            // the exception message.
            ErrorLog.WriteAPIErrorLog("Api", "Upload", new FormatException("api " + marker));
            Assert.Contains("FUNCTION NAME :- Upload", FileLog());
            Assert.Contains("api " + marker, FileLog());
        }

        [Fact]
        public void UploadLogAppendsToTheNamedFile()
        {
            string folder = Path.Combine(Host.Folder, "upload" + Path.DirectorySeparatorChar);
            AdminConfigManager.UPLOAD_LOG_PATH = folder;

            // Each call appends its text and then a line of 80 asterisks to users.txt, so two
            // calls give four lines in order.
            ErrorLog.WriteUploadFileLog("users", "row 1 failed");
            ErrorLog.WriteUploadFileLog("users", "row 2 failed");

            string[] lines = File.ReadAllLines(folder + "\\users.txt");
            Assert.Equal(new[] { "row 1 failed", new string('*', 80), "row 2 failed", new string('*', 80) }, lines);
        }
    }

    public class ResourceTests
    {
        /// <summary>
        /// Builds an sKeyV/sValue table from alternating arguments, so Names("BUY", "Buy") gives
        /// one row. An odd count reads past the end of the array and throws.
        /// </summary>
        private static DataTable Names(params string[] pairs)
        {
            DataTable table = new DataTable();
            table.Columns.Add("sKeyV");
            table.Columns.Add("sValue");
            for (int i = 0; i < pairs.Length; i += 2)
                table.Rows.Add(pairs[i], pairs[i + 1]);
            return table;
        }

        [Fact]
        public void NamesFollowTheUICulture()
        {
            // The thread's UI culture picks the dictionary that is used, so it is saved here and
            // restored in the finally block.
            CultureInfo before = Thread.CurrentThread.CurrentUICulture;
            try
            {
                // With a duration of 30, ValidateTime returns false right after an update, meaning
                // the names are still fresh.
                ConfigManager.CACHE_EXPIRATION_DURATION = 30;
                ResourceManager.ValidateTime();
                ResourceManager.UpdateDictionary(Names("BUY", "खरीदें"), "hi-IN");
                Assert.False(ResourceManager.ValidateTime());

                Thread.CurrentThread.CurrentUICulture = new CultureInfo("hi-IN");
                Assert.Equal("खरीदें", ResourceManager.GetCultureSpecificNames("BUY"));
                // A key missing from the culture's names comes back as the key itself, as SELL
                // shows.
                Assert.Equal("SELL", ResourceManager.GetCultureSpecificNames("SELL"));

                // Each culture keeps its own dictionary, so loading en-IN leaves the hi-IN names
                // in place.
                ResourceManager.UpdateDictionary(Names("BUY", "Buy"), "en-IN");
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-IN");
                Assert.Equal("Buy", ResourceManager.GetCultureSpecificNames("BUY"));
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("hi-IN");
                Assert.Equal("खरीदें", ResourceManager.GetCultureSpecificNames("BUY"));
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-IN");

                // A negative duration makes ValidateTime report expiry, after which DCENValue is
                // empty.
                ConfigManager.CACHE_EXPIRATION_DURATION = -1;
                Assert.True(ResourceManager.ValidateTime());
                Assert.Empty(ResourceManager.DCENValue);
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = before;
            }
        }

        [Fact]
        public void ReadersSeeEveryNameWhileTheCultureReloads()
        {
            // Five hundred pairs, K0/V0 up to K499/V499.
            DataTable names = Names(Enumerable.Range(0, 500).SelectMany(i => new[] { "K" + i, "V" + i }).ToArray());
            ConfigManager.CACHE_EXPIRATION_DURATION = -1;
            ResourceManager.ValidateTime();
            ResourceManager.UpdateDictionary(names, "en-IN");

            int wrong = 0;
            // A background task reloads the same names 200 times while this thread reads every
            // fiftieth key. Any miss counts as wrong, so a reload must never show readers a partly
            // filled dictionary.
            Task reload = Task.Run(() => { for (int i = 0; i < 200; i++) ResourceManager.UpdateDictionary(names, "en-IN"); });
            while (!reload.IsCompleted)
                for (int i = 0; i < 500; i += 50)
                    if (ResourceManager.GetCultureSpecificNames("K" + i) != "V" + i)
                        wrong++;

            // With the duration still -1, this call empties the names so they do not carry into
            // other tests.
            ResourceManager.ValidateTime();
            Assert.Equal(0, wrong);
        }
    }

    public class SmallClassTests
    {
        [Fact]
        public void ResponseAndMessageFormats()
        {
            GenericResponse response = new GenericResponse();
            response.AddMessages(new List<string> { "one", "two" });
            // AddMessages appends the list it is given and ignores null, and ResponseStatus stays
            // true.
            response.AddMessages(null);
            Assert.Equal(new[] { "one", "two" }, response.Messages);
            Assert.True(response.ResponseStatus);

            MsgFormats formats = new MsgFormats();
            // Each format joins its arguments with | in the order they are passed.
            Assert.Equal("MF|u1|G1|P|Scheme|100|01-01-2026|Target|F1|AMC|SIP", formats.PlacedMsgFormat("MF", "u1", "G1", "P", "Scheme", "100", "01-01-2026", "Target", "F1", "AMC", "SIP"));
            Assert.Equal("MF|u1|G1|P|Scheme|100|01-01-2026|Target", formats.ExportMsgFormat("MF", "u1", "G1", "P", "Scheme", "100", "01-01-2026", "Target"));
            Assert.Equal("MF|u1|G1|P|Scheme|100|01-01-2026|Target|F1|AMC|12.5", formats.ConfirmedMsgFormat("MF", "u1", "G1", "P", "Scheme", "100", "01-01-2026", "Target", "F1", "AMC", "12.5"));
            Assert.Equal("MF|u1|G1|P|Scheme|100|F1|AMC|Funds", formats.RejectedMsgFormat("MF", "u1", "G1", "P", "Scheme", "100", "F1", "AMC", "Funds"));
            Assert.Equal("MF|u1|G1|P|Scheme|01-01-2026", formats.StoppedMsgFormat("MF", "u1", "G1", "P", "Scheme", "01-01-2026"));
            // The integer installment count is written in decimal, so 3 gives a trailing |3.
            Assert.Equal("MF|u1|G1|P|Scheme|100|01-01-2026|3", formats.InstallmentCancelledMsgFormat("MF", "u1", "G1", "P", "Scheme", "100", "01-01-2026", 3));
            // For the remaining formats only the prefix or the presence of a value is checked.
            Assert.StartsWith("MF|u1|G1|P|", formats.TargetSchemeModifyMsgFormat("MF", "u1", "G1", "P", "Src", "Old", "New", "01-01-2026"));
            Assert.Contains("Old", formats.TargetSchemeModifyMsgFormat("MF", "u1", "G1", "P", "Src", "Old", "New", "01-01-2026"));
            Assert.Contains("200", formats.ModifyOrderMsgFormat("MF", "u1", "G1", "P", "Scheme", "100", "200", "1", "2", "01-01-2026"));
            Assert.Contains("Scheme", formats.CancelMsgFormat("MF", "u1", "G1", "P", "Scheme", "100", "1", "01-01-2026"));
            Assert.Contains("Scheme", formats.AdvanceSIPMsgFormat("MF", "u1", "G1", "P", "Scheme", "01-01-2026"));
            Assert.Contains("NIFTY", formats.TriggerMsgFormat("MF", "u1", "G1", "P", "Scheme", "100", "1", "20000", "20010", "NIFTY", "01-01-2026"));
        }

        [Fact]
        public void AsyncHelperRunsTasksToTheEnd()
        {
            // RunSync blocks until the delegate finishes and returns its result, 42 here. After
            // the Task overload returns, done is already 1. A faulted task rethrows the
            // InvalidOperationException itself, not an AggregateException.
            Assert.Equal(42, global::GenericBL.AsyncHelper.RunSync(async () => { await Task.Delay(10); return 42; }));
            int done = 0;
            global::GenericBL.AsyncHelper.RunSync(async () => { await Task.Delay(10); done = 1; });
            Assert.Equal(1, done);
            Assert.Throws<InvalidOperationException>(() => global::GenericBL.AsyncHelper.RunSync(() => Task.FromException(new InvalidOperationException())));
        }

        [Fact]
        public void HtmlFilesReadPlainOrEncrypted()
        {
            string plain = Path.Combine(Host.Folder, "template.htm");
            File.WriteAllText(plain, "<p>%%=NAME=%%</p>");
            Assert.Equal("<p>%%=NAME=%%</p>", HTMLFileData.ReadFile(plain));
            // A missing file gives an empty string rather than an exception.
            Assert.Equal("", HTMLFileData.ReadFile(Path.Combine(Host.Folder, "missing.htm")));

            string encrypted = Path.Combine(Host.Folder, "template.enc");
            // The same bytes serve as both Rijndael key and IV; eight UTF-16 characters make 16
            // bytes. Disposing the CryptoStream flushes the final padded block before the file is
            // read.
            byte[] key = new UnicodeEncoding().GetBytes("KEY_HERE");
            using (Rijndael rijndael = Rijndael.Create())
            using (FileStream file = File.Create(encrypted))
            using (CryptoStream crypto = new CryptoStream(file, rijndael.CreateEncryptor(key, key), CryptoStreamMode.Write))
            {
                byte[] text = Encoding.UTF8.GetBytes("<p>secret</p>");
                crypto.Write(text, 0, text.Length);
            }
            Assert.Equal("<p>secret</p>", HTMLFileData.ReadEncryptedFile(encrypted));
        }

        [Fact]
        public void NokiaStylesWrapEachStyle()
        {
            string path = Path.Combine(Host.Folder, "nokia.xml");
            // Only Login and Quote become entries. Each is wrapped as Header, Menu, its own text,
            // then Footer, so login becomes [h][m]login[f].
            File.WriteAllText(path, "<?xml version=\"1.0\"?><Styles><Header>[h]</Header><Menu>[m]</Menu><Login>login</Login><Footer>[f]</Footer><Quote>quote</Quote></Styles>");
            ConfigManager.NOKIA_STYLEXML_FILEPATH = path;
            // Clearing first makes the count of 2 reflect only this file.
            ConfigManager.NOKIA_STYLE_DETAILS.Clear();

            ConfigManager.PopulateNokiaStyles();

            Assert.Equal(2, ConfigManager.NOKIA_STYLE_DETAILS.Count);
            Assert.Equal("[h][m]login[f]", ConfigManager.NOKIA_STYLE_DETAILS["Login"]);
            Assert.Equal("[h][m]quote[f]", ConfigManager.NOKIA_STYLE_DETAILS["Quote"]);
        }
    }
}
