/*
 * Holds shared constant-like values as public static fields. These fields are writable, so any
 * code can change them for the whole process. Two response classes sit outside any namespace.
 */
namespace ZendeskApp.Utility
{
    public class ParadigmStaticValue
    {
        public static char splitand = '&';
        public static string ResponseTag0 = "R00=";
        public static string ResponseTag1 = "R01=";
        public static string SuccessResponse = "00";
        public static string FailureResponse = "03";
        public static string ApprovedMessage = "We will call you back shortly.";
        public static string DeclinedMessage = "Something went wrong";
        public static string SuccessMessage = "We will call you back shortly";
        public static string PhoneNumberValidation = "Invalid Phone Number";
        /// <summary>
        /// GenericHandler.GetResourceValue uses these three names to find item elements whose key
        /// attribute matches case-insensitively, then reads their value attribute.
        /// </summary>
        public static string itemTagXML = "item";
        public static string keyAttributeXML = "key";
        public static string valueAttributeXML = "value";

    }
}

public class ResponsePhonenumber
{
    public string phone_number { get; set; }

}

public class ResponseFromZendesk
{
    public string Status { get; set; }
    public int statuscode { get; set; }

    public int TicketId { get; set; }
}
