/*
 * Shares fixed strings through public static fields: two status codes, payment and status words,
 * XML tag and attribute names, and one method name.
 */
namespace DraviVex.Utility
{
    /// <summary>
    /// Fixed values of the Ixdara invoice code (the same values as TwilioMessageServices.Model.StaticValue).
    /// </summary>
    public static class IxdaRaMobileAppStaticValue
    {
        /// <summary>
        /// The codes are two-character strings, so "0" or "3" never equals these values.
        /// </summary>
        public static string statusCodeFailed = "03";
        public static string statusCodeSuccess = "00";
        /// <summary>
        /// Casing varies (approval is lower-case, Cancelled is capitalised), so an exact comparison
        /// must use these fields rather than retyped literals.
        /// </summary>
        public static string approval = "approval";
        public static string CreditCard = "CreditCard";
        public static string Credit = "Credit";
        public static string cancelled = "Cancelled";
        public static string Void = "Void";
        public static string Refund = "Refund";
        public static string invoice = "invoice";
        public static string itemTagXML = "item";
        public static string keyAttributeXML = "key";
        public static string valueAttributeXML = "value";
        public static string GenerateResponseMethodName = "GenerateResponse";
    }
}
