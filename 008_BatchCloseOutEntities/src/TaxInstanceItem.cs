/*
 * Records one tax amount applied to a ticket item, keyed by ticket, item and tax rate ids, and
 * shares i_tax_rate_id with TaxRate; rv_TaxInstanceItem is a raw byte array and
 * g_TaxInstanceItem_id an optional Guid.
 */
using System;
using System.Data.OleDb;

namespace BatchCloseOut.Entities
{
    public class TaxInstanceItem
    {
        public int i_tax_instance_item { get; set; }
        public int i_ticket_id { get; set; }
        public int i_ticket_item_id { get; set; }
        public int i_tax_rate_id { get; set; }
        public decimal? c_amount { get; set; }
        public string s_reason { get; set; }
        public int? i_taxinstanceitem_timesheet_id { get; set; }
        public decimal? c_item_removed_tax_amount { get; set; }
        public bool? b_vat { get; set; }
        public bool? b_AppliesGratuityAfterVATInstanceItem { get; set; }
        public byte[] rv_TaxInstanceItem { get; set; }
        public Guid? g_TaxInstanceItem_id { get; set; }
    }
}
