namespace LORVETRO.Constant
{
    /// <summary>
    /// const values are compiled into callers; rebuild them after changing one.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Template API version passed to stp_GetAllTemplates
        /// </summary>
        public const int C_V_API_VERSION = 1;
    }
}
