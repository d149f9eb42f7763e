namespace MobileApp.DAL
{
    using System.Data.Entity.Core.Objects;
    
    public partial class USP_GeElvibexUserDetails_Result
    {
        /// <summary>
        /// Is_ELVIBEX_OptBlue is a non-nullable bool, so the procedure must return a value for every
        /// row.
        /// </summary>
        public string CreditMerchantID { get; set; }
        public int UserID { get; set; }
        public string MerchantName { get; set; }
        public string UserName { get; set; }
        public string ELVIBEX_Terminal_ID { get; set; }
        public string ELVIBEX_Seller_ID { get; set; }
        public string Merchant_Industry_SE_Number { get; set; }
        public bool Is_ELVIBEX_OptBlue { get; set; }
    }
}
