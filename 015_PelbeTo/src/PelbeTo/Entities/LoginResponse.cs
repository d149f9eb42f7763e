/*
 * Holds what a login call returns: user identity and role flags, an int LogId of the same type
 * LogoutRequest carries, merchant and terminal ids, and tax settings, as plain settable properties
 * with no checks.
 */
using System;

namespace PelbeTo.Entities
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
        public string EmailId { get; set; }
        public bool IsFirstTimeLogin { get; set; }
        public bool IsTaxesEnables { get; set; }
        public double StateTax { get; set; }
        public double MunicipalTax { get; set; }
        public string MID { get; set; }
        public string TID { get; set; }
        public int MerchantTypeId { get; set; }

        public string Name { get; set; }
    }
}
