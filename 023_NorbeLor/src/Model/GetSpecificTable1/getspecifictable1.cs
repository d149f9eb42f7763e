/*
 * Models one table reply with the same properties as GetSpecificTable, but as separate types in
 * its own namespace.
 */
using System.Collections.Generic;

namespace NorbeLor.Model.GetSpecificTable1
{
    public class ResponseBody
    {
        public int id { get; set; }
        public string name { get; set; }
        /// <summary>
        /// Elements are plain objects, so code reading them must cast or inspect each one.
        /// </summary>
        public IList<object> open_tickets { get; set; }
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
