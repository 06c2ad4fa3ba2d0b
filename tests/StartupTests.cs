/*
 * Checks the start-up loaders that fill the static config managers (GenericConfigManager,
 * ConfigManager, PGConfigManager, MFConfigManager, IPOConfigManager and others) from the test
 * database and a licence list of Feature items. The managers are static and shared, so each test
 * first calls Host.Start, with or without a licence list, to reload them. Some tests instead read
 * a connection file written by Host.WriteConnectionFile. Other tests check how a licence entry and
 * the database value decide a setting, how the client dictionaries are cached, and how MsgManager
 * answers message codes and display flags.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using FT.NetNetLicenseBL;
using Xunit;

namespace LORVETRO.GenericBL.Tests
{
    public class StartupTests
    {
        [Fact]
        public void LoadApplicationStartupParamsFillsTheManagersFromTheDatabase()
        {
            Host.Start();

            // Both connection strings are filled with the test database connection.
            Assert.Equal(Host.ConnectionString, GenericConfigManager.WEBADMIN_CONN_STRING);
            Assert.Equal(Host.ConnectionString, GenericConfigManager.MF_CONN_STRING);
            Assert.Equal("1,2,3,6,12,13", ConfigParams.PRODUCTS_ALLOWED);
            Assert.Equal("127.0.0.1", GenericConfigManager.SMTP_SERVER_IPADDR);
            Assert.Equal(25, GenericConfigManager.SMTP_SERVER_PORT);
            Assert.Equal("WAVE_API_KEY_VALUE", GenericConfigManager.WAVE_API_KEY);
            Assert.Equal("3.1.0", GenericConfigManager.FINALYTICS_VERSION_NO);
            // The global token is kept in SSO's encrypted form, not as plain text.
            Assert.Equal(SSO.Encrypt("GLOBAL-TOKEN"), GenericConfigManager.SSO_GLOBAL_TOKEN);
            Assert.Equal("OCUSER1", GenericConfigManager.OCUserIdForHA);
            Assert.Equal("2", GenericConfigManager.SECONDLEVEL_PTN_TYPE);
            // Start-up also loads tables into the managers: two dynamic product type rows, and
            // page titles and error messages as a DataSet.
            Assert.Equal(2, GenericConfigManager.DynamicProductTypes.Rows.Count);
            Assert.Equal("Fund Transfer", GenericConfigManager.TITLEHEADER_AND_ERRORMSG_DATA.Tables[0].Rows[0]["sPageTitle"]);
            Assert.Equal(12, ConfigManager.PASSWORD_LENGTH);
            Assert.Equal(1, ConfigManager.USER_CONTACT_ENCRYPTION_MODE);
            Assert.Equal("LAYOUT1", ConfigManager.LAYOUT_OPTION);
            // Only the payment gateway is expected to be active. MF, IPO and trading stay off with
            // this data.
            Assert.True(GenericConfigManager.PG_ACTIVE_STATUS);
            Assert.Equal(10, PGConfigManager.PG_PROXY_PORT);
            Assert.Equal("http://127.0.0.1:8736/", ConfigManager.LLFC_API_URL);
            Assert.Equal(10, AdminConfigManager.MAX_USER_COUNT);
            Assert.Equal("EBUZZ_API_KEY_VALUE", eBuzzConfigManager.EBUZZ_API_KEY);
            // Messages are loaded at start-up, so a code can be looked up straight away.
            Assert.Equal("Records fetched successfully", MsgManager.GetMsgCodeValue("WA5"));
            Assert.False(GenericConfigManager.MF_ACTIVE_STATUS);
            Assert.False(GenericConfigManager.IPO_ACTIVE_STATUS);
            Assert.False(GenericConfigManager.TRADING_ACTIVE_STATUS);
        }

        [Fact]
        public void LegacyStartUpReadsEachTableFromItsOwnProcedure()
        {
            // The older loaders take the connection file path and the application name on each
            // call, instead of using Host.Start.
            string path = Host.WriteConnectionFile();

            Assert.Equal("1,2,3,6,12,13", GenericConfigManager.GetAllowedProduct(path, "NETNET"));
            GenericConfigManager.PopulateConfigParamsFromDB(path, "NETNET");

            Assert.Equal("1,2,3,6,12,13", GenericConfigManager.PRODUCTS_ALLOWED_STRING);
            Assert.Equal(2, GenericConfigManager.TITLEHEADER_AND_ERRORMSG_DATA.Tables[0].Rows.Count);
            // This value comes from the database, since no licence list is set here.
            Assert.Equal("FROM_MSG_CONFIG", GenericConfigManager.GetConfigParamValueFromLicenseAndDB("MSG_CONFIG_DEMO"));
            Assert.Equal("GBOT", GenericConfigManager.GetConfigParamValueFromLicenseAndDB("GBOT_EXCHANGE_TEXT"));
            Assert.Equal(12, ConfigManager.PASSWORD_LENGTH);
        }

        [Fact]
        public void MissingConnectionFileFailsTheStartUp()
        {
            // Reset to 0 first, so the check below proves that the failed start-up set the flag to
            // 1.
            GenericMethods.StartUpFlag = 0;

            // A connection file that does not exist must make the start-up throw.
            Assert.ThrowsAny<Exception>(() => GenericConfigManager.LoadApplicationStartupParams(Path.Combine(Host.Folder, "missing.DAT"), new List<Feature>(), "NETNET", "WEBBL"));
            Assert.Equal(1, GenericMethods.StartUpFlag);
        }

        [Fact]
        public void MfAndIpoPopulateBehindTheLicenceCheck()
        {
            Host.Start();
            // Copied before it is edited, so the extra keys and removals below act on a private
            // dictionary.
            Dictionary<string, string> config = new Dictionary<string, string>(GenericConfigManager.PopulateConfigParamsForProduct(Host.WriteConnectionFile(), "NETNET"));
            // "Direct Transfer" is expected to set the direct-transfer flag and leave the
            // direct-transfer-only flag off.
            config["MF_RTA_PAYMENT_MODE"] = "Direct Transfer";
            // "UPI or ASBA" is expected to be stored as "3".
            config["IPO_PAYMENT_MODES"] = "UPI or ASBA";

            MFConfigManager.PopulateConfigParams(config);
            IPOConfigManager.PopulateConfigParams(config);

            Assert.Equal(10, MFConfigManager.MF_MAX_PROFILES);
            Assert.Equal("1,2,3,6,12,13", MFConfigManager.MF_AllowedProducts);
            Assert.True(MFConfigManager.IS_RTA_PAYMENT_MODE_DIRECT_TRANSFER);
            Assert.False(MFConfigManager.IS_ONLY_RTA_DIRECT_TRANSFER_MODE);
            Assert.Equal("", MFConfigManager.MF_RTA_ALLOWED_LIST);
            Assert.Equal(10, IPOConfigManager.IPO_APPLICATION_NUMBER_LENGTH);
            Assert.Equal("3", IPOConfigManager.IPO_PAYMENT_MODES);
            Assert.Equal("", IPOConfigManager.OFS_ALLOWED);

            // With these keys removed, the managers fall back to their defaults: 3 failed OTAC
            // attempts and proxy port 8080.
            config.Remove("PG_ING_OTAC_FAILUREATTEMPTS");
            config.Remove("PG_PROXY_PORT");
            config.Remove("PG_PNB_PROXY_PORT");
            PGConfigManager.PopulateConfigParams(config);
            MFConfigManager.PopulateConfigParams(config);
            Assert.Equal(3, PGConfigManager.OTAC_FAILUREATTEMPTS);
            Assert.Equal(8080, PGConfigManager.PG_PROXY_PORT);
            Assert.Equal(8080, PGConfigManager.PG_PNB_PROXY_PORT);
            Assert.Equal(8080, MFConfigManager.MF_PROXY_PORT);
        }

        [Fact]
        public void LicenceListDecidesBetweenFeatureAndDatabase()
        {
            // Reloads with three licence entries switched off. Two of them also pass true to
            // Host.Off, a switch whose effect is seen in the lookups below.
            Host.Start(new List<Feature> { Host.Off("GBOT_EXCHANGE_TEXT", true), Host.Off("SMTPHost"), Host.Off("NOT_IN_DB", true) });

            // For an entry marked true that is also in the database, the database value wins.
            Assert.Equal("GBOT", GenericConfigManager.GetConfigParamValueFromLicenseAndDB("GBOT_EXCHANGE_TEXT"));
            // For an entry with no true marker, the licence value "OFF" is returned.
            Assert.Equal("OFF", GenericConfigManager.GetConfigParamValueFromLicenseAndDB("SMTPHost"));
            // For an entry marked true that has no database value, the licence value is returned.
            Assert.Equal("OFF", GenericConfigManager.GetConfigParamValueFromLicenseAndDB("NOT_IN_DB"));
            // A name with no licence entry gives "".
            Assert.Equal("", GenericConfigManager.GetConfigParamValueFromLicenseAndDB("MailFrom"));

            // Reloads without the extra entries, so GBOT_EXCHANGE_TEXT now gives "".
            Host.Start();
            Assert.Equal("", GenericConfigManager.GetConfigParamValueFromLicenseAndDB("GBOT_EXCHANGE_TEXT"));
            Assert.Equal("1$0=2|1=Common API license is not procured", GenericConfigManager.GetMFKeyValueFromLicense());
        }

        [Fact]
        public void LicenceListLookupsReadTheCallersList()
        {
            List<Feature> licence = new List<Feature> { Host.Off("MAILBOX_STATUS") };

            // These lookups read only the list passed in, not the loaded licence.
            Assert.Equal("OFF", GenericConfigManager.GetConfigParamValueFromLicense("MAILBOX_STATUS", licence));
            Assert.Equal("MAILBOX_STATUS info", GenericConfigManager.GetAddnInfoFromLicense("MAILBOX_STATUS", licence));
            // A null list gives "".
            Assert.Equal("", GenericConfigManager.GetConfigParamValueFromLicense("MAILBOX_STATUS", null));
            // A name missing from a non-null list is expected to throw NullReferenceException
            // rather than return "".
            Assert.Throws<NullReferenceException>(() => GenericConfigManager.GetConfigParamValueFromLicense("ADVANCE_CHART", licence));
        }

        [Fact]
        public void ClientDictionariesMergeTheLicence()
        {
            // Host.WebRequest provides the HttpRuntime cache that the client dictionary is kept
            // in.
            using (Host.WebRequest())
            {
                Host.Start(new List<Feature> { Host.Off("EQSIP_MF_WITHDRAWAL"), Host.Off("MAILBOX_STATUS") });
                string path = Host.WriteConnectionFile();

                Dictionary<string, string> sl = GenericConfigManager.GetApplicationConfigurationForSL(path);

                Assert.NotNull(sl);
                // The second call must return the same instance, served from the cache.
                Assert.Same(sl, GenericConfigManager.GetApplicationConfigurationForSL(path));
                Assert.Equal("NetNet Trade", sl["PRODUCT_NAME"]);
                Assert.Equal("OFF", sl["EQSIP_MF_WITHDRAWAL"]);
                // The key is expected without a trailing space.
                Assert.False(sl.ContainsKey("EQSIP_MF_WITHDRAWAL "));
                Assert.Equal("", sl["SMTPHost"]);
                Assert.Equal("ON", sl["CONST_SECONDLEVEL_AUTH_STATUS"]);
                // Clears the cached dictionary so that later calls build it again.
                HttpRuntime.Cache.Remove("AppConfig");

                Dictionary<string, string> finalytics = GenericConfigManager.PopulateConfigParamsForFinalytics(path);

                Assert.Equal("3.1.0", finalytics["FINALYTICS_VERSION_NO"]);
                Assert.Equal("Finalytics Title", finalytics["MAIN_PAGE_TITLE_CAPTION_FINALYTICS"]);
                Assert.Equal("Finalytics Footer", finalytics["MAIN_PAGE_FOOTER_CAPTION_FINALYTICS"]);
                // The API key is expected base64-encoded with EncodeToBase64.
                Assert.Equal(GenericConfigManager.EncodeToBase64("finalytics-api-key"), finalytics["FINALYTICS_API_KEY"]);
                Assert.Equal("OFF", finalytics["MAILBOX_STATUS"]);
                Assert.Equal("2", finalytics["2FA_PTN_TYPE"]);
                Assert.Equal("BASE64", finalytics["FINALYTICS_ENCDEC"]);
                Assert.Equal("ON", GenericConfigManager.GetPwdSettingStatus());
                // CreateNetNetMasterColumnCache is expected to return two rows.
                Assert.Equal(2, GenericConfigManager.CreateNetNetMasterColumnCache().Rows.Count);
            }
        }

        [Fact]
        public void MessageMasterAnswersCodesAndDisplayFlags()
        {
            Host.Start();

            Assert.Equal("Your account is locked", MsgManager.GetMsgCodeValue("WA339"));
            Assert.Equal("", MsgManager.GetMsgCodeValue("WA999"));
            Assert.False(MsgManager.GetMsgCodeDisplayValue("WA337"));
            Assert.True(MsgManager.GetMsgCodeDisplayValue("WA999"));

            List<Dictionary<string, string>> sl = MsgManager.PopulateMsgMasterForSL();
            // The first dictionary is expected to hold 8 entries. The second maps message codes to
            // display flags written as "True" or "False", in the order WA333, WA337, WA339.
            Assert.Equal(8, sl[0].Count);
            Assert.Equal(new[] { "WA333", "WA337", "WA339" }, sl[1].Keys);
            Assert.Equal("False", sl[1]["WA337"]);

            List<Dictionary<string, string>> finalytics = MsgManager.PopulateMsgMasterForFinalytics();
            // The Finalytics version is expected to hold 3 entries in its first dictionary.
            Assert.Equal(3, finalytics[0].Count);
            Assert.Equal("True", finalytics[1]["WA333"]);
        }
    }
}
