/*
 * Binds the reply listing ticket details, with response_body a typed list of checks, unlike
 * AddDiscount where it is a string. Most numbers here are nullable, so missing or null JSON values
 * stay null instead of failing. The strings and doubles must be converted before they fit the
 * TicketDetails entity columns.
 */
using System.Collections.Generic;

namespace NorbeLor.Model.GetAllTicketDetails
{
    public class Discount
    {
        public double? discount_amount { get; set; }
        public int? discount_id { get; set; }
        public string discount_name { get; set; }
        public int? dtl_id { get; set; }
    }

    public class Item
    {
        public int? dtl_id { get; set; }
        public int? item_id { get; set; }
        public int? item_seq { get; set; }
        public string menu_price { get; set; }
        public string name { get; set; }
        public object parent_item_seq { get; set; }
        public double? price { get; set; }
        public object price_level { get; set; }
        public int? quantity { get; set; }
        public string timestamp { get; set; }
        /// <summary>
        /// void_flag is a plain bool, so a JSON null here makes Newtonsoft.Json throw.
        /// </summary>
        public bool void_flag { get; set; }
    }

    public class TenderType
    {
        /// <summary>
        /// allows_tips is a plain bool and fails the same way on a JSON null.
        /// </summary>
        public bool allows_tips { get; set; }
        public string name { get; set; }
        public int? obj_num { get; set; }
        public int? tmed_seq { get; set; }
        public string type { get; set; }
    }

    public class Payment
    {
        public string account_last_four { get; set; }
        public double? amount { get; set; }
        /// <summary>
        /// dtl_id is non-nullable on payments though nullable on items and discounts.
        /// </summary>
        public int dtl_id { get; set; }
        public TenderType tender_type { get; set; }
        public string timestamp { get; set; }
        public double? tip { get; set; }
    }

    public class RevenueCenter
    {
        public int? id { get; set; }
        public string name { get; set; }
    }

    public class Server
    {
        public string first_name { get; set; }
        public int? id { get; set; }
        public string last_name { get; set; }
    }

    public class Table
    {
        public int? id { get; set; }
        public string name { get; set; }
    }

    public class Totals
    {
        public double? amount_due { get; set; }
        public double? discount_total { get; set; }
        public double? other_charges { get; set; }
        public double? payment_total { get; set; }
        public double? service_charges { get; set; }
        public double? subtotal { get; set; }
        public double? tax { get; set; }
    }

    public class ResponseBody
    {
        public string check_id { get; set; }
        public string check_number { get; set; }
        public string check_sequence { get; set; }
        /// <summary>
        /// Timestamps stay strings here, while TicketDetails stores closed_datetime and
        /// opened_datetime as DateTime?.
        /// </summary>
        public string closed_datetime { get; set; }
        public IList<Discount> discounts { get; set; }
        public int? guest_count { get; set; }
        public IList<Item> items { get; set; }
        /// <summary>
        /// Non-nullable bool, stored in the nullable TicketDetails.S_Open column.
        /// </summary>
        public bool open { get; set; }
        public string opened_datetime { get; set; }
        public string order_type { get; set; }
        public IList<Payment> payments { get; set; }
        public RevenueCenter revenue_center { get; set; }
        public Server server { get; set; }
        public Table table { get; set; }
        public Totals totals { get; set; }
    }

    public class RootObjects
    {
        public int? code { get; set; }
        public string message { get; set; }
        /// <summary>
        /// Typed list, so each array element binds to a ResponseBody in one pass.
        /// </summary>
        public List<ResponseBody> response_body { get; set; }
        public string status { get; set; }
    }
}
