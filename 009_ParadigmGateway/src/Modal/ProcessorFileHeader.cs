/*
 * String-only holder for the processor file header; unlike the other record classes here it is
 * public and adds VersionNumber.
 */
namespace Modal
{
    public class ProcessorFileHeader
    {

        public string RecordType { get; set; }
        public string Filler { get; set; }
        public string FileProcessingDate { get; set; }
        public string FileType { get; set; }
        public string ProcessorCertificationNumber { get; set; }
        public string ProcessorName { get; set; }

        public string VersionNumber { get; set; }
    }
}
