/*
 * Loads eBuzz and HTTP messaging settings from a string dictionary into public static fields. The
 * API key passes through GenericMethods.DecryptPassword, and a few fields keep their defaults
 * unless configured. AdminConfigManager reads HTTP_API_MEMBER, so this class should be populated
 * first. Failures set GenericMethods.StartUpFlag, are logged and rethrown.
 */
using System;
using System.Collections.Generic;

namespace LORVETRO.GenericBL
{
    public static class eBuzzConfigManager
    {
        #region Variable Declaration Section-User Creation
        /// <summary>
        /// Assigned at the start of PopulateConfigParams; GetConfigParamValue reads it and fails
        /// with a null reference before then.
        /// </summary>
        private static Dictionary<string, string> dApplicationConfig;

        public static string EBUZZ_API_KEY = string.Empty;
        /// <summary>
        /// Stays 1 when the key is missing or empty, because population only overwrites it for a
        /// non-empty value.
        /// </summary>
        public static int EBUZZ_GROUPING_ALLOWED = 1;
        public static string HTTP_SEND_MECHANISAM = "0";
        public static string HTTP_EMAIL_API_URL = string.Empty;
        public static string HTTP_API_AUTH_KEY = string.Empty;
        public static string HTTP_API_MEMBER = string.Empty;
        public static string HTTP_SMS_API_URL = string.Empty;

        #endregion

        #region PopulateConfigParams

        public static void PopulateConfigParams(Dictionary<string, string> dAppConfig)
        {
            try
            {
                dApplicationConfig = dAppConfig;
                EBUZZ_API_KEY = GenericMethods.DecryptPassword(GetConfigParamValue("EBUZZ_API_KEY"));
                // Guards against Convert.ToInt32 on an empty value; non-numeric text still throws
                // FormatException and stops population.
                if (GetConfigParamValue("EBUZZ_GROUPING_ALLOWED") != string.Empty)
                {
                    EBUZZ_GROUPING_ALLOWED = Convert.ToInt32(GetConfigParamValue("EBUZZ_GROUPING_ALLOWED"));
                }
                // A missing key replaces the "0" default with "", because the lookup returns an
                // empty string.
                HTTP_SEND_MECHANISAM = Convert.ToString(GetConfigParamValue("HTTP_SEND_MECHANISAM"));

                HTTP_EMAIL_API_URL = Convert.ToString(GetConfigParamValue("HTTP_EMAIL_API_URL"));
                HTTP_API_AUTH_KEY = Convert.ToString(GetConfigParamValue("HTTP_API_AUTH_KEY"));
                HTTP_API_MEMBER = Convert.ToString(GetConfigParamValue("HTTP_API_MEMBER"));
                HTTP_SMS_API_URL = Convert.ToString(GetConfigParamValue("HTTP_SMS_API_URL"));
            }
            catch (Exception ex)
            {
                // Same failure handling as AdminConfigManager: flag, log, then rethrow with the
                // original stack trace.
                GenericMethods.StartUpFlag = 1;
                ErrorLog.WriteLog("eBuzzConfigManager.cs", "PopulateConfigParams", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
                throw;
            }
        }
        #endregion

        #region get exact data from db values
        /// <summary>
        /// Returns the trimmed value, or "" after logging a missing key; a null dictionary value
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
                ErrorLog.WriteLog("eBuzzConfigManager.cs", "GetConfigParamValue", strKeyName + " does not exist");
            }
            return strKeyValue;
        }
        #endregion
    }
}
