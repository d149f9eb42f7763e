/*
 * Input for GetReauthorizationDeuDay: merchant ID, terminal ID, card brand.
 */
namespace EMVTalrivik.Business
{
    public class GetReauthorizationDayRequest
    {
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        public string CardBrand { get; set; }
    }
}
