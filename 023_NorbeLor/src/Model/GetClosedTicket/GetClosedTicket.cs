/*
 * Holds a closed check as nested objects. ResponseBody is the outer object: it carries identity
 * strings and lists of Item and Discount entries, and it points to RevenueCenter, Server and
 * Totals objects. None of the classes has logic; they only carry values between whatever fills
 * them and whatever reads them. Nullable numbers stay null when nothing sets them, while
 * non-nullable ones fall back to 0 or false. A reader therefore cannot tell an unset price or
 * void_flag from a real zero or false.
 */
using System.Collections.Generic;


namespace NorbeLor.Model.GetClosedTicket
{
    public class Item
    {
        public int? dtl_id { get; set; }
        public int? item_id { get; set; }
        public int? item_seq { get; set; }
        public string menu_price { get; set; }
        public string name { get; set; }
        /// <summary>
        /// Typed as object, so it accepts any value, and a caller must cast or inspect it before
        /// use.
        /// </summary>
        public object parent_item_seq { get; set; }
        /// <summary>
        /// Unlike the other numbers in Item, price is a plain double, so an unset price reads as
        /// 0.0 and not null.
        /// </summary>
        public double price { get; set; }
        public object price_level { get; set; }
        public int? quantity { get; set; }
        public string timestamp { get; set; }
        public bool void_flag { get; set; }
    }

    public class Discount
    {
        public double? discount_amount { get; set; }
        public int? discount_id { get; set; }
        public string discount_name { get; set; }
        public int? dtl_id { get; set; }
        public object reference { get; set; }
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
        /// Both timestamps stay raw strings; any date parsing is left to the reader.
        /// </summary>
        public string closed_datetime { get; set; }
        public IList<Discount> discounts { get; set; }
        public int? guest_count { get; set; }
        public IList<Item> items { get; set; }
        public bool open { get; set; }
        public string opened_datetime { get; set; }
        public string order_type { get; set; }
        public RevenueCenter revenue_center { get; set; }
        public Server server { get; set; }
        public Table table { get; set; }
        public Totals totals { get; set; }
    }
}
