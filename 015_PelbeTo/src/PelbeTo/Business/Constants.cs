/*
 * Declares two enums for merchant registration outcomes and record actions, plus three integer
 * constants, inside Constants; it has no logic.
 */
using System;
using System.Web;
namespace PelbeTo.Business
{
    public class Constants
    {
        #region Enum
        //Merchant Registration
        public enum MercchantUpdate
        {
            Error,
            Success,
            Register,
            Update
        }


        public enum Update
        {
            /// <summary>
            /// Numbering starts at 1, so a default value of 0 matches no named member.
            /// </summary>
            Edit = 1,
            Update = 2,
            Delete = 3,
            Search = 4,
            GridBind = 5,
            Bind = 6,
            CheckMID = 7,
            DeActive = 8
        }
        //Limit Numerator
        public const int maxValueRandomValue = 45435423;

        //Minimum Value
        public const int miniMumValue = 1336335;

        //Pre Value
        public const int precessorValue = 126;

        #endregion Enum

    }
}
