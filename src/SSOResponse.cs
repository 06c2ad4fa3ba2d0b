using System;
using UserAuthentication = GenericBL.UserAuthentication;

namespace LORVETRO.GenericBL
{
    /// <summary>
    /// Answer of the SSO AuthService as the NetNet side reads it
    /// </summary>
    public class SSOResponse
    {
        private const string NO_RESPONSE = "No response from SSO service";
        private const int NO_RESPONSE_CODE = -1;   // no service code: nothing was received

        #region "----Properties----"
        public bool ResponseStatus { get; set; }
        /// <summary>
        /// Starts at -1 so an object that never parsed an answer reads as "nothing received".
        /// </summary>
        public int ResponseCode { get; set; } = NO_RESPONSE_CODE;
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
            // A null answer keeps whatever ResponseCode already holds (-1 on a fresh object),
            // clears the token and sets status false.
            if (objResponse == null)
                Parse(ResponseCode, NO_RESPONSE, string.Empty, false);
            else
                Parse(objResponse.ResponseCode, objResponse.ResponseMessage, objResponse.TokenID, objResponse.ResponseCode == 0);
        }

        /// <summary>
        /// Response1 carries no token, so TokenId is always emptied here, even on success.
        /// </summary>
        public void ParseResponse(UserAuthentication.Response1 objResponse)
        {
            if (objResponse == null)
                Parse(ResponseCode, NO_RESPONSE, string.Empty, false);
            else
                Parse(objResponse.ResponseCode, objResponse.ResponseMessage, string.Empty, objResponse.ResponseCode == 0);
        }

        private void Parse(int intCode, string strMessage, string strTokenId, bool bStatus)
        {
            ResponseCode = intCode;
            ResponseMessage = strMessage;
            TokenId = strTokenId;
            ResponseStatus = bStatus;
        }
        #endregion
    }
}
