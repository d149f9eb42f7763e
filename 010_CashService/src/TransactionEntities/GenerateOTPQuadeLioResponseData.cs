/*
 * Result of a one-time code request: a success flag, code and creation date as strings, plus
 * contact details.
 */
using System.Web;

namespace CashService.TransactionEntities
{
    public class GenerateOTPQuadeLioResponseData
    {
        public bool IsOTPGenerated { get; set; }
        public string Otp { get; set; }
        public string CreatedDate { get; set; }


        public string Email { get; set; }
        public string PhoneNumber { get; set; }

        
    }
}
