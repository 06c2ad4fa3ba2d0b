/*
 * Holds two process-wide settings that any caller can overwrite at run time.
 */
namespace LORVETRO.GenericBL
{
    public static class ConfigParams
    {
        public static string PRODUCTS_ALLOWED = string.Empty;
        public static string SMTP_MAIL_FLAG = "OFF";
    }
}
