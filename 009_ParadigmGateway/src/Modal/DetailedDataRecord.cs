/*
 * String-only holder for one detail record, with identifiers, terminal and batch data, dates,
 * amounts, tax amounts and codes; nothing here validates, pads or converts any of them.
 */
namespace Modal
{
    internal class DetailedDataRecord
    {
        public string PaymentMethod { get; set; }
        public string IvuLotoNumberPrefix { get; set; }
        public string IvuLotoNumber { get; set; }
        public string DrawNumber { get; set; }
        public string IvuLotoParticipationNumber { get; set; }
        public string DrawDate { get; set; }
        public string TerminalNumber { get; set; }
        public string TerminalBatchNumber { get; set; }
        public string TransactionSequence { get; set; }
        public string PosEntryModeAutherizationType { get; set; }
        public string CardNumber { get; set; }
        /// <summary>
        /// Date and time are separate strings, and this class imposes no format on either.
        /// </summary>
        public string TransactionDate { get; set; }
        public string TransactionTime { get; set; }
        /// <summary>
        /// TransacationAmount sits beside separate sales, state tax and city tax amounts, and this
        /// class enforces no relation between them.
        /// </summary>
        public string TransacationAmount { get; set; }
        public string SalesAmount { get; set; }
        public string StateTaxAmount { get; set; }
        public string CityTaxAmount { get; set; }
        /// <summary>
        /// The type and the amount are independent strings, so pairing them is left to the code
        /// that sets them.
        /// </summary>
        public string AdditionalAmountType { get; set; }
        public string AdditionalAmount { get; set; }
        public string AuthorizationCode { get; set; }
        public string MerchantCategoryCode { get; set; }
        public string Indicator { get; set; }
        public string BuyerTaxIdNumber { get; set; }
        public string BuyerExemptInd { get; set; }
        public string TranscationType { get; set; }
        public string ControleNumber { get; set; }
        public string CalenderVersionId { get; set; }
        public string Filler { get; set; }
    }
}
