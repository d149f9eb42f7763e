/*
 * Stores a merchant's profile and account details, with audit fields for who created and last
 * changed the row and when. It is keyed by an int MerchantId. It also holds a separate
 * Merchant_MerchantID string, and it has no navigation property to MerchantBasicInformation.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class MerchantInformation
    {
        /// <summary>
        /// An int key, unlike the long ID on MerchantBasicInformation.
        /// </summary>
        public int MerchantId { get; set; }
        public string MerchantName { get; set; }
        public string Address { get; set; }
        public string Email { get; set; }
        public string Sic { get; set; }
        public Nullable<System.DateTime> ApprovalDate { get; set; }
        public string Owner { get; set; }
        public string Phone { get; set; }
        public string Fax { get; set; }
        /// <summary>
        /// LastBatchActivity is a nullable date, while LastStatement is plain text.
        /// </summary>
        public Nullable<System.DateTime> LastBatchActivity { get; set; }
        public string LastStatement { get; set; }
        public string Profile { get; set; }
        /// <summary>
        /// A nullable bool, so status can be true, false or not set.
        /// </summary>
        public Nullable<bool> Status { get; set; }
        public string WatchMultiWatch { get; set; }
        public string SalesAgent { get; set; }
        public string SysPrinAgent { get; set; }
        public string MerchantHeadquarter { get; set; }
        public string ChainCode { get; set; }
        /// <summary>
        /// Created and modified user IDs and times are all nullable and are not filled by this
        /// class.
        /// </summary>
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModifiedOn { get; set; }
        /// <summary>
        /// A string held apart from the int MerchantId; the two are not derived from each other.
        /// </summary>
        public string Merchant_MerchantID { get; set; }
        public string MerchantType { get; set; }
    }
}
