/*
 * Maps a numeric merchant category code to a description, an industry grouping and a FormatCode,
 * which is the same string property that tblELVIBEXIndustrySE carries; IsActive is a plain bool,
 * so each row is either active or not.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BatchCloseOut.Entities
{
    /// <summary>
    /// Maps to tblELVIBEXMerchantCategoryCodeMapping; only rows with IsActive set should drive
    /// lookups.
    /// </summary>
    [Table("tblELVIBEXMerchantCategoryCodeMapping")]
    public class tblELVIBEXMerchantCategoryCodeMapping
    {
        
        public int ID { get; set; }
        public int MCC { get; set; }
        public string MCCDescription { get; set; }
        public string IndustryGrouping { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public string FormatCode { get; set; }
        public bool IsActive { get; set; }
    }

}
