/*
 * Holds the outcome of one transaction as returned to a device. It covers the response code and
 * approval message, host, merchant and terminal ids, amounts and taxes, and card and chip details.
 * It also carries customer and invoice fields that appear on TransactionRequest as well. Unlike
 * the request and login types it is not marked Serializable, and it takes UserModel from
 * EMVRestaurant.Business.
 */
using System;
using System.Collections.Generic;
using EMVRestaurant.Business;

namespace PelbeTo.Entities
{
    public class TransactionResponseModel
    {
        /// <summary>
        /// ResponseCode is a string here while LoginResponse uses an int, so a code such as "00"
        /// keeps its exact text.
        /// </summary>
        public string ResponseCode { get; set; }
        public int TransactionID { get; set; }
        public string Date { get; set; }
        public string Time { get; set; }
        public string Host { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        public string AuthCode { get; set; }
        public double TransactionAmount { get; set; }
        public double NonTaxableAmount { get; set; }
        public double SalesTax { get; set; }
        /// <summary>
        /// StateTaxPercent and ServiceTaxPercent are decimal rates, while SalesTax, MuncipalTax and
        /// ServiceTaxAmount are double amounts.
        /// </summary>
        public decimal StateTaxPercent { get; set; }
        public double MuncipalTax { get; set; }
        public double Total { get; set; }
        public string ApprovedOrDeclinedMessage { get; set; }
        public int UserID { get; set; }
        public string IVULottoNumber { get; set; }
        public int SystemTrace { get; set; }
        public string RetrievalRefNo { get; set; }
        public string OrderNumber { get; set; }
        public string TransactionType { get; set; }
        public string PaymentMode { get; set; }
        public string PosEntryPinCapabilityMode { get; set; }
        public double AdditionalAmount { get; set; }
        public string IVUDrawInfo { get; set; }
        public string UserAddress { get; set; }
        public string CardIssuer { get; set; }
        public string CardDigits { get; set; }
        public string InvoiceNumber { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EMailId { get; set; }
        public string Description { get; set; }
        public string CompanyName { get; set; }
        public bool AllowLotoGeneration { get; set; }
        public string AccountNumber { get; set; }
        public string ExpiryDate { get; set; }
        public string SeverId { get; set; }
        public double TipAmount { get; set; }
        public string AcquirerRefData { get; set; }
        public decimal ServiceTaxPercent { get; set; }
        public double ServiceTaxAmount { get; set; }
        public double NonTaxable1 { get; set; }
        public double NonTaxable2 { get; set; }
        public double NonTaxable3 { get; set; }
        public double NonTaxable4 { get; set; }
        public double NonTaxable5 { get; set; }
        public string DeviceSerialNo { get; set; }
        public string DeviceModel { get; set; }
        public string ActualCardType { get; set; }
        public string ActualCardIssuer { get; set; }
        public string ChipType { get; set; }
        public String AID { get; set; }
        public string APPLabel { get; set; }
        public string IAD { get; set; }
        public string TVR { get; set; }
        public string TSI { get; set; }
        public int PinFlag { get; set; }
        public string ICCData { get; set; }
        public string RequestLanguage { get; set; }
        public string RequestType { get; set; }
        public decimal ReducedStateTax { get; set; }
        public decimal FoodTransactionAmount { get; set; }
        public double SurchargeAmount { get; set; }
        public bool IsIxdaRaReq { get; set; }
        /// <summary>
        /// The list is null until assigned, and nothing in this type creates it, so readers need a
        /// null check before iterating.
        /// </summary>
        public List<UserModel> UserModel { get; set; }
        public int EmployeeId { get; set; }
        public string NetworkLabel { get; set; }
        public string DetailCardIndicator { get; set; }
        public string DetailCardProduct { get; set; }

        public string USissuerMID { get; set; }
        public string USissuerTID { get; set; }
    }
}
