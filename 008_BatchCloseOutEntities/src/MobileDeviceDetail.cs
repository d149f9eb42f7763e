/*
 * Links one device, identified by its unique id and type, to a user id or email, with a PIN, a
 * sub-user flag, and creation and modification stamps.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class MobileDeviceDetail
    {
        public int Id { get; set; }
        public string Pin { get; set; }
        public string DeviceUniqueID { get; set; }
        public string EmailID { get; set; }
        public Nullable<int> UserId { get; set; }
        /// <summary>
        /// Nullable, so null (unknown) stays distinct from false.
        /// </summary>
        public Nullable<bool> IsSubUser { get; set; }
        public string DeviceType { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModifiedOn { get; set; }
    }
}
