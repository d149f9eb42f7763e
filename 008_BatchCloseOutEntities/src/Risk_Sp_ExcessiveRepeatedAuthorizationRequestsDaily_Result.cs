/*
 * Holds a merchant and card number with an optional repeat count; batch number and date are plain,
 * unparsed strings.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Risk_Sp_ExcessiveRepeatedAuthorizationRequestsDaily_Result
    {
        public string MerchantID { get; set; }
        public Nullable<int> TodayRepeatedAuthCount { get; set; }
        public string CardNumber { get; set; }
        public string BatchNumber { get; set; }
        public string BatchDate { get; set; }
    }
}
