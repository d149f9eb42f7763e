/*
 * Row shape of the USP_InsertReoccurringType stored procedure result: Entity Framework fills each
 * property from the result column of the same name, and a property stays null when its column is
 * null or absent from the row.
 */
namespace ECommerce.Entities
{
    using System;
    
    public partial class USP_InsertReoccurringType_Result
    {
        public int UserID { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string SEC_CODE { get; set; }
        public string FIRST_NAME { get; set; }
        public string LAST_NAME { get; set; }
        public string ADDRESS1 { get; set; }
        public string CITY { get; set; }
        public string STATE { get; set; }
        public string ZIP { get; set; }
        public string PHONE_NUMBER { get; set; }
        public string ACCOUNT_TYPE { get; set; }
        public string IDENTIFIER { get; set; }
        public string ACCOUNT_NUMBER { get; set; }
        /// <summary>
        /// Nullable, so a row whose AMOUNT column is null can still be read; reading Value on it
        /// then throws InvalidOperationException.
        /// </summary>
        public Nullable<decimal> AMOUNT { get; set; }
        public Nullable<bool> IsRecurring { get; set; }
        public string RecurringType { get; set; }
        /// <summary>
        /// Date and Enddate are both nullable, so a row can carry a start without an end date.
        /// </summary>
        public Nullable<System.DateTime> Date { get; set; }
        public Nullable<System.DateTime> Enddate { get; set; }
        public string ROUTINGNUMBER { get; set; }
        public string CHECK_NUMBER { get; set; }
        public string address2 { get; set; }
        public string DL_NUMBER { get; set; }
        public string COMPANY_NAME { get; set; }
        public string COURTESY_CARD_ID { get; set; }
        public Nullable<System.DateTime> Executiondate { get; set; }
        /// <summary>
        /// The name is kept as written, because the column mapping matches on it.
        /// </summary>
        public Nullable<int> AcH_userId { get; set; }
        public string CustomerFirstName { get; set; }
        public string CustomerLastName { get; set; }
        public string EmailId { get; set; }
        public string Invoice { get; set; }
        public string Description { get; set; }
    }
}
