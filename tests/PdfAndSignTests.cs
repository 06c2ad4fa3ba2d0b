/*
 * Checks two GenericMethods helpers. GetPdfPassword builds a PDF password from a user row
 * according to the configured scheme. DigitalSign signs text with a PKCS#12 certificate found
 * under the application root, and the test checks the result as a CMS signature. The signing test
 * makes a fresh self-signed certificate with the openssl command line in Host.Folder before each
 * run.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography.Pkcs;
using System.Text;
using Xunit;

namespace LORVETRO.GenericBL.Tests
{
    public class PdfAndSignTests
    {
        [Theory]
        [InlineData("0", "")]
        [InlineData("1", "ABCDE1234F")]
        [InlineData("2", "ABCDE98765")]
        [InlineData("3", "1234Fusr1")]
        public void GetPdfPasswordFollowsTheScheme(string scheme, string expected)
        {
            // Set to 1 for every case so that only the scheme varies.
            ConfigManager.USER_CONTACT_ENCRYPTION_MODE = 1;
            ConfigManager.PDF_PWD_GENERATION_SCHEME = scheme;
            DataTable users = new DataTable();
            users.Columns.Add("sPAN");
            users.Columns.Add("sMobileNo", typeof(byte[]));
            users.Columns.Add("sLoginUserId");
            // The mobile column holds a byte array, so the number is stored in its Compress form.
            DataRow user = users.Rows.Add("ABCDE1234F", GenericMethods.Compress("9876543210"), "usr1");

            Assert.Equal(expected, GenericMethods.GetPdfPassword(user));
        }

        [Fact]
        public void DigitalSignSignsWithTheCertificateUnderTheApplication()
        {
            // Host.WebRequest provides the request context needed to resolve the "~/" paths.
            using (Host.WebRequest())
            {
                // A two-day self-signed RSA certificate with an unencrypted key (-nodes), written
                // into Host.Folder.
                Openssl("req -x509 -newkey rsa:2048 -nodes -keyout key.pem -out cert.pem -days 2 -subj /CN=genericbl-test");
                // Packs the certificate and key into sign.pfx, protected with the password that
                // DigitalSign is given.
                Openssl("pkcs12 -export -legacy -in cert.pem -inkey key.pem -out sign.pfx -passout pass:secret");

                // The signature is expected as base64 text.
                string signature = GenericMethods.DigitalSign("~/sign.pfx", "secret", "DPId=12345|BOId=678");

                SignedCms cms = new SignedCms();
                cms.Decode(Convert.FromBase64String(signature));
                // true checks only the signature, not the certificate chain, since a self-signed
                // certificate would fail chain building.
                cms.CheckSignature(true);
                // The signature is expected to carry the signed text inside it, not be detached.
                Assert.Equal("DPId=12345|BOId=678", Encoding.UTF8.GetString(cms.ContentInfo.Content));
                Assert.Equal("CN=genericbl-test", cms.SignerInfos[0].Certificate.Subject);
                // A certificate that cannot be found gives "" instead of an exception.
                Assert.Equal("", GenericMethods.DigitalSign("~/missing.pfx", "secret", "DPId=1"));
            }
        }

        private static void Openssl(string arguments)
        {
            ProcessStartInfo start = new ProcessStartInfo("openssl", arguments) { WorkingDirectory = Host.Folder, UseShellExecute = false, RedirectStandardError = true };
            using (Process process = Process.Start(start))
            {
                // Standard error is drained before waiting. Otherwise a full pipe could block
                // openssl and WaitForExit would never return.
                process.StandardError.ReadToEnd();
                process.WaitForExit();
                Assert.Equal(0, process.ExitCode);
            }
        }
    }
}
