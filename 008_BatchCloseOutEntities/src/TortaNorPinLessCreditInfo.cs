/*
 * Holds the record of one TortaNor pinless credit attempt: card number and last digits, amount,
 * status, response and error data, network and card details, the MD fields, and ED_SI and ED_RI
 * groups of name, address and contact fields. It has no logic; every member is a public
 * auto-property.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class TortaNorPinLessCreditInfo
    {
        public int Id { get; set; }
        public string CardNumber { get; set; }
        /// <summary>
        /// Amount is a nullable double rather than a decimal, unlike the fee fields of the payout
        /// records.
        /// </summary>
        public Nullable<double> Amount { get; set; }
        /// <summary>
        /// Status, ResponseCode and ErrorMessage are free strings; this class sets no allowed
        /// values for them.
        /// </summary>
        public string Status { get; set; }
        public Nullable<System.DateTime> CreationDate { get; set; }
        public string ResponseCode { get; set; }
        public string MerchantId { get; set; }
        public string CardDataType { get; set; }
        public string TranId { get; set; }
        public string ApprovalCode { get; set; }
        public string Network { get; set; }
        public string ErrorMessage { get; set; }
        /// <summary>
        /// CardNumberLastDigit is stored apart from CardNumber; nothing here derives one from the
        /// other.
        /// </summary>
        public string CardNumberLastDigit { get; set; }
        /// <summary>
        /// UserID is a nullable integer, so a record can exist without a user.
        /// </summary>
        public Nullable<int> UserID { get; set; }
        public string IndustryType { get; set; }
        public string CardType { get; set; }
        public string CardIssuer { get; set; }
        public string MD_Name { get; set; }
        public string MD_Address { get; set; }
        public string MD_City { get; set; }
        public string MD_State { get; set; }
        public string MD_Zip { get; set; }
        public string MD_Country { get; set; }
        public string MD_CustomerServiceNumber { get; set; }
        public string MD_MCC { get; set; }
        /// <summary>
        /// The ED_SI group and the ED_RI group below share the same fields, except that only ED_SI
        /// has DateOfBirth and FundingSource.
        /// </summary>
        public string ED_SI_ReferenceNumber { get; set; }
        public string ED_SI_AccountNumber { get; set; }
        public string ED_SI_Name { get; set; }
        public string ED_SI_Address { get; set; }
        public string ED_SI_City { get; set; }
        public string ED_SI_State { get; set; }
        public string ED_SI_Zip { get; set; }
        public string ED_SI_Country { get; set; }
        public string ED_SI_DateOfBirth { get; set; }
        public string ED_SI_PhoneNumber { get; set; }
        public string ED_SI_FundingSource { get; set; }
        public string ED_RI_ReferenceNumber { get; set; }
        public string ED_RI_AccountNumber { get; set; }
        public string ED_RI_Name { get; set; }
        public string ED_RI_Address { get; set; }
        public string ED_RI_City { get; set; }
        public string ED_RI_State { get; set; }
        public string ED_RI_Zip { get; set; }
        public string ED_RI_Country { get; set; }
        public string ED_RI_PhoneNumber { get; set; }
    }
}
