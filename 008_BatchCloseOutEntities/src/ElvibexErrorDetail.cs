using System;

namespace BatchCloseOut.Entities
{
    /// <summary>
    /// Description: Class to hold the details of Elvibex error.
    /// </summary>
    public class ElvibexErrorDetail
    {
        /// <summary>
        /// A nullable user id allows errors with no user.
        /// </summary>
        public int id { get; set; }

        public int? userid { get; set; }

        public string ErrorMessage { get; set; }

        public string ErrorCode { get; set; }

        public string TransactionType { get; set; }

        /// <summary>
        /// Nullable&lt;DateTime&gt;, the same as DateTime?.
        /// </summary>
        public Nullable<System.DateTime> CreatedOn { get; set; }
    }
}
