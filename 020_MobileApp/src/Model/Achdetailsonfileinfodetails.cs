/*
 * Describes one stored ACH account for a customer. It holds holder and address details, merchant
 * and terminal ids, account and routing numbers, and flags for business payment, active, default
 * and deleted state.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class Achdetailsonfileinfodetails
    {
        /// <summary>
        /// The record's own int id, separate from CustomerID and UserId.
        /// </summary>
        public int ACHDOFId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string CompanyName { get; set; }
        public string Address { get; set; }
        public int CustomerID { get; set; }
        public string EmailId { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public int UserId { get; set; }
        public string MerchantId { get; set; }
        public string PostalCode { get; set; }
        public string TerminalId { get; set; }
        public string AccountNumber { get; set; }
        public string RoutingNumber { get; set; }
        public string ACHType { get; set; }
        public bool IsBusinessPayment { get; set; }
        /// <summary>
        /// IsActive alone among the flags is nullable. IsBusinessPayment, IsDefault and IsDeleted
        /// default to false.
        /// </summary>
        public bool? IsActive { get; set; }
        public bool IsDefault { get; set; }
        public bool IsDeleted { get; set; }
    }
}
