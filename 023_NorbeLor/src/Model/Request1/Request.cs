/*
 * Gathers request inputs in one object. Request holds location, ticket, user, employee, tender and
 * menu item fields, plus a list of Modifier entries for the item being added.
 */
using System.Collections.Generic;

namespace NorbeLor.Model.Request1
{
    public class Modifier
    {
        public string item_id { get; set; }
        public string menu_level_id { get; set; }
        public string reference { get; set; }
        /// <summary>
        /// price is typed object, so it can hold a number or a string, and must be inspected before
        /// use.
        /// </summary>
        public object price { get; set; }
    }

    public class Request
    {
       
            public string unique_location_id { get; set; }
            public string ticket_id { get; set; }
            public string username { get; set; }
            public string apikey { get; set; }
            public string employee_id { get; set; }
            public string tender_type { get; set; }
            public string menu_item_id { get; set; }
            public string menu_item_price { get; set; }
            public string menu_level_id { get; set; }
            public string menu_item_reference { get; set; }
            /// <summary>
            /// modifiers stays null unless assigned, so code building a request must check it
            /// before enumeration.
            /// </summary>
            public List<Modifier> modifiers { get; set; }
            /// <summary>
            /// userId is the only int in Request; every other id is a string.
            /// </summary>
            public int userId { get; set; }
    }
}
