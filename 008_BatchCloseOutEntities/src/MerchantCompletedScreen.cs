/*
 * Records which screens of a merchant's flow have been completed, with one bool per screen or
 * sub-screen. Numbered names such as BasicDetail1 and BasicDetail2 sit beside the unnumbered
 * BasicDetail as separate flags. Nothing here sets one flag from another, so each must be written
 * on its own.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class MerchantCompletedScreen
    {
        public long ID { get; set; }
        /// <summary>
        /// Nullable and with no navigation property, so nothing here ties the row to a merchant
        /// record.
        /// </summary>
        public Nullable<long> MerchantId { get; set; }
        /// <summary>
        /// Non-nullable flags start false on a new object, so a screen counts as not done until it
        /// is set.
        /// </summary>
        public bool BasicDetail { get; set; }
        public bool MerchantType { get; set; }
        public bool PaymentType { get; set; }
        public bool ManageType { get; set; }
        public bool OrganizationInfomation { get; set; }
        public bool BusinessLicenceInformation { get; set; }
        public bool TaxInformation { get; set; }
        public bool BusinessDetailInformation { get; set; }
        public bool OwnershipInformation { get; set; }
        public bool Transaction1 { get; set; }
        public bool Transaction2 { get; set; }
        public bool Transaction3 { get; set; }
        public bool DeviceSelection { get; set; }
        public bool BankDetail { get; set; }
        public bool PaymentMode { get; set; }
        public bool Signature { get; set; }
        /// <summary>
        /// Nullable, so a row may carry no location.
        /// </summary>
        public Nullable<int> LocationNumber { get; set; }
        public bool ProcessingFee { get; set; }
        public bool AppointmentBook { get; set; }
        public bool DeviceCheckout { get; set; }
        public bool IsAnalyzerRedirected { get; set; }
        /// <summary>
        /// The only nullable flag here, so null, false and true are three distinct states.
        /// </summary>
        public Nullable<bool> BusinessDLUpload { get; set; }
        public bool ManageCheckoutType { get; set; }
        public bool AppointmentForOther { get; set; }
        public bool VTIAppointment { get; set; }
        public bool BasicDetail1 { get; set; }
        public bool BasicDetail2 { get; set; }
        public bool PaymentType1 { get; set; }
        public bool PaymentType2 { get; set; }
        public bool BusinessDetailInformation1 { get; set; }
        public bool BusinessDetailInformation2 { get; set; }
        public bool BusinessDetailInformation3 { get; set; }
        public bool BusinessDetailInformation4 { get; set; }
        public bool BusinessDetailInformation5 { get; set; }
        public bool BusinessDetailInformation6 { get; set; }
        public bool BusinessDetailInformation7 { get; set; }
        public bool BusinessDetailInformation8 { get; set; }
        public bool MerchantType1 { get; set; }
        public bool MerchantType2 { get; set; }
    }
}
