/*
 * Extends the shared card request with the ticket service's own fields: two flags, a merchant
 * category code, a numeric request type and up to five non-taxable amounts.
 */
namespace ElvibexTalriVik.Model
{
    using System;

    /// <summary>
    /// The card request of the ElvibexTalriVik service: the shared ElvibexCertification request with the fields this service adds.
    /// </summary>
    public class ElvibexRequest : ElvibexCertification.Model.ElvibexRequest
    {
        public bool IsElvibex { get; set; }
        public bool IsReAuthAllowed { get; set; }
        public string MCCCode { get; set; }
        public double NonTaxableAmount { get; set; }
        public int TalriVikRequesttype { get; set; }
        /// <summary>
        /// Each NonTaxableN amount pairs with NonTaxableNdesc by its number. Unset amounts stay 0
        /// and unset descriptions stay null.
        /// </summary>
        public double NonTaxable1 { get; set; }
        public double NonTaxable2 { get; set; }
        public double NonTaxable3 { get; set; }
        public double NonTaxable4 { get; set; }
        public double NonTaxable5 { get; set; }
        public string NonTaxable1desc { get; set; }
        public string NonTaxable2desc { get; set; }
        public string NonTaxable3desc { get; set; }
        public string NonTaxable4desc { get; set; }
        public string NonTaxable5desc { get; set; }
    }
}
