/*
 * Holds one template of connection, broadcast, news, chart and cache-service settings, all kept as
 * strings. FillFromDataRow copies each named column of a DataRow into a fresh instance in a fixed
 * order. A non-empty JSONData column is parsed in the middle of that sequence to fill the manager,
 * Redis and topic settings and three cache-service URLs. Any failure stops the copy at that point,
 * is logged, and the partly filled instance is still returned. Clone gives a field-by-field copy.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Data;

namespace LORVETRO.GenericBL
{
    /// <summary>
    /// Every member is a public string field, so callers read and overwrite settings directly;
    /// Clone lets a caller change a copy without touching the original.
    /// </summary>
    public class RedisSITemplateDiet : ICloneable
    {
        /// <summary>
        /// Fields start as empty strings so an instance never holds null unless the JSON branch
        /// assigns a missing key.
        /// </summary>
        public string sTemplateId = "";
        public string sOCInteractiveIPAddress = "";
        public string sInteractiveRemoteHostName = "";
        public string sInteractiveIPAddress = "";
        public string sOCInteractivePort = "";
        public string sOCBroadcastIP = "";
        public string sOCBroadcastPort = "";
        public string sOCInteractiveAddrFormat = "";
        public string sOCBcastAddrFormat = "";
        public string sPolicyIPAddress = "";
        public string sPolicyPort = "";
        public string sManagerIP = "";
        public string sOCSendRequestPath = "";
        public string sOCProfileRequestPath = "";
        public string sOCFVRequestPath = "";
        public string sOCOrderRespQueuePath = "";
        public string sOCProfileDSNString = "";
        public string sOCTransactionDSNString = "";
        public string sOCOdinDSNString = "";
        public string sOCFeedDSNString = "";
        public string sOCChartIntraDSNString = "";
        public string sOCChartHistDSNString = "";
        public string sSBSBINARYIP = "";
        public string sSBSBINARYPort = "";
        public string sBroadcastPolicyPort = "";
        public string sMultiOC = "";
        public string sOCInteractiveWSSPort = "";
        public string sOCBroadcastWSSPort = "";
        public string sMDAaSURL = "";
        /// <summary>
        /// Despite the b prefix these are text copies of their columns; callers must parse them
        /// themselves.
        /// </summary>
        public string bMDAaSStatus = "";
        public string bDPHoldStatus = "";
        public string sDPAutoHold = "";
        public string sDeviceBcastIP = "";
        public string sDeviceBcastPort = "";
        public string sDevicePolicyPort = "";
        /// <summary>
        /// Set from the method's argument, not from the row.
        /// </summary>
        public string sManagerVersion = "";
        //Added for static manager
        public string ManagerInstanceId = "";
        /// <summary>
        /// This group, down to OCType, is filled only from the JSONData column and keeps its
        /// default when that column is empty.
        /// </summary>
        public string OMSRedisMasterEndpoint = "";
        public string OMSRedisSlaveEndpoint = "";
        public string OMSRedisPassword = "";
        public string OMSRedisDBName = "";
        public string RMSQSRedisMasterEndpoint = "";
        public string RMSQSRedisSlaveEndpoint = "";
        public string RMSQSRedisPassword = "";
        public string RMSQSRedisDBName = "";
        public string OMSAdminTopic = "";
        public string RMSQSTopic = "";
        public string UserSessionSyncTopic = "";
        /// <summary>
        /// "-1" remains only when JSONData is empty; when JSON is present but lacks the key, the
        /// field becomes null.
        /// </summary>
        public string OCType = "-1";

        /// <summary>
        /// Filled from the columns sOCSessionRedisURL and sOCTransOCURL, whose names carry an s
        /// prefix the fields lack.
        /// </summary>
        public string OCSessionRedisURL = "";
        public string OCTransOCURL = "";
        public string sInteractivePort = "";
        public string sBcastTCPIPAddress = "";
        public string sBcastTCPIPPort = "";
        public string sBcastGrpAddress = "";
        public string sBcastUDPIPAddress = "";
        public string sBcastUDPIPPort = "";
        public string sDisableTCPBcast = "";
        public string sRemoteHostName = "";
        public string sAutoReconnect = "";
        public string sAutoReconnectTries = "";
        public string sAutoReconnectTimeout = "";
        public string sEnableUnicast = "";
        public string sRecvBufferSize = "";
        public string sSendBufferSize = "";
        public string sTypeOfPacking = "";
        public string sChartsURL = "";
        public string sAuthenticateDietURL = "";
        public string sBrokerInfoDotTxt = "";
        public string sClientInfoDotTxt = "";
        public string dtModifiedDate = "";
        public string sEnteredBy = "";
        public string sOCPGQueuePath = "";
        /// <summary>
        /// Kept as text alongside sTemplateId; both come from their own columns.
        /// </summary>
        public string nTemplateId = "";
        public string sForgotPwdURL = "";
        public string sSecInteractiveIPAddress = "";
        public string sSecInteractivePort = "";
        public string sSecInteractiveRemoteHostName = "";
        public string sSecBcastTCPIPAddress = "";
        public string sSecBcastTCPIPPort = "";
        public string sSecBcastUDPIPAddress = "";
        public string sSecBcastUDPIPPort = "";
        public string sSecBcastRemoteHostName = "";
        public string sOCDSNString = "";
        public string sDataDnlMode = "";
        public string sAllowManDataDwnld = "";
        public string sChngDataDwnldMode = "";
        public string sChartURL = "";
        public string sIntraContns = "";
        public string sHistoricContns = "";
        public string sChartFTPServerName = "";
        public string sChartFTPBasePath = "";
        public string sChartFTPUserName = "";
        public string sChartFTPPort = "";
        public string sChartFTPPwd = "";
        public string sNewsBcastTCPIPAddress = "";
        public string sNewsBcastTCPIPPort = "";
        public string sNewsBcastGrpAddress = "";
        public string sNewsBcastUDPIPAddress = "";
        public string sNewsBcastUDPIPPort = "";
        public string sNewsDisableTCPBcast = "";
        public string sNewsRemoteHostName = "";
        public string sNewsAutoReconnect = "";
        public string sNewsAutoReconnectTries = "";
        public string sNewsAutoReconnectTimeout = "";
        public string sNewsEnableUnicast = "";
        public string sNewsRecvBufferSize = "";
        public string sNewsSendBufferSize = "";
        public string sNewsTypeOfPacking = "";
        public string sNewsTickerPlantHistoryURL = "";
        public string sNewsTickerPlantStoryURL = "";
        public string sNewsDowJonesJHistoryURL = "";
        public string sNewsDowJonesStoryURL = "";
        public string sNewsInHouseHistoryURL = "";
        public string sNewsInHouseStoryURL = "";
        public string nMapSegID = "";
        public string sExchSeg = "";
        public string sDataType = "";
        public string sTradingDays = "";
        public string sCompressMode = "";
        public string sTickDataDays = "";
        public string bFIUStatus = "";
        public string sFIURL = "";
        public string sPathDotTxt = "";
        public string sPathDotTxt1 = "";
        /// <summary>
        /// Stored as the column's ToString text, so its format follows the column's runtime type.
        /// </summary>
        public string nLinkLastModifiedDate = "";
        public string sParentTemplateId = "";
        public string sOCUserId = "";

        /// <summary>
        /// These three are set only inside the JSON branch and otherwise stay empty.
        /// </summary>
        public string sNetPositionURL = "";
        public string sStockViewURL = "";
        public string sFundSummaryMarginURL = "";

        /// <summary>
        /// Every listed column must exist in dr's table; a missing one throws ArgumentException,
        /// which is caught, leaving that field and all later ones at their defaults.
        /// </summary>
        public static RedisSITemplateDiet FillFromDataRow(DataRow dr, string strManagerVersion)
        {
            // Created before the try so a caught failure, including a null dr, still returns an
            // instance.
            RedisSITemplateDiet cTemplateInfo = new RedisSITemplateDiet();
            try
            {
                // Each value goes through ToString, so a DBNull column becomes an empty string
                // rather than failing.
                cTemplateInfo.sTemplateId = dr["sTemplateId"].ToString();
                cTemplateInfo.sOCInteractiveIPAddress = dr["sOCInteractiveIPAddress"].ToString();
                cTemplateInfo.sInteractiveRemoteHostName = dr["sInteractiveRemoteHostName"].ToString();
                cTemplateInfo.sInteractiveIPAddress = dr["sInteractiveIPAddress"].ToString();
                cTemplateInfo.sOCInteractivePort = dr["sOCInteractivePort"].ToString();
                cTemplateInfo.sOCBroadcastIP = dr["sOCBroadcastIP"].ToString();
                cTemplateInfo.sOCBroadcastPort = dr["sOCBroadcastPort"].ToString();
                cTemplateInfo.sOCInteractiveAddrFormat = dr["sOCInteractiveAddrFormat"].ToString();
                cTemplateInfo.sOCBcastAddrFormat = dr["sOCBcastAddrFormat"].ToString();
                cTemplateInfo.sPolicyIPAddress = dr["sPolicyIPAddress"].ToString();
                cTemplateInfo.sPolicyPort = dr["sPolicyPort"].ToString();
                cTemplateInfo.sOCSendRequestPath = dr["sOCSendRequestPath"].ToString();
                cTemplateInfo.sOCProfileRequestPath = dr["sOCProfileRequestPath"].ToString();
                cTemplateInfo.sOCFVRequestPath = dr["sOCFVRequestPath"].ToString();
                cTemplateInfo.sOCOrderRespQueuePath = dr["sOCOrderRespQueuePath"].ToString();
                cTemplateInfo.sOCProfileDSNString = dr["sOCProfileDSNString"].ToString();
                cTemplateInfo.sOCTransactionDSNString = dr["sOCTransactionDSNString"].ToString();
                cTemplateInfo.sOCOdinDSNString = dr["sOCOdinDSNString"].ToString();
                cTemplateInfo.sOCFeedDSNString = dr["sOCFeedDSNString"].ToString();
                cTemplateInfo.sOCChartIntraDSNString = dr["sOCChartIntraDSNString"].ToString();
                cTemplateInfo.sOCChartHistDSNString = dr["sOCChartHistDSNString"].ToString();
                // sParentTemplateId and sOCUserId are assigned here, before the JSON step, so they
                // keep their values even if parsing fails later.
                cTemplateInfo.sParentTemplateId = dr["sParentTemplateId"].ToString();
                cTemplateInfo.sOCUserId = dr["sOCUserId"].ToString();
                cTemplateInfo.sSBSBINARYIP = dr["sSBSBINARYIP"].ToString();
                cTemplateInfo.sSBSBINARYPort = dr["sSBSBINARYPort"].ToString();
                cTemplateInfo.sBroadcastPolicyPort = dr["sBroadcastPolicyPort"].ToString();
                cTemplateInfo.sMultiOC = dr["sMultiOC"].ToString();
                cTemplateInfo.sOCInteractiveWSSPort = dr["sOCInteractiveWSSPort"].ToString();
                cTemplateInfo.sOCBroadcastWSSPort = dr["sOCBroadcastWSSPort"].ToString();
                cTemplateInfo.sMDAaSURL = dr["sMDAaSURL"].ToString();
                cTemplateInfo.bMDAaSStatus = dr["bMDAaSStatus"].ToString();
                cTemplateInfo.bDPHoldStatus = dr["bDPHoldStatus"].ToString();
                cTemplateInfo.sDPAutoHold = dr["sDPAutoHold"].ToString();
                // Copied from the argument even when the row contains no version column.
                cTemplateInfo.sManagerVersion = strManagerVersion;
                //Change for Static Manager
                if (Convert.ToString(dr["JSONData"].ToString()) != "")
                {
                    // Parse throws for malformed text or for JSON that is not an object; the catch
                    // then leaves every field after this point unfilled.
                    var data = JObject.Parse(dr["JSONData"].ToString());
                    // Value<string> returns null for an absent key, so each missing key sets its
                    // field to null, not empty.
                    cTemplateInfo.ManagerInstanceId = data.Value<string>("ManagerInstanceId");
                    cTemplateInfo.OMSRedisMasterEndpoint = data.Value<string>("OMSRedisMasterEndpoint");
                    cTemplateInfo.OMSRedisSlaveEndpoint = data.Value<string>("OMSRedisSlaveEndpoint");
                    cTemplateInfo.OMSRedisPassword = data.Value<string>("OMSRedisPassword");
                    cTemplateInfo.OMSRedisDBName = data.Value<string>("OMSRedisDBName");
                    cTemplateInfo.RMSQSRedisMasterEndpoint = data.Value<string>("RMSQSRedisMasterEndpoint");
                    cTemplateInfo.RMSQSRedisSlaveEndpoint = data.Value<string>("RMSQSRedisSlaveEndpoint");
                    cTemplateInfo.RMSQSRedisPassword = data.Value<string>("RMSQSRedisPassword");
                    cTemplateInfo.RMSQSRedisDBName = data.Value<string>("RMSQSRedisDBName");
                    cTemplateInfo.OMSAdminTopic = data.Value<string>("OMSAdminTopic");
                    cTemplateInfo.RMSQSTopic = data.Value<string>("RMSQSTopic");
                    cTemplateInfo.UserSessionSyncTopic = data.Value<string>("UserSessionSyncTopic");
                    // Overwrites the "-1" default with whatever the JSON holds, null included.
                    cTemplateInfo.OCType = data.Value<string>("OCType");
                    // Falls back to ConfigManager.CACHE_SERVICE_URL when the key is absent or
                    // empty: {"NetPositionCacheServiceURL":""} and {} both give the shared URL,
                    // while a non-empty value is used as is.
                    cTemplateInfo.sNetPositionURL = string.IsNullOrEmpty(data.Value<string>("NetPositionCacheServiceURL")) ? ConfigManager.CACHE_SERVICE_URL : data.Value<string>("NetPositionCacheServiceURL");
                    cTemplateInfo.sStockViewURL = string.IsNullOrEmpty(data.Value<string>("StockViewCacheServiceURL")) ? ConfigManager.CACHE_SERVICE_URL : data.Value<string>("StockViewCacheServiceURL");
                    cTemplateInfo.sFundSummaryMarginURL = string.IsNullOrEmpty(data.Value<string>("FundSummaryCacheServiceURL")) ? ConfigManager.CACHE_SERVICE_URL : data.Value<string>("FundSummaryCacheServiceURL");
                }
                // Everything from here on is read only after the JSON step succeeds or is skipped.
                cTemplateInfo.OCSessionRedisURL = dr["sOCSessionRedisURL"].ToString();
                cTemplateInfo.OCTransOCURL = dr["sOCTransOCURL"].ToString();
                cTemplateInfo.sInteractivePort = dr["sInteractivePort"].ToString();
                cTemplateInfo.sBcastTCPIPAddress = dr["sBcastTCPIPAddress"].ToString();
                cTemplateInfo.sBcastTCPIPPort = dr["sBcastTCPIPPort"].ToString();
                cTemplateInfo.sBcastGrpAddress = dr["sBcastGrpAddress"].ToString();
                cTemplateInfo.sBcastUDPIPAddress = dr["sBcastUDPIPAddress"].ToString();
                cTemplateInfo.sBcastUDPIPPort = dr["sBcastUDPIPPort"].ToString();
                cTemplateInfo.sDisableTCPBcast = dr["sDisableTCPBcast"].ToString();
                cTemplateInfo.sRemoteHostName = dr["sRemoteHostName"].ToString();
                cTemplateInfo.sAutoReconnect = dr["sAutoReconnect"].ToString();
                cTemplateInfo.sAutoReconnectTries = dr["sAutoReconnectTries"].ToString();
                cTemplateInfo.sAutoReconnectTimeout = dr["sAutoReconnectTimeout"].ToString();
                cTemplateInfo.sEnableUnicast = dr["sEnableUnicast"].ToString();
                cTemplateInfo.sRecvBufferSize = dr["sRecvBufferSize"].ToString();
                cTemplateInfo.sSendBufferSize = dr["sSendBufferSize"].ToString();
                cTemplateInfo.sTypeOfPacking = dr["sTypeOfPacking"].ToString();
                cTemplateInfo.sChartsURL = dr["sChartsURL"].ToString();
                cTemplateInfo.sAuthenticateDietURL = dr["sAuthenticateDietURL"].ToString();
                cTemplateInfo.sBrokerInfoDotTxt = dr["sBrokerInfoDotTxt"].ToString();
                cTemplateInfo.sClientInfoDotTxt = dr["sClientInfoDotTxt"].ToString();
                // Holds the column's ToString text, so it is not parsed as a date here.
                cTemplateInfo.dtModifiedDate = dr["dtModifiedDate"].ToString();
                cTemplateInfo.sEnteredBy = dr["sEnteredBy"].ToString();
                cTemplateInfo.sOCPGQueuePath = dr["sOCPGQueuePath"].ToString();
                cTemplateInfo.nTemplateId = dr["nTemplateId"].ToString();
                cTemplateInfo.sForgotPwdURL = dr["sForgotPwdURL"].ToString();
                cTemplateInfo.sSecInteractiveIPAddress = dr["sSecInteractiveIPAddress"].ToString();
                cTemplateInfo.sSecInteractivePort = dr["sSecInteractivePort"].ToString();
                cTemplateInfo.sSecInteractiveRemoteHostName = dr["sSecInteractiveRemoteHostName"].ToString();
                cTemplateInfo.sSecBcastTCPIPAddress = dr["sSecBcastTCPIPAddress"].ToString();
                cTemplateInfo.sSecBcastTCPIPPort = dr["sSecBcastTCPIPPort"].ToString();
                cTemplateInfo.sSecBcastUDPIPAddress = dr["sSecBcastUDPIPAddress"].ToString();
                cTemplateInfo.sSecBcastUDPIPPort = dr["sSecBcastUDPIPPort"].ToString();
                cTemplateInfo.sSecBcastRemoteHostName = dr["sSecBcastRemoteHostName"].ToString();
                cTemplateInfo.sOCDSNString = dr["sOCDSNString"].ToString();
                cTemplateInfo.sDataDnlMode = dr["sDataDnlMode"].ToString();
                cTemplateInfo.sAllowManDataDwnld = dr["sAllowManDataDwnld"].ToString();
                cTemplateInfo.sChngDataDwnldMode = dr["sChngDataDwnldMode"].ToString();
                cTemplateInfo.sChartURL = dr["sChartURL"].ToString();
                cTemplateInfo.sIntraContns = dr["sIntraContns"].ToString();
                cTemplateInfo.sHistoricContns = dr["sHistoricContns"].ToString();
                cTemplateInfo.sChartFTPServerName = dr["sChartFTPServerName"].ToString();
                cTemplateInfo.sChartFTPBasePath = dr["sChartFTPBasePath"].ToString();
                cTemplateInfo.sChartFTPUserName = dr["sChartFTPUserName"].ToString();
                cTemplateInfo.sChartFTPPort = dr["sChartFTPPort"].ToString();
                cTemplateInfo.sChartFTPPwd = dr["sChartFTPPwd"].ToString();
                cTemplateInfo.sNewsBcastTCPIPAddress = dr["sNewsBcastTCPIPAddress"].ToString();
                cTemplateInfo.sNewsBcastTCPIPPort = dr["sNewsBcastTCPIPPort"].ToString();
                cTemplateInfo.sNewsBcastGrpAddress = dr["sNewsBcastGrpAddress"].ToString();
                cTemplateInfo.sNewsBcastUDPIPAddress = dr["sNewsBcastUDPIPAddress"].ToString();
                cTemplateInfo.sNewsBcastUDPIPPort = dr["sNewsBcastUDPIPPort"].ToString();
                cTemplateInfo.sNewsDisableTCPBcast = dr["sNewsDisableTCPBcast"].ToString();
                cTemplateInfo.sNewsRemoteHostName = dr["sNewsRemoteHostName"].ToString();
                cTemplateInfo.sNewsAutoReconnect = dr["sNewsAutoReconnect"].ToString();
                cTemplateInfo.sNewsAutoReconnectTries = dr["sNewsAutoReconnectTries"].ToString();
                cTemplateInfo.sNewsAutoReconnectTimeout = dr["sNewsAutoReconnectTimeout"].ToString();
                cTemplateInfo.sNewsEnableUnicast = dr["sNewsEnableUnicast"].ToString();
                cTemplateInfo.sNewsRecvBufferSize = dr["sNewsRecvBufferSize"].ToString();
                cTemplateInfo.sNewsSendBufferSize = dr["sNewsSendBufferSize"].ToString();
                cTemplateInfo.sNewsTypeOfPacking = dr["sNewsTypeOfPacking"].ToString();
                cTemplateInfo.sNewsTickerPlantHistoryURL = dr["sNewsTickerPlantHistoryURL"].ToString();
                cTemplateInfo.sNewsTickerPlantStoryURL = dr["sNewsTickerPlantStoryURL"].ToString();
                cTemplateInfo.sNewsDowJonesJHistoryURL = dr["sNewsDowJonesJHistoryURL"].ToString();
                cTemplateInfo.sNewsDowJonesStoryURL = dr["sNewsDowJonesStoryURL"].ToString();
                cTemplateInfo.sNewsInHouseHistoryURL = dr["sNewsInHouseHistoryURL"].ToString();
                cTemplateInfo.sNewsInHouseStoryURL = dr["sNewsInHouseStoryURL"].ToString();
                cTemplateInfo.nMapSegID = dr["nMapSegID"].ToString();
                cTemplateInfo.sExchSeg = dr["sExchSeg"].ToString();
                cTemplateInfo.sDataType = dr["sDataType"].ToString();
                cTemplateInfo.sTradingDays = dr["sTradingDays"].ToString();
                cTemplateInfo.sCompressMode = dr["sCompressMode"].ToString();
                cTemplateInfo.sTickDataDays = dr["sTickDataDays"].ToString();
                cTemplateInfo.bFIUStatus = dr["bFIUStatus"].ToString();
                cTemplateInfo.sFIURL = dr["sFIURL"].ToString();
                cTemplateInfo.sPathDotTxt = dr["sPathDotTxt"].ToString();
                cTemplateInfo.sPathDotTxt1 = dr["sPathDotTxt1"].ToString();
                // Last column read; reaching here means every earlier column existed.
                cTemplateInfo.nLinkLastModifiedDate = dr["nLinkLastModifiedDate"].ToString();
                
            }
            catch (Exception ex)
            {
                // Logged and swallowed, so a caller cannot tell a complete template from a partly
                // filled one except by checking fields.
                ErrorLog.WriteLog("Redis_TemplateInfo.cs", "FillFromDataRow", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
            }
            return cTemplateInfo;
        }

        /// <summary>
        /// MemberwiseClone copies every field reference; since all fields are strings, reassigning
        /// one on the copy leaves the original unchanged.
        /// </summary>
        public  object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
