/*
 * Plain holder of one ticket item row: ids, item name and class, price, grand total, location,
 * user and a string timestamp.
 */
namespace NorbeLor.Model
{
    public class GetticketDetailsfromPOS
    {
        public int I_ticket_id { get; set; }
        public int I_ticket_item_id { get; set; }
        public string S_long_name { get; set; }
        public int I_menu_item_id { get; set; }
        public string S_class_name { get; set; }
        public decimal C_price { get; set; }
        public decimal C_grand_total { get; set; }
        /// <summary>
        /// Unlike the other I_ ids, which are int, this one is a string.
        /// </summary>
        public string I_Location_id { get; set; }
        public int I_user_id { get; set; }
        public string Dt_when { get; set; }
    }
}
