/*
 * Holds the application's settings as public static fields that the rest of the program reads
 * directly. The static constructor gives every field a starting value. PopulateConfigParams then
 * receives a key-to-value dictionary, keeps it in dApplicationConfig and copies entries into
 * fields through GetConfigParamValue. Along the way it converts numbers, applies fallbacks,
 * decrypts some entries with AESEncodeDecode, and takes some values from GenericConfigManager or
 * from application settings instead. PopulateNokiaStyles reads the XML file named by
 * NOKIA_STYLEXML_FILEPATH, so it has to run after PopulateConfigParams has set that path. On any
 * failure both loaders set GenericMethods.StartUpFlag to 1, log and rethrow, and fields assigned
 * before the failure keep their new values.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Collections;
using System.Configuration;
using System.Security.Cryptography;

namespace LORVETRO.GenericBL
{
    public static class ConfigManager
    {
        /// <summary>
        /// Holds the dictionary most recently passed to PopulateConfigParams. It is the caller's
        /// own object, not a copy, and GetConfigParamValue looks every key up in it. It stays null
        /// until PopulateConfigParams first runs, so GetConfigParamValue cannot be called before
        /// then without a NullReferenceException from ContainsKey.
        /// </summary>
        static Dictionary<string, string> dApplicationConfig = null;

        /// <summary>
        /// String fields start empty and are replaced by PopulateConfigParams. Any field filled
        /// through GetConfigParamValue ends up trimmed and never null. An empty string there means
        /// the key was absent from the dictionary or held only whitespace.
        /// </summary>
        public static string ODIN_MANAGER_IP = string.Empty;
        public static string ODIN_CONN_VERSION = string.Empty;
        public static string ODIN_CONN_TOKEN = string.Empty;
        public static string OC_INTERACTIVE_IPADD = string.Empty;
        public static string OC_BROADCAST_IPADD = string.Empty;
        public static string OC_POLICY_IPADD = string.Empty;
        public static string OC_INTERACTIVE_WSS_PORT = string.Empty;
        /// <summary>
        /// Takes the part of the CONST_VAL_ODINCONNECT_INTERACTIVE_PORT value before the first
        /// semicolon, trimmed, or the whole value when there is no semicolon.
        /// </summary>
        public static string OC_INTERACTIVE_PORT = string.Empty;
        /// <summary>
        /// Second interactive port, split from the same key as OC_INTERACTIVE_PORT. When the key
        /// has no semicolon, or nothing after it, this field receives the first port, so a single
        /// configured port fills both fields.
        /// </summary>
        public static string OC_INTERACTIVE_PORT2 = string.Empty;
        public static string OC_BROADCAST_PORT = string.Empty;
        public static string OC_BROADCAST_WSS_PORT = string.Empty;
        /// <summary>
        /// Takes the part of the OC_POLICY_PORT value before the first semicolon, or the whole
        /// value when there is no semicolon. For example, "843;844" gives "843", and "843" alone
        /// also gives "843".
        /// </summary>
        public static string OC_POLICY_PORT = string.Empty;        
        public static string OC_MSMQ_PATH = string.Empty;
        public static string ALERT_MSMQ_PATH = string.Empty;
        public static string NESPER_ALERT_MSMQ_PATH = string.Empty;
        public static string RMS_MSMQ_PATH = string.Empty;
        public static string ODINMGR_MSMQ_PATH = string.Empty;
        public static string SMTP_SERVER_IPADDR = string.Empty;
        /// <summary>
        /// Has no initializer and is not assigned in the static constructor, so it is 0 until
        /// PopulateConfigParams runs. That method converts the SMTPPort key with Convert.ToInt32
        /// and no fallback, so a missing or non-numeric port aborts the whole load.
        /// </summary>
        public static Int32 SMTP_SERVER_PORT;
        public static string ABBREVIATION_FLAG = string.Empty;
        public static string ADMIN_ALERT_MESSAGE_TIMEOUT = string.Empty;
        public static string SWITCH_QUOTE = string.Empty;
        public static string DEVICE_BCAST_IP = string.Empty;
        public static string DEVICE_BCAST_PORT = string.Empty;
        public static string DEVICE_BCAST__POLICY_IP = string.Empty;
        public static string MTF_ACTIVE_STATUS = string.Empty;
        public static string PTST_ACTIVE_STATUS = string.Empty;
        public static string MARGINPLUS_ACTIVE_STATUS = string.Empty;
        public static string BACKOFFICE_ACTIVE_STATUS = string.Empty;
        public static string CHART_ACTIVE_STATUS = string.Empty;
        public static string VK_ACTIVE_STATUS = string.Empty;
        public static string CAPTCHA_ACTIVE_STATUS = string.Empty;
        public static string FORGOTPWD_CAPTCHA_ACTIVE_STATUS = string.Empty;
        /// <summary>
        /// Loaded from the CONST_STR_711_FLAG key rather than a key of its own name.
        /// </summary>
        public static string _711_ACTIVE_STATUS = string.Empty;
        public static string XPLAZA_ACTIVE_STATUS = string.Empty;
        /// <summary>
        /// Boolean form of XPLAZA_ACTIVE_STATUS, which comes from the CONST_VAL_EXCHANGEPLAZA key.
        /// It is true only when that string is exactly "ON" (case-sensitive). "on", "OFF", an empty
        /// value or anything else gives false.
        /// </summary>
        public static bool XPLAZA_STATUS = false;
        public static string LOGIN_THREAD_STATUS = string.Empty;
        public static string COMPRESSION_ONOFF_STATUS = string.Empty;
        public static string LOGIN_THROUGH_ODIN_STATUS = string.Empty;
        public static string SMTP_DELIVERY_IIS_STATUS = string.Empty;
        public static string SMTP_SSL_FLAG = string.Empty;
        public static string ENCRYPTION_ONOFF_STATUS = string.Empty;
        public static string PASSWORD_SETTINGS_STATUS = string.Empty;
        public static string CONST_STR_LOG = string.Empty;
        public static string MSMQ_COMPRESSION_ENABLED = string.Empty;
        public static string MCXSX_FUTINT_ACTIVE = string.Empty;
        public static string MCXSX_OPTCUR_ACTIVE = string.Empty;
        public static string SECRET_QUEANS_STATUS = string.Empty;
        public static string FORGETPASSWORD_EMAIlID = string.Empty;
        /// <summary>
        /// Becomes true when the MAC_CAPTURE key is exactly "ON". Nothing in this class sets it
        /// back to false, so a later load with "OFF" leaves an earlier true in place.
        /// </summary>
        public static bool MAC_CAPTURE = false;
        public static string NSE_ORDER_ALLOWED_FOR_IWIN = string.Empty;
        public static string ORDER_VIA_SOCKET_FOR_IWIN = string.Empty;
        public static string MOBILE_MARKETWATCH_COLUMN_INCREASE = string.Empty;
        public static string IWIN_APP_VERSION = string.Empty;
        /// <summary>
        /// Converted from CACHE_EXPIRATION_DURATION with no fallback. An empty or non-numeric value
        /// throws and stops the load, so the 0 here lasts only until a successful
        /// PopulateConfigParams.
        /// </summary>
        public static int CACHE_EXPIRATION_DURATION = 0;
        public static string CONST_SOR_ALLOWED = string.Empty;
        public static string CONST_ALERT_ALLOWED = string.Empty;
        /// <summary>
        /// Has no initializer, so it is null until the static constructor assigns "OFF".
        /// PopulateConfigParams loads it from the EBUZZ_MANUALRECOMMENDATION value supplied by
        /// GenericConfigManager. It then forces it back to "OFF" when VERSION_IS_SP16B decrypts to
        /// "ON".
        /// </summary>
        public static string RECOMMENDATIONS_ALLOWED;
        public static string CONST_NEWS_ALLOWED = string.Empty;
        /// <summary>
        /// Holds a small numeric code. A numeric value from GenericConfigManager is taken as is,
        /// "ON" becomes 3, and anything else becomes 0. When VERSION_IS_SP16B is "ON", 2 is
        /// remapped to 0 and 3 to 1, so a configured "ON" ends as 1 in that mode.
        /// </summary>
        public static short CONST_IWIN_NEWS_ALLOWED;
        public static string CONST_NEWS_GLOBAL_INDICATOR = string.Empty;
        public static string CONST_NEWS_UNREAD_INDICATOR_COLOUR = string.Empty;
        public static string CONST_NEWS_READ_INDICATOR_COLOUR = string.Empty;
        public static string CONST_NEWS_DEFAULT_INDICATOR_COLOUR = string.Empty;
        public static string CONST_NEWS_HOT_INDICATOR_COLOUR = string.Empty;        
        public static string ACCOUNT_AUTHENTICATION_FLAG = string.Empty;
        public static string ACCOUNT_AUTHENTICATION_URL = string.Empty;
        public static string LBS_INNERPAGE_FOOTER_ACTIVATION = string.Empty;
        /// <summary>
        /// The three EBUZZ fund and recommendation switches default to "OFF". PopulateConfigParams
        /// restores "OFF" whenever GenericConfigManager returns null for them, so they are non-null
        /// after a successful load.
        /// </summary>
        public static string EBUZZ_FUNDTRANSFER = "OFF";
        public static string EBUZZ_FUNDWITHDRAWAL = "OFF";
        public static string EBUZZ_MANUALRECOMMENDATION = "OFF";
        public static string CONST_NETNET_CONTENT_STATUS = string.Empty;
        public static string CONST_NETNET_CONTENT_URL = string.Empty;
        public static string CONST_NETNET_CONTENT_TITLE = string.Empty;

        //For odin connections
        public static Int32 SOCKET_RECONNECTION_RETRY_COUNT = 1;
        /// <summary>
        /// The reconnection retry count and this 200000 interval are only defaults.
        /// PopulateConfigParams replaces both from same-named keys with Convert.ToInt32 and no
        /// fallback, so a missing key stops the load rather than keeping the default.
        /// </summary>
        public static Int32 SOCKET_RECONNECTION_TIME_VALUE = 200000;
        /// <summary>
        /// Default 180000, replaced from the KEEPALIVE_TIMER_VALUE key. That key must hold an
        /// integer, or PopulateConfigParams aborts.
        /// </summary>
        public static Int32 KEEPALIVE_TIMER_VALUE = 180000;

        //pg fund transfer
        public static Int32 PG_FUNDTRANSFER_LOOPS = 20;
        /// <summary>
        /// PG_FUNDTRANSFER_LOOPS and this interval are each parsed in their own try block. An empty
        /// or non-numeric key therefore falls back to 20 loops and 350 respectively instead of
        /// aborting the load.
        /// </summary>
        public static Int32 PG_FUNDTRANSFER_RESPONSE_SLEEP_INTERVAL = 350;
        
        //GenericBLConstants
        public static Int32 APPLICATION_MODE;
        public static string MEMBERSHIP_LINK_TEXT = string.Empty;
        public static string TNC_LINK_TEXT = string.Empty;
        public static string DISCLAIMER_LINK_TEXT = string.Empty;
        public static string STOCKVIEW_DISCLAIMER_TEXT = string.Empty;
        public static string CONST_STR_CONTACTUS = string.Empty;
        public static string CONTACTUS_LINK_TEXT = string.Empty;
        public static string RESERVE_BLOCK_FROM_ALLOCATION_FUND_SETTINGS_PERCENTAGE = string.Empty;
        public static string RESERVE_BLOCK_FROM_ALLOCATION_FUND_SETTINGS_ABSOLUTE = string.Empty;
        /// <summary>
        /// PASSWORD_LENGTH, RESET_PASSWORD_LENGTH and PTN_LENGTH have no initializer and are not
        /// set by the static constructor. They stay 0 until PopulateConfigParams converts their
        /// same-named keys, each of which must be numeric.
        /// </summary>
        public static Int32 PASSWORD_LENGTH;
        public static Int32 RESET_PASSWORD_LENGTH;
        /// <summary>
        /// Read from MIN_PASSWORD_LENGTH near the end of PopulateConfigParams with no fallback. An
        /// invalid value aborts the load after most other fields have already been replaced.
        /// </summary>
        public static Int32 MIN_PASSWORD_LENGTH;        
        public static Int32 PTN_LENGTH;
        /// <summary>
        /// Loaded from the CONST_STR_LOGIN_LOOPS key, while LOGIN_SLEEP_INTERVAL uses a key of its
        /// own name. Both must be integers, or the load aborts.
        /// </summary>
        public static Int32 LOGIN_DBPOLL_COUNT;
        public static Int32 LOGIN_SLEEP_INTERVAL;
        /// <summary>
        /// Converted from RMS_DBPOLL_COUNT with no fallback, like MAX_PROFILE_COUNT and the other
        /// counts beside it.
        /// </summary>
        public static Int32 RMS_DBPOLL_COUNT;
        public static Int32 MAX_PROFILE_COUNT;
        /// <summary>
        /// Loaded from the MAX_TEMPLATE_PERCOLUMN key, not a key of its own name.
        /// </summary>
        public static Int32 MAX_PROFILE_PERCOLUMN;
        /// <summary>
        /// Loaded as an integer from CONST_STR_SCRIPS_PER_PROFILE.
        /// MAX_SCRIPS_ALLOWED_FOR_DEFAULT_PROFILE reads the same key again, as a string.
        /// </summary>
        public static Int32 SCRIPS_PERPROFILE_COUNT;
        /// <summary>
        /// The default of 10 lasts only until PopulateConfigParams, which converts
        /// MOBILE_GRID_PAGESIZE without a fallback.
        /// </summary>
        public static Int32 MOBILE_GRID_PAGESIZE = 10;
        /// <summary>
        /// Nothing in this class assigns it, so within this class it stays at the int default of 0.
        /// </summary>
        public static Int32 SOCKET_RECONNECTION_RECEIVE_TIME;
        /// <summary>
        /// The 1000 default is overwritten by a same-named key. That key must parse as an integer,
        /// or the load aborts.
        /// </summary>
        public static Int32 MOBILE_CANCELORDER_SLEEP_INTERVAL = 1000;
        /// <summary>
        /// The timer and timeout fields from here through CONSOLELOCK_TIMEOUT_VALUE have no
        /// starting value. Each is converted from a same-named key that must be numeric.
        /// </summary>
        public static Int32 MARKETWATCH_TIMER_VALUE;
        public static Int32 BESTFIVE_TIMER_VALUE;
        public static Int32 MARKETSTATUS_TIMER_INTERVAL;
        public static Int32 INDEXINFO_TIMER_INTERVAL;
        public static Int32 INDEXSUBSCRIPTION_TIMER_VALUE;
        public static Int32 CONSOLELOCK_TIMEOUT_VALUE;
        /// <summary>
        /// Converted from a same-named key with no fallback.
        /// </summary>
        public static Int32 NETPOSITION_SWITCH_COUNT;
        public static Int32 CONST_NO_OF_DIFFDAYS;
        /// <summary>
        /// CONST_BSEDQ_ALLOWED and CONST_DGCXDQ_ALLOWED come from same-named keys and must be
        /// integers.
        /// </summary>
        public static Int32 CONST_BSEDQ_ALLOWED;
        public static Int32 CONST_DGCXDQ_ALLOWED;
        /// <summary>
        /// CONST_BFXDQ_ALLOWED and CONST_UCXDQ_ALLOWED are not assigned anywhere in this class, so
        /// within it they stay 0.
        /// </summary>
        public static Int32 CONST_BFXDQ_ALLOWED;
        public static Int32 CONST_UCXDQ_ALLOWED;
        /// <summary>
        /// The three ADX values are parsed inside one shared try block. If any of them fails, all
        /// three are set to 0, including those that had already parsed. For example, "10", "50" and
        /// "" give 0, 0 and 0.
        /// </summary>
        public static Int32 CONST_ADXQTY_FORDQ;
        public static Int32 CONST_ADX_MAXDQ;
        public static Int32 CONST_ADX_MINDQ;
        /// <summary>
        /// Converted with Convert.ToDecimal, which follows the current culture's number format, and
        /// has no fallback. An empty or badly formatted value aborts the load.
        /// </summary>
        public static decimal CONST_BSECDSDQ_ALLOWED;
        public static string ORDER_VIA_SOCKET = string.Empty;
        /// <summary>
        /// Turned on only when the MOBILE_QUERYSTRING_ENCRYPTION key is exactly "ON".
        /// PopulateConfigParams never turns it off again.
        /// </summary>
        public static bool MOBILE_QUERYSTRING_ENCRYPTION = false;
        /// <summary>
        /// Path that PopulateNokiaStyles opens. It must be loaded before that method runs, and a
        /// path that does not name an existing file makes PopulateNokiaStyles do nothing.
        /// </summary>
        public static string NOKIA_STYLEXML_FILEPATH = string.Empty;
        /// <summary>
        /// Maps each style element name from the style file to its assembled markup text.
        /// PopulateNokiaStyles fills it with Hashtable.Add, so a name already present makes Add
        /// throw. The static constructor creates the table, and nothing else in this class empties
        /// it.
        /// </summary>
        public static Hashtable NOKIA_STYLE_DETAILS = new Hashtable();
        public static string LBS_NSE_ON = string.Empty;
        public static string LBS_BSE_ON = string.Empty;
        public static string MOBILE_MEMBERSHIP_LINK_TEXT = string.Empty;
        public static string MOBILE_TNC_LINK_TEXT = string.Empty;
        public static string MOBILE_DISCLAIMER_LINK_TEXT = string.Empty;
        public static string PDF_TEMPLATE_PATH = string.Empty;
        public static string PDF_TEMPLATE_TAGMAP_PATH = string.Empty;
        public static string PWD_SMS_TEMPALTE_PATH = string.Empty;
        public static string PDF_PWD_GENERATION_SCHEME = string.Empty;
        public static string SECRETQA_PDF_TEMPLATE_PATH = string.Empty;
        public static string SECRETQA_PDF_TEMPLATE_TAGMAP_PATH = string.Empty;
        /// <summary>
        /// Parsed with Int32.TryParse directly into this field. An empty or non-numeric
        /// SMS_MESSAGE_LENGTH leaves 0 rather than stopping the load.
        /// </summary>
        public static Int32 SMS_MESSAGE_LENGTH = 0;
        public static string SMS_SWITCH = string.Empty;
        public static string SMS_QUEUE_PATH = string.Empty;
        public static string MISSING_PAN_TEMPLATE_PATH = string.Empty;
        public static string PDF_PASSWORD_PROTECTION = string.Empty;
        public static string PDF_DIGITALLY_SIGNED = string.Empty;
        public static string PDF_MARGINS_RLTB = string.Empty;
        public static string PDF_FOOTERIMAGE_XWIDTH = string.Empty;
        public static string PDF_DOCUMENT_FONT = string.Empty;
        public static string PDF_FONTS_DIRECTORY = string.Empty;
        public static string PDF_DS_SIGNREASON = string.Empty;
        public static string PDF_DS_SIGNLOCATION = string.Empty;
        public static string PDF_DS_SIGNCONTACT = string.Empty;
        public static string PDF_DS_SIGNPAGE = string.Empty;
        public static string PDF_TOKEN_PASSWORD = string.Empty;
        public static string PDF_TOKEN_CERTIFICATENAME = string.Empty;
        public static string PDF_PKCS11_MODULENAME = string.Empty;
        public static string LOGIN_PAGE_TITLE = string.Empty;
        /// <summary>
        /// Stored encrypted in configuration and passed through AESEncodeDecode in 'D' mode, as are
        /// the other MAIN_PAGE_TITLE fields. A value that is not valid Base64, or that was
        /// encrypted with another key, ends up as an empty string here.
        /// </summary>
        public static string MAIN_PAGE_TITLE = string.Empty;
        public static string MAIN_PAGE_TITLE_CAPTION = string.Empty;
        public static string MAIN_PAGE_TITLE_CAPTION_HTML5 = string.Empty;
        /// <summary>
        /// Receives the literal prefix "Net.Net " in front of its decrypted value, so a failed
        /// decryption leaves just that prefix rather than an empty string.
        /// </summary>
        public static string MAIN_PAGE_TITLE_SILVERLIGHT = string.Empty;
        public static string MAIN_PAGE_TITLE_HTML5 = string.Empty;
        public static string MAIN_PAGE_TITLE_LBS = string.Empty;
        public static string MAIN_PAGE_TITLE_IWIN = string.Empty;
        public static string MAIN_PAGE_TITLE_IWINTOUCH = string.Empty;
        /// <summary>
        /// Loaded from the CONST_STR_BROKER_URL key.
        /// </summary>
        public static string BROKER_INFO_FILE = string.Empty;
        public static string JS_FOLDER_PATH = string.Empty;
        /// <summary>
        /// CSS_HINDI_FOLDER_PATH reads CSS_HI_FOLDER_PATH. CSS_NETNET_FOLDER_PATH reads the plain
        /// CSS_FOLDER_PATH key, and NETNET_IMAGES_FOLDER_PATH reads IMAGES_FOLDER_PATH.
        /// </summary>
        public static string CSS_HINDI_FOLDER_PATH = string.Empty;
        public static string CSS_SL_FOLDER_PATH = string.Empty;
        public static string CSS_NETNET_FOLDER_PATH = string.Empty;
        public static string CSS_DIET_FOLDER_PATH = string.Empty;
        public static string SL_IMAGES_FOLDER_PATH = string.Empty;
        public static string NETNET_IMAGES_FOLDER_PATH = string.Empty;
        public static string AJAX_FOLDER_PATH = string.Empty;
        public static string SWF_FOLDER_PATH = string.Empty;
        public static string FILES_FOLDER_PATH = string.Empty;
        public static string FILES_HI_FOLDER_PATH = string.Empty;
        /// <summary>
        /// Loaded from the RMS_ON key.
        /// </summary>
        public static string RMS_ACTIVE_STATUS = string.Empty;
        public static string RMS_MESSAGE_CODE = string.Empty;
        public static string FORGOTPWD_FORMATFILE_PATH = string.Empty;
        /// <summary>
        /// FORGOTPWD_MAIL_SUBJECT reads ForgotPasswordSubject and FORGORPWD_FROM_MAILADDR reads
        /// MailFrom. The SMTP user name and password below read SMTPUserName and SMTPPassword as
        /// plain text.
        /// </summary>
        public static string FORGOTPWD_MAIL_SUBJECT = string.Empty;
        public static string FORGORPWD_FROM_MAILADDR = string.Empty;
        public static string SMTP_SERVER_USENAME = string.Empty;
        public static string SMTP_SERVER_PASSWORD = string.Empty;
        public static string FORGOTPWD_MAIL_ATTACHMENT_PATH = string.Empty;
        /// <summary>
        /// Loaded from the CONST_MULTIOC key.
        /// </summary>
        public static string MUTIPLE_OC_ACTIVE_STATUS = string.Empty;
        public static string TICKER_BACKGROUND_COLOR = string.Empty;
        public static string TICKER_FOREGROUND_COLOR = string.Empty;
        /// <summary>
        /// The high and low ticker colours read the TickerHighColor and TickerLowColor keys.
        /// </summary>
        public static string TICKER_HIGHVALUE_COLOR = string.Empty;
        public static string TICKER_LOWVALUE_COLOR = string.Empty;
        public static string AUTOREFRESH_ONOFF_STATUS = string.Empty;
        public static string MENU_TYPE = string.Empty;
        public static string COLLATERALQTYMODIFICATION_MSGCODE = string.Empty;
        /// <summary>
        /// The MAX_WINDOWS limits are converted from same-named keys with no fallback.
        /// </summary>
        public static Int32 BESTFIVE_MAX_WINDOWS;
        public static Int32 CHART_MAX_WINDOWS;
        public static Int32 MARKETMOVE_MAX_WINDOWS;
        public static Int32 SCRIP_MAX_WINDOWS;
        public static Int32 ALERTS_MAX_WINDOWS;
        /// <summary>
        /// Loaded from the LINK_ABOUT_US key.
        /// </summary>
        public static string ABOUT_US = string.Empty;
        /// <summary>
        /// The DP message codes, hold count and default bank read mixed-case keys such as
        /// DPAllocationMsgCode, DPHOLDCount and DPDefaultBank.
        /// </summary>
        public static string DP_ALLOCATION_MSGCODE = string.Empty;
        public static string DP_DEALLOCATION_MSGCODE = string.Empty;
        public static string DP_HOLD_COUNT = string.Empty;
        public static string DP_DEFAULT_BANK = string.Empty;
        /// <summary>
        /// Comes from GenericConfigManager.GetConfigParamValueFromLicenseAndDB, not from the
        /// dictionary, so GetConfigParamValue's trimming and missing-key logging do not apply.
        /// </summary>
        public static string DP_ALLOWEDBANKS = string.Empty;
        public static string DP_BOB_REQUEST_METHOD = string.Empty;
        public static string PGDP_RALLETIX_SIBHOLD = string.Empty;
        /// <summary>
        /// The UD_ fields read mixed-case keys such as UD_View_MyInfo and UD_New_Registration_Link.
        /// </summary>
        public static string UD_VIEW_MYINFO = string.Empty;
        public static string UD_VIEW_BANKDETAILS = string.Empty;
        public static string UD_VIEW_MODIFYREQUEST = string.Empty;
        public static string UD_VIEW_PWDSETTINGS = string.Empty;
        public static string UD_NEWREG_LINK = string.Empty;
        public static string UD_DEFAULT_EMAILID = string.Empty; 
        /// <summary>
        /// The IPO print fields read keys such as TermsAndConditions, PageSize, PageLeftMargin,
        /// PageUpperMargin, RevisionsNo and REUSE_APPLICATION_NO rather than their own names.
        /// </summary>
        public static string IPO_TNC_FILE = string.Empty;
        public static string IPO_PRINTPAGE_SIZE = string.Empty;
        public static string IPO_PRINTPAGE_LMAR = string.Empty;
        public static string IPO_PRINTPAGE_RMAR = string.Empty;
        public static string IPO_PRINTPAGE_TMAR = string.Empty;
        public static string IPO_PRINTPAGE_BMAR = string.Empty;
        public static string IPO_REVISIONS_COUNT = string.Empty;
        public static string IPO_REUSE_APPLICATION = string.Empty;
        public static string IPO_EXPORTS_FORMAT = string.Empty;
        public static string IPO_AUTO_PRICE_MODIFICATION_FOR_PENDING_ORDERS = string.Empty;
        /// <summary>
        /// Passed through GenericMethods.Decrypt after the lookup, so it holds whatever that method
        /// returns for the stored text.
        /// </summary>
        public static string LAYOUT_OPTION = string.Empty;
        /// <summary>
        /// Reads CONST_STR_BACKOFICE_VIEW, the same key as BACKOFFICE_ACTIVE_STATUS, so both fields
        /// hold the same text after a load.
        /// </summary>
        public static string BACKOFFICE_VIEW_STATUS = string.Empty;
        public static string BACKOFFICE_URL_CONSTANT = string.Empty;
        public static string BACKOFFICE_URL_VALUE = string.Empty;
        public static string BACKOFFICE_ENCODE = string.Empty;
        public static string BACKOFFICE2_ENCODE = string.Empty;
        public static string BACKOFFICE_USERID_SESSIONID = string.Empty;
        public static string BACKOFFICE2_USERID_SESSIONID = string.Empty;
        public static string BACKOFFICE_EXTRAPARAM = string.Empty;
        public static string BACKOFFICE2_EXTRAPARAM = string.Empty;
        public static string BACKOFFICE_METHOD = string.Empty;
        public static string BACKOFFICE2_METHOD = string.Empty;
        public static string MELMENIX_BACKOFFICE_URL = string.Empty;
        public static string MELMENIX_BACKOFFICE2_URL = string.Empty;
        public static string MELMENIX_BACKOFFICE3_URL = string.Empty;
        /// <summary>
        /// Loaded from CONST_STR_BACKOFICE2_VIEW. Its URL fields read CONST_STR_BACKOFFICE2_URL and
        /// CONST_STR_BACKOFFICE2URL_CONSTANT.
        /// </summary>
        public static string BACKOFFICE2_VIEW_STATUS = string.Empty;
        public static string BACKOFFICE2_URL_CONSTANT = string.Empty;
        public static string BACKOFFICE2_URL_VALUE = string.Empty;
        public static string BACKOFFICE_LD_ADDITIONAL_PARAMETER = string.Empty;
        public static string PAYOUTREQUEST_URL_VALUE = string.Empty;
        public static string PAYOUTREQUEST_ENCODE = string.Empty;
        public static string PAYOUT_VIEW_STATUS = string.Empty;
        public static string PAYOUT_USERID_SESSIONID = string.Empty;
        public static string PAYOUT_REPORT = string.Empty;
        public static string PAYOUT_EXTRAPARAM = string.Empty;
        public static string PAYOUT_METHOD = string.Empty;
        public static string NEWS_URL_VALUE = string.Empty;
        public static string NEWS_VIEW_STATUS = string.Empty;
        public static string NEWS_MODE = string.Empty;
        public static string STOPLOSS_ENHANCEMENT_FLAG = string.Empty;
        /// <summary>
        /// The two EHASTAKSHAR fields read CONST_STR_EHASTAKSHAR_VIEW and
        /// CONST_STR_EHASTAKSHAR_URL.
        /// </summary>
        public static string EHASTAKSHAR_ACTIVE_STATUS = string.Empty;
        public static string EHASTAKSHAR_URL_CONSTANT = string.Empty;
        public static string MW_COL_BACK_COLOR = string.Empty;
        public static string MW_COL_FORE_COLOR = string.Empty;
        /// <summary>
        /// The 60000 default is replaced by a required integer from the CONSOLE_SESSION_TIMEOUT
        /// key.
        /// </summary>
        public static Int32 CONSOLE_SESSION_TIMEOUT = 60000;
        /// <summary>
        /// Set to true only when CONSOLE_LOCK_FLAG is exactly "ON". PopulateConfigParams never
        /// resets it to false.
        /// </summary>
        public static bool CONSOLE_LOCK_FLAG = false;
        public static string CONST_DIET_USER_CHECKPASSWORD = string.Empty;
        /// <summary>
        /// Comes from GenericConfigManager rather than the dictionary.
        /// </summary>
        public static string ADVANCE_CHART = string.Empty;
        public static string CHART_SERVER_URL = string.Empty;
        /// <summary>
        /// Loaded from the INRADAY_HISTORIC_CHART key.
        /// </summary>
        public static string INTARDAY_HISTORIC_CHART = string.Empty;
        /// <summary>
        /// Starts as "-1", but PopulateConfigParams assigns whatever CHART_COMPRESS_LEVEL holds. A
        /// missing key therefore leaves an empty string here, not "-1".
        /// </summary>
        public static string CHART_COMPRESS_LEVEL = "-1";
        /// <summary>
        /// The TERMS_AND_CONDITION fields read keys spelled with an ampersand, such as
        /// TERMS_&amp;_CONDITION_CHECK. Their "OFF" defaults become empty strings when those keys
        /// are absent.
        /// </summary>
        public static string TERMS_AND_CONDITION_CHECK = "OFF";
        public static string TERMS_AND_CONDITION_IWIN_CHECK = "OFF";
        public static string TERMS_AND_CONDITION_TEXT = string.Empty;
        public static string TERMS_AND_CONDITION_URL = string.Empty;
        public static string MARGINPLUS_PROTPERC = string.Empty;
        /// <summary>
        /// Comes from GenericConfigManager rather than the dictionary.
        /// </summary>
        public static string IS_PASSWORD_PDF = string.Empty;
        /// <summary>
        /// The 0 default is replaced by a required integer from PWD_CLIENTID_MASK_LENGTH. An empty
        /// value aborts the load.
        /// </summary>
        public static Int32 PWD_CLIENTID_MASK_LENGTH = 0;
        public static string FORGOTPWD_HTMLFORMATFILE_PATH = string.Empty;
        public static string CHANGEPWD_MAILSEND_FLAG = string.Empty;
        public static string USERID_CAPTION = string.Empty;
        public static string PASSWORD_CAPTION = string.Empty;
        public static string STREAM_MODE_CAPTION = string.Empty;
        public static string LITE_MODE_CAPTION = string.Empty;
        public static string VK_CAPTION = string.Empty;
        public static string VK_CAPTION_FORGOTPWD = string.Empty;
        public static string REMEMBER_ID_CAPTION = string.Empty;
        public static string APP_MODE_FLAG = string.Empty;
        public static string APP_MODE_CAPTION = string.Empty;
        public static string LOGIN_BUTTON_CAPTION = string.Empty;
        public static string CLEAR_BUTTON_CAPTION = string.Empty;
        public static string LOGIN_MASTERPAGE_NAME = string.Empty;
        public static string ENDUSER_STARTPAGE = string.Empty;
        public static string FORGOT_PWD_URL = string.Empty;
        public static string LBS_FORGOT_PWD_URL = string.Empty;
        public static string TABLET_FORGOT_PWD_URL = string.Empty;
        public static string ECIPHER_PASSWORD_CAPTION = string.Empty;
        public static string GENERATE_CIPHER_CAPTION = string.Empty;
        public static string GENERAL_2FA_DISCLAIMER = string.Empty;
        /// <summary>
        /// PopulateConfigParams assigns the literal "OFF" here instead of reading a key, so
        /// configuration does not change it.
        /// </summary>
        public static string SHOW_PASSWORD_FLAG = string.Empty;
        public static string APPLICATIONERROR_FROM_MAILADDR = string.Empty;
        public static string APPLICATIONERROR_TO_MAILADDR = string.Empty;
        public static string APPLICATIONERROR_MAILSUBJECT = string.Empty;
        public static string APPLICATIONERROR_FORMATFILE_PATH = string.Empty;
        public static string APPLICATIONERROR_FORMATFILE_BODY = string.Empty;
        public static string EXCHANGE_CAPTION = string.Empty;
        /// <summary>
        /// This class sets it to "ON" in both the initializer and the static constructor, and
        /// PopulateConfigParams does not read it from configuration.
        /// </summary>
        public static string CONST_SECONDLEVEL_AUTH_STATUS = "ON";
        //when turned on user will be prompted to athenticate once each session Once authenticated for current IWIN session the user will not be asked to authenticate later in current session. Authentiction status is valid for current session only.
        //when turned off user will be prompted to athenticate every time.
        public static string CONST_SECONDLEVEL_EVERYTIME_AUTH_STATUS = "";
        /// <summary>
        /// Read from a key spelled exactly SEONDLEVELAUTH_OTP_CAPTION.
        /// SEONDLEVELAUTH_SYNC_OTP_CAPTION follows the same spelling.
        /// </summary>
        public static string SEONDLEVELAUTH_OTP_CAPTION = string.Empty;
        public static string LOGIN_HEADER_TEXT = string.Empty;
        public static string AUTHENTICATE_BUTTON_CAPTION = string.Empty;
        public static string SYNCHRONIZE_BUTTON_CAPTION = string.Empty;
        public static string LOGIN_HEADER_TEXT_AUTH = string.Empty;
        public static string SEONDLEVELAUTH_SYNC_OTP_CAPTION = string.Empty;
        /// <summary>
        /// Loaded from the 2FAPWD_PLACEHOLDER_CAPTION key.
        /// </summary>
        public static string SECONDLEVELAUTH_2FAPWD_PLACEHOLDER_TEXT = string.Empty;
        public static string CONST_LBS_MENUS_ALLOWED = string.Empty;
        /// <summary>
        /// Comes from GenericConfigManager, as do the two SMSBASEDSERVICE license statuses below
        /// it.
        /// </summary>
        public static string SEONDLEVELAUTH_VENDOR_LIST = string.Empty;
        public static string SMSBASEDSERVICE_BASIC_LICENSE_STATUS = string.Empty;
        public static string SMSBASEDSERVICE_KEYWORD_LICENSE_STATUS = string.Empty;
        /// <summary>
        /// The default of 5 is replaced by the ChartX_BarInterval key, converted with no fallback.
        /// </summary>
        public static Int32 INTRADAY_DEFAULT_INTERVAL = 5;
        public static string CSV_FOLDER_PATH = string.Empty;
        public static string RESETPWD_BODY_FILE_PATH = string.Empty;
        public static string ATTACHMENT_RESETPWD_PATH = string.Empty;
        public static string IS_LEGACY_WEBADMIN = string.Empty;
        public static string NEWUSERREGISTRATION_WEBADMIN_URL = string.Empty;
        /// <summary>
        /// Starts as "0", but PopulateConfigParams assigns the FT_RESERVED key's text, so a missing
        /// key leaves an empty string.
        /// </summary>
        public static string FT_RESERVED = "0";
        public static string ACTIVEX_FLAG = string.Empty;
        /// <summary>
        /// The default of 5 is replaced by a required integer from MOBILESITE_SESSION_TIMEOUT.
        /// </summary>
        public static int MOBILESITE_SESSION_TIMEOUT = 5;
        public static string MYINFO_URL = string.Empty;
        public static string PWD_STRENGTH = string.Empty;
        public static string PTN_STRENGTH = string.Empty;
        public static string ADDENDUM_NOTICE_DISPLAY_FLAG = string.Empty;
        public static string ADDENDUM_NOTICE_DISPLAY_URL = string.Empty;
        public static string NOTICE_PAGE_URL = string.Empty;
        public static string NOTICE_PAGE_STATUS = string.Empty;
        /// <summary>
        /// NOTICE_PAGE comes from GenericConfigManager, while NOTICE_PAGE_URL and
        /// NOTICE_PAGE_STATUS come from the dictionary.
        /// </summary>
        public static string NOTICE_PAGE = string.Empty;
        /// <summary>
        /// Comes from GenericConfigManager's Third_Party_Module value.
        /// </summary>
        public static string ITUNES_Third_Party_Module = string.Empty;
        /// <summary>
        /// The six EQSIP investment and withdrawal switches, EQSIP_MSMQ and EQSIP_FREQUENCY_LIST
        /// all come from GenericConfigManager.
        /// </summary>
        public static string EQSIP_EQUITY_INVESTMENT = string.Empty;
        public static string EQSIP_EQUITY_WITHDRAWAL = string.Empty;
        public static string EQSIP_MF_INVESTMENT = string.Empty;
        public static string EQSIP_MF_WITHDRAWAL = string.Empty;
        public static string EQSIP_BASKET_INVESTMENT = string.Empty;
        public static string EQSIP_BASKET_WITHDRAWAL = string.Empty;
        public static string EQSIP_MSMQ = string.Empty;
        public static string EQSIP_FREQUENCY_LIST = string.Empty;
        /// <summary>
        /// The five EQSIP integers are set to 0 by the static constructor. PopulateConfigParams
        /// falls back per field when parsing fails: 300 for the pooling interval, 16 for the
        /// status-update hour, 9 for the prior-notify hour, 3 price attempts and 1 for the attempt
        /// interval.
        /// </summary>
        public static int EQSIP_SCHEDULER_DB_POOLING_INTERVAL;
        public static int EQSIP_STATUS_UPDATE_TIME_HOUR;
        public static int EQSIP_PRIOR_NOTIFY_HOUR;
        public static int EQSIP_MKTPRICE_FROM_DB_ATTEMPTS;
        public static int EQSIP_MKTPRICE_FROM_DB_ATTEMPTS_INTERVAL;
        /// <summary>
        /// Comes from GenericConfigManager.
        /// </summary>
        public static string FTP_CHARTS_SEGMENTS_ALLOWED = string.Empty;
        /// <summary>
        /// Not loaded by PopulateConfigParams. This class only ever sets it to an empty string.
        /// </summary>
        public static string FTP_CHARTS_SEGMENTS_INFO = string.Empty;
        /// <summary>
        /// The support switch comes from GenericConfigManager, while its URL comes from the
        /// dictionary.
        /// </summary>
        public static string LIVEZILLA_SUPPORT = string.Empty;
        public static string LIVEZILLA_SUPPORT_URL = string.Empty;
        public static string MARGINREPORT_DEFAULT_TEMPLATE_FLAG = string.Empty;
        public static string LBS_LOGIN_FAQ_FLAG = string.Empty;
        public static string INTEGRATED_MANAGER_B2 = string.Empty;
        public static string Export_with_Delivery_Address = string.Empty;
        /// <summary>
        /// NEWS_HISTORY_URL reads NEWS_MIS_URL and NEWS_MEMBER_ID reads NEWS_MEMBERID.
        /// </summary>
        public static string NEWS_HISTORY_URL = string.Empty;
        public static string NEWS_MEMBER_ID = string.Empty;
        public static string MKT_TIME_INTERVAL_LBS_STRING = string.Empty;
        /// <summary>
        /// MIN_TIMER_INTERVAL_LBS and TIME_MULTIPLIER_LBS must be integers, or the load aborts. The
        /// string interval list beside them is kept as text.
        /// </summary>
        public static Int32 MIN_TIMER_INTERVAL_LBS = 0;
        public static Int32 TIME_MULTIPLIER_LBS = 0;
        /// <summary>
        /// Comes from GenericConfigManager's CONST_INFOPAGEVIEW_STATUS. QUICKINFO_MENU and
        /// QUICKINFOPAGE_URL are read only when this is exactly "ON"; otherwise they keep whatever
        /// they held before.
        /// </summary>
        public static string QUICKINFOPAGE_VIEW = string.Empty;
        public static string QUICKINFO_MENU = string.Empty;
        public static string QUICKINFOPAGE_URL = string.Empty;
        /// <summary>
        /// TRADEHISTORY_DAYS and ORDERBOOKHISTORY_DAYS have no default and must be integers in
        /// configuration.
        /// </summary>
        public static Int32 TRADEHISTORY_DAYS;
        public static Int32 ORDERBOOKHISTORY_DAYS;
        /// <summary>
        /// The bulk order limits are converted with no fallback.
        /// </summary>
        public static Int32 CONST_MAX_BULKORDERUPLOADALLWOED = 0;
        public static Int32 CONST_MAX_BULKORDERALLWOEDINGRID = 0;
        /// <summary>
        /// Loaded from the CONST_MAX_IPOBULKORDERUPLOADALLWOED key.
        /// </summary>
        public static Int32 CONST_MAX_IPOBULKORDERALLWOEDINGRID = 0;
        public static string CONST_LANGUAGE_ALLOWED = string.Empty;
        public static string INDEXSUBSCRIPTION_MODE = string.Empty;
        public static string CONST_FORCELOGIN_NEW = string.Empty;
        public static string CONST_FORCE_LOGOUT = string.Empty;
        public static string POA_LINK_TEXT = string.Empty;
        /// <summary>
        /// BULK_ORDERENTRY_STATUS, MAILBOX_STATUS, COMBINEDDEPTH_STATUS,
        /// NETNET_ALLOWED_MULTILINGUAL and LICENSING_BACKOFFICE_STATUS come from
        /// GenericConfigManager.
        /// </summary>
        public static string BULK_ORDERENTRY_STATUS = string.Empty;
        public static string MAILBOX_STATUS = string.Empty;
        public static string COMBINEDDEPTH_STATUS = string.Empty;//Issue id 63163 and 63351  
        public static string NETNET_ALLOWED_MULTILINGUAL = string.Empty;
        public static string BROADCAST_THROUGH_SBS = string.Empty;
        public static string LICENSING_BACKOFFICE_STATUS = string.Empty;
        /// <summary>
        /// Copied from OC_BROADCAST_IPADD rather than read from its own key, so it follows whatever
        /// broadcast address was loaded.
        /// </summary>
        public static string OC_BROADCAST_POLICY_IPADD = string.Empty;
        /// <summary>
        /// Its final value comes from the OC_BCAST_POLICY_PORT key. PopulateConfigParams reads that
        /// key after the OC_POLICY_PORT split, which also assigns this field.
        /// </summary>
        public static string OC_BROADCAST_POLICY_PORT = string.Empty;
        public static string SOCIAL_NETWORKING = string.Empty;
        public static string NSECALLAUCTION2 = string.Empty;


        /// <summary>
        /// Settings for NetNet Products
        /// </summary>
        public static string NetNet_ChartService_Service = string.Empty;
        public static string NetNet_CONST_SMTP_MAIL_FLAG = string.Empty;
        public static string NetNet_CONST_USERINFO_FLAG = string.Empty;
        public static string NetNet_AllowedProducts = string.Empty;
        public static string NetNet_INGDPService_Web_Services_Core_Banking_OSTDEBOSWS = string.Empty;
        public static string NetNet_INGService_Web_Services_Core_Banking_OSTMRPCWS = string.Empty;

        /// <summary>
        /// Settings for IWin Products
        /// </summary>
        public static string Iwin_CONST_SMTP_MAIL_FLAG = string.Empty;
        public static string Iwin_CONST_USERINFO_FLAG = string.Empty;
        public static string Iwin_iWinBrokerLogo = string.Empty;
        public static string Iwin_CertificatePath = string.Empty;
        public static string Iwin_CHART_FOLDERPATH = string.Empty;
        public static string Iwin_ChartImageURL = string.Empty;
        public static string Iwin_AllowedProducts = string.Empty;
        //Portfolio Window
        public static string MY_PORTFOLIO = string.Empty;
        public static string PORTFOLIO_DISCLAIMER = string.Empty;
        public static string PORTFOLIO_DISCLAIMER_TITLE = string.Empty;
        public static string HOLDING_PORTFOLIO = string.Empty;
        public static string TODAYS_PORTFOLIO = string.Empty;
        public static string COMBINED_PORTFOLIO = string.Empty;
        //End Portfolio Window

        //New common service 1900 number for PWD send
        public static string UNLOCK_ACCOUNT = string.Empty;
        /// <summary>
        /// Loaded from the 2FA_RESETPASSWORD key.
        /// </summary>
        public static string RESET_2FA_PASSWORD = string.Empty;

        //31789
        public static string MCXSXFO_DQPerc = string.Empty;
        /// <summary>
        /// Starts as "1000", but PopulateConfigParams assigns the FAILED_ATTEMPTS_COUNT text, so a
        /// missing key leaves an empty string.
        /// </summary>
        public static string FAILED_ATTEMPTS_COUNT = "1000";
        public static string IFSC = "";

        // Fund Allocation Revamp
        public static string FUND_ALLOCATION_REVAMP = string.Empty;

        public static string DEFAULT_PROFILE_VALUE = string.Empty;
        public static string NEW_PROFILE_VALUE = string.Empty;
        public static string CLIENT_MAIL_TO = string.Empty;        
        public static string DEFAULT_TOGGLE_FILTER = string.Empty;
        public static string DEFAULT_TOGGLE_ONLINEMSG_FILTER = string.Empty;
        /// <summary>
        /// Converted from MAX_VIEWS with no fallback.
        /// </summary>
        public static Int32 MAX_VIEWS = 0;        
        public static string DEFAULT_EXT_POINTS = string.Empty;
        public static string DEFAULT_RET_POINTS = string.Empty;
        public static string SBSBINARY_IP = string.Empty;
        public static string SBSBINARY_PORT = string.Empty;

        /// <summary>
        /// Keeps 5 when TEMPLATEMASTER_CACHETIME is absent or empty. A non-empty value must be
        /// numeric, or the load aborts.
        /// </summary>
        public static int TEMPLATEMASTER_CACHETIME = 5;

        // SETUP URL for IWin
        public static string SETUP_URL_FOR_IWIN = string.Empty;
        /// <summary>
        /// Loaded from the PasswordMailer_DATETIMEFORMAT key.
        /// </summary>
        public static string MAIL_SERVICE_PWD_SEND_DATETIME = "";
        public static string IWIN_NETNET_URL = string.Empty;
        /// <summary>
        /// True only when IWIN_PG_ALLOWED is exactly "ON". Any other value, including an absent
        /// key, gives false on each load.
        /// </summary>
        public static bool IWIN_PG_ALLOWED = false;
        public static string CONST_IWIN_DP_ALLOWED = string.Empty;
        public static string CONST_IWINTOUCH_DP_ALLOWED = string.Empty;
        public static string IWIN_FORGOT_PWD_URL = string.Empty;
        /// <summary>
        /// Keeps its previous value, 0 from the static constructor, when the key is empty. A
        /// non-empty value must be numeric.
        /// </summary>
        public static int IWINTOUCH_NOS_OF_INDEX_DISPLAY = 0;
        /// <summary>
        /// MCXSX_EQ_DQPERC and MCXSX_FAO_DQPERC must be integers. MCXSXFO_DQPerc above keeps the
        /// MCXSX_FAO_DQPERC key as raw text.
        /// </summary>
        public static Int32 MCXSX_EQ_DQPERC;
        public static Int32 MCXSX_FAO_DQPERC;

        /// <summary>
        /// External Indices for i-win Mobile/Tab
        /// </summary>
        public static string EXTERNAL_INDICES = string.Empty;
        public static string ONLINE_MESSAGE_TABLET_TILE_LENGTH = string.Empty;
        public static string DGCX_CINNOBAR = string.Empty;
        public static string DGCX_CLOSINGTIME = string.Empty;
        /// <summary>
        /// Converted from ALERT_ENGINE with no fallback.
        /// </summary>
        public static int ALERT_ENGINE = 0;

        // Extended Export Changes
        public static string PRODUCTTYPE_EXTENDEDEXPORT = string.Empty;

        //CONSTANTS.disallow_withdrawal_from_odin constant to itgbank settings block FT_003058
        public static string DISALLOW_WITHDRAWAL_FROM_ODIN= string.Empty;
        //CONSTANTS.NO_OF_DYNAMIC_SSOLINKS
        public static string NO_OF_DYNAMIC_SSOLINKS = string.Empty;

        /// <summary>
        /// The 6000 default is replaced by a required integer from EVENT_SCANNER_INTERVAL.
        /// </summary>
        public static int EVENT_SCANNER_INTERVAL = 6000;

        // Aero 3.7 Changes
        public static string MIGRATE_SELECTED_USER = string.Empty;

        // constant IWIN eventscanner alowed
        public static string EVENT_SCANNER_ALLOWED_IWIN = string.Empty;


        /// <summary>
        /// Netnet static Virtual Dealer
        /// </summary>
        public static int MOBILE_NO_LENGTH = 0;
        public static string VTS_REGISTRATION_MESSAGE = string.Empty;
        public static string VTS_DEFAULT_GROUP_NUR = string.Empty;
        public static string VTS_USER_ACTIVATION_LINK = string.Empty;
        public static string VTS_FillDetail_Header = string.Empty;
        public static string VTS_LOGIN_URL_POST_REGISTRATION = string.Empty;
        public static string VTS_Disclaimer_msg = string.Empty;
        public static string VTS_OTP_AUTH = string.Empty;
        public static string VTS_OTP_LABEL = string.Empty;
        /// <summary>
        /// VTS_OTP_LENGTH and VTS_OTP_MAX_ATTEMPTS are parsed in their own try blocks. A bad value
        /// falls back to 0 instead of aborting.
        /// </summary>
        public static int VTS_OTP_LENGTH = 0;
        public static int VTS_OTP_MAX_ATTEMPTS = 0;
        public static string VTS_OTP_HEAD_MESSAGE = string.Empty;
        public static string VTS_OTP_SMS_TEXT_TEMPLATE = string.Empty;
        public static string VTS_OTP_SMS_SUBJECT_TEMPLATE = string.Empty;
        public static string VTS_CAPTCHA = string.Empty;
        public static string VTS_ACTIVATION = string.Empty;
        public static string VTS_FORGOT_USERID = string.Empty;
        public static string VTS_DOB_ADDRESS = string.Empty;
        public static string VTS_FORGOT_USERID_TEXT_TEMPLATE = string.Empty;
        public static string VTS_FORGOT_USERID_SUB_TEMPLATE = string.Empty;
        /// <summary>
        /// Parsed in its own try block, falling back to 0.
        /// </summary>
        public static int VTS_USERID_MAX_LENGTH = 0;        
        public static string VTS_USER_DETAILS_URL = string.Empty;
        public static string VTS_MANAGER_IP = string.Empty;
        /// <summary>
        /// Starts as "0", but a missing VTS_CUSTOMIZED_VIEW key leaves an empty string after
        /// loading.
        /// </summary>
        public static string VTS_CUSTOMIZED_VIEW = "0";

        /// <summary>
        /// Loaded by PopulateConfigParams from the GBOT_EXCHANGE_TEXT key. It is a separate field
        /// from GenericConfigManager.GBOT_EXCHANGE_TEXT, which the static constructor reads to fill
        /// the readonly fields below.
        /// </summary>
        public static string GBOT_EXCHANGE_TEXT = string.Empty;
        /// <summary>
        /// Static readonly, so only the static constructor can assign it. It copies
        /// GenericConfigManager.GBOT_EXCHANGE_TEXT, or "GBOT" when that is null or empty.
        /// C_S_GBOT_FUTURES_DESC receives the same value, and neither can change afterwards.
        /// </summary>
        public static readonly string C_S_GBOT_EXCHANGE_TEXT = string.Empty;
        public static readonly string C_S_GBOT_FUTURES_DESC = string.Empty;
        /// <summary>
        /// Has no assignment besides its initializer, so it stays an empty string.
        /// </summary>
        public static readonly string C_S_ICEX_DESC = string.Empty;
        /// <summary>
        /// An empty USER_CONTACT_ENCRYPTION_MODE gives 1. A non-empty, non-numeric value throws and
        /// aborts the load.
        /// </summary>
        public static int USER_CONTACT_ENCRYPTION_MODE;
        
        /// <summary>
        /// EBUZZ_SCHEDULER
        /// </summary>
        public static string UNDEFINED_DATE_EBUZZ_SCHEDULER = string.Empty;
        public static string CONTINUOUS_TIME_DEFAULT = string.Empty;
        public static string BUFFER_TIME_EBUZZ_SCHEDULER = string.Empty;
        public static string GOOGLEANALYTIC_SCRIPT = string.Empty;
        /// <summary>
        /// Keeps 1 when EBUZZ_NO_OF_DEALERS is empty. Otherwise the value must be numeric.
        /// </summary>
        public static int EBUZZ_NO_OF_DEALERS = 1;
        /// <summary>
        /// Falls back to -1 when EBUZZ_RECOMMENDATION_CHANNEL does not parse.
        /// </summary>
        public static int EBUZZ_RECOMMENDATION_CHANNEL = -1;
        public static string USER_MIG_SCHEDULE_INTERVAL = string.Empty;
        public static string BANNED_SCRIP_POPUP = string.Empty;

        //FT_00797
        public static int BOND_NO_OF_SERIES_ALLOWED = 0;

        // DataSource for Free Clients
        public static string FREE_DATA_SOURCE = string.Empty;

        /// <summary>
        /// Reads CONST_EVENT_SCANNER_ALLOWED, while EVENT_SCANNER_ALLOWED_IWIN reads
        /// CONST_IWIN_EVENT_SCANNER_ALLOWED.
        /// </summary>
        public static string EVENT_SCANNER_ALLOWED = string.Empty;

        //FT_00775
        public static string QFI_ALLOWED = "OFF";
        //Issue id 63162 
        public static string MW_BUYSELL_SPARKLINE = "OFF";

        //FT_00774
        public static string PMS_URL = string.Empty;
        /// <summary>
        /// Starts as "Submit", but PopulateConfigParams assigns the UCOHOLD_BUTTON_CAPTION text, so
        /// a missing key leaves an empty caption.
        /// </summary>
        public static string UCOHOLD_BUTTON_CAPTION = "Submit";
        /// <summary>
        /// Loaded from the IWIN_DUAL_ENCRYPTION_MODE key.
        /// </summary>
        public static string CONST_IWIN_DUAL_ENCRYPTION_MODE = string.Empty;

        // WAVE SSO pages bt
        public static string CONST_IWIN_SSO_MENU_TITLE = string.Empty;
        /// <summary>
        /// The SSO menu and link fields read keys without the CONST_ prefix, such as
        /// IWIN_SSO1_LINK.
        /// </summary>
        public static string CONST_IWIN_SSO_MENU_ALLOWED = string.Empty;
        public static string CONST_IWIN_SSO1_TITLE = string.Empty;
        public static string CONST_IWIN_SSO2_TITLE = string.Empty;
        public static string CONST_IWIN_SSO3_TITLE = string.Empty;
        public static string CONST_IWIN_SSO1_ALLOWED = string.Empty;
        public static string CONST_IWIN_SSO2_ALLOWED = string.Empty;
        public static string CONST_IWIN_SSO3_ALLOWED = string.Empty;
        public static string CONST_IWIN_SSO1_LINK = string.Empty;
        public static string CONST_IWIN_SSO2_LINK = string.Empty;
        public static string CONST_IWIN_SSO3_LINK = string.Empty;

        //netcore nup logging
        public static string CONST_NETCORE_DBLOGGING = "OFF";

       

        //new PDF signature changes begins carved for pdf in global.
        public static string VERSION_IS_SP16B = string.Empty;


        //Forgotpassword auto redirect after 20 sec begins
        public static string FORGOT_PWD_REDIRECT = "OFF";
        public static string FORGOTPWD_AUTOREDIRECT_TIMEOUT = string.Empty;
        //End Forgotpassword auto redirect after 20 sec


        #region Variable to store rejection messages

        public static string MSG_INDEX_INFO_REQUEST = string.Empty;
        /// <summary>
        /// The MSG_ texts read keys with a CONST_ prefix instead, such as CONST_LOGIN_FAILED for
        /// MSG_LOGIN_FAILED.
        /// </summary>
        public static string MSG_PROCESS_REQ_SERVER = string.Empty;
        public static string MSG_LOGIN_FAILED = string.Empty;
        public static string MSG_SESSION_EXPIRE = string.Empty;
        public static string MSG_USERCONNECT_OTHER_TERMINAL = string.Empty;
        public static string MSG_REESTABLISH_SERVER_CONNECTION = string.Empty;
        public static string MSG_ORDER_REQUEST_FAILED = string.Empty;
        public static string MSG_SERVER_NOT_FOUND = string.Empty;

        #endregion

        public static string CSS_IWIN_FOLDER_PATH = string.Empty;
        public static string CHANGEPWD_INTERNATIONAL_EXCH = string.Empty;
        public static string DP_BOB_HOLDALL_SCRIPS_BUTTON_TEXT = string.Empty;
        public static string DP_BOB_RELEASEALL_SCRIPS_BUTTON_TEXT = string.Empty;
        public static string DP_BOB_MULTIPLE_ISIN_PER_REQUEST = string.Empty;
        public static string PWDPOLICY_URL = string.Empty;
        /// <summary>
        /// The three help URLs read HELP_FILE_URL_IWINJ2ME, HELP_FILE_URL_IWINMOBILE and
        /// HELP_FILE_URL_IWINTABLET.
        /// </summary>
        public static string J2ME_HELP_URL = string.Empty;
        public static string IWINMOBILE_HELP_URL = string.Empty;
        public static string IWINTABLET_HELP_URL = string.Empty;


        public static string ADDENDUM_NOTICE_BUTTONS_TEXT = string.Empty;

        public static string CONST_INITAPP_STATUS_MSG = string.Empty;
        public static string CONST_NO_OF_ATTEMPTS = string.Empty;
        public static string CONST_NO_NW_CONNECTIVITY_MSG_WITH_ATTEMPTS = string.Empty;
        public static string CONST_NO_NW_CONNECTIVITY_MSG_WITHOUT_ATTEMPTS = string.Empty;
        public static string CONST_BTNRETRY_CAPTION = string.Empty;
        public static string CONST_BTNCLOSE_CAPTION = string.Empty;

        //iWin 16.x supported version check iwinlogin.aspx.cs 
        public static string CONST_SUPPORT_IWIN_VERSION_16A = string.Empty;
        public static string CONST_SUPPORT_IWIN_VERSION_16A_REL = string.Empty;
        public static string BUYSELL_COLOR = string.Empty;
        public static string NETPOSITION_COLOR = string.Empty;
        public static string FINALYTICS_NEWS_TICKER_VISIBILITY = string.Empty;
        public static string AERO_LOGINPAGE_ON_LOGOUT  = string.Empty;
        public static string IBTRESTSERVICE_OE_OLD_RESPONSE = string.Empty;
        public static string CSS_API_FOLDER_PATH = string.Empty;

        //DP jsons
        public static string DP_HOLDINGVIEW_STOCKVALUE_TEXT = string.Empty;
        public static string DP_HOLDINGVIEW_TOTALVALUE_TEXT = string.Empty;
        public static string DP_HOLDINGVIEW_PAGESIZE = string.Empty;
        //SHOW_HEADER_ON_ALLIED_PRODUCTS_IBT 
        //ON-Header is displayed; OFF - Header is not displayed
        public static string SHOW_HEADER_ON_ALLIED_PRODUCTS_IBT = "ON";
        /// <summary>
        /// Like the IBT header flag above, the "ON" default lasts only until loading. An absent key
        /// leaves an empty string.
        /// </summary>
        public static string SHOW_HEADERLOGO_ON_ALLIED_PRODUCTS_CTCL = "ON";
        public static string PG_MAINSCREEN_HTML5 = string.Empty;
        public static string DP_MAINSCREEN_HTML5 = string.Empty;

        /// <summary>
        /// The default product types read IWIN_DEFAULT_EQ_PRODUCTTYPE and
        /// IWIN_DEFAULT_DER_PRODUCTTYPE.
        /// </summary>
        public static string CONST_DEFAULT_EQ_PRODUCTTYPE = string.Empty;
        public static string CONST_DEFAULT_DER_PRODUCTTYPE = string.Empty;

        /// <summary>
        /// Loaded from the DYNAMICLINK_ITUNES key.
        /// </summary>
        public static string DYNAMICLINK_ITUNES_CLASSICS = string.Empty;
        // Maximum Number of indices allowed to add in apps dashboard
        public static string MAX_INDES_SCRIPS_ALLOWED_FOR_TEMPLATE = string.Empty;

        //16d changes
        public static string DP_BOB_AUTO_STOCKHOLD = "OFF";
        /// <summary>
        /// Comes from GenericConfigManager's BOB_FUNDHOLD_FROM_PGADMIN value, and
        /// DP_BOB_AUTO_STOCKHOLD from BOB_AUTO_STOCKHOLD. A null result there is stored as null.
        /// </summary>
        public static string DP_BOB_STOCKHOLD_FROM_PGADMIN = "OFF";
        /// <summary>
        /// Its catch fallback to "OFF" runs only if the lookup throws. A missing key yields an
        /// empty string, not "OFF".
        /// </summary>
        public static string USERCREATION_THRU_API_SERVICE_STATUS = "OFF";
        /// <summary>
        /// USERCREATION_THRU_API_LOOPS and USERCREATION_THRU_API_SLEEP_INTERVAL fall back to 20 and
        /// 2000 when their keys do not parse.
        /// </summary>
        public static int USERCREATION_THRU_API_LOOPS = 20;
        public static int USERCREATION_THRU_API_SLEEP_INTERVAL = 2000;
        // Maximum Number of scrips allowed to add in default profile
        public static string MAX_SCRIPS_ALLOWED_FOR_DEFAULT_PROFILE = "20";

        /// <summary>
        /// These string settings fall back to "ON" and "KEY1" only when the lookup throws. An
        /// absent key leaves them empty.
        /// </summary>
        public static string FUNDSVIEWSUMMARY_THRU_API_LOGGING = "ON";
        public static string USERCREATION_THRU_API_ENCRYPTKEY = "KEY1";
        /// <summary>
        /// Passed through GenericMethods.DecryptPassword after loading, so it holds that method's
        /// output for the stored text.
        /// </summary>
        public static string WAVE_API_KEY = string.Empty;
        /// <summary>
        /// Like BACKOFFICE_REDIRECTION_ENCRYPTED, this becomes empty rather than "OFF" when its key
        /// is missing, because the catch runs only on an exception.
        /// </summary>
        public static string FUNDSVIEW_COMMODITIES_ONLY = "OFF";
        //wave user Index limit 
        public static string MAX_INDEX_ALLOWED_FOR_WAVE_USER_INDEX_LIMIT = string.Empty;

        public static string BACKOFFICE_REDIRECTION_ENCRYPTED = "OFF";

        //CR_Finalytics_Rel1.0.1 
        public static string FINALYTICS_REDIS_CONNECTION_STRING = string.Empty;
        public static string FINALYTICS_CMOTS_URL = string.Empty;
        public static string FINALYTICS_CMOTS_API_KEY = string.Empty;
        /// <summary>
        /// Both Finalytics captions are decrypted with AESEncodeDecode, so an undecryptable value
        /// becomes an empty string.
        /// </summary>
        public static string MAIN_PAGE_TITLE_CAPTION_FINALYTICS = string.Empty;
        public static string MAIN_PAGE_FOOTER_CAPTION_FINALYTICS = string.Empty;
        public static string CONST_MAX_ALLOWEDQUESTIONFORCHALLENGE = string.Empty;
        public static string CONST_MAX_ALLOWEDQUESTION = string.Empty;
        public static string FINALYTICS_FUNDSVIEW_SHOWDROPDOWN = string.Empty;
        public static string NEWS_CONN_STRING = string.Empty;
        /// <summary>
        /// The two index flags start as "OFF", and FINALYTICS_ENCOCTOKEN_FLAG as "ON". Each is
        /// overwritten by its key's text, empty if the key is absent.
        /// </summary>
        public static string FINALYTICS_DEFAULT_INDEX1 = "OFF";
        public static string FINALYTICS_DEFAULT_INDEX2 = "OFF";
        public static string FINALYTICS_ENCOCTOKEN_FLAG = "ON";
        /// <summary>
        /// This class only creates the dictionary, in the initializer and again in the static
        /// constructor, and never fills it.
        /// </summary>
        public static Dictionary<string, string> ColumnPreference = new Dictionary<string, string>();
        public static string FINALYTICS_TO_MAILADDR = string.Empty;
        public static string FINALYTICS_FROM_MAILADDR = string.Empty;
        public static string FINALYTICS_API_KEY = string.Empty;
        public static string FINALYTICS_API_ENC_ALGO = string.Empty;
        public static string RISK_PROFILE_MAX_DECLINE_ATTEMPTS = string.Empty;
        /// <summary>
        /// Its catch block is empty, so a bad CONST_MAX_QUESTIONCANBEADDED leaves the previous
        /// value, 0 after the static constructor.
        /// </summary>
        public static Int32 MAX_QUESTIONCANBEADDED = 0;

        // Fund Release Order changes 
        public static string DP_RELEASE_VISIBLE = "ON";

        //l-login
        public static int HTML5_AUTOHOLD_SLEEP_INTERVAL;
        /// <summary>
        /// The static constructor sets both autohold values to 0. PopulateConfigParams falls back
        /// to 500 for the sleep interval and 50 for the poll count when their keys do not parse.
        /// </summary>
        public static int HTML5_AUTOHOLD_DBPOLL_COUNT;
        public static string PG_TRANNO_PREDECESSOR = string.Empty;
        public static string PG_ATOMPGTransactionType = string.Empty;
        public static string PG_UPIHDFC_REMARK = string.Empty;
        public static string PG_UPIHDFC_TRANS_EXPIRY_VALUE = string.Empty;
        public static string PG_UPIHDFC_MERCHANT_CATEGORY_CODE = string.Empty;
        public static string PG_UPIHDFC_MERCHANT_REQUEST_TYPE = string.Empty;

        //GUEST_LOGIN License flag 
        public static string WAVE_GUEST_LOGIN = string.Empty;
        /// <summary>
        /// Loaded from the DP_ALLOW_COLLATERAL_BENEFITS key.
        /// </summary>
        public static string DP_COLLATERAL_BENEFITS = string.Empty;

       public static string FINALYTICS_SESSION_STATE_REDIS_MODE = "OFF";
        public static string FINALYTICS_SESSION_STATE_REDIS_CONNSTRING =  string.Empty;
        /// <summary>
        /// Falls back to 2 when FINALYTICS_SESSION_STATE_CACHE_MODE does not parse.
        /// </summary>
        public static int FINALYTICS_SESSION_STATE_CACHE_MODE = 2;

        //APP-MPIN Changes
        public static int APP_MPIN_MAX_INVALID_ATTEMPT = 0;
        /// <summary>
        /// The static constructor sets both MPIN counters to 0. A bad key makes
        /// PopulateConfigParams use 3 for APP_MPIN_MAX_INVALID_ATTEMPT and 5 for this field
        /// instead.
        /// </summary>
        public static int APP_MPIN_LAST_CHECK_COUNT = 0;
        /// <summary>
        /// Falls back to 600 when FINALYTICS_ORDER_BOOK_REFRESH_TIMER does not parse.
        /// </summary>
        public static int FINALYTICS_ORDER_BOOK_REFRESH_TIMER = 600;

        //VAS-SSO Changes
        public static string VAS_GETBASKET_URL = string.Empty;
        /// <summary>
        /// The first six VAS fields prefer a non-empty application setting, such as
        /// VasGetBasketUrl, over the dictionary key. The remaining VAS and API-key fields read the
        /// dictionary only.
        /// </summary>
        public static string VAS_TWOWAYAUTH_URL = string.Empty;
        public static string VAS_USER_REGISTER_URL = string.Empty;
        public static string VAS_REST_TENANTID = string.Empty;
        public static string VAS_REST_CREATETOKEN_URL = string.Empty;
        public static string VAS_REST_CREATESESSION_URL = string.Empty;
        public static string VAS_BROKER_LOGO_PATH = string.Empty;
        public static string APIKEY_GENERATOR_CUSTOMERID = string.Empty;
        public static string APIKEY_GENERATOR_ENDPOINT = string.Empty;
        public static string APIKEY_GENERATOR_EXPIRY_DAYS = string.Empty;
        public static string ODINCONNECTOR_GETBROKERPUBLISHERDATA_URL = string.Empty;
        public static string ODINCONNECTOR_SETBROKERPUBLISHERDATA_URL = string.Empty;
        public static string VAS_REST_API_KEY = string.Empty;
        public static string VAS_REST_LOGIN_URL = string.Empty;
        public static string VAS_API_SOURCE = string.Empty;


        //Aero Trade For 3rd Party
        public static string AERO_TRADE_FOR_3RD_PARTY = "OFF";

        //EDIS ONLINE Changes
        public static string EDIS_NEWNETNET_EDIS_URL = string.Empty;
        public static string EDIS_ONLINE_MODE = string.Empty;
        public static string EDIS_NSDL_SERVICE_URL = string.Empty;
        public static string EDIS_CDSL_SERVICE_URL = string.Empty;
        /// <summary>
        /// SSL_CERT_PWD and EDIS_CDSL_ENCRDECR_KEY are decrypted with AESEncodeDecode after
        /// loading. SSL_CERT_NAME is kept as stored.
        /// </summary>
        public static string SSL_CERT_NAME = string.Empty;
        public static string SSL_CERT_PWD = string.Empty;
        public static string EDIS_CDSL_ENCRDECR_KEY = string.Empty;
        public static string TRANS_VALID_NO_OF_DAYS = string.Empty;
        public static string PG_UPDATELIMIT_ODIN = string.Empty;
        public static string TENANTID = string.Empty;

        //User Data In Redis
        public static string USER_DATA_IN_REDIS_FLAG = string.Empty;
        public static string CACHE_SERVICE_URL = string.Empty;
        public static string USER_DATA_MIGRATION_TEMPLATE_NAME = string.Empty;

        public static string NETNETADMIN_SCHEDULER_API_URL = string.Empty;
        public static string NETNETADMIN_REST_API_LOGGING = string.Empty;

        //ENCRYPT_RESP_OBJECT
        public static string ENCRYPT_RESP_OBJECT = "OFF";
        /// <summary>
        /// The 15000 default is replaced by a required integer from the same-named key.
        /// </summary>
        public static int NETNETADMIN_SCHEDULER_UPLOADTYPE_INTERVAL = 15000;

        public static string REDIS_WADATA_SYNC_FLAG = string.Empty;
        public static string REDIS_WADATA_SYNC_SITEMPLATE = string.Empty;
        /// <summary>
        /// Falls back to 60 days when APP_MPIN_EXPIRY_DAYS does not parse.
        /// </summary>
        public static int APP_MPIN_EXPIRY_DAYS = 0;

        public static string NEW_FORGOT_PASSWORD_PAGE = string.Empty;

        public static string EDIS_DP_CHECK_MODE = string.Empty;

        // Failed Request FI update auto sync to cache
        public static string REDIS_FAILED_REQUEST_AUTO_SYNC = string.Empty;
        /// <summary>
        /// Both defaults of 30000 are overwritten by Convert.ToInt32 with no fallback, so these two
        /// keys are required.
        /// </summary>
        public static int CACHE_SERVICE_HEALTH_CHECK_INTERVAL =30000;
        public static int REDIS_FAILED_REQUEST_AUTO_SYNC_DURATION_MIN = 30000;



        //Long term fundv flag check
        public static string MARKET_PRICE_FROM_LLFC = string.Empty;
        public static string LLFC_API_URL = string.Empty;

        // User reports in redis flag
        public static string USER_REPORT_IN_REDIS_FLAG = string.Empty;
        // Api Session Token Key 
        public static string API_SESSION_TOKEN_KEY = string.Empty;

        public static string IPO_EXCHANGE_GATEWAY_URL = string.Empty;
        public static string IPO_EXCHANGE_TENANTID = string.Empty;
        public static string IPO_EXCHANGE_TENANTAUTHKEY = string.Empty;

        //API Products validation
        public static string API_VALIDATE_PRODUCT_CODE = "ON";

        public static string PTN_SETTINGS_BYPASS_WA = "OFF";
        /// <summary>
        /// Keeps "ddMMyyyy" when SSO_BACKOFFICE_DATE_FORMAT is empty or missing. Otherwise it takes
        /// the configured format text unchanged.
        /// </summary>
        public static string SSO_BACKOFFICE_DATE_FORMAT = "ddMMyyyy";

        public static string PG_UPDATE_LIMIT_NEW_STRUCTURE = "OFF";

        public static string EDIS_API_LOGGING = string.Empty;

        public static string  FINALYTICS_TPSSO_MEMBERID = string.Empty;
        public static string FINALYTICS_TPSSO_RETURN_URL = string.Empty;
        public static string FINALYTICS_TPSSO_API_KEY = string.Empty;
        public static string FINALYTICS_TPSSO_SSO_URL = string.Empty;
        public static string FINALYTICS_TPSSO_SESSION_ENC_KEY = string.Empty;
        public static string DP_AUTO_HOLD_MODE = string.Empty;

        //ralletix EDIS ONLINE 3.0 changesS
        public static string EDIS_REPORT_VERSION = string.Empty;

        //ralletix EDIS ONLINE 4.0 changes
        public static string PLEDGE_CDSL_ENCDECR_KEY = string.Empty;
        public static string PLEDGE_DISCLAIMER_PAGE = string.Empty;
        /// <summary>
        /// PLEDGE_CDSL_PSN_CHECKTIME reads the PLEDGE_CDSL_PSN_CHECK_TIME key. When TryParse fails,
        /// the two pledge values become 10 and 5.
        /// </summary>
        public static Int32 PLEDGE_CDSL_PSN_CHECKTIME;
        public static Int32 PLEDGE_CDSL_EXPIRY_DAYS;

        //ralletix EDIS ONLINE 4.5 changesS
        public static string WA_MULTI_LOGIN = string.Empty;

        //ralletix multiple isin online 4.6 changes
        public static string EDIS_NSDL_MULTI_ISIN_SERVICE_URL = string.Empty;
        public static string EDIS_MULTI_ISIN_RESP_RETRY_TRIES = string.Empty;
        public static string EDIS_MULTI_ISIN_RESP_RETRY_INTERVAL_MS = string.Empty;
       
        public static string EDIS_CDSL_API_URL = string.Empty;

        //ralletix pledge_request_post to newnetnet
        public static string PLEDGE_REQUEST_NEWNETNET_URL = string.Empty;
        public static string PLEDGE_RESP_RETRY_INTERVAL_MS = string.Empty;
        public static string PLEDGE_RESP_RETRY_TRIES = string.Empty;

        //SSL 2FA enhancement
        public static string SECONDLEVELAUTH_TOTP_ISSUER = string.Empty;
        /// <summary>
        /// After loading, this holds only "OTP", "TOTP" or "TOTP_OPT". Any other text, including an
        /// empty value or a different case such as "totp", becomes "OTP".
        /// </summary>
        public static string SECONDLEVELAUTH_TYPE_SETTING = string.Empty;

        public static string IBT_OTP_SMS_TEXT_TEMPLATE = string.Empty;

        /// <summary>
        /// Gets a trailing slash added when it is non-empty. An empty or missing value stays empty,
        /// unlike CACHE_SERVICE_URL.
        /// </summary>
        public static string OMEX_API_URL = string.Empty;

        /// <summary>
        /// Loaded from its key and written to the error log every time PopulateConfigParams runs.
        /// </summary>
        public static string BANKTXNIDASREFID = "OFF";

        //Support Letter of Authorization and Power Of Attorney Documents
        public static string DEFAULT_BROKERAGE = string.Empty;
        public static string BROKERAGE_DISCLAIMER = string.Empty;

        //EDIS ARCHIVE NO OF DAYS
        public static Int32 CONST_EDIS_ARCHIVE_NO_OF_DAYS;
        public static string FINALYTICS_NODE_SERVICE_URL = string.Empty;
        public static string FINALYTICS_PROFILE_DATA = string.Empty;
        /// <summary>
        /// True only when LOGIN_BY_ALIASID is exactly "ON", recomputed on each load.
        /// </summary>
        public static bool LOGIN_BY_ALIASID = false;

        // Fund Allocation Intimation Settings
        public static string FUND_ALLOCATION_INTIMATION_API_URL = string.Empty;
        public static string FUND_ALLOCATION_INTIMATION_API = string.Empty;
        /// <summary>
        /// Falls back to 500 when API_REQUEST_DELAY does not parse.
        /// </summary>
        public static int API_REQUEST_DELAY = 500;
        /// <summary>
        /// A missing key leaves this empty. The "OFF" fallback runs only on an exception.
        /// </summary>
        public static string LIMITUPDATE_AFTER_FUND_INTIMATION_RESPONSE = "OFF";
        public static string APP_PLEDGE_DISCLAIMER = string.Empty;
        public static string DEFAULT_DOWNTIME_MESSAGE = string.Empty;
        
        //EDIS CDSL API VERSION
        public static string EDIS_CDSL_API_VERSION = "1.1";

        public static string OMS_REDIS_CONNECTION_STRING = string.Empty;
        public static string OMS_REDIS_TOPICS = string.Empty;
        public static string EDIS_NSDL_REVOKE_SERVICE_URL = string.Empty;
        public static string PLEDGE_POST_RESPONSE_URL = string.Empty;

       /// <summary>
       /// Becomes "SYSMAIN" when its key is missing, empty or whitespace. Otherwise it takes the
       /// key's trimmed text.
       /// </summary>
       public static string EBUZZ_MSMQ_QUEUE_LABEL = "";

       /// <summary>
       /// Becomes "ON" when its key is missing, empty or whitespace, so only an explicit value
       /// switches it off.
       /// </summary>
       public static string CHANGEPWD_OTP_VALIDATE = "ON";
        public static string TDES_ENCDEC_KEY = string.Empty;

        public static string PAN_MOB_EMAIL_THIRDPARTY_SSO_FLAG = string.Empty;

        public static string VoluntaryBlockKycUrl = "";
        public static string VoluntaryBlockWebHookUrl = "";
        public static string DisplayVoluntaryBlockLink = "";

        //ld backoffice Encryption constants
        public static string LD_BACKOFFICE_ENCRYPTION = "OFF";
        public static string LD_BACKOFFICE_DATAINITIAL = string.Empty;
        public static string LD_BACKOFFICE_CLIENTTYPE = string.Empty;
        public static string LD_BACKOFFICE_DATASERVERIP = string.Empty;
        public static string IPO_SSO_LINK_URL = string.Empty;

        //IPO consent Required
        public static bool IPO_CONSENT_REQUIRED = false;

        /// <summary>
        /// Starts as "60000", but a missing FINALYTICS_CMOTS_HTTP_TIMEOUT_INTERVAL key leaves an
        /// empty string after loading.
        /// </summary>
        public static string FINALYTICS_CMOTS_HTTP_TIMEOUT_INTERVAL = "60000";

        /// <summary>
        /// Runs once, before the first use of any ConfigManager member. C# runs the field
        /// initializers first, so most assignments here restate them. Where the two differ, the
        /// value set here is the one in effect, so a changed default needs both places updated.
        /// RECOMMENDATIONS_ALLOWED, which has no initializer, gets its first non-null value here.
        /// Fields not listed keep their initializer or type default.
        /// </summary>
        static ConfigManager()
        {
            ODIN_MANAGER_IP = string.Empty;
            ODIN_CONN_VERSION = string.Empty;
            ODIN_CONN_TOKEN = string.Empty;
            OC_INTERACTIVE_IPADD = string.Empty;
            OC_BROADCAST_IPADD = string.Empty;
            OC_POLICY_IPADD = string.Empty;
            OC_INTERACTIVE_WSS_PORT = string.Empty;
            OC_INTERACTIVE_PORT = string.Empty;
            OC_INTERACTIVE_PORT2 = string.Empty;
            OC_BROADCAST_PORT = string.Empty;
            OC_BROADCAST_WSS_PORT = string.Empty;
            OC_POLICY_PORT = string.Empty;
            OC_MSMQ_PATH = string.Empty;
            ALERT_MSMQ_PATH = string.Empty;
            NESPER_ALERT_MSMQ_PATH = string.Empty;
            RMS_MSMQ_PATH = string.Empty;
            ODINMGR_MSMQ_PATH = string.Empty;
            SMTP_SERVER_IPADDR = string.Empty;
            ABBREVIATION_FLAG = string.Empty;
            ADMIN_ALERT_MESSAGE_TIMEOUT = string.Empty;
            SWITCH_QUOTE = string.Empty;
            DEVICE_BCAST_IP = string.Empty;
            DEVICE_BCAST_PORT = string.Empty;
            DEVICE_BCAST__POLICY_IP = string.Empty;
            MTF_ACTIVE_STATUS = string.Empty;
            PTST_ACTIVE_STATUS = string.Empty;
            MARGINPLUS_ACTIVE_STATUS = string.Empty;
            BACKOFFICE_ACTIVE_STATUS = string.Empty;
            CHART_ACTIVE_STATUS = string.Empty;
            VK_ACTIVE_STATUS = string.Empty;
            CAPTCHA_ACTIVE_STATUS = string.Empty;
            FORGOTPWD_CAPTCHA_ACTIVE_STATUS = string.Empty;
            _711_ACTIVE_STATUS = string.Empty;
            XPLAZA_ACTIVE_STATUS = string.Empty;
            XPLAZA_STATUS = false;
            LOGIN_THREAD_STATUS = string.Empty;
            COMPRESSION_ONOFF_STATUS = string.Empty;
            LOGIN_THROUGH_ODIN_STATUS = string.Empty;
            SMTP_DELIVERY_IIS_STATUS = string.Empty;
            SMTP_SSL_FLAG = string.Empty;
            ENCRYPTION_ONOFF_STATUS = string.Empty;
            PASSWORD_SETTINGS_STATUS = string.Empty;
            CONST_STR_LOG = string.Empty;
            MSMQ_COMPRESSION_ENABLED = string.Empty;
            MCXSX_FUTINT_ACTIVE = string.Empty;
            MCXSX_OPTCUR_ACTIVE = string.Empty;
            SECRET_QUEANS_STATUS = string.Empty;
            FORGETPASSWORD_EMAIlID = string.Empty;
            NSE_ORDER_ALLOWED_FOR_IWIN = string.Empty;
            ORDER_VIA_SOCKET_FOR_IWIN = string.Empty;
            MOBILE_MARKETWATCH_COLUMN_INCREASE = string.Empty;
            IWIN_APP_VERSION = string.Empty;
            CACHE_EXPIRATION_DURATION = 0;
            CONST_SOR_ALLOWED = string.Empty;
            CONST_ALERT_ALLOWED = string.Empty;
            // This is the first assignment to RECOMMENDATIONS_ALLOWED, so before it runs the field
            // is null.
            RECOMMENDATIONS_ALLOWED = "OFF";
            EBUZZ_MANUALRECOMMENDATION = "OFF";
            CONST_NEWS_ALLOWED = string.Empty;
            CONST_IWIN_NEWS_ALLOWED = 0;
            CONST_NEWS_GLOBAL_INDICATOR = string.Empty;
            CONST_NEWS_UNREAD_INDICATOR_COLOUR = string.Empty;
            CONST_NEWS_READ_INDICATOR_COLOUR = string.Empty;
            CONST_NEWS_DEFAULT_INDICATOR_COLOUR = string.Empty;
            CONST_NEWS_HOT_INDICATOR_COLOUR = string.Empty;
            ACCOUNT_AUTHENTICATION_FLAG = string.Empty;
            ACCOUNT_AUTHENTICATION_URL = string.Empty;
            LBS_INNERPAGE_FOOTER_ACTIVATION = string.Empty;
            EBUZZ_FUNDTRANSFER = "OFF";
            EBUZZ_FUNDWITHDRAWAL = "OFF";
            CONST_NETNET_CONTENT_STATUS = string.Empty;
            CONST_NETNET_CONTENT_URL = string.Empty;
            CONST_NETNET_CONTENT_TITLE = string.Empty;
            SOCKET_RECONNECTION_RETRY_COUNT = 1;
            SOCKET_RECONNECTION_TIME_VALUE = 200000;
            KEEPALIVE_TIMER_VALUE = 180000;
            PG_FUNDTRANSFER_LOOPS = 20;
            PG_FUNDTRANSFER_RESPONSE_SLEEP_INTERVAL = 350;
            MEMBERSHIP_LINK_TEXT = string.Empty;
            TNC_LINK_TEXT = string.Empty;
            DISCLAIMER_LINK_TEXT = string.Empty;
            STOCKVIEW_DISCLAIMER_TEXT = string.Empty;
            CONST_STR_CONTACTUS = string.Empty;
            CONTACTUS_LINK_TEXT = string.Empty;
            RESERVE_BLOCK_FROM_ALLOCATION_FUND_SETTINGS_PERCENTAGE = string.Empty;
            RESERVE_BLOCK_FROM_ALLOCATION_FUND_SETTINGS_ABSOLUTE = string.Empty;
            MOBILE_GRID_PAGESIZE = 10;
            MOBILE_CANCELORDER_SLEEP_INTERVAL = 1000;
            NOKIA_STYLEXML_FILEPATH = string.Empty;
            // Replaces the table from the initializer with a new empty one. No other code in this
            // class empties it.
            NOKIA_STYLE_DETAILS = new Hashtable();
            LBS_NSE_ON = string.Empty;
            LBS_BSE_ON = string.Empty;
            MOBILE_MEMBERSHIP_LINK_TEXT = string.Empty;
            MOBILE_TNC_LINK_TEXT = string.Empty;
            MOBILE_DISCLAIMER_LINK_TEXT = string.Empty;
            PDF_TEMPLATE_PATH = string.Empty;
            PDF_TEMPLATE_TAGMAP_PATH = string.Empty;
            PWD_SMS_TEMPALTE_PATH = string.Empty;
            PDF_PWD_GENERATION_SCHEME = string.Empty;
            SECRETQA_PDF_TEMPLATE_PATH = string.Empty;
            SECRETQA_PDF_TEMPLATE_TAGMAP_PATH = string.Empty;
            SMS_MESSAGE_LENGTH = 0;
            SMS_SWITCH = string.Empty;
            SMS_QUEUE_PATH = string.Empty;
            MISSING_PAN_TEMPLATE_PATH = string.Empty;
            PDF_PASSWORD_PROTECTION = string.Empty;
            PDF_DIGITALLY_SIGNED = string.Empty;
            PDF_MARGINS_RLTB = string.Empty;
            PDF_FOOTERIMAGE_XWIDTH = string.Empty;
            PDF_DOCUMENT_FONT = string.Empty;
            PDF_FONTS_DIRECTORY = string.Empty;
            PDF_DS_SIGNREASON = string.Empty;
            PDF_DS_SIGNLOCATION = string.Empty;
            PDF_DS_SIGNCONTACT = string.Empty;
            PDF_DS_SIGNPAGE = string.Empty;
            PDF_TOKEN_PASSWORD = string.Empty;
            PDF_TOKEN_CERTIFICATENAME = string.Empty;
            PDF_PKCS11_MODULENAME = string.Empty;
            LOGIN_PAGE_TITLE = string.Empty;            
            MAIN_PAGE_TITLE = string.Empty;
            MAIN_PAGE_TITLE_CAPTION = string.Empty;
            MAIN_PAGE_TITLE_CAPTION_HTML5 = string.Empty;
            MAIN_PAGE_TITLE_SILVERLIGHT = string.Empty;
            MAIN_PAGE_TITLE_HTML5 = string.Empty;
            MAIN_PAGE_TITLE_LBS = string.Empty;
            MAIN_PAGE_TITLE_IWIN = string.Empty;
            MAIN_PAGE_TITLE_IWINTOUCH = string.Empty;
            BROKER_INFO_FILE = string.Empty;
            JS_FOLDER_PATH = string.Empty;
            CSS_HINDI_FOLDER_PATH = string.Empty;
            CSS_SL_FOLDER_PATH = string.Empty;
            CSS_NETNET_FOLDER_PATH = string.Empty;
            CSS_DIET_FOLDER_PATH = string.Empty;
            SL_IMAGES_FOLDER_PATH = string.Empty;
            NETNET_IMAGES_FOLDER_PATH = string.Empty;
            AJAX_FOLDER_PATH = string.Empty;
            SWF_FOLDER_PATH = string.Empty;
            FILES_FOLDER_PATH = string.Empty;
            FILES_HI_FOLDER_PATH = string.Empty;
            RMS_ACTIVE_STATUS = string.Empty;
            RMS_MESSAGE_CODE = string.Empty;
            FORGOTPWD_FORMATFILE_PATH = string.Empty;
            FORGOTPWD_MAIL_SUBJECT = string.Empty;
            FORGORPWD_FROM_MAILADDR = string.Empty;
            SMTP_SERVER_USENAME = string.Empty;
            SMTP_SERVER_PASSWORD = string.Empty;
            FORGOTPWD_MAIL_ATTACHMENT_PATH = string.Empty;
            MUTIPLE_OC_ACTIVE_STATUS = string.Empty;
            TICKER_BACKGROUND_COLOR = string.Empty;
            TICKER_FOREGROUND_COLOR = string.Empty;
            TICKER_HIGHVALUE_COLOR = string.Empty;
            TICKER_LOWVALUE_COLOR = string.Empty;
            AUTOREFRESH_ONOFF_STATUS = string.Empty;
            MENU_TYPE = string.Empty;
            COLLATERALQTYMODIFICATION_MSGCODE = string.Empty;
            ABOUT_US = string.Empty;
            DP_ALLOCATION_MSGCODE = string.Empty;
            DP_DEALLOCATION_MSGCODE = string.Empty;
            DP_HOLD_COUNT = string.Empty;
            DP_DEFAULT_BANK = string.Empty;
            DP_ALLOWEDBANKS = string.Empty;
            DP_BOB_REQUEST_METHOD = string.Empty;
            PGDP_RALLETIX_SIBHOLD = string.Empty;
            UD_VIEW_MYINFO = string.Empty;
            UD_VIEW_BANKDETAILS = string.Empty;
            UD_VIEW_MODIFYREQUEST = string.Empty;
            UD_VIEW_PWDSETTINGS = string.Empty;
            UD_NEWREG_LINK = string.Empty;
            UD_DEFAULT_EMAILID = string.Empty;
            IPO_TNC_FILE = string.Empty;
            IPO_PRINTPAGE_SIZE = string.Empty;
            IPO_PRINTPAGE_LMAR = string.Empty;
            IPO_PRINTPAGE_RMAR = string.Empty;
            IPO_PRINTPAGE_TMAR = string.Empty;
            IPO_PRINTPAGE_BMAR = string.Empty;
            IPO_REVISIONS_COUNT = string.Empty;
            IPO_REUSE_APPLICATION = string.Empty;
            IPO_EXPORTS_FORMAT = string.Empty;
            IPO_AUTO_PRICE_MODIFICATION_FOR_PENDING_ORDERS = string.Empty;
            LAYOUT_OPTION = string.Empty;
            BACKOFFICE_VIEW_STATUS = string.Empty;
            BACKOFFICE_URL_CONSTANT = string.Empty;
            BACKOFFICE_URL_VALUE = string.Empty;
            BACKOFFICE_ENCODE = string.Empty;
            BACKOFFICE2_ENCODE = string.Empty;
            BACKOFFICE_USERID_SESSIONID = string.Empty;
            BACKOFFICE2_USERID_SESSIONID = string.Empty;
            BACKOFFICE_EXTRAPARAM = string.Empty;
            BACKOFFICE2_EXTRAPARAM = string.Empty;
            BACKOFFICE_METHOD = string.Empty;
            BACKOFFICE2_METHOD = string.Empty;
            MELMENIX_BACKOFFICE_URL = string.Empty;
            MELMENIX_BACKOFFICE2_URL = string.Empty;
            MELMENIX_BACKOFFICE3_URL = string.Empty;
            BACKOFFICE2_VIEW_STATUS = string.Empty;
            BACKOFFICE2_URL_CONSTANT = string.Empty;
            BACKOFFICE2_URL_VALUE = string.Empty;
            BACKOFFICE_LD_ADDITIONAL_PARAMETER = string.Empty;
            PAYOUTREQUEST_URL_VALUE = string.Empty;
            PAYOUTREQUEST_ENCODE = string.Empty;
            PAYOUT_VIEW_STATUS = string.Empty;
            PAYOUT_USERID_SESSIONID = string.Empty;
            PAYOUT_REPORT = string.Empty;
            PAYOUT_EXTRAPARAM = string.Empty;
            PAYOUT_METHOD = string.Empty;
            NEWS_URL_VALUE = string.Empty;
            NEWS_VIEW_STATUS = string.Empty;
            NEWS_MODE = string.Empty;
            STOPLOSS_ENHANCEMENT_FLAG = string.Empty;
            EHASTAKSHAR_ACTIVE_STATUS = string.Empty;
            EHASTAKSHAR_URL_CONSTANT = string.Empty;
            MW_COL_BACK_COLOR = string.Empty;
            MW_COL_FORE_COLOR = string.Empty;
            CONSOLE_SESSION_TIMEOUT = 60000;
            CONST_DIET_USER_CHECKPASSWORD = string.Empty;

            // advanced chart
            ADVANCE_CHART = string.Empty;
            CHART_SERVER_URL = string.Empty;
            INTARDAY_HISTORIC_CHART = string.Empty;
            CHART_COMPRESS_LEVEL = "-1";

            TERMS_AND_CONDITION_CHECK = "OFF";
            TERMS_AND_CONDITION_IWIN_CHECK = "OFF";
            TERMS_AND_CONDITION_TEXT = string.Empty;

            TERMS_AND_CONDITION_URL = string.Empty;

            MARGINPLUS_PROTPERC = string.Empty;
            IS_PASSWORD_PDF = string.Empty;
            PWD_CLIENTID_MASK_LENGTH = 0;
            FORGOTPWD_HTMLFORMATFILE_PATH = string.Empty;
            CHANGEPWD_MAILSEND_FLAG = string.Empty;         
           
            USERID_CAPTION = string.Empty;
            PASSWORD_CAPTION = string.Empty;
            STREAM_MODE_CAPTION = string.Empty;
            LITE_MODE_CAPTION = string.Empty;
            VK_CAPTION = string.Empty;
            VK_CAPTION_FORGOTPWD = string.Empty;
            REMEMBER_ID_CAPTION = string.Empty;
            APP_MODE_FLAG = string.Empty;
            APP_MODE_CAPTION = string.Empty;
            LOGIN_BUTTON_CAPTION = string.Empty;
            CLEAR_BUTTON_CAPTION = string.Empty;
            LOGIN_MASTERPAGE_NAME = string.Empty;
            ENDUSER_STARTPAGE = string.Empty;
            FORGOT_PWD_URL = string.Empty;
            LBS_FORGOT_PWD_URL = string.Empty;
            TABLET_FORGOT_PWD_URL = string.Empty;

            ECIPHER_PASSWORD_CAPTION = string.Empty;
            GENERATE_CIPHER_CAPTION = string.Empty;
            GENERAL_2FA_DISCLAIMER = string.Empty;
            SHOW_PASSWORD_FLAG = string.Empty;
            
            APPLICATIONERROR_FROM_MAILADDR = string.Empty;
            APPLICATIONERROR_TO_MAILADDR = string.Empty;
            APPLICATIONERROR_MAILSUBJECT = string.Empty;
            APPLICATIONERROR_FORMATFILE_PATH = string.Empty;
            APPLICATIONERROR_FORMATFILE_BODY = string.Empty;
            EXCHANGE_CAPTION = string.Empty;
            // Set to "ON" here, and PopulateConfigParams does not touch it.
            CONST_SECONDLEVEL_AUTH_STATUS = "ON";
            CONST_SECONDLEVEL_EVERYTIME_AUTH_STATUS = string.Empty;
            SEONDLEVELAUTH_OTP_CAPTION = string.Empty;
            LOGIN_HEADER_TEXT = string.Empty;
            AUTHENTICATE_BUTTON_CAPTION = string.Empty;
            SYNCHRONIZE_BUTTON_CAPTION = string.Empty;

            LOGIN_HEADER_TEXT_AUTH = string.Empty;
            SEONDLEVELAUTH_SYNC_OTP_CAPTION = string.Empty;
            SECONDLEVELAUTH_2FAPWD_PLACEHOLDER_TEXT = string.Empty;
            CONST_LBS_MENUS_ALLOWED = string.Empty;
            SEONDLEVELAUTH_VENDOR_LIST = string.Empty;
            SMSBASEDSERVICE_BASIC_LICENSE_STATUS = string.Empty;
            SMSBASEDSERVICE_KEYWORD_LICENSE_STATUS = string.Empty;
            INTRADAY_DEFAULT_INTERVAL = 5;
            CSV_FOLDER_PATH = string.Empty;
            RESETPWD_BODY_FILE_PATH = string.Empty;
            ATTACHMENT_RESETPWD_PATH = string.Empty;
            IS_LEGACY_WEBADMIN = string.Empty;
            NEWUSERREGISTRATION_WEBADMIN_URL = string.Empty;
            FT_RESERVED = "0";
            ACTIVEX_FLAG = string.Empty;
            MOBILESITE_SESSION_TIMEOUT = 5;
            MYINFO_URL = string.Empty;
            PWD_STRENGTH = string.Empty;
            PTN_STRENGTH = string.Empty;
            ADDENDUM_NOTICE_DISPLAY_FLAG = string.Empty;
            ADDENDUM_NOTICE_DISPLAY_URL = string.Empty;
            NOTICE_PAGE_URL = string.Empty;
            NOTICE_PAGE_STATUS = string.Empty;
            NOTICE_PAGE = string.Empty;
            ITUNES_Third_Party_Module = string.Empty;
            EQSIP_EQUITY_INVESTMENT = string.Empty;
            EQSIP_EQUITY_WITHDRAWAL = string.Empty;
            EQSIP_MF_INVESTMENT = string.Empty;
            EQSIP_MF_WITHDRAWAL = string.Empty;
            EQSIP_BASKET_INVESTMENT = string.Empty;
            EQSIP_BASKET_WITHDRAWAL = string.Empty;
            EQSIP_MSMQ = string.Empty;
            EQSIP_FREQUENCY_LIST = string.Empty;
            // The EQSIP integers start at 0 here. The fallbacks PopulateConfigParams uses on a
            // parse failure (300, 16, 9, 3, 1) are different values.
            EQSIP_SCHEDULER_DB_POOLING_INTERVAL = 0;
            EQSIP_STATUS_UPDATE_TIME_HOUR = 0;
            EQSIP_PRIOR_NOTIFY_HOUR = 0;
            EQSIP_MKTPRICE_FROM_DB_ATTEMPTS = 0;
            EQSIP_MKTPRICE_FROM_DB_ATTEMPTS_INTERVAL = 0;
            FTP_CHARTS_SEGMENTS_ALLOWED = string.Empty;
            FTP_CHARTS_SEGMENTS_INFO = string.Empty;
            LIVEZILLA_SUPPORT = string.Empty;
            LIVEZILLA_SUPPORT_URL = string.Empty;
            MARGINREPORT_DEFAULT_TEMPLATE_FLAG = string.Empty;
            LBS_LOGIN_FAQ_FLAG = string.Empty;
            INTEGRATED_MANAGER_B2 = string.Empty;
            Export_with_Delivery_Address = string.Empty;
            NEWS_HISTORY_URL = string.Empty;
            NEWS_MEMBER_ID = string.Empty;
            MKT_TIME_INTERVAL_LBS_STRING = string.Empty;
            MIN_TIMER_INTERVAL_LBS = 0;
            TIME_MULTIPLIER_LBS = 0;
            QUICKINFOPAGE_VIEW = string.Empty;
            QUICKINFO_MENU = string.Empty;
            QUICKINFOPAGE_URL = string.Empty;
            CONST_MAX_BULKORDERUPLOADALLWOED = 0;
            CONST_MAX_BULKORDERALLWOEDINGRID = 0;
            CONST_MAX_IPOBULKORDERALLWOEDINGRID = 0;
            CONST_LANGUAGE_ALLOWED = string.Empty;
            INDEXSUBSCRIPTION_MODE = string.Empty;
            CONST_FORCELOGIN_NEW = string.Empty;
            CONST_FORCE_LOGOUT = string.Empty;
            POA_LINK_TEXT = string.Empty;
            BULK_ORDERENTRY_STATUS = string.Empty;
            MAILBOX_STATUS = string.Empty;
            COMBINEDDEPTH_STATUS = string.Empty;
            NETNET_ALLOWED_MULTILINGUAL = string.Empty;
            BROADCAST_THROUGH_SBS = string.Empty;
            LICENSING_BACKOFFICE_STATUS = string.Empty;
            OC_BROADCAST_POLICY_IPADD = string.Empty;
            OC_BROADCAST_POLICY_PORT = string.Empty;
            SOCIAL_NETWORKING = string.Empty;
            NSECALLAUCTION2 = string.Empty;
            NetNet_ChartService_Service = string.Empty;
            NetNet_CONST_SMTP_MAIL_FLAG = string.Empty;
            NetNet_CONST_USERINFO_FLAG = string.Empty;
            NetNet_AllowedProducts = string.Empty;
            NetNet_INGDPService_Web_Services_Core_Banking_OSTDEBOSWS = string.Empty;
            NetNet_INGService_Web_Services_Core_Banking_OSTMRPCWS = string.Empty;
            Iwin_CONST_SMTP_MAIL_FLAG = string.Empty;
            Iwin_CONST_USERINFO_FLAG = string.Empty;
            Iwin_iWinBrokerLogo = string.Empty;
            Iwin_CertificatePath = string.Empty;
            Iwin_CHART_FOLDERPATH = string.Empty;
            Iwin_ChartImageURL = string.Empty;
            Iwin_AllowedProducts = string.Empty;
            MY_PORTFOLIO = string.Empty;
            PORTFOLIO_DISCLAIMER = string.Empty;
            PORTFOLIO_DISCLAIMER_TITLE = string.Empty;
            HOLDING_PORTFOLIO = string.Empty;
            TODAYS_PORTFOLIO = string.Empty;
            COMBINED_PORTFOLIO = string.Empty;
            UNLOCK_ACCOUNT = string.Empty;
            RESET_2FA_PASSWORD = string.Empty;
            FAILED_ATTEMPTS_COUNT = "1000";
            IFSC = "";
            MCXSXFO_DQPerc = string.Empty;
            //Start: Enterprise-Fund WebService 
            //Fund Allocation Revamp
            FUND_ALLOCATION_REVAMP = string.Empty;
            DEFAULT_PROFILE_VALUE = string.Empty;
            NEW_PROFILE_VALUE = string.Empty;
            CLIENT_MAIL_TO = string.Empty;
            //End: Enterprise-Fund WebService 
            DEFAULT_TOGGLE_FILTER = string.Empty;
            DEFAULT_TOGGLE_ONLINEMSG_FILTER = string.Empty;

            MAX_VIEWS = 0;
            DEFAULT_EXT_POINTS = string.Empty;
            DEFAULT_RET_POINTS = string.Empty;
            SBSBINARY_IP = string.Empty;
            SBSBINARY_PORT = string.Empty;
            
            TEMPLATEMASTER_CACHETIME = 5;
            FUND_ALLOCATION_REVAMP = string.Empty;
            SETUP_URL_FOR_IWIN = string.Empty;
            IWIN_NETNET_URL = string.Empty;
            IWIN_PG_ALLOWED = false;
            CONST_IWIN_DP_ALLOWED = string.Empty;
            CONST_IWINTOUCH_DP_ALLOWED = string.Empty;
            IWIN_FORGOT_PWD_URL = string.Empty;
            IWINTOUCH_NOS_OF_INDEX_DISPLAY = 0;
            MCXSX_EQ_DQPERC = 0;
            MCXSX_FAO_DQPERC = 0;
            EXTERNAL_INDICES = string.Empty;
            ONLINE_MESSAGE_TABLET_TILE_LENGTH = string.Empty;
            DGCX_CINNOBAR = string.Empty;
            DGCX_CLOSINGTIME = string.Empty;
            ALERT_ENGINE = 0;
            PRODUCTTYPE_EXTENDEDEXPORT = string.Empty;
            DISALLOW_WITHDRAWAL_FROM_ODIN = string.Empty;
            NO_OF_DYNAMIC_SSOLINKS = string.Empty;
            MIGRATE_SELECTED_USER = string.Empty;
            MOBILE_NO_LENGTH = 0;
            VTS_REGISTRATION_MESSAGE = string.Empty;
            VTS_DEFAULT_GROUP_NUR = string.Empty;
            VTS_USER_ACTIVATION_LINK = string.Empty;
            VTS_FillDetail_Header = string.Empty;
            VTS_LOGIN_URL_POST_REGISTRATION = string.Empty;
            VTS_Disclaimer_msg = string.Empty;
            VTS_OTP_AUTH = string.Empty;
            VTS_OTP_LABEL = string.Empty;
            VTS_OTP_LENGTH = 0;
            VTS_OTP_MAX_ATTEMPTS = 0;
            VTS_OTP_HEAD_MESSAGE = string.Empty;
            VTS_OTP_SMS_TEXT_TEMPLATE = string.Empty;
            VTS_OTP_SMS_SUBJECT_TEMPLATE = string.Empty;
            VTS_CAPTCHA = string.Empty;
            VTS_ACTIVATION = string.Empty;
            VTS_FORGOT_USERID = string.Empty;
            VTS_DOB_ADDRESS = string.Empty;
            VTS_FORGOT_USERID_TEXT_TEMPLATE = string.Empty;
            VTS_FORGOT_USERID_SUB_TEMPLATE = string.Empty;
            VTS_USERID_MAX_LENGTH = 0;            
            VTS_USER_DETAILS_URL = string.Empty;
            VTS_MANAGER_IP = string.Empty;
            VTS_CUSTOMIZED_VIEW = "0";
            EVENT_SCANNER_INTERVAL = 6000;
            GBOT_EXCHANGE_TEXT = string.Empty;

            // GenericConfigManager must already hold its GBOT text when this constructor runs,
            // which happens at the first touch of ConfigManager. A value set there later does not
            // reach the readonly fields below. An empty or null value is replaced with "GBOT" in
            // GenericConfigManager itself.
            if (String.IsNullOrEmpty(GenericConfigManager.GBOT_EXCHANGE_TEXT))
            {
                GenericConfigManager.GBOT_EXCHANGE_TEXT = "GBOT";
            }

            // Readonly static fields can be assigned only in a static constructor, so they capture
            // the text once here. PopulateConfigParams reloads the separate GBOT_EXCHANGE_TEXT
            // field but cannot update these two.
            C_S_GBOT_FUTURES_DESC = GenericConfigManager.GBOT_EXCHANGE_TEXT;
            C_S_GBOT_EXCHANGE_TEXT = GenericConfigManager.GBOT_EXCHANGE_TEXT;
            UNDEFINED_DATE_EBUZZ_SCHEDULER = string.Empty;
            CONTINUOUS_TIME_DEFAULT = string.Empty;
            BUFFER_TIME_EBUZZ_SCHEDULER = string.Empty;
            GOOGLEANALYTIC_SCRIPT = string.Empty;
            EBUZZ_NO_OF_DEALERS = 1;
            EBUZZ_RECOMMENDATION_CHANNEL = -1;
            USER_MIG_SCHEDULE_INTERVAL = string.Empty;
            BANNED_SCRIP_POPUP = string.Empty;
            //End: Enterprise-Fund WebService 
            BOND_NO_OF_SERIES_ALLOWED = 0;

            MAIL_SERVICE_PWD_SEND_DATETIME = "";
            EVENT_SCANNER_ALLOWED = string.Empty;
            EVENT_SCANNER_ALLOWED_IWIN = string.Empty;
            QFI_ALLOWED = "OFF";
            MW_BUYSELL_SPARKLINE = "OFF";
            PMS_URL = string.Empty;
            UCOHOLD_BUTTON_CAPTION = "Submit";
            //FT_00775 QUERY STATUS
            CONST_IWIN_DUAL_ENCRYPTION_MODE = string.Empty;

            //16.c wave SSO Changes
            CONST_IWIN_SSO_MENU_TITLE = string.Empty;
            CONST_IWIN_SSO_MENU_ALLOWED = string.Empty;
            CONST_IWIN_SSO1_TITLE = string.Empty;
            CONST_IWIN_SSO2_TITLE = string.Empty;
            CONST_IWIN_SSO3_TITLE = string.Empty;
            CONST_IWIN_SSO1_ALLOWED = string.Empty;
            CONST_IWIN_SSO2_ALLOWED = string.Empty;
            CONST_IWIN_SSO3_ALLOWED = string.Empty;
            CONST_IWIN_SSO1_LINK = string.Empty;
            CONST_IWIN_SSO2_LINK = string.Empty;
            CONST_IWIN_SSO3_LINK = string.Empty;
            //new pdf signature changes begins
            PDF_DS_SIGNREASON = string.Empty;
            PDF_DS_SIGNCONTACT = string.Empty;
            PDF_DS_SIGNLOCATION = string.Empty;
            PDF_DS_SIGNPAGE = string.Empty;
            PDF_TOKEN_PASSWORD = string.Empty;
            PDF_TOKEN_CERTIFICATENAME = string.Empty;
            PDF_PKCS11_MODULENAME = string.Empty;
            //new pdf signature changes ends
            MIGRATE_SELECTED_USER = string.Empty;
            EVENT_SCANNER_ALLOWED_IWIN = string.Empty;


            //netcore nup logging
            CONST_NETCORE_DBLOGGING = "OFF";
            VERSION_IS_SP16B = string.Empty;
            FORGOT_PWD_REDIRECT = "OFF";
            FORGOTPWD_AUTOREDIRECT_TIMEOUT = string.Empty;
            MSG_INDEX_INFO_REQUEST = string.Empty;
            MSG_PROCESS_REQ_SERVER = string.Empty;
            MSG_LOGIN_FAILED = string.Empty;
            MSG_SESSION_EXPIRE = string.Empty;
            MSG_USERCONNECT_OTHER_TERMINAL = string.Empty;
            MSG_REESTABLISH_SERVER_CONNECTION = string.Empty;
            MSG_ORDER_REQUEST_FAILED = string.Empty;
            MSG_SERVER_NOT_FOUND = string.Empty;
            CSS_IWIN_FOLDER_PATH = string.Empty;
            CHANGEPWD_INTERNATIONAL_EXCH = string.Empty;
            PWDPOLICY_URL = string.Empty;
            J2ME_HELP_URL = string.Empty;
            IWINMOBILE_HELP_URL = string.Empty;
            IWINTABLET_HELP_URL = string.Empty;
            ADDENDUM_NOTICE_BUTTONS_TEXT = string.Empty;

            CONST_INITAPP_STATUS_MSG = string.Empty;
            CONST_NO_OF_ATTEMPTS = string.Empty;
            CONST_NO_NW_CONNECTIVITY_MSG_WITH_ATTEMPTS = string.Empty;
            CONST_NO_NW_CONNECTIVITY_MSG_WITHOUT_ATTEMPTS = string.Empty;
            CONST_BTNRETRY_CAPTION = string.Empty;
            CONST_BTNCLOSE_CAPTION = string.Empty;
            CONST_SUPPORT_IWIN_VERSION_16A = string.Empty;
            CONST_SUPPORT_IWIN_VERSION_16A_REL = string.Empty;
            DP_BOB_REQUEST_METHOD = string.Empty;
            PGDP_RALLETIX_SIBHOLD = string.Empty;
            CSS_API_FOLDER_PATH = string.Empty;
            BUYSELL_COLOR = string.Empty;
            NETPOSITION_COLOR = string.Empty;
            DP_HOLDINGVIEW_STOCKVALUE_TEXT = string.Empty;
            DP_HOLDINGVIEW_TOTALVALUE_TEXT = string.Empty;
            DP_HOLDINGVIEW_PAGESIZE = string.Empty;
            DP_BOB_HOLDALL_SCRIPS_BUTTON_TEXT = string.Empty;
            DP_BOB_RELEASEALL_SCRIPS_BUTTON_TEXT = string.Empty;
            DP_BOB_MULTIPLE_ISIN_PER_REQUEST = string.Empty;
            SHOW_HEADER_ON_ALLIED_PRODUCTS_IBT = "ON";
            SHOW_HEADERLOGO_ON_ALLIED_PRODUCTS_CTCL = "ON";
            PG_MAINSCREEN_HTML5 = string.Empty;
            DP_MAINSCREEN_HTML5 = string.Empty;
            CONST_DEFAULT_EQ_PRODUCTTYPE = string.Empty;
            CONST_DEFAULT_DER_PRODUCTTYPE = string.Empty;
            DYNAMICLINK_ITUNES_CLASSICS = string.Empty;
            MAX_INDES_SCRIPS_ALLOWED_FOR_TEMPLATE = string.Empty;

            FINALYTICS_NEWS_TICKER_VISIBILITY = string.Empty;

            DP_BOB_AUTO_STOCKHOLD = "OFF";
            DP_BOB_STOCKHOLD_FROM_PGADMIN = "OFF";
            USERCREATION_THRU_API_SERVICE_STATUS = "OFF";
            USERCREATION_THRU_API_LOOPS = 20;
            USERCREATION_THRU_API_SLEEP_INTERVAL = 2000;

            AERO_LOGINPAGE_ON_LOGOUT = string.Empty;
            IBTRESTSERVICE_OE_OLD_RESPONSE = string.Empty;

            MAX_SCRIPS_ALLOWED_FOR_DEFAULT_PROFILE = "20";
            FUNDSVIEWSUMMARY_THRU_API_LOGGING = "ON";
            USERCREATION_THRU_API_ENCRYPTKEY = "KEY1";
            WAVE_API_KEY = string.Empty;
            FUNDSVIEW_COMMODITIES_ONLY = "OFF";
            MAX_INDEX_ALLOWED_FOR_WAVE_USER_INDEX_LIMIT = string.Empty;
            BACKOFFICE_REDIRECTION_ENCRYPTED = "OFF";

            //CR_Finalytics_Rel1.0.1 
            FINALYTICS_REDIS_CONNECTION_STRING = string.Empty;
            FINALYTICS_CMOTS_URL = string.Empty;
            FINALYTICS_CMOTS_API_KEY = string.Empty;
            MAIN_PAGE_TITLE_CAPTION_FINALYTICS = string.Empty;
            MAIN_PAGE_FOOTER_CAPTION_FINALYTICS = string.Empty;
            CONST_MAX_ALLOWEDQUESTIONFORCHALLENGE = string.Empty;
            CONST_MAX_ALLOWEDQUESTION = string.Empty;
            FINALYTICS_FUNDSVIEW_SHOWDROPDOWN = string.Empty;
            NEWS_CONN_STRING = string.Empty;
            FINALYTICS_DEFAULT_INDEX1 = "OFF";
            FINALYTICS_DEFAULT_INDEX2 = "OFF";
            FINALYTICS_ENCOCTOKEN_FLAG = "ON";
            // Creates a fresh empty dictionary, replacing the one from the initializer.
            ColumnPreference = new Dictionary<string, string>();
            FINALYTICS_TO_MAILADDR = string.Empty;
            FINALYTICS_FROM_MAILADDR = string.Empty;
            FINALYTICS_API_KEY = string.Empty;
            FINALYTICS_API_ENC_ALGO = string.Empty;
            RISK_PROFILE_MAX_DECLINE_ATTEMPTS = string.Empty;
            MAX_QUESTIONCANBEADDED = 0;

            // Fund Release Order changes 
            
            DP_RELEASE_VISIBLE = "ON";
            // Both start at 0 here. When their keys do not parse, PopulateConfigParams uses 500
            // and 50 instead.
            HTML5_AUTOHOLD_SLEEP_INTERVAL = 0;
            HTML5_AUTOHOLD_DBPOLL_COUNT = 0;
            
            PG_TRANNO_PREDECESSOR = string.Empty;
            PG_ATOMPGTransactionType = string.Empty;
            PG_UPIHDFC_REMARK = string.Empty;
            PG_UPIHDFC_TRANS_EXPIRY_VALUE = string.Empty;
            PG_UPIHDFC_MERCHANT_CATEGORY_CODE = string.Empty;
            PG_UPIHDFC_MERCHANT_REQUEST_TYPE = string.Empty;

            WAVE_GUEST_LOGIN = string.Empty;
            FREE_DATA_SOURCE = string.Empty;
            DP_COLLATERAL_BENEFITS = string.Empty;

            FINALYTICS_SESSION_STATE_REDIS_MODE = "OFF";
            FINALYTICS_SESSION_STATE_REDIS_CONNSTRING = string.Empty;
            FINALYTICS_SESSION_STATE_CACHE_MODE = 2;

            // Both start at 0 here. When their keys do not parse, PopulateConfigParams falls back
            // to 3 and 5.
            APP_MPIN_MAX_INVALID_ATTEMPT = 0;
            APP_MPIN_LAST_CHECK_COUNT = 0;
            VAS_GETBASKET_URL = string.Empty;
            VAS_TWOWAYAUTH_URL = string.Empty;
            VAS_USER_REGISTER_URL = string.Empty;
            VAS_REST_TENANTID = string.Empty;
            VAS_REST_CREATETOKEN_URL = string.Empty;
            VAS_REST_CREATESESSION_URL = string.Empty;
            VAS_BROKER_LOGO_PATH = string.Empty;
            APIKEY_GENERATOR_CUSTOMERID = string.Empty;
            APIKEY_GENERATOR_ENDPOINT = string.Empty;
            APIKEY_GENERATOR_EXPIRY_DAYS = string.Empty;
            ODINCONNECTOR_GETBROKERPUBLISHERDATA_URL = string.Empty;
            ODINCONNECTOR_SETBROKERPUBLISHERDATA_URL = string.Empty;
            VAS_REST_API_KEY = string.Empty;
            VAS_REST_LOGIN_URL = string.Empty;
            VAS_API_SOURCE = string.Empty;
            AERO_TRADE_FOR_3RD_PARTY = "OFF";

            EDIS_NEWNETNET_EDIS_URL = string.Empty;
            EDIS_ONLINE_MODE = string.Empty;
            EDIS_NSDL_SERVICE_URL = string.Empty;
            EDIS_CDSL_SERVICE_URL = string.Empty;
            SSL_CERT_NAME = string.Empty;
            SSL_CERT_PWD = string.Empty;
            EDIS_CDSL_ENCRDECR_KEY = string.Empty;
            TRANS_VALID_NO_OF_DAYS = string.Empty;
            PG_UPDATELIMIT_ODIN = string.Empty;
            TENANTID = string.Empty;
            USER_DATA_IN_REDIS_FLAG = string.Empty;
            CACHE_SERVICE_URL = string.Empty;
            USER_DATA_MIGRATION_TEMPLATE_NAME = string.Empty;

            NETNETADMIN_SCHEDULER_API_URL = string.Empty;
            NETNETADMIN_REST_API_LOGGING = string.Empty;

            ENCRYPT_RESP_OBJECT = "OFF";
            NETNETADMIN_SCHEDULER_UPLOADTYPE_INTERVAL = 15000;

            REDIS_WADATA_SYNC_FLAG = string.Empty;
            REDIS_WADATA_SYNC_SITEMPLATE = string.Empty;
            APP_MPIN_EXPIRY_DAYS = 0;

            NEW_FORGOT_PASSWORD_PAGE = string.Empty;

            EDIS_DP_CHECK_MODE = string.Empty;

            REDIS_FAILED_REQUEST_AUTO_SYNC = string.Empty;
            CACHE_SERVICE_HEALTH_CHECK_INTERVAL = 30000;
            REDIS_FAILED_REQUEST_AUTO_SYNC_DURATION_MIN = 30000;

            //Long term flag Check
            MARKET_PRICE_FROM_LLFC = string.Empty;
            LLFC_API_URL = string.Empty;
            USER_REPORT_IN_REDIS_FLAG = string.Empty;
            API_SESSION_TOKEN_KEY = string.Empty;

            IPO_EXCHANGE_GATEWAY_URL = string.Empty;
            IPO_EXCHANGE_TENANTID = string.Empty;
            IPO_EXCHANGE_TENANTAUTHKEY = string.Empty;

            API_VALIDATE_PRODUCT_CODE = "ON";

            FINALYTICS_ORDER_BOOK_REFRESH_TIMER = 600;

            PTN_SETTINGS_BYPASS_WA = "OFF";
            SSO_BACKOFFICE_DATE_FORMAT = "ddMMyyyy";

            PG_UPDATE_LIMIT_NEW_STRUCTURE = "OFF";

            EDIS_API_LOGGING = string.Empty;

            FINALYTICS_TPSSO_MEMBERID = string.Empty;
            FINALYTICS_TPSSO_RETURN_URL = string.Empty;
            FINALYTICS_TPSSO_API_KEY = string.Empty;
            FINALYTICS_TPSSO_SSO_URL = string.Empty;
            FINALYTICS_TPSSO_SESSION_ENC_KEY = string.Empty;

            DP_AUTO_HOLD_MODE = string.Empty;
            EDIS_REPORT_VERSION = string.Empty;
            PLEDGE_CDSL_ENCDECR_KEY = string.Empty;
            PLEDGE_DISCLAIMER_PAGE = string.Empty;
            PLEDGE_CDSL_PSN_CHECKTIME = 0;
            PLEDGE_CDSL_EXPIRY_DAYS = 0;
            WA_MULTI_LOGIN = string.Empty;

            EDIS_NSDL_MULTI_ISIN_SERVICE_URL = string.Empty;
            EDIS_MULTI_ISIN_RESP_RETRY_TRIES = string.Empty;
            EDIS_MULTI_ISIN_RESP_RETRY_INTERVAL_MS = string.Empty;
            
            EDIS_CDSL_API_URL = string.Empty;

            PLEDGE_REQUEST_NEWNETNET_URL = string.Empty;
            PLEDGE_RESP_RETRY_INTERVAL_MS = string.Empty;
            PLEDGE_RESP_RETRY_TRIES = string.Empty;

            SECONDLEVELAUTH_TOTP_ISSUER = string.Empty;
            SECONDLEVELAUTH_TYPE_SETTING = string.Empty;

            IBT_OTP_SMS_TEXT_TEMPLATE = string.Empty;

            OMEX_API_URL = string.Empty;

            BANKTXNIDASREFID = "OFF";
            DEFAULT_BROKERAGE = string.Empty;
            BROKERAGE_DISCLAIMER = string.Empty;
            FINALYTICS_NODE_SERVICE_URL = string.Empty;
            FINALYTICS_PROFILE_DATA = string.Empty;

            LOGIN_BY_ALIASID = false;

            FUND_ALLOCATION_INTIMATION_API_URL = string.Empty;
            FUND_ALLOCATION_INTIMATION_API = string.Empty;
            API_REQUEST_DELAY = 500;
            LIMITUPDATE_AFTER_FUND_INTIMATION_RESPONSE = "OFF";
            APP_PLEDGE_DISCLAIMER = string.Empty;
            DEFAULT_DOWNTIME_MESSAGE = string.Empty;
            EDIS_CDSL_API_VERSION = "1.1";
          
            OMS_REDIS_CONNECTION_STRING = string.Empty;
            OMS_REDIS_TOPICS = string.Empty;

            EDIS_NSDL_REVOKE_SERVICE_URL = string.Empty;

            PLEDGE_POST_RESPONSE_URL = string.Empty;

            EBUZZ_MSMQ_QUEUE_LABEL = "";

            CHANGEPWD_OTP_VALIDATE = "ON";

            TDES_ENCDEC_KEY = string.Empty;

            PAN_MOB_EMAIL_THIRDPARTY_SSO_FLAG = string.Empty;

            VoluntaryBlockKycUrl = "";
            VoluntaryBlockWebHookUrl = "";
            DisplayVoluntaryBlockLink = "";

            LD_BACKOFFICE_ENCRYPTION = "OFF";
            LD_BACKOFFICE_DATAINITIAL = string.Empty;
            LD_BACKOFFICE_CLIENTTYPE = string.Empty;
            LD_BACKOFFICE_DATASERVERIP = string.Empty;

            IPO_SSO_LINK_URL = string.Empty;

            IPO_CONSENT_REQUIRED = false;

            FINALYTICS_CMOTS_HTTP_TIMEOUT_INTERVAL = "60000";
        }

        /// <summary>
        /// Loads settings from dAppConfig in a fixed order. Each value goes through
        /// GetConfigParamValue, which returns trimmed text or an empty string for a missing key.
        /// Integers converted with Convert.ToInt32 outside their own try block are required, since
        /// an empty or non-numeric value throws. The outer catch then flags, logs and rethrows, and
        /// later fields keep their previous values. Fields with their own try/catch or TryParse
        /// fall back instead. Calling it again reloads fields, but true-only flags stay true.
        /// </summary>
        public static void PopulateConfigParams(Dictionary<string, string> dAppConfig)
        {
            try
            {
                // Must come first, because GetConfigParamValue reads dApplicationConfig, which is
                // null before the first call reaches this line.
                dApplicationConfig = dAppConfig;
                ODIN_MANAGER_IP = GetConfigParamValue("ODIN_MANAGER_IP");
                ODIN_CONN_VERSION = GetConfigParamValue("ODIN_CONN_VERSION");
                ODIN_CONN_TOKEN = GetConfigParamValue("ODIN_CONN_TOKEN");
                OC_INTERACTIVE_IPADD = GetConfigParamValue("ODINCONNECTIP");
                // "9000;9001" gives OC_INTERACTIVE_PORT "9000" and OC_INTERACTIVE_PORT2 "9001".
                // "9000;" gives "9000" for both, and text with no semicolon is used for both.
                // Parts after a second semicolon are ignored.
                string strInteractivePortTmp = GetConfigParamValue("CONST_VAL_ODINCONNECT_INTERACTIVE_PORT");
                if (strInteractivePortTmp.IndexOf(';') != -1)
                {
                    string[] strTemp = strInteractivePortTmp.Split(';');
                    OC_INTERACTIVE_PORT = strTemp[0].Trim();
                    OC_INTERACTIVE_PORT2 = strTemp[1].Trim();
                    if (OC_INTERACTIVE_PORT2 == string.Empty)
                    {
                        OC_INTERACTIVE_PORT2 = strTemp[0].Trim(); // if second port value is not available, take first port value as default value
                    }
                }
                else
                {
                    OC_INTERACTIVE_PORT = GetConfigParamValue("CONST_VAL_ODINCONNECT_INTERACTIVE_PORT");
                    OC_INTERACTIVE_PORT2 = GetConfigParamValue("CONST_VAL_ODINCONNECT_INTERACTIVE_PORT"); //If '; ' not available, take the same as port1
                }
                
                OC_BROADCAST_IPADD = GetConfigParamValue("CONST_BCASTODINCONNECTIP");
                OC_BROADCAST_PORT = GetConfigParamValue("CONST_VAL_ODINCONNECT_BROADCAST_PORT");
                OC_BROADCAST_WSS_PORT = GetConfigParamValue("BROADCAST_WSS_PORT");
                OC_INTERACTIVE_WSS_PORT = GetConfigParamValue("INTERACTIVE_WSS_PORT");

                // Same split rule as the interactive port. "843;844" yields OC_POLICY_PORT "843",
                // and a value with no semicolon goes to OC_POLICY_PORT unchanged.
                string strTmp = GetConfigParamValue("OC_POLICY_PORT");
                if (strTmp.IndexOf(';') != -1)
                {
                    string[] strTemp = strTmp.Split(';');
                    OC_POLICY_PORT = strTemp[0].Trim();
                    OC_BROADCAST_POLICY_PORT = strTemp[1].Trim();
                    if (OC_BROADCAST_POLICY_PORT == string.Empty)
                    {
                        OC_BROADCAST_POLICY_PORT = OC_POLICY_PORT; // if policy_port value is not available, take first port value as default value
                    }
                }
                else
                {
                    OC_POLICY_PORT = strTmp;
                    OC_BROADCAST_POLICY_PORT = strTmp; //If '; ' not available, take the same as port1
                }
                // The policy addresses copy the interactive and broadcast addresses, so those two
                // must be read before these lines.
                OC_POLICY_IPADD = OC_INTERACTIVE_IPADD;
                OC_BROADCAST_POLICY_IPADD = OC_BROADCAST_IPADD;
                // Overwrites the broadcast policy port assigned by the split above, so after this
                // line the field holds the OC_BCAST_POLICY_PORT text, empty if that key is
                // missing.
                OC_BROADCAST_POLICY_PORT = GetConfigParamValue("OC_BCAST_POLICY_PORT");

                SBSBINARY_IP = GetConfigParamValue("SBSBINARY_IP");
                SBSBINARY_PORT = GetConfigParamValue("SBSBINARY_PORT");
                DEVICE_BCAST_IP = GetConfigParamValue("DEVICE_BCAST_IP");               
                DEVICE_BCAST_PORT = GetConfigParamValue("DEVICE_BCAST_PORT");
                DEVICE_BCAST__POLICY_IP = GetConfigParamValue("DEVICE_BCAST_POLICY_PORT");

                OC_MSMQ_PATH = GetConfigParamValue("OC_MSMQ_PATH");
                ALERT_MSMQ_PATH = GetConfigParamValue("ALERT_MSMQ_PATH");
                NESPER_ALERT_MSMQ_PATH = GetConfigParamValue("NESPERALERT_MSMQ_PATH");
                RMS_ACTIVE_STATUS = GetConfigParamValue("RMS_ON");
                RMS_MSMQ_PATH = GetConfigParamValue("FVRequestPath");
                ODINMGR_MSMQ_PATH = GetConfigParamValue("MgrQueuePath");
                SMTP_SERVER_IPADDR = GetConfigParamValue("SMTPHost");
                // Required: Convert.ToInt32 throws on an empty or non-numeric SMTPPort, which ends
                // the load in the outer catch.
                SMTP_SERVER_PORT = Convert.ToInt32(GetConfigParamValue("SMTPPort"));
                ABBREVIATION_FLAG = GetConfigParamValue("ABBREVIATION_FLAG");
                ADMIN_ALERT_MESSAGE_TIMEOUT = GetConfigParamValue("ADMIN_ALERT_MESSAGE_TIMEOUT");
                MTF_ACTIVE_STATUS = GetConfigParamValue("CONST_STR_MTF_FLAG");
                PTST_ACTIVE_STATUS = GetConfigParamValue("CONST_STR_PTST_FLAG");
                MARGINPLUS_ACTIVE_STATUS = GetConfigParamValue("MARGINPLUS_ACTIVE_STATUS");
                SWITCH_QUOTE = GetConfigParamValue("SWITCH_QUOTE");
                BACKOFFICE_ACTIVE_STATUS = GetConfigParamValue("CONST_STR_BACKOFICE_VIEW");
                CHART_ACTIVE_STATUS = GetConfigParamValue("CONST_STR_CHART_FLAG");
                MCXSX_FUTINT_ACTIVE = GetConfigParamValue("MCXSX_FUTINT_ACTIVE");
                MCXSX_OPTCUR_ACTIVE = GetConfigParamValue("MCXSX_OPTCUR_ACTIVE");                
                VK_ACTIVE_STATUS = GetConfigParamValue("VK_ACTIVE_STATUS");
                CAPTCHA_ACTIVE_STATUS = GetConfigParamValue("CAPTCHA_ACTIVE_STATUS");
                FORGOTPWD_CAPTCHA_ACTIVE_STATUS = GetConfigParamValue("FORGOTPWD_CAPTCHA_ACTIVE_STATUS");
                _711_ACTIVE_STATUS = GetConfigParamValue("CONST_STR_711_FLAG");
                // The comparison is case-sensitive, so only "ON" makes XPLAZA_STATUS true.
                XPLAZA_ACTIVE_STATUS = GetConfigParamValue("CONST_VAL_EXCHANGEPLAZA");
                if (XPLAZA_ACTIVE_STATUS == "ON")
                {
                    XPLAZA_STATUS = true;
                }
                else
                {
                    XPLAZA_STATUS = false;
                }
                SECRET_QUEANS_STATUS = GetConfigParamValue("SECRET_QUEANS_STATUS");
                FORGETPASSWORD_EMAIlID = GetConfigParamValue("FORGETPASSWORD_EMAIlID");
                LOGIN_THREAD_STATUS = GetConfigParamValue("CONST_STR_LOGIN_THREAD");
                COMPRESSION_ONOFF_STATUS = GetConfigParamValue("CONST_VAL_COMPRESSION_REQUEST");
                LOGIN_THROUGH_ODIN_STATUS = GetConfigParamValue("LOGIN_THROUGH_ODIN_STATUS");
                SMTP_DELIVERY_IIS_STATUS = GetConfigParamValue("SMTPDeliveryMethod_IIS");
                SMTP_SSL_FLAG = GetConfigParamValue("SMTPSSL");
                ENCRYPTION_ONOFF_STATUS = GetConfigParamValue("CONST_VAL_ENCRYPTION_REQUEST");
                PASSWORD_SETTINGS_STATUS = GetConfigParamValue("PASSWORDSETTINGS");
                CONST_STR_LOG = GetConfigParamValue("CONST_STR_LOG");
                // Required integer from CONST_APP_DEFAULT_MODE. APPLICATION_MODE has no other
                // default in this class besides 0.
                APPLICATION_MODE = Convert.ToInt32(GetConfigParamValue("CONST_APP_DEFAULT_MODE"));                
                MSMQ_COMPRESSION_ENABLED = GetConfigParamValue("MSMQ_COMPRESSION_ENABLED");
                // Only ever sets true. An "OFF" on a later call leaves an earlier true unchanged.
                if (GetConfigParamValue("MAC_CAPTURE") == "ON")
                {
                    MAC_CAPTURE = true;
                }
                
                // Both login polling values are required integers. An empty key aborts the load
                // here, before any field below is refreshed.
                LOGIN_DBPOLL_COUNT = Convert.ToInt32(GetConfigParamValue("CONST_STR_LOGIN_LOOPS"));
                LOGIN_SLEEP_INTERVAL = Convert.ToInt32(GetConfigParamValue("LOGIN_SLEEP_INTERVAL"));

                // Wrapped separately so an empty or non-numeric value falls back to 20 loops
                // instead of failing the whole load. The sleep interval below does the same with
                // 350.
                try
                {
                    PG_FUNDTRANSFER_LOOPS = Convert.ToInt32(GetConfigParamValue("PG_FUNDTRANSFER_LOOPS"));
                }
                catch
                {
                    PG_FUNDTRANSFER_LOOPS = 20;
                }

                try
                {
                    PG_FUNDTRANSFER_RESPONSE_SLEEP_INTERVAL = Convert.ToInt32(GetConfigParamValue("PG_FUNDTRANSFER_RESPONSE_SLEEP_INTERVAL"));
                }
                catch
                {
                    PG_FUNDTRANSFER_RESPONSE_SLEEP_INTERVAL = 350;
                }                

                // These counts are required integers with no fallback.
                RMS_DBPOLL_COUNT = Convert.ToInt32(GetConfigParamValue("RMS_DBPOLL_COUNT"));
                MAX_PROFILE_COUNT = Convert.ToInt32(GetConfigParamValue("MAX_PROFILE_COUNT"));
                MAX_PROFILE_PERCOLUMN = Convert.ToInt32(GetConfigParamValue("MAX_TEMPLATE_PERCOLUMN"));                
                SCRIPS_PERPROFILE_COUNT = Convert.ToInt32(GetConfigParamValue("CONST_STR_SCRIPS_PER_PROFILE"));

                // The defaults 1 and 200000 do not act as fallbacks here. A missing key throws
                // instead.
                SOCKET_RECONNECTION_RETRY_COUNT = Convert.ToInt32(GetConfigParamValue("SOCKET_RECONNECTION_RETRY_COUNT"));
                SOCKET_RECONNECTION_TIME_VALUE = Convert.ToInt32(GetConfigParamValue("SOCKET_RECONNECTION_TIME_VALUE"));
                MARKETWATCH_TIMER_VALUE = Convert.ToInt32(GetConfigParamValue("MARKETWATCH_TIMER_VALUE"));
                BESTFIVE_TIMER_VALUE = Convert.ToInt32(GetConfigParamValue("BESTFIVE_TIMER_VALUE"));
                MARKETSTATUS_TIMER_INTERVAL = Convert.ToInt32(GetConfigParamValue("MARKETSTATUS_TIMER_INTERVAL"));
                INDEXINFO_TIMER_INTERVAL = Convert.ToInt32(GetConfigParamValue("INDEXINFO_TIMER_INTERVAL"));
                INDEXSUBSCRIPTION_TIMER_VALUE = Convert.ToInt32(GetConfigParamValue("INDEXSUBSCRIPTION_TIMER_VALUE"));
                KEEPALIVE_TIMER_VALUE = Convert.ToInt32(GetConfigParamValue("KEEPALIVE_TIMER_VALUE"));
                CONSOLELOCK_TIMEOUT_VALUE = Convert.ToInt32(GetConfigParamValue("CONSOLELOCK_TIMEOUT_VALUE"));

                PASSWORD_LENGTH = Convert.ToInt32(GetConfigParamValue("PASSWORD_LENGTH"));
                RESET_PASSWORD_LENGTH = Convert.ToInt32(GetConfigParamValue("RESET_PASSWORD_LENGTH"));
                PTN_LENGTH = Convert.ToInt32(GetConfigParamValue("PTN_LENGTH"));

                NETPOSITION_SWITCH_COUNT = Convert.ToInt32(GetConfigParamValue("NETPOSITION_SWITCH_COUNT"));

                CONST_NO_OF_DIFFDAYS = Convert.ToInt32(GetConfigParamValue("CONST_NO_OF_DIFFDAYS"));
                CONST_BSEDQ_ALLOWED = Convert.ToInt32(GetConfigParamValue("CONST_BSEDQ_ALLOWED"));
                CONST_DGCXDQ_ALLOWED = Convert.ToInt32(GetConfigParamValue("CONST_DGCXDQ_ALLOWED"));

                //ADX Changes
                try
                {
                    CONST_ADXQTY_FORDQ = Convert.ToInt32(GetConfigParamValue("CONST_ADXQTY_FORDQ"));
                    CONST_ADX_MAXDQ = Convert.ToInt32(GetConfigParamValue("CONST_ADX_MAXDQ"));
                    CONST_ADX_MINDQ = Convert.ToInt32(GetConfigParamValue("CONST_ADX_MINDQ"));
                }
                catch (Exception)
                {
                    CONST_ADXQTY_FORDQ = 0;
                    CONST_ADX_MAXDQ = 0;
                    CONST_ADX_MINDQ = 0;
                }
                // Convert.ToDecimal follows the current culture, so whether "0.5" parses depends
                // on the decimal separator of the process culture.
                CONST_BSECDSDQ_ALLOWED = Convert.ToDecimal(GetConfigParamValue("CONST_BSECDSDQ_ALLOWED"));
                ORDER_VIA_SOCKET = GetConfigParamValue("ORDER_VIA_SOCKET");
                BESTFIVE_MAX_WINDOWS = Convert.ToInt32(GetConfigParamValue("BESTFIVE_MAX_WINDOWS"));
                CHART_MAX_WINDOWS = Convert.ToInt32(GetConfigParamValue("CHART_MAX_WINDOWS"));
                MARKETMOVE_MAX_WINDOWS = Convert.ToInt32(GetConfigParamValue("MARKETMOVE_MAX_WINDOWS"));
                SCRIP_MAX_WINDOWS = Convert.ToInt32(GetConfigParamValue("SCRIP_MAX_WINDOWS"));
                ALERTS_MAX_WINDOWS = Convert.ToInt32(GetConfigParamValue("ALERTS_MAX_WINDOWS"));
                MEMBERSHIP_LINK_TEXT = GetConfigParamValue("MEMBERSHIP_LINK_TEXT");
                TNC_LINK_TEXT = GetConfigParamValue("TNC_LINK_TEXT");
                DISCLAIMER_LINK_TEXT = GetConfigParamValue("DISCLAIMER_LINK_TEXT"); 
                STOCKVIEW_DISCLAIMER_TEXT = GetConfigParamValue("STOCKVIEW_DISCLAIMER_TEXT");
                CONST_STR_CONTACTUS = GetConfigParamValue("CONST_STR_CONTACTUS");
                CONTACTUS_LINK_TEXT = GetConfigParamValue("CONTACTUS_LINK_TEXT");
                RESERVE_BLOCK_FROM_ALLOCATION_FUND_SETTINGS_PERCENTAGE = GetConfigParamValue("RESERVE_BLOCK_FROM_ALLOCATION_FUND_SETTINGS_PERCENTAGE");
                RESERVE_BLOCK_FROM_ALLOCATION_FUND_SETTINGS_ABSOLUTE = GetConfigParamValue("RESERVE_BLOCK_FROM_ALLOCATION_FUND_SETTINGS_ABSOLUTE");

                MOBILE_MEMBERSHIP_LINK_TEXT = GetConfigParamValue("MOBILE_MEMBERSHIP_LINK_TEXT");
                MOBILE_TNC_LINK_TEXT = GetConfigParamValue("MOBILE_TNC_LINK_TEXT");
                MOBILE_DISCLAIMER_LINK_TEXT = GetConfigParamValue("MOBILE_DISCLAIMER_LINK_TEXT");
                
                //FT.GenericBL.GenericBLConstants
                LOGIN_PAGE_TITLE = GetConfigParamValue("LOGIN_PAGE_TITLE");
                NOTICE_PAGE_STATUS = GetConfigParamValue("NOTICE_PAGE_STATUS");
                NOTICE_PAGE_URL = GetConfigParamValue("NOTICE_PAGE_URL");
                // These values come from GenericConfigManager.GetConfigParamValueFromLicenseAndDB,
                // not from dAppConfig. GetConfigParamValue's trimming and missing-key logging
                // therefore do not apply to them.
                NOTICE_PAGE = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("NOTICE_PAGE");
                ITUNES_Third_Party_Module = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("Third_Party_Module");
                EQSIP_EQUITY_INVESTMENT = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("EQSIP_EQUITY_INVESTMENT");
                EQSIP_EQUITY_WITHDRAWAL = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("EQSIP_EQUITY_WITHDRAWAL");
                EQSIP_MF_INVESTMENT = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("EQSIP_MF_INVESTMENT");
                EQSIP_MF_WITHDRAWAL = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("EQSIP_MF_WITHDRAWAL");
                EQSIP_BASKET_INVESTMENT = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("EQSIP_BASKET_INVESTMENT");
                EQSIP_BASKET_WITHDRAWAL = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("EQSIP_BASKET_WITHDRAWAL");
                EQSIP_MSMQ = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("EQSIP_MSMQ");
                EQSIP_FREQUENCY_LIST = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("EQSIP_FREQUENCY_LIST");
                // Each EQSIP integer has its own one-line fallback: 300, 9, 16, 3 and 1
                // respectively, applied when the key is empty or not numeric.
                try { EQSIP_SCHEDULER_DB_POOLING_INTERVAL = Convert.ToInt32(GetConfigParamValue("EQSIP_SCHEDULER_DB_POOLING_INTERVAL")); } catch { EQSIP_SCHEDULER_DB_POOLING_INTERVAL = 300; };
                try { EQSIP_PRIOR_NOTIFY_HOUR = Convert.ToInt32(GetConfigParamValue("EQSIP_PRIOR_NOTIFY_HOUR")); } catch { EQSIP_PRIOR_NOTIFY_HOUR = 9; };
                try { EQSIP_STATUS_UPDATE_TIME_HOUR = Convert.ToInt32(GetConfigParamValue("EQSIP_STATUS_UPDATE_TIME_HOUR")); } catch { EQSIP_STATUS_UPDATE_TIME_HOUR = 16; };
                try { EQSIP_MKTPRICE_FROM_DB_ATTEMPTS = Convert.ToInt32(GetConfigParamValue("EQSIP_MKTPRICE_FROM_DB_ATTEMPTS")); } catch { EQSIP_MKTPRICE_FROM_DB_ATTEMPTS = 3; };
                try { EQSIP_MKTPRICE_FROM_DB_ATTEMPTS_INTERVAL = Convert.ToInt32(GetConfigParamValue("EQSIP_MKTPRICE_FROM_DB_ATTEMPTS_INTERVAL")); } catch { EQSIP_MKTPRICE_FROM_DB_ATTEMPTS_INTERVAL = 1; };                
                FTP_CHARTS_SEGMENTS_ALLOWED = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("FTP_CHARTS_SEGMENTS_ALLOWED");

                // Each title is stored encrypted and decrypted with the fixed key string shown.
                // AESEncodeDecode returns an empty string when decryption fails, so a wrongly
                // encoded title becomes empty rather than raising an error.
                MAIN_PAGE_TITLE = AESEncodeDecode(GetConfigParamValue("MAIN_PAGE_TITLE"), 'D', "CONFIG_DECRYPTION_KEY_PLACEHOLDER");
                MAIN_PAGE_TITLE_CAPTION = AESEncodeDecode(GetConfigParamValue("MAIN_PAGE_TITLE_CAPTION"), 'D', "CONFIG_DECRYPTION_KEY_PLACEHOLDER");
                MAIN_PAGE_TITLE_CAPTION_HTML5 = AESEncodeDecode(GetConfigParamValue("MAIN_PAGE_TITLE_CAPTION_HTML5"), 'D', "CONFIG_DECRYPTION_KEY_PLACEHOLDER");
                // The literal prefix is added after decryption. A failed decryption therefore
                // yields "Net.Net " followed by nothing.
                MAIN_PAGE_TITLE_SILVERLIGHT = "Net.Net " + AESEncodeDecode(GetConfigParamValue("MAIN_PAGE_TITLE_SILVERLIGHT"), 'D', "CONFIG_DECRYPTION_KEY_PLACEHOLDER");
                MAIN_PAGE_TITLE_HTML5 = AESEncodeDecode(GetConfigParamValue("MAIN_PAGE_TITLE_HTML5"), 'D', "CONFIG_DECRYPTION_KEY_PLACEHOLDER");
                MAIN_PAGE_TITLE_LBS = AESEncodeDecode(GetConfigParamValue("MAIN_PAGE_TITLE_LBS"), 'D', "CONFIG_DECRYPTION_KEY_PLACEHOLDER");
                MAIN_PAGE_TITLE_IWIN = AESEncodeDecode(GetConfigParamValue("MAIN_PAGE_TITLE_IWIN"), 'D', "CONFIG_DECRYPTION_KEY_PLACEHOLDER");
                MAIN_PAGE_TITLE_IWINTOUCH = AESEncodeDecode(GetConfigParamValue("MAIN_PAGE_TITLE_IWINTOUCH"), 'D', "CONFIG_DECRYPTION_KEY_PLACEHOLDER");

                JS_FOLDER_PATH = GetConfigParamValue("JS_FOLDER_PATH");
                CSS_HINDI_FOLDER_PATH = GetConfigParamValue("CSS_HI_FOLDER_PATH");
                CSS_SL_FOLDER_PATH = GetConfigParamValue("CSS_SL_FOLDER_PATH");
                CSS_NETNET_FOLDER_PATH = GetConfigParamValue("CSS_FOLDER_PATH");
                CSS_DIET_FOLDER_PATH = GetConfigParamValue("CSS_DIET_FOLDER_PATH");
                SL_IMAGES_FOLDER_PATH = GetConfigParamValue("SL_IMAGES_FOLDER_PATH");
                NETNET_IMAGES_FOLDER_PATH = GetConfigParamValue("IMAGES_FOLDER_PATH");
                AJAX_FOLDER_PATH = GetConfigParamValue("AJAX_FOLDER_PATH");
                SWF_FOLDER_PATH = GetConfigParamValue("SWF_FOLDER_PATH");
                FILES_FOLDER_PATH = GetConfigParamValue("FILES_FOLDER_PATH");
                FILES_HI_FOLDER_PATH = GetConfigParamValue("FILES_HI_FOLDER_PATH");
                BROKER_INFO_FILE = GetConfigParamValue("CONST_STR_BROKER_URL");
                RMS_MESSAGE_CODE = GetConfigParamValue("RMS_MESSAGE_CODE");
                FORGOTPWD_FORMATFILE_PATH = GetConfigParamValue("FORGOTPWD_FORMATFILE_PATH");
                FORGOTPWD_MAIL_SUBJECT = GetConfigParamValue("ForgotPasswordSubject");
                FORGORPWD_FROM_MAILADDR = GetConfigParamValue("MailFrom");
                SMTP_SERVER_USENAME = GetConfigParamValue("SMTPUserName");
                SMTP_SERVER_PASSWORD = GetConfigParamValue("SMTPPassword");
                FORGOTPWD_MAIL_ATTACHMENT_PATH = GetConfigParamValue("FORGOTPWD_MAIL_ATTACHMENT_PATH");
                MUTIPLE_OC_ACTIVE_STATUS = GetConfigParamValue("CONST_MULTIOC");
                TICKER_BACKGROUND_COLOR = GetConfigParamValue("TICKER_BACKGROUND_COLOR");
                TICKER_FOREGROUND_COLOR = GetConfigParamValue("TICKER_FOREGROUND_COLOR");
                TICKER_HIGHVALUE_COLOR = GetConfigParamValue("TickerHighColor");
                TICKER_LOWVALUE_COLOR = GetConfigParamValue("TickerLowColor");
                MENU_TYPE = GetConfigParamValue("MENU_TYPE");
                ACCOUNT_AUTHENTICATION_FLAG = GetConfigParamValue("ACCOUNT_AUTHENTICATION_FLAG");
                ACCOUNT_AUTHENTICATION_URL = GetConfigParamValue("ACCOUNT_AUTHENTICATION_URL");

                LBS_INNERPAGE_FOOTER_ACTIVATION = GetConfigParamValue("LBS_INNERPAGE_FOOTER_ACTIVATION");
                ABOUT_US = GetConfigParamValue("LINK_ABOUT_US");

                //Iphone
                MOBILE_GRID_PAGESIZE = Convert.ToInt32(GetConfigParamValue("MOBILE_GRID_PAGESIZE"));
                MOBILE_CANCELORDER_SLEEP_INTERVAL = Convert.ToInt32(GetConfigParamValue("MOBILE_CANCELORDER_SLEEP_INTERVAL"));
                // Sets the flag only on an exact "ON" and never clears it.
                if (GetConfigParamValue("MOBILE_QUERYSTRING_ENCRYPTION") == "ON")
                {
                    MOBILE_QUERYSTRING_ENCRYPTION = true;
                }
                NOKIA_STYLEXML_FILEPATH = GetConfigParamValue("NOKIA_STYLEXML_FILEPATH");

                DP_ALLOCATION_MSGCODE = GetConfigParamValue("DPAllocationMsgCode");
                DP_DEALLOCATION_MSGCODE = GetConfigParamValue("DPDeAllocationMsgCode");
                DP_HOLD_COUNT = GetConfigParamValue("DPHOLDCount");
                DP_DEFAULT_BANK = GetConfigParamValue("DPDefaultBank");
                // Comes from GenericConfigManager rather than the dictionary.
                DP_ALLOWEDBANKS = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("DP_ALLOWEDBANKS");

                UD_VIEW_MYINFO = GetConfigParamValue("UD_View_MyInfo");
                UD_VIEW_BANKDETAILS = GetConfigParamValue("UD_View_BankDetails");
                UD_VIEW_MODIFYREQUEST = GetConfigParamValue("UD_View_ModifyRequest");
                UD_VIEW_PWDSETTINGS = GetConfigParamValue("UD_View_PWDSettings");
                UD_NEWREG_LINK = GetConfigParamValue("UD_New_Registration_Link");
                UD_DEFAULT_EMAILID = GetConfigParamValue("UD_DEFAULT_EMAILID");

                IPO_TNC_FILE = GetConfigParamValue("TermsAndConditions");
                IPO_PRINTPAGE_SIZE = GetConfigParamValue("PageSize");
                IPO_PRINTPAGE_LMAR = GetConfigParamValue("PageLeftMargin");
                IPO_PRINTPAGE_RMAR = GetConfigParamValue("PageRightMargin");
                IPO_PRINTPAGE_TMAR = GetConfigParamValue("PageUpperMargin");
                IPO_PRINTPAGE_BMAR = GetConfigParamValue("PageLowerMargin");
                IPO_REVISIONS_COUNT = GetConfigParamValue("RevisionsNo");
                IPO_REUSE_APPLICATION = GetConfigParamValue("REUSE_APPLICATION_NO");
                IPO_EXPORTS_FORMAT = GetConfigParamValue("IPO_EXPORTS_FORMAT");
                IPO_AUTO_PRICE_MODIFICATION_FOR_PENDING_ORDERS = GetConfigParamValue("AUTO_PRICE_MODIFICATION_FOR_PENDING_ORDERS");

                // Reads the same CONST_STR_BACKOFICE_VIEW key already used for
                // BACKOFFICE_ACTIVE_STATUS.
                BACKOFFICE_VIEW_STATUS = GetConfigParamValue("CONST_STR_BACKOFICE_VIEW");
                BACKOFFICE_URL_CONSTANT = GetConfigParamValue("CONST_STR_BACKOFFICEURL_CONSTANT");
                BACKOFFICE_URL_VALUE = GetConfigParamValue("CONST_STR_BACKOFFICE_URL");
                BACKOFFICE_ENCODE = GetConfigParamValue("BACKOFFICE_ENCODE");
                BACKOFFICE_USERID_SESSIONID = GetConfigParamValue("BACKOFFICE_USERID_SESSIONID");
                BACKOFFICE2_USERID_SESSIONID = GetConfigParamValue("BACKOFFICE2_USERID_SESSIONID");
                BACKOFFICE_EXTRAPARAM = GetConfigParamValue("BACKOFFICE_EXTRAPARAM");
                BACKOFFICE2_EXTRAPARAM = GetConfigParamValue("BACKOFFICE2_EXTRAPARAM");
                BACKOFFICE_METHOD = GetConfigParamValue("BACKOFFICE_METHOD");
                BACKOFFICE2_METHOD = GetConfigParamValue("BACKOFFICE2_METHOD");
                MELMENIX_BACKOFFICE_URL = GetConfigParamValue("MELMENIX_BACKOFFICE_URL");
                MELMENIX_BACKOFFICE2_URL = GetConfigParamValue("MELMENIX_BACKOFFICE2_URL");
                MELMENIX_BACKOFFICE3_URL = GetConfigParamValue("MELMENIX_BACKOFFICE3_URL");
                BACKOFFICE2_VIEW_STATUS = GetConfigParamValue("CONST_STR_BACKOFICE2_VIEW");
                BACKOFFICE2_URL_VALUE = GetConfigParamValue("CONST_STR_BACKOFFICE2_URL");
                BACKOFFICE2_URL_CONSTANT = GetConfigParamValue("CONST_STR_BACKOFFICE2URL_CONSTANT");
                BACKOFFICE2_ENCODE = GetConfigParamValue("BACKOFFICE2_ENCODE");
                BACKOFFICE_LD_ADDITIONAL_PARAMETER = GetConfigParamValue("BACKOFFICE_LD_ADDITIONAL_PARAMETER");

                PAYOUTREQUEST_URL_VALUE = GetConfigParamValue("PAYOUTREQUEST_URL_VALUE");
                PAYOUTREQUEST_ENCODE = GetConfigParamValue("PAYOUTREQUEST_ENCODE");

                PAYOUT_VIEW_STATUS = GetConfigParamValue("PAYOUT_VIEW_STATUS");
                PAYOUT_USERID_SESSIONID = GetConfigParamValue("PAYOUT_USERID_SESSIONID");
                PAYOUT_REPORT = GetConfigParamValue("PAYOUT_REPORT");
                PAYOUT_EXTRAPARAM = GetConfigParamValue("PAYOUT_EXTRAPARAM");
                PAYOUT_METHOD = GetConfigParamValue("PAYOUT_METHOD");

                NEWS_URL_VALUE = GetConfigParamValue("NEWS_URL_VALUE");
                NEWS_VIEW_STATUS = GetConfigParamValue("NEWS_VIEW_STATUS");
                NEWS_MODE = GetConfigParamValue("NEWS_MODE");

                STOPLOSS_ENHANCEMENT_FLAG = GetConfigParamValue("CONST_STOPLOSS_ENHANCEMENT");

                STOPLOSS_ENHANCEMENT_FLAG = GetConfigParamValue("CONST_STOPLOSS_ENHANCEMENT");
                EHASTAKSHAR_ACTIVE_STATUS = GetConfigParamValue("CONST_STR_EHASTAKSHAR_VIEW");
                EHASTAKSHAR_URL_CONSTANT = GetConfigParamValue("CONST_STR_EHASTAKSHAR_URL");
                MW_COL_BACK_COLOR = GetConfigParamValue("MW_COL_BACK_COLOR");
                MW_COL_FORE_COLOR = GetConfigParamValue("MW_COL_FORE_COLOR");
                AUTOREFRESH_ONOFF_STATUS = GetConfigParamValue("AUTOREFRESH_ONOFF_STATUS");
                COLLATERALQTYMODIFICATION_MSGCODE = GetConfigParamValue("CollateralModificationMsgCode");
                // Required integer, with no fallback to the 60000 default.
                CONSOLE_SESSION_TIMEOUT = Convert.ToInt32(GetConfigParamValue("CONSOLE_SESSION_TIMEOUT"));
                // Sets CONSOLE_LOCK_FLAG only on an exact "ON" and never clears it.
                if (GetConfigParamValue("CONSOLE_LOCK_FLAG") == "ON")
                {
                    CONSOLE_LOCK_FLAG = true;
                }

                CONST_DIET_USER_CHECKPASSWORD = GetConfigParamValue("CONST_DIET_USER_CHECKPASSWORD");

                USERID_CAPTION = GetConfigParamValue("USERID_CAPTION");
                PASSWORD_CAPTION = GetConfigParamValue("PASSWORD_CAPTION");
                VK_CAPTION = GetConfigParamValue("VK_CAPTION");
                VK_CAPTION_FORGOTPWD = GetConfigParamValue("VK_CAPTION_FORGOTPWD");
                REMEMBER_ID_CAPTION = GetConfigParamValue("REMEMBER_ID_CAPTION");
                LITE_MODE_CAPTION = GetConfigParamValue("LITE_MODE_CAPTION");
                STREAM_MODE_CAPTION = GetConfigParamValue("STREAM_MODE_CAPTION");
                LOGIN_BUTTON_CAPTION = GetConfigParamValue("LOGIN_BUTTON_CAPTION");
                CLEAR_BUTTON_CAPTION = GetConfigParamValue("CLEAR_BUTTON_CAPTION");
                APP_MODE_FLAG = GetConfigParamValue("APP_MODE_FLAG");
                APP_MODE_CAPTION = GetConfigParamValue("APP_MODE_CAPTION");
                LOGIN_MASTERPAGE_NAME = GetConfigParamValue("LOGIN_MASTERPAGE_NAME");
                ENDUSER_STARTPAGE = GetConfigParamValue("ENDUSER_STARTPAGE");
                FORGOT_PWD_URL = GetConfigParamValue("FORGOT_PWD_URL");
                LBS_FORGOT_PWD_URL = GetConfigParamValue("LBS_FORGOT_PWD_URL");
                TABLET_FORGOT_PWD_URL = GetConfigParamValue("TABLET_FORGOT_PWD_URL"); 

                ECIPHER_PASSWORD_CAPTION = GetConfigParamValue("ECIPHER_PASSWORD_CAPTION");                
                GENERATE_CIPHER_CAPTION = GetConfigParamValue("GENERATE_CIPHER_CAPTION");
                GENERAL_2FA_DISCLAIMER = GetConfigParamValue("GENERAL_2FA_DISCLAIMER");
                // Hard-coded rather than read from configuration.
                SHOW_PASSWORD_FLAG = "OFF";

                APPLICATIONERROR_FROM_MAILADDR = GetConfigParamValue("APPLICATIONERROR_FROM_MAILADDR");
                APPLICATIONERROR_TO_MAILADDR = GetConfigParamValue("APPLICATIONERROR_TO_MAILADDR");
                APPLICATIONERROR_MAILSUBJECT = GetConfigParamValue("APPLICATIONERROR_MAILSUBJECT");
                APPLICATIONERROR_FORMATFILE_PATH = GetConfigParamValue("APPLICATIONERROR_FORMATFILE_PATH");
                APPLICATIONERROR_FORMATFILE_BODY = GetConfigParamValue("APPLICATIONERROR_FORMATFILE_BODY");
                EXCHANGE_CAPTION = GetConfigParamValue("EXCHANGE_CAPTION");
                // INTRADAY_DEFAULT_INTERVAL is replaced by the ChartX_BarInterval key and must be
                // numeric.
                INTRADAY_DEFAULT_INTERVAL = Convert.ToInt32(GetConfigParamValue("ChartX_BarInterval"));

                ADVANCE_CHART = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("ADVANCE_CHART");
                CHART_SERVER_URL = GetConfigParamValue("CHART_SERVER_URL");
                INTARDAY_HISTORIC_CHART = GetConfigParamValue("INRADAY_HISTORIC_CHART");
                CHART_COMPRESS_LEVEL = GetConfigParamValue("CHART_COMPRESS_LEVEL");
                // These keys contain an ampersand, so the dictionary must use exactly that
                // spelling for them to be found.
                TERMS_AND_CONDITION_CHECK = GetConfigParamValue("TERMS_&_CONDITION_CHECK");
                TERMS_AND_CONDITION_IWIN_CHECK = GetConfigParamValue("TERMS_&_CONDITION_IWIN_CHECK");
                TERMS_AND_CONDITION_TEXT = GetConfigParamValue("TERMS_&_CONDITION_TEXT");
                TERMS_AND_CONDITION_URL = GetConfigParamValue("TERMS_&_CONDITION_URL");
                MARGINPLUS_PROTPERC = GetConfigParamValue("MARGINPLUS_PROTPERC");

                CONST_SECONDLEVEL_EVERYTIME_AUTH_STATUS = GetConfigParamValue("CONST_SECONDLEVEL_EVERYTIME_AUTH_STATUS");
                SEONDLEVELAUTH_OTP_CAPTION = GetConfigParamValue("SEONDLEVELAUTH_OTP_CAPTION");
                LOGIN_HEADER_TEXT = GetConfigParamValue("LOGIN_HEADER_TEXT");
                AUTHENTICATE_BUTTON_CAPTION = GetConfigParamValue("AUTHENTICATE_BUTTON_CAPTION");
                SYNCHRONIZE_BUTTON_CAPTION = GetConfigParamValue("AUTHENTICATE_BUTTON_CAPTION");

                LOGIN_HEADER_TEXT_AUTH = GetConfigParamValue("LOGIN_HEADER_TEXT_AUTH");
                SEONDLEVELAUTH_SYNC_OTP_CAPTION = GetConfigParamValue("SEONDLEVELAUTH_SYNC_OTP_CAPTION");
                SECONDLEVELAUTH_2FAPWD_PLACEHOLDER_TEXT = GetConfigParamValue("2FAPWD_PLACEHOLDER_CAPTION");
                FINALYTICS_NEWS_TICKER_VISIBILITY = GetConfigParamValue("FINALYTICS_NEWS_TICKER_VISIBILITY");
                AERO_LOGINPAGE_ON_LOGOUT = GetConfigParamValue("AERO_LOGINPAGE_ON_LOGOUT");
                IBTRESTSERVICE_OE_OLD_RESPONSE = GetConfigParamValue("IBTRESTSERVICE_OE_OLD_RESPONSE");

                SEONDLEVELAUTH_VENDOR_LIST = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("SEONDLEVELAUTH_VENDOR_LIST");

                CSV_FOLDER_PATH = GetConfigParamValue("CSV_FOLDER_PATH");

                RESETPWD_BODY_FILE_PATH = GetConfigParamValue("RESETPWD_BODY_FILE_PATH");
                ATTACHMENT_RESETPWD_PATH = GetConfigParamValue("ATTACHMENT_RESETPWD_PATH");
                IS_LEGACY_WEBADMIN = GetConfigParamValue("IS_LEGACY_WEBADMIN");
                NEWUSERREGISTRATION_WEBADMIN_URL = GetConfigParamValue("NEWUSERREGISTRATION_WEBADMIN_URL");

                PDF_TEMPLATE_PATH = GetConfigParamValue("PDF_TEMPLATE_PATH");
                PDF_TEMPLATE_TAGMAP_PATH = GetConfigParamValue("PDF_TEMPLATE_TAGMAP_PATH");
                PWD_SMS_TEMPALTE_PATH = GetConfigParamValue("PWD_SMS_TEMPALTE_PATH");
                PDF_PWD_GENERATION_SCHEME = GetConfigParamValue("PDF_PWD_GENERATION_SCHEME");
                SECRETQA_PDF_TEMPLATE_PATH = GetConfigParamValue("SECRETQA_PDF_TEMPLATE_PATH");
                SECRETQA_PDF_TEMPLATE_TAGMAP_PATH = GetConfigParamValue("SECRETQA_PDF_TEMPLATE_TAGMAP_PATH");
                // TryParse writes directly into the field and leaves 0 on failure, so this value
                // never aborts the load.
                Int32.TryParse(GetConfigParamValue("SMS_MESSAGE_LENGTH"), out SMS_MESSAGE_LENGTH);
                SMS_SWITCH = GetConfigParamValue("SMS_SWITCH");
                SMS_QUEUE_PATH = GetConfigParamValue("SMS_QUEUE_PATH");
                MISSING_PAN_TEMPLATE_PATH = GetConfigParamValue("MISSING_PAN_TEMPLATE_PATH");

                PDF_PASSWORD_PROTECTION = GetConfigParamValue("PDF_PASSWORD_PROTECTION");
                PDF_DIGITALLY_SIGNED = GetConfigParamValue("PDF_DIGITALLY_SIGNED");
                PDF_MARGINS_RLTB = GetConfigParamValue("PDF_MARGINS_RLTB");
                PDF_FOOTERIMAGE_XWIDTH = GetConfigParamValue("PDF_FOOTERIMAGE_XWIDTH");
                PDF_DOCUMENT_FONT = GetConfigParamValue("PDF_DOCUMENT_FONT");
                PDF_FONTS_DIRECTORY = GetConfigParamValue("PDF_FONTS_DIRECTORY");
                IS_PASSWORD_PDF = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("IS_PASSWORD_PDF");

                // Required integer.
                PWD_CLIENTID_MASK_LENGTH = Convert.ToInt32(GetConfigParamValue("PWD_CLIENTID_MASK_LENGTH"));
                FORGOTPWD_HTMLFORMATFILE_PATH = GetConfigParamValue("FORGOTPWD_HTMLFORMATFILE_PATH");
                CHANGEPWD_MAILSEND_FLAG = GetConfigParamValue("CHANGEPWD_MAILSEND_FLAG");
                FT_RESERVED = GetConfigParamValue("FT_RESERVED");
                ACTIVEX_FLAG = GetConfigParamValue("ACTIVEX_FLAG");
                
                // Required integer. The default of 5 does not apply when the key is missing.
                MOBILESITE_SESSION_TIMEOUT = Convert.ToInt32(GetConfigParamValue("MOBILESITE_SESSION_TIMEOUT"));
                MYINFO_URL = GetConfigParamValue("MYINFO_URL");
                PWD_STRENGTH = GetConfigParamValue("PWD_STRENGTH");
                PTN_STRENGTH = GetConfigParamValue("PTN_STRENGTH");

                NSE_ORDER_ALLOWED_FOR_IWIN = GetConfigParamValue("NSE_ORDER_ALLOWED_FOR_IWIN");
                ORDER_VIA_SOCKET_FOR_IWIN = GetConfigParamValue("ORDER_VIA_SOCKET_FOR_IWIN");
                LBS_NSE_ON = GetConfigParamValue("LBS_NSE_ON");
                LBS_BSE_ON = GetConfigParamValue("LBS_BSE_ON");
                MOBILE_MARKETWATCH_COLUMN_INCREASE = GetConfigParamValue("MOBILE_MARKETWATCH_COLUMN_INCREASE");

                CONST_SOR_ALLOWED = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("CONST_SOR_ALLOWED");
                CONST_ALERT_ALLOWED = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("CONST_ALERT_ALLOWED");
                CONST_NEWS_ALLOWED = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("CONST_NEWS_ALLOWED");
                // shortTmp only receives the parse result for the check. The value stored comes
                // from a second lookup.
                short shortTmp = 0;
                // A numeric value is stored as is, an exact "ON" becomes 3, and anything else,
                // including empty text, becomes 0.
                if (short.TryParse(GenericConfigManager.GetConfigParamValueFromLicenseAndDB("CONST_IWIN_NEWS_ALLOWED"), out shortTmp))
                {
                    // short.TryParse accepts -32768 to 32767, but Convert.ToSByte only accepts
                    // -128 to 127. A number such as 200 passes the check and then throws here,
                    // ending the load in the outer catch.
                    CONST_IWIN_NEWS_ALLOWED = Convert.ToSByte(GenericConfigManager.GetConfigParamValueFromLicenseAndDB("CONST_IWIN_NEWS_ALLOWED"));
                }
                else if (GenericConfigManager.GetConfigParamValueFromLicenseAndDB("CONST_IWIN_NEWS_ALLOWED") == "ON")
                {
                    CONST_IWIN_NEWS_ALLOWED = (3);
                }
                else
                {
                    CONST_IWIN_NEWS_ALLOWED = 0;
                }

                // Must be decrypted before the SP16B check below, which reads it to remap the news
                // code and switch recommendations off.
                VERSION_IS_SP16B = AESEncodeDecode(GetConfigParamValue("VERSION_IS_SP16B"), 'D', "CONFIG_DECRYPTION_KEY_PLACEHOLDER");
                RECOMMENDATIONS_ALLOWED = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("EBUZZ_MANUALRECOMMENDATION");
                EBUZZ_MANUALRECOMMENDATION = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("EBUZZ_MANUALRECOMMENDATION");
                // A null from GenericConfigManager becomes "OFF". The two fund switches below are
                // handled the same way.
                if (EBUZZ_MANUALRECOMMENDATION == null)
                {
                    EBUZZ_MANUALRECOMMENDATION = "OFF";
                }
                EBUZZ_FUNDTRANSFER = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("EBUZZ_FUNDTRANSFER");
                EBUZZ_FUNDWITHDRAWAL = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("EBUZZ_FUNDWITHDRAWAL");
                if (EBUZZ_FUNDTRANSFER == null)
                {
                    EBUZZ_FUNDTRANSFER = "OFF";
                }
                if (EBUZZ_FUNDWITHDRAWAL == null)
                {
                    EBUZZ_FUNDWITHDRAWAL = "OFF";
                }

                // With VERSION_IS_SP16B exactly "ON", recommendations are forced off and the news
                // code is remapped: 2 becomes 0 and 3 becomes 1. Other codes are left alone, so a
                // configured "ON" (3) ends as 1.
                if (VERSION_IS_SP16B == "ON")
                {
                    RECOMMENDATIONS_ALLOWED = "OFF";
                    EBUZZ_MANUALRECOMMENDATION = "OFF";
                    if (CONST_IWIN_NEWS_ALLOWED == 2) //GET NEWS BY FEED ID
                    {
                        CONST_IWIN_NEWS_ALLOWED = 0;
                    }
                    else if (CONST_IWIN_NEWS_ALLOWED == 3) //GET NEWS BY NEWS ID
                    {
                        CONST_IWIN_NEWS_ALLOWED = 1;
                    }  
                }

                CONST_NEWS_GLOBAL_INDICATOR = GetConfigParamValue("CONST_NEWS_GLOBAL_INDICATOR");
                CONST_NEWS_UNREAD_INDICATOR_COLOUR = GetConfigParamValue("CONST_NEWS_UNREAD_INDICATOR_COLOUR");
                CONST_NEWS_READ_INDICATOR_COLOUR = GetConfigParamValue("CONST_NEWS_READ_INDICATOR_COLOUR");
                CONST_NEWS_DEFAULT_INDICATOR_COLOUR = GetConfigParamValue("CONST_NEWS_DEFAULT_INDICATOR_COLOUR");
                CONST_NEWS_HOT_INDICATOR_COLOUR = GetConfigParamValue("CONST_NEWS_HOT_INDICATOR_COLOUR");
                ADDENDUM_NOTICE_DISPLAY_FLAG = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("ADDENDUM_NOTICE_DISPLAY_FLAG");
                ADDENDUM_NOTICE_DISPLAY_URL = GetConfigParamValue("ADDENDUM_NOTICE_DISPLAY_URL");

                IWIN_APP_VERSION = GetConfigParamValue("IWIN_APP_VERSION");
                LIVEZILLA_SUPPORT = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("LIVEZILLA_SUPPORT");
                LIVEZILLA_SUPPORT_URL = GetConfigParamValue("LIVEZILLA_SUPPORT_URL");

                MARGINREPORT_DEFAULT_TEMPLATE_FLAG = GetConfigParamValue("MARGINREPORT_DEFAULT_TEMPLATE_FLAG");

                LBS_LOGIN_FAQ_FLAG = GetConfigParamValue("LBS_LOGIN_FAQ_FLAG");
                INTEGRATED_MANAGER_B2 = GetConfigParamValue("INTEGRATED_MANAGER_B2");
                Export_with_Delivery_Address = GetConfigParamValue("Export_with_Delivery_Address");

                NEWS_HISTORY_URL = GetConfigParamValue("NEWS_MIS_URL");
                NEWS_MEMBER_ID = GetConfigParamValue("NEWS_MEMBERID");

                MIN_TIMER_INTERVAL_LBS = Convert.ToInt32(GetConfigParamValue("MIN_TIMER_INTERVAL_LBS"));
                TIME_MULTIPLIER_LBS = Convert.ToInt32(GetConfigParamValue("TIME_MULTIPLIER_LBS"));
                MKT_TIME_INTERVAL_LBS_STRING = GetConfigParamValue("MKT_TIME_INTERVAL_LBS_STRING");

                QUICKINFOPAGE_VIEW = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("CONST_INFOPAGEVIEW_STATUS");
                // The menu and URL are read only when the info page is exactly "ON". Otherwise
                // they keep their previous values, empty after the static constructor.
                if (QUICKINFOPAGE_VIEW == "ON")
                {
                    QUICKINFO_MENU = GetConfigParamValue("CONST_INFOPAGEMENU_NAME");
                    QUICKINFOPAGE_URL = GetConfigParamValue("CONST_INFOPAGE_URL");
                }
                // Required integers.
                TRADEHISTORY_DAYS = Convert.ToInt32(GetConfigParamValue("TRADEHISTORY_DAYS"));
                ORDERBOOKHISTORY_DAYS = Convert.ToInt32(GetConfigParamValue("ORDERBOOKHISTORY_DAYS"));
                
                CONST_MAX_BULKORDERUPLOADALLWOED = Convert.ToInt32(GetConfigParamValue("CONST_MAX_BULKORDERUPLOADALLWOED"));
                CONST_MAX_BULKORDERALLWOEDINGRID = Convert.ToInt32(GetConfigParamValue("CONST_MAX_BULKORDERALLWOEDINGRID"));
                // Reads the upload key CONST_MAX_IPOBULKORDERUPLOADALLWOED for the grid limit.
                CONST_MAX_IPOBULKORDERALLWOEDINGRID = Convert.ToInt32(GetConfigParamValue("CONST_MAX_IPOBULKORDERUPLOADALLWOED"));

                CONST_LANGUAGE_ALLOWED = GetConfigParamValue("CONST_LANGUAGE_ALLOWED");
                CACHE_EXPIRATION_DURATION = Convert.ToInt32(GetConfigParamValue("CACHE_EXPIRATION_DURATION"));
                CONST_FORCELOGIN_NEW = GetConfigParamValue("CONST_FORCELOGIN_NEW");
                CONST_FORCE_LOGOUT = GetConfigParamValue("CONST_FORCE_LOGOUT");
                INDEXSUBSCRIPTION_MODE = GetConfigParamValue("CONST_INDEXSUBSCRIPTION_MODE");
                POA_LINK_TEXT = GetConfigParamValue("POA_LINK_TEXT");
                // The stored value goes through GenericMethods.Decrypt before it is kept.
                LAYOUT_OPTION = GenericMethods.Decrypt(GetConfigParamValue("LAYOUT_OPTION"));

                BULK_ORDERENTRY_STATUS = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("BULK_ORDERENTRY_STATUS");
                MAILBOX_STATUS = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("MAILBOX_STATUS");

                COMBINEDDEPTH_STATUS = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("COMBINEDDEPTH_STATUS");//Issue id 63163 and 63351 
                NETNET_ALLOWED_MULTILINGUAL = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("NETNET_ALLOWED_MULTILINGUAL");
                LICENSING_BACKOFFICE_STATUS = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("LICENSING_BACKOFFICE_STATUS");

                DISALLOW_WITHDRAWAL_FROM_ODIN = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("NETNET_DISALLOW_WITHDRAWAL_FROM_ODIN");

                NO_OF_DYNAMIC_SSOLINKS = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("NO_OF_DYNAMIC_SSOLINKS");

                CONST_NETNET_CONTENT_STATUS = GetConfigParamValue("NETNET_CONTENT_STATUS");
                CONST_NETNET_CONTENT_URL = GetConfigParamValue("NETNET_CONTENT_URL");
                CONST_NETNET_CONTENT_TITLE = GetConfigParamValue("NETNET_CONTENT_TITLE");


                BROADCAST_THROUGH_SBS = GetConfigParamValue("BROADCAST_THROUGH_SBS");
                SOCIAL_NETWORKING = GetConfigParamValue("SOCIAL_NETWORKING");
                NSECALLAUCTION2 = GetConfigParamValue("NSECALLAUCTION2");

                NetNet_ChartService_Service = GetConfigParamValue("NetNet_ChartService_Service");

                NetNet_CONST_SMTP_MAIL_FLAG = GetConfigParamValue("NetNet_CONST_SMTP_MAIL_FLAG");
                NetNet_CONST_USERINFO_FLAG = GetConfigParamValue("NetNet_CONST_USERINFO_FLAG");
                NetNet_AllowedProducts = GetConfigParamValue("NetNet_AllowedProducts");
                NetNet_INGDPService_Web_Services_Core_Banking_OSTDEBOSWS = GetConfigParamValue("NetNet_INGDPService_Web_Services_Core_Banking_OSTDEBOSWS");
                NetNet_INGService_Web_Services_Core_Banking_OSTMRPCWS = GetConfigParamValue("NetNet_INGService_Web_Services_Core_Banking_OSTMRPCWS");

                Iwin_CONST_SMTP_MAIL_FLAG = GetConfigParamValue("Iwin_CONST_SMTP_MAIL_FLAG");
                Iwin_CONST_USERINFO_FLAG = GetConfigParamValue("Iwin_CONST_USERINFO_FLAG");
                Iwin_iWinBrokerLogo = GetConfigParamValue("Iwin_iWinBrokerLogo");
                Iwin_CertificatePath = GetConfigParamValue("Iwin_CertificatePath");
                Iwin_CHART_FOLDERPATH = GetConfigParamValue("Iwin_CHART_FOLDERPATH");
                Iwin_ChartImageURL = GetConfigParamValue("Iwin_ChartImageURL");
                Iwin_AllowedProducts = GetConfigParamValue("Iwin_AllowedProducts");

                MY_PORTFOLIO = GetConfigParamValue("MY_PORTFOLIO");

                PORTFOLIO_DISCLAIMER = GetConfigParamValue("PORTFOLIO_DISCLAIMER");
                PORTFOLIO_DISCLAIMER_TITLE = GetConfigParamValue("PORTFOLIO_DISCLAIMER_TITILE");

                HOLDING_PORTFOLIO = GetConfigParamValue("HOLDING_PORTFOLIO");

                TODAYS_PORTFOLIO = GetConfigParamValue("TODAYS_PORTFOLIO");

                COMBINED_PORTFOLIO = GetConfigParamValue("COMBINED_PORTFOLIO");

                UNLOCK_ACCOUNT = GetConfigParamValue("UNLOCK_ACCOUNT");
                RESET_2FA_PASSWORD = GetConfigParamValue("2FA_RESETPASSWORD");
                MCXSXFO_DQPerc = GetConfigParamValue("MCXSX_FAO_DQPERC");
                FAILED_ATTEMPTS_COUNT=GetConfigParamValue("FAILED_ATTEMPTS_COUNT");
                IFSC = GetConfigParamValue("IFSC");

                FUND_ALLOCATION_REVAMP = GetConfigParamValue("FUND_ALLOCATION_REVAMP");

                SMSBASEDSERVICE_BASIC_LICENSE_STATUS = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("SMSBASEDSERVICE_BASIC_LICENSE_STATUS");
                SMSBASEDSERVICE_KEYWORD_LICENSE_STATUS = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("SMSBASEDSERVICE_KEYWORD_LICENSE_STATUS");
              
                MAIL_SERVICE_PWD_SEND_DATETIME = GetConfigParamValue("PasswordMailer_DATETIMEFORMAT");
                DEFAULT_PROFILE_VALUE = GetConfigParamValue("DEFAULT_PROFILE_VALUE");
                NEW_PROFILE_VALUE = GetConfigParamValue("NEW_PROFILE_VALUE");
                CLIENT_MAIL_TO = GetConfigParamValue("CLIENT_MAIL_TO");

                DEFAULT_TOGGLE_FILTER = GetConfigParamValue("DEFAULT_TOGGLE_FILTER");
                DEFAULT_TOGGLE_ONLINEMSG_FILTER = GetConfigParamValue("DEFAULT_TOGGLE_ONLINEMSG_FILTER");
                MAX_VIEWS = Convert.ToInt32(GetConfigParamValue("MAX_VIEWS"));
                DEFAULT_EXT_POINTS = GetConfigParamValue("DEFAULT_EXT_POINTS");
                DEFAULT_RET_POINTS = GetConfigParamValue("DEFAULT_RET_POINTS");
                SBSBINARY_IP = GetConfigParamValue("SBSBINARY_IP");
                SBSBINARY_PORT = GetConfigParamValue("SBSBINARY_PORT");

                // An empty or missing value keeps the current TEMPLATEMASTER_CACHETIME, 5 by
                // default. A non-empty value must be numeric.
                if (GetConfigParamValue("TEMPLATEMASTER_CACHETIME") != string.Empty)
                {
                    TEMPLATEMASTER_CACHETIME = Convert.ToInt32(GetConfigParamValue("TEMPLATEMASTER_CACHETIME"));
                }
                SETUP_URL_FOR_IWIN = GetConfigParamValue("SETUP_URL_FOR_IWIN");
                IWIN_NETNET_URL = GetConfigParamValue("IWIN_NETNET_URL");
                // Exact, case-sensitive comparison, recomputed on every load.
                IWIN_PG_ALLOWED = GetConfigParamValue("IWIN_PG_ALLOWED") == "ON" ? true : false;
                IWIN_FORGOT_PWD_URL = GetConfigParamValue("IWIN_FORGOT_PWD_URL");

                // Same empty-guard pattern as TEMPLATEMASTER_CACHETIME. An empty value keeps the
                // previous number.
                if (GetConfigParamValue("IWINTOUCH_NOS_OF_INDEX_DISPLAY") != string.Empty)
                {
                    IWINTOUCH_NOS_OF_INDEX_DISPLAY = Convert.ToInt32(GetConfigParamValue("IWINTOUCH_NOS_OF_INDEX_DISPLAY"));
                }
                // Both must be integers, while MCXSXFO_DQPerc above keeps the raw text of the FAO
                // key.
                MCXSX_EQ_DQPERC = Convert.ToInt32(GetConfigParamValue("MCXSX_EQ_DQPERC"));
                MCXSX_FAO_DQPERC = Convert.ToInt32(GetConfigParamValue("MCXSX_FAO_DQPERC"));                
                ONLINE_MESSAGE_TABLET_TILE_LENGTH = GetConfigParamValue("ONLINE_MESSAGE_TABLET_TILE_LENGTH");

                // Required integer.
                ALERT_ENGINE = Convert.ToInt32(GetConfigParamValue("ALERT_ENGINE"));
                PRODUCTTYPE_EXTENDEDEXPORT = GetConfigParamValue("PRODUCTTYPE_EXTENDEDEXPORT");

                DGCX_CINNOBAR = GetConfigParamValue("DGCX_CINNOBAR");
                DGCX_CLOSINGTIME = GetConfigParamValue("DGCX_CLOSINGTIME");

                // VTS online mutual fund

                MOBILE_NO_LENGTH = Convert.ToInt32(GetConfigParamValue("MOBILE_NO_LENGTH"));
                VTS_REGISTRATION_MESSAGE = GetConfigParamValue("VTS_REGISTRATION_MESSAGE");
                VTS_DEFAULT_GROUP_NUR = GetConfigParamValue("VTS_DEFAULT_GROUP_NUR");
                VTS_USER_ACTIVATION_LINK = GetConfigParamValue("VTS_USER_ACTIVATION_LINK");

                // Convert.ToString of a string returns it unchanged, so these reads behave like
                // plain GetConfigParamValue calls and stay non-null.
                VTS_Disclaimer_msg = Convert.ToString(GetConfigParamValue("VTS_Disclaimer_msg"));
                VTS_FillDetail_Header = Convert.ToString(GetConfigParamValue("VTS_FillDetail_Header"));
                VTS_LOGIN_URL_POST_REGISTRATION = Convert.ToString(GetConfigParamValue("VTS_LOGIN_URL_POST_REGISTRATION"));

                VTS_OTP_AUTH = Convert.ToString(GetConfigParamValue("VTS_OTP_AUTH"));
                VTS_OTP_LABEL = Convert.ToString(GetConfigParamValue("VTS_OTP_LABEL"));
                // Wrapped in its own try block, so a bad VTS_OTP_LENGTH gives 0 instead of
                // aborting. VTS_OTP_MAX_ATTEMPTS below works the same way.
                try
                {
                    VTS_OTP_LENGTH = Convert.ToInt32(GetConfigParamValue("VTS_OTP_LENGTH"));
                }
                catch {
                    VTS_OTP_LENGTH = 0;
                };
                 VTS_OTP_HEAD_MESSAGE = Convert.ToString(GetConfigParamValue("VTS_OTP_HEAD_MESSAGE"));

                try { 
                    VTS_OTP_MAX_ATTEMPTS = Convert.ToInt32(GetConfigParamValue("VTS_OTP_MAX_ATTEMPTS"));
                }
                catch {
                    VTS_OTP_MAX_ATTEMPTS = 0;
                };
                 VTS_OTP_SMS_SUBJECT_TEMPLATE = Convert.ToString(GetConfigParamValue("VTS_OTP_SMS_SUBJECT_TEMPLATE"));
                 VTS_OTP_SMS_TEXT_TEMPLATE = Convert.ToString(GetConfigParamValue("VTS_OTP_SMS_TEXT_TEMPLATE"));

                 VTS_CAPTCHA = Convert.ToString(GetConfigParamValue("VTS_CAPTCHA"));
                 VTS_ACTIVATION = Convert.ToString(GetConfigParamValue("VTS_ACTIVATION"));
                 VTS_FORGOT_USERID = Convert.ToString(GetConfigParamValue("VTS_FORGOT_USERID"));
                 VTS_DOB_ADDRESS = Convert.ToString(GetConfigParamValue("VTS_DOB_ADDRESS"));
                 VTS_FORGOT_USERID_SUB_TEMPLATE = Convert.ToString(GetConfigParamValue("VTS_FORGOT_USERID_SUB_TEMPLATE"));
                 VTS_FORGOT_USERID_TEXT_TEMPLATE = Convert.ToString(GetConfigParamValue("VTS_FORGOT_USERID_TEXT_TEMPLATE"));

                 try
                 {
                     // A bad VTS_USERID_MAX_LENGTH falls back to 0.
                     VTS_USERID_MAX_LENGTH = Convert.ToInt32(GetConfigParamValue("VTS_USERID_MAX_LENGTH"));
                 }
                 catch
                 {
                     VTS_USERID_MAX_LENGTH = 0;
                 }
               
                 VTS_USER_DETAILS_URL = Convert.ToString(GetConfigParamValue("VTS_USER_DETAILS_URL"));
                VTS_MANAGER_IP = Convert.ToString(GetConfigParamValue("VTS_MANAGER_IP"));
                VTS_CUSTOMIZED_VIEW = Convert.ToString(GetConfigParamValue("VTS_CUSTOMIZED_VIEW"));
                // Required integer, replacing the 6000 default.
                EVENT_SCANNER_INTERVAL = Convert.ToInt32(GetConfigParamValue("EVENT_SCANNER_INTERVAL"));

                GBOT_EXCHANGE_TEXT = GetConfigParamValue("GBOT_EXCHANGE_TEXT");
                MIN_PASSWORD_LENGTH = Convert.ToInt32(GetConfigParamValue("MIN_PASSWORD_LENGTH"));
                String tempContactEncType = GetConfigParamValue("USER_CONTACT_ENCRYPTION_MODE");
                // An empty value gives mode 1. Any non-empty value must be numeric, or the load
                // aborts.
                if (tempContactEncType != string.Empty)
                    USER_CONTACT_ENCRYPTION_MODE = Convert.ToInt32(tempContactEncType);
                else
                    USER_CONTACT_ENCRYPTION_MODE = 1;
                //User migration scheduler
                UNDEFINED_DATE_EBUZZ_SCHEDULER = Convert.ToString(GetConfigParamValue("UNDEFINED_DATE_EBUZZ_SCHEDULER"));
                CONTINUOUS_TIME_DEFAULT = Convert.ToString(GetConfigParamValue("CONTINUOUS_TIME_DEFAULT"));
                BUFFER_TIME_EBUZZ_SCHEDULER = Convert.ToString(GetConfigParamValue("BUFFER_TIME_EBUZZ_SCHEDULER"));
                GOOGLEANALYTIC_SCRIPT = Convert.ToString(GetConfigParamValue("GOOGLEANALYTIC_SCRIPT"));
                USER_MIG_SCHEDULE_INTERVAL = Convert.ToString(GetConfigParamValue("USER_MIG_SCHEDULE_INTERVAL"));
                BANNED_SCRIP_POPUP = Convert.ToString(GetConfigParamValue("BANNED_SCRIP_POPUP"));
                EXTERNAL_INDICES = GetConfigParamValue("EXTERNAL_INDICES");
                EVENT_SCANNER_ALLOWED = GetConfigParamValue("CONST_EVENT_SCANNER_ALLOWED");
                // Keeps the current dealer count, 1 by default, when the key is empty. Otherwise
                // it must parse.
                if (GetConfigParamValue("EBUZZ_NO_OF_DEALERS") != string.Empty)
                {
                    EBUZZ_NO_OF_DEALERS = Convert.ToInt32(GetConfigParamValue("EBUZZ_NO_OF_DEALERS"));
                }
                QFI_ALLOWED = Convert.ToString(GetConfigParamValue("QFI_ALLOWED"));
                //issue id 63162
                MW_BUYSELL_SPARKLINE = Convert.ToString(GetConfigParamValue("MW_BUYSELL_SPARKLINE"));
                //Issue_id_62883_pms_integration_in_netnet_and_iwin
                PMS_URL = Convert.ToString(GetConfigParamValue("PMS_URL"));
                UCOHOLD_BUTTON_CAPTION = GetConfigParamValue("UCOHOLD_BUTTON_CAPTION");
                //31715
                CONST_IWIN_DUAL_ENCRYPTION_MODE = GetConfigParamValue("IWIN_DUAL_ENCRYPTION_MODE");

                // WAVE SSO
                CONST_IWIN_SSO_MENU_TITLE = GetConfigParamValue("IWIN_SSO_MENU_TITLE");
                CONST_IWIN_SSO_MENU_ALLOWED = GetConfigParamValue("IWIN_SSO_MENU_ALLOWED");
                CONST_IWIN_SSO1_TITLE = GetConfigParamValue("IWIN_SSO1_TITLE");
                CONST_IWIN_SSO2_TITLE = GetConfigParamValue("IWIN_SSO2_TITLE");
                CONST_IWIN_SSO3_TITLE = GetConfigParamValue("IWIN_SSO3_TITLE");
                CONST_IWIN_SSO1_ALLOWED = GetConfigParamValue("IWIN_SSO1_ALLOWED");
                CONST_IWIN_SSO2_ALLOWED = GetConfigParamValue("IWIN_SSO2_ALLOWED");
                CONST_IWIN_SSO3_ALLOWED = GetConfigParamValue("IWIN_SSO3_ALLOWED");
                CONST_IWIN_SSO1_LINK = GetConfigParamValue("IWIN_SSO1_LINK");
                CONST_IWIN_SSO2_LINK = GetConfigParamValue("IWIN_SSO2_LINK");
                CONST_IWIN_SSO3_LINK = GetConfigParamValue("IWIN_SSO3_LINK");

                //new pdf signature changes begins
                PDF_DS_SIGNREASON = GetConfigParamValue("PDF_DS_SIGNREASON");
                PDF_DS_SIGNCONTACT = GetConfigParamValue("PDF_DS_SIGNCONTACT");
                PDF_DS_SIGNLOCATION = GetConfigParamValue("PDF_DS_SIGNLOCATION");
                PDF_DS_SIGNPAGE = GetConfigParamValue("PDF_DS_SIGNPAGE");
                PDF_TOKEN_PASSWORD = GetConfigParamValue("PDF_TOKEN_PASSWORD");
                PDF_TOKEN_CERTIFICATENAME = GetConfigParamValue("PDF_TOKEN_CERTIFICATENAME");
                PDF_PKCS11_MODULENAME = GetConfigParamValue("PDF_PKCS11_MODULENAME");
                MIGRATE_SELECTED_USER = Convert.ToString(GetConfigParamValue("MIGRATE_SELECTED_USER"));
                EVENT_SCANNER_ALLOWED_IWIN = GetConfigParamValue("CONST_IWIN_EVENT_SCANNER_ALLOWED");
                //netcore nup logging
                CONST_NETCORE_DBLOGGING = Convert.ToString(GetConfigParamValue("CONST_NETCORE_DBLOGGING"));

                FORGOT_PWD_REDIRECT = Convert.ToString(GetConfigParamValue("FORGOT_PWD_REDIRECT"));
                FORGOTPWD_AUTOREDIRECT_TIMEOUT = Convert.ToString(GetConfigParamValue("FORGOTPWD_AUTOREDIRECT_TIMEOUT"));
                MSG_INDEX_INFO_REQUEST = GetConfigParamValue("CONST_INDEX_INFO_REQUEST");
                MSG_PROCESS_REQ_SERVER = GetConfigParamValue("CONST_PROCESS_REQ_SERVER");
                MSG_LOGIN_FAILED = GetConfigParamValue("CONST_LOGIN_FAILED");
                MSG_SESSION_EXPIRE = GetConfigParamValue("CONST_SESSION_EXPIRE");
                MSG_USERCONNECT_OTHER_TERMINAL = GetConfigParamValue("CONST_USERCONNECT_OTHER_TERMINAL");
                MSG_REESTABLISH_SERVER_CONNECTION = GetConfigParamValue("CONST_REESTABLISH_SERVER_CONNECTION");
                MSG_ORDER_REQUEST_FAILED = GetConfigParamValue("CONST_ORDER_REQUEST_FAILED");
                MSG_SERVER_NOT_FOUND = GetConfigParamValue("CONST_SERVER_NOT_FOUND");
                CSS_IWIN_FOLDER_PATH = GetConfigParamValue("CSS_IWIN_FOLDER_PATH");
                CHANGEPWD_INTERNATIONAL_EXCH = Convert.ToString(GetConfigParamValue("CHANGEPWD_INTERNATIONAL_EXCH"));
                PWDPOLICY_URL = GetConfigParamValue("PWDPOLICY_URL");
                J2ME_HELP_URL = GetConfigParamValue("HELP_FILE_URL_IWINJ2ME");
                IWINMOBILE_HELP_URL = GetConfigParamValue("HELP_FILE_URL_IWINMOBILE");
                IWINTABLET_HELP_URL = GetConfigParamValue("HELP_FILE_URL_IWINTABLET");
                ADDENDUM_NOTICE_BUTTONS_TEXT = GetConfigParamValue("ADDENDUM_NOTICE_BUTTONS_TEXT");
                //16c iwin return dp value 
                CONST_IWIN_DP_ALLOWED = GetConfigParamValue("CONST_IWIN_DP_ALLOWED");
                CONST_IWINTOUCH_DP_ALLOWED = GetConfigParamValue("CONST_IWINTOUCH_DP_ALLOWED");

                CONST_INITAPP_STATUS_MSG = GetConfigParamValue("CONST_INITAPP_STATUS_MSG");
                CONST_NO_OF_ATTEMPTS = GetConfigParamValue("CONST_NO_OF_ATTEMPTS");
                CONST_NO_NW_CONNECTIVITY_MSG_WITH_ATTEMPTS = GetConfigParamValue("CONST_NO_NW_CONNECTIVITY_MSG_WITH_ATTEMPTS");
                CONST_NO_NW_CONNECTIVITY_MSG_WITHOUT_ATTEMPTS = GetConfigParamValue("CONST_NO_NW_CONNECTIVITY_MSG_WITHOUT_ATTEMPTS");
                CONST_BTNRETRY_CAPTION = GetConfigParamValue("CONST_BTNRETRY_CAPTION");
                CONST_BTNCLOSE_CAPTION = GetConfigParamValue("CONST_BTNCLOSE_CAPTION");

                //iWin 16.x notification
                CONST_SUPPORT_IWIN_VERSION_16A = GetConfigParamValue("CONST_SUPPORT_IWIN_VERSION_16A");
                CONST_SUPPORT_IWIN_VERSION_16A_REL = GetConfigParamValue("CONST_SUPPORT_IWIN_VERSION_16A_REL");
                DP_BOB_REQUEST_METHOD = GetConfigParamValue("DP_BOB_REQUEST_METHOD");
                PGDP_RALLETIX_SIBHOLD = GetConfigParamValue("PG_RALLETIX_SIBHOLD");
                CSS_API_FOLDER_PATH = GetConfigParamValue("CSS_API_FOLDER_PATH");
                BUYSELL_COLOR = GetConfigParamValue("BUYSELL_COLOR");
                NETPOSITION_COLOR = GetConfigParamValue("NETPOSITION_COLOR");

                DP_HOLDINGVIEW_STOCKVALUE_TEXT = GetConfigParamValue("DP_HOLDINGVIEW_STOCKVALUE_TEXT");
                DP_HOLDINGVIEW_TOTALVALUE_TEXT = GetConfigParamValue("DP_HOLDINGVIEW_TOTALVALUE_TEXT");
                DP_HOLDINGVIEW_PAGESIZE = GetConfigParamValue("DP_HOLDINGVIEW_PAGESIZE");
                DP_BOB_HOLDALL_SCRIPS_BUTTON_TEXT = GetConfigParamValue("DP_BOB_HOLDALL_SCRIPS_BUTTON_TEXT");
                DP_BOB_RELEASEALL_SCRIPS_BUTTON_TEXT = GetConfigParamValue("DP_BOB_RELEASEALL_SCRIPS_BUTTON_TEXT");
                DP_BOB_MULTIPLE_ISIN_PER_REQUEST = GetConfigParamValue("DP_BOB_MULTIPLE_ISIN_PER_REQUEST");

                SHOW_HEADER_ON_ALLIED_PRODUCTS_IBT = GetConfigParamValue("SHOW_HEADER_ON_ALLIED_PRODUCTS_IBT");
                SHOW_HEADERLOGO_ON_ALLIED_PRODUCTS_CTCL = GetConfigParamValue("SHOW_HEADERLOGO_ON_ALLIED_PRODUCTS_CTCL");

                PG_MAINSCREEN_HTML5 = GetConfigParamValue("PG_MAINSCREEN_HTML5");
                DP_MAINSCREEN_HTML5 = GetConfigParamValue("DP_MAINSCREEN_HTML5");

                CONST_DEFAULT_EQ_PRODUCTTYPE = GetConfigParamValue("IWIN_DEFAULT_EQ_PRODUCTTYPE");
                CONST_DEFAULT_DER_PRODUCTTYPE = GetConfigParamValue("IWIN_DEFAULT_DER_PRODUCTTYPE");

                DYNAMICLINK_ITUNES_CLASSICS = GetConfigParamValue("DYNAMICLINK_ITUNES");

                // Maximum Number of indices allowed to add in apps dashboard
                MAX_INDES_SCRIPS_ALLOWED_FOR_TEMPLATE = GetConfigParamValue("MAX_INDEX_SCRIPS_ALLOWED_FOR_APPS_DASHBOARD");

                DP_BOB_STOCKHOLD_FROM_PGADMIN = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("BOB_FUNDHOLD_FROM_PGADMIN");
                DP_BOB_AUTO_STOCKHOLD = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("BOB_AUTO_STOCKHOLD");
                // GetConfigParamValue does not throw for a missing key, so this fallback to "OFF"
                // runs only if the lookup itself fails. An absent key leaves an empty string.
                try
                {
                    USERCREATION_THRU_API_SERVICE_STATUS = GetConfigParamValue("USERCREATION_THRU_API_SERVICE_STATUS");
                }
                catch
                {
                    USERCREATION_THRU_API_SERVICE_STATUS = "OFF";
                }
                try
                {
                    // Bad or missing values fall back to 20 loops and, in the next block, 2000 for
                    // the sleep interval.
                    USERCREATION_THRU_API_LOOPS = Convert.ToInt32(GetConfigParamValue("USERCREATION_THRU_API_LOOPS"));
                }
                catch
                {
                    USERCREATION_THRU_API_LOOPS = 20;
                }
                try
                {
                    USERCREATION_THRU_API_SLEEP_INTERVAL = Convert.ToInt32(GetConfigParamValue("USERCREATION_THRU_API_SLEEP_INTERVAL"));
                }
                catch
                {
                    USERCREATION_THRU_API_SLEEP_INTERVAL = 2000;
                }
                try
                {
                    FUNDSVIEWSUMMARY_THRU_API_LOGGING = Convert.ToString(GetConfigParamValue("FUNDSVIEWSUMMARY_THRU_API_LOGGING"));
                }
                catch
                {
                    FUNDSVIEWSUMMARY_THRU_API_LOGGING = "ON";
                }
                try
                {
                    USERCREATION_THRU_API_ENCRYPTKEY = Convert.ToString(GetConfigParamValue("USERCREATION_THRU_API_ENCRYPTKEY"));
                }
                catch
                {
                    USERCREATION_THRU_API_ENCRYPTKEY = "KEY1";
                }
                try
                {
                    // Reads CONST_STR_SCRIPS_PER_PROFILE, the same key already converted into
                    // SCRIPS_PERPROFILE_COUNT, and keeps it as text. A missing key gives an empty
                    // string, not "20".
                    MAX_SCRIPS_ALLOWED_FOR_DEFAULT_PROFILE = GetConfigParamValue("CONST_STR_SCRIPS_PER_PROFILE");
                }
                catch
                {
                    MAX_SCRIPS_ALLOWED_FOR_DEFAULT_PROFILE = "20";
                }
                
                // The stored key goes through GenericMethods.DecryptPassword before use.
                WAVE_API_KEY = GenericMethods.DecryptPassword(GetConfigParamValue("WAVE_API_KEY"));

                MAX_INDEX_ALLOWED_FOR_WAVE_USER_INDEX_LIMIT = GetConfigParamValue("WAVE_USER_INDEX_LIMIT");

                //wave api commodities only flag
                try
                {
                    // Like the other string reads wrapped in try blocks here, the "OFF" fallback
                    // applies only on an exception, not when the key is missing.
                    FUNDSVIEW_COMMODITIES_ONLY = GetConfigParamValue("FUNDSVIEW_COMMODITIES_ONLY");
                }
                catch
                {
                    FUNDSVIEW_COMMODITIES_ONLY = "OFF";
                }
                try
                {
                    BACKOFFICE_REDIRECTION_ENCRYPTED = GetConfigParamValue("BACKOFFICE_REDIRECTION_ENCRYPTED");
                }
                catch
                {
                    BACKOFFICE_REDIRECTION_ENCRYPTED = "OFF";
                }

                //CR_Finalytics_Rel1.0.1
                FINALYTICS_REDIS_CONNECTION_STRING = GetConfigParamValue("FINALYTICS_REDIS_CONNECTION_STRING");
                // Both Finalytics captions are decrypted like the page titles, and become empty on
                // failure.
                MAIN_PAGE_TITLE_CAPTION_FINALYTICS = AESEncodeDecode(GetConfigParamValue("MAIN_PAGE_TITLE_CAPTION_FINALYTICS"), 'D', "CONFIG_DECRYPTION_KEY_PLACEHOLDER");
                MAIN_PAGE_FOOTER_CAPTION_FINALYTICS = AESEncodeDecode(GetConfigParamValue("MAIN_PAGE_FOOTER_CAPTION_FINALYTICS"), 'D', "CONFIG_DECRYPTION_KEY_PLACEHOLDER");
                CONST_MAX_ALLOWEDQUESTIONFORCHALLENGE = GetConfigParamValue("CONST_MAX_ALLOWEDQUESTIONFORCHALLENGE");
                CONST_MAX_ALLOWEDQUESTION = GetConfigParamValue("CONST_MAX_ALLOWEDQUESTION");
                // The empty catch leaves MAX_QUESTIONCANBEADDED at its previous value when parsing
                // fails: 0 on a first load, or the last good value on a reload.
                try
                {
                    MAX_QUESTIONCANBEADDED = Convert.ToInt32(GetConfigParamValue("CONST_MAX_QUESTIONCANBEADDED"));
                }
                catch
                {

                }
                FINALYTICS_FUNDSVIEW_SHOWDROPDOWN = GetConfigParamValue("FINALYTICS_FUNDSVIEW_SHOWDROPDOWN");
                NEWS_CONN_STRING = GetConfigParamValue("FINALYTICS_NEWS_CONN_STRING");

                FINALYTICS_DEFAULT_INDEX1 = GetConfigParamValue("FINALYTICS_DEFAULT_INDEX1"); 
                FINALYTICS_DEFAULT_INDEX2 = GetConfigParamValue("FINALYTICS_DEFAULT_INDEX2");
                FINALYTICS_CMOTS_URL = GetConfigParamValue("FINALYTICS_CMOTS_URL");
                FINALYTICS_CMOTS_API_KEY = GetConfigParamValue("FINALYTICS_CMOTS_API_KEY");
                FINALYTICS_ENCOCTOKEN_FLAG = GetConfigParamValue("FINALYTICS_ENCOCTOKEN_FLAG");
                FINALYTICS_TO_MAILADDR = GetConfigParamValue("FINALYTICS_TO_MAILADDR");
                FINALYTICS_FROM_MAILADDR = GetConfigParamValue("FINALYTICS_FROM_MAILADDR");
                FINALYTICS_API_KEY = GetConfigParamValue("FINALYTICS_API_KEY");
                FINALYTICS_API_ENC_ALGO = GetConfigParamValue("FINALYTICS_API_ENC_ALGO");
                RISK_PROFILE_MAX_DECLINE_ATTEMPTS = GetConfigParamValue("RISK_PROFILE_MAX_DECLINE_ATTEMPTS");

                // Fund Release Order changes 
                DP_RELEASE_VISIBLE = GetConfigParamValue("DP_RELEASE_VISIBLE");

                // Falls back to 500 for the sleep interval and, in the next block, 50 for the poll
                // count. These differ from the 0 the static constructor sets.
                try
                {
                    HTML5_AUTOHOLD_SLEEP_INTERVAL = Convert.ToInt32(GetConfigParamValue("HTML5_AUTOHOLD_SLEEP_INTERVAL"));
                }
				catch
				{
					HTML5_AUTOHOLD_SLEEP_INTERVAL = 500;
				}

				try
				{
					HTML5_AUTOHOLD_DBPOLL_COUNT = Convert.ToInt32(GetConfigParamValue("HTML5_AUTOHOLD_DBPOLL_COUNT"));
				}
				catch
				{
					HTML5_AUTOHOLD_DBPOLL_COUNT = 50;
				}

                PG_TRANNO_PREDECESSOR = GetConfigParamValue("PG_TRANNO_PREDECESSOR");
                PG_ATOMPGTransactionType = GetConfigParamValue("ATOMPGTransactionType");
                PG_UPIHDFC_REMARK = GetConfigParamValue("PG_UPIHDFC_REMARK");
                PG_UPIHDFC_TRANS_EXPIRY_VALUE = GetConfigParamValue("PG_UPIHDFC_TRANS_EXPIRY_VALUE");
                PG_UPIHDFC_MERCHANT_CATEGORY_CODE = GetConfigParamValue("PG_UPIHDFC_MERCHANT_CATEGORY_CODE");
                PG_UPIHDFC_MERCHANT_REQUEST_TYPE = GetConfigParamValue("PG_UPIHDFC_MERCHANT_REQUEST_TYPE");                

                WAVE_GUEST_LOGIN = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("GUEST_LOGIN");
                FREE_DATA_SOURCE = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("FREE_DATA_SOURCE");

                DP_COLLATERAL_BENEFITS = GetConfigParamValue("DP_ALLOW_COLLATERAL_BENEFITS");

                FINALYTICS_SESSION_STATE_REDIS_MODE = GetConfigParamValue("FINALYTICS_SESSION_STATE_REDIS_MODE");
                FINALYTICS_SESSION_STATE_REDIS_CONNSTRING = GetConfigParamValue("FINALYTICS_SESSION_STATE_REDIS_CONNSTRING");
                // Falls back to 2 when the key does not parse.
                try
                {
                    FINALYTICS_SESSION_STATE_CACHE_MODE = Convert.ToInt32(GetConfigParamValue("FINALYTICS_SESSION_STATE_CACHE_MODE"));
                }
                catch(Exception)
                {
                    FINALYTICS_SESSION_STATE_CACHE_MODE = 2;
                }

                APP_PLEDGE_DISCLAIMER = GetConfigParamValue("APP_PLEDGE_DISCLAIMER");

                // Invalid values fall back to 3 attempts and, in the next block, a last-check
                // count of 5.
                try
                {
                    APP_MPIN_MAX_INVALID_ATTEMPT = Convert.ToInt32(GetConfigParamValue("APP_MPIN_MAX_INVALID_ATTEMPT"));
                }
                catch
                {
                    APP_MPIN_MAX_INVALID_ATTEMPT = 3;
                }

                try
                {
                    APP_MPIN_LAST_CHECK_COUNT = Convert.ToInt32(GetConfigParamValue("APP_MPIN_LAST_CHECK_COUNT"));
                }
                catch
                {
                    APP_MPIN_LAST_CHECK_COUNT = 5;
                }

                // Vas
                if (ConfigurationManager.AppSettings["VasGetBasketUrl"] != null && ConfigurationManager.AppSettings["VasGetBasketUrl"] != "")
                    VAS_GETBASKET_URL = ConfigurationManager.AppSettings["VasGetBasketUrl"];
                else
                    VAS_GETBASKET_URL = GetConfigParamValue("VAS_GETBASKET_URL");

                // The application setting for this URL is named VasTwoWeyAuthUrl, so that exact
                // spelling must be used in the configuration file.
                if (ConfigurationManager.AppSettings["VasTwoWeyAuthUrl"] != null && ConfigurationManager.AppSettings["VasTwoWeyAuthUrl"] != "")
                    VAS_TWOWAYAUTH_URL = ConfigurationManager.AppSettings["VasTwoWeyAuthUrl"];
                else
                    VAS_TWOWAYAUTH_URL = GetConfigParamValue("VAS_TWOWAYAUTH_URL");


                if (ConfigurationManager.AppSettings["VAS_USER_REGISTER_URL"] != null && ConfigurationManager.AppSettings["VAS_USER_REGISTER_URL"] != "")
                    VAS_USER_REGISTER_URL = ConfigurationManager.AppSettings["VAS_USER_REGISTER_URL"];
                else
                    VAS_USER_REGISTER_URL = GetConfigParamValue("VAS_USER_REGISTER_URL");

                if (ConfigurationManager.AppSettings["VasRestTenantId"] != null && ConfigurationManager.AppSettings["VasRestTenantId"] != "")
                    VAS_REST_TENANTID = ConfigurationManager.AppSettings["VasRestTenantId"];
                else
                    VAS_REST_TENANTID = GetConfigParamValue("VAS_REST_TENANTID");

                if (ConfigurationManager.AppSettings["VasRestCreateTokenUrl"] != null && ConfigurationManager.AppSettings["VasRestCreateTokenUrl"] != "")
                    VAS_REST_CREATETOKEN_URL = ConfigurationManager.AppSettings["VasRestCreateTokenUrl"];
                else
                    VAS_REST_CREATETOKEN_URL = GetConfigParamValue("VAS_REST_CREATETOKEN_URL");

                if (ConfigurationManager.AppSettings["VasRestCreateSessionUrl"] != null && ConfigurationManager.AppSettings["VasRestCreateSessionUrl"] != "")
                    VAS_REST_CREATESESSION_URL = ConfigurationManager.AppSettings["VasRestCreateSessionUrl"];
                else
                    VAS_REST_CREATESESSION_URL = GetConfigParamValue("VAS_REST_CREATESESSION_URL");

                VAS_BROKER_LOGO_PATH = GetConfigParamValue("VAS_BROKER_LOGO_PATH");
                APIKEY_GENERATOR_CUSTOMERID = GetConfigParamValue("APIKEY_GENERATOR_CUSTOMERID");
                APIKEY_GENERATOR_ENDPOINT = GetConfigParamValue("APIKEY_GENERATOR_ENDPOINT");
                APIKEY_GENERATOR_EXPIRY_DAYS = GetConfigParamValue("APIKEY_GENERATOR_EXPIRY_DAYS");
                ODINCONNECTOR_GETBROKERPUBLISHERDATA_URL = GetConfigParamValue("ODINCONNECTOR_GETBROKERPUBLISHERDATA_URL");
                ODINCONNECTOR_SETBROKERPUBLISHERDATA_URL = GetConfigParamValue("ODINCONNECTOR_SETBROKERPUBLISHERDATA_URL");
                VAS_REST_API_KEY = GetConfigParamValue("VAS_REST_API_KEY");
                VAS_REST_LOGIN_URL = GetConfigParamValue("VAS_REST_LOGIN_URL");
                VAS_API_SOURCE = GetConfigParamValue("VAS_API_SOURCE");
                // Comes from GenericConfigManager's AERO_TRADE_FOR_3RD_PARTY_STATUS value, not
                // from the dictionary.
                AERO_TRADE_FOR_3RD_PARTY = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("AERO_TRADE_FOR_3RD_PARTY_STATUS");
                
                //EDIS ONLINE changes
                EDIS_ONLINE_MODE = GetConfigParamValue("EDIS_ONLINE_MODE");
                EDIS_NSDL_SERVICE_URL = GetConfigParamValue("EDIS_NSDL_SERVICE_URL");
                EDIS_CDSL_SERVICE_URL = GetConfigParamValue("EDIS_CDSL_SERVICE_URL");
                SSL_CERT_NAME = GetConfigParamValue("SSL_CERT_NAME");
                // Both secrets are stored encrypted and decrypted with AESEncodeDecode, so a value
                // that cannot be decrypted becomes an empty string.
                SSL_CERT_PWD = AESEncodeDecode(GetConfigParamValue("SSL_CERT_PWD"), 'D', "CONFIG_DECRYPTION_KEY_PLACEHOLDER");
                EDIS_CDSL_ENCRDECR_KEY = AESEncodeDecode(GetConfigParamValue("EDIS_CDSL_ENCRDECR_KEY"), 'D', "CONFIG_DECRYPTION_KEY_PLACEHOLDER");
                TRANS_VALID_NO_OF_DAYS = GetConfigParamValue("TRANS_VALID_NO_OF_DAYS");
                EDIS_NEWNETNET_EDIS_URL = GetConfigParamValue("EDIS_REQUEST_NEWNETNET_URL");
                PG_UPDATELIMIT_ODIN= GetConfigParamValue("PG_UPDATELIMIT_ODIN");
                TENANTID = GetConfigParamValue("TENANTID");

                // User Data In Redis
                USER_DATA_IN_REDIS_FLAG = GetConfigParamValue("USER_DATA_IN_REDIS_FLAG");
                CACHE_SERVICE_URL = GetConfigParamValue("CACHE_SERVICE_URL");
                // Adds a trailing slash when one is missing, so callers can append paths directly.
                // An empty value becomes "/".
                CACHE_SERVICE_URL = (CACHE_SERVICE_URL.EndsWith("/")) ? CACHE_SERVICE_URL : CACHE_SERVICE_URL + "/";
                USER_DATA_MIGRATION_TEMPLATE_NAME = GetConfigParamValue("USER_DATA_MIGRATION_TEMPLATE_NAME");

                NETNETADMIN_SCHEDULER_API_URL = GetConfigParamValue("NETNETADMIN_SCHEDULER_API_URL");
                NETNETADMIN_REST_API_LOGGING = GetConfigParamValue("NETNETADMIN_REST_API_LOGGING");

                ENCRYPT_RESP_OBJECT = GetConfigParamValue("ENCRYPT_RESP_OBJECT");
                // Required integer.
                NETNETADMIN_SCHEDULER_UPLOADTYPE_INTERVAL = Convert.ToInt32(GetConfigParamValue("NETNETADMIN_SCHEDULER_UPLOADTYPE_INTERVAL"));

                REDIS_WADATA_SYNC_FLAG = GetConfigParamValue("REDIS_WADATA_SYNC_FLAG");
                REDIS_WADATA_SYNC_SITEMPLATE = GetConfigParamValue("REDIS_WADATA_SYNC_SITEMPLATE");

                // Falls back to 60 days when APP_MPIN_EXPIRY_DAYS does not parse.
                try
                {
                    APP_MPIN_EXPIRY_DAYS = Convert.ToInt32(GetConfigParamValue("APP_MPIN_EXPIRY_DAYS"));
                }
                catch
                {
                    APP_MPIN_EXPIRY_DAYS = 60;
                }

                NEW_FORGOT_PASSWORD_PAGE = GetConfigParamValue("NEW_FORGOT_PASSWORD_PAGE");

                REDIS_FAILED_REQUEST_AUTO_SYNC = GetConfigParamValue("REDIS_FAILED_REQUEST_AUTO_SYNC");
                // Both values are required integers. Their defaults of 30000 are not used when the
                // keys are missing.
                CACHE_SERVICE_HEALTH_CHECK_INTERVAL = Convert.ToInt32(GetConfigParamValue("CACHE_SERVICE_HEALTH_CHECK_INTERVAL"));
                REDIS_FAILED_REQUEST_AUTO_SYNC_DURATION_MIN = Convert.ToInt32(GetConfigParamValue("REDIS_FAILED_REQUEST_AUTO_SYNC_DURATION_MIN"));
                
                EDIS_DP_CHECK_MODE = GetConfigParamValue("EDIS_DP_CHECK_MODE");
                // Writes the loaded EDIS_DP_CHECK_MODE to the error log on every load.
                LORVETRO.GenericBL.ErrorLog.WriteLog("ConfigManager.cs", "PopulateConfigParams - EDIS_DP_CHECK_MODE", EDIS_DP_CHECK_MODE);

                MARKET_PRICE_FROM_LLFC = GetConfigParamValue("MARKET_PRICE_FROM_LLFC");
                LLFC_API_URL = GetConfigParamValue("LLFC_API_URL");
                API_SESSION_TOKEN_KEY = GetConfigParamValue("API_SESSION_TOKEN_KEY");

                IPO_EXCHANGE_GATEWAY_URL = GetConfigParamValue("IPO_EXCHANGE_GATEWAY_URL");
                IPO_EXCHANGE_TENANTID = GetConfigParamValue("IPO_EXCHANGE_TENANTID");
                IPO_EXCHANGE_TENANTAUTHKEY = GetConfigParamValue("IPO_EXCHANGE_TENANTAUTHKEY");

                try
                {
                    // As with the other string reads in try blocks, a missing key gives an empty
                    // string. "ON" applies only if the lookup throws.
                    API_VALIDATE_PRODUCT_CODE = GetConfigParamValue("API_VALIDATE_PRODUCT_CODE");
                }
                catch
                {
                    API_VALIDATE_PRODUCT_CODE = "ON";
                }

                USER_REPORT_IN_REDIS_FLAG = GetConfigParamValue("USER_REPORT_IN_REDIS_FLAG");
                
                try
                {
                    // Falls back to 600 when the key does not parse.
                    FINALYTICS_ORDER_BOOK_REFRESH_TIMER = Convert.ToInt32(GetConfigParamValue("FINALYTICS_ORDER_BOOK_REFRESH_TIMER"));
                }
                catch
                {
                    FINALYTICS_ORDER_BOOK_REFRESH_TIMER = 600;
                }

                PTN_SETTINGS_BYPASS_WA = GetConfigParamValue("PTN_SETTINGS_BYPASS_WA");

                try
                {
                    // GetConfigParamValue is called twice here and returns the same trimmed text
                    // both times. An empty result keeps "ddMMyyyy".
                    SSO_BACKOFFICE_DATE_FORMAT = !string.IsNullOrEmpty(GetConfigParamValue("SSO_BACKOFFICE_DATE_FORMAT")) ? GetConfigParamValue("SSO_BACKOFFICE_DATE_FORMAT") : "ddMMyyyy" ;
                }
                catch
                {
                    SSO_BACKOFFICE_DATE_FORMAT = "ddMMyyyy";
                }

                PG_UPDATE_LIMIT_NEW_STRUCTURE = GetConfigParamValue("PG_UPDATE_LIMIT_NEW_STRUCTURE");

                EDIS_API_LOGGING = GetConfigParamValue("EDIS_API_LOGGING");

                FINALYTICS_TPSSO_MEMBERID = GetConfigParamValue("FINALYTICS_TPSSO_MEMBERID");
                FINALYTICS_TPSSO_RETURN_URL = GetConfigParamValue("FINALYTICS_TPSSO_RETURN_URL");
                FINALYTICS_TPSSO_API_KEY = GetConfigParamValue("FINALYTICS_TPSSO_API_KEY");
                FINALYTICS_TPSSO_SSO_URL = GetConfigParamValue("FINALYTICS_TPSSO_SSO_URL");
                FINALYTICS_TPSSO_SESSION_ENC_KEY = GetConfigParamValue("FINALYTICS_TPSSO_SESSION_ENC_KEY");

                DP_AUTO_HOLD_MODE = GetConfigParamValue("DP_AUTO_HOLD_MODE");

                EDIS_REPORT_VERSION = GetConfigParamValue("EDIS_REPORT_VERSION");

                PLEDGE_CDSL_ENCDECR_KEY = GetConfigParamValue("PLEDGE_CDSL_ENCDECR_KEY");
                PLEDGE_DISCLAIMER_PAGE = GetConfigParamValue("PLEDGE_DISCLAIMER_PAGE");
                // TryParse leaves 0 in the field on failure, so the explicit fallback to 10 (and 5
                // for expiry days) replaces it.
                if (!(Int32.TryParse(GetConfigParamValue("PLEDGE_CDSL_PSN_CHECK_TIME"), out PLEDGE_CDSL_PSN_CHECKTIME)))
                {
                    PLEDGE_CDSL_PSN_CHECKTIME = 10;
                }
                if (!(Int32.TryParse(GetConfigParamValue("PLEDGE_CDSL_EXPIRY_DAYS"), out PLEDGE_CDSL_EXPIRY_DAYS)))
                {
                    PLEDGE_CDSL_EXPIRY_DAYS = 5;
                }
                WA_MULTI_LOGIN = GetConfigParamValue("WA_MULTI_LOGIN");

                EDIS_NSDL_MULTI_ISIN_SERVICE_URL = GetConfigParamValue("EDIS_NSDL_MULTI_ISIN_SERVICE_URL");
                EDIS_MULTI_ISIN_RESP_RETRY_TRIES = GetConfigParamValue("EDIS_MULTI_ISIN_RESP_RETRY_TRIES");
                EDIS_MULTI_ISIN_RESP_RETRY_INTERVAL_MS = GetConfigParamValue("EDIS_MULTI_ISIN_RESP_RETRY_INTERVAL_MS");
                
                EDIS_CDSL_API_URL = GetConfigParamValue("EDIS_CDSL_API_URL");

                PLEDGE_REQUEST_NEWNETNET_URL = GetConfigParamValue("PLEDGE_REQUEST_NEWNETNET_URL");
                PLEDGE_RESP_RETRY_INTERVAL_MS = GetConfigParamValue("PLEDGE_RESP_RETRY_INTERVAL_MS");
                PLEDGE_RESP_RETRY_TRIES = GetConfigParamValue("PLEDGE_RESP_RETRY_TRIES");

                SECONDLEVELAUTH_TOTP_ISSUER = GetConfigParamValue("2FA_TOTP_ISSUER");
                SECONDLEVELAUTH_TYPE_SETTING = GetConfigParamValue("2FA_TYPE_SETTING");

                // GetConfigParamValue already trims, so an empty or whitespace value lands here
                // and becomes "OTP". The next check maps any other unrecognised text to "OTP" as
                // well, comparing case-sensitively.
                if (string.IsNullOrEmpty(SECONDLEVELAUTH_TYPE_SETTING.Trim()))
                { 
                    SECONDLEVELAUTH_TYPE_SETTING  = "OTP";
                }
                else if (SECONDLEVELAUTH_TYPE_SETTING != "OTP" && SECONDLEVELAUTH_TYPE_SETTING != "TOTP" && SECONDLEVELAUTH_TYPE_SETTING != "TOTP_OPT")
                {
                    SECONDLEVELAUTH_TYPE_SETTING = "OTP";
                }

                IBT_OTP_SMS_TEXT_TEMPLATE = Convert.ToString(GetConfigParamValue("IBT_OTP_SMS_TEXT_TEMPLATE"));

                BANKTXNIDASREFID = GetConfigParamValue("BANKTXNIDASREFID");
                
                // Logs the loaded BANKTXNIDASREFID value each time the settings are loaded.
                LORVETRO.GenericBL.ErrorLog.WriteLog("ConfigManager.cs", "PopulateConfigParams", "BANKTXNIDASREFID " + BANKTXNIDASREFID);

                DEFAULT_BROKERAGE = GetConfigParamValue("DEFAULT_BROKERAGE");
                BROKERAGE_DISCLAIMER = GetConfigParamValue("BROKERAGE_DISCLAIMER");

                try
                {
                    // Reads the EDISArchiveNoOfDays key and falls back to 180 days when it does
                    // not parse.
                    CONST_EDIS_ARCHIVE_NO_OF_DAYS = Convert.ToInt32(GetConfigParamValue("EDISArchiveNoOfDays"));
                }
                catch
                {
                    CONST_EDIS_ARCHIVE_NO_OF_DAYS = 180;
                }

                FINALYTICS_NODE_SERVICE_URL = GetConfigParamValue("FINALYTICS_NODE_SERVICE_URL");
                FINALYTICS_PROFILE_DATA = GetConfigParamValue("FINALYTICS_PROFILE_DATA");
                OMEX_API_URL = GetConfigParamValue("OMEX_API_URL");
                OMEX_API_URL = string.IsNullOrEmpty(OMEX_API_URL) ? "" : (OMEX_API_URL.EndsWith("/")) ? OMEX_API_URL : OMEX_API_URL + "/";

                // True only on an exact "ON".
                LOGIN_BY_ALIASID = GetConfigParamValue("LOGIN_BY_ALIASID") == "ON";


                // Fund Allocation Intimation Settings
                FUND_ALLOCATION_INTIMATION_API_URL = GetConfigParamValue("FUND_ALLOCATION_INTIMATION_API_URL");
                FUND_ALLOCATION_INTIMATION_API = GetConfigParamValue("FUND_ALLOCATION_INTIMATION_API");
                try
                {
                    // Falls back to 500 when API_REQUEST_DELAY does not parse.
                    API_REQUEST_DELAY = Convert.ToInt32(GetConfigParamValue("API_REQUEST_DELAY"));
                }
                catch
                {
                    API_REQUEST_DELAY = 500;
                }

                try
                {
                    LIMITUPDATE_AFTER_FUND_INTIMATION_RESPONSE = GetConfigParamValue("LIMITUPDATE_AFTER_FUND_INTIMATION_RESPONSE");
                }
                catch
                {
                    LIMITUPDATE_AFTER_FUND_INTIMATION_RESPONSE = "OFF";
                }

                DEFAULT_DOWNTIME_MESSAGE = GetConfigParamValue("DEFAULT_DOWNTIME_MESSAGE");
                

                try
                {
                    // Falls back to -1, the same value the static constructor sets, when the key
                    // does not parse.
                    EBUZZ_RECOMMENDATION_CHANNEL = Convert.ToInt32(GetConfigParamValue("EBUZZ_RECOMMENDATION_CHANNEL"));
                }
                catch
                {
                    EBUZZ_RECOMMENDATION_CHANNEL = -1;
                }

                //EDIS_CDSL_API_VERSION
                try
                {
                    // A missing key gives an empty version string. "1.1" applies only if the
                    // lookup throws.
                    EDIS_CDSL_API_VERSION = GetConfigParamValue("EDIS_CDSL_API_VERSION");
                }
                catch
                {
                    EDIS_CDSL_API_VERSION = "1.1";
                }
              
                EDIS_NSDL_REVOKE_SERVICE_URL = GetConfigParamValue("EDIS_NSDL_REVOKE_SERVICE_URL");
                // A missing, empty or whitespace label becomes "SYSMAIN". Otherwise the configured
                // label is used.
                if (string.IsNullOrWhiteSpace(GetConfigParamValue("EBUZZ_MSMQ_QUEUE_LABEL")))
                {
                    EBUZZ_MSMQ_QUEUE_LABEL = "SYSMAIN";
                }
                else
                {
                    EBUZZ_MSMQ_QUEUE_LABEL = GetConfigParamValue("EBUZZ_MSMQ_QUEUE_LABEL");
                }

                PLEDGE_POST_RESPONSE_URL = GetConfigParamValue("PLEDGE_POST_RESPONSE_URL");
                // A missing or blank value becomes "ON", so the OTP check stays enabled unless
                // configuration explicitly sets something else.
                if (string.IsNullOrWhiteSpace(GetConfigParamValue("CHANGEPWD_OTP_VALIDATE")))
                {
                    CHANGEPWD_OTP_VALIDATE = "ON";
                }
                else
                {
                    CHANGEPWD_OTP_VALIDATE = GetConfigParamValue("CHANGEPWD_OTP_VALIDATE");
                }
                TDES_ENCDEC_KEY = GetConfigParamValue("TDES_ENCDEC_KEY");

                PAN_MOB_EMAIL_THIRDPARTY_SSO_FLAG = GetConfigParamValue("PAN_MOB_EMAIL_THIRDPARTY_SSO_FLAG");
                
                VoluntaryBlockKycUrl = GetConfigParamValue("VoluntaryBlockKycUrl");
                VoluntaryBlockWebHookUrl = GetConfigParamValue("VoluntaryBlockWebHookUrl");
                DisplayVoluntaryBlockLink = GetConfigParamValue("DisplayVoluntaryBlockLink");

                //LD_BACKOFFICE_ENCRYPTION
                LD_BACKOFFICE_ENCRYPTION = GetConfigParamValue("LD_BACKOFFICE_ENCRYPTION");

                LD_BACKOFFICE_DATAINITIAL = GetConfigParamValue("LD_BACKOFFICE_DATAINITIAL");
                LD_BACKOFFICE_CLIENTTYPE  = GetConfigParamValue("LD_BACKOFFICE_CLIENTTYPE");
                LD_BACKOFFICE_DATASERVERIP = GetConfigParamValue("LD_BACKOFFICE_DATASERVERIP");
                
                IPO_SSO_LINK_URL = GetConfigParamValue("IPO_SSO_LINK_URL");

                // True only on an exact "ON" for the IPO_CONSENT key.
                IPO_CONSENT_REQUIRED = GetConfigParamValue("IPO_CONSENT") == "ON" ? true : false;

                FINALYTICS_CMOTS_HTTP_TIMEOUT_INTERVAL = GetConfigParamValue("FINALYTICS_CMOTS_HTTP_TIMEOUT_INTERVAL");

                OMS_REDIS_CONNECTION_STRING = GetConfigParamValue("OMS_REDIS_CONNECTION_STRING");
                OMS_REDIS_TOPICS = GetConfigParamValue("OMS_REDIS_TOPICS");
            }
            catch (Exception ex)
            {
                // Marks startup as failed, logs the exception, and rethrows it unchanged. Any
                // field assigned before the failing line keeps its new value, and all later fields
                // keep their old ones.
                GenericMethods.StartUpFlag = 1;
                LORVETRO.GenericBL.ErrorLog.WriteLog("ConfigManager.cs", "PopulateConfigParams", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
                throw;
            }
        }        

        /// <summary>
        /// Builds the entries of NOKIA_STYLE_DETAILS from the XML file at NOKIA_STYLEXML_FILEPATH,
        /// so it needs PopulateConfigParams to have set that path first. It reads the Header, Menu
        /// and Footer fragments once, then stores every other child element's text wrapped in those
        /// fragments. A missing file does nothing; any other failure sets
        /// GenericMethods.StartUpFlag to 1, logs and rethrows.
        /// </summary>
        public static void PopulateNokiaStyles()
        {
            try
            {
                // A missing file, or an empty path, skips loading without an error, leaving
                // NOKIA_STYLE_DETAILS as it was.
                if (File.Exists(NOKIA_STYLEXML_FILEPATH))
                {
                    XmlDocument stylesXML = new XmlDocument();
                    stylesXML.Load(NOKIA_STYLEXML_FILEPATH);
                    // Takes the document's second top-level node, such as the root element that
                    // follows an XML declaration. If there is no such node, the indexer returns
                    // null and the HasChildNodes check below throws.
                    XmlNode stylesNode = stylesXML.ChildNodes[1];
                    if (stylesNode.HasChildNodes)
                    {
                        string strNodeName = string.Empty;
                        string strNodeName_Header = string.Empty;
                        string strNodeName_Menu = string.Empty;
                        string strNodeName_Footer = string.Empty;

                        XmlNodeList lstChildNode = stylesNode.ChildNodes;
                        // First pass: keeps the text of the Header, Menu and Footer children so
                        // they can wrap every other style in the second pass. If one appears more
                        // than once, the last one wins.
                        foreach (XmlNode styleNode in lstChildNode)
                        {
                            strNodeName = styleNode.Name.ToString().Trim();

                            if (strNodeName.Equals("Header"))
                            {
                                strNodeName_Header = styleNode.InnerText.ToString();
                            }
                            if (strNodeName.Equals("Menu"))
                            {
                                strNodeName_Menu = styleNode.InnerText.ToString();
                            }
                            if (strNodeName.Equals("Footer"))
                            {
                                strNodeName_Footer = styleNode.InnerText.ToString();
                            }
                        }

                        // Second pass: every child that is not Header, Menu or Footer becomes an
                        // entry. With Header "<h>", Menu "<m>", Footer "<f>" and a child Home
                        // whose text is "x", the key Home maps to "<h><m>x<f>".
                        foreach (XmlNode styleNode in lstChildNode)
                        {
                            strNodeName = styleNode.Name.ToString();

                            if (!strNodeName.Equals("Header") && !strNodeName.Equals("Menu") && !strNodeName.Equals("Footer"))
                            {
                                // Hashtable.Add throws on a key already present. Two children with
                                // the same name, or a second call without clearing the table, end
                                // in the catch below.
                                NOKIA_STYLE_DETAILS.Add(strNodeName, strNodeName_Header + strNodeName_Menu + styleNode.InnerText.ToString() + strNodeName_Footer);
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                // Same failure handling as PopulateConfigParams: flag startup as failed, log, and
                // rethrow.
                GenericMethods.StartUpFlag = 1;
                LORVETRO.GenericBL.ErrorLog.WriteLog("ConfigManager.cs", "PopulateNokiaStyles", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, Ex);
                throw;
            }
        }
        
        /// <summary>
        /// Looks a key up in dApplicationConfig and returns its value converted to string and
        /// trimmed. A missing key returns an empty string and writes "&lt;key&gt; does not exist"
        /// to the error log, so callers never receive null. Whether case matters depends on the
        /// comparer of the dictionary passed to PopulateConfigParams.
        /// </summary>
        private static string GetConfigParamValue(string strKeyName)
        {
            String configValue = string.Empty;
            if (dApplicationConfig.ContainsKey(strKeyName.Trim()))
            {
                // Trims surrounding whitespace, so " ON " compares equal to "ON" in the callers. A
                // null value stored under the key would make ToString throw.
                configValue = dApplicationConfig[strKeyName].ToString().Trim();                
            }
            else
            {
                // Missing keys are logged rather than thrown, which is why optional settings can
                // simply be absent.
                LORVETRO.GenericBL.ErrorLog.WriteLog("ConfigManager.cs", "GetConfigParamValue", strKeyName + " does not exist");
            }
            return configValue;
        }

        /// <summary>
        /// Encrypts when cIdentifier is 'E', returning Base64 of the ciphertext. Decrypts when it
        /// is 'D', taking Base64 input and returning UTF-8 text. It uses AES in CBC mode with PKCS7
        /// padding and a 128-bit key built from strKey. Any other identifier, or any exception such
        /// as invalid Base64 or a wrong key, returns an empty string, so the result is never null.
        /// </summary>
        public static string AESEncodeDecode(string strOriginal, char cIdentifier, string strKey)
        {
            string strProcessed = string.Empty;

            RijndaelManaged aes = new RijndaelManaged();
            try
            {
                aes.Mode = System.Security.Cryptography.CipherMode.CBC;
                aes.Padding = System.Security.Cryptography.PaddingMode.PKCS7;
                aes.KeySize = 128;
                aes.BlockSize = 128;
                // The key is the UTF-8 bytes of strKey fitted into 16 bytes. A 20-byte string
                // keeps its first 16 bytes, and a 10-byte string fills the first 10 with the
                // remaining 6 left as zero. Two key strings that share their first 16 bytes
                // therefore produce the same key.
                byte[] keyBytes = System.Text.Encoding.UTF8.GetBytes(strKey);
                byte[] key = new byte[16];
                int length = keyBytes.Length;
                if (length > key.Length)
                {
                    length = key.Length;
                }
                Array.Copy(keyBytes, key, length);
                aes.Key = key;
                aes.IV = key;
                if (cIdentifier.Equals('E'))
                {
                    ICryptoTransform encrypt = aes.CreateEncryptor();

                    // UTF-8 encoding followed by Base64 output means the 'D' branch can reverse
                    // this exactly when given the same key string.
                    byte[] bytesOriginal = System.Text.Encoding.UTF8.GetBytes(strOriginal);
                    strProcessed = Convert.ToBase64String(encrypt.TransformFinalBlock(bytesOriginal, 0, bytesOriginal.Length));
                }
                else if (cIdentifier.Equals('D'))
                {
                    // Invalid Base64 throws here and a wrong key or corrupted data throws in
                    // TransformFinalBlock. Both cases end in the catch and return an empty string.
                    byte[] bytesOriginal = Convert.FromBase64String(strOriginal);
                    ICryptoTransform decrypt = aes.CreateDecryptor();
                    byte[] outBytes = decrypt.TransformFinalBlock(bytesOriginal, 0, bytesOriginal.Length);
                    strProcessed = System.Text.Encoding.UTF8.GetString(outBytes);
                }
            }
            catch (Exception)
            {
                // Failures are swallowed. Callers such as PopulateConfigParams cannot tell a
                // failed decryption from a value that decrypts to nothing.
                strProcessed = string.Empty;
            }
            finally
            {
                if (aes != null)
                {
                    // Clear releases the algorithm object's resources whether or not the transform
                    // succeeded.
                    aes.Clear();
                    aes = null;
                }
            }
            return strProcessed;
        }
    }
}
