/*
 * Declares no members, so an instance carries no data.
 */
namespace CashService.TransactionEntities
{
    public class InstantFundResponseData
    {
    }
}
