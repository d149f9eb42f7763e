/*
 * Holds one deposit request with its amount, batch and item references, front and rear images,
 * several status fields and device details. The constructor starts MobilePaymentDetails empty so
 * related payment details can be added at once.
 */
using System;
using System.Collections.Generic;

namespace BatchCloseOut.Entities
{
    public class mRDCCheckDeposit
    {
        public mRDCCheckDeposit()
        {
            this.MobilePaymentDetails = new HashSet<MobilePaymentDetail>();
        }

        public long ID { get; set; }
        public Nullable<int> UserID { get; set; }
        public string RequestId { get; set; }
        public string PhoneKey { get; set; }
        public string SecurityToken { get; set; }
        /// <summary>
        /// Amount and MRDCCheckAmount are both strings, so comparing or summing them needs parsing.
        /// As text, 100.00 sorts before 20.00.
        /// </summary>
        public string Amount { get; set; }
        public string BatchReference { get; set; }
        public string CustomerReference { get; set; }
        /// <summary>
        /// FrontImage and RearImage are plain strings; the class sets no format or size on them.
        /// </summary>
        public string FrontImage { get; set; }
        public string LocationReference { get; set; }
        public string RearImage { get; set; }
        public Nullable<System.DateTime> RequestDate { get; set; }
        /// <summary>
        /// IQAStatus, ProcessingStatus, Status and BatchStatus each come with a description field,
        /// held as free text with no fixed set of values here.
        /// </summary>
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
        /// <summary>
        /// UTCTransactionDateTime is nullable, while EmployeeId is a plain int that reads 0 until
        /// set.
        /// </summary>
        public Nullable<System.DateTime> UTCTransactionDateTime { get; set; }
        public int EmployeeId { get; set; }

        public virtual ICollection<MobilePaymentDetail> MobilePaymentDetails { get; set; }
    }
}
