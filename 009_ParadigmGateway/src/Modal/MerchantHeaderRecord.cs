/*
 * String-only holder for a merchant header: the institution header's processor and institution
 * fields plus merchant tax id and number, without InstitutionName.
 */
namespace Modal
{
    internal class MerchantHeaderRecord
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
