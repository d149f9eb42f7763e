/*
 * A request and response record with the same nineteen leading field names as
 * TortaNorRequestResponse, but an int? Amount and no MD_, ED_ or collection members.
 */
using System;

namespace MobileApp.DAL
{
    /// <summary>
    /// A separate, smaller shape from TortaNorRequestResponse.
    /// </summary>
    public class TortaNorRequestResponse2
    {
        public int Id { get; set; }
        public string RequestData { get; set; }
        public string ResponseData { get; set; }
        public string FunctionName { get; set; }
        public string CardNumber { get; set; }
        /// <summary>
        /// Whole numbers only: copying 12.5 from a double needs an explicit cast, which truncates
        /// it to 12.
        /// </summary>
        public int? Amount { get; set; }
        public string Status { get; set; }
        public DateTime? CreationDate { get; set; }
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
