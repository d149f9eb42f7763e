/*
 * Holds one registration account with user name, password, email, mobile number, passcode, OTP and
 * a nullable Active flag. All fields are strings except Id and Active.
 */
namespace MobileApp.DAL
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
        public string OTP { get; set; }
    }
}
