namespace QuickBooksOnline.Utility
{
    /// <summary>
    /// Holds the API minor version and the status codes returned by the sync call, which callers
    /// compare against.
    /// </summary>
    public class Constant
    {
        /// <summary>
        /// For Initialize Quick book Api Version
        /// </summary>
        public static string QuickBookVersion = "47";
        /// <summary>
        /// For Successful status code and message
        /// </summary>
        public static string Success = "00"; public static string SuccessMessage = "Successful";
        /// <summary>
        /// For Error status code and message
        /// </summary>
        public static string Error = "03";
    }
}
