/*
 * Property bag for a full merchant application record: business and mailing addresses, business
 * facts, payout card and bank details, and one owner's identity data. It carries no logic. Every
 * value is as assigned, and most fields are plain strings with no format checks.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class GetAllMerchantDetails_Result
    {
        /// <summary>
        /// A long here, while the transaction row shapes in this namespace hold MerchantID as a
        /// string, so convert before joining them.
        /// </summary>
        public long MerchantID { get; set; }
        public string ApplicationID { get; set; }
        public Nullable<System.DateTime> SubmittedDate { get; set; }
        public string BusinessName { get; set; }
        public string BusinessAddress { get; set; }
        public string Street { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string ZIP { get; set; }
        /// <summary>
        /// The M_ fields form a second address beside Street/City/State/ZIP. Both sets coexist, and
        /// nothing ties one to the other.
        /// </summary>
        public string M_Street { get; set; }
        public string M_City { get; set; }
        public string M_State { get; set; }
        public string M_ZIP { get; set; }
        public string AddressLine2 { get; set; }
        public string MAddressLine2 { get; set; }
        public string BusinessName1 { get; set; }
        public string MerchantSURINumber { get; set; }
        public string MerchantSuriFilePath { get; set; }
        public Nullable<int> NumberOfOutlet { get; set; }
        public string OrganizationType { get; set; }
        /// <summary>
        /// These flags are nullable, so null means not set, which differs from false.
        /// </summary>
        public Nullable<bool> IsCashDrawer { get; set; }
        public Nullable<bool> IsInternet { get; set; }
        public Nullable<bool> IsPaperReciepts { get; set; }
        public Nullable<bool> IsPrintKitchenBar { get; set; }
        public Nullable<bool> IsWifi { get; set; }
        public string TaxID { get; set; }
        public string YearsInBusiness { get; set; }
        public string CardNumber { get; set; }
        public string CardName { get; set; }
        /// <summary>
        /// The expiry is a string, so the type fixes no format for it.
        /// </summary>
        public string ExpiryDate { get; set; }
        public Nullable<bool> IsPushToCard { get; set; }
        public string AccountNumber { get; set; }
        public string RoutingNumber { get; set; }
        public Nullable<int> AverageTicket { get; set; }
        public string AverageTransactionSize { get; set; }
        /// <summary>
        /// A nullable int percentage. This shape holds only one owner's fields, so one record
        /// cannot sum ownership across several owners.
        /// </summary>
        public Nullable<int> PercentageOfOwnership { get; set; }
        public string OwnerFirstName { get; set; }
        public string OwnerLastName { get; set; }
        public string OwnerDOB { get; set; }
        /// <summary>
        /// Street1 through Zip1 are a third address set, next to the business and M_ sets.
        /// </summary>
        public string Street1 { get; set; }
        public string City1 { get; set; }
        public string State1 { get; set; }
        public string Zip1 { get; set; }
        public string SSN { get; set; }
        public string NationalID { get; set; }
        public string NationalIDType { get; set; }
        public string OwnerTitle { get; set; }
        public string OwnerShipFilePath { get; set; }
        public string OwnerShipFrontFilePath { get; set; }
    }
}
