/*
 * Record of a pinless credit attempt: card number and last digits, amount, status, response and
 * approval codes, network, error text, user and merchant, industry, card type and issuer, and
 * copies of the MD_, ED_SI_ and ED_RI_ groups. Every field except Id is a string or nullable, so
 * an object holds null wherever a value was never set.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace MobileApp.DAL
{
    public class TortaNorPinLessCreditInfo
    {
        public int Id { get; set; }
        public string CardNumber { get; set; }
        /// <summary>
        /// A double, so sums of cents can drift: 0.1 + 0.2 gives 0.30000000000000004, not 0.3.
        /// </summary>
        public double? Amount { get; set; }
        public string Status { get; set; }
        public DateTime? CreationDate { get; set; }
        public string ResponseCode { get; set; }
        /// <summary>
        /// MerchantId is a string here while UserID is a nullable int.
        /// </summary>
        public string MerchantId { get; set; }
        public string CardDataType { get; set; }
        public string TranId { get; set; }
        public string ApprovalCode { get; set; }
        public string Network { get; set; }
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
        public string ED_SI_ReferenceNumber { get; set; }
        public string ED_SI_AccountNumber { get; set; }
        public string ED_SI_Name { get; set; }
        public string ED_SI_Address { get; set; }
        public string ED_SI_City { get; set; }
        public string ED_SI_State { get; set; }
        public string ED_SI_Zip { get; set; }
        public string ED_SI_Country { get; set; }
        /// <summary>
        /// Date of birth is held as a string with no format enforced.
        /// </summary>
        public string ED_SI_DateOfBirth { get; set; }
        public string ED_SI_PhoneNumber { get; set; }
        public string ED_SI_FundingSource { get; set; }
        /// <summary>
        /// The ED_RI_ group mirrors ED_SI_ but has no DateOfBirth or FundingSource.
        /// </summary>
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
