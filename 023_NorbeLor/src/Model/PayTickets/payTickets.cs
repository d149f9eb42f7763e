/*
 * Models a ticket payment reply. The ResponseBody class holds a full check with items, discounts,
 * payments and totals, while Rootobjects keeps response_body as a string. Nothing in these classes
 * links the two. Most numbers here are non-nullable, unlike the GetTicketDetails models: an unset
 * value reads as 0 or false and cannot be told apart from a real zero.
 */
using System.Collections.Generic;

namespace NorbeLor.Model.PayTickets
{
    public class Discount
    {
        /// <summary>
        /// Non-nullable double, so a missing discount amount reads as 0.0.
        /// </summary>
        public double discount_amount { get; set; }
        public int discount_id { get; set; }
        public string discount_name { get; set; }
        public int dtl_id { get; set; }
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
        /// In Payment, amount and tip are the only nullable numbers; dtl_id reads as 0 when unset.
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
        /// other_charges is an int, so a fractional value such as 2.5 cannot be stored, while the
        /// other totals are doubles.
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
        /// <summary>
        /// closed_datetime and table are typed object, so either can hold any value and needs
        /// inspection before use.
        /// </summary>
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

    public class Rootobjects
    {
        public int? code { get; set; }
        public string message { get; set; }
        /// <summary>
        /// Rootobjects carries both response and response_body as strings; they are separate
        /// properties and neither is derived from the other.
        /// </summary>
        public string response { get; set; }
        public string response_body { get; set; }
        public string status { get; set; }
    }

}
