/*
 * Holds the processor file header as string fields. Unlike the other record classes in this
 * namespace, it is public, so other assemblies can use it.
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
