/*
 * Holds a cart id and a list of line-item records; each record carries tax, amount, ticket, menu
 * item and user fields as auto-properties with no logic.
 */
using System.Collections.Generic;

namespace NorbeLor.Model.AddExternalPaymentToTicket
{
    public class GetticketDetailsfromPOSResponse
    {
        public int i_cart_id { get; set; }
        /// <summary>
        /// Starts as null and no list is created by default, so check it before iterating.
        /// </summary>
        public List<itemDetails> itemdetails { get; set; }

    }

    public class itemDetails
    {
        public decimal tax_amount { get; set; }
        public string tax_name { get; set; }
        public decimal tax_rate { get; set; }
        public decimal ticket_item_amount { get; set; }
        /// <summary>
        /// The timestamp is kept as an unparsed string rather than a DateTime.
        /// </summary>
        public string ticket_timestamp_post_processed { get; set; }
        public decimal grand_total { get; set; }
        public string ticket_unique_id { get; set; }
        public long ticket_item_id { get; set; }
        public int menu_item_id { get; set; }
        public string menu_item_class { get; set; }
        public string menu_item_name { get; set; }
        public int user_id { get; set; }
    }
    }
