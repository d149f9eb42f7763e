/*
 * Extends the shared processor response with the ticket service's fields: amounts and taxes, card
 * and acquirer data, details of the opened ticket, and the same five non-taxable amount and
 * description pairs as the request.
 */
namespace ElvibexTalriVik.Model
{
    using System;

    /// <summary>
    /// The processor's answer as the ElvibexTalriVik service fills it: the shared ElvibexCertification response with the fields this service adds.
    /// </summary>
    public class ElvibexResponseField : ElvibexCertification.Model.ElvibexResponseField
    {
        public string AcquirerRefData { get; set; }
        public double AmountOfTransaction { get; set; }
        public string ICCData { get; set; }
        public decimal MunicipalTaxPercent { get; set; }
        public string OpenDate { get; set; }
        public string OpenSystemTrace { get; set; }
        public double SalesTax { get; set; }
        public int TalriVikRequesttype { get; set; }
        /// <summary>
        /// Nullable, so a response without a tip keeps null instead of showing a zero tip.
        /// MunicipalTaxPercent is decimal, while the other amounts are double.
        /// </summary>
        public Nullable<decimal> TipAmount { get; set; }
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
