/*
 * Carries three optional numbers, a quantity, an amount and a ratio, and has no behavior of its
 * own.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class RISK_SP_CHARGEBACKS_QUANTITY_Result
    {
        public Nullable<int> QUANTITY { get; set; }
        public Nullable<decimal> AMOUNT { get; set; }
        public Nullable<decimal> RATIOTOSALES { get; set; }
    }
}
