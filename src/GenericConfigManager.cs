/*
 * Loads and holds process-wide application settings as public static fields. Entry points first
 * read connection strings from an encrypted key/value file at CONFIGPATH. They then pull parameter
 * rows into the shared dApplicationConfig dictionary, either from the web admin database or from a
 * pre-fetched multi-table startup DataSet, and copy values from it into typed fields and
 * product-specific config managers. Feature switches can come from a license feature list, which
 * wins over or yields to the database value depending on each feature's IsOverride flag. Further
 * methods build dictionaries for the ForSL and ForFinalytics entry points and compose license
 * status strings. Because all state is static and shared, the order of loader calls decides which
 * values are visible.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.Practices.EnterpriseLibrary.Data;
using FT.NetNetLicenseBL;

namespace LORVETRO.GenericBL
{
    public static class GenericConfigManager
    {
        // Key - Config Key Name Value - Cofig Key Value
        private static Dictionary<string, string> dApplicationConfig;
        /// <summary>
        /// License features used by GetConfigParamValueFromLicenseAndDB; when null, every
        /// license-style lookup falls back to the database value in dApplicationConfig. The loaders
        /// set it before PopulateConfigParams runs, so the product switches there see the intended
        /// source.
        /// </summary>
        private static List<Feature> lstLicenseFeatureList;
        /// <summary>
        /// Passed to most ErrorLog calls here. It is set from the EXCEPTION_STACKTRACE_STATUS
        /// parameter only after the parameter dictionary is built, so failures before that point
        /// log with the previous value, which is false on the first load.
        /// </summary>
        public static bool EXCEPTION_STACKTRACE_STATUS = false;
        public static bool IsAdminUser = false;
        /// <summary>
        /// Cached startup tables, replaced by LoadApplicationStartupParams when the startup DataSet
        /// has enough tables; otherwise they keep their earlier content, initially an empty
        /// DataTable. NetNetMasterColumnList is filled only for the HTML5 caller.
        /// </summary>
        public static System.Data.DataTable SingleInterfaceTemplateList = new System.Data.DataTable();
        public static System.Data.DataTable DynamicProductTypes = new System.Data.DataTable();
        public static System.Data.DataTable ExchangeProductTypeMapping = new System.Data.DataTable();
        public static System.Data.DataTable NetNetMasterColumnList = new System.Data.DataTable();
        public static System.Data.DataTable NetNetMasterFinalyticsColumn = new System.Data.DataTable();
        /// <summary>
        /// Connection strings filled by ReadConnectionStrings from the decrypted CONFIGPATH file. A
        /// key missing from the file yields an empty string, because Convert.ToString of a null
        /// Hashtable entry returns string.Empty.
        /// </summary>
        public static string ODIN_CONN_STRING = string.Empty;
        public static string ODINFEED_CONN_STRING = string.Empty;
        public static string ODINCONFIG_CONN_STRING = string.Empty;
        public static string OCPROFILEDB_CONN_STRING = string.Empty;
        public static string OCTRANSDB_CONN_STRING = string.Empty;
        public static string PG_CONN_STRING = string.Empty;
        public static string DPGATEWAY_CONN_STRING = string.Empty;
        public static string PMS_CONN_STRING = string.Empty;
        public static string PMS_ODIN_CONN_STRING = string.Empty;
        public static string PMS_TICKERPLANT_CONN_STRING = string.Empty;
        public static string MF_CONN_STRING = string.Empty;
        public static string IPO_CONN_STRING = string.Empty;
        public static string CHARTS_INTRADAY_CONN_STRING = string.Empty;
        public static string CHARTS_HISTORIC_CONN_STRING = string.Empty;
        public static string LICENSING_CONN_STRING = string.Empty;
        public static string AUTH_SER_CONN_STRING = string.Empty;
        public static string WEBADMIN_CONN_STRING = string.Empty;
        public static string SCRIPMASTER_CONN_STRING = string.Empty;
        public static string WEBADMINREAD_CONN_STRING = string.Empty;
        /// <summary>
        /// Product switches set by the product loop in PopulateConfigParams. Apart from
        /// WEBADMIN_ACTIVE_STATUS, the loop only ever assigns true to them, so a true from an
        /// earlier load survives a later load whose product list no longer contains that product.
        /// </summary>
        public static bool MF_ACTIVE_STATUS = false;
        public static bool IPO_ACTIVE_STATUS = false;
        public static bool SMSSERVICEBASED_ACTIVE_STATUS = false;
        public static bool TRADING_ACTIVE_STATUS = false;
        public static bool PMS_ACTIVE_STATUS = false;
        public static bool PG_ACTIVE_STATUS = false;
        public static bool ALERTS_ACTIVE_STATUS = false;
        public static bool DPGATEWAY_ACTIVE_STATUS = false;
        public static bool BOND_ACTIVE_STATUS = false;
        public static bool MARKETANALYTICS_ACTIVE_STATUS = false;
        public static bool EQSIP_ACTIVE_STATUS = false;
        /// <summary>
        /// Reset to false and then set from the comma list in EQSIP_FREQUENCY_LIST by the product
        /// 18 branch of PopulateConfigParams.
        /// </summary>
        public static bool EQSIP_FREQUENCY_DAILY_STATUS = false;
        public static bool EQSIP_FREQUENCY_WEEKLY_STATUS = false;
        public static bool EQSIP_FREQUENCY_FORTNIGHTLY_STATUS = false;
        public static bool EQSIP_FREQUENCY_MONTHLY_STATUS = false;
        public static bool WEBADMIN_ACTIVE_STATUS = false;
        public static string LicenseExpiryMessageDays = string.Empty;
        public static string RMS_ON = string.Empty;
        public static string CONFIGPATH = string.Empty;
        /// <summary>
        /// Defaults such as OFF and ON are overwritten by PopulateConfigParams with the raw
        /// parameter value, which is an empty string when the key is absent. Only the fields loaded
        /// behind an IsNullOrEmpty check keep their declared default when the key is missing.
        /// </summary>
        public static string LOG_THROUGH_DB = "OFF";
        public static string LOG_INFO = "ON";
        public static string SINGLEINTERFACE_ACTIVE_STATUS = string.Empty;

        /// <summary>
        /// Raw values of the auto-start parameters, stored as text exactly as read; nothing in this
        /// class interprets them.
        /// </summary>
        public static string PGAutoStart = "";
        public static string PGAutoReconcilationStart = "";
        public static string PGAutoFundwithdrawlStart = "";
        public static string SchedularAutostart = "";

        public static string NetnetserviceAutoStart = "";
        public static string AxisserviceAutoStart = "";
        public static string SSOserviceAutoStart = "";
        public static string PGlimitupdateserviceAutoStart = "";
        public static string FundholdserviceAutoStart = "";
        public static string ExportserviceAutoStart = "";
        public static string BOBserviceAutoStart = "";

        public static string PRODUCTS_ALLOWED_STRING = string.Empty;
        public static string IS_PHOENIX_ALLOWED = string.Empty;
        public static string SMTP_RESETPASSMAIL_FROM = string.Empty;
        public static string SMTP_RESET_PASSSUB = string.Empty;
        public static string SMTP_SSL_FLAG = string.Empty;
        public static string SMTP_DELIVERY_IIS_STATUS = string.Empty;
        public static string SMTP_SERVER_PASSWORD = string.Empty;
        public static string SMTP_SERVER_USENAME = string.Empty;
        public static string FORGORPWD_FROM_MAILADDR = string.Empty;
        /// <summary>
        /// The numeric SMTP, mail timer and padding settings are parsed with Convert.ToInt32. A
        /// missing key (empty string) or non-numeric text therefore throws FormatException and
        /// fails the whole PopulateConfigParams call.
        /// </summary>
        public static int SMTP_SERVER_PORT = 0;
        public static string SMTP_SERVER_IPADDR = string.Empty;
        public static int MAIL_SERVICE_START_TIMER = 0;
        public static int MAIL_SERVICE_INTERVAL_TIMER = 0;
        public static string SMTP_SEND_PASSSUB = string.Empty;
        public static string SMTP_RESET_PTNSUB = string.Empty;
        public static string SMTP_SEND_PTNSUB = string.Empty;
        public static string TXT_PWD_PRINTING_FLAG = string.Empty;
        public static string TXT_PRINTING_PADDING_FIELD = string.Empty;
        public static int TXT_PRINTING_PADDING_LENGTH = 0;
        public static string BANKACCOUNTNO_REGEX = string.Empty;

        public static string GBOT_EXCHANGE_TEXT = string.Empty;
        /// <summary>
        /// Version lookup tables rebuilt on each PopulateConfigParams call by
        /// CreateManagerVersionList; keys and values are identical version strings.
        /// </summary>
        public static Dictionary<string, string> MANAGER_VERSION_INTEGRATED_10X_LIST = new Dictionary<string, string>();
        public static Dictionary<string, string> MANAGER_VERSION_10X_LIST = new Dictionary<string, string>();
        public static Dictionary<string, string> MANAGER_VERSION_10XPLUS_LIST = new Dictionary<string, string>();
        public static Dictionary<string, string> MANAGER_VERSION_10XPLUSCRP_LIST = new Dictionary<string, string>();
        public static Dictionary<string, string> MANAGER_VERSION_10XPLUS_SSO_LIST = new Dictionary<string, string>();
        public static Dictionary<string, string> SSO_PRODUCT_LIST = new Dictionary<string, string>();
        /// <summary>
        /// Title header and error message tables, either fetched by
        /// stp_WAGetTitleHeadersAndErrorMsgs or copied from table 3 of the startup DataSet.
        /// </summary>
        public static DataSet TITLEHEADER_AND_ERRORMSG_DATA = new DataSet();
        /// <summary>
        /// Maps upper-case page file names to numeric menu ids. CreatePageMenuList fills and
        /// extends it and never removes entries.
        /// </summary>
        public static Dictionary<string, int> PAGEMENU_LIST = new Dictionary<string, int>();
        public static string DISPLAY_MAPPED_DP_BANK = "OFF";
        public static bool IS_SSO_ENABLED = false;
        public static string SSO_APP_ID = string.Empty;
        public static string SSO_INSTANCE_ID = string.Empty;
        public static string SSO_SERVICE_URL = string.Empty;
        public static string SSO_ENCRYPT_KEY = string.Empty;
        public static string SSO_GLOBAL_TOKEN = string.Empty;
        public static string SSO_HOST_IP_ADDRESS = string.Empty;
        public static bool IS_SSO_UPDATE_FROM_WEBADMIN = false;
        public static int SSO_SERVICE_START_TIMER = 0;
        public static int SSO_SERVICE_INTERVAL_TIMER = 0;
        public static string SSO_SERVICE_LOG_ENABLED = "N";
        public static string WEBADMIN_POWEREDBY_FT = string.Empty;
        public static bool SSO_NORMAL_LOGIN_SHOW2FA_ONSESSIONEXPIRE = false;
        public static string VALIDATE_IPO_MF_ORDERS = string.Empty;
        public static string CHECK_TERMS_CONDITIONS_INNOTICE = string.Empty;
        public static string NewNetNetLink = string.Empty;
        /// <summary>
        /// Falls back to 0 when the parameter is missing or empty, unlike most string settings
        /// here.
        /// </summary>
        public static string API_DATEFORMAT_KEY = "0";
        public static string OCUserIdForHA = string.Empty;
        public static string WEBBL_LOGGING = "N";
        /// <summary>
        /// Taken from column nPTNTypeId of table 10 of the startup DataSet.
        /// PopulateConfigParamsForFinalytics copies it into 2FA_PTN_TYPE when that key is absent.
        /// It stays 0 when table 10 is missing or empty.
        /// </summary>
        public static string SECONDLEVEL_PTN_TYPE = "0";
        public static bool MDAAS_ACTIVE_STATUS = false;
        public static int DEFAULT_PROFILE_LOOKREQ_TYPE = -1;

        public static bool IS_AXIS_SSO_ENABLED = false;
        public static string AXIS_PORTAL_URL = "";
        public static bool IS_THIRD_PARTY_SSOKEY = false;
        public static string WAVE_API_KEY = string.Empty;

        public static string AXIS_TOKEN_ENCRYPT_FLAG = "OFF";
        public static string AXIS_TOKEN_ENCRYPT_IV = "";
        public static string AXIS_TOKEN_ENCRYPT_KEY = "";

        public static bool DP_ALLOW_COLLATERAL_BENEFITS = false;
        /// <summary>
        /// Kept at 5 when DEFAULT_COLLATERAL_PRODUCT is empty or missing; otherwise replaced by the
        /// parsed integer.
        /// </summary>
        public static int DEFAULT_COLLATERAL_PRODUCT = 5;
        public static string HistoricChartWithIntradayTick = string.Empty;
        /// <summary>
        /// Kept at 60000 unless OCRESTCALL_TIMEOUTVALUE holds a value, which is then parsed as an
        /// integer.
        /// </summary>
        public static int OCRESTCALL_TIMEOUTVALUE = 60000;
        public static string TENANTID = string.Empty;
        public static string AERO_MULTILEG_ONOFF = string.Empty;
        public static string FUNDSVIEW_NEW_T5 = "";
        public static string VAPT_ENCDEC_USERINFO = string.Empty;
        public static string IBT_SESSION_OLD_RESPONSE = string.Empty;
        public static string BACKOFFICE_VENDOR_ID = string.Empty;
        public static string BACKOFFICE_GATEWAY_URL = string.Empty;
        public static string Bulk_PGUpdate_Limit = "OFF";
        public static string FINALYTICS_VERSION_NO = string.Empty;
        public static string RECO_ARCHIVE_NOOFDAYS = string.Empty;
        public static string NEFTTransactionsArchiveNoOfDays = string.Empty;
        /// <summary>
        /// Replaced by the comma-split IssueType_NSE app setting when that setting is not blank.
        /// Entries are not trimmed, so "A, B" yields "A" and " B".
        /// </summary>
        public static string[] allowedIssueTypesForNSE = new string[] { };

        public static string OCValidityname = "GTD";

        #region Config File Parameters

        /// <summary>
        /// Loads settings with no license list. It resolves the allowed product list for
        /// strProductId, then clears lstLicenseFeatureList so every license lookup reads the
        /// database value. Finally it runs PopulateConfigParams with a direct database read. Errors
        /// set StartUpFlag to 1, are logged and rethrown.
        /// </summary>
        public static void PopulateConfigParamsFromDB(string strCONFIGPATH, string strProductId)
        {
            try
            {
                // GetAllowedProduct also sets CONFIGPATH and reads the connection strings, which
                // PopulateConfigParams then relies on.
                ConfigParams.PRODUCTS_ALLOWED = GetAllowedProduct(strCONFIGPATH, strProductId);
                string strAllowedProducts = ConfigParams.PRODUCTS_ALLOWED;
                lstLicenseFeatureList = null;

                PopulateConfigParams(strCONFIGPATH, strAllowedProducts);
            }

            catch (Exception ex)
            {
                GenericMethods.StartUpFlag = 1;
                ErrorLog.WriteLog("GenericConfigManager.cs", System.Reflection.MethodInfo.GetCurrentMethod().Name, EXCEPTION_STACKTRACE_STATUS, ex);
                throw;
            }
        }

        /// <summary>
        /// Same flow as PopulateConfigParamsFromDB, but keeps the given license feature list, so
        /// product switches and other license lookups follow each feature's IsOverride rule.
        /// </summary>
        public static void PopulateConfigParamsFromLicenseAndDB(string strCONFIGPATH, List<Feature> LicenseFeatureList, string strProductId)
        {
            try
            {
                ConfigParams.PRODUCTS_ALLOWED = GetAllowedProduct(strCONFIGPATH, strProductId);
                string strAllowedProducts = ConfigParams.PRODUCTS_ALLOWED;
                lstLicenseFeatureList = LicenseFeatureList;

                PopulateConfigParams(strCONFIGPATH, strAllowedProducts);
            }

            catch (Exception ex)
            {
                GenericMethods.StartUpFlag = 1;
                ErrorLog.WriteLog("GenericConfigManager.cs", "PopulateConfigParamsFromDB", EXCEPTION_STACKTRACE_STATUS, ex);
                throw;
            }
        }

        /// <summary>
        /// Single-round-trip startup: one call to stp_WALoadApplicationStartupParams returns a
        /// multi-table DataSet whose tables are used by position. Table 0 gives the allowed product
        /// list, 1 and 2 the application and message parameters, 3 the titles and messages, 5 the
        /// templates, 6 the dynamic product types, 8 the exchange mapping, 9 the master columns and
        /// 10 the PTN type. strCallerBy gates tables 5 and 9. This path uses WEBADMIN_CONN_STRING,
        /// not the read connection.
        /// </summary>
        public static void LoadApplicationStartupParams(string strCONFIGPATH, List<Feature> LicenseFeatureList, string strProductId, string strCallerBy = "")
        {
            try
            {
                CONFIGPATH = strCONFIGPATH;
                // CONFIGPATH must be set before ReadConnectionStrings, which reads that file;
                // WEBADMIN_CONN_STRING is empty until it returns.
                ReadConnectionStrings();
                lstLicenseFeatureList = LicenseFeatureList;

                Database WebAdministratorDB = DatabaseFactory.CreateDatabase(WEBADMIN_CONN_STRING, true);
                DataSet dsAppStartupParams = WebAdministratorDB.ExecuteDataSet("stp_WALoadApplicationStartupParams", new object[] { strProductId });
                if (dsAppStartupParams != null && dsAppStartupParams.Tables.Count > 0)
                {
                    if (dsAppStartupParams.Tables[0] != null && dsAppStartupParams.Tables[0].Rows.Count > 0)
                    {
                        // When table 0 is empty, ConfigParams.PRODUCTS_ALLOWED keeps whatever an
                        // earlier call left in it, and that value is what PopulateConfigParams
                        // receives.
                        ConfigParams.PRODUCTS_ALLOWED = Convert.ToString(dsAppStartupParams.Tables[0].Rows[0]["sParamValue"]);
                    }

                    // Passing the DataSet makes PopulateConfigParams read tables 1 to 3 instead of
                    // calling the database. Tables 1 and 2 must exist, because the parameter loops
                    // read Tables[0] of the merged copies and an empty DataSet there fails the
                    // load.
                    PopulateConfigParams(strCONFIGPATH, ConfigParams.PRODUCTS_ALLOWED, dsAppStartupParams);
                    // Must follow PopulateConfigParams, which sets PRODUCTS_ALLOWED_STRING from
                    // the product list passed in.
                    MsgManager.LoadMsgMaster(PRODUCTS_ALLOWED_STRING, dsAppStartupParams);

                    // Only the WEBBL caller gets the template table; for other callers
                    // SingleInterfaceTemplateList keeps its earlier value.
                    if (strCallerBy == "WEBBL" && dsAppStartupParams.Tables.Count >= 6)
                    {
                        SingleInterfaceTemplateList = dsAppStartupParams.Tables[5];
                    }

                    if (dsAppStartupParams.Tables.Count >= 7)
                    {
                        DynamicProductTypes = dsAppStartupParams.Tables[6];
                        // The same table is also handed to
                        // GenericMethods.UpdateProductTypeNameFromDB, so both the cached table and
                        // whatever that method updates come from table 6.
                        GenericMethods.UpdateProductTypeNameFromDB(dsAppStartupParams.Tables[6]);
                    }
                    if (dsAppStartupParams.Tables.Count >= 9)
                    {
                        ExchangeProductTypeMapping = dsAppStartupParams.Tables[8];
                    }
                    // For HTML5 callers the column list comes from table 9 when present, else from
                    // a separate direct query; other callers leave NetNetMasterColumnList
                    // untouched.
                    if (strCallerBy == "HTML5")
                    {
                        if (dsAppStartupParams.Tables.Count >= 10)
                        {
                            NetNetMasterColumnList = dsAppStartupParams.Tables[9];
                        }
                        else
                        {
                            NetNetMasterColumnList = CreateNetNetMasterColumnCache();
                        }
                    }

                    // The row count is checked too, because Rows[0] on an empty table would throw.
                    if (dsAppStartupParams.Tables.Count >= 11 && dsAppStartupParams.Tables[10].Rows.Count > 0)
                    {
                        SECONDLEVEL_PTN_TYPE = Convert.ToString(dsAppStartupParams.Tables[10].Rows[0]["nPTNTypeId"]);
                    }
                }

                // SINGLEINTERFACE_ACTIVE_STATUS is set inside PopulateConfigParams, so this check
                // must run after it. A failure here is logged and swallowed, so startup continues
                // and OCUserIdForHA keeps its earlier value.
                if (SINGLEINTERFACE_ACTIVE_STATUS == "ON")
                {
                    try
                    {
                        Database ocDB = DatabaseFactory.CreateDatabase(OCPROFILEDB_CONN_STRING, true);
                        DataSet dsOCUID = ocDB.ExecuteDataSet("stp_getActiveOC");
                        if (dsOCUID != null && dsOCUID.Tables.Count > 0 && dsOCUID.Tables[0].Rows.Count > 0)
                        {
                            // Only the first row of the first table from stp_getActiveOC is used,
                            // read through the OC profile connection.
                            OCUserIdForHA = Convert.ToString(dsOCUID.Tables[0].Rows[0]["sUserId"]);
                        }
                    }
                    catch (Exception e)
                    {
                        ErrorLog.WriteLog("GenericConfigManager.cs", System.Reflection.MethodInfo.GetCurrentMethod().Name + " - Get Active OC UserId for HA", EXCEPTION_STACKTRACE_STATUS, e);
                    }
                }
            }

            catch (Exception ex)
            {
                GenericMethods.StartUpFlag = 1;
                ErrorLog.WriteLog("GenericConfigManager.cs", System.Reflection.MethodInfo.GetCurrentMethod().Name, EXCEPTION_STACKTRACE_STATUS, ex);
                throw;
            }
        }

        /// <summary>
        /// Direct-query fallback for the master column list when the startup DataSet lacks table 9.
        /// Any error is logged and an empty DataTable is returned instead of an exception, so
        /// callers always receive a non-null table.
        /// </summary>
        public static DataTable CreateNetNetMasterColumnCache()
        {
            DataTable dtNetNetMasterColumnList = new DataTable();
            try
            {
                string Query = "select sColumnId, sColumnName, nColumnWidth, cFilterType, cFullTypeName from tbl_WAMasterNetNetColumn (nolock)";
                Database WebAdministratorDB = DatabaseFactory.CreateDatabase(WEBADMIN_CONN_STRING, true);
                DataSet dsNetNetMasterColumnList = WebAdministratorDB.ExecuteDataSet(CommandType.Text, Query);
                if (dsNetNetMasterColumnList != null && dsNetNetMasterColumnList.Tables.Count > 0)
                {
                    dtNetNetMasterColumnList = dsNetNetMasterColumnList.Tables[0];
                }
            }
            catch (Exception e)
            {
                ErrorLog.WriteLog("GenericConfigManager.cs", System.Reflection.MethodInfo.GetCurrentMethod().Name, EXCEPTION_STACKTRACE_STATUS, e);
            }
            return dtNetNetMasterColumnList;
        }

        /// <summary>
        /// Core loader shared by the three loaders above. It builds dApplicationConfig from
        /// application parameters and then message parameters, and copies values into the static
        /// fields. The parameters come from the database when dsAppStartupParams is null, or else
        /// from tables 1 and 2 of the startup DataSet. For each id in strAllowedProducts it checks
        /// the license or database status and hands dApplicationConfig to the matching product
        /// config manager.
        /// </summary>
        public static void PopulateConfigParams(string strCONFIGPATH, string strAllowedProducts, DataSet dsAppStartupParams = null)
        {
            try
            {
                CONFIGPATH = strCONFIGPATH;

                // Skips rereading the connection file when a caller already loaded it, so once
                // WEBADMIN_CONN_STRING is set a changed file is not picked up here.
                if (string.IsNullOrEmpty(WEBADMIN_CONN_STRING))
                {
                    ReadConnectionStrings();
                }

                // These four helpers log and swallow their own errors, so a failure in one leaves
                // its data at the previous value and loading continues.
                CreateManagerVersionList();
                CreateSSOProductList();
                CreateTitleHeaderAndErrorMsgs(dsAppStartupParams);
                CreatePageMenuList();

                Database WebAdministratorDB = null;
                DataSet dsAppConfigParams = new DataSet();
                DataSet dsMsgConfigParams = new DataSet();

                // configIssueType stays null if the IssueType app setting is missing or empty;
                // otherwise it is replaced on each call.
                if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["IssueType"]))
                    configIssueType = ConfigurationManager.AppSettings["IssueType"].Split(',');

                if (!string.IsNullOrWhiteSpace(ConfigurationManager.AppSettings["IssueType_NSE"]))
                    allowedIssueTypesForNSE = ConfigurationManager.AppSettings["IssueType_NSE"].Split(',');

                // WebAdministratorDB is created only on the database path. It is reused below for
                // the message parameters and the flag procedure, which are gated on the same null
                // check.
                if (dsAppStartupParams == null)
                {
                    WebAdministratorDB = DatabaseFactory.CreateDatabase(WEBADMINREAD_CONN_STRING, true);
                    dsAppConfigParams = WebAdministratorDB.ExecuteDataSet("stp_GetApplicationParams", new object[] { strAllowedProducts });
                }
                else if (dsAppStartupParams.Tables.Count >= 2)
                {
                    // Merge into an empty DataSet adds a copy of the table, which becomes
                    // Tables[0] of dsAppConfigParams.
                    dsAppConfigParams.Merge(dsAppStartupParams.Tables[1]);
                }

                // Each load replaces the old dictionary with a new one, so references handed out
                // earlier, such as the cached one from GetApplicationConfigurationForSL, do not
                // see later loads. Names are trimmed but values are not, and the first row for a
                // name wins; later duplicates are dropped.
                dApplicationConfig = new Dictionary<string, string>();
                foreach (DataRow dr in dsAppConfigParams.Tables[0].Rows)
                {
                    if (!dApplicationConfig.ContainsKey(dr["sParamName"].ToString().Trim()))
                        dApplicationConfig.Add(dr["sParamName"].ToString().Trim(), dr["sParamValue"].ToString());
                }

                if (dsAppStartupParams == null)
                {
                    dsMsgConfigParams = WebAdministratorDB.ExecuteDataSet("stp_GetMsgConfigParams");
                }
                else if (dsAppStartupParams.Tables.Count >= 3)
                {
                    dsMsgConfigParams.Merge(dsAppStartupParams.Tables[2]);
                }

                // Message parameters are added after application parameters under the same
                // first-wins rule, so a message parameter whose name already exists is ignored.
                // Example: if both sets contain LOG_INFO, the application value is kept.
                foreach (DataRow dr in dsMsgConfigParams.Tables[0].Rows)
                {
                    if (!dApplicationConfig.ContainsKey(dr["sParamName"].ToString().Trim()))
                        dApplicationConfig.Add(dr["sParamName"].ToString().Trim(), dr["sParamValue"].ToString());
                }

                GBOT_EXCHANGE_TEXT = GetConfigParamValue("GBOT_EXCHANGE_TEXT");

                #region GenericConfigManager

                // The comparison ignores case, so TRUE, True or true turn stack traces on; a
                // missing key gives an empty string and therefore false.
                EXCEPTION_STACKTRACE_STATUS = GetConfigParamValue("EXCEPTION_STACKTRACE_STATUS").ToUpper().Equals("TRUE") ? true : false;
                SINGLEINTERFACE_ACTIVE_STATUS = GetConfigParamValue("CONST_SINGLE_USER_INTERFACE_FLAG");

                PGAutoStart = GetConfigParamValue("PGAdmin_AUTOSTART");
                PGAutoReconcilationStart = GetConfigParamValue("PGAutoReconcilationStart");
                PGAutoFundwithdrawlStart = GetConfigParamValue("PGAutoFundwithdrawlStart");
                SchedularAutostart = GetConfigParamValue("NetNetSchedular_AUTOSTART");

                NetnetserviceAutoStart = GetConfigParamValue("NetnetserviceAutoStart");
                AxisserviceAutoStart = GetConfigParamValue("AxisserviceAutoStart");
                SSOserviceAutoStart = GetConfigParamValue("SSOserviceAutoStart");
                PGlimitupdateserviceAutoStart = GetConfigParamValue("PGlimitupdateserviceAutoStart");
                FundholdserviceAutoStart = GetConfigParamValue("FundholdserviceAutoStart");
                ExportserviceAutoStart = GetConfigParamValue("ExportserviceAutoStart");
                BOBserviceAutoStart = GetConfigParamValue("BOBserviceAutoStart");

                LOG_THROUGH_DB = GetConfigParamValue("LOG_THROUGH_DB");
                LOG_INFO = GetConfigParamValue("LOG_INFO");

                IS_PHOENIX_ALLOWED = GetConfigParamValue("IsPhoenixAllowed");
                PRODUCTS_ALLOWED_STRING = strAllowedProducts;
                // The list is split on commas without trimming, so "1, 2" gives " 2", which
                // matches no case. Ids not handled by the switch are ignored. Example: "1,12"
                // populates ConfigManager and reads three license statuses, then enables web admin
                // unless its license status is OFF.
                foreach (string strProduct in strAllowedProducts.Split(','))
                {
                    switch (strProduct)
                    {
                        case "1":
                            {
                                ConfigManager.PopulateConfigParams(dApplicationConfig);

                                // Each status goes through GetConfigParamValueFromLicenseAndDB, so
                                // the license or the database value wins according to the
                                // feature's IsOverride flag; only the exact text ON turns a switch
                                // on.
                                string strNetNetBasicLicenseStatus = GetConfigParamValueFromLicenseAndDB("NETNET_BASIC_LICENSE_STATUS");
                                string strMarketAnalyticsLicenseStatus = GetConfigParamValueFromLicenseAndDB("MARKET_ANALYTICS");
                                string strMdaasLicenseStatus = GetConfigParamValueFromLicenseAndDB("MDAAS");

                                if (strNetNetBasicLicenseStatus == "ON")
                                    TRADING_ACTIVE_STATUS = true;

                                if (strMarketAnalyticsLicenseStatus == "ON")
                                    MARKETANALYTICS_ACTIVE_STATUS = true;

                                if (strMdaasLicenseStatus == "ON")
                                    MDAAS_ACTIVE_STATUS = true;

                                break;
                            }
                        case "2":
                            {
                                string strMFLicenseStatus = GetConfigParamValueFromLicenseAndDB("MF_BASIC_LICENSE_STATUS");
                                if (strMFLicenseStatus == "ON")
                                {
                                    MF_ACTIVE_STATUS = true;
                                    MFConfigManager.PopulateConfigParams(dApplicationConfig);
                                }

                                break;
                            }
                        case "3":
                            {
                                string strIPOLicenseStatus = GetConfigParamValueFromLicenseAndDB("IPO_BASIC_LICENSE_STATUS");
                                if (strIPOLicenseStatus == "ON")
                                {
                                    IPO_ACTIVE_STATUS = true;
                                    IPOConfigManager.PopulateConfigParams(dApplicationConfig);
                                }

                                break;
                            }
                        case "12":
                            {
                                // Enabled before the license check and turned off only when the
                                // status is exactly OFF. An empty status, from a missing key or a
                                // failed lookup, leaves it on. AdminConfigManager is populated
                                // even when the switch ends up off.
                                WEBADMIN_ACTIVE_STATUS = true;

                                AdminConfigManager.PopulateConfigParams(dApplicationConfig);

                                string strWEBADMINLicenseStatus = GetConfigParamValueFromLicenseAndDB("WEBADMIN_BASIC_LICENSE_STATUS");
                                if (strWEBADMINLicenseStatus == "OFF")
                                {
                                    WEBADMIN_ACTIVE_STATUS = false;
                                }

                                break;
                            }
                        case "6":
                            {
                                // Products 6, 10 and 9 are switched on by their presence in the
                                // list alone, with no license check.
                                PG_ACTIVE_STATUS = true;
                                PGConfigManager.PopulateConfigParams(dApplicationConfig);
                                break;
                            }
                        case "10":
                            {
                                DPGATEWAY_ACTIVE_STATUS = true;
                                break;
                            }
                        case "4":
                            {
                                string strPMSLicenseStatus = GetConfigParamValueFromLicenseAndDB("PMS");
                                if (strPMSLicenseStatus == "ON")
                                    PMS_ACTIVE_STATUS = true;
                                break;
                            }
                        case "9":
                            {
                                ALERTS_ACTIVE_STATUS = true;
                                break;
                            }
                        case "14":
                            {
                                string strBondLicenseStatus = GetConfigParamValueFromLicenseAndDB("BOND_ACTIVE_STATUS");
                                if (strBondLicenseStatus == "ON")
                                    BOND_ACTIVE_STATUS = true;
                                break;
                            }
                        case "13":
                            {
                                eBuzzConfigManager.PopulateConfigParams(dApplicationConfig);
                                break;
                            }
                        case "15":
                            {
                                string strSMSBasedServiceBasicLicenseStatus = GetConfigParamValueFromLicenseAndDB("SMSBASEDSERVICE_BASIC_LICENSE_STATUS");
                                if (strSMSBasedServiceBasicLicenseStatus == "ON")
                                    SMSSERVICEBASED_ACTIVE_STATUS = true;

                                break;
                            }
                        case "18":
                            {
                                // Either the investment or the withdrawal status being ON is
                                // enough to activate; the frequency flags below are set
                                // independently of this result.
                                if (GetConfigParamValueFromLicenseAndDB("EQSIP_EQUITY_INVESTMENT") == "ON"
                                    || GetConfigParamValueFromLicenseAndDB("EQSIP_EQUITY_WITHDRAWAL") == "ON")
                                {
                                    EQSIP_ACTIVE_STATUS = true;
                                }

                                // if frequency is off for all, we should not allow sip activation. 
                                string strFrequency = GetConfigParamValueFromLicenseAndDB("EQSIP_FREQUENCY_LIST");
                                // OFF clears all four frequencies. Otherwise the value is read as
                                // a comma list of ids 1 to 4; for example "2,4" enables weekly and
                                // monthly only. Unknown ids or an empty string leave all four
                                // false.
                                if (strFrequency == "OFF")
                                {
                                    EQSIP_FREQUENCY_DAILY_STATUS = false;
                                    EQSIP_FREQUENCY_WEEKLY_STATUS = false;
                                    EQSIP_FREQUENCY_FORTNIGHTLY_STATUS = false;
                                    EQSIP_FREQUENCY_MONTHLY_STATUS = false;
                                }
                                else
                                {
                                    string[] arrFrequency = strFrequency.Split(',');
                                    EQSIP_FREQUENCY_DAILY_STATUS = false;
                                    EQSIP_FREQUENCY_WEEKLY_STATUS = false;
                                    EQSIP_FREQUENCY_FORTNIGHTLY_STATUS = false;
                                    EQSIP_FREQUENCY_MONTHLY_STATUS = false;
                                    foreach (string eachStr in arrFrequency)
                                    {
                                        switch (eachStr)
                                        {
                                            case "1":
                                                {
                                                    EQSIP_FREQUENCY_DAILY_STATUS = true;
                                                    break;
                                                }
                                            case "2":
                                                {
                                                    EQSIP_FREQUENCY_WEEKLY_STATUS = true;
                                                    break;
                                                }
                                            case "3":
                                                {
                                                    EQSIP_FREQUENCY_FORTNIGHTLY_STATUS = true;
                                                    break;
                                                }
                                            case "4":
                                                {
                                                    EQSIP_FREQUENCY_MONTHLY_STATUS = true;
                                                    break;
                                                }
                                        }
                                    }
                                }

                                break;
                            }
                    }
                }

                SMTP_SERVER_IPADDR = GetConfigParamValue("SMTPHost");
                SMTP_SERVER_PORT = Convert.ToInt32(GetConfigParamValue("SMTPPort"));
                FORGORPWD_FROM_MAILADDR = GetConfigParamValue("MailFrom");
                SMTP_SERVER_USENAME = GetConfigParamValue("SMTPUserName");
                SMTP_SERVER_PASSWORD = GetConfigParamValue("SMTPPassword");
                SMTP_DELIVERY_IIS_STATUS = GetConfigParamValue("SMTPDeliveryMethod_IIS");
                SMTP_SSL_FLAG = GetConfigParamValue("SMTPSSL");

                SMTP_RESETPASSMAIL_FROM = GetConfigParamValue("SMTP_RESETPASSMAIL_FROM");
                SMTP_RESET_PASSSUB = GetConfigParamValue("SMTP_RESET_PASS_SUB");
                SMTP_SEND_PASSSUB = GetConfigParamValue("SMTP_SEND_PASS_SUB");
                SMTP_RESET_PTNSUB = GetConfigParamValue("SMTP_RESET_PTN_SUB");
                SMTP_SEND_PTNSUB = GetConfigParamValue("SMTP_SEND_PTN_SUB");

                MAIL_SERVICE_START_TIMER = Convert.ToInt32(GetConfigParamValue("MAIL_SERVICE_START_TIMER"));
                MAIL_SERVICE_INTERVAL_TIMER = Convert.ToInt32(GetConfigParamValue("MAIL_SERVICE_INTERVAL_TIMER"));

                TXT_PWD_PRINTING_FLAG = GetConfigParamValue("TEXT_PWD_PRINTING_FLAG");
                TXT_PRINTING_PADDING_FIELD = GetConfigParamValue("TEXT_PRINT_PADDING_FIELD");
                TXT_PRINTING_PADDING_LENGTH = Convert.ToInt32(GetConfigParamValue("TEXT_PRINT_PADDING_LENGTH"));

                LicenseExpiryMessageDays = GetConfigParamValue("LicenseExpiryMessageDays");
                RMS_ON = GetConfigParamValue("RMS_ON");

                BANKACCOUNTNO_REGEX = GetConfigParamValue("BANKACCOUNTNO_REGEX");
                DISPLAY_MAPPED_DP_BANK = GetConfigParamValue("DISPLAY_MAPPED_DP_BANK");

                //SSO INTEGRATION
                IS_SSO_ENABLED = GetConfigParamValue("SSO_ENABLED_FLAG") == "ON" ? true : false;
                SSO_APP_ID = GetConfigParamValue("SSO_APP_ID");
                SSO_SERVICE_URL = GetConfigParamValue("SSO_SERVICE_URL");
                SSO_ENCRYPT_KEY = GetConfigParamValue("SSO_ENCRYPT_KEY");
                // The global token is encrypted and the server address looked up only when SSO is
                // on; otherwise both keep their earlier values.
                if (IS_SSO_ENABLED)
                {
                    SSO_GLOBAL_TOKEN = SSO.Encrypt(GetConfigParamValue("SSO_GLOBAL_TOKEN"));
                    SSO_HOST_IP_ADDRESS = GenericMethods.GetServerIPAddress();
                }

                IS_SSO_UPDATE_FROM_WEBADMIN = GetConfigParamValue("SSO_UPDATE_FROM_WEBADMIN") == "ON" ? true : false;
                SSO_SERVICE_START_TIMER = Convert.ToInt32(GetConfigParamValue("SSO_SERVICE_START_TIMER"));
                SSO_SERVICE_INTERVAL_TIMER = Convert.ToInt32(GetConfigParamValue("SSO_SERVICE_INTERVAL_TIMER"));
                SSO_SERVICE_LOG_ENABLED = GetConfigParamValue("SSO_SERVICE_LOG_ENABLED");
                WEBADMIN_POWEREDBY_FT = GetConfigParamValue("WEBADMIN_POWEREDBY_FT");
                SSO_NORMAL_LOGIN_SHOW2FA_ONSESSIONEXPIRE = GetConfigParamValue("SSO_NORMAL_LOGIN_SHOW2FA_ONSESSIONEXPIRE") == "ON" ? true : false;

                VALIDATE_IPO_MF_ORDERS = GetConfigParamValue("VALIDATION_IPO/MFORDERS");
                CHECK_TERMS_CONDITIONS_INNOTICE = GetConfigParamValue("CHECK_TERMS_CONDITIONS_INNOTICE");

                IS_AXIS_SSO_ENABLED = GetConfigParamValue("AXIS_SSO_LOGIN") == "ON" ? true : false;
                AXIS_PORTAL_URL = GetConfigParamValue("AXIS_PORTAL_URL");

                // The parameter is read twice; an empty result falls back to 0.
                API_DATEFORMAT_KEY = string.IsNullOrEmpty(GetConfigParamValue("API_DATEFORMAT_KEY")) ? "0" : GetConfigParamValue("API_DATEFORMAT_KEY");

                WEBBL_LOGGING = GetConfigParamValue("WEBBL_LOGGING");

                IS_THIRD_PARTY_SSOKEY = GetConfigParamValue("THIRD_PARTY_SSOKEY") == "ON" ? true : false;
                // Decrypted only when present; otherwise WAVE_API_KEY keeps its earlier value
                // rather than being cleared.
                if (!string.IsNullOrEmpty(GetConfigParamValue("WAVE_API_KEY")))
                    WAVE_API_KEY = GenericMethods.DecryptPassword(GetConfigParamValue("WAVE_API_KEY"));

                DP_ALLOW_COLLATERAL_BENEFITS = GetConfigParamValue("DP_ALLOW_COLLATERAL_BENEFITS") == "ON" ? true : false;

                if (!string.IsNullOrEmpty(GetConfigParamValue("DEFAULT_COLLATERAL_PRODUCT")))
                    DEFAULT_COLLATERAL_PRODUCT = Convert.ToInt32(GetConfigParamValue("DEFAULT_COLLATERAL_PRODUCT"));

                if (!string.IsNullOrEmpty(GetConfigParamValue("OCRESTCALL_TIMEOUTVALUE")))
                    OCRESTCALL_TIMEOUTVALUE = Convert.ToInt32(GetConfigParamValue("OCRESTCALL_TIMEOUTVALUE"));

                HistoricChartWithIntradayTick = GetConfigParamValue("HistoricChartWithIntradayTick");
                TENANTID = GetConfigParamValue("TENANTID");
                AERO_MULTILEG_ONOFF = GetConfigParamValue("AERO_MULTILEG_ONOFF");
                FUNDSVIEW_NEW_T5 = GetConfigParamValue("FUNDSVIEW_NEW_T5");
                VAPT_ENCDEC_USERINFO = GetConfigParamValue("VAPT_ENCDEC_USERINFO");

                IBT_SESSION_OLD_RESPONSE = GetConfigParamValue("IBT_SESSION_OLD_RESPONSE");
                BACKOFFICE_VENDOR_ID = GetConfigParamValue("BACKOFFICE_VENDOR_ID");
                BACKOFFICE_GATEWAY_URL = GetConfigParamValue("BACKOFFICE_GATEWAY_URL");

                // Finalytics Version No
                FINALYTICS_VERSION_NO = GenericMethods.Decrypt(GetConfigParamValue("FINALYTICS_VERSION_NO"));

                RECO_ARCHIVE_NOOFDAYS = GetConfigParamValue("RECO_ARCHIVE_NOOFDAYS");

                NEFTTransactionsArchiveNoOfDays = GetConfigParamValue("NEFTTransactionsArchiveNoOfDays");

                Bulk_PGUpdate_Limit = GetConfigParamValue("Bulk_PGUpdate_Limit");

                // These three settings fall back to OFF and empty strings when missing, so each
                // load assigns all of them and none carries over a value from an earlier load.
                AXIS_TOKEN_ENCRYPT_FLAG = string.IsNullOrEmpty(GetConfigParamValue("AXIS_TOKEN_ENCRYPT_FLAG")) ? "OFF" : GetConfigParamValue("AXIS_TOKEN_ENCRYPT_FLAG");
                AXIS_TOKEN_ENCRYPT_IV = string.IsNullOrEmpty(GetConfigParamValue("AXIS_TOKEN_ENCRYPT_IV")) ? "" : GetConfigParamValue("AXIS_TOKEN_ENCRYPT_IV");
                AXIS_TOKEN_ENCRYPT_KEY = string.IsNullOrEmpty(GetConfigParamValue("AXIS_TOKEN_ENCRYPT_KEY")) ? "" : GetConfigParamValue("AXIS_TOKEN_ENCRYPT_KEY");


                try
                {
                    // Runs only on the direct database path, not with a startup DataSet. Any
                    // exception is discarded, so it cannot fail the load.
                    if (dsAppStartupParams == null)
                        WebAdministratorDB.ExecuteScalar("stp_ProcessISSP16BFlag");
                }
                catch (Exception) { }
                #endregion    


            }
            catch (Exception ex)
            {
                GenericMethods.StartUpFlag = 1;
                ErrorLog.WriteLog("GenericConfigManager.cs", "PopulateConfigParamsFromDB", EXCEPTION_STACKTRACE_STATUS, ex);
                throw;
            }
        }

        /// <summary>
        /// Lighter loader that returns only application parameters, without message parameters or
        /// field population. strAllowedProducts is first passed to GetAllowedProduct as a product
        /// id and replaced by the list it returns. The returned dictionary is the shared
        /// dApplicationConfig instance, so changes made by the caller affect later
        /// GetConfigParamValue reads.
        /// </summary>
        public static Dictionary<string, string> PopulateConfigParamsForProduct(string strCONFIGPATH, string strAllowedProducts)
        {
            try
            {
                strAllowedProducts = GetAllowedProduct(strCONFIGPATH, strAllowedProducts);

                CONFIGPATH = strCONFIGPATH;
                ReadConnectionStrings();
                Database WebAdministratorDB = DatabaseFactory.CreateDatabase(WEBADMINREAD_CONN_STRING, true);
                DataSet dsAppConfigParams = WebAdministratorDB.ExecuteDataSet("stp_GetApplicationParams", new object[] { strAllowedProducts });

                dApplicationConfig = new Dictionary<string, string>();
                foreach (DataRow dr in dsAppConfigParams.Tables[0].Rows)
                {
                    if (!dApplicationConfig.ContainsKey(dr["sParamName"].ToString().Trim()))
                        dApplicationConfig.Add(dr["sParamName"].ToString().Trim(), dr["sParamValue"].ToString());
                }


                return dApplicationConfig;

            }
            catch (Exception ex)
            {
                GenericMethods.StartUpFlag = 1;
                ErrorLog.WriteLog("GenericConfigManager.cs", "PopulateConfigParamsFromDB", EXCEPTION_STACKTRACE_STATUS, ex);
                throw;
            }
        }

        /// <summary>
        /// Sets CONFIGPATH and reads the connection file as a side effect, then returns the scalar
        /// from stp_WAGetAllowedProduct as text. A null result becomes an empty string, which
        /// PopulateConfigParams splits into a single empty id that matches no product.
        /// </summary>
        public static string GetAllowedProduct(string strCONFIGPATH, string strProductId)
        {
            try
            {
                CONFIGPATH = strCONFIGPATH;
                ReadConnectionStrings();
                Database WebAdministratorDB = DatabaseFactory.CreateDatabase(WEBADMINREAD_CONN_STRING, true);
                return Convert.ToString(WebAdministratorDB.ExecuteScalar("stp_WAGetAllowedProduct", new object[] { strProductId }));
            }
            catch (Exception ex)
            {
                GenericMethods.StartUpFlag = 1;
                ErrorLog.WriteLog("GenericConfigManager.cs", "PopulateConfigParamsFromDB", EXCEPTION_STACKTRACE_STATUS, ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the trimmed value for a key, or an empty string when the key is absent, and logs
        /// the missing name. dApplicationConfig must already be built; before the first load it is
        /// null and this call throws NullReferenceException.
        /// </summary>
        private static string GetConfigParamValue(string strKeyName)
        {
            string strKeyValue = string.Empty;
            if (dApplicationConfig.ContainsKey(strKeyName.Trim()))
            {
                strKeyValue = dApplicationConfig[strKeyName].ToString().Trim();
            }
            else
            {
                ErrorLog.WriteLog("GenericConfigManager.cs", System.Reflection.MethodInfo.GetCurrentMethod().Name, strKeyName + " does not exist");
            }
            return strKeyValue;
        }

        /// <summary>
        /// Resolves a switch from the license list and the database. With no license list, the
        /// database value is used. Otherwise the feature with a matching MappedConfigKey is found.
        /// If the database has the key, IsOverride true picks the database value and false picks
        /// the license value; if the database lacks the key, the license value is used. Example:
        /// license ON, IsOverride false, database OFF gives ON; with IsOverride true it gives OFF.
        /// Any exception yields an empty string.
        /// </summary>
        public static string GetConfigParamValueFromLicenseAndDB(string strKeyName)
        {
            string strKeyValue = string.Empty;
            try
            {
                if (lstLicenseFeatureList != null)
                {
                    Feature objLicenseFeature = new Feature();
                    objLicenseFeature = lstLicenseFeatureList.Find(delegate (Feature objFeature)
                    {
                        return objFeature.MappedConfigKey == strKeyName;
                    });

                    if (dApplicationConfig.ContainsKey(strKeyName))
                    {
                        if (!objLicenseFeature.IsOverride)
                        {
                            strKeyValue = objLicenseFeature.FeatureValue;
                        }
                        else
                        {
                            strKeyValue = GetConfigParamValue(strKeyName);
                        }
                    }
                    else
                    {
                        strKeyValue = objLicenseFeature.FeatureValue;
                    }

                }
                else
                {
                    strKeyValue = GetConfigParamValue(strKeyName);
                }
            }
            catch (Exception)
            {
                strKeyValue = string.Empty;
            }

            return strKeyValue;
        }

        /// <summary>
        /// Reads FeatureValue from the list passed in, which shadows the static field; a null list
        /// gives an empty string. There is no exception handling here, so a failed lookup reaches
        /// the caller.
        /// </summary>
        public static string GetConfigParamValueFromLicense(string strKeyName, List<Feature> lstLicenseFeatureList)
        {
            string strKeyValue = string.Empty;
            if (lstLicenseFeatureList != null)
            {
                strKeyValue = lstLicenseFeatureList.Find(delegate (Feature objFeature)
                {
                    return objFeature.MappedConfigKey == strKeyName;
                }).FeatureValue;
            }
            return strKeyValue;
        }

        /// <summary>
        /// Same lookup as GetConfigParamValueFromLicense, but returns the feature's AdditionalInfo.
        /// </summary>
        public static string GetAddnInfoFromLicense(string strKeyName, List<Feature> lstLicenseFeatureList)
        {

            string strKeyValue = string.Empty;
            if (lstLicenseFeatureList != null)
            {
                strKeyValue = lstLicenseFeatureList.Find(delegate (Feature objFeature)
                {
                    return objFeature.MappedConfigKey == strKeyName;
                }).AdditionalInfo;
            }
            return strKeyValue;
        }

        /// <summary>
        /// Parses the connection file at CONFIGPATH into the connection string fields. Each
        /// physical line is decrypted with GenericMethods.DecryptPassword, and the result may hold
        /// several newline-separated records of the form KEY|VALUE. A later record for the same key
        /// replaces an earlier one in the Hashtable. Any read or parse error sets StartUpFlag, is
        /// logged and rethrown.
        /// </summary>
        private static void ReadConnectionStrings()
        {
            StreamReader streamReader = null;
            try
            {
                string strLine = "";
                Hashtable sets = new Hashtable();
                streamReader = new StreamReader(CONFIGPATH);
                while (!streamReader.EndOfStream)
                {
                    strLine = streamReader.ReadLine();
                    strLine = GenericMethods.DecryptPassword(strLine);
                    if (!string.IsNullOrEmpty(strLine.Trim()))
                    {
                        string[] strTempvalues = strLine.Split('\n');
                        for (int i = 0; i < strTempvalues.Length; i++)
                        {
                            // Getvalues runs twice per record, and element 1 must exist: a record
                            // without "|" throws IndexOutOfRangeException and aborts the whole
                            // read. Text after a second "|" is dropped. Example: "ODIN|abc" stores
                            // key ODIN with value abc.
                            sets[Getvalues(strTempvalues[i])[0]] = Getvalues(strTempvalues[i])[1].ToString();
                        }
                    }
                }

                // Missing keys become empty strings through Convert.ToString of null, so later
                // DatabaseFactory calls receive an empty connection string rather than this method
                // failing.
                WEBADMIN_CONN_STRING = Convert.ToString(sets["WEBADMIN"]);

                // The read connection falls back to the main web admin one when its key is missing
                // or its value contains "Server=;" in any letter case, meaning an empty server.
                if (sets.ContainsKey("WEBADMINREAD"))
                {
                    WEBADMINREAD_CONN_STRING = Convert.ToString(sets["WEBADMINREAD"]);
                    if (WEBADMINREAD_CONN_STRING.Trim().ToUpper().Contains(("Server=;").ToUpper()))
                    { WEBADMINREAD_CONN_STRING = Convert.ToString(sets["WEBADMIN"]); }
                }
                else
                {
                    WEBADMINREAD_CONN_STRING = Convert.ToString(sets["WEBADMIN"]);
                }
                ODIN_CONN_STRING = Convert.ToString(sets["ODIN"]);
                ODINFEED_CONN_STRING = Convert.ToString(sets["ODINFEED"]);
                ODINCONFIG_CONN_STRING = Convert.ToString(sets["ODINCONFIG"]);
                OCPROFILEDB_CONN_STRING = Convert.ToString(sets["OCPROFILE"]);
                OCTRANSDB_CONN_STRING = Convert.ToString(sets["OCTRANSACTION"]);
                PG_CONN_STRING = Convert.ToString(sets["PGWDB"]);
                DPGATEWAY_CONN_STRING = Convert.ToString(sets["DPGWDB"]);
                PMS_CONN_STRING = Convert.ToString(sets["PMS"]);
                PMS_ODIN_CONN_STRING = Convert.ToString(sets["PMS_ODIN"]);
                PMS_TICKERPLANT_CONN_STRING = Convert.ToString(sets["PMS_TICKERPLANT"]);
                MF_CONN_STRING = Convert.ToString(sets["MUTUALFUND"]);
                IPO_CONN_STRING = Convert.ToString(sets["IPOWEB"]);

                // A single CHARTS key feeds both chart connections; the separate intraday and
                // historic keys are read only when it is absent.
                if (sets.ContainsKey("CHARTS"))
                {
                    CHARTS_INTRADAY_CONN_STRING = Convert.ToString(sets["CHARTS"]);
                    CHARTS_HISTORIC_CONN_STRING = Convert.ToString(sets["CHARTS"]);
                }
                else
                {
                    CHARTS_INTRADAY_CONN_STRING = Convert.ToString(sets["CHARTS_INTRADAY"]);
                    CHARTS_HISTORIC_CONN_STRING = Convert.ToString(sets["CHARTS_HISTORIC"]);
                }

                LICENSING_CONN_STRING = Convert.ToString(sets["LICENSING"]);
                AUTH_SER_CONN_STRING = Convert.ToString(sets["AUTHENTICATION"]);
                // A missing SCRIPMASTER key is logged but not fatal, and SCRIPMASTER_CONN_STRING
                // keeps its previous value.
                if (sets.ContainsKey("SCRIPMASTER"))
                {
                    SCRIPMASTER_CONN_STRING = Convert.ToString(sets["SCRIPMASTER"]);
                }
                else
                {
                    ErrorLog.WriteLog("GenericConfigManager.cs", System.Reflection.MethodInfo.GetCurrentMethod().Name, "SCRIPMASTER is key is not define in SingleConStrings.DAT");
                }
                
            }
            catch (Exception ex)
            {
                GenericMethods.StartUpFlag = 1;
                ErrorLog.WriteLog("GenericConfigManager.cs", System.Reflection.MethodInfo.GetCurrentMethod().Name, EXCEPTION_STACKTRACE_STATUS, ex);
                throw;
            }
            finally
            {
                // The reader is closed whether or not parsing failed, so the file is released
                // before any exception propagates.
                if (streamReader != null)
                {
                    streamReader.Close();
                    streamReader.Dispose();
                }
            }
        }
        /// <summary>
        /// Splits a record on "|"; element 0 is the key and element 1 the value.
        /// </summary>
        private static string[] Getvalues(string strLine)
        {
            return strLine.Split('|');
        }

        /// <summary>
        /// Get the application configuration from cache when it is siverlight caller
        /// </summary>
        /// <returns>Return Generic dictionary to the caller</returns>
        public static Dictionary<string, string> GetApplicationConfigurationForSL(string strConfigPath)
        {
            // Fills the HttpRuntime cache on first use with the dictionary from
            // PopulateConfigParamsForSL, with no expiry. The cached object is the
            // dApplicationConfig instance of that moment; later non-optimized loads build a new
            // dictionary, so the cached copy stays as it is until the entry is removed. If two
            // first requests race, both populate, but Cache.Add keeps the first entry.
            if (System.Web.HttpRuntime.Cache["AppConfig"] == null)
            {
                AddCacheObject("AppConfig", PopulateConfigParamsForSL(strConfigPath, false));
            }
            return (Dictionary<string, string>)System.Web.HttpRuntime.Cache["AppConfig"];
        }


        /// <summary>
        /// Uses HttpContext.Current, so it works only inside a request. Cache.Add does not replace
        /// an existing entry with the same name.
        /// </summary>
        private static void AddCacheObject(string strCacheName, object objCacheItem)
        {
            System.Web.HttpContext.Current.Cache.Add(strCacheName, objCacheItem, null, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.High, null);
        }
        /// <summary>
        /// Removes a named cache entry if present; for AppConfig this makes the next
        /// GetApplicationConfigurationForSL call rebuild it. It also needs a current HttpContext.
        /// </summary>
        private static void RemoveCacheObject(string strCacheName)
        {
            if (System.Web.HttpContext.Current.Cache[strCacheName] != null)
            {
                System.Web.HttpContext.Current.Cache.Remove(strCacheName);
            }
        }

        /// <summary>
        /// Method populates the configuration parameters for Finalytics Application
        /// </summary>
        /// <param name="strCONFIGPATH">Configuration path</param>
        /// <returns>Generic Dictionary of key value pairs</returns>
        public static Dictionary<string, string> PopulateConfigParamsForFinalytics(string strCONFIGPATH)
        {
            // Builds a separate dictionary for this caller and leaves dApplicationConfig as it is.
            // The license-resolved keys below still go through
            // GetConfigParamValueFromLicenseAndDB, which reads the shared dApplicationConfig and
            // lstLicenseFeatureList. Those values therefore need an earlier full load; without one
            // they resolve to empty strings.
            Dictionary<string, string> applicationConfig = new Dictionary<string, string>();
            CONFIGPATH = strCONFIGPATH;
            try
            {
                try
                {
                    ReadConnectionStrings();
                    Database WebAdministratorDB = DatabaseFactory.CreateDatabase(WEBADMIN_CONN_STRING, true);
                    DataSet dsAppConfigParams = WebAdministratorDB.ExecuteDataSet("stp_FinalyticsGetAppicationConfigParam");

                    foreach (DataRow dr in dsAppConfigParams.Tables[0].Rows)
                    {
                        if (!applicationConfig.ContainsKey(dr["sParamName"].ToString().Trim()))
                            applicationConfig.Add(dr["sParamName"].ToString().Trim(), dr["sParamValue"].ToString());
                    }
                }
                catch (Exception ex)
                {
                    GenericMethods.StartUpFlag = 1;
                    ErrorLog.WriteLog("GenericConfigManager.cs", "LoadAppConfig", EXCEPTION_STACKTRACE_STATUS, ex);
                    throw ex;
                }

                // These keys are stored in encoded form and decoded in place only when present;
                // the title and footer captions use the AES helper in "D" mode.
                if (applicationConfig.ContainsKey("FINALYTICS_VERSION_NO"))
                    applicationConfig["FINALYTICS_VERSION_NO"] = GenericMethods.Decrypt(applicationConfig["FINALYTICS_VERSION_NO"]);

                if (applicationConfig.ContainsKey("MAIN_PAGE_TITLE_CAPTION_FINALYTICS"))
                    applicationConfig["MAIN_PAGE_TITLE_CAPTION_FINALYTICS"] = ConfigManager.AESEncodeDecode(applicationConfig["MAIN_PAGE_TITLE_CAPTION_FINALYTICS"], 'D', "<FINALYTICS_CONFIG_KEY>");

                if (applicationConfig.ContainsKey("MAIN_PAGE_FOOTER_CAPTION_FINALYTICS"))
                    applicationConfig["MAIN_PAGE_FOOTER_CAPTION_FINALYTICS"] = ConfigManager.AESEncodeDecode(applicationConfig["MAIN_PAGE_FOOTER_CAPTION_FINALYTICS"], 'D', "<FINALYTICS_CONFIG_KEY>");

                // overrid or get from License

                UpdateKeyValuefromLicenseLocal("MAILBOX_STATUS", applicationConfig);
                UpdateKeyValuefromLicenseLocal("ADVANCE_CHART", applicationConfig);
                // Forced to ON whatever the license or database says, between the license lookups.
                applicationConfig["CONST_SECONDLEVEL_AUTH_STATUS"] = "ON";
                UpdateKeyValuefromLicenseLocal("CONST_SOR_ALLOWED", applicationConfig);
                UpdateKeyValuefromLicenseLocal("CONST_ALERT_ALLOWED", applicationConfig);
                UpdateKeyValuefromLicenseLocal("CONST_NEWS_ALLOWED", applicationConfig);
                UpdateKeyValuefromLicenseLocal("ADDENDUM_NOTICE_DISPLAY_FLAG", applicationConfig);
                UpdateKeyValuefromLicenseLocal("LIVEZILLA_SUPPORT", applicationConfig);
                UpdateKeyValuefromLicenseLocal("CONST_INFOPAGEVIEW_STATUS", applicationConfig);
                UpdateKeyValuefromLicenseLocal("NETNET_BASIC_LICENSE_STATUS", applicationConfig);
                UpdateKeyValuefromLicenseLocal("WEBAMIN_ECIPHER_STATUS", applicationConfig);
                UpdateKeyValuefromLicenseLocal("WEBAMIN_CIPHERGRID_STATUS", applicationConfig);
                UpdateKeyValuefromLicenseLocal("CONST_EVENT_SCANNER_ALLOWED", applicationConfig);
                UpdateKeyValuefromLicenseLocal("EBUZZ_MANUALRECOMMENDATION", applicationConfig);
                UpdateKeyValuefromLicenseLocal("RISK_PROFILE_DISPLAY_FLAG", applicationConfig);


                // Added only when missing, so a database value wins over SECONDLEVEL_PTN_TYPE.
                if (!applicationConfig.ContainsKey("2FA_PTN_TYPE"))
                    applicationConfig.Add("2FA_PTN_TYPE", SECONDLEVEL_PTN_TYPE);

                // When ConfigManager.NEW_FORGOT_PASSWORD_PAGE is ON the status is fixed at OFF
                // with no database call; otherwise GetPwdSettingStatus queries it.
                if (!applicationConfig.ContainsKey("SHOW_PWD_SETTING_STATUS"))
                    applicationConfig.Add("SHOW_PWD_SETTING_STATUS", ConfigManager.NEW_FORGOT_PASSWORD_PAGE == "ON" ? "OFF" : GetPwdSettingStatus());

                UpdateKeyValuefromLicenseLocal("AERO_TRADE_FOR_3RD_PARTY_STATUS", applicationConfig);

                // A non-empty VasApplicationToken app setting overrides the database value, but
                // only when the database already has the key.
                if (applicationConfig.ContainsKey("VAS_APPLICATIONTOKEN") && ConfigurationManager.AppSettings["VasApplicationToken"] != null && ConfigurationManager.AppSettings["VasApplicationToken"] != "")
                    applicationConfig["VAS_APPLICATIONTOKEN"] = ConfigurationManager.AppSettings["VasApplicationToken"];

                // If encdec key is not avaialble in config file it will take BASE64 as ENCDEC mechanism
                if (!applicationConfig.ContainsKey("FINALYTICS_ENCDEC"))
                    applicationConfig.Add("FINALYTICS_ENCDEC", "BASE64");

                // These keys are Base64-encoded from their ASCII bytes before being returned; for
                // example, "abc" becomes "YWJj".
                if (applicationConfig.ContainsKey("FINALYTICS_CMOTS_API_KEY"))
                    applicationConfig["FINALYTICS_CMOTS_API_KEY"] = EncodeToBase64(applicationConfig["FINALYTICS_CMOTS_API_KEY"]);
                if (applicationConfig.ContainsKey("FINALYTICS_API_KEY"))
                    applicationConfig["FINALYTICS_API_KEY"] = EncodeToBase64(applicationConfig["FINALYTICS_API_KEY"]);
                if (applicationConfig.ContainsKey("FINALYTICS_API_ENC_ALGO"))
                    applicationConfig["FINALYTICS_API_ENC_ALGO"] = EncodeToBase64(applicationConfig["FINALYTICS_API_ENC_ALGO"]);
                if (applicationConfig.ContainsKey("APP_CHART_API_KEY"))
                    applicationConfig["APP_CHART_API_KEY"] = EncodeToBase64(applicationConfig["APP_CHART_API_KEY"]);


            }
            catch (Exception ex)
            {
                GenericMethods.StartUpFlag = 1;
                ErrorLog.WriteLog("GenericConfigManager.cs", "PopulateConfigParamsFromDB", EXCEPTION_STACKTRACE_STATUS, ex);
                throw;
            }
            return applicationConfig;
        }
        /// <summary>
        /// Encoding.ASCII maps characters above 127 to "?", so non-ASCII text does not round-trip.
        /// A null input throws ArgumentNullException, which is rethrown.
        /// </summary>
        public static string EncodeToBase64(string strUnencodedData)
        {
            string strEncodedData = string.Empty;
            try
            {
                strEncodedData = Convert.ToBase64String(Encoding.ASCII.GetBytes(strUnencodedData));
            }
            catch (Exception ex) { throw ex; }

            return strEncodedData;
        }

        /// <summary>
        /// Gets the PTN type for the user.
        /// </summary>
        /// <returns>PTN type <see cref="System.String"/></returns>
        private static string GetPTNType()
        {
            // Returns 0 unless ConfigManager.CONST_SECONDLEVEL_AUTH_STATUS is ON and
            // stp_GetUserPTNType returns rows in its second table, in which case nPTNTypeId of the
            // first such row is returned. An exception is logged and the default 0 is returned.
            string strPTNType = "0";
            try
            {
                if (ConfigManager.CONST_SECONDLEVEL_AUTH_STATUS == "ON")
                {
                    Database webAdministratorDB = DatabaseFactory.CreateDatabase(WEBADMIN_CONN_STRING, true);
                    DataSet dsSecondLevelAuth = webAdministratorDB.ExecuteDataSet("stp_GetUserPTNType");
                    if (dsSecondLevelAuth != null && dsSecondLevelAuth.Tables.Count > 0 && dsSecondLevelAuth.Tables[1].Rows.Count > 0)
                    {
                        strPTNType = Convert.ToString(dsSecondLevelAuth.Tables[1].Rows[0]["nPTNTypeId"]);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("GenericConfigManager.cs", System.Reflection.MethodInfo.GetCurrentMethod().Name, EXCEPTION_STACKTRACE_STATUS, ex);
            }
            return strPTNType;
        }

        public static string GetPwdSettingStatus()
        {
            // Returns ON only when the fourth row of the first table from stp_WAGetForgotPwdParams
            // has sValidationType Q and sParamValue ON. Any other content gives OFF, and so does
            // any exception, which is logged.
            string strPwdSettingStatus = "OFF";

            try
            {
                Database webAdministratorDB = DatabaseFactory.CreateDatabase(WEBADMIN_CONN_STRING, true);
                DataSet dsParameterList = webAdministratorDB.ExecuteDataSet("stp_WAGetForgotPwdParams");

                if (dsParameterList != null && dsParameterList.Tables.Count > 0 && dsParameterList.Tables[0].Rows.Count > 0)
                {
                    DataRow drPwdSettingStatus = dsParameterList.Tables[0].Rows[3];
                    if (drPwdSettingStatus["nParameterId"] != null && drPwdSettingStatus["sValidationType"].ToString() == "Q" && drPwdSettingStatus["sParamValue"].ToString() == "ON")
                        strPwdSettingStatus = "ON";
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("GenericConfigManager.cs", "GetForgotPasswordParamList", EXCEPTION_STACKTRACE_STATUS, ex);
            }

            return strPwdSettingStatus;
        }

        /// <summary>
        /// Writes the license-resolved value into the given dictionary, adding the key if absent.
        /// The value comes from the shared dApplicationConfig and license list, not from appConfig
        /// itself.
        /// </summary>
        private static void UpdateKeyValuefromLicenseLocal(string strKeyName, Dictionary<string, string> appConfig)
        {
            if (appConfig.ContainsKey(strKeyName))
                appConfig[strKeyName] = GetConfigParamValueFromLicenseAndDB(strKeyName);
            else appConfig.Add(strKeyName, GetConfigParamValueFromLicenseAndDB(strKeyName));
        }
       
        /// <summary>
        /// Builds the dictionary for the ForSL caller. Unless bIsOptimizedCall is true,
        /// dApplicationConfig is first reloaded with application parameters for products 1, 12, 6
        /// and 2, plus 18 when either equity SIP flag in ConfigManager is ON. Everything after that
        /// edits dApplicationConfig in place and returns that same instance, so GetConfigParamValue
        /// also sees the decrypted, license-resolved and blanked values.
        /// </summary>
        public static Dictionary<string, string> PopulateConfigParamsForSL(string strCONFIGPATH, bool bIsOptimizedCall = false)
        {
            {
                try
                {

                    string strProducts = "1,12,6,2";
                    if (ConfigManager.EQSIP_EQUITY_INVESTMENT == "ON"
                        || ConfigManager.EQSIP_EQUITY_WITHDRAWAL == "ON")
                        strProducts += ",18";
                    // With bIsOptimizedCall true nothing is reloaded, so the edits below apply to
                    // whatever dApplicationConfig currently holds, and it must already exist.
                    if (!bIsOptimizedCall)
                        LoadAppConfig(strCONFIGPATH, strProducts);
                    // Each of these two keys is decrypted only when present and non-empty.
                    if (dApplicationConfig.ContainsKey("PRODUCT_NAME") && !string.IsNullOrEmpty(dApplicationConfig["PRODUCT_NAME"]))
                        dApplicationConfig["PRODUCT_NAME"] = GenericMethods.Decrypt(dApplicationConfig["PRODUCT_NAME"]);
                    if ((dApplicationConfig.ContainsKey("BASICCHART_INDICATORS") && !string.IsNullOrEmpty(dApplicationConfig["BASICCHART_INDICATORS"])))
                        dApplicationConfig["BASICCHART_INDICATORS"] = GenericMethods.Decrypt(dApplicationConfig["BASICCHART_INDICATORS"]);

                    // if Sesions/DB keys are differ or not available--update with Feature value from License
                    UpdateKeyValuefromLicense("BULK_ORDERENTRY_STATUS");
                    // Each call replaces or adds the key with the license-or-database value, so
                    // keys missing from the database still appear in the result.
                    UpdateKeyValuefromLicense("MAILBOX_STATUS");
                    UpdateKeyValuefromLicense("COMBINEDDEPTH_STATUS");
                    UpdateKeyValuefromLicense("NETNET_ALLOWED_MULTILINGUAL");
                    UpdateKeyValuefromLicense("LICENSING_BACKOFFICE_STATUS");
                    UpdateKeyValuefromLicense("ADVANCE_CHART");
                    // The lookup makes sure the key exists, and the next line then forces it to ON
                    // regardless of the result.
                    UpdateKeyValuefromLicense("CONST_SECONDLEVEL_AUTH_STATUS");
                    dApplicationConfig["CONST_SECONDLEVEL_AUTH_STATUS"] = "ON";
                    UpdateKeyValuefromLicense("CONST_SOR_ALLOWED");
                    UpdateKeyValuefromLicense("CONST_ALERT_ALLOWED");
                    UpdateKeyValuefromLicense("CONST_NEWS_ALLOWED");
                    UpdateKeyValuefromLicense("ADDENDUM_NOTICE_DISPLAY_FLAG");
                    UpdateKeyValuefromLicense("LIVEZILLA_SUPPORT");
                    UpdateKeyValuefromLicense("CONST_INFOPAGEVIEW_STATUS");
                    UpdateKeyValuefromLicense("NETNET_BASIC_LICENSE_STATUS");
                    UpdateKeyValuefromLicense("WEBAMIN_ECIPHER_STATUS");
                    UpdateKeyValuefromLicense("WEBAMIN_CIPHERGRID_STATUS");
                    UpdateKeyValuefromLicense("CONST_EVENT_SCANNER_ALLOWED");
                    UpdateKeyValuefromLicense("NO_OF_DYNAMIC_SSOLINKS");
                    UpdateKeyValuefromLicense("EBUZZ_MANUALRECOMMENDATION");

                    // equity sip license status
                    UpdateKeyValuefromLicense("EQSIP_EQUITY_INVESTMENT");
                    UpdateKeyValuefromLicense("EQSIP_EQUITY_WITHDRAWAL");
                    UpdateKeyValuefromLicense("EQSIP_MF_INVESTMENT");
                    UpdateKeyValuefromLicense("EQSIP_MF_WITHDRAWAL");
                    UpdateKeyValuefromLicense("EQSIP_BASKET_INVESTMENT");
                    UpdateKeyValuefromLicense("EQSIP_BASKET_WITHDRAWAL");
                    UpdateKeyValuefromLicense("EQSIP_MSMQ");
                    // The frequency list is passed on as the raw comma list or OFF; it is not
                    // expanded into separate flags here.
                    UpdateKeyValuefromLicense("EQSIP_FREQUENCY_LIST");

                    // The SMTP host, user name and password are blanked in the returned
                    // dictionary. Because it is the shared instance, later GetConfigParamValue
                    // calls return empty strings for them as well.
                    if (dApplicationConfig.ContainsKey("SMTPHost"))
                        dApplicationConfig["SMTPHost"] = "";
                    if (dApplicationConfig.ContainsKey("SMTPUserName"))
                        dApplicationConfig["SMTPUserName"] = "";
                    if (dApplicationConfig.ContainsKey("SMTPPassword"))
                        dApplicationConfig["SMTPPassword"] = "";

                    // Replaced by its decrypted form; GetConfigParamValue trims the stored value
                    // first.
                    if (dApplicationConfig.ContainsKey("WAVE_API_KEY"))
                        dApplicationConfig["WAVE_API_KEY"] = GenericMethods.DecryptPassword(GetConfigParamValue("WAVE_API_KEY"));

                    // Each of these keys is overridden by a non-empty app setting only when the
                    // database already defines it. The setting names match the keys except for
                    // VAS_APPLICATIONTOKEN, which reads VasApplicationToken.
                    if (dApplicationConfig.ContainsKey("VasGetBasketUrl") && ConfigurationManager.AppSettings["VasGetBasketUrl"] != null && ConfigurationManager.AppSettings["VasGetBasketUrl"] != "")
                        dApplicationConfig["VasGetBasketUrl"] = ConfigurationManager.AppSettings["VasGetBasketUrl"];
                    if (dApplicationConfig.ContainsKey("VasTwoWeyAuthUrl") && ConfigurationManager.AppSettings["VasTwoWeyAuthUrl"] != null && ConfigurationManager.AppSettings["VasTwoWeyAuthUrl"] != "")
                        dApplicationConfig["VasTwoWeyAuthUrl"] = ConfigurationManager.AppSettings["VasTwoWeyAuthUrl"];
                    if (dApplicationConfig.ContainsKey("VAS_APPLICATIONTOKEN") && ConfigurationManager.AppSettings["VasApplicationToken"] != null && ConfigurationManager.AppSettings["VasApplicationToken"] != "")
                        dApplicationConfig["VAS_APPLICATIONTOKEN"] = ConfigurationManager.AppSettings["VasApplicationToken"];
                    if (dApplicationConfig.ContainsKey("VAS_USER_REGISTER_URL") && ConfigurationManager.AppSettings["VAS_USER_REGISTER_URL"] != null && ConfigurationManager.AppSettings["VAS_USER_REGISTER_URL"] != "")
                        dApplicationConfig["VAS_USER_REGISTER_URL"] = ConfigurationManager.AppSettings["VAS_USER_REGISTER_URL"];

                }
                catch (Exception ex)
                {
                    GenericMethods.StartUpFlag = 1;
                    ErrorLog.WriteLog("GenericConfigManager.cs", System.Reflection.MethodInfo.GetCurrentMethod().Name, EXCEPTION_STACKTRACE_STATUS, ex);
                    throw;
                }
                return dApplicationConfig;
            }
        }

        /// <summary>
        /// Same as UpdateKeyValuefromLicenseLocal, but writes into the shared dApplicationConfig.
        /// </summary>
        private static void UpdateKeyValuefromLicense(string strKeyName)
        {
            if (dApplicationConfig.ContainsKey(strKeyName))
                dApplicationConfig[strKeyName] = GetConfigParamValueFromLicenseAndDB(strKeyName);
            else dApplicationConfig.Add(strKeyName, GetConfigParamValueFromLicenseAndDB(strKeyName));
        }

        /// <summary>
        /// Replaces dApplicationConfig with the application parameters for the given products, read
        /// through the read connection after the connection file is loaded. It does not load
        /// message parameters or set any fields. Errors set StartUpFlag and are rethrown.
        /// </summary>
        private static void LoadAppConfig(string strConfigPath, string strAllowedProducts)
        {
            CONFIGPATH = strConfigPath;
            try
            {
                ReadConnectionStrings();
                Database WebAdministratorDB = DatabaseFactory.CreateDatabase(WEBADMINREAD_CONN_STRING, true);
                DataSet dsAppConfigParams = WebAdministratorDB.ExecuteDataSet("stp_GetApplicationParams", new object[] { strAllowedProducts });
                dApplicationConfig = new Dictionary<string, string>();
                foreach (DataRow dr in dsAppConfigParams.Tables[0].Rows)
                {
                    if (!dApplicationConfig.ContainsKey(dr["sParamName"].ToString().Trim()))
                        dApplicationConfig.Add(dr["sParamName"].ToString().Trim(), dr["sParamValue"].ToString());
                }
            }
            catch (Exception ex)
            {
                GenericMethods.StartUpFlag = 1;
                ErrorLog.WriteLog("GenericConfigManager.cs", System.Reflection.MethodInfo.GetCurrentMethod().Name, EXCEPTION_STACKTRACE_STATUS, ex);
                throw ex;
            }

        }

        private static void CreateManagerVersionList()
        {
            try
            {
                MANAGER_VERSION_INTEGRATED_10X_LIST = new Dictionary<string, string>();
                MANAGER_VERSION_10X_LIST = new Dictionary<string, string>();
                MANAGER_VERSION_10XPLUS_LIST = new Dictionary<string, string>();
                MANAGER_VERSION_10XPLUSCRP_LIST = new Dictionary<string, string>();
                MANAGER_VERSION_10XPLUS_SSO_LIST = new Dictionary<string, string>();

                MANAGER_VERSION_INTEGRATED_10X_LIST.Add("9.1.0.5++", "9.1.0.5++");
                MANAGER_VERSION_INTEGRATED_10X_LIST.Add("10.0.0.2", "10.0.0.2");
                MANAGER_VERSION_INTEGRATED_10X_LIST.Add("10.0.0.3", "10.0.0.3");
                MANAGER_VERSION_INTEGRATED_10X_LIST.Add("10.0.0.4", "10.0.0.4");
                MANAGER_VERSION_INTEGRATED_10X_LIST.Add("10.0.0.5", "10.0.0.5");

                MANAGER_VERSION_10X_LIST.Add("10.0.0.2", "10.0.0.2");
                MANAGER_VERSION_10X_LIST.Add("10.0.0.3", "10.0.0.3");
                MANAGER_VERSION_10X_LIST.Add("10.0.0.4", "10.0.0.4");
                MANAGER_VERSION_10X_LIST.Add("10.0.0.5", "10.0.0.5");

                MANAGER_VERSION_10XPLUS_LIST.Add("10.0.0.3", "10.0.0.3");
                MANAGER_VERSION_10XPLUS_LIST.Add("10.0.0.4", "10.0.0.4");
                MANAGER_VERSION_10XPLUS_LIST.Add("10.0.0.5", "10.0.0.5");

                MANAGER_VERSION_10XPLUSCRP_LIST.Add("10.0.0.4", "10.0.0.4");
                MANAGER_VERSION_10XPLUSCRP_LIST.Add("10.0.0.5", "10.0.0.5");

                MANAGER_VERSION_10XPLUS_SSO_LIST.Add("10.0.0.5", "10.0.0.5");
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("GenericConfigManager.cs", System.Reflection.MethodInfo.GetCurrentMethod().Name, EXCEPTION_STACKTRACE_STATUS, ex);
            }
        }

        /// <summary>
        /// The list is not recreated, so each name is added only if missing, which keeps repeated
        /// loads free of duplicate-key errors. Keys and values are the same product names.
        /// </summary>
        private static void CreateSSOProductList()
        {
            try
            {
                if (!SSO_PRODUCT_LIST.ContainsKey("DIET"))
                    SSO_PRODUCT_LIST.Add("DIET", "DIET");
                if (!SSO_PRODUCT_LIST.ContainsKey("WMS"))
                    SSO_PRODUCT_LIST.Add("WMS", "WMS");
                if (!SSO_PRODUCT_LIST.ContainsKey("BO"))
                    SSO_PRODUCT_LIST.Add("BO", "BO");
                if (!SSO_PRODUCT_LIST.ContainsKey("IWIN"))
                    SSO_PRODUCT_LIST.Add("IWIN", "IWIN");
                if (!SSO_PRODUCT_LIST.ContainsKey("DIRECT"))
                    SSO_PRODUCT_LIST.Add("DIRECT", "DIRECT");
                if (!SSO_PRODUCT_LIST.ContainsKey("NET.NET HT"))
                    SSO_PRODUCT_LIST.Add("NET.NET HT", "NET.NET HT");
                if (!SSO_PRODUCT_LIST.ContainsKey("NET.NET HT TAB"))
                    SSO_PRODUCT_LIST.Add("NET.NET HT TAB", "NET.NET HT TAB");
                if (!SSO_PRODUCT_LIST.ContainsKey("NET.NET HT MOBILE"))
                    SSO_PRODUCT_LIST.Add("NET.NET HT MOBILE", "NET.NET HT MOBILE");
                if (!SSO_PRODUCT_LIST.ContainsKey("TWS"))
                    SSO_PRODUCT_LIST.Add("TWS", "TWS");
                if (!SSO_PRODUCT_LIST.ContainsKey("ADMIN"))
                    SSO_PRODUCT_LIST.Add("ADMIN", "ADMIN");
                if (!SSO_PRODUCT_LIST.ContainsKey("APIWEB"))
                    SSO_PRODUCT_LIST.Add("APIWEB", "APIWEB");
                if (!SSO_PRODUCT_LIST.ContainsKey("APIMOBILE"))
                    SSO_PRODUCT_LIST.Add("APIMOBILE", "APIMOBILE");
                if (!SSO_PRODUCT_LIST.ContainsKey("CNT"))
                    SSO_PRODUCT_LIST.Add("CNT", "CNT");
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("GenericConfigManager.cs", System.Reflection.MethodInfo.GetCurrentMethod().Name, EXCEPTION_STACKTRACE_STATUS, ex);
            }
        }

        /// <summary>
        /// Uses the database when no startup DataSet is given; otherwise it copies table 3 if
        /// present, else installs an empty DataSet. Errors are logged and swallowed, leaving the
        /// previous data.
        /// </summary>
        private static void CreateTitleHeaderAndErrorMsgs(DataSet dsAppStartupParams)
        {
            try
            {
                if (dsAppStartupParams == null)
                {
                    Database WebAdministratorDB = DatabaseFactory.CreateDatabase(WEBADMINREAD_CONN_STRING, true);
                    TITLEHEADER_AND_ERRORMSG_DATA = WebAdministratorDB.ExecuteDataSet("stp_WAGetTitleHeadersAndErrorMsgs");
                }
                else
                {
                    DataSet dsTitleAndMsgConfigParams = new DataSet();
                    if (dsAppStartupParams.Tables.Count >= 4)
                    {
                        dsTitleAndMsgConfigParams.Merge(dsAppStartupParams.Tables[3]);
                    }
                    TITLEHEADER_AND_ERRORMSG_DATA = dsTitleAndMsgConfigParams;
                }

            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("GenericConfigManager.cs", System.Reflection.MethodInfo.GetCurrentMethod().Name, EXCEPTION_STACKTRACE_STATUS, ex);
            }
        }

        /// <summary>
        /// Desktop, "A" and tablet variants of a page share one menu id; for example,
        /// SENDDATAPG.ASPX, SENDDATAPGA.ASPX and SENDDATAPGTABLET.ASPX all map to 33. Entries are
        /// added only when missing, so repeated calls add nothing new and an existing key keeps its
        /// id. Lookups need upper-case names to match.
        /// </summary>
        private static void CreatePageMenuList()
        {
            try
            {
                if (!PAGEMENU_LIST.ContainsKey("SENDDATAPG.ASPX".ToUpper()))
                    PAGEMENU_LIST.Add("SENDDATAPG.ASPX".ToUpper(), 33);
                if (!PAGEMENU_LIST.ContainsKey("SENDDATAPGA.ASPX".ToUpper()))
                    PAGEMENU_LIST.Add("SENDDATAPGA.ASPX".ToUpper(), 33);
                if (!PAGEMENU_LIST.ContainsKey("SENDDATAPGTABLET.ASPX".ToUpper()))
                    PAGEMENU_LIST.Add("SENDDATAPGTABLET.ASPX".ToUpper(), 33);
                if (!PAGEMENU_LIST.ContainsKey("TRANSFERTOCLIENTACCOUNT.ASPX".ToUpper()))
                    PAGEMENU_LIST.Add("TRANSFERTOCLIENTACCOUNT.ASPX".ToUpper(), 34);
                if (!PAGEMENU_LIST.ContainsKey("TRANSFERTOCLIENTACCOUNTTABLET.ASPX".ToUpper()))
                    PAGEMENU_LIST.Add("TRANSFERTOCLIENTACCOUNTTABLET.ASPX".ToUpper(), 34);
                if (!PAGEMENU_LIST.ContainsKey("FUNDSTRANSFERREPORT.ASPX".ToUpper()))
                    PAGEMENU_LIST.Add("FUNDSTRANSFERREPORT.ASPX".ToUpper(), 35);
                if (!PAGEMENU_LIST.ContainsKey("FUNDSTRANSFERREPORTA.ASPX".ToUpper()))
                    PAGEMENU_LIST.Add("FUNDSTRANSFERREPORTA.ASPX".ToUpper(), 35);
                if (!PAGEMENU_LIST.ContainsKey("FUNDSTRANSFERREPORTTABLET.ASPX".ToUpper()))
                    PAGEMENU_LIST.Add("FUNDSTRANSFERREPORTTABLET.ASPX".ToUpper(), 35);
                if (!PAGEMENU_LIST.ContainsKey("FUNDALLOCATION.ASPX".ToUpper()))
                    PAGEMENU_LIST.Add("FUNDALLOCATION.ASPX".ToUpper(), 36);
                if (!PAGEMENU_LIST.ContainsKey("FUNDALLOCATIONA.ASPX".ToUpper()))
                    PAGEMENU_LIST.Add("FUNDALLOCATIONA.ASPX".ToUpper(), 36);
                if (!PAGEMENU_LIST.ContainsKey("FUNDALLOCATIONTABLET.ASPX".ToUpper()))
                    PAGEMENU_LIST.Add("FUNDALLOCATIONTABLET.ASPX".ToUpper(), 36);
                if (!PAGEMENU_LIST.ContainsKey("FUNDALLOCATIONSETTINGS.ASPX".ToUpper()))
                    PAGEMENU_LIST.Add("FUNDALLOCATIONSETTINGS.ASPX".ToUpper(), 37);
                if (!PAGEMENU_LIST.ContainsKey("FUNDALLOCATIONSETTINGSTABLET.ASPX".ToUpper()))
                    PAGEMENU_LIST.Add("FUNDALLOCATIONSETTINGSTABLET.ASPX".ToUpper(), 37);

                if (!PAGEMENU_LIST.ContainsKey("FUNDSVIEW.ASPX".ToUpper()))
                    PAGEMENU_LIST.Add("FUNDSVIEW.ASPX".ToUpper(), 72);

                if (!PAGEMENU_LIST.ContainsKey("FRMFUNDWITHDRAWALCANCELLATION.ASPX".ToUpper()))
                    PAGEMENU_LIST.Add("FRMFUNDWITHDRAWALCANCELLATION.ASPX".ToUpper(), 74);

                if (!PAGEMENU_LIST.ContainsKey("FUNDWITHDRAWALCANCELLATIONTABLET.ASPX".ToUpper()))
                    PAGEMENU_LIST.Add("FUNDWITHDRAWALCANCELLATIONTABLET.ASPX".ToUpper(), 74);

                if (!PAGEMENU_LIST.ContainsKey("FRMLEDGERREPORT.ASPX".ToUpper()))
                    PAGEMENU_LIST.Add("FRMLEDGERREPORT.ASPX".ToUpper(), 558);

                if (!PAGEMENU_LIST.ContainsKey("LEDGERREPORTTABLET.ASPX".ToUpper()))
                    PAGEMENU_LIST.Add("LEDGERREPORTTABLET.ASPX".ToUpper(), 558);
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("GenericConfigManager.cs", System.Reflection.MethodInfo.GetCurrentMethod().Name, EXCEPTION_STACKTRACE_STATUS, ex);
            }
        }


        /// <summary>
        /// Set from the IssueType app setting in PopulateConfigParams; it is null until then, or
        /// when the setting is empty.
        /// </summary>
        public static string[] configIssueType;

        /// <summary>
        /// Gets the common key values.
        /// </summary>
        /// <returns>System.String.</returns>
        private static string GetCommonKeyValueFromLicense()
        {
            // Builds a status string from the common API licenses, checking web mode first and
            // mobile mode only if web is not ON. Either one being ON gives the NoError code
            // followed by "$". Otherwise the result is the ExchangeCode, "$", then
            // MessageCode=NotAllowed and Message=text joined by "|". An exception is logged and
            // whatever was appended so far is returned, possibly an empty string.
            StringBuilder strErrorMessage = new StringBuilder();
            try
            {
                string strAPIModeFetched = GetConfigParamValueFromLicenseAndDB("API_COMMON_WEB_MODE");
                if ("ON" == strAPIModeFetched)
                {
                    strErrorMessage.Append(((int)clsCommonMethods.APIErrorCode.NoError).ToString()).Append("$");
                }
                else
                {
                    strAPIModeFetched = GetConfigParamValueFromLicenseAndDB("API_COMMON_MOBILE_MODE");
                    if ("ON" == strAPIModeFetched)
                    {
                        strErrorMessage.Append(((int)clsCommonMethods.APIErrorCode.NoError).ToString()).Append("$");
                    }
                    else
                    {
                        strErrorMessage.Append(((int)clsCommonMethods.APIErrorCode.ExchangeCode).ToString()).Append("$");
                        strErrorMessage.Append((int)clsCommonMethods.APIMessageCode.MessageCode).Append("=").Append(((int)clsCommonMethods.APIErrorCode.NotAllowed).ToString()).Append("|");
                        strErrorMessage.Append((int)clsCommonMethods.APIMessageCode.Message).Append("=").Append("Common API license is not procured");
                    }
                }

            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("clsCommonMethods.cs", System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.ToString());
            }
            return strErrorMessage.ToString();
        }

        /// <summary>
        /// Gets the key value fromMF.
        /// </summary>
        /// <returns>System.String.</returns>
        public static string GetMFKeyValueFromLicense()
        {
            // Checks the common API license first. If the text before its first "$" parses to 0,
            // the MF status decides: ON gives the NoError code alone, and anything else gives the
            // ValidationError code, "$" and a message. Otherwise the common status string is
            // returned unchanged. Example: a common result of "0$" splits into "0" and an empty
            // string, and it passes.
            StringBuilder strErrorMessage = new StringBuilder();
            string strCommonStatus = GetCommonKeyValueFromLicense();
            string[] FetchStatus = strCommonStatus.Split("$".ToCharArray());

            if (Convert.ToInt32(FetchStatus[0]) == 0)
            {
                string strAPIModeFetched = string.Empty;
                strAPIModeFetched = GetConfigParamValueFromLicenseAndDB("API_MF_STATUS");
                if ("ON" == strAPIModeFetched)
                {
                    strErrorMessage.Append(((int)clsCommonMethods.APIErrorCode.NoError).ToString());
                }
                else
                {
                    strErrorMessage.Append(((int)clsCommonMethods.APIErrorCode.ValidationError).ToString()).Append("$");
                    strErrorMessage.Append("MF API license is not procured");
                }
            }
            else { return strCommonStatus; }
            return strErrorMessage.ToString();
        }
        #endregion

    }
}
