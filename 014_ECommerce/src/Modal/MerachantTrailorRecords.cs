/*
 * Holds the merchant trailer record as internal string fields: processor, institution and merchant
 * identity, a merchant record count and three batch totals. The totals are text, so any summing
 * happens outside this class.
 */
namespace Modal
{
    class MerachantTrailorRecords
    {
        public string RecordType { get; set; }
        public string Filler { get; set; }
        public string FileProcessingDate { get; set; }
        public string ProcessorCertificationNumber { get; set; }
        public string ProcessorName { get; set; }
        public string InstitutionNumber { get; set; }
        public string MerachantTaxId { get; set; }
        public string MerachantNumber { get; set; }      
        public string TotalMerchantRecords { get; set; }
        public string TotalBatchSalesAmount { get; set; }
        public string TotalBatchStateTaxAmount { get; set; }
        public string TotalBatchCityTaxAmount { get; set; }
      
    }
}
