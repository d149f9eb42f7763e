/*
 * Values for a reverse request: the OD_ original identifier type, a reason, two custom strings,
 * the MD_ group and a plain bool IsActive that starts false.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace MobileApp.DAL
{
    public class TortaNorReverseRequest
    {
        public int Id { get; set; }
        /// <summary>
        /// The OD_ prefix is dropped in TortaNorReversedInfo, where the matching field is
        /// OriginalIdentifierType.
        /// </summary>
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
    }
}
