using System;
using UserAuthentication = GenericBL.UserAuthentication;

namespace LORVETRO.GenericBL
{
    /// <summary>
    /// Answer of the SSO AuthService as the NetNet side reads it
    /// </summary>
    public class SSOResponse
    {
        #region "----Properties----"
        public bool ResponseStatus { get; set; }
        public int ResponseCode { get; set; }
        public int NetNetResponseCode { get; set; }
        public string ResponseMessage { get; set; }
        public string TokenId { get; private set; }
        #endregion

        #region "----Methods----"
        /// <summary>
        /// Copies the raw SSO answer; code 0 is success. NetNetResponseCode is left to the caller.
        /// </summary>
        public void ParseResponse(UserAuthentication.Response objResponse)
        {
            if (objResponse == null)
            {
                SetNoResponse();
                return;
            }
            ResponseCode = objResponse.ResponseCode;
            ResponseMessage = objResponse.ResponseMessage;
            TokenId = objResponse.TokenID;
            ResponseStatus = ResponseCode == 0;
        }

        public void ParseResponse(UserAuthentication.Response1 objResponse)
        {
            if (objResponse == null)
            {
                SetNoResponse();
                return;
            }
            ResponseCode = objResponse.ResponseCode;
            ResponseMessage = objResponse.ResponseMessage;
            TokenId = string.Empty;
            ResponseStatus = ResponseCode == 0;
        }

        private void SetNoResponse()
        {
            ResponseStatus = false;
            ResponseMessage = "No response from SSO service";
            TokenId = string.Empty;
        }
        #endregion
    }
}
