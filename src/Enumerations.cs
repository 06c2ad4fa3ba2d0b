namespace LORVETRO.GenericBL
{
    public class Enumerations
    {
        /// <summary>
        /// Exchange codes as returned in nExchangeCode of stp_MFGetMasters
        /// </summary>
        public enum exchangeCodes
        {
            /// <summary>
            /// Values must match the numeric codes the procedure returns.
            /// </summary>
            BSE = 1,
            NSE = 2,
            RTA = 3
        }
    }
}
