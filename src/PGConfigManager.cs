/*
 * Loads payment-gateway settings from a key/value dictionary into public static fields that the
 * rest of the program reads. A few settings come instead from GenericConfigManager's
 * license-and-database lookup. PopulateConfigParams keeps the dictionary, then reads each key
 * through GetConfigParamValue, which returns the trimmed value or an empty string and logs keys
 * that are absent. Integer settings are parsed inside their own try/catch, so a missing or
 * malformed value falls back to the field's default. The allowed-bank list is first rewritten from
 * short codes to hold codes and then extended with licensed aggregators, so both lists must be
 * loaded before AddAggregatorstoBankList runs.
 */
using System;
using System.Collections.Generic;

namespace LORVETRO.GenericBL
{
    /// <summary>
    /// Keeps every setting in a public static field, so the whole process shares one copy. Values
    /// are only as current as the last PopulateConfigParams call, and before that call the fields
    /// hold their initializers.
    /// </summary>
    public static class PGConfigManager
    {
        /// <summary>
        /// Holds the dictionary passed to PopulateConfigParams by reference, not as a copy. It
        /// stays null until PopulateConfigParams assigns it, and GetConfigParamValue dereferences
        /// it on every call, so no lookup can run before that assignment.
        /// </summary>
        static Dictionary<string, string> dApplicationConfig;
        #region "Constants File Variables"

        /// <summary>
        /// For string fields the initializer lasts only until PopulateConfigParams runs.
        /// GetConfigParamValue returns an empty string for an absent key, and that empty string
        /// replaces the initializer.
        /// </summary>
        public static string PG_MANAGER_ID = string.Empty;
        /// <summary>
        /// Loaded from the key "PGWQueue", not from a key spelled like the field, so search for
        /// that key when tracing where the value comes from.
        /// </summary>
        public static string PG_MSMQ_PATH = string.Empty;
        /// <summary>
        /// Loaded from "PGWMsgCode". PG_PGWMsgCode further down is loaded from the separate key
        /// "PG_PGWMsgCode", so the two fields can hold different values.
        /// </summary>
        public static string PG_MSG_CODE = string.Empty;
        public static string PG_FUNDALLOC_MSGCODE = string.Empty;
        /// <summary>
        /// Loaded from "PayOutMode". PG_PayOutMode is loaded from the separate key "PG_PayOutMode",
        /// so the two may differ.
        /// </summary>
        public static string PG_PAYOUT_MODE = string.Empty;
        public static string PG_LOGFILE_PATH = string.Empty;
        /// <summary>
        /// Loaded from "PGLogFlag", while PG_PGLogFlag reads "PG_PGLogFlag". Each field follows
        /// only its own key.
        /// </summary>
        public static string PG_LOGFLAG_STATUS = string.Empty;
        public static string PG_BACKOFFICE_FLAG = string.Empty;
        public static string PG_LIMITS_FLAG = string.Empty;
        /// <summary>
        /// Loaded from the bare key "PRODUCT", and the periodicity flag below it from the bare key
        /// "PERIODICITY".
        /// </summary>
        public static string PG_FUNDALLOC_PRODUCT_FLAG = string.Empty;
        public static string PG_FUNDALLOC_PERIODICITY_FLAG = string.Empty;
        /// <summary>
        /// Loaded from "PNBSERVER". PG_PNBSERVER is a separate field fed by "PG_PNBSERVER".
        /// </summary>
        public static string PG_PNB_SERVER = string.Empty;
        public static string PG_ATOM_TRANSTYPE = string.Empty;
        public static string PG_ATOM_REQUESTMETHOD = string.Empty;
        /// <summary>
        /// Kept as raw text like most numeric-looking settings here. This class never converts it,
        /// so any parsing happens where the value is used.
        /// </summary>
        public static string PG_FALOOPS_COUNTER = string.Empty;
        public static string PG_FVLOOPS_COUNTER = string.Empty;
        public static string PG_CLIENTCODE_ENCRYPTION_FLAG = string.Empty;
        /// <summary>
        /// Key material is stored exactly as read, trimmed of surrounding whitespace, and is an
        /// empty string when the key is absent.
        /// </summary>
        public static string PG_DES_ENCRYPTION_KEY = string.Empty;
        public static string PG_FED_ENCRYPTION_KEY = string.Empty;
        public static string PG_CITI_ENCRYPTION_KEY = string.Empty;
        public static string PG_BILLDESK_ENCRYPTION_KEY = string.Empty;
        public static string PG_EXCHANGES_ALLOWED = string.Empty;
        public static string FUNDSVIEW_ADD_COLOR = string.Empty;
        public static string FUNDSVIEW_LESS_COLOR = string.Empty;
        public static string PG_WITHDRAWLFUND_FLAG = string.Empty;
        public static string ATOM_MINIMUM_AMOUNT = string.Empty;
        public static string PG_HOLD_EXPIRY_DAYS = string.Empty;
        public static string PG_ING_HOLDCODE = string.Empty;
        public static string PG_ING_OTAC_EXPIRY_TIME = string.Empty;

        /// <summary>
        /// One of the few integer settings. The initializer 3 is also what the catch in
        /// PopulateConfigParams restores when the configured text is missing or not a valid Int32.
        /// </summary>
        public static int OTAC_FAILUREATTEMPTS = 3;
        public static string PG_PROXY_IP = string.Empty;
        /// <summary>
        /// Defaults to 8080, and PopulateConfigParams restores 8080 whenever the configured port
        /// cannot be converted, including when the key is absent.
        /// </summary>
        public static int PG_PROXY_PORT = 8080;
        public static string PG_PROXY_USERNAME = string.Empty;
        public static string PG_PROXY_PWD = string.Empty;
        public static string PG_PNB_PROXY_IP = string.Empty;
        /// <summary>
        /// Same 8080 default and fallback as PG_PROXY_PORT, but filled from "PG_PNB_PROXY_PORT".
        /// </summary>
        public static int PG_PNB_PROXY_PORT = 8080;
        public static string PG_PNB_PROXY_USERNAME = string.Empty;
        public static string PG_PNB_PROXY_PWD = string.Empty;

        /// <summary>
        /// Loaded from "FUND_WITHDRAWAL_CANCELLATION_EXPIRYTIME", which drops the plural S of the
        /// field name.
        /// </summary>
        public static string FUNDS_WITHDRAWAL_CANCELLATION_EXPIRYTIME = string.Empty;
        public static string SIB_BLKREASON_CODE = string.Empty;
        public static string SIB_SERVER_NAME = string.Empty;
        public static string OBC_SERVER_NAME = string.Empty;
        public static string PG_CLIENTWISE_BANKMAPPING = string.Empty;
        public static string PG_OTAC_DISCLAIMER = string.Empty;
        public static string PG_CBI_ENCRYPTION_KEY = string.Empty;
        /// <summary>
        /// After loading this is a comma-separated list. Short bank codes are replaced by hold
        /// codes and licensed aggregators are appended, for example "PNB,HDFC" with ATOMPG licensed
        /// becomes "PNBHOLD,HDFC,ATOMPG".
        /// </summary>
        public static string PG_ALLOWEDBANKS = string.Empty;
        /// <summary>
        /// Read only to decide which aggregator names AddAggregatorstoBankList appends to
        /// PG_ALLOWEDBANKS. It is matched by substring, not split into items.
        /// </summary>
        public static string PG_ALLOWEDAGGREGATORS = string.Empty;
        public static string PG_ALLOW_NON_SYSTEM_PRODUCT = string.Empty;
        public static string PG_MgrStatusFLG = string.Empty;
        public static string PG_LOG_ENABLED = string.Empty;
        public static string PG_MANAGER_RESPONSE_LOGGING = string.Empty;
        public static string PG_LOGIN_REQUEST_DELAY = string.Empty;
        public static string PG_LOGIN_REQUEST_RECONNECT_DELAY = string.Empty;
        public static string PG_LOGIN_RECONNECT_ATTEMPTS = string.Empty;
        /// <summary>
        /// Kept as text. The thread count and sleep interval are not validated or converted here.
        /// </summary>
        public static string PG_THREAD_COUNT = string.Empty;
        public static string PG_THREAD_SLEEP_INTERVAL = string.Empty;
        public static string PG_AllowedProducts = string.Empty;
        public static string PG_URL = string.Empty;
        public static string PG_PGLog = string.Empty;
        public static string PG_DPView = string.Empty;
        public static string PG_MID = string.Empty;
        public static string PG_MPD = string.Empty;
        public static string PG_PayOutMode = string.Empty;
        public static string PG_UI_CULTURE = string.Empty;
        public static string PG_DPAllocationMsgCode = string.Empty;
        public static string PG_DPDeAllocationMsgCode = string.Empty;
        public static string PG_DPHOLDCount = string.Empty;
        public static string PG_DPDefaultBank = string.Empty;
        public static string PG_ICIPGRequestMethod = string.Empty;
        /// <summary>
        /// Loaded from "PG_PGWMsgCode" and independent of PG_MSG_CODE.
        /// </summary>
        public static string PG_PGWMsgCode = string.Empty;
        public static string PG_PGLimitsFlag = string.Empty;
        public static string PG_PNBSERVER = string.Empty;
        public static string PG_PGLogFlag = string.Empty;
        public static string PG_DEPOSIT_UPLOAD_FILEPATH = string.Empty;
        public static string PG_DEPOSIT_UPLOAD_PERIODICITY = string.Empty;
        public static string PG_FVLoops = string.Empty;
        public static string PG_PGWFAMsgCode = string.Empty;
        public static string PG_FALoops = string.Empty;
        public static string PG_PGVersion = string.Empty;
        public static string PG_PGFundAllocPeriodicty = string.Empty;
        public static string PG_AdvRpt = string.Empty;
        public static string PG_DPReportView = string.Empty;
        public static string PG_LienDateSeparator = string.Empty;
        public static string PG_XPLAZA = string.Empty;
        public static string PG_DefaultManagerVersion = string.Empty;
        public static string PG_Reconcile_EligibleTime = string.Empty;
        public static string PG_Reconcile_ScheduleTime = string.Empty;
        public static string PG_PGAdminVersion = string.Empty;
        public static string PG_FVRequestPath = string.Empty;
        /// <summary>
        /// Loaded from the key "DISPLAY_MAPPED_PRODUCTS". This field and the four after it read
        /// keys that do not match their field names.
        /// </summary>
        public static string PG_DisplayProductsMappingAccToBrokerAcc = string.Empty;
        public static string PG_ConfigurableSelectProductDisplayNameForToClientAcnt = string.Empty;
        public static string PG_ConfigurableSelectProductDisplayNameForFundWithdrawal = string.Empty;
        public static string PG_DynamicBankSelectionKeyForToClientAcnt = string.Empty;
        public static string PG_DynamicBankSelectionKeyForFundWithdrawal = string.Empty;
        public static string PG_ALLUSER_LIMIT_UPDATE = string.Empty;
        public static string PG_HDFC_REQUEST_INCLUDERU = string.Empty;
        public static string PG_TransactionCharge = string.Empty;
        public static string PG_TransactionCharge_DisplayName = string.Empty;
        public static string PG_TransactionCharge_Display = string.Empty;
        /// <summary>
        /// Only read from configuration when PG_TransactionCharge_Display is exactly "ON".
        /// Otherwise it is forced to "OFF".
        /// </summary>
        public static string PG_TransactionCharge_Included = string.Empty;
        public static string PRODUCTWISE_FUND_WITHDRAWAL_CUTOFF = string.Empty;
        public static string AUTO_ACCEPTANCE_OF_FUND_WITHDRAWAL = string.Empty;
        public static string AUTO_FUND_WITHDRAWAL_TIMER_INTERVAL = string.Empty;
        public static string FUND_WITHDRAWAL_TOTAL_AMT_VIA_UPLOAD = string.Empty;
        public static string PG_UPDATETRANSACTION_ENABLEALL = string.Empty;
        public static string PG_RECONCILIATIONMENU = string.Empty;
        public static string PG_UBIHOLD_SERVERNAME = string.Empty;
        /// <summary>
        /// Holds "OFF" only until loading. An absent "PNB_NEW_PARAM_FLAG" key leaves an empty
        /// string, so code comparing to "OFF" will not see a match.
        /// </summary>
        public static string PNB_NEW_PARAM_FLAG = "OFF";
        /// <summary>
        /// Loaded from "PG_DUALVERIFICATION_YESBANK". The "OFF" initializer is replaced by an empty
        /// string if that key is absent.
        /// </summary>
        public static string DUALVERIFICATION_YESBANK = "OFF";
        /// <summary>
        /// Button captions are replaced by configuration on load, so an absent key shows an empty
        /// caption rather than the initializer text.
        /// </summary>
        public static string UCOHOLD_PG_BUTTON_CAPTION = "Submit";
        public static string UCOHOLD_DP_BUTTON_CAPTION = "View Holdings";
        public static string SEARCH_BUTTON_CAPTION = "Get Scrip Info";
        public static string DP_ALLOCATION_NEW_STRUCTURE = string.Empty;
        public static string PG_FUNDS_TRANSFER_FROM_DEALER = string.Empty;
        /// <summary>
        /// The "None" initializer likewise gives way to an empty string when "PG_SEPERATOR_AMOUNT"
        /// is missing.
        /// </summary>
        public static string PG_SEPERATOR_AMOUNT = "None";
        public static string PG_SHOW_PG_ACTIVEBANKS_LINK_IN_IWIN = "OFF";
        public static string PG_SIB_CHECKBALANCE = "ON";
        public static string MKTSEG_INSTEAD_OF_PRODUCT_IN_PGAGGREGATOR = "OFF";
        public static string PG_BOB_REQUEST_MESSAGE_ID = string.Empty;
        public static string PG_BOB_REQUEST_HEARTBEAT_MESSAGE_ID = string.Empty;
        public static string PG_BOB_PRIMARY_ACCOUNT_NO = string.Empty;
        public static string PG_BOB_FUNCTION_CODE = string.Empty;
        public static string PG_BOB_HEARTBEAT_FUNCTION_CODE = string.Empty;
        public static string PG_BOB_ACQUIRING_INSTITUTION_IDENTIFICATION_CODE = string.Empty;
        public static string PG_BOB_DC_CONTROLLER_ID = string.Empty;
        public static string PG_BOB_HEARTBEAT_DC_CONTROLLER_ID = string.Empty;
        public static string PG_BOB_BALANCE_INQUIRY_REQUEST_ID = string.Empty;
        public static string PG_BOB_FUND_HOLD_REQUEST_ID = string.Empty;
        public static string PG_BOB_FUND_RELEASE_REQUEST_ID = string.Empty;
        public static string PG_BOB_HEARTBEAT_REQUEST_ID = string.Empty;
        /// <summary>
        /// Integer with the same try/catch fallback as the proxy ports. A missing key or text such
        /// as "abc" leaves it at 20.
        /// </summary>
        public static int PG_BOB_REQUEST_DBPOLL_COUNT = 20;
        /// <summary>
        /// Falls back to 200 on any conversion failure.
        /// </summary>
        public static int PG_BOB_REQUEST_SLEEP_INTERVAL = 200;
        public static int PG_BOB_HEARTBEAT_REQUEST_INTERVAL = 600000; // 10 mins default
        public static string PG_BOB_TCP_IP_ADDRESS = string.Empty;
        /// <summary>
        /// Port 0 is both the initializer and the fallback when "PG_BOB_TCP_IP_PORT" cannot be
        /// parsed.
        /// </summary>
        public static int PG_BOB_TCP_IP_PORT = 0;
        public static string PG_BOB_WRITE_QUEUEPATH = string.Empty;
        public static string PG_BOB_READ_QUEUEPATH = string.Empty;
        /// <summary>
        /// Despite the "N" initializer, this becomes an empty string when its key is absent,
        /// because it is a string read without fallback.
        /// </summary>
        public static string PG_BOB_LOG_ENABLED = "N";
        public static string PG_CHECK_BALANCE_LINK_TEXT = string.Empty;
        public static string PG_BLOCKED_AMOUNT_TEXT = string.Empty;
        public static string PG_AVAILABLE_BALANCE_TEXT = string.Empty;
        public static string PG_BOB_SERVICE_ENABLED = string.Empty;
        /// <summary>
        /// Loaded from the key "BELNOLIA_FUNDTRANSACTION_MAXTRANS", not from a key matching the
        /// field name.
        /// </summary>
        public static string PG_FUND_MAX_TRANSACTION = string.Empty;
        public static string PG_FUNDTRANSFER_PRODUCT_DEFAULT_SEQUENCE_CONFIGURATION = string.Empty;
        public static string PG_FUNDTRANSFER_IPO_OR_MF_PRODUCT_DISPLAY = string.Empty;
        public static string PG_LEDGER_BALANCE_TEXT = string.Empty;
        public static string PG_RELEASABLE_AMOUNT_TEXT = string.Empty;
        public static string PG_BOB_DISPLAY_RELEASABLE_AMOUNT = string.Empty;
        /// <summary>
        /// A string flag, so its "OFF" initializer is replaced by an empty string if
        /// "PG_LIMITUPDATE_RESPONSECHECK_FROM_ODIN" is absent.
        /// </summary>
        public static string PG_LIMITUPDATE_RESPONSECHECK_FROM_ODIN = "OFF";
        /// <summary>
        /// Integer reconnect interval. It keeps 900000 whenever the configured text fails
        /// Convert.ToInt32.
        /// </summary>
        public static int PG_BOB_SERVICE_RECONNECT_INTERVAL = 900000; // 15 mins default
        public static string PG_USERLIST_EXPORT_SERVICE_ENABLED = "OFF";
        public static string PG_BULKUPLOAD_PGLIMITS_FLAG = "OFF";
        /// <summary>
        /// Falls back to 300000 on a missing or malformed value, in the same way as the other
        /// integer settings.
        /// </summary>
        public static int PG_BULKPGLIMITUPLOAD_SLEEP_INTERVAL = 300000; // 5 mins default
        public static string PG_BILLDESK_CHECKSUM_VIA_DLL = "ON";
        /// <summary>
        /// Filled from the license-and-database lookup, not from the dictionary, as are
        /// PG_BOB_AUTO_FUNDHOLD, PG_FUNDS_TRANSFER_FROM_DEALER and PG_ODIN_FUNDINTIMATION_ALLOWED.
        /// </summary>
        public static string PG_BOB_FUNDHOLD_FROM_PGADMIN = "OFF";
        public static string PG_BOB_AUTO_FUNDHOLD = "OFF";
        public static string PG_KOTAK_CHECKSUMCODE = string.Empty;
        public static string PG_ATOM_NEWREQUESTFORMAT = "ON";
        //PG_AXIS_PARAMETERS
        public static string PG_AXIS_REQUEST_MESSAGE_ID = string.Empty;
        public static string PG_AXIS_REQUEST_HEARTBEAT_MESSAGE_ID = string.Empty;
        public static string PG_AXIS_FUNCTION_CODE = string.Empty;
        public static string PG_AXIS_HEARTBEAT_FUNCTION_CODE = string.Empty;
        public static string PG_AXIS_ACQUIRING_INSTITUTION_IDENTIFICATION_CODE = string.Empty;
        public static string PG_AXIS_EXTENDED_PRIMARY_ACCOUNT_NUMBER = string.Empty;
        public static string PG_AXIS_CARD_ACCEPTOR_TERMINAL_ID = string.Empty;
        public static string PG_AXIS_CARD_ACCEPTOR_IDENTIFICATION = string.Empty;
        public static string PG_AXIS_DC_CONTROLLER_ID = string.Empty;
        public static string PG_AXIS_HEARTBEAT_DC_CONTROLLER_ID = string.Empty;
        public static string PG_AXIS_BALANCE_INQUIRY_MESSAGETYPE = string.Empty;
        public static string PG_AXIS_BLOCK_MESSAGETYPE = string.Empty;
        public static string PG_AXIS_UNBLOCK_MESSAGETYPE = string.Empty;
        public static string PG_AXIS_BLOCKID_REASON_CODE = string.Empty;
        public static string PG_AXIS_BLOCKID_ACTIONTYPE = string.Empty;
        public static string PG_AXIS_BLOCKID_REMARKS_FOR_BLOCK = string.Empty;
        public static string PG_AXIS_BLOCKID_REMARKS_FOR_UNBLOCK = string.Empty;
        public static string PG_AXIS_BLOCK_EXPIRY_DATE = string.Empty;
        public static string PG_AXIS_BALANCE_INQUIRY_REQUEST_ID = string.Empty;
        public static string PG_AXIS_FUND_HOLD_REQUEST_ID = string.Empty;
        public static string PG_AXIS_FUND_RELEASE_REQUEST_ID = string.Empty;
        public static string PG_AXIS_HEARTBEAT_REQUEST_ID = string.Empty;
        /// <summary>
        /// The Axis integer settings copy the BOB pattern: poll count 20, sleep 200, heartbeat
        /// 600000, port 0 and reconnect 900000, each restored on a parse failure.
        /// </summary>
        public static int PG_AXIS_REQUEST_DBPOLL_COUNT = 20;
        public static int PG_AXIS_REQUEST_SLEEP_INTERVAL = 200;
        public static int PG_AXIS_HEARTBEAT_REQUEST_INTERVAL = 600000; // 10 mins default
        public static string PG_AXIS_TCP_IP_ADDRESS = string.Empty;
        /// <summary>
        /// Port 0 is kept when "PG_AXIS_TCP_IP_PORT" is absent or not numeric.
        /// </summary>
        public static int PG_AXIS_TCP_IP_PORT = 0;
        public static string PG_AXIS_WRITE_QUEUEPATH = string.Empty;
        public static string PG_AXIS_READ_QUEUEPATH = string.Empty;
        public static string PG_AXIS_LOG_ENABLED = "N";
        public static string PG_AXIS_SERVICE_ENABLED = string.Empty;
        public static int PG_AXIS_SERVICE_RECONNECT_INTERVAL = 900000; // 15 mins default
        /// <summary>
        /// IOB key, IV and signing key are read as plain trimmed strings. An absent key yields an
        /// empty string.
        /// </summary>
        public static string PG_IOB_ENCRYPTION_KEY = string.Empty;
        public static string PG_IOB_ENCRYPTION_IV = string.Empty;
        public static string PG_IOB_SIGNING_KEY = string.Empty;
        public static string PG_IOB_TOKEN_REQUEST_ACTIONCODE = string.Empty;
        public static string PG_IOB_TOKEN_RESPONSE_ACTIONCODE = string.Empty;
        public static string PG_IOB_FUND_TRANSFER_REQUEST_ACTIONCODE = string.Empty;
        public static string PG_IOB_FUND_TRANSFER_RESPONSE_ACTIONCODE = string.Empty;
        public static string PG_IOB_RECONCILIATION_REQUEST_ACTIONCODE = string.Empty;
        public static string PG_IOB_RECONCILIATION_RESPONSE_ACTIONCODE = string.Empty;
        public static string PG_IOB_FEETYPE_CODE = string.Empty;
        public static string PG_IOB_TOKEN_GENERATION_URL = string.Empty;
        public static string PG_DYNAMIC_PERIODICITY = string.Empty;
        public static string PG_AXIS_ENCRYPTION_KEY = string.Empty;
        public static string PG_AXIS_CATEGORYID = string.Empty;
        public static string PG_AXIS_RECONCILATION_ENCRYPTION_KEY = string.Empty;
        public static string PG_UPIHDFC_REMARK = string.Empty;
        public static string PG_UPIHDFC_TRANS_EXPIRY_VALUE = string.Empty;
        public static string PG_UPIHDFC_MERCHANT_CATEGORY_CODE = string.Empty;
        public static string PG_UPIHDFC_MERCHANT_REQUEST_TYPE = string.Empty;
        public static string PG_UPIHDFC_TRANS_INTERVAL_VALUE = string.Empty;
        public static string PG_UPIHDFC_TRANS_TIMEOUT_VALUE = string.Empty;
        public static string PG_UPIHDFC_MERCHANT_KEY = string.Empty;
        public static string PG_UPIHDFC_TRANS_STATUS_QUERY = string.Empty;
        public static string PG_UPIRAZORPAY_KEY = string.Empty;
        public static string PG_UPIRAZORPAY_SECRET = string.Empty;
        public static string PG_UPIRAZORPAY_LOGO_URL = string.Empty;
        public static string PG_RAZORPAY_WEBHOOK = "OFF";
        public static string PG_KOTAK_ENCRYPTION_KEY = string.Empty;
        public static string PG_KOTAK_RECONCILATION_ENCRYPTION_KEY = string.Empty;
        public static string PG_KOTAK_FUNDTRANS_CHECKSUMCODE = string.Empty;
        public static string PG_FED_ENCRYPTION_IV = string.Empty;
        public static string PG_CLIENT_ID_PARAM_ALLOWED = string.Empty;
        /// <summary>
        /// Comes from the license-and-database lookup under the key "ODINFundIntimation", not from
        /// the dictionary.
        /// </summary>
        public static string PG_ODIN_FUNDINTIMATION_ALLOWED = string.Empty;
        public static string PG_FUNDTRANSFER_RESPONSE_THIRDPARTY_URL = string.Empty;
        public static string PG_UAT = string.Empty;
        public static string PG_RALLETIX_SIBHOLD = string.Empty;
        public static string PG_SIB_BLOCKED_EXPIRY_DATE = string.Empty;
        /// <summary>
        /// Loaded from the same key "PG_RALLETIX_SIBHOLD" as PG_RALLETIX_SIBHOLD, so after
        /// PopulateConfigParams both fields hold the same text.
        /// </summary>
        public static string DP_RALLETIX_SIBHOLD= string.Empty;
        public static string WAVE_PRIMARY_PG_OPTION= string.Empty;
        public static string PG_RAZORPAY_BANK_CODE_URL = string.Empty;
        public static string PG_RAZORPAY_VPA_VALIDATION_URL = string.Empty;
        public static string PG_RAZORPAY_USERDETAILS_MODE = string.Empty;
        public static string PG_RAZORPAY_ROUTE_MODE = string.Empty;
        public static string PG_PNBDIRECT_CATEGORYID = string.Empty;
        public static string PG_DOWNTIME_WHEN = string.Empty;
        public static string PG_DOWNTIME_1 = string.Empty;
        public static string PG_DOWNTIME_2 = string.Empty;
        public static string PGW_DOWNTIME_WHEN = string.Empty;
        public static string PGW_DOWNTIME_1 = string.Empty;
        public static string PGW_DOWNTIME_2 = string.Empty;
        public static string PG_EXTERNAL_FUND_TRANSFER_STATUS = string.Empty;
        public static string PG_EXTERNAL_FUND_TRANSFER_URL = string.Empty;
        public static string DP_MULTIDP_URL_OPTION = string.Empty;
        public static string PGDP_NODE_SERVICE_URL = string.Empty;
        public static string DP_AUTO_HOLD_MODE = string.Empty;
        public static string DP_AUTO_HOLD_QUEUEPATH = string.Empty;
        /// <summary>
        /// Loaded from "DP_AUTO_HOLD_SCHEDULED_TIME", and the next field from
        /// "DPAUTOHOLD_SCHEDULAR_DB_POOLING_INTERVAL". Neither key matches its field name.
        /// </summary>
        public static string DP_AUTO_HOLD_SCHEDULEDTIME = string.Empty;
        public static string DP_AUTOHOLD_DBPOOLINGINTERVAL = string.Empty;
        public static string RECONCILIED_FAILED_PG_TXN = string.Empty;
        public static string PG_PAYTM_WEBSITENAME = string.Empty;
        public static string PG_PAYTM_REQ_TYPE = string.Empty;
        public static string PLEDGE_CDSL_SCHEDULAR = string.Empty;
        public static string PG_PAYU_VPA_VALIDATION_URL = string.Empty;
        public static string PG_UPIPAYU_BANKCODE = string.Empty;
        public static string FUND_UPLOAD_HOLD_QUEUEPATH = string.Empty;
        public static string PG_PARTIAL_AMOUNT_DISPLAY = string.Empty;
        /// <summary>
        /// Integer with a 1000 fallback, assigned near the end of PopulateConfigParams.
        /// </summary>
        public static int PG_AXIS_REQUEST_THREAD_INTERVAL = 1000; // 1 second default
        /// <summary>
        /// Loaded from "PG_FUNDTRANSFER_MAX_AMOUNT".
        /// </summary>
        public static string PG_FUND_TRANSFER_MAX_AMT_ALLOWED = string.Empty;
        /// <summary>
        /// The "XTXTV01" initializer is replaced by an empty string when "PG_HDFCEPI_TXNID" is
        /// absent, because GetConfigParamValue does not throw for a missing key.
        /// </summary>
        public static string PG_HDFCEPI_TXNID = "XTXTV01";
        public static string PG_UPIRAZORPAY_VPA_VALIDATE = "" ;
        public static string RrnAsBankRefNo = "OFF";

        #endregion

        /// <summary>
        /// Fills the static fields from dAppConfig. It reads most keys from the dictionary and six
        /// from GenericConfigManager's license-and-database lookup, then builds the combined bank
        /// list. It must be called before any field is read if configured values are wanted.
        /// Calling it again overwrites every field it assigns, and the new dictionary replaces the
        /// old one.
        /// </summary>
        public static void PopulateConfigParams(Dictionary<string, string> dAppConfig)
        {
            // One outer try covers the whole load, so any exception not caught by the per-field
            // integer handlers stops the remaining assignments. Fields already assigned keep their
            // new values, and later fields keep their previous ones.
            try
            {
                // Must come before the first GetConfigParamValue call, because that method reads
                // this field and would fail on null.
                dApplicationConfig = dAppConfig;

                // Each string setting uses the same pattern. Take the trimmed value for the key,
                // or an empty string plus a log entry when the key is absent.
                PG_MANAGER_ID = GetConfigParamValue("PGManagerId");
                PG_MSMQ_PATH = GetConfigParamValue("PGWQueue");
                PG_MSG_CODE = GetConfigParamValue("PGWMsgCode");
                PG_FUNDALLOC_MSGCODE = GetConfigParamValue("PGWFAMsgCode");
                PG_PAYOUT_MODE = GetConfigParamValue("PayOutMode");
                PG_LOGFILE_PATH = GetConfigParamValue("PGLog");
                PG_LOGFLAG_STATUS = GetConfigParamValue("PGLogFlag");
                PG_BACKOFFICE_FLAG = GetConfigParamValue("PGBackoffFlag");
                PG_LIMITS_FLAG = GetConfigParamValue("PGLimitsFlag");
                PG_FUNDALLOC_PRODUCT_FLAG = GetConfigParamValue("PRODUCT");
                PG_FUNDALLOC_PERIODICITY_FLAG = GetConfigParamValue("PERIODICITY");
                PG_PNB_SERVER = GetConfigParamValue("PNBSERVER");
                PG_ATOM_TRANSTYPE = GetConfigParamValue("ATOMPGTransactionType");
                PG_ATOM_REQUESTMETHOD = GetConfigParamValue("ATOMPGRequestMethod");
                PG_FALOOPS_COUNTER = GetConfigParamValue("FALoops");
                PG_FVLOOPS_COUNTER = GetConfigParamValue("FVLoops");
                PG_CLIENTCODE_ENCRYPTION_FLAG = GetConfigParamValue("PG_CLIENTCODE_ENCRYPTION_FLAG");
                PG_DES_ENCRYPTION_KEY = GetConfigParamValue("PG_DES_ENCRYPTION_KEY");
                PG_FED_ENCRYPTION_KEY = GetConfigParamValue("PG_FED_ENCRYPTION_KEY");
                PG_CITI_ENCRYPTION_KEY = GetConfigParamValue("PG_CITI_ENCRYPTION_KEY");
                PG_BILLDESK_ENCRYPTION_KEY = GetConfigParamValue("PG_BILLDESK_ENCRYPTION_KEY");
                PG_EXCHANGES_ALLOWED = GetConfigParamValue("PG_EXCHANGES_ALLOWED");
                FUNDSVIEW_ADD_COLOR = GetConfigParamValue("FVAddColor");
                FUNDSVIEW_LESS_COLOR = GetConfigParamValue("FVLessColor");
                PG_WITHDRAWLFUND_FLAG = GetConfigParamValue("PG_WITHDRAWLFUND_FLAG");
                ATOM_MINIMUM_AMOUNT = GetConfigParamValue("ATOM_MINIMUM_AMOUNT");
                PG_HOLD_EXPIRY_DAYS = GetConfigParamValue("PG_HOLD_EXPIRY_DAYS");
                PG_ING_HOLDCODE = GetConfigParamValue("PG_ING_HOLDCODE");
                PG_ING_OTAC_EXPIRY_TIME = GetConfigParamValue("PG_ING_OTAC_EXPIRY_TIME");

                // Convert.ToInt32 throws on an empty string, non-numeric text or a value outside
                // Int32, and the catch then restores 3. For example, "" or "5x" gives 3, and " 4 "
                // is trimmed to "4" and gives 4.
                try { OTAC_FAILUREATTEMPTS = Convert.ToInt32(GetConfigParamValue("PG_ING_OTAC_FAILUREATTEMPTS")); } catch { OTAC_FAILUREATTEMPTS = 3; }

                PG_PROXY_IP = GetConfigParamValue("PG_PROXY_IP");
                // Same fallback pattern. A missing "PG_PROXY_PORT" returns "", the conversion
                // throws, and the port stays 8080.
                try { PG_PROXY_PORT = Convert.ToInt32(GetConfigParamValue("PG_PROXY_PORT")); } catch { PG_PROXY_PORT = 8080; }
                FUNDS_WITHDRAWAL_CANCELLATION_EXPIRYTIME = GetConfigParamValue("FUND_WITHDRAWAL_CANCELLATION_EXPIRYTIME");

                SIB_BLKREASON_CODE = GetConfigParamValue("PG_SIB_BLKREASON_CODE");
                SIB_SERVER_NAME = GetConfigParamValue("PG_SIB_SERVER_NAME");
                OBC_SERVER_NAME = GetConfigParamValue("PG_OBC_SERVER_NAME");

                PG_PROXY_USERNAME = GetConfigParamValue("PG_PROXY_USERNAME");
                PG_PROXY_PWD = GetConfigParamValue("PG_PROXY_PWD");

                PG_CLIENTWISE_BANKMAPPING = GetConfigParamValue("PG_CLIENTWISE_BANKMAPPING");
                PG_OTAC_DISCLAIMER = GetConfigParamValue("PG_OTAC_DISCLAIMER");
                PG_CBI_ENCRYPTION_KEY = GetConfigParamValue("PG_CBI_ENCRYPTION_KEY");

                PG_PNB_PROXY_IP = GetConfigParamValue("PG_PNB_PROXY_IP");
                try { PG_PNB_PROXY_PORT = Convert.ToInt32(GetConfigParamValue("PG_PNB_PROXY_PORT")); } catch { PG_PNB_PROXY_PORT = 8080; }
                PG_PNB_PROXY_USERNAME = GetConfigParamValue("PG_PNB_PROXY_USERNAME");
                PG_PNB_PROXY_PWD = GetConfigParamValue("PG_PNB_PROXY_PWD");

                PG_MgrStatusFLG = GetConfigParamValue("PG_MgrStatusFLG");
                PG_LOG_ENABLED = GetConfigParamValue("PG_LOG_ENABLED");
                PG_MANAGER_RESPONSE_LOGGING = GetConfigParamValue("PG_MANAGER_RESPONSE_LOGGING");
                PG_LOGIN_REQUEST_DELAY = GetConfigParamValue("PG_LOGIN_REQUEST_DELAY");
                PG_LOGIN_REQUEST_RECONNECT_DELAY = GetConfigParamValue("PG_LOGIN_REQUEST_RECONNECT_DELAY");
                PG_LOGIN_RECONNECT_ATTEMPTS = GetConfigParamValue("PG_LOGIN_RECONNECT_ATTEMPTS");

                PG_THREAD_COUNT = GetConfigParamValue("PG_THREAD_COUNT");
                PG_THREAD_SLEEP_INTERVAL = GetConfigParamValue("PG_THREAD_SLEEP_INTERVAL");

                PG_AllowedProducts = GetConfigParamValue("PG_AllowedProducts");
                PG_URL = GetConfigParamValue("PG_URL");
                PG_PGLog = GetConfigParamValue("PG_PGLog");
                PG_DPView = GetConfigParamValue("PG_DPView");
                PG_MID = GetConfigParamValue("PG_MID");
                PG_MPD = GetConfigParamValue("PG_MPD");
                PG_PayOutMode = GetConfigParamValue("PG_PayOutMode");
                PG_UI_CULTURE = GetConfigParamValue("PG_UI_CULTURE");

                PG_DPAllocationMsgCode = GetConfigParamValue("PG_DPAllocationMsgCode");
                PG_DPDeAllocationMsgCode = GetConfigParamValue("PG_DPDeAllocationMsgCode");
                PG_DPHOLDCount = GetConfigParamValue("PG_DPHOLDCount");
                PG_DPDefaultBank = GetConfigParamValue("PG_DPDefaultBank");

                PG_ICIPGRequestMethod = GetConfigParamValue("PG_ICIPGRequestMethod");
                PG_PGWMsgCode = GetConfigParamValue("PG_PGWMsgCode");
                PG_PGLimitsFlag = GetConfigParamValue("PG_PGLimitsFlag");
                PG_PNBSERVER = GetConfigParamValue("PG_PNBSERVER");
                PG_PGLogFlag = GetConfigParamValue("PG_PGLogFlag");
                PG_DEPOSIT_UPLOAD_FILEPATH = GetConfigParamValue("PG_DEPOSIT_UPLOAD_FILEPATH");
                PG_DEPOSIT_UPLOAD_PERIODICITY = GetConfigParamValue("PG_DEPOSIT_UPLOAD_PERIODICITY");
                PG_FVLoops = GetConfigParamValue("PG_FVLoops");
                PG_PGWFAMsgCode = GetConfigParamValue("PG_PGWFAMsgCode");
                PG_FALoops = GetConfigParamValue("PG_FALoops");
                PG_PGVersion = GetConfigParamValue("PG_PGVersion");
                PG_PGFundAllocPeriodicty = GetConfigParamValue("PG_PGFundAllocPeriodicty");
                PG_AdvRpt = GetConfigParamValue("PG_AdvRpt");
                PG_DPReportView = GetConfigParamValue("PG_DPReportView");
                PG_LienDateSeparator = GetConfigParamValue("PG_LienDateSeparator");
                PG_XPLAZA = GetConfigParamValue("PG_XPLAZA");
                PG_DefaultManagerVersion = GetConfigParamValue("PG_DefaultManagerVersion");
                PG_Reconcile_EligibleTime = GetConfigParamValue("PG_Reconcile_EligibleTime");
                PG_Reconcile_ScheduleTime = GetConfigParamValue("PG_Reconcile_ScheduleTime");
                PG_PGAdminVersion = GetConfigParamValue("PG_PGAdminVersion");
                PG_FVRequestPath = GetConfigParamValue("PG_FVRequestPath");

                // From here the keys differ from the field names, so a renamed key must be changed
                // here, not in the field declaration.
                PG_DisplayProductsMappingAccToBrokerAcc = GetConfigParamValue("DISPLAY_MAPPED_PRODUCTS");
                PG_ConfigurableSelectProductDisplayNameForToClientAcnt = GetConfigParamValue("PG_SELECT_PRODUCT_DISPLAY_NAME_FOR_TOCLIENTACCOUNT");
                PG_ConfigurableSelectProductDisplayNameForFundWithdrawal = GetConfigParamValue("PG_SELECT_PRODUCT_DISPLAY_NAME_FOR_FUNDWITHDRAWAL");
                PG_DynamicBankSelectionKeyForToClientAcnt = GetConfigParamValue("PG_TOCLIENTACCOUNT_BANK_SELECTION");
                PG_DynamicBankSelectionKeyForFundWithdrawal = GetConfigParamValue("PG_FUNDWITHDRAWAL_BANK_SELECTION");

                // Read through the license-and-database lookup, so the bank list is governed by
                // that source and not by the dictionary passed in.
                PG_ALLOWEDBANKS = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("PG_ALLOWEDBANKS");

                // The rewrite runs only for a non-empty list. An empty list stays empty and may
                // still receive aggregators below.
                if (PG_ALLOWEDBANKS != string.Empty)
                {
                    // Splitting on commas does not trim items, and the switch is case-sensitive.
                    // So " PNB" or "pnb" passes through unchanged, while "PNB" becomes "PNBHOLD".
                    string[] lstAllowedBanks = PG_ALLOWEDBANKS.Split(',');
                    for (int i = 0; i < lstAllowedBanks.Length; i++)
                    {
                        // Replaces six short codes with their hold counterparts in place. Items
                        // are matched whole, so "PNBX" is left alone.
                        switch (lstAllowedBanks[i])
                        {
                            case "BOM":
                                lstAllowedBanks[i] = "BOMHOLD";
                                break;
                            case "ING":
                                lstAllowedBanks[i] = "INGHOLD";
                                break;
                            case "PNB":
                                lstAllowedBanks[i] = "PNBHOLD";
                                break;
                            case "CBI":
                                lstAllowedBanks[i] = "CBIHOLD";
                                break;
                            case "OBC":
                                lstAllowedBanks[i] = "OBCHOLD";
                                break;
                            case "SIB":
                                lstAllowedBanks[i] = "SIBHOLD";
                                break;
                            // Any other code, including an empty item from a trailing comma, is
                            // kept as written.
                            default:
                                break;
                        }
                    }
                    // Rejoins in the original order. For example, "BOM,HDFC,SIB" becomes
                    // "BOMHOLD,HDFC,SIBHOLD".
                    PG_ALLOWEDBANKS = string.Join(",", lstAllowedBanks);
                }

                // Must be loaded before AddAggregatorstoBankList, which tests this value.
                PG_ALLOWEDAGGREGATORS = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("PG_ALLOWEDAGGREGATORS");
                PG_ALLOW_NON_SYSTEM_PRODUCT = GetConfigParamValue("PG_ALLOW_NON_SYSTEM_PRODUCT");
                PG_ALLUSER_LIMIT_UPDATE = GetConfigParamValue("PG_ALLUSER_LIMIT_UPDATE");

                // Runs only after both PG_ALLOWEDBANKS has been rewritten and
                // PG_ALLOWEDAGGREGATORS has been read. Moving this call earlier would append to an
                // incomplete list or test an unloaded value.
                AddAggregatorstoBankList();

                PG_HDFC_REQUEST_INCLUDERU = GetConfigParamValue("PG_HDFC_REQUEST_INCLUDERU");


                PG_TransactionCharge = GetConfigParamValue("PG_TransactionCharge");
                PG_TransactionCharge_DisplayName = GetConfigParamValue("PG_TransactionCharge_DisplayName");
                PG_TransactionCharge_Display = GetConfigParamValue("PG_TransactionCharge_Display");
                // The comparison with "ON" is exact and case-sensitive, so "on" or an empty
                // display flag forces Included to "OFF" without reading its key.
                PG_TransactionCharge_Included = PG_TransactionCharge_Display == "ON" ? GetConfigParamValue("PG_TransactionCharge_Included") : "OFF";

                PRODUCTWISE_FUND_WITHDRAWAL_CUTOFF = GetConfigParamValue("PRODUCTWISE_FUND_WITHDRAWAL_CUTOFF");
                AUTO_ACCEPTANCE_OF_FUND_WITHDRAWAL = GetConfigParamValue("AUTO_ACCEPTANCE_OF_FUND_WITHDRAWAL");
                AUTO_FUND_WITHDRAWAL_TIMER_INTERVAL = GetConfigParamValue("AUTO_FUND_WITHDRAWAL_TIMER_INTERVAL");
                FUND_WITHDRAWAL_TOTAL_AMT_VIA_UPLOAD = GetConfigParamValue("FUND_WITHDRAWAL_TOTAL_AMT_VIA_UPLOAD");

                PG_UPDATETRANSACTION_ENABLEALL = GetConfigParamValue("PG_UPDATETRANSACTION_ALL");
                PG_RECONCILIATIONMENU = GetConfigParamValue("PG_RECONCILIATION");

                PG_UBIHOLD_SERVERNAME = GetConfigParamValue("PG_UBIHOLD_SERVER_NAME");
                DUALVERIFICATION_YESBANK = GetConfigParamValue("PG_DUALVERIFICATION_YESBANK");

                UCOHOLD_PG_BUTTON_CAPTION = GetConfigParamValue("UCOHOLD_PG_BUTTON_CAPTION");
                UCOHOLD_DP_BUTTON_CAPTION = GetConfigParamValue("UCOHOLD_DP_BUTTON_CAPTION");
                SEARCH_BUTTON_CAPTION = GetConfigParamValue("SEARCH_BUTTON_CAPTION");

                DP_ALLOCATION_NEW_STRUCTURE = GetConfigParamValue("DP_ALLOCATION_NEW_STRUCTURE");
                PNB_NEW_PARAM_FLAG = GetConfigParamValue("PNB_NEW_PARAM_FLAG");

                // One of the license-and-database settings, read under
                // "FUNDS_TRANSFER_FROM_DEALER".
                PG_FUNDS_TRANSFER_FROM_DEALER = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("FUNDS_TRANSFER_FROM_DEALER");
                PG_SEPERATOR_AMOUNT = GetConfigParamValue("PG_SEPERATOR_AMOUNT");
                PG_SHOW_PG_ACTIVEBANKS_LINK_IN_IWIN = GetConfigParamValue("PG_SHOW_PG_ACTIVEBANKS_LINK_IN_IWIN");
                PG_SIB_CHECKBALANCE = GetConfigParamValue("PG_SIB_CHECKBALANCE");


                MKTSEG_INSTEAD_OF_PRODUCT_IN_PGAGGREGATOR = GetConfigParamValue("MKTSEG_INSTEAD_OF_PRODUCT_IN_PGAGGREGATOR");
                PG_BOB_REQUEST_MESSAGE_ID = GetConfigParamValue("PG_BOB_REQUEST_MESSAGE_ID");
                PG_BOB_REQUEST_HEARTBEAT_MESSAGE_ID = GetConfigParamValue("PG_BOB_REQUEST_HEARTBEAT_MESSAGE_ID");
                PG_BOB_PRIMARY_ACCOUNT_NO = GetConfigParamValue("PG_BOB_PRIMARY_ACCOUNT_NO");
                PG_BOB_FUNCTION_CODE = GetConfigParamValue("PG_BOB_FUNCTION_CODE");
                PG_BOB_HEARTBEAT_FUNCTION_CODE = GetConfigParamValue("PG_BOB_HEARTBEAT_FUNCTION_CODE");
                PG_BOB_ACQUIRING_INSTITUTION_IDENTIFICATION_CODE = GetConfigParamValue("PG_BOB_ACQUIRING_INSTITUTION_IDENTIFICATION_CODE");
                PG_BOB_DC_CONTROLLER_ID = GetConfigParamValue("PG_BOB_DC_CONTROLLER_ID");
                PG_BOB_HEARTBEAT_DC_CONTROLLER_ID = GetConfigParamValue("PG_BOB_HEARTBEAT_DC_CONTROLLER_ID");
                PG_BOB_BALANCE_INQUIRY_REQUEST_ID = GetConfigParamValue("PG_BOB_BALANCE_INQUIRY_REQUEST_ID");
                PG_BOB_FUND_HOLD_REQUEST_ID = GetConfigParamValue("PG_BOB_FUND_HOLD_REQUEST_ID");
                PG_BOB_FUND_RELEASE_REQUEST_ID = GetConfigParamValue("PG_BOB_FUND_RELEASE_REQUEST_ID");
                PG_BOB_HEARTBEAT_REQUEST_ID = GetConfigParamValue("PG_BOB_HEARTBEAT_REQUEST_ID");
                // Each BOB integer has its own try/catch, so one bad value resets only that field
                // and the load continues.
                try { PG_BOB_REQUEST_DBPOLL_COUNT = Convert.ToInt32(GetConfigParamValue("PG_BOB_REQUEST_DBPOLL_COUNT")); } catch { PG_BOB_REQUEST_DBPOLL_COUNT = 20; }
                try { PG_BOB_REQUEST_SLEEP_INTERVAL = Convert.ToInt32(GetConfigParamValue("PG_BOB_REQUEST_SLEEP_INTERVAL")); } catch { PG_BOB_REQUEST_SLEEP_INTERVAL = 200; }
                try { PG_BOB_HEARTBEAT_REQUEST_INTERVAL = Convert.ToInt32(GetConfigParamValue("PG_BOB_HEARTBEAT_REQUEST_INTERVAL")); } catch { PG_BOB_HEARTBEAT_REQUEST_INTERVAL = 600000; }

                PG_BOB_TCP_IP_ADDRESS = GetConfigParamValue("PG_BOB_TCP_IP_ADDRESS");
                // A missing or invalid port leaves 0, which consumers receive as a real value.
                try { PG_BOB_TCP_IP_PORT = Convert.ToInt32(GetConfigParamValue("PG_BOB_TCP_IP_PORT")); } catch { PG_BOB_TCP_IP_PORT = 0; }
                PG_BOB_WRITE_QUEUEPATH = GetConfigParamValue("PG_BOB_WRITE_QUEUEPATH");
                PG_BOB_READ_QUEUEPATH = GetConfigParamValue("PG_BOB_READ_QUEUEPATH");
                PG_BOB_LOG_ENABLED = GetConfigParamValue("PG_BOB_LOG_ENABLED");
                PG_CHECK_BALANCE_LINK_TEXT = GetConfigParamValue("PG_CHECK_BALANCE_LINK_TEXT");
                PG_BLOCKED_AMOUNT_TEXT = GetConfigParamValue("PG_BLOCKED_AMOUNT_TEXT");
                PG_AVAILABLE_BALANCE_TEXT = GetConfigParamValue("PG_AVAILABLE_BALANCE_TEXT");
                PG_BOB_SERVICE_ENABLED = GetConfigParamValue("PG_BOB_SERVICE_ENABLED");
                // Note the key name. The field is filled from "BELNOLIA_FUNDTRANSACTION_MAXTRANS".
                PG_FUND_MAX_TRANSACTION = GetConfigParamValue("BELNOLIA_FUNDTRANSACTION_MAXTRANS");
                PG_FUNDTRANSFER_PRODUCT_DEFAULT_SEQUENCE_CONFIGURATION = GetConfigParamValue("PG_FUNDTRANSFER_PRODUCT_DEFAULT_SEQUENCE_CONFIGURATION");
                PG_FUNDTRANSFER_IPO_OR_MF_PRODUCT_DISPLAY = GetConfigParamValue("PG_FUNDTRANSFER_IPO_OR_MF_PRODUCT_DISPLAY");

                PG_LEDGER_BALANCE_TEXT = GetConfigParamValue("PG_LEDGER_BALANCE_TEXT");
                PG_RELEASABLE_AMOUNT_TEXT = GetConfigParamValue("PG_RELEASABLE_AMOUNT_TEXT");
                PG_BOB_DISPLAY_RELEASABLE_AMOUNT = GetConfigParamValue("PG_BOB_DISPLAY_RELEASABLE_AMOUNT");

                PG_LIMITUPDATE_RESPONSECHECK_FROM_ODIN = GetConfigParamValue("PG_LIMITUPDATE_RESPONSECHECK_FROM_ODIN");

                // Falls back to 900000 for this field only.
                try { PG_BOB_SERVICE_RECONNECT_INTERVAL = Convert.ToInt32(GetConfigParamValue("PG_BOB_SERVICE_RECONNECT_INTERVAL")); } catch { PG_BOB_SERVICE_RECONNECT_INTERVAL = 900000; }

                PG_USERLIST_EXPORT_SERVICE_ENABLED = GetConfigParamValue("PG_USERLIST_EXPORT_SERVICE_ENABLED");

                PG_BULKUPLOAD_PGLIMITS_FLAG = GetConfigParamValue("PG_BULKUPLOAD_PGLIMITS_FLAG");
                // Falls back to 300000 when the interval text cannot be converted.
                try { PG_BULKPGLIMITUPLOAD_SLEEP_INTERVAL = Convert.ToInt32(GetConfigParamValue("PG_BULKPGLIMITUPLOAD_SLEEP_INTERVAL")); } catch { PG_BULKPGLIMITUPLOAD_SLEEP_INTERVAL = 300000; }

                PG_BILLDESK_CHECKSUM_VIA_DLL = GetConfigParamValue("PG_BILLDESK_CHECKSUM_VIA_DLL");

                // These two fund-hold flags bypass the dictionary and come from the
                // license-and-database lookup.
                PG_BOB_FUNDHOLD_FROM_PGADMIN = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("BOB_FUNDHOLD_FROM_PGADMIN");
                PG_BOB_AUTO_FUNDHOLD = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("BOB_AUTO_FUNDHOLD");


                PG_KOTAK_CHECKSUMCODE = GetConfigParamValue("PG_KOTAK_CHECKSUMCODE");
                PG_ATOM_NEWREQUESTFORMAT = GetConfigParamValue("PG_ATOM_NEWREQUESTFORMAT");
                //PG_AXIS_PARAMETERS
                PG_AXIS_REQUEST_MESSAGE_ID = GetConfigParamValue("PG_AXIS_REQUEST_MESSAGE_ID");
                PG_AXIS_REQUEST_HEARTBEAT_MESSAGE_ID = GetConfigParamValue("PG_AXIS_REQUEST_HEARTBEAT_MESSAGE_ID");
                PG_AXIS_FUNCTION_CODE = GetConfigParamValue("PG_AXIS_FUNCTION_CODE");
                PG_AXIS_HEARTBEAT_FUNCTION_CODE = GetConfigParamValue("PG_AXIS_HEARTBEAT_FUNCTION_CODE");
                PG_AXIS_ACQUIRING_INSTITUTION_IDENTIFICATION_CODE = GetConfigParamValue("PG_AXIS_ACQUIRING_INSTITUTION_IDENTIFICATION_CODE");
                PG_AXIS_EXTENDED_PRIMARY_ACCOUNT_NUMBER = GetConfigParamValue("PG_AXIS_EXTENDED_PRIMARY_ACCOUNT_NUMBER");
                PG_AXIS_CARD_ACCEPTOR_TERMINAL_ID = GetConfigParamValue("PG_AXIS_CARD_ACCEPTOR_TERMINAL_ID");
                PG_AXIS_CARD_ACCEPTOR_IDENTIFICATION = GetConfigParamValue("PG_AXIS_CARD_ACCEPTOR_IDENTIFICATION");
                PG_AXIS_DC_CONTROLLER_ID = GetConfigParamValue("PG_AXIS_DC_CONTROLLER_ID");
                PG_AXIS_HEARTBEAT_DC_CONTROLLER_ID = GetConfigParamValue("PG_AXIS_HEARTBEAT_DC_CONTROLLER_ID");
                PG_AXIS_BALANCE_INQUIRY_MESSAGETYPE = GetConfigParamValue("PG_AXIS_BALANCE_INQUIRY_MESSAGETYPE");
                PG_AXIS_BLOCK_MESSAGETYPE = GetConfigParamValue("PG_AXIS_BLOCK_MESSAGETYPE");
                PG_AXIS_UNBLOCK_MESSAGETYPE = GetConfigParamValue("PG_AXIS_UNBLOCK_MESSAGETYPE");
                PG_AXIS_BLOCKID_REASON_CODE = GetConfigParamValue("PG_AXIS_BLOCKID_REASON_CODE");
                PG_AXIS_BLOCKID_ACTIONTYPE = GetConfigParamValue("PG_AXIS_BLOCKID_ACTIONTYPE");
                PG_AXIS_BLOCKID_REMARKS_FOR_BLOCK = GetConfigParamValue("PG_AXIS_BLOCKID_REMARKS_FOR_BLOCK");
                PG_AXIS_BLOCKID_REMARKS_FOR_UNBLOCK = GetConfigParamValue("PG_AXIS_BLOCKID_REMARKS_FOR_UNBLOCK");
                PG_AXIS_BLOCK_EXPIRY_DATE = GetConfigParamValue("PG_AXIS_BLOCK_EXPIRY_DATE");
                PG_AXIS_BALANCE_INQUIRY_REQUEST_ID = GetConfigParamValue("PG_AXIS_BALANCE_INQUIRY_REQUEST_ID");
                PG_AXIS_FUND_HOLD_REQUEST_ID = GetConfigParamValue("PG_AXIS_FUND_HOLD_REQUEST_ID");
                PG_AXIS_FUND_RELEASE_REQUEST_ID = GetConfigParamValue("PG_AXIS_FUND_RELEASE_REQUEST_ID");
                PG_AXIS_HEARTBEAT_REQUEST_ID = GetConfigParamValue("PG_AXIS_HEARTBEAT_REQUEST_ID");
                // Same per-field integer handling as BOB. For example, a configured "abc" poll
                // count leaves 20 and the load continues.
                try { PG_AXIS_REQUEST_DBPOLL_COUNT = Convert.ToInt32(GetConfigParamValue("PG_AXIS_REQUEST_DBPOLL_COUNT")); } catch { PG_AXIS_REQUEST_DBPOLL_COUNT = 20; }
                try { PG_AXIS_REQUEST_SLEEP_INTERVAL = Convert.ToInt32(GetConfigParamValue("PG_AXIS_REQUEST_SLEEP_INTERVAL")); } catch { PG_AXIS_REQUEST_SLEEP_INTERVAL = 200; }
                try { PG_AXIS_HEARTBEAT_REQUEST_INTERVAL = Convert.ToInt32(GetConfigParamValue("PG_AXIS_HEARTBEAT_REQUEST_INTERVAL")); } catch { PG_AXIS_HEARTBEAT_REQUEST_INTERVAL = 600000; }
                PG_AXIS_TCP_IP_ADDRESS = GetConfigParamValue("PG_AXIS_TCP_IP_ADDRESS");
                // Port 0 again serves as the fallback for an unparsable Axis port.
                try { PG_AXIS_TCP_IP_PORT = Convert.ToInt32(GetConfigParamValue("PG_AXIS_TCP_IP_PORT")); } catch { PG_AXIS_TCP_IP_PORT = 0; }
                PG_AXIS_WRITE_QUEUEPATH = GetConfigParamValue("PG_AXIS_WRITE_QUEUEPATH");
                PG_AXIS_READ_QUEUEPATH = GetConfigParamValue("PG_AXIS_READ_QUEUEPATH");
                PG_AXIS_LOG_ENABLED = GetConfigParamValue("PG_AXIS_LOG_ENABLED");
                PG_AXIS_SERVICE_ENABLED = GetConfigParamValue("PG_AXIS_SERVICE_ENABLED");
                try { PG_AXIS_SERVICE_RECONNECT_INTERVAL = Convert.ToInt32(GetConfigParamValue("PG_AXIS_SERVICE_RECONNECT_INTERVAL")); } catch { PG_AXIS_SERVICE_RECONNECT_INTERVAL = 900000; }
                PG_IOB_ENCRYPTION_KEY = GetConfigParamValue("PG_IOB_ENCRYPTION_KEY");
                PG_IOB_ENCRYPTION_IV = GetConfigParamValue("PG_IOB_ENCRYPTION_IV");
                PG_IOB_SIGNING_KEY = GetConfigParamValue("PG_IOB_SIGNING_KEY");
                PG_IOB_TOKEN_REQUEST_ACTIONCODE = GetConfigParamValue("PG_IOB_TOKEN_REQUEST_ACTIONCODE");
                PG_IOB_TOKEN_RESPONSE_ACTIONCODE = GetConfigParamValue("PG_IOB_TOKEN_RESPONSE_ACTIONCODE");
                PG_IOB_FUND_TRANSFER_REQUEST_ACTIONCODE = GetConfigParamValue("PG_IOB_FUND_TRANSFER_REQUEST_ACTIONCODE");
                PG_IOB_FUND_TRANSFER_RESPONSE_ACTIONCODE = GetConfigParamValue("PG_IOB_FUND_TRANSFER_RESPONSE_ACTIONCODE");
                PG_IOB_RECONCILIATION_REQUEST_ACTIONCODE = GetConfigParamValue("PG_IOB_RECONCILIATION_REQUEST_ACTIONCODE");
                PG_IOB_RECONCILIATION_RESPONSE_ACTIONCODE = GetConfigParamValue("PG_IOB_RECONCILIATION_RESPONSE_ACTIONCODE");
                PG_IOB_FEETYPE_CODE = GetConfigParamValue("PG_IOB_FEETYPE_CODE");
                PG_IOB_TOKEN_GENERATION_URL = GetConfigParamValue("PG_IOB_TOKEN_GENERATION_URL");
                PG_DYNAMIC_PERIODICITY = GetConfigParamValue("PG_DYNAMIC_PERIODICITY");
                PG_AXIS_ENCRYPTION_KEY = GetConfigParamValue("PG_AXIS_ENCRYPTION_KEY");
                PG_AXIS_CATEGORYID = GetConfigParamValue("PG_AXIS_CATEGORYID");
                PG_AXIS_RECONCILATION_ENCRYPTION_KEY = GetConfigParamValue("PG_AXIS_RECONCILATION_ENCRYPTION_KEY");
                PG_UPIHDFC_REMARK = GetConfigParamValue("PG_UPIHDFC_REMARK");
                PG_UPIHDFC_TRANS_EXPIRY_VALUE = GetConfigParamValue("PG_UPIHDFC_TRANS_EXPIRY_VALUE");
                PG_UPIHDFC_MERCHANT_CATEGORY_CODE = GetConfigParamValue("PG_UPIHDFC_MERCHANT_CATEGORY_CODE");
                PG_UPIHDFC_MERCHANT_REQUEST_TYPE = GetConfigParamValue("PG_UPIHDFC_MERCHANT_REQUEST_TYPE");
                PG_UPIHDFC_TRANS_INTERVAL_VALUE = GetConfigParamValue("PG_UPIHDFC_TRANS_INTERVAL_VALUE");
                PG_UPIHDFC_TRANS_TIMEOUT_VALUE = GetConfigParamValue("PG_UPIHDFC_TRANS_TIMEOUT_VALUE");
                PG_UPIHDFC_MERCHANT_KEY = GetConfigParamValue("PG_UPIHDFC_MERCHANT_KEY");
                PG_UPIHDFC_TRANS_STATUS_QUERY = GetConfigParamValue("PG_UPIHDFC_TRANS_STATUS_QUERY");
                PG_UPIRAZORPAY_KEY = GetConfigParamValue("PG_UPIRAZORPAY_KEY");
                PG_UPIRAZORPAY_SECRET = GetConfigParamValue("PG_UPIRAZORPAY_SECRET");
                PG_UPIRAZORPAY_LOGO_URL = GetConfigParamValue("PG_UPIRAZORPAY_LOGO_URL");
                PG_RAZORPAY_WEBHOOK = GetConfigParamValue("PG_RAZORPAY_WEBHOOK");
                PG_KOTAK_ENCRYPTION_KEY = GetConfigParamValue("PG_KOTAK_ENCRYPTION_KEY");
                PG_KOTAK_RECONCILATION_ENCRYPTION_KEY = GetConfigParamValue("PG_KOTAK_RECONCILATION_ENCRYPTION_KEY");
                PG_KOTAK_FUNDTRANS_CHECKSUMCODE = GetConfigParamValue("PG_KOTAK_FUNDTRANS_CHECKSUMCODE");
                PG_CLIENT_ID_PARAM_ALLOWED = GetConfigParamValue("PG_CLIENT_ID_PARAM_ALLOWED");
                // Read from the license-and-database lookup with the key "ODINFundIntimation".
                PG_ODIN_FUNDINTIMATION_ALLOWED = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("ODINFundIntimation");
                PG_FUNDTRANSFER_RESPONSE_THIRDPARTY_URL = GetConfigParamValue("PG_FUNDTRANSFER_RESPONSE_THIRDPARTY_URL");
                PG_FED_ENCRYPTION_IV = GetConfigParamValue("PG_FED_ENCRYPTION_IV");
                PG_UAT = GetConfigParamValue("PG_UAT");
                PG_RALLETIX_SIBHOLD = GetConfigParamValue("PG_RALLETIX_SIBHOLD");
                PG_SIB_BLOCKED_EXPIRY_DATE = GetConfigParamValue("PG_SIB_BLOCKED_EXPIRY_DATE");
                // Deliberately the same key as the line before, which makes the DP field mirror
                // the PG value.
                DP_RALLETIX_SIBHOLD = GetConfigParamValue("PG_RALLETIX_SIBHOLD");

                WAVE_PRIMARY_PG_OPTION = GetConfigParamValue("WAVE_PRIMARY_PG_OPTION");
                PG_RAZORPAY_BANK_CODE_URL = GetConfigParamValue("PG_RAZORPAY_BANK_CODE_URL");
                PG_RAZORPAY_VPA_VALIDATION_URL = GetConfigParamValue("PG_RAZORPAY_VPA_VALIDATION_URL");
                PG_RAZORPAY_USERDETAILS_MODE = GetConfigParamValue("PG_RAZORPAY_USERDETAILS_MODE");
                PG_RAZORPAY_ROUTE_MODE = GetConfigParamValue("PG_RAZORPAY_ROUTE_MODE");
                PG_PNBDIRECT_CATEGORYID = GetConfigParamValue("PG_PNBDIRECT_CATEGORYID");

                PG_DOWNTIME_WHEN = GetConfigParamValue("PG_DOWNTIME_WHEN");
                PG_DOWNTIME_1 = GetConfigParamValue("PG_DOWNTIME_1");
                PG_DOWNTIME_2 = GetConfigParamValue("PG_DOWNTIME_2");
                PGW_DOWNTIME_WHEN = GetConfigParamValue("PGW_DOWNTIME_WHEN");
                PGW_DOWNTIME_1 = GetConfigParamValue("PGW_DOWNTIME_1");
                PGW_DOWNTIME_2 = GetConfigParamValue("PGW_DOWNTIME_2");
                PG_EXTERNAL_FUND_TRANSFER_STATUS = GetConfigParamValue("PG_EXTERNAL_FUND_TRANSFER_STATUS");
                PG_EXTERNAL_FUND_TRANSFER_URL = GetConfigParamValue("PG_EXTERNAL_FUND_TRANSFER_URL");
                DP_MULTIDP_URL_OPTION = GetConfigParamValue("DP_MULTIDP_URL_OPTION");
                PGDP_NODE_SERVICE_URL = GetConfigParamValue("PGDP_NODE_SERVICE_URL");
                DP_AUTO_HOLD_MODE = GetConfigParamValue("DP_AUTO_HOLD_MODE");
                DP_AUTO_HOLD_QUEUEPATH = GetConfigParamValue("DP_AUTO_HOLD_QUEUEPATH");
                // Key names diverge from field names here and on the next line.
                DP_AUTO_HOLD_SCHEDULEDTIME = GetConfigParamValue("DP_AUTO_HOLD_SCHEDULED_TIME");
                DP_AUTOHOLD_DBPOOLINGINTERVAL = GetConfigParamValue("DPAUTOHOLD_SCHEDULAR_DB_POOLING_INTERVAL");

                RECONCILIED_FAILED_PG_TXN = GetConfigParamValue("RECONCILIED_FAILED_PG_TXN");
                PG_PAYTM_WEBSITENAME = GetConfigParamValue("PG_PAYTM_WEBSITENAME");
                PG_PAYTM_REQ_TYPE = GetConfigParamValue("PG_PAYTM_REQ_TYPE");

                PLEDGE_CDSL_SCHEDULAR = GetConfigParamValue("PLEDGE_CDSL_SCHEDULAR");
                PG_PAYU_VPA_VALIDATION_URL = GetConfigParamValue("PG_PAYU_VPA_VALIDATION_URL");
                PG_UPIPAYU_BANKCODE = GetConfigParamValue("PG_UPIPAYU_BANKCODE");
                FUND_UPLOAD_HOLD_QUEUEPATH = GetConfigParamValue("FUND_UPLOAD_HOLD_QUEUEPATH");

                PG_PARTIAL_AMOUNT_DISPLAY = GetConfigParamValue("PG_PARTIAL_AMOUNT_DISPLAY");
                
                // Integer fallback to 1000, handled like the other integer settings.
                try { PG_AXIS_REQUEST_THREAD_INTERVAL = Convert.ToInt32(GetConfigParamValue("PG_AXIS_REQUEST_THREAD_INTERVAL")); } catch { PG_AXIS_REQUEST_THREAD_INTERVAL = 1000; }
                PG_FUND_TRANSFER_MAX_AMT_ALLOWED = GetConfigParamValue("PG_FUNDTRANSFER_MAX_AMOUNT");
                // The catch restores "XTXTV01" only if the lookup itself throws. An absent key
                // still returns and assigns an empty string.
                try { PG_HDFCEPI_TXNID = GetConfigParamValue("PG_HDFCEPI_TXNID");} catch { PG_HDFCEPI_TXNID = "XTXTV01"; }
                PG_UPIRAZORPAY_VPA_VALIDATE = GetConfigParamValue("PG_UPIRAZORPAY_VPA_VALIDATE");
                // Last assignment. Reaching it means the load completed without an unhandled
                // exception.
                RrnAsBankRefNo = GetConfigParamValue("RrnAsBankRefNo");
            }
            catch (Exception exPG)
            {
                // Sets the startup flag to 1 before logging, so other code can see that loading
                // failed even though the exception is also rethrown.
                GenericMethods.StartUpFlag = 1;
                // Logs the exception under this file and method name, with
                // GenericConfigManager.EXCEPTION_STACKTRACE_STATUS passed along to the logger.
                ErrorLog.WriteLog("PGConfigManager.cs", "PopulateConfigParams", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, exPG);
                // A bare throw rethrows the same exception with its original stack trace, so the
                // caller still receives the failure.
                throw;
            }
        }

        /// <summary>
        /// Appends each licensed aggregator to PG_ALLOWEDBANKS with a leading comma, then strips a
        /// single leading comma left when the bank list started empty. The appended order is always
        /// ATOMPG, TechView1, RAZORPAY, PAYTM, PAYU, whatever the order in PG_ALLOWEDAGGREGATORS.
        /// </summary>
        private static void AddAggregatorstoBankList()
        {
            // Contains is a case-sensitive substring test, so "atompg" does not match, and any
            // aggregator text containing "ATOMPG" does.
            if (PG_ALLOWEDAGGREGATORS.Contains("ATOMPG"))
            {
                // Appending with a leading comma keeps the list comma-separated when banks were
                // present. For example, "PNBHOLD" becomes "PNBHOLD,ATOMPG".
                PG_ALLOWEDBANKS = PG_ALLOWEDBANKS + ",ATOMPG";
            }

            // Each aggregator is tested independently, so several can be appended in one call.
            if (PG_ALLOWEDAGGREGATORS.Contains("TechView1"))
            {
                PG_ALLOWEDBANKS = PG_ALLOWEDBANKS + ",TechView1";
            }

            // RAZORPAY is appended under the same substring rule.
            if (PG_ALLOWEDAGGREGATORS.Contains("RAZORPAY"))
            {
                PG_ALLOWEDBANKS = PG_ALLOWEDBANKS + ",RAZORPAY";
            }

            // PAYTM follows the same pattern.
            if (PG_ALLOWEDAGGREGATORS.Contains("PAYTM"))
            {
                PG_ALLOWEDBANKS = PG_ALLOWEDBANKS + ",PAYTM";
            }

            // PAYU is tested last, so it is always placed at the end when present.
            if (PG_ALLOWEDAGGREGATORS.Contains("PAYU"))
            {
                PG_ALLOWEDBANKS = PG_ALLOWEDBANKS + ",PAYU";
            }

            // Only the case of an initially empty bank list produces a leading comma. For example,
            // "" with "PAYTM,PAYU" licensed builds ",PAYTM,PAYU".
            if (PG_ALLOWEDBANKS.StartsWith(","))
            {
                // Removes that single leading comma, so ",PAYTM,PAYU" becomes "PAYTM,PAYU". If
                // nothing was appended, an empty list stays empty.
                PG_ALLOWEDBANKS = PG_ALLOWEDBANKS.Remove(0, 1);
            }
        }

        /// <summary>
        /// Looks up one key in dApplicationConfig and returns its value with surrounding whitespace
        /// trimmed. An absent key returns an empty string and is logged rather than thrown.
        /// </summary>
        private static string GetConfigParamValue(string strKeyName)
        {
            // Starts empty, so an absent key yields "" instead of null. Callers compare to
            // string.Empty and call string methods on the result.
            string strValue = string.Empty;
            // The existence check uses the key with surrounding whitespace trimmed.
            if (dApplicationConfig.ContainsKey(strKeyName.Trim()))
            {
                // The stored value is converted with ToString and trimmed, so a configured " ON "
                // comes back as "ON".
                strValue = dApplicationConfig[strKeyName].ToString().Trim();
            }
            else
            {
                // A missing key is logged once per lookup, and the caller then receives an empty
                // string.
                ErrorLog.WriteLog("PGConfigManager.cs", "GetConfigParamValue", strKeyName + " does not exist");
            }
            // Returns the trimmed value, or "" when the key was not found.
            return strValue;
        }
    }
}
