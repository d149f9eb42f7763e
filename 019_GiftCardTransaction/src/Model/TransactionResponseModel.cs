/*
 * Carries a full transaction result. It holds response and auth codes, date and time as strings,
 * and merchant and terminal ids. It also has amounts, taxes and their percentages, lottery and
 * customer data, device details, and chip-card fields.
 */
namespace GiftCardTransaction.Model
{
    public class TransactionResponseModel
    {
        public string ResponseCode { get; set; }
        public int TransactionID { get; set; }
        /// <summary>
        /// Date and Time are separate strings whose format is set by whoever fills them, so they
        /// must be parsed before they can be compared.
        /// </summary>
        public string Date { get; set; }
        public string Time { get; set; }
        public string Host { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        public string AuthCode { get; set; }
        /// <summary>
        /// Amounts are doubles while the tax percentages are decimals, so computing a tax amount
        /// from a percent needs a cast, for example (double)StateTaxPercent.
        /// </summary>
        public double TransactionAmount { get; set; }
        public double SalesTax { get; set; }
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
        /// <summary>
        /// AllowLotoGeneration is a plain bool, so it is false unless set.
        /// </summary>
        public bool AllowLotoGeneration { get; set; }
        public decimal StateTaxPercent { get; set; }
        public decimal MuncipalTaxPercent { get; set; }
        public double NonTaxableAmount { get; set; }
        public decimal ServiceTaxPercent { get; set; }
        public double ServiceTaxAmount { get; set; }
        public string DeviceSerialNo { get; set; }
        public string DeviceModel { get; set; }

        /// <summary>
        /// The fields from EMVData down hold chip-card data, with the account number and expiry
        /// date kept as strings.
        /// </summary>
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
    }
}
