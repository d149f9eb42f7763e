/*
 * Holds a pair of range bounds as nullable doubles, either of which may be null.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Payout_FeeClassRangeAmount_Result
    {
        public Nullable<double> fromRange { get; set; }
        public Nullable<double> toRange { get; set; }
    }
}
