/*
 * Numeric function codes, 101 to 114 plus 201 and 401, each set explicitly.
 */
namespace ParadigmGateway.Utility
{
    public enum EncodedFunction
    {
        Authentication = 101,
        SendTransaction = 102,
        Registration = 103,
        GetRequest =104,
        GetResponse=105,
        ResetPassword=107,//106 -no service
        SearchMerchant=108,
        Update=110 ,//111-no service
        ReportQuery=112,
        GlobalBin = 113,
        LogOut=201,
        /// <summary>
        /// Listed after LogOut but valued 114; source order is not numeric order.
        /// </summary>
        SystemTraceList=114,
        UpdateCardIndicator=401
    }
}
