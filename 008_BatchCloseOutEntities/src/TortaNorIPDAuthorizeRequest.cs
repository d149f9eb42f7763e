/*
 * Holds one stored set of TortaNor authorize request values: currency code, reference key, CVN,
 * the AVS address and email fields, the MD fields and two custom strings, all as public
 * auto-properties.
 */
namespace BatchCloseOut.Entities
{
    public partial class TortaNorIPDAuthorizeRequest
    {
        public int Id { get; set; }
        public string CurrencyCode { get; set; }
        public string ReferenceKey { get; set; }
        public string CVN { get; set; }
        public string AVS_Address { get; set; }
        public string AVS_City { get; set; }
        public string AVS_State { get; set; }
        public string AVS_Zip { get; set; }
        public string AVS_Country { get; set; }
        public string AVS_Email { get; set; }
        public string MD_Name { get; set; }
        public string MD_Address { get; set; }
        public string MD_City { get; set; }
        public string MD_State { get; set; }
        public string MD_Zip { get; set; }
        public string MD_Country { get; set; }
        public string MD_CustomerServiceNumber { get; set; }
        public string MD_MCC { get; set; }
        public string Custom1 { get; set; }
        public string Custom2 { get; set; }
        /// <summary>
        /// IsActive is a plain bool, so a row reads inactive until it is set true; every other
        /// member besides Id is a string that starts as null.
        /// </summary>
        public bool IsActive { get; set; }
    }
}
