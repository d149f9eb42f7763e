namespace MobileApp.DAL
{
    /// <summary>
    /// The GiftCardMultiTerminalUserDetail_Result is the model for GiftCardMultiTerminalUserDetail
    /// </summary>
    public class GiftCardMultiTerminalUserDetail_Result
    {
        /// <summary>
        /// Property UserName
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// Property UserId  
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        /// Property CreditMerchantID  
        /// </summary>
        public string CreditMerchantID { get; set; }

        /// <summary>
        /// Property FirstName  
        /// </summary>
        public string FirstName { get; set; }

        /// <summary>
        /// Property LastName  
        /// </summary>
        public string LastName { get; set; }

        /// <summary>
        /// Property BusinessName  
        /// </summary>
        public string BusinessName { get; set; }

        /// <summary>
        /// Property Address  
        /// </summary>
        public string Address { get; set; }
    }
}
