/*
 * Carries the same four credential fields as TwilioCredentials, as a request payload.
 */
namespace TwilioMessageServices.Model
{
   public class TwilioDetailsRequest
    {

        public int TwilioId { get;  set; }

        public string TwilioAccountId { get; set; }

        public string TwilioAuthToken { get; set; }

        public string TwilioShort { get; set; }



    }
}
