/*
 * Merchant found by a search: user ID and name, gateway terminal ID, and state, municipal and
 * reduced state tax settings.
 */
namespace CashService.TransactionEntities
{
    public class MercahntSearch
    {
        public string GatewayTID { get; set; }
        public bool IsReducedStateTax { get; set; }
        public double MunicipleTax { get; set; }
        /// <summary>
        /// ReducedStateTax is decimal while the other two rates are double.
        /// </summary>
        public decimal ReducedStateTax { get; set; }
        public double StateTax { get; set; }
        public int UserId { get; set; }
        public string UserName { get; set; }
    }
}
