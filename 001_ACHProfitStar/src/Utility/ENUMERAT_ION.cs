namespace ACHProfitStar.Utility
{
    /// <summary>
    /// Fixed texts of the ACH ProfitStar jobs: the status and error values that the mobile check
    /// deposit chain (MRDCProfitStar) compares and returns, and the origin and operation type
    /// stored for a recurring sale.
    /// </summary>
    public static class ENUMERAT_ION
    {
        /// <summary>The ResultMessage Authenticate sets when no ProfitStars row exists for the user.</summary>
        public const string UserNotExist = "UserDonotExist";

        /// <summary>The item status description AddItem treats as a saved deposit.</summary>
        public const string AddStatusDescription = "Created";

        /// <summary>The batch status description, and the event description, of a closed batch.</summary>
        public const string UStatusDescription = "Closed";
        public const string Closed = "Closed";

        /// <summary>The batch status stored when the close did not go through.</summary>
        public const string BatchStatus = "Open";

        /// <summary>The failure status code ("00" marks success).</summary>
        public const string ErrorStatus = "03";

        public const string AddItemError = "Unable to add the check item to the batch";
        public const string BatchError = "Unable to create the deposit batch";
        public const string LocationError = "Unable to get the deposit location";
        public const string ServiceError = "Mobile deposit service error";

        public const string PaymentOrigin = "Internet";
        public const string OperationType = "Sale";
    }
}
