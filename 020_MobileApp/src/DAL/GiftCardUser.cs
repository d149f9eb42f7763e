using System;

namespace MobileApp.DAL
{
    /// <summary>
    /// GiftCardUser is class that contains all properties of GiftCardUser
    /// </summary>
    public class GiftCardUser
    {
        /// <summary>
        /// Property userid  
        /// </summary>
        public int userid { get; set; }

        /// <summary>
        /// Property Merchantname  
        /// </summary>
        public string Merchantname { get; set; }

        /// <summary>
        /// Property MerchantLastname  
        /// </summary>
        public string MerchantLastname { get; set; }

        /// <summary>
        /// Property Phonenumber  
        /// </summary>
        public string Phonenumber { get; set; }

        /// <summary>
        /// Property City  
        /// </summary>
        public string City { get; set; }

        /// <summary>
        /// Property State  
        /// </summary>
        public string State { get; set; }

        /// <summary>
        /// Property Zip  
        /// </summary>
        public string Zip { get; set; }

        /// <summary>
        /// Property Address  
        /// </summary>
        public string Address { get; set; }

        /// <summary>
        /// Property MID  
        /// </summary>
        public string MID { get; set; }

        /// <summary>
        /// Property MerchantType  
        /// </summary>
        public string MerchantType { get; set; }

        /// <summary>
        /// Property PrimaryAccountNumber  
        /// </summary>
        public string PrimaryAccountNumber { get; set; }

        /// <summary>
        /// Property SecondaryAccountNumber  
        /// </summary>
        public string SecondaryAccountNumber { get; set; }

        /// <summary>
        /// Property TokenStatus  
        /// </summary>
        public Nullable<bool> TokenStatus { get; set; }

        /// <summary>
        /// Property TokenCreatedDate  
        /// </summary>
        public Nullable<System.DateTime> TokenCreatedDate { get; set; }

        /// <summary>
        /// Property Token  
        /// </summary>
        public string Token { get; set; }

        /// <summary>
        /// Property password  
        /// </summary>
        public string password { get; set; }

        /// <summary>
        /// Property TerminalId  
        /// </summary>
        public string TerminalId { get; set; }

        /// <summary>
        /// Property BusinessName  
        /// </summary>
        public string BusinessName { get; set; }

        /// <summary>
        /// Property username  
        /// </summary>
        public string username { get; set; }

        /// <summary>
        /// Property SystemTrace  
        /// </summary>
        public int SystemTrace { get; set; }
    }
}
