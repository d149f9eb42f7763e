/*
 * Binds the reply that lists locations: count and the locations array come separately, and nothing
 * here keeps count equal to locations.Count. Each Location carries its numeric id plus
 * unique_location_id, the string form used as unique_location_id in
 * AddExternalPaymentToTicketModel.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace NorbeLor.Model.GetAllLocations
{
    public class RootObject
    {
        public int count { get; set; }
        public List<Location> locations { get; set; }
    }

    public class Location
    {
        public int account_id { get; set; }
        /// <summary>
        /// active and status are non-nullable ints, so a JSON null in either makes Newtonsoft.Json
        /// throw.
        /// </summary>
        public int active { get; set; }
        public string address { get; set; }
        public string address2 { get; set; }
        public string city { get; set; }
        public string company { get; set; }
        public string country { get; set; }
        /// <summary>
        /// Kept as text; no date parsing happens while binding.
        /// </summary>
        public string created_at { get; set; }
        public string email { get; set; }
        public int id { get; set; }
        public string name { get; set; }
        public string nickname { get; set; }
        public string phone { get; set; }
        public string pos_brand { get; set; }
        public string pos_type { get; set; }
        public string postal_code { get; set; }
        public string state { get; set; }
        public int status { get; set; }
        public string unique_location_id { get; set; }
        public string worker_id { get; set; }
    }
}
