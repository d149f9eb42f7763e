/*
 * Plain partial data holder for one credit merchant id and terminal id pair, both strings.
 */
namespace BatchCloseOut.Entities
{
    public partial class USP_MerchantMigration_Result
    {
        public string CreditMerchantID { get; set; }
        public string CreditTerminalID { get; set; }
    }
}
