/*
 * Holds the institution or bank header record as internal string fields. It has FileType and
 * InstitutionName, which the matching trailer class lacks.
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
