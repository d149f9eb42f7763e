/*
 * Holds one TortaNor call record with the same first nineteen property names, in the same order,
 * as TortaNorRequestResponse, but none of that class's later fields and no related details.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class TortaNorRequestResponse2
    {
        public int Id { get; set; }
        public string RequestData { get; set; }
        public string ResponseData { get; set; }
        public string FunctionName { get; set; }
        public string CardNumber { get; set; }
        /// <summary>
        /// Amount is a nullable int here, so it holds whole numbers only.
        /// </summary>
        public Nullable<int> Amount { get; set; }
        public string Status { get; set; }
        public Nullable<System.DateTime> CreationDate { get; set; }
        public string ResponseCode { get; set; }
        public string MerchantId { get; set; }
        public string UserName { get; set; }
        public string CardDataType { get; set; }
        public string TranId { get; set; }
        public string ApprovalCode { get; set; }
        public string Network { get; set; }
        public string ErrorMessage { get; set; }
        public string CardNumberLastDigit { get; set; }
        public string AccuResponseCode { get; set; }
        public string InvoiceNumber { get; set; }
    }
}
