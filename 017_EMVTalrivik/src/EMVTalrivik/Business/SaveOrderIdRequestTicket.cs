/*
 * Plain settable data with no logic, holding total, remaining and partial amounts, per-tax amounts
 * and percentages, and order and transaction identifiers. Most names match
 * PartialPaymentTicketResponse members, but here RemainingAmount is a non-nullable decimal.
 */
namespace EMVTalrivik.Business
{
    public class SaveOrderIdRequestTicket
    {
        public int UserId { get; set; }

        public decimal TransactionAmount { get; set; }
        public decimal TotalAmount { get; set; }
        /// <summary>
        /// Not nullable, so a null remaining amount from a nullable source has to be turned into a
        /// value before it is set here.
        /// </summary>
        public decimal RemainingAmount { get; set; }
        public decimal TotalAmountNT { get; set; }
        public decimal RemainingAmountNT { get; set; }
        public decimal TotalPartialAmount { get; set; }
        public decimal ActualPartialAmount { get; set; }
        public decimal PartialStateTaxAmount { get; set; }
        public decimal PartialMunicipalTaxAmount { get; set; }
        public decimal PartialReducedStateTaxAmount { get; set; }
        public decimal PartialServiceTaxAmount { get; set; }
        public decimal StateTaxPercentage { get; set; }
        public decimal MunicipalTaxPercentage { get; set; }
        public decimal ReducedStateTaxPercentage { get; set; }
        public decimal ServiceTaxPercentage { get; set; }
        public decimal FoodPercentage { get; set; }
        public decimal NonFoodPercentage { get; set; }
        public decimal TransactionAmountRemaining { get; set; }
        public decimal TaxableAmount { get; set; }
        public string OrderId { get; set; }
        public string TransactionId { get; set; }
        /// <summary>
        /// TenderType and TransactionType are free strings, and this type does not restrict their
        /// values.
        /// </summary>
        public string TenderType { get; set; }
        public int Person { get; set; }
        public string TransactionType { get; set; }
        public decimal TipAmount { get; set; }
    }
}
