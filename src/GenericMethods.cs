/*
 * Provides static helpers used across the program. They cover DES encryption of password text to
 * and from Base64, batch ids built from the clock, key=value lookup, day-month-year date parsing
 * and reformatting, many regex and loop validators for form fields, CSV cell quoting, three ways
 * of sending SMTP mail, and filling mail templates by placeholder replacement. The date converters
 * return an empty string on failure, while the validators differ: some catch exceptions and return
 * false, others let a null argument throw. The mail senders read every server setting from
 * GenericConfigManager and report problems through ErrorLog. The only state is two integer flags
 * and one string, all public statics.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;
using System.Net;
using System.Linq;

namespace LORVETRO.GenericBL
{
    public static partial class GenericMethods
    {
        #region Private variables
        /// <summary>
        /// Backing store for StartUpFlag; a process-wide static that starts at zero.
        /// </summary>
        private static int _intStartUpFlag = 0;
        /// <summary>
        /// Backing store for LicenseFlag; a process-wide static that starts at zero.
        /// </summary>
        private static int _intLicenseFlag = 0;
        /// <summary>
        /// Has no initializer, so it reads as null until some caller assigns it; every caller in
        /// the process sees the same value.
        /// </summary>
        public static string SpecialPans;
        #endregion

        #region Properties
        /// <summary>
        /// Plain get/set over _intStartUpFlag with no validation or locking; any value, negatives
        /// included, is stored as given and seen by every caller.
        /// </summary>
        public static int StartUpFlag
        {
            get
            {
                return _intStartUpFlag;
            }
            set
            {
                _intStartUpFlag = value;
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Plain get/set over _intLicenseFlag, with the same rules as StartUpFlag: no checks, no
        /// locking, one shared value.
        /// </summary>
        public static int LicenseFlag
        {
            get
            {
                return _intLicenseFlag;
            }

            set
            {
                _intLicenseFlag = value;
            }
        }

        /// <summary>
        /// Reverses EncryptPassword: the Base64 text is decoded, run through a DES decryptor built
        /// from the same key and IV bytes, and the plain bytes are read back as UTF-8.
        /// DESCryptoServiceProvider defaults to CBC with PKCS7 padding, so input must come from a
        /// matching encryptor. There is no catch here, so bad Base64 throws FormatException and
        /// damaged cipher text or a different key throws CryptographicException to the caller.
        /// </summary>
        public static string DecryptPassword(string sDatatoDecrypt)
        {
            // These arrays must stay identical to the ones in EncryptPassword; changing either
            // pair makes values stored earlier impossible to decrypt.
            byte[] key = { 0x11, 0x22, 0x33, 0x44, 0x55, 0x66, 0x77, 0x88 };
            byte[] iv = { 0x11, 0x22, 0x33, 0x44, 0x55, 0x66, 0x77, 0x88 };
            DESCryptoServiceProvider objDES = new DESCryptoServiceProvider();
            ICryptoTransform objICryptoTransform = objDES.CreateDecryptor(key, iv);

            MemoryStream objMS;
            byte[] inputdata = Convert.FromBase64String(sDatatoDecrypt);
            objMS = new MemoryStream();
            // In Write mode the CryptoStream transforms whatever is written into it and pushes the
            // resulting plain bytes into objMS.
            CryptoStream objCS = new CryptoStream(objMS, objICryptoTransform, CryptoStreamMode.Write);
            objCS.Write(inputdata, 0, inputdata.Length);
            // FlushFinalBlock processes the last block and strips the PKCS7 padding; reading objMS
            // before this would miss the final bytes.
            objCS.FlushFinalBlock();
            objCS.Close();
            // MemoryStream.ToArray still works after the stream is closed, which is why the bytes
            // can be taken after objCS.Close.
            return System.Text.Encoding.UTF8.GetString(objMS.ToArray());
        }

        /// <summary>
        /// Builds an id from the user id, an underscore, then the local day, month, year, hour,
        /// minute and second run together. Only the day is zero-padded; the other parts keep their
        /// natural width, so user "u1" on day 5 of month 3 at 09:07:03 gives "u1_05", then "3", the
        /// four-digit year, then "973". Each part reads DateTime.Now separately.
        /// </summary>
        public static string GenerateBatchId(string strUserId)
        {
            string strBatchId = string.Empty;
            string strDate = string.Empty;

            int intDate = DateTime.Now.Day;

            // Single-digit days get a leading zero so the day always takes two characters: 7
            // becomes "07" and 17 stays "17".
            if (intDate < 10)
            {
                strDate = "0" + intDate.ToString();
            }
            else
            {
                strDate = intDate.ToString();
            }

            strBatchId = strUserId + "_" + strDate + DateTime.Now.Month + DateTime.Now.Year + DateTime.Now.Hour + DateTime.Now.Minute + DateTime.Now.Second;

            return strBatchId;
        }
        /// <summary>
        /// DES-encrypts the UTF-8 bytes of the input with the key and IV shared with
        /// DecryptPassword and returns Base64 that DecryptPassword accepts. Even an empty input
        /// yields one padded 8-byte block, which is 12 Base64 characters, so an empty return can
        /// only come from the catch, for example a null input failing in GetBytes.
        /// </summary>
        public static string EncryptPassword(string sDatatoEncrypt)
        {
            try
            {
                byte[] key = { 0x11, 0x22, 0x33, 0x44, 0x55, 0x66, 0x77, 0x88 };
                byte[] iv = { 0x11, 0x22, 0x33, 0x44, 0x55, 0x66, 0x77, 0x88 };

                DESCryptoServiceProvider objDES = new DESCryptoServiceProvider();
                ICryptoTransform objICryptoTransform = objDES.CreateEncryptor(key, iv);

                byte[] inputdata = Encoding.UTF8.GetBytes(sDatatoEncrypt);
                MemoryStream objMS = new MemoryStream();
                CryptoStream objCS = new CryptoStream(objMS, objICryptoTransform, CryptoStreamMode.Write);
                objCS.Write(inputdata, 0, inputdata.Length);
                // PKCS7 padding always rounds the output up to the next multiple of 8 bytes: 5
                // input bytes become 8, and 8 input bytes become 16.
                objCS.FlushFinalBlock();
                objCS.Close();
                return Convert.ToBase64String(objMS.ToArray());
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Scans "key=value" entries and returns the trimmed value of the first entry whose trimmed
        /// key equals strValue exactly, with case counting. Blank entries and entries without '='
        /// are skipped. A null or empty array, or no match, returns an empty string.
        /// </summary>
        public static string FindValue(string[] strArr, string strValue)
        {
            string strReturnValue = string.Empty;

            if (strArr != null && strArr.Length > 0)
            {
                char[] chr = { '=' };
                for (int i = 0; i < strArr.Length; i++)
                {
                    if (strArr[i].Trim().Length > 0)
                    {
                        // Split cuts at every '=', so only the text between the first and second
                        // '=' is used: " rate = 5=x" yields key "rate" and value "5".
                        string[] strArKey = strArr[i].Split(chr);
                        if (strArKey.Length > 1)
                        {
                            if (strArKey[0].Trim() == strValue)
                            {
                                strReturnValue = strArKey[1].Trim();
                                // Stops at the first match, so with duplicate keys the earliest
                                // entry wins.
                                break;
                            }
                        }
                    }
                }
            }
            return strReturnValue;
        }

        /// <summary>
        /// Returns true when a day-month-year birth date, separated by '/' or '-', describes
        /// someone under 18. The text is normalised by ConvertToDBDate and then parsed by
        /// Convert.ToDateTime under the current culture. Null or empty input returns false, and so
        /// does unparseable text or a birth date after now, because each of these throws into the
        /// catch.
        /// </summary>
        public static bool IsMinorUser(string strDOB)
        {
            bool retValue = false;

            try
            {
                if (!string.IsNullOrEmpty(strDOB))
                {
                    // ts is the birth date's distance from DateTime(1,1,1); subtracting it from
                    // now gives a date whose year minus one equals the completed years of age.
                    // Someone born 20 years and 3 months ago gives a date in year 21, so
                    // AddYears(-1).Year is 20.
                    TimeSpan ts = Convert.ToDateTime(ConvertToDBDate(strDOB)) - new DateTime(1, 1, 1);
                    DateTime dt = DateTime.Now.Subtract(ts);

                    int intAge = 1;
                    // Below one year of age dt stays in year 1, and AddYears(-1) would fall under
                    // DateTime.MinValue and throw; this check avoids that and leaves intAge at 1,
                    // which still counts as a minor.
                    if (dt.Year != 1)
                    {
                        intAge = dt.AddYears(-1).Year;
                    }

                    if (intAge < 18)
                    {
                        retValue = true;
                    }
                }
            }
            catch (Exception ex)
            {
                retValue = false;
            }

            return retValue;
        }

        /// <summary>
        /// Reformats a day-month-year string separated by '/' or '-' into "dd-MMM-yyyy", with the
        /// month abbreviation taken from the current culture. Only the first four characters of the
        /// year part are read, so a trailing time such as "5/3/yyyy hh:mm" still converts. Any
        /// failure returns an empty string, including a missing part, a year shorter than four
        /// characters or an impossible day.
        /// </summary>
        public static string ConvertToDBDate(string strInputDate)
        {
            string strReturnDate = string.Empty;

            try
            {
                // Date format of input string is dd/mm/yyyy or dd-mm-yyyy
                strInputDate = strInputDate.Replace("/", "-");

                string[] strArrDate = strInputDate.Split('-');

                // The DateTime constructor checks the combination, so day 31 of month 2 throws and
                // lands in the catch; PadLeft does not change the parsed number.
                DateTime dtInputDate = new DateTime(Convert.ToInt16(strArrDate[2].Trim().Substring(0, 4)), Convert.ToInt16(strArrDate[1].PadLeft(2, '0')), Convert.ToInt16(strArrDate[0].PadLeft(2, '0')));

                strReturnDate = dtInputDate.ToString("dd-MMM-yyyy");

            }
            catch (Exception)
            {
                strReturnDate = string.Empty;
            }
            return strReturnDate;
        }

        /// <summary>
        /// Swaps the first two parts of a separated date and joins them with '/', turning
        /// day-month-year into month/day/year: "5-3-yyyy" with '-' becomes "03/05/yyyy". The middle
        /// part is whatever lies between the first and last separator, so text with no separator or
        /// with only one makes Substring throw; that failure is logged and returns an empty string.
        /// </summary>
        public static string ConvertToSqlDate(string strInputDate, char chrSeparator)
        {
            string strReturnDate = string.Empty;

            try
            {
                string strFirstSetDate = strInputDate.Substring(0, strInputDate.IndexOf(chrSeparator));
                string strSecondSetDate = strInputDate.Substring(strInputDate.IndexOf(chrSeparator) + 1, strInputDate.LastIndexOf(chrSeparator) - strInputDate.IndexOf(chrSeparator) - 1);
                string strThirdSetDate = strInputDate.Substring(strInputDate.LastIndexOf(chrSeparator) + 1);

                // PadLeft runs before Trim, so " 5" is already two characters long, gets no zero,
                // and comes out as "5" after trimming.
                strReturnDate = strSecondSetDate.PadLeft(2, '0').Trim() + "/" + strFirstSetDate.PadLeft(2, '0').Trim() + "/" + strThirdSetDate.Trim();
            }
            catch (Exception ex)
            {
                strReturnDate = string.Empty;
                ErrorLog.WriteLog("CommonMethods.cs", "ConvertToSqlDate", ex.Message);
            }

            return strReturnDate;
        }

        /// <summary>
        /// Splits the same way as the two-argument overload but keeps the part order, only
        /// switching the separator to '/' and padding day and month: "5.3.yyyy" with '.' becomes
        /// "05/03/yyyy". Only the exact upper-case format "DD/MM/YYYY" is handled; any other format
        /// string returns an empty string without logging.
        /// </summary>
        public static string ConvertToSqlDate(string strInputDate, char chrSeparator, string dateFormat)
        {
            string strReturnDate = string.Empty;

            try
            {
                if (dateFormat == "DD/MM/YYYY")
                {
                    string strFirstSetDate = strInputDate.Substring(0, strInputDate.IndexOf(chrSeparator));
                    string strSecondSetDate = strInputDate.Substring(strInputDate.IndexOf(chrSeparator) + 1, strInputDate.LastIndexOf(chrSeparator) - strInputDate.IndexOf(chrSeparator) - 1);
                    string strThirdSetDate = strInputDate.Substring(strInputDate.LastIndexOf(chrSeparator) + 1);

                    strReturnDate = strFirstSetDate.PadLeft(2, '0').Trim() + "/" + strSecondSetDate.PadLeft(2, '0').Trim() + "/" + strThirdSetDate.Trim();
                }
            }
            catch (Exception ex)
            {
                strReturnDate = string.Empty;
                ErrorLog.WriteLog("CommonMethods.cs", "ConvertToSqlDate", ex.Message);
            }

            return strReturnDate;
        }

        /// <summary>
        /// Returns true when the value contains none of the listed characters and false as soon as
        /// one is found, so true means the field passes. When strSpace is "Y", spaces are allowed
        /// and the array holds 31 entries; any other value, null included, adds a space as entry
        /// 31. "ab cd" gives true with "Y" and false with "N". A null field value throws
        /// NullReferenceException.
        /// </summary>
        public static bool ContainSpecialCharacters(string strFieldValue, string strSpace)
        {
            int appLength = 0;

            if (strSpace == "Y")
            {
                appLength = 31;
            }
            else
            {
                appLength = 32;
            }
            // The size chosen above must match whether slot 31 is filled below; a 32-slot array
            // without the space would hold a null entry that Contains cannot take.
            string[] chkChar = new String[appLength];
            chkChar[0] = "!";
            chkChar[1] = "#";
            chkChar[2] = "$";
            chkChar[3] = "%";
            chkChar[4] = "^";
            chkChar[5] = "+";
            chkChar[6] = "|";
            chkChar[7] = "=";
            chkChar[8] = "-";
            chkChar[9] = "~";
            chkChar[10] = "`";
            chkChar[11] = "*";
            chkChar[12] = "_";
            chkChar[13] = @"\";
            chkChar[14] = "/";
            chkChar[15] = "?";
            chkChar[16] = @"""";
            chkChar[17] = ":";
            chkChar[18] = ";";
            chkChar[19] = ",";
            chkChar[20] = "@";
            chkChar[21] = "&";
            chkChar[22] = "(";
            chkChar[23] = ")";
            chkChar[24] = "{";
            chkChar[25] = "}";
            chkChar[26] = "[";
            chkChar[27] = "]";
            chkChar[28] = "<";
            chkChar[29] = ">";
            chkChar[30] = ".";
            if (strSpace != "Y")
            {
                chkChar[31] = " ";
            }
            // string.Contains compares ordinally, so only these exact characters count and
            // look-alike Unicode symbols pass.
            foreach (string st in chkChar)
            {
                if (strFieldValue.Contains(st))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Follows the same convention as ContainSpecialCharacters: true when the value has no pipe
        /// and no comma, and no space unless strSpace is "Y". "a,b" returns false, and "a b"
        /// returns true only with "Y".
        /// </summary>
        public static bool ContainPipeOrComma(string strFieldValue, string strSpace)
        {
            int appLength = 0;

            if (strSpace == "Y")
            {
                appLength = 2;
            }
            else
            {
                appLength = 3;
            }

            string[] chkChar = new String[appLength];
            chkChar[0] = "|";
            chkChar[1] = ",";
            if (strSpace != "Y")
            {
                chkChar[2] = " ";
            }
            // Compares one-character substrings against each entry; an empty value skips the loop
            // and returns true, and a null value throws.
            for (int i = 0; i < strFieldValue.Length; i++)
            {
                String curChar = strFieldValue.Substring(i, 1);
                for (int j = 0; j < chkChar.Length; j++)
                {
                    if (chkChar[j] == curChar)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Returns true when every character of strValue is in the special set, so "#@!" is true
        /// and "#a" false. An empty string counts 0 matches against a length of 0 and also returns
        /// true; null throws inside the try and returns false.
        /// </summary>
        public static bool AllSpecial(string strValue)
        {
            try
            {
                // In the verbatim part, "" stands for one double quote and \ is a literal
                // backslash; tilde and underscore are appended separately.
                string strSpecialChar = @"!@#$%^&*()+=-[]\';,./{}|"":<>?" + "~" + "_";
                int strPosCount = 0;
                for (int i = 0; i < strValue.Length; i++)
                {
                    if (strSpecialChar.IndexOf(strValue.Substring(i, 1)) != -1)
                    {
                        strPosCount++;
                    }
                }
                if (strPosCount == strValue.Length)
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Accepts ASCII digits only; the * quantifier lets an empty string match, and a null
        /// argument throws ArgumentNullException.
        /// </summary>
        public static bool IsNumeric(string sData)
        {
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("^[0-9]*$");
            return regex.Match(sData).Success;
        }

        /// <summary>
        /// The lookahead requires at least one digit somewhere. After it come up to 10 integer
        /// digits and an optional dot with up to 2 decimals. "12.", ".5" and "1234567890.12" match;
        /// ".", "1.234" and an 11-digit number do not.
        /// </summary>
        public static bool IsNumericTenTwo(string strSource)
        {
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"^(?=.*[0-9].*$)\d{0,10}(?:\.\d{0,2})?$"); //Two Upto 2 Decimal
            return regex.Match(strSource).Success;
        }

        /// <summary>
        /// By default accepts an unsigned decimal; when IsNegativeExch is true it accepts a signed
        /// value with up to 9 digits on each side of the dot. A leading dot is first turned into
        /// "0.", so ".75" is tested as "0.75". A null input throws.
        /// </summary>
        public static bool IsPrice(string sData, bool IsNegativeExch = false)
        {
            //Special code added on 06-Jan-2020 to workaround the Premier Upload failure
            //for the premier file whose exchange rate has a leading decimal point
            if (sData.Contains("."))
            {
                if (sData.IndexOf('.') == 0)
                {
                    // Replace rewrites every dot, not just the first, so ".5.1" becomes "0.50.1",
                    // which both patterns then reject.
                    sData = sData.Replace(".", "0.");
                }
            }

            System.Text.RegularExpressions.Match match;

            if (!IsNegativeExch) //Default Code - Made so due to on-shore 2019/end of year upload issue
            {
                // Requires at least one digit, then an optional dot and any digits: "5", "5." and
                // "5.25" pass, while "-5" and "" fail.
                System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("^[0-9]+\\.?[0-9]*$");
                match = regex.Match(sData);
            }
            else
            {
                // Every part of this pattern is optional, so "", "-" and "+." match too. Only
                // character kinds and lengths are limited: "-123456789.123456789" matches, and a
                // 10-digit integer part fails.
                System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("^[+-]?[0-9]{0,9}(?:\\.[0-9]{0,9})?$"); //New regex to allow upto 9 decimals
                match = regex.Match(sData);
            }

            return match.Success;
        }

        /// <summary>
        /// Accepts any non-empty run of digits and dots in any order, so "1.2.3" and "..." match
        /// while "" fails.
        /// </summary>
        public static bool IsValidPrice(string sPrice)
        {
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("^[0-9.]+$");
            return regex.Match(sPrice).Success;
        }

        /// <summary>
        /// Accepts ASCII letters, apostrophes and any whitespace; \s also admits tabs and line
        /// breaks, and an empty string matches.
        /// </summary>
        public static bool IsName(string sData)
        {
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("^[a-zA-Z'\\s]*$");
            return regex.Match(sData).Success;
        }

        /// <summary>
        /// Returns true for a non-empty string made only of letters, digits, space and the listed
        /// punctuation, with backslash and hyphen included. A null argument makes IsMatch throw
        /// ArgumentNullException, which is caught and returns false.
        /// </summary>
        public static bool IsNameForUserCreationThruAPI(string sData)
        {
            bool retMessage = false;

            try
            {
                System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"^[a-zA-Z0-9~!@#$%^&*()_+=/.?\\&;:{}'\- ]+$");

                if (regex.IsMatch(sData))
                {
                    retMessage = true;
                }
            }
            catch (Exception ex)
            {
                retMessage = false;
            }

            return retMessage;
        }

        /// <summary>
        /// Accepts ASCII letters only; an empty string matches.
        /// </summary>
        public static bool IsAlpha(string sData)
        {
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("^[a-zA-Z]*$");
            return regex.Match(sData).Success;
        }

        /// <summary>
        /// Accepts ASCII letters and digits only; an empty string matches.
        /// </summary>
        public static bool IsAlphaAndNumeric(string strSource)
        {
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("^[a-zA-Z0-9]*$");
            return regex.Match(strSource).Success;
        }

        /// <summary>
        /// Accepts letters, digits and underscore; an empty string matches.
        /// </summary>
        public static bool IsAlphaAndNumericWithUnderScroll(string strSource)
        {
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("^[a-zA-Z0-9_]*$");
            return regex.Match(strSource).Success;
        }

        /// <summary>
        /// With IsSpaceAllowed false this behaves like the one-argument IsAlphaAndNumeric; with it
        /// true, plain spaces are also accepted, but tabs are not. An empty string matches either
        /// way.
        /// </summary>
        public static bool IsAlphaAndNumeric(string strSource, bool IsSpaceAllowed)
        {
            System.Text.RegularExpressions.Regex regex = null;

            if (IsSpaceAllowed)
            {
                regex = new System.Text.RegularExpressions.Regex("^[a-zA-Z0-9 ]*$");
            }
            else
            {
                regex = new System.Text.RegularExpressions.Regex("^[a-zA-Z0-9]*$");
            }

            return regex.Match(strSource).Success;
        }

        /// <summary>
        /// Accepts non-empty strings of letters, digits, underscore, dot, #, -, &amp;, /, backslash
        /// and parentheses, plus the space when allowed. "12/A (East)" passes only when spaces are
        /// allowed.
        /// </summary>
        public static bool IsAlphaAndNumericForBankBranchName(string strSource, bool IsSpaceAllowed)
        {
            System.Text.RegularExpressions.Regex regex = null;

            if (IsSpaceAllowed)
            {
                regex = new System.Text.RegularExpressions.Regex(@"^[a-zA-Z0-9_ \.\#\-\&\/\\(\)]+$");
            }
            else
            {
                regex = new System.Text.RegularExpressions.Regex(@"^[a-zA-Z0-9_\.\#\-\&\/\\(\)]+$");
            }

            return regex.Match(strSource).Success;
        }

        /**
         * To be used solely for Trace No field while Irish Bank File test upload - 1315
         * AlphaNumeric + Under Score + dot + underscore + & + \ + ( + ) special charcaters and dot.
         * */
        public static bool IsAlphaAndNumericForTraceNo(string strSource, bool IsSpaceAllowed)
        {
            // Inside the verbatim class, \\. is a literal backslash followed by a literal dot, so
            // the accepted set equals the branch-name check: letters, digits, _ . # - & / \ ( ),
            // and the space when allowed, with at least one character.
            System.Text.RegularExpressions.Regex regex = null;

            if (IsSpaceAllowed)
            {
                regex = new System.Text.RegularExpressions.Regex(@"^[a-zA-Z0-9 _\\.\#\-\&\/\\(\)]+$");
            }
            else
            {
                regex = new System.Text.RegularExpressions.Regex(@"^[a-zA-Z0-9_\\.\#\-\&\/\\(\)]+$");
            }

            return regex.Match(strSource).Success;
        }

        /// <summary>
        /// Accepts non-empty strings of letters, digits, -, &amp;, /, backslash and parentheses,
        /// plus the space when allowed; unlike the branch-name check, dots and underscores fail
        /// here.
        /// </summary>
        public static bool IsAlphaAndNumericForBankCity(string strSource, bool IsSpaceAllowed)
        {
            System.Text.RegularExpressions.Regex regex = null;

            if (IsSpaceAllowed)
            {
                regex = new System.Text.RegularExpressions.Regex(@"^[a-zA-Z0-9 \-\&\/\\(\)]+$");
            }
            else
            {
                regex = new System.Text.RegularExpressions.Regex(@"^[a-zA-Z0-9\-\&\/\\(\)]+$");
            }

            return regex.Match(strSource).Success;
        }

        /// <summary>
        /// Requires four letters, then seven letters or digits, anchored only at the start. Longer
        /// text passes if its first 11 characters fit, so "ABCD0123456" and "ABCD0123456ZZ" both
        /// match while "ABC10123456" does not.
        /// </summary>
        public static bool IsValidIFSCCode(string strSource)
        {
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("^[a-zA-Z]{4}[a-zA-Z0-9]{7}");
            return regex.Match(strSource).Success;
        }

        /// <summary>
        /// Accepts an optional leading plus followed by digits; "" and "+" also match because the
        /// digit run may be empty.
        /// </summary>
        public static bool IsValidMobile(string strSource)
        {
            //Regex for does not contain '-'
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"^\+?[0-9]*$");
            return regex.Match(strSource).Success;
        }

        /// <summary>
        /// The two lookaheads reject text made only of digits or only of letters; the main part
        /// then needs exactly ten letters or digits. "ABCDE1234F" passes, while "ABCDEFGHIJ" and
        /// "1234567890" fail.
        /// </summary>
        public static bool IsValidPAN(string strSource)
        {
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("(?!^[0-9]*$)(?!^[a-zA-Z]*$)^([a-zA-Z0-9]{10})$");
            return regex.Match(strSource).Success;
        }

        /// <summary>
        /// Checks a layout of five letters, four digits and one letter by slicing the first ten
        /// characters. Fewer than ten characters, or null, make Substring throw, which returns
        /// false. Characters after the tenth are not examined, so "ABCDE1234FXYZ" passes.
        /// </summary>
        public static bool IsValidPANFormat(string strSource)
        {
            bool retVal = true;

            try
            {
                if (IsAlpha(strSource.Substring(0, 5)))
                {
                    if (IsNumeric(strSource.Substring(5, 4)))
                    {
                        if (IsAlpha(strSource.Substring(9, 1)))
                        {
                            retVal = true;
                        }
                        else
                        {
                            retVal = false;
                        }
                    }
                    else
                    {
                        retVal = false;
                    }
                }
                else
                {
                    retVal = false;
                }
            }
            catch
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Returns true when every character is an ASCII digit, and an empty string returns true.
        /// ToCharArray runs before the try, so a null input throws instead of returning false.
        /// </summary>
        public static bool IsAllNumbers(string strSource)
        {
            char[] Digits = strSource.ToCharArray();
            bool isT = false;
            try
            {
                for (int i = 0; i < strSource.Length; i++)
                {
                    // With bool operands, & evaluates both sides without short-circuiting but
                    // gives the same result as &&.
                    isT = Digits[i] >= '0' & Digits[i] <= '9';
                    if (!isT)
                    {
                        return false;
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The local part may hold letters, digits, _, - and dots. After '@' comes either a
        /// bracketed numeric prefix such as "[1.2.3." or one or more labels each ending in a dot. A
        /// final part of two or more letters or two or more digits follows, with an optional ']'.
        /// Text with no dot after '@' fails, and a null argument throws ArgumentNullException.
        /// </summary>
        public static bool IsValidEmail(string strInputEmail)
        {
            bool blflag = false;
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"^([a-zA-Z0-9_\-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\.)+))([a-zA-Z]{2,}|[0-9]{2,})(\]?)$");

            if (regex.IsMatch(strInputEmail))
            {
                blflag = true;
            }

            return blflag;
        }

        /// <summary>
        /// The local part must start with a letter or digit, and each domain label must begin and
        /// end with one, so every label is at least two characters long. The ending is 2 to 9
        /// letters, which means a one-character label before the ending fails. A null argument is
        /// caught and returns false.
        /// </summary>
        public static bool IsValidEmailForUserCreationThruAPI(string strInputEmail)
        {
            bool blflag = false;

            try
            {
                System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"^([0-9a-zA-Z]([-.\w]*[0-9a-zA-Z_\-\.])*@([0-9a-zA-Z][-\w]*[0-9a-zA-Z]\.)+[a-zA-Z]{2,9})$");

                if (regex.IsMatch(strInputEmail))
                {
                    blflag = true;
                }
            }
            catch (Exception ex)
            {
                blflag = false;
            }

            return blflag;
        }

        /// <summary>
        /// Requires a '+' or digit followed by at least one digit. The pattern has no end anchor,
        /// so "12abc" passes, while "+" alone and "1" fail.
        /// </summary>
        public static bool IsValidMobileNo(string strInputMobile)
        {
            bool blflag = false;

            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"^([+]|[0-9])([0-9]+)");

            if (regex.IsMatch(strInputMobile))
            {
                blflag = true;
            }

            return blflag;
        }

        /// <summary>
        /// Returns true when the text splits into a day-month-year that DateTime accepts, reading
        /// only the first four characters of the year part; any exception returns false. It parses
        /// the same way as ConvertToDBDate but only reports whether that works.
        /// </summary>
        public static bool IsDate(string strSource)
        {
            bool retVal = true;

            try
            {
                // Date format is dd-mm-yyyy
                strSource = strSource.Replace('/', '-');
                string[] strArDate = strSource.Split('-');

                DateTime dt = new DateTime(Convert.ToInt16(strArDate[2].Trim().Substring(0, 4)), Convert.ToInt16(strArDate[1].PadLeft(2, '0')), Convert.ToInt16(strArDate[0].PadLeft(2, '0')));
            }
            catch
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Returns true only for a valid day-month-year strictly before today's local date; today,
        /// a later day and unparseable text all return false. The whole year part goes to
        /// Convert.ToInt16, so a trailing time makes the text invalid here, unlike in IsDate.
        /// </summary>
        public static bool IsLessThanCurrentDate(string strSource)
        {
            bool retVal = true;

            try
            {
                // Date format is dd-mm-yyyy
                strSource = strSource.Replace("/", "-");
                string[] strArDate = strSource.Split('-');

                DateTime dt = new DateTime(Convert.ToInt16(strArDate[2]), Convert.ToInt16(strArDate[1]), Convert.ToInt16(strArDate[0]));
                if (dt.Date >= DateTime.Now.Date)
                {
                    return false;
                }
            }
            catch
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Parses the same way as IsLessThanCurrentDate, but today counts as valid; only strictly
        /// later days and invalid input return false.
        /// </summary>
        public static bool IsLessThanEqualToCurrentDate(string strSource)
        {
            bool retVal = true;

            try
            {
                // Date format is dd-mm-yyyy
                strSource = strSource.Replace("/", "-");
                string[] strArDate = strSource.Split('-');

                DateTime dt = new DateTime(Convert.ToInt16(strArDate[2]), Convert.ToInt16(strArDate[1]), Convert.ToInt16(strArDate[0]));
                if (dt.Date > DateTime.Now.Date)
                {
                    return false;
                }
            }
            catch
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Formats a value as a CSV cell. Null and DBNull.Value become an empty string, text
        /// containing a comma is wrapped in double quotes (a,b becomes "a,b"), and anything else is
        /// returned as its ToString.
        /// </summary>
        public static string GetWriteableValue(object o)
        {

            if (o == null || o == System.Convert.DBNull)
            {
                return "";
            }
            else
            {
                if (o.ToString().IndexOf(",") == -1)
                {
                    return o.ToString();
                }
                else
                {
                    return "\"" + o.ToString() + "\"";
                }
            }

        }

        /// <summary>
        /// Applies the same under-18 test as IsMinorUser, but sends the birth date straight to
        /// Convert.ToDateTime under the current culture. It uses the first 10 characters, or 8 when
        /// the text is shorter, which drops a trailing time part. Text under 8 characters, null,
        /// unparseable text and future dates all throw into the catch and return false.
        /// </summary>
        public static bool IsMinor(string strPersonDOB)
        {
            string strAge = string.Empty;
            try
            {
                DateTime strYear;
                if (strPersonDOB.Length >= 10)
                {
                    strYear = Convert.ToDateTime(strPersonDOB.Substring(0, 10));
                }
                else
                {
                    strYear = Convert.ToDateTime(strPersonDOB.Substring(0, 8));
                }
                TimeSpan ts = strYear - new DateTime(1, 1, 1);
                DateTime dt = DateTime.Now.Subtract(ts);
                int intAge = 1;
                // As in IsMinorUser, a person under one year old leaves dt in year 1, so
                // AddYears(-1) is skipped and the age is taken as 1.
                if (dt.Year != 1)
                {
                    intAge = dt.AddYears(-1).Year;
                }
                if (intAge < 18)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Accepts digits and forward slashes in any order; "" and "//" also match.
        /// </summary>
        public static bool IsNumericWithFwdSlash(string strSource)
        {
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("^[0-9/]*$");
            return regex.Match(strSource).Success;
        }

        /// <summary>
        /// Returns true when the part before the first dot has at most intMaxLength characters;
        /// decimals are ignored. With a maximum of 4, "1234.567" passes and "12345.6" fails. A null
        /// input is caught and returns false.
        /// </summary>
        public static bool IsMaxDecimalNoWithOutDot(string sData, int intMaxLength)
        {
            bool blFlag = true;

            try
            {
                // Split on the next line replaces this array; Split always returns at least one
                // element, so index 0 exists.
                string[] arrstrNumber = new string[2];
                arrstrNumber = sData.Split('.');
                if (arrstrNumber[0].Length > intMaxLength)
                {
                    blFlag = false;
                }
            }
            catch (Exception ex)
            {
                blFlag = false;
            }

            return blFlag;
        }

        /// <summary>
        /// Sends one mail with one attachment through clsSMTPEmail, built from the server, port,
        /// credentials, SSL flag and delivery setting in GenericConfigManager. A non-empty string
        /// from MailSendFile is logged as an error and then returned. An exception is logged and
        /// leaves the result empty.
        /// </summary>
        public static string SendMailToUser(string strFromAddr, string strToAddr, string strSubject, StringBuilder sbMailBody, string strAttachmentFilePath)
        {
            string strReturn = string.Empty;
            try
            {
                SendEmail.clsSMTPEmail objClsSendEMail = new SendEmail.clsSMTPEmail(GenericConfigManager.SMTP_SERVER_IPADDR, Convert.ToString(GenericConfigManager.SMTP_SERVER_PORT), GenericConfigManager.SMTP_SERVER_USENAME, GenericConfigManager.SMTP_SERVER_PASSWORD, GenericConfigManager.SMTP_SSL_FLAG, GenericConfigManager.SMTP_DELIVERY_IIS_STATUS);
                string[] attachFile = new string[1];
                attachFile[0] = strAttachmentFilePath;
                strReturn = objClsSendEMail.MailSendFile(strFromAddr, strToAddr, strSubject, sbMailBody, attachFile);
                if (strReturn.Length != 0)
                {
                    ErrorLog.WriteLog("CommonMethod.cs", "SendMailToUser", strReturn);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("SendMailToUser", "SendMailToUser", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
            }
            return strReturn;
        }

        /// <summary>
        /// Sends synchronously and returns "code|detail". Success gives "0|Success", a failure
        /// gives "-1|" plus the exception text, and a server message saying the recipient cannot be
        /// reached gives "0|" plus that text. All recipients and attachment paths are added before
        /// connecting, so one malformed address or missing file fails the whole call before
        /// anything is sent.
        /// </summary>
        public static string SendMailToUser(string strFromAddress, List<string> lstToAddress, string strSubject, string strBody, List<string> lstFilePaths, bool bIsHtml)
        {
            string strReturn = string.Empty;

            try
            {
                using System.Net.Mail.MailMessage objMessage = new System.Net.Mail.MailMessage();
                using System.Net.Mail.AttachmentCollection objAttachments = objMessage.Attachments; // Mono's MailMessage.Dispose leaves them open
                objMessage.Body = strBody;
                objMessage.Subject = strSubject;
                objMessage.From = new System.Net.Mail.MailAddress(strFromAddress);
                objMessage.Priority = System.Net.Mail.MailPriority.High;
                objMessage.IsBodyHtml = bIsHtml;

                foreach (string str in lstToAddress)
                {
                    objMessage.To.Add(new System.Net.Mail.MailAddress(str));
                }

                foreach (string strFilePath in lstFilePaths)
                {
                    objMessage.Attachments.Add(new System.Net.Mail.Attachment(strFilePath));
                }

                using System.Net.Mail.SmtpClient smtpClient = new System.Net.Mail.SmtpClient();
                smtpClient.Host = GenericConfigManager.SMTP_SERVER_IPADDR;
                smtpClient.Port = GenericConfigManager.SMTP_SERVER_PORT;

                // Only a case-insensitive "false" turns SSL off; any other text, an empty string
                // included, turns it on.
                if ((GenericConfigManager.SMTP_SSL_FLAG.ToLower() == "false".ToLower()))
                {
                    smtpClient.EnableSsl = false;
                }
                else
                {
                    smtpClient.EnableSsl = true;
                }

                // Port 465 forces SSL on even when the setting says false.
                if (smtpClient.Port == 465)
                {
                    smtpClient.EnableSsl = true;
                }

                // Only exactly "Y" selects pickup-directory delivery; every other value sends over
                // the network. The asynchronous overload tests for "N" instead, so other values
                // default the opposite way there.
                if (GenericConfigManager.SMTP_DELIVERY_IIS_STATUS == "Y")
                {
                    smtpClient.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.PickupDirectoryFromIis;
                }
                else
                {
                    smtpClient.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.Network;
                }
                smtpClient.Credentials = new System.Net.NetworkCredential(GenericConfigManager.SMTP_SERVER_USENAME, GenericConfigManager.SMTP_SERVER_PASSWORD);
                // The literal below always parses, so the timeout ends up as 500000 milliseconds
                // and the 300000 default is never applied.
                int SMTPTimeOut = 300000; //5 Min
                string strTimeOutInSecond = "500000";
                if (strTimeOutInSecond != null && strTimeOutInSecond != String.Empty)
                {
                    int outInt;
                    if (int.TryParse(strTimeOutInSecond, out outInt))
                    {
                        SMTPTimeOut = outInt;
                    }
                }
                smtpClient.Timeout = SMTPTimeOut;

                /*We may get an exception while sending mail using SmtpClient class as the class may not close
               the connection while sending mail to a particular host. The below line will set the Idle Timeout between
               hosts. This is important because we are sending mails to more than one host*/
                smtpClient.ServicePoint.MaxIdleTime = 1;

                /*We may get an exception while sending mail using SmtpClient class as the class may not close
                the connection while sending mail to a particualar host. The bwlow line will serialize the mail sending
                 procedure to a single connection. This is important because we are sending mails to more than one host*/
                smtpClient.ServicePoint.ConnectionLimit = 1;
                // Send blocks until the server accepts or rejects the message. When the try block
                // ends, the using declarations dispose the client, the attachments and the message
                // in reverse order.
                smtpClient.Send(objMessage);
                strReturn = "0|Success";
            }
            catch (System.Net.Mail.SmtpFailedRecipientException ex)
            {
                // The compiler rejects a catch for a base type placed before one for a derived
                // type, so this handler must stay ahead of the SmtpException one.
                System.Net.Mail.SmtpStatusCode statusCode = ex.StatusCode;
                // Busy or unavailable mailboxes are logged through the WriteLog overload that
                // takes the stack-trace setting; other recipient failures log the full exception
                // text.
                if (statusCode == System.Net.Mail.SmtpStatusCode.MailboxBusy || statusCode == System.Net.Mail.SmtpStatusCode.MailboxUnavailable)
                {
                    ErrorLog.WriteLog("SendMailToUser", "SendMailToUser", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
                }
                else
                {
                    ErrorLog.WriteLog("ServiceMethods.cs", "SendMailToUser/SmtpFailedRecipientException", ex.ToString());
                }

                strReturn = "-1" + "|" + ex.ToString();
            }
            catch (System.Net.Mail.SmtpException ex)
            {
                //Unreachable recipient mailboxes are treated as a non-fatal result
                if (ex.Message.Contains("reach is disabled") || ex.Message.Contains("reach does not exist"))
                {
                    // Both branches log the recipients joined by commas together with the
                    // exception text.
                    ErrorLog.WriteLog("ServiceMethods.cs", "SendMailToUser/SmtpException-reach does not exist", "Email : " + string.Join(",", lstToAddress) + "Exception : " + ex.ToString());
                    strReturn = "0" + "|" + ex.ToString();
                }
                else
                {
                    ErrorLog.WriteLog("ServiceMethods.cs", "SendMailToUser/SmtpException", "Email : " + string.Join(",", lstToAddress) + "Exception : " + ex.ToString());
                    strReturn = "-1" + "|" + ex.ToString();
                }
            }
            catch (Exception ex)
            {
                // Other failures end up here, such as a malformed address or a missing attachment
                // file.
                ErrorLog.WriteLog("ServiceMethods.cs", "SendMailToUser", ex.ToString());
                strReturn = "-1" + "|" + ex.ToString();
            }

            return strReturn;
        }

        /// <summary>
        /// Matches the SmtpClient.SendCompleted handler signature and casts UserState to the
        /// transaction id string that SendAsync received. A null state throws on Length, and a
        /// non-string state throws on the cast.
        /// </summary>
        private static void smtpClient_SendCompleted(Object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            String strTransactionId = (String)e.UserState;

            if (strTransactionId.Length > 0)
            {
                Exception error = e.Error;
            }
        }

        /// <summary>
        /// Queues the mail with SendAsync and returns an empty string at once. strTransactionId
        /// travels as the user state, so delivery results surface only through the client's
        /// SendCompleted event, not through this return value. Exceptions while building the
        /// message or starting the send are logged and also leave the result empty.
        /// </summary>
        public static string SendMailToUser(string strFromAddress, List<string> lstToAddress, List<string> lstCC, string strSubject, string strBody, List<string> lstFilePaths, bool bIsHtml, string strTransactionId, string strImagePath, string strImageContentId)
        {
            string strReturn = string.Empty;

            try
            {
                System.Net.Mail.MailMessage objMessage = new System.Net.Mail.MailMessage();

                // Addresses...
                objMessage.From = new System.Net.Mail.MailAddress(strFromAddress);

                // Without bIsHtml the body stays plain text, but a non-empty image path below
                // still adds an HTML alternate view of the same body.
                if (bIsHtml)
                {
                    objMessage.IsBodyHtml = true;
                }

                objMessage.Body = strBody;
                objMessage.Subject = strSubject;

                for (int i = 0; i < lstToAddress.Count; i++)
                {
                    objMessage.To.Add(new System.Net.Mail.MailAddress(lstToAddress[i]));
                }

                for (int i = 0; i < lstCC.Count; i++)
                {
                    objMessage.CC.Add(new System.Net.Mail.MailAddress(lstCC[i]));
                }

                objMessage.Priority = System.Net.Mail.MailPriority.High;


                for (int i = 0; i < lstFilePaths.Count; i++)
                {
                    System.Net.Mail.Attachment objAttachment = new System.Net.Mail.Attachment(lstFilePaths[i]);
                    objMessage.Attachments.Add(objAttachment);
                }

                // Only the empty string skips the image. For the image to display, the HTML body
                // must reference it as cid: followed by strImageContentId, because the same
                // strBody becomes the HTML view.
                if (strImagePath != "")
                {
                    System.Net.Mail.LinkedResource objImage = new System.Net.Mail.LinkedResource(strImagePath);
                    objImage.ContentId = strImageContentId;
                    objImage.TransferEncoding = System.Net.Mime.TransferEncoding.Base64;
                    System.Net.Mail.AlternateView objAv = System.Net.Mail.AlternateView.CreateAlternateViewFromString(strBody, null, System.Net.Mime.MediaTypeNames.Text.Html);
                    objAv.LinkedResources.Add(objImage);
                    objMessage.AlternateViews.Add(objAv);

                }

                System.Net.Mail.SmtpClient smtpClient = new System.Net.Mail.SmtpClient();
                smtpClient.Host = GenericConfigManager.SMTP_SERVER_IPADDR;
                smtpClient.Port = GenericConfigManager.SMTP_SERVER_PORT;

                // No port-465 override is applied here, so SSL follows the setting alone.
                if ((GenericConfigManager.SMTP_SSL_FLAG.ToLower() == "false".ToLower()))
                {
                    smtpClient.EnableSsl = false;
                }
                else
                {
                    smtpClient.EnableSsl = true;
                }

                // Here only "N" selects network delivery; any other value, "Y" or empty included,
                // uses the pickup directory.
                if (GenericConfigManager.SMTP_DELIVERY_IIS_STATUS == "N")
                {
                    smtpClient.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.Network;
                }
                else
                {
                    smtpClient.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.PickupDirectoryFromIis;
                }
                smtpClient.Credentials = new System.Net.NetworkCredential(GenericConfigManager.SMTP_SERVER_USENAME, GenericConfigManager.SMTP_SERVER_PASSWORD);
                // SendAsync returns before the send finishes, and neither the message nor the
                // client is disposed in this method.
                smtpClient.SendAsync(objMessage, strTransactionId);
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("SendMailToUser", "MailBody", ex.ToString().Trim());
            }

            return strReturn;
        }

        /// <summary>
        /// Reads a template file and replaces %%=CLIENTID=%% with the trimmed user id and
        /// %%=PASSWORD=%% with the trimmed password. A missing file is logged and returns an empty
        /// builder. An exception instead returns a builder holding a fixed error sentence, so an
        /// empty result does not signal every failure.
        /// </summary>
        private static StringBuilder MailBody(string strUserID, string strGroupId, string strPassword, string strBodyFolderPath)
        {
            StringBuilder strMailBody = new StringBuilder();
            strMailBody.Length = 0;

            try
            {
                if (File.Exists(strBodyFolderPath))
                {
                    StreamReader objStreamReader = new StreamReader(strBodyFolderPath);
                    strMailBody.Append(objStreamReader.ReadToEnd());

                    string keyClientId = "%%=CLIENTID=%%";
                    string keyPassword = "%%=PASSWORD=%%";
                    // StringBuilder.Replace swaps every occurrence, so a placeholder repeated in
                    // the template is filled each time.
                    strMailBody.Replace(keyClientId, strUserID.Trim());
                    strMailBody.Replace(keyPassword, strPassword.Trim());

                    objStreamReader.Close();
                    objStreamReader.Dispose();
                }
                else
                {
                    strMailBody.Length = 0;
                    ErrorLog.WriteLog("ADMIN/frmResetPWD.aspx", "MailBody", "File named ResetPasswordMail.htm does not exist");
                }
                return strMailBody;
            }
            catch (Exception ex)
            {
                strMailBody.Length = 0;
                strMailBody.Append("Error creating the mail body for Web Admin");
                ErrorLog.WriteLog("ADMIN/frmResetPWD.aspx", "MailBody", ex.ToString().Trim());
            }
            return strMailBody;
        }

        /// <summary>
        /// Fills a summary template with the schedule type and the total, success and failed record
        /// counts, replacing every occurrence of each placeholder. A missing file or any exception
        /// returns an empty builder with nothing logged, so an empty result is the only failure
        /// signal.
        /// </summary>
        public static StringBuilder MailBody(string strTemplateFilePath, int intTotRecords, int intSuccess, int intFalied, string strSchType)
        {
            StringBuilder strMailBody = new StringBuilder();
            strMailBody.Length = 0;

            try
            {
                if (File.Exists(strTemplateFilePath))
                {
                    StreamReader objStreamReader = new StreamReader(strTemplateFilePath);
                    strMailBody.Append(objStreamReader.ReadToEnd());

                    string keySchType = "%%=SCHEDULETYPE=%%";
                    string keyTotRecords = "%%=TOTALRECORDS=%%";
                    string keySuccessRecords = "%%=SUCCESSRECORDS=%%";
                    string keyFailedRecords = "%%=FAILEDRECORDS=%%";

                    strMailBody.Replace(keySchType, strSchType);
                    strMailBody.Replace(keyTotRecords, intTotRecords.ToString());
                    strMailBody.Replace(keySuccessRecords, intSuccess.ToString());
                    strMailBody.Replace(keyFailedRecords, intFalied.ToString());

                    objStreamReader.Close();
                    objStreamReader.Dispose();
                }
                else
                {
                    strMailBody.Length = 0;

                }
                return strMailBody;
            }
            catch (Exception ex)
            {
                strMailBody.Length = 0;

            }
            return strMailBody;
        }

        /// <summary>
        /// Fills a job report template with the job name, date and time and the three record
        /// counts. A missing file or an exception returns an empty builder without logging.
        /// </summary>
        public static StringBuilder MailBody(string strTemplateFilePath, string strSchedulerJobName, string strSchedulerDate, string strSchedulerTime, int intTotRecords, int intSuccess, int intFalied, string strSchType)
        {
            StringBuilder strMailBody = new StringBuilder();
            strMailBody.Length = 0;

            try
            {
                if (File.Exists(strTemplateFilePath))
                {
                    StreamReader objStreamReader = new StreamReader(strTemplateFilePath);
                    strMailBody.Append(objStreamReader.ReadToEnd());

                    string keyTotRecords = "%%=TOTALRECORDS=%%";
                    string keySuccessRecords = "%%=SUCCESSRECORDS=%%";
                    string keyFailedRecords = "%%=FAILEDRECORDS=%%";
                    string keyJobName = "%%=JOBNAME=%%";
                    string keyJobDate = "%%=JOBDATE=%%";
                    string keyJobTime = "%%=JOBTIME=%%";
                    string keyDisplayLogStatus = "%%DISPLAYLOG%%";

                    strMailBody.Replace(keyJobName, strSchedulerJobName);
                    strMailBody.Replace(keyJobDate, strSchedulerDate);
                    strMailBody.Replace(keyJobTime, strSchedulerTime);
                    strMailBody.Replace(keyTotRecords, intTotRecords.ToString());
                    strMailBody.Replace(keySuccessRecords, intSuccess.ToString());
                    strMailBody.Replace(keyFailedRecords, intFalied.ToString());

                    // The %%DISPLAYLOG%% key has no '=' signs, unlike the others. It becomes empty
                    // text when at least one record failed and "none" when none did.
                    if (intFalied > 0)
                    {
                        strMailBody.Replace(keyDisplayLogStatus, "");
                    }
                    else
                    {
                        strMailBody.Replace(keyDisplayLogStatus, "none");
                    }

                    objStreamReader.Close();
                    objStreamReader.Dispose();
                }
                else
                {
                    strMailBody.Length = 0;

                }
                return strMailBody;
            }
            catch (Exception ex)
            {
                strMailBody.Length = 0;

            }
            return strMailBody;
        }
        #endregion
    }
}
