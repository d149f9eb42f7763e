/*
 * Defines plain data carriers for recurring-billing calls: a set of login and API credentials, a
 * request describing a card charge schedule with billing and a second set of address fields, and a
 * response holding the status, subscription number and messages. None of the classes has logic,
 * validation or defaults beyond those of the property types, so every check on these values must
 * happen in the code that fills or reads them.
 */
using System;

namespace WCFRetailApi.TransactionEntities.Request_Response
{

	public class Credentials
	{
		public Int32 UserID { get; set; }
		public String UserName { get; set; }
		public String Password { get; set; }
        public String MID { get; set; }
        public String API_Key { get; set; }
        public String API_Secret { get; set; }
    }



	public class RecurringApiRequest
    {
        public int UserId { get; set; }
        public bool IsRecurring { get; set; }
        public bool IsInstallment { get; set; }
        public string CardNumber { get; set; }
        public string ExpirationDate { get; set; }
        public decimal Amount { get; set; }
        public string SubscriptionName { get; set; }
        public string Invoice { get; set; }
        public string Description { get; set; }
        public int SubscriptionTypeID { get; set; }
        public int SubscriptionInteval { get; set; }
        /// <summary>
        /// Start and end dates travel as strings; nothing here parses them or fixes their format.
        /// </summary>
        public string SubscriptionStartDate { get; set; }
        public bool OnGoing { get; set; }
        public string SubscriptionEndDate { get; set; }
        /// <summary>
        /// Nullable, like Frequency, AfterEvery, IsCustomSubscription and DateCreated below, so a
        /// value the caller never set stays null instead of becoming 0, false or the minimum date.
        /// </summary>
        public int? EndAfterTime { get; set; }
        public string CustomerID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Company { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string ZIP { get; set; }
        public string Country { get; set; }
        public string Phone { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public string FirstName_S { get; set; }
        public string LastName_S { get; set; }
        public string Company_S { get; set; }
        public string Address_S { get; set; }
        public string City_S { get; set; }
        public string State_S { get; set; }
        public string ZIP_S { get; set; }
        public string Country_S { get; set; }

        public int Id { get; set; }
        public int? Frequency { get; set; }
        public int? AfterEvery { get; set; }
        public bool? IsCustomSubscription { get; set; }
        /// <summary>
        /// The custom month, date, week and day lists are single strings whose separator and
        /// content are not fixed by this class.
        /// </summary>
        public string CustomMonthList { get; set; }
        public string CustomDateList { get; set; }
        public string CustomWeekList { get; set; }
        public string CustomDaysList { get; set; }
        public DateTime? DateCreated { get; set; }
        public int SubscriptionID { get; set; }

    }

    public class RecurringApiResponse
    {
        public string StatusCode { get; set; }
        public int SubscriptionID { get; set; }
        public string CreatedDate { get; set; }
        public string ApprovedOrDeclinedMessage { get; set; }
        public string ErrorMessage { get; set; }
        public string TokenStatus { get; set; }
    }
}
