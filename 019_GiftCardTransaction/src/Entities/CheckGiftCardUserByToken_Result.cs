/*
 * Pairs a user id with a token and a nullable token status, where null is distinct from false.
 */
using System;

namespace GiftCardTransaction.Entities
{
    public class CheckGiftCardUserByToken_Result
    {
        public int UserId { get; set; }
        public string Token { get; set; }
        public Nullable<bool> TokenStatus { get; set; }
    }
}
