/*
 * Holds one account's password, salt, token and confirmation data, keyed by UserId.
 * PasswordFailuresSinceLastSuccess is non-nullable, so it reads 0 when not set.
 */
namespace BatchCloseOut.Entities
{
using System;

public class webpages_Membership
{
    public int UserId { get; set; }

    public DateTime? CreateDate { get; set; }

    public string ConfirmationToken { get; set; }

    public bool? IsConfirmed { get; set; }

    public DateTime? LastPasswordFailureDate { get; set; }

    public int PasswordFailuresSinceLastSuccess { get; set; }

    public string Password { get; set; }

    public DateTime? PasswordChangedDate { get; set; }

    public string PasswordSalt { get; set; }

    public string PasswordVerificationToken { get; set; }

    public DateTime? PasswordVerificationTokenExpirationDate { get; set; }
}
}
