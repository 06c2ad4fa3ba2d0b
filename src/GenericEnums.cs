/*
 * Numbers operation types; UNLOCK_USER_PASSWORD is pinned to 14 and sent as that number.
 */
namespace LORVETRO.GenericBL
{
    public class GenericEnums
    {
        public enum OperationType
        {
            UNLOCK_USER_PASSWORD = 14
        }
    }
}
