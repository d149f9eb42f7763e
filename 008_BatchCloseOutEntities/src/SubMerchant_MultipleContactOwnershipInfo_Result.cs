/*
 * Row describing one owner: name, a nullable ownership percentage, birth date as text, address,
 * title and social security value.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class SubMerchant_MultipleContactOwnershipInfo_Result
    {
        public string OwnerName { get; set; }
        public Nullable<int> PercentageOfOwnership { get; set; }
        public string OwnerDOB { get; set; }
        public string OwnerAddress { get; set; }
        public string Title { get; set; }
        public string SocialSecurity { get; set; }
    }
}
