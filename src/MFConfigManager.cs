/*
 * Loads mutual-fund settings from a key/value dictionary into public static fields for other code
 * to read. PopulateConfigParams stores the dictionary in dApplicationConfig, then assigns the
 * fields one after another through GetConfigParamValue, which trims each value and returns an
 * empty string for a missing key. A few fields come instead from
 * GenericConfigManager.GetConfigParamValueFromLicenseAndDB or ConfigParams, and some values are
 * converted to int or bool or remapped on the way. Near the end, GetRTADirectTransferFlag queries
 * the database for active exchange codes and combines them with fields loaded earlier, so it has
 * to run after those fields are set. A failure during population sets GenericMethods.StartUpFlag,
 * is logged, and is rethrown.
 */
using System.Collections.Generic;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Linq;
using System.Data.Common;
namespace LORVETRO.GenericBL
{
    /// <summary>
    /// Every field starts at its initializer and keeps it until PopulateConfigParams overwrites it.
    /// After that call, a string field whose key is missing holds an empty string rather than going
    /// back to its initializer.
    /// </summary>
    public static class MFConfigManager
    {
        /// <summary>
        /// The dictionary passed to PopulateConfigParams. GetConfigParamValue reads only from it,
        /// so it must be assigned before any lookup. The caller's instance is kept by reference, so
        /// later changes to that dictionary stay visible here.
        /// </summary>
        private static Dictionary<string, string> dApplicationConfig;

        /// <summary>
        /// Filled from the key NCT_FLAG, which has no MF_ prefix.
        /// </summary>
        public static string MF_NCT_FLAG = string.Empty;
        /// <summary>
        /// The initializer only applies before population. After that, the config value replaces
        /// it, and a missing key makes Convert.ToInt32 throw.
        /// </summary>
        public static int MF_DB_PAGING_PAGESIZE = 10; //Used SQL paging
        public static string MF_TO_MAILADDR = string.Empty;//Used
        public static string MF_SCHEDULER_MAIL_SUBJECT = string.Empty;//Used
        public static string MF_SENDMAIL_TEMPLATEFILE_PATH = string.Empty;
        public static int MF_SCHEDULER_DB_POOLING_INTERVAL = 300; //Used in MF scheduler for db poll interval
        public static string MF_IMPORT_NAV_URL = string.Empty;

        public static string MF_IMPORT_NSE_NAV_URL = string.Empty;

        public static string MF_IMPORT_BSE_NAV_URL = string.Empty;

        public static string MF_GROUPWISE_FILEEXPORT = string.Empty;//Used
        public static int MF_MAX_PROFILES = 5;//Used
        public static int MF_MAX_PROFILESCHEMES = 10;//Used
        public static string MF_HOLDING_VALIDATION = string.Empty;//Used
        public static int MF_ORDERBOOK_PAGESIZE = 10;//Used
        public static int MF_UNITHOLDINGS_PAGESIZE = 10;//Used
        /// <summary>
        /// PopulateConfigParams does not assign this field, so it keeps 10.
        /// </summary>
        public static int MF_TRIGGER_PAGESIZE = 10;
        public static int MF_REJECTTRANS_PAGESIZE = 10;//Used
        public static int MF_TRANSFER_IN_PAGESIZE = 10;
        public static int MF_TRANSFER_IN_PENDING_PAGESIZE = 10;
        public static int MF_RESERVED_CUTOFF_DURATION = 30; //Used in MF for Generalised Cut-off
        public static int MF_RESERVED_BSE_CUTOFF_DURATION = 30; //Used in MF for Generalised Cut-off
        public static int MF_RESERVED_NSE_CUTOFF_DURATION = 30; //Used in MF for Generalised Cut-off	
        public static int MF_BOD_TIME_RANGE = 60;//Used
        /// <summary>
        /// Read from the key MF_HOLIDAY_MASTER_CHECK, not from a key with the field's own name.
        /// </summary>
        public static string MF_EXPORT_ON_HOLIDAY = string.Empty;//Used
        public static string MF_EXPORT_TRANSACTION_DATE = string.Empty;//Used
        public static int MF_MAX_SYSTEMPROFILES = 10;//Used
        public static string MF_SCHEDULER_ROOT_FOLDER = string.Empty; //Used
        public static int MF_MW_TRANSACTIONTYPE_ALLOWED = 20; //Used in MW
        public static string MF_OEPANEL_CHOICE = string.Empty;//Used
        /// <summary>
        /// Filled through GenericConfigManager.GetConfigParamValueFromLicenseAndDB rather than the
        /// dictionary. MF_TRIGGER, MF_INDEXTRIGGER, MF_RTA_ALLOWED_LIST, the BSE and NSE offline
        /// mode statuses and MF_BSE_STARMF_ONLINE_MODE are filled the same way.
        /// </summary>
        public static string MF_TPIL_ENABLED = string.Empty;//Used
        /// <summary>
        /// PopulateConfigParams does not assign this field, so it stays empty.
        /// </summary>
        public static string MF_LicensingStatus = string.Empty;
        /// <summary>
        /// Copied from ConfigParams.PRODUCTS_ALLOWED instead of being looked up in the dictionary.
        /// </summary>
        public static string MF_AllowedProducts = string.Empty;
        public static string MF_ErrorLogging = string.Empty;
        public static string MF_DBCheckCount = string.Empty;
        public static string MF_FTPServerIp = string.Empty;
        public static string MF_FTPPort = string.Empty;
        public static string MF_FTPuserId = string.Empty;
        public static string MF_FTPpassword = string.Empty;
        public static string MF_FTPConnType = string.Empty;
        public static string MF_TPILAMCFileName = string.Empty;
        public static string MF_TPILSchemeFileName = string.Empty;

        public static string MF_TPILNAVFileName = string.Empty;
        public static string MF_TPILPlanFileName = string.Empty;
        public static string MF_TRIGGER = string.Empty;
        public static string MF_INDEXTRIGGER = string.Empty;
        public static string MF_EXCHNSE = string.Empty;
        public static string MF_EXCHBSE = string.Empty;
        /// <summary>
        /// The four proxy fields are read from PG_PROXY_* keys, not MF_ keys.
        /// </summary>
        public static string MF_PROXY_IP = string.Empty;
        /// <summary>
        /// 8080 is also the fallback value when PG_PROXY_PORT is missing or not a number, so this
        /// field never stops population.
        /// </summary>
        public static int MF_PROXY_PORT = 8080;
        public static string MF_PROXY_USERNAME = string.Empty;
        public static string MF_PROXY_PWD = string.Empty;
        public static string MF_KARVY_OLD = string.Empty;
        public static string MF_FRANKLIN_OLD = string.Empty;
        public static string MF_CAMS_NEW_FORMAT = string.Empty;
        public static string MF_EMAIL_SMS_NOTIFICATION = string.Empty;
        public static string MF_EBUZZ_MSMQ_INBOUND_PATH = string.Empty;
        public static string SIP_PRIOR_NOTIFICATION_DAYS = string.Empty;

        /// <summary>
        /// From here through MF_DIVIDEND_ORDER_CONFIRMED, each status field is read from a key with
        /// exactly its own name and kept as trimmed text with no conversion.
        /// </summary>
        public static string MF_PURCHASE_ORDER_PLACED = string.Empty;
        public static string MF_PURCHASE_ORDER_EXPORTED = string.Empty;
        public static string MF_PURCHASE_ORDER_CONFIRMED = string.Empty;
        public static string MF_PURCHASE_ORDER_REJECTED = string.Empty;
        public static string MF_PURCHASE_ORDER_MODIFIED = string.Empty;
        public static string MF_PURCHASE_ORDER_CANCELLED = string.Empty;

        public static string MF_REDEEM_ORDER_PLACED = string.Empty;
        public static string MF_REDEEM_ORDER_EXPORTED = string.Empty;
        public static string MF_REDEEM_ORDER_CONFIRMED = string.Empty;
        public static string MF_REDEEM_ORDER_REJECTED = string.Empty;
        public static string MF_REDEEM_ORDER_MODIFIED = string.Empty;
        public static string MF_REDEEM_ORDER_CANCELLED = string.Empty;

        public static string MF_SIP_ORDER_PLACED = string.Empty;
        public static string MF_SIP_ORDER_EXPORTED = string.Empty;
        public static string MF_SIP_ORDER_CONFIRMED = string.Empty;
        public static string MF_SIP_ORDER_REJECTED = string.Empty;
        public static string MF_SIP_STOPPED = string.Empty;
        public static string MF_SIP_ORDER_MODIFIED = string.Empty;
        public static string MF_SIP_INSTALLMENT_CANCELLED = string.Empty;
        public static string MF_SIP_ORDER_CANCELLED = string.Empty;
        public static string MF_SIP_ADVANCE_NOTIFICATION = string.Empty;

        public static string MF_SWP_ORDER_PLACED = string.Empty;
        public static string MF_SWP_ORDER_EXPORTED = string.Empty;
        public static string MF_SWP_ORDER_CONFIRMED = string.Empty;
        public static string MF_SWP_ORDER_REJECTED = string.Empty;
        public static string MF_SWP_STOPPED = string.Empty;
        public static string MF_SWP_ORDER_MODIFIED = string.Empty;
        public static string MF_SWP_INSTALLMENT_CANCELLED = string.Empty;
        public static string MF_SWP_ORDER_CANCELLED = string.Empty;

        public static string MF_STP_ORDER_PLACED = string.Empty;
        public static string MF_STP_ORDER_EXPORTED = string.Empty;
        public static string MF_STP_ORDER_CONFIRMED = string.Empty;
        public static string MF_STP_ORDER_REJECTED = string.Empty;
        public static string MF_STP_STOPPED = string.Empty;
        public static string MF_STP_ORDER_MODIFIED = string.Empty;
        public static string MF_STP_INSTALLMENT_CANCELLED = string.Empty;
        public static string MF_STP_TARGET_SCHEME_MODIFIED = string.Empty;
        public static string MF_STP_ORDER_CANCELLED = string.Empty;

        public static string MF_SWITCH_ORDER_PLACED = string.Empty;
        public static string MF_SWITCH_ORDER_EXPORTED = string.Empty;
        public static string MF_SWITCH_ORDER_CONFIRMED = string.Empty;
        public static string MF_SWITCH_ORDER_REJECTED = string.Empty;
        public static string MF_SWITCH_TARGET_SCHEME_MODIFIED = string.Empty;
        public static string MF_SWITCH_ORDER_MODIFIED = string.Empty;
        public static string MF_SWITCH_ORDER_CANCELLED = string.Empty;

        public static string MF_TI_ORDER_PLACED = string.Empty;
        public static string MF_TI_ORDER_REJECTED = string.Empty;
        public static string MF_TI_ORDER_CONFIRMED = string.Empty;

        public static string MF_DIVIDEND_ORDER_CONFIRMED = string.Empty;

        public static string MF_TRIGGER_PURCHASE_NAV = string.Empty;
        public static string MF_TRIGGER_REDEEM_NAV = string.Empty;
        public static string MF_TRIGGER_PURCHASE_INDEX = string.Empty;
        public static string MF_TRIGGER_REDEEM_INDEX = string.Empty;

        public static string MF_TPIL_UPLOADS_SHARED_FOLDER_PATH = string.Empty;
        public static string MF_SCHEME_DETAILS_LABEL = string.Empty;
        public static string MF_DIVIDEND_HISTORY_URL = string.Empty;
        public static string MF_ORDERBOOK_DEFAULT_DAY_RANGE = string.Empty;
        public static string MF_ORDERBOOK_DEFAULT_FROMTIME_RANGE = string.Empty;
        public static string MF_ORDERBOOK_DEFAULT_TOTIME_RANGE = string.Empty;        
        public static string MF_RTA_ALLOWED_LIST = string.Empty;
        public static string MF_BSE_OFFLINE_MODE_STATUS = string.Empty;
        public static string MF_NSE_OFFLINE_MODE_STATUS = string.Empty;
        /// <summary>
        /// The "N" value only holds before population. A missing MF_POA_TYPE key leaves this field
        /// empty instead.
        /// </summary>
        public static string MF_POA_TYPE = "N"; // Flag for POA Type(D:Digital,N:Non-Digital,A:All)
        public static string MF_RTA_CUTOFF_TIME = string.Empty;
        public static string MF_BSE_CUTOFF_TIME = string.Empty;
        public static string MF_NSE_CUTOFF_TIME = string.Empty;
        public static string MF_AUTOALLOCATION_SIP_RTA = string.Empty;
        public static string MF_AUTOALLOCATION_SIP_NSE = string.Empty;
        public static string MF_AUTOALLOCATION_SIP_BSE = string.Empty;
        public static string MF_PREFERRED_EXCHANGE_MODE = string.Empty;
        public static string MF_SBFS_NEW_FORMAT = string.Empty;
        public static string MF_EUIN_OPTIONS = string.Empty;
        public static string MF_EUIN_ADVISORY_TEXT = string.Empty;
        public static string MF_EUIN_EXECUTION_TEXT = string.Empty;
        public static string MF_SEND_EUINCODE_FOR_EXECUTION_ORDERTYPE = string.Empty;
        public static string MF_AUTO_ASSIGN_RTA_MODE = string.Empty;
        public static string MF_SEBI_COLOR_CODE = string.Empty;
        public static string MF_UPDATE_AMFI_NAV_FOR_ALL_MODES = string.Empty;
        public static string MF_COPY_NSE_NFO_DATE_TO_BSE = string.Empty;
        public static string MF_DPC_FLAG = string.Empty;
        /// <summary>
        /// Once PopulateConfigParams runs, a missing key replaces "09:00 AM" with an empty string.
        /// </summary>
        public static string MF_ADVANCE_SIP_TRANSACTION_TIME = "09:00 AM";
        public static string MF_ALLUNITS = string.Empty;
        public static string BSE_EXPORT_TRANSACTION_NEWFORMAT = string.Empty;
        public static string MF_BANK_MANDATE_PROOF_SUBMITTED = string.Empty;
        /// <summary>
        /// Set to true when MF_RTA_PAYMENT_MODE equals "DIRECT TRANSFER", ignoring letter case.
        /// GetRTADirectTransferFlag reads it, so it must be set first.
        /// </summary>
        public static bool IS_RTA_PAYMENT_MODE_DIRECT_TRANSFER = false;
        /// <summary>
        /// Holds the result of GetRTADirectTransferFlag. It is false whenever that database check
        /// throws.
        /// </summary>
        public static bool IS_ONLY_RTA_DIRECT_TRANSFER_MODE = false;

        public static string Auto_EUIN_Mapping = string.Empty; //// Flag to Map Euin while placing the order
        public static string RTA_AUTO_EUIN_Code = string.Empty; //RTA_EUINCODE
        public static string BSE_AUTO_EUIN_Code = string.Empty; //BSE_EUINCODE
        public static string NSE_AUTO_EUIN_Code = string.Empty; //NSE_EUINCODE

        public static string MF_BSE_PHYSICAL_TRANSACTION_MODE = string.Empty;
        public static string MF_MS_WORD_CHAR = string.Empty;//Used
        public static string MF_CHAR_TO_REPLACE = string.Empty;//Used
        /// <summary>
        /// The initial "OFF" is replaced by the result of the license-and-DB lookup.
        /// </summary>
        public static string MF_BSE_STARMF_ONLINE_MODE = "OFF";

        /// <summary>
        /// These defaults are overwritten with the trimmed config text, which is empty when the key
        /// is missing.
        /// </summary>
        public static string MF_BSE_PARK_MF_ORDERS = "OFF"; //Used in MW
        public static string MF_BSE_PARK_ORDERS_POST_CUTOFF = "OFF"; //Used in MW
        public static string MF_BSE_ORDER_REQUEST_QUEUE = ""; //Used in MW
        public static string MF_BSE_ORDER_RESPONSE_QUEUE_NAME = string.Empty;
        public static string MF_BSE_ORDER_REQUEST_QUEUE_MFD = string.Empty;

        public static string MF_BSE_MANDATE_REQUEST_QUEUE = ""; //Used in MW

        public static string MF_MANDATE_DEFAULT_MONTH_RANGE = "";
        public static string MF_MANDATETYPE_ISIP_TEXT_FIELD = "ISIP";
        public static string MF_MANDATETYPE_XSIP_TEXT_FIELD = "XSIP";
        public static string MF_MANDATETYPE_ESIP_TEXT_FIELD = "E-Mandate";
        /// <summary>
        /// PopulateConfigParams does not assign this field, so it stays "NSIP". The ISIP, XSIP and
        /// ESIP labels above are overwritten and become empty if their keys are missing.
        /// </summary>
        public static string MF_MANDATETYPE_NSIP_TEXT_FIELD = "NSIP";

        /// <summary>
        /// Each of these four is true only when its MF_BSE_*_ALLOWED key reads "ON" in any letter
        /// case. A missing key gives false.
        /// </summary>
        public static bool IS_MF_BSE_XSIP_ALLOWED = false;
        public static bool IS_MF_BSE_ISIP_ALLOWED = false;
        public static bool IS_MF_BSE_SIP_ALLOWED = false;
        public static bool IS_MF_BSE_NSIP_ALLOWED = false;
        /// <summary>
        /// A blank or missing value is stored as "0", so this field is never empty after
        /// population.
        /// </summary>
        public static string MF_BSE_SIPSTARTDATE_MIN_GAP = string.Empty; // 1-SIP/2-STP/3-SWP/4-ALL       
        public static string MF_BSE_MANDATE_SERVICE_URL = string.Empty;
        public static string MF_BSE_PG_LOGOUT_URL = string.Empty;
        /// <summary>
        /// This field and the next have no initializer, so they read 0 until loaded. Neither has a
        /// fallback, so an empty or non-numeric value throws during population.
        /// </summary>
        public static int MF_ONLINE_ORDER_LOOPS;
        public static int MF_ONLINE_ORDER_SLEEP_INTERVAL;
        /// <summary>
        /// No initializer, so it stays null until PopulateConfigParams assigns it.
        /// </summary>
        public static string MF_EXCHANGE_START_TIME;

        public static string MFAPI_LOG_ENABLED = "N";
        public static string MF_CDS_URL = string.Empty;//Added for MFAPI - CDS
        public static string MF_CDS_jTenantID = string.Empty;//Added for MFAPI - CDS
        /// <summary>
        /// PopulateConfigParams does not assign this field, so it stays empty.
        /// </summary>
        public static string MF_CDS_jTenantToken = string.Empty;//Added for MFAPI - CDS
        public static string MF_TENANT_AUTH_KEY = string.Empty;//Added for MFAPI - CDS
        public static string MF_TENANT_API_KEY = string.Empty;//Added for MFAPI - CDS
        public static string MF_BSE_ORDER_REQUEST_KAFKA_QUEUE = "";
        public static string MF_BSE_ORDER_RESPONSE_KAFKA_QUEUE = "";

        #region Populate Config Params
        /// <summary>
        /// Call this with a non-null dictionary before relying on the fields. Assignments run top
        /// to bottom. If one throws, the fields before it already hold new values and the fields
        /// after it keep their earlier values. Convert.ToInt32 throws FormatException on the empty
        /// string returned for a missing key, so each int key must exist and be numeric. The
        /// exceptions are MF_MW_TRANSACTIONTYPE_ALLOWED and PG_PROXY_PORT, which have fallbacks.
        /// </summary>
        public static void PopulateConfigParams(Dictionary<string, string> dAppConfig)
        {
            try
            {
                // Assigned first because every GetConfigParamValue call below reads it. With a
                // null dictionary the first lookup throws, and the catch block rethrows.
                dApplicationConfig = dAppConfig;

                MF_NCT_FLAG = GetConfigParamValue("NCT_FLAG");
                // Example: a stored " 25 " arrives trimmed as "25" and becomes 25. A missing key
                // yields "", Convert.ToInt32 throws, and population stops at this line.
                MF_DB_PAGING_PAGESIZE = Convert.ToInt32(GetConfigParamValue("MF_DB_PAGING_PAGESIZE"));
                MF_SCHEDULER_DB_POOLING_INTERVAL = Convert.ToInt32(GetConfigParamValue("MF_SCHEDULER_DB_POOLING_INTERVAL"));
                MF_TO_MAILADDR = GetConfigParamValue("MF_TO_MAILADDR");
                MF_SCHEDULER_MAIL_SUBJECT = GetConfigParamValue("MF_SCHEDULER_MAIL_SUBJECT");
                MF_SENDMAIL_TEMPLATEFILE_PATH = GetConfigParamValue("MF_SENDMAIL_TEMPLATEFILE_PATH");
                MF_IMPORT_NAV_URL = GetConfigParamValue("MF_IMPORT_NAV_URL");//added for LIVE NAV IMPORT
                MF_IMPORT_NSE_NAV_URL = GetConfigParamValue("MF_IMPORT_NSE_NAV_URL");
                MF_IMPORT_BSE_NAV_URL = GetConfigParamValue("MF_IMPORT_BSE_NAV_URL");
                MF_GROUPWISE_FILEEXPORT = GetConfigParamValue("MF_GROUPWISE_FILEEXPORT");
                MF_MAX_PROFILES = Convert.ToInt32(GetConfigParamValue("MF_MAX_PROFILES"));
                MF_MAX_PROFILESCHEMES = Convert.ToInt32(GetConfigParamValue("MF_MAX_PROFILESCHEMES"));
                MF_HOLDING_VALIDATION = GetConfigParamValue("MF_HOLDING_VALIDATION");
                MF_ORDERBOOK_PAGESIZE = Convert.ToInt32(GetConfigParamValue("MF_ORDERBOOK_PAGESIZE"));
                MF_UNITHOLDINGS_PAGESIZE = Convert.ToInt32(GetConfigParamValue("MF_UNITHOLDINGS_PAGESIZE"));
                MF_REJECTTRANS_PAGESIZE = Convert.ToInt32(GetConfigParamValue("MF_REJECTTRANS_PAGESIZE"));
                MF_RESERVED_CUTOFF_DURATION = Convert.ToInt32(GetConfigParamValue("MF_RESERVED_CUTOFF_DURATION"));
                MF_RESERVED_BSE_CUTOFF_DURATION = Convert.ToInt32(GetConfigParamValue("MF_RESERVED_BSE_CUTOFF_DURATION"));
                MF_RESERVED_NSE_CUTOFF_DURATION = Convert.ToInt32(GetConfigParamValue("MF_RESERVED_NSE_CUTOFF_DURATION"));
                MF_TRANSFER_IN_PAGESIZE = Convert.ToInt32(GetConfigParamValue("MF_TRANSFER_IN_PAGESIZE"));
                MF_TRANSFER_IN_PENDING_PAGESIZE = Convert.ToInt32(GetConfigParamValue("MF_TRANSFER_IN_PENDING_PAGESIZE"));
                MF_BOD_TIME_RANGE = Convert.ToInt32(GetConfigParamValue("MF_BOD_TIME_RANGE"));
                MF_EXPORT_ON_HOLIDAY = GetConfigParamValue("MF_HOLIDAY_MASTER_CHECK");
                MF_EXPORT_TRANSACTION_DATE = GetConfigParamValue("MF_EXPORT_TRANSACTION_DATE");
                MF_MAX_SYSTEMPROFILES = Convert.ToInt32(GetConfigParamValue("MF_MAX_SYSTEMPROFILES"));
                MF_SCHEDULER_ROOT_FOLDER = GetConfigParamValue("MF_SCHEDULER_ROOT_FOLDER");
                // Checks for an empty value before converting, so a missing or blank key gives 20
                // instead of throwing. For example, "" gives 20 and "15" gives 15. A non-numeric
                // value still throws.
                MF_MW_TRANSACTIONTYPE_ALLOWED = Convert.ToString(GetConfigParamValue("MF_MW_TRANSACTIONTYPE_ALLOWED")) != string.Empty ? Convert.ToInt32(GetConfigParamValue("MF_MW_TRANSACTIONTYPE_ALLOWED")) : 20;
                MF_OEPANEL_CHOICE = GetConfigParamValue("MF_OEPANEL_CHOICE");
                // Taken from GenericConfigManager's license-and-DB lookup, not from
                // dApplicationConfig.
                MF_TPIL_ENABLED = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("MF_TPIL_ENABLED");
                MF_AllowedProducts = ConfigParams.PRODUCTS_ALLOWED;
                MF_ErrorLogging = GetConfigParamValue("MF_ErrorLogging");
                MF_DBCheckCount = GetConfigParamValue("MF_DBCheckCount");
                MF_FTPServerIp = GetConfigParamValue("MF_FTPServerIp");
                MF_FTPPort = GetConfigParamValue("MF_FTPPort");
                MF_FTPuserId = GetConfigParamValue("MF_FTPuserId");
                MF_FTPpassword = GetConfigParamValue("MF_FTPpassword");
                MF_FTPConnType = GetConfigParamValue("MF_FTPConnType");
                MF_TPILAMCFileName = GetConfigParamValue("MF_TPILAMCFileName");
                MF_TPILSchemeFileName = GetConfigParamValue("MF_TPILSchemeFileName");

                MF_TPILNAVFileName = GetConfigParamValue("MF_TPILNAVFileName");
                MF_TPILPlanFileName = GetConfigParamValue("MF_TPILPlanFileName");
                MF_TRIGGER = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("MF_TRIGGER"); // Trigger
                MF_INDEXTRIGGER = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("MF_INDEXTRIGGER"); // Trigger
                MF_EXCHNSE = GetConfigParamValue("MF_EXCHNSE");
                MF_EXCHBSE = GetConfigParamValue("MF_EXCHBSE");

                MF_PROXY_IP = GetConfigParamValue("PG_PROXY_IP");
                // Any conversion error, including an empty or non-numeric port, is caught right
                // here and the port falls back to 8080. The outer catch never sees it.
                try { MF_PROXY_PORT = Convert.ToInt32(GetConfigParamValue("PG_PROXY_PORT")); } catch { MF_PROXY_PORT = 8080; }
                MF_PROXY_USERNAME = GetConfigParamValue("PG_PROXY_USERNAME");
                MF_PROXY_PWD = GetConfigParamValue("PG_PROXY_PWD");
                MF_KARVY_OLD = GetConfigParamValue("MF_KARVY_OLD");
                MF_FRANKLIN_OLD = GetConfigParamValue("MF_FRANKLIN_OLD");
                MF_CAMS_NEW_FORMAT = GetConfigParamValue("MF_CAMS_NEW_FORMAT");
                MF_EMAIL_SMS_NOTIFICATION = GetConfigParamValue("MF_EMAIL_SMS_NOTIFICATION");
                MF_EBUZZ_MSMQ_INBOUND_PATH = GetConfigParamValue("MF_EBUZZ_MSMQ_INBOUND_PATH");
                SIP_PRIOR_NOTIFICATION_DAYS = GetConfigParamValue("SIP_PRIOR_NOTIFICATION_DAYS");

                MF_PURCHASE_ORDER_PLACED = GetConfigParamValue("MF_PURCHASE_ORDER_PLACED");
                MF_PURCHASE_ORDER_EXPORTED = GetConfigParamValue("MF_PURCHASE_ORDER_EXPORTED");
                MF_PURCHASE_ORDER_CONFIRMED = GetConfigParamValue("MF_PURCHASE_ORDER_CONFIRMED");
                MF_PURCHASE_ORDER_REJECTED = GetConfigParamValue("MF_PURCHASE_ORDER_REJECTED");
                MF_PURCHASE_ORDER_MODIFIED = GetConfigParamValue("MF_PURCHASE_ORDER_MODIFIED");
                MF_PURCHASE_ORDER_CANCELLED = GetConfigParamValue("MF_PURCHASE_ORDER_CANCELLED");

                MF_REDEEM_ORDER_PLACED = GetConfigParamValue("MF_REDEEM_ORDER_PLACED");
                MF_REDEEM_ORDER_EXPORTED = GetConfigParamValue("MF_REDEEM_ORDER_EXPORTED");
                MF_REDEEM_ORDER_CONFIRMED = GetConfigParamValue("MF_REDEEM_ORDER_CONFIRMED");
                MF_REDEEM_ORDER_REJECTED = GetConfigParamValue("MF_REDEEM_ORDER_REJECTED");
                MF_REDEEM_ORDER_MODIFIED = GetConfigParamValue("MF_REDEEM_ORDER_MODIFIED");
                MF_REDEEM_ORDER_CANCELLED = GetConfigParamValue("MF_REDEEM_ORDER_CANCELLED");

                MF_SIP_ORDER_PLACED = GetConfigParamValue("MF_SIP_ORDER_PLACED");
                MF_SIP_ORDER_EXPORTED = GetConfigParamValue("MF_SIP_ORDER_EXPORTED");
                MF_SIP_ORDER_CONFIRMED = GetConfigParamValue("MF_SIP_ORDER_CONFIRMED");
                MF_SIP_ORDER_REJECTED = GetConfigParamValue("MF_SIP_ORDER_REJECTED");
                MF_SIP_STOPPED = GetConfigParamValue("MF_SIP_STOPPED");
                MF_SIP_ORDER_MODIFIED = GetConfigParamValue("MF_SIP_ORDER_MODIFIED");
                MF_SIP_INSTALLMENT_CANCELLED = GetConfigParamValue("MF_SIP_INSTALLMENT_CANCELLED");
                MF_SIP_ORDER_CANCELLED = GetConfigParamValue("MF_SIP_ORDER_CANCELLED");
                MF_SIP_ADVANCE_NOTIFICATION = GetConfigParamValue("MF_SIP_ADVANCE_NOTIFICATION");

                MF_SWP_ORDER_PLACED = GetConfigParamValue("MF_SWP_ORDER_PLACED");
                MF_SWP_ORDER_EXPORTED = GetConfigParamValue("MF_SWP_ORDER_EXPORTED");
                MF_SWP_ORDER_CONFIRMED = GetConfigParamValue("MF_SWP_ORDER_CONFIRMED");
                MF_SWP_ORDER_REJECTED = GetConfigParamValue("MF_SWP_ORDER_REJECTED");
                MF_SWP_STOPPED = GetConfigParamValue("MF_SWP_STOPPED");
                MF_SWP_ORDER_MODIFIED = GetConfigParamValue("MF_SWP_ORDER_MODIFIED");
                MF_SWP_INSTALLMENT_CANCELLED = GetConfigParamValue("MF_SWP_INSTALLMENT_CANCELLED");
                MF_SWP_ORDER_CANCELLED = GetConfigParamValue("MF_SWP_ORDER_CANCELLED");

                MF_STP_ORDER_PLACED = GetConfigParamValue("MF_STP_ORDER_PLACED");
                MF_STP_ORDER_EXPORTED = GetConfigParamValue("MF_STP_ORDER_EXPORTED");
                MF_STP_ORDER_CONFIRMED = GetConfigParamValue("MF_STP_ORDER_CONFIRMED");
                MF_STP_ORDER_REJECTED = GetConfigParamValue("MF_STP_ORDER_REJECTED");
                MF_STP_STOPPED = GetConfigParamValue("MF_STP_STOPPED");
                MF_STP_ORDER_MODIFIED = GetConfigParamValue("MF_STP_ORDER_MODIFIED");
                MF_STP_INSTALLMENT_CANCELLED = GetConfigParamValue("MF_STP_INSTALLMENT_CANCELLED");
                MF_STP_TARGET_SCHEME_MODIFIED = GetConfigParamValue("MF_STP_TARGET_SCHEME_MODIFIED");
                MF_STP_ORDER_CANCELLED = GetConfigParamValue("MF_STP_ORDER_CANCELLED");

                MF_SWITCH_ORDER_PLACED = GetConfigParamValue("MF_SWITCH_ORDER_PLACED");
                MF_SWITCH_ORDER_EXPORTED = GetConfigParamValue("MF_SWITCH_ORDER_EXPORTED");
                MF_SWITCH_ORDER_CONFIRMED = GetConfigParamValue("MF_SWITCH_ORDER_CONFIRMED");
                MF_SWITCH_ORDER_REJECTED = GetConfigParamValue("MF_SWITCH_ORDER_REJECTED");
                MF_SWITCH_TARGET_SCHEME_MODIFIED = GetConfigParamValue("MF_SWITCH_TARGET_SCHEME_MODIFIED");
                MF_SWITCH_ORDER_MODIFIED = GetConfigParamValue("MF_SWITCH_ORDER_MODIFIED");
                MF_SWITCH_ORDER_CANCELLED = GetConfigParamValue("MF_SWITCH_ORDER_CANCELLED");

                MF_TI_ORDER_PLACED = GetConfigParamValue("MF_TI_ORDER_PLACED");
                MF_TI_ORDER_REJECTED = GetConfigParamValue("MF_TI_ORDER_REJECTED");
                MF_TI_ORDER_CONFIRMED = GetConfigParamValue("MF_TI_ORDER_CONFIRMED");

                MF_DIVIDEND_ORDER_CONFIRMED = GetConfigParamValue("MF_DIVIDEND_ORDER_CONFIRMED");

                MF_TRIGGER_PURCHASE_NAV = GetConfigParamValue("MF_TRIGGER_PURCHASE_NAV");
                MF_TRIGGER_REDEEM_NAV = GetConfigParamValue("MF_TRIGGER_REDEEM_NAV");

                MF_TRIGGER_PURCHASE_INDEX = GetConfigParamValue("MF_TRIGGER_PURCHASE_INDEX");
                MF_TRIGGER_REDEEM_INDEX = GetConfigParamValue("MF_TRIGGER_REDEEM_INDEX");

                MF_TPIL_UPLOADS_SHARED_FOLDER_PATH = GetConfigParamValue("MF_TPIL_UPLOADS_SHARED_FOLDER_PATH");
                MF_SCHEME_DETAILS_LABEL = GetConfigParamValue("MF_SCHEME_DETAILS_LABEL");
                MF_DIVIDEND_HISTORY_URL = GetConfigParamValue("MF_DIVIDEND_HISTORY_URL");
                MF_ORDERBOOK_DEFAULT_DAY_RANGE = GetConfigParamValue("MF_ORDERBOOK_DEFAULT_DAY_RANGE");
                MF_ORDERBOOK_DEFAULT_FROMTIME_RANGE = GetConfigParamValue("MF_ORDERBOOK_DEFAULT_FROMTIME_RANGE");
                MF_ORDERBOOK_DEFAULT_TOTIME_RANGE = GetConfigParamValue("MF_ORDERBOOK_DEFAULT_TOTIME_RANGE");
                MF_RTA_CUTOFF_TIME = GetConfigParamValue("MF_RTA_CUTOFF_TIME");
                MF_BSE_CUTOFF_TIME = GetConfigParamValue("MF_BSE_CUTOFF_TIME");
                MF_NSE_CUTOFF_TIME = GetConfigParamValue("MF_NSE_CUTOFF_TIME");
                // These three values are loaded before GetRTADirectTransferFlag runs further down,
                // because that method compares against them.
                MF_RTA_ALLOWED_LIST = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("MF_RTA_ALLOWED_LIST");
                MF_BSE_OFFLINE_MODE_STATUS = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("MF_BSE_OFFLINE_MODE_STATUS");
                MF_NSE_OFFLINE_MODE_STATUS = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("MF_NSE_OFFLINE_MODE_STATUS");
                // Overwrites the "N" initializer, even when the key is missing and the result is
                // empty.
                MF_POA_TYPE = GetConfigParamValue("MF_POA_TYPE");
                MF_AUTOALLOCATION_SIP_RTA = GetConfigParamValue("MF_AUTOALLOCATION_SIP_RTA");
                MF_AUTOALLOCATION_SIP_NSE = GetConfigParamValue("MF_AUTOALLOCATION_SIP_NSE");
                MF_AUTOALLOCATION_SIP_BSE = GetConfigParamValue("MF_AUTOALLOCATION_SIP_BSE");
                MF_PREFERRED_EXCHANGE_MODE = GetConfigParamValue("MF_PREFERRED_EXCHANGE_MODE");
                MF_SBFS_NEW_FORMAT = GetConfigParamValue("MF_SBFS_NEW_FORMAT");
                // Maps the stored code to a label. "1" gives "NOFE", "2" gives "FE", "3" gives
                // "FEWITHENTRY", and anything else, including a missing key, gives an empty
                // string. The key is looked up again for each comparison, so a missing key is
                // logged up to three times.
                MF_EUIN_OPTIONS = GetConfigParamValue("MF_EUIN_OPTIONS") == "1" ? "NOFE" : GetConfigParamValue("MF_EUIN_OPTIONS") == "2" ? "FE" : GetConfigParamValue("MF_EUIN_OPTIONS") == "3" ? "FEWITHENTRY" : string.Empty;
                MF_EUIN_ADVISORY_TEXT = GetConfigParamValue("MF_EUIN_ADVISORY_TEXT");
                MF_EUIN_EXECUTION_TEXT = GetConfigParamValue("MF_EUIN_EXECUTION_TEXT");
                MF_SEND_EUINCODE_FOR_EXECUTION_ORDERTYPE = GetConfigParamValue("MF_SEND_EUINCODE_FOR_EXECUTION_ORDERTYPE");
                MF_AUTO_ASSIGN_RTA_MODE = GetConfigParamValue("MF_AUTO_ASSIGN_RTA_MODE");
                MF_SEBI_COLOR_CODE = GetConfigParamValue("MF_SEBI_COLOR_CODE");
                MF_UPDATE_AMFI_NAV_FOR_ALL_MODES = GetConfigParamValue("MF_UPDATE_AMFI_NAV_FOR_ALL_MODES");
                MF_COPY_NSE_NFO_DATE_TO_BSE = GetConfigParamValue("MF_COPY_NSE_NFO_DATE_TO_BSE");
                MF_DPC_FLAG = GetConfigParamValue("MF_DPC_FLAG");
                MF_ADVANCE_SIP_TRANSACTION_TIME = GetConfigParamValue("MF_ADVANCE_SIP_TRANSACTION_TIME");
                MF_ALLUNITS = GetConfigParamValue("MF_ALLUNITS");
                BSE_EXPORT_TRANSACTION_NEWFORMAT = GetConfigParamValue("BSE_EXPORT_TRANSACTION_NEWFORMAT");
                MF_BANK_MANDATE_PROOF_SUBMITTED = GetConfigParamValue("MF_BANK_MANDATE_PROOF_SUBMITTED");
                MF_ADVANCE_SIP_TRANSACTION_TIME = GetConfigParamValue("MF_ADVANCE_SIP_TRANSACTION_TIME");
                // Upper-casing makes the match case-insensitive. "Direct Transfer" gives true,
                // while "DIRECT" or a missing key gives false. This line must stay ahead of the
                // GetRTADirectTransferFlag call below.
                IS_RTA_PAYMENT_MODE_DIRECT_TRANSFER = GetConfigParamValue("MF_RTA_PAYMENT_MODE").ToUpper() == "DIRECT TRANSFER" ? true : false;
                MF_MS_WORD_CHAR = GetConfigParamValue("MF_MS_WORD_CHAR");
                MF_CHAR_TO_REPLACE = GetConfigParamValue("MF_CHAR_TO_REPLACE");

                Auto_EUIN_Mapping = GetConfigParamValue("Auto_EUIN_Mapping");
                RTA_AUTO_EUIN_Code = GetConfigParamValue("RTA_AUTO_EUIN_Code");
                BSE_AUTO_EUIN_Code = GetConfigParamValue("BSE_AUTO_EUIN_Code");
                NSE_AUTO_EUIN_Code = GetConfigParamValue("NSE_AUTO_EUIN_Code");
                // Must come after MF_RTA_ALLOWED_LIST, the BSE and NSE offline statuses and
                // IS_RTA_PAYMENT_MODE_DIRECT_TRANSFER are assigned, because the method reads those
                // fields. It also queries the database. A database error does not stop population;
                // the method returns false instead.
                IS_ONLY_RTA_DIRECT_TRANSFER_MODE = GetRTADirectTransferFlag();
                MF_BSE_PHYSICAL_TRANSACTION_MODE = GetConfigParamValue("MF_BSE_PHYSICAL_TRANSACTION_MODE");
                // A blank or missing value is stored as "0" rather than left empty.
                if (string.IsNullOrWhiteSpace(MF_BSE_PHYSICAL_TRANSACTION_MODE))
                {//We too should ensure that user enters correct and valid char.
                    MF_BSE_PHYSICAL_TRANSACTION_MODE = "0";
                }
                // The license-and-DB lookup replaces the "OFF" initializer.
                MF_BSE_STARMF_ONLINE_MODE = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("MF_BSE_STARMF_ONLINE_MODE");


                MF_BSE_PARK_MF_ORDERS = GetConfigParamValue("MF_BSE_PARK_MF_ORDERS");
                MF_BSE_PARK_ORDERS_POST_CUTOFF = GetConfigParamValue("MF_BSE_PARK_ORDERS_POST_CUTOFF");
                MF_BSE_ORDER_REQUEST_QUEUE = GetConfigParamValue("MF_BSE_ORDER_REQUEST_QUEUE");
                MF_BSE_ORDER_REQUEST_QUEUE_MFD = GetConfigParamValue("MF_BSE_ORDER_REQUEST_QUEUE_MFD");
                // Both loop settings must be present and numeric. Neither has a fallback, so an
                // empty value throws here and the remaining fields are not loaded.
                MF_ONLINE_ORDER_LOOPS = Convert.ToInt32(GetConfigParamValue("MF_ONLINE_ORDER_LOOPS"));
                MF_ONLINE_ORDER_SLEEP_INTERVAL = Convert.ToInt32(GetConfigParamValue("MF_ONLINE_ORDER_SLEEP_INTERVAL"));
                MF_EXCHANGE_START_TIME = GetConfigParamValue("MF_EXCHANGE_START_TIME");

                MF_BSE_MANDATE_REQUEST_QUEUE = GetConfigParamValue("MF_BSE_MANDATE_REQUEST_QUEUE");

                MF_MANDATE_DEFAULT_MONTH_RANGE = GetConfigParamValue("MF_MANDATE_DEFAULT_MONTH_RANGE");
                MF_MANDATETYPE_ISIP_TEXT_FIELD = GetConfigParamValue("MF_MANDATETYPE_ISIP_TEXT_FIELD");
                MF_MANDATETYPE_XSIP_TEXT_FIELD = GetConfigParamValue("MF_MANDATETYPE_XSIP_TEXT_FIELD");
                MF_MANDATETYPE_ESIP_TEXT_FIELD = GetConfigParamValue("MF_MANDATETYPE_ESIP_TEXT_FIELD");

                // Each flag is true only for "ON" in any case, such as "on" or "On". "YES", "1" or
                // a missing key gives false.
                IS_MF_BSE_XSIP_ALLOWED = GetConfigParamValue("MF_BSE_XSIP_ALLOWED").ToUpper() == "ON" ? true : false;
                IS_MF_BSE_ISIP_ALLOWED = GetConfigParamValue("MF_BSE_ISIP_ALLOWED").ToUpper() == "ON" ? true : false;
                IS_MF_BSE_SIP_ALLOWED = GetConfigParamValue("MF_BSE_SIP_ALLOWED").ToUpper() == "ON" ? true : false;
                IS_MF_BSE_NSIP_ALLOWED = GetConfigParamValue("MF_BSE_NSIP_ALLOWED").ToUpper() == "ON" ? true : false;
                MF_BSE_SIPSTARTDATE_MIN_GAP = GetConfigParamValue("MF_BSE_SIPSTARTDATE_MIN_GAP"); // 1-SIP/2-STP/3-SWP/4-ALL
                // A blank or missing value becomes "0", the same treatment
                // MF_BSE_PHYSICAL_TRANSACTION_MODE gets.
                if (string.IsNullOrWhiteSpace(MF_BSE_SIPSTARTDATE_MIN_GAP))
                {//We too should ensure that user enters correct and valid char.
                    MF_BSE_SIPSTARTDATE_MIN_GAP = "0";
                }
                MF_BSE_MANDATE_SERVICE_URL = GetConfigParamValue("MF_BSE_MANDATE_SERVICE_URL");
                MF_BSE_PG_LOGOUT_URL = GetConfigParamValue("MF_BSE_PG_LOGOUT_URL");
                MF_BSE_ORDER_RESPONSE_QUEUE_NAME = GetConfigParamValue("MF_BSE_ORDER_RESPONSE_QUEUE_NAME");

                MFAPI_LOG_ENABLED = GetConfigParamValue("MFAPI_LOG_ENABLED");
                MF_CDS_URL = GetConfigParamValue("MF_CDS_URL");
                // Filled from the key MF_TENANT_ID, whose name differs from the field name.
                MF_CDS_jTenantID = GetConfigParamValue("MF_TENANT_ID");
                MF_TENANT_AUTH_KEY = GetConfigParamValue("MF_TENANT_AUTH_KEY");
                MF_TENANT_API_KEY = GetConfigParamValue("MF_TENANT_API_KEY");

                MF_BSE_ORDER_REQUEST_KAFKA_QUEUE = GetConfigParamValue("MF_BSE_ORDER_REQUEST_KAFKA_QUEUE");
                MF_BSE_ORDER_RESPONSE_KAFKA_QUEUE = GetConfigParamValue("MF_BSE_ORDER_RESPONSE_KAFKA_QUEUE");
            }
            catch (Exception ex)
            {
                // Sets GenericMethods.StartUpFlag to 1 and logs the exception. The bare throw then
                // rethrows it with its original stack trace, so the caller sees the real failing
                // conversion or lookup.
                GenericMethods.StartUpFlag = 1;
                ErrorLog.WriteLog("MFConfigManager.cs", "PopulateConfigParams", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the trimmed value for a key, or an empty string when the key is absent. A
        /// missing key is logged, not thrown, so callers must expect an empty result. For example,
        /// a stored " ON " comes back as "ON", and an absent key comes back as "".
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
                // Logs the missing key and lets the empty default stand. Every
                // PopulateConfigParams lookup of an absent key adds its own log entry.
                ErrorLog.WriteLog("MFConfigManager.cs", "GetConfigParamValue", strKeyName + " does not exist");
            }

            return strKeyValue;
        }

        /// <summary>
        /// Returns true only when RTA is an active exchange with a non-blank allowed list and
        /// direct-transfer payment mode, and no active BSE or NSE exchange is in offline mode. It
        /// reads fields set earlier in PopulateConfigParams, so it must run after them. Any
        /// exception is logged and gives false.
        /// </summary>
        private static bool GetRTADirectTransferFlag()
        {
            bool flag = false;
            try
            {
                // Creates the database from GenericConfigManager.MF_CONN_STRING.
                Database ebDb = DatabaseFactory.CreateDatabase(GenericConfigManager.MF_CONN_STRING, true);
                // Runs stored procedure stp_MFGetMasters with the single positional parameter
                // value 1 and reads only the first table it returns.
                DataSet dsResult = ebDb.ExecuteDataSet("stp_MFGetMasters", 1);
                // A null result, no tables or no rows leaves the flag false without any further
                // checks.
                if (dsResult != null && dsResult.Tables.Count > 0 && dsResult.Tables[0].Rows.Count > 0)
                {
                    // Collects nExchangeCode from every row of the first table. A null or non-int
                    // cell makes Field<int> throw, and the catch turns that into false.
                    List<int> activeXchLst = dsResult.Tables[0].AsEnumerable().Select(x => x.Field<int>("nExchangeCode")).ToList();
                    // Set when any active exchange is in offline mode. BSE alone or NSE alone is
                    // enough to block the flag.
                    bool offlineExchange = false;

                    // This comparison with "ON" is exact, unlike the upper-cased checks in
                    // PopulateConfigParams, so "on" does not count as offline.
                    if (activeXchLst.Contains((int)Enumerations.exchangeCodes.BSE) && MFConfigManager.MF_BSE_OFFLINE_MODE_STATUS == "ON")
                        offlineExchange = true;

                    if (activeXchLst.Contains((int)Enumerations.exchangeCodes.NSE) && MFConfigManager.MF_NSE_OFFLINE_MODE_STATUS == "ON")
                        offlineExchange = true;

                    // Example: with only RTA active, a non-blank allowed list and direct-transfer
                    // mode, the result is true. Adding an active BSE whose offline status is "ON"
                    // makes it false.
                    if (!offlineExchange && activeXchLst.Contains((int)Enumerations.exchangeCodes.RTA) && MFConfigManager.MF_RTA_ALLOWED_LIST.Trim() != "" && MFConfigManager.IS_RTA_PAYMENT_MODE_DIRECT_TRANSFER)
                    {
                        flag = true; ;
                    }
                }
            }
            catch (Exception objException)
            {
                // Logged under the name SetRTADirectTransferFlag. The exception is not rethrown,
                // so PopulateConfigParams continues with false.
                ErrorLog.WriteLog("MFConfigManager.cs", "SetRTADirectTransferFlag", true, objException);
            }
            return flag;
        }
        #endregion
    }
}
