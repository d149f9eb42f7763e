/*
 * Holds one failed payment request row with terminal, bank account and routing details, check
 * amount, customer name, address and phone, message and status.
 */
namespace ECommerce.Entities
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
        /// CheckAmt is a string, so it must be parsed before arithmetic. UserId below is the only
        /// numeric column and may be null.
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
