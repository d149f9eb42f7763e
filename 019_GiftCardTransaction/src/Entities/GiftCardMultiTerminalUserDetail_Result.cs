namespace GiftCardTransaction.Entities
{
    /// <summary>
    /// This has the same columns as getBelviriaMerchantDetails_Result, and Entity Framework fills
    /// both by matching property names to result columns.
    /// </summary>
    public class GiftCardMultiTerminalUserDetail_Result
    {
        public string UserName { get; set; }
        public int UserId { get; set; }
        public string CreditMerchantID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string BusinessName { get; set; }
        public string Address { get; set; }
    }
}
