/*
 * Holds one tax amount per ticket item, with the rate's name and percentage stored in the same
 * row, so a row can be read without joining to TaxRate.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class TaxRatesfromSimplicity
    {
        public int Id { get; set; }
        public int i_ticket_id { get; set; }
        public int i_ticket_item_id { get; set; }
        public int i_tax_rate_id { get; set; }
        public double? c_amount { get; set; }
        public string s_tax_rate_name { get; set; }
        public double? f_tax_rate_pct { get; set; }
        public DateTime? dt_when { get; set; }
    }
}
