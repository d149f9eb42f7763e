/*
 * Paged form of the approved-merchant entry: the same fields plus TotalRecord and the PFAC
 * hierarchy ID and name pair.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class GetApprovedMerchantPaging_Result
    {
        /// <summary>
        /// Each row carries its own TotalRecord. For example, with 45 records and a page size of
        /// 20, ceiling(45/20) gives 3 pages.
        /// </summary>
        public Nullable<int> TotalRecord { get; set; }
        public long MerchantID { get; set; }
        public string ApplicationID { get; set; }
        public Nullable<System.DateTime> SubmittedDate { get; set; }
        public Nullable<bool> IsApproved { get; set; }
        public bool IsMerchantRegistered { get; set; }
        public bool IsUSBased { get; set; }
        public string BusinessName { get; set; }
        public string BusinessLegalName { get; set; }
        public int PFACHierarchyID { get; set; }
        public string PFACHierarchy { get; set; }
        public string CreditMerchantID { get; set; }
        public string CreditTerminalID { get; set; }
        public string BusinessPhoneNumber { get; set; }
        public string BusinessAddress { get; set; }
        public Nullable<int> Configure { get; set; }
    }
}
