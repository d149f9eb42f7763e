/*
 * Describes one card transaction result: response and authorisation codes, amounts and taxes,
 * terminal and merchant identifiers, customer fields, and card or chip data such as EMVData, AID,
 * TVR and TSI. All members are plain auto-properties with no checks, so strings read null and
 * numbers read zero until set. ReceiptResponseData holds an instance in TransactionResponseModel.
 */
using System;

namespace TwilioMessageServices.Model
{
    public class TransactionResponse
    {
        public String ResponseCode { get; set; }
        /// <summary>
        /// TransactionID and SystemTrace are Int32, so they cannot hold values above 2,147,483,647.
        /// </summary>
        public Int32 TransactionID { get; set; }
        public String Date { get; set; }
        public String Time { get; set; }
        public String Host { get; set; }
        public String MerchantID { get; set; }
        public String TerminalID { get; set; }
        public String AuthCode { get; set; }
        /// <summary>
        /// Money amounts are double while the tax percentages below are decimal, and C# needs an
        /// explicit cast to combine them in arithmetic.
        /// </summary>
        public Double TransactionAmount { get; set; }
        public Double SalesTax { get; set; }
        public Double MuncipalTax { get; set; }
        public Double Total { get; set; }
        public String ApprovedOrDeclinedMessage { get; set; }
        public Int32 UserID { get; set; }
        public String IVULottoNumber { get; set; }
        public Int32 SystemTrace { get; set; }
        public String RetrievalRefNo { get; set; }
        public String OrderNumber { get; set; }
        public String TransactionType { get; set; }
        public String PaymentMode { get; set; }
        public String PosEntryPinCapabilityMode { get; set; }
        public Double AdditionalAmount { get; set; }
        public String IVUDrawInfo { get; set; }
        public String UserAddress { get; set; }
        public String CardIssuer { get; set; }
        public String CardDigits { get; set; }
        public String InvoiceNumber { get; set; }
        public String FirstName { get; set; }
        public String LastName { get; set; }
        public String EMailId { get; set; }
        public String Description { get; set; }
        public String CompanyName { get; set; }
        public Boolean AllowLotoGeneration { get; set; }
        public Decimal StateTaxPercent { get; set; }
        public Decimal MuncipalTaxPercent { get; set; }
        public Double NonTaxableAmount { get; set; }
        public Decimal ServiceTaxPercent { get; set; }
        public Double ServiceTaxAmount { get; set; }
        public string DeviceSerialNo { get; set; }
        public string DeviceModel { get; set; }
        public string EMVData
        {
            get;
            set;
        }
        public String ActualCardType { get; set; }
        public String AccountNumber { get; set; }
        public String ExpiryDate { get; set; }
        public String ChipType { get; set; }
        public String AID { get; set; }
        public String APPLabel { get; set; }
        public String IAD { get; set; }
        public String TVR { get; set; }
        public String TSI { get; set; }
        /// <summary>
        /// Plain int that reads 0 when not set; the meaning of its values is decided by the code
        /// that fills it.
        /// </summary>
        public int PinFlag { get; set; }

        public string RequestType { get; set; }

       
    }
}
