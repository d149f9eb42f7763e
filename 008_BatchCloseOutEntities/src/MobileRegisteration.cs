/*
 * Holds one registration: user name, User_Password, email, mobile number, optional active flag,
 * Passcode and OTP.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class MobileRegisteration
    {
        public int Id { get; set; }
        public string UserName { get; set; }
        public string User_Password { get; set; }
        public string EmailId { get; set; }
        public string MobileNumber { get; set; }
        public Nullable<bool> Active { get; set; }
        public string Passcode { get; set; }
        /// <summary>
        /// A string here, while MobileDeviceLoginDetail.OTP is a nullable int.
        /// </summary>
        public string OTP { get; set; }
    }
}
