/*
 * Records one merchant update as text, with the int id of who made it and a required update time.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class MerchantUpdateLogHistory
    {
        public int id { get; set; }
        public string Merchant { get; set; }
        public string UpdateDetails { get; set; }
        public int LastUpdatedBy { get; set; }
        public System.DateTime LastUpdatedDate { get; set; }
    }
}
