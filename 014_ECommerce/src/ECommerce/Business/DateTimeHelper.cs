/*
 * Converts a DateTime to whole seconds since 1970-01-01 UTC.
 */
namespace ECommerce.Business
{
    using System;

    public static class DateTimeHelper
        {
            public static long ToUnixTime(DateTime date)
            {
                DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                // Subtraction ignores Kind, so a local time is counted as if it were UTC;
                // Convert.ToInt64 rounds to the nearest even value, so 1.5 s becomes 2.
                return Convert.ToInt64((date - epoch).TotalSeconds);
            }
        }
}
