/*
 * Carries one payment request from a device. It holds amounts and taxes, card data from keyed
 * entry, magnetic tracks or chip, customer and invoice details, device identity, a surcharge and
 * Level 3 fields. Every property is settable and unvalidated, and value types default to zero or
 * false, so an unset tip or tax reads as 0. Several fields share names with
 * TransactionResponseModel, such as NonTaxable1 to NonTaxable5 and the chip fields AID, TVR and
 * TSI.
 */
using System;

namespace PelbeTo.Entities
{
    [Serializable]
    public class TransactionRequest
    {
        public int FunctionCode { get; set; }
        public int UserID { get; set; }
        /// <summary>
        /// TransactionAmount holds the amount as a double and AmountOfTransaction holds an amount
        /// as text; nothing here ties the two together, so setting one leaves the other at its
        /// default.
        /// </summary>
        public double TransactionAmount { get; set; }
        public String AmountOfTransaction { get; set; }
        public double CashbackAmount { get; set; }
        public string CardNumber { get; set; }
        public string CardType { get; set; }
        public string ExpiryDate { get; set; }
        public string CardCVV { get; set; }
        public string Track1Data { get; set; }
        public string Track2Data { get; set; }
        public int UserSystemTrace { get; set; }
        public int MessageType { get; set; }
        public string ZipCode { get; set; }
        public string StreetAddress{ get; set; }
        public string EncryptedPIN { get; set; }
        public string SMID { get; set; }
        public string AuthCode { get; set; }
        public string InvoiceNumber { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EMailId { get; set; }
        public string Description { get; set; }
        public string CompanyName { get; set; }
        /// <summary>
        /// AllowLotoGeneration and IsAllowLotoGeneration are separate flags; setting one leaves the
        /// other false.
        /// </summary>
        public bool AllowLotoGeneration { get; set; }
        public int RestSaleCompletion { get; set; }
        public double TipAmount { get; set; }
        public string ServerId { get; set; }
        public bool AllowServiceTax { get; set; }
        public double ServiceTax { get; set; }
        public double StateTax { get; set; }
        public double MunicipalTax { get; set; }
        public string ManualTaxType { get; set; }
        public double NonTaxable1 { get; set; }
        public double NonTaxable2 { get; set; }
        public double NonTaxable3 { get; set; }
        public double NonTaxable4 { get; set; }
        public double NonTaxable5 { get; set; }
        public string MID { get; set; }
        public string TID { get; set; }
        public string DeviceSerialNo { get; set; }
        public string DeviceModel { get; set; }
        public string ActualCardType { get; set; }
        public string ChipInfo { get; set; }
        public string ChipType { get; set; }
        public String AID { get; set; }
        public string APPLabel { get; set; }
        public string IAD { get; set; }
        public string TVR { get; set; }
        public string TSI { get; set; }
        public int PinFlag { get; set; }
        public bool IsAllowLotoGeneration { get; set; }
        public string TransactionCardType { get; set; }
        public string RequestLanguage { get; set; }
        public string RequestType { get; set; }
        public double TransAmtWithoutTax { get; set; }// Transaction Amount Without Tax
        /// <summary>
        /// The reduced-tax and food amounts are decimal while the other amounts are double, so
        /// arithmetic across them needs an explicit conversion.
        /// </summary>
        public decimal ReducedStateTax { get; set; }
        public decimal ReducedStateTaxAmount { get; set; }
        public decimal FoodTransactionAmount { get; set; }
        public bool IsTipEnabled { get; set; }
        /// <summary>
        /// TransactionResponseModel names this flag IsIxdaRaReq, so copying properties by name does
        /// not carry it across.
        /// </summary>
        public bool IsIxdaRaRequest { get; set; }
        public string LevelFlag { get; set; }
        /// <summary>
        /// A string here but an int on TransactionResponseModel, so moving it over needs parsing,
        /// and a non-numeric id has no int form.
        /// </summary>
        public string EmployeeId { get; set; }
        public string SurchargePrefix { get; set; }
        public double Surcharge { get; set; }
        // Level 3 data
        public double TaxAmount { get; set; }//In dollar
        public string PurchaseIndentifier { get; set; }
        public string CustomerReferenceIdentifier { get; set; }
        public double DiscountAmount { get; set; }//In dollar
        public double FreightAmount { get; set; }//In dollar
        public double DutyAmount { get; set; }//In dollar
        public string DestinationCountryCode { get; set; }
        public bool IsUSissureCard { get; set; }
        public string USissuerMID { get; set; }
        public string USissuerTID { get; set; }
       
       public string MerchantCountryCode { get; set; }

    }
}
