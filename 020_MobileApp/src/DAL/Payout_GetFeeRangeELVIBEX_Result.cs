/*
 * Carries one row pairing a nullable integer id with a nullable double fee range.
 */
namespace MobileApp.DAL
{
    using System;

    public partial class Payout_GetFeeRangeELVIBEX_Result
    {
        public Nullable<int> Id { get; set; }
        public Nullable<double> FeeRange { get; set; }
    }
}
