/*
 * One row of ACH transaction data, held as plain properties and read or written through the
 * ACHTransactionsInfoes set of ACHTrnGatewayEntities; it has no logic of its own.
 */
namespace ACHTransactions.DAL
{
    using System;
    using System.Collections.Generic;

    public partial class ACHTransactionsInfo
    {
        public long ID { get; set; }
        public string RequestID { get; set; }
        public string MerchantID { get; set; }
        public string AccType { get; set; }
        public string AccNum { get; set; }
        public string CheckNum { get; set; }
        public string Identifier { get; set; }
        public string RoutingNumber { get; set; }
        /// <summary>
        /// Held as text rather than decimal, so any arithmetic, sum or ordering on amounts must
        /// parse it first.
        /// </summary>
        public string CheckAmt { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string Zip { get; set; }
        public string State { get; set; }
        public string Phone { get; set; }
        public string ResultCode { get; set; }
        public string ResponseType { get; set; }
        public string TypeCode { get; set; }
        public string Code { get; set; }
        public string Message { get; set; }
        /// <summary>
        /// Nullable, as is UserID, so a row may lack either; readers must check HasValue before
        /// use.
        /// </summary>
        public Nullable<System.DateTime> DatetimeStamp { get; set; }
        public Nullable<int> UserID { get; set; }
        public string IndustryType { get; set; }
    }
}
