/*
 * Root wraps a single CallbackRequest under callback_request, carrying a phone number id and the
 * requester's phone number as text.
 */
namespace ZendeskApp.Model
{
    public class Root
    {
        public CallbackRequest callback_request { get; set; }
    }

   
    public class CallbackRequest
    {
        public long phone_number_id { get; set; }

        public string requester_phone_number { get; set; }

       
    }

    
}
