/*
 * Describes payments. RootObject wraps a list of ResponseBody entries, and each entry nests a
 * TenderType. Numbers are nullable throughout, so unset values stay null instead of 0.
 */
using System.Collections.Generic;

namespace NorbeLor.Model.GetPayments
{
    public class RootObject
    {
        public int? code { get; set; }
        public string message { get; set; }
        public List<ResponseBody> response_body { get; set; }
        public string status { get; set; }
    }

    public class TenderType
    {
        public string name { get; set; }
        public int? obj_num { get; set; }
        public int? tmed_seq { get; set; }
        public string type { get; set; }
    }

    public class ResponseBody
    {
        public string account_number { get; set; }
        /// <summary>
        /// amount is a nullable decimal, which keeps exact decimal fractions such as 10.10.
        /// </summary>
        public decimal? amount { get; set; }
        public string check_number { get; set; }
        public string check_sequence { get; set; }
        public int? id { get; set; }
        public string payment_type { get; set; }
        public string transaction_id { get; set; }
        /// <summary>
        /// The payment date is kept as a raw string.
        /// </summary>
        public string date { get; set; }
        public TenderType tender_type { get; set; }
    }
}
