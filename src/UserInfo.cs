/*
 * Gathers per-user connection settings (manager endpoints, ports, queue paths, database connection
 * strings and feature flags) into one serializable object that its constructors fill. The first
 * constructor reads one configuration row, either through stored procedures or from the fourth
 * table of a DataSet the caller passes in. Non-blank app settings and a JSON column then override
 * parts of that row. The second constructor copies a ready SITemplate. When the single-interface
 * flag is anything other than "ON" (and, for the first constructor, not null), both fill the same
 * fields from static config managers, then set a shared block of connection strings from
 * GenericConfigManager; any failure is logged and rethrown.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Configuration;
using System.ServiceModel;
using Newtonsoft.Json.Linq;
using System.Linq;

namespace LORVETRO.GenericBL
{
    /// <summary>
    /// Serializers that honour this attribute, such as BinaryFormatter, copy the private backing
    /// fields directly, so the blank-to-"0" port rule in the setters is not re-applied when an
    /// instance is deserialized.
    /// </summary>
    [Serializable]
    public sealed class UserInfo
    {
        #region Properties

        /// <summary>
        /// Set from the row's remote host name when that is non-empty, else from its IP address.
        /// PGOMIP gets the same value in the database path but PG_MANAGER_ID in the config path.
        /// </summary>
        public string OMIP { get; set; }
        public string PGOMIP { get; set; }
        public string OCInteractiveIPAddress { get; set; }
        public string OCInteractivePort { get; set; }
        public string OCInteractiveWSSPort { get; set; }
        /// <summary>
        /// Second interactive port, taken from the part after ';' in a "first;second" port value.
        /// It falls back to the first port when that part is blank or when no ';' is present.
        /// </summary>
        public string OCInteractivePort2 { get; set; }
        public string OCBroadcastIPAddress { get; set; }
        /// <summary>
        /// The setter stores the value, then swaps any empty or whitespace-only string for "0": " "
        /// becomes "0", while "8080" and " 8080 " are kept as given, untrimmed. Assigning null
        /// throws NullReferenceException from Trim. Convert.ToString of a DBNull column yields "",
        /// so row values always pass this setter, but a null config value does not.
        /// </summary>
        public string OCBroadcastPort { get { return strOCBroadcastPort; } set { strOCBroadcastPort = value; strOCBroadcastPort = (strOCBroadcastPort.Trim().Length == 0 ? "0" : strOCBroadcastPort); } }
        public string OCBroadcastWSSPort { get; set; }
        public string OCIntAddrFormat { get; set; }
        public string OCBcastAddrFormat { get; set; }
        public string OCPolicyIPAddress { get; set; }
        /// <summary>
        /// Same blank-to-"0" rule and null precondition as OCBroadcastPort. In the database path
        /// only the first segment of an "a;b" policy port reaches this setter.
        /// </summary>
        public string OCPolicyPort { get { return strOCPolicyPort; } set { strOCPolicyPort = value; strOCPolicyPort = (strOCPolicyPort.Trim().Length == 0 ? "0" : strOCPolicyPort); } }
        public string OCMsmqpath { get; set; }
        public string OCTransMsmqpath { get; set; }
        public string OCSessionRedisURL { get; set; }
        public string GraphMsmqpath { get; set; }
        public string RMSMsmqpath { get; set; }
        public string PGMsmqpath { get; set; }
        public string ODINMsmqpath { get; set; }
        public string OMConString { get; set; }
        public string OCProfileDBConString { get; set; }
        public string OCTransactionDBConString { get; set; }
        public string OFConString { get; set; }
        public string MFConString { get; set; }
        public string PMSConString { get; set; }
        public string PMS_ODINConString { get; set; }
        public string PMS_TICKERPLANTConString { get; set; }
        public string PGWDBConString { get; set; }
        public string IPOWEBConString { get; set; }
        public string CHARTS_INTRADAY_ConString { get; set; }
        public string CHARTS_HISTORIC_ConString { get; set; }
        public string WEBADMINConString { get; set; }
        public string WEBADMINREADConString { get; set; }

        public string ODINCONFIGConString { get; set; }

        public string DPGateWayConString { get; set; }

        public string LicensingConString { get; set; }

        public string AuthenticateServiceConString { get; set; }
        public string OCBcastPolicyIPAddress { get; set; }
        /// <summary>
        /// Same blank-to-"0" rule as OCBroadcastPort: a DBNull sBroadcastPolicyPort column arrives
        /// as "" and is stored as "0".
        /// </summary>
        public string OCBcastPolicyPort { get { return strOCBcastPolicyPort; } set { strOCBcastPolicyPort = value; strOCBcastPolicyPort = (strOCBcastPolicyPort.Trim().Length == 0 ? "0" : strOCBcastPolicyPort); } }

        public string DeviceBcastIP { get; set; }

        public string DeviceBcastPort { get; set; }

        public string DeviceBcastPolicyPort { get; set; }

        public string TemplateId { get; set; }

        /// <summary>
        /// Copied as text from the sDPAutoHold column or from the template. The config fallback in
        /// both overloads never assigns it, so it stays null there.
        /// </summary>
        public string sDPAutoHold { get; set; }
        public string SBSBINARYIP { get; set; }

        /// <summary>
        /// Same blank-to-"0" rule as OCBroadcastPort, applied to both database and config values.
        /// </summary>
        public string SBSBINARYPort { get { return strSBSBINARYPort; } set { strSBSBINARYPort = value; strSBSBINARYPort = (strSBSBINARYPort.Trim().Length == 0 ? "0" : strSBSBINARYPort); } }

        public string MultiOC { get; set; }
        public string UserId { get; set; }
        public string GroupId { get; set; }
        public string UserCode { get; set; }
        public string GroupCode { get; set; }
        public bool LoginThroughOdin { get; set; }
        public bool OdinUser { get; set; }
        public bool SSOEnabled { get; set; }
        public string ManagerVersion { get; set; }
        public string AllowedExchanges { get; set; }
        public string UserUniqueId { get; set; }
        public string SessionId { get; set; }
        public string sMDaaSURL { get; set; }
        /// <summary>
        /// True only when the row has an sMDAaSURL column, a non-empty bMDAaSStatus value that
        /// converts to true, and MDAAS_ACTIVE_STATUS is on. It is false in every other database
        /// case, and the config fallback leaves it false.
        /// </summary>
        public bool bMDaaSStatus { get; set; }
        /// <summary>
        /// In the database path this defaults to true when the row lacks a bDPHoldStatus column. It
        /// is false when the column is empty or DPGATEWAY_ACTIVE_STATUS is off, and otherwise takes
        /// the column value; the config fallback leaves it false.
        /// </summary>
        public bool bDPHoldStatus { get; set; }

        //! Manager Type IEOC / TOM
        public int OCType
        {
            // OCType reads and writes iOCFlag directly, so the JSON parse can hand the field to
            // Int32.TryParse as an out argument, which a property cannot be.
            get
            {
                return iOCFlag;
            }

            set
            {
                iOCFlag = value;
            }
        }

        //! Manager Instance Id
        public string ManagerInstanceId { get; set; }

        //! Cache Service URL
        public string NetPositionCacheServiceURL { get; set; }

        //! Cache Service URL
        public string StockViewCacheServiceURL { get; set; }

        //! Cache Service URL
        public string FundSummaryCacheServiceURL { get; set; }

        //! Manager Type IEOC / TOM
        private int iOCFlag = 0;

        /// <summary>
        /// Backing fields for the four port properties that normalise blanks. They start as ""
        /// rather than "0", so an instance built with the parameterless constructor reports ""
        /// until a setter runs.
        /// </summary>
        private string strOCBroadcastPort = "";

        private string strOCPolicyPort = "";
        private string strOCBcastPolicyPort = "";
        private string strSBSBINARYPort = "";

        #endregion Properties

        #region Constructor

        /// <summary>
        /// Parameterized constructor
        /// </summary>
        /// <param name="UserId">UserId</param>
        /// <param name="GroupId">Group Id</param>
        /// <param name="SingleInterFaceFlag">Single Interface Flag</param>
        public UserInfo(string UserId, string GroupId, string SingleInterFaceFlag, DataSet dsUserDetails = null)
        {
            // Supplying dsUserDetails skips both stored-procedure calls. Only its table at index 3
            // is used, and with fewer than four tables the instance gets no row-based values.
            GetUserDetails(UserId, GroupId, SingleInterFaceFlag, dsUserDetails);
        }

        /// <summary>
        /// Parameterized constructor
        /// </summary>
        /// <param name="SingleInterFaceFlag"></param>
        /// <param name="templateDetails"></param>
        public UserInfo(string SingleInterFaceFlag, SITemplate templateDetails)
        {
            // Fills every field from an already-built SITemplate without touching any database.
            // templateDetails must be non-null when the flag is "ON".
            GetUserDetails(SingleInterFaceFlag, templateDetails);
        }

        /// <summary>
        /// Leaves all properties at their defaults: strings null, flags false, OCType 0, and the
        /// four normalised ports "".
        /// </summary>
        public UserInfo() { }

        #endregion

        #region prvt_functions

        /// <summary>
        /// Gets the user details.
        /// </summary>
        /// <param name="UserId">User Id.</param>
        /// <param name="SingleInterFaceFlag">Single Interface Flag.</param>
        private void GetUserDetails(string UserId, string GroupId, string SingleInterFaceFlag, DataSet dsUserDetails = null)
        {
            // Any exception, including a missing column or an unreachable fallback database, goes
            // to the outer handler, which logs and rethrows it. The constructor therefore throws
            // instead of returning a half-filled object.
            try
            {
                Database oDatabase = null;
                // Starts as an empty DataSet, so the row check further down simply skips
                // population when a caller-supplied DataSet has no table at index 3.
                DataSet dsUserInFo = new DataSet();
                // A null flag only logs a message and leaves every property unset, including the
                // shared connection strings. Any non-null value other than the exact,
                // case-sensitive "ON" takes the config branch.
                if (SingleInterFaceFlag != null)
                {
                    if (SingleInterFaceFlag == "ON")
                    {
                        string activeOCUserId = string.Empty;

                        if (dsUserDetails == null)
                        {
                            //From DB log-in
                            if (oDatabase == null)
                            {
                                oDatabase = DatabaseFactory.CreateDatabase(GenericConfigManager.OCPROFILEDB_CONN_STRING);
                            }

                            // The first row's sUserId names the active OC user passed to the
                            // configuration procedure. With no rows it stays "", and a result with
                            // no tables throws IndexOutOfRangeException.
                            DataSet activeOCinfo = oDatabase.ExecuteDataSet("stp_getActiveOC");
                            if (activeOCinfo.Tables[0].Rows.Count != 0)
                            {
                                activeOCUserId = Convert.ToString(activeOCinfo.Tables[0].Rows[0]["sUserId"]);
                            }

                            // The configuration procedure is tried against the ODINCONFIG database
                            // first. On any exception it logs and repeats the identical call
                            // against the WEBADMIN database; a failure there falls through to the
                            // outer handler.
                            try
                            {
                                oDatabase = DatabaseFactory.CreateDatabase(GenericConfigManager.ODINCONFIG_CONN_STRING);
                                // Arguments are positional: UserId, GroupId, then the active OC
                                // user id.
                                dsUserInFo = oDatabase.ExecuteDataSet("stp_GetDietOdinConfiguration", UserId, GroupId, activeOCUserId);
                            }
                            catch (Exception ex)
                            {
                                ErrorLog.WriteLog("UserInfo.cs", "GetUserDetails",ex.ToString());
                                ErrorLog.WriteLog("UserInfo.cs", "GetUserDetails"
                                    , "OdinConfig Database not accessible so switching to WebAdmin database");
                                oDatabase = DatabaseFactory.CreateDatabase(GenericConfigManager.WEBADMIN_CONN_STRING);
                                dsUserInFo = oDatabase.ExecuteDataSet("stp_GetDietOdinConfiguration", UserId, GroupId, activeOCUserId);
                            }
                           
                        }
                        else
                        {
                            activeOCUserId = GenericConfigManager.OCUserIdForHA;

                            // Merge copies that table into the empty dsUserInFo, where it becomes
                            // Tables[0]. The rest of the method then reads caller data and
                            // database data the same way.
                            if (dsUserDetails.Tables.Count > 3)
                                dsUserInFo.Merge(dsUserDetails.Tables[3]);
                        }

                        // With no table or no rows, every row-based assignment is skipped, but the
                        // shared connection strings after the branch are still set.
                        if (dsUserInFo.Tables.Count > 0 && dsUserInFo.Tables[0].Rows.Count > 0)
                        {
                            string strOMIP = "";
                            // Convert.ToString turns a DBNull host name into "", so a missing host
                            // name falls back to the IP address column.
                            if (Convert.ToString(dsUserInFo.Tables[0].Rows[0]["sInteractiveRemoteHostName"]) == "")
                            {
                                strOMIP = Convert.ToString(dsUserInFo.Tables[0].Rows[0]["sInteractiveIPAddress"]);
                            }
                            else
                            {
                                strOMIP = Convert.ToString(dsUserInFo.Tables[0].Rows[0]["sInteractiveRemoteHostName"]);
                            }
                            OMIP = strOMIP;
                            PGOMIP = strOMIP;
                            OCInteractiveIPAddress = Convert.ToString(dsUserInFo.Tables[0].Rows[0]["sOCInteractiveIPAddress"]);
                            string strOCInteractivePort = Convert.ToString(dsUserInFo.Tables[0].Rows[0]["sOCInteractivePort"]);
                            // Port text may hold two ports separated by ';'. "5001;5002" gives
                            // 5001 and 5002, "5001;" gives 5001 for both, and anything after a
                            // second ';' is ignored. A value with no ';' is copied to both ports
                            // untrimmed. The app-settings section below overwrites these values
                            // again.
                            if (strOCInteractivePort.IndexOf(";") != -1)
                            {
                                string[] arrINT = strOCInteractivePort.Split(';');
                                OCInteractivePort = arrINT[0].Trim();
                                OCInteractivePort2 = arrINT[1].Trim();
                                if (OCInteractivePort2 == "")
                                    OCInteractivePort2 = arrINT[0].Trim();
                            }
                            else
                            {
                                OCInteractivePort = Convert.ToString(dsUserInFo.Tables[0].Rows[0]["sOCInteractivePort"]);
                                OCInteractivePort2 = Convert.ToString(dsUserInFo.Tables[0].Rows[0]["sOCInteractivePort"]);
                            }

                            // Columns read this way must exist in the row, or an ArgumentException
                            // reaches the outer handler. Only sOCTransOCURL, sOCSessionRedisURL,
                            // sMDAaSURL and bDPHoldStatus are checked with Columns.Contains first.
                            OCBroadcastIPAddress = Convert.ToString(dsUserInFo.Tables[0].Rows[0]["sOCBroadcastIP"]);
                            OCBroadcastPort = Convert.ToString(dsUserInFo.Tables[0].Rows[0]["sOCBroadcastPort"]);
                            OCBroadcastWSSPort = Convert.ToString(dsUserInFo.Tables[0].Rows[0]["sOCBroadcastWSSPort"]);
                            OCInteractiveWSSPort = Convert.ToString(dsUserInFo.Tables[0].Rows[0]["sOCInteractiveWSSPort"]);
                            OCIntAddrFormat = Convert.ToString(dsUserInFo.Tables[0].Rows[0]["sOCInteractiveAddrFormat"]);
                            OCBcastAddrFormat = Convert.ToString(dsUserInFo.Tables[0].Rows[0]["sOCBcastAddrFormat"]);
                            string strOCPolicyPort = Convert.ToString(dsUserInFo.Tables[0].Rows[0]["sPolicyPort"]);
                            // Only the first segment of a ';'-separated policy port is kept:
                            // "843;943" becomes "843", trimmed. A single value is passed to the
                            // setter as is.
                            if (strOCPolicyPort.IndexOf(";") != -1)
                            {
                                string[] arrPolicy = strOCPolicyPort.Split(';');
                                OCPolicyPort = arrPolicy[0].Trim();
                            }
                            else
                                OCPolicyPort = strOCPolicyPort;
                            // The policy addresses copy the interactive and broadcast addresses as
                            // read from the row at this point. The later app-settings override of
                            // OCInteractiveIPAddress therefore does not change OCPolicyIPAddress.
                            OCPolicyIPAddress = OCInteractiveIPAddress;
                            OCBcastPolicyIPAddress = OCBroadcastIPAddress;
                            OCBcastPolicyPort = Convert.ToString(dsUserInFo.Tables[0].Rows[0]["sBroadcastPolicyPort"]);
                            SBSBINARYIP = Convert.ToString(dsUserInFo.Tables[0].Rows[0]["sSBSBINARYIP"]);
                            SBSBINARYPort = Convert.ToString(dsUserInFo.Tables[0].Rows[0]["sSBSBINARYPort"]);
                            MultiOC = Convert.ToString(dsUserInFo.Tables[0].Rows[0]["sMultiOC"]);

                            OCMsmqpath = Convert.ToString(dsUserInFo.Tables[0].Rows[0]["sOCSendRequestPath"]);
                            // These two columns are optional. When a column is absent, its
                            // property keeps its current value, which is null for a new instance.
                            if (dsUserInFo.Tables[0].Columns.Contains("sOCTransOCURL"))
                            {
                                OCTransMsmqpath = Convert.ToString(dsUserInFo.Tables[0].Rows[0]["sOCTransOCURL"]);
                            }
                            if (dsUserInFo.Tables[0].Columns.Contains("sOCSessionRedisURL"))
                            {
                                OCSessionRedisURL = Convert.ToString(dsUserInFo.Tables[0].Rows[0]["sOCSessionRedisURL"]);
                            }
                            GraphMsmqpath = Convert.ToString(dsUserInFo.Tables[0].Rows[0]["sOCProfileRequestPath"]);
                            RMSMsmqpath = Convert.ToString(dsUserInFo.Tables[0].Rows[0]["sOCFVRequestPath"]);
                            // The PG queue path always comes from PGConfigManager, even in this
                            // database-driven branch.
                            PGMsmqpath = PGConfigManager.PG_MSMQ_PATH; 
                            ODINMsmqpath = Convert.ToString(dsUserInFo.Tables[0].Rows[0]["sOCOrderRespQueuePath"]);
                            OMConString = Convert.ToString(dsUserInFo.Tables[0].Rows[0]["sOCOdinDSNString"]);

                            OCProfileDBConString = Convert.ToString(dsUserInFo.Tables[0].Rows[0]["sOCProfileDSNString"]);
                            OCTransactionDBConString = Convert.ToString(dsUserInFo.Tables[0].Rows[0]["sOCTransactionDSNString"]);
                            OFConString = Convert.ToString(dsUserInFo.Tables[0].Rows[0]["sOCFeedDSNString"]);

                            DeviceBcastIP = Convert.ToString(dsUserInFo.Tables[0].Rows[0]["sDeviceBcastIP"]);
                            DeviceBcastPort = Convert.ToString(dsUserInFo.Tables[0].Rows[0]["sDeviceBcastPort"]);
                            DeviceBcastPolicyPort = Convert.ToString(dsUserInFo.Tables[0].Rows[0]["sDevicePolicyPort"]);

                            TemplateId = Convert.ToString(dsUserInFo.Tables[0].Rows[0]["sTemplateId"]);

                            sDPAutoHold = Convert.ToString(dsUserInFo.Tables[0].Rows[0]["sDPAutoHold"]);

                            // MDaaS settings default to "" and false. bMDAaSStatus is read only
                            // when sMDAaSURL exists, and Convert.ToBoolean throws on text it
                            // cannot parse, such as "yes"; the outer handler logs and rethrows
                            // that exception.
                            sMDaaSURL = "";
                            bMDaaSStatus = false;
                            if (dsUserInFo.Tables[0].Columns.Contains("sMDAaSURL"))
                            {
                                sMDaaSURL = Convert.ToString(dsUserInFo.Tables[0].Rows[0]["sMDAaSURL"]);
                                if (!string.IsNullOrEmpty(Convert.ToString(dsUserInFo.Tables[0].Rows[0]["bMDAaSStatus"])) && 
                                    GenericConfigManager.MDAAS_ACTIVE_STATUS)
                                {
                                    bMDaaSStatus = Convert.ToBoolean(dsUserInFo.Tables[0].Rows[0]["bMDAaSStatus"]);
                                }
                                else
                                    bMDaaSStatus = false;
                            }

                            // Unlike MDaaS, DP hold defaults to true when the row has no
                            // bDPHoldStatus column. A present but empty value, or
                            // DPGATEWAY_ACTIVE_STATUS being off, forces false.
                            bDPHoldStatus = true;

                            if (dsUserInFo.Tables[0].Columns.Contains("bDPHoldStatus"))
                            {
                                if (!string.IsNullOrEmpty(Convert.ToString(dsUserInFo.Tables[0].Rows[0]["bDPHoldStatus"])) &&
                                    GenericConfigManager.DPGATEWAY_ACTIVE_STATUS)
                                {
                                    bDPHoldStatus = Convert.ToBoolean(dsUserInFo.Tables[0].Rows[0]["bDPHoldStatus"]);
                                }
                                else
                                    bDPHoldStatus = false;
                            }

                            sDPAutoHold = Convert.ToString(dsUserInFo.Tables[0].Rows[0]["sDPAutoHold"]);

                            #region WebConfig Details

                            // Non-blank app settings win over the row. The interactive IP, ports
                            // and WSS port, the OC queue path and the two DSNs are re-derived
                            // here, replacing what was assigned above. For example,
                            // OCInteractivePort set to "6001;6002" in app settings yields 6001 and
                            // 6002 whatever the row held.
                            string strICIP = ConfigurationManager.AppSettings["OCInteractiveIPAddress"];
                            string strICPort = ConfigurationManager.AppSettings["OCInteractivePort"];
                            strICPort = String.IsNullOrWhiteSpace(strICPort) == true ? Convert.ToString(dsUserInFo.Tables[0].Rows[0]["sOCInteractivePort"]) : strICPort;
                            string strICWSSPort = ConfigurationManager.AppSettings["OCInteractiveWSSPort"];
                            strICWSSPort = String.IsNullOrWhiteSpace(strICWSSPort) == true ? Convert.ToString(dsUserInFo.Tables[0].Rows[0]["sOCInteractiveWSSPort"]) : strICWSSPort;

                            OCInteractiveIPAddress = String.IsNullOrWhiteSpace(strICIP) == true ? Convert.ToString(dsUserInFo.Tables[0].Rows[0]["sOCInteractiveIPAddress"]) : strICIP;
                            // The same ';' split as before, now applied to the winning value.
                            // strICPort is never null here, because Convert.ToString returns ""
                            // for a DBNull column.
                            if (strICPort.IndexOf(";") != -1)
                            {
                                string[] arrINT = strICPort.Split(';');
                                OCInteractivePort = arrINT[0].Trim();
                                OCInteractivePort2 = arrINT[1].Trim();
                                if (OCInteractivePort2 == "")
                                    OCInteractivePort2 = arrINT[0].Trim();
                            }
                            else
                            {
                                OCInteractivePort = strICPort;
                                OCInteractivePort2 = strICPort;
                            }
                            OCInteractiveWSSPort = strICWSSPort;

                            string strMsmqpath = ConfigurationManager.AppSettings["OCMSMQPath"];
                            OCMsmqpath = String.IsNullOrWhiteSpace(strMsmqpath) == true ? Convert.ToString(dsUserInFo.Tables[0].Rows[0]["sOCSendRequestPath"]) : strMsmqpath;

                            string OCProfileDSN = ConfigurationManager.AppSettings["OCProfileDSN"];
                            string OCTransactionDSN = ConfigurationManager.AppSettings["OCTransactionDSN"];
                            OCProfileDBConString = String.IsNullOrWhiteSpace(OCProfileDSN) == true ? Convert.ToString(dsUserInFo.Tables[0].Rows[0]["sOCProfileDSNString"]) : OCProfileDSN;
                            OCTransactionDBConString = String.IsNullOrWhiteSpace(OCTransactionDSN) == true ? Convert.ToString(dsUserInFo.Tables[0].Rows[0]["sOCTransactionDSNString"]) : OCTransactionDSN;

                            // Non-empty JSONData must be a JSON object, or JObject.Parse throws
                            // into the outer handler. A missing or non-numeric OCType leaves
                            // iOCFlag at 0, since TryParse writes 0 on failure. Each cache URL
                            // falls back to CACHE_SERVICE_URL when its key is missing or empty.
                            // With empty JSONData, OCType stays 0 and ManagerInstanceId and the
                            // cache URLs stay null.
                            if (Convert.ToString(dsUserInFo.Tables[0].Rows[0]["JSONData"]) != "")
                            {
                                JObject jsonItems = JObject.Parse(Convert.ToString(dsUserInFo.Tables[0].Rows[0]["JSONData"]));
                                Int32.TryParse(jsonItems.Value<string>("OCType"), out iOCFlag);
                                ManagerInstanceId = jsonItems.Value<string>("ManagerInstanceId");
                                NetPositionCacheServiceURL = string.IsNullOrEmpty(jsonItems.Value<string>("NetPositionCacheServiceURL"))
                                    ? ConfigManager.CACHE_SERVICE_URL : jsonItems.Value<string>("NetPositionCacheServiceURL");
                                StockViewCacheServiceURL = string.IsNullOrEmpty(jsonItems.Value<string>("StockViewCacheServiceURL"))
                                    ? ConfigManager.CACHE_SERVICE_URL : jsonItems.Value<string>("StockViewCacheServiceURL");
                                FundSummaryCacheServiceURL = string.IsNullOrEmpty(jsonItems.Value<string>("FundSummaryCacheServiceURL"))
                                    ? ConfigManager.CACHE_SERVICE_URL : jsonItems.Value<string>("FundSummaryCacheServiceURL");
                            }
                            #endregion

                        }
                    }
                    else
                    {
                        // Config fallback: values come from ConfigManager, PGConfigManager and
                        // GenericConfigManager with no ';' splitting, so both interactive ports
                        // get OC_INTERACTIVE_PORT. The address formats, the graph, transaction and
                        // Redis paths, the MDaaS and DP fields, OCType and ManagerInstanceId are
                        // not assigned here and keep their defaults.
                        OMIP = ConfigManager.ODIN_MANAGER_IP;
                        PGOMIP = PGConfigManager.PG_MANAGER_ID;
                        OCInteractiveIPAddress = ConfigManager.OC_INTERACTIVE_IPADD;
                        OCInteractivePort = ConfigManager.OC_INTERACTIVE_PORT;
                        OCInteractiveWSSPort = ConfigManager.OC_INTERACTIVE_WSS_PORT;
                        OCInteractivePort2 = ConfigManager.OC_INTERACTIVE_PORT;
                        OCBroadcastIPAddress = ConfigManager.OC_BROADCAST_IPADD;
                        OCBroadcastPort = ConfigManager.OC_BROADCAST_PORT;
                        OCBroadcastWSSPort = ConfigManager.OC_BROADCAST_WSS_PORT;
                        OCPolicyIPAddress = OCInteractiveIPAddress;
                        OCPolicyPort = ConfigManager.OC_POLICY_PORT;
                        OCBcastPolicyIPAddress = OCBroadcastIPAddress;
                        OCBcastPolicyPort = ConfigManager.OC_BROADCAST_POLICY_PORT;
                        OCMsmqpath = ConfigManager.OC_MSMQ_PATH;
                        RMSMsmqpath = ConfigManager.RMS_MSMQ_PATH;
                        PGMsmqpath = PGConfigManager.PG_MSMQ_PATH;
                        ODINMsmqpath = ConfigManager.ODINMGR_MSMQ_PATH;
                        OMConString = GenericConfigManager.ODIN_CONN_STRING;
                        OCProfileDBConString = GenericConfigManager.OCPROFILEDB_CONN_STRING;
                        OCTransactionDBConString = GenericConfigManager.OCTRANSDB_CONN_STRING;
                        OFConString = GenericConfigManager.ODINFEED_CONN_STRING;
                        DeviceBcastIP = ConfigManager.DEVICE_BCAST_IP;
                        DeviceBcastPort = ConfigManager.DEVICE_BCAST_PORT;
                        DeviceBcastPolicyPort = ConfigManager.DEVICE_BCAST__POLICY_IP;
                        SBSBINARYIP = ConfigManager.SBSBINARY_IP;
                        SBSBINARYPort = ConfigManager.SBSBINARY_PORT;
                        MultiOC = ConfigManager.MUTIPLE_OC_ACTIVE_STATUS;
                        TemplateId = string.Empty;
                        NetPositionCacheServiceURL = ConfigManager.CACHE_SERVICE_URL;
                        StockViewCacheServiceURL = ConfigManager.CACHE_SERVICE_URL;
                        FundSummaryCacheServiceURL = ConfigManager.CACHE_SERVICE_URL;
                    }
                    // Runs after both branches whenever the flag is non-null, including when the
                    // database returned no row. These connection strings are therefore set even
                    // when no row-based value was.
                    PMSConString = GenericConfigManager.PMS_CONN_STRING;
                    MFConString = GenericConfigManager.MF_CONN_STRING;
                    PMS_ODINConString = GenericConfigManager.PMS_ODIN_CONN_STRING;
                    PMS_TICKERPLANTConString = GenericConfigManager.PMS_TICKERPLANT_CONN_STRING;
                    PGWDBConString = GenericConfigManager.PG_CONN_STRING;
                    IPOWEBConString = GenericConfigManager.IPO_CONN_STRING;
                    CHARTS_INTRADAY_ConString = GenericConfigManager.CHARTS_INTRADAY_CONN_STRING;
                    CHARTS_HISTORIC_ConString = GenericConfigManager.CHARTS_HISTORIC_CONN_STRING;
                    WEBADMINConString = GenericConfigManager.WEBADMIN_CONN_STRING;
                    WEBADMINREADConString = GenericConfigManager.WEBADMINREAD_CONN_STRING;
                    ODINCONFIGConString = GenericConfigManager.ODINCONFIG_CONN_STRING;
                    DPGateWayConString = GenericConfigManager.DPGATEWAY_CONN_STRING;
                    LicensingConString = GenericConfigManager.LICENSING_CONN_STRING;
                    AuthenticateServiceConString = GenericConfigManager.AUTH_SER_CONN_STRING;
                }
                else
                {
                    ErrorLog.WriteLog("UserInfo.cs", "GetUserDetails", "SingleInterface flag is not available");
                }
            }
            catch (Exception ex)
            {
                // The bare rethrow keeps the original stack trace. EXCEPTION_STACKTRACE_STATUS is
                // passed to ErrorLog along with the exception.
                ErrorLog.WriteLog("UserInfo.cs", "GetUserDetails", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
                throw;
            }
        }
       
        /// <summary>
        /// Gets the user details from a cached template.
        /// </summary>
        /// <param name="SingleInterFaceFlag"></param>
        /// <param name="templateDetails"></param>
        private void GetUserDetails(string SingleInterFaceFlag, SITemplate templateDetails)
        {
            try
            {
                // The exact, case-sensitive "ON" copies the template. Any other value, including
                // null, takes the config fallback, whereas in the database overload a null flag
                // only logs. With "ON", a null templateDetails throws NullReferenceException,
                // which is logged and rethrown.
                if (SingleInterFaceFlag == "ON")
                {
                    OMIP = templateDetails.OMIP;
                    PGOMIP = templateDetails.PGOMIP;
                    OCInteractiveIPAddress = templateDetails.OCInteractiveIPAddress;
                    OCInteractivePort = templateDetails.OCInteractivePort;
                    OCInteractivePort2 = templateDetails.OCInteractivePort2;
                    OCBroadcastIPAddress = templateDetails.OCBroadcastIPAddress;
                    OCBroadcastPort = templateDetails.OCBroadcastPort;
                    OCBroadcastWSSPort = templateDetails.OCBroadcastWSSPort;
                    OCInteractiveWSSPort = templateDetails.OCInteractiveWSSPort;
                    OCIntAddrFormat = templateDetails.OCIntAddrFormat;
                    OCBcastAddrFormat = templateDetails.OCBcastAddrFormat;
                    OCPolicyPort = templateDetails.OCPolicyPort;
                    OCPolicyIPAddress = templateDetails.OCPolicyIPAddress;
                    // The broadcast policy address is derived from the broadcast address just
                    // copied, whereas OCPolicyIPAddress is copied from the template directly.
                    OCBcastPolicyIPAddress = OCBroadcastIPAddress;
                    OCBcastPolicyPort = templateDetails.OCBcastPolicyPort;
                    SBSBINARYIP = templateDetails.SBSBINARYIP;
                    SBSBINARYPort = templateDetails.SBSBINARYPort;
                    MultiOC = templateDetails.MultiOC;
                    OCMsmqpath = templateDetails.OCMsmqpath;
                    OCTransMsmqpath = templateDetails.OCTransMsmqpath;
                    OCSessionRedisURL = templateDetails.OCSessionRedisURL;
                    GraphMsmqpath = templateDetails.GraphMsmqpath;
                    RMSMsmqpath = templateDetails.RMSMsmqpath;
                    // As in the database path, the PG queue path comes from PGConfigManager rather
                    // than from the template.
                    PGMsmqpath = PGConfigManager.PG_MSMQ_PATH;
                    ODINMsmqpath = templateDetails.ODINMsmqpath;
                    OMConString = templateDetails.OMConString;
                    OCProfileDBConString = templateDetails.OCProfileDBConString;
                    OCTransactionDBConString = templateDetails.OCTransactionDBConString;
                    OFConString = templateDetails.OFConString;
                    DeviceBcastIP = templateDetails.DeviceBcastIP;
                    DeviceBcastPort = templateDetails.DeviceBcastPort;
                    DeviceBcastPolicyPort = templateDetails.DeviceBcastPolicyPort;
                    TemplateId = templateDetails.TemplateId;

                    sMDaaSURL = templateDetails.MDaaSURL;
                    bMDaaSStatus = templateDetails.MDaaSStatus;
                    bDPHoldStatus = templateDetails.DPHoldStatus;

                    sDPAutoHold = templateDetails.DPAutoHold;
                    // Assigning through OCType writes iOCFlag, the same field the JSON parse in
                    // the other overload fills.
                    OCType = templateDetails.OCType;
                    ManagerInstanceId = templateDetails.ManagerInstanceId;
                    NetPositionCacheServiceURL = templateDetails.NetPositionCacheServiceURL;
                    StockViewCacheServiceURL = templateDetails.StockViewCacheServiceURL;
                    FundSummaryCacheServiceURL = templateDetails.FundSummaryCacheServiceURL;
                }
                else
                {
                    // Same config fallback as in the database overload, leaving the same fields at
                    // their defaults.
                    OMIP = ConfigManager.ODIN_MANAGER_IP;
                    PGOMIP = PGConfigManager.PG_MANAGER_ID;
                    OCInteractiveIPAddress = ConfigManager.OC_INTERACTIVE_IPADD;
                    OCInteractivePort = ConfigManager.OC_INTERACTIVE_PORT;
                    OCInteractiveWSSPort = ConfigManager.OC_INTERACTIVE_WSS_PORT;
                    OCInteractivePort2 = ConfigManager.OC_INTERACTIVE_PORT;
                    OCBroadcastIPAddress = ConfigManager.OC_BROADCAST_IPADD;
                    OCBroadcastPort = ConfigManager.OC_BROADCAST_PORT;
                    OCBroadcastWSSPort = ConfigManager.OC_BROADCAST_WSS_PORT;
                    OCPolicyIPAddress = OCInteractiveIPAddress;
                    OCPolicyPort = ConfigManager.OC_POLICY_PORT;
                    OCBcastPolicyIPAddress = OCBroadcastIPAddress;
                    OCBcastPolicyPort = ConfigManager.OC_BROADCAST_POLICY_PORT;
                    OCMsmqpath = ConfigManager.OC_MSMQ_PATH;
                    RMSMsmqpath = ConfigManager.RMS_MSMQ_PATH;
                    PGMsmqpath = PGConfigManager.PG_MSMQ_PATH;
                    ODINMsmqpath = ConfigManager.ODINMGR_MSMQ_PATH;
                    OMConString = GenericConfigManager.ODIN_CONN_STRING;
                    OCProfileDBConString = GenericConfigManager.OCPROFILEDB_CONN_STRING;
                    OCTransactionDBConString = GenericConfigManager.OCTRANSDB_CONN_STRING;
                    OFConString = GenericConfigManager.ODINFEED_CONN_STRING;
                    DeviceBcastIP = ConfigManager.DEVICE_BCAST_IP;
                    DeviceBcastPort = ConfigManager.DEVICE_BCAST_PORT;
                    DeviceBcastPolicyPort = ConfigManager.DEVICE_BCAST__POLICY_IP;
                    SBSBINARYIP = ConfigManager.SBSBINARY_IP;
                    SBSBINARYPort = ConfigManager.SBSBINARY_PORT;
                    MultiOC = ConfigManager.MUTIPLE_OC_ACTIVE_STATUS;
                    TemplateId = string.Empty;
                    NetPositionCacheServiceURL = ConfigManager.CACHE_SERVICE_URL;
                    StockViewCacheServiceURL = ConfigManager.CACHE_SERVICE_URL;
                    FundSummaryCacheServiceURL = ConfigManager.CACHE_SERVICE_URL;
                }
                // The shared connection strings are set after both branches and come only from
                // GenericConfigManager, never from the template.
                PMSConString = GenericConfigManager.PMS_CONN_STRING;
                MFConString = GenericConfigManager.MF_CONN_STRING;
                PMS_ODINConString = GenericConfigManager.PMS_ODIN_CONN_STRING;
                PMS_TICKERPLANTConString = GenericConfigManager.PMS_TICKERPLANT_CONN_STRING;
                PGWDBConString = GenericConfigManager.PG_CONN_STRING;
                IPOWEBConString = GenericConfigManager.IPO_CONN_STRING;
                CHARTS_INTRADAY_ConString = GenericConfigManager.CHARTS_INTRADAY_CONN_STRING;
                CHARTS_HISTORIC_ConString = GenericConfigManager.CHARTS_HISTORIC_CONN_STRING;
                WEBADMINConString = GenericConfigManager.WEBADMIN_CONN_STRING;
                WEBADMINREADConString = GenericConfigManager.WEBADMINREAD_CONN_STRING;
                ODINCONFIGConString = GenericConfigManager.ODINCONFIG_CONN_STRING;
                DPGateWayConString = GenericConfigManager.DPGATEWAY_CONN_STRING;
                LicensingConString = GenericConfigManager.LICENSING_CONN_STRING;
                AuthenticateServiceConString = GenericConfigManager.AUTH_SER_CONN_STRING;
            }
            catch (Exception ex)
            {
                // The "(Redis)" label separates this overload's log entries from the database
                // overload's; the exception is then rethrown unchanged.
                ErrorLog.WriteLog("UserInfo.cs", "GetUserDetails (Redis)", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
                throw;
            }
        }
        #endregion
    }
}
