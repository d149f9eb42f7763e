/*
 * Maps a country Code string to its CountryName, under an int ApdixID, with nullable CreatedOn and
 * ModifiedOn stamps.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public class Appendix29TransactionCountry
    {
        public int ApdixID { get; set; }
        public string Code { get; set; }
        public string CountryName { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> ModifiedOn { get; set; }
    }
}
