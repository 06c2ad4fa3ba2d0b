/*
 * Error codes count up from NoError = 0: ExchangeCode is 1, NotAllowed 2 and ValidationError 3.
 */
namespace LORVETRO.GenericBL
{
    public class clsCommonMethods
    {
        public enum APIErrorCode
        {
            NoError = 0,
            ExchangeCode,
            NotAllowed,
            ValidationError
        }

        public enum APIMessageCode
        {
            MessageCode,
            Message
        }
    }
}
