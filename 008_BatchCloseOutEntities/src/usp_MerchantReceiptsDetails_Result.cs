/*
 * Plain partial data holder for the merchant and user details that go with a receipt: names,
 * contact, ids, image paths, time zone and two flags. IsBelviriaGo and IsNotification are plain
 * bools, so an unset instance reads false for both.
 */
namespace BatchCloseOut.Entities
{
    public partial class usp_MerchantReceiptsDetails_Result
    {
        public int UserId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string UserFullName { get; set; }
        public string MiddleName { get; set; }
        public string Address { get; set; }
        public string EmailId { get; set; }
        public string BusinessPhone { get; set; }
        public string BusinessName { get; set; }
        public string CountryCode { get; set; }
        /// <summary>
        /// BusinessName1 and EmailId1 are separate properties from BusinessName and EmailId;
        /// nothing here keeps each pair equal or chooses one.
        /// </summary>
        public string BusinessName1 { get; set; }
        public string MerchantId { get; set; }
        public string TerminalId { get; set; }
        public bool IsBelviriaGo { get; set; }
        public string BackgroundImagePath { get; set; }
        public string LogoImagePath { get; set; }
        public string CategoryCode { get; set; }
        public string MerchantZipCode { get; set; }
        public string EmailId1 { get; set; }
        public bool IsNotification { get; set; }
        public string MerchantTimeZone { get; set; }
        public string BusinessAddress { get; set; }
    }
}
