/*
 * Holds a merchant profile: contact details, SIC, approval and last batch dates, a status flag,
 * agents, headquarter and chain code, audit fields and merchant type. It is not declared partial,
 * and it has the same members as Risk_sp_getMerchantInforamtionById_Result.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Risk_sp_GetMerchantInformationByMerchantid_Result
    {
        /// <summary>
        /// An int that cannot be null and reads 0 when unset, while Merchant_MerchantID holds a
        /// separate string value.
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
        public Nullable<System.DateTime> LastBatchActivity { get; set; }
        public string LastStatement { get; set; }
        public string Profile { get; set; }
        /// <summary>
        /// A nullable bool, so null, true and false are three separate cases to handle.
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
