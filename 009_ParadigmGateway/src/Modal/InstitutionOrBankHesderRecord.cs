/*
 * String-only holder for an institution or bank header. It has the merchant header's fields minus
 * the merchant tax id and number, and adds InstitutionName.
 */
namespace Modal
{
    class InstitutionOrBankHesderRecord
    {
        public string RecordType { get; set; }
        public string Filler { get; set; }
        public string FileProcessingDate { get; set; }
        public string FileType { get; set; }
        public string ProcessorCertificationNumber { get; set; }
        public string ProcessorName { get; set; }
        public string InstitutionNumber { get; set; }
        public string InstitutionName { get; set; }
    }
}
