/*
 * Holds one wallet payment record as plain get/set properties with no logic or validation.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class TBL_WalletPaymentInfo
    {
        public int WalletId { get; set; }
        public string WalletType { get; set; }
        public string InvoiceNumber { get; set; }
        /// <summary>
        /// UserId is nullable, so a record may carry no user; check HasValue before reading it.
        /// </summary>
        public Nullable<long> UserId { get; set; }
        public string TerminalId { get; set; }
        public string MerchantId { get; set; }
        public string correlation_id { get; set; }
        public string transaction_status { get; set; }
        public string validation_status { get; set; }
        public string transaction_type { get; set; }
        public string transaction_id { get; set; }
        public string transaction_tag { get; set; }
        public string method { get; set; }
        /// <summary>
        /// amount and the other gateway values are strings, so callers must parse them and handle
        /// empty or malformed text themselves.
        /// </summary>
        public string amount { get; set; }
        public string currency { get; set; }
        public string token_type { get; set; }
        public string token_data_value { get; set; }
        public string Card_type { get; set; }
        public string Card_cardholder_name { get; set; }
        public string card_card_number { get; set; }
        public string card_exp_date { get; set; }
        public string bank_resp_code { get; set; }
        public string bank_message { get; set; }
        public string gateway_resp_code { get; set; }
        public string gateway_message { get; set; }
        /// <summary>
        /// CreatedOn is not nullable, so an instance that is never given a value holds
        /// DateTime.MinValue rather than null.
        /// </summary>
        public System.DateTime CreatedOn { get; set; }
        public string TypeOfCard { get; set; }
        public string CardCountry { get; set; }
    }
}
