/*
 * Tests the SSO client against a local AuthService. An xUnit class fixture starts that service
 * once on a free port for the whole class and stops it afterwards. Each test sets the service's
 * answer codes with AnswerNext and reads the arguments of its latest call to a method with
 * Last(name), indexed by parameter position. Through these it checks how SSO encrypts and arranges
 * what it sends, and how each service code maps to NetNetResponseCode and ResponseStatus.
 * Host.Query then checks the session and token rows that SSO writes to the database.
 */
using System;
using System.Data;
using AuthServiceStandIn;
using FT.WebAdminBL;
using Xunit;

namespace LORVETRO.GenericBL.Tests
{
    /// <summary>The AuthService stand-in on a free loopback port for the tests of the class, stopped after them.</summary>
    public sealed class AuthServiceFixture : IDisposable
    {
        public readonly AuthService Service = new AuthService();

        public AuthServiceFixture()
        {
            // Runs for the lifetime of the fixture, so every test in SsoTests reuses one service
            // and its recorded calls.
            Service.Start(Host.FreePort());
        }

        public void Dispose()
        {
            Service.Stop();
        }
    }

    public class SsoTests : IClassFixture<AuthServiceFixture>
    {
        private readonly AuthService Service;

        public SsoTests(AuthServiceFixture fixture)
        {
            Service = fixture.Service;
            // Host.Start runs before the URL is set, so the start-up settings do not replace it.
            Host.Start();
            GenericConfigManager.SSO_SERVICE_URL = Service.Url;
        }

        private static SSOResponse SignIn(string user, string password, string newPassword = "", bool byToken = false)
        {
            // Everything but the user, the passwords and the token switch is fixed. The
            // transaction id "txn-" + user is what the session row is later found by.
            return SSO.AuthenticateUser("NETNET", "Net.Net", user, "G1", password, newPassword, false, true, "host1", "42", "sess-1", "127.0.0.1", byToken, "tok", "txn-" + user);
        }

        [Fact]
        public void AuthenticateUserSignsInAndRecordsTheSession()
        {
            SSOResponse response = SignIn("alice", "Secret#1");

            Assert.True(response.ResponseStatus);
            // A success answer maps to NetNetResponseCode 10000.
            Assert.Equal(10000, response.NetNetResponseCode);
            Assert.NotEmpty(response.TokenId);
            // Argument 1 of the recorded call is the password in SSO's cipher, and argument 10 is
            // the host time as text.
            object[] sent = Service.Last("AuthenticateUser");
            Assert.Equal("Secret#1", SSO.Decrypt((string)sent[1]));
            // The host time is sent as "dd-MM-yyyy HH:mm:ss:ffff" and must be within 60 seconds of
            // now.
            DateTime hostTime = DateTime.ParseExact((string)sent[10], "dd-MM-yyyy HH:mm:ss:ffff", null);
            Assert.InRange((DateTime.Now - hostTime).TotalSeconds, 0, 60);
            DataTable session = Host.Query("select * from tbl_WASSOSession where sSSOTokenId = @p0", response.TokenId);
            Assert.Equal("txn-alice", session.Rows[0]["sTransactionId"]);
            // The session row keeps the password in EncryptPassword form, not in SSO's cipher.
            Assert.Equal(GenericMethods.EncryptPassword("Secret#1"), session.Rows[0]["sPassword"]);
        }

        [Fact]
        public void AuthenticateUserMapsEachAnswer()
        {
            // Giving a new password makes the sign-in go through ChangePassword, answered as
            // 10006. The new password is expected encrypted at argument 6.
            Assert.Equal(10006, SignIn("bob", "Old#1", "New#2").NetNetResponseCode);
            Assert.Equal("New#2", SSO.Decrypt((string)Service.Last("ChangePassword")[6]));

            // With byToken set, the sign-in goes through LoginUserByToken, with the token as plain
            // text at argument 1.
            Assert.Equal(10000, SignIn("carol", "", byToken: true).NetNetResponseCode);
            Assert.Equal("tok", Service.Last("LoginUserByToken")[1]);

            // Codes 33 and 0 are queued. The sign-in is still expected to reach 10000, with the
            // last AuthenticateUser call carrying false at argument 5.
            Service.AnswerNext(33, 0);
            SSOResponse forced = SignIn("dave", "Pwd#1");
            Assert.Equal(10000, forced.NetNetResponseCode);
            Assert.False((bool)Service.Last("AuthenticateUser")[5]);

            // Code 6 is expected to map to a refused sign-in, 10008.
            Service.AnswerNext(6);
            SSOResponse refused = SignIn("erin", "Bad#1");
            Assert.False(refused.ResponseStatus);
            Assert.Equal(10008, refused.NetNetResponseCode);
            // A refused sign-in must leave no session row behind.
            Assert.Equal(0, Host.Query("select * from tbl_WASSOSession where sTransactionId = 'txn-erin'").Rows.Count);
        }

        [Fact]
        public void SessionCallsAnswerTheServiceCode()
        {
            Assert.True(SSO.LogoutInstance("alice", "tok", "NETNET", "Net.Net", "host1").ResponseStatus);
            Assert.True(SSO.ValidateUserPassword("alice", "NETNET", "Net.Net", "Secret#1", "tok", "host1").ResponseStatus);
            Assert.Equal("Secret#1", SSO.Decrypt((string)Service.Last("ValidateUserPassword")[1]));
            Assert.True(SSO.KeepSessionAlive("tok", "NETNET", "Net.Net", true).ResponseStatus);
            // KeepSessionAlive is called with true, yet argument 3 of the recorded call is
            // expected to be false.
            Assert.False((bool)Service.Last("KeepSessionAlive")[3]);

            Assert.True(SSO.ValidateSession("tok", "NETNET", "Net.Net", true, false).ResponseStatus);
            Service.AnswerNext(34);
            // Service code 34 maps to 109 and code 8 to 112. Only code 8 is also checked for a
            // false ResponseStatus.
            Assert.Equal(109, SSO.ValidateSession("tok", "NETNET", "Net.Net", true, false).NetNetResponseCode);
            Service.AnswerNext(8);
            SSOResponse expired = SSO.ValidateSession("tok", "NETNET", "Net.Net", true, false);
            Assert.False(expired.ResponseStatus);
            Assert.Equal(112, expired.NetNetResponseCode);

            // Once the URL points at a port with nothing listening, ValidateSession must report
            // failure through ResponseStatus instead of throwing.
            GenericConfigManager.SSO_SERVICE_URL = "http://127.0.0.1:" + Host.FreePort() + "/";
            Assert.False(SSO.ValidateSession("tok", "NETNET", "Net.Net", true, false).ResponseStatus);
        }

        [Fact]
        public void UpdatetSSOTokenAddsAndDeletesTheToken()
        {
            // The last argument chooses between adding the token row (true) and deleting it
            // (false).
            SSO.UpdatetSSOToken("frank", "G1", "tok-f", "Net.Net", true);
            Assert.Equal("tok-f", Host.Query("select sSSOTokenId from tbl_WASSOToken where sUserId = 'frank'").Rows[0][0]);

            SSO.UpdatetSSOToken("frank", "G1", "tok-f", "Net.Net", false);
            Assert.Equal(0, Host.Query("select * from tbl_WASSOToken where sUserId = 'frank'").Rows.Count);
        }

        [Fact]
        public void CipherAndInstanceMapsRoundTrip()
        {
            string encrypted = SSO.Encrypt("9876543210");

            // Encrypt must change the value, and GetDecryptedValue must turn it back to the
            // original.
            Assert.NotEqual("9876543210", encrypted);
            Assert.Equal("9876543210", SSO.GetDecryptedValue(encrypted));
            // Empty input decrypts to empty.
            Assert.Equal("", SSO.GetDecryptedValue(""));
            Assert.Equal("Finalytics", SSO.MapInstanceId(2));
            // An unmapped instance id falls back to "Net.Net".
            Assert.Equal("Net.Net", SSO.MapInstanceId(99));
            Assert.Equal("Admin", SSO.MapWebAdminInstanceId(true));
            Assert.Equal("nonTrading", SSO.MapWebAdminInstanceId(false));
        }

        [Fact]
        public void UserAdministrationSendsWhatTheServiceExpects()
        {
            Assert.True(SSO.ResetPassword("NETNET", "Net.Net", "alice", "Rnd#9", "host1", true).ResponseStatus);
            Assert.Equal("Rnd#9", SSO.Decrypt((string)Service.Last("ChangePassword")[6]));

            // WAUserStatus.SUSPENDED is expected to be sent as SSOUserStatus.SUSPEND at argument
            // 10, with the email encrypted at argument 4.
            Assert.True(SSO.ModifyUser("alice", "NETNET", "Net.Net", (int)WAUserStatus.SUSPENDED, "a@x.test", "9876543210", "ABCDE1234F", "Y", 1, 2, "host1").ResponseStatus);
            object[] details = Service.Last("UpdateUserDetails");
            Assert.Equal("a@x.test", SSO.Decrypt((string)details[4]));
            Assert.Equal((int)SSOUserStatus.SUSPEND, details[10]);

            Assert.True(SSO.ChangeContactDetails("alice", "NETNET", "Net.Net", "b@x.test", "", "host1").ResponseStatus);
            details = Service.Last("UpdateUserDetails");
            // The mobile argument is left empty here: argument 5 is expected to be empty, argument
            // 6 to be "~", and the status to be NONE.
            Assert.Equal("", details[5]);
            Assert.Equal("~", details[6]);
            Assert.Equal((int)SSOUserStatus.NONE, details[10]);

            Assert.True(SSO.Change2FAStatus("alice", "NETNET", "Net.Net", "N", "host1").ResponseStatus);
            // "N" is expected to be sent as -2 at argument 8. "Y" with a type sends that type, 3
            // here.
            Assert.Equal(-2, Service.Last("UpdateUserDetails")[8]);
            Assert.True(SSO.Change2FAStatus("alice", "NETNET", "Net.Net", "Y", 3, "host1").ResponseStatus);
            Assert.Equal(3, Service.Last("UpdateUserDetails")[8]);

            Assert.True(SSO.ChangeUserStatus("alice", "NETNET", "Net.Net", (int)WAUserStatus.ACTIVE, "host1").ResponseStatus);
            Assert.Equal((int)SSOUserStatus.ACTIVE, Service.Last("UpdateUserStatus")[4]);

            Assert.True(SSO.UpdateUser2FAStatus("alice", "NETNET", "Net.Net", "host1", true).ResponseStatus);
            // true is expected to be sent as the string "0".
            Assert.Equal("0", Service.Last("UpdateUser2FAStatus")[4]);
            Assert.True(SSO.SetSecretQuestionAnswer("alice", "NETNET", "Net.Net", 4, "Blue", "host1").ResponseStatus);
            // The global token from the start-up settings is sent at argument 3.
            Assert.Equal(GenericConfigManager.SSO_GLOBAL_TOKEN, Service.Last("SetSecretQuestionAndAnswer")[3]);

            Assert.True(SSO.ValidateForgotPassword("alice", "NETNET", "Net.Net", "", "9876543210", "", 1, 4, "Blue", "host1").ResponseStatus);
            object[] forgot = Service.Last("ValidateForgotPasswordDetails");
            // The empty fields given here are expected as "~" at arguments 3 and 5, and the mobile
            // number encrypted at argument 4.
            Assert.Equal("~", forgot[3]);
            Assert.Equal("9876543210", SSO.Decrypt((string)forgot[4]));
            Assert.Equal("~", forgot[5]);

            Assert.True(SSO.ResetPTN("alice", "NETNET", "host1", 1).ResponseStatus);
            Assert.True(SSO.ResetCache().ResponseStatus);
            SSOResponse ptn = SSO.UpdatePTN("alice", "G1", "1111", "2222", 0, "NETNET");
            Assert.True(ptn.ResponseStatus);
            // On success UpdatePTN reports the message "Success".
            Assert.Equal("Success", ptn.ResponseMessage);

            // Codes 5 and 7 are queued for the next two calls. Each refused call must pass its
            // service code through as ResponseCode.
            Service.AnswerNext(5, 7);
            SSOResponse refused = SSO.ChangeUserStatus("alice", "NETNET", "Net.Net", (int)WAUserStatus.ACTIVE, "host1");
            Assert.False(refused.ResponseStatus);
            Assert.Equal(5, refused.ResponseCode);
            SSOResponse ptnRefused = SSO.UpdatePTN("alice", "G1", "1111", "2222", 0, "NETNET");
            Assert.False(ptnRefused.ResponseStatus);
            Assert.Equal(7, ptnRefused.ResponseCode);
        }
    }
}
