/*
 * Card kept on file for a merchant's customer: merchant user, merchant and terminal IDs, customer
 * contact and address, company, card type, account and card numbers, expiry, holder name, and
 * active, default and deleted flags. CustomerID is nullable and goes with the
 * tbl_CustomerInformation navigation property, so a card may have no linked customer.
 */
namespace COFandRecurringShedule.Entity
{
    using System;
    
    public class CardONFileInfo
    {
        public int COFId { get; set; }
        public int UserId { get; set; }
        public Nullable<int> CustomerID { get; set; }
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
        public string CardType { get; set; }
        public string PrimaryAccountNumber { get; set; }
        public string CardNumber { get; set; }
        public string CardExpiryDate { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public Nullable<int> CreatedBY { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public string CardHolderName { get; set; }
        public Nullable<bool> IsDefaultCard { get; set; }
        public string CompanyName { get; set; }
        /// <summary>
        /// IsDeleted is a plain bool, unlike the nullable IsActive and IsDefaultCard.
        /// </summary>
        public bool IsDeleted { get; set; }
    
        /// <summary>
        /// Virtual so that Entity Framework can load the related customer lazily when proxies are
        /// enabled.
        /// </summary>
        public virtual tbl_CustomerInformation tbl_CustomerInformation { get; set; }
    }
}
