/*
 * Pairs a merchant id and tender type with tax and total amounts. All amounts are nullable
 * decimals, so a missing amount reads as null, not zero.
 */
namespace CashService.Entities
{
    using System;
    
    public partial class Usp_GetMerchantTenderSummery_Result
    {
        public string MerchantId { get; set; }
        public string TenderType { get; set; }
        public Nullable<decimal> StateTax { get; set; }
        public Nullable<decimal> MuncipalTax { get; set; }
        public Nullable<decimal> ReducedStateTax { get; set; }
        public Nullable<decimal> TotalAmount { get; set; }
    }
}
