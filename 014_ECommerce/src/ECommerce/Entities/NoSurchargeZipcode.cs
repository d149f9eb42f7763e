/*
 * Plain record of a place by region, city, country, type and zip code, keyed by a long Id, with no
 * logic.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ECommerce.Entities
{
    public partial class NoSurchargeZipcode
    {
        public long Id { get; set; }
        public string Region { get; set; }
        public string City { get; set; }
        public string Country { get; set; }
        public string Type { get; set; }
        public string Zipcode { get; set; }
    }
}
