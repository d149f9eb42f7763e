/*
 * String-only holder for a batch trailer; it has the cash and check batch trailer's fields except
 * ProcessorName and the closing Filler4.
 */
namespace Modal
{
    class DebitCreditCardSalesBatchTrailorRecords
    {
        public string RecordType { get; set; }
        public string PaymentIdicator { get; set; }
        public string Filler { get; set; }
        public string FileProcessingDate { get; set; }
        public string ProcessorCertificationNumber { get; set; }
        public string InstitutionNumber { get; set; }
        public string MerachantTaxId { get; set; }
        public string MerachantNumber { get; set; }

        /// <summary>
        /// Totals are kept as text, and this class does no arithmetic on them.
        /// </summary>
        public string TotalBatchRecords { get; set; }
        public string TotalBatchSalesAmount { get; set; }
        public string TotalBatchStateTaxAmount { get; set; }
        public string TotalBatchCityTaxAmount { get; set; }
    }
}
