/*
 * Holds a stored payment transaction and a small status reply. TortaNorTransaction keeps the card,
 * amount, status and codes of a transaction with its merchant descriptor and its sender and
 * recipient details. StatusResponse pairs a status code with a message and a status word.
 */
using System;

namespace CalvoVia.Model
{
    public class TortaNorTransaction
    {
        public int Id { get; set; }
        public string CardNumber { get; set; }
        /// <summary>
        /// Amount and UserID are nullable here, unlike the plain double and int in
        /// TortaNorRequestResponse, so a missing value stays null instead of becoming zero.
        /// </summary>
        public double? Amount { get; set; }
        public string Status { get; set; }
        public DateTime? CreationDate { get; set; }
        public string ResponseCode { get; set; }
        public string MerchantId { get; set; }
        public string CardDataType { get; set; }
        public string TranId { get; set; }
        public string ApprovalCode { get; set; }
        public string Network { get; set; }
        /// <summary>
        /// ErrorMessage has no counterpart in TortaNorRequestResponse.
        /// </summary>
        public string ErrorMessage { get; set; }
        public string CardNumberLastDigit { get; set; }
        public int? UserID { get; set; }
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
        /// The sender (ED_SI_) and recipient (ED_RI_) fields use the same names as in the PIN-less
        /// debit request model.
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

    /// <summary>
    /// SolbeLixStaticValue defines values of the same shape: statusCodeSuccess "00",
    /// statusCodeFailed "03", and the words Success and Failed.
    /// </summary>
    public class StatusResponse
    {
        public string StatusCode { get; set; }
        public string Message { get; set; }
        public string Status { get; set; }
    }
}
