/*
 * Pairs a user id and e-mail address with a Guid activation code.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class UserActivation
    {
        public int UserId { get; set; }
        public System.Guid ActivationCode { get; set; }
        public string EmailId { get; set; }
    }
}
