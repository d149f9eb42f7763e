/*
 * Holds everything about one digital gift card or offer card: card number, QR code and PIN,
 * merchant and business details, image paths and URLs, balances and offer amounts, time zone,
 * notification texts, coupon and offer flags, and expired-state variants of amount, percentage and
 * background image. Setters normalise input in three ways: null strings become string.Empty, a
 * null PinNumber or UserId becomes 0, and a TimeZoneId of 0 becomes 43. The backing fields are not
 * initialised, so those strings and nullable ints read null until first assigned; only a setter
 * call applies the normalisation. The hand-written decimal and bool setters store the value given,
 * apart from rescaling a zero decimal.
 */
using System.Web;

namespace MobileApp.Model
{
    public class DigitalGiftCardResponseData
    {
        /// <summary>
        /// _GiftCardNumber has no initializer, so a fresh instance returns null here while one that
        /// was assigned null returns ""; a string.IsNullOrEmpty check covers both cases. The same
        /// holds for every other hand-written string in this class.
        /// </summary>
        private string _GiftCardNumber;
        public string GiftCardNumber
        {
            get
            {
                return _GiftCardNumber;
            }
            set
            {
                if (value == null)
                {
                    _GiftCardNumber = string.Empty;
                }
                else
                {
                    _GiftCardNumber = value;
                }
            }
        }

        /// <summary>
        /// QRCode holds whatever string is assigned; no decoding or format check is made.
        /// </summary>
        private string _QRCode;
        public string QRCode
        {
            get
            {
                return _QRCode;
            }
            set
            {
                if (value == null)
                {
                    _QRCode = string.Empty;
                }
                else
                {
                    _QRCode = value;
                }
            }
        }

        /// <summary>
        /// Null becomes 0 on set, but the field starts null, so PinNumber reads null on a new
        /// instance and 0 after a null assignment; after any assignment a real PIN of 0 cannot be
        /// told apart from a missing one.
        /// </summary>
        private int? _PinNumber;
        public int? PinNumber
        {
            get
            {
                return _PinNumber;
            }
            set
            {
                if (value == null)
                {
                    _PinNumber = 0;
                }
                else
                {
                    _PinNumber = value;
                }
            }
        }

        private string _RequestId;
        public string RequestId
        {
            get
            {
                return _RequestId;
            }
            set
            {
                if (value == null)
                {
                    _RequestId = string.Empty;
                }
                else
                {
                    _RequestId = value;
                }
            }
        }


        private string _ObjectId;
        public string ObjectID
        {
            get
            {
                return _ObjectId;
            }
            set
            {
                if (value == null)
                {
                    _ObjectId = string.Empty;
                }
                else
                {
                    _ObjectId = value;
                }
            }
        }

        /// <summary>
        /// Latitude and Longitude are kept as strings, so no numeric range or format is checked; an
        /// assigned "abc" is stored as is.
        /// </summary>
        private string _Latitude;
        public string Latitude
        {
            get
            {
                return _Latitude;
            }
            set
            {
                if (value == null)
                {
                    _Latitude = string.Empty;
                }
                else
                {
                    _Latitude = value;
                }
            }
        }

        private string _Longitude;
        public string Longitude
        {
            get
            {
                return _Longitude;
            }
            set
            {
                if (value == null)
                {
                    _Longitude = string.Empty;
                }
                else
                {
                    _Longitude = value;
                }
            }
        }
        private string _MobileNumber;
        public string MobileNumber
        {
            get
            {
                return _MobileNumber;
            }
            set
            {
                if (value == null)
                {
                    _MobileNumber = string.Empty;
                }
                else
                {
                    _MobileNumber = value;
                }
            }
        }
        private string _MerchantId;
        public string MerchantId
        {
            get
            {
                return _MerchantId;
            }
            set
            {
                if (value == null)
                {
                    _MerchantId = string.Empty;
                }
                else
                {
                    _MerchantId = value;
                }
            }
        }
        private string _MerchantName;

        public string MerchantName
        {
            get
            {
                return _MerchantName;
            }
            set
            {
                if (value == null)
                {
                    _MerchantName = string.Empty;
                }
                else
                {
                    _MerchantName = value;
                }
            }
        }
        private string _CreatedBy;
        public string CreatedBy
        {
            get
            {
                return _CreatedBy;
            }
            set
            {
                if (value == null)
                {
                    _CreatedBy = string.Empty;
                }
                else
                {
                    _CreatedBy = value;
                }
            }
        }
        private string _EmailId;
        public string EmailId
        {
            get
            {
                return _EmailId;
            }
            set
            {
                if (value == null)
                {
                    _EmailId = string.Empty;
                }
                else
                {
                    _EmailId = value;
                }
            }
        }
        private string _LogoImagePath;
        public string LogoImagePath
        {
            get
            {
                return _LogoImagePath;
            }
            set
            {
                if (value == null)
                {
                    _LogoImagePath = string.Empty;
                }
                else
                {
                    _LogoImagePath = value;
                }
            }
        }
        private string _BackgroundImagePath;
        public string BackgroundImagePath
        {
            get
            {
                return _BackgroundImagePath;
            }
            set
            {
                if (value == null)
                {
                    _BackgroundImagePath = string.Empty;
                }
                else
                {
                    _BackgroundImagePath = value;
                }
            }
        }

        /// <summary>
        /// value == 0 is true for any decimal zero, including 0.00m, and that branch stores the
        /// literal 0, which drops the scale: assigning 0.00m and then calling ToString() gives "0"
        /// rather than "0.00". Non-zero values keep their scale, so 5.50m prints "5.50". The same
        /// applies to AvailableBalance2, OfferAmount and ExpiredAssignedAmount.
        /// </summary>
        private decimal _AvailableBalance;
        public decimal AvailableBalance
        {
            get
            {
                return _AvailableBalance;
            }
            set
            {
                if (value == 0)
                {
                    _AvailableBalance = 0;
                }
                else
                {
                    _AvailableBalance = value;
                }
            }
        }
        /// <summary>
        /// Stored independently of AvailableBalance; nothing here keeps the two in step.
        /// </summary>
        private decimal _AvailableBalance2;
        public decimal AvailableBalance2
        {
            get
            {
                return _AvailableBalance2;
            }
            set
            {
                if (value == 0)
                {
                    _AvailableBalance2 = 0;
                }
                else
                {
                    _AvailableBalance2 = value;
                }
            }
        }
        private decimal _OfferAmount;
        public decimal OfferAmount
        {
            get
            {
                return _OfferAmount;
            }
            set
            {
                if (value == 0)
                {
                    _OfferAmount = 0;
                }
                else
                {
                    _OfferAmount = value;
                }
            }
        }
        /// <summary>
        /// Same rule as PinNumber: null assignments store 0, but a new instance reads null until
        /// UserId is set.
        /// </summary>
        private int? _UserId;
        public int? UserId
        {
            get
            {
                return _UserId;
            }
            set
            {
                if (value == null)
                {
                    _UserId = 0;
                }
                else
                {
                    _UserId = value;
                }
            }
        }
        /// <summary>
        /// Stored as one string, with no parsing here.
        /// </summary>
        private string _IndustryTypes;
        public string IndustryTypes
        {
            get
            {
                return _IndustryTypes;
            }
            set
            {
                if (value == null)
                {
                    _IndustryTypes = string.Empty;
                }
                else
                {
                    _IndustryTypes = value;
                }
            }
        }

        private string _TransactionType;

        public string TransactionType
        {
            get
            {
                return _TransactionType;
            }
            set
            {
                if (value == null)
                {
                    _TransactionType = string.Empty;
                }
                else
                {
                    _TransactionType = value;
                }
            }
        }

        /// <summary>
        /// Assigning 0 stores 43, and any other value, negatives included, is kept, so 0 gives 43
        /// and 5 gives 5. The field itself starts at 0, so an instance on which TimeZoneId was
        /// never set reads 0, not 43; only an explicit assignment triggers the substitution.
        /// TimeZoneValue below is stored separately and is not derived from this id.
        /// </summary>
        private int _TimeZoneId;
        public int TimeZoneId
        {
            get
            {
                return _TimeZoneId;
            }
            set
            {
                if (value == 0)
                {
                    _TimeZoneId = 43;
                }
                else
                {
                    _TimeZoneId = value;
                }
            }
        }

        private string _TimeZoneValue;
        public string TimeZoneValue
        {
            get
            {
                return _TimeZoneValue;
            }
            set
            {
                if (value == null)
                {
                    _TimeZoneValue = string.Empty;
                }
                else
                {
                    _TimeZoneValue = value;
                }
            }
        }

        /// <summary>
        /// These three notification strings are auto-properties without the null guard, so they
        /// read null when unset or when assigned null.
        /// </summary>
        public string AppleNotificationMsg { get; set; }
        public string WOMHeader { get; set; }
        public string WOMMessage { get; set; }

        private string _BusinessName;

        public string BusinessName
        {
            get
            {
                return _BusinessName;
            }
            set
            {
                if (value == null)
                {
                    _BusinessName = string.Empty;
                }
                else
                {
                    _BusinessName = value;
                }
            }
        }

        /// <summary>
        /// GiftCardBackGroundImage is a separate auto-property from BackgroundImagePath and
        /// BgImageUrl; setting one does not touch the others, and it has no null guard.
        /// </summary>
        public string GiftCardBackGroundImage { get; set; }

        /// <summary>
        /// AssignedAmount and OrderAmount are nullable and unguarded, so null means not supplied,
        /// while the non-nullable decimals above read 0 when unset.
        /// </summary>
        public decimal? AssignedAmount { get; set; }
        public decimal? OrderAmount { get; set; }

        /// <summary>
        /// maxDiscount is a private auto-property used as the backing store; MaxDiscount passes
        /// values straight through with no check, so negatives are kept and 0 is the default.
        /// </summary>
        private decimal maxDiscount { get; set; }
        public decimal MaxDiscount
        {
            get { return this.maxDiscount; }
            set { this.maxDiscount = value; }
        }


        /// <summary>
        /// IsCouponCard stores whatever bool it is given, because both branches assign the same
        /// value; every hand-written bool property in this class follows this pattern.
        /// </summary>
        private bool _IsCouponCard = false;
        public bool IsCouponCard
        {
            get
            {
                return _IsCouponCard;
            }
            set
            {
                if (value == false)
                {
                    _IsCouponCard = false;
                }
                else
                {
                    _IsCouponCard = value;
                }
            }
        }

        /// <summary>
        /// IsPercentage is a separate flag from the amount fields; nothing here converts
        /// AssignedAmount or OfferAmount between percentage and fixed value based on it.
        /// </summary>
        private bool _IsPercentage = false;
        public bool IsPercentage
        {
            get
            {
                return _IsPercentage;
            }
            set
            {
                if (value == false)
                {
                    _IsPercentage = false;
                }
                else
                {
                    _IsPercentage = value;
                }
            }
        }

        /// <summary>
        /// The lower-case name applicableOn is the public property name as written; its setter
        /// follows the null-to-empty rule.
        /// </summary>
        private string _applicableOn;
        public string applicableOn
        {
            get
            {
                return _applicableOn;
            }
            set
            {
                if (value == null)
                {
                    _applicableOn = string.Empty;
                }
                else
                {
                    _applicableOn = value;
                }
            }
        }

        /// <summary>
        /// BgImageUrl and LogoImageUrl are kept apart from BackgroundImagePath and LogoImagePath;
        /// each pair is set and read independently.
        /// </summary>
        private string _BgImageUrl;
        public string BgImageUrl
        {
            get
            {
                return _BgImageUrl;
            }
            set
            {
                if (value == null)
                {
                    _BgImageUrl = string.Empty;
                }
                else
                {
                    _BgImageUrl = value;
                }
            }
        }

        private string _LogoImageUrl;
        public string LogoImageUrl
        {
            get
            {
                return _LogoImageUrl;
            }
            set
            {
                if (value == null)
                {
                    _LogoImageUrl = string.Empty;
                }
                else
                {
                    _LogoImageUrl = value;
                }
            }
        }

        /// <summary>
        /// StartDate and EndDate are strings with no parsing, so their order is not checked; an
        /// EndDate earlier than StartDate is stored unchanged.
        /// </summary>
        private string _StartDate;
        public string StartDate
        {
            get
            {
                return _StartDate;
            }
            set
            {
                if (value == null)
                {
                    _StartDate = string.Empty;
                }
                else
                {
                    _StartDate = value;
                }
            }
        }

        private string _EndDate;
        public string EndDate
        {
            get
            {
                return _EndDate;
            }
            set
            {
                if (value == null)
                {
                    _EndDate = string.Empty;
                }
                else
                {
                    _EndDate = value;
                }
            }
        }

        private string _OfferDetails;
        public string OfferDetails
        {
            get
            {
                return _OfferDetails;
            }
            set
            {
                if (value == null)
                {
                    _OfferDetails = string.Empty;
                }
                else
                {
                    _OfferDetails = value;
                }
            }
        }

        private string _AppleNotification_Offer;
        public string AppleNotification_Offer
        {
            get
            {
                return _AppleNotification_Offer;
            }
            set
            {
                if (value == null)
                {
                    _AppleNotification_Offer = string.Empty;
                }
                else
                {
                    _AppleNotification_Offer = value;
                }
            }
        }

        /// <summary>
        /// OfferId is a long starting at 0; assigning 0 keeps 0, and any other value, negatives
        /// included, is stored.
        /// </summary>
        private long _OfferId = 0;
        public long OfferId
        {
            get
            {
                return _OfferId;
            }
            set
            {
                if (value == 0)
                {
                    _OfferId = 0;
                }
                else
                {
                    _OfferId = value;
                }
            }
        }
        /// <summary>
        /// This flag, the one after it and IsSmsOffer are independent bools; nothing here stops
        /// more than one from being true.
        /// </summary>
        private bool _IsSocialOffer = false;
        public bool IsSocialOffer
        {
            get
            {
                return _IsSocialOffer;
            }
            set
            {
                if (value == false)
                {
                    _IsSocialOffer = false;
                }
                else
                {
                    _IsSocialOffer = value;
                }
            }
        }

        private bool _IsYextOffer = false;
        public bool IsYextOffer
        {
            get
            {
                return _IsYextOffer;
            }
            set
            {
                if (value == false)
                {
                    _IsYextOffer = false;
                }
                else
                {
                    _IsYextOffer = value;
                }
            }
        }


        /// <summary>
        /// The Expired properties hold a second amount, percentage flag and background image kept
        /// beside the current ones; nothing here switches between the two sets based on EndDate.
        /// </summary>
        private decimal _ExpiredAssignedAmount;
        public decimal ExpiredAssignedAmount
        {
            get
            {
                return _ExpiredAssignedAmount;
            }
            set
            {
                if (value == 0)
                {
                    _ExpiredAssignedAmount = 0;
                }
                else
                {
                    _ExpiredAssignedAmount = value;
                }
            }
        }

        private bool _ExpiredIsPercentage = false;
        public bool ExpiredIsPercentage
        {
            get
            {
                return _ExpiredIsPercentage;
            }
            set
            {
                if (value == false)
                {
                    _ExpiredIsPercentage = false;
                }
                else
                {
                    _ExpiredIsPercentage = value;
                }
            }
        }

        private string _ExpiredBgImage;
        public string ExpiredBgImage
        {
            get
            {
                return _ExpiredBgImage;
            }
            set
            {
                if (value == null)
                {
                    _ExpiredBgImage = string.Empty;
                }
                else
                {
                    _ExpiredBgImage = value;
                }
            }
        }

        /// <summary>
        /// NoOffer is a plain string under the null-to-empty rule; nothing here links it to OfferId
        /// or OfferDetails.
        /// </summary>
        private string _NoOffer;
        public string NoOffer
        {
            get
            {
                return _NoOffer;
            }
            set
            {
                if (value == null)
                {
                    _NoOffer = string.Empty;
                }
                else
                {
                    _NoOffer = value;
                }
            }
        }

        private bool _IsSmsOffer = false;
        public bool IsSmsOffer
        {
            get
            {
                return _IsSmsOffer;
            }
            set
            {
                if (value == false)
                {
                    _IsSmsOffer = false;
                }
                else
                {
                    _IsSmsOffer = value;
                }
            }
        }
    }
}
