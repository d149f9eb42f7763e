/*
 * Carries the data of one card transaction as a flat set of public read-write auto-properties with
 * no methods or checks, so each value is whatever a caller last assigned, with numbers starting at
 * zero and strings at null. Money fields mix double and decimal, so moving a value between them,
 * such as from Total to TotalAmount, needs an explicit cast.
 */
using System;

namespace GiftCardTransaction.Entities
{
    /// <summary>
    /// [Serializable] lets serializers that honor it write out the backing field of every property,
    /// so adding a property whose type is not serializable makes serializing the whole object fail.
    /// </summary>
    [Serializable]
    public class TransactionRequest
    {
        public string ResponseCode { get; set; } 
        public int TransactionID { get; set; } 
        /// <summary>
        /// Date and Time are plain strings, and nothing here parses or checks their format.
        /// </summary>
        public string Date { get; set; } 
        public string Time { get; set; }
        public string Host { get; set; } 
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        public string AuthCode { get; set; }
        /// <summary>
        /// These amounts are double, so a value like 0.1 is not held exactly, and sums can differ
        /// in the last digits from the same sums done in decimal.
        /// </summary>
        public double TransactionAmount { get; set; }
        public double SalesTax { get; set; }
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
        /// <summary>
        /// Separate from MunicipalTaxPercent, StateTax and the Calculated tax properties below, so
        /// setting one leaves the others unchanged.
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
        public int FunctionCode { get; set; }
        public double CashbackAmount { get; set; } 
        public string CardNumber { get; set; } 
        public string CardType { get; set; } 
        /// <summary>
        /// Null means no code was given. As an int, a code written as 012 is held as 12, so its
        /// original length is lost.
        /// </summary>
        public int? CardCVV { get; set; }  
        public string Track1Data { get; set; } 
        public string Track2Data { get; set; } 
        public int UserSystemTrace { get; set; } 
        public int MessageType { get; set; } 
        public string ZipCode { get; set; } 
        public string StreetAddress { get; set; } 
        public string EncryptedPIN { get; set; } 
        public string SMID { get; set; } 
        public int RestSaleCompletion { get; set; } 
        public decimal StateTax { get; set; } 
        public decimal MunicipalTax { get; set; }
        public string ManualTaxType { get; set; } 
        public bool AllowServiceTax { get; set; } 
        public bool IsTaxesEnabled { get; set; } 
        public decimal ServiceTax { get; set; } 
        /// <summary>
        /// MID and TID are independent of MerchantID and TerminalID, and nothing copies one to the
        /// other.
        /// </summary>
        public string MID { get; set; } 
        public string TID { get; set; } 
        public string MerchantType { get; set; } 
        /// <summary>
        /// The initializer sets 0, which is already the default for an int, so it changes nothing
        /// at construction.
        /// </summary>
        public int RowCount { get; set; } = 0; 
        public string GiftLoadRequestType { get; set; } 
        public decimal TotalAmount { get; set; } 
        public decimal MunicipalTaxPercent { get; set; } 
        public decimal CalculatedServiceTax { get; set; } 
        public decimal CalculatedMunicipalTax { get; set; } 
        public decimal CalculatedSaleTax { get; set; } 
        public bool IsBelviriaMerchant { get; set; } 
        public bool IsQRCode { get; set; } 
        public bool IsTip { get; set; } 
        public decimal TipAmount { get; set; }
        public int ServerId { get; set; } 
        public decimal ReducedStateTax { get; set; }
        public decimal FoodTransactionAmount { get; set; } 
        public string GiftCardId { get; set; } 
        public bool IsTipPartialAdjusted { get; set; } 
        public bool IsIxdaRaRequest { get; set; } 
        public bool IsIxdaRa { get; set; } 
        public bool IsSplitGiftCard { get; set; } 
        public string DeviceType { get; set; } 
        public string OrderId { get; set; } 
        public bool ISPFAC { get; set; } 
        /// <summary>
        /// Nullable, so an unset employee reads as null rather than 0, unlike ServerId and UserID,
        /// which default to 0.
        /// </summary>
        public int? EmployeeId { get; set; } 
        public string CardEntryMode { get; set; } 
        public double PurchaseAmount { get; set; } 
        public string DBAName { get; set; } 
        public string GiftCardNumber { get; set; }  
        public int OfferId { get; set; } 
        public double OrderAmount { get; set; } 
        public bool IsPercentage { get; set; } 
        public double AssignedAmount { get; set; } 
        public double MaxDiscount { get; set; } 
        /// <summary>
        /// Non-nullable, so when unset these hold DateTime.MinValue rather than null, and a missing
        /// range has to be detected by comparing against that value.
        /// </summary>
        public DateTime StartDate { get; set; } 
        public DateTime EndDate { get; set; } 
        public double AmountAfterDiscount { get; set; } 
        public decimal DiscountAmount { get; set; } 
        public bool IsRedeemed { get; set; } 
        public bool IsUsedCard { get; set; } 
    }
}
