/*
 * Declares SetTransactionList with no members, so it holds no data.
 */
using MobileApp.DAL;

namespace MobileApp.Model.CashTrackingModel
{
    public class SetTransactionList
    {
    }
}
