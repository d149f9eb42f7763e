/*
 * Holds one stored card for a customer of a merchant, with card holder contact details, card
 * values, audit fields and status flags, plus a reference to the customer record.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class CardONFileInfo
    {
        public int COFId { get; set; }
        public int UserId { get; set; }
        public int? CustomerID { get; set; }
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
        /// IsActive and IsDefaultCard are bool? and may be null, while IsDeleted and
        /// IsApplySurcharge below are plain bool that default to false.
        /// </summary>
        public bool? IsActive { get; set; }
        public int? CreatedBY { get; set; }
        public DateTime? CreatedDate { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public string CardHolderName { get; set; }
        public bool? IsDefaultCard { get; set; }
        public string CompanyName { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsApplySurcharge { get; set; }

        /// <summary>
        /// Virtual reference to the customer record beside the nullable CustomerID key; nothing in
        /// this class keeps the two in step.
        /// </summary>
        public virtual tbl_CustomerInformation tbl_CustomerInformation { get; set; }
    }
}
