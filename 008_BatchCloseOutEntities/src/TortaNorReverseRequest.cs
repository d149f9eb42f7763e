/*
 * Holds the values for a reverse request: original identifier type, reason, two custom fields and
 * the MD_ merchant details, with an IsActive flag.
 */
namespace BatchCloseOut.Entities
{
    public partial class TortaNorReverseRequest
    {
        public int Id { get; set; }
        public string OD_OriginalIdentifierType { get; set; }
        public string Reason { get; set; }
        public string Custom1 { get; set; }
        public string Custom2 { get; set; }
        /// <summary>
        /// The MD_ fields appear again in TortaNorReversedInfo under the same names.
        /// </summary>
        public string MD_Name { get; set; }
        public string MD_Address { get; set; }
        public string MD_City { get; set; }
        public string MD_State { get; set; }
        public string MD_Zip { get; set; }
        public string MD_Country { get; set; }
        public string MD_CustomerServiceNumber { get; set; }
        public string MD_MCC { get; set; }
        public bool IsActive { get; set; }
    }
}
