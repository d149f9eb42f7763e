/*
 * Holds a merchant file path, a flag for whether its upload succeeded, and an optional creation
 * time.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class GlobalMerchantFileHistory
    {
        public int Id { get; set; }
        public string GlobalMerchantFilePath { get; set; }
        public bool MerchantFileUploadStatus { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
    }
}
