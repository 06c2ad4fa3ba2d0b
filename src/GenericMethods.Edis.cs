/*
 * Static helpers that build and queue a binary lock/unlock packet for a manager queue, sign and
 * encrypt request strings, generate EDIS reference numbers and numeric OTPs, and turn JSON or
 * DataTable responses into XML strings. GetEDISDetails and GetSettlementDetails share the ASP.NET
 * application cache, so after the first successful load every request reuses one DataSet: the
 * broker entry has no expiry, and the settlement entry lasts until the end of the day.
 * GenarateEDISUniqueRefNo joins a date prefix and the caller's number with "Y", and
 * CreateEDISRespDetailsXML splits response ids on that letter to get the number back.
 * AESEncryptData/AESDecryptData and EncryptPasswordToTDES/DecryptPasswordFromTDES are matched
 * pairs whose settings must stay identical. Many methods catch exceptions, log them through
 * ErrorLog and return an empty string, an empty DataSet or false, so failures show up as empty
 * results rather than exceptions.
 */
using Microsoft.IdentityModel.Tokens;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IdentityModel.Tokens.Jwt;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Security;
using System.Security.Claims;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
using System.ServiceModel;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Caching;
using System.Xml;
using MSMQHandler;
using SendEmail;

namespace LORVETRO.GenericBL
{
    public static partial class GenericMethods
    {
        /// <summary>
        /// Completes an asynchronous HTTP call started with BeginGetResponse. AsyncState must be
        /// the originating HttpWebRequest, or the cast throws and only the exception message is
        /// logged. The whole response body is read as text and written to the log; nothing is
        /// returned, so callers learn the outcome only from the log. A non-success HTTP status
        /// surfaces from EndGetResponse as a WebException and lands in the catch.
        /// </summary>
        public static void GetResponseCallBack(IAsyncResult asyncResult)
        {
            try
            {
                HttpWebResponse HttpWResp = (HttpWebResponse)((HttpWebRequest)asyncResult.AsyncState).EndGetResponse(asyncResult);

                Stream stream = HttpWResp.GetResponseStream();

                StreamReader reader = new StreamReader(stream);

                string result = reader.ReadToEnd();

                ErrorLog.WriteLog("CommonMethods.cs", "GetResponseCallBack", "Fund Transfer API Response :" + result);

                stream.Close();
                reader.Close();
                HttpWResp.Close();
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("CommonMethods.cs", "GetResponseCallBack", ex.Message);
            }
        }

        /// <summary>
        /// Matches the RemoteCertificateValidationCallback signature and accepts a server
        /// certificate only when the platform reported no SSL policy errors at all, so a name
        /// mismatch, an untrusted chain or a missing certificate each makes it return false.
        /// </summary>
        private static bool customCertificateValidation
                (object sender, System.Security.Cryptography.X509Certificates.X509Certificate cert
                , System.Security.Cryptography.X509Certificates.X509Chain chain
                , System.Net.Security.SslPolicyErrors error)
        {
            return error == System.Net.Security.SslPolicyErrors.None;
        }

        //Lock/Unlock User request to ODIN Manager
        public static bool WriteLockUserReqToOdinManager(string strUserId, string strGroupId, string strPassword, string strManagerIP, string strTransactionId, int iOperationId, int sMsgCode, bool IsUnlockUserRequest, string strManagerVersion)
        {
            // Builds a fixed-layout binary packet and writes it to the manager's response queue.
            // Returns true only when a manager row exists and its queue path is non-blank, and
            // false on every other path, including any exception thrown while building or writing
            // the packet.
            try
            {
                int nMsgLength = 21;
                int nPasswordLenth = 12;
                strPassword = "";
                byte[] bMsgToBeWritten;
                int iREADWRITEMODE = 0;
                // The manager is looked up by IP; a null table or zero rows ends the method with
                // false before any packet is built.
                DataTable dtManager = GetODINManagerDetails(strManagerIP);

                if (dtManager != null)
                {
                    if (dtManager.Rows.Count > 0)
                    {
                        String sOdinManagerQueuePath = Convert.ToString(dtManager.Rows[0]["sOrderResponseQueuePath"]);

                        // nReadWriteMode is optional in the result set; when the column is missing
                        // the queue is opened with mode 0.
                        if (dtManager.Columns.Contains("nReadWriteMode"))
                        {
                            iREADWRITEMODE = int.Parse(Convert.ToString(dtManager.Rows[0]["nReadWriteMode"]));
                        }

                        // Integrated versions shift the user, group and password fields 2 bytes to
                        // the right, and SSO versions append a 14-byte trailer. A version found in
                        // both lists gets both.
                        int iManagerVersionInteratedAdded = 0, iManagerVersionSMSAddded = 0;

                        if (GenericConfigManager.MANAGER_VERSION_INTEGRATED_10X_LIST.ContainsKey(strManagerVersion))
                            iManagerVersionInteratedAdded = 2;
                        if (GenericConfigManager.MANAGER_VERSION_10XPLUS_SSO_LIST.ContainsKey(strManagerVersion))
                            iManagerVersionSMSAddded = 14;

                        // Example: operation 3 and transaction "12345" give "3|12345".
                        string strOperationTerminalId = iOperationId.ToString() + "|" + strTransactionId;

                        // TryParse sets nPasswordLenth to 0 when the configured value isn't
                        // numeric, which selects the shorter packet below.
                        int.TryParse(Convert.ToString(ConfigManager.PASSWORD_LENGTH), out nPasswordLenth);

                        // Example: a version in both lists with a configured password length of 10
                        // gives 65 + 14 + 2 + 16 = 97 bytes; the same version with length 8 gives
                        // 81 bytes. Bytes that are never written stay zero.
                        if (nPasswordLenth > 8 && nPasswordLenth <= 12)
                            bMsgToBeWritten = new byte[65 + iManagerVersionSMSAddded + iManagerVersionInteratedAdded + 16];
                        else
                            bMsgToBeWritten = new byte[65 + iManagerVersionSMSAddded + iManagerVersionInteratedAdded];

                        // BitConverter uses the machine's byte order, and each int yields 4 bytes.
                        byte[] MessageId = BitConverter.GetBytes(sMsgCode);
                        byte[] Length = BitConverter.GetBytes(nMsgLength);
                        byte[] UserId = Encoding.ASCII.GetBytes(strUserId);
                        byte[] GroupId = Encoding.ASCII.GetBytes(strGroupId);
                        byte[] Password = Encoding.ASCII.GetBytes(strPassword);
                        byte[] OperationTerminalId = Encoding.ASCII.GetBytes(strOperationTerminalId);

                        //Writing Header Message Id, Length to Packet 
                        Buffer.BlockCopy(MessageId, 0, bMsgToBeWritten, 7, MessageId.Length);
                        // MessageId fills bytes 7-10, then Length is copied at 9 and overwrites
                        // bytes 9-10. On a little-endian host only the low 16 bits of sMsgCode are
                        // left in bytes 7-8, so codes above 65535 lose their high bits.
                        Buffer.BlockCopy(Length, 0, bMsgToBeWritten, 9, Length.Length);

                        //Writing Message 
                        Buffer.BlockCopy(UserId, 0, bMsgToBeWritten, 24 + iManagerVersionInteratedAdded, UserId.Length);
                        // User and group fields start 16 bytes apart (24 and 40, plus the version
                        // offset). An id longer than 16 bytes runs into the next field, and one
                        // that runs past the array end makes BlockCopy throw, so the method
                        // returns false.
                        Buffer.BlockCopy(GroupId, 0, bMsgToBeWritten, 40 + iManagerVersionInteratedAdded, GroupId.Length);
                        Buffer.BlockCopy(Password, 0, bMsgToBeWritten, 56 + iManagerVersionInteratedAdded, Password.Length);

                        if (iManagerVersionSMSAddded > 0)
                        {
                            // The trailer is placed in the last 14 bytes. "3|12345" takes 7 of
                            // them, and the rest stay zero. A string longer than 14 ASCII bytes
                            // overflows the array, throws, and the method returns false.
                            Buffer.BlockCopy(OperationTerminalId, 0, bMsgToBeWritten, bMsgToBeWritten.Length - iManagerVersionSMSAddded, OperationTerminalId.Length);
                        }

                        // A blank queue path counts as not configured, and nothing is written.
                        if (sOdinManagerQueuePath.Trim() != "")
                        {
                            // True is returned once the write call completes; no reply from the
                            // manager is awaited.
                            QueueWriter qwMessageManager = new QueueWriter(sOdinManagerQueuePath, QueueWriter.MessageFormat.Bytes, "LockUserRequest", 1, iREADWRITEMODE);
                            qwMessageManager.WriteQueue(bMsgToBeWritten);
                            return true;
                        }
                        else
                            return false;
                    }
                    else
                        return false;
                }
                else
                    return false;

            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("Functions.cs", "WriteLockUserReqToOdinManager", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
                return false;
            }
        }

        /// <summary>
        /// Returns the value stored for strValue, or an empty string when the key is absent, so a
        /// stored empty value and a missing key look the same. A null dictionary or null key
        /// throws, and the catch rethrows it unchanged.
        /// </summary>
        public static string FindDictionaryVal(Dictionary<string, string> objDictionary, string strValue)
        {
            try
            {
                string strResultValue = string.Empty;

                if (objDictionary.ContainsKey(strValue))
                {
                    strResultValue = objDictionary[strValue];
                }
                return strResultValue;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Loads the broker configuration from stp_GetEDISBrokerConfigDetails once and keeps it in
        /// the application cache with no expiry and NotRemovable priority. Later calls return that
        /// same cached DataSet object, so a caller that edits it changes what every later request
        /// sees.
        /// </summary>
        public static DataSet GetEDISDetails(string sManagerId)
        {
            DataSet dsEDIS = new DataSet();

            DataTable dtEDIS = new DataTable();

            try
            {
                if (HttpContext.Current.Cache["EDISBrokerConfig"] == null)
                {
                    dsEDIS = DatabaseFactory.CreateDatabase(GenericConfigManager.WEBADMIN_CONN_STRING, true).ExecuteDataSet("stp_GetEDISBrokerConfigDetails");
                    // A result with no tables isn't cached, so the next call queries again. On any
                    // failure, including the lack of an HttpContext, the empty DataSet created
                    // above is returned.
                    if (dsEDIS != null && dsEDIS.Tables.Count > 0)
                    {
                        // If two requests miss the cache at once, both query the database;
                        // Cache.Add keeps the entry stored first and doesn't replace it.
                        HttpContext.Current.Cache.Add("EDISBrokerConfig", dsEDIS, null, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.NotRemovable, null);
                    }

                }
                else
                {
                    dsEDIS = (DataSet)HttpContext.Current.Cache["EDISBrokerConfig"];
                }
            }
            catch (Exception e)
            {
                ErrorLog.WriteLog("CommonMethods.cs", "GetEDISDetails", e.Message.ToString());
            }
            return dsEDIS;
        }

        /// <summary>
        /// Produces a base64 CMS/PKCS#7 SignedData blob over the UTF-8 bytes of strParams, signed
        /// with the PFX at the application-relative path strCert, which is unlocked with password.
        /// Any failure, such as a missing file, a wrong password or no HttpContext, is logged and
        /// gives an empty string, so callers must check for empty before sending the result.
        /// </summary>
        public static string DigitalSign(string strCert, string password, string strParams)
        {
            string strSign_Param = string.Empty;
            try
            {
                X509Certificate2 certificate = new X509Certificate2(HttpContext.Current.Server.MapPath(strCert), password, X509KeyStorageFlags.Exportable | X509KeyStorageFlags.PersistKeySet);
                byte[] msg = Encoding.UTF8.GetBytes(strParams);

                ContentInfo contentInfo = new ContentInfo(msg);
                SignedCms signedCms = new SignedCms(contentInfo, false); // true: Detached = 1 for NSDL, false: Detached = 0 for CDSL

                // EndCertOnly places only the signing certificate in the message, without
                // intermediate or root certificates.
                CmsSigner cmsSigner = new CmsSigner(certificate);
                cmsSigner.IncludeOption = X509IncludeOption.EndCertOnly;

                cmsSigner.DigestAlgorithm = new Oid("SHA1");
                signedCms.ComputeSignature(cmsSigner, false);

                // Encode serialises the signed message, including the embedded content, so the
                // base64 string carries both the data and the signature.
                strSign_Param = Convert.ToBase64String(signedCms.Encode());
            }
            catch (Exception ex)
            {
                strSign_Param = string.Empty;
                ErrorLog.WriteLog("CommonMethods.cs", "Digitalsign", ex.Message.ToString());
            }
            return strSign_Param;
        }

        /// <summary>
        /// Builds the reference as day code + month code + year % 100 + "Y" + strUninueRefNo, with
        /// GetDayAlphabets turning values 10 and above into one letter. Example: on day 15 of month
        /// 3 with reference "778" the result is "F3", then the year digits, then "Y778". The year
        /// isn't zero-padded, so years ending 00-09 give one digit and the prefix length varies.
        /// The prefix never contains "Y", so the first "Y" always marks where strUninueRefNo
        /// begins.
        /// </summary>
        public static string GenarateEDISUniqueRefNo(string strRequestorId, string strUninueRefNo)
        {
            string strEDISUnqRefNo = string.Empty;
            try
            {
                DateTime dtCurrent = System.DateTime.Now;
                string sDate = GetDayAlphabets(dtCurrent.Day);
                string sMonth = GetDayAlphabets(dtCurrent.Month);
                string sYear = (dtCurrent.Year % 100).ToString();

                strEDISUnqRefNo = sDate + sMonth + sYear + "Y" + strUninueRefNo;


            }
            catch (Exception ex)
            {
                strEDISUnqRefNo = string.Empty;
                ErrorLog.WriteLog("CommonMethods.cs", "GenarateEDISUniqueRefNo", ex.Message.ToString());
            }
            return strEDISUnqRefNo;
        }

        /// <summary>
        /// Maps 10-31 to the letters A-V in order (10 → A, 15 → F, 31 → V) and returns every other
        /// value as its decimal string. Values 0-31 therefore give one character, and no mapping
        /// reaches "Y".
        /// </summary>
        public static string GetDayAlphabets(int nVal)
        {
            string strResult = string.Empty;

            switch (nVal)
            {
                case 10:
                    strResult = "A";
                    break;
                case 11:
                    strResult = "B";
                    break;
                case 12:
                    strResult = "C";
                    break;
                case 13:
                    strResult = "D";
                    break;
                case 14:
                    strResult = "E";
                    break;
                case 15:
                    strResult = "F";
                    break;
                case 16:
                    strResult = "G";
                    break;
                case 17:
                    strResult = "H";
                    break;
                case 18:
                    strResult = "I";
                    break;
                case 19:
                    strResult = "J";
                    break;
                case 20:
                    strResult = "K";
                    break;
                case 21:
                    strResult = "L";
                    break;
                case 22:
                    strResult = "M";
                    break;
                case 23:
                    strResult = "N";
                    break;
                case 24:
                    strResult = "O";
                    break;
                case 25:
                    strResult = "P";
                    break;
                case 26:
                    strResult = "Q";
                    break;
                case 27:
                    strResult = "R";
                    break;
                case 28:
                    strResult = "S";
                    break;
                case 29:
                    strResult = "T";
                    break;
                case 30:
                    strResult = "U";
                    break;
                case 31:
                    strResult = "V";
                    break;
                default:
                    strResult = nVal.ToString();
                    break;
            }
            return strResult;
        }

        //Encrypt  by using AES
        public static string AESEncryptData(string textData, string Encryptionkey)
        {
            // Encrypts textData with AES in CBC mode with PKCS7 padding and returns base64. The
            // key is the UTF-8 bytes of Encryptionkey, so it must encode to exactly 16, 24 or 32
            // bytes; any other length throws when set, and the method logs and returns an empty
            // string. The IV is a fixed 16-byte array shared with AESDecryptData, which is what
            // lets the pair round-trip.
            string strEncryptedData = string.Empty;
            try
            {
                //Create RijndaelManaged object
                RijndaelManaged myRijndael = new RijndaelManaged();
                myRijndael.Mode = CipherMode.CBC;
                myRijndael.Padding = PaddingMode.PKCS7;

                var key = Encoding.UTF8.GetBytes(Encryptionkey);
                myRijndael.Key = key;

                // The IV must be 16 bytes because the AES block size is 128 bits.
                byte[] IV = new byte[16];
                myRijndael.IV = IV;

                byte[] encrypted;
                ICryptoTransform encryptor = myRijndael.CreateEncryptor(myRijndael.Key, myRijndael.IV);
                using (MemoryStream ms = new MemoryStream())
                {
                    using (CryptoStream cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write))
                    {
                        using (StreamWriter sw = new StreamWriter(cs))
                        {
                            sw.Write(textData);
                        }
                        // ToArray runs only after the StreamWriter is disposed, which disposes the
                        // CryptoStream and writes the final padded block; reading earlier would
                        // miss it. Example: an empty or null textData still yields one 16-byte
                        // padding block, which is 24 base64 characters.
                        encrypted = ms.ToArray();
                    }
                }
                strEncryptedData = Convert.ToBase64String(encrypted);
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("CommonMethods.cs", "AESEncryptData", ex.Message.ToString());
                strEncryptedData = "";
            }
            return strEncryptedData;
        }

        /// <summary>
        /// Reverses AESEncryptData with the same key derivation, mode, padding and IV. Invalid
        /// base64, a key of the wrong length, a different key or corrupted data that fails the
        /// padding check are all logged and turned into an empty string. An empty result therefore
        /// can't be told apart from an encrypted empty string.
        /// </summary>
        public static string AESDecryptData(string EncryptedText, string Encryptionkey)
        {
            string strPlaintext = string.Empty;
            try
            {
                RijndaelManaged rijAlg = new RijndaelManaged();
                rijAlg.Mode = CipherMode.CBC;
                rijAlg.Padding = PaddingMode.PKCS7;
                byte[] encryptedData = Convert.FromBase64String(EncryptedText);
                var key = Encoding.UTF8.GetBytes(Encryptionkey);
                byte[] IV = new byte[16];
                rijAlg.Key = key;

                rijAlg.IV = IV;
                string plaintext = null;
                ICryptoTransform decryptor = rijAlg.CreateDecryptor(rijAlg.Key, rijAlg.IV);
                using (MemoryStream msDecrypt = new MemoryStream(encryptedData))
                {
                    using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                    {
                        using (StreamReader srDecrypt = new StreamReader(csDecrypt))
                        {
                            // StreamReader reads the decrypted bytes as UTF-8 by default, matching
                            // the StreamWriter used for encryption.
                            plaintext = srDecrypt.ReadToEnd();
                        }
                    }
                }
                strPlaintext = plaintext;
            }
            catch (Exception ex)
            {
                strPlaintext = "";
                ErrorLog.WriteLog("CommonMethods.cs", "AESDecryptData", ex.Message.ToString());
            }
            return strPlaintext;
        }


        /// <summary>
        /// Runs stp_WAUpdateEDISArchiveTables with no parameters. Failures are logged and
        /// swallowed, so the caller can't tell whether the archive step ran.
        /// </summary>
        public static void WAEDISCleanUP()
        {
            try
            {
                DatabaseFactory.CreateDatabase(GenericConfigManager.WEBADMIN_CONN_STRING, true).ExecuteNonQuery("stp_WAUpdateEDISArchiveTables");
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("CommonMethods.cs", "WAEDISCleanUP", ex.Message.ToString());
            }
        }

        /// <summary>
        /// Same pattern as WAEDISCleanUP, running stp_WAUpdatePledgeArchiveTables.
        /// </summary>
        public static void WAPledgeCleanUP()
        {
            try
            {
                DatabaseFactory.CreateDatabase(GenericConfigManager.WEBADMIN_CONN_STRING, true).ExecuteNonQuery("stp_WAUpdatePledgeArchiveTables");
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("CommonMethods.cs", "WAPledgeCleanUP", ex.Message.ToString());
            }
        }

        /// <summary>
        /// Turns a JSON array of scrip objects into XML with an XML declaration, a ScripDetails
        /// root and one Scrip element per entry. Each Scrip carries ISIN, Qty (taken from
        /// "Quantity") and ISINName, plus SettlmtCycle, SettlmtNo and SettlmtDate only when those
        /// keys exist. A missing ISIN or Quantity key becomes an empty attribute. A non-object
        /// entry throws and empties the whole result.
        /// </summary>
        public static string CreateScripXMDetailsXML(JArray arrScripDetails)
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                XmlNode docNode = doc.CreateNode(XmlNodeType.XmlDeclaration, string.Empty, string.Empty);
                doc.AppendChild(docNode);
                XmlNode ScripDetailsNode = doc.CreateNode(XmlNodeType.Element, "ScripDetails", string.Empty);
                for (int i = 0; i < arrScripDetails.Count; i++)
                {
                    XmlNode ScripDetails = doc.CreateNode(XmlNodeType.Element, "Scrip", string.Empty);

                    XmlAttribute ISIN = doc.CreateAttribute("ISIN");
                    ISIN.Value = Convert.ToString(arrScripDetails[i]["ISIN"]);
                    ScripDetails.Attributes.Append(ISIN);

                    XmlAttribute Qty = doc.CreateAttribute("Qty");
                    Qty.Value = Convert.ToString(arrScripDetails[i]["Quantity"]);
                    ScripDetails.Attributes.Append(Qty);

                    XmlAttribute ISINName = doc.CreateAttribute("ISINName");
                    // The text "amp;" becomes "&" and apostrophes become backticks, so "A's"
                    // becomes "A`s". XmlDocument escapes the & again when the document is
                    // serialised.
                    ISINName.Value = Convert.ToString(arrScripDetails[i]["ISINName"]).Replace("amp;", "&").Replace("'", "`");
                    ScripDetails.Attributes.Append(ISINName);

                    if (((JObject)arrScripDetails[i]).ContainsKey("SettlmtCycle"))
                    {
                        XmlAttribute SettlmtCycle = doc.CreateAttribute("SettlmtCycle");
                        SettlmtCycle.Value = Convert.ToString(arrScripDetails[i]["SettlmtCycle"]);
                        ScripDetails.Attributes.Append(SettlmtCycle);
                    }

                    if (((JObject)arrScripDetails[i]).ContainsKey("SettlmtNo"))
                    {
                        XmlAttribute SettlmtNo = doc.CreateAttribute("SettlmtNo");
                        SettlmtNo.Value = Convert.ToString(arrScripDetails[i]["SettlmtNo"]);
                        ScripDetails.Attributes.Append(SettlmtNo);
                    }

                    if (((JObject)arrScripDetails[i]).ContainsKey("SettlmtDate"))
                    {
                        XmlAttribute SettlmtDate = doc.CreateAttribute("SettlmtDate");
                        SettlmtDate.Value = Convert.ToString(arrScripDetails[i]["SettlmtDate"]);
                        ScripDetails.Attributes.Append(SettlmtDate);
                    }

                    ScripDetailsNode.AppendChild(ScripDetails);
                }

                // The root is attached only after every child is built, so a failure mid-loop
                // never produces a partially attached root.
                doc.AppendChild(ScripDetailsNode);

            }
            catch (Exception ex)
            {
                // RemoveAll also drops the declaration, so InnerXml is an empty string and callers
                // get "" rather than partial XML.
                doc.RemoveAll();
                ErrorLog.WriteLog("CommonMethods.cs", "CreateScripXMDetailsXML", ex.Message.ToString());
            }
            return doc.InnerXml;
        }

        /// <summary>
        /// Builds a records root with one detail element per JSON response entry. Status "0" gives
        /// recStatus Success, and any other value, including a missing one, gives Failure.
        /// statuscode copies Errorcode, and EDISRefNo and EDISTxnNo copy TxnReqId and TxnId.
        /// </summary>
        public static string CreateEDISRespDetailsXML(JArray arrScripDetails)
        {
            XmlDocument doc = new XmlDocument();

            try
            {

                XmlNode docNode = doc.CreateNode(XmlNodeType.XmlDeclaration, string.Empty, string.Empty);
                doc.AppendChild(docNode);
                XmlNode recordsNode = doc.CreateNode(XmlNodeType.Element, "records", string.Empty);
                for (int i = 0; i < arrScripDetails.Count; i++)
                {
                    XmlNode detailNode = doc.CreateNode(XmlNodeType.Element, "detail", string.Empty);

                    XmlAttribute recStatus = doc.CreateAttribute("recStatus");
                    recStatus.Value = Convert.ToString(arrScripDetails[i]["Status"]) == "0" ? "Success" : "Failure"; ;
                    detailNode.Attributes.Append(recStatus);

                    XmlAttribute statuscode = doc.CreateAttribute("statuscode");
                    statuscode.Value = Convert.ToString(arrScripDetails[i]["Errorcode"]);
                    detailNode.Attributes.Append(statuscode);

                    XmlAttribute RefNo = doc.CreateAttribute("RefNo");
                    // RefNo is the text between the first and second "Y" in TxnReqId, which undoes
                    // GenarateEDISUniqueRefNo: "A15Y778" gives "778". A TxnReqId with no "Y" makes
                    // sRefNo[1] throw, and the catch then returns an empty string for the whole
                    // array, not just that entry.
                    string[] sRefNo = Convert.ToString(arrScripDetails[i]["TxnReqId"]).Split('Y');
                    RefNo.Value = sRefNo[1];
                    detailNode.Attributes.Append(RefNo);

                    XmlAttribute EDISRefNo = doc.CreateAttribute("EDISRefNo");
                    EDISRefNo.Value = Convert.ToString(arrScripDetails[i]["TxnReqId"]);
                    detailNode.Attributes.Append(EDISRefNo);

                    XmlAttribute EDISTxnNo = doc.CreateAttribute("EDISTxnNo");
                    EDISTxnNo.Value = Convert.ToString(arrScripDetails[i]["TxnId"]);
                    detailNode.Attributes.Append(EDISTxnNo);

                    recordsNode.AppendChild(detailNode);
                }

                doc.AppendChild(recordsNode);

            }
            catch (Exception ex)
            {
                doc.RemoveAll();
                ErrorLog.WriteLog("CommonMethods.cs", "CreateScripXMDetailsXML", ex.Message.ToString());
            }
            return doc.InnerXml;
        }

        /// <summary>
        /// Encrypts Message with TripleDES in ECB mode with PKCS7 padding and returns base64. The
        /// key is the 16-byte MD5 hash of the fixed lock key. There is no catch: a null Message
        /// throws from GetBytes before the try, and any transform error reaches the caller after
        /// the finally clears both providers.
        /// </summary>
        public static string EncryptPasswordToTDES(string Message)
        {
            string LockKey = "TDES_LOCK_KEY_PLACEHOLDER";
            byte[] DesEDE_Key;

            UTF8Encoding utf8 = new UTF8Encoding();
            MD5CryptoServiceProvider hashMD5 = new MD5CryptoServiceProvider();

            // MD5 always yields 16 bytes, which is a valid TripleDES key length, so the key is
            // accepted whatever the lock string's length.
            byte[] LockKeyHash = hashMD5.ComputeHash(utf8.GetBytes(LockKey));
            TripleDESCryptoServiceProvider tdesAlgorithm = new TripleDESCryptoServiceProvider();
            tdesAlgorithm.Key = LockKeyHash;
            tdesAlgorithm.Mode = CipherMode.ECB;
            tdesAlgorithm.Padding = PaddingMode.PKCS7;
            byte[] ToEncryptArray = utf8.GetBytes(Message);

            try
            {
                DesEDE_Key = tdesAlgorithm.CreateEncryptor().TransformFinalBlock(ToEncryptArray, 0, ToEncryptArray.Length);
            }
            finally
            {
                tdesAlgorithm.Clear();
                hashMD5.Clear();
            }
            return Convert.ToBase64String(DesEDE_Key);
        }

        /// <summary>
        /// Inverse of EncryptPasswordToTDES with the same key derivation, mode and padding. Invalid
        /// base64 throws FormatException to the caller because FromBase64String runs before the
        /// try. A wrong key or bad padding inside the try is logged and returns an empty string.
        /// </summary>
        public static string DecryptPasswordFromTDES(string Message)
        {
            string LockKey = "TDES_LOCK_KEY_PLACEHOLDER";
            byte[] DesEDE_Key;

            UTF8Encoding utf8 = new UTF8Encoding();
            MD5CryptoServiceProvider hashMD5 = new MD5CryptoServiceProvider();

            byte[] LockKeyHash = hashMD5.ComputeHash(utf8.GetBytes(LockKey));
            TripleDESCryptoServiceProvider tdesAlgorithm = new TripleDESCryptoServiceProvider();
            tdesAlgorithm.Key = LockKeyHash;
            tdesAlgorithm.Mode = CipherMode.ECB;
            tdesAlgorithm.Padding = PaddingMode.PKCS7;
            byte[] ToDecryptArray = Convert.FromBase64String(Message);
            //Transform the bytes in array using desalgorithm
            try
            {
                DesEDE_Key = tdesAlgorithm.CreateDecryptor().TransformFinalBlock(ToDecryptArray, 0, ToDecryptArray.Length);
                
            }
            catch (Exception exp)
            {
                ErrorLog.WriteLog("NetNetSession.cs", "Decrypt", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, exp);
                return string.Empty;
            }
            finally
            {
                tdesAlgorithm.Clear();
                hashMD5.Clear();
            }
            return utf8.GetString(DesEDE_Key);
        }
        
        //convert odin's password byte to countable string
        public static string ConvertODINPwdToBase64(byte[] bPassword)
        {
            //convert encrypted password to comparable string
            UTF8Encoding oConverter = new UTF8Encoding();
            // Decodes the bytes as UTF-8 text rather than base64. Sequences that aren't valid
            // UTF-8 become replacement characters, so passing the result back through
            // ConvertODINPwdToBytes doesn't always return the original bytes.
            return (oConverter.GetString(bPassword));
        }
        /// <summary>
        /// Returns the UTF-8 bytes of sPassword; a null argument throws.
        /// </summary>
        public static byte[] ConvertODINPwdToBytes(string sPassword)
        {
            UTF8Encoding oConverter = new UTF8Encoding();
            return oConverter.GetBytes(sPassword);
        }

        /// <summary>
        /// Plain base64 of the given bytes; a null array throws.
        /// </summary>
        public static string Base64Encode(byte[] plainTextData)
        {
            return System.Convert.ToBase64String((plainTextData));
        }

        public static string Base64Decode(string base64EncodedData)
        {
            try
            {
                // The decoded bytes are read as ASCII, so any byte above 127 becomes '?'. Invalid
                // base64 or null input is logged and gives an empty string.
                return System.Text.Encoding.ASCII.GetString(Convert.FromBase64String(base64EncodedData));
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("CommonMethods.cs", "Base64Decode", ex.ToString());
                return string.Empty;
            }
        }

        /// <summary>
        /// An empty array is returned as base64 of nothing, which is an empty string, and a null
        /// array throws on data.Length. Otherwise leading '0' characters are stripped from the
        /// UnCompress result, so "00123" becomes "123", and the ASCII bytes of that text are
        /// base64-encoded. Non-ASCII characters become '?' in the process.
        /// </summary>
        public static string Base64MobileEmail(byte[] data)
        {
            if (data.Length != 0)
            {
                string bMobileEmail = UnCompress(data);
                if (bMobileEmail.StartsWith("0"))
                {
                    bMobileEmail = bMobileEmail.TrimStart('0');
                }
                else
                {
                    bMobileEmail = GenericMethods.UnCompress(data);
                }
                data = Encoding.ASCII.GetBytes(bMobileEmail);
            }
            return System.Convert.ToBase64String(data);
        }

        //Generate Random OTP
        public static string GenerateRandomOTP()
        {
            // Builds an OTP of ConfigManager.VTS_OTP_LENGTH digits, or 6 when that setting is 0; a
            // negative setting throws on the array allocation. Each digit takes 4 fresh bytes from
            // the cryptographic generator, read as an unsigned int, and uses the remainder mod 10
            // as an index into src. Example: a draw of 4000000003 gives index 3, which is "4"
            // because src starts at "1" and ends with "0". Leading zeros can occur, so the OTP
            // must stay a string.
            string src = "1234567890";
            RNGCryptoServiceProvider rnd = new RNGCryptoServiceProvider();
            byte[] bRandom = new byte[4];

            int iFiveDigit = ConfigManager.VTS_OTP_LENGTH != 0 ? ConfigManager.VTS_OTP_LENGTH : 6;

            char[] serial = new char[iFiveDigit];
            for (int i = 0; i < iFiveDigit; i++)
            {
                rnd.GetBytes(bRandom);
                serial[i] = src[(int)(BitConverter.ToUInt32(bRandom, 0) % (uint)src.Length)];
            }
            return new string(serial);

        }

        public static DataSet BlockPremiumReco(DataSet dsRecommendations)
        {

            try
            {

                // Replaces the first table with a copy that keeps only rows whose sRecoTag does
                // not contain the literal text "*PREMIUMRECO"; the brackets in the LIKE pattern
                // make * literal instead of a wildcard. The passed dataset itself is changed and
                // also returned.
                DataView dv = new DataView(dsRecommendations.Tables[0]);
                // The filtered copy is added at the end, so in a dataset with several tables it
                // moves from index 0 to the last position. If setting RowFilter throws, for
                // example when there is no sRecoTag column, the table has already been removed and
                // the dataset is returned without it.
                dsRecommendations.Tables.Remove(dsRecommendations.Tables[0]);
                dv.RowFilter = "sRecoTag NOT LIKE '%[*]PREMIUMRECO%'";
                dsRecommendations.Tables.Add(dv.ToTable());


            }
            catch (Exception ex)
            {

                ErrorLog.WriteLog("CommonMethods.cs", "BlockPremiumReco", ex.Message.ToString());

            }
            return dsRecommendations;

        }

        /// <summary>
        /// "0", "2" and "21" through "26" each map to their own RequestProduct value. Any other
        /// string, including null, falls back to ProductWA.
        /// </summary>
        public static FT.Constant.Constants.RequestProduct GetProductCode(string strProductCode)
        {
            FT.Constant.Constants.RequestProduct iProductCode = FT.Constant.Constants.RequestProduct.ProductWA;
            try
            {
                switch (strProductCode)
                {
                    case "0":
                        iProductCode = FT.Constant.Constants.RequestProduct.ProductInsta;
                        break;
                    case "2":
                        iProductCode = FT.Constant.Constants.RequestProduct.ProdHowIDoingBO;
                        break;
                    case "23":
                        iProductCode = FT.Constant.Constants.RequestProduct.ProductGridDistribution;
                        break;
                    case "24":
                        iProductCode = FT.Constant.Constants.RequestProduct.ProductIPRUMF;
                        break;
                    case "25":
                        iProductCode = FT.Constant.Constants.RequestProduct.ProductIPRUGrid;
                        break;
                    case "26":
                        iProductCode = FT.Constant.Constants.RequestProduct.ProductIPRUADV;
                        break;
                    case "21":
                        iProductCode = FT.Constant.Constants.RequestProduct.ProductESIPS;
                        break;
                    case "22":
                        iProductCode = FT.Constant.Constants.RequestProduct.ProductCSIP;
                        break;
                    default:
                        iProductCode = FT.Constant.Constants.RequestProduct.ProductWA;
                        break;
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("MFQueryParametersJSON.cs", "GetProductCode", ex.ToString());
            }
            return iProductCode;
        }

        /// <summary>
        /// Upper-cases only the first character and lower-cases the rest of the whole string with
        /// invariant culture, so "hELLO wORLD" becomes "Hello world", not per-word capitals. A
        /// one-character input is returned as is, so "a" stays "a". Null or empty input gives an
        /// empty string.
        /// </summary>
        public static string ToPascalCase(string input)
        {
            string output = string.Empty;
            if (!string.IsNullOrEmpty(input))
            {
                if (input.Length > 1)
                    output = (char.ToUpperInvariant(input[0]) + input.Substring(1).ToLowerInvariant());
                else
                    output = input;

            }
            return output;
        }

        /// <summary>
        /// Accepts any non-empty string made only of digits, dots and minus signs in any order.
        /// "-12.5" passes, and so do "1-2..3" and "-". An empty string fails, and null throws
        /// ArgumentNullException.
        /// </summary>
        public static bool IsValidNegativePrice(string sPrice)
        {
            Regex regex = new Regex(@"^[0-9.-]+$");
            return regex.Match(sPrice).Success;
        }

        /// <summary>
        /// Loads the settlement master from stp_WAGetSettlementMaster with the current time and
        /// 'N', and caches it until 23:59:59 of the server-local day it was loaded, so the first
        /// call each day fetches a fresh copy. As in GetEDISDetails, an empty result isn't cached
        /// and any failure returns an empty DataSet.
        /// </summary>
        public static DataSet GetSettlementDetails()
        {
            DataSet dsSettlement = new DataSet();

            DataTable dtSettlement = new DataTable();

            try
            {
                if (HttpContext.Current.Cache["SettlementDetails"] == null)
                {
                    dsSettlement = DatabaseFactory.CreateDatabase(GenericConfigManager.WEBADMIN_CONN_STRING, true).ExecuteDataSet("stp_WAGetSettlementMaster", DateTime.Now, 'N');
                    if (dsSettlement != null && dsSettlement.Tables.Count > 0)
                    {
                        // Example: a load at 10:30 expires at 23:59:59 the same day, while a load
                        // in the last second of the day expires almost at once.
                        DateTime absoluteExpiration = System.DateTime.Now.Date + new TimeSpan(23, 59, 59);
                        HttpContext.Current.Cache.Add("SettlementDetails", dsSettlement, null, absoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.NotRemovable, null);
                    }

                }
                else
                {
                    dsSettlement = (DataSet)HttpContext.Current.Cache["SettlementDetails"];
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("CommonMethods.cs", "GetSettlementDetails", ex.Message.ToString());
            }
            return dsSettlement;
        }

        /// <summary>
        /// Builds ScripDetails XML with one Sequence element per row whose Status equals "Success"
        /// ignoring case; all other rows are skipped. The attributes are sISINCode from ISIN,
        /// nApprovedQty from Qty and nReqRefNo from RefNo.
        /// </summary>
        public static string CreateScripDetailsXML(DataTable dtScripDetails, bool bIsRevoke = false)
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                XmlNode docNode = doc.CreateNode(XmlNodeType.XmlDeclaration, string.Empty, string.Empty);
                doc.AppendChild(docNode);
                XmlNode ScripDetailsNode = doc.CreateNode(XmlNodeType.Element, "ScripDetails", string.Empty);
                for (int i = 0; i < dtScripDetails.Rows.Count; i++)
                {
                    if (Convert.ToString(dtScripDetails.Rows[i]["Status"]).ToUpper() == "Success".ToUpper())
                    {
                        XmlNode ScripDetails = doc.CreateNode(XmlNodeType.Element, "Sequence", string.Empty);
                        XmlAttribute ISIN = doc.CreateAttribute("sISINCode");
                        ISIN.Value = Convert.ToString(dtScripDetails.Rows[i]["ISIN"]);
                        ScripDetails.Attributes.Append(ISIN);

                        XmlAttribute Qty = doc.CreateAttribute("nApprovedQty");
                        // For a revoke the quantity is negated, so 50 becomes -50 and -50 becomes
                        // 50. Convert.ToInt32 throws on "12.5" or DBNull, which empties the whole
                        // result. Without a revoke, Qty is copied as text unchanged.
                        Qty.Value = bIsRevoke ? Convert.ToString(Convert.ToInt32(dtScripDetails.Rows[i]["Qty"]) * -1) : Convert.ToString(dtScripDetails.Rows[i]["Qty"]);
                        ScripDetails.Attributes.Append(Qty);

                        XmlAttribute ISINName = doc.CreateAttribute("nReqRefNo");
                        ISINName.Value = Convert.ToString(dtScripDetails.Rows[i]["RefNo"]);
                        ScripDetails.Attributes.Append(ISINName);

                        ScripDetailsNode.AppendChild(ScripDetails);
                    }
                }

                doc.AppendChild(ScripDetailsNode);

            }
            catch (Exception ex)
            {
                doc.RemoveAll();
                ErrorLog.WriteLog("CommonMethods.cs", "CreateScripXMDetailsXML", ex.Message.ToString());
            }
            return doc.InnerXml;
        }

        /// <summary>
        /// Builds records/detail XML from a block response array. blkStatus "04" marks a record
        /// Success, and anything else marks it Failure. RefNo comes from seqNo, both EDISRefNo and
        /// EDISTxnNo carry blkRefNo, sISINCode comes from isin, and BlkStatus repeats the raw
        /// status.
        /// </summary>
        public static string CreateEDISNSDLRespDetailsXML(JArray arrScripDetails)
        {
            XmlDocument doc = new XmlDocument();

            try
            {

                XmlNode docNode = doc.CreateNode(XmlNodeType.XmlDeclaration, string.Empty, string.Empty);
                doc.AppendChild(docNode);
                XmlNode recordsNode = doc.CreateNode(XmlNodeType.Element, "records", string.Empty);
                for (int i = 0; i < arrScripDetails.Count; i++)
                {
                    XmlNode detailNode = doc.CreateNode(XmlNodeType.Element, "detail", string.Empty);

                    XmlAttribute recStatus = doc.CreateAttribute("recStatus");
                    recStatus.Value = Convert.ToString(arrScripDetails[i]["blkStatus"]) == "04" ? "Success" : "Failure"; ;
                    detailNode.Attributes.Append(recStatus);

                    XmlAttribute statuscode = doc.CreateAttribute("statuscode");
                    // Status and error code are joined with a dash, so "04" and "E1" give "04-E1".
                    // A missing blkErrorCd leaves a trailing dash, as in "05-".
                    statuscode.Value = Convert.ToString(arrScripDetails[i]["blkStatus"]) + "-" + Convert.ToString(arrScripDetails[i]["blkErrorCd"]);
                    detailNode.Attributes.Append(statuscode);

                    XmlAttribute RefNo = doc.CreateAttribute("RefNo");
                    RefNo.Value = Convert.ToString(arrScripDetails[i]["seqNo"]);
                    detailNode.Attributes.Append(RefNo);

                    XmlAttribute EDISRefNo = doc.CreateAttribute("EDISRefNo");
                    EDISRefNo.Value = Convert.ToString(arrScripDetails[i]["blkRefNo"]);
                    detailNode.Attributes.Append(EDISRefNo);

                    XmlAttribute EDISTxnNo = doc.CreateAttribute("EDISTxnNo");
                    EDISTxnNo.Value = Convert.ToString(arrScripDetails[i]["blkRefNo"]);
                    detailNode.Attributes.Append(EDISTxnNo);

                    XmlAttribute ISINName = doc.CreateAttribute("sISINCode");
                    ISINName.Value = Convert.ToString(arrScripDetails[i]["isin"]);
                    detailNode.Attributes.Append(ISINName);

                    XmlAttribute BlkStatus = doc.CreateAttribute("BlkStatus");
                    BlkStatus.Value = Convert.ToString(arrScripDetails[i]["blkStatus"]);
                    detailNode.Attributes.Append(BlkStatus);

                    recordsNode.AppendChild(detailNode);
                }

                doc.AppendChild(recordsNode);

            }
            catch (Exception ex)
            {
                doc.RemoveAll();
                ErrorLog.WriteLog("CommonMethods.cs", "CreateEDISNSDLRespDetailsXML", ex.Message.ToString());
            }
            return doc.InnerXml;
        }
    }

}
