
/*
 * Collection settings for one location, held mostly as text; only Enabled, PrincipalAttempts and
 * DaysBeforeClear are typed values.
 */
namespace ACHProfitStar.ModelAch
{
    public class GetCollectionSettingsResponse
    {
        public string ProcessingSystem { get; set; }
        public string Location { get; set; }
        public string CollectionSettingsName { get; set; }
        public bool Enabled { get; set; }
        /// <summary>
        /// A byte, so the count ranges from 0 to 255.
        /// </summary>
        public byte PrincipalAttempts { get; set; }
        public string TimeFinalPresentment { get; set; }
        public string FeeAttempts { get; set; }
        public string StateFeeOverrideAmount { get; set; }
        public string MinDaysFirstPresentment { get; set; }
        public string MinDaysLastPresentment { get; set; }
        public string ManualRepresentment { get; set; }
        /// <summary>
        /// Also a byte (0 to 255), while FeeAttempts and the day counts above stay strings.
        /// </summary>
        public byte DaysBeforeClear { get; set; }
    }
}
