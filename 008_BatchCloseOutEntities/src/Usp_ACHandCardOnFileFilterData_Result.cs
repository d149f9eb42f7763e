/*
 * Holds one recurring payment row with card fields, ACH account and routing fields, schedule
 * dates, amounts and taxes, payer data and recurrence settings.
 */
using System;

namespace BatchCloseOut.Entities;

public partial class Usp_ACHandCardOnFileFilterData_Result
{
    public int RecurringID { get; set; }
    /// <summary>
    /// CofID is nullable, while RecurringID and UserId are non-null ints.
    /// </summary>
    public Nullable<int> CofID { get; set; }
    public int UserId { get; set; }
    public Nullable<System.DateTime> StartDate { get; set; }
    public Nullable<System.DateTime> EndDate { get; set; }
    public Nullable<System.DateTime> NextTransactionDate { get; set; }
    public string RecurringType { get; set; }
    public string TransactionType { get; set; }
    public string MessageType { get; set; }
    /// <summary>
    /// All money fields here are nullable decimals, so a null total is different from zero.
    /// </summary>
    public Nullable<decimal> StateTax { get; set; }
    public Nullable<decimal> MunicipalTax { get; set; }
    public Nullable<decimal> TotalTaxAmount { get; set; }
    public Nullable<decimal> TransactionAmount { get; set; }
    public Nullable<decimal> TotalAmount { get; set; }
    public Nullable<bool> GenerateIVULotto { get; set; }
    public Nullable<bool> IsRecurring { get; set; }
    public string PrimaryAccount { get; set; }
    public string CardExpiry { get; set; }
    public Nullable<bool> IsActive { get; set; }
    public string Description { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string StreetAddress { get; set; }
    public string ZipCode { get; set; }
    public string EmailId { get; set; }
    /// <summary>
    /// RecurringDuration is a nullable int read together with the string RecurringEndType, and the
    /// class does not check one against the other.
    /// </summary>
    public Nullable<int> RecurringDuration { get; set; }
    public string RecurringEndType { get; set; }
    /// <summary>
    /// IsBusiness is a plain bool and defaults to false.
    /// </summary>
    public bool IsBusiness { get; set; }
    public string AcountNumber { get; set; }
    public string RoutingNumber { get; set; }
    public string PaymentMethod { get; set; }
    public Nullable<System.DateTime> ExecuteOn { get; set; }
}
