namespace BatchCloseOut.Model
{
    /// <summary>
    /// Holds batch and merchant details as text, including amounts and dates, so no format is
    /// checked.
    /// </summary>
    public class ViolatedBatch
    {
        public string BatchNumber { get; set; }

        public string BatchAmount { get; set; }

        public string MerchantID { get; set; }

        public string TerminalID { get; set; }

        public string MerchantName { get; set; }

        public string BatchDate { get; set; }

        /// <summary>
        /// Physical and Billing Address
        /// </summary>	
        public string Address { get; set; }

        /// <summary>
        /// NAICS Industry code of the merchant
        /// </summary>	
        public string IndustryType { get; set; }

        /// <summary>
        /// Physical and Billing Phone Number
        /// </summary>	
        public string PhoneNumber { get; set; }

        public string EmailID { get; set; }

        public string ZendeskTicketID { get; set; }

        /// <summary>
        /// Userid = 0 for VA, Userid > 0 for mobile,SPOS,DPOS
        /// </summary>	
        public int Userid { get; set; }
    }
}
