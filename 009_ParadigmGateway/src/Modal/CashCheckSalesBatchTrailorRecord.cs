/*
 * Plain data holder in which every field is a string auto-property; nothing in this class parses,
 * pads or checks the values.
 */
namespace Modal
{
    class CashCheckSalesBatchTrailorRecord
    {
        public string RecordType { get; set; }
        public string PaymentIdicator { get; set; }
        public string Filler { get; set; }
        public string FileProcessingDate { get; set; }
        public string ProcessorCertificationNumber { get; set; }
        public string ProcessorName { get; set; }
        public string InstitutionNumber { get; set; }
        public string MerachantTaxId { get; set; }
        public string MerachantNumber { get; set; }

        /// <summary>
        /// The batch count and amounts are also strings, so whoever fills or reads them must
        /// convert them.
        /// </summary>
        public string TotalBatchRecords { get; set; }
        public string TotalBatchSalesAmount { get; set; }
        public string TotalBatchStateTaxAmount { get; set; }
        public string TotalBatchCityTaxAmount { get; set; }
        public string Filler4 { get; set; }

    }
}
