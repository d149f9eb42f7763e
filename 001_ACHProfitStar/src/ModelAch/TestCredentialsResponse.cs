/*
 * Reports a credential test as three strings: a return value, a does-not-exist error and a
 * message.
 */
namespace ACHProfitStar.ModelAch
{
    public class TestCredentialsResponse
    {
        public string returnValue { get; set; }
        public string Error_DoesNotExist { get; set; }
        public string Message { get; set; }
    }
}
