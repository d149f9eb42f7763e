/*
 * Plain holder of one tax line on a ticket item: ids, amount, rate name, rate percentage and a
 * timestamp kept as a string.
 */
namespace NorbeLor.Model
{
    public class GetTaxRatesfromPOSReqst
    {
        public int I_ticket_id { get; set; }
        public int I_ticket_item_id { get; set; }
        public int I_tax_rate_id { get; set; }
        public decimal C_amount { get; set; }
        public string S_tax_rate_name { get; set; }
        public decimal F_tax_rate_pct { get; set; }
        public string Dt_when { get; set; }
    }
}
