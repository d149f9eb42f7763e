/*
 * Records one check deposit request and its outcome: request and security ids, amount, references,
 * front and rear images as strings, IQA status, processing, item and batch statuses with
 * descriptions, the app and device that sent it, and request times. The constructor seeds
 * MobilePaymentDetail with an empty HashSet, so a new deposit can collect linked payment details
 * at once. That property is virtual and keeps a public setter.
 */
namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    
    public class mRDCCheckDeposit
    {
        /// <summary>
        /// The CA2214 suppression covers the constructor's write to a virtual property, which an
        /// override would see before a derived constructor runs.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public mRDCCheckDeposit()
        {
            this.MobilePaymentDetail = new HashSet<MobilePaymentDetail>();
        }
    
        public long ID { get; set; }
        public Nullable<int> UserID { get; set; }
        public string RequestId { get; set; }
        public string PhoneKey { get; set; }
        public string SecurityToken { get; set; }
        public string Amount { get; set; }
        public string BatchReference { get; set; }
        public string CustomerReference { get; set; }
        public string FrontImage { get; set; }
        public string LocationReference { get; set; }
        public string RearImage { get; set; }
        public Nullable<System.DateTime> RequestDate { get; set; }
        public string IQAStatus { get; set; }
        public string ItemReference { get; set; }
        public string Description { get; set; }
        public string ProcessingStatus { get; set; }
        public string ProcessingStatusDescription { get; set; }
        public string Status { get; set; }
        public string StatusDescription { get; set; }
        public string TransactionReferenceNumber { get; set; }
        public string BatchStatus { get; set; }
        public string BatchSDescription { get; set; }
        public string MRDCCheckAmount { get; set; }
        public string AppBundleId { get; set; }
        public string AppVersion { get; set; }
        public string DeviceModel { get; set; }
        public string DeviceSystemName { get; set; }
        public string DeviceSystemVersion { get; set; }
        public string Vendor { get; set; }
        public Nullable<System.DateTime> UTCTransactionDateTime { get; set; }
        /// <summary>
        /// EmployeeId is a non-nullable int, so it is 0 when unset, while UserID may be null.
        /// </summary>
        public int EmployeeId { get; set; }
    
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<MobilePaymentDetail> MobilePaymentDetail { get; set; }
    }
}
