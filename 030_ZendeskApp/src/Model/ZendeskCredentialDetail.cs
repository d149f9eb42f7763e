/*
 * Holds the domain, login email, API key and status needed to reach one Zendesk account; every
 * field starts as null.
 */
namespace ZendeskApp.Model
{
    public class ZendeskCredentialDetail
    {
        public string ZendeskDomain { get; set; } = null;
        public string ZendeskLoginEmail { get; set; } = null;
        public string ZendeskApiKey { get; set; } = null;
        public string ZendeskStatus { get; set; } = null;
    }
}
