/*
 * Describes available discounts as a list of ResponseBody entries, wrapped by Example, which adds
 * the code, message and status fields around them.
 */
using System.Collections.Generic;

namespace NorbeLor.Model.GetDiscount
{
    public class ResponseBody
    {
        public bool applies_to_items { get; set; }
        public bool applies_to_tickets { get; set; }
        /// <summary>
        /// A non-nullable int, so a discount with no id set reads as 0.
        /// </summary>
        public int discount_id { get; set; }
        public string discount_name { get; set; }
        /// <summary>
        /// The rate and amount limits are nullable doubles, but max_percent and min_percent are
        /// object and need a cast before any arithmetic.
        /// </summary>
        public double? discount_rate { get; set; }
        public string discount_status { get; set; }
        public string discount_type { get; set; }
        public bool is_available { get; set; }
        public bool is_open { get; set; }
        public double? max_amount { get; set; }
        public object max_percent { get; set; }
        public double? min_amount { get; set; }
        public object min_percent { get; set; }
    }

    public class Example
    {
        public int code { get; set; }
        public object message { get; set; }
        public IList<ResponseBody> response_body { get; set; }
        public string status { get; set; }
    }
}
