/*
 * One uploaded document for a merchant. It links to the merchant through MerchantId and to the
 * uploading user through UserId, each with a matching navigation property.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class MerchantDocument
    {
        public long ID { get; set; }
        public int UserId { get; set; }
        public long MerchantId { get; set; }
        public string DocumentsType { get; set; }
        public string DocumentsName { get; set; }
        public string FilePath { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        /// <summary>
        /// A null DeletedDate and a set one are distinguishable, but nothing in this class filters
        /// rows by it.
        /// </summary>
        public Nullable<System.DateTime> DeletedDate { get; set; }
        /// <summary>
        /// Nullable, so a document need not be tied to a location.
        /// </summary>
        public Nullable<int> LocationNumber { get; set; }
    
        public virtual MerchantBasicInformation MerchantBasicInformation { get; set; }
        public virtual User User { get; set; }
    }
}
