/*
 * Logs one message against a login and a merchant; the ids are non-nullable, so unset ones read as
 * 0.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class AuditLog
    {
        public long ID { get; set; }
        public System.DateTime CreatedDate { get; set; }
        public long UserLoginID { get; set; }
        public long MerchantID { get; set; }
        public string Message { get; set; }
    }
}
