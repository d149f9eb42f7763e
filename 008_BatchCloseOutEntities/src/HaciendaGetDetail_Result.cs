/*
 * Carries one merchant's details as a flat row. These are legal and DBA names and addresses, tax
 * and identity numbers, contact data, and one device with its MID, terminal and processor. Every
 * property is settable and none is computed from another.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class HaciendaGetDetail_Result
    {
        public Nullable<int> UserId { get; set; }
        /// <summary>
        /// MerchantId is a non-nullable long here, while other classes in this namespace hold
        /// merchant ids as strings, so moving a value between them needs a conversion.
        /// </summary>
        public long MerchantId { get; set; }
        public string LegalName { get; set; }
        public string DBAName { get; set; }
        public string DBAADDRESS { get; set; }
        public string MailingAddress { get; set; }
        public string SocialSecurity { get; set; }
        public string SuriNumber { get; set; }
        public Nullable<bool> IsNewMerchantBusinessProcess { get; set; }
        public string Municipio { get; set; }
        public string ZIPCode { get; set; }
        public string TelephoneNumber { get; set; }
        public string OwnerName { get; set; }
        public string MRSign { get; set; }
        public string Email { get; set; }
        public string ContactInformation { get; set; }
        public string DeviceName { get; set; }
        public string MID { get; set; }
        public string TerminalId { get; set; }
        public string TaxId { get; set; }
        public string DeviceProcessor { get; set; }
        public string PreviousMerchantName { get; set; }
    }
}
