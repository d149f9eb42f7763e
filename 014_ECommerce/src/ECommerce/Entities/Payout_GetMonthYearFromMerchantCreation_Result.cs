/*
 * Result row with a nullable Serial, a MonthYear string and a MerchantID, all plain properties.
 */
using System;

namespace ECommerce.Entities
{
    public partial class Payout_GetMonthYearFromMerchantCreation_Result
    {
        public Nullable<long> Serial { get; set; }
        public string MonthYear { get; set; }
        public string MerchantID { get; set; }
    }
}
