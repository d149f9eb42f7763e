namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class OAuthToken
    {
        /// <summary>
        /// Accounting-link connection per UserId, holding the access and refresh tokens.
        /// </summary>
        public int Id { get; set; }
        public string realmid { get; set; }
        /// <summary>
        /// Not nullable, so every row must carry a timestamp.
        /// </summary>
        public System.DateTime realmlastupdated { get; set; }
        public string access_token { get; set; }
        public string access_secret { get; set; }
        public string datasource { get; set; }
        public int UserId { get; set; }
        public string refresh_token { get; set; }
        /// <summary>
        /// Stored as a string rather than a DateTime or a number, so parse it before comparing it
        /// with the current time.
        /// </summary>
        public string refreshtokenExpireIn { get; set; }
        /// <summary>
        /// Nullable, so null means unknown rather than disconnected.
        /// </summary>
        public Nullable<bool> IsConnected { get; set; }
        public string Method { get; set; }
        public bool IsSynced { get; set; }
        public string SubscriptionType { get; set; }
        public string EmailId { get; set; }
    }
}
