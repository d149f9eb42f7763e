/*
 * Describes a completed transaction as returned to the caller: host, merchant and terminal ids,
 * approval, amounts and taxes, IVU lottery fields, customer and device details, and chip-card
 * data. Amounts and tax totals are double, while the tax percentages, the reduced state tax and
 * the food amount are decimal. Date and Time are separate strings rather than one DateTime.
 */
namespace CalvoVia.Model.TransactionEntities
{
    public class TransactionResponseModel
    {
        public string ResponseCode { get; set; }
        public int TransactionID { get; set; }
        public string Date { get; set; }
        public string Time { get; set; }
        public string Host { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        public string AuthCode { get; set; }
        /// <summary>
        /// Mixing these double amounts with the decimal percentages below needs an explicit cast,
        /// since C# has no implicit conversion between double and decimal.
        /// </summary>
        public double TransactionAmount { get; set; }
        public double SalesTax { get; set; }
        public double MuncipalTax { get; set; }
        public double Total { get; set; }
        public string ApprovedOrDeclinedMessage { get; set; }
        public int UserID { get; set; }
        /// <summary>
        /// IVULottoNumber is text, while IVULotoID at the end is a separate int field.
        /// </summary>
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
        /// <summary>
        /// ChipType through TSI hold chip-card values as text; PinFlag below is an int whose
        /// allowed values are not fixed here.
        /// </summary>
        public string ChipType { get; set; }
        public string AID { get; set; }
        public string APPLabel { get; set; }
        public string IAD { get; set; }
        public string TVR { get; set; }
        public string TSI { get; set; }
        public int PinFlag { get; set; }
        /// <summary>
        /// RequestType, DebitType and CountryCode are free text, with no allowed values defined in
        /// this model.
        /// </summary>
        public string RequestType { get; set; }
        public string DebitType { get; set; }
        public string CountryCode { get; set; }
        public decimal ReducedStateTax { get; set; }
        public decimal FoodTransactionAmount { get; set; }
        public string FunctionName { get; set; }
        public int IVULotoID { get; set; }
    }
}
