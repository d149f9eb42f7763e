
namespace ACHProfitStar.ModelAch
{
    /// <summary>
    /// Arguments of Usp_ACHTransactionsDuplicateAmountWithAuthorizeTransaction, all as text.
    /// </summary>
    public class ACHTransactionsDuplicateAmountWithAuthorizeTransactionModel
    {
        public string Entrydate { get; set; }
        public string Uid { get; set; }
        public string MerchantID { get; set; }
        public string TtlAmount { get; set; }
        public string Oprtype { get; set; }
    }
}
