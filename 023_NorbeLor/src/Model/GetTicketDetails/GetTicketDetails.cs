/*
 * Models a full ticket. RootObject wraps one ResponseBody, which carries lists of items, discounts
 * and payments, and points to revenue center, server, table and totals objects. Payment nests a
 * TenderType. Most numbers are nullable here, so unset values stay null rather than 0. The System
 * import is there for the DateTime type of closed_datetime.
 */
using System;
using System.Collections.Generic;

namespace NorbeLor.Model.GetTicketDetails
{
    public class Discount
    {
        public double? discount_amount { get; set; }
        public int? discount_id { get; set; }
        public string discount_name { get; set; }
        public int? dtl_id { get; set; }
        /// <summary>
        /// reference is a string here, where the discount class in GetClosedTicket types it as
        /// object.
        /// </summary>
        public string reference { get; set; }
    }

    public class Item
    {
        public int? dtl_id { get; set; }
        public int? item_id { get; set; }
        public int? item_seq { get; set; }
        public string menu_price { get; set; }
        public string name { get; set; }
        public object parent_item_seq { get; set; }
        /// <summary>
        /// Unlike GetClosedTicket's Item, price is nullable, so an item with no price keeps null.
        /// </summary>
        public double? price { get; set; }
        public object price_level { get; set; }
        public int? quantity { get; set; }
        public string timestamp { get; set; }
        public bool void_flag { get; set; }
    }

    public class TenderType
    {
        public bool allows_tips { get; set; }
        public string name { get; set; }
        public int? obj_num { get; set; }
        public int? tmed_seq { get; set; }
        public string type { get; set; }
    }

    public class Payment
    {
        /// <summary>
        /// account_last_four is typed object and may hold any value, so it needs a cast before
        /// string use.
        /// </summary>
        public object account_last_four { get; set; }
        public double? amount { get; set; }
        public int? dtl_id { get; set; }
        public TenderType tender_type { get; set; }
        public string timestamp { get; set; }
        /// <summary>
        /// tip is kept apart from amount; nothing in these classes adds them together.
        /// </summary>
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

    public class Totals
    {
        public double? amount_due { get; set; }
        public double? discount_total { get; set; }
        /// <summary>
        /// other_charges is an int? while the other totals are double?, so a fractional charge such
        /// as 1.5 cannot be stored in it.
        /// </summary>
        public int? other_charges { get; set; }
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
        /// closed_datetime is a nullable DateTime, while opened_datetime stays a string, so the two
        /// need different handling.
        /// </summary>
        public DateTime? closed_datetime { get; set; }
        public IList<Discount> discounts { get; set; }
        /// <summary>
        /// guest_count is a string here, unlike the int? used in GetClosedTicket.
        /// </summary>
        public string guest_count { get; set; }
        public IList<Item> items { get; set; }
        public bool open { get; set; }
        public string opened_datetime { get; set; }
        public string order_type { get; set; }
        public IList<Payment> payments { get; set; }
        public RevenueCenter revenue_center { get; set; }
        public Server server { get; set; }
        public Table table { get; set; }
        public Totals totals { get; set; }
    }

    /// <summary>
    /// Table ids are strings, and this Table class is the one the table property of ResponseBody
    /// refers to within this namespace.
    /// </summary>
    public class Table
    {
        public string id { get; set; }
        public string name { get; set; }
    }

    public class RootObject
    {
        public int? code { get; set; }
        public string message { get; set; }
        /// <summary>
        /// Holds a single ResponseBody, not a list.
        /// </summary>
        public ResponseBody  response_body { get; set; }
        public string status { get; set; }
    }
}
