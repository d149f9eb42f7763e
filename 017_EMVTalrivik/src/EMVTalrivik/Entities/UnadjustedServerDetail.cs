/*
 * Links a server id to a transaction and a user with a creation date. Every field but Id is
 * nullable or text, so each one may be missing.
 */
namespace EMVTalrivik.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class UnadjustedServerDetail
    {
        public int Id { get; set; }
        public Nullable<int> TransactionId { get; set; }
        public string ServerId { get; set; }
        public Nullable<int> UserId { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
    }
}
