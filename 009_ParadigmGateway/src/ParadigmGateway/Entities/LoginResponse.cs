/*
 * Holds the serializable result of one login: a response code and status, the user's identity and
 * flags for active, admin and first login, the merchant category, type and IDs, and tax settings.
 * It only holds values and applies no rules to them.
 */
using System;

namespace ParadigmGateway.Entities
{
    [Serializable]
    public class LoginResponse
    {
        public int ResponseCode { get; set; }
        public string Status { get; set; }
        public int UserId { get; set; }
        public string UserName { get; set; }
        public bool IsActive { get; set; }
        public bool IsAdmin { get; set; }
        public int LogId { get; set; }
        public string MCC { get; set; }
        public int MerchantTypeId { get; set; }
        public string EmailId { get; set; }
        public bool IsFirstTimeLogin { get; set; }
        /// <summary>
        /// Nothing here ties the two tax rates below to this flag.
        /// </summary>
        public bool IsTaxesEnables { get; set; }
        public double StateTax { get; set; }
        public double MunicipalTax { get; set; }
        public string MID { get; set; }
        public string TID { get; set; }
        public string Name { get; set; }
        public bool IsBelviRiaGo { get; set; }
    }
}
