/*
 * Records one TortaNor call: the raw request and response text, the function name, card, amount,
 * status and response data, merchant and user details, the MD, ED_SI and ED_RI fields, and fields
 * for a loto id, system trace, terminal and loto generation flag. The constructor fills
 * MobilePaymentDetails with an empty HashSet, so a new instance can take related
 * MobilePaymentDetail items without a null check.
 */
namespace BatchCloseOut.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class TortaNorRequestResponse
    {
        /// <summary>
        /// A HashSet keeps an item only once under its equality rule, so adding the same detail
        /// instance twice leaves one entry.
        /// </summary>
        public TortaNorRequestResponse()
        {
            this.MobilePaymentDetails = new HashSet<MobilePaymentDetail>();
        }
    
        public int Id { get; set; }
        /// <summary>
        /// RequestData and ResponseData are plain strings; this class neither trims nor checks
        /// them.
        /// </summary>
        public string RequestData { get; set; }
        public string ResponseData { get; set; }
        public string FunctionName { get; set; }
        public string CardNumber { get; set; }
        /// <summary>
        /// Amount is a nullable double here but a nullable int in TortaNorRequestResponse2, so
        /// casting 12.50 to int for that class yields 12.
        /// </summary>
        public Nullable<double> Amount { get; set; }
        public string Status { get; set; }
        public Nullable<System.DateTime> CreationDate { get; set; }
        /// <summary>
        /// ResponseCode and AccuResponseCode are separate strings; this class keeps both without
        /// relating them.
        /// </summary>
        public string ResponseCode { get; set; }
        public string MerchantId { get; set; }
        public string UserName { get; set; }
        public string CardDataType { get; set; }
        public string TranId { get; set; }
        public string ApprovalCode { get; set; }
        public string Network { get; set; }
        public string ErrorMessage { get; set; }
        public string CardNumberLastDigit { get; set; }
        public string AccuResponseCode { get; set; }
        public string InvoiceNumber { get; set; }
        public Nullable<int> UserID { get; set; }
        public string IndustryType { get; set; }
        /// <summary>
        /// ReferenceId is a non-nullable int, so an unset value reads 0 rather than null.
        /// </summary>
        public int ReferenceId { get; set; }
        public string CardType { get; set; }
        public string CardIssuer { get; set; }
        /// <summary>
        /// TransactionStatus sits beside Status as a second free string; nothing here keeps the two
        /// in step.
        /// </summary>
        public string TransactionStatus { get; set; }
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
        /// <summary>
        /// IVULotoId and SystemTrace are nullable integers, so absence stays distinct from 0.
        /// </summary>
        public Nullable<int> IVULotoId { get; set; }
        public Nullable<int> SystemTrace { get; set; }
        public string TerminalId { get; set; }
        public Nullable<bool> AllowLotoGeneration { get; set; }
    
        /// <summary>
        /// The collection property is virtual, so a derived type can override it.
        /// </summary>
        public virtual ICollection<MobilePaymentDetail> MobilePaymentDetails { get; set; }
    }
}
