/*
 * Holds the stored response data for one transaction. Most members are strings, including
 * SystemTrace and TransmissionDateTime. AmountOfTransaction, ServiceTax and TransactionDateTime
 * may be null.
 */
namespace MobileApp.DAL
{
    using System;
    
    
    public partial class usp_GetReprintResponse_Result
    {
        public int TransactionId { get; set; }
        public string AccquiringId { get; set; }
        public string ActionCode { get; set; }
        public string AuthCode { get; set; }
        /// <summary>
        /// SystemTrace is a string here but an int in USP_GetReciptDetails_Result, so comparing
        /// values across the two needs a conversion.
        /// </summary>
        public string SystemTrace { get; set; }
        public string RetrievalRefNo { get; set; }
        /// <summary>
        /// TransmissionDateTime is text and is kept apart from the nullable TransactionDateTime at
        /// the end.
        /// </summary>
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
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
    }
}
