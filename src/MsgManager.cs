/*
 * Caches message texts and display flags by message code, and shapes them into dictionaries for
 * callers. LoadMsgMaster fills the two static maps, either from the stp_GetMsgMaster procedure or
 * from table 4 of a startup DataSet. GetMsgCodeValue and GetMsgCodeDisplayValue then read those
 * maps, so they return their defaults until a load has run. PopulateMsgMasterForSL reloads the
 * shared maps and returns them. PopulateMsgMasterForFinalytics builds separate maps from another
 * procedure. NodeResponse is a small status/code/message/data holder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace LORVETRO.GenericBL
{
    public static class MsgManager 
    {
        /// <summary>
        /// Code-to-text and code-to-display-flag maps shared by every caller; both are replaced
        /// together on each load and stay null before the first one.
        /// </summary>
        private static Dictionary<string, string> dMsgMaster;
        private static Dictionary<string, string> dMsgMasterDisplay;

        public static void LoadMsgMaster(string sProductsAllowed, DataSet dsAppStartupParams = null)
        {
            try
            {
                DataSet ds = new DataSet();
                // A null startup set means a database read; with fewer than five tables nothing is
                // merged, so ds has no tables and reading Tables[0] below throws into the catch.
                if (dsAppStartupParams == null)
                {
                    Database dbCommon = DatabaseFactory.CreateDatabase(strConn, true);
                    ds = dbCommon.ExecuteDataSet("stp_GetMsgMaster", sProductsAllowed);
                }
                else if (dsAppStartupParams.Tables.Count >= 5)
                    ds.Merge(dsAppStartupParams.Tables[4]);

                // New dictionaries are built on each call, so codes dropped from the source
                // disappear from the cache.
                dMsgMaster = new Dictionary<string, string>();
                dMsgMasterDisplay = new Dictionary<string, string>();
                foreach (DataRow drMsgMaster in ds.Tables[0].Rows)
                {
                    // When a code repeats, the first row wins: rows ("E1","a") then ("E1","b")
                    // leave "a".
                    if (!dMsgMaster.ContainsKey(Convert.ToString(drMsgMaster["sMsgCode"])))
                        dMsgMaster.Add(Convert.ToString(drMsgMaster["sMsgCode"]), Convert.ToString(drMsgMaster["sMessage"]));
                    if (!dMsgMasterDisplay.ContainsKey(Convert.ToString(drMsgMaster["sMsgCode"])))
                        dMsgMasterDisplay.Add(Convert.ToString(drMsgMaster["sMsgCode"]), Convert.ToString(drMsgMaster["cFEDisplay"]));
                }
            }
            catch (Exception Ex)
            {
                // Startup failure is flagged and logged, then rethrown so the caller still sees
                // the exception.
                GenericMethods.StartUpFlag = 1;
                ErrorLog.WriteLog("MsgManager", "LoadMsgMaster", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, Ex);
                throw;
            }
        }

        /// <summary>
        /// Returns string.Empty when nothing is loaded or the code is unknown; only the
        /// unknown-code case is logged, and a null code lands in the catch and also yields empty.
        /// </summary>
        public static string GetMsgCodeValue(string msgCode)
        {
            string strMsgCodeValue = string.Empty;
            try
            {
                if(dMsgMaster != null)
                {
                    if (dMsgMaster.ContainsKey(msgCode))
                        strMsgCodeValue = dMsgMaster[msgCode];
                    else
                        ErrorLog.WriteLog("MsgManager", "GetMsgCodeValue ", msgCode + " not Found");
                }
            }
            catch (Exception Ex)
            {
                ErrorLog.WriteLog("MsgManager", "GetMsgCodeValue", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, Ex);
            }
            return strMsgCodeValue;
        }

        /// <summary>
        /// Defaults to true: a missing code (KeyNotFoundException) or a flag Convert.ToBoolean
        /// cannot parse, such as "1" or an empty string, is logged and leaves true.
        /// </summary>
        public static bool GetMsgCodeDisplayValue(string msgCode)
        {
            bool bDisplay = true;
            try
            {
                if (dMsgMaster != null)
                    bDisplay = Convert.ToBoolean(dMsgMasterDisplay[msgCode]);
            }
            catch (Exception Ex)
            {
                ErrorLog.WriteLog("MsgManager", "GetMsgCodeDisplayValue", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, Ex);
            }
            return bDisplay;
        }

        /// <summary>
        /// Leaves the static caches untouched; index 0 of the result holds all messages, index 1
        /// only the display flags for WA333, WA337 and WA339.
        /// </summary>
        public static List<Dictionary<string, string>> PopulateMsgMasterForFinalytics()
        {
            List<Dictionary<string, string>> list = new List<Dictionary<string, string>>();
            try
            {
                string sProd = ConfigParams.PRODUCTS_ALLOWED;

                Dictionary<string, string> dictMsgMaster = new Dictionary<string, string>();
                Dictionary<string, string> dictMsgDisplay = new Dictionary<string, string>();
                try
                {
                    DataSet ds = new DataSet();
                    Database dbCommon = DatabaseFactory.CreateDatabase(strConn, true);
                    ds = dbCommon.ExecuteDataSet("stp_FinalyticsGetMsgMaster");
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        if (!dictMsgMaster.ContainsKey(dr["sMsgCode"].ToString()))
                            dictMsgMaster.Add(dr["sMsgCode"].ToString(), dr["sMessage"].ToString());
                        if (!dictMsgDisplay.ContainsKey(dr["sMsgCode"].ToString()))
                            dictMsgDisplay.Add(dr["sMsgCode"].ToString(), dr["cFEDisplay"].ToString());
                    }
                }
                catch (Exception Ex)
                {
                    GenericMethods.StartUpFlag = 1;
                    ErrorLog.WriteLog("MsgManager", "PopulateMsgMasterForAngular", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, Ex);
                    throw;
                }
                IDictionary<string, string> requiredDisplayConfig = dictMsgDisplay.Where(t => t.Key == "WA333" || t.Key == "WA337" || t.Key == "WA339").ToDictionary(t => t.Key, t => t.Value);

                list.Add(dictMsgMaster);
                list.Add(requiredDisplayConfig as Dictionary<string, string>);
            }
            catch (Exception Ex)
            {
                GenericMethods.StartUpFlag = 1;
                ErrorLog.WriteLog("MsgManager", "PopulateMsgMasterForAngular", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, Ex);
                throw;
            }
            return list;
        }

        /// <summary>
        /// Reloads the shared caches from the database; index 0 of the result is the static message
        /// dictionary itself, so edits to it change later lookups.
        /// </summary>
        public static List<Dictionary<string, string>> PopulateMsgMasterForSL()
        {
            List<Dictionary<string, string>> list = new List<Dictionary<string, string>>();
            try
            {
                LoadMsgMaster(ConfigParams.PRODUCTS_ALLOWED);

                IDictionary<string, string> requiredDisplayConfig = dMsgMasterDisplay.Where(t => t.Key == "WA333" || t.Key == "WA337" || t.Key == "WA339").ToDictionary(t => t.Key, t => t.Value);

                list.Add(dMsgMaster);
                list.Add(requiredDisplayConfig as Dictionary<string, string>);
            }
            catch (Exception Ex)
            {
                GenericMethods.StartUpFlag = 1;
                ErrorLog.WriteLog("MsgManager", "LoadMsgMaster", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, Ex);
                throw;
            }
            return list;
        }

        public static string strConn = GenericConfigManager.WEBADMINREAD_CONN_STRING;
    }
    /// <summary>
    /// isSuccess matches status exactly, so "success" and "true" count but "Success" or null do
    /// not.
    /// </summary>
    public class NodeResponse
    {
        public string status { get; set; }
        public string code { get; set; }
        public string message { get; set; }
        public object data { get; set; }
        public bool isSuccess => status == "success" || status == "true" ? true : false;
    }

}
