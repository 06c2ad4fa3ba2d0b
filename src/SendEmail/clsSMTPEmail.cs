/*
 * Parses the SMTP settings once in the constructor and uses them in MailSendFile. That method
 * builds an HTML message with optional attachments, sends it and turns any failure inside it into
 * the returned text. Parse errors in the constructor are not caught.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Text;

namespace SendEmail
{
    /// <summary>
    /// Sends a mail with attachments through the configured SMTP server
    /// </summary>
    public class clsSMTPEmail
    {
        private string strHost;
        private int intPort;
        private string strUserName;
        private string strPassword;
        private bool bEnableSsl;
        private bool bIISDelivery;

        public clsSMTPEmail(string strSMTPHost, string strSMTPPort, string strSMTPUserName, string strSMTPPassword, string strSSLFlag, string strIISDeliveryFlag)
        {
            strHost = strSMTPHost;
            // Non-numeric text throws FormatException here, and null gives port 0.
            intPort = Convert.ToInt32(strSMTPPort);
            strUserName = strSMTPUserName;
            strPassword = strSMTPPassword;
            // Any flag other than "false", in any case, turns SSL on, e.g. "N" or "". Port 465
            // forces it on regardless.
            bEnableSsl = Convert.ToString(strSSLFlag).ToLower() != "false" || intPort == 465;
            // Only an exact uppercase "Y" selects IIS pickup.
            bIISDelivery = strIISDeliveryFlag == "Y";
        }

        /// <summary>
        /// Sends the mail; returns "" on success, else the error text
        /// </summary>
        public string MailSendFile(string strFrom, string strTo, string strSubject, StringBuilder sbBody, string[] strFiles)
        {
            try
            {
                using (MailMessage objMessage = new MailMessage())
                {
                    objMessage.From = new MailAddress(strFrom);
                    // Addresses may be separated by commas or semicolons. A malformed one throws
                    // FormatException, and the catch returns it as text.
                    foreach (string strAddress in strTo.Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        objMessage.To.Add(strAddress.Trim());
                    }
                    objMessage.Subject = strSubject;
                    objMessage.Body = sbBody.ToString();
                    objMessage.IsBodyHtml = true;
                    // A null array means no attachments, and null or empty names are skipped.
                    foreach (string strFile in strFiles ?? new string[0])
                    {
                        if (!string.IsNullOrEmpty(strFile))
                        {
                            objMessage.Attachments.Add(new Attachment(strFile));
                        }
                    }

                    SmtpClient smtpClient = new SmtpClient(strHost, intPort);
                    smtpClient.EnableSsl = bEnableSsl;
                    // With IIS pickup, the message goes to the IIS pickup folder instead of to the
                    // host and port.
                    smtpClient.DeliveryMethod = bIISDelivery ? SmtpDeliveryMethod.PickupDirectoryFromIis : SmtpDeliveryMethod.Network;
                    smtpClient.Credentials = new NetworkCredential(strUserName, strPassword);
                    smtpClient.Send(objMessage);
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
    }
}
