/*
 * Mirrors a geocoding reply as nested classes. LatLongResponse holds a status and a list of Result
 * entries, and each entry has address parts, a formatted address, a plus code and a Geometry whose
 * location gives latitude and longitude.
 */
using System.Collections.Generic;

namespace ACHProfitStar.ModelAch
{
    public class LatLongResponse
    {
        public List<Result> results { get; set; }
        /// <summary>
        /// status is plain text, so callers compare it as a string before reading results.
        /// </summary>
        public string status { get; set; }
    }

    public class AddressComponent
    {
        public string long_name { get; set; }
        public string short_name { get; set; }
        public List<string> types { get; set; }
    }

    public class Location
    {
        /// <summary>
        /// lat and lng are doubles and read 0 when the value is absent.
        /// </summary>
        public double lat { get; set; }
        public double lng { get; set; }
    }

    /// <summary>
    /// Northeast and Southwest have the same shape as Location but are separate types, so a value
    /// of one cannot be assigned to another.
    /// </summary>
    public class Northeast
    {
        public double lat { get; set; }
        public double lng { get; set; }
    }

    public class Southwest
    {
        public double lat { get; set; }
        public double lng { get; set; }
    }

    public class Viewport
    {
        public Northeast northeast { get; set; }
        public Southwest southwest { get; set; }
    }

    public class PlusCode
    {
        public string compound_code { get; set; }
        public string global_code { get; set; }
    }

    /// <summary>
    /// One geocoding match; only geometry.location is read.
    /// </summary>
    public class Result
    {
        public List<AddressComponent> address_components { get; set; }
        public string formatted_address { get; set; }
        public Geometry geometry { get; set; }
        public string place_id { get; set; }
        public PlusCode plus_code { get; set; }
        public List<string> types { get; set; }
    }

    public class Geometry
    {
        public Location location { get; set; }
        public string location_type { get; set; }
        public Viewport viewport { get; set; }
    }
}
