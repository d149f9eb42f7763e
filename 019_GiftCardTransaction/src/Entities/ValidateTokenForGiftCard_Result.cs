/*
 * Holds a user id, a token string and a nullable token status, where null is distinct from false.
 */
namespace GiftCardTransaction.Entities
{
    using System;
    
    public partial class ValidateTokenForGiftCard_Result
    {
        public int UserId { get; set; }
        public string Token { get; set; }
        public Nullable<bool> TokenStatus { get; set; }
    }
}
