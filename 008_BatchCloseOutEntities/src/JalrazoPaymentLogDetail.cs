/*
 * Carries one payment log row: identifiers, response and status text, account and routing numbers,
 * and optional dates, with no behavior of its own.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class JalrazoPaymentLogDetail
    {
        public long JALRAZO_PAYMENT_ID { get; set; }
        public string ELVIBEX_SELLER_ID { get; set; }
        public string ELVIBEX_SE_NUMBER { get; set; }
        public Nullable<System.DateTime> JALRAZO_CREATED_ON { get; set; }
        public string RESPONSE_CODE { get; set; }
        public string RESPONSE_MESSAGE { get; set; }
        public string TRANS_REFERENCE { get; set; }
        public string VOIDED_REFERENCE { get; set; }
        public Nullable<System.DateTime> VOIDED_DATE { get; set; }
        /// <summary>
        /// The amount is text, so totals need parsing first, and string order differs from numeric
        /// order: "9.00" sorts after "10.00".
        /// </summary>
        public string TOTAL_AMOUNT { get; set; }
        public string USER_ID { get; set; }
        public string ACCOUNT_NUMBER { get; set; }
        public string ROUTING_NUMBER { get; set; }
        public Nullable<bool> IS_BUSINESS_PAYMENT { get; set; }
        public Nullable<System.DateTime> PAY_DATE { get; set; }
        public string INDUSTRY_TYPE { get; set; }
        public string TRANS_ERROR { get; set; }
        public string TRANS_STATUS { get; set; }
        /// <summary>
        /// ReturnedDate is text while VOIDED_DATE and PAY_DATE are nullable DateTime values, so
        /// comparing them needs parsing.
        /// </summary>
        public string ReturnedDate { get; set; }
        public string CommentType { get; set; }
    }
}
