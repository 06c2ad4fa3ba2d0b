/*
 * Gathers static helpers for the business layer: text ciphers (hex XOR, AES/Rijndael, TripleDES,
 * HMAC-SHA256), contact-data conversion through IxviVio, stored-procedure lookups, a bulk load
 * between two databases, and an outbound JSON post. Compress, UnCompress and ConvertDataFormat all
 * read ConfigManager.USER_CONTACT_ENCRYPTION_MODE to choose an IxviVio.CryptoMode, so data written
 * under one setting must be read under the same setting. Many methods catch exceptions, log them
 * through ErrorLog and return an empty string, null or a fallback instead of throwing.
 * UpdateProductTypeNameFromDB writes static text fields on Constants that are shared across the
 * process.
 */
using FT.Constant;
using FT.Crypto;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace LORVETRO.GenericBL
{
    public static partial class GenericMethods
    {
        /// <summary>
        /// Reads the input as pairs of hex digits, XORs each byte with 111 and appends the
        /// resulting character; for example "0E" gives 14 ^ 111 = 97, which is 'a'. An odd trailing
        /// digit is ignored because the loop runs Length / 2 times. Invalid hex or a null input
        /// throws inside the try and returns the literal text "Error Occured", which callers
        /// receive as an ordinary string.
        /// </summary>
        public static string DecryptQueryString(string strUserId)
        {
            string sPlain = string.Empty;
            try
            {
                for (int i = 1; i <= strUserId.Length / 2; i++)
                {
                    byte key1 = Convert.ToByte(Convert.ToInt32(strUserId.Substring((i - 1) * 2, 2), 16));
                    byte key2 = Convert.ToByte(Convert.ToInt32(111));
                    int cipher = (key1 ^ key2);
                    sPlain += Convert.ToChar(cipher);
                }
            }
            catch (Exception)
            {
                return "Error Occured";
            }
            return sPlain;
        }

        /// <summary>
        /// Matches sData against the configured GenericConfigManager.BANKACCOUNTNO_REGEX pattern
        /// and builds a new Regex on every call. Without anchors in the pattern, a match anywhere
        /// in the string counts as success. There is no catch here, so a null sData raises
        /// ArgumentNullException from Regex.Match to the caller.
        /// </summary>
        public static bool IsValidBankAccountNo(string sData)
        {
                Regex objRegEx = new Regex(GenericConfigManager.BANKACCOUNTNO_REGEX);
                return objRegEx.Match(sData).Success;        	
        }

        /// <summary>
        /// Maps the configured mode 1 to AES and 2 to AESGCM; any other value, including 0, maps to
        /// PLAIN. The string is then passed to IxviVio.Compress. A failure is logged and returns
        /// null, so callers must check for null before storing the result.
        /// </summary>
        public static byte[] Compress(string str)
        {
            try
            {
                // The AES default is always overwritten by one of the three branches below.
                IxviVio.CryptoMode encType = IxviVio.CryptoMode.AES;
                if (ConfigManager.USER_CONTACT_ENCRYPTION_MODE == 1) { encType = IxviVio.CryptoMode.AES; }
                else if (ConfigManager.USER_CONTACT_ENCRYPTION_MODE == 2) { encType = IxviVio.CryptoMode.AESGCM; }
                else { encType = IxviVio.CryptoMode.PLAIN; }

                IxviVio oIxviVio = new IxviVio(encType);
                return oIxviVio.Compress(str);
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("GenericMethods.cs", "Compress", ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Uses the same mode mapping as Compress, so bytes produced by Compress decode only while
        /// the configured mode is unchanged. A failure is logged and returns an empty string rather
        /// than null.
        /// </summary>
        public static string UnCompress(byte[] data)
        {
            try
            {
                IxviVio.CryptoMode encType = IxviVio.CryptoMode.AES;
                if (ConfigManager.USER_CONTACT_ENCRYPTION_MODE == 1) { encType = IxviVio.CryptoMode.AES; }
                else if (ConfigManager.USER_CONTACT_ENCRYPTION_MODE == 2) { encType = IxviVio.CryptoMode.AESGCM; }
                else { encType = IxviVio.CryptoMode.PLAIN; }

                IxviVio oIxviVio = new IxviVio(encType);
                return oIxviVio.UnCompress(data);
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("GenericMethods.cs", "Uncompress", ex.ToString());
                return "";
            }
        }
        /// <summary>
        /// Always uses AES and ignores USER_CONTACT_ENCRYPTION_MODE, so the data it reads must have
        /// been produced in AES mode. A failure is logged and returns an empty string.
        /// </summary>
        public static string UnCompressMPIN(byte[] data)
        {
            try
            {
                IxviVio.CryptoMode encType = IxviVio.CryptoMode.AES;
                
                IxviVio oIxviVio = new IxviVio(encType);
                return oIxviVio.UnCompress(data);
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("GenericMethods.cs", "UnCompressMPIN", ex.ToString());
                return "";
            }
        }

        /// <summary>
        /// Re-encodes stored bytes from the mode named by encType into the currently configured
        /// mode. An encType of "0" means AES; any other string, including null, means AESGCM. The
        /// target mapping differs from Compress: 0 gives PLAIN, 1 gives AES and every other value
        /// gives AESGCM, so a setting of 3 yields AESGCM here but PLAIN in Compress.
        /// </summary>
        public static byte[] ConvertDataFormat(byte[] data, string encType)
        {
            byte[] returndata = data;

            try
            {
                IxviVio.CryptoMode fromEncType = (encType == "0" ? IxviVio.CryptoMode.AES : IxviVio.CryptoMode.AESGCM);

                IxviVio.CryptoMode toEncType = (ConfigManager.USER_CONTACT_ENCRYPTION_MODE == 0 ? IxviVio.CryptoMode.PLAIN : (ConfigManager.USER_CONTACT_ENCRYPTION_MODE == 1 ? IxviVio.CryptoMode.AES : IxviVio.CryptoMode.AESGCM));

                // An AESGCM source is not handed to IxviVio as AESGCM. It is first decrypted with
                // DecryptAES192 and the resulting text is treated as PLAIN ASCII bytes. When
                // DecryptAES192 returns null, the original bytes are read as ASCII text and
                // converted in their place. ASCII decoding turns any byte above 127 into '?', so
                // only ASCII content survives this path unchanged.
                if (fromEncType == IxviVio.CryptoMode.AESGCM)
                {
                    string strTemp = DecryptAES192(data, "AESGCM_KEY_PLACEHOLDER", "AESGCM_IV_PLACEHOLDER");
                    returndata = IxviVio.ConvertToFormat(Encoding.ASCII.GetBytes((strTemp == null ? Encoding.ASCII.GetString(data) : strTemp)), IxviVio.CryptoMode.PLAIN, toEncType);
                }
                else returndata = IxviVio.ConvertToFormat(data, fromEncType, toEncType);
            }
            catch (Exception ex)
            {
                // Returns null rather than the input bytes, even though returndata started as the
                // input, so a failed conversion loses the data unless the caller keeps its own
                // copy.
                ErrorLog.WriteLog("GenericMethods.cs", "ConvertDataFormat", ex.ToString());
                return null;
            }

            return returndata;
        }

        /// <summary>
        /// Runs stp_WAGetTemplateMaster with the template id against the web admin database and
        /// returns the first result table. It returns null when the DataSet is null, when it has no
        /// tables (Tables[0] throws and is caught), or on any logged exception.
        /// </summary>
        public static DataTable GetWATemplateMasterDetails(string strTemplateId)
        {
            DataTable dataTable = null;
            try
            {
                Database objDB = DatabaseFactory.CreateDatabase(GenericConfigManager.WEBADMIN_CONN_STRING, true);
                DataSet dtTemp = objDB.ExecuteDataSet("stp_WAGetTemplateMaster", strTemplateId);
                if (dtTemp != null)
                {
                    dataTable = dtTemp.Tables[0];
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("GenericMethods", "GetWATemplateMasterDetails", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
            }
            return dataTable;
        }


        /// <summary>
        /// Encrypts when cIdentifier is 'E', producing Base64 from UTF-8 text, and decrypts when it
        /// is 'D', turning Base64 back into UTF-8 text. Any other identifier returns an empty
        /// string. Any failure, such as bad Base64, a padding error from the wrong key or a null
        /// input, also returns an empty string without logging, so an empty result can mean either
        /// a failure or an empty plaintext.
        /// </summary>
        public static string AESEncodeDecode(string strOriginal, char cIdentifier, string strKey)
        {
            string strEncoded = string.Empty;
            RijndaelManaged cipher = new RijndaelManaged();
            try
            {
                cipher.Mode = CipherMode.CBC;
                cipher.Padding = PaddingMode.PKCS7;
                cipher.KeySize = 128;
                cipher.BlockSize = 128;
                byte[] key = UTF8Encoding.UTF8.GetBytes(strKey);
                // The key bytes are fitted into a fresh 16-byte array, and that same array becomes
                // both Key and IV. Both sides must therefore derive them from the same strKey.
                byte[] keyIV = new byte[16];
                int len = key.Length;
                // Keys longer than 16 bytes are cut to 16, and shorter ones are left zero-padded
                // because the new array starts at zero. For example, "abc" becomes 61 62 63
                // followed by 13 zero bytes.
                if (len > keyIV.Length) len = keyIV.Length;
                System.Array.Copy(key, keyIV, len);
                cipher.Key = keyIV;
                cipher.IV = keyIV;
                if (cIdentifier == 'E')
                {
                    ICryptoTransform encryptTransform = cipher.CreateEncryptor();
                    byte[] plainText = UTF8Encoding.UTF8.GetBytes(strOriginal);
                    strEncoded = Convert.ToBase64String(encryptTransform.TransformFinalBlock(plainText, 0, plainText.Length));
                }
                else if (cIdentifier == 'D')
                {
                    byte[] encryptedBytes = Convert.FromBase64String(strOriginal);
                    ICryptoTransform decryptTransform = cipher.CreateDecryptor();
                    byte[] decryptedBytes = decryptTransform.TransformFinalBlock(encryptedBytes, 0, encryptedBytes.Length);
                    strEncoded = Encoding.UTF8.GetString(decryptedBytes);
                }
            }
            catch
            {
                strEncoded = string.Empty;
            }
            finally
            {
                // Clear runs on both the success and the failure path and wipes the key material
                // held by the RijndaelManaged instance.
                if (cipher != null)
                {
                    cipher.Clear();
                    cipher = null;
                }
            }

            return strEncoded;
        }

        /// <summary>
        /// Runs stp_GetBankDetails on the PG database and returns sBankName from the first row. The
        /// result is an empty string when there are no rows, when the name is blank, or when an
        /// exception occurs; only the exception message is logged.
        /// </summary>
        public static string GetBankName(string sBankId)
        {
            string BankName = string.Empty;
            try
            {
                Database objDB = DatabaseFactory.CreateDatabase(GenericConfigManager.PG_CONN_STRING, true);
                DataSet DSBankDetails = objDB.ExecuteDataSet("stp_GetBankDetails", sBankId);

                if (DSBankDetails != null && DSBankDetails.Tables[0].Rows.Count > 0 && Convert.ToString(DSBankDetails.Tables[0].Rows[0]["sBankName"]) != string.Empty)
                {
                    BankName = Convert.ToString(DSBankDetails.Tables[0].Rows[0]["sBankName"]);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("CommonMethods.cs", "GetBankName", ex.Message);
            }
            return BankName;
        }

        /// <summary>
        /// Works like GetBankName but passes the manager version as a second procedure parameter
        /// and reads sProductName. Missing rows, a blank name or an error all yield an empty
        /// string.
        /// </summary>
        public static string GetProductName(string sProductId, string sMgrVersion)
        {
            string ProdName = string.Empty;
            try
            {
                Database objDB = DatabaseFactory.CreateDatabase(GenericConfigManager.PG_CONN_STRING, true);
                DataSet DsProdName = objDB.ExecuteDataSet("stp_GetProductName", sProductId, sMgrVersion);

                if (DsProdName != null && DsProdName.Tables[0].Rows.Count > 0 && Convert.ToString(DsProdName.Tables[0].Rows[0]["sProductName"]) != string.Empty)
                {
                    ProdName = Convert.ToString(DsProdName.Tables[0].Rows[0]["sProductName"]);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("CommonMethods.cs", "GetProductName", ex.Message);
            }
            return ProdName;
        }
        /// <summary>
        /// Looks up the page title or the error-message title for a page through a cached menu
        /// mapping. intTitleCode 1 selects sPageTitle; any other code selects sErrorMsgTitle. An
        /// unmapped page or any error leaves the default title in place.
        /// </summary>
        public static string GetTitleHeaderAndErrorMsgForNetNet(string strPageName, int intTitleCode)
        {
            string strTitle = "NetNet";  // This static message to be displayed, if the record fails to fetch.
            try
            {
                // Drops everything from the first '?', then keeps the text after the last '/' and
                // upper-cases it. For example, "/app/Orders/Book.aspx?id=5" becomes "BOOK.ASPX",
                // which must match a key in PAGEMENU_LIST.
                strPageName = strPageName.Contains("?") ? strPageName.Substring(0, strPageName.IndexOf("?")) : strPageName;
                strPageName = strPageName.Substring(strPageName.LastIndexOf("/") + 1).ToUpper();
                using DataView objDataView = new DataView(GenericConfigManager.TITLEHEADER_AND_ERRORMSG_DATA.Tables[0]);
                if (GenericConfigManager.PAGEMENU_LIST.ContainsKey(strPageName))
                {
                    // The mapped menu id is spliced into a DataView filter expression, so it must
                    // be a value the filter parser accepts for nMenuId. If no row matches, Rows[0]
                    // throws inside the try and the default title is returned.
                    objDataView.RowFilter = "nMenuId = " + GenericConfigManager.PAGEMENU_LIST[strPageName.ToUpper()];
                    strTitle = Convert.ToString(objDataView.ToTable().Rows[0][(intTitleCode == 1 ? "sPageTitle" : "sErrorMsgTitle")]);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("GenericMethods", "GetTitleHeaderAndErrorMsgForNetNet", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
            }

            return strTitle;
        }

        /// <summary>
        /// Resolves the local host name and returns its first IPv4 address as text. If there is no
        /// IPv4 address, FirstOrDefault gives null, ToString throws, and the logged exception
        /// leaves the result as an empty string.
        /// </summary>
        public static string GetServerIPAddress()
        {
            string strServerIPAddress = string.Empty;
            try
            {
                strServerIPAddress = Dns.GetHostEntry(Dns.GetHostName())
                                            .AddressList
                                            .Where(x => x.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                                            .FirstOrDefault().ToString();
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("GenericMethods", "GetServerIPAddress", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
            }
            return strServerIPAddress;
        }

        /// <summary>
        /// Fetches the manager row through GetODINManagerDetails and builds a SQL Server connection
        /// string from sDBIP, sDBName, sDBLoginId and the password decoded by DecryptPassword.
        /// GetManagerVersion then reads the version through that connection. The out value starts
        /// as the input IP and is replaced by sMappedManagerIP only after the version lookup
        /// succeeds. With no rows the method returns an empty string; on an exception it returns
        /// the fixed version string set in the catch block.
        /// </summary>
        public static string GetManagerVersionNoByIP(string strManagerIP, out string strMappedManagerIP)
        {
            string strMgrVersion = string.Empty;
            strMappedManagerIP = strManagerIP;
            try
            {
                DataTable dtManagerDetails = GetODINManagerDetails(strManagerIP);
                if (dtManagerDetails != null && dtManagerDetails.Rows.Count > 0)
                {
                    string strOrderResponseQueuePath = System.Convert.ToString(dtManagerDetails.Rows[0]["sOrderResponseQueuePath"]);
                    string strDBIP = System.Convert.ToString(dtManagerDetails.Rows[0]["sDBIP"]);
                    string strDBName = System.Convert.ToString(dtManagerDetails.Rows[0]["sDBName"]);
                    string strDBLogin = System.Convert.ToString(dtManagerDetails.Rows[0]["sDBLoginId"]);
                    string strDBPassword = DecryptPassword(System.Convert.ToString(dtManagerDetails.Rows[0]["sDBPassword"]));

                    strMgrVersion = GetManagerVersion("Server=" + strDBIP + ";DataBase=" + strDBName + ";Uid=" + strDBLogin + ";Pwd=" + strDBPassword);
                    strMappedManagerIP = System.Convert.ToString(dtManagerDetails.Rows[0]["sMappedManagerIP"]);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("GenericMethods", "GetManagerVersionNoByIP", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
                strMgrVersion = "10.0.0.5";
            }

            return strMgrVersion;
        }

        /// <summary>
        /// Runs the procedure for its side effect and discards the scalar result. Errors are logged
        /// and swallowed, so callers cannot tell whether the save happened.
        /// </summary>
        public static void SaveOtherStateCityToMasters(string strState, string strCity)
        {
            try
            {
                Database objDB = DatabaseFactory.CreateDatabase(GenericConfigManager.WEBADMIN_CONN_STRING, true);
                objDB.ExecuteScalar("stp_VTSSaveOtherStateCityToMasters", strState, strCity);
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("GenericMethods", "SaveOtherStateCityToMasters", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
            }
        }

        /// <summary>
        /// Returns the procedure's DataSet directly. Unlike most helpers here, it logs a failure
        /// and then rethrows it to the caller.
        /// </summary>
        public static DataSet SaveCountryForUser(string strUserId, string strCountryCode, string strIndicator)
        {
            try
            {
                Database objDB = DatabaseFactory.CreateDatabase(GenericConfigManager.WEBADMIN_CONN_STRING, true);
                return objDB.ExecuteDataSet("stp_VTSSaveDeleteCountryForUser", strUserId, strCountryCode, strIndicator);
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("GenericMethods", "SaveCountryForUser", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
                throw ex;
            }
        }

        /// <summary>
        /// Uses the caller's table when one is given; otherwise it loads stp_GetDynamicProductTypes
        /// from the read-only web admin database. For each known sDefaultProductType, the
        /// sDescription of the first matching row is copied into the matching static text field on
        /// Constants, which changes what every later reader in the process sees. A type with no row
        /// keeps its previous text. A DBNull description sets the field to null, because "as
        /// string" yields null for DBNull.
        /// </summary>
        public static void UpdateProductTypeNameFromDB(DataTable dtProductType = null)
        {
            try
            {
                DataSet ds = new DataSet();
                if (dtProductType == null)
                {
                    Database objWebAdminReadDB = DatabaseFactory.CreateDatabase(GenericConfigManager.WEBADMINREAD_CONN_STRING, true);
                    ds = objWebAdminReadDB.ExecuteDataSet("stp_GetDynamicProductTypes");
                }
                else
                {
                    // Merging into the empty DataSet lets both branches read the data uniformly as
                    // ds.Tables[0].
                    ds.Merge(dtProductType);
                }

                if (ds.Tables.Count > 0)
                {
                    DataTable dtProdTypeDesc = ds.Tables[0];
                    // Each lookup reuses selectedRows and takes only the first match, so duplicate
                    // rows for a product type after the first are ignored.
                    DataRow[] selectedRows = dtProdTypeDesc.Select("sDefaultProductType='MARGIN'");
                    if (selectedRows.Length > 0)
                        Constants.C_S_PRODUCTTYPE_MARGIN_TEXT = selectedRows[0]["sDescription"] as string;

                    selectedRows = null;
                    selectedRows = dtProdTypeDesc.Select("sDefaultProductType='DELIVERY'");
                    if (selectedRows.Length > 0)
                        Constants.C_S_PRODUCTTYPE_DELIVERY_TEXT = selectedRows[0]["sDescription"] as string;

                    selectedRows = null;
                    selectedRows = dtProdTypeDesc.Select("sDefaultProductType='MTF'");
                    if (selectedRows.Length > 0)
                        Constants.C_S_PRODUCTTYPE_MTF_TEXT = selectedRows[0]["sDescription"] as string;

                    selectedRows = null;
                    selectedRows = dtProdTypeDesc.Select("sDefaultProductType='MARGINPLUS'");
                    if (selectedRows.Length > 0)
                        Constants.C_S_PRODUCTTYPE_MP_TEXT = selectedRows[0]["sDescription"] as string;

                    selectedRows = null;
                    selectedRows = dtProdTypeDesc.Select("sDefaultProductType='PTST'");
                    if (selectedRows.Length > 0)
                        Constants.C_S_PRODUCTTYPE_PTST_TEXT = selectedRows[0]["sDescription"] as string;

                    selectedRows = null;
                    selectedRows = dtProdTypeDesc.Select("sDefaultProductType='INTRADAY'");
                    if (selectedRows.Length > 0)
                        Constants.C_S_PRODUCTTYPE_INTRADAY_TEXT = selectedRows[0]["sDescription"] as string;

                    selectedRows = null;
                    selectedRows = dtProdTypeDesc.Select("sDefaultProductType='CARRYFORWARD'");
                    if (selectedRows.Length > 0)
                        Constants.C_S_PRODUCTTYPE_CARRYFORWARD_TEXT = selectedRows[0]["sDescription"] as string;

                    selectedRows = null;
                    selectedRows = dtProdTypeDesc.Select("sDefaultProductType='AMO MARGIN'");
                    if (selectedRows.Length > 0)
                        Constants.C_S_PRODUCTTYPE_AMO_MARGIN_TEXT = selectedRows[0]["sDescription"] as string;

                    selectedRows = null;
                    selectedRows = dtProdTypeDesc.Select("sDefaultProductType='AMO DELIVERY'");
                    if (selectedRows.Length > 0)
                        Constants.C_S_PRODUCTTYPE_AMO_DELIVERY_TEXT = selectedRows[0]["sDescription"] as string;

                    selectedRows = null;
                    selectedRows = dtProdTypeDesc.Select("sDefaultProductType='AMO INTRADAY'");
                    if (selectedRows.Length > 0)
                        Constants.C_S_PRODUCTTYPE_AMO_INTRADAY_TEXT = selectedRows[0]["sDescription"] as string;

                    selectedRows = null;
                    selectedRows = dtProdTypeDesc.Select("sDefaultProductType='AMO CARRYFORWARD'");
                    if (selectedRows.Length > 0)
                        Constants.C_S_PRODUCTTYPE_AMO_CARRYFORWARD_TEXT = selectedRows[0]["sDescription"] as string;

                    #region OFS/Bracketorder
                    selectedRows = null;
                    selectedRows = dtProdTypeDesc.Select("sDefaultProductType='OFS'");
                    if (selectedRows.Length > 0)
                        Constants.C_S_PRODUCTTYPE_OFS_TEXT = selectedRows[0]["sDescription"] as string;

                    selectedRows = null;
                    selectedRows = dtProdTypeDesc.Select("sDefaultProductType='BRACKET ORDER'");
                    if (selectedRows.Length > 0)
                        Constants.BRACKET_ORDER_TEXT = selectedRows[0]["sDescription"] as string;
                    #endregion
                }

                #region For record only and future use.
                DataTable dtProductTypeODIN = new DataTable();
                dtProductTypeODIN.Columns.Add("OLD_NAME");
                dtProductTypeODIN.Columns.Add("NEW_NAME");
                dtProductTypeODIN.Columns.Add("INSTRUMENT");

                dtProductTypeODIN.Rows.Add("MARGIN", Constants.C_S_PRODUCTTYPE_MARGIN_TEXT, 1);
                dtProductTypeODIN.Rows.Add("DELIVERY", Constants.C_S_PRODUCTTYPE_DELIVERY_TEXT, 1);
                dtProductTypeODIN.Rows.Add("MTF", Constants.C_S_PRODUCTTYPE_MTF_TEXT, 1);
                dtProductTypeODIN.Rows.Add("MARGINPLUS", Constants.C_S_PRODUCTTYPE_MP_TEXT, 1);
                dtProductTypeODIN.Rows.Add("PTST", Constants.C_S_PRODUCTTYPE_PTST_TEXT, 1);
                dtProductTypeODIN.Rows.Add("INTRADAY", Constants.C_S_PRODUCTTYPE_INTRADAY_TEXT, 2);
                dtProductTypeODIN.Rows.Add("CARRYFORWARD", Constants.C_S_PRODUCTTYPE_CARRYFORWARD_TEXT, 2);
                dtProductTypeODIN.Rows.Add("AMO MARGIN", Constants.C_S_PRODUCTTYPE_AMO_MARGIN_TEXT, 1);
                dtProductTypeODIN.Rows.Add("AMO DELIVERY", Constants.C_S_PRODUCTTYPE_AMO_DELIVERY_TEXT, 1);
                dtProductTypeODIN.Rows.Add("AMO INTRADAY", Constants.C_S_PRODUCTTYPE_AMO_INTRADAY_TEXT, 1);
                dtProductTypeODIN.Rows.Add("AMO CARRYFORWARD", Constants.C_S_PRODUCTTYPE_AMO_CARRYFORWARD_TEXT, 1);

                #region OFS/Bracketorder
                dtProductTypeODIN.Rows.Add("OFS", Constants.C_S_PRODUCTTYPE_OFS_TEXT, 1);
                dtProductTypeODIN.Rows.Add("BRACKET ORDER", Constants.BRACKET_ORDER_TEXT, 1);
                #endregion
                #endregion
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Hashes the UTF-8 key with MD5 to get 16 bytes, which TripleDES uses as a two-part key,
        /// and decrypts in ECB mode with PKCS7 padding. The Base64 decode runs before the try, so
        /// malformed Base64 raises FormatException to the caller. Only failures in the decryption
        /// itself are logged and returned as an empty string.
        /// </summary>
        public static string DecryptTDES(string Message, string Key)
        {
            byte[] Results;
            System.Text.UTF8Encoding UTF8 = new System.Text.UTF8Encoding();
            MD5CryptoServiceProvider HashProvider = new MD5CryptoServiceProvider();
            byte[] TDESKey = HashProvider.ComputeHash(UTF8.GetBytes(Key)); // Get the security key.

            TripleDESCryptoServiceProvider TDESAlgorithm = new TripleDESCryptoServiceProvider();
            TDESAlgorithm.Key = TDESKey;  // Assign the security key.
            TDESAlgorithm.Mode = CipherMode.ECB;
            TDESAlgorithm.Padding = PaddingMode.PKCS7; // Should be the same padding mode as used for encryption.

            byte[] DataToDecrypt = Convert.FromBase64String(Message);

            try
            {
                ICryptoTransform Decryptor = TDESAlgorithm.CreateDecryptor();
                Results = Decryptor.TransformFinalBlock(DataToDecrypt, 0, DataToDecrypt.Length);
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("NetNetSession.cs", "Decrypt", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
                return string.Empty;

            }
            finally
            {
                // Runs on the early return from the catch as well, so the key material is cleared
                // on every path.
                TDESAlgorithm.Clear();
                HashProvider.Clear();
            }
            return UTF8.GetString(Results);
        }
        /// <summary>
        /// Mirror of DecryptTDES with the same MD5-derived key, ECB mode and PKCS7 padding, so its
        /// Base64 output decrypts there with the same Key string. There is no catch, so errors
        /// propagate after the finally clears both objects.
        /// </summary>
        public static string EncryptTDES(string Message, string Key)
        {
            byte[] Results;
            System.Text.UTF8Encoding UTF8 = new System.Text.UTF8Encoding();
            MD5CryptoServiceProvider HashProvider = new MD5CryptoServiceProvider();
            byte[] TDESKey = HashProvider.ComputeHash(UTF8.GetBytes(Key));

            TripleDESCryptoServiceProvider TDESAlgorithm = new TripleDESCryptoServiceProvider();
            TDESAlgorithm.Key = TDESKey;
            TDESAlgorithm.Mode = CipherMode.ECB;
            TDESAlgorithm.Padding = PaddingMode.PKCS7;

            byte[] DataToEncrypt = UTF8.GetBytes(Message);

            try
            {
                ICryptoTransform Encryptor = TDESAlgorithm.CreateEncryptor();
                Results = Encryptor.TransformFinalBlock(DataToEncrypt, 0, DataToEncrypt.Length);
            }
            finally
            {
                TDESAlgorithm.Clear();
                HashProvider.Clear();
            }
            return Convert.ToBase64String(Results);
        }

        /// <summary>
        /// Reads the index scrip master rows from the ODIN database and bulk-copies the first four
        /// columns of the first table into the staging table dbo.tbl_BulkPHOENIXIndexScripMaster on
        /// the web admin database. It then runs stp_WAInsertPHOENIXIndexScripMaster there; that
        /// procedure must run only after the bulk copy has finished writing. The source query runs
        /// before the try, so its failures reach the caller without being logged here.
        /// </summary>
        public static void InsertIndexScripMasterFromDB()
        {
            Database objWADB = DatabaseFactory.CreateDatabase(GenericConfigManager.WEBADMIN_CONN_STRING, true);
            Database objODInDB = DatabaseFactory.CreateDatabase(GenericConfigManager.ODIN_CONN_STRING, true);
            DataSet dsIndexScripMasterData = objODInDB.ExecuteDataSet("stp_ODINGetIndexScripMaster");
            System.Data.SqlClient.SqlConnection destinationConnection = null;

            try
            {
                // Skips both the copy and the procedure when the source returned no tables.
                if (dsIndexScripMasterData.Tables.Count > 0 && dsIndexScripMasterData.Tables[0] != null)
                {
                    SqlBulkCopy bulkCopy = new SqlBulkCopy(GenericConfigManager.WEBADMIN_CONN_STRING);
                    DataTable TblindexScripMasterData = dsIndexScripMasterData.Tables[0];
                    bulkCopy.DestinationTableName = "dbo.tbl_BulkPHOENIXIndexScripMaster";
                    // The columns are mapped by ordinal, so the source result must list its first
                    // four columns in the same order as the staging table.
                    bulkCopy.ColumnMappings.Add(new SqlBulkCopyColumnMapping(0, 0)); ////source table 0th column is mapped to destination table 0th column
                    bulkCopy.ColumnMappings.Add(new SqlBulkCopyColumnMapping(1, 1)); ////source table 1th column is mapped to destination table 1th column
                    bulkCopy.ColumnMappings.Add(new SqlBulkCopyColumnMapping(2, 2)); ////source table 2th column is mapped to destination table 2th column
                    bulkCopy.ColumnMappings.Add(new SqlBulkCopyColumnMapping(3, 3)); ////source table 3th column is mapped to destination table 3th column
                    // A timeout of 0 lets the copy run without a time limit, and rows are sent to
                    // the server in batches of 5000.
                    bulkCopy.BulkCopyTimeout = 0;
                    bulkCopy.BatchSize = 5000;
                    bulkCopy.WriteToServer(TblindexScripMasterData);
                    bulkCopy.Close();

                    string addCommand = "Exec stp_WAInsertPHOENIXIndexScripMaster";
                    destinationConnection = new System.Data.SqlClient.SqlConnection(GenericConfigManager.WEBADMIN_CONN_STRING);
                    destinationConnection.Open();
                    SqlCommand command = new SqlCommand(addCommand, destinationConnection);
                    // A CommandTimeout of 0 makes the procedure call wait indefinitely for
                    // completion.
                    command.CommandTimeout = 0;
                    command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("GenericMethods", "InsertIndexScripMasterFromDB", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
                throw ex;
            }
            finally
            {
                // Closes and disposes the connection only when it was opened, which covers the
                // case where the source returned no tables and the connection was never created.
                if (destinationConnection != null && destinationConnection.State != System.Data.ConnectionState.Closed)
                {
                    destinationConnection.Close();
                    destinationConnection.Dispose();
                }
            }

        }

        /// <summary>
        /// When PGReconcilation is true the key is Base64-decoded; otherwise it is the UTF-8 bytes
        /// of the string. Either way its length must be 16, 24 or 32 bytes, or the Key setter
        /// throws, and there is no catch here. The engine keeps its own generated IV. Sixteen zero
        /// bytes are placed before the plaintext, so DecryptData can use the first ciphertext block
        /// as the IV for the rest and recover the text without knowing the generated IV.
        /// </summary>
        public static string EncryptData(string textData, string Encryptionkey, bool PGReconcilation)
        {
            byte[] keyBytes;
            RijndaelManaged engine = new RijndaelManaged();
            engine.Mode = CipherMode.CBC;
            engine.Padding = PaddingMode.PKCS7;
            if (PGReconcilation)
            {
                //For PG reconcilation, decode the key as base64
                keyBytes = Convert.FromBase64String(Encryptionkey);
            }
            else
            {
                keyBytes = UTF8Encoding.UTF8.GetBytes(Encryptionkey);
            }
            byte[] iv = new byte[16];
            engine.Key = keyBytes;
            byte[] textDataBytes = UTF8Encoding.UTF8.GetBytes(textData);
            // Output size, for example: 5 text bytes plus the 16-byte prefix give 21 bytes, PKCS7
            // pads that to 32, and Base64 turns 32 bytes into 44 characters.
            byte[] cipherTextBytes = new byte[textDataBytes.Length + 16];
            System.Array.Copy(iv, 0, cipherTextBytes, 0, 16);
            System.Array.Copy(textDataBytes, 0, cipherTextBytes, 16, textDataBytes.Length);
            return Convert.ToBase64String(engine.CreateEncryptor().TransformFinalBlock(cipherTextBytes, 0, cipherTextBytes.Length));
        }

        /// <summary>
        /// Inverse of EncryptData. The first 16 decoded bytes become the IV and the remaining bytes
        /// are decrypted, which reproduces the text that followed the zero prefix. Input shorter
        /// than 16 bytes makes the data array length negative; that throws and, like any other
        /// failure, is logged and returns an empty string.
        /// </summary>
        public static string DecryptData(string EncryptedText, string Encryptionkey, bool PGReconcilation)
        {
            try
            {
                RijndaelManaged rEngine = new RijndaelManaged();
                rEngine.Mode = CipherMode.CBC;
                rEngine.Padding = PaddingMode.PKCS7;
                byte[] cipherText = Convert.FromBase64String(EncryptedText);
                byte[] keyBytes;
                if (PGReconcilation)
                {
                    // In reconciliation mode the incoming ciphertext is written to the error log
                    // before the key is decoded.
                    ErrorLog.WriteLog("CommonnMethods.cs", "PGReconcilation", EncryptedText);
                    //For PG reconcilation, decode the key as base64
                    keyBytes = Convert.FromBase64String(Encryptionkey);
                }
                else
                {
                    keyBytes = UTF8Encoding.UTF8.GetBytes(Encryptionkey);
                }

                byte[] iv = new byte[16];
                System.Array.Copy(cipherText, 0, iv, 0, iv.Length);
                rEngine.Key = keyBytes;
                rEngine.IV = iv;
                byte[] data = new byte[cipherText.Length - 16];
                System.Array.Copy(cipherText, 16, data, 0, data.Length);
                byte[] plainText;
                plainText = rEngine.CreateDecryptor().TransformFinalBlock(data, 0, data.Length);
                return UTF8Encoding.UTF8.GetString(plainText);
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("CommonnMethods.cs", "Error", ex.ToString());
                return "";
            }
            
            
        }

        /// <summary>
        /// Keys an HMAC-SHA256 with the salt and hashes the text, using Encoding.Default for both.
        /// Non-ASCII characters therefore hash according to the platform's default encoding. Any
        /// failure, such as a null argument, is logged and returns an empty string.
        /// </summary>
        public static string CalcHMACSHA256Hash(string plainText, string salt)
        {
            string sHashedValue = string.Empty;
            try
            {
                System.Text.Encoding encoding = System.Text.Encoding.Default;
                byte[] plainTextBytes = encoding.GetBytes(plainText);
                HMACSHA256 hmac = new HMACSHA256(encoding.GetBytes(salt));
                byte[] hmacBytes = hmac.ComputeHash(plainTextBytes);
                // Formats each byte as two lowercase hex digits, for example 0x0A as "0a", so the
                // 32-byte MAC becomes a 64-character string.
                sHashedValue = string.Join("", hmacBytes.ToList().Select(b => b.ToString("x2")).ToArray());
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("CommonMethods.cs", "CalcHMACSHA256Hash", ex.Message);
            }
            return sHashedValue;
        }

        /// <summary>
        /// Encrypt string using AES cipher mode CBC using PKCS7 padding.
        /// </summary>
        /// <param name="plainText">AES Plain text value</param>
        /// <param name="strKey">AES key value</param>
        /// <param name="strIV">AES IV value</param>
        /// <returns>AES encrypted value in Base64 string format</returns>
        public static string EncryptAES(string plainText, string strKey, string strIV)
        {
            // strKey must yield at least 32 ASCII bytes, because the copy below throws when it is
            // shorter; extra bytes are ignored. strIV must yield exactly 16 bytes to be accepted
            // as the AES IV. Plaintext is ASCII-encoded, so non-ASCII characters become '?'.
            // Failures are logged and return an empty string.
            string strEncryptedData = string.Empty;
            try
            {
                byte[] key = System.Text.Encoding.ASCII.GetBytes(strKey);
                byte[] iv = System.Text.Encoding.ASCII.GetBytes(strIV);

                Aes objEncryptionEngine = Aes.Create();
                objEncryptionEngine.Mode = CipherMode.CBC;
                // For example, a 40-character key contributes only its first 32 bytes, while a
                // 20-character key makes Array.Copy throw and the method returns an empty string.
                byte[] bytesKey = new byte[32];
                Array.Copy(key, 0, bytesKey, 0, 32);
                objEncryptionEngine.Key = bytesKey;
                objEncryptionEngine.IV = iv;

                System.IO.MemoryStream objMemStream = new System.IO.MemoryStream();
                ICryptoTransform objICryptoTransform = objEncryptionEngine.CreateEncryptor();

                CryptoStream objCryptoStream = new CryptoStream(objMemStream, objICryptoTransform, CryptoStreamMode.Write);
                byte[] bPlainText = System.Text.Encoding.ASCII.GetBytes(plainText);
                objCryptoStream.Write(bPlainText, 0, bPlainText.Length);
                // FlushFinalBlock writes the padded last block into the memory stream, which must
                // happen before ToArray reads the complete ciphertext.
                objCryptoStream.FlushFinalBlock();
                byte[] arrEncryptedBytes = objMemStream.ToArray();
                objMemStream.Close();
                objCryptoStream.Close();

                strEncryptedData = Convert.ToBase64String(arrEncryptedBytes, 0, arrEncryptedBytes.Length);
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("CommonMethods.cs", "EncryptAES", ex.Message);
            }
            return strEncryptedData;
        }

        /// <summary>
        /// De-crypt string using AES cipher mode CBC using PKCS7 padding.
        /// </summary>
        /// <param name="cipherText">AES encrypted Value</param>
        /// <param name="strKey">AES key value</param>
        /// <param name="strIV">AES IV value</param>
        /// <returns>AES un-encrypted value in plain Text</returns>
        public static string DecryptAES(string cipherText, string strKey, string strIV)
        {
            string strDecryptedValue = string.Empty;
            try
            {
                // Uses the same key and IV rules as EncryptAES, so the strKey and strIV pair used
                // to encrypt must be supplied here unchanged. A failure from bad Base64, a wrong
                // key or a padding error is logged and returns an empty string.
                byte[] key = System.Text.Encoding.ASCII.GetBytes(strKey);
                byte[] iv = System.Text.Encoding.ASCII.GetBytes(strIV);
                Aes objEncryptionEngine = Aes.Create();
                objEncryptionEngine.Mode = CipherMode.CBC;
                byte[] bytesKey = new byte[32];
                Array.Copy(key, 0, bytesKey, 0, 32);
                objEncryptionEngine.Key = bytesKey;
                objEncryptionEngine.IV = iv;

                System.IO.MemoryStream objMemStream = new System.IO.MemoryStream();
                ICryptoTransform objICryptoTransform = objEncryptionEngine.CreateDecryptor();
                CryptoStream objCryptoStream = new CryptoStream(objMemStream, objICryptoTransform, CryptoStreamMode.Write);
                try
                {
                    byte[] arrEncryptedBytes = Convert.FromBase64String(cipherText);
                    objCryptoStream.Write(arrEncryptedBytes, 0, arrEncryptedBytes.Length);
                    // FlushFinalBlock removes the padding and writes the last plaintext block,
                    // which must happen before the bytes are read. Bytes above 127 decode as '?'
                    // under ASCII.
                    objCryptoStream.FlushFinalBlock();
                    byte[] arrDecryptedBytes = objMemStream.ToArray();
                    strDecryptedValue = System.Text.Encoding.ASCII.GetString(arrDecryptedBytes, 0, arrDecryptedBytes.Length);
                }
                finally
                {
                    objMemStream.Close();
                    objCryptoStream.Close();
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("CommonMethods.cs", "DecryptAES", ex.Message);
            }
            return strDecryptedValue;
        }

        /// <summary>
        /// Serializes the dictionary to JSON and POSTs it to the configured third-party URL.
        /// ReqType "FW" or "FWCancel" goes to v1/UpdateFundWithdrawal; any other value goes to
        /// v1/UpdateFundTransfer. An empty URL setting is logged and the method returns without
        /// sending anything. Errors raised while sending are logged and swallowed.
        /// </summary>
        public static void PostFundTransferResponse(Dictionary<string, string> dictRequest, string ReqType)
        {
            try
            {
                string strRequest = string.Empty;
                strRequest = Newtonsoft.Json.JsonConvert.SerializeObject(dictRequest);

                if (PGConfigManager.PG_FUNDTRANSFER_RESPONSE_THIRDPARTY_URL.Length <= 0)
                {
                    ErrorLog.WriteLog("CommonMethods.cs", "PostFundTransferResponse", "PG_FUNDTRANSFER_RESPONSE_THIRDPARTY_URL is not configured.");
                    return;
                }

                string strReqURL = string.Empty;
                // Guarantees a trailing slash, so the later EndsWith checks always take the first
                // branch. For example, a configured base of x/api becomes
                // x/api/v1/UpdateFundTransfer.
                strReqURL = PGConfigManager.PG_FUNDTRANSFER_RESPONSE_THIRDPARTY_URL.EndsWith("/") ? PGConfigManager.PG_FUNDTRANSFER_RESPONSE_THIRDPARTY_URL : PGConfigManager.PG_FUNDTRANSFER_RESPONSE_THIRDPARTY_URL + "/";
                
                if(ReqType == "FW" || ReqType == "FWCancel")
				{
                    strReqURL = strReqURL.EndsWith("/") ? strReqURL + "v1/UpdateFundWithdrawal" : strReqURL + "/v1/UpdateFundWithdrawal";
                    ErrorLog.WriteLog("CommonMethod.cs", "PostFundTransferResponse", "ReqType :v1/UpdateFundWithdrawal" );
                }
                else
                {
                    strReqURL = strReqURL.EndsWith("/") ? strReqURL + "v1/UpdateFundTransfer" : strReqURL + "/v1/UpdateFundTransfer";
                }

                ErrorLog.WriteLog("CommonMethod.cs", "PostFundTransferResponse", "URL: " + strReqURL + " JSON Request : " + strRequest);

                HttpWebRequest httpRequest = null;
                // These ServicePointManager settings are process-wide and apply to every later web
                // request in the process. The += adds the customCertificateValidation handler once
                // more on each call.
                System.Net.ServicePointManager.ServerCertificateValidationCallback += new System.Net.Security.RemoteCertificateValidationCallback(customCertificateValidation);
                System.Net.ServicePointManager.Expect100Continue = true;
                System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                System.Net.ServicePointManager.DefaultConnectionLimit = 9999;

                httpRequest = (HttpWebRequest)WebRequest.Create(strReqURL);
                httpRequest.Method = "POST";
                httpRequest.ContentType = "application/json";
                httpRequest.Accept = "*/*";
                
                httpRequest.Proxy = null;

                // Writing the body to the request stream sends the JSON before the response is
                // requested.
                using (System.IO.StreamWriter writer = new System.IO.StreamWriter(httpRequest.GetRequestStream()))
                {
                    writer.Write(strRequest);
                    writer.Close();
                }

                // The response is requested on a background task and handled by
                // GetResponseCallBack, so this method returns without waiting. Errors while
                // receiving the response are not caught by the catch below.
                Task.Factory.StartNew(() =>
                {
                    return httpRequest.BeginGetResponse(new AsyncCallback(GetResponseCallBack), httpRequest);
                });
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("CommonMethods.cs", "PostFundTransferResponse", ex.Message);

                return;
            }
        }
    }
}
