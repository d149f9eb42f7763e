/*
 * Holds one row of per-user settings and permission flags, keyed by Id and Userid, with a link to
 * a UserDetails1 object. Apart from IsAutoTime, every flag is a nullable bool, so each one has
 * three states and callers must decide what null means.
 */
using System;

namespace BatchCloseOut.Entities;

public partial class UserPermission1
{
    public int Id { get; set; }
    /// <summary>
    /// Userid is a non-null int and defaults to 0 on a new instance.
    /// </summary>
    public int Userid { get; set; }
    public Nullable<bool> IsActive { get; set; }
    public Nullable<bool> IsAdmin { get; set; }
    public Nullable<bool> IsAllowLotoGeneration { get; set; }
    public Nullable<bool> IsAlreadyActivated { get; set; }
    public Nullable<bool> IsAutoHost { get; set; }
    /// <summary>
    /// IsAutoTime holds a nullable TimeSpan, not a flag like the other Is members.
    /// </summary>
    public Nullable<System.TimeSpan> IsAutoTime { get; set; }
    public Nullable<bool> IsBelviriaGo { get; set; }
    public Nullable<bool> IsBarred { get; set; }
    public Nullable<bool> IsCollectTips { get; set; }
    public Nullable<bool> IsDeleted { get; set; }
    public Nullable<bool> IsDevicePINVerified { get; set; }
    public Nullable<bool> IsDeviceVerified { get; set; }
    public Nullable<bool> IsEmailAdded { get; set; }
    public Nullable<bool> IsEmployee { get; set; }
    public Nullable<bool> IsEnableFeedback { get; set; }
    public Nullable<bool> IsEnableInvoiceNumber { get; set; }
    public Nullable<bool> IsFirstTimeLogin { get; set; }
    public Nullable<bool> IsNotification { get; set; }
    public Nullable<bool> IsOptBlue { get; set; }
    public Nullable<bool> IsOTPVerified { get; set; }
    public Nullable<bool> IsPartialAuth { get; set; }
    public Nullable<bool> IsPending { get; set; }
    public Nullable<bool> IsPhoneAdded { get; set; }
    public Nullable<bool> IsPinGenerate { get; set; }
    public Nullable<bool> IsReducedStateTax { get; set; }
    public Nullable<bool> IsRoundedTip { get; set; }
    public Nullable<bool> IsServiceTax { get; set; }
    public Nullable<bool> IsSplitingTax { get; set; }
    public Nullable<bool> IsTaxAutoCalculate { get; set; }
    public Nullable<bool> IsTaxesEnables { get; set; }
    /// <summary>
    /// The Can flags hold add, delete, reset-password, update and view rights as separate nullable
    /// bools.
    /// </summary>
    public Nullable<bool> CanAdd { get; set; }
    public Nullable<bool> CanDelete { get; set; }
    public Nullable<bool> CanResetPassword { get; set; }
    public Nullable<bool> CanUpdate { get; set; }
    public Nullable<bool> CanView { get; set; }

    /// <summary>
    /// This class never sets the link, so it stays null until code assigns it.
    /// </summary>
    public virtual UserDetails1 UserDetails1 { get; set; }
}
