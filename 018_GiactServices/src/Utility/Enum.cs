/*
 * Nested response-code enum; members after Pass take implicit values 1 through 4.
 */
using System;

namespace GiactServices.Utility
{
    public class Enum
    {
        public enum GiactResponseCode
        {
            Pass = 0,
            _1111,
            _2222,
            _3333,
            _5555
        }
    }
}
