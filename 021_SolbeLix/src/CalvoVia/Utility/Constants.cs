/*
 * Holds three integer constants and two numbered enums, one for grid and record actions and one
 * for merchant-update outcomes. Update starts at 1 with Edit, and MercchantUpdate starts at 0 with
 * Error.
 */
namespace CalvoVia.Utility
{
    public class Constants
    {
        public const int maxValueRandomValue = 45435423;
        public const int miniMumValue = 1336335;
        public const int precessorValue = 126;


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
            Error = 0,
            Success = 1,
            Register = 2,
            Update = 3
        }

    }
}
