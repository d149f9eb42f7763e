/*
 * Result of a review send: a success flag, a numeric status code and message text.
 */
namespace MobileApp.Model
{
    public class SendReviewResponse
    {
        public bool status { get; set; }

        public int statusCode { get; set; }

        public string message { get; set; }
    }
}
