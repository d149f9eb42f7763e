using System.Collections.Generic;

namespace GiftCardTransaction.Model
{
    /// <summary>
    /// The part of a geocoding JSON reply that is read. Property names are lowercase so they bind
    /// by name to the reply.
    /// </summary>
    public class LatLongResponse
    {
        public List<Result> results { get; set; }
        public string status { get; set; }

        public class Result
        {
            public Geometry geometry { get; set; }
        }

        public class Geometry
        {
            public Location location { get; set; }
        }

        public class Location
        {
            public double lat { get; set; }
            public double lng { get; set; }
        }
    }
}
