/*
 * Result row that pairs a user id with a token and a nullable token status.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class CheckGiftCardUserByToken_Result
    {
        public int UserId { get; set; }
        public string Token { get; set; }
        public Nullable<bool> TokenStatus { get; set; }
    }
}
