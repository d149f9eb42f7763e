/*
 * Maps function names to fixed codes; the values are explicit, so members can be reordered without
 * renumbering, and gaps such as 106, 109 and 111 have no member, so Enum.IsDefined returns false
 * for them.
 */
namespace WCFRetailApi.Utility
{
    public enum EncodedFunction
    {
        Authentication = 101,

        SendTransaction = 102,

        Registration = 103,

        GetRequest = 104,

        GetResponse = 105,

        ResetPassword = 107,

        SearchMerchant = 108,

        Update = 110,

        ReportQuery = 112,

        /// <summary>
        /// LogOut and SendTransactionWithTip sit in a separate 2xx range from the 1xx codes above.
        /// </summary>
        LogOut = 201,

        SendTransactionWithTip = 202
    }
}
