using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;

namespace LORVETRO.GenericBL
{
    /// <summary>
    /// Holds per-culture text lookups loaded from a table. hi-IN reads dcIN and every other culture
    /// reads dcEN.
    /// </summary>
    public static class ResourceManager
    {

        // Locking is not provided on these variables as a dictionary is filled before it is published and never changed after it
        private static Dictionary<string, string> dcIN = new Dictionary<string, string>();
        private static Dictionary<string, string> dcEN = new Dictionary<string, string>();
        public static Dictionary<string, string> DCHIValue
        {
            get { return dcIN; }
        }

        public static Dictionary<string, string> DCENValue
        {
            get { return dcEN; }
        }

        // Requirement for localization - right to left and left to right
        public static string FlowDirection =  "RightToLeft";        

        public static DateTime dtUpdateTime;

        // Required for NRI (to support Hindi language)
        /// <summary>
        /// Updates the dictionary details for a given culture
        /// Assumed: The value for the given key would not be null
        /// </summary>
        public static void UpdateDictionary(DataTable dtDictionary, string strCulture)
        {
            try
            {
                Dictionary<string, string> dcTemp = new Dictionary<string, string>();

                // A load runs only while at least one dictionary is empty. Once both are filled,
                // later calls do nothing until ValidateTime clears them.
                if (dcIN.Count == 0 || dcEN.Count == 0)
                {
                    // Messages should only be fetched for the given language
                    if (strCulture == "hi-IN")
                    {
                        for (int iRow = 0; iRow < dtDictionary.Rows.Count; iRow++)
                        {
                            // Add throws on a duplicate sKeyV. The catch logs it, and the previous
                            // dictionary stays in place because dcTemp is only assigned after the
                            // loop completes.
                            dcTemp.Add(dtDictionary.Rows[iRow]["sKeyV"].ToString(), dtDictionary.Rows[iRow]["sValue"].ToString());
                        }

                        // Assigning the fully built dictionary in one step means readers see the
                        // old set or the new set, never a half-filled one.
                        dcIN = dcTemp;
                        // This load time is what ValidateTime measures expiry from.
                        dtUpdateTime = DateTime.Now;
                        dcTemp = null;
                    }
                    else // "en-IN"
                    {
                        for (int iRow = 0; iRow < dtDictionary.Rows.Count; iRow++)
                        {
                            dcTemp.Add(dtDictionary.Rows[iRow]["sKeyV"].ToString(), dtDictionary.Rows[iRow]["sValue"].ToString());
                        }

                        dcEN = dcTemp;
                        dtUpdateTime = DateTime.Now;
                        dcTemp = null;
                    }
                }
            }
            catch (Exception Ex)
            {
                ErrorLog.WriteLog("ResourceManager.cs", "UpdateDictionary", Ex.Message);
            }
        }

        // Localization to be dynamic
        /// <summary>
        /// Validates whether the cache should be reloaded or not
        /// </summary>
        /// <returns>True - Cache to be reloaded, 
        /// False - cache doesn't need to be reloaded</returns>
        public static bool ValidateTime()
        {
            // Before any load dtUpdateTime is DateTime.MinValue, so the difference is huge and
            // this returns true. With CACHE_EXPIRATION_DURATION of 30, a load 31 minutes ago
            // clears both dictionaries.
            TimeSpan tsCacheTimeDifference = (DateTime.Now - dtUpdateTime);
            if (tsCacheTimeDifference.TotalMinutes > ConfigManager.CACHE_EXPIRATION_DURATION)
            {
                // Empty dictionaries make the next UpdateDictionary call reload.
                dcIN = new Dictionary<string, string>();
                dcEN = new Dictionary<string, string>();
                return true;
            }
            return false;
        }

        /// <summary>
        /// This function returns the value of the parameter provided. This function is culture dependent and returns 
        /// the resource file in the selected language.
        /// </summary>
        /// <param name="value">Value to be returned from resource file</param>
        /// <returns>Translated value of the provided parameter from the culture specific resource file</returns>
        public static string GetCultureSpecificNames(string value)
        {
            string resouceValue = string.Empty;
            try
            {
                if (Thread.CurrentThread.CurrentUICulture.ToString() == "hi-IN")
                {
                    if (DCHIValue.ContainsKey(value))
                    {
                        resouceValue = DCHIValue[value];
                    }
                    else
                    {
                        // A missing key falls back to the key text itself, so callers always get
                        // something to display.
                        resouceValue = value;
                    }
                }
                else
                {
                    if (DCENValue.ContainsKey(value))
                    {
                        resouceValue = DCENValue[value];
                    }
                    else
                    {
                        resouceValue = value;
                    }
                }

                return resouceValue.ToString();
            }
            catch (Exception)
            {
                resouceValue = value;
                return Convert.ToString(resouceValue);
            }
        }
    }
}
