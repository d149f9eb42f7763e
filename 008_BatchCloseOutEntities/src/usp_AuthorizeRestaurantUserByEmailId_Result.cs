/*
 * Holds one user row with merchant and terminal ids, contact data, image paths, admin and active
 * flags and a device PIN. It has the same properties as usp_AuthorizeRestaurantUser_Result, but
 * the two are separate types, so a value of one cannot be assigned to the other without copying
 * each field.
 */
namespace BatchCloseOut.Entities;

public partial class usp_AuthorizeRestaurantUserByEmailId_Result
{
    public int UserId { get; set; }
    public string CreditMerchantID { get; set; }
    public string Address { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string CountryCode { get; set; }
    public bool IsAdmin { get; set; }
    public string UserName { get; set; }
    public bool IsActive { get; set; }
    public string DevicePIN { get; set; }
    public bool IsReducedStateTax { get; set; }
    public string CreditTerminalID { get; set; }
    public string EmailId { get; set; }
    public string MiddleName { get; set; }
    public string PhoneNumber { get; set; }
    public string BackgroundImagePath { get; set; }
    public string LogoImagePath { get; set; }
    public string MerchantZipCode { get; set; }
}
