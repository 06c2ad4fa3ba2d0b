/*
 * Loads the connection settings for one or more SI templates and holds them: endpoints, ports,
 * queue paths, database connection strings, Redis settings and cache service URLs. FillTemplates
 * and GetSITemplateByID run the stored procedure stp_GetAllTemplates against the config database,
 * and FillSITemplate maps one result row onto a new SITemplate. GetTemplate builds a dictionary
 * keyed by TemplateId. When single-interface status is "ON" it fills the dictionary from every
 * database row; otherwise it holds one object built from application config. fillGlobalTemplateDic
 * stores that dictionary in a static field the first time it is non-empty. Failures are written to
 * ErrorLog and swallowed, so callers receive defaults, partly filled objects or empty dictionaries
 * rather than exceptions.
 */
using LORVETRO.Constant;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using static LORVETRO.Constant.Constants;

namespace LORVETRO.GenericBL
{
    /// <summary>
    /// Holds one template's settings as get/set properties. In this file, instances are populated
    /// only by FillSITemplate or by the config branch of GetTemplate.
    /// </summary>
    public class SITemplate
    {
        /// <summary>
        /// Read from GenericConfigManager each time an SITemplate is constructed, so every instance
        /// built by the static methods repeats this lookup.
        /// </summary>
        string strOdinConfigDB = GenericConfigManager.ODINCONFIG_CONN_STRING;
        /// <summary>
        /// Public instance copy of the PG connection string, taken from GenericConfigManager at
        /// construction.
        /// </summary>
        public string PGConnString = GenericConfigManager.PG_CONN_STRING;

        #region Schema Referance
        /// <summary>
        /// This class contains all SI Specific properties
        /// </summary>
        private string strTemplateId = string.Empty;

        /// Support of one Odin manager to multiple OC at a time.
        string strOCProfileDBConString = "";

        /// <summary>
        /// Like the other string backing fields here, this starts as an empty string rather than
        /// null. A property that no source sets therefore reads as "".
        /// </summary>
        string strOCTransactionDBConString = "";

        /// <summary>
        /// Set from the row's sOCOdinDSNString column or from
        /// GenericConfigManager.ODIN_CONN_STRING, and later passed to
        /// GenericMethods.GetManagerVersion.
        /// </summary>
        string strOMConString = "";
        string strOFConString = "";
        string strChartIntraConString = "";
        string strChartHistConString = "";
        string strOdinConfigConString = "";
        string strOMIP = "";
        string strPGOMIP = "";
        string strOCInteractiveIPAddress = "";
        string strOCBroadcastIPAddress = "";
        string strOCInteractivePort = "";
        string strOCInteractiveWSSPort = "";
        string strOCBroadcastPort = "";
        string strOCBroadcastWSSPort = "";
        string strOCInteractivePort2 = "";
        string strOCMsmqpath = "";
        string strOCTransMsmqpath = "";
        string strOCSessionRedisURL = "";
        string strGraphMsmqpath = "";
        string strRMSMsmqpath = "";
        string strPGMsmqpath = "";
        string strODINMsmqpath = "";
        string strIntAddrFormat = "";
        string strBcastAddrFormat = "";
        string strOCPolicyIPAddress = "";
        string strOCPolicyPort = "";
        string strSBSBINARYIP = "";
        string strSBSBINARYPort = "";
        string strMultiOC = "";

        /// <summary>
        /// Added for MDaaS
        /// </summary>
        string strMDaaSURL = "";

        /// <summary>
        /// Stays false unless the row carries a bMDAaSStatus column holding a parsable boolean.
        /// </summary>
        bool bMDaaSStatus = false;

        /// <summary>
        /// Defaults to true only when the row has no bDPHoldStatus column. If the column exists but
        /// is empty or DBNull, FillSITemplate sets it to false instead.
        /// </summary>
        bool bDPHoldStatus = true;

        public string TemplateId { get { return strTemplateId; } set { strTemplateId = value; } }
        public string OMIP { get { return strOMIP; } set { strOMIP = value; } }
        public string PGOMIP { get { return strPGOMIP; } set { strPGOMIP = value; } }
        public string OMConString { get { return strOMConString; } set { strOMConString = value; } }
        public string OCInteractiveIPAddress { get { return strOCInteractiveIPAddress; } set { strOCInteractiveIPAddress = value; } }
        public string OCInteractivePort { get { return strOCInteractivePort; } set { strOCInteractivePort = value; } }
        public string OCInteractiveWSSPort { get { return strOCInteractiveWSSPort; } set { strOCInteractiveWSSPort = value; } }
        /// <summary>
        /// Second interactive port. FillSITemplate takes it from the text after ';' in
        /// sOCInteractivePort and falls back to the first port, so it is never empty when the first
        /// port is set.
        /// </summary>
        public string OCInteractivePort2 { get { return strOCInteractivePort2; } set { strOCInteractivePort2 = value; } }
        public string OCBroadcastIPAddress { get { return strOCBroadcastIPAddress; } set { strOCBroadcastIPAddress = value; } }
        public string OCBroadcastPort { get { return strOCBroadcastPort; } set { strOCBroadcastPort = value; } }
        public string OCBroadcastWSSPort { get { return strOCBroadcastWSSPort; } set { strOCBroadcastWSSPort = value; } }
        public string OCProfileDBConString { get { return strOCProfileDBConString; } set { strOCProfileDBConString = value; } }  ///< Support of one Odin manager to multiple OC
        public string OCTransactionDBConString { get { return strOCTransactionDBConString; } set { strOCTransactionDBConString = value; } }
        /// <summary>
        /// Backed by strIntAddrFormat; the property and field names differ, so search both when
        /// tracing this value.
        /// </summary>
        public string OCIntAddrFormat { get { return strIntAddrFormat; } set { strIntAddrFormat = value; } }
        public string OCBcastAddrFormat { get { return strBcastAddrFormat; } set { strBcastAddrFormat = value; } }
        public string OCPolicyIPAddress { get { return strOCPolicyIPAddress; } set { strOCPolicyIPAddress = value; } }
        public string OCPolicyPort { get { return strOCPolicyPort; } set { strOCPolicyPort = value; } }
        public string OCMsmqpath { get { return strOCMsmqpath; } set { strOCMsmqpath = value; } }
        public string OCTransMsmqpath { get { return strOCTransMsmqpath; } set { strOCTransMsmqpath = value; } }
        public string OCSessionRedisURL { get { return strOCSessionRedisURL; } set { strOCSessionRedisURL = value; } }
        public string GraphMsmqpath { get { return strGraphMsmqpath; } set { strGraphMsmqpath = value; } }
        public string RMSMsmqpath { get { return strRMSMsmqpath; } set { strRMSMsmqpath = value; } }
        public string PGMsmqpath { get { return strPGMsmqpath; } set { strPGMsmqpath = value; } }
        public string ODINMsmqpath { get { return strODINMsmqpath; } set { strODINMsmqpath = value; } }
        public string OFConString { get { return strOFConString; } set { strOFConString = value; } }
        public string ChartIntraConString { get { return strChartIntraConString; } set { strChartIntraConString = value; } }
        public string ChartHistConString { get { return strChartHistConString; } set { strChartHistConString = value; } }
        public string ODINCONFIGConString { get { return strOdinConfigConString; } set { strOdinConfigConString = value; } }
        public string SBSBINARYIP { get { return strSBSBINARYIP; } set { strSBSBINARYIP = value; } }
        public string SBSBINARYPort { get { return strSBSBINARYPort; } set { strSBSBINARYPort = value; } }
        public string MultiOC { get { return strMultiOC; } set { strMultiOC = value; } }
        public string MDaaSURL { get { return strMDaaSURL; } set { strMDaaSURL = value; } }
        public bool MDaaSStatus { get { return bMDaaSStatus; } set { bMDaaSStatus = value; } }

        public bool DPHoldStatus { get { return bDPHoldStatus; } set { bDPHoldStatus = value; } }


        /// <summary>
        /// Filled by FillSITemplate from GenericMethods.GetManagerVersion(OMConString); it is left
        /// null in the config-based branch of GetTemplate.
        /// </summary>
        public string ManagerVersion { get; set; }

        /// <summary>
        /// These Redis settings come only from the row's JSONData; they remain null when JSONData
        /// is empty or the object comes from config.
        /// </summary>
        public string RMSQSRedisMasterEndpoint { get; set; }
        public string RMSQSRedisSlaveEndpoint { get; set; }
        public string RMSQSRedisPassword { get; set; }
        public string RMSQSRedisDBName { get; set; }

        /// <summary>
        /// Starts at -1, but when JSONData is present int.TryParse writes 0 on a missing or
        /// non-numeric OCType. A value of -1 therefore means no JSON was read at all.
        /// </summary>
        int iOCFlag = -1;
        public int OCType { get { return iOCFlag; } set { iOCFlag = value; } }

        public string ManagerInstanceId { get; set; }
        public string OMSQSRedisMasterEndpoint { get; set; }
        public string OMSQSRedisSlaveEndpoint { get; set; }
        public string OMSQSRedisPassword { get; set; }
        public string OMSQSRedisDBName { get; set; }
        /// <summary>
        /// Not read from its own column: FillSITemplate copies it from OCBroadcastIPAddress.
        /// </summary>
        public string OCBcastPolicyIPAddress { get; set; }
        public string OCBcastPolicyPort { get; set; }
        public string DeviceBcastIP { get; set; }
        public string DeviceBcastPort { get; set; }
        public string DeviceBcastPolicyPort { get; set; }

        /// <summary>
        /// Kept as the raw column text with no conversion, unlike DPHoldStatus, which is parsed to
        /// bool.
        /// </summary>
        public string DPAutoHold { get; set; }

        /// <summary>
        /// Each of these three falls back to ConfigManager.CACHE_SERVICE_URL when its JSON key is
        /// missing or empty, but all stay null when JSONData itself is empty.
        /// </summary>
        public string NetPositionCacheServiceURL { get; set; }
        public string StockViewCacheServiceURL { get; set; }
        public string FundSummaryCacheServiceURL { get; set; }

        #endregion Schema Referance

        #region Functions
        #region FillTemplates
        /// <summary>
        /// Returns every template row from the config database, or null if the procedure returns no
        /// dataset. The status and message are set on a local response object only, so a null
        /// return is the caller's only sign of failure.
        /// </summary>
        public DataSet FillTemplates()
        {
            #region Variables
            GenericResponse oGenericResponse = new GenericResponse();
            Database odinConfigDB = DatabaseFactory.CreateDatabase(GenericConfigManager.ODINCONFIG_CONN_STRING, true);
            #endregion Variables
            // Only the API version is passed, so the procedure is called without a template id.
            // Compare GetSITemplateByID, which adds one.
            oGenericResponse.ResponseDataset = odinConfigDB.ExecuteDataSet("stp_GetAllTemplates", Constants.C_V_API_VERSION);
            if (oGenericResponse.ResponseDataset == null)
            {
                oGenericResponse.ResponseStatus = false;
                oGenericResponse.Messages.Add(MsgManager.GetMsgCodeValue("WA5"));
            }
            else
            {
                oGenericResponse.ResponseStatus = true;
            }
            return oGenericResponse.ResponseDataset;
        } 
        #endregion FillTemplates

        #region GetSITemplateByID
        /// <summary>
        /// This function returns the SI specific information based on template id
        /// </summary>
        /// <param name="sTemplateId"></param> to identify the SI Specific information within SiTemaplate object
        /// <returns></returns>
        public static SITemplate GetSITemplateByID(string sTemplateId)
        {
            // Created up front so a default instance with empty TemplateId is returned when no row
            // matches or the query throws.
            SITemplate oSITemplate = new SITemplate();
            try
            {
                #region Variables
                DataSet ds = new DataSet();
                Database odinConfigDB = DatabaseFactory.CreateDatabase(GenericConfigManager.ODINCONFIG_CONN_STRING, true);
                #endregion Variables

                // Same procedure as FillTemplates with the template id added as a second
                // parameter; only the first returned row is used.
                ds = odinConfigDB.ExecuteDataSet("stp_GetAllTemplates", Constants.C_V_API_VERSION, sTemplateId);

                // Guards against an empty result; without it Rows[0] would throw and the exception
                // path would return the default object anyway.
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    oSITemplate = FillSITemplate(ds.Tables[0].Rows[0]);
                }
            }
            catch (Exception Ex)
            {
                // The exception is logged and not rethrown, so callers cannot tell a lookup
                // failure from a missing template.
                ErrorLog.WriteLog("TemplateInfo.cs", "GetSITemplateByID", Ex.Message + Ex.StackTrace);

            }
            return oSITemplate;
        }
        #endregion GetSITemplateByID

        /// <summary>
        /// Maps one stp_GetAllTemplates row to a new SITemplate. Columns read by plain index must
        /// exist, and a missing one throws inside the try. The catch then returns the object with
        /// only the fields set before that point. Columns checked with Columns.Contains are
        /// optional.
        /// </summary>
        public static SITemplate FillSITemplate(DataRow drTemplate)
        {
            SITemplate oSITemplate = new SITemplate();
            try
            {
                oSITemplate.TemplateId = Convert.ToString(drTemplate["sTemplateId"]);
                string strOMIP = "";
                if (Convert.ToString(drTemplate["sInteractiveRemoteHostName"]) == "")
                {
                    strOMIP = Convert.ToString(drTemplate["sInteractiveIPAddress"]);
                }
                else
                {
                    strOMIP = Convert.ToString(drTemplate["sInteractiveRemoteHostName"]);
                }

                oSITemplate.OMIP = strOMIP;
                // PGOMIP always equals OMIP when built from a row.
                oSITemplate.PGOMIP = strOMIP;
                oSITemplate.OCInteractiveIPAddress = Convert.ToString(drTemplate["sOCInteractiveIPAddress"]);

                string ocIntraPort = Convert.ToString(drTemplate["sOCInteractivePort"]);
                // Splits on ';' when present. "5000;5001" gives 5000 and 5001, and "5000;" gives
                // 5000 for both ports. Any parts after the second are ignored.
                if (ocIntraPort.IndexOf(';') != -1)
                {
                    string[] arrPort = ocIntraPort.Split(';');
                    oSITemplate.OCInteractivePort = arrPort[0].Trim(); ;
                    oSITemplate.OCInteractivePort2 = arrPort[1].Trim();
                    // A trailing ';' leaves an empty second part, so the first port is reused
                    // instead of leaving Port2 blank.
                    if (oSITemplate.OCInteractivePort2 == "")
                    {
                        oSITemplate.OCInteractivePort2 = arrPort[0].Trim();
                    }
                }
                else
                {
                    // With no separator, both ports receive the same untrimmed column value.
                    oSITemplate.OCInteractivePort = Convert.ToString(drTemplate["sOCInteractivePort"]);
                    oSITemplate.OCInteractivePort2 = Convert.ToString(drTemplate["sOCInteractivePort"]);
                }


                oSITemplate.OCInteractiveWSSPort = Convert.ToString(drTemplate["sOCInteractiveWSSPort"]);
                oSITemplate.OCBroadcastIPAddress = Convert.ToString(drTemplate["sOCBroadcastIP"]);
                oSITemplate.OCBroadcastPort = Convert.ToString(drTemplate["sOCBroadcastPort"]);
                oSITemplate.OCBroadcastWSSPort = Convert.ToString(drTemplate["sOCBroadcastWSSPort"]);

                oSITemplate.OCIntAddrFormat = Convert.ToString(drTemplate["sOCInteractiveAddrFormat"]);
                oSITemplate.OCBcastAddrFormat = Convert.ToString(drTemplate["sOCBcastAddrFormat"]);

                oSITemplate.OCPolicyIPAddress = Convert.ToString(drTemplate["sPolicyIPAddress"]);
                oSITemplate.OCPolicyPort = Convert.ToString(drTemplate["sPolicyPort"]);
                
                oSITemplate.OCMsmqpath = Convert.ToString(drTemplate["sOCSendRequestPath"]);
                // Optional column: when absent, OCTransMsmqpath keeps its "" default.
                if (drTemplate.Table.Columns.Contains("sOCTransOCURL"))
                {
                    ///< Support of one Odin manager to multiple OC at a time.
                    oSITemplate.OCTransMsmqpath = Convert.ToString(drTemplate["sOCTransOCURL"]);
                }

                if (drTemplate.Table.Columns.Contains("sOCSessionRedisURL"))
                {
                    ///< Added for Odin Enclave for session state mgmnt in redis in prod
                    oSITemplate.OCSessionRedisURL = Convert.ToString(drTemplate["sOCSessionRedisURL"]);
                }

                oSITemplate.GraphMsmqpath = Convert.ToString(drTemplate["sOCProfileRequestPath"]);
                oSITemplate.RMSMsmqpath = Convert.ToString(drTemplate["sOCFVRequestPath"]);
                // Taken from PG configuration, not from the row, so every template shares the same
                // PG queue path.
                oSITemplate.PGMsmqpath = PGConfigManager.PG_MSMQ_PATH;
                oSITemplate.ODINMsmqpath = Convert.ToString(drTemplate["sOCOrderRespQueuePath"]);
                oSITemplate.OMConString = Convert.ToString(drTemplate["sOCOdinDSNString"]);
                oSITemplate.OCProfileDBConString = Convert.ToString(drTemplate["sOCProfileDSNString"]);///< Support of one Odin manager to multiple OC
                oSITemplate.OCTransactionDBConString = Convert.ToString(drTemplate["sOCTransactionDSNString"]);
                oSITemplate.OFConString = Convert.ToString(drTemplate["sOCFeedDSNString"]);
                oSITemplate.ChartIntraConString = Convert.ToString(drTemplate["sOCChartIntraDSNString"]);
                oSITemplate.ChartHistConString = Convert.ToString(drTemplate["sOCChartHistDSNString"]);
                oSITemplate.SBSBINARYIP = Convert.ToString(drTemplate["sSBSBINARYIP"]);
                oSITemplate.SBSBINARYPort = Convert.ToString(drTemplate["sSBSBINARYPort"]);
                oSITemplate.MultiOC = Convert.ToString(drTemplate["sMultiOC"]);

                // The inner Contains check repeats the outer one, so the empty-string branch is
                // never taken and the URL always comes from the column.
                if (drTemplate.Table.Columns.Contains("sMDAaSURL"))
                {
                    oSITemplate.MDaaSURL = drTemplate.Table.Columns.Contains("sMDAaSURL")
                                            ? Convert.ToString(drTemplate["sMDAaSURL"])
                                            : string.Empty;
                }

                // Convert.ToBoolean accepts "True" or "False" in any case, which is what
                // Convert.ToString yields for a bit column. Text such as "1" throws a
                // FormatException, ending the fill early through the outer catch.
                if (drTemplate.Table.Columns.Contains("bMDAaSStatus"))
                {
                    if (!String.IsNullOrEmpty(Convert.ToString(drTemplate["bMDAaSStatus"])) && drTemplate.Table.Columns.Contains("bMDAaSStatus"))
                        oSITemplate.bMDaaSStatus = Convert.ToBoolean(Convert.ToString(drTemplate["bMDAaSStatus"]));
                    else
                        oSITemplate.bMDaaSStatus = false;

                }

                if (drTemplate.Table.Columns.Contains("bDPHoldStatus"))
                {
                    // Same parsing as MDaaS status, but because the default is true, an empty
                    // value here actively changes the result to false.
                    if (!String.IsNullOrEmpty(Convert.ToString(drTemplate["bDPHoldStatus"])) && drTemplate.Table.Columns.Contains("bDPHoldStatus"))
                        oSITemplate.bDPHoldStatus = Convert.ToBoolean(Convert.ToString(drTemplate["bDPHoldStatus"]));
                    else
                        oSITemplate.bDPHoldStatus = false;
                }

                // Runs before JSONData is read, using the connection string just taken from
                // sOCOdinDSNString.
                oSITemplate.ManagerVersion = GenericMethods.GetManagerVersion(oSITemplate.OMConString);

                // JSONData is a required column. An empty value skips all JSON-based fields, and
                // malformed JSON throws from JObject.Parse into the outer catch, leaving the later
                // device and policy fields unset.
                if (Convert.ToString(drTemplate["JSONData"]) != "")
                {
                    JObject objJSONData = JObject.Parse(Convert.ToString(drTemplate["JSONData"]));
                    // Value<string> returns null for a missing key, so absent keys leave these
                    // properties null rather than "".
                    oSITemplate.RMSQSRedisMasterEndpoint = objJSONData.Value<string>("RMSQSRedisMasterEndpoint");
                    oSITemplate.RMSQSRedisSlaveEndpoint = objJSONData.Value<string>("RMSQSRedisSlaveEndpoint");
                    oSITemplate.RMSQSRedisPassword = objJSONData.Value<string>("RMSQSRedisPassword");
                    oSITemplate.RMSQSRedisDBName = objJSONData.Value<string>("RMSQSRedisDBName");
                    // Passing the field itself as the out argument means a failed parse overwrites
                    // the -1 default with 0.
                    int.TryParse(objJSONData.Value<string>("OCType"), out oSITemplate.iOCFlag);
                    oSITemplate.ManagerInstanceId = objJSONData.Value<string>("ManagerInstanceId");
                    oSITemplate.OMSQSRedisMasterEndpoint = objJSONData.Value<string>("OMSQSRedisMasterEndpoint");
                    oSITemplate.OMSQSRedisSlaveEndpoint = objJSONData.Value<string>("OMSQSRedisSlaveEndpoint");
                    oSITemplate.OMSQSRedisPassword = objJSONData.Value<string>("OMSQSRedisPassword");
                    oSITemplate.OMSQSRedisDBName = objJSONData.Value<string>("OMSQSRedisDBName");

                    //Templete Based cache services
                    oSITemplate.NetPositionCacheServiceURL = string.IsNullOrEmpty(objJSONData.Value<string>("NetPositionCacheServiceURL")) ? ConfigManager.CACHE_SERVICE_URL : objJSONData.Value<string>("NetPositionCacheServiceURL");
                    // Same fallback rule as NetPositionCacheServiceURL: empty or missing in JSON
                    // means the shared CACHE_SERVICE_URL is used.
                    oSITemplate.StockViewCacheServiceURL = string.IsNullOrEmpty(objJSONData.Value<string>("StockViewCacheServiceURL")) ? ConfigManager.CACHE_SERVICE_URL : objJSONData.Value<string>("StockViewCacheServiceURL");
                    oSITemplate.FundSummaryCacheServiceURL = string.IsNullOrEmpty(objJSONData.Value<string>("FundSummaryCacheServiceURL")) ? ConfigManager.CACHE_SERVICE_URL : objJSONData.Value<string>("FundSummaryCacheServiceURL");
                }

                // Broadcast policy address reuses the broadcast IP; only the policy port has its
                // own column.
                oSITemplate.OCBcastPolicyIPAddress = oSITemplate.OCBroadcastIPAddress;
                // These remaining columns are read after the JSON block, so any earlier exception
                // leaves all of them at their null defaults.
                oSITemplate.OCBcastPolicyPort = Convert.ToString(drTemplate["sBroadcastPolicyPort"]);
                oSITemplate.DeviceBcastIP = Convert.ToString(drTemplate["sDeviceBcastIP"]);
                oSITemplate.DeviceBcastPort = Convert.ToString(drTemplate["sDeviceBcastPort"]);
                oSITemplate.DeviceBcastPolicyPort = Convert.ToString(drTemplate["sDevicePolicyPort"]);
                oSITemplate.DPAutoHold = Convert.ToString(drTemplate["sDPAutoHold"]);
            }
            catch (Exception Ex)
            {
                ErrorLog.WriteLog("TemplateInfo.cs", "FillSITemplate", Ex.Message + Ex.StackTrace);
            }
            return oSITemplate;
        }

        #region GetTemplate()
        /// <summary>
        /// Finding the SI template information
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, object> GetTemplate()
        {

            // The result maps TemplateId to SITemplate stored as object, so callers must cast the
            // values back.
            Dictionary<string, object> dic = new Dictionary<string, object>();

            SITemplate oSITemplate = null;
            try
            {
                oSITemplate = new SITemplate();
                // Exact, case-sensitive comparison: "on" or "On" takes the config branch.
                if (GenericConfigManager.SINGLEINTERFACE_ACTIVE_STATUS == "ON")
                {
                    DataSet ds = oSITemplate.FillTemplates();
                    if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    {
                        SITemplate oSITempObj = null;

                        // Each row becomes its own SITemplate; a row that fails inside
                        // FillSITemplate is still added in its partial state.
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            oSITempObj = FillSITemplate(dr);
                            // Add throws on a duplicate TemplateId. The outer catch then returns
                            // the dictionary holding only the rows added before the duplicate.
                            dic.Add(oSITempObj.TemplateId, oSITempObj);
                        }
                    }
                }
                else
                {

                    // In config mode the single entry is keyed by an empty TemplateId, so callers
                    // look it up with string.Empty.
                    oSITemplate.TemplateId = string.Empty;
                    oSITemplate.OMIP = ConfigManager.ODIN_MANAGER_IP;
                    // PGOMIP is taken from PG_MANAGER_ID here, whereas the row path copies OMIP
                    // into it.
                    oSITemplate.PGOMIP = PGConfigManager.PG_MANAGER_ID;
                    oSITemplate.OCInteractiveIPAddress = ConfigManager.OC_INTERACTIVE_IPADD;
                    oSITemplate.OCInteractivePort = ConfigManager.OC_INTERACTIVE_PORT;
                    oSITemplate.OCInteractiveWSSPort = ConfigManager.OC_INTERACTIVE_WSS_PORT;
                    // Config supplies one interactive port, so Port2 repeats it, matching the
                    // no-separator case in FillSITemplate.
                    oSITemplate.OCInteractivePort2 = ConfigManager.OC_INTERACTIVE_PORT;
                    oSITemplate.OCBroadcastIPAddress = ConfigManager.OC_BROADCAST_IPADD;
                    oSITemplate.OCBroadcastPort = ConfigManager.OC_BROADCAST_PORT;
                    oSITemplate.OCBroadcastWSSPort = ConfigManager.OC_BROADCAST_WSS_PORT;
                    oSITemplate.OCPolicyIPAddress = ConfigManager.OC_POLICY_IPADD;
                    oSITemplate.OCPolicyPort = ConfigManager.OC_POLICY_PORT;

                    oSITemplate.OCMsmqpath = ConfigManager.OC_MSMQ_PATH;

                    //To access from Load balancer two URLs are added with semicolon separators in appconfig of WS/DS and in Redis.
                    //This is required to open in new app domain when JSON of template does not contain the params and updated when loaded from it.
                    try
                    {
                        if (!string.IsNullOrEmpty(oSITemplate.OCMsmqpath))
                        {
                            string csv = oSITemplate.OCMsmqpath.Trim();
                            if ((csv.StartsWith("http") || csv.StartsWith("https")) && csv.Contains(";"))
                            {
                                string[] arr = csv.Split(';');
                                if (arr.Length > 1)
                                {
                                    oSITemplate.OCMsmqpath = arr[0];
                                    oSITemplate.OCTransMsmqpath = arr[1];
                                }
                                // A third part is optional; with two parts the session Redis URL
                                // keeps its "" default.
                                if (arr.Length > 2)
                                {
                                    oSITemplate.OCSessionRedisURL = arr[2];
                                }
                            }
                        }
                    }
                    catch (Exception EX)
                    {
                        // Parsing errors are caught locally so the remaining config fields below
                        // are still filled and the entry is still added.
                        ErrorLog.WriteLog("TemplateInfo.cs", "GetTemplate: parsing OCMsmqpath", EX.Message + EX.StackTrace);
                    }

                    // From here on every value comes from ConfigManager, GenericConfigManager or
                    // PGConfigManager. JSON-only fields such as the Redis settings and cache URLs
                    // stay null.
                    oSITemplate.RMSMsmqpath = ConfigManager.RMS_MSMQ_PATH;
                    oSITemplate.PGMsmqpath = PGConfigManager.PG_MSMQ_PATH;
                    oSITemplate.ODINMsmqpath = ConfigManager.ODINMGR_MSMQ_PATH;
                    oSITemplate.OMConString = GenericConfigManager.ODIN_CONN_STRING;
                    oSITemplate.OCProfileDBConString = GenericConfigManager.OCPROFILEDB_CONN_STRING;///< Support of one Odin manager to multiple OC
                    oSITemplate.OCTransactionDBConString = GenericConfigManager.OCTRANSDB_CONN_STRING;///< Support of one Odin manager to multiple OC
                    oSITemplate.OFConString = GenericConfigManager.ODINFEED_CONN_STRING;
                    oSITemplate.ChartIntraConString = GenericConfigManager.CHARTS_INTRADAY_CONN_STRING;
                    oSITemplate.ChartHistConString = GenericConfigManager.CHARTS_HISTORIC_CONN_STRING;
                    oSITemplate.SBSBINARYIP = ConfigManager.SBSBINARY_IP;
                    oSITemplate.SBSBINARYPort = ConfigManager.SBSBINARY_PORT;
                    oSITemplate.MultiOC = ConfigManager.MUTIPLE_OC_ACTIVE_STATUS;

                    // Added last, so an exception in any assignment above leaves the dictionary
                    // empty.
                    dic.Add(oSITemplate.TemplateId, oSITemplate);
                }
            }
            catch (Exception Ex)
            {
                ErrorLog.WriteLog("TemplateInfo.cs", "GetTemplate", Ex.Message + Ex.StackTrace);
            }
            return dic;
        }
        #endregion GetTemplate()

        /// <summary>
        /// Static and shared process-wide; fillGlobalTemplateDic replaces it whole instead of
        /// adding to it.
        /// </summary>
        public static Dictionary<string, object> dicGlobalTemplateInfo = new Dictionary<string, object>();

        /// <summary>
        /// Loads templates only while the cached dictionary is empty. If GetTemplate returns no
        /// entries, through an error or no rows, the next call queries again; once filled, it is
        /// never refreshed here.
        /// </summary>
        public static void fillGlobalTemplateDic()
        {
            try
            {
                if (dicGlobalTemplateInfo.Count == 0)
                {
                    // GetTemplate logs its own failures and returns a dictionary, so this catch
                    // only sees exceptions raised outside that call.
                    dicGlobalTemplateInfo = SITemplate.GetTemplate();
                }
            }
            catch (Exception Ex)
            {
                ErrorLog.WriteLog("TemplateInfo.cs", "FillGlobalTemplateDic", Ex.Message + Ex.StackTrace);
            }
        }
        #endregion

    }
}
