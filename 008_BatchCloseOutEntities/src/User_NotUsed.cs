/*
 * Holds a user account row with merchant and terminal ids, tax settings, token data, image paths
 * and seller numbers, plus navigation collections of ElvibexUserDetails1 and TelnoTorInfo1. The
 * constructor fills every collection with an empty HashSet, so code can add items to a new
 * instance without a null check. Amounts and tax rates are doubles, and some settings are nullable
 * bools while others are plain bools.
 */
using System;
using System.Collections.Generic;

namespace BatchCloseOut.Entities;

public partial class User_NotUsed
{
    /// <summary>
    /// Creates six ElvibexUserDetails1 sets and one TelnoTorInfo1 set. The collection properties
    /// remain settable, so later code can replace a set or set it to null.
    /// </summary>
    public User_NotUsed()
    {
        this.ElvibexUserDetails1 = new HashSet<ElvibexUserDetails1>();
        this.ElvibexUserDetails11 = new HashSet<ElvibexUserDetails1>();
        this.ElvibexUserDetails12 = new HashSet<ElvibexUserDetails1>();
        this.ElvibexUserDetails13 = new HashSet<ElvibexUserDetails1>();
        this.ElvibexUserDetails14 = new HashSet<ElvibexUserDetails1>();
        this.ElvibexUserDetails15 = new HashSet<ElvibexUserDetails1>();
        this.TelnoTorInfo1 = new HashSet<TelnoTorInfo1>();
    }
    public int UserId { get; set; }
    public string UserName { get; set; }
    public string Password { get; set; }
    public string FirstName { get; set; }
    public string MiddleName { get; set; }
    public string LastName { get; set; }
    public string Address { get; set; }
    public string EmailId { get; set; }
    public Nullable<System.DateTime> CreatedOn { get; set; }
    public string CreatedBy { get; set; }
    public Nullable<System.DateTime> ModifiedOn { get; set; }
    public string ModifiedBy { get; set; }
    /// <summary>
    /// The credit and debit merchant and terminal ids are kept as separate string pairs.
    /// </summary>
    public string CreditMerchantID { get; set; }
    public string CreditTerminalID { get; set; }
    public string DebitMerchantID { get; set; }
    public string DebitTerminalID { get; set; }
    public bool IsActive { get; set; }
    public string CustomerNumber { get; set; }
    public string EcomUrl { get; set; }
    public int LaneNumber { get; set; }
    public string MerchantCategoryCode { get; set; }
    public string MerchantZipCode { get; set; }
    public string CountryCode { get; set; }
    public string CurrencyCode { get; set; }
    /// <summary>
    /// SystemTrace and RetrievalRefNo are non-null ints and default to 0 on a new instance.
    /// </summary>
    public int SystemTrace { get; set; }
    public int RetrievalRefNo { get; set; }
    public bool IsAdmin { get; set; }
    public string SellerID { get; set; }
    public Nullable<System.DateTime> PasswordResetOn { get; set; }
    public bool IsTaxesEnables { get; set; }
    /// <summary>
    /// The tax rates are plain doubles, so a value of 0 cannot be told apart from a rate that was
    /// never set.
    /// </summary>
    public double MunicipalTaxs { get; set; }
    public double SaleTax { get; set; }
    public bool IsFirstTimeLogin { get; set; }
    /// <summary>
    /// IsTaxAutoCalculate is a nullable bool, unlike IsTaxesEnables and IsServiceTax beside it.
    /// </summary>
    public Nullable<bool> IsTaxAutoCalculate { get; set; }
    public bool IsServiceTax { get; set; }
    public double ServiceTax { get; set; }
    public bool IsPartialAuth { get; set; }
    public Nullable<bool> IsAllowLotoGeneration { get; set; }
    public Nullable<bool> TokenStatus { get; set; }
    public Nullable<System.DateTime> TokenCreatedDate { get; set; }
    public string Token { get; set; }
    public Nullable<int> CardType { get; set; }
    public Nullable<bool> IsBelviriaGo { get; set; }
    public string PhoneNumber { get; set; }
    public string BackgroundImagePath { get; set; }
    public string LogoImagePath { get; set; }
    public string LocationId { get; set; }
    public Nullable<bool> isAutoHost { get; set; }
    /// <summary>
    /// AutoHostTime is a nullable TimeSpan paired with the nullable isAutoHost flag, and nothing
    /// here keeps the two in step.
    /// </summary>
    public Nullable<System.TimeSpan> AutoHostTime { get; set; }
    public bool IsUnicenta { get; set; }
    /// <summary>
    /// ElvibexMID is a long and SENumber a string, so the two cannot be compared without conversion.
    /// </summary>
    public Nullable<long> ElvibexMID { get; set; }
    public string SENumber { get; set; }
    public Nullable<bool> IsOptBlue { get; set; }

    /// <summary>
    /// Six collections share the type ElvibexUserDetails1 and differ only by name.
    /// </summary>
    public virtual ICollection<ElvibexUserDetails1> ElvibexUserDetails1 { get; set; }
    public virtual ICollection<ElvibexUserDetails1> ElvibexUserDetails11 { get; set; }
    public virtual ICollection<ElvibexUserDetails1> ElvibexUserDetails12 { get; set; }
    public virtual ICollection<ElvibexUserDetails1> ElvibexUserDetails13 { get; set; }
    public virtual ICollection<ElvibexUserDetails1> ElvibexUserDetails14 { get; set; }
    public virtual ICollection<ElvibexUserDetails1> ElvibexUserDetails15 { get; set; }
    public virtual ICollection<TelnoTorInfo1> TelnoTorInfo1 { get; set; }
}
