/*
 * Logs one error with its message, code, transaction type and creation time, optionally tied to a
 * user.
 */
using System;
using System.Web;

namespace MobileApp.DAL
{
    public class ElvibexErrorDetails
    {
        public int id { get; set; }
        public Nullable<int> userid { get; set; }
        public string ErrorMessage { get; set; }
        public string ErrorCode { get; set; }
        public string TransactionType { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }

    }
}
