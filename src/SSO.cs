/*
 * Wraps a remote authentication service and one web-admin database so the application can log
 * users in, change or reset passwords, keep sessions alive and update user details. Most public
 * methods build an AuthServiceClient aimed at the configured SSO_SERVICE_URL, send the request,
 * load the reply into an SSOResponse through ParseResponse, log any failure with the app, instance
 * and user or token, and return that object. Passwords and personal fields are encrypted first by
 * Encrypt: the text becomes UTF-16 bytes, then TripleDES output, then base64. The key comes from
 * an MD5 digest of SSO_ENCRYPT_KEY. Login results are turned into the application's own codes by
 * GetMapLoginResponseCode, and some of those codes cause a session row to be written by a stored
 * procedure. No instance state is held; the only shared values are two static fields.
 */
using System;
using System.Data;
using System.Text;

using FT.WebAdminBL;
using GenericBL.UserAuthentication;
using UserAuthentication = GenericBL.UserAuthentication;

using Microsoft.Practices.EnterpriseLibrary.Data;
using System.ServiceModel;
using System.Security.Cryptography;

namespace LORVETRO.GenericBL
{
    /// <summary>
    /// Static-only facade: every member is static and each call builds its own service client or
    /// database object, so no call depends on an earlier one.
    /// </summary>
    public class SSO
    {

        /// <summary>
        /// Passed unchanged as the mode argument to each service AuthenticateUser and
        /// ChangePassword call below; nothing in this class reassigns it.
        /// </summary>
        private static int AuthenticationMode = 1;
        /// <summary>
        /// Format used for the timestamp string sent with login, password-change and PTN requests:
        /// day, month and four-digit year with dashes, then hours, minutes, seconds and
        /// ten-thousandths of a second joined by colons.
        /// </summary>
        private static String HostDateTimeFormat = "dd-MM-yyyy HH:mm:ss:ffff";
        /// <summary>
        /// Runs one of three flows: password login, password change (NewPassword non-empty) or
        /// token login (bLoginUserBySSOToken). The last service reply is mapped to an application
        /// code, and on success a session is recorded in the database. It is the only method here
        /// that rethrows exceptions, so a service or database failure reaches the caller after it
        /// is logged.
        /// </summary>
        public static SSOResponse AuthenticateUser(string APPId, string InstanceId, string UserID, string GroupId, string Password, string NewPassword, bool Required2FAFlag, bool AllowForceLogin, string HostID, string nWAUserId, string strSessionId, string strClientIPAddress, bool bLoginUserBySSOToken, string strSSOToken, string strTransactionId)
        {
            SSOResponse objSSOResponse = new SSOResponse();
            try
            {
                // The endpoint address is overwritten from configuration, so the configured URL
                // decides where the request goes, whatever address the client binding held.
                AuthServiceClient objAuthClient = new AuthServiceClient();
                objAuthClient.Endpoint.Address = new EndpointAddress(GenericConfigManager.SSO_SERVICE_URL);

                UserAuthentication.Response objResponse = null;
                // Any NewPassword other than the empty string, null included, makes this a change
                // request. The flag is also passed to GetMapLoginResponseCode, where it turns a
                // success into 10006 instead of 10000.
                bool bIsPasswordChangeRequest = NewPassword != string.Empty;
                if (!bLoginUserBySSOToken)
                {
                    // The service receives the TripleDES/base64 form from Encrypt. The database
                    // row written later receives GenericMethods.EncryptPassword of the raw
                    // password, which is a separate function.
                    string EncryptedPassword = Encrypt(Password);

                    if (!bIsPasswordChangeRequest)
                    {
                        // Force-login path: the first attempt asks for force login. Its reply is
                        // mapped and parsed here only so the 11000 check can run; the final
                        // mapping below is done again on whichever reply came last.
                        if (AllowForceLogin)
                        {
                            objResponse = objAuthClient.AuthenticateUser(UserID, EncryptedPassword, APPId, InstanceId, Required2FAFlag, AllowForceLogin, AuthenticationMode, HostID, "", "", DateTime.Now.ToString(HostDateTimeFormat));
                            objSSOResponse.NetNetResponseCode = GetMapLoginResponseCode(objResponse.ResponseCode, bIsPasswordChangeRequest);
                            objSSOResponse.ParseResponse(objResponse);

                            // Code 11000 is what service code 33 maps to. In that case a single
                            // retry is made with force login turned off, and its reply replaces
                            // the first one.
                            if (objSSOResponse.NetNetResponseCode == 11000)
                            {
                                AllowForceLogin = false;
                                objResponse = objAuthClient.AuthenticateUser(UserID, EncryptedPassword, APPId, InstanceId, Required2FAFlag, AllowForceLogin, AuthenticationMode, HostID, "", "", DateTime.Now.ToString(HostDateTimeFormat));
                            }
                        }
                        else
                        {
                            // Without force login, one plain attempt is made and the reply goes
                            // straight to the common mapping below.
                            objResponse = objAuthClient.AuthenticateUser(UserID, EncryptedPassword, APPId, InstanceId, Required2FAFlag, AllowForceLogin, AuthenticationMode, HostID, "", "", DateTime.Now.ToString(HostDateTimeFormat));
                        }
                    }
                    else
                    {
                        string EncryptedNewPassword = Encrypt(NewPassword);
                        // Password change sends the encrypted old and new passwords together with
                        // the real InstanceId. The "~" arguments are placeholders in positions
                        // that ResetPassword fills differently.
                        objResponse = objAuthClient.ChangePassword(UserID, EncryptedPassword, APPId, InstanceId, false, AuthenticationMode, EncryptedNewPassword, "~", "~", HostID, "", "", DateTime.Now.ToString(HostDateTimeFormat), true, false);
                    }
                }
                else
                {
                    
                    // Token login mirrors the password path: the same force-login attempt, the
                    // same 11000 check and one retry with force login off. The token is sent as
                    // given, without local encryption.
                    if (AllowForceLogin)
                    {
                        objResponse = objAuthClient.LoginUserByToken(UserID, strSSOToken, APPId, InstanceId, Required2FAFlag, AllowForceLogin);
                        objSSOResponse.NetNetResponseCode = GetMapLoginResponseCode(objResponse.ResponseCode, bIsPasswordChangeRequest);
                        objSSOResponse.ParseResponse(objResponse);

                        if (objSSOResponse.NetNetResponseCode == 11000)
                        {
                            AllowForceLogin = false;
                            objResponse = objAuthClient.LoginUserByToken(UserID, strSSOToken, APPId, InstanceId, Required2FAFlag, AllowForceLogin);
                        }
                    }
                    else
                    {
                        objResponse = objAuthClient.LoginUserByToken(UserID, strSSOToken, APPId, InstanceId, Required2FAFlag, AllowForceLogin);
                    }
                }

                // Final mapping on the reply that decides the outcome. For example, service code 0
                // with a change request gives 10006, and code 16 gives 10003.
                objSSOResponse.NetNetResponseCode = GetMapLoginResponseCode(objResponse.ResponseCode, bIsPasswordChangeRequest);
                objSSOResponse.ParseResponse(objResponse);
                // Only these four mapped codes count as success: 10000 and 10006 come from service
                // code 0, 10002 from 3, and 10003 from 4 or 16. Any other code leaves the session
                // unrecorded.
                if (objSSOResponse.NetNetResponseCode == 10000 ||
                    objSSOResponse.NetNetResponseCode == 10006 ||
                    objSSOResponse.NetNetResponseCode == 10002 ||
                    objSSOResponse.NetNetResponseCode == 10003)
                {
                    // Creates an Enterprise Library Database from the configured connection-string
                    // name.
                    Database DbaCubeConnectionString = DatabaseFactory.CreateDatabase(GenericConfigManager.WEBADMIN_CONN_STRING, true);
                    // Values bind to the stored procedure's parameters by position, so their order
                    // must match its parameter list. The token id is passed twice, and the new
                    // password is sent as an empty string unless this was a change request.
                    DbaCubeConnectionString.ExecuteNonQuery("stp_WACreateSSOSession", objSSOResponse.NetNetResponseCode, nWAUserId, UserID, GroupId, objSSOResponse.TokenId, objSSOResponse.TokenId, strClientIPAddress,
                                                                                        GenericMethods.EncryptPassword(Password), (bIsPasswordChangeRequest ? GenericMethods.EncryptPassword(NewPassword) : ""), InstanceId, strTransactionId);

                    // Set to true only after the session row has been written, overriding whatever
                    // ParseResponse left. If the insert throws, the catch below rethrows and this
                    // line is never reached.
                    objSSOResponse.ResponseStatus = true;
                }

                if (objSSOResponse.ResponseStatus == false)
                {
                    // The failure log holds the app, instance, user and service message; the
                    // passwords are not written.
                    ErrorLog.WriteLog("SSO.cs", "AuthenticateUser", String.Format("APPId: {0} InstanceId: {1} UserID: {2} Error: {3}", APPId, InstanceId, UserID, objSSOResponse.ResponseMessage));
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("SSO.cs", "AuthenticateUser", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
                // Rethrow keeps the original exception for the caller. Every other service wrapper
                // here swallows it and returns the response object instead.
                throw;
            }
            return objSSOResponse;
        }
        /// <summary>
        /// Ends one instance session for the given token. Exceptions are logged and swallowed, so
        /// on a transport failure the caller gets a freshly constructed SSOResponse.
        /// </summary>
        public static SSOResponse LogoutInstance(string UserId, string TokenID, string AppID, string InstanceID, string HostID)
        {
            SSOResponse objSSOResponse = new SSOResponse();
            try
            {
                AuthServiceClient objAuthClient = new AuthServiceClient();
                objAuthClient.Endpoint.Address = new EndpointAddress(GenericConfigManager.SSO_SERVICE_URL);
                
                UserAuthentication.Response objResponse = objAuthClient.LogoutInstance(UserId, TokenID, AppID, InstanceID);
                
                objSSOResponse.ParseResponse(objResponse);
                if (objSSOResponse.ResponseStatus == false)
                {
                        ErrorLog.WriteLog("SSO.cs", "LogoutInstance", String.Format("APPId: {0} InstanceId: {1} TokenID: {2} Error: {3}", AppID, InstanceID, TokenID, objSSOResponse.ResponseMessage));
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("SSO.cs", "LogoutInstance", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
            }

            return objSSOResponse;
        }
        /// <summary>
        /// Sets a new password without the old one: "~" goes in the old-password and instance
        /// positions, and the global SSO token fills the slot the change flow gives a placeholder.
        /// InstanceId appears only in the log.
        /// </summary>
        public static SSOResponse ResetPassword(String APPId, string InstanceId, string UserID, string RandomPassword, string HostID, bool bCommunicatePasswordToUser)
        {
            SSOResponse objSSOResponse = new SSOResponse();
            try
            {
                // The random password is encrypted in place, so the service never sees the plain
                // value.
                RandomPassword = Encrypt(RandomPassword);
                UserAuthentication.Response objResponse = new AuthServiceClient
                {
                    Endpoint = { Address = new EndpointAddress(GenericConfigManager.SSO_SERVICE_URL) }
                }.ChangePassword(UserID, "~", APPId, "~", false, AuthenticationMode, RandomPassword, "~", GenericConfigManager.SSO_GLOBAL_TOKEN, HostID, "", "", DateTime.Now.ToString(HostDateTimeFormat), false, bCommunicatePasswordToUser);

                objSSOResponse.ParseResponse(objResponse);

                if (objSSOResponse.ResponseStatus == false)
                {
                    ErrorLog.WriteLog("SSO.cs", "ResetPassword", String.Format("APPId: {0} InstanceId: {1} UserID: {2} Error: {3}", APPId, InstanceId, UserID, objSSOResponse.ResponseMessage));
                }

            }
            catch (Exception ex)
            {
                // On an exception the caller gets this fixed message; the exception details go
                // only to the log.
                objSSOResponse.ResponseMessage = "Error occured while calling SSO Method";
                ErrorLog.WriteLog("SSO.cs", "ResetPassword", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
            }

            return objSSOResponse;
        }
        /// <summary>
        /// Sends updated user attributes to the service. The instance is always sent as "~"
        /// together with the global token, and InstanceID is used only for logging. Three wrappers
        /// below reuse this method with placeholder values.
        /// </summary>
        public static SSOResponse ModifyUser(string UserID, string AppID, string InstanceID, int UserStatus, string EmailID, string ContactNo, string PANNo, string str2FAAllowed, int n2FAType, int PasswordDeliveryChannel, string HostID)
        {
            SSOResponse objSSOResponse = new SSOResponse();
            try
            {
                AuthServiceClient objAuthClient = new AuthServiceClient();
                objAuthClient.Endpoint.Address = new EndpointAddress(GenericConfigManager.SSO_SERVICE_URL);

                // The web-admin status is translated first. Any value other than the two
                // recognised web-admin statuses, such as the -2 the wrappers pass, becomes
                // SSOUserStatus.NONE.
                UserStatus = ConvertToSSOUserStatus(UserStatus);
                // GetEncryptedValue lets "~" and the empty string through unchanged, so
                // placeholder fields reach the service as written while real values arrive
                // encrypted.
                UserAuthentication.Response objResponse = objAuthClient.UpdateUserDetails(UserID, AppID, "~", GenericConfigManager.SSO_GLOBAL_TOKEN, GetEncryptedValue(EmailID), GetEncryptedValue(ContactNo), GetEncryptedValue(PANNo), str2FAAllowed, n2FAType, PasswordDeliveryChannel, UserStatus, HostID, "", "");

                objSSOResponse.ParseResponse(objResponse);

                if (objSSOResponse.ResponseStatus == false)
                {
                    ErrorLog.WriteLog("SSO.cs", "ModifyUser", String.Format("APPId: {0} InstanceId: {1} UserID: {2} Error: {3}", AppID, InstanceID, UserID, objSSOResponse.ResponseMessage));
                }

            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("SSO.cs", "ModifyUser", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
            }

            return objSSOResponse;
        }
        /// <summary>
        /// Checks forgot-password details: the email, contact number and PAN are encrypted, while
        /// the secret answer is sent as given.
        /// </summary>
        public static SSOResponse ValidateForgotPassword(string UserID, string AppID, string InstanceID, string EmailID, string ContactNo, string PANNo, int SecretQAFlag, int SecretQuestionCode, string SecretAnswer, string HostID)
        {
            SSOResponse objSSOResponse = new SSOResponse();
            try
            {
                AuthServiceClient objAuthClient = new AuthServiceClient();
                objAuthClient.Endpoint.Address = new EndpointAddress(GenericConfigManager.SSO_SERVICE_URL);

                // Empty fields are turned into "~" before encryption, so GetEncryptedValue passes
                // them through. For example, EmailID "" is sent as "~", while a real address is
                // sent as base64 ciphertext.
                EmailID = EmailID == "" ? "~" : EmailID;
                ContactNo = ContactNo == "" ? "~" : ContactNo;
                PANNo = PANNo == "" ? "~" : PANNo;

                UserAuthentication.Response objResponse = objAuthClient.ValidateForgotPasswordDetails(UserID, AppID, InstanceID, GetEncryptedValue(EmailID), GetEncryptedValue(ContactNo), GetEncryptedValue(PANNo), SecretQAFlag, SecretQuestionCode, SecretAnswer);

                objSSOResponse.ParseResponse(objResponse);
                if (objSSOResponse.ResponseStatus == false)
                {
                    ErrorLog.WriteLog("SSO.cs", "ValidateForgotPassword", String.Format("APPId: {0} InstanceId: {1} UserID: {2} Error: {3}", AppID, InstanceID, UserID, objSSOResponse.ResponseMessage));
                }

            }
            catch (Exception ex)
            {
                // On an exception the message becomes the text stored under code GM1 rather than a
                // fixed string.
                objSSOResponse.ResponseMessage = MsgManager.GetMsgCodeValue("GM1");
                ErrorLog.WriteLog("SSO.cs", "ValidateForgotPassword", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
            }

            return objSSOResponse;
        }
        /// <summary>
        /// Changes only the user's status, after the same translation ModifyUser applies. The
        /// instance is sent as "~" along with the global token.
        /// </summary>
        public static SSOResponse ChangeUserStatus(string UserID, string AppID, string InstanceID, int intUserStatus, string HostID)
        {
            SSOResponse objSSOResponse = new SSOResponse();
            try
            {
                intUserStatus = ConvertToSSOUserStatus(intUserStatus);

                UserAuthentication.Response objResponse = new AuthServiceClient
                {
                    Endpoint = { Address = new EndpointAddress(GenericConfigManager.SSO_SERVICE_URL) }
                }.UpdateUserStatus(UserID, AppID, "~", GenericConfigManager.SSO_GLOBAL_TOKEN, intUserStatus, HostID, "", "");

                objSSOResponse.ParseResponse(objResponse);

                if (objSSOResponse.ResponseStatus == false)
                {
                    ErrorLog.WriteLog("SSO.cs", "ChangeUserStatus", String.Format("APPId: {0} InstanceId: {1} UserID: {2} Error: {3}", AppID, InstanceID, UserID, objSSOResponse.ResponseMessage));
                }



                // The early return and the return after the catch hand back the same object; the
                // second one is reached only after an exception.
                return objSSOResponse;


            }

            catch (Exception ex)
            {
                ErrorLog.WriteLog("SSO.cs", "ChangeUserStatus", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
            }

            return objSSOResponse;
        }
        /// <summary>
        /// Delegates to ModifyUser with -2 for the numeric fields and "~" for PAN and the 2FA flag,
        /// so only email and contact number carry real values. A failure is logged twice: once
        /// inside ModifyUser and once here.
        /// </summary>
        public static SSOResponse ChangeContactDetails(string UserID, string AppID, string InstanceID, string EmailID, string ContactNo, string HostID)
        {
            SSOResponse objSSOResponse = new SSOResponse();
            try
            {
                objSSOResponse = ModifyUser(UserID, AppID, InstanceID, -2, EmailID, ContactNo, "~", "~", -2, -2, HostID);
                if (objSSOResponse.ResponseStatus == false)
                {
                    ErrorLog.WriteLog("SSO.cs", "ChangeContactDetails", String.Format("APPId: {0} InstanceId: {1} UserID: {2} Error: {3}", AppID, InstanceID, UserID, objSSOResponse.ResponseMessage));
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("SSO.cs", "ChangeContactDetails", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
            }

            return objSSOResponse;
        }
        /// <summary>
        /// Delegates to ModifyUser with the 2FA flag as the only real value; 2FA type and delivery
        /// channel are passed as -2.
        /// </summary>
        public static SSOResponse Change2FAStatus(string UserID, string AppID, string InstanceID, string str2FAAllowed, string HostID)
        {
            SSOResponse objSSOResponse = new SSOResponse();
            try
            {
                objSSOResponse = ModifyUser(UserID, AppID, InstanceID, -2, "~", "~", "~", str2FAAllowed, -2, -2, HostID);
                if (objSSOResponse.ResponseStatus == false)
                {
                    ErrorLog.WriteLog("SSO.cs", "Change2FAStatus", String.Format("APPId: {0} InstanceId: {1} UserID: {2} Error: {3}", AppID, InstanceID, UserID, objSSOResponse.ResponseMessage));
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("SSO.cs", "Change2FAStatus", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
            }

            return objSSOResponse;
        }
        /// <summary>
        /// Same as the overload above, but the caller's 2FA type is forwarded instead of -2.
        /// </summary>
        public static SSOResponse Change2FAStatus(string UserID, string AppID, string InstanceID, string str2FAAllowed, int int2FAType, string HostID)
        {
            SSOResponse objSSOResponse = new SSOResponse();
            try
            {
                objSSOResponse = ModifyUser(UserID, AppID, InstanceID, -2, "~", "~", "~", str2FAAllowed, int2FAType, -2, HostID);
                if (objSSOResponse.ResponseStatus == false)
                {
                    ErrorLog.WriteLog("SSO.cs", "Change2FAStatus", String.Format("APPId: {0} InstanceId: {1} UserID: {2} Error: {3}", AppID, InstanceID, UserID, objSSOResponse.ResponseMessage));
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("SSO.cs", "Change2FAStatus", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
            }

            return objSSOResponse;
        }
        /// <summary>
        /// Sends the 2FA status as a string: bUnlock true sends "0" and false sends "1", together
        /// with the real InstanceID and the global token.
        /// </summary>
        public static SSOResponse UpdateUser2FAStatus(string UserID, string AppID, string InstanceID, string HostID, bool bUnlock)
        {
            SSOResponse objSSOResponse = new SSOResponse();
            try
            {
                UserAuthentication.Response objResponse = new AuthServiceClient
                {
                    Endpoint = { Address = new EndpointAddress(GenericConfigManager.SSO_SERVICE_URL) }
                }.UpdateUser2FAStatus(UserID, AppID, InstanceID, GenericConfigManager.SSO_GLOBAL_TOKEN, bUnlock ? "0" : "1", HostID, "", "");

                objSSOResponse.ParseResponse(objResponse);
                
                if (objSSOResponse.ResponseStatus == false)
                {
                    ErrorLog.WriteLog("SSO.cs", "UpdateUser2FAStatus", String.Format("APPId: {0} InstanceId: {1} UserID: {2} Error: {3}", AppID, InstanceID, UserID, objSSOResponse.ResponseMessage));
                }

                return objSSOResponse;
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("SSO.cs", "UpdateUser2FAStatus", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
            }

            return objSSOResponse;
        }
        /// <summary>
        /// Stores a secret question code and answer, authorised by the global token. The answer is
        /// not encrypted here.
        /// </summary>
        public static SSOResponse SetSecretQuestionAnswer(string UserID, string AppID, string InstanceID, int SecretQuestionCode, string SecretAnswer, string HostID)
        {
            SSOResponse objSSOResponse = new SSOResponse();
            try
            {
                UserAuthentication.Response objResponse = new AuthServiceClient
                {
                    Endpoint = { Address = new EndpointAddress(GenericConfigManager.SSO_SERVICE_URL) }
                }.SetSecretQuestionAndAnswer(UserID, AppID, InstanceID, GenericConfigManager.SSO_GLOBAL_TOKEN, SecretQuestionCode, SecretAnswer);

                objSSOResponse.ParseResponse(objResponse);
                if (objSSOResponse.ResponseStatus == false)
                {
                    ErrorLog.WriteLog("SSO.cs", "SetSecretQuestionAnswer", String.Format("APPId: {0} InstanceId: {1} UserID: {2} Error: {3}", AppID, InstanceID, UserID, objSSOResponse.ResponseMessage));
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("SSO.cs", "SetSecretQuestionAnswer", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
            }

            return objSSOResponse;
        }
        /// <summary>
        /// Checks a password against an existing session token. The password is encrypted in place
        /// first, the same way AuthenticateUser encrypts it.
        /// </summary>
        public static SSOResponse ValidateUserPassword(string UserID, string AppID, string InstanceID, string Password, string TokenId, string HostID)
        {
            SSOResponse objSSOResponse = new SSOResponse();
            try
            {
                Password = Encrypt(Password); 
                UserAuthentication.Response objResponse = new AuthServiceClient
                {
                    Endpoint = { Address = new EndpointAddress(GenericConfigManager.SSO_SERVICE_URL) }
                }.ValidateUserPassword(UserID, Password, AppID, InstanceID, TokenId);

                objSSOResponse.ParseResponse(objResponse);
                if (objSSOResponse.ResponseStatus == false)
                {
                    ErrorLog.WriteLog("SSO.cs", "ValidateUserPassword", String.Format("APPId: {0} InstanceId: {1} UserID: {2} Error: {3}", AppID, InstanceID, UserID, objSSOResponse.ResponseMessage));
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("SSO.cs", "ValidateUserPassword", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
            }

            return objSSOResponse;
        }

        /// <summary>
        /// Refreshes the session for a token. The quick-update flag sent to the service is the
        /// inverse of bIsUpdateSession, so a full update request sends false.
        /// </summary>
        public static SSOResponse KeepSessionAlive(string TokenID, string AppID, string InstanceID, bool bIsUpdateSession)
        {
            SSOResponse objSSOResponse = new SSOResponse();
            try
            {
                AuthServiceClient objAuthClient = new AuthServiceClient();
                objAuthClient.Endpoint.Address = new EndpointAddress(GenericConfigManager.SSO_SERVICE_URL);
                bool bQuickUpdate = (bIsUpdateSession ? false: true);
                UserAuthentication.Response objResponse = objAuthClient.KeepSessionAlive(TokenID, AppID, InstanceID, bQuickUpdate);

                objSSOResponse.ParseResponse(objResponse);
                if (objSSOResponse.ResponseStatus == false)
                {
                    ErrorLog.WriteLog("SSO.cs", "KeepSessionAlive", String.Format("APPId: {0} InstanceId: {1} TokenID: {2} Error: {3}", AppID, InstanceID, TokenID, objSSOResponse.ResponseMessage));
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("SSO.cs", "KeepSessionAlive", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
            }

            return objSSOResponse;
        }
        /// <summary>
        /// Builds on KeepSessionAlive and replaces its status with one based on the returned
        /// ResponseCode: 0 is success, 34 sets NetNetResponseCode 109 and 8 sets 112. Any other
        /// code leaves NetNetResponseCode as KeepSessionAlive returned it and the status false.
        /// </summary>
        public static SSOResponse ValidateSession(string TokenID, string AppID, string InstanceID, bool IsLocalSessionValid, bool bIsUpdateSession)
        {
            SSOResponse objSSOResponse = new SSOResponse();
            try
            {
                bool bResponseStatus = false;
                // The whole object from KeepSessionAlive replaces the fresh one, so its message
                // and code are kept, and its failure has already been logged there.
                objSSOResponse = KeepSessionAlive(TokenID, AppID, InstanceID, bIsUpdateSession);

                if (objSSOResponse.ResponseCode == 0) 
                {
                    bResponseStatus = true;
                }
                else if (objSSOResponse.ResponseCode == 34)
                {
                    objSSOResponse.NetNetResponseCode = 109;
                }
                else if (objSSOResponse.ResponseCode == 8)
                {
                    objSSOResponse.NetNetResponseCode = 112;
                }
                // Written in every branch, so a success status from ParseResponse is kept only
                // when the code is 0.
                objSSOResponse.ResponseStatus = bResponseStatus;
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("SSO.cs", "KeepSessionAlive", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
            }

            return objSSOResponse;
        }
        /// <summary>
        /// Resets the PTN in the given mode, with "~" as the instance and the global token. The
        /// service returns a Response1 rather than a Response, and ParseResponse accepts that type
        /// as well.
        /// </summary>
        public static SSOResponse ResetPTN(string UserID, string AppID, string HostID, int Mode)
        {
            SSOResponse objSSOResponse = new SSOResponse();
            try
            {
                AuthServiceClient objAuthClient = new AuthServiceClient();
                objAuthClient.Endpoint.Address = new EndpointAddress(GenericConfigManager.SSO_SERVICE_URL);

                UserAuthentication.Response1 objResponse = objAuthClient.ResetPTN(UserID, AppID, "~", Mode, GenericConfigManager.SSO_GLOBAL_TOKEN);

                objSSOResponse.ParseResponse(objResponse);

                if (objSSOResponse.ResponseStatus == false)
                {
                    ErrorLog.WriteLog("SSO.cs", "ResetPTN", String.Format("APPId: {0} InstanceId: {1} UserID: {2} Error: {3}", AppID, "", UserID, objSSOResponse.ResponseMessage));
                }



                return objSSOResponse;


            }

            catch (Exception ex)
            {
                ErrorLog.WriteLog("SSO.cs", "ResetPTN", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
            }

            return objSSOResponse;
        }
        /// <summary>
        /// Unlike the other calls, the service returns a plain string "code|message" that is split
        /// by hand. For example, "0|Done" gives status true, code 0 and message "Done", while
        /// "5|Bad" leaves the status false and is logged.
        /// </summary>
        public static SSOResponse UpdatePTN(string userId, string groupId, string PTN, string NewPTN, int AdminUpdate, string APPId)
        {
            SSOResponse objSSOResponse = new SSOResponse();
            try
            {
                AuthServiceClient objAuthClient = new AuthServiceClient();
                objAuthClient.Endpoint.Address = new EndpointAddress(GenericConfigManager.SSO_SERVICE_URL);
                string responseStr = objAuthClient.UpdatePTN(userId, groupId, PTN, NewPTN, AdminUpdate, APPId, "", "", "", "", DateTime.Now.ToString(HostDateTimeFormat));
                // Splits on every '|', so only the first two fields are read and any further
                // fields are ignored.
                string[] Resdata = responseStr.Split(Convert.ToChar("|"));

                if (Resdata[0] == "0")
                {
                    objSSOResponse.ResponseStatus = true;
                }
                // A first field that is not an integer makes Convert.ToInt32 throw. A reply
                // without '|' makes Resdata[1] throw. In both cases the catch logs the error and
                // the object is returned with whatever had already been set.
                objSSOResponse.ResponseCode = Convert.ToInt32(Resdata[0]);
                objSSOResponse.ResponseMessage = Resdata[1];

                if (objSSOResponse.ResponseStatus == false)
                    ErrorLog.WriteLog("SSO.cs", "UpdatePTN", String.Format("APPId: {0} InstanceId: {1} UserID: {2} Error: {3}", APPId, "", userId, objSSOResponse.ResponseMessage));

                return objSSOResponse;
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("SSO.cs", "UpdatePTN", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
            }

            return objSSOResponse;
        }
        /// <summary>
        /// Adds or removes a token row through a stored procedure: bAddEdit true sends "A" and
        /// false sends "D". Errors are logged and swallowed, and nothing is returned.
        /// </summary>
        public static void UpdatetSSOToken(string UserID, string GroupId, string TokenId, string InstanceId, bool bAddEdit)
        {

            try
            {

                Database DbaCubeConnectionString = DatabaseFactory.CreateDatabase(GenericConfigManager.WEBADMIN_CONN_STRING, true);
                DbaCubeConnectionString.ExecuteNonQuery("stp_WAUpdateSSOToken", UserID, GroupId, TokenId, InstanceId, (bAddEdit ? "A" : "D"));
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("SSO.cs", "InsertSSOToken", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
            }
        }

        /// <summary>
        /// Asks the service to reset its cache. This takes no arguments, so a failure is logged
        /// with only the service message.
        /// </summary>
        public static SSOResponse ResetCache()
        {
            SSOResponse objSSOResponse = new SSOResponse();
            try
            {
                AuthServiceClient objAuthClient = new AuthServiceClient();
                objAuthClient.Endpoint.Address = new EndpointAddress(GenericConfigManager.SSO_SERVICE_URL);
                UserAuthentication.Response objResponse = objAuthClient.ResetCache();

                objSSOResponse.ParseResponse(objResponse);
                if (objSSOResponse.ResponseStatus == false)
                {
                    ErrorLog.WriteLog("SSO.cs", "ResetCache", objSSOResponse.ResponseMessage);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("SSO.cs", "ResetCache", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
            }

            return objSSOResponse;
        }
        /// <summary>
        /// Translates web-admin statuses to SSO statuses: ACTIVE maps to ACTIVE and SUSPENDED maps
        /// to SUSPEND; every other value maps to NONE.
        /// </summary>
        private static int ConvertToSSOUserStatus(int UserStatus)
        {
            if (UserStatus == (int)WAUserStatus.ACTIVE)
            {
                UserStatus = (int)SSOUserStatus.ACTIVE;
            }
            else if (UserStatus == (int)WAUserStatus.SUSPENDED)
            {
                UserStatus = (int)SSOUserStatus.SUSPEND;
            }
            else
            {
                UserStatus = (int)SSOUserStatus.NONE;
            }

            return UserStatus;
        }
        /// <summary>
        /// Turns a raw service login code into the application's code. WithChangePassword matters
        /// only for code 0, where it gives 10006 instead of 10000. Codes 12 and 13 both give 10007,
        /// and unlisted codes pass through unchanged, so 34 stays 34.
        /// </summary>
        public static int GetMapLoginResponseCode(int ResponseCode, bool WithChangePassword)
        {
            int intResponseCode = 0;

            switch (ResponseCode)
            {
                case 0:
                    intResponseCode = 10000;

                    if (WithChangePassword == true)
                    {
                        intResponseCode = 10006;
                    }
                    break;
                case 3:
                    intResponseCode = 10002;
                    break;
                case 4:
                case 16:
                    intResponseCode = 10003;
                    break;
                case 6:
                    intResponseCode = 10008;
                    break;
                case 12:
                    intResponseCode = 10007;
                    break;
                case 13:
                    intResponseCode = 10007;
                    break;
                case 33:
                    intResponseCode = 11000;
                    break;
                default:
                    intResponseCode = ResponseCode;
                    break;
            }
            return intResponseCode;
        }
        /// <summary>
        /// Maps a numeric product code to the instance name sent to the service; several pairs of
        /// codes share a name. Code 0 and any unlisted code, for example 19 or -1, fall back to
        /// "Net.Net".
        /// </summary>
        public static string MapInstanceId(int ProductCode)
        {
            string InstanceId = string.Empty;

            switch (ProductCode)
            {

                case 0:
                    InstanceId = "Net.Net";
                    break;
                case 3:
                    InstanceId = "NetNetLite";
                    break;
                case 1:
                case 4:
                    InstanceId = "IWin";
                    break;
                case 5:
                case 6:
                    InstanceId = "iWintouch";
                    break;
                case 2:
                    InstanceId = "Finalytics";
                    break;
                case 7:
                case 8:
                    InstanceId = "Net.Net+";
                    break;
                case 9:
                case 10:
                    InstanceId = "Net.Net+App";
                    break;
                case 11:
                    InstanceId = "IBT-Ex";
                    break;
                case 12:
                    InstanceId = "Mobile-Ex";
                    break;
                case 13:
                case 14:
                    InstanceId = "Net.NetHT";
                    break;
                case 15:
                case 16:
                    InstanceId = "Net.NetHTTab";
                    break;
                case 17:
                case 18:
                    InstanceId = "Net.NetHTMobile";
                    break;
                default:
                    InstanceId = "Net.Net";
                    break;
            }

            return InstanceId;
        }
        /// <summary>
        /// Chooses between the two web-admin instance names from the admin flag.
        /// </summary>
        public static string MapWebAdminInstanceId(bool bIsAdmin)
        {
            if (bIsAdmin)
            {
                return "Admin";
            }
            else
            {
                return "nonTrading";
            }
        }
        /// <summary>
        /// The empty string and "~" are returned unchanged, so placeholders are never encrypted;
        /// any other value goes through Encrypt. A null input fails the comparison and reaches
        /// Encrypt, where Encoding.Unicode.GetBytes(null) throws.
        /// </summary>
        private static string GetEncryptedValue(string inputValue)
        {
            if (inputValue == string.Empty || inputValue == "~")
            {
                return inputValue;
            }
            else
            {
                return Encrypt(inputValue);
            }
        }

        /// <summary>
        /// Only the empty string is passed through. Unlike GetEncryptedValue, "~" is handed to
        /// Decrypt, which base64-decodes it.
        /// </summary>
        public static string GetDecryptedValue(string inputValue)
        {
            if (inputValue == string.Empty)
            {
                return inputValue;
            }
            else
            {
                return Decrypt(inputValue);
            }
        }
        /// <summary>
        /// The output length grows with the input. For example, "abc" becomes 6 UTF-16 bytes, PKCS7
        /// padding fills one 8-byte block, and base64 of 8 bytes is 12 characters. A 4-character
        /// input fills exactly 8 bytes, gets a whole extra padding block, and becomes 24
        /// characters.
        /// </summary>
        public static string Encrypt(String EncryptionValue)
        {
            return Convert.ToBase64String(Encryption(EncryptionValue));
        }
        private static byte[] Encryption(string PlainText)
        {
            // A new provider is built on every call from the same configured key, so each call
            // gives the same result regardless of what ran before.
            ICryptoTransform oCryptoTransform = CreateDES().CreateEncryptor();
            // Encoding.Unicode (UTF-16 little-endian) must match the decoding in Decrypt, or the
            // round trip returns different text.
            byte[] arrbPlainText = System.Text.Encoding.Unicode.GetBytes(PlainText);
            return oCryptoTransform.TransformFinalBlock(arrbPlainText, 0, arrbPlainText.Length);
        }

        public static string Decrypt(String CypherText)
        {
            try
            {
                // Invalid base64 throws FormatException here. Ciphertext made with a different key
                // usually fails padding removal with a CryptographicException instead.
                byte[] arrbCypher = Convert.FromBase64String(CypherText);
                byte[] arrbText = CreateDES().CreateDecryptor().TransformFinalBlock(arrbCypher, 0, arrbCypher.Length);

                return System.Text.Encoding.Unicode.GetString(arrbText);
            }
            catch (Exception)
            {
                // The catch only rethrows, so every decoding or decryption error reaches the
                // caller unchanged.
                throw;
            }
        }
        /// <summary>
        /// Builds a TripleDES provider with default CBC mode and PKCS7 padding. Encrypt and Decrypt
        /// both call this, which is why they can round-trip data without storing any key or IV
        /// alongside it.
        /// </summary>
        private static TripleDES CreateDES()
        {
            MD5CryptoServiceProvider objMD5 = new MD5CryptoServiceProvider();
            TripleDESCryptoServiceProvider objProvider = new TripleDESCryptoServiceProvider();

            // The MD5 digest of the UTF-16 bytes of SSO_ENCRYPT_KEY is 16 bytes long, which
            // TripleDES accepts as a 128-bit key. Changing the configured key makes all previously
            // stored ciphertext undecryptable.
            objProvider.Key = objMD5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(GenericConfigManager.SSO_ENCRYPT_KEY));
            // BlockSize is 64 bits, so the IV is 8 zero bytes. With a fixed key and IV, equal
            // inputs always give equal ciphertext.
            objProvider.IV = new byte[objProvider.BlockSize / 8];

            return objProvider;
        }
    }
}
