using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BatchCloseOut.Entities
{
    /// <summary>
    /// Maps to tblELVIBEXIndustry, a list of industry names.
    /// </summary>
    [Table("tblELVIBEXIndustry")]
    public class tblELVIBEXIndustry
    {
        
        public int ID { get; set; }
        public string IndustryName { get; set; }
        public DateTime CreatedDateTime { get; set; }
    }
}
