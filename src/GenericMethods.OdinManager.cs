/*
 * Fills text templates with user and credential values, packs fixed-offset binary records onto
 * message queues, and wraps the stored-procedure lookups, mail sending, CSV splitting and DES
 * string encryption that the rest of GenericMethods uses. For SMS, SendPwdSmsToUser builds the
 * text with the field-list MailBody overload and hands it to WriteSMStoQueue, which lays it into a
 * 2000-byte record. Each of the three password writers reads the first row returned by
 * GetODINManagerDetails. It picks a record size and field shift from the manager version and the
 * configured password length, then writes the record to the queue path stored in that row. Most
 * methods catch their own exceptions, log them, and report failure as false, null, an empty string
 * or an empty builder; Decrypt and SplitCsv let exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net.Mail;
using System.Text;
using MSMQHandler;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using System.Net.Http;

namespace LORVETRO.GenericBL
{
    public static partial class GenericMethods
    {

        /// <summary>
        /// Reads the template at strRootPath and replaces each of ten %%=NAME=%% placeholders with
        /// the trimmed matching argument. StringBuilder.Replace changes every occurrence, so a
        /// placeholder repeated in the template is filled everywhere. A missing file or any
        /// exception, including a null argument reaching Trim, yields an empty builder and logs
        /// nothing, so callers must treat an empty result as failure.
        /// </summary>
        public static StringBuilder MailBody(string strRootPath, string RefId, string
            strTradingId, string categorydesc, string imgpath, string ImageAttached,
            string browserName, string browserVer, string buildver, string details,
            string firstName, string LastName, string date)
        {
            StringBuilder sbMailBody = new StringBuilder();
            sbMailBody.Length = 0;

            try
            {
                if (File.Exists(strRootPath))
                {
                    StreamReader reader = new StreamReader(strRootPath);
                    sbMailBody.Append(reader.ReadToEnd());
                    //Replacing the variables in the template with the corresponding values
                    string FIRSTNAME = "%%=FIRSTNAME=%%";
                    string LASTNAME = "%%=LASTNAME=%%";
                    string TradingID = "%%=TradingID=%%";
                    string Category = "%%=CATEGORY=%%";
                    string DateTime = "%%=DateTime=%%";
                    string ImageAttach = "%%=ImageAttached=%%";
                    string Det = "%%=Details=%%";
                    string Bro = "%%=BrowserName=%%";
                    string BroVer = "%%=BrowserVers=%%";
                    string BuildVer = "%%=BuildVers=%%";

                    // Example: a template line "Dear %%=FIRSTNAME=%%" with firstName " X " becomes
                    // "Dear X", because each value is trimmed before it is inserted.
                    sbMailBody.Replace(FIRSTNAME, firstName.Trim());
                    sbMailBody.Replace(LASTNAME, LastName.Trim());
                    sbMailBody.Replace(TradingID, strTradingId.Trim());
                    sbMailBody.Replace(Category, categorydesc.Trim());
                    sbMailBody.Replace(DateTime, date.Trim());
                    sbMailBody.Replace(ImageAttach, ImageAttached.Trim());
                    sbMailBody.Replace(Det, details.Trim());
                    sbMailBody.Replace(Bro, browserName.Trim());
                    sbMailBody.Replace(BroVer, browserVer.Trim());
                    sbMailBody.Replace(BuildVer, buildver.Trim());
                    reader.Close();
                    reader.Dispose();
                }
                else
                {
                    sbMailBody.Length = 0;
                }

                return sbMailBody;
            }
            catch (Exception)
            {
                // Clearing the builder discards any replacements already made, so the caller never
                // gets a half-filled template.
                sbMailBody.Length = 0;
            }

            return sbMailBody;
        }

        /// <summary>
        /// Uses the same template mechanism for nine credential placeholders. On failure it differs
        /// from the other overload: it returns the sentence "Error occurred, please contact
        /// administrator" and logs the exception, so the result is non-empty. A missing file still
        /// returns an empty builder. SendPwdSmsToUser passes the first name into strName and the
        /// mobile number into strTelephone.
        /// </summary>
        public static StringBuilder MailBody(string strFilePath, string strUserID, string strPassword, string strName,
            string strAddress1, string strAddress2, string strPin, string strCity, string strTelephone, string strFax)
        {
            StringBuilder sbMailBody = new StringBuilder();
            sbMailBody.Length = 0;

            try
            {
                if (File.Exists(strFilePath))
                {
                    StreamReader reader = new StreamReader(strFilePath);
                    sbMailBody.Append(reader.ReadToEnd());
                    string Client_ID = "%%=CLIENTID=%%";
                    string PassWord = "%%=PASSWORD=%%";
                    string NAME = "%%=NAME=%%";
                    string ADDRESS1 = "%%=ADDRESS1=%%";
                    string ADDRESS2 = "%%=ADDRESS2=%%";
                    string PINCODE = "%%=PINCODE=%%";
                    string CITY = "%%=CITY=%%";
                    string TELEPHONE = "%%=TELEPHONE=%%";
                    string FAX = "%%=FAX=%%";

                    sbMailBody.Replace(Client_ID, strUserID.Trim());
                    sbMailBody.Replace(NAME, strName.Trim());
                    sbMailBody.Replace(ADDRESS1, strAddress1.Trim());
                    sbMailBody.Replace(ADDRESS2, strAddress2.Trim());
                    sbMailBody.Replace(PINCODE, strPin.Trim());
                    sbMailBody.Replace(CITY, strCity.Trim());
                    sbMailBody.Replace(TELEPHONE, strTelephone.Trim());
                    sbMailBody.Replace(FAX, strFax.Trim());
                    sbMailBody.Replace(PassWord, strPassword.Trim());
                    reader.Close();
                    reader.Dispose();
                }
                else
                {
                    sbMailBody.Length = 0;
                }
            }
            catch (Exception ex)
            {
                // The builder is cleared first so that partial output does not come before the
                // error sentence.
                sbMailBody.Length = 0;
                sbMailBody.Append("Error occurred, please contact administrator");
                ErrorLog.WriteLog("Functions.cs", "MailBody", ex.ToString().Trim());
            }

            return sbMailBody;
        }

        /// <summary>
        /// Returns a message-catalog text rather than a bool. It returns the WA292 value when the
        /// SMS record reached the queue, and the WA294 value when queueing reported false or
        /// anything threw. strLName, strEmailId and strGroupId go only into the queue record, not
        /// into the template.
        /// </summary>
        public static string SendPwdSmsToUser(string strEmailId, string strTemplateFilePath, string strUserID, string strGroupId,
            string strPassword, string strFName, string strLName, string strAddress1, string strAddress2, string strPin,
            string strCity, string strMobile, string strFax)
        {
            
            string strReturnCode = string.Empty;
            try
            {
                // A number of ten characters or fewer after trimming gets "+91" prepended to the
                // untrimmed string, so "12345" becomes "+9112345". An eleven-character value
                // passes through unchanged. A null strMobile throws here and ends in WA294.
                if (strMobile.Trim().Length <= 10)
                {
                    strMobile = "+91" + strMobile;
                }
                
                // If the template file is missing, the builder is empty and an empty text is still
                // queued, giving WA292. If reading the template throws, the error sentence is what
                // gets queued.
                StringBuilder strMessage = MailBody(strTemplateFilePath, strUserID, strPassword, strFName, strAddress1,
                strAddress2, strPin, strCity, strMobile, strFax);

                if (WriteSMStoQueue(strUserID, strGroupId, strFName, strLName, strEmailId, strMobile, strMessage))
                {
                    strReturnCode = MsgManager.GetMsgCodeValue("WA292");
                }
                else
                {
                    strReturnCode = MsgManager.GetMsgCodeValue("WA294");
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("SendSmsToUser", "SendSmsToUser", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
                strReturnCode = MsgManager.GetMsgCodeValue("WA294");
            }
            return strReturnCode;
        }

        /// <summary>
        /// Packs one SMS request into a 2000-byte record and writes it to the SMS queue path from
        /// configuration. Each field is ASCII-encoded, so non-ASCII characters become '?', and is
        /// copied to its start offset. The rest of the array stays zero, which pads every field.
        /// Returns true once WriteQueue returns, and false with the exception logged on any
        /// failure, such as a null argument.
        /// </summary>
        public static bool WriteSMStoQueue(string strUserId, string strGroupId, string strFName, string strLName, string strEmailID, string strMobile, StringBuilder strMessage)
        {
            try
            {
                // The type code "10003" fills bytes 0 to 4, and bytes 5 to 9 stay zero.
                byte[] btSMSTYPE = Encoding.ASCII.GetBytes("10003");
                byte[] btUSERID = Encoding.ASCII.GetBytes(strUserId);
                byte[] btGROUPID = Encoding.ASCII.GetBytes(strGroupId);
                byte[] btFNAME = Encoding.ASCII.GetBytes(strFName.Trim());
                byte[] btLNAME = Encoding.ASCII.GetBytes(strLName.Trim());
                byte[] btEMAILID = Encoding.ASCII.GetBytes(strEmailID.Trim());
                byte[] btMOBILE = Encoding.ASCII.GetBytes(strMobile);
                // These six fields are always empty, so copying them writes nothing and their
                // slots from byte 224 onward stay zero.
                byte[] btADDR1 = Encoding.ASCII.GetBytes("");
                byte[] btADDR2 = Encoding.ASCII.GetBytes("");
                byte[] btCITY = Encoding.ASCII.GetBytes("");
                byte[] btSTATE = Encoding.ASCII.GetBytes("");
                byte[] btCOUNTRY = Encoding.ASCII.GetBytes("");
                byte[] btPINCODE = Encoding.ASCII.GetBytes("");
                
                string strMsg = strMessage.ToString().Trim();

                // The text is cut by characters before encoding, which for ASCII also caps the
                // byte count. For example, a 200-character text with SMS_MESSAGE_LENGTH 160 keeps
                // its first 160 characters. If the limit is above 877, a long text runs past the
                // end of the array from offset 1123, BlockCopy throws, and the method returns
                // false.
                if (strMsg.Length > ConfigManager.SMS_MESSAGE_LENGTH)
                {
                    strMsg = strMsg.Substring(0, ConfigManager.SMS_MESSAGE_LENGTH);
                }

                byte[] btMSG = Encoding.ASCII.GetBytes(strMsg.Trim());
                byte[] btMessage = new byte[2000];

                // Start offsets are: user id 10, group id 22, first name 34, last name 104, e-mail
                // 134, mobile 184, and text 1123. The gap to the next offset is the room each
                // field has, for example 12 bytes for the user id. A longer value continues into
                // the following field's range, and the later copy then overwrites its tail.
                System.Buffer.BlockCopy(btSMSTYPE, 0, btMessage, 0, btSMSTYPE.Length);
                System.Buffer.BlockCopy(btUSERID, 0, btMessage, 10, btUSERID.Length);
                System.Buffer.BlockCopy(btGROUPID, 0, btMessage, 22, btGROUPID.Length);
                System.Buffer.BlockCopy(btFNAME, 0, btMessage, 34, btFNAME.Length);
                System.Buffer.BlockCopy(btLNAME, 0, btMessage, 104, btLNAME.Length);
                System.Buffer.BlockCopy(btEMAILID, 0, btMessage, 134, btEMAILID.Length);
                System.Buffer.BlockCopy(btMOBILE, 0, btMessage, 184, btMOBILE.Length);
                System.Buffer.BlockCopy(btADDR1, 0, btMessage, 224, btADDR1.Length);
                System.Buffer.BlockCopy(btADDR2, 0, btMessage, 236, btADDR2.Length);
                System.Buffer.BlockCopy(btCITY, 0, btMessage, 241, btCITY.Length);
                System.Buffer.BlockCopy(btSTATE, 0, btMessage, 261, btSTATE.Length);
                System.Buffer.BlockCopy(btCOUNTRY, 0, btMessage, 311, btCOUNTRY.Length);
                System.Buffer.BlockCopy(btPINCODE, 0, btMessage, 323, btPINCODE.Length);
                System.Buffer.BlockCopy(btMSG, 0, btMessage, 1123, btMSG.Length);

                // Each call opens its own QueueWriter on the configured SMS path with the label
                // "SMSRequest".
                QueueWriter objQueueWriter = new QueueWriter(ConfigManager.SMS_QUEUE_PATH,
                    QueueWriter.MessageFormat.Binary, "SMSRequest", 0, 0);

                objQueueWriter.WriteQueue(btMessage); // Compose and send a message.
                return true;
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("Functions.cs", "WriteSMStoQueue", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
                return false;
            }
        }

        /// <summary>
        /// Builds a password record with header operation type 13 for the manager found by
        /// strManagerIP and writes it to that manager's queue. strManagerVersion is reset to empty,
        /// then filled from GetManagerVersion once a settings row is found, so the caller sees
        /// empty when no row came back. Returns true only when a row exists, its queue path is
        /// non-blank and WriteQueue returns. A null table, no rows, a blank path or any exception
        /// gives false.
        /// </summary>
        public static bool WritePasswordToOdinManager(string strUserId, string strGroupId, string strPassword,
            string strManagerIP, string strTransactionId, int iOperationId, int sMssgCode,
            ref string strManagerVersion)

        {
            try
            {
                int OperationType = 13;
                int PasswordLength = 12;

                byte[] btMessage;
                int nReadWriteMode = 0;
                // A null table means the lookup threw; that error was already logged inside
                // GetODINManagerDetails.
                DataTable dtManagerDetails = GetODINManagerDetails(strManagerIP);
          
                strManagerVersion = string.Empty;

                if (dtManagerDetails != null)
                {
                    if (dtManagerDetails.Rows.Count > 0)
                    {
                        // Only the first row is read; any further rows for the same address are
                        // ignored.
                        string strOrderResponseQeuePath = Convert.ToString(dtManagerDetails.Rows[0]["sOrderResponseQueuePath"]);

                        string dbIP = Convert.ToString(dtManagerDetails.Rows[0]["sDBIP"]);
                        string dbName = Convert.ToString(dtManagerDetails.Rows[0]["sDBName"]);
                        string dbLoginId = Convert.ToString(dtManagerDetails.Rows[0]["sDBLoginId"]);
                        // The stored DB password goes through DecryptPassword before it is placed
                        // in the connection string.
                        string dbPassword = DecryptPassword(Convert.ToString(dtManagerDetails.Rows[0]["sDBPassword"]));
                        if (dtManagerDetails.Columns.Contains("nReadWriteMode"))
                        {
                            // The column is optional and defaults to 0. When the column is present
                            // but holds DBNull, Convert.ToString gives "", int.Parse throws, and
                            // the method ends with false.
                            nReadWriteMode = int.Parse(Convert.ToString(dtManagerDetails.Rows[0]["nReadWriteMode"]));
                        }
                        // This connection string is used only for the manager-version lookup; the
                        // record itself is sent through the queue, not the database.
                        string odinConnstr = "Server=" + dbIP + ";DataBase=" + dbName + ";Uid=" + dbLoginId + ";Pwd=" + dbPassword;

                        //get manager version
                        strManagerVersion = GetManagerVersion(odinConnstr);

                        int additionalOffset = 0;
                        // A version in the integrated list shifts the user, group and password
                        // fields two bytes to the right and lengthens the record by 2.
                        if (GenericConfigManager.MANAGER_VERSION_INTEGRATED_10X_LIST.ContainsKey(strManagerVersion))
                        {
                            additionalOffset = 2;
                        }

                        int isChallengeResponseSupported = 0;
                        // A version in the SSO list appends a 14-byte tail that holds the
                        // "operationId|transactionId" text.
                        if (GenericConfigManager.MANAGER_VERSION_10XPLUS_SSO_LIST.ContainsKey(strManagerVersion))
                        {
                            isChallengeResponseSupported = 14;
                        }
                        string strTranId = iOperationId + "|" + strTransactionId;

                        // If PASSWORD_LENGTH does not parse, TryParse sets PasswordLength to 0, so
                        // the short layout is chosen.
                        int.TryParse(Convert.ToString(ConfigManager.PASSWORD_LENGTH), out PasswordLength);

                        // Lengths 9 through 12 choose an 81-byte base record; every other length
                        // chooses 65 bytes. Example: length 12 with a version in both lists gives
                        // 81 + 14 + 2 = 97 bytes. The password then starts at 58 and the
                        // transaction text at 97 − 14 = 83.
                        if (PasswordLength > 8 && PasswordLength <= 12)
                        {
                            btMessage = new byte[81 + isChallengeResponseSupported + additionalOffset];
                        }
                        else
                        {
                            btMessage = new byte[65 + isChallengeResponseSupported + additionalOffset];
                        }

                        byte[] btMsgCode = BitConverter.GetBytes(sMssgCode);
                        byte[] btOperationType = BitConverter.GetBytes(OperationType);
                        byte[] btUserId = System.Text.Encoding.ASCII.GetBytes(strUserId);
                        byte[] btGroupID = System.Text.Encoding.ASCII.GetBytes(strGroupId);
                        byte[] btPassword = System.Text.Encoding.ASCII.GetBytes(strPassword);
                        byte[] btTranId = System.Text.Encoding.ASCII.GetBytes(strTranId);

                        // BitConverter gives four bytes for each int, so the code written at 7
                        // spans bytes 7 to 10. The operation type written at 9 spans bytes 9 to
                        // 12. Because the operation type is copied second, it overwrites bytes 9
                        // and 10, leaving only the first two bytes of sMssgCode (its low 16 bits
                        // on little-endian machines). Swapping these two lines would change the
                        // record.
                        System.Buffer.BlockCopy(btMsgCode, 0, btMessage, 7, btMsgCode.Length);
                        System.Buffer.BlockCopy(btOperationType, 0, btMessage, 9, btOperationType.Length);

                        System.Buffer.BlockCopy(btUserId, 0, btMessage, 24 + additionalOffset, btUserId.Length);
                        System.Buffer.BlockCopy(btGroupID, 0, btMessage, 40 + additionalOffset, btGroupID.Length);
                        // The password has 25 bytes of room in the 81-byte layout and 9 in the
                        // 65-byte layout. A password that runs past the end of the array makes
                        // BlockCopy throw, which is caught as false. A password that only reaches
                        // into the 14-byte tail is overwritten there by the transaction text.
                        System.Buffer.BlockCopy(btPassword, 0, btMessage, 56 + additionalOffset, btPassword.Length);

                        if (isChallengeResponseSupported > 0)
                        {
                            // The transaction text is written last and starts 14 bytes from the
                            // end. For example, iOperationId 5 and transaction "ABC" give "5|ABC",
                            // which fills 5 of those bytes and leaves the rest zero. Text longer
                            // than 14 bytes makes BlockCopy throw, and the method returns false.
                            System.Buffer.BlockCopy(btTranId, 0, btMessage, btMessage.Length - isChallengeResponseSupported, btTranId.Length);
                        }

                        // With a blank queue path the record is built but never sent, and false is
                        // returned.
                        if (strOrderResponseQeuePath.Trim() != "")
                        {
                            QueueWriter objQueueWriter = new QueueWriter(strOrderResponseQeuePath,
                                QueueWriter.MessageFormat.Binary, "ChangePasswordRequest", 1, nReadWriteMode);

                            objQueueWriter.WriteQueue(btMessage); // Compose and send a message.

                            return true;
                        }

                        return false;
                    }

                    return false;
                }

                return false;
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("Functions.cs", "WritePasswordToOdinManager", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
                return false;
            }
        }

        /// <summary>
        /// Builds the same record as WritePasswordToOdinManager, with two differences: the header
        /// operation type is 14, and the operation id in the tail text is fixed to
        /// UNLOCK_USER_PASSWORD. The queue label stays "ChangePasswordRequest". strManagerVersion
        /// is reset and filled the same way, and failures are logged under a different file label.
        /// </summary>
        public static bool WritePasswordToOdinManagerForUnlock(string strUserId, string strGroupId, string strPassword,
           string strManagerIP, string strTransactionId, int sMssgCode,
           ref string strManagerVersion)


        {

            try
            {
                int OperationType = 14;
                int PasswordLength = 12;
                byte[] btMessage;
                // This value feeds only the "operationId|transactionId" tail text; the header
                // field at byte 9 comes from OperationType.
                int iOperationId = (int)GenericEnums.OperationType.UNLOCK_USER_PASSWORD;
                int nReadWriteMode = 0;
                DataTable dtManagerDetails = GetODINManagerDetails(strManagerIP);
               
                strManagerVersion = string.Empty;
                if (dtManagerDetails != null)
                {
                    if (dtManagerDetails.Rows.Count > 0)
                    {
                        string strOrderResponseQeuePath = Convert.ToString(dtManagerDetails.Rows[0]["sOrderResponseQueuePath"]);

                        string dbIP = Convert.ToString(dtManagerDetails.Rows[0]["sDBIP"]);
                        string dbName = Convert.ToString(dtManagerDetails.Rows[0]["sDBName"]);
                        string dbLoginId = Convert.ToString(dtManagerDetails.Rows[0]["sDBLoginId"]);
                        string dbPassword = DecryptPassword(Convert.ToString(dtManagerDetails.Rows[0]["sDBPassword"]));
                        if (dtManagerDetails.Columns.Contains("nReadWriteMode"))
                        {
                            nReadWriteMode = int.Parse(Convert.ToString(dtManagerDetails.Rows[0]["nReadWriteMode"]));
                        }


                        string odinConnstr = "Server=" + dbIP + ";DataBase=" + dbName + ";Uid=" + dbLoginId + ";Pwd=" + dbPassword;



                        //get manager version

                        strManagerVersion = GetManagerVersion(odinConnstr);

                        int additionalOffset = 0;
                        if (GenericConfigManager.MANAGER_VERSION_INTEGRATED_10X_LIST.ContainsKey(strManagerVersion))
                        {
                            additionalOffset = 2;
                        }

                        int isChallengeResponseSupported = 0;
                        if (GenericConfigManager.MANAGER_VERSION_10XPLUS_SSO_LIST.ContainsKey(strManagerVersion))
                        {
                            isChallengeResponseSupported = 14;
                        }

                        string strTranId = iOperationId + "|" + strTransactionId;

                        int.TryParse(Convert.ToString(ConfigManager.PASSWORD_LENGTH), out PasswordLength);

                        if (PasswordLength > 8 && PasswordLength <= 12)
                        {
                            btMessage = new byte[81 + isChallengeResponseSupported + additionalOffset];
                        }
                        else
                        {
                            btMessage = new byte[65 + isChallengeResponseSupported + additionalOffset];
                        }

                        byte[] btMsgCode = BitConverter.GetBytes(sMssgCode);

                        byte[] btOperationType = BitConverter.GetBytes(OperationType);
                        byte[] btUserId = System.Text.Encoding.ASCII.GetBytes(strUserId);
                        byte[] btGroupID = System.Text.Encoding.ASCII.GetBytes(strGroupId);
                        byte[] btPassword = System.Text.Encoding.ASCII.GetBytes(strPassword);
                        byte[] btTranId = System.Text.Encoding.ASCII.GetBytes(strTranId);

                        System.Buffer.BlockCopy(btMsgCode, 0, btMessage, 7, btMsgCode.Length);
                        System.Buffer.BlockCopy(btOperationType, 0, btMessage, 9, btOperationType.Length);

                        System.Buffer.BlockCopy(btUserId, 0, btMessage, 24 + additionalOffset, btUserId.Length);
                        System.Buffer.BlockCopy(btGroupID, 0, btMessage, 40 + additionalOffset, btGroupID.Length);
                        System.Buffer.BlockCopy(btPassword, 0, btMessage, 56 + additionalOffset, btPassword.Length);

                        if (isChallengeResponseSupported > 0)
                        {
                            System.Buffer.BlockCopy(btTranId, 0, btMessage, btMessage.Length - isChallengeResponseSupported, btTranId.Length);
                        }

                        if (strOrderResponseQeuePath.Trim() != "")
                        {
                            QueueWriter objQueueWriter = new QueueWriter(strOrderResponseQeuePath,
                                QueueWriter.MessageFormat.Binary, "ChangePasswordRequest", 1, nReadWriteMode);

                            objQueueWriter.WriteQueue(btMessage); // Compose and send a message.

                            return true;
                        }

                        return false;
                    }

                    return false;
                }

                return false;
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("CommonMethods.cs", "WritePasswordToOdinManagerForUnlock", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
                return false;
            }
        }

        //Function overloading
        public static bool WritePasswordToOdinManager(string strUserId, string strGroupId, string strPassword,
            string strManagerIP, string strTransactionId, int iOperationId, int sMsgCode, bool IsUnlockUserRequest,
            string strManagerVersion)
        {
            // Takes the manager version from the caller instead of looking it up, so no connection
            // string is built and only the queue path and read/write mode are read from the
            // settings row. IsUnlockUserRequest switches the header operation type from 13 to 14,
            // while iOperationId stays whatever the caller passes. A version absent from both
            // config lists gives the plain layout, with no shift and no tail.
            try
            {
                int OperationType = 13;
                int PasswordLength = 12;
                byte[] btMessage;
                int nReadWriteMode = 0;
                if (IsUnlockUserRequest == true)
                {
                    OperationType = 14;
                }

                // From here on, the layout, offsets, return values and failure cases match the
                // ref-version overload.
                DataTable dtManagerDetails = GetODINManagerDetails(strManagerIP);
                if (dtManagerDetails != null)
                {
                    if (dtManagerDetails.Rows.Count > 0)
                    {
                        string strOrderResponseQeuePath = Convert.ToString(dtManagerDetails.Rows[0]["sOrderResponseQueuePath"]);
                        if (dtManagerDetails.Columns.Contains("nReadWriteMode"))
                        {
                            nReadWriteMode = int.Parse(Convert.ToString(dtManagerDetails.Rows[0]["nReadWriteMode"]));
                        }
                        int additionalOffset = 0;
                        if (GenericConfigManager.MANAGER_VERSION_INTEGRATED_10X_LIST.ContainsKey(strManagerVersion))
                        {
                            additionalOffset = 2;
                        }

                        int isChallengeResponseSupported = 0;
                        if (GenericConfigManager.MANAGER_VERSION_10XPLUS_SSO_LIST.ContainsKey(strManagerVersion))
                        {
                            isChallengeResponseSupported = 14;
                        }
                        string strTranId = iOperationId + "|" + strTransactionId;

                        int.TryParse(Convert.ToString(ConfigManager.PASSWORD_LENGTH), out PasswordLength);

                        if (PasswordLength > 8 && PasswordLength <= 12)
                        {
                            btMessage = new byte[81+ isChallengeResponseSupported + additionalOffset];
                        }
                        else
                        {
                            btMessage = new byte[65 + isChallengeResponseSupported + additionalOffset];
                        }

                        byte[] btMsgCode = BitConverter.GetBytes(sMsgCode);

                        byte[] btOperationType = BitConverter.GetBytes(OperationType);
                        byte[] btUserId = System.Text.Encoding.ASCII.GetBytes(strUserId);
                        byte[] btGroupID = System.Text.Encoding.ASCII.GetBytes(strGroupId);
                        byte[] btPassword = System.Text.Encoding.ASCII.GetBytes(strPassword);
                        byte[] btTranId = System.Text.Encoding.ASCII.GetBytes(strTranId);

                        System.Buffer.BlockCopy(btMsgCode, 0, btMessage, 7, btMsgCode.Length);
                        System.Buffer.BlockCopy(btOperationType, 0, btMessage, 9, btOperationType.Length);

                        System.Buffer.BlockCopy(btUserId, 0, btMessage, 24 + additionalOffset, btUserId.Length);
                        System.Buffer.BlockCopy(btGroupID, 0, btMessage, 40 + additionalOffset, btGroupID.Length);
                        System.Buffer.BlockCopy(btPassword, 0, btMessage, 56 + additionalOffset, btPassword.Length);

                        if (isChallengeResponseSupported > 0)
                        {
                            System.Buffer.BlockCopy(btTranId, 0, btMessage, btMessage.Length - isChallengeResponseSupported, btTranId.Length);
                        }

                        if (strOrderResponseQeuePath.Trim() != "")
                        {
                            QueueWriter objQueueWriter = new QueueWriter(strOrderResponseQeuePath,
                                QueueWriter.MessageFormat.Binary, "ChangePasswordRequest", 1, nReadWriteMode);

                            objQueueWriter.WriteQueue(btMessage); // Compose and send a message.

                            return true;
                        }

                        return false;
                    }

                    return false;
                }

                return false;
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("Functions.cs", "WritePasswordToOdinManager", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
                return false;
            }
        }

        /// <summary>
        /// Runs stp_WAStartup on the PG_CONN_STRING database and discards the ExecuteScalar result.
        /// Errors are only logged, so callers cannot tell whether the procedure ran.
        /// </summary>
        public static void GetMovetoLog()
        {
            try
            {

                Database objDB;
                objDB = DatabaseFactory.CreateDatabase(GenericConfigManager.PG_CONN_STRING);

                // Start the stored procedure execution
                objDB.ExecuteScalar("stp_WAStartup");

            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("CommonMethods", "GetMovetoLog", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
            }
        }

        /// <summary>
        /// Runs stp_ViewOdinManagerSettings with the manager address as its only parameter value
        /// and returns the first result table. Returns null, after logging, when the call throws.
        /// This includes a data set with no tables, because Tables[0] then throws inside the try.
        /// </summary>
        public static DataTable GetODINManagerDetails(string strMgrIP)
        {
            DataTable dtODINConnectionDetails = null;
            try
            {
                DataSet dsODINConnectionDetails = null;

                dsODINConnectionDetails = DatabaseFactory.CreateDatabase(GenericConfigManager.WEBADMIN_CONN_STRING).ExecuteDataSet("stp_ViewOdinManagerSettings", strMgrIP);
                if (dsODINConnectionDetails != null)
                {
                    dtODINConnectionDetails = dsODINConnectionDetails.Tables[0];
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("GenericMethods", "GetODINManagerDetails", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
            }
            return dtODINConnectionDetails;
        }

        /// <summary>
        /// Returns the lstSpecialPans list itself, so a caller that adds to it changes the shared
        /// list that SetSpecialPANs checks for emptiness.
        /// </summary>
        public static List<string> AllowedSpecialPANs
        {
            get { return lstSpecialPans; }
            set { lstSpecialPans = value; }
        }

        /// <summary>
        /// Loads the special PAN ids only while AllowedSpecialPANs is empty. It fills the list with
        /// each sPANId and also builds SpecialPans as the same ids joined by '$'. If the procedure
        /// returns no rows, the list stays empty and the next call queries again. Errors, including
        /// a null list, are logged and leave whatever was filled so far.
        /// </summary>
        public static void SetSpecialPANs()
        {
            try
            {
                if (AllowedSpecialPANs.Count == 0)
                {
                    DataSet dtTemp = DatabaseFactory.CreateDatabase(GenericConfigManager.WEBADMINREAD_CONN_STRING).ExecuteDataSet("stp_GetSpecialPANs");
                    // SpecialPans is reset only on the loading path, so when the list already has
                    // entries the joined string is left untouched.
                    SpecialPans = string.Empty;
                    if (dtTemp.Tables.Count > 0)
                    {
                        foreach (DataRow dRow in dtTemp.Tables[0].Rows)
                        {
                            AllowedSpecialPANs.Add(dRow["sPANId"].ToString());
                            // Example: rows "A1" and "B2" give "A1$B2$" here, and the trim below
                            // turns it into "A1$B2".
                            SpecialPans += dRow["sPANId"].ToString() + "$";
                        }
                        // Removes only the final separator; with no rows the string stays empty
                        // and nothing is cut.
                        if (SpecialPans.EndsWith("$"))
                            SpecialPans = SpecialPans.Substring(0, SpecialPans.Length - 1);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("GenericMethods", "SetSpecialPANs", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
            }
        }

        /// <summary>
        /// Ignores its argument, so every caller gets the same version. The layout choices in the
        /// password writers then depend only on whether the two config lists contain this value.
        /// </summary>
        public static string GetManagerVersion(string strODINDBConnection)
        {
            return "10.0.0.5"; // hard code as we will not use ODIN
        }

        /// <summary>
        /// Splits one CSV line on commas that lie outside double-quoted fields, then unquotes each
        /// field. Example: a,"b,c","d""e" gives a, then b,c, then d"e. A null input throws, and a
        /// field consisting of a single quote character makes Substring throw.
        /// </summary>
        public static string[] SplitCsv(string values)
        {
            // The lookahead accepts a comma only when an even number of quote characters follows
            // it to the end of the line, which holds when the comma is not inside an open quoted
            // field. A new Regex is built on every call.
            Regex csvParser = new Regex(@",(?=(?:[^""]*""[^""]*"")*(?![^""]*""))");
            return Array.ConvertAll(csvParser.Split(values),
                s => {
                    // A field that starts with a quote has both its first and last characters
                    // removed, whatever the last character is.
                    if (s.StartsWith("\""))
                        s = s.Substring(1, s.Length - 2);
                    // Doubled quotes are the CSV escape for one quote; this replacement also runs
                    // on unquoted fields.
                    return s.Replace("\"\"", "\"");
                });
        }

        #region Encryption

        /// <summary>
        /// DES-encrypts the UTF-8 bytes of the input with a fixed key and IV and returns Base64.
        /// Decrypt uses the same constants, so changing one here without changing it there stops
        /// existing values from decrypting. The provider defaults to CBC with PKCS7 padding, so 5
        /// input bytes become 8 cipher bytes and 12 Base64 characters, and 8 input bytes become 16.
        /// Any exception, including a null input, returns an empty string.
        /// </summary>
        public static string Encrypt(string sDatatoEncrypt)
        {
            try
            {
                // DES needs exactly 8 key bytes and 8 IV bytes; a constant of any other length
                // makes CreateEncryptor throw, and the catch turns that into "".
                byte[] byteKey = System.Text.Encoding.ASCII.GetBytes("KEY_HERE");
                byte[] IV = System.Text.Encoding.ASCII.GetBytes("IV__HERE");
                System.Security.Cryptography.ICryptoTransform des = new System.Security.Cryptography.DESCryptoServiceProvider().CreateEncryptor(byteKey, IV);
                byte[] inBlock = System.Text.UTF8Encoding.UTF8.GetBytes(sDatatoEncrypt);
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                System.Security.Cryptography.CryptoStream encStream = new System.Security.Cryptography.CryptoStream(ms, des, System.Security.Cryptography.CryptoStreamMode.Write);
                encStream.Write(inBlock, 0, inBlock.Length);
                // FlushFinalBlock writes the padded last block, so without it the output would
                // lack its final 8 bytes. ms.ToArray still works after Close has disposed the
                // stream.
                encStream.FlushFinalBlock();
                encStream.Close();
                return Convert.ToBase64String(ms.ToArray());
            }
            catch
            {
                return "";
            }

        }

        /// <summary>
        /// To decrypt given string
        /// </summary>
        /// <param name="sDatatoDecrypt"></param>
        /// <returns>Returns Decrypted string</returns>
        public static string Decrypt(string sDatatoDecrypt)
        {
            // Unlike Encrypt, Decrypt catches nothing. Invalid Base64 throws FormatException, and
            // data made with another key or cut to a wrong length throws CryptographicException at
            // FlushFinalBlock; both reach the caller.
            byte[] byteKey = System.Text.Encoding.ASCII.GetBytes("KEY_HERE");
            byte[] IV = System.Text.Encoding.ASCII.GetBytes("IV__HERE");

            // Create a MemoryStream.
            System.Security.Cryptography.ICryptoTransform des = new System.Security.Cryptography.DESCryptoServiceProvider().CreateDecryptor(byteKey, IV);
            System.IO.MemoryStream mStream;
            byte[] inBlock = Convert.FromBase64String(sDatatoDecrypt);
            mStream = new System.IO.MemoryStream();
            System.Security.Cryptography.CryptoStream decStream = new System.Security.Cryptography.CryptoStream(mStream, des, System.Security.Cryptography.CryptoStreamMode.Write);

            decStream.Write(inBlock, 0, inBlock.Length);
            // The padding is checked and removed here, so the returned text has the length of the
            // original input.
            decStream.FlushFinalBlock();
            decStream.Close();

            return System.Text.UTF8Encoding.UTF8.GetString(mStream.ToArray());
        }

        #endregion

        /// <summary>
        /// Sends one high-priority message to every address in lstToAddress, attaching each file in
        /// lstFilePaths. The SMTP host, port, SSL, delivery method and credentials come from
        /// GenericConfigManager. Returns 0 on success and 1 on any failure, logging only the
        /// exception message. A malformed address, a missing attachment file, a null list and a
        /// server error all give 1. The using declarations dispose the message, attachments and
        /// client when the try block ends, whether or not the send succeeded.
        /// </summary>
        public static int SendMail(string strFromAddress, List<string> lstToAddress, string strSubject,
         string strBody, List<string> lstFilePaths, bool bIsHtml)
        {
            int sretval = 0;
            try
            {

                using MailMessage message = new MailMessage();
                using AttachmentCollection files = message.Attachments; // Mono's MailMessage.Dispose leaves them open
                message.From = new MailAddress(strFromAddress);
                if (bIsHtml)
                {
                    message.IsBodyHtml = true;
                }
                message.Body = strBody;
                message.Subject = strSubject;
                // An empty recipient list leaves To empty, so Send throws and the method returns
                // 1.
                for (int iCount = 0; iCount < lstToAddress.Count; iCount++)
                {
                    message.To.Add(new MailAddress(lstToAddress[iCount]));
                }
                message.Priority = MailPriority.High;

                for (int iCount = 0; iCount < lstFilePaths.Count; iCount++)
                {
                    Attachment file = new Attachment(lstFilePaths[iCount]);
                    message.Attachments.Add(file);
                }

                using SmtpClient smtp = new SmtpClient();
                smtp.Host = GenericConfigManager.SMTP_SERVER_IPADDR;
                smtp.Port = GenericConfigManager.SMTP_SERVER_PORT;
                // SSL is turned off only when the flag equals "false" ignoring case, so "False"
                // and "FALSE" also turn it off. Any other value, including "no" or an empty
                // string, enables SSL. A null flag throws at ToUpper, and no mail is sent.
                if (GenericConfigManager.SMTP_SSL_FLAG.ToUpper() == "false".ToUpper())
                {
                    smtp.EnableSsl = false;
                }
                else
                {
                    smtp.EnableSsl = true;
                }
                // Only the exact value "N" sends over the network; any other value, including "n",
                // writes the message to the IIS pickup directory.
                if(GenericConfigManager.SMTP_DELIVERY_IIS_STATUS=="N")
                    smtp.DeliveryMethod = SmtpDeliveryMethod.Network;
                else
                    smtp.DeliveryMethod = SmtpDeliveryMethod.PickupDirectoryFromIis;

                // Credentials are set whichever delivery method was chosen above.
                smtp.Credentials = new System.Net.NetworkCredential(GenericConfigManager.SMTP_SERVER_USENAME, GenericConfigManager.SMTP_SERVER_PASSWORD);
                smtp.Send(message);
            }
            catch (Exception ex)
            {
                sretval = 1;
                ErrorLog.WriteLog("CommonMethods.cs", "SendMail", ex.Message);
            }
            return sretval;
        }

        /// <summary>
        /// Runs stp_GetUserDetails with the user id, the group id, two empty strings and 0 as
        /// parameter values. Returns the first table, or null when the call fails, after logging
        /// the error.
        /// </summary>
        public static DataTable GetUserDetails(string strUserID, string strGroupID)
        {
            DataTable dtUserDetails = null;
            try
            {
                DataSet dsUserDetails = DatabaseFactory.CreateDatabase(GenericConfigManager.WEBADMINREAD_CONN_STRING).ExecuteDataSet("stp_GetUserDetails",
                    strUserID, strGroupID, string.Empty, string.Empty, 0);
                if (dsUserDetails != null)
                {
                    dtUserDetails = dsUserDetails.Tables[0];
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("GenericMethods", "GetUserDetails", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
            }
            return dtUserDetails;
        }
    }
}
