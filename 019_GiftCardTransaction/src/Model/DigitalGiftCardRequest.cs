/*
 * Carries one digital gift card request between layers: the card's number, QR code and PIN,
 * merchant and terminal ids, contact details, amount and offer settings. It has no logic, and
 * unset members keep null, 0 or false except where an initializer below gives a value.
 */
using GiftCardTransaction.TransactionEntities.Request_Response;
using System;

namespace GiftCardTransaction.Model
{
    public class DigitalGiftCardRequest
    {
        /// <summary>
        /// ID and the Id property further down are two separate properties that differ only in
        /// case, so setting one leaves the other unchanged.
        /// </summary>
        public int ID { get; set; }
        public string GiftCardNumber  { get; set; }
        public string QRCode { get; set; }
        public string PinNumber { get; set; }
        public string RequestId { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public string MobileNumber { get; set; }
        public string MerchantId { get; set; }
        public string TerminalId { get; set; }
        public string CreatedBy { get; set; }
        public string MerchantType { get; set; }
        /// <summary>
        /// Held as text; nothing here parses it, so a non-numeric value passes through unchecked
        /// until a caller converts it.
        /// </summary>
        public string Amount { get; set; } 
        public string EmailId { get; set; }  
        public int TransactionType { get; set; }  
        public DateTime? CreatedDate { get; set; }

        public string LogoPicture { get; set; }
        public int UserId { get; set; }
        public string LoggedInUserName { get; set; }
        public string SendVia { get; set; }

        public string OrderId { get; set; }
        public string AppName { get; set; }
        public string DeviceType { get; set; }
        public int ParentUserId { get; set; }

        public bool ISPFAC { get; set; }
        public bool IsSocialOffer { get; set; } = false;
        public int GeneratedSocialCards { get; set; } = 0;
        /// <summary>
        /// Nullable, so a missing employee (null) stays distinct from an id of 0.
        /// </summary>
        public int? EmployeeId { get; set; }
        public string AppleNotificationMsg { get; set; }
        public string DBAName { get; set; }
        public string MerchantEmailID { get; set; }

        public string CountryCodeKeyValue { get; set; }

        public bool IsYextOffer { get; set; } = false;

        public int Id { get; set; } = 0;
        /// <summary>
        /// Starts as an empty string rather than null, so reading its Length does not throw.
        /// </summary>
        public string GenerateCode { get; set; } = string.Empty;

        public long OfferId { get; set; }
        public bool IsPercentage { get; set; }
        public string Language { get; set; }
        public string OfferDetails { get; set; }
        public string GiftCardMsg { get; set; }
        public int IsCouponCard { get; set; }
        public bool IsSmsOffer { get; set; } = false;
    }
}
