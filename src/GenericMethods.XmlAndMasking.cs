/*
 * Static helpers that turn JSON arrays into XML strings (revoke requests, revoke responses,
 * brokerage legs and flat lists), mask personal values by a one-letter type code, hash and decrypt
 * strings, validate a signed JWT, and run stored procedures on the admin database for user
 * details, IVR reports and status, manager settings and a start-of-day session purge.
 * GetDataMaskValue is the masking entry point and hands each value to maskMP, maskEmail,
 * maskString or maskLastchar. Every method catches exceptions raised in its body and returns a
 * fallback instead of throwing: an empty string, an empty or null result set, false or -1. Callers
 * must therefore test for those values. The methods shown share no state and need no call order.
 */
using Microsoft.IdentityModel.Tokens;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IdentityModel.Tokens.Jwt;
using System.Net.Http;
using System.Security.Claims;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.IO;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Net.Mail;
using System.Net.Mime;
using log4net;
using System.Text.RegularExpressions;
using System.Net.Http.Headers;
using System.Xml.Linq;
namespace LORVETRO.GenericBL
{
    public static partial class GenericMethods
    {
        private static List<string> lstSpecialPans = new List<string>();
        private static string strSpecialPans = string.Empty;

        /// <summary>
        /// Decrypts AES-CBC ciphertext with the default padding, reads the plaintext back as ASCII
        /// and returns it, so bytes above 127 come back as question marks. A wrong key, corrupt
        /// data, a null argument or an oversize key or IV throws inside the try, is logged, and
        /// returns an empty string. An empty result therefore does not by itself show whether
        /// decryption ran.
        /// </summary>
        public static string DecryptAES192(byte[] baData, string strKey, string strIV)
        {
            string strData = string.Empty;
            try
            {
                Aes oAES = Aes.Create();
                oAES.Mode = CipherMode.CBC;
                byte[] baKey = Encoding.ASCII.GetBytes(strKey);
                byte[] baIV = Encoding.ASCII.GetBytes(strIV);
                byte[] baNewKey = new byte[24];
                byte[] baNewIV = new byte[16];
                // Copying into fixed 24- and 16-byte buffers pads short values with zero bytes, so
                // any key that gets past this point is 192 bits; a 16-character key becomes its 16
                // bytes followed by 8 zeros. A key longer than 24 bytes or an IV longer than 16
                // makes Array.Copy throw.
                Array.Copy(baKey, 0, baNewKey, 0, baKey.Length);
                Array.Copy(baIV, 0, baNewIV, 0, baIV.Length);
                oAES.Key = baNewKey;
                oAES.IV = baNewIV;
                MemoryStream msStream = new MemoryStream();
                ICryptoTransform oICryptoTransform = oAES.CreateDecryptor();
                CryptoStream csCryptoStream = new CryptoStream(msStream, oICryptoTransform, CryptoStreamMode.Write);
                try
                {
                    byte[] baPlainText = baData;
                    csCryptoStream.Write(baPlainText, 0, baPlainText.Length);
                    // FlushFinalBlock must run before ToArray so the last block is decrypted and
                    // its padding checked and stripped; without it the tail of the plaintext would
                    // be missing, and bad padding throws here.
                    csCryptoStream.FlushFinalBlock();
                    byte[] baClipherText = msStream.ToArray();
                    strData = Encoding.ASCII.GetString(baClipherText, 0, baClipherText.Length);
                }
                finally
                {
                    msStream.Close();
                    csCryptoStream.Close();
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("CommonMethods.cs", "DecryptAES192", ex.Message);
            }
            return strData;
        }

        /// <summary>
        /// method to create xml for scrip details to revoke XM
        /// </summary>
        /// <param name="arrScripDetails"></param>
        /// <returns></returns>
        public static string CreateRevokeXMDetailsXML(JArray arrScripDetails)
        {
            // Builds a ScripDetails root with one Item element per array entry, carrying only that
            // entry's ISIN as an attribute; other properties are ignored. An empty array gives the
            // declaration plus an empty root element.
            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                // The declaration is appended before anything else because XmlDocument accepts a
                // declaration only as its first child.
                XmlNode docNode = xmlDoc.CreateNode(XmlNodeType.XmlDeclaration, string.Empty, string.Empty);
                xmlDoc.AppendChild(docNode);
                XmlNode rootNode = xmlDoc.CreateNode(XmlNodeType.Element, "ScripDetails", String.Empty);
                for (int i = 0; i < arrScripDetails.Count; i++)
                {
                    XmlNode detailNode = xmlDoc.CreateNode(XmlNodeType.Element, "Item", String.Empty);
                    XmlAttribute attrISIN = xmlDoc.CreateAttribute("ISIN");
                    // Convert.ToString turns a missing ISIN property, which the indexer returns as
                    // null, into an empty attribute value instead of throwing.
                    attrISIN.Value = Convert.ToString(arrScripDetails[i]["ISIN"]);
                    detailNode.Attributes.Append(attrISIN);
                    rootNode.AppendChild(detailNode);
                }
                xmlDoc.AppendChild(rootNode);
            }
            catch (Exception ex)
            {
                // RemoveAll also drops the declaration and any items already built, so a null
                // array or a non-object entry makes the method return an empty string rather than
                // partial XML.
                xmlDoc.RemoveAll();
                ErrorLog.WriteLog("CommonMethods.cs", "CreateRevokeXMDetailsXML", ex.Message.ToString());
            }

            // InnerXml writes the declaration and the whole tree on one line without indentation.
            return xmlDoc.InnerXml;
        }

        /// <summary>
        /// method to create xml for scrip details to revoke EDIS
        /// </summary>
        /// <param name="arrScripDetails"></param>
        /// <returns></returns>
        public static string CreateEDISRevokeRespDetailsXML(JArray arrScripDetails)
        {
            // Builds a records root with one detail element per response entry. recStatus is
            // Success only when Status is exactly "0"; any other value, including a missing one,
            // gives Failure. Errorcode, RevocReqTxnId and RevocResTxnId are copied into
            // statuscode, EDISRefNo and EDISTxnNo.
            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                XmlNode docNode = xmlDoc.CreateNode(XmlNodeType.XmlDeclaration, string.Empty, string.Empty);
                xmlDoc.AppendChild(docNode);
                XmlNode rootNode = xmlDoc.CreateNode(XmlNodeType.Element, "records", String.Empty);
                for (int i = 0; i < arrScripDetails.Count; i++)
                {
                    XmlNode detailNode = xmlDoc.CreateNode(XmlNodeType.Element, "detail", String.Empty);
                    XmlAttribute attrRecStatus = xmlDoc.CreateAttribute("recStatus");
                    attrRecStatus.Value = Convert.ToString(arrScripDetails[i]["Status"]) == "0" ? "Success" : "Failure";
                    detailNode.Attributes.Append(attrRecStatus);
                    XmlAttribute attrErrorCode = xmlDoc.CreateAttribute("statuscode");
                    attrErrorCode.Value = Convert.ToString(arrScripDetails[i]["Errorcode"]);
                    detailNode.Attributes.Append(attrErrorCode);
                    XmlAttribute attrRefNo = xmlDoc.CreateAttribute("RefNo");
                    // RefNo is the text between the first and second capital Y of RevocReqTxnId:
                    // "ABCY123" gives "123" and "AYBYC" gives "B". If the id has no Y, element [1]
                    // does not exist and the exception clears the document, so one such entry
                    // empties the result for every entry.
                    string[] arrRevocReqTxnId = Convert.ToString(arrScripDetails[i]["RevocReqTxnId"]).Split('Y');
                    attrRefNo.Value = arrRevocReqTxnId[1];
                    detailNode.Attributes.Append(attrRefNo);
                    XmlAttribute attrEDISRefNo = xmlDoc.CreateAttribute("EDISRefNo");
                    attrEDISRefNo.Value = Convert.ToString(arrScripDetails[i]["RevocReqTxnId"]);
                    detailNode.Attributes.Append(attrEDISRefNo);
                    XmlAttribute attrEDISTxnNo = xmlDoc.CreateAttribute("EDISTxnNo");
                    attrEDISTxnNo.Value = Convert.ToString(arrScripDetails[i]["RevocResTxnId"]);
                    detailNode.Attributes.Append(attrEDISTxnNo);
                    rootNode.AppendChild(detailNode);
                }
                xmlDoc.AppendChild(rootNode);
            }
            catch (Exception ex)
            {
                // As in the other XmlDocument builders, clearing the document turns any failure
                // into an empty returned string.
                xmlDoc.RemoveAll();
                ErrorLog.WriteLog("CommonMethods.cs", "CreateScripXMDetailsXML", ex.Message.ToString());
            }

            return xmlDoc.InnerXml;
        }

        /// <summary>
        /// Turns an array of scalar values into a root element with one item element per value,
        /// each holding the value in an attribute of the given name. For example, ["A","B"] with
        /// names List, Row and Id gives a List element holding Row Id="A" and Row Id="B" after the
        /// declaration. The three names come from the caller and must be valid XML names, or
        /// creation throws and the result is empty.
        /// </summary>
        public static string CreateXMLFromArray(JArray arrData, string strRootElementname, string strItemElementName, string strItemAttrName)
        {
            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                XmlNode docNode = xmlDoc.CreateNode(XmlNodeType.XmlDeclaration, string.Empty, string.Empty);
                xmlDoc.AppendChild(docNode);
                XmlNode rootNode = xmlDoc.CreateNode(XmlNodeType.Element, strRootElementname, String.Empty);
                foreach (JToken token in arrData)
                {
                    // The string cast accepts scalar tokens such as strings, numbers and booleans
                    // but throws for objects and arrays, which empties the whole result.
                    var stringvariable = (string)token;

                    XmlNode detailNode = xmlDoc.CreateNode(XmlNodeType.Element, strItemElementName, String.Empty);
                    XmlAttribute attrName = xmlDoc.CreateAttribute(strItemAttrName);
                    attrName.Value = Convert.ToString(stringvariable);
                    detailNode.Attributes.Append(attrName);
                    rootNode.AppendChild(detailNode);
                }
                xmlDoc.AppendChild(rootNode);
            }
            catch (Exception ex)
            {
                xmlDoc.RemoveAll();
                ErrorLog.WriteLog("CommonMethods.cs", "CreateXMLFromArray", ex.Message.ToString());
            }

            return xmlDoc.InnerXml;
        }

        /// <summary>
        /// Service to clear all broassing session data on BOD log off time
        /// </summary>
        /// <param name="strApplication"></param>
        public static void CheckUpdateBODLogTime(string strApplication)
        {
            DataSet dsBODTime = new DataSet();
            // The flag starts at "1", so the purge runs only when the procedure's first cell is
            // exactly "0"; a null result or one with no tables leaves it at "1".
            string strFlag = "1";

            try
            {
                dsBODTime = DatabaseFactory.CreateDatabase(GenericConfigManager.WEBADMIN_CONN_STRING, true).ExecuteDataSet("stp_WACheckUpdateBODLogTime", strApplication);
                if (dsBODTime != null && dsBODTime.Tables.Count > 0)
                {
                    // Only the first column of the first row of the first table is read. A table
                    // with no rows throws here, and the exception is logged and skips the purge.
                    strFlag = Convert.ToString(dsBODTime.Tables[0].Rows[0][0]);
                }

                if (strFlag == "0")
                {
                    // The key pattern is URL-encoded before it goes into the deleteKeys query
                    // string, and the cache service base URL comes from configuration.
                    string cacheSessionReqUrl = ConfigManager.CACHE_SERVICE_URL + "deleteKeys?pattern=" + System.Web.HttpUtility.UrlEncode("*SESSION*");
                    // Request and response are logged only when the logging setting is exactly
                    // "ON"; the delete call itself runs either way.
                    if (ConfigManager.NETNETADMIN_REST_API_LOGGING == "ON")
                    {
                        ErrorLog.WriteLog("CommonMethods.cs ", "CheckUpdateBODLogTime", string.Format("CacheService Request URL: {0}", cacheSessionReqUrl));
                    }
                    // A null response is not treated as an error; it only suppresses the response
                    // log line.
                    NodeResponse responseData = RestClientHelper.Delete<NodeResponse>(cacheSessionReqUrl, false, null);
                    if (responseData != null && ConfigManager.NETNETADMIN_REST_API_LOGGING == "ON")
                    {
                        ErrorLog.WriteLog("CommonMethods.cs ", "CheckUpdateBODLogTime", string.Format("CacheService Response Status: {0} code: {1} mesage : {2}", responseData?.status, responseData?.code, responseData?.message));
                    }

                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("CommonMethods.cs", "CheckUpdateBODLogTime", ex.Message.ToString());
            }
        }

        /// <summary>
        /// Method to Mask data by type of data
        /// </summary>
        /// <param name="strData"></param>
        /// <param name="strType"></param>
        /// <returns></returns>
        public static string GetDataMaskValue(string strData, string strType)
        {
            string strMaskingData = strData;
            // Because isMaskingRequired is set to true, only the length test decides. An empty
            // string is returned unchanged; a null one throws on Length, is logged, and comes back
            // as null.
            bool isMaskingRequired = true;

            try
            {
                if (isMaskingRequired && strMaskingData.Length > 0)
                {
                    switch (strType)
                    {
                        case "M":// mobile
                            // Keeps the first two characters and overwrites the next six, so
                            // "9876543210" becomes "98xxxxxx10".
                            strMaskingData = maskMP(strData, 2, "xxxxxx");
                            break;

                        case "E": //email
                            strMaskingData = maskEmail(strData);
                            break;

                        case "P": //PAN
                            // Overwrites the first six characters, so "ABCDE1234F" becomes
                            // "xxxxxx234F".
                            strMaskingData = maskMP(strData, 0, "xxxxxx");
                            break;

                        case "S": //user string - ltp , pnl
                            strMaskingData = maskString(strData);
                            break;

                        case "D": // DOB
                            // Overwrites the first five characters; a value of five characters or
                            // fewer comes back as just "xxxxx".
                            strMaskingData = maskMP(strData, 0, "xxxxx");
                            break;

                        case "A": // Account
                            // Shows only the last four characters, so "123456789" becomes
                            // "xxxxx6789".
                            strMaskingData = maskLastchar(strData, 4);
                            break;

                        default:
                            // Any other code, including a null one, falls back to the same rule as
                            // S.
                            strMaskingData = maskString(strData);
                            break;
                    }
                }
                else
                {
                    strMaskingData = strData;
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("CommonMethods.cs", "GetDataMaskValue", ex.Message);
            }
            return strMaskingData;
        }

        /// <summary>
        /// Mask email
        /// </summary>
        /// <param name="email"></param>
        /// <returns></returns>
        public static string maskEmail(string email)
        {
            string strMaskingEmail = email;
            try
            {
                string userName = Regex.Match(strMaskingEmail, @"[^@]*").Value;
                if (userName.Length - 3 > 0)
                {
                    string strMask = "";
                    for (int i = 0; i < userName.Length - 3; i++)
                    {
                        strMask += "x";
                    }
                    // Substring(userName.Length - 1) starts at the last name character, so that
                    // character and everything from the @ on survive. The x run covers name
                    // positions 2 through length minus 2; for "abcdef" that is c, d and e.
                    strMaskingEmail = string.Format("{0}{1}{2}{3}", strMaskingEmail[0], strMaskingEmail[1], strMask, strMaskingEmail.Substring(userName.Length - 1));
                }
                else if (userName.Length - 3 == 0)
                {
                    strMaskingEmail = string.Format("{0}*{1}", strMaskingEmail[0], strMaskingEmail.Substring(2));
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("CommonMethods.cs", "maskEmail", ex.Message);
            }

            return strMaskingEmail;
        }

        /// <summary>
        /// Overwrites mask.Length characters starting at startIndex: it inserts the mask, then
        /// removes the same number of original characters that now follow it. Null or empty input
        /// returns an empty string. A startIndex past the end returns the value unchanged, and a
        /// negative one throws, is logged, and returns the value unchanged.
        /// </summary>
        public static string maskMP(string mobile, int startIndex, string mask)
        {
            if (string.IsNullOrEmpty(mobile))
            {
                return string.Empty;
            }

            string strMaskingString = mobile;
            try
            {
                int maskLength = mask.Length;

                if (mobile.Length >= startIndex)
                {
                    strMaskingString = mobile.Insert(startIndex, mask);

                    // After the insert the string is mobile.Length plus maskLength long, so this
                    // test equals mobile.Length >= startIndex + maskLength. It holds when enough
                    // original characters follow to remove a full mask-length run and keep the
                    // output the same length as the input.
                    if (strMaskingString.Length >= (startIndex + (maskLength * 2)))
                    {
                        strMaskingString = strMaskingString.Remove(startIndex + maskLength, maskLength);
                    }
                    else
                    {
                        // Otherwise every original character after the mask is dropped, so the
                        // output can be longer than the input: "1234" with index 2 and "xxxxxx"
                        // becomes "12xxxxxx".
                        strMaskingString = strMaskingString.Remove(startIndex + maskLength, strMaskingString.Length - (startIndex + maskLength));
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("CommonMethods.cs", "maskMP", ex.Message);
            }

            return strMaskingString;
        }

        /// <summary>
        /// Replaces all but the last lChar characters with x; for example "abcdef" with 2 gives
        /// "xxxxef". A one-character value is returned unchanged. A value exactly lChar long comes
        /// back unmasked because no x is added. A shorter value makes Substring throw on a negative
        /// start, which is logged and returns the original, and null is logged and returned as
        /// null.
        /// </summary>
        public static string maskLastchar(string strData, int lChar)
        {
            string strMaskingString = strData;
            try
            {
                if ((strData.Length - 1) > 0)
                {
                    string strMask = "";
                    for (int i = 0; i < (strData.Length - lChar); i++)
                    {
                        strMask += "x";
                    }
                    strMaskingString = string.Format("{0}{1}", strMask, strMaskingString.Substring(strData.Length - (lChar)));

                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("CommonMethods.cs", "maskLastchar", ex.Message);
            }

            return strMaskingString;
        }

        /// <summary>
        /// Applies the maskEmail rule to the whole value. Above three characters, the first two and
        /// the last stay and the rest become x, so "123456" becomes "12xxx6". Exactly three
        /// characters become first, asterisk, third, so "abc" becomes "a*c". Shorter values are
        /// returned unchanged, and null is logged and returned as null.
        /// </summary>
        public static string maskString(string strData)
        {
            string strMaskingString = strData;
            try
            {
                if ((strData.Length - 3) > 0)
                {
                    string strMask = "";
                    for (int i = 0; i < (strData.Length - 3); i++)
                    {
                        strMask += "x";
                    }
                    strMaskingString = string.Format("{0}{1}{2}{3}", strMaskingString[0], strMaskingString[1], strMask, strMaskingString.Substring(strData.Length - (1)));
                }
                else if ((strData.Length - 3) == 0)
                {
                    strMaskingString = string.Format("{0}*{1}", strMaskingString[0], strMaskingString.Substring(2));
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("CommonMethods.cs", "maskString", ex.Message);
            }

            return strMaskingString;
        }

        /// <summary>
        /// Hashes the UTF-8 bytes of the input with MD5 and returns the 16-byte digest as 32
        /// lowercase hex characters, with BitConverter's dashes removed. Null input throws inside
        /// GetBytes, is logged, and yields an empty string.
        /// </summary>
        public static string CreateMD5(string strInput)
        {
            string strEncryptPass = string.Empty;
            try
            {
                byte[] origBytes = new UTF8Encoding().GetBytes(strInput);

                strEncryptPass = BitConverter.ToString(((HashAlgorithm)CryptoConfig.CreateFromName("MD5")).ComputeHash(origBytes)).Replace("-", string.Empty).ToLower();
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("CommonMethods.cs", "CreateMD5", ex.Message);
            }
            return strEncryptPass;
        }

        /// <summary>
        /// Get user details from webadmin DB by userid and groupid
        /// </summary>
        /// <param name="strUserId"></param>
        /// <param name="strGroupId"></param>
        /// <returns></returns>
        public static DataSet GetUserBasicDetails(string strUserId, string strGroupId)
        {
            // A failure is logged and the freshly created empty DataSet is returned, not null, so
            // callers should test the table count rather than null.
            DataSet dsData = new DataSet();
            try
            {
                dsData = DatabaseFactory.CreateDatabase(GenericConfigManager.WEBADMIN_CONN_STRING, true).ExecuteDataSet("stp_WAGetUserBasicDetails", strUserId, strGroupId);
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("CommonMethods.cs", "GetUserBasicDetails", ex.Message);
            }

            return dsData;
        }
        /// <summary>
        /// Decode and get the JWT payload data
        /// </summary>
        /// <param name="token"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static JwtPayload GetJwtTokenPayload(string token, string key = "")
        {
            // Returns the payload only if the token validates. Its signature must check against a
            // symmetric key built from the UTF-8 bytes of key, and its lifetime must be current,
            // while issuer and audience are not checked. Any failure, such as a bad signature, an
            // expired token, a malformed string or an unusable key, is logged and returns null.
            JwtSecurityToken objJwtToken = null;

            try
            {
                //Encode Secret key
                byte[] secretKey = Encoding.UTF8.GetBytes(key);

                //Convert string authcode to jwtsecuritytoken object
                JwtSecurityTokenHandler handler = new JwtSecurityTokenHandler();
                // A ClockSkew of zero removes the library's default five-minute tolerance, so a
                // token is rejected the moment it expires or before its not-before time.
                TokenValidationParameters validations = new TokenValidationParameters
                {
                    ValidateLifetime = true,
                    ValidateIssuer = false,
                    ValidateAudience = false,
                    IssuerSigningKey = new SymmetricSecurityKey(secretKey),
                    ClockSkew = TimeSpan.Zero
                };
                handler.ValidateToken(token, validations, out SecurityToken objValidatedToken);
                objJwtToken = (JwtSecurityToken)objValidatedToken;
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("CommonMethods.cs", "GetJwtTokenPayload", ex.Message);
            }
            return objJwtToken?.Payload;
        }

        public static DataTable GetODINManagerDetails()
        {
            // Returns the first table from stp_GetOdinManagerSettings. It returns null when the
            // call fails or yields no tables, because Tables[0] then throws and is caught. This
            // method logs through the overload that takes the exception and the stack-trace
            // setting.
            DataTable dtData = null;
            try
            {
                DataSet sdsData = null;
                sdsData = DatabaseFactory.CreateDatabase(GenericConfigManager.WEBADMIN_CONN_STRING, true).ExecuteDataSet("stp_GetOdinManagerSettings");
                if (sdsData != null)
                {
                    dtData = sdsData.Tables[0];
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("GenericMethods", "GetODINManagerDetails", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
            }

            return dtData;
        }

        public static string CreateXMLString(JArray arrData, string strRootElementname, string strItemElementName)
        {
            string strXMLString = "";

            try
            {
                if (arrData == null || arrData.Count == 0)
                {
                    ErrorLog.WriteLog("CommonMethods.cs", "CreateXMLString", "Array data is null");
                }
                else if (string.IsNullOrWhiteSpace(strRootElementname))
                {
                    ErrorLog.WriteLog("CommonMethods.cs", "CreateXMLString", "XML string Root element Name is null");
                }
                else
                {
                    XElement objOrders = new XElement(strRootElementname);

                    // The JObject loop variable casts each entry, so a scalar or array entry
                    // throws, and so does a property name that is not a valid XML name; either one
                    // empties the whole result.
                    foreach (JObject o in arrData)
                    {
                        XElement objOrder = new XElement(strItemElementName);
                        foreach (JProperty p in o.Properties())
                        {
                            objOrder.Add(new XAttribute(p.Name, p.Value));
                        }
                        objOrders.Add(objOrder);
                    }
                    // XElement.ToString puts child elements on separate indented lines, whereas
                    // the other builders return InnerXml on a single line.
                    strXMLString = objOrders.ToString();
                }
            }
            catch (Exception ex)
            {
                strXMLString = "";
                ErrorLog.WriteLog("CommonMethods.cs", "CreateXMLString", ex.Message.ToString());
            }

            return strXMLString;
        }

        /// <summary>
        /// method to create Brokarage xml
        /// </summary>
        /// <param name="arrLegDetails"></param>
        /// <returns></returns>
        public static string CreateBrokerageXML(JArray arrLegDetails)
        {
            // Builds an OrderLegs root with one LegDetails element per leg. LegIndicator,
            // MarketSegmentId, Series, ProductType, TransactionType, Quantity, Price and
            // PriceLocator are copied into attributes, and sInstrumentName is derived. Missing
            // properties become empty attributes, except Instrument: its absence throws on
            // ToString and empties the whole result.
            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                XmlNode docNode = xmlDoc.CreateNode(XmlNodeType.XmlDeclaration, string.Empty, string.Empty);
                xmlDoc.AppendChild(docNode);
                XmlNode rootNode = xmlDoc.CreateNode(XmlNodeType.Element, "OrderLegs", String.Empty);
                for (int i = 0; i < arrLegDetails.Count; i++)
                {
                    XmlNode detailNode = xmlDoc.CreateNode(XmlNodeType.Element, "LegDetails", String.Empty);

                    XmlAttribute attrIndicator = xmlDoc.CreateAttribute("nLegIndicator");
                    attrIndicator.Value = Convert.ToString(arrLegDetails[i]["LegIndicator"]);
                    detailNode.Attributes.Append(attrIndicator);

                    XmlAttribute attrMarketSegmentId = xmlDoc.CreateAttribute("nMarketSegmentId");
                    attrMarketSegmentId.Value = Convert.ToString(arrLegDetails[i]["MarketSegmentId"]);
                    detailNode.Attributes.Append(attrMarketSegmentId);

                    XmlAttribute attrSeries = xmlDoc.CreateAttribute("sSeries");
                    attrSeries.Value = Convert.ToString(arrLegDetails[i]["Series"]);
                    detailNode.Attributes.Append(attrSeries);

                    XmlAttribute attrProductType = xmlDoc.CreateAttribute("sProductType");
                    attrProductType.Value = Convert.ToString(arrLegDetails[i]["ProductType"]);
                    detailNode.Attributes.Append(attrProductType);

                    XmlAttribute attrTransactionType = xmlDoc.CreateAttribute("nTransactionType");
                    attrTransactionType.Value = Convert.ToString(arrLegDetails[i]["TransactionType"]);
                    detailNode.Attributes.Append(attrTransactionType);

                    XmlAttribute attrQuantity = xmlDoc.CreateAttribute("nQuantity");
                    attrQuantity.Value = Convert.ToString(arrLegDetails[i]["Quantity"]);
                    detailNode.Attributes.Append(attrQuantity);

                    XmlAttribute attrPrice = xmlDoc.CreateAttribute("nPrice");
                    attrPrice.Value = Convert.ToString(arrLegDetails[i]["Price"]);
                    detailNode.Attributes.Append(attrPrice);

                    XmlAttribute attrInstrument = xmlDoc.CreateAttribute("sInstrumentName");
                    // Only the first three characters are kept, and only when they read FUT or OPT
                    // in any case; the original casing survives. So "OPTIDX" gives "OPT", "futstk"
                    // gives "fut", and "EQ" or "FU" give an empty string.
                    string strInstrument = (arrLegDetails[i]["Instrument"]).ToString();
                    if (strInstrument != "")
                    {
                        string strTrimmed = "";
                        strTrimmed = strInstrument.Substring(0, Math.Min(3, strInstrument.Length));
                        strInstrument = (strTrimmed.ToUpper() == "FUT" || strTrimmed.ToUpper() == "OPT") ? strTrimmed : "";
                    }
                    attrInstrument.Value = strInstrument;
                    detailNode.Attributes.Append(attrInstrument);

                    XmlAttribute attrCVF = xmlDoc.CreateAttribute("nCVF");
                    // nCVF takes its value from the PriceLocator property of the leg.
                    attrCVF.Value = Convert.ToString(arrLegDetails[i]["PriceLocator"]);
                    detailNode.Attributes.Append(attrCVF);

                    rootNode.AppendChild(detailNode);
                }

                xmlDoc.AppendChild(rootNode);
            }
            catch (Exception ex)
            {
                xmlDoc.RemoveAll();
                ErrorLog.WriteLog("CommonMethods.cs", "CreateBrokerageXML", ex.Message.ToString());
            }

            return xmlDoc.InnerXml;
        }

        /// <summary>
        /// Passes the filters to stp_GetIVRReport positionally, uppercasing the dealer and user ids
        /// first. Page number and page size both default to 1, so callers wanting more rows per
        /// page must pass nRecPerPage. A null dealer or user id throws on ToUpper; that or any
        /// database error is logged and returns an empty DataSet.
        /// </summary>
        public static DataSet GetIVRReport(string strGroupId, string strDealerId, string strUserId, string strCallStatus, string strCallFromDate, string strCallToDate, int nPageNo = 1, int nRecPerPage = 1)
        {
            DataSet dsData = new DataSet();
            try
            {
                dsData = DatabaseFactory.CreateDatabase(GenericConfigManager.WEBADMIN_CONN_STRING, true).ExecuteDataSet("stp_GetIVRReport", strGroupId, strDealerId.ToUpper(), strUserId.ToUpper(), strCallStatus, strCallFromDate, strCallToDate, nPageNo, nRecPerPage);
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("CommonMethods.cs", "GetIVRReport", ex.Message);
            }

            return dsData;
        }

        /// <summary>
        /// The scalar is unboxed directly as int, so the procedure must return an int value:
        /// nonzero gives true and zero gives false. A null result, a value of any other type or a
        /// database error lands in the catch and returns false.
        /// </summary>
        public static bool GetIVRStatus()
        {
            bool flag = false;
            try
            {
                flag = Convert.ToBoolean((int)DatabaseFactory.CreateDatabase(GenericConfigManager.WEBADMIN_CONN_STRING, true).ExecuteScalar("stp_GetIVRStatus"));
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("CommonMethods.cs", "GetIVRStatus", ex.Message);
            }

            return flag;
        }

        /// <summary>
        /// Runs the procedure only for its effect and ignores the returned scalar. Errors are
        /// logged and swallowed, so the caller cannot tell whether the status changed.
        /// </summary>
        public static void SetIVRStatus(string sStatus)
        {
            try
            {
                DatabaseFactory.CreateDatabase(GenericConfigManager.WEBADMIN_CONN_STRING, true).ExecuteScalar("stp_SetIVRStatus", sStatus);
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("CommonMethods.cs", "SetIVRStatus", ex.Message);
            }
        }

        /// <summary>
        /// The whole list goes to stp_IVRDisconnectUsers as a single string argument, so its format
        /// must match what that procedure reads; failures are only logged.
        /// </summary>
        public static void DisconnectIVRUsers(string sUserList)
        {
            try
            {
                DatabaseFactory.CreateDatabase(GenericConfigManager.WEBADMIN_CONN_STRING, true).ExecuteScalar("stp_IVRDisconnectUsers", sUserList);
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("CommonMethods.cs", "DisconnectIVRUsers", ex.Message);
            }
        }

        /// <summary>
        /// Like the other IVR setters, it swallows and logs any error, so a failed move shows only
        /// in the log.
        /// </summary>
        public static void MoveIVRStatusCallData()
        {
            try
            {
                DatabaseFactory.CreateDatabase(GenericConfigManager.WEBADMIN_CONN_STRING, true).ExecuteScalar("stp_MoveStatusCallData");
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("CommonMethods.cs", "MoveIVRStatusCallData", ex.Message);
            }
        }

        /// <summary>
        /// Translates a segment id into its mapped value, most of which are powers of two; several
        /// pairs differ by one, such as 2048 and 2049. For example, 3 maps to 8, 5 to 16, and 9 and
        /// 10 to 256 and 257. Some inputs, including 1, 2, 4, 2048 and 268435456, map to
        /// themselves. Passing a mapped value back in does not in general return it: 8, the result
        /// for 3, is itself an input and maps to 128.
        /// </summary>
        public static int GetMappedMarketSegmentId(int iMarketSegmentId)
        {
            int iMappedMarketSegmentId;
            try
            {
                if (iMarketSegmentId == 1)
                {
                    iMappedMarketSegmentId = 1;// NSE FO
                }
                else if (iMarketSegmentId == 2)
                {
                    iMappedMarketSegmentId = 2;// NSE CM
                }
                else if (iMarketSegmentId == 36)
                {
                    iMappedMarketSegmentId = 67108864;// NSE FO USDINR - 67108864
                }
                else if (iMarketSegmentId == 3)
                {
                    iMappedMarketSegmentId = 8;// NSX CM
                }
                else if (iMarketSegmentId == 4)
                {
                    iMappedMarketSegmentId = 4;// BSE CM
                }
                else if (iMarketSegmentId == 5)
                {
                    iMappedMarketSegmentId = 16;// BSE FO
                }
                else if (iMarketSegmentId == 6)
                {
                    iMappedMarketSegmentId = 32;// MCX FO
                }
                else if (iMarketSegmentId == 7)
                {
                    iMappedMarketSegmentId = 64;// NCDEX FO - CM removed from segment
                }
                else if (iMarketSegmentId == 8)
                {
                    iMappedMarketSegmentId = 128;// US ISLAMIC
                }
                else if (iMarketSegmentId == 9)
                {
                    iMappedMarketSegmentId = 256;// INTERNATIONAL
                }
                else if (iMarketSegmentId == 10)
                {
                    iMappedMarketSegmentId = 257;// USA CM
                }
                else if (iMarketSegmentId == 11)
                {
                    iMappedMarketSegmentId = 1024;//COMMODITY SPOT
                }
                else if (iMarketSegmentId == 12)
                {
                    iMappedMarketSegmentId = 1025; //USA-CURRENCY SPOT
                }
                else if (iMarketSegmentId == 13)
                {
                    iMappedMarketSegmentId = 2048; //CURRENCY OPTION
                }
                else if (iMarketSegmentId == 14)
                {
                    iMappedMarketSegmentId = 2049; // USA-CURRENCY OPTION
                }
                else if (iMarketSegmentId == 38)
                {
                    iMappedMarketSegmentId = 268435456; // MCX Energy - 268435456
                }
                else if (iMarketSegmentId == 39)
                {
                    iMappedMarketSegmentId = 268435457; // USA - MCX Energy - 268435457
                }
                else if (iMarketSegmentId == 15)
                {
                    iMappedMarketSegmentId = 512;//NSE-FO LIVE
                }
                else if (iMarketSegmentId == 16)
                {
                    iMappedMarketSegmentId = 4096;//NSE-CM LIVE
                }
                else if (iMarketSegmentId == 17)
                {
                    iMappedMarketSegmentId = 8192; //USA NSE CURRENCY FUTURE
                }
                else if (iMarketSegmentId == 18)
                {
                    iMappedMarketSegmentId = 16384;//USA NSE CURRENCY OPTION
                }
                else if (iMarketSegmentId == 25)
                {
                    iMappedMarketSegmentId = 262144; //US CURRENCY CD OPTIONS
                }
                else if (iMarketSegmentId == 26)
                {
                    iMappedMarketSegmentId = 262145; //US CURRENCY CD OPTIONS OPTION
                }
                else if (iMarketSegmentId == 21)
                {
                    iMappedMarketSegmentId = 65536; // US CURRENCYALL  FUTURE
                }
                else if (iMarketSegmentId == 22)
                {
                    iMappedMarketSegmentId = 65537; // US CURRENCYALL  OPTION
                }
                else if (iMarketSegmentId == 19)
                {
                    iMappedMarketSegmentId = 32768; //US CURRENCYEX FUTURE
                }
                else if (iMarketSegmentId == 20)
                {
                    iMappedMarketSegmentId = 32769; //US CURRENCYEX OPTION
                }
                else if (iMarketSegmentId == 40)
                {
                    iMappedMarketSegmentId = 16385; //US NSE CURRENCY EXCHANNEL
                }
                else if (iMarketSegmentId == 33)
                {
                    iMappedMarketSegmentId = 536870912; // USA NSE MCX FUTURE==546
                }
                else if (iMarketSegmentId == 31)
                {
                    iMappedMarketSegmentId = 524288; //US MCX FUTURE
                }
                else if (iMarketSegmentId == 32)
                {
                    iMappedMarketSegmentId = 1048576; //US MCX OPTION
                }
                else if (iMarketSegmentId == 37)
                {
                    iMappedMarketSegmentId = 134217728; //USANSE MCX OPTION == // 550
                }
                else if (iMarketSegmentId == 27)
                {
                    iMappedMarketSegmentId = 2097152; // US MCX MCXCOMEX  FUTURE
                }
                else if (iMarketSegmentId == 28)
                {
                    iMappedMarketSegmentId = 2097153; // US MCX MCXCOMEX  OPTION
                }
                else if (iMarketSegmentId == 2048)
                {
                    iMappedMarketSegmentId = 2048;//CURRENCY OPTION
                }
                else if (iMarketSegmentId == 268435456)
                {
                    iMappedMarketSegmentId = 268435456;//MCX Energy
                }
                else if (iMarketSegmentId == 34)
                {
                    iMappedMarketSegmentId = 8388608;// Uganda - 8388608
                }
                else if (iMarketSegmentId == 521)//MarketSegmentId= 521 for NSE CURRENCY FUTURE & OPTION
                {
                    iMappedMarketSegmentId = 521;
                }
                else if (iMarketSegmentId == 4102)//MarketSegmentId= 4102 for MCX CURRENCY FUTURE & OPTION
                {
                    iMappedMarketSegmentId = 4102;
                }
                else if (iMarketSegmentId == 268438528)//MarketSegmentId= 268438528 for MCX FUTURE & OPTION
                {
                    iMappedMarketSegmentId = 268438528;
                }
                else
                {
                    // Any id not listed, including 0 and negatives, gives -1 rather than an
                    // exception, so callers must check for it; the catch also returns -1 without
                    // logging.
                    iMappedMarketSegmentId = -1;
                }
            }
            catch (Exception)
            {
                iMappedMarketSegmentId = -1;
            }
            return iMappedMarketSegmentId;
        }

    }

}
