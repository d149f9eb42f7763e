/*
 * Groups operation codes and merchant update results as enums with explicit numbers, along with
 * three integer constants. Because the numbers are set explicitly, they stay fixed if members are
 * reordered.
 */
namespace PelbeTo.Business
{
    public class Constants
    {
        public enum Update
        {
            Edit = 1,
            Update = 2,
            Delete = 3,
            Search = 4,
            GridBind = 5,
            Bind = 6,
            CheckMID = 7,
            DeActive = 8
        }

        public enum MercchantUpdate
        {
            /// <summary>
            /// Error has the value 0, so it is what an unset MercchantUpdate variable holds.
            /// </summary>
            Error = 0,
            Success = 1,
            Register = 2,
            Update = 3
        }

        public const int precessorValue = 126;
        public const int miniMumValue = 1336335;
        public const int maxValueRandomValue = 45435423;
    }
}
