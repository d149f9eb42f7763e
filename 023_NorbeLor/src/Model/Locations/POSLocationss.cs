/*
 * Describes POS locations. Location holds a nullable count and a list of Locationdescription
 * entries with account, address, contact and POS details. The lists and nested values are filled
 * independently of count.
 */
using System.Collections.Generic;

namespace NorbeLor.Model.Locations
{
    public class Location
    {
        /// <summary>
        /// count is nullable and separate from locations, so it may differ from locations.Count or
        /// be null while the list holds entries.
        /// </summary>
        public int? count { get; set; }
        public List<Locationdescription> locations{ get; set; }
    }

    public class Locationdescription
    {
        public int? account_id { get; set; }
        /// <summary>
        /// active and status are nullable ints, so a value never set stays null rather than 0.
        /// </summary>
        public int? active { get; set; }
        public string address { get; set; }
        public string address2 { get; set; }
        public string city { get; set; }
        public string company { get; set; }
        public string country { get; set; }
        public string created_at { get; set; }
        public string email { get; set; }
        public int? id { get; set; }
        public string name { get; set; }
        public string nickname { get; set; }
        public string phone { get; set; }
        public string pos_brand { get; set; }
        public string pos_type { get; set; }
        public string postal_code { get; set; }
        public string state { get; set; }
        public int? status { get; set; }
        /// <summary>
        /// These identifiers are strings, unlike the numeric id and account_id above.
        /// </summary>
        public string unique_location_id { get; set; }
        public string worker_id { get; set; }
    }
}
