/*
 * Defines the log-level strings ERROR, INFO and DEBUG as shared constants.
 */
using System.Web;

namespace DraviVex.Utility
{
    public static class SendTwilioStaticValue
    {
        public const string ERROR = "ERROR";
        public const string INFO = "INFO";
        public const string DEBUG = "DEBUG";
    }
}
