/*
 * Sends an HTTP DELETE through WebClient and turns the JSON reply into the caller's type. Failures
 * are logged through ErrorLog, then either rethrown or turned into default(T), depending on
 * bThrowOnError.
 */
using System;
using System.Collections.Generic;
using System.Net;
using Newtonsoft.Json;

namespace LORVETRO.GenericBL
{
    public static class RestClientHelper
    {
        /// <summary>
        /// Sends an HTTP DELETE and reads the JSON answer; default(T) on failure unless bThrowOnError
        /// </summary>
        public static T Delete<T>(string strUrl, bool bThrowOnError, Dictionary<string, string> dcHeaders)
        {
            try
            {
                using (WebClient objClient = new WebClient())
                {
                    if (dcHeaders != null)
                    {
                        foreach (KeyValuePair<string, string> kvHeader in dcHeaders)
                        {
                            objClient.Headers[kvHeader.Key] = kvHeader.Value;
                        }
                    }
                    // UploadString sends the DELETE method with an empty body. A non-success HTTP
                    // status makes WebClient throw WebException, and a reply that is not valid
                    // JSON makes the deserializer throw; both land in the catch.
                    string strResponse = objClient.UploadString(strUrl, "DELETE", string.Empty);
                    return JsonConvert.DeserializeObject<T>(strResponse);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("RestClientHelper.cs", "Delete", ex.Message);
                if (bThrowOnError)
                {
                    // A bare throw keeps the original stack trace. Otherwise default(T) is
                    // returned, null for reference types, so a caller cannot tell a failure from a
                    // JSON null answer.
                    throw;
                }
                return default(T);
            }
        }
    }
}
