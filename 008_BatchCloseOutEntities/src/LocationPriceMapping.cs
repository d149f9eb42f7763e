/*
 * Maps a merchant and location number to a nullable SameLocation integer, with an int ID.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class LocationPriceMapping
    {
        public int ID { get; set; }
        public Nullable<long> MerchantId { get; set; }
        public Nullable<int> LocationNumber { get; set; }
        public Nullable<int> SameLocation { get; set; }
    }
}
