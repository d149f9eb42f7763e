/*
 * Holds per-merchant PIN debit pricing: an enable flag plus, for each named entry, a value and a
 * matching Percentage field, all nullable decimals. Each entry's value and Percentage sit side by
 * side. Nothing here computes one from the other or adds them up.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class NoBundlePricingforPINDebit
    {
        /// <summary>
        /// ID and MerchantID are non-nullable longs and read 0 until set.
        /// </summary>
        public long ID { get; set; }
        public long MerchantID { get; set; }
        /// <summary>
        /// EnablePINDebitCards is a plain bool, so it reads false on a new instance even when rates
        /// are filled in.
        /// </summary>
        public bool EnablePINDebitCards { get; set; }
        /// <summary>
        /// OtherItemRates and OtherVolume each pair with their own Percentage field. A null in any
        /// of them means the value was not set, which is not the same as zero.
        /// </summary>
        public Nullable<decimal> OtherItemRates { get; set; }
        public Nullable<decimal> OtherItemPercentage { get; set; }
        public Nullable<decimal> OtherVolume { get; set; }
        public Nullable<decimal> OtherVolumePercentage { get; set; }
        public Nullable<decimal> Star18 { get; set; }
        public Nullable<decimal> Star18Percentage { get; set; }
        public Nullable<decimal> Star21 { get; set; }
        public Nullable<decimal> Star21Percentage { get; set; }
        public Nullable<decimal> Maestro { get; set; }
        public Nullable<decimal> MaestroPercentage { get; set; }
        public Nullable<decimal> Interlink { get; set; }
        public Nullable<decimal> InterlinkPercentage { get; set; }
        public Nullable<decimal> NYCE { get; set; }
        public Nullable<decimal> NYCEPercentage { get; set; }
        public Nullable<decimal> Shazam { get; set; }
        public Nullable<decimal> ShazamPercentage { get; set; }
        public Nullable<decimal> Pulse { get; set; }
        public Nullable<decimal> PulsePercentage { get; set; }
        public Nullable<decimal> Accel { get; set; }
        public Nullable<decimal> AccelPercentage { get; set; }
        public Nullable<decimal> CU24 { get; set; }
        public Nullable<decimal> CU24Percentage { get; set; }
        public Nullable<decimal> Affn { get; set; }
        public Nullable<decimal> AffnPercentage { get; set; }
        public Nullable<decimal> AlaskaOption { get; set; }
        public Nullable<decimal> AlaskaOptionPercentage { get; set; }
        public Nullable<decimal> Jeanie { get; set; }
        public Nullable<decimal> JeaniePercentage { get; set; }
    }
}
