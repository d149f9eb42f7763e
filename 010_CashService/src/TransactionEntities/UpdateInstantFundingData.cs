/*
 * Declares a class with no members, so instances carry no data.
 */
namespace CashService.TransactionEntities
{
    public class UpdateInstantFundingData
    {
    }
}
