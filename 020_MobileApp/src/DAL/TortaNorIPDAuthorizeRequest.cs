/*
 * Values for an authorize request: currency, a reference key, a CVN, AVS_ address and email
 * fields, the MD_ group, two custom strings and an IsActive switch.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace MobileApp.DAL
{
    public class TortaNorIPDAuthorizeRequest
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
        /// <summary>
        /// Named AVS_Email here but AVS_email in TortaNorPinLessDebitRequest; C# names are
        /// case-sensitive, so copying by name must allow for both.
        /// </summary>
        public string AVS_Email { get; set; }

        /// <summary>
        /// The MD_ group repeats with the same names and string types in several other TortaNor
        /// classes, so it can be copied field for field.
        /// </summary>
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
        /// Non-nullable, unlike the IsActive on TortaNorInitiateRequest.
        /// </summary>
        public bool IsActive { get; set; }
    }
}
