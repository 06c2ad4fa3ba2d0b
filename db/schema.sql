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
CREATE TABLE tbl_SITemplate (nTemplateId INT PRIMARY KEY, sTemplateName VARCHAR(100));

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
    SELECT * FROM tbl_SITemplate;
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

DELIMITER ;
