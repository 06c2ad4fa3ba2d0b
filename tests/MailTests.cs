/*
 * Sends mail through GenericMethods and ErrorLog to a local SMTP server and reads back what that
 * server wrote into its mailbox folder. Mailbox.PointAtServer sets the SMTP port after Host.Start,
 * so it must run at the start of each mail test. Find then polls the folder for a mail holding a
 * unique text, which Unique builds from a subject and a random suffix. The same folder collects
 * mail from every test, so the text to look for must be unique. TemplateTextTests writes
 * throw-away template files into Host.Folder and checks how the placeholders are filled, and how a
 * missing template comes back as an empty result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using log4net.Appender;
using Xunit;

namespace LORVETRO.GenericBL.Tests
{
    /// <summary>The mails the SMTP server on 127.0.0.1 (Debian's aiosmtpd, started by tests/run.sh) put in its mailbox.</summary>
    public static class Mailbox
    {
        /// <summary>
        /// Taken from the environment. It falls back to 0 when the variable is unset.
        /// </summary>
        public static readonly int Port = int.Parse(Environment.GetEnvironmentVariable("GENERICBL_SMTP_PORT") ?? "0");
        /// <summary>
        /// Delivered mails are read from the "new" subfolder of the configured mailbox directory.
        /// </summary>
        private static readonly string Folder = Path.Combine(Environment.GetEnvironmentVariable("GENERICBL_MAILBOX") ?? "", "new");

        public static void PointAtServer()
        {
            // Host.Start runs first, so the port set next is not overwritten by the start-up
            // settings (which hold 25).
            Host.Start();
            GenericConfigManager.SMTP_SERVER_PORT = Port;
        }

        public static string Find(string text, int seconds = 10)
        {
            // Polls every 100 ms, for seconds × 10 rounds. The default of 10 seconds gives 100
            // scans before it returns null.
            for (int i = 0; i < seconds * 10; i++)
            {
                // Every file is rescanned each round, so a mail from another test would match if
                // the text were not unique.
                foreach (string file in Directory.GetFiles(Folder))
                {
                    string mail = Decoded(File.ReadAllText(file));
                    if (mail.Contains(text))
                        return mail;
                }
                Thread.Sleep(100);
            }
            return null;
        }

        /// <summary>The mail with a body sent as base64 decoded after its headers.</summary>
        private static string Decoded(string mail)
        {
            // The headers end at the first blank line, found here as two LF characters.
            int end = mail.IndexOf("\n\n");
            int base64 = mail.IndexOf("Content-Transfer-Encoding: base64", StringComparison.OrdinalIgnoreCase);
            // The body is decoded only when the base64 marker sits inside the top-level headers.
            // In a multipart mail the marker appears only in parts after the first blank line, so
            // those mails stay raw. That is why the attachment asserts compare base64 text.
            if (base64 < 0 || base64 > end)
                return mail;
            // Example: "Subject: s\n\naGk=" becomes "Subject: s\n\nhi". The headers are kept,
            // including the blank line, and the trimmed remainder is decoded as UTF-8.
            return mail.Substring(0, end + 2) + Encoding.UTF8.GetString(Convert.FromBase64String(mail.Substring(end + 2).Trim()));
        }

        public static string Unique(string subject)
        {
            // Appends the first 8 hex digits of a new GUID, for example "Welcome 3f2a9c1b".
            return subject + " " + Guid.NewGuid().ToString("N").Substring(0, 8);
        }
    }

    public class MailTests
    {
        private static string Attachment(string name, string text)
        {
            // Written into the shared Host.Folder, and the full path is returned for use as the
            // attachment argument.
            string path = Path.Combine(Host.Folder, name);
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void SendMailToUserThroughClsSmtpEmailDeliversWithTheAttachment()
        {
            Mailbox.PointAtServer();
            string subject = Mailbox.Unique("Password file");

            // This overload takes recipients as one comma-separated string and returns "" on
            // success.
            string result = GenericMethods.SendMailToUser("noreply@lorvetro.test", "a@x.test,b@x.test", subject, new StringBuilder("<b>Your statement</b>"), Attachment("statement.txt", "ledger"));

            Assert.Equal("", result);
            string mail = Mailbox.Find(subject);
            Assert.Contains("From: noreply@lorvetro.test", mail);
            // Both addresses from the comma-separated string are expected as separate recipients.
            Assert.Contains("X-RcptTo: a@x.test, b@x.test", mail);
            Assert.Contains("<b>Your statement</b>", mail);
            Assert.Contains("filename=statement.txt", mail);
            // The attachment part stays base64 in the stored mail (Decoded leaves multipart bodies
            // raw), so the expected text is the base64 of the file's content.
            Assert.Contains(Convert.ToBase64String(Encoding.ASCII.GetBytes("ledger")), mail);
        }

        [Fact]
        public void SendMailAndTheTenArgumentOverloadDeliver()
        {
            Mailbox.PointAtServer();
            string plain = Mailbox.Unique("Scheduler report");
            string jobs = Attachment("jobs.csv", "job,ok");
            // SendMail returns 0 on success.
            Assert.Equal(0, GenericMethods.SendMail("noreply@lorvetro.test", new List<string> { "c@x.test" }, plain, "All jobs done", new List<string> { jobs }, false));
            // Opening with FileShare.None throws if the send still holds the attachment open. This
            // checks that the file was released.
            new FileStream(jobs, FileMode.Open, FileAccess.Write, FileShare.None).Dispose();
            string mail = Mailbox.Find(plain);
            Assert.Contains("All jobs done", mail);
            Assert.Contains("filename=jobs.csv", mail);

            string html = Mailbox.Unique("Welcome");
            string image = Attachment("logo.png", "PNGDATA");
            // In the ten-argument overload the image path and "logo" embed the image with that
            // Content-ID, which the HTML body refers to as cid:logo. "TXN1" is passed alongside.
            Assert.Equal("", GenericMethods.SendMailToUser("noreply@lorvetro.test", new List<string> { "d@x.test" }, new List<string> { "cc@x.test" }, html, "<img src=\"cid:logo\"/>", new List<string>(), true, "TXN1", image, "logo"));
            mail = Mailbox.Find(html);
            Assert.Contains("Cc: cc@x.test", mail);
            // The Cc address is expected among the envelope recipients, after the To address.
            Assert.Contains("X-RcptTo: d@x.test, cc@x.test", mail);
            Assert.Contains("Content-ID: <logo>", mail, StringComparison.OrdinalIgnoreCase);
            Assert.Contains(Convert.ToBase64String(Encoding.ASCII.GetBytes("PNGDATA")), mail);
        }

        [Fact]
        public void EachOverloadReportsAFailureItsOwnWay()
        {
            Mailbox.PointAtServer();
            // Overrides the port PointAtServer just set with a free one that nobody listens on, so
            // every send below fails.
            GenericConfigManager.SMTP_SERVER_PORT = Host.FreePort();
            List<string> to = new List<string> { "e@x.test" };

            // Each overload reports the failure its own way: a non-empty string here, 1 from
            // SendMail, a "-1|" prefix from the list overload, and "" from the ten-argument
            // overload.
            Assert.NotEqual("", GenericMethods.SendMailToUser("noreply@lorvetro.test", "e@x.test", "Nobody listens", new StringBuilder("x"), ""));
            Assert.Equal(1, GenericMethods.SendMail("noreply@lorvetro.test", to, "Nobody listens", "x", new List<string>(), false));
            string held = Attachment("held.txt", "x");
            Assert.StartsWith("-1|", GenericMethods.SendMailToUser("noreply@lorvetro.test", to, "Nobody listens", "x", new List<string> { held }, false));
            // Even after a failed send, the attachment must no longer be held open.
            new FileStream(held, FileMode.Open, FileAccess.Write, FileShare.None).Dispose();
            Assert.Equal("", GenericMethods.SendMailToUser("noreply@lorvetro.test", to, new List<string>(), "Nobody listens", "x", new List<string>(), false, "TXN2", "", ""));
        }

        [Fact]
        public void ErrorMailGoesThroughTheEmailLoggerOnlyWhenSwitchedOn()
        {
            Mailbox.PointAtServer();
            // The log4net SMTP appenders are pointed at the test server. ActivateOptions is needed
            // for the changed port to take effect.
            foreach (SmtpAppender appender in log4net.LogManager.GetRepository().GetAppenders().OfType<SmtpAppender>())
            {
                appender.Port = Mailbox.Port;
                appender.ActivateOptions();
            }
            string on = Mailbox.Unique("on");
            string off = Mailbox.Unique("off");
            // The flag is read on each call, so switching it between the two calls sends only the
            // first mail.
            try
            {
                ConfigParams.SMTP_MAIL_FLAG = "ON";
                ErrorLog.SendMail("Orders.aspx", "PlaceOrder", "Order failed " + on);
                ConfigParams.SMTP_MAIL_FLAG = "OFF";
                ErrorLog.SendMail("Orders.aspx", "PlaceOrder", "Order failed " + off);
            }
            finally
            {
                // Put back to OFF even if a call throws, so other tests do not mail their errors.
                ConfigParams.SMTP_MAIL_FLAG = "OFF";
            }

            Assert.Contains("Subject: GenericBL error", Mailbox.Find("Order failed " + on));
            // Gives a wrongly sent "off" mail time to arrive before the folder is checked.
            Thread.Sleep(500);
            // Reads the raw files directly instead of using Find, which would wait its full
            // timeout before returning null.
            Assert.DoesNotContain(Directory.GetFiles(Path.Combine(Environment.GetEnvironmentVariable("GENERICBL_MAILBOX"), "new")), file => File.ReadAllText(file).Contains(off));
        }
    }

    public class TemplateTextTests
    {
        private static string Template(string text)
        {
            // A GUID file name keeps templates from parallel tests apart.
            string path = Path.Combine(Host.Folder, Guid.NewGuid().ToString("N") + ".htm");
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>
        /// A path that is never created, used to check the empty result for a missing template.
        /// </summary>
        private static readonly string Missing = Path.Combine(Host.Folder, "no-such-template.htm");

        [Fact]
        public void MailBodiesFillTheirPlaceholders()
        {
            // Placeholders take the form %%=NAME=%%. The counts are filled as numbers and the last
            // argument as the schedule type.
            Assert.Equal("BOD: 10 total, 8 ok, 2 failed", GenericMethods.MailBody(Template("%%=SCHEDULETYPE=%%: %%=TOTALRECORDS=%% total, %%=SUCCESSRECORDS=%% ok, %%=FAILEDRECORDS=%% failed"), 10, 8, 2, "BOD").ToString());
            // %%DISPLAYLOG%% is filled with text containing "none" when the failed count is 0. The
            // test strips that word and compares the rest.
            Assert.Equal("Export on 01-01-2026 at 10:00: 5/5/0 ", GenericMethods.MailBody(Template("%%=JOBNAME=%% on %%=JOBDATE=%% at %%=JOBTIME=%%: %%=TOTALRECORDS=%%/%%=SUCCESSRECORDS=%%/%%=FAILEDRECORDS=%% %%DISPLAYLOG%%"), "Export", "01-01-2026", "10:00", 5, 5, 0, "BOD").ToString().Replace("none", ""));
            Assert.Contains("none", GenericMethods.MailBody(Template("%%DISPLAYLOG%%"), "Export", "d", "t", 5, 5, 0, "BOD").ToString());
            // With one failed record, %%DISPLAYLOG%% is replaced by an empty string.
            Assert.Equal("", GenericMethods.MailBody(Template("%%DISPLAYLOG%%"), "Export", "d", "t", 5, 4, 1, "BOD").ToString());
            // The arguments are passed in a different order from the placeholders in the template.
            // For example, the details text "Slow page" is the ninth argument but fills
            // %%=Details=%%.
            Assert.Equal("Anil Kumar USR1 Trading 01-01-2026 Yes Slow page Firefox 120 1.2",
                GenericMethods.MailBody(Template("%%=FIRSTNAME=%% %%=LASTNAME=%% %%=TradingID=%% %%=CATEGORY=%% %%=DateTime=%% %%=ImageAttached=%% %%=Details=%% %%=BrowserName=%% %%=BrowserVers=%% %%=BuildVers=%%"),
                    "R1", "USR1", "Trading", "img.png", "Yes", "Firefox", "120", "1.2", "Slow page", "Anil", "Kumar", "01-01-2026").ToString());
            Assert.Equal("usr1/Pw#1/Anil/A1/A2/400001/Mumbai/+9198/022",
                GenericMethods.MailBody(Template("%%=CLIENTID=%%/%%=PASSWORD=%%/%%=NAME=%%/%%=ADDRESS1=%%/%%=ADDRESS2=%%/%%=PINCODE=%%/%%=CITY=%%/%%=TELEPHONE=%%/%%=FAX=%%"),
                    "usr1", "Pw#1", "Anil", "A1", "A2", "400001", "Mumbai", "+9198", "022").ToString());

            // A missing template gives an empty body from both overloads, not an exception.
            Assert.Equal("", GenericMethods.MailBody(Missing, 1, 1, 0, "BOD").ToString());
            Assert.Equal("", GenericMethods.MailBody(Missing, "usr1", "Pw#1", "Anil", "", "", "", "", "", "").ToString());
        }

        [Fact]
        public void ForgotPasswordAndSmsTextsFillTheirPlaceholders()
        {
            // Templates are located through these ConfigManager paths.
            ConfigManager.FORGOTPWD_FORMATFILE_PATH = Template("Dear %%=NAME=%%, your id is %%=USERID=%%");
            ConfigManager.MISSING_PAN_TEMPLATE_PATH = Template("Dear %%=NAME=%%, update the PAN of %%=USERID=%%");
            ConfigManager.FORGOTPWD_HTMLFORMATFILE_PATH = Template("%%=NAME=%%: %%=USERID=%% / %%=PASSWORD=%%");

            // The bool chooses between the forgot-password template (true) and the missing-PAN
            // template (false). The overload with a password uses the HTML template.
            Assert.Equal("Dear Anil, your id is usr1", GenericMethods.CreateMailBody("usr1", "Anil", true));
            Assert.Equal("Dear Anil, update the PAN of usr1", GenericMethods.CreateMailBody("usr1", "Anil", false));
            Assert.Equal("Anil: usr1 / Pw#1", GenericMethods.CreateMailBody("usr1", "Anil", "Pw#1"));
            Assert.Equal("Your password is Pw#1", GenericMethods.GenerateSmsMessage(Template("Your password is %%=PASSWORD=%%"), "Pw#1").ToString());

            ConfigManager.FORGOTPWD_HTMLFORMATFILE_PATH = Missing;
            Assert.Equal("", GenericMethods.CreateMailBody("usr1", "Anil", "Pw#1"));
            // Like MailBody, a missing SMS template gives empty text.
            Assert.Equal("", GenericMethods.GenerateSmsMessage(Missing, "Pw#1").ToString());
        }

        [Fact]
        public void SendPwdSmsToUserQueuesTheSms()
        {
            Host.Start();
            // A fresh queue directory per run, so exactly one record is expected in it.
            string queue = Path.Combine(Host.Folder, "pwdsms-" + Guid.NewGuid().ToString("N"));
            ConfigManager.SMS_QUEUE_PATH = queue;

            string result = GenericMethods.SendPwdSmsToUser("anil@lorvetro.test", Template("Dear %%=NAME=%%, password %%=PASSWORD=%% for %%=CLIENTID=%%"), "usr1", "G1", "Pw#1", "Anil", "Kumar", "", "", "", "", "9876543210", "");

            Assert.Equal("Your password has been sent to your registered mobile number", result);
            // Single also fails the test if the call wrote no record or more than one.
            byte[] record = File.ReadAllBytes(Directory.GetFiles(queue).Single());
            // The record is read at fixed byte offsets and stripped of its trailing NUL padding.
            // The mobile number is expected with +91 put in front of the ten digits given.
            Assert.Equal("+919876543210", Encoding.ASCII.GetString(record, 184, 40).TrimEnd('\0'));
            // The filled template text is expected further into the same record.
            Assert.StartsWith("Dear Anil", Encoding.ASCII.GetString(record, 1123, 877).TrimEnd('\0'));
        }
    }
}
