/*
 * Holds one row of verification and risk-screening results for a business; every column is a
 * string, so each outcome is kept as text rather than as a typed flag or number.
 */
namespace BatchCloseOut.Entities
{
    public class GetBusinessTaxResponse1_Result
    {
        public string Experian_ProveID { get; set; }
        public string Document_Verification { get; set; }
        public string Document_Processed { get; set; }

        /// <summary>
        /// The TIN_Verification group holds the main result followed by its sub-results, each in
        /// its own string column.
        /// </summary>
        public string TIN_Verification { get; set; }
        public string TIN_Verification_TIN_EIN_Name_Match { get; set; }
        public string TIN_Verification_Possible_Death_Master_File_Match_Found { get; set; }
        public string TIN_Verification_EIN_And_Name_Information_When_Available { get; set; }
        public string TIN_Verification_List_Match { get; set; }
        public string TIN_Verification_Address_Match { get; set; }
        public string TIN_Verification_EIN_Not_Issued { get; set; }
        public string TIN_Verification_Name_And_SSN_Match { get; set; }
        public string TIN_Verification_Associated_Company { get; set; }

        /// <summary>
        /// Blacklist, watchlist, reputation, device, address-count and country checks follow as
        /// separate strings.
        /// </summary>
        public string Blacklist { get; set; }
        public string Watchlist { get; set; }
        public string UserAccountReputation { get; set; }
        public string DeviceCountForUserAccount { get; set; }
        public string GlobalBillingAddressCountForUserAccount { get; set; }
        public string ElementOfTransactionOnProviderBlacklist { get; set; }
        public string ShippingCountryBlacklist { get; set; }
        public string BillingCountryBlacklist { get; set; }
        public string UserAccountCountForUser { get; set; }
        /// <summary>
        /// Velocity counts cover 1-hour, 24-day and 28-day windows per account and 1-hour, 24-hour
        /// and 28-day windows per IP address; a C# identifier can't begin with a digit, so each
        /// name carries a leading C.
        /// </summary>
        public string C1HourAccountCreationVelocity { get; set; }
        public string C1HourIPAccountCreationVelocity { get; set; }
        public string C24DayAccountCreationVelocity { get; set; }
        public string C24HourIPAccountCreationVelocity { get; set; }
        public string C28DayAccountCreationVelocity { get; set; }
        public string C28DayIPAccountCreationVelocity { get; set; }
        /// <summary>
        /// The sanctions result and its match detail close the row, again as two strings.
        /// </summary>
        public string SanctionsScreening { get; set; }
        public string SanctionsScreeningSanctionMatch { get; set; }
       
    }
}
