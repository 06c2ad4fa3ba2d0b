namespace GenericBL.UserAuthentication {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="UserAuthentication.IAuthService")]
    public interface IAuthService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthService/AuthenticateUser", ReplyAction="http://tempuri.org/IAuthService/AuthenticateUserResponse")]
        GenericBL.UserAuthentication.Response AuthenticateUser(string UserID, string Password, string AppID, string InstanceID, bool Required2FAFlag, bool AllowForceLogin, int AuthenticationMode, string HostID, string ReferenceID, string Remark, string HostDateTime);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthService/Logout", ReplyAction="http://tempuri.org/IAuthService/LogoutResponse")]
        GenericBL.UserAuthentication.Response Logout(string TokenID, string HostID, string ReferenceID, string Remark);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthService/ChangePassword", ReplyAction="http://tempuri.org/IAuthService/ChangePasswordResponse")]
        GenericBL.UserAuthentication.Response ChangePassword(string UserID, string Password, string AppID, string InstanceID, bool Required2FAFlag, int AuthenticationMode, string NewPassword, string TokenID, string GlobalTokenID, string HostID, string ReferenceID, string Remarks, string HostDateTime, bool AllowLogin, bool SendPasswordRequired);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthService/VerifyPasswordForPolicy", ReplyAction="http://tempuri.org/IAuthService/VerifyPasswordForPolicyResponse")]
        GenericBL.UserAuthentication.Response VerifyPasswordForPolicy(int ProductNo, string Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthService/UpdateUserInCache", ReplyAction="http://tempuri.org/IAuthService/UpdateUserInCacheResponse")]
        GenericBL.UserAuthentication.Response UpdateUserInCache(int UserNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthService/MapUserToProduct", ReplyAction="http://tempuri.org/IAuthService/MapUserToProductResponse")]
        GenericBL.UserAuthentication.Response MapUserToProduct(string AppID, string InstanceID, string GlobalUserID, string UserID, string Password, string LastUserIDGlobal, string HostID, string ReferenceID, string Remarks);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthService/UserOperation", ReplyAction="http://tempuri.org/IAuthService/UserOperationResponse")]
        GenericBL.UserAuthentication.Response UserOperation(string Operation, string UserID, string NewUserID, string SSOUserID, string AppID, string InstanceID, bool IsSubUser, string UserName, string GroupCode, string Password, bool IsLocked, bool IsFreezed, bool ChangePwdOnNextLogin, string EmailID, string ContactNo, string WindowsUserID, bool IsPortalUser, string PANNo, string DateOfBirth, string RegularityID1, string RegularityID2, int n2FAType, int PasswordDeliveryChannel, System.DateTime DormentDate, string LastUserIDGloble, string HostID, int Status, string ReferenceID, string Remarks, bool Is2FARequired);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthService/ModifyUser", ReplyAction="http://tempuri.org/IAuthService/ModifyUserResponse")]
        GenericBL.UserAuthentication.Response ModifyUser(string UserID, string AppID, string InstanceID, string UserName, int GroupNo, string Password, bool IsLocked, bool ChangePwdOnNextLogin, string EmailID, string ContactNo, string WindowsUserID, bool IsPortalUser, string PANNo, int n2FAType, int PasswordDeliveryChannel, System.DateTime DormentDate, string LastUserIDGloble, string HostID, string ReferenceID, string Remarks);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthService/FreezeUser", ReplyAction="http://tempuri.org/IAuthService/FreezeUserResponse")]
        GenericBL.UserAuthentication.Response FreezeUser(string AppID, string InstanceID, string GlobalUserID, string UserID, string LastUserIDGloble, string HostID, string ReferenceID, string Remarks);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthService/ResetCache", ReplyAction="http://tempuri.org/IAuthService/ResetCacheResponse")]
        GenericBL.UserAuthentication.Response ResetCache();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthService/ResetSession", ReplyAction="http://tempuri.org/IAuthService/ResetSessionResponse")]
        GenericBL.UserAuthentication.Response ResetSession(string UserID, string AppID, string InstanceID, string GlobalTokenID, string HostID, string ReferenceID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthService/UpdateUserStatus", ReplyAction="http://tempuri.org/IAuthService/UpdateUserStatusResponse")]
        GenericBL.UserAuthentication.Response UpdateUserStatus(string UserID, string AppID, string InstanceID, string GlobalTokenID, int Status, string HostID, string ReferenceID, string Remarks);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthService/ValidateUserPassword", ReplyAction="http://tempuri.org/IAuthService/ValidateUserPasswordResponse")]
        GenericBL.UserAuthentication.Response ValidateUserPassword(string UserID, string Password, string AppID, string InstanceID, string TokenID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthService/ValidateForgotPasswordDetails", ReplyAction="http://tempuri.org/IAuthService/ValidateForgotPasswordDetailsResponse")]
        GenericBL.UserAuthentication.Response ValidateForgotPasswordDetails(string UserID, string AppID, string InstanceID, string Email, string MobileNo, string PAN, int SecretQAFlag, int SecretQACode, string SecretQuestionAns);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthService/SetSecretQuestionAndAnswer", ReplyAction="http://tempuri.org/IAuthService/SetSecretQuestionAndAnswerResponse")]
        GenericBL.UserAuthentication.Response SetSecretQuestionAndAnswer(string UserID, string AppID, string InstanceID, string GlobalTokenID, int SecretQACode, string SecretQuestionAns);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthService/UpdateUserDetails", ReplyAction="http://tempuri.org/IAuthService/UpdateUserDetailsResponse")]
        GenericBL.UserAuthentication.Response UpdateUserDetails(string UserID, string AppID, string InstanceID, string GlobalTokenID, string EmailID, string ContactNo, string PAN, string s2FARequired, int n2FAType, int PasswordDeliveryChannel, int Status, string HostID, string ReferenceID, string Remarks);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthService/KeepSessionAlive", ReplyAction="http://tempuri.org/IAuthService/KeepSessionAliveResponse")]
        GenericBL.UserAuthentication.Response KeepSessionAlive(string TokenID, string AppID, string InstanceID, bool IsVerifyOnly);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthService/LoginUserByToken", ReplyAction="http://tempuri.org/IAuthService/LoginUserByTokenResponse")]
        GenericBL.UserAuthentication.Response LoginUserByToken(string UserID, string TokenID, string AppID, string InstanceID, bool Required2FAFlag, bool AllowForceLogin);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthService/LogoutInstance", ReplyAction="http://tempuri.org/IAuthService/LogoutInstanceResponse")]
        GenericBL.UserAuthentication.Response LogoutInstance(string UserID, string TokenID, string AppID, string InstanceID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthService/ResetPasswordPolicyCache", ReplyAction="http://tempuri.org/IAuthService/ResetPasswordPolicyCacheResponse")]
        GenericBL.UserAuthentication.Response ResetPasswordPolicyCache();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthService/ResetPassword", ReplyAction="http://tempuri.org/IAuthService/ResetPasswordResponse")]
        GenericBL.UserAuthentication.Response ResetPassword(string UserID, string AppID, string InstanceID, string GlobalTokenID, string HostID, string ReferenceID, string Remarks, string HostDateTime);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthService/GenerateValidCipher", ReplyAction="http://tempuri.org/IAuthService/GenerateValidCipherResponse")]
        string GenerateValidCipher(string UserID, string ReservedField, int iMode, string AppID, string InstanceID, string HostID, string ReferenceID, string Remarks, string HostDateTime);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthService/GenerateValidCipherM", ReplyAction="http://tempuri.org/IAuthService/GenerateValidCipherMResponse")]
        string GenerateValidCipherM(string UserID, string ReservedField, string AppID, string InstanceID, string ReferenceID, string Remarks, string HostDateTime);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthService/Authenticate", ReplyAction="http://tempuri.org/IAuthService/AuthenticateResponse")]
        string Authenticate(string appId, string instanceId, string GlobalTokenID, string userId, string groupId, string otp, bool isLoginLevel);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthService/AuthenticateM", ReplyAction="http://tempuri.org/IAuthService/AuthenticateMResponse")]
        string AuthenticateM(string UserID, string AppID, string InstanceID, string otp, int iMode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthService/ReGenerateCipher", ReplyAction="http://tempuri.org/IAuthService/ReGenerateCipherResponse")]
        string ReGenerateCipher(string UserID, string ReservedField, string ProId, string AppID, string InstanceID, string HostID, string ReferenceID, string Remarks, string HostDateTime);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthService/GetTokenAndAuthStatus", ReplyAction="http://tempuri.org/IAuthService/GetTokenAndAuthStatusResponse")]
        string GetTokenAndAuthStatus(string userId, string ReservedField, string groupId, string AppID, string InstanceID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthService/UpdatePTN", ReplyAction="http://tempuri.org/IAuthService/UpdatePTNResponse")]
        string UpdatePTN(string userId, string ReservedField, string PTN, string NewPTN, int AdminUpdate, string AppID, string InstanceID, string HostID, string ReferenceID, string Remarks, string HostDateTime);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthService/GetRegenerateCoolingPeriod", ReplyAction="http://tempuri.org/IAuthService/GetRegenerateCoolingPeriodResponse")]
        string GetRegenerateCoolingPeriod();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthService/Synchronize", ReplyAction="http://tempuri.org/IAuthService/SynchronizeResponse")]
        string Synchronize(string userId, string AppID, string InstanceID, string otp1, string otp2);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthService/ActivateToken", ReplyAction="http://tempuri.org/IAuthService/ActivateTokenResponse")]
        string ActivateToken(string tokenId, string vendorName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthService/DeActivateToken", ReplyAction="http://tempuri.org/IAuthService/DeActivateTokenResponse")]
        string DeActivateToken(string tokenId, string vendorName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthService/UnlockToken", ReplyAction="http://tempuri.org/IAuthService/UnlockTokenResponse")]
        string UnlockToken(string tokenId, string vendorName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthService/SendCipherGridByAdmin", ReplyAction="http://tempuri.org/IAuthService/SendCipherGridByAdminResponse")]
        string SendCipherGridByAdmin(string strUserDetails);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthService/UnlockAdhoc2FA", ReplyAction="http://tempuri.org/IAuthService/UnlockAdhoc2FAResponse")]
        string UnlockAdhoc2FA(string userId, string AppID, string InstanceID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthService/UpdateUser2FAStatus", ReplyAction="http://tempuri.org/IAuthService/UpdateUser2FAStatusResponse")]
        GenericBL.UserAuthentication.Response UpdateUser2FAStatus(string userId, string AppID, string InstanceID, string GlobalTokenID, string Status, string HostID, string ReferenceID, string Remarks);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthService/AuthenticateAdhocUserNumericGrid", ReplyAction="http://tempuri.org/IAuthService/AuthenticateAdhocUserNumericGridResponse")]
        string AuthenticateAdhocUserNumericGrid(string userId, string AppID, string InstanceID, string otp, string strChallenge, string Mobile, string Email, string APPName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthService/SendPassword", ReplyAction="http://tempuri.org/IAuthService/SendPasswordResponse")]
        GenericBL.UserAuthentication.Response1 SendPassword(string UserID, string Password, string FirstName, string LastName, string EmailID, string MobileNo, string PDFPassword, int PasswordDeliveryChannel, string APPName, string GlobalTokenID, string ReferenceID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthService/ResetPTN", ReplyAction="http://tempuri.org/IAuthService/ResetPTNResponse")]
        GenericBL.UserAuthentication.Response1 ResetPTN(string UserID, string AppID, string InstanceID, int Mode, string GlobalTokenID);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Response", Namespace="http://schemas.datacontract.org/2004/07/AuthService")]
    [System.SerializableAttribute()]
    public partial class Response : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int ResponseCodeField;
        
        private string ResponseMessageField;
        
        private string TokenIDField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ResponseCode {
            get {
                return this.ResponseCodeField;
            }
            set {
                this.ResponseCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResponseMessage {
            get {
                return this.ResponseMessageField;
            }
            set {
                this.ResponseMessageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TokenID {
            get {
                return this.TokenIDField;
            }
            set {
                this.TokenIDField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Response", Namespace="http://schemas.datacontract.org/2004/07/AuthService.Entities")]
    [System.SerializableAttribute()]
    public partial class Response1 : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int ResponseCodeField;
        
        private string ResponseMessageField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ResponseCode {
            get {
                return this.ResponseCodeField;
            }
            set {
                this.ResponseCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResponseMessage {
            get {
                return this.ResponseMessageField;
            }
            set {
                this.ResponseMessageField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IAuthServiceChannel : GenericBL.UserAuthentication.IAuthService, System.ServiceModel.IClientChannel {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class AuthServiceClient : System.ServiceModel.ClientBase<GenericBL.UserAuthentication.IAuthService>, GenericBL.UserAuthentication.IAuthService {
        
        public AuthServiceClient() {
        }
        
        public AuthServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AuthServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AuthServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AuthServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public GenericBL.UserAuthentication.Response AuthenticateUser(string UserID, string Password, string AppID, string InstanceID, bool Required2FAFlag, bool AllowForceLogin, int AuthenticationMode, string HostID, string ReferenceID, string Remark, string HostDateTime) {
            return base.Channel.AuthenticateUser(UserID, Password, AppID, InstanceID, Required2FAFlag, AllowForceLogin, AuthenticationMode, HostID, ReferenceID, Remark, HostDateTime);
        }
        
        public GenericBL.UserAuthentication.Response Logout(string TokenID, string HostID, string ReferenceID, string Remark) {
            return base.Channel.Logout(TokenID, HostID, ReferenceID, Remark);
        }
        
        public GenericBL.UserAuthentication.Response ChangePassword(string UserID, string Password, string AppID, string InstanceID, bool Required2FAFlag, int AuthenticationMode, string NewPassword, string TokenID, string GlobalTokenID, string HostID, string ReferenceID, string Remarks, string HostDateTime, bool AllowLogin, bool SendPasswordRequired) {
            return base.Channel.ChangePassword(UserID, Password, AppID, InstanceID, Required2FAFlag, AuthenticationMode, NewPassword, TokenID, GlobalTokenID, HostID, ReferenceID, Remarks, HostDateTime, AllowLogin, SendPasswordRequired);
        }
        
        public GenericBL.UserAuthentication.Response VerifyPasswordForPolicy(int ProductNo, string Password) {
            return base.Channel.VerifyPasswordForPolicy(ProductNo, Password);
        }
        
        public GenericBL.UserAuthentication.Response UpdateUserInCache(int UserNo) {
            return base.Channel.UpdateUserInCache(UserNo);
        }
        
        public GenericBL.UserAuthentication.Response MapUserToProduct(string AppID, string InstanceID, string GlobalUserID, string UserID, string Password, string LastUserIDGlobal, string HostID, string ReferenceID, string Remarks) {
            return base.Channel.MapUserToProduct(AppID, InstanceID, GlobalUserID, UserID, Password, LastUserIDGlobal, HostID, ReferenceID, Remarks);
        }
        
        public GenericBL.UserAuthentication.Response UserOperation(string Operation, string UserID, string NewUserID, string SSOUserID, string AppID, string InstanceID, bool IsSubUser, string UserName, string GroupCode, string Password, bool IsLocked, bool IsFreezed, bool ChangePwdOnNextLogin, string EmailID, string ContactNo, string WindowsUserID, bool IsPortalUser, string PANNo, string DateOfBirth, string RegularityID1, string RegularityID2, int n2FAType, int PasswordDeliveryChannel, System.DateTime DormentDate, string LastUserIDGloble, string HostID, int Status, string ReferenceID, string Remarks, bool Is2FARequired) {
            return base.Channel.UserOperation(Operation, UserID, NewUserID, SSOUserID, AppID, InstanceID, IsSubUser, UserName, GroupCode, Password, IsLocked, IsFreezed, ChangePwdOnNextLogin, EmailID, ContactNo, WindowsUserID, IsPortalUser, PANNo, DateOfBirth, RegularityID1, RegularityID2, n2FAType, PasswordDeliveryChannel, DormentDate, LastUserIDGloble, HostID, Status, ReferenceID, Remarks, Is2FARequired);
        }
        
        public GenericBL.UserAuthentication.Response ModifyUser(string UserID, string AppID, string InstanceID, string UserName, int GroupNo, string Password, bool IsLocked, bool ChangePwdOnNextLogin, string EmailID, string ContactNo, string WindowsUserID, bool IsPortalUser, string PANNo, int n2FAType, int PasswordDeliveryChannel, System.DateTime DormentDate, string LastUserIDGloble, string HostID, string ReferenceID, string Remarks) {
            return base.Channel.ModifyUser(UserID, AppID, InstanceID, UserName, GroupNo, Password, IsLocked, ChangePwdOnNextLogin, EmailID, ContactNo, WindowsUserID, IsPortalUser, PANNo, n2FAType, PasswordDeliveryChannel, DormentDate, LastUserIDGloble, HostID, ReferenceID, Remarks);
        }
        
        public GenericBL.UserAuthentication.Response FreezeUser(string AppID, string InstanceID, string GlobalUserID, string UserID, string LastUserIDGloble, string HostID, string ReferenceID, string Remarks) {
            return base.Channel.FreezeUser(AppID, InstanceID, GlobalUserID, UserID, LastUserIDGloble, HostID, ReferenceID, Remarks);
        }
        
        public GenericBL.UserAuthentication.Response ResetCache() {
            return base.Channel.ResetCache();
        }
        
        public GenericBL.UserAuthentication.Response ResetSession(string UserID, string AppID, string InstanceID, string GlobalTokenID, string HostID, string ReferenceID) {
            return base.Channel.ResetSession(UserID, AppID, InstanceID, GlobalTokenID, HostID, ReferenceID);
        }
        
        public GenericBL.UserAuthentication.Response UpdateUserStatus(string UserID, string AppID, string InstanceID, string GlobalTokenID, int Status, string HostID, string ReferenceID, string Remarks) {
            return base.Channel.UpdateUserStatus(UserID, AppID, InstanceID, GlobalTokenID, Status, HostID, ReferenceID, Remarks);
        }
        
        public GenericBL.UserAuthentication.Response ValidateUserPassword(string UserID, string Password, string AppID, string InstanceID, string TokenID) {
            return base.Channel.ValidateUserPassword(UserID, Password, AppID, InstanceID, TokenID);
        }
        
        public GenericBL.UserAuthentication.Response ValidateForgotPasswordDetails(string UserID, string AppID, string InstanceID, string Email, string MobileNo, string PAN, int SecretQAFlag, int SecretQACode, string SecretQuestionAns) {
            return base.Channel.ValidateForgotPasswordDetails(UserID, AppID, InstanceID, Email, MobileNo, PAN, SecretQAFlag, SecretQACode, SecretQuestionAns);
        }
        
        public GenericBL.UserAuthentication.Response SetSecretQuestionAndAnswer(string UserID, string AppID, string InstanceID, string GlobalTokenID, int SecretQACode, string SecretQuestionAns) {
            return base.Channel.SetSecretQuestionAndAnswer(UserID, AppID, InstanceID, GlobalTokenID, SecretQACode, SecretQuestionAns);
        }
        
        public GenericBL.UserAuthentication.Response UpdateUserDetails(string UserID, string AppID, string InstanceID, string GlobalTokenID, string EmailID, string ContactNo, string PAN, string s2FARequired, int n2FAType, int PasswordDeliveryChannel, int Status, string HostID, string ReferenceID, string Remarks) {
            return base.Channel.UpdateUserDetails(UserID, AppID, InstanceID, GlobalTokenID, EmailID, ContactNo, PAN, s2FARequired, n2FAType, PasswordDeliveryChannel, Status, HostID, ReferenceID, Remarks);
        }
        
        public GenericBL.UserAuthentication.Response KeepSessionAlive(string TokenID, string AppID, string InstanceID, bool IsVerifyOnly) {
            return base.Channel.KeepSessionAlive(TokenID, AppID, InstanceID, IsVerifyOnly);
        }
        
        public GenericBL.UserAuthentication.Response LoginUserByToken(string UserID, string TokenID, string AppID, string InstanceID, bool Required2FAFlag, bool AllowForceLogin) {
            return base.Channel.LoginUserByToken(UserID, TokenID, AppID, InstanceID, Required2FAFlag, AllowForceLogin);
        }
        
        public GenericBL.UserAuthentication.Response LogoutInstance(string UserID, string TokenID, string AppID, string InstanceID) {
            return base.Channel.LogoutInstance(UserID, TokenID, AppID, InstanceID);
        }
        
        public GenericBL.UserAuthentication.Response ResetPasswordPolicyCache() {
            return base.Channel.ResetPasswordPolicyCache();
        }
        
        public GenericBL.UserAuthentication.Response ResetPassword(string UserID, string AppID, string InstanceID, string GlobalTokenID, string HostID, string ReferenceID, string Remarks, string HostDateTime) {
            return base.Channel.ResetPassword(UserID, AppID, InstanceID, GlobalTokenID, HostID, ReferenceID, Remarks, HostDateTime);
        }
        
        public string GenerateValidCipher(string UserID, string ReservedField, int iMode, string AppID, string InstanceID, string HostID, string ReferenceID, string Remarks, string HostDateTime) {
            return base.Channel.GenerateValidCipher(UserID, ReservedField, iMode, AppID, InstanceID, HostID, ReferenceID, Remarks, HostDateTime);
        }
        
        public string GenerateValidCipherM(string UserID, string ReservedField, string AppID, string InstanceID, string ReferenceID, string Remarks, string HostDateTime) {
            return base.Channel.GenerateValidCipherM(UserID, ReservedField, AppID, InstanceID, ReferenceID, Remarks, HostDateTime);
        }
        
        public string Authenticate(string appId, string instanceId, string GlobalTokenID, string userId, string groupId, string otp, bool isLoginLevel) {
            return base.Channel.Authenticate(appId, instanceId, GlobalTokenID, userId, groupId, otp, isLoginLevel);
        }
        
        public string AuthenticateM(string UserID, string AppID, string InstanceID, string otp, int iMode) {
            return base.Channel.AuthenticateM(UserID, AppID, InstanceID, otp, iMode);
        }
        
        public string ReGenerateCipher(string UserID, string ReservedField, string ProId, string AppID, string InstanceID, string HostID, string ReferenceID, string Remarks, string HostDateTime) {
            return base.Channel.ReGenerateCipher(UserID, ReservedField, ProId, AppID, InstanceID, HostID, ReferenceID, Remarks, HostDateTime);
        }
        
        public string GetTokenAndAuthStatus(string userId, string ReservedField, string groupId, string AppID, string InstanceID) {
            return base.Channel.GetTokenAndAuthStatus(userId, ReservedField, groupId, AppID, InstanceID);
        }
        
        public string UpdatePTN(string userId, string ReservedField, string PTN, string NewPTN, int AdminUpdate, string AppID, string InstanceID, string HostID, string ReferenceID, string Remarks, string HostDateTime) {
            return base.Channel.UpdatePTN(userId, ReservedField, PTN, NewPTN, AdminUpdate, AppID, InstanceID, HostID, ReferenceID, Remarks, HostDateTime);
        }
        
        public string GetRegenerateCoolingPeriod() {
            return base.Channel.GetRegenerateCoolingPeriod();
        }
        
        public string Synchronize(string userId, string AppID, string InstanceID, string otp1, string otp2) {
            return base.Channel.Synchronize(userId, AppID, InstanceID, otp1, otp2);
        }
        
        public string ActivateToken(string tokenId, string vendorName) {
            return base.Channel.ActivateToken(tokenId, vendorName);
        }
        
        public string DeActivateToken(string tokenId, string vendorName) {
            return base.Channel.DeActivateToken(tokenId, vendorName);
        }
        
        public string UnlockToken(string tokenId, string vendorName) {
            return base.Channel.UnlockToken(tokenId, vendorName);
        }
        
        public string SendCipherGridByAdmin(string strUserDetails) {
            return base.Channel.SendCipherGridByAdmin(strUserDetails);
        }
        
        public string UnlockAdhoc2FA(string userId, string AppID, string InstanceID) {
            return base.Channel.UnlockAdhoc2FA(userId, AppID, InstanceID);
        }
        
        public GenericBL.UserAuthentication.Response UpdateUser2FAStatus(string userId, string AppID, string InstanceID, string GlobalTokenID, string Status, string HostID, string ReferenceID, string Remarks) {
            return base.Channel.UpdateUser2FAStatus(userId, AppID, InstanceID, GlobalTokenID, Status, HostID, ReferenceID, Remarks);
        }
        
        public string AuthenticateAdhocUserNumericGrid(string userId, string AppID, string InstanceID, string otp, string strChallenge, string Mobile, string Email, string APPName) {
            return base.Channel.AuthenticateAdhocUserNumericGrid(userId, AppID, InstanceID, otp, strChallenge, Mobile, Email, APPName);
        }
        
        public GenericBL.UserAuthentication.Response1 SendPassword(string UserID, string Password, string FirstName, string LastName, string EmailID, string MobileNo, string PDFPassword, int PasswordDeliveryChannel, string APPName, string GlobalTokenID, string ReferenceID) {
            return base.Channel.SendPassword(UserID, Password, FirstName, LastName, EmailID, MobileNo, PDFPassword, PasswordDeliveryChannel, APPName, GlobalTokenID, ReferenceID);
        }
        
        public GenericBL.UserAuthentication.Response1 ResetPTN(string UserID, string AppID, string InstanceID, int Mode, string GlobalTokenID) {
            return base.Channel.ResetPTN(UserID, AppID, InstanceID, Mode, GlobalTokenID);
        }
    }
}
