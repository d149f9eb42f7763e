using System;

namespace BatchCloseOut.Entities
{
    /// <summary>
    /// Same as the Elvibex payout shape but with a single UserName instead of first and last names.
    /// </summary>
    public class GetJalrazoDataAmountForPay_Result
    {
        public int UserId { get; set; }
        public string UserName { get; set; }
        public string EmailId { get; set; }
        public string PhoneNumber { get; set; }
        public string CountryCode { get; set; }
        public string CreditTerminalID { get; set; }
        public string ElvibexSellerId { get; set; }
        public string TLRR_ELVIBEX_SE_NUMBER { get; set; }
        public Nullable<double> TLRR_ROC_AMOUNT { get; set; }
        public Nullable<double> Mediator_Charged_Fee { get; set; }
        public Nullable<double> TOTAL_PAY_AMOUNT { get; set; }
        /// <summary>
        /// CreatedOn is text and needs parsing for date use.
        /// </summary>
        public string CreatedOn { get; set; }
    }
}
