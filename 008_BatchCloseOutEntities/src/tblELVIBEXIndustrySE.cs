using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BatchCloseOut.Entities
{
    /// <summary>
    /// Maps to tblELVIBEXIndustrySE, linking an industry and region to an SE number and format code.
    /// </summary>
    [Table("tblELVIBEXIndustrySE")]
    public class tblELVIBEXIndustrySE
    {

        public int ID { get; set; }
        public string IndustryName { get; set; }
        public string Region { get; set; }
        public string SE_Number { get; set; }
        public DateTime CreateDateTime { get; set; }
        public string FormatCode { get; set; }
    }
}
