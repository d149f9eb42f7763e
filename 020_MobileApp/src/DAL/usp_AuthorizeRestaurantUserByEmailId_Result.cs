/*
 * Holds the row returned when a restaurant user is looked up by email: name parts, address, email,
 * phone, a credit merchant id, an int UserId and admin and active flags.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class usp_AuthorizeRestaurantUserByEmailId_Result
    {
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string Address { get; set; }
        public string EmailId { get; set; }
        public string CreditMerchantID { get; set; }
        /// <summary>
        /// UserId, IsAdmin and IsActive are non-nullable and default to 0 or false.
        /// </summary>
        public int UserId { get; set; }
        public bool IsAdmin { get; set; }
        public bool IsActive { get; set; }
        public string PhoneNumber { get; set; }
    }
}
