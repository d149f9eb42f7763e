/*
 * Holds shared string values for the gateway: a check on debit-network codes, the reply string for
 * a gateway decline, log-message prefixes, user-facing error texts, and application-type names.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ElvaDor
{
    /// <summary>
    /// The members are public static fields, not constants or readonly, so any assignment changes
    /// the value seen by every later reader.
    /// </summary>
    public static class WCFStaticValue
    {
        /// <summary>
        /// Builds the list on every call and matches exact strings. Only the five listed
        /// two-character codes return true; "2", " 02" and null all return false.
        /// </summary>
        public static bool IfDebitNetwork(string bit)
        {
            List<string> DebitCheck = new List<string> { "02", "03", "05", "07", "14" };

            if (DebitCheck.Contains(bit)) return true;
            else return false;
        }

        /// <summary>
        /// An ampersand-separated key=value reply with R02 left empty;
        /// GiftCardRedemptionTransaction returns it on any failure.
        /// </summary>
        public static string TransactionDeclinedByGateway = "R00=05&R01=Transaction Declined by Gateway.&R02=";

        //ReturnErrorMessage and Ignore internal error message constants
        public static string EMVRetailInnerException = "EMVRetail Inner Exception : ";
        public static string EMVRetailExceptionMessage = "EMVRetail Exception Message : ";
        public static string EMVRestaurantInnerException = "EMVRestaurant Inner Exception : ";
        public static string EMVRestaurantExceptionMessage = "EMVRestaurant Exception Message : ";
        public static string EMVTalrivikInnerException = "EMVTalrivik Inner Exception : ";
        public static string EMVTalrivikExceptionMessage = "EMVTalrivik Exception Message : ";
        //ReturnErrorMessage and Ignore internal error message constants
        public static string RetailInnerException = "Retail Inner Exception : ";
        /// <summary>
        /// Each prefix ends with a space, colon and space, so exception text can be appended
        /// directly after it.
        /// </summary>
        public static string RetailExceptionMessage = "Retail Exception Message : ";
        public static string RestaurantInnerException = "Restaurant Inner Exception : ";
        public static string RestaurantExceptionMessage = "Restaurant Exception Message : ";
        public static string TalrivikInnerException = "Talrivik Inner Exception : ";
        public static string TalrivikExceptionMessage = "Talrivik Exception Message : ";
        //ReturnErrorMessage and Ignore internal error message constants
        public static string TokenUsedCreateTokenFirst = "Token has been used! Please create a token first.";
        public static string AuthenticationFailedProvideValidToken = "Authentication failed! Please provide a valid token.";
        //ReturnErrorMessage and Ignore internal error message constants
        public static string TransactionDeclinedByGatewayMessage = "Transaction Declined by Gateway.";
        public static string ScheduledDeclinedByGateway = "Scheduled Declined by Gateway.";

        //RequestTransactionType
        public static string RefundRequest = "3";

        //ApplicationType
        public static string Retail = "Retail";
        /// <summary>
        /// The same value as the literal that CalculateTotalTalriVik passes to GetUserID.
        /// </summary>
        public static string TalriVik = "TalriVik";
        /// <summary>
        /// The field is named Rest but holds "Restaurant".
        /// </summary>
        public static string Rest = "Restaurant";
        public static string Ecom = "Ecom";
        public static string GiactInnerException = "Giact Inner Exception : ";

    }
}
