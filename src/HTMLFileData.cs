/*
 * Reads a whole file into a string, either through a Rijndael decryptor (ReadEncryptedFile) or as
 * plain text (ReadFile). Each method logs any exception and returns an empty string rather than
 * throwing, and closes its readers and streams in a finally block.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace LORVETRO.GenericBL
{
    public static class HTMLFileData
    {
        /// <summary>
        /// The key string is converted with UnicodeEncoding (UTF-16, two bytes per character) and
        /// used as both key and IV. Rijndael.Create defaults to a 16-byte block, so the byte count
        /// must be a valid key length and also equal 16, or CreateDecryptor throws and the method
        /// returns "".
        /// </summary>
        public static string ReadEncryptedFile(string sPath)
        {
            string strKeyString = "KEY_HERE";
            string strHTMLScript = "";
            FileStream fsEncryptionStream = null;
            StreamReader srEncryptionReader = null;
            CryptoStream csDecryptStreamReader = null;
            try
            {
                Rijndael rijEncryptScript = Rijndael.Create();
                // OpenOrCreate means a missing path creates an empty file instead of throwing
                // FileNotFoundException.
                fsEncryptionStream = File.Open(sPath, FileMode.OpenOrCreate);
                System.Text.UnicodeEncoding uniEncoding = new System.Text.UnicodeEncoding();
                Byte[] bIV = uniEncoding.GetBytes(strKeyString);
                csDecryptStreamReader = new CryptoStream(fsEncryptionStream, rijEncryptScript.CreateDecryptor(bIV, bIV), CryptoStreamMode.Read);
                srEncryptionReader = new StreamReader(csDecryptStreamReader);
                strHTMLScript = srEncryptionReader.ReadToEnd();
            }
            catch (Exception exp)
            {
                ErrorLog.WriteLog("HTMLFileData.cs", "CreateMailBody", exp.Message);
            }
            finally
            {
                // Closed from the outer reader inward to the file; each null check covers an
                // exception thrown before that object was created.
                if (srEncryptionReader != null)
                {
                    srEncryptionReader.Close();
                    srEncryptionReader.Dispose();
                }
                if (csDecryptStreamReader != null)
                {
                    csDecryptStreamReader.Close();
                    csDecryptStreamReader.Dispose();
                }
                if (fsEncryptionStream != null)
                {
                    fsEncryptionStream.Close();
                    fsEncryptionStream.Dispose();
                }
            }
            return strHTMLScript;
        }

        /// <summary>
        /// Reads plain text with StreamReader's default UTF-8 detection; a missing file or any read
        /// error is logged and gives "".
        /// </summary>
        public static string ReadFile(string sPath)
        {
            StreamReader srEncryptionReader = null;
            try
            {
                srEncryptionReader = new StreamReader(sPath);
                return srEncryptionReader.ReadToEnd();
            }
            catch (Exception exp)
            {
                ErrorLog.WriteLog("HTMLFileData.cs", "CreateMailBody", exp.Message);
                return "";
            }
            finally
            {
                if (srEncryptionReader != null)
                {
                    srEncryptionReader.Close();
                    srEncryptionReader.Dispose();
                }
            }
        }
    }
}
