using System.Xml.Serialization;
using EMVRestaurant.Business;
using System;
using System.Collections.Generic;

namespace PelbeTo.Entities
{
    /// <summary>
    /// Defines the <see cref="TransactionResponseModel" />.
    /// </summary>
    public class TransactionResponseModel
    {
        /// <summary>
        /// Gets or sets the ResponseCode.
        /// </summary>
        public string ResponseCode { get; set; }
        /// <summary>
        /// Gets or sets the TransactionID.
        /// </summary>
        public int TransactionID { get; set; }
        /// <summary>
        /// Gets or sets the Date.
        /// </summary>
        public string Date { get; set; }
        /// <summary>
        /// Gets or sets the Time.
        /// </summary>
        public string Time { get; set; }
        /// <summary>
        /// Gets or sets the Host.
        /// </summary>
        public string Host { get; set; }
        /// <summary>
        /// Gets or sets the MerchantID.
        /// </summary>
        public string MerchantID { get; set; }
        /// <summary>
        /// Gets or sets the TerminalID.
        /// </summary>
        public string TerminalID { get; set; }
        /// <summary>
        /// Gets or sets the AuthCode.
        /// </summary>
        public string AuthCode { get; set; }
        /// <summary>
        /// Gets or sets the TransactionAmount.
        /// </summary>
        public double TransactionAmount { get; set; }
        /// <summary>
        /// Gets or sets the SalesTax.
        /// </summary>
        public double SalesTax { get; set; }
        /// <summary>
        /// Gets or sets the MuncipalTax.
        /// </summary>
        public double MuncipalTax { get; set; }
        /// <summary>
        /// Gets or sets the Total.
        /// </summary>
        public double Total { get; set; }
        /// <summary>
        /// Gets or sets the ApprovedOrDeclinedMessage.
        /// </summary>
        public string ApprovedOrDeclinedMessage { get; set; }
        /// <summary>
        /// Gets or sets the UserID.
        /// </summary>
        public int UserID { get; set; }
        /// <summary>
        /// Gets or sets the IVULottoNumber.
        /// </summary>
        public string IVULottoNumber { get; set; }
        /// <summary>
        /// Gets or sets the SystemTrace.
        /// </summary>
        public int SystemTrace { get; set; }
        /// <summary>
        /// Gets or sets the RetrievalRefNo.
        /// </summary>
        public string RetrievalRefNo { get; set; }
        /// <summary>
        /// Gets or sets the OrderNumber.
        /// </summary>
        public string OrderNumber { get; set; }
        /// <summary>
        /// Gets or sets the TransactionType.
        /// </summary>
        public string TransactionType { get; set; }
        /// <summary>
        /// Gets or sets the PaymentMode.
        /// </summary>
        public string PaymentMode { get; set; }
        /// <summary>
        /// Gets or sets the PosEntryPinCapabilityMode.
        /// </summary>
        public string PosEntryPinCapabilityMode { get; set; }
        /// <summary>
        /// Gets or sets the AdditionalAmount.
        /// </summary>
        public double AdditionalAmount { get; set; }
        /// <summary>
        /// Gets or sets the IVUDrawInfo.
        /// </summary>
        public string IVUDrawInfo { get; set; }
        /// <summary>
        /// Gets or sets the UserAddress.
        /// </summary>
        public string UserAddress { get; set; }
        /// <summary>
        /// Gets or sets the CardIssuer.
        /// </summary>
        public string CardIssuer { get; set; }
        /// <summary>
        /// Gets or sets the CardDigits.
        /// </summary>
        public string CardDigits { get; set; }

        /// <summary>
        /// The fields from here down repeat request data or add chip, 3-D Secure and card-detail
        /// results. Amounts stay double, and the tax percentages are decimal.
        /// </summary>
        public string InvoiceNumber { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }
        public string EMailId { get; set; }
        public string Description { get; set; }
        public string CompanyName { get; set; }
        public bool AllowLotoGeneration { get; set; }

        /// <summary>
        /// A percentage rate, not an amount. For example, 10.5 means 10.5%, so a base of 100.00
        /// gives a tax of 10.50.
        /// </summary>
        public decimal StateTaxPercent { get; set; }
        public decimal MuncipalTaxPercent { get; set; }
        public double NonTaxableAmount { get; set; }
        public decimal ServiceTaxPercent { get; set; }
        public double ServiceTaxAmount { get; set; }
        public string DeviceSerialNo { get; set; }
        public string DeviceModel { get; set; }
        public string EMVData { get; set; }
        public string ActualCardType { get; set; }
        public string AccountNumber { get; set; }
        public string ExpiryDate { get; set; }
        public string ChipType { get; set; }
        public string AID { get; set; }
        public string APPLabel { get; set; }
        public string IAD { get; set; }
        public string TVR { get; set; }
        public string TSI { get; set; }
        public int PinFlag { get; set; }
        public string RequestType { get; set; }
        public string DebitType { get; set; }

        /// <summary>
        /// CardHolder's Card Issuing Country Code
        /// </summary>
        public string CountryCode { get; set; }
        public string AVSResponse { get; set; }
        public bool Is3DSecure { get; set; }
        public string Level2ReferanceNumber { get; set; }

        public string ActualCardIssuer { get; set; }
        public string AcquirerRefData { get; set; }
        /// <summary>
        /// Reduced State Tax
        /// </summary>
        public decimal ReducedStateTax { get; set; }
        public decimal FoodTransactionAmount { get; set; }
        public double TipAmount { get; set; }
        public string SeverId { get; set; }

        public string CAVV { get; set; }
        public string ECI { get; set; }
        public string XID { get; set; }
        public string UCAF { get; set; }
        public string UCAFIndicator { get; set; }
        public string Version3DS { get; set; }
        public string TransactionID3DS { get; set; }
        public string ZipCode { get; set; }
        /// <summary>
        /// An int here, but TransactionRequest.IsPANOnly is a string, so map between them
        /// explicitly.
        /// </summary>
        public int ISPANOnly { get; set; }
        public int EmployeeId { get; set; }
        public double SurchargeAmount { get; set; }

        /// <summary>
        /// Set only when an updated card number or expiry date is returned. Keep them apart from
        /// AccountNumber and ExpiryDate.
        /// </summary>
        public string UpdatedPAN { get; set; }

        public string UpdatedExpDate { get; set; }

        public string NetworkLabel { get; set; }

        public string DetailCardIndicator { get; set; }

        public string DetailCardProduct { get; set; }

        public string AccountStatus { get; set; }

        public string USissuerMID { get; set; }
        public string USissuerTID { get; set; }
        public double NonTaxable1 { get; set; }
        public double NonTaxable2 { get; set; }
        public double NonTaxable3 { get; set; }
        public double NonTaxable4 { get; set; }
        public double NonTaxable5 { get; set; }
        public string ICCData { get; set; }
        public string RequestLanguage { get; set; }
        public bool IsIxdaRaReq { get; set; }
        public List<EMVRetail.Business.UserModel> UserModel { get; set; }
        public string DirectoryServerTransId { get; set; }
        public string ThreeDSVersion { get; set; }
        public bool IsReAuthAllowed { get; set; }
        public decimal ReducedStateTaxAmount { get; set; }
        public int TalriVikRequesttype { get; set; }
        public string NonTaxable1desc { get; set; }
        public string NonTaxable2desc { get; set; }
        public string NonTaxable3desc { get; set; }
        public string NonTaxable4desc { get; set; }
        public string NonTaxable5desc { get; set; }
        public string OpenDate { get; set; }
        public string OpenSystemTrace { get; set; }
        public string ServerId { get; set; }
    }
}
