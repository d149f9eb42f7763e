namespace MobileApp.DAL
{
    using System;
    
/// <summary>
/// One settlement log entry for a card transaction.
/// </summary>
public class ElvibexOptblueSettlementLog
    {
        public long OptBlueLogID { get; set; }
        /// <summary>
        /// Links to the transaction; ElvibexTransactionID holds the network's own id.
        /// </summary>
        public long TransactionID { get; set; }
        public System.DateTime CreatedDate { get; set; }
        public decimal TotalAmount { get; set; }
        /// <summary>
        /// The merchant id is a long here, while other models hold it as a string.
        /// </summary>
        public long MerchantID { get; set; }
        public string ElvibexTransactionID { get; set; }
        public string Posdata { get; set; }
    }
}
