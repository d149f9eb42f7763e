/*
 * Holds one recurring charge schedule row with dates, type, amount and customer contact and
 * address fields.
 */
namespace ECommerce.Entities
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
        /// NextTransctiondate is a string, unlike the nullable DateTime Startdate and Enddate, so
        /// comparing it with them needs parsing first.
        /// </summary>
        public string NextTransctiondate { get; set; }
    }
}
