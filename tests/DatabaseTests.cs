/*
 * Exercises GenericMethods against the database and the queue folders that Host provides. Queue
 * writers are checked byte by byte in their fixed-width records, and lookups and commands are
 * checked against known rows. Cached lookups run inside Host.WebRequest, where HttpContext.Current
 * has a value. Tests that touch data call Host.Start first and use Host.Query to change or inspect
 * tables without going through the code under test. Several tests overwrite static ConfigManager
 * or Constants values, so each assertion depends on the values set just before it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using FT.Constant;
using Xunit;

namespace LORVETRO.GenericBL.Tests
{
    /// <summary>
    /// Each test writes to a fresh folder under Host.Folder, named with a new Guid. A queue path
    /// here is a folder whose files are the written messages, and OnlyMessage demands exactly one
    /// file.
    /// </summary>
    public class QueueTests
    {
        /// <summary>
        /// Fails unless the folder holds a single file, then returns its bytes. The tests delete
        /// that file after each check, so the next call again sees only the newest message.
        /// </summary>
        private static byte[] OnlyMessage(string folder)
        {
            string[] files = Directory.GetFiles(folder);
            Assert.Single(files);
            return File.ReadAllBytes(files[0]);
        }

        /// <summary>
        /// Reads a fixed-width ASCII slot and strips trailing NUL bytes, so a zero-padded slot
        /// compares equal to its text and an unused slot gives an empty string.
        /// </summary>
        private static string Field(byte[] record, int offset, int length)
        {
            return Encoding.ASCII.GetString(record, offset, length).TrimEnd('\0');
        }

        [Fact]
        public void WriteSMStoQueueWritesTheFixedRecord()
        {
            string queue = Path.Combine(Host.Folder, "sms-" + Guid.NewGuid().ToString("N"));
            ConfigManager.SMS_QUEUE_PATH = queue;
            // Caps the message text at 12 characters, which is why the message slot holds 'Your
            // passwor' rather than the 19-character text.
            ConfigManager.SMS_MESSAGE_LENGTH = 12;

            // The first name goes in as ' Anil ' and is read back as 'Anil', so surrounding spaces
            // are trimmed before the name is packed.
            Assert.True(GenericMethods.WriteSMStoQueue("usr1", "G1", " Anil ", "Kumar", "anil@lorvetro.test", "+919876543210", new StringBuilder("Your password is X1")));

            byte[] record = OnlyMessage(queue);
            // Offset and width of each slot checked below: code 0/10, user 10/12, group 22/12,
            // first name 34/70, last name 104/30, email 134/50, mobile 184/40, message 1123/877.
            // Since 1123 + 877 = 2000, the message slot runs to the end of the record.
            Assert.Equal(2000, record.Length);
            Assert.Equal("10003", Field(record, 0, 10));
            Assert.Equal("usr1", Field(record, 10, 12));
            Assert.Equal("G1", Field(record, 22, 12));
            Assert.Equal("Anil", Field(record, 34, 70));
            Assert.Equal("Kumar", Field(record, 104, 30));
            Assert.Equal("anil@lorvetro.test", Field(record, 134, 50));
            Assert.Equal("+919876543210", Field(record, 184, 40));
            Assert.Equal("Your passwor", Field(record, 1123, 877));
            // The file name carries the message label, which here is SMSRequest.
            Assert.Contains("SMSRequest", Path.GetFileName(Directory.GetFiles(queue)[0]));
        }

        [Fact]
        public void WriteRequestToQueueWritesTheRequestText()
        {
            string queue = Path.Combine(Host.Folder, "req-" + Guid.NewGuid().ToString("N"));

            // The request text is written unchanged as ASCII bytes, with nothing added before or
            // after it.
            GenericMethods.WriteRequestToQueue("ORDER|NSE|BUY|10", queue);

            Assert.Equal("ORDER|NSE|BUY|10", Encoding.ASCII.GetString(OnlyMessage(queue)));
        }

        [Fact]
        public void OdinManagerRequestsGoToTheManagersQueue()
        {
            Host.Start();
            string queue = Path.Combine(Host.Folder, "odin-" + Guid.NewGuid().ToString("N"));
            Host.Query("update tbl_WAOdinManagerSettings set sOrderResponseQueuePath = @p0 where sManagerIP = '10.1.1.5'", queue);
            string version = null;

            Assert.True(GenericMethods.WritePasswordToOdinManager("usr1", "G1", "Pass#123", "10.1.1.5", "TXN1", 7, 5501, ref version));
            Assert.Equal("10.0.0.5", version);
            byte[] packet = OnlyMessage(queue);
            // The packet is 97 = 81 + 14 + 2 bytes. Its Int32 at offset 9 is the message code 13,
            // and 16-byte slots at 26, 42 and 58 hold user, group and password. The 14-byte text
            // slot at 83 ends the packet and holds the type and transaction id joined by '|'.
            Assert.Equal(81 + 14 + 2, packet.Length);
            Assert.Equal(13, BitConverter.ToInt32(packet, 9));
            Assert.Equal("usr1", Field(packet, 26, 16));
            Assert.Equal("G1", Field(packet, 42, 16));
            Assert.Equal("Pass#123", Field(packet, 58, 16));
            Assert.Equal("7|TXN1", Field(packet, 83, 14));
            File.Delete(Directory.GetFiles(queue)[0]);

            // The unlock variant takes no type argument. It sends code 14, and its text slot
            // starts with UNLOCK_USER_PASSWORD, which is 14, where the other calls put the 7 they
            // were given.
            Assert.True(GenericMethods.WritePasswordToOdinManagerForUnlock("usr1", "G1", "Pass#123", "10.1.1.5", "TXN2", 5501, ref version));
            packet = OnlyMessage(queue);
            Assert.Equal(14, BitConverter.ToInt32(packet, 9));
            Assert.Equal((int)GenericEnums.OperationType.UNLOCK_USER_PASSWORD + "|TXN2", Field(packet, 83, 14));
            File.Delete(Directory.GetFiles(queue)[0]);

            // Passing true and a version string selects another overload. Its packet is only 83
            // bytes, with no 14-byte text slot, and carries code 14.
            Assert.True(GenericMethods.WritePasswordToOdinManager("usr1", "G1", "Pass#123", "10.1.1.5", "TXN3", 7, 5501, true, "10.0.0.3"));
            packet = OnlyMessage(queue);
            Assert.Equal(81 + 2, packet.Length);
            Assert.Equal(14, BitConverter.ToInt32(packet, 9));
            File.Delete(Directory.GetFiles(queue)[0]);

            // A lock request is also 97 bytes, but laid out as 65 + 14 + 2 + 16. It carries code
            // 21 and leaves the password slot at 58 empty even though a password was passed. Its
            // label in the file name is LockUserRequest.
            Assert.True(GenericMethods.WriteLockUserReqToOdinManager("usr1", "G1", "Pass#123", "10.1.1.5", "TXN4", 7, 5502, false, "10.0.0.5"));
            packet = OnlyMessage(queue);
            Assert.Equal(65 + 14 + 2 + 16, packet.Length);
            Assert.Equal(21, BitConverter.ToInt32(packet, 9));
            Assert.Equal("", Field(packet, 58, 16));
            Assert.Contains("LockUserRequest", Path.GetFileName(Directory.GetFiles(queue)[0]));

            File.Delete(Directory.GetFiles(queue)[0]);

            // With PASSWORD_LENGTH 8, the password packet shrinks from 97 to 81 bytes and the text
            // slot moves from offset 83 to 67, for lock requests too. The finally block puts back
            // 12, so later tests get that length even if an assert here fails.
            ConfigManager.PASSWORD_LENGTH = 8;
            try
            {
                Assert.True(GenericMethods.WritePasswordToOdinManager("usr1", "G1", "Pass#123", "10.1.1.5", "TXN6", 7, 5501, ref version));
                packet = OnlyMessage(queue);
                Assert.Equal(65 + 14 + 2, packet.Length);
                Assert.Equal("7|TXN6", Field(packet, 67, 14));
                File.Delete(Directory.GetFiles(queue)[0]);
                Assert.True(GenericMethods.WriteLockUserReqToOdinManager("usr1", "G1", "Pass#123", "10.1.1.5", "TXN7", 7, 5502, false, "10.0.0.5"));
                Assert.Equal("7|TXN7", Field(OnlyMessage(queue), 67, 14));
            }
            finally
            {
                ConfigManager.PASSWORD_LENGTH = 12;
            }

            // An IP with no settings row makes the write report failure.
            Assert.False(GenericMethods.WritePasswordToOdinManager("usr1", "G1", "Pass#123", "10.9.9.9", "TXN5", 7, 5501, ref version));
        }

        [Fact]
        public void ManagerDetailsComeFromTheSettings()
        {
            Host.Start();
            string mapped;

            Assert.Equal("10.0.0.5", GenericMethods.GetManagerVersionNoByIP("10.1.1.5", out mapped));
            Assert.Equal("10.1.1.6", mapped);
            Assert.Equal("odin", GenericMethods.GetODINManagerDetails("10.1.1.5").Rows[0]["sDBName"]);
            // An unknown IP gives an empty table rather than null. The overload without an
            // argument returns every manager row.
            Assert.Equal(0, GenericMethods.GetODINManagerDetails("10.9.9.9").Rows.Count);
            Assert.Contains(GenericMethods.GetODINManagerDetails().AsEnumerable(), row => (string)row["sManagerIP"] == "10.1.1.5");
        }
    }

    public class LookupTests
    {
        /// <summary>
        /// Counts the rows of any SQL run straight through Host.Query, independent of the code
        /// under test.
        /// </summary>
        private static int Count(string sql)
        {
            return Host.Query(sql).Rows.Count;
        }

        [Fact]
        public void LookupsReturnWhatTheDatabaseHolds()
        {
            Host.Start();

            Assert.Equal("Anil Kumar", GenericMethods.GetUserDetails("usr1", "G1").Rows[0]["sUserName"]);
            Assert.Equal("ABCDE1234F", GenericMethods.GetUserBasicDetails("usr1", "G1").Tables[0].Rows[0]["sPAN"]);
            // An unknown user gives a DataSet whose first table is empty, and an unknown bank code
            // gives an empty string.
            Assert.Equal(0, GenericMethods.GetUserBasicDetails("usr9", "G1").Tables[0].Rows.Count);
            Assert.Equal("Vetro National Bank", GenericMethods.GetBankName("102"));
            Assert.Equal("", GenericMethods.GetBankName("999"));
            Assert.Equal("Equity Cash", GenericMethods.GetProductName("3", "10.0.0.5"));
            Assert.Equal("Dealer template", GenericMethods.GetWATemplateMasterDetails("7").Rows[0]["sTemplateName"]);

            // Two calls in a row for the same pair differ by exactly one. The first value itself
            // is not fixed, since it depends on earlier runs.
            int first = GenericMethods.GetUniqueId("EDIS", "REQ");
            Assert.Equal(first + 1, GenericMethods.GetUniqueId("EDIS", "REQ"));

            // The list is replaced by an empty one first so the count below does not depend on
            // what earlier tests left. SpecialPans then holds both PANs joined by '$'.
            GenericMethods.AllowedSpecialPANs = new List<string>();
            GenericMethods.SetSpecialPANs();
            Assert.Equal("AAAAA0000A$BBBBB1111B", GenericMethods.SpecialPans);
            Assert.Equal(2, GenericMethods.AllowedSpecialPANs.Count);
        }

        [Fact]
        public void TitleHeadersComeFromStartUp()
        {
            Host.Start();

            // The page is matched on its file name regardless of case, folder or query string:
            // '/pg/senddatapg.aspx?id=1' gives the same text as 'SendDataPG.aspx'. The second
            // argument picks the text: 1 gave the title, 2 the error text. An unknown page falls
            // back to 'NetNet'.
            Assert.Equal("Fund Transfer", GenericMethods.GetTitleHeaderAndErrorMsgForNetNet("/pg/senddatapg.aspx?id=1", 1));
            Assert.Equal("Transfer Error", GenericMethods.GetTitleHeaderAndErrorMsgForNetNet("TransferToClientAccount.aspx", 2));
            Assert.Equal("NetNet", GenericMethods.GetTitleHeaderAndErrorMsgForNetNet("NoSuchPage.aspx", 1));
            // 400 parallel calls alternate between two pages, and each must still get its own
            // page's title.
            Parallel.For(0, 400, i => Assert.Equal(i % 2 == 0 ? "Fund Transfer" : "Transfer to Client Account", GenericMethods.GetTitleHeaderAndErrorMsgForNetNet(i % 2 == 0 ? "SendDataPG.aspx" : "TransferToClientAccount.aspx", 1)));
        }

        [Fact]
        public void CommandsChangeWhatTheDatabaseHolds()
        {
            Host.Start();

            // The status is written as the string '1' or '0' and read back as a bool.
            GenericMethods.SetIVRStatus("1");
            Assert.True(GenericMethods.GetIVRStatus());
            GenericMethods.SetIVRStatus("0");
            Assert.False(GenericMethods.GetIVRStatus());

            // Dates are day-month-year. User ids come back upper-case, in the order USR1 then
            // USR2, and the lower-case filter 'usr2' still matches one row.
            DataSet report = GenericMethods.GetIVRReport("G1", "d1", "", "", "01-01-2026", "31-01-2026", 1, 10);
            Assert.Equal(new[] { "USR1", "USR2" }, report.Tables[0].AsEnumerable().Select(r => (string)r["sUserId"]));
            Assert.Single(GenericMethods.GetIVRReport("G1", "", "usr2", "", "01-01-2026", "31-01-2026", 1, 10).Tables[0].Rows);

            // Takes a comma-separated list of ids: both rows are marked DISCONNECTED. Moving the
            // data afterwards empties tbl_IVRCall and leaves 3 rows in tbl_IVRCallLog.
            GenericMethods.DisconnectIVRUsers("USR1,USR3");
            Assert.Equal(2, Count("select * from tbl_IVRCall where sCallStatus = 'DISCONNECTED'"));
            GenericMethods.MoveIVRStatusCallData();
            Assert.Equal(0, Count("select * from tbl_IVRCall"));
            Assert.Equal(3, Count("select * from tbl_IVRCallLog"));

            GenericMethods.SaveOtherStateCityToMasters("Goa", "Panaji");
            Assert.Equal(1, Count("select * from tbl_VTSStateCityMaster where sCity = 'Panaji'"));
            GenericMethods.SaveCountryForUser("usr7", "IN", "A");
            // 'A' adds a country and 'D' removes one. Each call returns the user's list after the
            // change, so adding IN and SG and then removing IN leaves only SG. The two-entry list
            // is sorted here because its order is not fixed.
            Assert.Equal(new[] { "IN", "SG" }, GenericMethods.SaveCountryForUser("usr7", "SG", "A").Tables[0].AsEnumerable().Select(r => (string)r[0]).OrderBy(c => c));
            Assert.Equal(new[] { "SG" }, GenericMethods.SaveCountryForUser("usr7", "IN", "D").Tables[0].AsEnumerable().Select(r => (string)r[0]));

            // PG1 ends up in tbl_PGTransactionLog and tbl_PGTransaction is left empty.
            GenericMethods.GetMovetoLog();
            Assert.Equal(1, Count("select * from tbl_PGTransactionLog where sTxnId = 'PG1'"));
            Assert.Equal(0, Count("select * from tbl_PGTransaction"));

            // E-OLD moves to the archive table while E-NEW stays, and the pledge cleanup archives
            // P-OLD the same way.
            GenericMethods.WAEDISCleanUP();
            Assert.Equal(new[] { "E-NEW" }, Host.Query("select sRequestId from tbl_WAEDISRequest").AsEnumerable().Select(r => (string)r[0]));
            Assert.Equal(1, Count("select * from tbl_WAEDISRequestArchive where sRequestId = 'E-OLD'"));
            GenericMethods.WAPledgeCleanUP();
            Assert.Equal(1, Count("select * from tbl_WAPledgeRequestArchive where sRequestId = 'P-OLD'"));
        }
    }

    public class CachedLookupTests
    {
        [Fact]
        public void LookupsAreServedFromTheWebCacheAfterTheFirstCall()
        {
            Host.Start();
            // The lookups below run while Host.WebRequest gives HttpContext.Current a value, and
            // the test itself uses that request's Cache.
            using (Host.WebRequest())
            {
                Assert.Equal("12345678", GenericMethods.GetEDISDetails("M1").Tables[0].Rows[0]["sValue"]);
                Assert.Equal(new[] { "2099001" }, GenericMethods.GetSettlementDetails().Tables[0].AsEnumerable().Select(r => (string)r["sSettlementNo"]));
                // The tables are changed after the first calls, yet the next lookups return the
                // old values, which shows they are served from the cache.
                Host.Query("update tbl_EDISBrokerConfig set sValue = 'changed'");
                Host.Query("delete from tbl_WASettlementMaster");
                Assert.Equal("12345678", GenericMethods.GetEDISDetails("M1").Tables[0].Rows[0]["sValue"]);
                Assert.Single(GenericMethods.GetSettlementDetails().Tables[0].Rows);

                Assert.Equal("Depository disclaimer", GenericMethods.GetDisclaimerDetails("2").Rows[0]["sDisclaimerText"]);
                Assert.Equal("Payment gateway disclaimer", GenericMethods.GetDisclaimerDetails("1").Rows[0]["sDisclaimerText"]);
                Host.Query("insert into tbl_WADisclaimer values ('3', 'Mutual fund disclaimer')");
                // Disclaimer 3 was inserted after the cache was filled, so asking for it finds
                // nothing. Asking for '-1' returns all three rows, and afterwards 3 is found, so
                // these asserts must stay in this order.
                Assert.Equal(0, GenericMethods.GetDisclaimerDetails("3").Rows.Count);
                Assert.Equal(3, GenericMethods.GetDisclaimerDetails("-1").Rows.Count);
                Assert.Equal("Mutual fund disclaimer", GenericMethods.GetDisclaimerDetails("3").Rows[0]["sDisclaimerText"]);

                // Each worker sets HttpContext.Current from the captured request, so every
                // parallel call uses the same request and cache. Ids alternate between 1 and 2,
                // and each call must return its own row.
                HttpContext request = HttpContext.Current;
                Parallel.For(0, 400, i =>
                {
                    HttpContext.Current = request;
                    string id = (i % 2 + 1).ToString();
                    Assert.Equal(id, GenericMethods.GetDisclaimerDetails(id).Rows[0]["sDisclaimerId"]);
                });
            }
        }

        [Fact]
        public void FundIntimationDetailsReadEachClearingCorporation()
        {
            Host.Start();
            using (Host.WebRequest())
            {
                // Fills the error-code cache with one FI text and one VC text. CL1's message joins
                // them as 'Invalid client - not registered'.
                HttpContext.Current.Cache["CCLErrorCodes"] = new Dictionary<string, Dictionary<string, string>>
                {
                    { "NSCCL_FI", new Dictionary<string, string> { { "E001", "Invalid client" } } },
                    { "NSCCL_VC", new Dictionary<string, string> { { "V002", "not registered" } } }
                };

                // '-1' for both dates with true lists every client: CL1 to CL4 in order, with
                // Segment, A/C Type, Amount, Action and Message columns.
                GenericResponse all = GenericMethods.GetFAIntimationProcessedDetails("", "FI", "", "-1", "-1", true, "", "");
                DataTable rows = (DataTable)all.ResponseObject;
                Assert.True(all.ResponseStatus);
                Assert.Equal(new[] { "CL1", "CL2", "CL3", "CL4" }, rows.AsEnumerable().Select(r => (string)r["Client Id"]));
                Assert.Equal("Invalid client - not registered", rows.Rows[0]["Message"]);
                Assert.Equal("COM", rows.Rows[0]["Segment"]);
                Assert.Equal("Pro", rows.Rows[1]["A/C Type"]);
                Assert.Equal("Accepted", rows.Rows[2]["Message"]);
                Assert.Equal("75", rows.Rows[2]["Amount"]);
                Assert.Equal("ADD", rows.Rows[3]["Action"]);

                // An exact date with client CL4 and segment COM narrows the result to one row. An
                // unknown client gives a false status and the message 'No Records found!'.
                GenericResponse one = GenericMethods.GetFAIntimationProcessedDetails("", "FI", "", "10-01-2026", "10-01-2026", false, "CL4", "COM");
                Assert.Single(((DataTable)one.ResponseObject).Rows);
                GenericResponse none = GenericMethods.GetFAIntimationProcessedDetails("", "FI", "", "-1", "-1", true, "CL9", "");
                Assert.False(none.ResponseStatus);
                Assert.Equal("No Records found!", none.Messages[0]);
            }
        }
    }

    public class ProductTypeTests
    {
        [Fact]
        public void ProductTypeNamesComeFromTheDatabaseOrTheTableGiven()
        {
            Host.Start();
            // Reads the type names from the database first. The DataTable overload then overrides
            // them row by row, keyed by sDefaultProductType, so MARGIN and BRACKET ORDER take
            // their sDescription. These are static values, so later code sees whichever was set
            // last.
            GenericMethods.UpdateProductTypeNameFromDB();
            Assert.Equal("MIS", Constants.C_S_PRODUCTTYPE_MARGIN_TEXT);
            Assert.Equal("CNC", Constants.C_S_PRODUCTTYPE_DELIVERY_TEXT);

            DataTable types = new DataTable();
            types.Columns.Add("sDefaultProductType");
            types.Columns.Add("sDescription");
            types.Rows.Add("MARGIN", "Intraday Margin");
            types.Rows.Add("BRACKET ORDER", "BO");
            GenericMethods.UpdateProductTypeNameFromDB(types);
            Assert.Equal("Intraday Margin", Constants.C_S_PRODUCTTYPE_MARGIN_TEXT);
            Assert.Equal("BO", Constants.BRACKET_ORDER_TEXT);
        }

        [Fact]
        public void CodesAndMasksDecode()
        {
            // '99' is not a known code and falls back to ProductWA. Segment 5 maps to 16, and an
            // unknown segment gives -1.
            Assert.Equal(Constants.RequestProduct.ProductIPRUMF, GenericMethods.GetProductCode("24"));
            Assert.Equal(Constants.RequestProduct.ProductWA, GenericMethods.GetProductCode("99"));
            Assert.Equal(16, GenericMethods.GetMappedMarketSegmentId(5));
            Assert.Equal(-1, GenericMethods.GetMappedMarketSegmentId(999));

            bool trading = false, mf = false, ipo = false;
            // The flags fit a bit mask: 5 = 1 + 4 sets trading and IPO, and 6 = 2 + 4 sets mutual
            // funds and IPO, which matches trading 1, mutual funds 2 and IPO 4. For communication
            // mode, 5 sets email and SMS but not print.
            GenericMethods.GetProductAllowed(5, ref trading, ref mf, ref ipo);
            Assert.Equal(new[] { true, false, true }, new[] { trading, mf, ipo });
            GenericMethods.GetProductsAllowed(6, ref trading, ref mf, ref ipo);
            Assert.Equal(new[] { false, true, true }, new[] { trading, mf, ipo });
            bool email = false, print = false, sms = false;
            GenericMethods.GetCommunicationMode(5, ref email, ref print, ref sms);
            Assert.True(email && sms && !print);

            // Takes a comma-separated id list, and '1,2' yields NSE CASH then NSE DERIVATIVES. The
            // combined id puts the group before the user, and with XPlaza set to OFF the XPlaza
            // group id is empty.
            DataTable exchanges = GenericMethods.GetExcInstWithMappedSegmentId("1,2");
            Assert.Equal(new[] { "NSE CASH", "NSE DERIVATIVES" }, exchanges.AsEnumerable().Select(r => (string)r["ExcName"]));
            Assert.Equal("G1/usr1", GenericMethods.GetCombinedClientIdGroupId("usr1", "G1"));
            ConfigManager.XPLAZA_ACTIVE_STATUS = "OFF";
            Assert.Equal("", GenericMethods.GetXPlazaGroupId("G1"));
        }

        [Fact]
        public void SmallHelpersFormatTheirInput()
        {
            // Worked values: 125.5 becomes 12550, a factor of 100. Each list item is quoted with
            // inner apostrophes doubled, so O'Brien becomes 'O''Brien'. FindValue trims spaces
            // around both key and value.
            Assert.Equal(12550d, GenericMethods.ConvertToPaisa(125.5));
            Assert.Equal("'a','O''Brien'", GenericMethods.FormatStringinInQueryFormat("a,O'Brien"));
            Assert.Equal("Trade", GenericMethods.ToPascalCase("tRADE"));
            Assert.Equal("v", GenericMethods.FindDictionaryVal(new Dictionary<string, string> { { "k", "v" } }, "k"));
            Assert.Equal("", GenericMethods.FindDictionaryVal(new Dictionary<string, string>(), "k"));
            Assert.Equal("2", GenericMethods.FindValue(new[] { "a=1", " b = 2 " }, "b"));
            // A value containing a comma is wrapped in double quotes and DBNull gives an empty
            // string. SplitCsv keeps a quoted comma inside its field.
            Assert.Equal("\"1,5\"", GenericMethods.GetWriteableValue("1,5"));
            Assert.Equal("", GenericMethods.GetWriteableValue(DBNull.Value));
            Assert.Equal(new[] { "a", "b,c", "d" }, GenericMethods.SplitCsv("a,\"b,c\",d"));

            // VTS_OTP_LENGTH sets the number of digits, so the OTP must be exactly four
            // characters, each 0 to 9.
            ConfigManager.VTS_OTP_LENGTH = 4;
            Assert.Matches("^[0-9]{4}$", GenericMethods.GenerateRandomOTP());

            DataSet reco = new DataSet();
            reco.Tables.Add("Reco").Columns.Add("sRecoTag");
            reco.Tables[0].Rows.Add("BUY");
            reco.Tables[0].Rows.Add("*PREMIUMRECO");
            // Only the row tagged *PREMIUMRECO is removed; the BUY row remains.
            Assert.Single(GenericMethods.BlockPremiumReco(reco).Tables[0].Rows);
        }
    }
}
