/*
 * Two status enums: the WA one has no zero, while SSO adds NONE = 0.
 */
namespace FT.WebAdminBL
{
    public enum WAUserStatus
    {
        ACTIVE = 1,
        SUSPENDED = 2
    }

    public enum SSOUserStatus
    {
        NONE = 0,
        ACTIVE = 1,
        SUSPEND = 2
    }
}
