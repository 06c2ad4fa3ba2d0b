-- Seed data: the settings start-up needs (every integer key it parses), messages, titles and masters.

INSERT INTO tbl_WAApplicationParams (sParamName, sParamValue) VALUES
('ALERTS_MAX_WINDOWS', '10'),
('ALERT_ENGINE', '10'),
('API_REQUEST_DELAY', '10'),
('APP_MPIN_EXPIRY_DAYS', '10'),
('APP_MPIN_LAST_CHECK_COUNT', '10'),
('APP_MPIN_MAX_INVALID_ATTEMPT', '10'),
('BESTFIVE_MAX_WINDOWS', '10'),
('BESTFIVE_TIMER_VALUE', '10'),
('CACHE_EXPIRATION_DURATION', '30'),
('CACHE_SERVICE_HEALTH_CHECK_INTERVAL', '10'),
('CHART_MAX_WINDOWS', '10'),
('CONSOLELOCK_TIMEOUT_VALUE', '10'),
('CONSOLE_SESSION_TIMEOUT', '10'),
('CONST_ADXQTY_FORDQ', '10'),
('CONST_ADX_MAXDQ', '10'),
('CONST_ADX_MINDQ', '10'),
('CONST_APP_DEFAULT_MODE', '1'),
('CONST_BSECDSDQ_ALLOWED', '10'),
('CONST_BSEDQ_ALLOWED', '10'),
('CONST_DGCXDQ_ALLOWED', '10'),
('CONST_MAX_BULKORDERALLWOEDINGRID', '10'),
('CONST_MAX_BULKORDERUPLOADALLWOED', '10'),
('CONST_MAX_IPOBULKORDERUPLOADALLWOED', '10'),
('CONST_MAX_QUESTIONCANBEADDED', '10'),
('CONST_NO_OF_DIFFDAYS', '10'),
('CONST_STR_LOGIN_LOOPS', '10'),
('CONST_STR_SCRIPS_PER_PROFILE', '10'),
('ChartX_BarInterval', '10'),
('DEFAULT_COLLATERAL_PRODUCT', '10'),
('EBUZZ_GROUPING_ALLOWED', '10'),
('EBUZZ_NO_OF_DEALERS', '10'),
('EBUZZ_RECOMMENDATION_CHANNEL', '10'),
('EDISArchiveNoOfDays', '10'),
('EQSIP_MKTPRICE_FROM_DB_ATTEMPTS', '10'),
('EQSIP_MKTPRICE_FROM_DB_ATTEMPTS_INTERVAL', '10'),
('EQSIP_PRIOR_NOTIFY_HOUR', '10'),
('EQSIP_SCHEDULER_DB_POOLING_INTERVAL', '10'),
('EQSIP_STATUS_UPDATE_TIME_HOUR', '10'),
('EVENT_SCANNER_INTERVAL', '10'),
('FINALYTICS_ORDER_BOOK_REFRESH_TIMER', '10'),
('FINALYTICS_SESSION_STATE_CACHE_MODE', '10'),
('HTML5_AUTOHOLD_DBPOLL_COUNT', '10'),
('HTML5_AUTOHOLD_SLEEP_INTERVAL', '10'),
('INDEXINFO_TIMER_INTERVAL', '10'),
('INDEXSUBSCRIPTION_TIMER_VALUE', '10'),
('IPO_APPLICATION_NUMBER_LENGTH', '10'),
('IPO_ASBA_APP_ACC_NUMBER_RESTRICTION', '10'),
('IPO_NO_OF_REVISIONS_ALLOWED', '10'),
('IPO_NO_OF_TRANSACTIONS_ALLOWED', '10'),
('IPO_PIMODIFICATION_ALLOWED_DAYS', '10'),
('IWINTOUCH_NOS_OF_INDEX_DISPLAY', '10'),
('KEEPALIVE_TIMER_VALUE', '10'),
('LOGIN_SLEEP_INTERVAL', '10'),
('MAIL_SERVICE_INTERVAL_TIMER', '10'),
('MAIL_SERVICE_START_TIMER', '10'),
('MARKETMOVE_MAX_WINDOWS', '10'),
('MARKETSTATUS_TIMER_INTERVAL', '10'),
('MARKETWATCH_TIMER_VALUE', '10'),
('MAX_CATEGORIES_ALLOWED_FOR_BOND', '10'),
('MAX_PROFILE_COUNT', '10'),
('MAX_TEMPLATE_PERCOLUMN', '10'),
('MAX_USER_COUNT', '10'),
('MAX_VIEWS', '10'),
('MCXSX_EQ_DQPERC', '10'),
('MCXSX_FAO_DQPERC', '10'),
('MF_BOD_TIME_RANGE', '10'),
('MF_DB_PAGING_PAGESIZE', '10'),
('MF_MAX_PROFILES', '10'),
('MF_MAX_PROFILESCHEMES', '10'),
('MF_MAX_SYSTEMPROFILES', '10'),
('MF_MW_TRANSACTIONTYPE_ALLOWED', '10'),
('MF_ONLINE_ORDER_LOOPS', '10'),
('MF_ONLINE_ORDER_SLEEP_INTERVAL', '10'),
('MF_ORDERBOOK_PAGESIZE', '10'),
('MF_REJECTTRANS_PAGESIZE', '10'),
('MF_RESERVED_BSE_CUTOFF_DURATION', '10'),
('MF_RESERVED_CUTOFF_DURATION', '10'),
('MF_RESERVED_NSE_CUTOFF_DURATION', '10'),
('MF_SCHEDULER_DB_POOLING_INTERVAL', '10'),
('MF_TRANSFER_IN_PAGESIZE', '10'),
('MF_TRANSFER_IN_PENDING_PAGESIZE', '10'),
('MF_UNITHOLDINGS_PAGESIZE', '10'),
('MIN_PASSWORD_LENGTH', '8'),
('MIN_TIMER_INTERVAL_LBS', '10'),
('MOBILESITE_SESSION_TIMEOUT', '10'),
('MOBILE_CANCELORDER_SLEEP_INTERVAL', '10'),
('MOBILE_GRID_PAGESIZE', '10'),
('MOBILE_NO_LENGTH', '10'),
('NETNETADMIN_SCHEDULER_UPLOADTYPE_INTERVAL', '10'),
('NETPOSITION_SWITCH_COUNT', '10'),
('OCRESTCALL_TIMEOUTVALUE', '10'),
('OFS_NO_OF_REVISION_ALLOWED', '10'),
('ORDERBOOKHISTORY_DAYS', '10'),
('PASSWORD_LENGTH', '12'),
('PG_AXIS_HEARTBEAT_REQUEST_INTERVAL', '10'),
('PG_AXIS_REQUEST_DBPOLL_COUNT', '10'),
('PG_AXIS_REQUEST_SLEEP_INTERVAL', '10'),
('PG_AXIS_REQUEST_THREAD_INTERVAL', '10'),
('PG_AXIS_SERVICE_RECONNECT_INTERVAL', '10'),
('PG_AXIS_TCP_IP_PORT', '10'),
('PG_BOB_HEARTBEAT_REQUEST_INTERVAL', '10'),
('PG_BOB_REQUEST_DBPOLL_COUNT', '10'),
('PG_BOB_REQUEST_SLEEP_INTERVAL', '10'),
('PG_BOB_SERVICE_RECONNECT_INTERVAL', '10'),
('PG_BOB_TCP_IP_PORT', '10'),
('PG_BULKPGLIMITUPLOAD_SLEEP_INTERVAL', '10'),
('PG_FUNDTRANSFER_LOOPS', '10'),
('PG_FUNDTRANSFER_RESPONSE_SLEEP_INTERVAL', '10'),
('PG_ING_OTAC_FAILUREATTEMPTS', '10'),
('PG_PNB_PROXY_PORT', '10'),
('PG_PROXY_PORT', '10'),
('PLEDGE_CDSL_EXPIRY_DAYS', '10'),
('PLEDGE_CDSL_PSN_CHECK_TIME', '10'),
('PTN_LENGTH', '4'),
('PWD_CLIENTID_MASK_LENGTH', '10'),
('REDIS_FAILED_REQUEST_AUTO_SYNC_DURATION_MIN', '10'),
('RESET_PASSWORD_LENGTH', '12'),
('RMS_DBPOLL_COUNT', '10'),
('SCRIP_MAX_WINDOWS', '10'),
('SMS_MESSAGE_LENGTH', '10'),
('SMTPPort', '25'),
('SOCKET_RECONNECTION_RETRY_COUNT', '10'),
('SOCKET_RECONNECTION_TIME_VALUE', '10'),
('SSO_SERVICE_INTERVAL_TIMER', '10'),
('SSO_SERVICE_START_TIMER', '10'),
('TEMPLATEMASTER_CACHETIME', '10'),
('TEXT_PRINT_PADDING_LENGTH', '10'),
('TIME_MULTIPLIER_LBS', '10'),
('TRADEHISTORY_DAYS', '10'),
('USERCREATION_THRU_API_LOOPS', '10'),
('USERCREATION_THRU_API_SLEEP_INTERVAL', '10'),
('USERLIST_MAX_RECORDS', '10'),
('USER_CREATION_PAGELAYOUT_MODE', '10'),
('VTS_OTP_LENGTH', '10'),
('VTS_OTP_MAX_ATTEMPTS', '10'),
('VTS_USERID_MAX_LENGTH', '10'),
('GBOT_EXCHANGE_TEXT', 'GBOT'),
('EXCEPTION_STACKTRACE_STATUS', 'TRUE'),
('CONST_SINGLE_USER_INTERFACE_FLAG', 'ON'),
('LOG_THROUGH_DB', 'OFF'),
('NETNETADMIN_REST_API_LOGGING', 'OFF'),
('SMTPHost', '127.0.0.1'),
('MailFrom', 'noreply@lorvetro.test'),
('SMTPUserName', 'mailer'),
('SMTPPassword', 'mailer'),
('SMTPSSL', 'false'),
('SMTPDeliveryMethod_IIS', 'N'),
('SSO_ENABLED_FLAG', 'ON'),
('SSO_APP_ID', 'NETNET'),
('SSO_SERVICE_URL', 'http://127.0.0.1:8733/AuthService'),
('SSO_ENCRYPT_KEY', 'SSO_ENCRYPT_KEY_1'),
('SSO_GLOBAL_TOKEN', 'GLOBAL-TOKEN'),
('BANKACCOUNTNO_REGEX', '^[0-9]{9,18}$'),
('USER_CONTACT_ENCRYPTION_MODE', '1'),
('WAVE_API_KEY', 'Jht9FRUvZi0MbCKWH8CFW9nAyE1m3MmK'),
('EBUZZ_API_KEY', 'vJJqt8UUh25PIUs+GJbQvdE42h+ncj6X'),
('LAYOUT_OPTION', 'pU4PZc1Pbhw='),
('FINALYTICS_VERSION_NO', 'PQRnWIkGf+4='),
('PRODUCT_NAME', 't1PEpMg26Q1SJ7XzTOw3Bg=='),
('BASICCHART_INDICATORS', 'AGVvO9jMxp0='),
('MAIN_PAGE_TITLE', '2CcgU5iYeqkmEd63QiZNeg=='),
('PG_FUNDTRANSFER_RESPONSE_THIRDPARTY_URL', 'http://127.0.0.1:8734/'),
('CACHE_SERVICE_URL', 'http://127.0.0.1:8735/'),
('MARKET_PRICE_FROM_LLFC', 'ON'),
('LLFC_API_URL', 'http://127.0.0.1:8736/');

INSERT INTO tbl_WAMsgConfigParams (sParamName, sParamValue) VALUES
('MSG_CONFIG_DEMO', 'FROM_MSG_CONFIG'),
('GBOT_EXCHANGE_TEXT', 'NOT_USED_FIRST_WINS');

INSERT INTO tbl_WAAllowedProduct (sProductId, sAllowedProducts) VALUES
('NETNET', '1,2,3,6,12,13');

INSERT INTO tbl_WATitleHeaders (nMenuId, sPageTitle, sErrorMsgTitle) VALUES
(33, 'Fund Transfer', 'Fund Transfer Error'),
(34, 'Transfer to Client Account', 'Transfer Error');

INSERT INTO tbl_WAMsgMaster (sMsgCode, sMessage, cFEDisplay) VALUES
('GM1', 'Your request could not be processed, please try again later', TRUE),
('WA5', 'Records fetched successfully', TRUE),
('WA292', 'Your password has been sent to your registered mobile number', TRUE),
('WA294', 'Your password could not be sent to your registered mobile number', TRUE),
('WA333', 'Session expired, please login again', TRUE),
('WA337', 'Invalid user id or password', FALSE),
('WA339', 'Your account is locked', TRUE),
('WA400', 'Internal message not shown to the user', FALSE);

INSERT INTO tbl_WADynamicProductTypes (sDefaultProductType, sDescription) VALUES
('MARGIN', 'MIS'),
('DELIVERY', 'CNC');

INSERT INTO tbl_WAExchangeProductTypeMapping (nExchangeCode, sProductType) VALUES
(1, 'MARGIN'),
(1, 'DELIVERY');

INSERT INTO tbl_WAMasterNetNetColumn (sColumnId, sColumnName, nColumnWidth, cFilterType, cFullTypeName) VALUES
('LTP', 'Last Traded Price', 80, 'N', 'System.Decimal'),
('SYM', 'Symbol', 120, 'S', 'System.String');

INSERT INTO tbl_WAPTNType (nPTNTypeId) VALUES (2);

INSERT INTO tbl_WAForgotPwdParams (nParameterId, sValidationType, sParamValue) VALUES
(1, 'E', 'ON'),
(2, 'M', 'ON'),
(3, 'P', 'OFF'),
(4, 'Q', 'ON');

INSERT INTO tbl_OCActiveUser (sUserId) VALUES ('OCUSER1');

INSERT INTO tbl_MFExchangeMaster (nExchangeCode, sExchangeName) VALUES
(1, 'BSE'),
(2, 'NSE');

INSERT INTO tbl_FinalyticsConfigParams (sParamName, sParamValue) VALUES
('FINALYTICS_VERSION_NO', 'PQRnWIkGf+4='),
('MAIN_PAGE_TITLE_CAPTION_FINALYTICS', 'XPvMwpfM0dWyAj8hhvr7bmZTZECKNMiZIstCTjPcNb4='),
('MAIN_PAGE_FOOTER_CAPTION_FINALYTICS', 'BmrD9+O+TuWNwEA3+qeJ0YpS0x7DFzpiuy7zMNPoV5g='),
('FINALYTICS_API_KEY', 'finalytics-api-key');

INSERT INTO tbl_PGBankMaster (sBankId, sBankName) VALUES
('101', 'Lorvetro Cooperative Bank'),
('102', 'Vetro National Bank');

INSERT INTO tbl_WAUserMaster (sUserId, sGroupId, sUserName, sEmailId, sPAN) VALUES
('usr1', 'G1', 'Anil Kumar', 'anil@lorvetro.test', 'ABCDE1234F');

INSERT INTO tbl_WAOdinManagerSettings (sManagerIP, sOrderResponseQueuePath, sDBIP, sDBName, sDBLoginId, sDBPassword, nReadWriteMode, sMappedManagerIP) VALUES
('10.1.1.5', '', '127.0.0.1', 'odin', 'odin', 'Jht9FRUvZi0MbCKWH8CFW9nAyE1m3MmK', 1, '10.1.1.6');

INSERT INTO tbl_IVRCall (sGroupId, sDealerId, sUserId, sCallStatus, dCallDate) VALUES
('G1', 'D1', 'USR1', 'CONNECTED', '2026-01-10'),
('G1', 'D1', 'USR2', 'CONNECTED', '2026-01-11'),
('G2', 'D2', 'USR3', 'MISSED', '2026-01-11');

INSERT INTO tbl_IVRStatus (nStatus) VALUES (0);
INSERT INTO tbl_WATemplateMaster (nTemplateId, sTemplateName) VALUES (7, 'Dealer template');
INSERT INTO tbl_PGProductMaster (sProductId, sManagerVersion, sProductName) VALUES ('3', '10.0.0.5', 'Equity Cash');
INSERT INTO tbl_PGTransaction (sTxnId, nAmount) VALUES ('PG1', 500.00);
INSERT INTO tbl_WASpecialPAN (sPANId) VALUES ('AAAAA0000A'), ('BBBBB1111B');
INSERT INTO tbl_WAEDISRequest (sRequestId, dRequestDate) VALUES ('E-OLD', '2020-01-01'), ('E-NEW', '2099-01-01');
INSERT INTO tbl_WAPledgeRequest (sRequestId, dRequestDate) VALUES ('P-OLD', '2020-01-01');
INSERT INTO tbl_EDISBrokerConfig (sKey, sValue) VALUES ('DP_ID', '12345678');
INSERT INTO tbl_WASettlementMaster (sSettlementNo, dSettlementDate, cSettlementType) VALUES ('2099001', '2099-01-01', 'N'), ('2020001', '2020-01-01', 'N');
INSERT INTO tbl_WADisclaimer (sDisclaimerId, sDisclaimerText) VALUES ('1', 'Payment gateway disclaimer'), ('2', 'Depository disclaimer');

INSERT INTO tbl_WACCLReqRes (sCCLReqType, sCCLType, sCCLId, sTxnRefId, sResponse, dDateTime) VALUES
('FI', 'NSCCL', 'C1', 'R1', '{"data":{"inquiryResponse":[{"errCd":"E001V002","cliCode":"CL1","amt":"100","segment":"CO","accType":"C","action":"add"},{"errCd":"","cliCode":"CL2","amt":"50","segment":"CM","accType":"P","action":"del"}]}}', '2026-01-10 10:00:00'),
('FI', 'ICCL', 'C2', 'R2', '{"data":"a,b,FO,d,e,f,CL3,C,75,j,k,l,m,n,o,ADD,q,r,s,Accepted"}', '2026-01-10 11:00:00'),
('FI', 'MCXCCL', 'C3', 'R3', '{"enquiryresponse":[{"cliCode":"CL4","amt":"20","segment":"CO","accType":"C","action":"add"}]}', '2026-01-10 12:00:00');

INSERT INTO tbl_SITemplate (sTemplateId, sOCInteractiveIPAddress, sInteractiveRemoteHostName, sInteractiveIPAddress, sOCInteractivePort, sOCBroadcastIP, sOCBroadcastPort, sOCInteractiveAddrFormat, sOCBcastAddrFormat, sPolicyIPAddress, sPolicyPort, sOCSendRequestPath, sOCProfileRequestPath, sOCFVRequestPath, sOCOrderRespQueuePath, sOCProfileDSNString, sOCTransactionDSNString, sOCOdinDSNString, sOCFeedDSNString, sOCChartIntraDSNString, sOCChartHistDSNString, sParentTemplateId, sOCUserId, sSBSBINARYIP, sSBSBINARYPort, sBroadcastPolicyPort, sMultiOC, sOCInteractiveWSSPort, sOCBroadcastWSSPort, sMDAaSURL, bMDAaSStatus, bDPHoldStatus, sDPAutoHold, JSONData, sOCSessionRedisURL, sOCTransOCURL, sInteractivePort, sBcastTCPIPAddress, sBcastTCPIPPort, sBcastGrpAddress, sBcastUDPIPAddress, sBcastUDPIPPort, sDisableTCPBcast, sRemoteHostName, sAutoReconnect, sAutoReconnectTries, sAutoReconnectTimeout, sEnableUnicast, sRecvBufferSize, sSendBufferSize, sTypeOfPacking, sChartsURL, sAuthenticateDietURL, sBrokerInfoDotTxt, sClientInfoDotTxt, dtModifiedDate, sEnteredBy, sOCPGQueuePath, nTemplateId, sForgotPwdURL, sSecInteractiveIPAddress, sSecInteractivePort, sSecInteractiveRemoteHostName, sSecBcastTCPIPAddress, sSecBcastTCPIPPort, sSecBcastUDPIPAddress, sSecBcastUDPIPPort, sSecBcastRemoteHostName, sOCDSNString, sDataDnlMode, sAllowManDataDwnld, sChngDataDwnldMode, sChartURL, sIntraContns, sHistoricContns, sChartFTPServerName, sChartFTPBasePath, sChartFTPUserName, sChartFTPPort, sChartFTPPwd, sNewsBcastTCPIPAddress, sNewsBcastTCPIPPort, sNewsBcastGrpAddress, sNewsBcastUDPIPAddress, sNewsBcastUDPIPPort, sNewsDisableTCPBcast, sNewsRemoteHostName, sNewsAutoReconnect, sNewsAutoReconnectTries, sNewsAutoReconnectTimeout, sNewsEnableUnicast, sNewsRecvBufferSize, sNewsSendBufferSize, sNewsTypeOfPacking, sNewsTickerPlantHistoryURL, sNewsTickerPlantStoryURL, sNewsDowJonesJHistoryURL, sNewsDowJonesStoryURL, sNewsInHouseHistoryURL, sNewsInHouseStoryURL, nMapSegID, sExchSeg, sDataType, sTradingDays, sCompressMode, sTickDataDays, bFIUStatus, sFIURL, sPathDotTxt, sPathDotTxt1, nLinkLastModifiedDate, sDeviceBcastIP, sDeviceBcastPort, sDevicePolicyPort) VALUES
('T1', 'OCInteractiveIPAddress-1', 'InteractiveRemoteHostName-1', 'InteractiveIPAddress-1', '101;102', 'OCBroadcastIP-1', '901', 'OCInteractiveAddrFormat-1', 'OCBcastAddrFormat-1', 'PolicyIPAddress-1', '101;102', 'OCSendRequestPath-1', 'OCProfileRequestPath-1', 'OCFVRequestPath-1', 'OCOrderRespQueuePath-1', 'OCProfileDSNString-1', 'OCTransactionDSNString-1', 'OCOdinDSNString-1', 'OCFeedDSNString-1', 'OCChartIntraDSNString-1', 'OCChartHistDSNString-1', '', 'OCUserId-1', 'SBSBINARYIP-1', '901', '901', 'MultiOC-1', '901', '901', 'MDAaSURL-1', TRUE, TRUE, 'DPAutoHold-1', '{"OCType":"2","ManagerInstanceId":"MI1","OMSQSRedisMasterEndpoint":"oms-qs:6379","OMSRedisMasterEndpoint":"oms:6379","RMSQSRedisMasterEndpoint":"rms:6379","NetPositionCacheServiceURL":"http://127.0.0.1:9001/"}', 'OCSessionRedisURL-1', 'OCTransOCURL-1', '901', 'BcastTCPIPAddress-1', '901', 'BcastGrpAddress-1', 'BcastUDPIPAddress-1', '901', 'DisableTCPBcast-1', 'RemoteHostName-1', 'AutoReconnect-1', 'AutoReconnectTries-1', 'AutoReconnectTimeout-1', 'EnableUnicast-1', 'RecvBufferSize-1', 'SendBufferSize-1', 'TypeOfPacking-1', 'ChartsURL-1', 'AuthenticateDietURL-1', 'BrokerInfoDotTxt-1', 'ClientInfoDotTxt-1', '2026-01-01 09:00:00', 'EnteredBy-1', 'OCPGQueuePath-1', 1, 'ForgotPwdURL-1', 'SecInteractiveIPAddress-1', '901', 'SecInteractiveRemoteHostName-1', 'SecBcastTCPIPAddress-1', '901', 'SecBcastUDPIPAddress-1', '901', 'SecBcastRemoteHostName-1', 'OCDSNString-1', 'DataDnlMode-1', 'AllowManDataDwnld-1', 'ChngDataDwnldMode-1', 'ChartURL-1', 'IntraContns-1', 'HistoricContns-1', 'ChartFTPServerName-1', 'ChartFTPBasePath-1', 'ChartFTPUserName-1', '901', 'ChartFTPPwd-1', 'NewsBcastTCPIPAddress-1', '901', 'NewsBcastGrpAddress-1', 'NewsBcastUDPIPAddress-1', '901', 'NewsDisableTCPBcast-1', 'NewsRemoteHostName-1', 'NewsAutoReconnect-1', 'NewsAutoReconnectTries-1', 'NewsAutoReconnectTimeout-1', 'NewsEnableUnicast-1', 'NewsRecvBufferSize-1', 'NewsSendBufferSize-1', 'NewsTypeOfPacking-1', 'NewsTickerPlantHistoryURL-1', 'NewsTickerPlantStoryURL-1', 'NewsDowJonesJHistoryURL-1', 'NewsDowJonesStoryURL-1', 'NewsInHouseHistoryURL-1', 'NewsInHouseStoryURL-1', 1, 'ExchSeg-1', 'DataType-1', 'TradingDays-1', 'CompressMode-1', 'TickDataDays-1', TRUE, 'FIURL-1', 'PathDotTxt-1', 'PathDotTxt1-1', 1, 'DeviceBcastIP-1', '901', '901'),
('T2', 'OCInteractiveIPAddress-2', 'InteractiveRemoteHostName-2', 'InteractiveIPAddress-2', '201;202', 'OCBroadcastIP-2', '902', 'OCInteractiveAddrFormat-2', 'OCBcastAddrFormat-2', 'PolicyIPAddress-2', '201;202', 'OCSendRequestPath-2', 'OCProfileRequestPath-2', 'OCFVRequestPath-2', 'OCOrderRespQueuePath-2', 'OCProfileDSNString-2', 'OCTransactionDSNString-2', 'OCOdinDSNString-2', 'OCFeedDSNString-2', 'OCChartIntraDSNString-2', 'OCChartHistDSNString-2', '', 'OCUserId-2', 'SBSBINARYIP-2', '902', '902', 'MultiOC-2', '902', '902', 'MDAaSURL-2', TRUE, TRUE, 'DPAutoHold-2', '{"OCType":"2","ManagerInstanceId":"MI2","OMSQSRedisMasterEndpoint":"oms-qs:6379","OMSRedisMasterEndpoint":"oms:6379","RMSQSRedisMasterEndpoint":"rms:6379","NetPositionCacheServiceURL":"http://127.0.0.1:9001/"}', 'OCSessionRedisURL-2', 'OCTransOCURL-2', '902', 'BcastTCPIPAddress-2', '902', 'BcastGrpAddress-2', 'BcastUDPIPAddress-2', '902', 'DisableTCPBcast-2', 'RemoteHostName-2', 'AutoReconnect-2', 'AutoReconnectTries-2', 'AutoReconnectTimeout-2', 'EnableUnicast-2', 'RecvBufferSize-2', 'SendBufferSize-2', 'TypeOfPacking-2', 'ChartsURL-2', 'AuthenticateDietURL-2', 'BrokerInfoDotTxt-2', 'ClientInfoDotTxt-2', '2026-01-02 09:00:00', 'EnteredBy-2', 'OCPGQueuePath-2', 2, 'ForgotPwdURL-2', 'SecInteractiveIPAddress-2', '902', 'SecInteractiveRemoteHostName-2', 'SecBcastTCPIPAddress-2', '902', 'SecBcastUDPIPAddress-2', '902', 'SecBcastRemoteHostName-2', 'OCDSNString-2', 'DataDnlMode-2', 'AllowManDataDwnld-2', 'ChngDataDwnldMode-2', 'ChartURL-2', 'IntraContns-2', 'HistoricContns-2', 'ChartFTPServerName-2', 'ChartFTPBasePath-2', 'ChartFTPUserName-2', '902', 'ChartFTPPwd-2', 'NewsBcastTCPIPAddress-2', '902', 'NewsBcastGrpAddress-2', 'NewsBcastUDPIPAddress-2', '902', 'NewsDisableTCPBcast-2', 'NewsRemoteHostName-2', 'NewsAutoReconnect-2', 'NewsAutoReconnectTries-2', 'NewsAutoReconnectTimeout-2', 'NewsEnableUnicast-2', 'NewsRecvBufferSize-2', 'NewsSendBufferSize-2', 'NewsTypeOfPacking-2', 'NewsTickerPlantHistoryURL-2', 'NewsTickerPlantStoryURL-2', 'NewsDowJonesJHistoryURL-2', 'NewsDowJonesStoryURL-2', 'NewsInHouseHistoryURL-2', 'NewsInHouseStoryURL-2', 2, 'ExchSeg-2', 'DataType-2', 'TradingDays-2', 'CompressMode-2', 'TickDataDays-2', TRUE, 'FIURL-2', 'PathDotTxt-2', 'PathDotTxt1-2', 2, 'DeviceBcastIP-2', '902', '902');

INSERT INTO tbl_WAUserTemplate (sUserId, sGroupId, sTemplateId) VALUES ('usr1', 'G1', 'T2');
