/*
 * Carries a user's token and its status for a gift card lookup; TokenStatus may be null.
 */
using System;

namespace ECommerce.Entities
{
    public class CheckGiftCardUserByToken_Result
    {
        public int UserId { get; set; }
        public string Token { get; set; }
        public Nullable<bool> TokenStatus { get; set; }
    }
}
