/*
 * Carries one restaurant card-transaction request as plain settable data: amounts, card and track
 * data, customer details, tax and non-taxable amounts, and device and chip fields. It contains no
 * logic of its own. Numeric fields default to 0 and strings to null until a caller sets them.
 */
using WCFRetailApi.APIEntitiy;

namespace WCFRetailApi.TransactionEntities.Request_Response
{
    public class RestaurantTransactionAPIRequest
    {
        public int FunctionCode { get; set; }
        public int UserID { get; set; }
        public double TransactionAmount { get; set; }
        public double CashbackAmount { get; set; }
        public string CardNumber { get; set; }
        public string ExpiryDate { get; set; }
        public string CardCVV { get; set; }
        /// <summary>
        /// CardType is a public field, not a property, and it holds "CREDIT" until a caller assigns
        /// another value.
        /// </summary>
        public string CardType = "CREDIT";
        public string Track1Data { get; set; }
        public string Track2Data { get; set; }
        /// <summary>
        /// Named UserSystemTrace here, whereas TransactionApiRequest calls the matching field
        /// SystemTrace.
        /// </summary>
        public int UserSystemTrace { get; set; }
        public int MessageType { get; set; }
        public string ZipCode { get; set; }
        public string StreetAddress { get; set; }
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
        /// Both AllowLotoGeneration and IsAllowLotoGeneration exist as separate flags, and each
        /// must be set on its own.
        /// </summary>
        public bool AllowLotoGeneration { get; set; }
        public int RestSaleCompletion { get; set; }
        public double TipAmount { get; set; }
        public string ServerId { get; set; }

        /// <summary>
        /// AllowServiceTax is a bool here, while TransactionApiRequest declares it as an int, so
        /// copying it from one to the other needs a conversion.
        /// </summary>
        public bool AllowServiceTax { get; set; }
        public double ServiceTax { get; set; }

        public double StateTax { get; set; }
        public double MunicipalTax { get; set; }
        public string ManualTaxType { get; set; }
        /// <summary>
        /// Five separate non-taxable amounts, each 0 unless set.
        /// </summary>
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
        public string AID { get; set; }
        public string APPLabel { get; set; }
        public string IAD { get; set; }
        public string TVR { get; set; }
        public string TSI { get; set; }

        public int PinFlag { get; set; }
        public bool IsAllowLotoGeneration { get; set; }
    }
}
