/*
 * Token row per connected realm, read by UserId and saved by realmid through the data layer.
 */
using System;

#nullable disable

namespace QuickBooksOnline.Entity
{
    public class OAuthTokens
    {
        public int Id { get; set; }
        public string realmid { get; set; }
        /// <summary>
        /// Set to now on every save; CheckTokenExpired refreshes once it is 55 minutes old.
        /// </summary>
        public DateTime realmlastupdated { get; set; }
        public string access_token { get; set; }
        public string access_secret { get; set; }
        public string datasource { get; set; }
        public int UserId { get; set; }
        public string refresh_token { get; set; }
        public string refreshtokenExpireIn { get; set; }
        public bool? IsConnected { get; set; }
        public string Method { get; set; }
        public bool IsSynced { get; set; }
        public string SubscriptionType { get; set; }
        public string EmailId { get; set; }
    }
}
