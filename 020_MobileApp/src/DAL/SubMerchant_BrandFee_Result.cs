/*
 * One fee line as code, description and fee, all three stored as strings.
 */
namespace MobileApp.DAL
{
    public class SubMerchant_BrandFee_Result
    {
        public string Code { get; set; }
        public string Description { get; set; }
        public string Fee { get; set; }
    }
}
