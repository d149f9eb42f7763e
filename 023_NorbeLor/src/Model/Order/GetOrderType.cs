/*
 * Describes order types. RootObjects wraps a list of ResponseBody entries with availability, id,
 * name and sequence.
 */
using System.Collections.Generic;


namespace NorbeLor.Model.Order
{
    public class ResponseBody
    {
        public bool is_available { get; set; }
        public int order_type_id { get; set; }
        public string order_type_name { get; set; }
        /// <summary>
        /// order_type_seq is non-nullable and reads as 0 when unset.
        /// </summary>
        public int order_type_seq { get; set; }
    }

    public class RootObjects
    {
        public int code { get; set; }
        public object message { get; set; }
        public List<ResponseBody> response_body { get; set; }
        public string status { get; set; }
    }
}
