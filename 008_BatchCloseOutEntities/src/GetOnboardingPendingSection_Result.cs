/*
 * Pairs a merchant id with a pending section name and a Verifry flag.
 */
using System;


namespace BatchCloseOut.Entities
{
    public class GetOnboardingPendingSection_Result
    {
        public Nullable<long> MerchantId { get; set; }
        public string PendingSection { get; set; }
        public bool Verifry { get; set; }
    }
}
