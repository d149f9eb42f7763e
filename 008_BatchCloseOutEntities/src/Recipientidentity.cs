/*
 * Flat record of one recipient identity tied to a batch. It holds contact, address and business
 * fields as text, a few nullable dates, amounts and flags, and a reference to its BatchDetail. No
 * code here checks or formats any value, so every rule on these fields lives with the callers.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Recipientidentity
    {
        public int id { get; set; }
        public string IdentityId { get; set; }
        public string merchantid { get; set; }
        /// <summary>
        /// BatchId is a non-nullable long, so an unset record carries 0 rather than null. It sits
        /// beside the BatchDetail reference, and nothing here keeps the two in step.
        /// </summary>
        public long BatchId { get; set; }
        public string application { get; set; }
        public DateTime? created_at { get; set; }
        public DateTime? updated_at { get; set; }
        public string line1 { get; set; }
        public string line2 { get; set; }
        public string city { get; set; }
        public string region { get; set; }
        public string postal_code { get; set; }
        public string country { get; set; }
        public string title { get; set; }
        public string first_name { get; set; }
        public string last_name { get; set; }
        public string email { get; set; }
        public string business_name { get; set; }
        public string business_type { get; set; }
        public string doing_business_as { get; set; }
        public string phone { get; set; }
        public string business_phone { get; set; }
        public string business_address { get; set; }
        public string mcc { get; set; }
        public DateTime? dob { get; set; }
        public decimal? max_transaction_amount { get; set; }
        public string elvibex_mid { get; set; }
        public string discover_mid { get; set; }
        public string url { get; set; }
        public decimal? annual_card_volume { get; set; }
        public bool? has_accepted_credit_cards_previously { get; set; }
        public DateTime? incorporation_date { get; set; }
        /// <summary>
        /// The ownership percentage is a string, unlike the decimal amounts above, so it must be
        /// parsed before any arithmetic.
        /// </summary>
        public string principal_percentage_ownership { get; set; }
        public string short_business_name { get; set; }
        public string ownership_type { get; set; }
        public bool? tax_id_provided { get; set; }
        public bool? business_tax_id_provided { get; set; }
        public string default_statement_descriptor { get; set; }
        /// <summary>
        /// Virtual, so a derived type can override it; it stays null until something assigns it.
        /// </summary>
        public virtual BatchDetail BatchDetail { get; set; }
    }
}
