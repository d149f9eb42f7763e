namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class OfficerInformation
    {
        public long ID { get; set; }
        public Nullable<long> MerchantId { get; set; }
        public string PrimaryOfficerName { get; set; }
        public string PrimaryOfficerTitle { get; set; }
        public string PrimaryOfficerRole { get; set; }
        public string PrimaryOfficerEmailAddress { get; set; }
        /// <summary>
        /// The percent fields are nullable ints, so they hold whole percentages only. Nothing in
        /// this class keeps each share within 0 to 100 or the four shares at a sum of at most 100.
        /// </summary>
        public Nullable<int> PrimaryOfficerPercent { get; set; }
        /// <summary>
        /// PrimaryOfficerDOB is a string, while the Secondary, Tertiary and Quaternary DOB fields
        /// are nullable DateTime. Code that treats all four officers alike must parse the primary
        /// date separately.
        /// </summary>
        public string PrimaryOfficerDOB { get; set; }
        public string PrimaryOfficerSSN { get; set; }
        public string PrimaryOfficerHomeAddress { get; set; }
        public string PrimaryOfficerCity { get; set; }
        public string PrimaryOfficerState { get; set; }
        public string PrimaryOfficerZip { get; set; }
        public string PrimaryOfficerDL { get; set; }
        public string PrimaryOfficerDLState { get; set; }
        /// <summary>
        /// The Secondary block repeats the Primary block field for field. If it is never assigned,
        /// its strings stay null and its percent and DOB stay without a value.
        /// </summary>
        public string SecondaryOfficerName { get; set; }
        public string SecondaryOfficerTitle { get; set; }
        public string SecondaryOfficerRole { get; set; }
        public string SecondaryOfficerEmailAddress { get; set; }
        public Nullable<int> SecondaryOfficerPercent { get; set; }
        public Nullable<System.DateTime> SecondaryOfficerDOB { get; set; }
        public string SecondaryOfficerSSN { get; set; }
        public string SecondaryOfficerHomeAddress { get; set; }
        public string SecondaryOfficerCity { get; set; }
        public string SecondaryOfficerState { get; set; }
        public string SecondaryOfficerZip { get; set; }
        public string SecondaryOfficerDL { get; set; }
        public string SecondaryOfficerDLState { get; set; }
        public string TertiaryOfficerName { get; set; }
        public string TertiaryOfficerTitle { get; set; }
        public string TertiaryOfficerRole { get; set; }
        public string TertiaryOfficerEmailAddress { get; set; }
        public Nullable<int> TertiaryOfficerPercent { get; set; }
        public Nullable<System.DateTime> TertiaryOfficerDOB { get; set; }
        public string TertiaryOfficerSSN { get; set; }
        public string TertiaryOfficerHomeAddress { get; set; }
        public string TertiaryOfficerCity { get; set; }
        public string TertiaryOfficerState { get; set; }
        public string TertiaryOfficerZip { get; set; }
        public string TertiaryOfficerDL { get; set; }
        public string TertiaryOfficerDLState { get; set; }
        public string QuaternaryOfficerName { get; set; }
        public string QuaternaryOfficerTitle { get; set; }
        public string QuaternaryOfficerRole { get; set; }
        public string QuaternaryOfficerEmailAddress { get; set; }
        public Nullable<int> QuaternaryOfficerPercent { get; set; }
        public Nullable<System.DateTime> QuaternaryOfficerDOB { get; set; }
        public string QuaternaryOfficerSSN { get; set; }
        public string QuaternaryOfficerHomeAddress { get; set; }
        public string QuaternaryOfficerCity { get; set; }
        public string QuaternaryOfficerState { get; set; }
        public string QuaternaryOfficerZip { get; set; }
        public string QuaternaryOfficerDL { get; set; }
        public string QuaternaryOfficerDLState { get; set; }
        public Nullable<int> LocationNumber { get; set; }
    }
}
