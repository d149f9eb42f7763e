
/*
 * Plain settable properties for a user, account and routing numbers, transaction and account
 * types, an amount and an app name. No value is checked.
 */
namespace MobileApp.Model
{
   public class MobileACHRequest
    {
        public int UserId { get; set; }
        public string AccountNumber { get; set; }
        public string RoutingNumber { get; set; }
        public bool IsSubUser { get; set; }
        public string LoggedInUserName { get; set; }
        public string TransactionType { get; set; }
        public string AccountType { get; set; }
        /// <summary>
        /// Amount is a double, not a decimal as in MRDCDetailRequest.
        /// </summary>
        public double Amount { get; set; }
        public string AppName { get; set; }
        public int ParentUserId { get; set; }
    }
}
