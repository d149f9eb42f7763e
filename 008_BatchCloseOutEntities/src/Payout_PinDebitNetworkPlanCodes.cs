/*
 * Holds one interchange plan code with its description, product code, a nullable pinless flag and
 * a nullable integer Regulated value; the class has no logic.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class Payout_PinDebitNetworkPlanCodes
    {
        public int id { get; set; }
        public string InterchangePlanCode { get; set; }
        public string Description { get; set; }
        public string ProductCode { get; set; }
        public Nullable<bool> PinLessIndicatorFlag { get; set; }
        public Nullable<int> Regulated { get; set; }
    }
}
