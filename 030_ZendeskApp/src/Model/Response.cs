/*
 * Carries an error text and a code, both as strings.
 */
namespace ZendeskApp.Model
{
    public class Response
    {
        public string error { get; set; }
        public string code { get; set; }
    }
}
