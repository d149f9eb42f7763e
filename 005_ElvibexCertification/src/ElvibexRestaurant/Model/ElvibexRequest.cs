namespace ElvibexRestaurant.Model
{
    using System;

    /// <summary>
    /// The card request of the ElvibexRestaurant service: the shared ElvibexCertification request with the fields this service adds.
    /// </summary>
    public class ElvibexRequest : ElvibexCertification.Model.ElvibexRequest
    {
        public bool IsTipEnabled { get; set; }
        public double NonTaxableAmount { get; set; }
    }
}
