/*
 * Describes one tax rate setting: a percentage or a flat fee, with flags for where it applies,
 * thresholds, per-person amounts, receipt display lines and an export alias. The class applies
 * none of these values: nothing here chooses between the percentage and the flat fee by
 * b_uses_flat_fee, or checks c_threshold_amount when b_threshold is set.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class TaxRate
    {
        public int i_tax_rate_id { get; set; }
        public string s_tax_rate_name { get; set; }
        /// <summary>
        /// f_tax_rate_pct is a nullable double, while the flat fee and threshold amounts are
        /// decimals, so the two kinds of value only combine after a conversion.
        /// </summary>
        public double? f_tax_rate_pct { get; set; }
        public decimal? c_tax_flat_fee_amount { get; set; }
        public bool b_uses_flat_fee { get; set; }
        public bool b_applies_all { get; set; }
        public bool b_active { get; set; }
        public int i_level { get; set; }
        public bool b_applies_gratuity { get; set; }
        public bool b_threshold { get; set; }
        public decimal c_threshold_amount { get; set; }
        public bool b_per_person { get; set; }
        public decimal c_per_person_amt { get; set; }
        public bool b_non_liquor { get; set; }
        public bool is_ticketlevel { get; set; }
        /// <summary>
        /// From here on most flags are nullable bools, so null is a third state beside true and
        /// false.
        /// </summary>
        public bool? b_tax_rate_is_hidden { get; set; }
        public bool? b_taxrate_export { get; set; }
        public string s_taxrate_export_alias { get; set; }
        public string s_tax_rounding_type { get; set; }
        public bool? b_hide_if_all_liquor { get; set; }
        public bool? tax_show_subtotal_line { get; set; }
        public string tax_subtotal_line { get; set; }
        public bool? tax_show_extra_header_line { get; set; }
        public string tax_extra_header_line { get; set; }
        public bool? tax_mark_items { get; set; }
        public string tax_mark_char { get; set; }
        public string tax_mark_legend { get; set; }
        public bool? tax_extra_header_on_receipts { get; set; }
        public bool? tax_extra_header_on_gc { get; set; }
        public string tax_extra_header_two { get; set; }
        public bool? florida_tax { get; set; }
        public string s_plugin_data { get; set; }
        public bool? b_is_vat { get; set; }
        public bool? b_show_actual_price { get; set; }
        public bool? b_AppliesGratuityAfterVAT { get; set; }
        public byte[] rv_TaxRates { get; set; }
        public Guid? g_TaxRates_id { get; set; }
        public int? i_hidden_order { get; set; }
        public bool? b_applies_service_fees { get; set; }
        public bool? b_historical { get; set; }
    }
}
