/*
 * Holds IPO, OFS, bond and print-utility settings as public static fields that start with built-in
 * defaults and are overwritten when PopulateConfigParams receives the application's key/value
 * settings. Most values come from that dictionary through GetConfigParamValue, which trims them
 * and turns a missing key into an empty string plus a log call. A few switches come from
 * GenericConfigManager instead. Numeric settings are converted as they are read, so a missing or
 * non-numeric value aborts loading with an exception. In that case, fields assigned so far hold
 * new values and the rest keep their defaults.
 */
namespace LORVETRO.GenericBL
{
    using System;
    using System.Collections.Generic;


    /// <summary>
    /// Every member is static, so the settings are shared process-wide. Fields are replaced one
    /// statement at a time during loading, so a reader running at the same moment can see some new
    /// and some default values.
    /// </summary>
    public static class IPOConfigManager
    {
        /// <summary>
        /// These int defaults last only until PopulateConfigParams runs. Each is then replaced by
        /// Convert.ToInt32 of the configured text, where an empty value throws FormatException
        /// instead of keeping the default.
        /// </summary>
        public static int IPO_NO_OF_TRANSACTIONS_ALLOWED = 1;
        public static int IPO_NO_OF_REVISIONS_ALLOWED = 1;
        public static int OFS_NO_OF_REVISIONS_ALLOWED = 1;
        public static int IPO_PIMODIFICATION_ALLOWED_DAYS = 1;
        public static String IPO_PIMODIFICATION = "OFF";
        public static String IPO_BULKUPLOAD = "OFF";
        public static string IPO_IMPORTTYPE_ALLOWED = string.Empty;
        public static String IPO_ALLOW_MODIFY_IN_EI = "OFF";
        public static String IPO_NSE_FILESEPERATOR = string.Empty;
        public static String IPO_BSE_FILESEPERATOR = string.Empty;
        public static String IPO_TERMS_CONDITIONS_FILE = string.Empty;
        public static String BOND_ORDERBOOK_DEFAULT_DAY_RANGE = string.Empty;
        public static String BOND_PAST_BONDS_NOOFDAYS = string.Empty;

        /// <summary>
        /// These three status fields, and later the PI-modification, bulk upload, import type and
        /// OFS_ALLOWED switches, are filled through
        /// GenericConfigManager.GetConfigParamValueFromLicenseAndDB rather than from the dictionary
        /// passed in.
        /// </summary>
        public static String IPO_MIS_REPORTS_STATUS = string.Empty;
        public static String IPO_PRINT_UTILITY_STATUS = string.Empty;
        public static String IPO_BID_ENTRY_EXCHANGE_ALLOWED = string.Empty;


        public static string IPOPrint_AllowedProducts = string.Empty;
        public static String IPOPrint_CONST_STR_LOG = string.Empty;
        public static String IPOPrint_LOGIN_THROUGH_ODIN = string.Empty;
        public static String IPOPrint_CONST_STR_LOGIN_LOOPS = string.Empty;
        public static String IPOPrint_CONST_STR_LOGIN_THREAD = string.Empty;
        public static String IPOPrint_CONST_STR_TOP_MARGIN = string.Empty;
        public static String IPOPrint_CONST_STR_LEFT_MARGIN = string.Empty;
        public static String IPOPrint_CONST_STR_RIGHT_MARGIN = string.Empty;
        public static String IPOPrint_CONST_STR_BOTTOM_MARGIN = string.Empty;
        public static String IPOPrint_CONST_STR_PAGEWIDTH = string.Empty;
        public static String IPOPrint_CONST_STR_PAGEHEIGHT = string.Empty;
        public static String IPOPrint_DBConnectionType = string.Empty;
        public static String IPOPrint_WebServiceUrl = string.Empty;
        public static String IPOPrint_blank = string.Empty;
        public static String IPOPrint_PANandPOA = string.Empty;
        public static String IPOPrint_CONST_STR_PAN_FILE_PATH = string.Empty;
        public static String IPOPrint_CONST_STR_POA_FILE_PATH = string.Empty;
        public static String IPOPrint_CONST_STR_PANPOA_LOGS_PATH = string.Empty;
        public static String IPOPrint_AcrobatEXEPath = string.Empty;
        public static String IPOPrint_DEBUG = string.Empty;
        public static String IPOPrint_IS_LEGACY_WEBADMIN = string.Empty;
        public static String IPOPrint_IS_NEW_NETNETADMIN = string.Empty;
        public static String IPOPrint_DBCommandTimeOut = string.Empty;
        public static String IPOPrint_DBConnectionTimeOut = string.Empty;

        public static String BOND_NO_OF_SERIES_ALLOWED = string.Empty;
        public static String CONST_FORM_REPORT_EXPORT = string.Empty;
        public static String IPO_PENDING_BID_CANCELLATION = string.Empty;
        public static String IPO_CONFIRMED_BID_CANCELLATION = string.Empty;
        /* OFS CONFIG PARAMS */
        public static String OFS_ALLOWED = string.Empty;
        /// <summary>
        /// OFS counts and limits are kept as strings, unlike the IPO counts, so loading neither
        /// parses nor checks them.
        /// </summary>
        public static String OFS_NO_OF_TRANSACTIONS_ALLOWED = string.Empty;
        public static String OFS_BUFFER_TIME = string.Empty;
        public static String OFS_NSE_EXPORTSEPERATOR = string.Empty;
        public static String OFS_BSE_EXPORTSEPERATOR = string.Empty;
        public static String OFS_CP_CODE = string.Empty;
        public static String OFS_NO_OF_RECORDS_BSE_EXPORT_ALLOWED = string.Empty;
        /* OFS CONFIG PARAMS */

        /*Dynamic App No*/
        public static int IPO_APPLICATION_NUMBER_LENGTH = 8;
        /// <summary>
        /// PopulateConfigParams leaves IPO_CHEQUE_NUMBER_LENGTH and
        /// IPO_SCHEDULER_DB_POOLING_INTERVAL untouched, so they keep the values set here.
        /// </summary>
        public static int IPO_CHEQUE_NUMBER_LENGTH = 6;
        public static int MAX_CATEGORIES_ALLOWED_FOR_BOND = 6;
        public static string IPO_PAYMENT_MODES = "";
        public static string IPO_ASBA_DETAILS_MODIFICATION_ALLOWED = "OFF";
        public static string IPO_ASBA_DETAILS_REVISION_ALLOWED = "OFF";
        /// <summary>
        /// Besides being the default, 5 is also the fallback when the configured value is missing
        /// or not a valid number.
        /// </summary>
        public static int IPO_ASBA_APP_ACC_NUMBER_RESTRICTION = 5;
        public static string IPO_NON_ASBA_BANK_CODE_FOR_NSE = "9999";
        public static string IPO_NON_ASBA_BANK_CODE_FOR_BSE = "NASBAB";
        public static string IPO_NON_ASBA_LOCATION_CODE_FOR_NSE = "NASBAL";
        public static string IPO_NON_ASBA_LOCATION_CODE_FOR_BSE = "NASBAL";
        public static string IPO_ASBA_BRANCH_FIELD_DISPLAY = "OFF";
        public static string IPO_ASBA_POPULATE_DEFAULT_BANK = "OFF";
        public static string IPO_DOWNLOAD_PREFERRED_EXCHANGE = "";
        public static int IPO_SCHEDULER_DB_POOLING_INTERVAL = 300;
        public static string IPO_AUTO_DOWNLOAD_ALLOWED = "";
        public static string IPO_PREFERRED_BID_EXCHANGE = "";

        /// <summary>
        /// Holds the reference passed to PopulateConfigParams. It is null until that first call,
        /// and GetConfigParamValue uses it without a null check.
        /// </summary>
        private static Dictionary<string, string> dApplicationConfig;
        /// <summary>
        /// Must run before the fields are relied on. On any failure it sets
        /// GenericMethods.StartUpFlag to 1, logs the exception and rethrows, so the caller gets
        /// both the flag and the original exception.
        /// </summary>
        public static void PopulateConfigParams(Dictionary<string, string> dAppConfig)
        {
            try
            {
                dApplicationConfig = dAppConfig;
                // The first failing Convert.ToInt32 jumps to the catch, so every later line,
                // string settings included, is skipped and keeps its default.
                IPO_NO_OF_TRANSACTIONS_ALLOWED = Convert.ToInt32(GetConfigParamValue("IPO_NO_OF_TRANSACTIONS_ALLOWED"));
                IPO_NO_OF_REVISIONS_ALLOWED = Convert.ToInt32(GetConfigParamValue("IPO_NO_OF_REVISIONS_ALLOWED"));
                // The key here differs from the field name ("REVISION", singular). Other field/key
                // pairs differ too: IPO_BSE_FILESEPERATOR and IPO_NSE_FILESEPERATOR read
                // "EXPORTSEPERATOR" keys, and OFS_BUFFER_TIME reads "OFS_ADMIN_BUFFERTIME". Search
                // for the key text, not the field name.
                OFS_NO_OF_REVISIONS_ALLOWED = Convert.ToInt32(GetConfigParamValue("OFS_NO_OF_REVISION_ALLOWED"));

                IPO_ALLOW_MODIFY_IN_EI = GetConfigParamValue("IPO_ALLOW_MODIFY_IN_EI");

                IPO_PIMODIFICATION_ALLOWED_DAYS = Convert.ToInt32(GetConfigParamValue("IPO_PIMODIFICATION_ALLOWED_DAYS"));

                IPO_BSE_FILESEPERATOR = GetConfigParamValue("IPO_BSE_EXPORTSEPERATOR");
                IPO_NSE_FILESEPERATOR = GetConfigParamValue("IPO_NSE_EXPORTSEPERATOR");
                IPO_TERMS_CONDITIONS_FILE = GetConfigParamValue("IPO_TERMS_CONDITIONS_FILE");
                BOND_ORDERBOOK_DEFAULT_DAY_RANGE = GetConfigParamValue("BOND_ORDERBOOK_DEFAULT_DAY_RANGE");

                BOND_NO_OF_SERIES_ALLOWED = GetConfigParamValue("BOND_NO_OF_SERIES_ALLOWED");
                BOND_PAST_BONDS_NOOFDAYS = GetConfigParamValue("BOND_PAST_BONDS_NOOFDAYS");

                /* IPO CONFIG PARAMETERS */
                IPO_MIS_REPORTS_STATUS = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("IPO_MIS_REPORTS_STATUS");
                IPO_PRINT_UTILITY_STATUS = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("IPO_PRINT_UTILITY_STATUS");
                IPO_BID_ENTRY_EXCHANGE_ALLOWED = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("IPO_BID_ENTRY_EXCHANGE_ALLOWED");
                CONST_FORM_REPORT_EXPORT = GetConfigParamValue("CONST_FORM_REPORT_EXPORT");

                IPO_PENDING_BID_CANCELLATION = GetConfigParamValue("IPO_PENDING_BID_CANCELLATION");
                IPO_CONFIRMED_BID_CANCELLATION = GetConfigParamValue("IPO_CONFIRMED_BID_CANCELLATION");

                /* PRINT UTILITY CONFIG PARAMETERS */
                IPOPrint_AllowedProducts = GetConfigParamValue("IPOPrint_AllowedProducts");
                // Print-utility settings, margins and timeouts included, are stored as text with
                // no conversion or range check here.
                IPOPrint_CONST_STR_LOG = GetConfigParamValue("IPOPrint_CONST_STR_LOG");
                IPOPrint_LOGIN_THROUGH_ODIN = GetConfigParamValue("IPOPrint_LOGIN_THROUGH_ODIN");
                IPOPrint_CONST_STR_LOGIN_LOOPS = GetConfigParamValue("IPOPrint_CONST_STR_LOGIN_LOOPS");
                IPOPrint_CONST_STR_LOGIN_THREAD = GetConfigParamValue("IPOPrint_CONST_STR_LOGIN_THREAD");
                IPOPrint_CONST_STR_TOP_MARGIN = GetConfigParamValue("IPOPrint_CONST_STR_TOP_MARGIN");
                IPOPrint_CONST_STR_LEFT_MARGIN = GetConfigParamValue("IPOPrint_CONST_STR_LEFT_MARGIN");
                IPOPrint_CONST_STR_RIGHT_MARGIN = GetConfigParamValue("IPOPrint_CONST_STR_RIGHT_MARGIN");
                IPOPrint_CONST_STR_BOTTOM_MARGIN = GetConfigParamValue("IPOPrint_CONST_STR_BOTTOM_MARGIN");
                IPOPrint_CONST_STR_PAGEWIDTH = GetConfigParamValue("IPOPrint_CONST_STR_PAGEWIDTH");
                IPOPrint_CONST_STR_PAGEHEIGHT = GetConfigParamValue("IPOPrint_CONST_STR_PAGEHEIGHT");
                IPOPrint_DBConnectionType = GetConfigParamValue("IPOPrint_DBConnectionType");
                IPOPrint_WebServiceUrl = GetConfigParamValue("IPOPrint_WebServiceUrl");
                IPOPrint_blank = GetConfigParamValue("IPOPrint_blank");
                IPOPrint_PANandPOA = GetConfigParamValue("IPOPrint_PANandPOA");
                IPOPrint_CONST_STR_PAN_FILE_PATH = GetConfigParamValue("IPOPrint_CONST_STR_PAN_FILE_PATH");
                IPOPrint_CONST_STR_POA_FILE_PATH = GetConfigParamValue("IPOPrint_CONST_STR_POA_FILE_PATH");
                IPOPrint_CONST_STR_PANPOA_LOGS_PATH = GetConfigParamValue("IPOPrint_CONST_STR_PANPOA_LOGS_PATH");

                IPOPrint_AcrobatEXEPath = GetConfigParamValue("IPOPrint_AcrobatEXEPath");
                IPOPrint_DEBUG = GetConfigParamValue("IPOPrint_DEBUG");
                IPOPrint_IS_LEGACY_WEBADMIN = GetConfigParamValue("IPOPrint_IS_LEGACY_WEBADMIN");
                IPOPrint_IS_NEW_NETNETADMIN = GetConfigParamValue("IPOPrint_IS_NEW_NETNETADMIN");
                IPOPrint_DBCommandTimeOut = GetConfigParamValue("IPOPrint_DBCommandTimeOut");
                IPOPrint_DBConnectionTimeOut = GetConfigParamValue("IPOPrint_DBConnectionTimeOut");

                /*PI MODIFICATION and BULK UPLOAD*/
                IPO_PIMODIFICATION = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("IPO_PIMODIFICATION");
                IPO_BULKUPLOAD = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("IPO_BULKUPLOAD");
                IPO_IMPORTTYPE_ALLOWED = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("IPO_IMPORTTYPE_ALLOWED");

                /*OFS CONFIG PARAMS*/
                OFS_ALLOWED = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("OFS_ALLOWED");
                OFS_BUFFER_TIME = GetConfigParamValue("OFS_ADMIN_BUFFERTIME");
                OFS_NO_OF_TRANSACTIONS_ALLOWED = GetConfigParamValue("OFS_NO_OF_TRANSACTIONS_ALLOWED");
                OFS_NSE_EXPORTSEPERATOR = GetConfigParamValue("OFS_NSE_EXPORTSEPERATOR");
                OFS_BSE_EXPORTSEPERATOR = GetConfigParamValue("OFS_BSE_EXPORTSEPERATOR");
                OFS_CP_CODE = GetConfigParamValue("OFS_CP_CODE");
                OFS_NO_OF_RECORDS_BSE_EXPORT_ALLOWED = GetConfigParamValue("OFS_NO_OF_RECORDS_BSE_EXPORT_ALLOWED");
                // A missing or non-numeric value here ends loading after the settings above are
                // assigned but before the payment, ASBA and exchange settings below.
                IPO_APPLICATION_NUMBER_LENGTH = Convert.ToInt32(GetConfigParamValue("IPO_APPLICATION_NUMBER_LENGTH"));
                MAX_CATEGORIES_ALLOWED_FOR_BOND = Convert.ToInt32(GetConfigParamValue("MAX_CATEGORIES_ALLOWED_FOR_BOND"));
                // ToUpper makes the match case-insensitive, so " upi or asba " becomes "UPI OR
                // ASBA" and is stored as "3".
                IPO_PAYMENT_MODES = SetIPOPaymentMode(GetConfigParamValue("IPO_PAYMENT_MODES").Trim().ToUpper());
                IPO_ASBA_DETAILS_MODIFICATION_ALLOWED = GetConfigParamValue("IPO_ASBA_DETAILS_MODIFICATION_ALLOWED");
                IPO_ASBA_DETAILS_REVISION_ALLOWED = GetConfigParamValue("IPO_ASBA_DETAILS_REVISION_ALLOWED");
                // This is the only setting with its own catch. A missing key gives "" and a
                // FormatException, and a too-large value gives an OverflowException; either way
                // the field resets to 5 instead of aborting loading.
                try { IPO_ASBA_APP_ACC_NUMBER_RESTRICTION = Convert.ToInt32(GetConfigParamValue("IPO_ASBA_APP_ACC_NUMBER_RESTRICTION")); }
                catch { IPO_ASBA_APP_ACC_NUMBER_RESTRICTION = 5; }
                IPO_ASBA_BRANCH_FIELD_DISPLAY = GetConfigParamValue("IPO_ASBA_BRANCH_FIELD_DISPLAY");
                IPO_ASBA_POPULATE_DEFAULT_BANK = GetConfigParamValue("IPO_ASBA_POPULATE_DEFAULT_BANK");
                // A missing key here replaces the built-in non-ASBA default with an empty string;
                // only the int settings fail loudly.
                IPO_NON_ASBA_BANK_CODE_FOR_NSE = GetConfigParamValue("IPO_NON_ASBA_BANK_CODE_FOR_NSE");
                IPO_NON_ASBA_BANK_CODE_FOR_BSE = GetConfigParamValue("IPO_NON_ASBA_BANK_CODE_FOR_BSE");
                IPO_NON_ASBA_LOCATION_CODE_FOR_NSE = GetConfigParamValue("IPO_NON_ASBA_LOCATION_CODE_FOR_NSE");
                IPO_NON_ASBA_LOCATION_CODE_FOR_BSE = GetConfigParamValue("IPO_NON_ASBA_LOCATION_CODE_FOR_BSE");

                IPO_DOWNLOAD_PREFERRED_EXCHANGE = GetConfigParamValue("IPO_DOWNLOAD_PREFERRED_EXCHANGE");
                IPO_AUTO_DOWNLOAD_ALLOWED = GetConfigParamValue("IPO_AUTO_DOWNLOAD_ALLOWED");
                IPO_PREFERRED_BID_EXCHANGE = GetConfigParamValue("IPO_PREFERRED_BID_EXCHANGE");
            }
            catch (Exception ex)
            {
                // The flag is set first, so it stays set even if the logging call itself throws.
                // EXCEPTION_STACKTRACE_STATUS decides whether the stack trace is logged.
                GenericMethods.StartUpFlag = 1;
                ErrorLog.WriteLog("IPOConfigManager.cs", "PopulateConfigParams", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
                throw;
            }
        }
        /// <summary>
        /// Turns the trimmed, upper-cased setting into a code: "ASBA" gives "1", "UPI OR ASBA"
        /// gives "3", and anything else, including an empty value, gives "2".
        /// </summary>
        private static string SetIPOPaymentMode(string paymentMode)
        {
            if (paymentMode == "ASBA")
            { paymentMode = "1"; }
            else if (paymentMode == "UPI OR ASBA")
            { paymentMode = "3"; }
            else
            { paymentMode = "2"; }
            return paymentMode;
        }
        /// <summary>
        /// Lookups use the stored dictionary's own comparer, so case sensitivity depends on how the
        /// caller built it.
        /// </summary>
        private static String GetConfigParamValue(string strKeyName)
        {
            String strKeyValue = String.Empty;

            // Keys must come without surrounding spaces, as every call here passes them, because
            // membership is tested with the trimmed key but the value is read with the key as
            // given. Values are trimmed, so " 8 " is returned as "8" and converts cleanly.
            if (dApplicationConfig.ContainsKey(strKeyName.Trim()))
            {
                strKeyValue = dApplicationConfig[strKeyName].ToString().Trim();
            }
            else
            {
                // A missing key is not treated as an error here. It goes to the three-argument
                // WriteLog, which writes only when REST API logging is on, and an empty string is
                // returned.
                ErrorLog.WriteLog("IPOConfigManager.cs", "GetConfigParamValue", strKeyName + " does not exist");

            }
            return strKeyValue;
        }
    }
}
