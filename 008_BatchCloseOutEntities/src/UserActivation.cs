/*
 * Pairs a user id and an email with a Guid activation code.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class UserActivation
    {
        public int UserId { get; set; }
        public System.Guid ActivationCode { get; set; }
        public string EmailId { get; set; }
    }
}
