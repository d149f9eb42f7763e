using CashService.TransactionEntities;
using CashService.Utility;
using Newtonsoft.Json;

namespace CashService.Business
{
    public class Constants
    {
        public enum Update : int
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
        public enum MercchantUpdate : int
        {
            Error = 0,
            Success = 1,
            Register = 2,
            Update = 3
        }

        /// <summary>
        /// Represents the maximum random value
        /// </summary>
        public const int maxValueRandomValue = 45435423;

        /// <summary>
        /// Reprents minimum value for the other random code prefixes
        /// </summary>
        public const int miniMumValue = 1336335;

        /// <summary>
        /// Value used to add on the mid code to get virtual merchant key
        /// </summary>
        public const int precessorValue = 126;
    }

}
