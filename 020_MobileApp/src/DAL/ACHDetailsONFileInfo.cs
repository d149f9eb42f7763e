/*
 * Holds one saved ACH bank-account record for a user: the holder's name and contact details,
 * routing and account numbers, audit fields and status flags. It is a plain data class with no
 * behavior, so every value stays exactly as the caller assigns it.
 */
namespace MobileApp.DAL
{
    using System;
    
public class ACHDetailsONFileInfo
    {
        public int ACHDOFId { get; set; }
        public int UserId { get; set; }
        public string MerchantId { get; set; }
        public string TerminalId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EmailId { get; set; }
        public string MobileNumber { get; set; }
        public string Address { get; set; }
        public string State { get; set; }
        public string City { get; set; }
        public string PostalCode { get; set; }
        public string ACHType { get; set; }
        public string RoutingNumber { get; set; }
        public string AccountNumber { get; set; }
        /// <summary>
        /// IsActive is nullable, so null is a third state apart from false; IsDefault and IsDeleted
        /// below are plain bools that start as false.
        /// </summary>
        public Nullable<bool> IsActive { get; set; }
        public Nullable<int> CreatedBY { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        public string CompanyName { get; set; }
        public bool IsBusinessPayment { get; set; }
        public Nullable<int> CustomerID { get; set; }
        public bool IsDefault { get; set; }
        public string OperationType { get; set; }
        public bool IsDeleted { get; set; }
    }
}
