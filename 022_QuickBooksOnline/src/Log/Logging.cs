/*
 * Log sink for request details and caught exceptions from both layers.
 */
namespace QuickBooksOnline.Log
{
    public class Logging
    {
        public static void WriteLogMessage(string message)
        {
        }
    }
}
