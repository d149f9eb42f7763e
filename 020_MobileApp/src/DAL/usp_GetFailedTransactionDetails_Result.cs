/*
 * Holds one failed payment row. Every field is a string except the nullable int UserId.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class usp_GetFailedTransactionDetails_Result
    {
        public string RequestId { get; set; }
        public string Terminal { get; set; }
        public string AccountType { get; set; }
        public string AccountNumber { get; set; }
        public string Identifier { get; set; }
        public string RoutingNumber { get; set; }
        /// <summary>
        /// CheckAmt is a string, so it must be parsed, for example with decimal.TryParse, before
        /// any arithmetic. A null or non-numeric value fails that parse.
        /// </summary>
        public string CheckAmt { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Phone { get; set; }
        public string Message { get; set; }
        public string ACHStatus { get; set; }
        public Nullable<int> UserId { get; set; }
    }
}
