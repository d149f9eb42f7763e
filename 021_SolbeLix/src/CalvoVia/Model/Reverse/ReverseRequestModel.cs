/*
 * Request data for reversing a transaction: the record Id, original identifier type, reason, two
 * custom slots, merchant details and an IsActive flag.
 */
namespace CalvoVia.Model.Reverse
{
    public class ReverseRequestModel
    {
        public int Id { get; set; }

        public string OD_OriginalIdentifierType { get; set; }
        public string Reason { get; set; }
        public string Custom1 { get; set; }
        public string Custom2 { get; set; }
        public string MD_Name { get; set; }
        public string MD_Address { get; set; }
        public string MD_City { get; set; }
        public string MD_State { get; set; }
        public string MD_Zip { get; set; }
        public string MD_Country { get; set; }
        public string MD_CustomerServiceNumber { get; set; }
        public string MD_MCC { get; set; }
        public bool IsActive { get; set; }

        /// <summary>
        /// Sets every string to string.Empty, so code reading a fresh instance finds empty text
        /// rather than null. Id 0 and IsActive false are the values C# would give them anyway.
        /// </summary>
        public ReverseRequestModel()
        {
            Id = 0;
            OD_OriginalIdentifierType = string.Empty;
            Reason = string.Empty;
            Custom1 = string.Empty;
            Custom2 = string.Empty;
            MD_Name = string.Empty;
            MD_Address = string.Empty;
            MD_City = string.Empty;
            MD_State = string.Empty;
            MD_Zip = string.Empty;
            MD_Country = string.Empty;
            MD_CustomerServiceNumber = string.Empty;
            MD_MCC = string.Empty;
            IsActive = false;
        }
    }
}
