/*
 * Holds the fields of one transaction response as settable properties with no logic. These include
 * codes, trace and reference numbers, terminal and device details, card data elements, the amount,
 * and company and invoice details.
 */
namespace ECommerce.Entities
{
    #region AuthoredNamespaces
    using System;
    #endregion
    
    #region AuthoredClasses
    public class usp_GetReprintResponse_Result
    {
        #region Default Constructor
        public usp_GetReprintResponse_Result()
        {   
        }
        #endregion
        
        #region Public Properties
        public int TransactionId { get; set; }
        public string AccquiringId { get; set; }
        public string ActionCode { get; set; }
        public string AuthCode { get; set; }
        /// <summary>
        /// SystemTrace and RetrievalRefNo are strings here, whereas Usp_GetUserInformation_Result
        /// has ints with the same names, so moving values between them needs conversion.
        /// </summary>
        public string SystemTrace { get; set; }
        public string RetrievalRefNo { get; set; }
        public string TransmissionDateTime { get; set; }
        public string TerminalId { get; set; }
        public string ResponseType { get; set; }
        public Nullable<double> AmountOfTransaction { get; set; }
        public string MessageTypeID { get; set; }
        public string ProcessingCode { get; set; }
        public string AdditionalResponseData { get; set; }
        public string DeviceSerialNo { get; set; }
        public string DeviceModel { get; set; }
        public string AID { get; set; }
        public string APPLabel { get; set; }
        public string CardEntryMode { get; set; }
        public string IAD { get; set; }
        public string Description { get; set; }
        public string CompanyName { get; set; }
        public string InvoiceNumber { get; set; }
        public Nullable<double> ServiceTax { get; set; }
        public string ActualCardType { get; set; }
        public string TVR { get; set; }
        public string TSI { get; set; }
        public string DebitType { get; set; }
        /// <summary>
        /// TransactionDateTime is a nullable DateTime while TransmissionDateTime above is a string,
        /// and the class does not keep the two in step.
        /// </summary>
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
        #endregion
    }
    #endregion
}
