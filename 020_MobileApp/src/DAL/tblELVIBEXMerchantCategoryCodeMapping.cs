/*
 * Maps an integer merchant category code to its description, industry grouping and format code,
 * with an active flag and a creation time.
 */
using System;

namespace MobileApp.DAL
{
    public class tblELVIBEXMerchantCategoryCodeMapping
    {
        public int ID { get; set; }
        public int MCC { get; set; }
        public string MCCDescription { get; set; }
        public string IndustryGrouping { get; set; }
        public System.DateTime CreatedDateTime { get; set; }
        public string FormatCode { get; set; }
        public bool IsActive { get; set; }
    }
}
