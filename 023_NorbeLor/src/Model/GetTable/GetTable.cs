/*
 * Describes a list of tables. RootObjects wraps many ResponseBody entries, each with availability,
 * seat count and a ticket list.
 */
using System.Collections.Generic;

namespace NorbeLor.Model.GetTable
{
    public class ResponseBody
    {
        public int id { get; set; }
        public bool is_available { get; set; }
        public string name { get; set; }
        public int pos_table_id { get; set; }
        public int revenue_center_id { get; set; }
        public string revenue_center_name { get; set; }
        public int seats { get; set; }
        /// <summary>
        /// ticket_list holds plain objects and stays null unless filled, so it needs a check before
        /// enumeration.
        /// </summary>
        public IList<object> ticket_list { get; set; }
    }

    public class RootObjects
    {
        public int code { get; set; }
        public object message { get; set; }
        public IList<ResponseBody> response_body { get; set; }
        public string status { get; set; }
    }
}
