/*
 * Describes one processing package: its type, annual volume text, total and deducted monthly
 * amounts, device type and a set of included-feature fields stored as strings, plus nullable
 * created and modified dates.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class MasterProcessingPackage
    {
        public int Id { get; set; }
        public string PackageType { get; set; }
        public string AnnualVolume { get; set; }
        /// <summary>
        /// Both monthly figures are nullable decimals and no relation between them is enforced
        /// here.
        /// </summary>
        public decimal? TotalPackagePerMonth { get; set; }
        public decimal? DeductedPackagePerMonth { get; set; }
        public string CloverPayroll { get; set; }
        public string DeviceType { get; set; }
        public string Unlimitedprocessing { get; set; }
        public string Reputation { get; set; }
        public string PersonalizedWebsite { get; set; }
        public string Noticed { get; set; }
        public string PersonalizedGift { get; set; }
        public string QuadeLioPaidAds { get; set; }
        public DateTime? CreatedDate { get; set; }
        public DateTime? ModifiedDate { get; set; }
    }
}
