/*
 * Holds one merchant-info row: names, contact data, merchant and terminal ids, parent links for
 * sub-users, logo path and MCC code.
 */
namespace DraviVex.Entities
{
    using System;
    
    public partial class USP_IxdaRaGetMerchantInfo_Result
    {
        public int UserId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string MiddleName { get; set; }
        public string Address { get; set; }
        public string EmailId { get; set; }
        public string PhoneNumber { get; set; }
        public string MerchantName { get; set; }
        public string MerchantId { get; set; }
        public string TerminalId { get; set; }
        public string Parent_MerchantId { get; set; }
        /// <summary>
        /// IsSubuser is an int, not a bool.
        /// </summary>
        public int IsSubuser { get; set; }
        public Nullable<bool> IsBelviriaGo { get; set; }
        /// <summary>
        /// Parent_UserId is a non-nullable int here, while usp_GetMerchantInfo_Result holds it as
        /// int?.
        /// </summary>
        public int Parent_UserId { get; set; }
        public string LogoImagePath { get; set; }
        public string MCCCode { get; set; }
    }
}
