/*
 * Carries one stored wallet record with card, contact and audit fields, keyed by the int WOFId, as
 * auto-properties with no logic.
 */
namespace BatchCloseOut.Entities { 
using System;

public class WalletOnFileInfo
{
    public int WOFId { get; set; }

    public string WalletType { get; set; }

    /// <summary>
    /// TransactionID is a string here, unlike the int TransactionID of the transaction view
    /// classes, so matching the two requires a conversion.
    /// </summary>
    public string TransactionID { get; set; }

    public int UserId { get; set; }

    public int? CustomerID { get; set; }

    public string MerchantId { get; set; }

    public string TerminalId { get; set; }

    public string FirstName { get; set; }

    public string LastName { get; set; }

    public string EmailId { get; set; }

    public string MobileNumber { get; set; }

    public string ShippingAddress { get; set; }

    public string ZipCode { get; set; }

    public string CardType { get; set; }

    public string PrimaryAccountNumber { get; set; }

    public string CardNumber { get; set; }

    public string CVV { get; set; }

    public string CardExpiryDate { get; set; }

    public int? CreatedBY { get; set; }

    public DateTime? CreatedDate { get; set; }

    public int? ModifiedBy { get; set; }

    public DateTime? ModifiedDate { get; set; }

    /// <summary>
    /// IsActive is bool? and may be null, while IsDeleted is plain bool and defaults to false.
    /// </summary>
    public bool? IsActive { get; set; }

    public bool IsDeleted { get; set; }
}
}
