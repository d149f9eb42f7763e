/*
 * Holds one request and response pair: raw RequestData and ResponseData text, the FunctionName,
 * card and amount details, codes and statuses, merchant and user, the MD_, ED_SI_ and ED_RI_
 * groups, and IVULotoId, SystemTrace, TerminalId and AllowLotoGeneration. It also owns a
 * MobilePaymentDetail collection that starts empty on every instance built with new.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace MobileApp.DAL
{
    public  class TortaNorRequestResponse
    {
        public int Id { get; set; }
        /// <summary>
        /// Kept as plain strings, so any structure inside them is not checked here.
        /// </summary>
        public string RequestData { get; set; }
        public string ResponseData { get; set; }
        public string FunctionName { get; set; }
        public string CardNumber { get; set; }
        /// <summary>
        /// A double here, while TortaNorRequestResponse2.Amount is an int, so the two classes
        /// cannot share amounts without conversion.
        /// </summary>
        public double? Amount { get; set; }
        public string Status { get; set; }
        public DateTime? CreationDate { get; set; }
        public string ResponseCode { get; set; }
        public string MerchantId { get; set; }
        public string UserName { get; set; }
        public string CardDataType { get; set; }
        public string TranId { get; set; }
        public string ApprovalCode { get; set; }
        public string Network { get; set; }
        public string ErrorMessage { get; set; }
        /// <summary>
        /// CardNumber and CardNumberLastDigit are separate fields; neither is derived from the
        /// other in this class.
        /// </summary>
        public string CardNumberLastDigit { get; set; }
        public string AccuResponseCode { get; set; }
        public string InvoiceNumber { get; set; }
        public int? UserID { get; set; }
        public string IndustryType { get; set; }
        /// <summary>
        /// Non-nullable, so an object never given a reference holds 0, which cannot be told apart
        /// from a real id of 0.
        /// </summary>
        public int ReferenceId { get; set; }
        public string CardType { get; set; }
        public string CardIssuer { get; set; }
        /// <summary>
        /// TransactionStatus sits beside Status; this class does not relate the two.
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
        /// IVULotoId and SystemTrace are nullable ints, TerminalId is text and AllowLotoGeneration
        /// a nullable bool, so each may be absent.
        /// </summary>
        public int? IVULotoId { get; set; }
        public int? SystemTrace { get; set; }
        public string TerminalId { get; set; }
        public bool? AllowLotoGeneration { get; set; }

        /// <summary>
        /// Virtual with a public setter, so the collection can be replaced whole or set to null
        /// after construction; Entity Framework can load a virtual navigation collection lazily
        /// through a proxy.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<MobilePaymentDetail> MobilePaymentDetail { get; set; }

        /// <summary>
        /// Creating the set here lets callers Add to MobilePaymentDetail at once without a null
        /// check; a HashSet keeps a single copy of an element equal to one it already holds.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public TortaNorRequestResponse()
        {

            this.MobilePaymentDetail = new HashSet<MobilePaymentDetail>();

           
        }
    }
   
}
