/*
 * Checks the static helpers in GenericMethods, GenericConfigManager and ConfigManager by calling
 * them with fixed inputs and asserting the exact results. The areas covered are field validation,
 * date conversion, cipher round trips, the contact codec, XML built from JSON arrays, masking and
 * JWT reading. Some tests assign static configuration fields before the calls that depend on them,
 * so the assignment must come first, and the value stays set for later tests in the process. The
 * CollectionBehavior attribute in Host turns off parallel runs, so these assignments do not
 * overlap.
 */
using System;
using System.Data;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;
using System.Security.Claims;
using System.Text;
using System.Xml.Linq;
using Microsoft.IdentityModel.Tokens;
using Newtonsoft.Json.Linq;
using Xunit;

namespace LORVETRO.GenericBL.Tests
{
    /// <summary>
    /// Each rule is tested with one input it must accept and one it must reject.
    /// </summary>
    public class ValidationTests
    {
        [Fact]
        public void EachRuleFamilyTellsValidFromInvalid()
        {
            Assert.True(GenericMethods.IsValidPANFormat("ABCDE1234F"));
            // The accepted PAN is five letters, four digits and a letter; the rejected one has a
            // digit in the fifth place.
            Assert.False(GenericMethods.IsValidPANFormat("ABCD12345F"));
            Assert.True(GenericMethods.IsValidIFSCCode("HDFC0001234"));
            // The rejected IFSC code has a digit in the third position, where the accepted one has
            // a letter.
            Assert.False(GenericMethods.IsValidIFSCCode("HD1C0001234"));
            Assert.True(GenericMethods.IsValidMobile("+919876543210"));
            // A "+91" prefix followed by ten digits passes, while a hyphen inside the number
            // fails.
            Assert.False(GenericMethods.IsValidMobile("98765-43210"));
            Assert.True(GenericMethods.IsValidEmail("trader.one@lorvetro.co.in"));
            // An address whose domain has no dot is rejected.
            Assert.False(GenericMethods.IsValidEmail("trader.one@lorvetro"));
            Assert.True(GenericMethods.IsPrice("125.50"));
            // A leading dot with no integer part counts as a price.
            Assert.True(GenericMethods.IsPrice(".5"));
            Assert.False(GenericMethods.IsPrice("-1.5"));
            // A negative value passes only when the second argument is true.
            Assert.True(GenericMethods.IsPrice("-1.5", true));
            // An apostrophe and a space are allowed in a name, but a digit is not.
            Assert.True(GenericMethods.IsName("D'Souza Anil"));
            Assert.False(GenericMethods.IsName("Anil2"));
            Assert.True(GenericMethods.IsNumeric("12345"));
            Assert.False(GenericMethods.IsNumeric("12a45"));
            Assert.True(GenericMethods.IsNumericTenTwo("1234567890.25"));
            // Ten integer digits with two decimals pass, while three decimals fail.
            Assert.False(GenericMethods.IsNumericTenTwo("1.234"));
            Assert.True(GenericMethods.IsValidNegativePrice("-12.5"));
            Assert.False(GenericMethods.IsValidNegativePrice("12a"));
        }

        [Fact]
        public void SpecialCharacterChecksReturnTrueForCleanValues()
        {
            // True here means the value is clean, and the same clean value returns false when the
            // flag is "N" instead of "Y".
            Assert.True(GenericMethods.ContainSpecialCharacters("Anil Kumar", "Y"));
            Assert.False(GenericMethods.ContainSpecialCharacters("Anil Kumar", "N"));
            Assert.False(GenericMethods.ContainSpecialCharacters("anil@home", "Y"));
            // As above, true means the value has no pipe, and a pipe makes the result false.
            Assert.True(GenericMethods.ContainPipeOrComma("a b", "Y"));
            Assert.False(GenericMethods.ContainPipeOrComma("a|b", "Y"));
            // Only a string made entirely of special characters is true, so one letter makes it
            // false.
            Assert.True(GenericMethods.AllSpecial("@#$"));
            Assert.False(GenericMethods.AllSpecial("@#a"));
        }

        [Fact]
        public void BankAccountExchangeAndDecimalChecks()
        {
            // This assignment must come before the account checks, which are expected to follow a
            // pattern of 9 to 18 digits: 12 digits pass and 5 fail.
            GenericConfigManager.BANKACCOUNTNO_REGEX = "^[0-9]{9,18}$";
            Assert.True(GenericMethods.IsValidBankAccountNo("123456789012"));
            Assert.False(GenericMethods.IsValidBankAccountNo("12345"));

            // The table carries the column nExchangeCode; "2" is one of its rows and "9" is not.
            DataTable exchanges = new DataTable();
            exchanges.Columns.Add("nExchangeCode");
            exchanges.Rows.Add("1");
            exchanges.Rows.Add("2");
            Assert.True(GenericMethods.ValidateExchange("2", exchanges));
            Assert.False(GenericMethods.ValidateExchange("9", exchanges));

            // There are two overloads: 12.25 as a double or 12.5m as a decimal fits in two decimal
            // places, while 12.255 does not.
            Assert.True(GenericMethods.IsDecimalDigits(12.25, 2));
            Assert.False(GenericMethods.IsDecimalDigits(12.255, 2));
            Assert.True(GenericMethods.IsDecimalDigits(12.5m, 2));
        }
    }

    public class DateTests
    {
        [Fact]
        public void DatesConvertBetweenTheFormats()
        {
            // "5/3/2020" is read day first and padded, giving "05-Mar-2020"; an impossible date
            // such as 31 February gives an empty string.
            Assert.Equal("05-Mar-2020", GenericMethods.ConvertToDBDate("5/3/2020"));
            Assert.Equal("", GenericMethods.ConvertToDBDate("31-02-2020"));
            // By default day and month swap places to give MM/DD/YYYY; with "DD/MM/YYYY" the day
            // stays first; a single-digit month is padded to two digits.
            Assert.Equal("03/15/2020", GenericMethods.ConvertToSqlDate("15/03/2020", '/'));
            Assert.Equal("15/03/2020", GenericMethods.ConvertToSqlDate("15/03/2020", '/', "DD/MM/YYYY"));
            Assert.Equal("03/15/2020", GenericMethods.ConvertToSqlDate("15/3/2020", '/'));
            Assert.Equal("15/03/2020", GenericMethods.ConvertToSqlDate("15/3/2020", '/', "DD/MM/YYYY"));
            // With "MM/DD/YYYY" the same day-first input gives an empty string.
            Assert.Equal("", GenericMethods.ConvertToSqlDate("15/03/2020", '/', "MM/DD/YYYY"));
            // 29 February is valid in the leap year 2020 but not in 2021.
            Assert.True(GenericMethods.IsDate("29-02-2020"));
            Assert.False(GenericMethods.IsDate("29-02-2021"));
        }

        [Fact]
        public void DatesCompareWithToday()
        {
            string today = DateTime.Now.ToString("dd-MM-yyyy");
            string yesterday = DateTime.Now.AddDays(-1).ToString("dd-MM-yyyy");

            // The first method is a strict comparison, so today fails it; the second is inclusive,
            // so today passes and tomorrow fails.
            Assert.True(GenericMethods.IsLessThanCurrentDate(yesterday));
            Assert.False(GenericMethods.IsLessThanCurrentDate(today));
            Assert.True(GenericMethods.IsLessThanEqualToCurrentDate(today));
            Assert.False(GenericMethods.IsLessThanEqualToCurrentDate(DateTime.Now.AddDays(1).ToString("dd-MM-yyyy")));
            // IsMinorUser takes dd-MM-yyyy and IsMinor takes yyyy-MM-dd; someone born ten years
            // ago is a minor and someone born in 1980 is not.
            Assert.True(GenericMethods.IsMinorUser(DateTime.Now.AddYears(-10).ToString("dd-MM-yyyy")));
            Assert.False(GenericMethods.IsMinorUser("01-01-1980"));
            Assert.True(GenericMethods.IsMinor(DateTime.Now.AddYears(-10).ToString("yyyy-MM-dd")));
            Assert.False(GenericMethods.IsMinor("1980-01-01"));
        }

        [Fact]
        public void CodesCarryTheDate()
        {
            DateTime now = DateTime.Now;

            // The batch id is the prefix, an underscore, a two-digit day, then the unpadded month
            // and year; for 5 March 2020 this gives "usr1_0532020".
            Assert.StartsWith("usr1_" + now.Day.ToString("00") + now.Month + now.Year, GenericMethods.GenerateBatchId("usr1"));
            // Days 1 to 9 stay digits and 10 onwards become letters from A, so 31 maps to V, the
            // 22nd letter.
            Assert.Equal("9", GenericMethods.GetDayAlphabets(9));
            Assert.Equal("A", GenericMethods.GetDayAlphabets(10));
            Assert.Equal("V", GenericMethods.GetDayAlphabets(31));
            // The reference is the day code, the month code, the two-digit year, "Y" and the
            // sequence; for 5 March 2020 this gives "5320Y000123". The "req" argument does not
            // appear in the result.
            Assert.Equal(GenericMethods.GetDayAlphabets(now.Day) + GenericMethods.GetDayAlphabets(now.Month) + (now.Year % 100) + "Y000123", GenericMethods.GenarateEDISUniqueRefNo("req", "000123"));
        }
    }

    public class CipherRoundTripTests
    {
        private const string Key32 = "0123456789ABCDEF0123456789ABCDEF";

        [Fact]
        public void EachCipherPairRoundTrips()
        {
            // Each pair must return the original text when the same key, mode letter or flag is
            // passed to both halves.
            Assert.Equal("Trade#1", GenericMethods.Decrypt(GenericMethods.Encrypt("Trade#1")));
            Assert.Equal("Trade#1", GenericMethods.DecryptTDES(GenericMethods.EncryptTDES("Trade#1", "tdes-key"), "tdes-key"));
            Assert.Equal("Trade#1", GenericMethods.DecryptPasswordFromTDES(GenericMethods.EncryptPasswordToTDES("Trade#1")));
            // 'E' encrypts and 'D' decrypts; ConfigManager has its own method, which is held to
            // the same round trip.
            Assert.Equal("Trade#1", GenericMethods.AESEncodeDecode(GenericMethods.AESEncodeDecode("Trade#1", 'E', "aes-key-16-bytes"), 'D', "aes-key-16-bytes"));
            Assert.Equal("Trade#1", ConfigManager.AESEncodeDecode(ConfigManager.AESEncodeDecode("Trade#1", 'E', "aes-key-16-bytes"), 'D', "aes-key-16-bytes"));
            Assert.Equal("Trade#1", GenericMethods.DecryptData(GenericMethods.EncryptData("Trade#1", "aes-key-16-bytes", false), "aes-key-16-bytes", false));
            Assert.Equal("Trade#1", GenericMethods.DecryptAES(GenericMethods.EncryptAES("Trade#1", Key32, "IV16BYTESVALUE!!"), Key32, "IV16BYTESVALUE!!"));
            Assert.Equal("", GenericMethods.EncryptAES("Trade#1", "short", "IV16BYTESVALUE!!"));
            Assert.Equal("Trade#1", GenericMethods.AESDecryptData(GenericMethods.AESEncryptData("Trade#1", "aes-key-16-bytes"), "aes-key-16-bytes"));
            // Each character moves up one code point, so 'U' becomes 'V', '9' becomes ':' and 'y'
            // becomes 'z'; decoding moves each one back.
            Assert.Equal("VTFS:z", GenericMethods.EncodeToNextChar("USER9y"));
            Assert.Equal("USER9y", GenericMethods.DecodeToNextChar("VTFS:z"));
            Assert.Equal("VGVzdA==", GenericConfigManager.EncodeToBase64("Test"));
            // The encoder takes bytes and the decoder returns a string, so ASCII bytes of "Test"
            // come back as "Test".
            Assert.Equal("Test", GenericMethods.Base64Decode(GenericMethods.Base64Encode(Encoding.ASCII.GetBytes("Test"))));
        }

        [Fact]
        public void QueryStringCipherKeepsEveryLetter()
        {
            string encrypted = GenericMethods.EncryptQueryString("john.doe01");

            // A ten-character input becomes twenty characters, two for each input character, and
            // the dot and digits survive the round trip.
            Assert.Equal(20, encrypted.Length);
            Assert.Equal("john.doe01", GenericMethods.DecryptQueryString(encrypted));
            // Input that cannot be decoded returns the literal text "Error Occured" instead of
            // throwing.
            Assert.Equal("Error Occured", GenericMethods.DecryptQueryString("zz"));
        }

        [Fact]
        public void Aes192DecryptsWhatAes192Encrypted()
        {
            // The buffers are 24-byte (AES-192) and 16-byte arrays, zero-filled after the short
            // ASCII prefixes. The test expects the library to pad "KEY192" and "IV" the same way,
            // since it is given only the short strings.
            byte[] key = new byte[24], iv = new byte[16];
            Encoding.ASCII.GetBytes("KEY192").CopyTo(key, 0);
            Encoding.ASCII.GetBytes("IV").CopyTo(iv, 0);
            byte[] cipher;
            // Aes.Create with its default mode and padding builds the ciphertext, so the library
            // is checked against an encryption made outside it.
            using (System.Security.Cryptography.Aes aes = System.Security.Cryptography.Aes.Create())
            {
                byte[] plain = Encoding.ASCII.GetBytes("9876543210");
                cipher = aes.CreateEncryptor(key, iv).TransformFinalBlock(plain, 0, plain.Length);
            }

            Assert.Equal("9876543210", GenericMethods.DecryptAES192(cipher, "KEY192", "IV"));
            // An IV longer than 16 characters gives an empty string.
            Assert.Equal("", GenericMethods.DecryptAES192(cipher, "KEY192", "AN_IV_LONGER_THAN_SIXTEEN"));
        }

        [Fact]
        public void DigestsMatchKnownValues()
        {
            // Digests are expected as lower-case hex: 32 characters for MD5's 16 bytes, and 64 for
            // the 32-byte HMAC-SHA256 keyed with "key".
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", GenericMethods.CreateMD5("abc"));
            Assert.Equal("f7bc83f430538424b13298e6aa6fb143ef4d59a14946175997479dbc2d1a3cd8", GenericMethods.CalcHMACSHA256Hash("The quick brown fox jumps over the lazy dog", "key"));
        }
    }

    public class ContactCodecRuleTests
    {
        [Fact]
        public void MpinAndBase64ReadAesData()
        {
            // The mode is a static field, so it is set before Compress and changed again before
            // the mode-2 checks.
            ConfigManager.USER_CONTACT_ENCRYPTION_MODE = 1;
            byte[] aes = GenericMethods.Compress("0009876543210");

            Assert.Equal("0009876543210", GenericMethods.UnCompressMPIN(aes));
            // The result is Base64 of the number without its three leading zeros.
            Assert.Equal(Convert.ToBase64String(Encoding.ASCII.GetBytes("9876543210")), GenericMethods.Base64MobileEmail(aes));

            ConfigManager.USER_CONTACT_ENCRYPTION_MODE = 2;
            // Under mode 2, the bytes are readable only after ConvertDataFormat; the raw mode-1
            // bytes give an empty string.
            Assert.Equal("0009876543210", GenericMethods.UnCompress(GenericMethods.ConvertDataFormat(aes, "0")));
            Assert.Equal("", GenericMethods.UnCompress(aes));
        }
    }

    public class XmlTests
    {
        /// <summary>
        /// Parsing throws on an empty or malformed string, so a test that gets an empty result here
        /// fails instead of passing.
        /// </summary>
        private static XElement Root(string xml)
        {
            return XDocument.Parse(xml).Root;
        }

        [Fact]
        public void DepositoryDocumentsCarryEachScrip()
        {
            // JArray.Parse accepts the unquoted keys and single quotes; only the first scrip has a
            // settlement number.
            JArray scrips = JArray.Parse("[{ISIN:'INE001A01036',Quantity:10,ISINName:'A amp;B Ltd',SettlmtNo:'2020001'},{ISIN:'INE002A01018',Quantity:5,ISINName:\"X'Y\"}]");

            XElement revoke = Root(GenericMethods.CreateRevokeXMDetailsXML(scrips));
            Assert.Equal(new[] { "INE001A01036", "INE002A01018" }, revoke.Elements("Item").Select(e => (string)e.Attribute("ISIN")));

            XElement scripXml = Root(GenericMethods.CreateScripXMDetailsXML(scrips));
            XElement first = scripXml.Elements("Scrip").First();
            Assert.Equal("10", (string)first.Attribute("Qty"));
            // "A amp;B Ltd" is expected to read back as "A &B Ltd", and the apostrophe in "X'Y" as
            // a backtick.
            Assert.Equal("A &B Ltd", (string)first.Attribute("ISINName"));
            Assert.Equal("2020001", (string)first.Attribute("SettlmtNo"));
            // A scrip without a settlement number gets no attribute, rather than an empty one.
            Assert.Null(scripXml.Elements("Scrip").Last().Attribute("SettlmtNo"));
            Assert.Equal("X`Y", (string)scripXml.Elements("Scrip").Last().Attribute("ISINName"));

            // The arguments are the root name, element name and attribute name; each string in the
            // array becomes one element.
            XElement items = Root(GenericMethods.CreateXMLFromArray(JArray.Parse("['a','b']"), "Users", "User", "Id"));
            Assert.Equal(new[] { "a", "b" }, items.Elements("User").Select(e => (string)e.Attribute("Id")));

            XElement orders = XElement.Parse(GenericMethods.CreateXMLString(JArray.Parse("[{Id:1,Qty:5}]"), "Orders", "Order"));
            Assert.Equal("5", (string)orders.Element("Order").Attribute("Qty"));
            // An empty array gives an empty string, not an empty root element.
            Assert.Equal("", GenericMethods.CreateXMLString(new JArray(), "Orders", "Order"));
        }

        [Fact]
        public void DepositoryResponsesMapTheirStatus()
        {
            XElement revoke = Root(GenericMethods.CreateEDISRevokeRespDetailsXML(JArray.Parse("[{Status:'0',Errorcode:'000',RevocReqTxnId:'AB20Y777',RevocResTxnId:'R1'},{Status:'1',Errorcode:'E12',RevocReqTxnId:'AB20Y778',RevocResTxnId:'R2'}]")));
            // Status "0" maps to Success and "1" to Failure.
            Assert.Equal(new[] { "Success", "Failure" }, revoke.Elements("detail").Select(e => (string)e.Attribute("recStatus")));
            // RefNo is the text after "Y" in the request id, so "AB20Y777" gives "777", which
            // matches the format from GenarateEDISUniqueRefNo.
            Assert.Equal("777", (string)revoke.Element("detail").Attribute("RefNo"));

            XElement resp = Root(GenericMethods.CreateEDISRespDetailsXML(JArray.Parse("[{Status:'0',Errorcode:'000',TxnReqId:'AB20Y900',TxnId:'T9'}]")));
            Assert.Equal("900", (string)resp.Element("detail").Attribute("RefNo"));
            Assert.Equal("T9", (string)resp.Element("detail").Attribute("EDISTxnNo"));

            XElement nsdl = Root(GenericMethods.CreateEDISNSDLRespDetailsXML(JArray.Parse("[{blkStatus:'04',blkErrorCd:'',seqNo:'3',blkRefNo:'B1',isin:'INE001A01036'},{blkStatus:'05',blkErrorCd:'E1',seqNo:'4',blkRefNo:'B2',isin:'INE002A01018'}]")));
            // blkStatus "04" is Success and "05" is Failure; statuscode joins status and error
            // code with a hyphen, giving "05-E1".
            Assert.Equal(new[] { "Success", "Failure" }, nsdl.Elements("detail").Select(e => (string)e.Attribute("recStatus")));
            Assert.Equal("05-E1", (string)nsdl.Elements("detail").Last().Attribute("statuscode"));

            DataTable table = new DataTable();
            table.Columns.Add("Status");
            table.Columns.Add("ISIN");
            table.Columns.Add("Qty");
            table.Columns.Add("RefNo");
            table.Rows.Add("SUCCESS", "INE001A01036", "10", "1");
            table.Rows.Add("FAILED", "INE002A01018", "5", "2");
            // With the flag set, only the SUCCESS row yields a Sequence, and its quantity is
            // negated, so 10 becomes "-10".
            XElement sequences = Root(GenericMethods.CreateScripDetailsXML(table, true));
            Assert.Single(sequences.Elements("Sequence"));
            Assert.Equal("-10", (string)sequences.Element("Sequence").Attribute("nApprovedQty"));
        }

        [Fact]
        public void BrokerageLegsKeepTheInstrumentKind()
        {
            XElement legs = Root(GenericMethods.CreateBrokerageXML(JArray.Parse("[{LegIndicator:1,MarketSegmentId:2,Series:'XX',ProductType:'NRML',TransactionType:1,Quantity:50,Price:100,Instrument:'FUTIDX',PriceLocator:1},{LegIndicator:2,MarketSegmentId:1,Series:'EQ',ProductType:'CNC',TransactionType:2,Quantity:5,Price:10,Instrument:'EQUITY',PriceLocator:1},{LegIndicator:3,MarketSegmentId:1,Series:'EQ',ProductType:'CNC',TransactionType:1,Quantity:5,Price:10,Instrument:'EQ',PriceLocator:1}]")));

            // "FUTIDX" becomes "FUT", while both "EQUITY" and "EQ" become empty.
            Assert.Equal(new[] { "FUT", "", "" }, legs.Elements("LegDetails").Select(e => (string)e.Attribute("sInstrumentName")));
            Assert.Equal("50", (string)legs.Element("LegDetails").Attribute("nQuantity"));
        }

        [Fact]
        public void ADocumentThatFailsToBuildComesBackEmpty()
        {
            // Input of the wrong shape returns an empty string instead of throwing: a bare string
            // where an object is expected, a request id with no "Y", an object where a string is
            // expected, or legs that lack fields.
            Assert.Equal("", GenericMethods.CreateRevokeXMDetailsXML(JArray.Parse("['INE001A01036']")));
            Assert.Equal("", GenericMethods.CreateEDISRevokeRespDetailsXML(JArray.Parse("[{Status:'0',Errorcode:'000',RevocReqTxnId:'AB20777',RevocResTxnId:'R1'}]")));
            Assert.Equal("", GenericMethods.CreateXMLFromArray(JArray.Parse("[{Id:1}]"), "Users", "User", "Id"));
            Assert.Equal("", GenericMethods.CreateBrokerageXML(JArray.Parse("[{LegIndicator:1,MarketSegmentId:2}]")));
        }
    }

    public class MaskingTests
    {
        [Fact]
        public void EachTypeLetterMasksItsWay()
        {
            // Mobile keeps the first two and last two digits; email masks the middle of the local
            // part and keeps the domain.
            Assert.Equal("98xxxxxx10", GenericMethods.GetDataMaskValue("9876543210", "M"));
            Assert.Equal("trxxxxxe@lorvetro.in", GenericMethods.GetDataMaskValue("trader1e@lorvetro.in", "E"));
            // PAN keeps the last four characters, a date keeps only "-year", and an account number
            // keeps its last four digits.
            Assert.Equal("xxxxxx234F", GenericMethods.GetDataMaskValue("ABCDE1234F", "P"));
            Assert.Equal("xxxxx-1990", GenericMethods.GetDataMaskValue("01-01-1990", "D"));
            Assert.Equal("xxxxxxxx9012", GenericMethods.GetDataMaskValue("123456789012", "A"));
            // Type "S" keeps the first two characters and the last one, so nine characters show
            // six x's.
            Assert.Equal("12xxxxxx5", GenericMethods.GetDataMaskValue("1234567.5", "S"));
            Assert.Equal("", GenericMethods.GetDataMaskValue("", "M"));
        }

        [Fact]
        public void MaskStringKeepsTheLength()
        {
            // The length is kept: four characters mask the third with 'x', three mask the middle
            // with '*', and two are left unchanged.
            Assert.Equal("abxd", GenericMethods.maskString("abcd"));
            Assert.Equal("a*c", GenericMethods.maskString("abc"));
            Assert.Equal("ab", GenericMethods.maskString("ab"));
        }
    }

    public class JwtTests
    {
        /// <summary>
        /// The key is 32 ASCII bytes, which is 256 bits for HMAC-SHA256.
        /// </summary>
        private const string Key = "a-signing-key-of-thirty-two-byte";

        private static string Token(string key, DateTime expires)
        {
            SigningCredentials credentials = new SigningCredentials(new SymmetricSecurityKey(Encoding.UTF8.GetBytes(key)), SecurityAlgorithms.HmacSha256);
            // notBefore is set two hours before expiry, so it is already in the past even for the
            // token that expired a minute ago, and expiry alone decides that case.
            JwtSecurityToken token = new JwtSecurityToken(claims: new[] { new Claim("uid", "usr1") }, notBefore: expires.AddHours(-2), expires: expires, signingCredentials: credentials);
            return new JwtSecurityTokenHandler().WriteToken(token);
        }

        [Fact]
        public void OnlyALiveTokenSignedWithTheKeyIsRead()
        {
            // The payload is indexed by claim name; an expired token or one signed with another
            // key gives null instead of throwing.
            Assert.Equal("usr1", GenericMethods.GetJwtTokenPayload(Token(Key, DateTime.UtcNow.AddHours(1)), Key)["uid"]);
            Assert.Null(GenericMethods.GetJwtTokenPayload(Token(Key, DateTime.UtcNow.AddMinutes(-1)), Key));
            Assert.Null(GenericMethods.GetJwtTokenPayload(Token("another-signing-key-thirty-two-b", DateTime.UtcNow.AddHours(1)), Key));
        }
    }
}
