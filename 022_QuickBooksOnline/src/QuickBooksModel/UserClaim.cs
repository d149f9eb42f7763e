/*
 * Request and token model passed between the layers: SyncTransaction reads UserId, CustomerId and
 * TotalTransactionAmount from it, and CheckTokenExpired overwrites its token fields in place.
 */
using System;

namespace QuickBooksOnline.QuickBooksModel
{
    /// <summary>
    /// For getting Quickbook account details and get connected status
    /// </summary>
    public class UserClaim
    {
        public int UserId { get; set; }
        public string RealMId { get; set; }
        public string AccessToken { get; set; }
        public string AccessTokenExpiresAt { get; set; }
        public string RefreshToken { get; set; }
        /// <summary>
        /// Holds DateTime text; UserConnectedWithQuickBook parses the stored copy back with
        /// Convert.ToDateTime.
        /// </summary>
        public string RefreshTokenExpiresAt { get; set; }
        public DateTime Realmlastupdated { get; set; }
        public bool IsConnected { get; set; }
        public string Method { get; set; }
        public bool IsSynced { get; set; }
        public string SubscriptionType { get; set; }
        public string EmailId { get; set; }
        public bool IsUSMerchant { get; set; }
        public int CustomerId { get; set; }
        public decimal TotalTransactionAmount { get; set; }
    }
}
