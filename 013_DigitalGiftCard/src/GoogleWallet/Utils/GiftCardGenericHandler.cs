using System;

namespace GoogleWallet.Utils
{
    public class GiftCardGenericHandler
    {
        /// <summary>
        /// Converts a UTC time into the named time zone (a TimeZoneInfo id such as "Eastern
        /// Standard Time"). An unknown or empty zone name gives the time back unchanged.
        /// </summary>
        public static DateTime ConvertTimeZone(DateTime UTCDateTime, string TimeZoneName)
        {
            try
            {
                TimeZoneInfo zoneinfo = TimeZoneInfo.FindSystemTimeZoneById(TimeZoneName);
                return TimeZoneInfo.ConvertTimeFromUtc(UTCDateTime, zoneinfo);
            }
            catch
            {
                return UTCDateTime;
            }
        }
    }
}
