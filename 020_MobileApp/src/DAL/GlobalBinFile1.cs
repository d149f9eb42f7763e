namespace MobileApp.DAL
{
    /// <summary>
    ///     Defines Entity Frameworks version of the GlobalBinFile1 class
    /// </summary>
    public class GlobalBinFile1
    {
        /// <summary>
        /// Property countryCode
        /// </summary>
        public string countryCode { get; set; }

        /// <summary>
        /// Property sixDigitLowBin
        /// </summary>
        public string sixDigitLowBin { get; set; }

        /// <summary>
        /// Property sixDigitHighBin
        /// </summary>
        public string sixDigitHighBin { get; set; }

        /// <summary>
        /// Property Id
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Property JsonStr
        /// </summary>
        public string JsonStr { get; set; }
    }
}
