/*
 * Input model for a card or wallet sale with 3-D Secure data: card details, amounts, merchant and
 * terminal ids, authentication values and Apple Pay or Google Pay tokens. The Required attributes
 * take effect only when DataAnnotations validation is run on an instance. Several setters turn
 * null into a default, so readers get "" or 0 rather than null. SurchargePercentage starts from
 * the SurchargePercentage app setting when the object is built.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Configuration;

namespace ECommerce.Business
{
    public class EcommThreeDsecureTransactionRequest
    {
        [Required(ErrorMessage = "{0} is required")]
        public Decimal TransactionAmount { get; set; }

        public Decimal DiscountAmount { get; set; }

        [Required(ErrorMessage = "{0} is required")]
        public string CardNumber { get; set; }

        public string CountryCode { get; set; }

        public string StateCode { get; set; }

        public bool IsSurcharge { get; set; }

        public int SystemTrace { get; set; }

        public int MessageType { get; set; }

        public int UserID { get; set; }

        [Required(ErrorMessage = "{0} is required")]
        public string ExpiryDate { get; set; }

        [Required(ErrorMessage = "{0} is required")]
        public string CardCVV { get; set; }

        [Required(ErrorMessage = "{0} is required")]
        public string ZipCode { get; set; }

        [Required(ErrorMessage = "{0} is required")]
        public string StreetAddress { get; set; }

        public string InvoiceNumber { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string EMailId { get; set; }

        public string RecurringType { get; set; }

        [Required(ErrorMessage = "{0} is required")]
        public string MerchantId { get; set; }

        public string DeviceModel { get; set; }

        [Required(ErrorMessage = "{0} is required")]
        public string TerminalId { get; set; }

        public string Cavv { get; set; }

        public string  Eci { get; set; }

        public string UCAF { get; set; }

        public string Xid { get; set; }

        public string Indicator { get; set; }
        public string Version { get; set; }
        public string directoryServerTransactionId { get; set; }

        /// <summary>
        /// Starts as "", and assigning null also stores "", so IsLevel2 never returns null.
        /// </summary>
        private string _isLevel2 = "";

        public string IsLevel2
        {
            get
            {
                return _isLevel2;
            }

            set
            {

                if (value == null)
                {
                    _isLevel2 = string.Empty;
                }
                else
                {
                    _isLevel2 = value;
                }
            }
        }

        public int? PurchaseIdentifier { get; set; }

        public string IsSubsequentRecurring { get; set; }
        public string AuthMethod { get; set; }
        public int EmployeeId { get; set; }
        public string HeaderToken { get; set; }
        public bool IsDiscount { get; set; }

        /// <summary>
        /// Plain backing field for TipAmount, starting at 0.
        /// </summary>
        private Decimal _tipAmount = 0;
        public Decimal TipAmount 
        { 
            get 
            {
                return _tipAmount;
            }
            set 
            { 
                _tipAmount = value; 
            }
        }

        /// <summary>
        /// Wallet flags default to false and GooglePayToken to "", so a request that never sets
        /// them reads as non-wallet with no token.
        /// </summary>
        public bool IsWallet { get; set; } = false;

        public bool IsGoogle { get; set; } = false;
        public bool IsTips { get; set; } = false;
        public string GooglePayToken { get; set; } = "";

        public bool SurchargeFlag { get; set; }

        private double? _SurchargePercentage = Convert.ToDouble(ConfigurationManager.AppSettings["SurchargePercentage"]);
        private double? _SurchargeAmount = 0;

        /// <summary>
        /// Assigning null stores 0, and the field starts as a double, so the getter never returns
        /// null; assigning 2.5 keeps 2.5.
        /// </summary>
        public double? SurchargePercentage
        {
            get
            {
                return _SurchargePercentage;
            }

            set
            {
                if (value == null)
                {
                    _SurchargePercentage = 0;
                }
                else
                {
                    _SurchargePercentage = value;
                }
            }
        }

        /// <summary>
        /// Same null-to-zero rule as SurchargePercentage, starting at 0.
        /// </summary>
        public double? SurchargeAmount
        {
            get
            {
                return _SurchargeAmount;
            }

            set
            {
                if (value == null)
                {
                    _SurchargeAmount = 0;
                }
                else
                {
                    _SurchargeAmount = value;
                }
            }
        }

        public string CardType { get; set; }

        public token ApplePayToken { get; set; }

    }
}
