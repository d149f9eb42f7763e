/*
 * Holds one set of business verification results as plain settable properties with no logic, so
 * whatever fills an instance decides every value. Every property is a string, so outcomes, flags
 * and counts such as DeviceCountForUserAccount all arrive as text and must be parsed before any
 * numeric or yes/no test. An unset property stays null.
 */
namespace ECommerce.Entities
{
    public class GetBusinessTaxResponse_Result
    {
        public string Experian_ProveID { get; set; }
        public string Document_Verification { get; set; }
        public string Document_Processed { get; set; }
        /// <summary>
        /// The TIN_Verification_ properties sit under TIN_Verification but are each set on their
        /// own, so a sub-result can be filled while the parent value is null.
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
        /// Blacklist, Watchlist and the other list and reputation results below are single strings
        /// with no structure, so any match detail must be read out of the text.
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
        /// Without the leading C these velocity names would begin with a digit, which C# does not
        /// allow in an identifier.
        /// </summary>
        public string C1HourAccountCreationVelocity { get; set; }
        public string C1HourIPAccountCreationVelocity { get; set; }
        public string C24DayAccountCreationVelocity { get; set; }
        public string C24HourIPAccountCreationVelocity { get; set; }
        public string C28DayAccountCreationVelocity { get; set; }
        public string C28DayIPAccountCreationVelocity { get; set; }
        public string SanctionsScreening { get; set; }
        public string SanctionsScreeningSanctionMatch { get; set; }
    }
}
