/*
 * Holds a user's OAuth connection data for a realm: access token and secret, refresh token and its
 * expiry, data source, connection and sync flags, subscription type and email.
 */
namespace MobileApp.DAL
{
    using System;
    
    public class OAuthTokens
    {
        public int Id { get; set; }
        public string realmid { get; set; }
        public System.DateTime realmlastupdated { get; set; }
        public string access_token { get; set; }
        public string access_secret { get; set; }
        public string datasource { get; set; }
        public int UserId { get; set; }
        public string refresh_token { get; set; }
        /// <summary>
        /// The refresh token expiry is a string, so callers must parse it before comparing times.
        /// </summary>
        public string refreshtokenExpireIn { get; set; }
        public Nullable<bool> IsConnected { get; set; }
        public string Method { get; set; }
        public bool IsSynced { get; set; }
        public string SubscriptionType { get; set; }
        public string EmailId { get; set; }
    }
}
