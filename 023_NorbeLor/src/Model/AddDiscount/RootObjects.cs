/*
 * Shapes for Newtonsoft.Json to bind the add-discount reply. RootObjects is the outer envelope,
 * and ResponseBody with its items, discounts, payments, server, revenue center and totals
 * describes a full check. Because RootObjects.response_body is a string, the check is not bound in
 * the same pass and has to be deserialized from that text separately. Members typed object take
 * whatever JSON appears there.
 */
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace NorbeLor.Model.AddDiscount
{
    public class Discount
    {
        public double discount_amount { get; set; }
        public int discount_id { get; set; }
        public string discount_name { get; set; }
        public int dtl_id { get; set; }
        /// <summary>
        /// When Newtonsoft.Json binds to object, a JSON string or number arrives as that primitive,
        /// null stays null, and a nested object or array arrives as a JObject or JArray.
        /// </summary>
        public object reference { get; set; }
    }

    public class Item
    {
        public int dtl_id { get; set; }
        public int item_id { get; set; }
        public int item_seq { get; set; }
        public string menu_price { get; set; }
        public string name { get; set; }
        public object parent_item_seq { get; set; }
        public double price { get; set; }
        public object price_level { get; set; }
        public int quantity { get; set; }
        public string timestamp { get; set; }
        public bool void_flag { get; set; }
    }

    public class TenderType
    {
        public bool allows_tips { get; set; }
        public string name { get; set; }
        public int obj_num { get; set; }
        public int tmed_seq { get; set; }
        public string type { get; set; }
    }

    public class Payment
    {
        public object account_last_four { get; set; }
        /// <summary>
        /// amount and tip are double? and may be absent, while dtl_id is a plain int.
        /// </summary>
        public double? amount { get; set; }
        public int dtl_id { get; set; }
        public TenderType tender_type { get; set; }
        public string timestamp { get; set; }
        public double? tip { get; set; }
    }

    public class RevenueCenter
    {
        public int id { get; set; }
        public string name { get; set; }
    }

    public class Server
    {
        public string first_name { get; set; }
        public int id { get; set; }
        public string last_name { get; set; }
    }

    public class Totals
    {
        public double amount_due { get; set; }
        public double discount_total { get; set; }
        /// <summary>
        /// other_charges is int here but double? in GetAllTicketDetails.Totals.
        /// </summary>
        public int other_charges { get; set; }
        public double payment_total { get; set; }
        public double service_charges { get; set; }
        public double subtotal { get; set; }
        public double tax { get; set; }
    }

    public class ResponseBody
    {
        public string check_id { get; set; }
        public string check_number { get; set; }
        public string check_sequence { get; set; }
        public object closed_datetime { get; set; }
        public IList<Discount> discounts { get; set; }
        public int guest_count { get; set; }
        public IList<Item> items { get; set; }
        public bool open { get; set; }
        public string opened_datetime { get; set; }
        public string order_type { get; set; }
        public IList<Payment> payments { get; set; }
        public RevenueCenter revenue_center { get; set; }
        public Server server { get; set; }
        public object table { get; set; }
        public Totals totals { get; set; }
    }
    public class RootObjects
    {
        /// <summary>
        /// Non-nullable, so a JSON null for code makes Newtonsoft.Json throw instead of binding.
        /// </summary>
        public int code { get; set; }
        public string message { get; set; }
        /// <summary>
        /// A string binds only when the JSON value is a string or null; a nested object in this
        /// position makes Newtonsoft.Json throw.
        /// </summary>
        public string response_body { get; set; }
        public string status { get; set; }
    }
}
