/*
 * Holds one instance's identity, display paths, style and several free-form string settings. ID
 * and DefaultTemplateID are non-nullable longs that read 0 until set, while RecordTypeID is a
 * string.
 */
namespace BatchCloseOut.Entities
{
    public class Instance
    {
        public long ID { get; set; }
        public string Ident { get; set; }
        public string Name { get; set; }
        public string LogoPath { get; set; }
        public string BackgroundPath { get; set; }
        public string AdditionalStyle { get; set; }
        public string Properties { get; set; }
        public string FormPath { get; set; }
        public string RecordTypeID { get; set; }
        public string Addons { get; set; }
        public long DefaultTemplateID { get; set; }
        public string LeadSource { get; set; }
        public string RecordType { get; set; }
        public string Equipment { get; set; }
    }
}
