/*
 * Models one table reply. Rootobjects wraps a single ResponseBody with table ids, revenue center
 * details and open tickets.
 */
using System.Collections.Generic;

namespace NorbeLor.Model.GetSpecificTable
{
    public class ResponseBody
    {
        public int id { get; set; }
        public string name { get; set; }
        /// <summary>
        /// Open tickets are typed strings here, unlike GetSpecificTable1, where the same list holds
        /// plain objects.
        /// </summary>
        public List<string> open_tickets { get; set; }
        public int pos_table_id { get; set; }
        public int revenue_center_id { get; set; }
        public string revenue_center_name { get; set; }
    }

    public class Rootobjects
    {
        public int code { get; set; }
        public object message { get; set; }
        public ResponseBody response_body { get; set; }
        public string status { get; set; }
    }
}
