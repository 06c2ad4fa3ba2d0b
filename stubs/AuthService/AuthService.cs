// Stand-in for the maker's SSO AuthService, a sign-in server that is not rebuilt here: a plain WCF service on
// 127.0.0.1 (BasicHttpBinding) implementing IAuthService from the library. Every operation answers code 0 with a
// fresh token, unless a test has queued the codes it answers next; what each call received is kept for the tests.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ServiceModel;
using GenericBL.UserAuthentication;

namespace AuthServiceStandIn
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class AuthService : IAuthService
    {
        private readonly ConcurrentQueue<int> nextCodes = new ConcurrentQueue<int>();
        private ServiceHost host;

        public readonly List<KeyValuePair<string, object[]>> Received = new List<KeyValuePair<string, object[]>>();

        public string Url { get; private set; }

        public void Start(int port)
        {
            Url = "http://127.0.0.1:" + port + "/AuthService";
            host = new ServiceHost(this, new Uri(Url));
            host.AddServiceEndpoint(typeof(IAuthService), new BasicHttpBinding(), "");
            host.Open();
        }

        public void Stop()
        {
            host.Close();
        }

        /// <summary>The codes the next calls answer, in order.</summary>
        public void AnswerNext(params int[] codes)
        {
            foreach (int code in codes)
                nextCodes.Enqueue(code);
        }

        public object[] Last(string operation)
        {
            lock (Received)
                return Received.FindLast(call => call.Key == operation).Value;
        }

        private Response Answer(string operation, object[] arguments)
        {
            lock (Received)
                Received.Add(new KeyValuePair<string, object[]>(operation, arguments));
            int code;
            if (!nextCodes.TryDequeue(out code))
                code = 0;
            return new Response
            {
                ResponseCode = code,
                ResponseMessage = code == 0 ? "Success" : "Refused with code " + code,
                TokenID = code == 0 ? Guid.NewGuid().ToString("N") : ""
            };
        }

        public Response AuthenticateUser(string UserID, string Password, string AppID, string InstanceID, bool Required2FAFlag, bool AllowForceLogin, int AuthenticationMode, string HostID, string ReferenceID, string Remark, string HostDateTime)
        {
            return Answer("AuthenticateUser", new object[] { UserID, Password, AppID, InstanceID, Required2FAFlag, AllowForceLogin, AuthenticationMode, HostID, ReferenceID, Remark, HostDateTime });
        }

        public Response Logout(string TokenID, string HostID, string ReferenceID, string Remark)
        {
            return Answer("Logout", new object[] { TokenID, HostID, ReferenceID, Remark });
        }

        public Response ChangePassword(string UserID, string Password, string AppID, string InstanceID, bool Required2FAFlag, int AuthenticationMode, string NewPassword, string TokenID, string GlobalTokenID, string HostID, string ReferenceID, string Remarks, string HostDateTime, bool AllowLogin, bool SendPasswordRequired)
        {
            return Answer("ChangePassword", new object[] { UserID, Password, AppID, InstanceID, Required2FAFlag, AuthenticationMode, NewPassword, TokenID, GlobalTokenID, HostID, ReferenceID, Remarks, HostDateTime, AllowLogin, SendPasswordRequired });
        }

        public Response VerifyPasswordForPolicy(int ProductNo, string Password)
        {
            return Answer("VerifyPasswordForPolicy", new object[] { ProductNo, Password });
        }

        public Response UpdateUserInCache(int UserNo)
        {
            return Answer("UpdateUserInCache", new object[] { UserNo });
        }

        public Response MapUserToProduct(string AppID, string InstanceID, string GlobalUserID, string UserID, string Password, string LastUserIDGlobal, string HostID, string ReferenceID, string Remarks)
        {
            return Answer("MapUserToProduct", new object[] { AppID, InstanceID, GlobalUserID, UserID, Password, LastUserIDGlobal, HostID, ReferenceID, Remarks });
        }

        public Response UserOperation(string Operation, string UserID, string NewUserID, string SSOUserID, string AppID, string InstanceID, bool IsSubUser, string UserName, string GroupCode, string Password, bool IsLocked, bool IsFreezed, bool ChangePwdOnNextLogin, string EmailID, string ContactNo, string WindowsUserID, bool IsPortalUser, string PANNo, string DateOfBirth, string RegularityID1, string RegularityID2, int n2FAType, int PasswordDeliveryChannel, DateTime DormentDate, string LastUserIDGloble, string HostID, int Status, string ReferenceID, string Remarks, bool Is2FARequired)
        {
            return Answer("UserOperation", new object[] { Operation, UserID, NewUserID, SSOUserID, AppID, InstanceID, IsSubUser, UserName, GroupCode, Password, IsLocked, IsFreezed, ChangePwdOnNextLogin, EmailID, ContactNo, WindowsUserID, IsPortalUser, PANNo, DateOfBirth, RegularityID1, RegularityID2, n2FAType, PasswordDeliveryChannel, DormentDate, LastUserIDGloble, HostID, Status, ReferenceID, Remarks, Is2FARequired });
        }

        public Response ModifyUser(string UserID, string AppID, string InstanceID, string UserName, int GroupNo, string Password, bool IsLocked, bool ChangePwdOnNextLogin, string EmailID, string ContactNo, string WindowsUserID, bool IsPortalUser, string PANNo, int n2FAType, int PasswordDeliveryChannel, DateTime DormentDate, string LastUserIDGloble, string HostID, string ReferenceID, string Remarks)
        {
            return Answer("ModifyUser", new object[] { UserID, AppID, InstanceID, UserName, GroupNo, Password, IsLocked, ChangePwdOnNextLogin, EmailID, ContactNo, WindowsUserID, IsPortalUser, PANNo, n2FAType, PasswordDeliveryChannel, DormentDate, LastUserIDGloble, HostID, ReferenceID, Remarks });
        }

        public Response FreezeUser(string AppID, string InstanceID, string GlobalUserID, string UserID, string LastUserIDGloble, string HostID, string ReferenceID, string Remarks)
        {
            return Answer("FreezeUser", new object[] { AppID, InstanceID, GlobalUserID, UserID, LastUserIDGloble, HostID, ReferenceID, Remarks });
        }

        public Response ResetCache()
        {
            return Answer("ResetCache", new object[0]);
        }

        public Response ResetSession(string UserID, string AppID, string InstanceID, string GlobalTokenID, string HostID, string ReferenceID)
        {
            return Answer("ResetSession", new object[] { UserID, AppID, InstanceID, GlobalTokenID, HostID, ReferenceID });
        }

        public Response UpdateUserStatus(string UserID, string AppID, string InstanceID, string GlobalTokenID, int Status, string HostID, string ReferenceID, string Remarks)
        {
            return Answer("UpdateUserStatus", new object[] { UserID, AppID, InstanceID, GlobalTokenID, Status, HostID, ReferenceID, Remarks });
        }

        public Response ValidateUserPassword(string UserID, string Password, string AppID, string InstanceID, string TokenID)
        {
            return Answer("ValidateUserPassword", new object[] { UserID, Password, AppID, InstanceID, TokenID });
        }

        public Response ValidateForgotPasswordDetails(string UserID, string AppID, string InstanceID, string Email, string MobileNo, string PAN, int SecretQAFlag, int SecretQACode, string SecretQuestionAns)
        {
            return Answer("ValidateForgotPasswordDetails", new object[] { UserID, AppID, InstanceID, Email, MobileNo, PAN, SecretQAFlag, SecretQACode, SecretQuestionAns });
        }

        public Response SetSecretQuestionAndAnswer(string UserID, string AppID, string InstanceID, string GlobalTokenID, int SecretQACode, string SecretQuestionAns)
        {
            return Answer("SetSecretQuestionAndAnswer", new object[] { UserID, AppID, InstanceID, GlobalTokenID, SecretQACode, SecretQuestionAns });
        }

        public Response UpdateUserDetails(string UserID, string AppID, string InstanceID, string GlobalTokenID, string EmailID, string ContactNo, string PAN, string s2FARequired, int n2FAType, int PasswordDeliveryChannel, int Status, string HostID, string ReferenceID, string Remarks)
        {
            return Answer("UpdateUserDetails", new object[] { UserID, AppID, InstanceID, GlobalTokenID, EmailID, ContactNo, PAN, s2FARequired, n2FAType, PasswordDeliveryChannel, Status, HostID, ReferenceID, Remarks });
        }

        public Response KeepSessionAlive(string TokenID, string AppID, string InstanceID, bool IsVerifyOnly)
        {
            return Answer("KeepSessionAlive", new object[] { TokenID, AppID, InstanceID, IsVerifyOnly });
        }

        public Response LoginUserByToken(string UserID, string TokenID, string AppID, string InstanceID, bool Required2FAFlag, bool AllowForceLogin)
        {
            return Answer("LoginUserByToken", new object[] { UserID, TokenID, AppID, InstanceID, Required2FAFlag, AllowForceLogin });
        }

        public Response LogoutInstance(string UserID, string TokenID, string AppID, string InstanceID)
        {
            return Answer("LogoutInstance", new object[] { UserID, TokenID, AppID, InstanceID });
        }

        public Response ResetPasswordPolicyCache()
        {
            return Answer("ResetPasswordPolicyCache", new object[0]);
        }

        public Response ResetPassword(string UserID, string AppID, string InstanceID, string GlobalTokenID, string HostID, string ReferenceID, string Remarks, string HostDateTime)
        {
            return Answer("ResetPassword", new object[] { UserID, AppID, InstanceID, GlobalTokenID, HostID, ReferenceID, Remarks, HostDateTime });
        }

        public string GenerateValidCipher(string UserID, string ReservedField, int iMode, string AppID, string InstanceID, string HostID, string ReferenceID, string Remarks, string HostDateTime)
        {
            Response answer = Answer("GenerateValidCipher", new object[] { UserID, ReservedField, iMode, AppID, InstanceID, HostID, ReferenceID, Remarks, HostDateTime });
            return answer.ResponseCode + "|" + answer.ResponseMessage;
        }

        public string GenerateValidCipherM(string UserID, string ReservedField, string AppID, string InstanceID, string ReferenceID, string Remarks, string HostDateTime)
        {
            Response answer = Answer("GenerateValidCipherM", new object[] { UserID, ReservedField, AppID, InstanceID, ReferenceID, Remarks, HostDateTime });
            return answer.ResponseCode + "|" + answer.ResponseMessage;
        }

        public string Authenticate(string appId, string instanceId, string GlobalTokenID, string userId, string groupId, string otp, bool isLoginLevel)
        {
            Response answer = Answer("Authenticate", new object[] { appId, instanceId, GlobalTokenID, userId, groupId, otp, isLoginLevel });
            return answer.ResponseCode + "|" + answer.ResponseMessage;
        }

        public string AuthenticateM(string UserID, string AppID, string InstanceID, string otp, int iMode)
        {
            Response answer = Answer("AuthenticateM", new object[] { UserID, AppID, InstanceID, otp, iMode });
            return answer.ResponseCode + "|" + answer.ResponseMessage;
        }

        public string ReGenerateCipher(string UserID, string ReservedField, string ProId, string AppID, string InstanceID, string HostID, string ReferenceID, string Remarks, string HostDateTime)
        {
            Response answer = Answer("ReGenerateCipher", new object[] { UserID, ReservedField, ProId, AppID, InstanceID, HostID, ReferenceID, Remarks, HostDateTime });
            return answer.ResponseCode + "|" + answer.ResponseMessage;
        }

        public string GetTokenAndAuthStatus(string userId, string ReservedField, string groupId, string AppID, string InstanceID)
        {
            Response answer = Answer("GetTokenAndAuthStatus", new object[] { userId, ReservedField, groupId, AppID, InstanceID });
            return answer.ResponseCode + "|" + answer.ResponseMessage;
        }

        public string UpdatePTN(string userId, string ReservedField, string PTN, string NewPTN, int AdminUpdate, string AppID, string InstanceID, string HostID, string ReferenceID, string Remarks, string HostDateTime)
        {
            Response answer = Answer("UpdatePTN", new object[] { userId, ReservedField, PTN, NewPTN, AdminUpdate, AppID, InstanceID, HostID, ReferenceID, Remarks, HostDateTime });
            return answer.ResponseCode + "|" + answer.ResponseMessage;
        }

        public string GetRegenerateCoolingPeriod()
        {
            Response answer = Answer("GetRegenerateCoolingPeriod", new object[0]);
            return answer.ResponseCode + "|" + answer.ResponseMessage;
        }

        public string Synchronize(string userId, string AppID, string InstanceID, string otp1, string otp2)
        {
            Response answer = Answer("Synchronize", new object[] { userId, AppID, InstanceID, otp1, otp2 });
            return answer.ResponseCode + "|" + answer.ResponseMessage;
        }

        public string ActivateToken(string tokenId, string vendorName)
        {
            Response answer = Answer("ActivateToken", new object[] { tokenId, vendorName });
            return answer.ResponseCode + "|" + answer.ResponseMessage;
        }

        public string DeActivateToken(string tokenId, string vendorName)
        {
            Response answer = Answer("DeActivateToken", new object[] { tokenId, vendorName });
            return answer.ResponseCode + "|" + answer.ResponseMessage;
        }

        public string UnlockToken(string tokenId, string vendorName)
        {
            Response answer = Answer("UnlockToken", new object[] { tokenId, vendorName });
            return answer.ResponseCode + "|" + answer.ResponseMessage;
        }

        public string SendCipherGridByAdmin(string strUserDetails)
        {
            Response answer = Answer("SendCipherGridByAdmin", new object[] { strUserDetails });
            return answer.ResponseCode + "|" + answer.ResponseMessage;
        }

        public string UnlockAdhoc2FA(string userId, string AppID, string InstanceID)
        {
            Response answer = Answer("UnlockAdhoc2FA", new object[] { userId, AppID, InstanceID });
            return answer.ResponseCode + "|" + answer.ResponseMessage;
        }

        public Response UpdateUser2FAStatus(string userId, string AppID, string InstanceID, string GlobalTokenID, string Status, string HostID, string ReferenceID, string Remarks)
        {
            return Answer("UpdateUser2FAStatus", new object[] { userId, AppID, InstanceID, GlobalTokenID, Status, HostID, ReferenceID, Remarks });
        }

        public string AuthenticateAdhocUserNumericGrid(string userId, string AppID, string InstanceID, string otp, string strChallenge, string Mobile, string Email, string APPName)
        {
            Response answer = Answer("AuthenticateAdhocUserNumericGrid", new object[] { userId, AppID, InstanceID, otp, strChallenge, Mobile, Email, APPName });
            return answer.ResponseCode + "|" + answer.ResponseMessage;
        }

        public Response1 SendPassword(string UserID, string Password, string FirstName, string LastName, string EmailID, string MobileNo, string PDFPassword, int PasswordDeliveryChannel, string APPName, string GlobalTokenID, string ReferenceID)
        {
            Response answer = Answer("SendPassword", new object[] { UserID, Password, FirstName, LastName, EmailID, MobileNo, PDFPassword, PasswordDeliveryChannel, APPName, GlobalTokenID, ReferenceID });
            return new Response1 { ResponseCode = answer.ResponseCode, ResponseMessage = answer.ResponseMessage };
        }

        public Response1 ResetPTN(string UserID, string AppID, string InstanceID, int Mode, string GlobalTokenID)
        {
            Response answer = Answer("ResetPTN", new object[] { UserID, AppID, InstanceID, Mode, GlobalTokenID });
            return new Response1 { ResponseCode = answer.ResponseCode, ResponseMessage = answer.ResponseMessage };
        }
    }
}
