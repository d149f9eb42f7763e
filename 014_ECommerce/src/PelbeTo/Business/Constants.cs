/*
 * Shared integer constants and two enums, one of merchant update outcomes and one of operation
 * modes, grouped in a class with no methods.
 */
using PelbeTo.Entities;
using PelbeTo.Utility;
using System.Data.SqlClient;


namespace PelbeTo.Business
{
    public class Constants
    {
        public const int maxValueRandomValue = 45435423;
        public const int miniMumValue = 1336335;
        public const int precessorValue = 126;
        public enum MercchantUpdate
        {
            Error = 0,
            Success = 1,
            Register = 2,
            Update = 3
        }
        public enum Update
        {
            /// <summary>
            /// Numbering starts at 1, so the default enum value 0 matches no named member.
            /// </summary>
            Edit=1,
            Update=2,
            Delete=3,
            Search=4,
            GridBind=5,
            Bind=6,
            CheckMID=7,
            DeActive=8

        }
    }


}
