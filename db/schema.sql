-- MariaDB schema in place of the maker's SQL Server databases: one database serves every connection-string key.
-- Each procedure is under the name the library calls and returns the tables and columns it reads.

CREATE TABLE tbl_WAAllowedProduct (sProductId VARCHAR(20) PRIMARY KEY, sAllowedProducts VARCHAR(200) NOT NULL);
CREATE TABLE tbl_WAApplicationParams (sParamName VARCHAR(100) PRIMARY KEY, sParamValue VARCHAR(2000));
CREATE TABLE tbl_WAMsgConfigParams (sParamName VARCHAR(100) PRIMARY KEY, sParamValue VARCHAR(2000));
CREATE TABLE tbl_FinalyticsConfigParams (sParamName VARCHAR(100) PRIMARY KEY, sParamValue VARCHAR(2000));
CREATE TABLE tbl_WATitleHeaders (nMenuId INT PRIMARY KEY, sPageTitle VARCHAR(200), sErrorMsgTitle VARCHAR(200));
CREATE TABLE tbl_WAMsgMaster (sMsgCode VARCHAR(20) PRIMARY KEY, sMessage VARCHAR(1000), cFEDisplay BOOLEAN NOT NULL DEFAULT TRUE);
CREATE TABLE tbl_WADynamicProductTypes (sDefaultProductType VARCHAR(50) PRIMARY KEY, sDescription VARCHAR(100));
CREATE TABLE tbl_WAExchangeProductTypeMapping (nExchangeCode INT, sProductType VARCHAR(50));
CREATE TABLE tbl_WAMasterNetNetColumn (sColumnId VARCHAR(50) PRIMARY KEY, sColumnName VARCHAR(100), nColumnWidth INT, cFilterType CHAR(1), cFullTypeName VARCHAR(100));
CREATE TABLE tbl_WAPTNType (nPTNTypeId INT);
CREATE TABLE tbl_WAForgotPwdParams (nParameterId INT PRIMARY KEY, sValidationType CHAR(1), sParamValue VARCHAR(10));
CREATE TABLE tbl_OCActiveUser (sUserId VARCHAR(50));
CREATE TABLE tbl_MFExchangeMaster (nExchangeCode INT PRIMARY KEY, sExchangeName VARCHAR(20));
CREATE TABLE tbl_PGBankMaster (sBankId VARCHAR(20) PRIMARY KEY, sBankName VARCHAR(100));
CREATE TABLE tbl_WASSOSession (nResponseCode INT, nWAUserId VARCHAR(20), sUserId VARCHAR(50), sGroupId VARCHAR(50), sSSOTokenId VARCHAR(100), sSessionId VARCHAR(100), sClientIP VARCHAR(50), sPassword VARCHAR(200), sNewPassword VARCHAR(200), sInstanceId VARCHAR(50), sTransactionId VARCHAR(50), dCreatedOn TIMESTAMP DEFAULT CURRENT_TIMESTAMP);
CREATE TABLE tbl_WASSOToken (sUserId VARCHAR(50), sGroupId VARCHAR(50), sSSOTokenId VARCHAR(100), sInstanceId VARCHAR(50));
CREATE TABLE tbl_WABODLog (sApplication VARCHAR(50) PRIMARY KEY, dLastBODDate DATE);
CREATE TABLE tbl_WAUserMaster (sUserId VARCHAR(50), sGroupId VARCHAR(50), sUserName VARCHAR(100), sEmailId VARCHAR(100), sPAN VARCHAR(10), PRIMARY KEY (sUserId, sGroupId));
CREATE TABLE tbl_WAOdinManagerSettings (sManagerIP VARCHAR(50) PRIMARY KEY, sOrderResponseQueuePath VARCHAR(500), sDBIP VARCHAR(50), sDBName VARCHAR(50), sDBLoginId VARCHAR(50), sDBPassword VARCHAR(200), nReadWriteMode INT, sMappedManagerIP VARCHAR(50));
CREATE TABLE tbl_IVRCall (sGroupId VARCHAR(50), sDealerId VARCHAR(50), sUserId VARCHAR(50), sCallStatus VARCHAR(20), dCallDate DATE);
CREATE TABLE tbl_IVRCallLog LIKE tbl_IVRCall;
CREATE TABLE tbl_IVRStatus (nStatus INT);
CREATE TABLE tbl_WATemplateMaster (nTemplateId INT PRIMARY KEY, sTemplateName VARCHAR(100));
CREATE TABLE tbl_PGProductMaster (sProductId VARCHAR(20), sManagerVersion VARCHAR(20), sProductName VARCHAR(100));
CREATE TABLE tbl_VTSStateCityMaster (sState VARCHAR(100), sCity VARCHAR(100));
CREATE TABLE tbl_VTSUserCountry (sUserId VARCHAR(50), sCountryCode VARCHAR(10));
CREATE TABLE tbl_PGTransaction (sTxnId VARCHAR(50), nAmount DECIMAL(18,2));
CREATE TABLE tbl_PGTransactionLog LIKE tbl_PGTransaction;
CREATE TABLE tbl_WASpecialPAN (sPANId VARCHAR(10));
CREATE TABLE tbl_WAUniqueId (sModule VARCHAR(50), sCounterName VARCHAR(50), nValue INT, PRIMARY KEY (sModule, sCounterName));
CREATE TABLE tbl_WAEDISRequest (sRequestId VARCHAR(50), dRequestDate DATE);
CREATE TABLE tbl_WAEDISRequestArchive LIKE tbl_WAEDISRequest;
CREATE TABLE tbl_WAPledgeRequest (sRequestId VARCHAR(50), dRequestDate DATE);
CREATE TABLE tbl_WAPledgeRequestArchive LIKE tbl_WAPledgeRequest;
CREATE TABLE tbl_EDISBrokerConfig (sKey VARCHAR(50), sValue VARCHAR(200));
CREATE TABLE tbl_WASettlementMaster (sSettlementNo VARCHAR(20), dSettlementDate DATE, cSettlementType CHAR(1));
CREATE TABLE tbl_WADisclaimer (sDisclaimerId VARCHAR(20), sDisclaimerText VARCHAR(1000));
CREATE TABLE tbl_WACCLReqRes (sCCLReqType VARCHAR(20), sCCLType VARCHAR(20), sCCLId VARCHAR(20), sTxnRefId VARCHAR(50), sResponse TEXT, dDateTime DATETIME);
CREATE TABLE tbl_SITemplate (
    sTemplateId TEXT,
    sOCInteractiveIPAddress TEXT,
    sInteractiveRemoteHostName TEXT,
    sInteractiveIPAddress TEXT,
    sOCInteractivePort TEXT,
    sOCBroadcastIP TEXT,
    sOCBroadcastPort TEXT,
    sOCInteractiveAddrFormat TEXT,
    sOCBcastAddrFormat TEXT,
    sPolicyIPAddress TEXT,
    sPolicyPort TEXT,
    sOCSendRequestPath TEXT,
    sOCProfileRequestPath TEXT,
    sOCFVRequestPath TEXT,
    sOCOrderRespQueuePath TEXT,
    sOCProfileDSNString TEXT,
    sOCTransactionDSNString TEXT,
    sOCOdinDSNString TEXT,
    sOCFeedDSNString TEXT,
    sOCChartIntraDSNString TEXT,
    sOCChartHistDSNString TEXT,
    sParentTemplateId TEXT,
    sOCUserId TEXT,
    sSBSBINARYIP TEXT,
    sSBSBINARYPort TEXT,
    sBroadcastPolicyPort TEXT,
    sMultiOC TEXT,
    sOCInteractiveWSSPort TEXT,
    sOCBroadcastWSSPort TEXT,
    sMDAaSURL TEXT,
    bMDAaSStatus BOOLEAN,
    bDPHoldStatus BOOLEAN,
    sDPAutoHold TEXT,
    JSONData TEXT,
    sOCSessionRedisURL TEXT,
    sOCTransOCURL TEXT,
    sInteractivePort TEXT,
    sBcastTCPIPAddress TEXT,
    sBcastTCPIPPort TEXT,
    sBcastGrpAddress TEXT,
    sBcastUDPIPAddress TEXT,
    sBcastUDPIPPort TEXT,
    sDisableTCPBcast TEXT,
    sRemoteHostName TEXT,
    sAutoReconnect TEXT,
    sAutoReconnectTries TEXT,
    sAutoReconnectTimeout TEXT,
    sEnableUnicast TEXT,
    sRecvBufferSize TEXT,
    sSendBufferSize TEXT,
    sTypeOfPacking TEXT,
    sChartsURL TEXT,
    sAuthenticateDietURL TEXT,
    sBrokerInfoDotTxt TEXT,
    sClientInfoDotTxt TEXT,
    dtModifiedDate DATETIME,
    sEnteredBy TEXT,
    sOCPGQueuePath TEXT,
    nTemplateId INT PRIMARY KEY,
    sForgotPwdURL TEXT,
    sSecInteractiveIPAddress TEXT,
    sSecInteractivePort TEXT,
    sSecInteractiveRemoteHostName TEXT,
    sSecBcastTCPIPAddress TEXT,
    sSecBcastTCPIPPort TEXT,
    sSecBcastUDPIPAddress TEXT,
    sSecBcastUDPIPPort TEXT,
    sSecBcastRemoteHostName TEXT,
    sOCDSNString TEXT,
    sDataDnlMode TEXT,
    sAllowManDataDwnld TEXT,
    sChngDataDwnldMode TEXT,
    sChartURL TEXT,
    sIntraContns TEXT,
    sHistoricContns TEXT,
    sChartFTPServerName TEXT,
    sChartFTPBasePath TEXT,
    sChartFTPUserName TEXT,
    sChartFTPPort TEXT,
    sChartFTPPwd TEXT,
    sNewsBcastTCPIPAddress TEXT,
    sNewsBcastTCPIPPort TEXT,
    sNewsBcastGrpAddress TEXT,
    sNewsBcastUDPIPAddress TEXT,
    sNewsBcastUDPIPPort TEXT,
    sNewsDisableTCPBcast TEXT,
    sNewsRemoteHostName TEXT,
    sNewsAutoReconnect TEXT,
    sNewsAutoReconnectTries TEXT,
    sNewsAutoReconnectTimeout TEXT,
    sNewsEnableUnicast TEXT,
    sNewsRecvBufferSize TEXT,
    sNewsSendBufferSize TEXT,
    sNewsTypeOfPacking TEXT,
    sNewsTickerPlantHistoryURL TEXT,
    sNewsTickerPlantStoryURL TEXT,
    sNewsDowJonesJHistoryURL TEXT,
    sNewsDowJonesStoryURL TEXT,
    sNewsInHouseHistoryURL TEXT,
    sNewsInHouseStoryURL TEXT,
    nMapSegID INT,
    sExchSeg TEXT,
    sDataType TEXT,
    sTradingDays TEXT,
    sCompressMode TEXT,
    sTickDataDays TEXT,
    bFIUStatus BOOLEAN,
    sFIURL TEXT,
    sPathDotTxt TEXT,
    sPathDotTxt1 TEXT,
    nLinkLastModifiedDate INT,
    sDeviceBcastIP TEXT,
    sDeviceBcastPort TEXT,
    sDevicePolicyPort TEXT
);
CREATE TABLE tbl_WAUserTemplate (sUserId VARCHAR(50), sGroupId VARCHAR(50), sTemplateId VARCHAR(20), PRIMARY KEY (sUserId, sGroupId));
CREATE TABLE tbl_WAErrorLog (nLogId INT AUTO_INCREMENT PRIMARY KEY, dLogDate DATETIME, sLevel VARCHAR(20), sApplicationName VARCHAR(200), sPageName VARCHAR(200), sFunctionName VARCHAR(200), sServerIP VARCHAR(50), sMessage TEXT, sException TEXT);

DELIMITER //

CREATE PROCEDURE stp_WAGetAllowedProduct(IN sProductId VARCHAR(20))
BEGIN
    SELECT sAllowedProducts FROM tbl_WAAllowedProduct WHERE tbl_WAAllowedProduct.sProductId = sProductId;
END //

CREATE PROCEDURE stp_GetApplicationParams(IN sAllowedProducts VARCHAR(200))
BEGIN
    SELECT sParamName, sParamValue FROM tbl_WAApplicationParams;
END //

CREATE PROCEDURE stp_GetMsgConfigParams()
BEGIN
    SELECT sParamName, sParamValue FROM tbl_WAMsgConfigParams;
END //

CREATE PROCEDURE stp_WAGetTitleHeadersAndErrorMsgs()
BEGIN
    SELECT nMenuId, sPageTitle, sErrorMsgTitle FROM tbl_WATitleHeaders;
END //

CREATE PROCEDURE stp_GetMsgMaster(IN sProductsAllowed VARCHAR(200))
BEGIN
    SELECT sMsgCode, sMessage, cFEDisplay FROM tbl_WAMsgMaster;
END //

CREATE PROCEDURE stp_FinalyticsGetMsgMaster()
BEGIN
    SELECT sMsgCode, sMessage, cFEDisplay FROM tbl_WAMsgMaster WHERE sMsgCode IN ('WA333', 'WA337', 'WA339');
END //

CREATE PROCEDURE stp_GetDynamicProductTypes()
BEGIN
    SELECT sDefaultProductType, sDescription FROM tbl_WADynamicProductTypes;
END //

CREATE PROCEDURE stp_WALoadApplicationStartupParams(IN sProductId VARCHAR(20))
BEGIN
    SELECT sAllowedProducts AS sParamValue FROM tbl_WAAllowedProduct WHERE tbl_WAAllowedProduct.sProductId = sProductId;
    CALL stp_GetApplicationParams(NULL);
    CALL stp_GetMsgConfigParams();
    CALL stp_WAGetTitleHeadersAndErrorMsgs();
    CALL stp_GetMsgMaster(NULL);
    CALL stp_GetAllTemplates(NULL, NULL);
    CALL stp_GetDynamicProductTypes();
    SELECT 1 AS nUnused FROM DUAL WHERE FALSE;
    SELECT nExchangeCode, sProductType FROM tbl_WAExchangeProductTypeMapping;
    SELECT sColumnId, sColumnName, nColumnWidth, cFilterType, cFullTypeName FROM tbl_WAMasterNetNetColumn;
    SELECT nPTNTypeId FROM tbl_WAPTNType;
END //

CREATE PROCEDURE stp_ProcessISSP16BFlag()
BEGIN
    SELECT 0;
END //

CREATE PROCEDURE stp_getActiveOC()
BEGIN
    SELECT sUserId FROM tbl_OCActiveUser;
END //

CREATE PROCEDURE stp_FinalyticsGetAppicationConfigParam()
BEGIN
    SELECT sParamName, sParamValue FROM tbl_FinalyticsConfigParams;
END //

CREATE PROCEDURE stp_WAGetForgotPwdParams()
BEGIN
    SELECT nParameterId, sValidationType, sParamValue FROM tbl_WAForgotPwdParams ORDER BY nParameterId;
END //

CREATE PROCEDURE stp_MFGetMasters(IN nMasterType INT)
BEGIN
    SELECT nExchangeCode, sExchangeName FROM tbl_MFExchangeMaster;
END //

CREATE PROCEDURE stp_GetBankDetails(IN sBankId VARCHAR(20))
BEGIN
    SELECT sBankId, sBankName FROM tbl_PGBankMaster WHERE tbl_PGBankMaster.sBankId = sBankId;
END //

CREATE PROCEDURE stp_WACreateSSOSession(IN nResponseCode INT, IN nWAUserId VARCHAR(20), IN sUserId VARCHAR(50), IN sGroupId VARCHAR(50), IN sSSOTokenId VARCHAR(100), IN sSessionId VARCHAR(100), IN sClientIP VARCHAR(50), IN sPassword VARCHAR(200), IN sNewPassword VARCHAR(200), IN sInstanceId VARCHAR(50), IN sTransactionId VARCHAR(50))
BEGIN
    INSERT INTO tbl_WASSOSession (nResponseCode, nWAUserId, sUserId, sGroupId, sSSOTokenId, sSessionId, sClientIP, sPassword, sNewPassword, sInstanceId, sTransactionId)
    VALUES (nResponseCode, nWAUserId, sUserId, sGroupId, sSSOTokenId, sSessionId, sClientIP, sPassword, sNewPassword, sInstanceId, sTransactionId);
END //

CREATE PROCEDURE stp_WAUpdateSSOToken(IN sUserId VARCHAR(50), IN sGroupId VARCHAR(50), IN sSSOTokenId VARCHAR(100), IN sInstanceId VARCHAR(50), IN cAction CHAR(1))
BEGIN
    DELETE FROM tbl_WASSOToken WHERE tbl_WASSOToken.sUserId = sUserId AND tbl_WASSOToken.sGroupId = sGroupId AND tbl_WASSOToken.sInstanceId = sInstanceId;
    IF cAction = 'A' THEN
        INSERT INTO tbl_WASSOToken (sUserId, sGroupId, sSSOTokenId, sInstanceId) VALUES (sUserId, sGroupId, sSSOTokenId, sInstanceId);
    END IF;
END //

CREATE PROCEDURE stp_WACheckUpdateBODLogTime(IN sApplication VARCHAR(50))
BEGIN
    IF EXISTS (SELECT 1 FROM tbl_WABODLog WHERE tbl_WABODLog.sApplication = sApplication AND dLastBODDate >= CURDATE()) THEN
        SELECT '1' AS sFlag;
    ELSE
        REPLACE INTO tbl_WABODLog (sApplication, dLastBODDate) VALUES (sApplication, CURDATE());
        SELECT '0' AS sFlag;
    END IF;
END //

CREATE PROCEDURE stp_WAGetUserBasicDetails(IN sUserId VARCHAR(50), IN sGroupId VARCHAR(50))
BEGIN
    SELECT * FROM tbl_WAUserMaster u WHERE u.sUserId = sUserId AND u.sGroupId = sGroupId;
END //

CREATE PROCEDURE stp_GetUserDetails(IN sUserId VARCHAR(50), IN sGroupId VARCHAR(50), IN sUserName VARCHAR(100), IN sEmailId VARCHAR(100), IN nMode INT)
BEGIN
    SELECT * FROM tbl_WAUserMaster u WHERE u.sUserId = sUserId AND u.sGroupId = sGroupId;
END //

CREATE PROCEDURE stp_ViewOdinManagerSettings(IN sManagerIP VARCHAR(50))
BEGIN
    SELECT * FROM tbl_WAOdinManagerSettings m WHERE m.sManagerIP = sManagerIP;
END //

CREATE PROCEDURE stp_GetOdinManagerSettings()
BEGIN
    SELECT * FROM tbl_WAOdinManagerSettings;
END //

CREATE PROCEDURE stp_GetIVRReport(IN sGroupId VARCHAR(50), IN sDealerId VARCHAR(50), IN sUserId VARCHAR(50), IN sCallStatus VARCHAR(20), IN sFromDate VARCHAR(20), IN sToDate VARCHAR(20), IN nPageNo INT, IN nRecPerPage INT)
BEGIN
    DECLARE nSkip INT DEFAULT (nPageNo - 1) * nRecPerPage;
    SELECT * FROM tbl_IVRCall c WHERE c.sGroupId = sGroupId AND (sDealerId = '' OR c.sDealerId = sDealerId) AND (sUserId = '' OR c.sUserId = sUserId)
        AND (sCallStatus = '' OR c.sCallStatus = sCallStatus) AND c.dCallDate BETWEEN STR_TO_DATE(sFromDate, '%d-%m-%Y') AND STR_TO_DATE(sToDate, '%d-%m-%Y')
        ORDER BY c.dCallDate, c.sUserId LIMIT nSkip, nRecPerPage;
END //

CREATE PROCEDURE stp_GetIVRStatus()
BEGIN
    SELECT nStatus FROM tbl_IVRStatus;
END //

CREATE PROCEDURE stp_SetIVRStatus(IN sStatus VARCHAR(5))
BEGIN
    UPDATE tbl_IVRStatus SET nStatus = sStatus;
END //

CREATE PROCEDURE stp_IVRDisconnectUsers(IN sUserList VARCHAR(2000))
BEGIN
    UPDATE tbl_IVRCall SET sCallStatus = 'DISCONNECTED' WHERE FIND_IN_SET(sUserId, sUserList);
END //

CREATE PROCEDURE stp_MoveStatusCallData()
BEGIN
    INSERT INTO tbl_IVRCallLog SELECT * FROM tbl_IVRCall;
    DELETE FROM tbl_IVRCall;
END //

CREATE PROCEDURE stp_WAGetTemplateMaster(IN nTemplateId INT)
BEGIN
    SELECT * FROM tbl_WATemplateMaster t WHERE t.nTemplateId = nTemplateId;
END //

CREATE PROCEDURE stp_GetProductName(IN sProductId VARCHAR(20), IN sManagerVersion VARCHAR(20))
BEGIN
    SELECT sProductName FROM tbl_PGProductMaster p WHERE p.sProductId = sProductId AND p.sManagerVersion = sManagerVersion;
END //

CREATE PROCEDURE stp_VTSSaveOtherStateCityToMasters(IN sState VARCHAR(100), IN sCity VARCHAR(100))
BEGIN
    INSERT INTO tbl_VTSStateCityMaster (sState, sCity) VALUES (sState, sCity);
END //

CREATE PROCEDURE stp_VTSSaveDeleteCountryForUser(IN sUserId VARCHAR(50), IN sCountryCode VARCHAR(10), IN cIndicator CHAR(1))
BEGIN
    DELETE FROM tbl_VTSUserCountry WHERE tbl_VTSUserCountry.sUserId = sUserId AND tbl_VTSUserCountry.sCountryCode = sCountryCode;
    IF cIndicator <> 'D' THEN
        INSERT INTO tbl_VTSUserCountry (sUserId, sCountryCode) VALUES (sUserId, sCountryCode);
    END IF;
    SELECT c.sCountryCode FROM tbl_VTSUserCountry c WHERE c.sUserId = sUserId;
END //

CREATE PROCEDURE stp_WAStartup()
BEGIN
    INSERT INTO tbl_PGTransactionLog SELECT * FROM tbl_PGTransaction;
    DELETE FROM tbl_PGTransaction;
END //

CREATE PROCEDURE stp_GetSpecialPANs()
BEGIN
    SELECT sPANId FROM tbl_WASpecialPAN;
END //

CREATE PROCEDURE stp_WAGetNewUniqueId(IN sModule VARCHAR(50), IN sCounterName VARCHAR(50))
BEGIN
    INSERT INTO tbl_WAUniqueId (sModule, sCounterName, nValue) VALUES (sModule, sCounterName, 1) ON DUPLICATE KEY UPDATE nValue = nValue + 1;
    SELECT u.nValue FROM tbl_WAUniqueId u WHERE u.sModule = sModule AND u.sCounterName = sCounterName;
END //

CREATE PROCEDURE stp_WAUpdateEDISArchiveTables()
BEGIN
    INSERT INTO tbl_WAEDISRequestArchive SELECT * FROM tbl_WAEDISRequest WHERE dRequestDate < CURDATE();
    DELETE FROM tbl_WAEDISRequest WHERE dRequestDate < CURDATE();
END //

CREATE PROCEDURE stp_WAUpdatePledgeArchiveTables()
BEGIN
    INSERT INTO tbl_WAPledgeRequestArchive SELECT * FROM tbl_WAPledgeRequest WHERE dRequestDate < CURDATE();
    DELETE FROM tbl_WAPledgeRequest WHERE dRequestDate < CURDATE();
END //

CREATE PROCEDURE stp_GetEDISBrokerConfigDetails()
BEGIN
    SELECT sKey, sValue FROM tbl_EDISBrokerConfig;
END //

CREATE PROCEDURE stp_WAGetSettlementMaster(IN dDate DATETIME, IN cSettlementType CHAR(1))
BEGIN
    SELECT * FROM tbl_WASettlementMaster s WHERE s.dSettlementDate >= DATE(dDate) AND s.cSettlementType = cSettlementType;
END //

CREATE PROCEDURE stp_WAGetDisclaimer(IN sDisclaimerId VARCHAR(20))
BEGIN
    SELECT * FROM tbl_WADisclaimer;
END //

CREATE PROCEDURE stp_WAGetCCLReqResDetails(IN sCCLReqType VARCHAR(20), IN sCCLId VARCHAR(20), IN sReqId VARCHAR(50), IN dFromDate VARCHAR(20), IN dToDate VARCHAR(20), IN nShowAll INT)
BEGIN
    SELECT * FROM tbl_WACCLReqRes r WHERE r.sCCLReqType = sCCLReqType AND (sCCLId = '' OR r.sCCLId = sCCLId) AND (sReqId = '' OR r.sTxnRefId = sReqId)
        AND (dFromDate IS NULL OR r.dDateTime >= STR_TO_DATE(dFromDate, '%d-%m-%Y')) AND (dToDate IS NULL OR r.dDateTime < STR_TO_DATE(dToDate, '%d-%m-%Y') + INTERVAL 1 DAY)
    ORDER BY r.dDateTime;
END //

CREATE PROCEDURE stp_GetAllTemplates(IN nApiVersion INT, IN sTemplateId VARCHAR(20))
BEGIN
    SELECT * FROM tbl_SITemplate t WHERE sTemplateId IS NULL OR t.sTemplateId = sTemplateId ORDER BY t.nTemplateId;
END //

CREATE PROCEDURE stp_GetDietOdinConfiguration(IN sUserId VARCHAR(50), IN sGroupId VARCHAR(50), IN sActiveOCUserId VARCHAR(50))
BEGIN
    SELECT u.sUserId, t.* FROM tbl_WAUserTemplate u JOIN tbl_SITemplate t ON t.sTemplateId = u.sTemplateId
    WHERE u.sUserId = sUserId AND u.sGroupId = sGroupId;
END //

DELIMITER ;
