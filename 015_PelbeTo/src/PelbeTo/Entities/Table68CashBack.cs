/*
 * Describes one cashback table entry as strings. The table ID, version, eight-group filler,
 * account count, account type, amount type, currency code and sign are constants exposed through
 * read-only properties, so every instance reports the same values. Only the balance-info
 * capability, the partial-auth capability and the amount can be set, and these changes stay on
 * that instance.
 */
using System;

namespace PelbeTo.Entities
{
  public  class Table68Cashback
  {
      private const string tblId = "|36|38";
      private const string version = "|32";
      private string defaultBalInfoCapability = "|31";
      /// <summary>
      /// Both capability defaults are "|31", the same text as
      /// ParadigmStaticValue.EnablePartialAuth; "|30" is ParadigmStaticValue.DisablePartialAuth.
      /// </summary>
      private string defaultPartialAuthAppCapability = "|31";
      private const string filler8Space = "|20|20|20|20|20|20|20|20";
      private const string numberofAccount = "1";
      private const string accountType = "30";
      private const string amountType = "40";
      private const string currencyCode = "840";
      private const string signAmount = "D";
      /// <summary>
      /// Has no default, so Amount returns null until a caller sets it.
      /// </summary>
      private string amount;
      
      
      public string TableID { get { return tblId; } }
      public string Version { get { return version; } }
      public string BalanceInfoCapability { get { return defaultBalInfoCapability; } set { defaultBalInfoCapability = value; } }
      public string PartialAuthApprovalCapability { get { return defaultPartialAuthAppCapability; } set { defaultPartialAuthAppCapability = value; } }
      public string Filer8Space { get { return filler8Space; } }
      public string NumberOfAccount { get { return numberofAccount; } }
      public string AccountType { get { return accountType; } }
      public string AmountType { get { return amountType; } }
      public string CurrencyCode { get { return currencyCode; } }
      public string SignAmount { get { return signAmount; } }
      public string Amount { get { return amount; } set { amount = value; } }
     
  }
}
