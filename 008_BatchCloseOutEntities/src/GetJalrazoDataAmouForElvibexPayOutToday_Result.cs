/*
 * Holds one payout row for a user: name and contact fields, terminal and seller identifiers, and
 * amounts with a CreatedOn kept as a string.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class GetJalrazoDataAmouForElvibexPayOutToday_Result
    {
        public int UserId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EmailId { get; set; }
        public string PhoneNumber { get; set; }
        public string CountryCode { get; set; }
        public string CreditTerminalID { get; set; }
        public string ElvibexSellerId { get; set; }
        public string TLRR_ELVIBEX_SE_NUMBER { get; set; }
        /// <summary>
        /// The three amounts are nullable doubles, so an unset amount reads null rather than 0.
        /// TOTAL_PAY_AMOUNT is stored as given and is not derived from the two amounts above it.
        /// </summary>
        public Nullable<double> TLRR_ROC_AMOUNT { get; set; }
        public Nullable<double> Mediator_Charged_Fee { get; set; }
        public Nullable<double> TOTAL_PAY_AMOUNT { get; set; }
        public string CreatedOn { get; set; }

    }
}
