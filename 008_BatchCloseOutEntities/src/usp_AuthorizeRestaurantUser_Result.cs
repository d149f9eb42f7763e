/*
 * Holds the same user fields as usp_AuthorizeRestaurantUserByEmailId_Result. IsAdmin, IsActive and
 * IsReducedStateTax are non-null bools that default to false on a new instance, and DevicePIN is
 * kept as a string.
 */
namespace BatchCloseOut.Entities;

public partial class usp_AuthorizeRestaurantUser_Result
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
