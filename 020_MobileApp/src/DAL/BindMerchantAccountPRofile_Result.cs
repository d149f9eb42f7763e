namespace MobileApp.DAL
{
    using System;
    
    public partial class BindMerchantAccountPRofile_Result
    {
        /// <summary>
        /// This is a query result shape; rows of it are read but not tracked as an entity.
        /// </summary>
        public long ProfileID { get; set; }
        public string Elvibex_Seller_ID { get; set; }
        public string Merchant_Name { get; set; }
        public string MerchantLegalName { get; set; }
        public string AccountNumber { get; set; }
        public string RoutingNumber { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
    }
}
