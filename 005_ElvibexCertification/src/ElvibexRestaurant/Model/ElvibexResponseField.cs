namespace ElvibexRestaurant.Model
{
    using System;

    /// <summary>
    /// The processor's answer as the ElvibexRestaurant service fills it: the shared ElvibexCertification response with the fields this service adds.
    /// </summary>
    public class ElvibexResponseField : ElvibexCertification.Model.ElvibexResponseField
    {
        public string AcquirerRefData { get; set; }
        public double AmountOfTransaction { get; set; }
        public string ICCData { get; set; }
        public bool IsGamblingMerchant { get; set; }
        public decimal MunicipalTaxPercent { get; set; }
        public string ProductOrderNumber { get; set; }
        public double SalesTax { get; set; }
        public Nullable<decimal> TipAmount { get; set; }
    }
}
