/*
 * Holds one recurring-payment row. Startdate and Enddate are DateTime? and RecurringAmount is
 * decimal?.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class usp_GetCreditCardReoccuringByUserId_Result
    {
        public bool IsRecurring { get; set; }
        public Nullable<System.DateTime> Startdate { get; set; }
        public Nullable<System.DateTime> Enddate { get; set; }
        public int RecurringId { get; set; }
        public string RecurringType { get; set; }
        public Nullable<decimal> RecurringAmount { get; set; }
        public string FirstName { get; set; }
        public string EmailId { get; set; }
        public string CompanyName { get; set; }
        public string Address { get; set; }
        /// <summary>
        /// NextTransctiondate is a string, so comparing it with Startdate or Enddate means parsing
        /// it first.
        /// </summary>
        public string NextTransctiondate { get; set; }
    }
}
