/*
 * Holds the merchant header record as internal string fields. It has the trailer's identity fields
 * plus FileType, but no totals.
 */
namespace Modal
{
    class MerchantHeaderRecord
    {
       
        public string RecordType { get; set; }
        public string Filler { get; set; }
        public string FileProcessingDate { get; set; }
        public string FileType { get; set; }
        public string ProcessorCertificationNumber { get; set; }
        public string ProcessorName { get; set; }
        public string InstitutionNumber { get; set; }
        public string MerachantTaxId { get; set; }
        public string MerachantNumber { get; set; }
      
    }
}
