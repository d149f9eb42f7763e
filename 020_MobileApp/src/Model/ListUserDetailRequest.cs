/*
 * Carries a user's account, merchant and terminal fields, plus a response envelope that returns
 * one such object. The request class is plain auto-properties. The response follows the
 * null-to-empty pattern for its Status, StatusCode and Message strings.
 */
using System;
using BerTlv;
using System.Data.SqlClient;

namespace MobileApp.Model
{
    public class ListUserDetailRequest
    {
        public int UserId { get; set; }
        public string UserName { get; set; }
        /// <summary>
        /// Password, EncryptedPassword, PlainPassword and DevicePIN are plain strings with no
        /// masking or conversion here, so whatever is assigned is exactly what is read back.
        /// </summary>
        public string Password { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EmailId { get; set; }
        public string CreatedOn { get; set; }
        public string UserMerchantID { get; set; }
        public string CountryCode { get; set; }
        public string DevicePIN { get; set; }
        public string EncryptedPassword { get; set; }
        public string PlainPassword { get; set; }

        public string CreditTerminalID { get; set; }
        public string CreditMerchantID { get; set; }
        public string TapMerchantID { get; set; }

        public bool IsPayment { get; set; }
        public bool IsUsBased { get; set; }
        /// <summary>
        /// Nullable, so IsApproved has three states: null means no value was set, which is distinct
        /// from false.
        /// </summary>
        public Nullable<bool> IsApproved { get; set; }
        public bool IsRetail { get; set; }
        public bool IsParentLogin { get; set; }
        public string MCCCode_Type { get; set; }
        public string MerchantCategoryCode { get; set; }
        public string ELVIBEXMerchantCategoryIndustry { get; set; }

      
    }

    public class ListUserDetailResponse
    {
        private string _Status = string.Empty;

        public string Status { get { return _Status; } set { if (value == null) _Status = String.Empty; else _Status = value; } }
        private string _StatusCode = string.Empty;
        public string StatusCode { get { return _StatusCode; } set { if (value == null) _StatusCode = String.Empty; else _StatusCode = value; } }
        private string _Message = string.Empty;
        public string Message { get { return _Message; } set { if (value == null) _Message = String.Empty; else _Message = value; } }
        /// <summary>
        /// The response reuses ListUserDetailRequest as its payload type, so a change to that class
        /// changes both the input shape and the output shape.
        /// </summary>
        public ListUserDetailRequest ResponseData { get; set; }
    }
}
