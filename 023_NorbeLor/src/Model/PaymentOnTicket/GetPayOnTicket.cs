/*
 * Describes payments on a ticket. RootObject wraps a list of ResponseBody entries, and each entry
 * nests a TenderType. It matches GetPayments except that it has no date field.
 */
using System.Collections.Generic;

namespace NorbeLor.Model.PaymentOnTicket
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
        /// A nullable decimal, so an unset amount stays null and decimal fractions keep their exact
        /// value.
        /// </summary>
        public decimal? amount { get; set; }
        public string check_number { get; set; }
        public string check_sequence { get; set; }
        public int? id { get; set; }
        public string payment_type { get; set; }
        public string transaction_id { get; set; }
        public TenderType tender_type { get; set; }
    }
}
