/*
 * Models a nested location listing: LocationsResponse wraps GetAllLocations, which wraps
 * GetAllLocationsResult, which holds the list of WSLocation records. A caller reaches the records
 * through three property hops, and any of them is null until set.
 */
using System.Collections.Generic;

namespace ACHProfitStar.ModelAch
{
    public class GetAllLocationResponse
    {
        public class LocationsResponse
        {
            public GetAllLocations GetAllLocations { get; set; }
            /// <summary>
            /// HTTPStatusCode is a string, so callers compare it as text rather than as a number.
            /// </summary>
            public string HTTPStatusCode { get; set; }
        }
        public class GetAllLocations
        {
            public GetAllLocationsResult GetAllLocationsResult { get; set; }
        }

        public class GetAllLocationsResult
        {
            public List<WSLocation> WSLocation { get; set; }
        }

        public class WSLocation
        {
            public string AccountNumberLast4 { get; set; }
            public string AccountType { get; set; }
            public string CustServProviderId { get; set; }
            public string CustomerLocationNumber { get; set; }
            public string EntityId { get; set; }
            /// <summary>
            /// LocationEnabled is a string, not a bool, and nothing here parses it.
            /// </summary>
            public string LocationEnabled { get; set; }
            public string LocationId { get; set; }
            public string LocationName { get; set; }
            public string MerchantName { get; set; }
            public string RoutingNumber { get; set; }
        }
    }
}
