/*
 * Holds the product request codes and the default display names of product types as process-wide
 * statics.
 */
namespace FT.Constant
{
    public class Constants
    {
        /// <summary>
        /// The values are explicit and not contiguous: 0, 1 and 2, then 21 through 26. Renumbering
        /// changes what any stored integer maps to.
        /// </summary>
        public enum RequestProduct
        {
            ProductWA = 1,
            ProductInsta = 0,
            ProdHowIDoingBO = 2,
            ProductESIPS = 21,
            ProductCSIP = 22,
            ProductGridDistribution = 23,
            ProductIPRUMF = 24,
            ProductIPRUGrid = 25,
            ProductIPRUADV = 26
        }

        #region "----Product type names (overwritten from stp_GetDynamicProductTypes)----"
        /// <summary>
        /// These are static but neither readonly nor const, so any code can reassign them for the
        /// whole process. Readers get whatever was set last, and these literals only until then.
        /// </summary>
        public static string C_S_PRODUCTTYPE_MARGIN_TEXT = "MARGIN";
        public static string C_S_PRODUCTTYPE_DELIVERY_TEXT = "DELIVERY";
        public static string C_S_PRODUCTTYPE_MTF_TEXT = "MTF";
        public static string C_S_PRODUCTTYPE_MP_TEXT = "MARGINPLUS";
        public static string C_S_PRODUCTTYPE_PTST_TEXT = "PTST";
        public static string C_S_PRODUCTTYPE_INTRADAY_TEXT = "INTRADAY";
        public static string C_S_PRODUCTTYPE_CARRYFORWARD_TEXT = "CARRYFORWARD";
        public static string C_S_PRODUCTTYPE_AMO_MARGIN_TEXT = "AMO MARGIN";
        public static string C_S_PRODUCTTYPE_AMO_DELIVERY_TEXT = "AMO DELIVERY";
        public static string C_S_PRODUCTTYPE_AMO_INTRADAY_TEXT = "AMO INTRADAY";
        public static string C_S_PRODUCTTYPE_AMO_CARRYFORWARD_TEXT = "AMO CARRYFORWARD";
        public static string C_S_PRODUCTTYPE_OFS_TEXT = "OFS";
        public static string BRACKET_ORDER_TEXT = "BRACKET ORDER";
        #endregion
    }
}
