/*
 * Plain data record for one merchant verification: document type, status, comment, creation time
 * and OwnershipCount.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class MerchantVerification
    {
        public long Id { get; set; }
        public Nullable<long> MerchantId { get; set; }
        public string Comment { get; set; }
        public string DocumentType { get; set; }
        public string Status { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<int> OwnershipCount { get; set; }
    
        /// <summary>
        /// Virtual, so a derived type can override how the linked merchant information is supplied.
        /// </summary>
        public virtual MerchantBasicInformation MerchantBasicInformation { get; set; }
    }
}
