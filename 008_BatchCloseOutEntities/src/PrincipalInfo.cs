/*
 * One principal or guarantor tied to a merchant and an FDGLID, with name, address, contact and
 * ownership details. It carries navigations to both ApplicationInfo and MerchantBasicInformation.
 */
namespace BatchCloseOut.Entities
{
    public partial class PrincipalInfo
    {
        public long ID { get; set; }
        public long MerchantID { get; set; }
        public long FDGLID { get; set; }
        public string Prin_Guarantor_Code { get; set; }
        public string Title { get; set; }
        public string First_Name { get; set; }
        public string Last_Name { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Address3 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public string Country { get; set; }
        public string Phone { get; set; }
        /// <summary>
        /// DOB, SSN and PCT_Own are strings, so any date or percentage math must parse them and
        /// handle blanks.
        /// </summary>
        public string DOB { get; set; }
        public string SSN { get; set; }
        public string PCT_Own { get; set; }

        public virtual ApplicationInfo ApplicationInfo { get; set; }
        public virtual MerchantBasicInformation MerchantBasicInformation { get; set; }
    }
}
