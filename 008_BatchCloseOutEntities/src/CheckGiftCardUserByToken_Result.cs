/*
 * Pairs a user id with a token and a token status that may be null, which is distinct from false.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class CheckGiftCardUserByToken_Result
    {
        public int UserId { get; set; }
        public string Token { get; set; }
        public Nullable<bool> TokenStatus { get; set; }
    }
}
