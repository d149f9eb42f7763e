/*
 * Holds one credit transaction detail row as public auto-properties with no behavior. It covers
 * the transaction header, card and authorization data, up to ten product lines and five charge
 * lines. Most values are kept as text, and a small set of typed companions (nullable DateTime,
 * decimal and int) sits beside some of them. Nothing in the class links a string field to its
 * typed companion, or a sign to its amount. Whoever fills the object must keep them in step, and
 * readers must parse and null-check the strings themselves.
 */
#region Using Directives

using System;

#endregion

namespace BatchCloseOut.Entities
{
    public class Risk_VCreditDetail
    {
        #region Public Properties
        /// <summary>
        /// Typed companion to the string TransactionDate and TransactionTime further down. Setting
        /// either side leaves the other unchanged, and null means no value was assigned.
        /// </summary>
        public DateTime? TransactionDateTime
        {
            get;
            set;
        }
        /// <summary>
        /// Nullable typed date kept beside the string FundedDateLoadDate. The two are separate
        /// storage, and this class does no conversion between them.
        /// </summary>
        public DateTime? FundedDate
        {
            get;
            set;
        }

        /// <summary>
        /// Non-nullable, so a new instance starts with Id 0 until a value is assigned.
        /// </summary>
        public int Id
        {
            get;
            set;
        }

        /// <summary>
        /// Record type is text with no fixed set of values in this class, so any filtering by
        /// record type is a plain string comparison in the caller.
        /// </summary>
        public string RecordType
        {
            get;
            set;
        }

        public string HierarchyID
        {
            get;
            set;
        }

        public string HierarchyLevelNo
        {
            get;
            set;
        }

        public string MerchantID
        {
            get;
            set;
        }

        public string MerchantName
        {
            get;
            set;
        }

        public string StoreNumber
        {
            get;
            set;
        }

        public string ExternalID
        {
            get;
            set;
        }

        public string FundedDateLoadDate
        {
            get;
            set;
        }

        public string CardType
        {
            get;
            set;
        }

        /// <summary>
        /// CardNumber, EncryptedCardNumber and OriginalCardNumber are three separate strings. This
        /// class does no transformation or copying between them, so each holds only what was
        /// assigned to it.
        /// </summary>
        public string CardNumber
        {
            get;
            set;
        }

        public string TerminalID
        {
            get;
            set;
        }

        public string BatchNumber
        {
            get;
            set;
        }

        /// <summary>
        /// BatchDate is text. Its typed form lives in Batchdate_dateformat, and BatchID is a
        /// separate nullable int; this class derives none of them from the others.
        /// </summary>
        public string BatchDate
        {
            get;
            set;
        }

        public string AuthorizationCode
        {
            get;
            set;
        }

        public string InvoiceTraceID
        {
            get;
            set;
        }

        public string ReferenceNumber
        {
            get;
            set;
        }

        public string TransactionID
        {
            get;
            set;
        }

        public string TransactionDate
        {
            get;
            set;
        }

        /// <summary>
        /// Amounts in this class are split into a sign string and a magnitude string, as with
        /// TransactionAmountSign and TransactionAmount here. Reading the magnitude alone loses the
        /// sign, and no code here combines the two or checks that both are present.
        /// </summary>
        public string TransactionAmountSign
        {
            get;
            set;
        }

        public string TransactionAmount
        {
            get;
            set;
        }

        public string ProcessedCurrencyCode
        {
            get;
            set;
        }

        /// <summary>
        /// The submitted-currency amount, its code and CurrencyConversionRate are stored
        /// independently of the processed amount. Nothing here recomputes one from the other, so a
        /// mismatch passes through unchanged.
        /// </summary>
        public string SubmittedCurrencyAmountSign
        {
            get;
            set;
        }

        public string SubmittedCurrencyAmount
        {
            get;
            set;
        }

        public string SubmittedCurrencyCode
        {
            get;
            set;
        }

        public string CurrencyConversionRate
        {
            get;
            set;
        }

        /// <summary>
        /// Status, reject and mode fields are free text with no enumeration behind them, so any
        /// test against them is a plain string comparison done by the caller.
        /// </summary>
        public string TransactionStatus
        {
            get;
            set;
        }

        public string RejectIndicator
        {
            get;
            set;
        }

        public string RejectReason
        {
            get;
            set;
        }

        public string EntryMode
        {
            get;
            set;
        }

        public string PCTerminalCapability
        {
            get;
            set;
        }

        public string PinlessDebit
        {
            get;
            set;
        }

        public string PlanCode
        {
            get;
            set;
        }

        public string BillbackReason
        {
            get;
            set;
        }

        public string ReclassCode
        {
            get;
            set;
        }

        /// <summary>
        /// PartialAuthIndicator, PinlessDebit and similar flags are strings, not bools. What counts
        /// as set depends entirely on the text written by whoever fills the object.
        /// </summary>
        public string PartialAuthIndicator
        {
            get;
            set;
        }

        public string TransactionType
        {
            get;
            set;
        }

        public string TransactionMode
        {
            get;
            set;
        }

        public string TransactionSource
        {
            get;
            set;
        }

        public string HealthCareCard
        {
            get;
            set;
        }

        public string AFDCompletionCode
        {
            get;
            set;
        }

        public string AuthorizationAmountSign
        {
            get;
            set;
        }

        /// <summary>
        /// The authorization amount repeats the sign-plus-magnitude split. It is kept apart from
        /// TransactionAmount and TotalAuthAmount, and no relation between the three is enforced.
        /// </summary>
        public string AuthorizationAmount
        {
            get;
            set;
        }

        public string AuthorizationDate
        {
            get;
            set;
        }

        public string TransactionTime
        {
            get;
            set;
        }

        /// <summary>
        /// Held as text, so no date validation applies. OriginalExpirationDate at the end is a
        /// separate string that this class never fills from this one.
        /// </summary>
        public string ExpirationDate
        {
            get;
            set;
        }

        public string AuthorizationSICCode
        {
            get;
            set;
        }

        public string AVSFlag
        {
            get;
            set;
        }

        public string ResponseCode
        {
            get;
            set;
        }

        public string CVC2Result
        {
            get;
            set;
        }

        public string CVV2Result
        {
            get;
            set;
        }

        public string SalesTaxAmountSign
        {
            get;
            set;
        }

        public string SalesTaxAmount
        {
            get;
            set;
        }

        public string InvoiceAmountSign
        {
            get;
            set;
        }

        public string InvoiceAmount
        {
            get;
            set;
        }

        /// <summary>
        /// Product lines repeat as numbered groups of code, gallons, sign and amount: slots 1
        /// through 5 here and 6 through 10 further down. Each group is four independent strings,
        /// and an unused slot stays null.
        /// </summary>
        public string ProductCode1
        {
            get;
            set;
        }

        public string ProductGallons1
        {
            get;
            set;
        }

        public string ProductAmountSign1
        {
            get;
            set;
        }

        public string ProductAmount1
        {
            get;
            set;
        }

        public string ProductCode2
        {
            get;
            set;
        }

        public string ProductGallons2
        {
            get;
            set;
        }

        public string ProductAmountSign2
        {
            get;
            set;
        }

        public string ProductAmount2
        {
            get;
            set;
        }

        public string ProductCode3
        {
            get;
            set;
        }

        public string ProductGallons3
        {
            get;
            set;
        }

        public string ProductAmountSign3
        {
            get;
            set;
        }

        public string ProductAmount3
        {
            get;
            set;
        }

        public string ProductCode4
        {
            get;
            set;
        }

        public string ProductGallons4
        {
            get;
            set;
        }

        public string ProductAmountSign4
        {
            get;
            set;
        }

        public string ProductAmount4
        {
            get;
            set;
        }

        public string ProductCode5
        {
            get;
            set;
        }

        public string ProductGallons5
        {
            get;
            set;
        }

        public string ProductAmountSign5
        {
            get;
            set;
        }

        public string ProductAmount5
        {
            get;
            set;
        }

        /// <summary>
        /// Vehicle number, odometer and driver id are plain strings. Odometer is not numeric here,
        /// so any range or ordering check needs parsing first.
        /// </summary>
        public string VehicleNumber
        {
            get;
            set;
        }

        public string Odometer
        {
            get;
            set;
        }

        public string DriverID
        {
            get;
            set;
        }

        /// <summary>
        /// SpecialReference_1 and SpecialReference_2 are distinct from SpecialReference1 and
        /// SpecialReference2, declared later. These are four separate properties, so a value
        /// written under one spelling is not visible through the other.
        /// </summary>
        public string SpecialReference_1
        {
            get;
            set;
        }

        public string SpecialReference_2
        {
            get;
            set;
        }

        public string AuthorizationResponseCode
        {
            get;
            set;
        }

        /// <summary>
        /// The convenience fee uses the same sign-plus-amount split, and this class never adds it
        /// to TransactionAmount or to any total.
        /// </summary>
        public string ConvenienceFeeAmountSign
        {
            get;
            set;
        }

        public string ConvenienceFeeAmount
        {
            get;
            set;
        }

        public string SubMerchantID
        {
            get;
            set;
        }

        public string SoftDescriptor
        {
            get;
            set;
        }

        public string BankReferenceNumber
        {
            get;
            set;
        }

        public string AuthSource
        {
            get;
            set;
        }

        public string CATLevel
        {
            get;
            set;
        }

        public string CardholderIDMethod
        {
            get;
            set;
        }

        public string CardPresenceIndicator
        {
            get;
            set;
        }

        public string MerchantReferenceNumber
        {
            get;
            set;
        }

        /// <summary>
        /// TotalAuthAmount is stored as given rather than summed from AuthorizationAmount, so the
        /// two can differ without anything here detecting it.
        /// </summary>
        public string TotalAuthAmountSign
        {
            get;
            set;
        }

        public string TotalAuthAmount
        {
            get;
            set;
        }

        public string MarketSpecificIndicator
        {
            get;
            set;
        }

        public string VisaServiceDevelop
        {
            get;
            set;
        }

        public string VisaPurchaseIdentifierFormat
        {
            get;
            set;
        }

        public string VisaPurchaseIdentifier
        {
            get;
            set;
        }

        public string VisaChipConditionCode
        {
            get;
            set;
        }

        public string MCSecurityProtocol
        {
            get;
            set;
        }

        public string MCCardholderAuthentication
        {
            get;
            set;
        }

        public string VisaProductID
        {
            get;
            set;
        }

        public string TransactionCountry
        {
            get;
            set;
        }

        /// <summary>
        /// Transaction charges form a single sign-plus-amount pair, separate from the five numbered
        /// ChargeAmount groups below. This class keeps no total over them.
        /// </summary>
        public string TransactionChargesSign
        {
            get;
            set;
        }

        public string TransactionCharges
        {
            get;
            set;
        }

        public string CaptureMethod
        {
            get;
            set;
        }

        /// <summary>
        /// Product slots 6 through 10 continue the four-field pattern of slots 1 to 5. These slots
        /// are separate properties rather than a collection, so code that walks every product must
        /// visit both ranges by name.
        /// </summary>
        public string ProductCode6
        {
            get;
            set;
        }

        public string ProductGallons6
        {
            get;
            set;
        }

        public string ProductAmountSign6
        {
            get;
            set;
        }

        public string ProductAmount6
        {
            get;
            set;
        }

        public string ProductCode7
        {
            get;
            set;
        }

        public string ProductGallons7
        {
            get;
            set;
        }

        public string ProductAmountSign7
        {
            get;
            set;
        }

        public string ProductAmount7
        {
            get;
            set;
        }

        public string ProductCode8
        {
            get;
            set;
        }

        public string ProductGallons8
        {
            get;
            set;
        }

        public string ProductAmountSign8
        {
            get;
            set;
        }

        public string ProductAmount8
        {
            get;
            set;
        }

        public string ProductCode9
        {
            get;
            set;
        }

        public string ProductGallons9
        {
            get;
            set;
        }

        public string ProductAmountSign9
        {
            get;
            set;
        }

        public string ProductAmount9
        {
            get;
            set;
        }

        public string ProductCode10
        {
            get;
            set;
        }

        public string ProductGallons10
        {
            get;
            set;
        }

        public string ProductAmountSign10
        {
            get;
            set;
        }

        public string ProductAmount10
        {
            get;
            set;
        }

        public string UsageIndicator
        {
            get;
            set;
        }

        public string AirlineTicketNumber
        {
            get;
            set;
        }

        public string TransactionIntegrityClass
        {
            get;
            set;
        }

        public string MobileIndicator
        {
            get;
            set;
        }

        public string UserData2
        {
            get;
            set;
        }

        /// <summary>
        /// Charge lines repeat as five numbered groups of description, charge type, tran type,
        /// service id, fee category, sign and amount. The FeeName and CapIndicator with the same
        /// number sit further down, so a full charge line spans two places in the class.
        /// </summary>
        public string PostingChargeDescription1
        {
            get;
            set;
        }

        public string ChargeType1
        {
            get;
            set;
        }

        public string TranType1
        {
            get;
            set;
        }

        public string ServiceID1
        {
            get;
            set;
        }

        public string FeeCategory1
        {
            get;
            set;
        }

        public string ChargeAmount1Sign
        {
            get;
            set;
        }

        public string ChargeAmount1
        {
            get;
            set;
        }

        public string PostingChargeDescription2
        {
            get;
            set;
        }

        public string ChargeType2
        {
            get;
            set;
        }

        public string TranType2
        {
            get;
            set;
        }

        public string ServiceID2
        {
            get;
            set;
        }

        public string FeeCategory2
        {
            get;
            set;
        }

        public string ChargeAmount2Sign
        {
            get;
            set;
        }

        public string ChargeAmount2
        {
            get;
            set;
        }

        public string PostingChargeDescription3
        {
            get;
            set;
        }

        public string ChargeType3
        {
            get;
            set;
        }

        public string TranType3
        {
            get;
            set;
        }

        public string ServiceID3
        {
            get;
            set;
        }

        public string FeeCategory3
        {
            get;
            set;
        }

        public string ChargeAmount3Sign
        {
            get;
            set;
        }

        public string ChargeAmount3
        {
            get;
            set;
        }

        public string PostingChargeDescription4
        {
            get;
            set;
        }

        public string ChargeType4
        {
            get;
            set;
        }

        public string TranType4
        {
            get;
            set;
        }

        public string ServiceID4
        {
            get;
            set;
        }

        public string FeeCategory4
        {
            get;
            set;
        }

        public string ChargeAmount4Sign
        {
            get;
            set;
        }

        public string ChargeAmount4
        {
            get;
            set;
        }

        public string PostingChargeDescription5
        {
            get;
            set;
        }

        public string ChargeType5
        {
            get;
            set;
        }

        public string TranType5
        {
            get;
            set;
        }

        public string ServiceID5
        {
            get;
            set;
        }

        public string FeeCategory5
        {
            get;
            set;
        }

        public string ChargeAmount5Sign
        {
            get;
            set;
        }

        public string ChargeAmount5
        {
            get;
            set;
        }

        public string Filler
        {
            get;
            set;
        }

        public string CreditTypes
        {
            get;
            set;
        }

        /// <summary>
        /// Per-transaction fee and cash back each use a sign-plus-amount pair like the other
        /// amounts. Neither is deducted from or added to TransactionAmount here.
        /// </summary>
        public string PerTranFeeSign
        {
            get;
            set;
        }

        public string PerTranFee
        {
            get;
            set;
        }

        public string NetworkID
        {
            get;
            set;
        }

        public string CashBackAmountSign
        {
            get;
            set;
        }

        public string CashBackAmount
        {
            get;
            set;
        }

        public string SpecialReference1
        {
            get;
            set;
        }

        public string SpecialReference2
        {
            get;
            set;
        }

        public string ReceiptNumber
        {
            get;
            set;
        }

        /// <summary>
        /// Debit terminal date and time are two separate strings, so any combined timestamp has to
        /// be built and parsed by the caller.
        /// </summary>
        public string DebitTerminalDate
        {
            get;
            set;
        }

        public string DebitTerminalTime
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable, so a row with no batch reads null rather than 0. BatchNumber is a separate
        /// string and is not derived from this value.
        /// </summary>
        public int? BatchID
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable creation timestamp; an unset value reads null instead of DateTime.MinValue.
        /// </summary>
        public DateTime? CreatedOn
        {
            get;
            set;
        }

        /// <summary>
        /// Typed form of BatchDate, kept as a separate property. If only the string is set this
        /// stays null, and setting this does not change the string.
        /// </summary>
        public DateTime? Batchdate_dateformat
        {
            get;
            set;
        }

        /// <summary>
        /// Typed form of TransactionAmount, not computed from TransactionAmount or
        /// TransactionAmountSign. Whether it carries the sign depends entirely on what was
        /// assigned.
        /// </summary>
        public decimal? TransactionAmount_decimal
        {
            get;
            set;
        }

        public string FileName
        {
            get;
            set;
        }

        public string CustomTracking
        {
            get;
            set;
        }

        /// <summary>
        /// FeeName1 to FeeName5 and CapIndicator1 to CapIndicator5 pair by number with the charge
        /// groups above. Nothing here checks that a name exists for every charge amount.
        /// </summary>
        public string FeeName1
        {
            get;
            set;
        }
        public string CapIndicator1
        {
            get;
            set;
        }
        public string FeeName2
        {
            get;
            set;
        }
        public string CapIndicator2
        {
            get;
            set;
        }
        public string FeeName3
        {
            get;
            set;
        }
        public string CapIndicator3
        {
            get;
            set;
        }
        public string FeeName4
        {
            get;
            set;
        }
        public string CapIndicator4
        {
            get;
            set;
        }
        public string FeeName5
        {
            get;
            set;
        }
        public string CapIndicator5
        {
            get;
            set;
        }

        /// <summary>
        /// A free-text identifier whose uniqueness this class does not enforce, so two instances
        /// may carry the same value.
        /// </summary>
        public string SourceUniqueID
        {
            get;
            set;
        }
        public string EncryptedCardNumber
        {
            get;
            set;
        }
        public string OriginalCardNumber
        {
            get;
            set;
        }

        /// <summary>
        /// Separate from ExpirationDate; setting one never changes the other.
        /// </summary>
        public string OriginalExpirationDate
        {
            get;
            set;
        }
        #endregion
    }
}
