namespace MobileApp.DAL
{
    /// <summary>
    /// Result rows of USP_GetMechantTransactionUserDetails; properties map to columns by name.
    /// </summary>
    public class USP_GetMechantTransactionUserDetails_Result
    {
        
        public int UserId { get; set; }

        
        public string CreditMerchantID { get; set; }

        
        public string CreditTerminalID { get; set; }

        
        public string EmailId { get; set; }

        public string DeviceType { get; set; }

        /// <summary>
        /// Held as int rather than bool, so the procedure must return an integer column here.
        /// </summary>
        public int IspaymentActive { get; set; }  

    }
}
