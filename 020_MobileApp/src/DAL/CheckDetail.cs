/*
 * Holds the number and nullable amount of one check, keyed by CheckId and carrying a CashCountId.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class CheckDetail
    {
        public int CheckId { get; set; }
        public int CashCountId { get; set; }
        public string CheckNumber { get; set; }
        public Nullable<double> CheckAmount { get; set; }
    }
}
