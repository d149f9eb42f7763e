/*
 * Header record naming the hierarchy, a date and a merchant name, plus a creation timestamp; Date
 * stays an unparsed string.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class FileHeader
    {
        public int Id { get; set; }
        public string RecordType { get; set; }
        public string HierarchyID { get; set; }
        public string HierarchyLevelNo { get; set; }
        public string Date { get; set; }
        public string MerchantName { get; set; }
        public string Filler { get; set; }
        public DateTime? CreatedOn { get; set; }
    }
}
