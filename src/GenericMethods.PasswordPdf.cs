/*
 * Static helpers for login and messaging flows: a password-protected PDF built from XML, mail and
 * SMS bodies filled from template files, a PDF password derived from a user row, decoding of
 * product, communication and exchange codes, and small database, cache, queue and character-shift
 * routines. PDF generation runs in one call: a tag-map XML supplies the registered font and named
 * styles, the template XML supplies elements in order, and a second pass over the closed file
 * applies encryption. Methods that read files or use the database, cache or queue log exceptions
 * from their main work and return false, empty, zero, null or nothing instead of throwing.
 * Disclaimer details persist in the ASP.NET cache between calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Text;
using System.Web;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using MSMQHandler;

namespace LORVETRO.GenericBL
{
    public static partial class GenericMethods
    {
        #region "Password PDF Generation"

        /// <summary>
        /// This function generates Password Pdf file for password sent in email
        /// </summary>
        /// <param name="strDestFilePath">Path of the file to be generated</param>
        /// <param name="sbTemplateContent">Template Xml content used for reading PDF content</param>
        /// <param name="strTagMapFilePath">Path of the file used for storing font details that is used in generating the pdf document</param>
        /// <param name="strPdfEncryptPwd">Password used to protect the generated pdf</param>
        /// <returns>boolean</returns>
        public static bool GeneratePasswordPdf(string strDestFilePath, StringBuilder sbTemplateContent, string strTagMapFilePath, string strPdfEncryptPwd)
        {
            // bSuccess starts true and is cleared by both failure paths inside the try; the
            // finally block reads it to decide whether to encrypt the file.
            bool bSuccess = true;
            // The margin setting must hold at least four '|'-separated numbers, passed by position
            // to the Document constructor as left, right, top and bottom margins. Example:
            // "36|36|54|54" gives 36-point side margins and 54-point top and bottom. These parses
            // run before the try, so a missing or malformed setting throws straight to the caller
            // instead of being logged.
            string[] PdfMargins = ConfigManager.PDF_MARGINS_RLTB.Split('|');
            Document document = new Document(PageSize.A4, float.Parse(PdfMargins[0]), float.Parse(PdfMargins[1]),
                                             float.Parse(PdfMargins[2]), float.Parse(PdfMargins[3]));
            try
            {
                //Check for the directory in which the file has to be generated, if not then create a new directory
                string strDestDirPath = strDestFilePath.Substring(0, strDestFilePath.LastIndexOf("\\"));
                if (Directory.Exists(strDestDirPath) == false)
                {
                    // CreateDirectory also creates any missing parent folders.
                    Directory.CreateDirectory(strDestDirPath);
                }

                int i = 0;
                XmlNodeList objNodes = null;
                XmlNode objNode = null;
                XmlNodeList objNodeList = null;
                XmlAttributeCollection objAttributes = null;
                bool blnIsFont = false;
                string strDefaultFont = ConfigManager.PDF_DOCUMENT_FONT;
                string strFontsDir = ConfigManager.PDF_FONTS_DIRECTORY;
                XmlDocument xmlTagMapDoc = new XmlDocument();
                // The tag-map file is loaded only to read fonts and styles; the same XmlDocument
                // is later reloaded with the template content, so nothing from the tag map can be
                // read after that point.
                xmlTagMapDoc.Load(strTagMapFilePath);
                // Only the first fontfamily element is read. Each child gives the font name as its
                // first attribute and the font file name as its second; attribute order, not
                // attribute name, decides which is which.
                objNodes = xmlTagMapDoc.GetElementsByTagName("fontfamily")[0].ChildNodes;
                for (i = 0; i < objNodes.Count; i++)
                {
                    objAttributes = objNodes[i].Attributes;
                    // The comparison is exact and case-sensitive, and the loop stops at the first
                    // match, so a later entry with the same name is never registered.
                    if (objAttributes[0].Value.Equals(strDefaultFont))
                    {
                        FontFactory.Register(Directory.GetParent(Environment.SystemDirectory).FullName + "\\" + strFontsDir + "\\" + objAttributes[1].Value, strDefaultFont);
                        blnIsFont = true;
                        break;
                    }
                }
                // Without a registered default font nothing is written and no PDF stream is
                // opened; the else branch logs and returns false, and the finally block then skips
                // encryption.
                if (blnIsFont)
                {
                    int iStyle = 0;
                    int iBold = 0;
                    int iItalic = 0;
                    int iUnderline = 0;
                    int iStrikeThrough = 0;
                    // These values are declared outside the style loop and never reset per node,
                    // so a style element that omits an attribute inherits the value read from the
                    // previous element; only the first element sees these defaults.
                    string strBold = "false";
                    string strItalic = "false";
                    string strUnderline = "false";
                    string strStrikeThrough = "false";
                    string strName = string.Empty;
                    string strSize = string.Empty;

                    // Maps each style name from the tag map to a font built on the registered
                    // default font. Template elements later look fonts up here by name, and an
                    // unknown name throws KeyNotFoundException, which ends generation through the
                    // catch.
                    Dictionary<string, Font> coll_Font = new Dictionary<string, Font>() { };
                    objNodes = xmlTagMapDoc.GetElementsByTagName("fontstyles")[0].ChildNodes;
                    for (i = 0; i < objNodes.Count; i++)
                    {
                        objAttributes = objNodes[i].Attributes;
                        for (int j = 0; j < objAttributes.Count; j++)
                        {
                            // Attribute names are matched case-insensitively by upper-casing them;
                            // unrecognised attributes are ignored.
                            switch (objAttributes[j].Name.ToUpper())
                            {
                                case "NAME":
                                    strName = objAttributes[j].Value;
                                    break;
                                case "SIZE":
                                    strSize = objAttributes[j].Value;
                                    break;
                                case "BOLD":
                                    strBold = objAttributes[j].Value;
                                    break;
                                case "ITALIC":
                                    strItalic = objAttributes[j].Value;
                                    break;
                                case "UNDERLINE":
                                    strUnderline = objAttributes[j].Value;
                                    break;
                                case "STRIKETHROUGH":
                                    strStrikeThrough = objAttributes[j].Value;
                                    break;
                            }
                        }
                        // A flag counts as set only when its text is "true" in any case; any other
                        // text gives Font.NORMAL, which is zero and so adds nothing to the
                        // combined style.
                        iBold = strBold.ToUpper().Equals("TRUE") ? Font.BOLD : Font.NORMAL;
                        iItalic = strItalic.ToUpper().Equals("TRUE") ? Font.ITALIC : Font.NORMAL;
                        iUnderline = strUnderline.ToUpper().Equals("TRUE") ? Font.UNDERLINE : Font.NORMAL;
                        iStrikeThrough = strStrikeThrough.ToUpper().Equals("TRUE") ? Font.STRIKETHRU : Font.NORMAL;
                        // The style flags are separate bits, so OR combines them; bold="true" with
                        // underline="TRUE" gives Font.BOLD | Font.UNDERLINE.
                        iStyle = iBold | iItalic | iUnderline | iStrikeThrough;
                        // float.Parse uses the current culture, so the size must be written in
                        // that culture's number format. Dictionary.Add throws on a repeated style
                        // name, which aborts generation through the catch.
                        coll_Font.Add(strName, FontFactory.GetFont(strDefaultFont, float.Parse(strSize), iStyle));
                    }
                    Cell objCell = null;
                    List objList = null;
                    Image objImage = null;
                    Table objTable = null;
                    // PreviousImage holds the first image in the template; blnGetRectangle flips
                    // to false after it so every later image is sized from it.
                    Image PreviousImage = null;
                    bool blnGetRectangle = true;
                    XmlNode objNewNode = null;
                    XmlNodeList objChildNodeList = null;
                    XmlNode objChildNode1 = null;
                    string strChildValue = string.Empty;
                    string strChunk = string.Empty;
                    // objParagraph is shared by all element kinds; the recognised branches replace
                    // it before filling it, and it is added to the document once per template node
                    // at the bottom of the loop.
                    Paragraph objParagraph = new Paragraph();
                    int iColumns = 0;
                    int iAlign = 0;
                    float iCellBorder = 0f;
                    float iCellPadding = 0f;
                    float iBorder = 0f;
                    string strFontStyle = string.Empty;

                    // Maps upper-cased alignment words to iText alignment constants; both
                    // spellings of centre map to the same value. Looking up a missing key in a
                    // Hashtable returns null rather than throwing.
                    Hashtable coll_AlignAssign = new Hashtable();
                    coll_AlignAssign.Add("LEFT", Element.ALIGN_LEFT);
                    coll_AlignAssign.Add("CENTER", Element.ALIGN_CENTER);
                    coll_AlignAssign.Add("CENTRE", Element.ALIGN_CENTER);
                    coll_AlignAssign.Add("RIGHT", Element.ALIGN_RIGHT);

                    // The writer binds the document to a new file stream at the destination path,
                    // overwriting any existing file; Document.Close in the finally block closes
                    // this stream.
                    PdfWriter pdfWriter = PdfWriter.GetInstance(document, new FileStream(strDestFilePath, FileMode.Create));
                    // From here the XmlDocument holds the template, not the tag map; malformed
                    // template XML throws and is logged by the catch.
                    xmlTagMapDoc.LoadXml(sbTemplateContent.ToString());
                    // The document has to be opened after the writer is attached and before any
                    // element is added.
                    document.Open();
                    bool blnProceed = true;
                    // The template's first node must be a declaration or other leading node and
                    // the second the root element; the loop walks the root's children in document
                    // order. An empty root makes objNode null, and reading its Name throws into
                    // the catch.
                    objNode = xmlTagMapDoc.FirstChild.NextSibling.FirstChild;
                    // The loop exits only after the last sibling, so every child of the root is
                    // visited once, including comment nodes, whose names match no branch.
                    while (blnProceed)
                    {
                        strChildValue = objNode.Name;
                        if (strChildValue == "image")
                        {
                            // An image element with empty text is skipped.
                            if (objNode.InnerText.Length > 0)
                            {
                                objParagraph = new Paragraph();
                                objAttributes = objNode.Attributes;
                                objImage = iTextSharp.text.Image.GetInstance("file:///" + objNode.InnerText.Replace("\\", "/"));
                                // The first attribute names the alignment. An unknown word gives
                                // null from the Hashtable, which Convert.ToInt16 turns into 0, the
                                // value of Element.ALIGN_LEFT.
                                objImage.Alignment = System.Convert.ToInt16(coll_AlignAssign[objAttributes[0].Value.Trim().ToUpper()]);
                                // The first image keeps its natural size; each later image is
                                // stretched to the first image's height and to its width plus the
                                // configured extra width. Example: a first image 400 by 60 and an
                                // extra width of 20 make each later image 420 by 60.
                                if (blnGetRectangle)
                                {
                                    PreviousImage = objImage;
                                    blnGetRectangle = false;
                                }
                                else
                                {
                                    // The extra width is parsed from configuration for each later
                                    // image; a non-numeric setting throws and ends generation
                                    // through the catch.
                                    objImage.ScaleAbsolute(PreviousImage.Width + Single.Parse(ConfigManager.PDF_FOOTERIMAGE_XWIDTH), PreviousImage.Height);
                                }
                                objParagraph.Add(objImage);
                            }
                        }
                        else if (strChildValue == "chunk")
                        {
                            objParagraph = new Paragraph();
                            // Each child of a chunk element becomes one run of text in the same
                            // paragraph, styled by the font named in its first attribute; a chunk
                            // element with no child nodes yields a paragraph holding only a line
                            // break, i.e. a blank line.
                            if (objNode.HasChildNodes)
                            {
                                objNodeList = objNode.ChildNodes;
                                for (int j = 0; j < objNodeList.Count; j++)
                                {
                                    objNewNode = objNodeList[j];
                                    strChunk = objNewNode.InnerText;
                                    objParagraph.Add(new Chunk(strChunk, coll_Font[objNewNode.Attributes[0].Value]));
                                }
                            }
                            else
                            {
                                objParagraph.Add(new Chunk("\n"));
                            }
                        }
                        else if (strChildValue == "list")
                        {
                            objList = new List();
                            objParagraph = new Paragraph();
                            // The list element's first attribute is the bullet text and its second
                            // the style name for the bullet; each child's text becomes a list item
                            // styled by the child's first attribute.
                            strChunk = objNode.Attributes[0].Value;
                            objList.ListSymbol = new Chunk(strChunk, coll_Font[objNode.Attributes[1].Value]);
                            objNodeList = objNode.ChildNodes;
                            for (int j = 0; j < objNodeList.Count; j++)
                            {
                                objNewNode = objNodeList[j];
                                strChunk = objNewNode.InnerText;
                                objList.Add(new ListItem(strChunk, coll_Font[objNewNode.Attributes[0].Value]));
                            }
                            objParagraph.Add(objList);
                        }
                        else if (strChildValue == "table")
                        {
                            // Table attributes set column count, alignment, cell border, cell
                            // padding and outer border. The variables live outside the loop and
                            // start at zero, so a table that omits one keeps the value left by the
                            // previous table or, for alignment, by its last cell.
                            objAttributes = objNode.Attributes;
                            for (int j = 0; j < objAttributes.Count; j++)
                            {
                                switch (objAttributes[j].Name.ToUpper())
                                {
                                    case "COLUMNS":
                                        iColumns = int.Parse(objAttributes[j].Value);
                                        break;
                                    case "ALIGN":
                                        // An alignment word missing from the map gives null, and
                                        // calling ToString on it throws, ending generation through
                                        // the catch.
                                        iAlign = int.Parse(coll_AlignAssign[objAttributes[j].Value.Trim().ToUpper()].ToString());
                                        break;
                                    case "CELLBORDER":
                                        iCellBorder = float.Parse(objAttributes[j].Value);
                                        break;
                                    case "CELLPADDING":
                                        iCellPadding = float.Parse(objAttributes[j].Value);
                                        break;
                                    case "BORDER":
                                        iBorder = float.Parse(objAttributes[j].Value);
                                        break;
                                }
                            }
                            objParagraph = new Paragraph();
                            // Cells added below fill the table left to right, wrapping to a new
                            // row after iColumns cells.
                            objTable = new Table(iColumns);
                            objTable.Alignment = iAlign;
                            objTable.BorderWidth = iBorder;
                            objTable.Cellpadding = iCellPadding;
                            objNodeList = objNode.ChildNodes;
                            // Children of the table element are rows and their children are cells;
                            // row elements carry no attributes read here, so where rows break
                            // comes only from the column count.
                            for (int j = 0; j < objNodeList.Count; j++)
                            {
                                objChildNodeList = objNodeList[j].ChildNodes;
                                for (int k = 0; k < objChildNodeList.Count; k++)
                                {
                                    objChildNode1 = objChildNodeList[k];
                                    objAttributes = objChildNode1.Attributes;
                                    // Each cell may set font-style and align; like the table
                                    // attributes these carry over to following cells, and a cell's
                                    // align also replaces the table-level value held in iAlign.
                                    for (int n = 0; n < objAttributes.Count; n++)
                                    {
                                        switch (objAttributes[n].Name.ToUpper())
                                        {
                                            case "FONT-STYLE":
                                                strFontStyle = objAttributes[n].Value;
                                                break;
                                            case "ALIGN":
                                                iAlign = int.Parse(coll_AlignAssign[objAttributes[n].Value.Trim().ToUpper()].ToString());
                                                break;
                                        }
                                    }
                                    strChunk = objChildNode1.InnerText;
                                    // The font is looked up by the current style name; while no
                                    // cell has set one, the empty name is not in coll_Font and the
                                    // lookup throws.
                                    objCell = new Cell(new Chunk(strChunk, coll_Font[strFontStyle]));
                                    objCell.HorizontalAlignment = iAlign;
                                    // Every cell gets the table's CELLBORDER width; cells have no
                                    // attribute to override it.
                                    objCell.BorderWidth = iCellBorder;
                                    objTable.AddCell(objCell);
                                }
                            }
                            objParagraph.Add(objTable);
                        }

                        //Add newly formed paragraph
                        document.Add(objParagraph);
                        // Advancing by NextSibling after adding the paragraph keeps template order
                        // in the PDF; a null sibling is the loop's only exit.
                        if (objNode.NextSibling == null)
                        {
                            blnProceed = false;
                        }
                        else
                        {
                            objNode = objNode.NextSibling;
                        }
                    }
                }
                else
                {
                    // The tag map had no fontfamily entry equal to the configured default font, so
                    // nothing is rendered and the reason is logged.
                    bSuccess = false;
                    ErrorLog.WriteLog("CommonMethods.cs", "GeneratePasswordPdf", "The font '" + strDefaultFont + "' is not among the predefined fonts in Template Xml file\nUse one of the fonts listed in the Template Xml file\nTo use the font '" + strDefaultFont + "', please define it in the Template Xml file");
                }
            }
            catch (Exception ex)
            {
                // Any exception in the try, from file access, XML parsing, a missing style or a
                // bad number, lands here; only its message is logged and the method reports false.
                bSuccess = false;
                ErrorLog.WriteLog("CommonMethods.cs", "GeneratePasswordPdf", ex.Message);
            }
            finally
            {
                //Close the document instance
                document.Close();
                // Closing the document above flushes the PDF and releases the output file, which
                // the encryption step must reopen. It runs on failure too, so a partly written
                // file can remain at the path when false is returned.
                document = null;
                if (bSuccess)
                {
                    // The whole file is read into memory first because the stamper writes back to
                    // the same path with FileMode.Create, which truncates the file while the
                    // reader still needs the original bytes. Exceptions from this block are not
                    // caught and reach the caller.
                    Stream strm = new MemoryStream(File.ReadAllBytes(strDestFilePath));
                    PdfReader reader = new PdfReader(strm);
                    PdfStamper stamper = new PdfStamper(reader, new FileStream(strDestFilePath, FileMode.Create));
                    // The supplied string is both the user and the owner password; the two
                    // SetEncryption calls differ only in the permission flag passed.
                    stamper.SetEncryption(false, strPdfEncryptPwd, strPdfEncryptPwd, PdfWriter.AllowCopy);
                    stamper.SetEncryption(false, strPdfEncryptPwd, strPdfEncryptPwd, PdfWriter.AllowPrinting);
                    stamper.FreeTextFlattening = true;
                    // Closing the stamper writes the encrypted file over the original; the reader
                    // is closed afterwards.
                    stamper.Close();
                    reader.Close();
                }
            }
            // False after a missing font or any caught exception, true otherwise.
            return bSuccess;
        }

        #endregion

        #region "Mail Body Creation"

        /// <summary>
        /// Function to create the mail body
        /// </summary>
        /// <param name="strUserId">UserId of the Customer</param>
        /// <param name="strUserName">User's name</param>
        /// <param name="bPanPresent">Flag indicating the presence of pan no.</param>
        /// <returns>mail body</returns>
        public static string CreateMailBody(string strUserId, string strUserName, bool bPanPresent)
        {
            // Stays empty if reading the template fails, so callers get an empty body rather than
            // an exception.
            string mailBody = string.Empty;
            try
            {
                string filePath = string.Empty;

                // The flag chooses the template: the forgot-password format file when a PAN is
                // present, the missing-PAN template otherwise; both receive the same two
                // placeholders.
                if (bPanPresent)
                {
                    filePath = ConfigManager.FORGOTPWD_FORMATFILE_PATH;
                }
                else
                {
                    filePath = ConfigManager.MISSING_PAN_TEMPLATE_PATH;
                }
                StreamReader objReader = new StreamReader(filePath);
                string sBody = objReader.ReadToEnd();
                objReader.Close();
                objReader.Dispose();

                // Replace substitutes every occurrence and leaves the text unchanged when a
                // placeholder is absent; a null value removes the placeholder. Example: "Dear
                // %%=NAME=%%" with name "Guest" becomes "Dear Guest".
                sBody = sBody.Replace("%%=NAME=%%", strUserName);
                sBody = sBody.Replace("%%=USERID=%%", strUserId);
                mailBody = sBody;
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("CommonMethods.cs", "CreateMailBody", ex.Message);
            }
            return mailBody;
        }

        //Overloaded function
        public static string CreateMailBody(string strUserId, string strUserName, string strPassword)
        {
            // This overload reads the HTML forgot-password template and also fills the password
            // placeholder, so the password appears in the returned text; failures are logged and
            // give an empty string.
            string mailBody = string.Empty;
            try
            {
                string filePath = string.Empty;
                filePath = ConfigManager.FORGOTPWD_HTMLFORMATFILE_PATH;

                StreamReader objReader = new StreamReader(filePath);
                string sBody = objReader.ReadToEnd();
                objReader.Close();
                objReader.Dispose();

                // Placeholders are replaced in the order name, user id, password, each Replace
                // touching every occurrence.
                sBody = sBody.Replace("%%=NAME=%%", strUserName);
                sBody = sBody.Replace("%%=USERID=%%", strUserId);
                sBody = sBody.Replace("%%=PASSWORD=%%", strPassword);
                mailBody = sBody;
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("CommonMethods.cs", "CreateMailBody", ex.Message);
            }
            return mailBody;
        }
        #endregion

        #region "PDF Password"

        /// <summary>
        /// Builds the PDF password from the user's row according to the configured scheme: "0"
        /// none, "1" the full PAN, "2" the first five PAN characters plus the first five of the
        /// mobile number, "3" PAN characters six to ten plus up to four characters of the login id.
        /// Any other scheme value leaves it empty.
        /// </summary>
        public static string GetPdfPassword(DataRow drUser)
        {
            string strPdfPassword = string.Empty;
            try
            {
                string strPwdGenerationScheme = ConfigManager.PDF_PWD_GENERATION_SCHEME;
                // Convert.ToString turns DBNull into an empty string, so a missing PAN reaches
                // schemes 2 and 3 as "" and makes their Substring calls throw; the catch logs it
                // and the password stays empty.
                string strPAN = Convert.ToString(drUser["sPAN"]);
                switch (strPwdGenerationScheme)
                {
                    case "0":
                        strPdfPassword = string.Empty;
                        break;
                    case "1":
                        strPdfPassword = strPAN;
                        break;
                    case "2":
                        // The mobile number column is cast to a byte array and passed through
                        // UnCompress; the cast throws if the column holds DBNull or another type,
                        // which the catch handles.
                        string strMobileNo = UnCompress((byte[])drUser["sMobileNo"]);
                        if (strMobileNo.Length > 0)
                        {
                            // Both parts need at least five characters. Example: PAN "ABCDE1234F"
                            // and mobile "9876543210" give "ABCDE98765". An empty mobile number
                            // skips the assignment, leaving the password empty.
                            strPdfPassword = strPAN.Substring(0, 5) + strMobileNo.Substring(0, 5);
                        }
                        break;
                    case "3":
                        string strLoginUserId = Convert.ToString(drUser["sLoginUserId"]);
                        if (!string.IsNullOrEmpty(strLoginUserId))
                        {
                            // The login id contributes at most four characters. Example: PAN
                            // "ABCDE1234F" with login "trader7" gives "1234F" + "trad" =
                            // "1234Ftrad"; with login "ab" it gives "1234Fab". A null or empty id
                            // leaves the password empty.
                            if (strLoginUserId.Length > 4)
                            {
                                strPdfPassword = strPAN.Substring(5, 5) + strLoginUserId.Substring(0, 4);
                            }
                            else
                            {
                                strPdfPassword = strPAN.Substring(5, 5) + strLoginUserId;
                            }

                        }
                        break;

                }
            }
            catch (Exception ex)
            {
                // A failure is logged and an empty password returned, the same value scheme "0"
                // produces, so callers cannot tell them apart.
                ErrorLog.WriteLog("User.cs", "GetPdfPassword", ex.Message);
            }
            return strPdfPassword;
        }

        /// <summary>
        /// Reads the SMS template at the given path and replaces every password placeholder; on a
        /// read failure the returned builder is empty rather than null.
        /// </summary>
        public static StringBuilder GenerateSmsMessage(string strTemplateFilePath, string strPwd)
        {
            StringBuilder objMsgContents = new StringBuilder();
            try
            {
                StreamReader objReader = new StreamReader(strTemplateFilePath);
                string sMessage = objReader.ReadToEnd();
                objReader.Close();
                objReader.Dispose();

                sMessage = sMessage.Replace("%%=PASSWORD=%%", strPwd);
                objMsgContents.Append(sMessage);
            }
            catch (Exception e)
            {
                ErrorLog.WriteLog("CommonMethods", "GenerateSmsMessage", e.Message);
            }
            return objMsgContents;
        }

        #endregion

        #region "XPlaza Settings"

        /// <summary>
        /// This function returns the xplaza group id if the x plaza is active
        /// </summary>
        /// <param name="strGroupId">LoginGroupId</param>
        /// <returns></returns>
        public static string GetXPlazaGroupId(string strGroupId)
        {
            string strXPlazaGroupId = string.Empty;
            // The check is exact and case-sensitive: only "ON" passes the group id through; "on"
            // or any other value gives an empty string.
            if (ConfigManager.XPLAZA_ACTIVE_STATUS == "ON")
            {
                strXPlazaGroupId = strGroupId;
            }
            else
            {
                strXPlazaGroupId = "";
            }
            return strXPlazaGroupId;
        }

        #endregion

        #region "Decimal Digits Validation"

        /// <summary>
        /// This function checks for the number of digits after decimal value them returns true or false
        /// </summary>
        /// <param name="dblAmount"></param>
        /// <param name="intNoOfDecimals"></param>
        /// <returns></returns>
        public static bool IsDecimalDigits(double dblAmount, int intNoOfDecimals)
        {
            // Counts characters after the first '.' in the default ToString text and fails when
            // there are more than allowed. Example: 12.345 with 2 allowed gives "12.345", '.' at
            // index 2, 6 - 2 - 1 = 3 digits, so false; 12.3 gives 1 and true. Text without '.',
            // such as a whole number, always passes, as does any value under a culture whose
            // decimal separator is not '.'.
            int iPlaceOfDecimal = dblAmount.ToString().IndexOf(".");
            if (iPlaceOfDecimal != -1)
            {
                iPlaceOfDecimal = dblAmount.ToString().Length - iPlaceOfDecimal - 1;
                if (iPlaceOfDecimal > intNoOfDecimals)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// This function checks for the number of digits after decimal value them returns true or false
        /// </summary>
        /// <param name="dcmAmount"></param>
        /// <param name="intNoOfDecimals"></param>
        /// <returns></returns>
        public static bool IsDecimalDigits(decimal dcmAmount, int intNoOfDecimals)
        {
            // Same count as the double overload, but decimal.ToString keeps trailing zeros from
            // the value's scale, so 1.500m counts three digits and fails a limit of 2 while 1.5m
            // passes.
            int iPlaceOfDecimal = dcmAmount.ToString().IndexOf(".");
            if (iPlaceOfDecimal != -1)
            {
                iPlaceOfDecimal = dcmAmount.ToString().Length - iPlaceOfDecimal - 1;
                if (iPlaceOfDecimal > intNoOfDecimals)
                {
                    return false;
                }
            }
            return true;
        }

        #endregion

        #region "Convert To Paisa"

        /// <summary>
        /// Convert To Paisa
        /// </summary>
        /// <param name="dblAmount"></param>
        /// <returns></returns>
        public static double ConvertToPaisa(double dblAmount)
        {
            // Multiplies by 100 with no rounding; the result stays a double, so 12.5 gives 1250
            // and 12.505 gives about 1250.5.
            return dblAmount * 100;
        }
        #endregion

        #region "Product Allowed and Mail Body Type"

        /// <summary>
        /// This function gets the allowed products for the given product code
        /// </summary>
        /// <param name="iProductAllowed"></param>
        /// <param name="bTrading"></param>
        /// <param name="bMF"></param>
        /// <param name="bIPO"></param>
        public static void GetProductAllowed(int iProductAllowed, ref bool bTrading, ref bool bMF, ref bool bIPO)
        {
            // All three flags are cleared first, so any code outside 0 to 7 leaves them false.
            // Within that range the cases match bits 1 (bTrading), 2 (bMF) and 4 (bIPO); for
            // example 5 sets bTrading and bIPO.
            bTrading = false;
            bMF = false;
            bIPO = false;
            switch (iProductAllowed)
            {
                case 0:
                    bTrading = false;
                    bMF = false;
                    bIPO = false;
                    break;
                case 1:
                    bTrading = true;
                    bMF = false;
                    bIPO = false;
                    break;
                case 2:
                    bTrading = false;
                    bMF = true;
                    bIPO = false;
                    break;
                case 3:
                    bTrading = true;
                    bMF = true;
                    bIPO = false;
                    break;
                case 4:
                    bTrading = false;
                    bMF = false;
                    bIPO = true;
                    break;
                case 5:
                    bTrading = true;
                    bMF = false;
                    bIPO = true;
                    break;
                case 6:
                    bTrading = false;
                    bMF = true;
                    bIPO = true;
                    break;
                case 7:
                    bTrading = true;
                    bMF = true;
                    bIPO = true;
                    break;
            }
        }

        /// <summary>
        /// This function checks the Products Allowed bit mask
        /// </summary>
        /// <param name="iProductAllowed"></param>
        /// <param name="bTrading"></param>
        /// <param name="bMF"></param>
        /// <param name="bIPO"></param>
        public static void GetProductsAllowed(int iProductAllowed, ref bool bTrading, ref bool bMF, ref bool bIPO)
        {
            // Tests each bit directly instead of matching whole values, so it agrees with
            // GetProductAllowed for 0 to 7 but also reads higher codes: 9 sets only bTrading here,
            // while GetProductAllowed leaves every flag false for 9.
            bTrading = ((iProductAllowed & 1) == 1 ? true : false);
            bMF = ((iProductAllowed & 2) == 2 ? true : false);
            bIPO = ((iProductAllowed & 4) == 4 ? true : false);
        }

        #endregion

        #region "Communication Mode"

        /// <summary>
        /// Get the Communication Mode bit mask value
        /// </summary>
        /// <param name="iCommunicationMode"></param>
        /// <param name="bEmail"></param>
        /// <param name="bPrint"></param>
        /// <param name="bSMS"></param>
        public static void GetCommunicationMode(int iCommunicationMode, ref bool bEmail, ref bool bPrint, ref bool bSMS)
        {
            // Flags are cleared first; codes 1 to 7 are read as bits 1 (bEmail), 2 (bPrint) and 4
            // (bSMS), e.g. 6 sets bPrint and bSMS. Zero, negative values and anything above 7
            // leave all three false even when a low bit is set, as with 9.
            bEmail = false;
            bPrint = false;
            bSMS = false;
            switch (iCommunicationMode)
            {
                case 1:
                    bEmail = true;
                    bPrint = false;
                    bSMS = false;
                    break;
                case 2:
                    bEmail = false;
                    bPrint = true;
                    bSMS = false;
                    break;
                case 3:
                    bEmail = true;
                    bPrint = true;
                    bSMS = false;
                    break;
                case 4:
                    bEmail = false;
                    bPrint = false;
                    bSMS = true;
                    break;
                case 5:
                    bEmail = true;
                    bPrint = false;
                    bSMS = true;
                    break;
                case 6:
                    bEmail = false;
                    bPrint = true;
                    bSMS = true;
                    break;
                case 7:
                    bEmail = true;
                    bPrint = true;
                    bSMS = true;
                    break;
            }
        }

        #endregion

        #region "Validate Exchange"

        /// <summary>
        /// Validate Exchange Code considering the Allowed Exchange table 
        /// </summary>
        /// <param name="strExchangeCode"></param>
        public static bool ValidateExchange(string strExchangeCode, DataTable dtExchangeList)
        {
            bool blnvalidExchange = false;

            try
            {
                // The code is quoted inside a DataTable filter expression compared against the
                // nExchangeCode column; any matching row makes the exchange valid. If building or
                // evaluating the filter throws, for instance when the column is missing or
                // dtExchangeList is null, the catch returns false.
                DataRow[] drExcCodes = dtExchangeList.Select("nExchangeCode = '" + strExchangeCode + "'");
                // Select returns an empty array rather than null when nothing matches, so the
                // length test decides the result.
                if (drExcCodes.Length != 0 && drExcCodes != null)
                {
                    blnvalidExchange = true;
                }
                return blnvalidExchange;
            }
            catch
            {
                blnvalidExchange = false;
                return blnvalidExchange;

            }
        }

        #endregion        
        #region
        /// <summary>
        /// function get ExcInstruments WithMappedSegmentId
        /// </summary>
        public static DataTable GetExcInstWithMappedSegmentId(string strAllowEch)
        {
            // Builds a two-column table of display name and numeric id, one row per known code
            // present in the comma-separated input.
            DataTable dtExchangeLst = new DataTable();
            dtExchangeLst.Columns.Add("ExcName", typeof(string));
            dtExchangeLst.Columns.Add("MapSegId", typeof(int));
            string equity = "", nsefutures = "", nsecurrency = "", bse = "", ncdex = "",
                msefutures = "", msecurrency = "", mseequity = "", bsecurrency = "", mcxFutures = "", bsefutures = "",
                mcxOption = "", mcxSpot = "", nsecommodity = "", dgcx = "", bfx = "", nseCommFutures = "", bseCommOption = "";

            char ch = ',';
            string[] strArr = null;
            // Entries are compared as exact strings with no trimming, so "1, 8" matches code 1 but
            // not " 8". Unknown codes and duplicates add nothing.
            strArr = strAllowEch.Split(ch);
            // Each known code is a power of two; these ON/OFF strings record which ones appear in
            // the list.
            equity = (Array.Exists(strArr, exchange => exchange == "1") == true) ? "ON" : "OFF";
            nsefutures = (Array.Exists(strArr, exchange => exchange == "2") == true) ? "ON" : "OFF";
            bse = (Array.Exists(strArr, exchange => exchange == "8") == true) ? "ON" : "OFF";
            bsefutures = (Array.Exists(strArr, exchange => exchange == "4") == true) ? "ON" : "OFF";
            mcxFutures = (Array.Exists(strArr, exchange => exchange == "16") == true) ? "ON" : "OFF";
            mcxSpot = (Array.Exists(strArr, exchange => exchange == "64") == true) ? "ON" : "OFF";
            ncdex = (Array.Exists(strArr, exchange => exchange == "128") == true) ? "ON" : "OFF";
            msecurrency = (Array.Exists(strArr, exchange => exchange == "1024") == true) ? "ON" : "OFF";
            mseequity = (Array.Exists(strArr, exchange => exchange == "512") == true) ? "ON" : "OFF";
            mcxOption = (Array.Exists(strArr, exchange => exchange == "32") == true) ? "ON" : "OFF";
            msefutures = (Array.Exists(strArr, exchange => exchange == "4096") == true) ? "ON" : "OFF";
            bseCommOption = (Array.Exists(strArr, exchange => exchange == "16384") == true) ? "ON" : "OFF";
            nsecommodity = (Array.Exists(strArr, exchange => exchange == "32768") == true) ? "ON" : "OFF";
            dgcx = (Array.Exists(strArr, exchange => exchange == "65536") == true) ? "ON" : "OFF";
            bfx = (Array.Exists(strArr, exchange => exchange == "262144") == true) ? "ON" : "OFF";
            nsecurrency = (Array.Exists(strArr, exchange => exchange == "2048") == true) ? "ON" : "OFF";
            bsecurrency = (Array.Exists(strArr, exchange => exchange == "268435456") == true) ? "ON" : "OFF";
            nseCommFutures = (Array.Exists(strArr, exchange => exchange == "8388608") == true) ? "ON" : "OFF";

            // Rows are added in the fixed order of the checks below, not in input order, and each
            // row's id equals the code that switched it on. Example: "8,1,99" yields the row for 1
            // and then the row for 8; 99 is ignored.
            DataRow drNewRow = null;
            if (equity == "ON")
            {
                drNewRow = dtExchangeLst.NewRow();
                drNewRow[0] = "NSE CASH";
                drNewRow[1] = 1;
                dtExchangeLst.Rows.Add(drNewRow);
            }

            if (nsefutures == "ON")
            {
                drNewRow = dtExchangeLst.NewRow();
                drNewRow[0] = "NSE DERIVATIVES";
                drNewRow[1] = 2;
                dtExchangeLst.Rows.Add(drNewRow);
            }
            if (ncdex == "ON")
            {
                drNewRow = dtExchangeLst.NewRow();
                drNewRow[0] = "NCDEX SPOT";
                drNewRow[1] = 128;
                dtExchangeLst.Rows.Add(drNewRow);
            }
            if (bse == "ON")
            {
                drNewRow = dtExchangeLst.NewRow();
                drNewRow[0] = "BSE CASH";
                drNewRow[1] = 8;
                dtExchangeLst.Rows.Add(drNewRow);
            }
            if (bsefutures == "ON")
            {
                drNewRow = dtExchangeLst.NewRow();
                drNewRow[0] = "BSE DERIVATIVES";
                drNewRow[1] = 4;
                dtExchangeLst.Rows.Add(drNewRow);
            }
            if (mcxFutures == "ON")
            {
                drNewRow = dtExchangeLst.NewRow();
                drNewRow[0] = "MCX DERIVATIVES";
                drNewRow[1] = 16;
                dtExchangeLst.Rows.Add(drNewRow);
            }
            if (mcxOption == "ON")
            {
                drNewRow = dtExchangeLst.NewRow();
                drNewRow[0] = "MCX SPOT";
                drNewRow[1] = 32;
                dtExchangeLst.Rows.Add(drNewRow);
            }
            if (mcxSpot == "ON")
            {
                drNewRow = dtExchangeLst.NewRow();
                drNewRow[0] = "NCDEX FUTURES";
                drNewRow[1] = 64;
                dtExchangeLst.Rows.Add(drNewRow);
            }
            if (msecurrency == "ON")
            {
                drNewRow = dtExchangeLst.NewRow();
                drNewRow[0] = "MSE CURRENCY";
                drNewRow[1] = 1024;
                dtExchangeLst.Rows.Add(drNewRow);
            }
            if (mseequity == "ON")
            {
                drNewRow = dtExchangeLst.NewRow();
                drNewRow[0] = "MSE EQUITIES";
                drNewRow[1] = 512;
                dtExchangeLst.Rows.Add(drNewRow);
            }
            if (msefutures == "ON")
            {
                drNewRow = dtExchangeLst.NewRow();
                drNewRow[0] = "MSE DERIVATIVES";
                drNewRow[1] = 4096;
                dtExchangeLst.Rows.Add(drNewRow);
            }

            if (bseCommOption == "ON")
            {

                drNewRow = dtExchangeLst.NewRow();
                drNewRow[0] = "BSE COMMODITY";
                drNewRow[1] = 16384;
                dtExchangeLst.Rows.Add(drNewRow);
            }
            if (nsecurrency == "ON")
            {

                drNewRow = dtExchangeLst.NewRow();
                drNewRow[0] = "NSECDS";
                drNewRow[1] = 2048;
                dtExchangeLst.Rows.Add(drNewRow);
            }
            if (bsecurrency == "ON")
            {
                drNewRow = dtExchangeLst.NewRow();
                drNewRow[0] = "BSECDS";
                drNewRow[1] = 268435456;
                dtExchangeLst.Rows.Add(drNewRow);
            }
            if (nsecommodity == "ON")
            {

                drNewRow = dtExchangeLst.NewRow();
                drNewRow[0] = "NSECOMM";
                drNewRow[1] = 32768;
                dtExchangeLst.Rows.Add(drNewRow);
            }
            if (dgcx == "ON")
            {
                drNewRow = dtExchangeLst.NewRow();
                drNewRow[0] = "DGCX";
                drNewRow[1] = 65536;
                dtExchangeLst.Rows.Add(drNewRow);
            }
            if (bfx == "ON")
            {
                drNewRow = dtExchangeLst.NewRow();
                drNewRow[0] = "BFX";
                drNewRow[1] = 262144;
                dtExchangeLst.Rows.Add(drNewRow);
            }

            if (nseCommFutures == "ON")
            {
                drNewRow = dtExchangeLst.NewRow();
                drNewRow[0] = "ICEX";
                drNewRow[1] = 8388608;
                dtExchangeLst.Rows.Add(drNewRow);
            }
            // An empty or unmatched input gives the two columns with no rows. A null input throws
            // from Split, since this method has no catch.
            return dtExchangeLst;
        }
        #endregion

        #region "Combined Client Id GroupId"
        /// <summary>
        /// This function returns group id as prefix to the client id
        /// </summary>
        /// <param name="strClientId"></param>
        /// <param name="strGroupId"></param>
        /// <returns></returns>
        public static string GetCombinedClientIdGroupId(string strClientId, string strGroupId)
        {
            // Group comes first, joined by a slash: group "G1" and client "C9" give "G1/C9"; a
            // null part becomes empty.
            return strGroupId + "/" + strClientId;
        }
        #endregion

        #region "Disclaimer"

        /// <summary>
        /// Gets disclaimer details from database. 
        /// 
        /// pass blank to return all disclaimers.
        /// </summary>
        /// <param name="strDisclaimerId"></param>
        /// <returns>DataTable with all disclaimer details. Empty, if no disclaimer found for given id.</returns>
        public static DataTable GetDisclaimerDetails(string strDisclaimerId)
        {
            // The database object is created before the try, so an error creating it reaches the
            // caller instead of the log.
            Database oDB = DatabaseFactory.CreateDatabase(GenericConfigManager.WEBADMIN_CONN_STRING);
            DataTable objTable = null;
            DataSet dsDisclaimerDetails = new DataSet();
            try
            {
                // The stored procedure runs when nothing is cached or when the id is "-1", which
                // forces a refresh; other calls reuse the cached DataSet and filter it in memory.
                // The entry has no expiration and is marked not removable, so it lasts until
                // removed here or the application restarts. Outside an HTTP request
                // HttpContext.Current is null, and the method logs and returns null.
                if (HttpContext.Current.Cache["PGDPDisclaimerDetails"] == null || strDisclaimerId == "-1")
                {
                    if (strDisclaimerId == "-1")
                    {
                        // Cache.Add does not replace an existing entry, so the old one is removed
                        // first to let the fresh result be stored.
                        HttpContext.Current.Cache.Remove("PGDPDisclaimerDetails");
                    }
                    // The id is passed as the procedure's parameter, and whatever DataSet it
                    // returns is what gets cached for later calls.
                    dsDisclaimerDetails = oDB.ExecuteDataSet("stp_WAGetDisclaimer", strDisclaimerId);
                    if (dsDisclaimerDetails != null && dsDisclaimerDetails.Tables.Count > 0)
                    {
                        HttpContext.Current.Cache.Add
                          ("PGDPDisclaimerDetails", dsDisclaimerDetails, null, System.Web.Caching.Cache.NoAbsoluteExpiration,
                          System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.NotRemovable, null);
                    }
                }
                else
                {
                    dsDisclaimerDetails = (DataSet)HttpContext.Current.Cache["PGDPDisclaimerDetails"];
                }
                if (dsDisclaimerDetails != null)
                {
                    // A blank id or "-1" returns the whole first table; any other id keeps rows
                    // whose sDisclaimerId equals it and returns them as a new table, which is
                    // empty when none match.
                    if (!string.IsNullOrWhiteSpace(strDisclaimerId) && strDisclaimerId != "-1")
                    {
                        using DataView objView = new DataView(dsDisclaimerDetails.Tables[0]);
                        objView.RowFilter = "sDisclaimerId = '" + strDisclaimerId + "'";
                        objTable = objView.ToTable();

                    }
                    else
                    {
                        objTable = dsDisclaimerDetails.Tables[0];
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("GenericMethods", "GetDisclaimerDetails", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
            }
            // Null when an exception occurred or no DataSet was obtained.
            return objTable;
        }
        #endregion

        #region "New Base2 methods"

        #region "Functions related to WriteRequesttoQueue"

        /// <summary>
        ///  This Function to WriteRequestToQueue
        /// </summary>
        /// <param name="request"></param>
        /// <param name="msmqPath"></param>


        public static void WriteRequestToQueue(String request, string msmqPath)
        {
            try
            {
                // The request is encoded as ASCII, so characters outside that range become '?' in
                // the message bytes.
                byte[] message = new byte[request.Length];
                message = ASCIIEncoding.ASCII.GetBytes(request);
                // A writer is created on each call for the given queue path; any failure,
                // including a bad path, is logged with the full exception text and not rethrown.
                OrdrEQueuewriter objQ = new OrdrEQueuewriter(msmqPath, MessageFormat.ASCII, 0);
                objQ.WriteMessage(message);
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("MFCommonMethods.cs", "WriteRequestToQueue", ex.ToString().Trim());

            }
        }


        #endregion

        #region "Function to get Unique Id"
        public static int GetUniqueId(string strModule, string strCounterName)
        {
            int intUniqueId = 0;
            try
            {
                Database DB = DatabaseFactory.CreateDatabase(GenericConfigManager.WEBADMIN_CONN_STRING);
                // The procedure receives the module and counter names and returns the next value
                // as a scalar. A null result, a non-numeric value or a database error is logged
                // and 0 returned, so 0 also signals failure to the caller.
                object objUniqueId = DB.ExecuteScalar("stp_WAGetNewUniqueId", new object[] { strModule, strCounterName });
                intUniqueId = Convert.ToInt32(objUniqueId.ToString());
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("GenericMethods", "GetUniqueId", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
            }
            return intUniqueId;
        }
        #endregion

        #region "Function to format string Id for query formatting"
        public static string FormatStringinInQueryFormat(string strValue)
        {
            // Turns a comma-separated list into quoted SQL literals, doubling any single quote
            // inside a value. Example: "a,b'c" gives "'a','b''c'". Values are not trimmed, and an
            // empty input gives "''" because Split returns one empty item.
            string[] parsArr_Values = strValue.Split(',');
            StringBuilder strBld_QueryStr = new StringBuilder();
            foreach (string strVal in parsArr_Values)
            {
                strBld_QueryStr.Append("'" + strVal.Replace("'", "''") + "'");
                strBld_QueryStr.Append(",");
            }
            // Every value appends a trailing comma, so this removes the last one.
            if (strBld_QueryStr.ToString().EndsWith(","))
            {
                strBld_QueryStr.Remove(strBld_QueryStr.Length - 1, 1);
            }
            return strBld_QueryStr.ToString();
        }
        #endregion

        #region "Function to get and set the session details"

        /// <summary>
        /// Looks up the user's login group, hands it back through sgroupid, and records the session
        /// together with that group.
        /// </summary>
        public static void WASetSessionID(string suserid, ref string sgroupid, string sSessionID)
        {
            try
            {
                string loginID = suserid.Trim();

                Database oDB = DatabaseFactory.CreateDatabase(GenericConfigManager.WEBADMIN_CONN_STRING);
                DataSet dsUserDetail = oDB.ExecuteDataSet("stp_WAGetUser", new object[] { suserid, "" });

                // sgroupid is overwritten only when the lookup returns a row; otherwise the
                // caller's value is used for the insert. A null group id makes the Trim calls
                // throw, which the catch logs.
                if (dsUserDetail.Tables.Count > 0 && dsUserDetail.Tables[0].Rows.Count > 0)
                {
                    sgroupid = dsUserDetail.Tables[0].Rows[0]["sLoginGroupId"].ToString();
                    sgroupid = sgroupid.Trim();
                }

                //call insert procedure of diet now.
                System.Data.SqlClient.SqlConnection objConn = new System.Data.SqlClient.SqlConnection(GenericConfigManager.WEBADMIN_CONN_STRING);
                objConn.Open();
                // The insert runs through a parameterised command on a SqlClient connection; a
                // null session id is sent as an empty string, and the login and group ids are
                // trimmed.
                System.Data.SqlClient.SqlCommand objCmn = new System.Data.SqlClient.SqlCommand("Exec stp_WAInsertDietSession @LoginId, @SessionId, @GroupId", objConn);
                objCmn.Parameters.AddWithValue("@LoginId", loginID.Trim());
                objCmn.Parameters.AddWithValue("@SessionId", sSessionID ?? string.Empty);
                objCmn.Parameters.AddWithValue("@GroupId", sgroupid.Trim());
                objCmn.ExecuteNonQuery();

                objCmn.Dispose();
                // The connection is closed and disposed only when it is not already closed.
                if (objConn.State != System.Data.ConnectionState.Closed)
                {
                    objConn.Close();
                    objConn.Dispose();
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("GenericMethods", "WASetSessionID", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
            }
        }

        #endregion

        #region "Functions for encryption"

        /// <summary>
        /// Shifts each letter up one code point and each digit up by one, with 'z' and 'Z' becoming
        /// '[' and '9' becoming ':'. Example: "ab9" gives "bc:" and "Zy3" gives "[z4". A character
        /// that is neither a letter nor a digit fails Convert.ToInt32, and the exception is
        /// rethrown to the caller.
        /// </summary>
        public static string EncodeToNextChar(string strUnencodeData)
        {
            string strEncodeData = string.Empty;
            try
            {
                char[] chrCharArr = strUnencodeData.ToCharArray();

                #region "New Code"
                for (int i = 0; i < chrCharArr.Length; i++)
                {
                    if (Char.IsLetter(chrCharArr[i]))
                    {
                        if ((chrCharArr[i] == 'z') || (chrCharArr[i] == 'Z'))
                        {
                            strEncodeData += "[";
                        }
                        else
                        {
                            strEncodeData += ((char)(chrCharArr[i] + 1)).ToString();
                        }
                    }
                    else
                    {
                        if (chrCharArr[i] == '9')
                        {
                            strEncodeData += ":";
                        }
                        else
                        {
                            // A digit is parsed and incremented as a number, then appended as
                            // text, so '3' becomes "4".
                            strEncodeData += Convert.ToInt32(chrCharArr[i].ToString()) + 1;
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return strEncodeData;
        }

        /// <summary>
        /// Reverses the shift of EncodeToNextChar: '[' becomes 'Z', ':' becomes '9', letters move
        /// down one code point and digits decrease by one. Example: "bc:" gives "ab9". A '0', which
        /// encoding never produces, decodes to "-1".
        /// </summary>
        public static string DecodeToNextChar(string strEncodeData)
        {
            string strDecodeData = string.Empty;
            try
            {
                char[] chrCharArr = strEncodeData.ToCharArray();
                for (int i = 0; i < chrCharArr.Length; i++)
                {
                    // '[' and ':' are checked before the letter test because neither is a letter
                    // and the digit branch would throw on them.
                    if (chrCharArr[i] == '[')
                    {
                        strDecodeData += "Z";
                    }
                    else if (chrCharArr[i] == ':')
                    {
                        strDecodeData += "9";
                    }
                    else if (Char.IsLetter(chrCharArr[i]))
                    {
                        strDecodeData += ((char)(chrCharArr[i] - 1)).ToString();
                    }
                    else
                    {
                        strDecodeData += Convert.ToInt32(chrCharArr[i].ToString()) - 1;
                    }

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return strDecodeData;
        }

        /// <summary>
        /// XORs each character's ASCII byte with a fixed key and appends the result as two
        /// characters from ToHexadecimal, so the output is twice the input length. Non-ASCII
        /// characters are encoded as '?' first, and a null input throws since there is no catch.
        /// </summary>
        public static string EncryptQueryString(string strUserId)
        {
            string strHex = "";
            for (int i = 0; i < strUserId.Length; i++)
            {
                // ASCII bytes are at most 127, so the sbyte cast stays non-negative and the XOR
                // result lies between 0 and 127.
                sbyte chr = (sbyte)(ASCIIEncoding.ASCII.GetBytes(strUserId.Substring(i, 1))[0]);
                sbyte key = 0x6f;
                strHex = strHex + ToHexadecimal(chr ^ key);
            }

            return strHex;
        }

        /// <summary>
        /// Writes n as the quotient n / 16 in decimal followed by the remainder as one hex digit.
        /// For n below 160 the quotient is a single digit, so this matches two-digit hexadecimal,
        /// and EncryptQueryString only passes values up to 127. Example: 46 gives quotient 2 and
        /// remainder 14, "2E"; 5 gives "05"; 0 returns "00" directly.
        /// </summary>
        private static string ToHexadecimal(int n)
        {
            string strHex = string.Empty;
            if (n == 0)
            {
                return "00";
            }
            else
            {
                int remainder;
                remainder = n % 16;
                n = n / 16;
                ToHexadecimal(n);
                switch (remainder)
                {
                    case 10:
                        strHex = n + "A";
                        break;
                    case 11:
                        strHex = n + "B";
                        break;
                    case 12:
                        strHex = n + "C";
                        break;
                    case 13:
                        strHex = n + "D";
                        break;
                    case 14:
                        strHex = n + "E";
                        break;
                    case 15:
                        strHex = n + "F";
                        break;
                    // Remainders 0 to 9 are written as their decimal digit after the quotient.
                    default:
                        strHex = n + remainder.ToString();
                        break;
                }
            }
            return strHex;
        }

        #endregion

        #endregion
    }
}
