namespace MobileApp.DAL
{
    using System;
    
    public partial class CardONFileInfo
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
        /// <summary>
        /// IsActive and IsDefaultCard are nullable, while IsDeleted and IsApplySurcharge are plain
        /// bools that start false. Code that filters cards must handle null for the first two, for
        /// example with GetValueOrDefault(), which turns null into false.
        /// </summary>
        public Nullable<bool> IsActive { get; set; }
        public Nullable<int> CreatedBY { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        public string CardHolderName { get; set; }
        public Nullable<bool> IsDefaultCard { get; set; }
        public string CompanyName { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsApplySurcharge { get; set; }
    
        /// <summary>
        /// This virtual reference stays null until it is assigned or loaded, and CustomerID holds a
        /// key value separately and can itself be null.
        /// </summary>
        public virtual tbl_CustomerInformation tbl_CustomerInformation { get; set; }
    }
}
