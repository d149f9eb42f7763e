/*
 * Holds a public and private token pair stored for a user and merchant, with an active flag and
 * its creation and modification dates.
 */
namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class ATHMovilToken
    {
        public int? UserId { get; set; }
        public string PublicToken { get; set; }
        public string PrivateToken { get; set; }
        public bool IsActive { get; set; }
        public DateTime CreatedDate { get; set; }
        public DateTime ModifiedDate { get; set; }
        public string MerchantId { get; set; }
        public int Id { get; set; }
    }
}
