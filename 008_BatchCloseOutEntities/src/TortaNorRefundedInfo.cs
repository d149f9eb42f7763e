/*
 * Holds the record of one TortaNor refund: a nullable ReferenceId, the amount as a nullable
 * double, status, response, transaction and approval data, an error message and the MD fields.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class TortaNorRefundedInfo
    {
        public int Id { get; set; }
        /// <summary>
        /// ReferenceId is nullable here, while TortaNorRequestResponse.ReferenceId is a plain int
        /// that reads 0 when unset.
        /// </summary>
        public Nullable<int> ReferenceId { get; set; }
        public Nullable<double> Amount { get; set; }
        public string Status { get; set; }
        public Nullable<System.DateTime> CreationDate { get; set; }
        public string ResponseCode { get; set; }
        public string TranId { get; set; }
        public string ApprovalCode { get; set; }
        public string ErrorMessage { get; set; }
        public string MD_Name { get; set; }
        public string MD_Address { get; set; }
        public string MD_City { get; set; }
        public string MD_State { get; set; }
        public string MD_Zip { get; set; }
        public string MD_Country { get; set; }
        public string MD_CustomerServiceNumber { get; set; }
        public string MD_MCC { get; set; }
    }
}
