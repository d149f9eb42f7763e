/*
 * Has the same twenty-four properties as Risk_sp_GetMerchantInformationByMerchantid_Result but is
 * declared partial as a separate type, so values pass between the two only by copying each
 * property.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class Risk_sp_getMerchantInforamtionById_Result
    {
        /// <summary>
        /// A non-nullable int that reads 0 when unset; Merchant_MerchantID is a separate string
        /// value.
        /// </summary>
        public int MerchantId { get; set; }
        public string MerchantName { get; set; }
        public string Address { get; set; }
        public string Email { get; set; }
        public string Sic { get; set; }
        /// <summary>
        /// ApprovalDate, LastBatchActivity and the audit dates are nullable and may be null.
        /// </summary>
        public Nullable<System.DateTime> ApprovalDate { get; set; }
        public string Owner { get; set; }
        public string Phone { get; set; }
        public string Fax { get; set; }
        public Nullable<System.DateTime> LastBatchActivity { get; set; }
        public string LastStatement { get; set; }
        public string Profile { get; set; }
        /// <summary>
        /// Nullable bool, so null must be handled apart from false.
        /// </summary>
        public Nullable<bool> Status { get; set; }
        public string WatchMultiWatch { get; set; }
        public string SalesAgent { get; set; }
        public string SysPrinAgent { get; set; }
        public string MerchantHeadquarter { get; set; }
        public string ChainCode { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModifiedOn { get; set; }
        public string Merchant_MerchantID { get; set; }
        public string MerchantType { get; set; }
    }
}
