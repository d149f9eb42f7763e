/*
 * Gathers shared string values used for comparisons and labels: status codes, payment and tender
 * names, hex tag identifiers, log levels, card prefix digits with their labels, message channel
 * names, XML names and single-letter indicators. Most members are static fields read at run time.
 * The members marked const are fixed at compile time and copied into the code that uses them.
 * Several names share one value or differ only by case, so use the one whose exact text the
 * comparison needs.
 */
using System;

namespace TwilioMessageServices.Model
{
    public class StaticValue
    {
        /// <summary>
        /// Codes are text with a leading zero, so compare them as strings; parsing them to numbers
        /// would make "00" and "0" equal.
        /// </summary>
        public static String statusCodeFailed = "03";
        public static String statusCodeSuccess = "00";
        public static String GiftCard = "GiftCard";
        public static String GiftCardString = "Gift Card";
        /// <summary>
        /// creditcard, CreditCard and CreditCardC differ only in case or name, and CreditCard and
        /// CreditCardC hold identical text; an ordinal comparison treats "creditcard" and
        /// "CreditCard" as different, as it does Ach and ach.
        /// </summary>
        public static String creditcard = "creditcard";
        public static String CreditCard = "CreditCard";
        public static String Credit = "Credit";
        public static String Debit = "Debit";
        public static String Ach = "Ach";
        public static String ach = "ach";
        public static String cancelled = "Cancelled";
        public static String Void = "Void";
        public static String Refund = "Refund";
        public static String Invoice = "Invoice";
        public static String CreditCardC = "CreditCard";
        /// <summary>
        /// One-letter codes; their meaning is decided by the code that compares against them.
        /// </summary>
        public static String CalculationType_A = "A";
        public static String CalculationType_P = "P";
        public static String Advance = "Advance";
        public static String approval = "approval";

        /// <summary>
        /// Hex tag identifiers kept as strings, each field named after its own text; tag9C uses the
        /// alias string, which is the same type as String.
        /// </summary>
        public static String tag57 = "57";
        public static String tag9F6B = "9F6B";
        public static String tag82 = "82";
        public static String tag95 = "95";
        public static String tag9A = "9A";
        public static string tag9C = "9C";
        public static String tag5F24 = "5F24";
        public static String tag5F2A = "5F2A";
        public static String tag5F34 = "5F34";
        public static String tag9F02 = "9F02";
        public static String tag9F03 = "9F03";
        public static String tag9F09 = "9F09";
        public static String tag9F1A = "9F1A";
        public static String tag9F1E = "9F1E";
        public static String tag9F26 = "9F26";
        public static String tag9F27 = "9F27";
        public static String tag9F33 = "9F33";
        public static String tag9F34 = "9F34";
        public static String tag9F35 = "9F35";
        public static String tag9F36 = "9F36";
        public static String tag9F37 = "9F37";
        public static String tag9F39 = "9F39";
        public static String tag9F41 = "9F41";
        public static String tag84 = "84";
        public static String tag9F10 = "9F10";
        public static String tag9F6E = "9F6E";
        public static String tag9F07 = "9F07";
        public static String tag9F06 = "9F06";
        public static String tag4F = "4F";
        public static String tag9F0D = "9F0D";
        public static String tag9F0F = "9F0F";
        public static String tag9F12 = "9F12";
        public static String tag9F53 = "9F53";
        public static String tag9F0E = "9F0E";
        public static String tag5A = "5A";
        public static String tag8E = "8E";
        public static String tag9B = "9B";
        public static String tag50 = "50";
        public static String tag9F08 = "9F08";
        public static String tag9F01 = "9F01";
        public static String tag9F15 = "9F15";
        public static String tag9F1C = "9F1C";
        public static String tag9F6D = "9F6D";
        public static String tag56 = "56";
        public static String tag9F11 = "9F11";
        public static String tag9F7C = "9F7C";
        public static String tag5F20 = "5F20";
        public static String tag9F66 = "9F66";
        public static String tag9F21 = "9F21";
        public static String tag9F6C = "9F6C";
        public static String tagDF35 = "DF35";
        public static String tag9F24 = "9F24";
        public static String tag9F16 = "9F16";
        public static String tag9F4E = "9F4E";
        public static String tag5F25 = "5F25";
        public static String tag9F40 = "9F40";
        public static String tag5F30 = "5F30";
        public static String tag5F28 = "5F28";
        public static String tag9F4C = "9F4C";
        public static String tag8C = "8C";

        /// <summary>
        /// const rather than static, so the value is inlined into each caller at compile time and
        /// changing it requires the callers to be rebuilt.
        /// </summary>
        public const String ERROR = "ERROR";
        public const String INFO = "INFO";
        public const String DEBUG = "DEBUG";
        
        /// <summary>
        /// Each Start_ value is a single leading character paired by name with a Start_ label
        /// below, e.g. Start_MCCardValue "5" with Start_MCCardString "MC".
        /// </summary>
        public static String Start_VICardValue = "4";
        public static String Start_MCCardValue = "5";
        public static String Start_ElvibexCardValue = "3";
        public static String Start_DICardValue = "6";

        public static String Start_VICardString = "VI";
        public static String Start_MCCardString = "MC";
        public static String Start_ElvibexCardString = "Elvibex";
        public static String Start_DICardString = "DI";
        /// <summary>
        /// itemTagXML, keyAttributeXML and valueAttributeXML give XML element and attribute names
        /// as text, and XML matches names case-sensitively.
        /// </summary>
        public static String itemTagXML = "item";
        public static String Sms = "sms";
        public static String Email = "email";
        public static String Both = "both";
        public static String invoice = "invoice";
        public static String mx = "mx";
        /// <summary>
        /// Holds a method name as text, so renaming a method of that name does not update this
        /// string.
        /// </summary>
        public static String GenerateResponseMethodName = "GenerateResponse";
        public static String keyAttributeXML = "key";
        public static String valueAttributeXML = "value";
        
       
        /// <summary>
        /// Single-letter indicator values, one field per letter, each named after the letter it
        /// holds.
        /// </summary>
        public static String cardIndicatior_C = "C";
        public static String cardIndicatior_E = "E";
        public static String cardIndicatior_H = "H";
        public static String cardIndicatior_J = "J";
        public static String cardIndicatior_K = "K";
        public static String cardIndicatior_L = "L";
        public static String cardIndicatior_M = "M";
        public static String cardIndicatior_N = "N";
        public static String cardIndicatior_O = "O";
        public static String cardIndicatior_P = "P";
        public static String cardIndicatior_R = "R";
        public static String cardIndicatior_S = "S";
        public static String cardIndicatior_X = "X";
        /// <summary>
        /// Also const, so compiled into callers like the log-level names.
        /// </summary>
        public const String EncryptSalt = "ENCRYPT_SALT_PLACEHOLDER";
        public const String EncryptKey = "ENCRYPT_KEY_PLACEHOLDER";
         
    }
}
