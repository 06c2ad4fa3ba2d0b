/*
 * Copies application settings from a string dictionary into public static fields that other code
 * reads; some values come instead from GenericConfigManager's license-and-database lookup.
 * PopulateConfigParams must run first. It stores the dictionary that the private lookup reads,
 * then assigns each field in order, deriving a few (group labels, branch locator flag, SMS API
 * list) and decrypting one switch with AESEncodeDecode. The SMS API list reads
 * eBuzzConfigManager.HTTP_API_MEMBER, so that class must be populated first for its value to
 * matter. Any exception sets GenericMethods.StartUpFlag to 1, is logged and rethrown, and fields
 * after the failing line keep their earlier values.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Linq;

namespace LORVETRO.GenericBL
{
    public static class AdminConfigManager
    {
        #region Variable Declaration Section-User Creation
        /// <summary>
        /// Set only at the start of PopulateConfigParams; until then it is null, and
        /// GetConfigParamValue would throw a NullReferenceException on ContainsKey.
        /// </summary>
        private static Dictionary<string, string> dApplicationConfig;

        public static string JS_FOLDER_PATH = string.Empty;
        public static string CSS_FOLDER_PATH = string.Empty;
        public static string IMAGES_FOLDER_PATH = string.Empty;
        public static string FILES_FOLDER_PATH = string.Empty;
        public static string UPLOAD_LOG_PATH = string.Empty;
        public static string AJAX_FOLDER_PATH = string.Empty;
        public static string NETNETADMIN_MAIN_PAGE_TITLE = string.Empty;
        /// <summary>
        /// Filled with int.Parse, so a missing or non-numeric value aborts the whole population
        /// instead of leaving zero here.
        /// </summary>
        public static int MAX_USER_COUNT;
        public static string CLIENTID_AUTOGENERATION_FLAG = string.Empty;
        public static string PAN_VERIFY_URL = string.Empty;
        /// <summary>
        /// Keeps 1000 only until PopulateConfigParams runs; after that the configured value
        /// replaces it, and a missing key makes int.Parse throw.
        /// </summary>
        public static int USERLIST_MAX_RECORDS = 1000;
        public static string GROUP_TITLE = string.Empty; //Member,Branch,Employee - Generic title
        /// <summary>
        /// Not read from configuration: built from GROUP_TITLE, together with GROUPNAME_TEXT,
        /// during population.
        /// </summary>
        public static string GROUPID_TEXT = string.Empty;
        public static string GROUPNAME_TEXT = string.Empty;
        public static int USER_CREATION_PAGELAYOUT_MODE;
        //SSO Scheduler BL
        public static string WA_SCHEDULER_ROOT_FOLDER = string.Empty;
        public static string WA_SCHEDULER_DB_POOLING_INTERVAL = string.Empty;
        public static string WA_SCHEDULER_TO_MAILADDR = string.Empty;
        public static string WA_SCHEDULER_MAIL_SUBJECT = string.Empty;
        public static string WA_SENDMAIL_TEMPLATEFILE_PATH = string.Empty;
        public static string WA_SSO_WEBSERVICE_URL = string.Empty;
        public static string WA_SENDMAIL_CLIENTLOGO_PATH = string.Empty;
        public static string CLIENT_MAIL_TO = string.Empty;
        //Default template status
        public static string MEMBER_LEVEL_DEFAULT_TEMPLATE_STATUS = string.Empty;
        //Branch Locator Link and KDMS Document DviewCard link configuration
        public static int BRANCH_LOCATOR_CONFIG;
        //SuperAdmin Eligibility Array Setting
        public static int NO_OF_SUPERADMIN_ALLOWED;
        //Recommendation Configuration
        public static string RECO_ALLOWED_EXCHANGES = string.Empty;
        public static string EBUZZ_ALLOWED_CHANNEL = string.Empty;
        public static int EBUZZ_NO_OF_USER_DEFINED_CATEGORIES_ALLOWED;
        public static string EBUZZ_ORDERTRADE_REALTIME_STATUS = string.Empty;
        public static string EBUZZ_CONSOLIDATED_TRADEEOD_STATUS = string.Empty;
        public static string EBUZZ_MTM_LOSS_REALTIME_STATUS = string.Empty;
        public static string EBUZZ_CUSTOM_MESSAGES_STATUS = string.Empty;
        public static string EBUZZ_MANUALRECOMMENDATION = string.Empty;
        public static string PASSWORDMAILER_BASIC_LICENSE_STATUS = string.Empty;
        public static string ECIPHER_TNC_FLAG = string.Empty;
        //Password Mailer
        public static string PasswordMailer_AllowedProducts = string.Empty;
        public static string PasswordMailer_SMS_Message_Length = string.Empty;
        public static string PasswordMailer_PDF_MARGINS_RLTB = string.Empty;
        public static string PasswordMailer_PDF_DOCUMENT_FONT = string.Empty;
        public static string PasswordMailer_PDF_FONTS_DIRECTORY = string.Empty;
        public static string PasswordMailer_PASSWORD_CAPS = string.Empty;
        public static string WebAdmin_WAConnection = string.Empty;
        public static string WebAdmin_CONST_SMTP_MAIL_FLAG = string.Empty;
        public static string SecondLevelAuth = string.Empty;
        public static string WebAdmin_MFEXPORTANNEXURE_BATCHSIZE = string.Empty;

        /// <summary>
        /// The "OFF" default lasts only until population, which overwrites this and the next field
        /// with the license-and-database value.
        /// </summary>
        public static string WebAdmin_ECIPHER_Status = "OFF";
        public static string WebAdmin_CIPHERGRID_Status = "OFF";
        //License Settings
        public static string WEBADMIN_ALLOWED_SMSAPI = string.Empty;
        public static string VTS_User_Registration = string.Empty;
        //SMS RESPONSE LOGGER
        public static string SMS_RESPONSELOGGER_URL = string.Empty;
        public static string SMS_RESPONSELOGGER_REQUEST_METHOD = string.Empty;

        /// <summary>
        /// Replaced during population by the dictionary value, which is an empty string (not "OFF")
        /// when the key is missing.
        /// </summary>
        public static string RESETPASSWORD_EXPORT = "OFF";
        public static string RESET_PTN_ALL_OPTION = "OFF";
        public static string WEBADMIN_ODIN_RESPONSE_QUEUE = string.Empty;
        public static string PASSWORDMAILER_RESETPWD_ON_MAPPED_MANAGER_IP = string.Empty;

        public static string EKYC_URL = string.Empty;

        public static string RISK_PROFILE_DISPLAY_FLAG = string.Empty;
        public static string EBUZZ_END_DAY = string.Empty;
        //PASSWORDMAILER
        public static string LICENSE_EXPIRY_NOTIFICATION_DAYS = string.Empty;

        public static string SMS_MEMBER_NAME = string.Empty;
        public static string WEBADMIN_ODIN_RESPONSE_KAFKA_QUEUE = string.Empty;

        #endregion

        #region PopulateConfigParams

        /// <summary>
        /// Must be called before any field is read; dAppConfig must be non-null, because every
        /// lookup uses it. The order of assignments matters in two places: the SP16B check must
        /// follow the EBUZZ_MANUALRECOMMENDATION assignment, and the SMS API append must follow
        /// WEBADMIN_ALLOWED_SMSAPI.
        /// </summary>
        public static void PopulateConfigParams(Dictionary<string, string> dAppConfig)
        {
            try
            {
                // Must be the first step, because every GetConfigParamValue call below reads this
                // field.
                dApplicationConfig = dAppConfig;
                //Web Admin Folder Paths
                JS_FOLDER_PATH = GetConfigParamValue("WA_JS_FOLDER_PATH");
                CSS_FOLDER_PATH = GetConfigParamValue("WA_CSS_FOLDER_PATH");
                IMAGES_FOLDER_PATH = GetConfigParamValue("WA_IMAGES_FOLDER_PATH");
                FILES_FOLDER_PATH = GetConfigParamValue("WA_FILES_FOLDER_PATH");
                AJAX_FOLDER_PATH = GetConfigParamValue("WA_AJAX_FOLDER_PATH");

                UPLOAD_LOG_PATH = GetConfigParamValue("WA_UPLOAD_LOG_PATH");
                NETNETADMIN_MAIN_PAGE_TITLE = GetConfigParamValue("NETNETADMIN_MAIN_PAGE_TITLE");
                // int.Parse throws FormatException on a missing key (the lookup returns "") or
                // non-numeric text; the catch below then rethrows and stops population here.
                MAX_USER_COUNT = int.Parse(GetConfigParamValue("MAX_USER_COUNT"));
                CLIENTID_AUTOGENERATION_FLAG = GetConfigParamValue("CLIENTID_AUTOGENERATION_FLAG");
                PAN_VERIFY_URL = GetConfigParamValue("PAN_VERIFY_URL");
                USERLIST_MAX_RECORDS = int.Parse(GetConfigParamValue("USERLIST_MAX_RECORDS"));
                GROUP_TITLE = GetConfigParamValue("GROUP_TITLE");
                // Example: GROUP_TITLE "Branch" gives "Branch Id" and "Branch Name"; an empty
                // title gives " Id" and " Name".
                GROUPID_TEXT = GROUP_TITLE + " Id";
                GROUPNAME_TEXT = GROUP_TITLE + " Name";
                USER_CREATION_PAGELAYOUT_MODE = int.Parse(GetConfigParamValue("USER_CREATION_PAGELAYOUT_MODE"));
                //SSO Scheduler BL
                WA_SCHEDULER_ROOT_FOLDER = GetConfigParamValue("WA_SCHEDULER_ROOT_FOLDER");
                WA_SCHEDULER_DB_POOLING_INTERVAL = GetConfigParamValue("WA_SCHEDULER_DB_POOLING_INTERVAL");
                WA_SCHEDULER_TO_MAILADDR = GetConfigParamValue("WA_SCHEDULER_TO_MAILADDR");
                WA_SCHEDULER_MAIL_SUBJECT = GetConfigParamValue("WA_SCHEDULER_MAIL_SUBJECT");
                WA_SENDMAIL_TEMPLATEFILE_PATH = GetConfigParamValue("WA_SENDMAIL_TEMPLATEFILE_PATH");
                WA_SSO_WEBSERVICE_URL = GetConfigParamValue("WA_SSO_WEBSERVICE_URL");
                WA_SENDMAIL_CLIENTLOGO_PATH = GetConfigParamValue("WA_SENDMAIL_CLIENTLOGO_PATH");
                CLIENT_MAIL_TO = GetConfigParamValue("CLIENT_MAIL_TO");
                ECIPHER_TNC_FLAG = GetConfigParamValue("ECIPHER_TERMS_CONDITIONS_FILE_FLAG");
                EKYC_URL = GetConfigParamValue("CONST_EKYC");
                //Organization default related settings
                MEMBER_LEVEL_DEFAULT_TEMPLATE_STATUS = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("MEMBER_LEVEL_DEFAULT_TEMPLATE_STATUS");
                //All eligibility code configuration settings Starts Here
                int.TryParse(GenericConfigManager.GetConfigParamValueFromLicenseAndDB("NO_OF_SUPERADMIN_ALLOWED"), out NO_OF_SUPERADMIN_ALLOWED);
                //All eligibility code configuration settings Ends Here

                //Recommendation Configuration 
                EBUZZ_ALLOWED_CHANNEL = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("EBUZZ_ALLOWED_CHANNEL");
                // TryParse leaves 0 in the field when the value doesn't parse, unlike the
                // int.Parse calls above.
                int.TryParse(GenericConfigManager.GetConfigParamValueFromLicenseAndDB("EBUZZ_NO_OF_USER_DEFINED_CATEGORIES_ALLOWED"), out EBUZZ_NO_OF_USER_DEFINED_CATEGORIES_ALLOWED);
                EBUZZ_ORDERTRADE_REALTIME_STATUS = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("EBUZZ_ORDERTRADE_REALTIME_STATUS");
                EBUZZ_CONSOLIDATED_TRADEEOD_STATUS = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("EBUZZ_CONSOLIDATED_TRADEEOD_STATUS");
                EBUZZ_MTM_LOSS_REALTIME_STATUS = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("EBUZZ_MTM_LOSS_REALTIME_STATUS");
                EBUZZ_CUSTOM_MESSAGES_STATUS = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("EBUZZ_CUSTOM_MESSAGES_STATUS");
                EBUZZ_MANUALRECOMMENDATION = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("EBUZZ_MANUALRECOMMENDATION");
                RECO_ALLOWED_EXCHANGES = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("RECO_ALLOWED_EXCHANGES");
                // The stored value is Base64 ciphertext decrypted with AESEncodeDecode. If
                // decryption fails the result is "", which is not "ON", so the license value from
                // above stays. Only an exact "ON" forces manual recommendations off.
                if (AESEncodeDecode(GetConfigParamValue("VERSION_IS_SP16B"), 'D', "AES_KEY_HERE") == "ON")
                {
                    EBUZZ_MANUALRECOMMENDATION = "OFF";
                }
                //Password Mailer
                PASSWORDMAILER_BASIC_LICENSE_STATUS = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("PASSWORDMAILER_BASIC_LICENSE_STATUS");

                PasswordMailer_AllowedProducts = GetConfigParamValue("PasswordMailer_AllowedProducts");
                PasswordMailer_SMS_Message_Length = GetConfigParamValue("PasswordMailer_SMS_Message_Length");
                PasswordMailer_PDF_MARGINS_RLTB = GetConfigParamValue("PasswordMailer_PDF_MARGINS_RLTB");
                PasswordMailer_PDF_DOCUMENT_FONT = GetConfigParamValue("PasswordMailer_PDF_DOCUMENT_FONT");
                PasswordMailer_PDF_FONTS_DIRECTORY = GetConfigParamValue("PasswordMailer_PDF_FONTS_DIRECTORY");
                PasswordMailer_PASSWORD_CAPS = GetConfigParamValue("PasswordMailer_PASSWORD_CAPS");
                WebAdmin_WAConnection = GetConfigParamValue("WebAdmin_WAConnection");
                WebAdmin_CONST_SMTP_MAIL_FLAG = GetConfigParamValue("WebAdmin_CONST_SMTP_MAIL_FLAG");
                SecondLevelAuth = GetConfigParamValue("SecondLevelAuth");
                WebAdmin_MFEXPORTANNEXURE_BATCHSIZE = GetConfigParamValue("WebAdmin_MFEXPORTANNEXURE_BATCHSIZE");

                WebAdmin_ECIPHER_Status = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("WEBAMIN_ECIPHER_STATUS");
                WebAdmin_CIPHERGRID_Status = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("WEBAMIN_CIPHERGRID_STATUS");
                //License Settings
                WEBADMIN_ALLOWED_SMSAPI = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("WEBADMIN_ALLOWED_SMSAPI");


                // HTTP_API_MEMBER is still "" unless eBuzzConfigManager.PopulateConfigParams has
                // already run, and then this branch is skipped. Example: "A" becomes "A,HTTPSMS";
                // an empty list becomes ",HTTPSMS".
                if (GenericConfigManager.IS_THIRD_PARTY_SSOKEY && eBuzzConfigManager.HTTP_API_MEMBER == "FINWIZARD")
                {
                    WEBADMIN_ALLOWED_SMSAPI = WEBADMIN_ALLOWED_SMSAPI + ",HTTPSMS";
                }
                VTS_User_Registration = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("VTS_User_Registration");
                ////SMS RESPONSE LOGGER
                SMS_RESPONSELOGGER_URL = GetConfigParamValue("SMS_RESPONSELOGGER_URL");
                SMS_RESPONSELOGGER_REQUEST_METHOD = GetConfigParamValue("SMS_RESPONSELOGGER_REQUEST_METHOD");
                RESETPASSWORD_EXPORT = GetConfigParamValue("RESETPASSWORD_EXPORT");
                ////Reset PTN new option to restrict Reset PTN and Reset both at a time
                RESET_PTN_ALL_OPTION = GetConfigParamValue("RESET_PTN_ALL_OPTION");
                WEBADMIN_ODIN_RESPONSE_QUEUE = GetConfigParamValue("WEBADMIN_ODIN_RESPONSE_QUEUE");
                PASSWORDMAILER_RESETPWD_ON_MAPPED_MANAGER_IP = GetConfigParamValue("PASSWORDMAILER_RESETPWD_ON_MAPPED_MANAGER_IP").ToString();
                //Branch Locator Link and KDMS Document DviewCard link configuration
                BRANCH_LOCATOR_CONFIG = GetConfigParamValue("BRANCHLOCATOR_DETAILS").Equals("OFF", StringComparison.Ordinal) ? 0 : 1;

                RISK_PROFILE_DISPLAY_FLAG = GenericConfigManager.GetConfigParamValueFromLicenseAndDB("RISK_PROFILE_DISPLAY_FLAG");
                EBUZZ_END_DAY = GetConfigParamValue("RECOMMENDATION_END_DAYS");
                //PASSWORDMAILER
                LICENSE_EXPIRY_NOTIFICATION_DAYS = GetConfigParamValue("LICENSE_EXPIRY_NOTIFICATION_DAYS");
                SMS_MEMBER_NAME = GetConfigParamValue("SMS_MEMBER_NAME");
                WEBADMIN_ODIN_RESPONSE_KAFKA_QUEUE = GetConfigParamValue("WEBADMIN_ODIN_RESPONSE_KAFKA_QUEUE");
            }
            catch (Exception ex)
            {
                // Set before logging, so the startup flag is recorded even if logging itself
                // fails. The bare throw rethrows the exception with its original stack trace.
                GenericMethods.StartUpFlag = 1;
                ErrorLog.WriteLog("AdminConfigManager.cs", "PopulateConfigParams", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
                throw;
            }
        }
        #endregion
        #region get exact data from db values
        /// <summary>
        /// Returns the trimmed value for the key, or "" after logging when the key is absent, so
        /// callers can't tell a missing key from an empty value. A null value stored under the key
        /// makes ToString throw.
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
                ErrorLog.WriteLog("AdminConfigManager.cs", "GetConfigParamValue", strKeyName + " does not exist");
            }
            return strKeyValue;
        }
        #endregion
        #region CR Related AESEncodeDecode
        /// <summary>
        /// Encrypts ('E') plain text to Base64, or decrypts ('D') Base64 back to UTF-8 text, using
        /// AES-CBC with PKCS7 padding. Any other identifier, and any exception, returns "".
        /// </summary>
        private static string AESEncodeDecode(string strOriginal, char cIdentifier, string strKey)
        {
            var strEncrypted = string.Empty;
            RijndaelManaged objRM = new RijndaelManaged();
            try
            {
                objRM.Mode = CipherMode.CBC;
                objRM.Padding = PaddingMode.PKCS7;
                objRM.KeySize = 128;
                objRM.BlockSize = 128;
                // Key derivation: the UTF-8 bytes of strKey are copied into a zeroed 16-byte
                // array, truncated or zero-padded. For example, a 10-byte key fills bytes 0 to 9
                // and leaves 10 to 15 as zero. The same array serves as both key and IV, so
                // encryption and decryption only match when both use the same strKey.
                byte[] strKeyBytes = Encoding.UTF8.GetBytes(strKey);
                byte[] bIV = new byte[16];
                int nLen = strKeyBytes.Length;
                // Caps the copy at 16 bytes, so a longer key can't overflow the array in
                // Array.Copy.
                if (nLen > bIV.Length) nLen = bIV.Length;
                Array.Copy(strKeyBytes, bIV, nLen);
                objRM.Key = bIV;
                objRM.IV = bIV;

                if (cIdentifier == 'E')
                {
                    var transform = objRM.CreateEncryptor();
                    var originalBytes = Encoding.UTF8.GetBytes(strOriginal);
                    strEncrypted = Convert.ToBase64String(transform.TransformFinalBlock(originalBytes, 0, originalBytes.Length));
                }
                else if (cIdentifier == 'D')
                {
                    // Invalid Base64 throws FormatException, and a wrong key or damaged data
                    // usually throws CryptographicException on padding; both end in the catch and
                    // return "".
                    var encryptedBytes = Convert.FromBase64String(strOriginal);
                    var originalBytes = objRM.CreateDecryptor().TransformFinalBlock(encryptedBytes, 0, encryptedBytes.Length);
                    strEncrypted = Encoding.UTF8.GetString(originalBytes);
                }
            }
            catch
            {
                strEncrypted = string.Empty;
            }
            finally
            {
                if (objRM != null)
                {
                    // Clear releases the algorithm's resources, including its key material,
                    // whichever branch ran.
                    objRM.Clear();
                    objRM = null;
                }
            }
            return strEncrypted;
        }
        #endregion
    }
}
