/*
 * One merchant key made of seller id, SE number, credit terminal id and pricing type, all held as
 * strings.
 */
namespace BatchCloseOut.Entities
{
    public class GetUniqueMerchantForTodayJalrazoData_Result
    {
        public string ElvibexSellerId { get; set; }
        public string TLRR_ELVIBEX_SE_NUMBER { get; set; }
        public string CreditTerminalID { get; set; }
        public string PricingType { get; set; }
    }
}
