namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class RecordofChargeDetailRecord
    {
        /// <summary>
        /// RecordId
        /// </summary>
        public int RCDRecordId { get; set; }

        /// <summary>
        /// ElvibexSellerId
        /// </summary>
        public string ElvibexSellerId { get; set; }

        /// <summary>
        /// CreditTerminalID
        /// </summary>
        public string CreditTerminalID { get; set; }

        /// <summary>
        /// TLRR_ELVIBEX_PAYEE_NUMBER
        /// </summary>
        public string TLRR_ELVIBEX_PAYEE_NUMBER { get; set; }

        /// <summary>
        /// TLRR_ELVIBEX_SE_NUMBER
        /// </summary>
        public string TLRR_ELVIBEX_SE_NUMBER { get; set; }

        /// <summary>
        /// TLRR_SE_UNIT_NUMBER
        /// </summary>
        public string TLRR_SE_UNIT_NUMBER { get; set; }

        /// <summary>
        /// TLRR_PAYMENT_YEAR
        /// </summary>
        public string TLRR_PAYMENT_YEAR { get; set; }

        /// <summary>
        /// TLRR_PAYMENT_NUMBER
        /// </summary>
        public string TLRR_PAYMENT_NUMBER { get; set; }

        /// <summary>
        /// TLRR_RECORD_TYPE
        /// </summary>
        public string TLRR_RECORD_TYPE { get; set; }

        /// <summary>
        /// TLRR_DETAIL_RECORD_TYPE
        /// </summary>
        public string TLRR_DETAIL_RECORD_TYPE { get; set; }

        /// <summary>
        /// TLRR_SE_BUSINESS_DATE
        /// </summary>
        public string TLRR_SE_BUSINESS_DATE { get; set; }

        /// <summary>
        /// TLRR_ELVIBEX_PROCESS_DATE
        /// </summary>
        public string TLRR_ELVIBEX_PROCESS_DATE { get; set; }

        /// <summary>
        /// TLRR_SOC_INVOICE_NUMBER
        /// </summary>
        public string TLRR_SOC_INVOICE_NUMBER { get; set; }

        /// <summary>
        /// TLRR_SOC_AMOUNT
        /// </summary>
        public string TLRR_SOC_AMOUNT { get; set; }

        /// <summary>
        /// TLRR_ROC_AMOUNT
        /// </summary>
        public string TLRR_ROC_AMOUNT { get; set; }

        /// <summary>
        /// TLRR_CM_NUMBER
        /// </summary>
        public string TLRR_CM_NUMBER { get; set; }

        /// <summary>
        /// TLRR_CM_REF_NO
        /// </summary>
        public string TLRR_CM_REF_NO { get; set; }

        /// <summary>
        /// TLRR_SE_REF
        /// </summary>
        public string TLRR_SE_REF { get; set; }

        /// <summary>
        /// TLRR_SE_REF_EXPANSION_FILLER
        /// </summary>
        public string TLRR_SE_REF_EXPANSION_FILLER { get; set; }

        /// <summary>
        /// TLRR_ROC_NUMBER
        /// </summary>
        public string TLRR_ROC_NUMBER { get; set; }

        /// <summary>
        /// TLRR_TRAN_DATE
        /// </summary>
        public string TLRR_TRAN_DATE { get; set; }

        /// <summary>
        /// TLRR_SE_REF_POA
        /// </summary>
        public string TLRR_SE_REF_POA { get; set; }

        /// <summary>
        /// CAPN_NON_COMPLIANT_INDICATOR
        /// </summary>
        public string CAPN_NON_COMPLIANT_INDICATOR { get; set; }

        /// <summary>
        /// CAPN_NON_COMPLIANT_ERROR_CODE1
        /// </summary>
        public string CAPN_NON_COMPLIANT_ERROR_CODE1 { get; set; }

        /// <summary>
        /// CAPN_NON_COMPLIANT_ERROR_CODE2
        /// </summary>
        public string CAPN_NON_COMPLIANT_ERROR_CODE2 { get; set; }

        /// <summary>
        /// CAPN_NONCOMPLIANT_ERROR_CODE
        /// </summary>
        public string CAPN_NONCOMPLIANT_ERROR_CODE { get; set; }

        /// <summary>
        /// CAPN_NON_COMPLIANT_ERROR_CODE
        /// </summary>
        public string CAPN_NON_COMPLIANT_ERROR_CODE { get; set; }

        /// <summary>
        /// NON_SWIPED_INDICATOR
        /// </summary>
        public string NON_SWIPED_INDICATOR { get; set; }

        /// <summary>
        /// DATA_QUALITY_NON_COMPLIANT1
        /// </summary>
        public string DATA_QUALITY_NON_COMPLIANT1 { get; set; }

        /// <summary>
        /// DATA_QUALITY_NON_COMPLIANT2
        /// </summary>
        public string DATA_QUALITY_NON_COMPLIANT2 { get; set; }

        /// <summary>
        /// FILLER1
        /// </summary>
        public string FILLER1 { get; set; }

        /// <summary>
        /// TLLR_CM_NUMBER19
        /// </summary>
        public string TLLR_CM_NUMBER_19 { get; set; }

        /// <summary>
        /// FILLER2
        /// </summary>
        public string FILLER2 { get; set; }

        /// <summary>
        /// PRICING_TIER
        /// </summary>
        public string PRICING_TIER { get; set; }

        /// <summary>
        /// Mediator_Charged_Fee_Percentage
        /// </summary>
        public string Mediator_Charged_Fee_Percentage { get; set; }

        /// <summary>
        /// Mediator_Charged_Fee
        /// </summary>
        public string Mediator_Charged_Fee { get; set; }

        /// <summary>
        /// Elvibex_Charged_Fee_Percentage
        /// </summary>
        public string Elvibex_Charged_Fee_Percentage { get; set; }

        /// <summary>
        /// Elvibex_Charged_Fee
        /// </summary>
        public string Elvibex_Charged_Fee { get; set; }

        /// <summary>
        /// CardNotPresentFee
        /// </summary>
        public string CardNotPresentFee { get; set; }

        /// <summary>
        /// IsAmountPaid
        /// </summary>
        public Nullable<bool> IsAmountPaid { get; set; }

        /// <summary>
        /// IsVoided
        /// </summary>
        public Nullable<bool> IsVoided { get; set; }

        /// <summary>
        /// Returned PricingType
        /// </summary>
        /// <value>The type of the pricing.</value>
        public string PricingType { get; set; }

        /// <summary>
        /// CreatedOn
        /// </summary>
        public string CreatedOn { get; set; }

        /// <summary>
        /// UserID
        /// </summary>
        public Nullable<long> UserID { get; set; }

        /// <summary>
        /// ReturnedDate
        /// </summary>
        public string ReturnedDate { get; set; }

        /// <summary>
        /// ISrefunded
        /// </summary>
        public Nullable<bool> ISrefunded { get; set; }
        /// <summary>
        /// IsAchSettled
        /// </summary>
        public bool IsAchSettled { get; set; }
    
    }
}

namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class RecordofChargeLevelPricingRecord
    {
        /// <summary>
        /// Gets or sets the rc lp record id.
        /// </summary>
        /// <value>The rc lp record id.</value>
        public int RCLPRId { get; set; }

        /// <summary>
        /// Gets or sets the record of charge detail record identifier.
        /// </summary>
        /// <value>The record of charge detail record identifier.</value>
        public Nullable<int> RecordofChargeDetailRecordid { get; set; }

        /// <summary>
        /// Gets or sets the elvibex payee number.
        /// </summary>
        /// <value>The elvibex payee number.</value>
        public string ELVIBEX_PAYEE_NUMBER { get; set; }

        /// <summary>
        /// Gets or sets the elvibex se number.
        /// </summary>
        /// <value>The elvibex se number.</value>
        public string ELVIBEX_SE_NUMBER { get; set; }

        /// <summary>
        /// Gets or sets the se unit number.
        /// </summary>
        /// <value>The se unit number.</value>
        public string SE_UNIT_NUMBER { get; set; }

        /// <summary>
        /// Gets or sets the payment year.
        /// </summary>
        /// <value>The payment year.</value>
        public string PAYMENT_YEAR { get; set; }

        /// <summary>
        /// Gets or sets the payment number.
        /// </summary>
        /// <value>The payment number.</value>
        public string PAYMENT_NUMBER { get; set; }

        /// <summary>
        /// Gets or sets the type of the record.
        /// </summary>
        /// <value>The type of the record.</value>
        public string RECORD_TYPE { get; set; }

        /// <summary>
        /// Gets or sets the type of the detail record.
        /// </summary>
        /// <value>The type of the detail record.</value>
        public string DETAIL_RECORD_TYPE { get; set; }

        /// <summary>
        /// Gets or sets the fee code.
        /// </summary>
        /// <value>The fee code.</value>
        public string FEE_CODE { get; set; }

        /// <summary>
        /// Gets or sets the fee description.
        /// </summary>
        /// <value>The fee description.</value>
        public string FEE_DESCRIPTION { get; set; }

        /// <summary>
        /// Gets or sets the discount rate.
        /// </summary>
        /// <value>The discount rate.</value>
        public string DISCOUNT_RATE { get; set; }

        /// <summary>
        /// Gets or sets the discount amount.
        /// </summary>
        /// <value>The discount amount.</value>
        public string DISCOUNT_AMOUNT { get; set; }

        /// <summary>
        /// Gets or sets the fee rate.
        /// </summary>
        /// <value>The fee rate.</value>
        public string FEE_RATE { get; set; }

        /// <summary>
        /// Gets or sets the fee amount.
        /// </summary>
        /// <value>The fee amount.</value>
        public string FEE_AMOUNT { get; set; }

        /// <summary>
        /// Gets or sets the seller identifier.
        /// </summary>
        /// <value>The seller identifier.</value>
        public string SELLER_ID { get; set; }

        /// <summary>
        /// Gets or sets the filler.
        /// </summary>
        /// <value>The filler.</value>
        public string FILLER { get; set; }
    }
}

namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    public partial class RecurringHistory
    {
        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>The identifier.</value>
        public int ID { get; set; }

        /// <summary>
        /// Gets or sets the recurring identifier.
        /// </summary>
        /// <value>The recurring identifier.</value>
        public int RecurringID { get; set; }

        /// <summary>
        /// Gets or sets the invoice number.
        /// </summary>
        /// <value>The invoice number.</value>
        public string InvoiceNumber { get; set; }

        /// <summary>
        /// Gets or sets the due date.
        /// </summary>
        /// <value>The due date.</value>
        public Nullable<System.DateTime> DueDate { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is active.
        /// </summary>
        /// <value><c>true</c> if this instance is active; otherwise, <c>false</c>.</value>
        public bool IsActive { get; set; }

        /// <summary>
        /// Gets or sets the created on.
        /// </summary>
        /// <value>The created on.</value>
        public System.DateTime CreatedOn { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is back date invoice.
        /// </summary>
        /// <value><c>true</c> if this instance is back date invoice; otherwise, <c>false</c>.</value>
        public bool IsBackDateInvoice { get; set; }

        /// <summary>
        /// Gets or sets the back invoice date time.
        /// </summary>
        /// <value>The back invoice date time.</value>
        public Nullable<System.DateTime> BackInvoiceDateTime { get; set; }

        /// <summary>
        /// Gets or sets the recurring schedule.
        /// </summary>
        /// <value>The recurring schedule.</value>
        public virtual RecurringSchedule RecurringSchedule { get; set; }
    }
}

namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    
    public partial class RecurringSchedule
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RecurringSchedule"/> class.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public RecurringSchedule()
        {
            // Starts every new schedule with an empty history set, so callers can add or enumerate
            // history without a null check. Entity Framework fills this same collection when it
            // loads the relation. The setter is public, so code that assigns to it can still leave
            // it null.
            this.RecurringHistory = new HashSet<RecurringHistory>();
        }

        /// <summary>
        /// Gets or sets the recurring identifier.
        /// </summary>
        /// <value>The recurring identifier.</value>
        public int RecurringID { get; set; }

        /// <summary>
        /// Gets or sets the invoice identifier.
        /// </summary>
        /// <value>The invoice identifier.</value>
        public int InvoiceID { get; set; }

        /// <summary>
        /// Gets or sets the start.
        /// </summary>
        /// <value>The start.</value>
        public string Start { get; set; }

        /// <summary>
        /// Gets or sets the repeat count.
        /// </summary>
        /// <value>The repeat count.</value>
        public Nullable<int> RepeatCount { get; set; }

        /// <summary>
        /// Gets or sets the type of the repeat.
        /// </summary>
        /// <value>The type of the repeat.</value>
        public string RepeatType { get; set; }

        /// <summary>
        /// Gets or sets the type of the end.
        /// </summary>
        /// <value>The type of the end.</value>
        public string EndType { get; set; }

        /// <summary>
        /// Gets or sets the end value.
        /// </summary>
        /// <value>The end value.</value>
        public string EndValue { get; set; }

        /// <summary>
        /// Gets or sets the each invoice due.
        /// </summary>
        /// <value>The each invoice due.</value>
        public Nullable<int> EachInvoiceDue { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is automatic payment.
        /// </summary>
        /// <value><c>true</c> if this instance is automatic payment; otherwise, <c>false</c>.</value>
        public bool IsAutoPayment { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is active.
        /// </summary>
        /// <value><c>true</c> if this instance is active; otherwise, <c>false</c>.</value>
        public bool IsActive { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is delete.
        /// </summary>
        /// <value><c>true</c> if this instance is delete; otherwise, <c>false</c>.</value>
        public bool IsDelete { get; set; }

        /// <summary>
        /// Gets or sets the next transaction date.
        /// </summary>
        /// <value>The next transaction date.</value>
        public Nullable<System.DateTime> NextTransactionDate { get; set; }

        /// <summary>
        /// Gets or sets the customer live date.
        /// </summary>
        /// <value>The customer live date.</value>
        public Nullable<System.DateTime> CustomerLiveDate { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is marketing.
        /// </summary>
        /// <value><c>true</c> if this instance is marketing; otherwise, <c>false</c>.</value>
        public bool IsMarketing { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is live date update.
        /// </summary>
        /// <value><c>true</c> if this instance is live date update; otherwise, <c>false</c>.</value>
        public bool IsLiveDateUpdate { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is yext.
        /// </summary>
        /// <value><c>true</c> if this instance is yext; otherwise, <c>false</c>.</value>
        public bool IsYext { get; set; }

        /// <summary>
        /// Gets or sets the marketing start date.
        /// </summary>
        /// <value>The marketing start date.</value>
        public Nullable<System.DateTime> MarketingStartDate { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [is yext invoice].
        /// </summary>
        /// <value><c>true</c> if [is yext invoice]; otherwise, <c>false</c>.</value>
        public bool isYextInvoice { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [is level3 authorized].
        /// </summary>
        /// <value><c>true</c> if [is level3 authorized]; otherwise, <c>false</c>.</value>
        public bool IsLevel3Authorized { get; set; }

        /// <summary>
        /// Gets or sets the recurring history.
        /// </summary>
        /// <value>The recurring history.</value>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<RecurringHistory> RecurringHistory { get; set; }

        /// <summary>
        /// Gets or sets the invoice details.
        /// </summary>
        /// <value>The invoice details.</value>
        public virtual InvoiceDetails InvoiceDetails { get; set; }
    }
}

namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class RefundedItemDetails
    {
        /// <summary>
        /// ID of the Refunded Item entity
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// ItemId
        /// </summary>
        public Nullable<int> ItemId { get; set; }

        /// <summary>
        /// Qunatity
        /// </summary>
        public Nullable<int> Qunatity { get; set; }

        /// <summary>
        /// InvoiceNumber
        /// </summary>
        public string InvoiceNumber { get; set; }

        /// <summary>
        /// Gets or sets the Creted date.
        /// </summary>
        /// <value>The created date.</value>
        public Nullable<System.DateTime> CreatedDate { get; set; }

        /// <summary>
        /// Gets or sets the IsActive.
        /// </summary>
        /// <value>The IsActive.</value>
        public Nullable<bool> IsActive { get; set; }
    }
}

namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class ReoccurringType
    {
        /// <summary>
        /// UserID
        /// </summary>
        public int UserID { get; set; }

        /// <summary>
        /// UserName
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// Password
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// SEC_CODE
        /// </summary>
        public string SEC_CODE { get; set; }

        /// <summary>
        /// FIRST_NAME
        /// </summary>
        public string FIRST_NAME { get; set; }

        /// <summary>
        /// LAST_NAME
        /// </summary>
        public string LAST_NAME { get; set; }

        /// <summary>
        /// ADDRESS1
        /// </summary>
        public string ADDRESS1 { get; set; }

        /// <summary>
        /// CITY
        /// </summary>
        public string CITY { get; set; }

        /// <summary>
        /// STATE
        /// </summary>
        public string STATE { get; set; }

        /// <summary>
        /// ZIP
        /// </summary>
        public string ZIP { get; set; }

        /// <summary>
        /// PHONE_NUMBER
        /// </summary>
        public string PHONE_NUMBER { get; set; }

        /// <summary>
        /// ACCOUNT_TYPE
        /// </summary>
        public string ACCOUNT_TYPE { get; set; }

        /// <summary>
        /// IDENTIFIER
        /// </summary>
        public string IDENTIFIER { get; set; }

        /// <summary>
        /// ACCOUNT_NUMBER
        /// </summary>
        public string ACCOUNT_NUMBER { get; set; }

        /// <summary>
        /// AMOUNT
        /// </summary>
        public Nullable<decimal> AMOUNT { get; set; }

        /// <summary>
        /// IsRecurring
        /// </summary>
        public Nullable<bool> IsRecurring { get; set; }

        /// <summary>
        /// RecurringType
        /// </summary>
        public string RecurringType { get; set; }

        /// <summary>
        /// Date
        /// </summary>
        public Nullable<System.DateTime> Date { get; set; }

        /// <summary>
        /// Enddate
        /// </summary>
        public Nullable<System.DateTime> Enddate { get; set; }

        /// <summary>
        /// ROUTINGNUMBER
        /// </summary>
        public string ROUTINGNUMBER { get; set; }

        /// <summary>
        /// CHECK_NUMBER
        /// </summary>
        public string CHECK_NUMBER { get; set; }

        /// <summary>
        /// Address2
        /// </summary>
        public string address2 { get; set; }

        /// <summary>
        /// DL_NUMBER
        /// </summary>
        public string DL_NUMBER { get; set; }

        /// <summary>
        /// COMPANY_NAME
        /// </summary>
        public string COMPANY_NAME { get; set; }

        /// <summary>
        /// COURTESY_CARD_ID
        /// </summary>
        public string COURTESY_CARD_ID { get; set; }

        /// <summary>
        /// Executiondate
        /// </summary>
        public Nullable<System.DateTime> Executiondate { get; set; }

        /// <summary>
        /// AcH_userId
        /// </summary>
        public Nullable<int> AcH_userId { get; set; }

        /// <summary>
        /// CustomerFirstName
        /// </summary>
        public string CustomerFirstName { get; set; }

        /// <summary>
        /// CustomerLastName
        /// </summary>
        public string CustomerLastName { get; set; }

        /// <summary>
        /// EmailId
        /// </summary>
        public string EmailId { get; set; }

        /// <summary>
        /// Invoice
        /// </summary>
        public string Invoice { get; set; }

        /// <summary>
        /// Description
        /// </summary>
        public string Description { get; set; }
    
    }
}

namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class Risk_ContractualAnalysis_Result
    {
        /// <summary>
        /// The nullable figures can come back empty. Treat null as "no value", not as zero, when
        /// totals or averages are built from them.
        /// </summary>
        public Nullable<decimal> AnnualVolume { get; set; }
        public Nullable<decimal> AverageTicket { get; set; }
        public Nullable<decimal> KeyedPercent { get; set; }
        /// <summary>
        /// MaxAuth and MaxSale are non-nullable, unlike the other figures in this result. A null
        /// coming back from the procedure in either column makes materialisation fail instead of
        /// yielding null.
        /// </summary>
        public decimal MaxAuth { get; set; }
        public decimal MaxSale { get; set; }
    }
}

namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class Risk_VMerchantInfo
    {
        /// <summary>
        /// MerchantID and TerminalID are text, while MCCCode and MerchantUniqueI are long. Joins on
        /// them must match those types.
        /// </summary>
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        /// <summary>
        /// The code is held as a number, so leading zeros from a textual code are lost. For
        /// example, "0742" reads back as 742. Format it back to a fixed width before comparing it
        /// with string codes.
        /// </summary>
        public long MCCCode { get; set; }
        public string MCCCodeDescription { get; set; }
        public string MCCCode_Type { get; set; }
        /// <summary>
        /// Non-nullable, so a null in this column from the source makes the row fail to load.
        /// </summary>
        public long MerchantUniqueI { get; set; }
        public string BusinessName { get; set; }
        public string PaymentCategory { get; set; }
        /// <summary>
        /// IsApproved and IsAutoHost are nullable. Null is a third state, distinct from false, and
        /// must be handled in conditions.
        /// </summary>
        public Nullable<bool> IsApproved { get; set; }
        /// <summary>
        /// Nullable time of day. It has no value when the source holds none, which can happen
        /// independently of IsAutoHost.
        /// </summary>
        public Nullable<System.TimeSpan> AutoHostTime { get; set; }
        public string EmailAddress { get; set; }
        public string UserName { get; set; }
        /// <summary>
        /// TypeID is required, while UserId is nullable. A row can exist without a linked user.
        /// </summary>
        public int TypeID { get; set; }
        public Nullable<int> UserId { get; set; }
        /// <summary>
        /// The location number and days open per week are nullable. Average or range checks need a
        /// value check first.
        /// </summary>
        public Nullable<int> LocationNumber { get; set; }
        public Nullable<int> DaysOpenPerWeek { get; set; }
        public string MerchantPhoneNumber { get; set; }
        public string MerchantAddress { get; set; }
        /// <summary>
        /// The zip code is text, so leading zeros are preserved.
        /// </summary>
        public string M_ZIP { get; set; }
        public Nullable<bool> IsAutoHost { get; set; }
        public string Category { get; set; }
        public string BusinessCategoryName { get; set; }
        public string PFACMerchantId { get; set; }
    }
}

namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class RolePermission
    {
        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>The identifier.</value>
        public int ID { get; set; }

        /// <summary>
        /// Gets or sets the role identifier.
        /// </summary>
        /// <value>The role identifier.</value>
        public int RoleID { get; set; }

        /// <summary>
        /// Gets or sets the module identifier.
        /// </summary>
        /// <value>The module identifier.</value>
        public int ModuleID { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is allow.
        /// </summary>
        /// <value><c>true</c> if this instance is allow; otherwise, <c>false</c>.</value>
        public bool IsAllow { get; set; }

        /// <summary>
        /// Gets or sets the user identifier.
        /// </summary>
        /// <value>The user identifier.</value>
        public Nullable<int> UserId { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is retail.
        /// </summary>
        /// <value><c>true</c> if this instance is retail; otherwise, <c>false</c>.</value>
        public Nullable<bool> IsRetail { get; set; }

        /// <summary>
        /// Gets or sets the module group identifier.
        /// </summary>
        /// <value>The module group identifier.</value>
        public Nullable<int> ModuleGroupID { get; set; }

        /// <summary>
        /// Gets or sets the mobile module.
        /// </summary>
        /// <value>The mobile module.</value>
        public virtual MobileModule MobileModule { get; set; }

        /// <summary>
        /// Gets or sets the mobile module group.
        /// </summary>
        /// <value>The mobile module group.</value>
        public virtual MobileModuleGroup MobileModuleGroup { get; set; }

        /// <summary>
        /// Gets or sets the mobile role.
        /// </summary>
        /// <value>The mobile role.</value>
        public virtual MobileRole MobileRole { get; set; }
    }
}

namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class Sale
    {
        public int Id { get; set; }
        /// <summary>
        /// Product_Id and Units are nullable. A sale with no product or no unit count can exist,
        /// and sums over Units skip nulls.
        /// </summary>
        public Nullable<int> Product_Id { get; set; }
        /// <summary>
        /// Created_At is nullable, so filtering by date range leaves out rows with no timestamp.
        /// </summary>
        public Nullable<System.DateTime> Created_At { get; set; }
        public Nullable<int> Units { get; set; }
    }
}

namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class SaleFileResponse
    {
        /// <summary>
        /// The lower-case id is the only integer field. Every other value in this response is kept
        /// as received text.
        /// </summary>
        public int id { get; set; }
        public string CAPNumber { get; set; }
        public string ConfirmationMessage { get; set; }
        public string FileSequenceNumber { get; set; }
        public string FILETRANSMISSIONDATE { get; set; }
        /// <summary>
        /// RECORDCOUNT and FILETRANSMISSIONDATE are stored as text. Parse them before doing
        /// arithmetic or date comparisons.
        /// </summary>
        public string RECORDCOUNT { get; set; }
    }
}

namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class SaveUserLogoutInfo_Result
    {
        public int ID { get; set; }
        public int UserId { get; set; }
        public string UserName { get; set; }
        /// <summary>
        /// Login and logout times are nullable. A missing logout time leaves a session duration
        /// undefined, so subtracting the two needs both values present.
        /// </summary>
        public Nullable<System.DateTime> LoginTime { get; set; }
        public Nullable<System.DateTime> LogoutTime { get; set; }
    }
}

namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class SCDNO
    {
        /// <summary>
        /// The header, detail and trailer fields are all kept as text, so padded fixed-width values
        /// keep their spacing and zeros. Only CreatedDate and UpdatedDate are typed.
        /// </summary>
        public int Id { get; set; }
        public string RecordTypeHeader { get; set; }
        public string RecordNumberHeader { get; set; }
        public string FillerHeader { get; set; }
        public string SubmitterIDHeader { get; set; }
        public string ParticipantNameHeader { get; set; }
        public string ParticipantSENumberHeader { get; set; }
        public string Filler2Header { get; set; }
        public string ParticipantCountryCodeHeader { get; set; }
        public string Filler3Header { get; set; }
        public string FileSequenceNumberHeader { get; set; }
        public string FileCreationDateHeader { get; set; }
        public string FileCreationTimeHeader { get; set; }
        public string FileTransmissionDateHeader { get; set; }
        public string FileTransmissionTimeHeader { get; set; }
        public string Filler4Header { get; set; }
        public string RecordTypeDetail { get; set; }
        public string RecordNumberDetail { get; set; }
        public string SellerIDDetail { get; set; }
        public string ParticipantSENumberDetail { get; set; }
        public string MessageDetail { get; set; }
        public string FillerDetail { get; set; }
        public string RecordTypeTrailer { get; set; }
        public string RecordNumberTrailer { get; set; }
        /// <summary>
        /// The trailer count is text. Parse it before any numeric comparison with the number of
        /// detail rows, because string comparison would order "100" before "99".
        /// </summary>
        public string TotalRecordCountTrailer { get; set; }
        public string FillerTrailer { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<System.DateTime> UpdatedDate { get; set; }
    }
}

namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class SeatingGroup
    {
        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>The identifier.</value>
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets the merchant identifier.
        /// </summary>
        /// <value>The merchant identifier.</value>
        public string MerchantId { get; set; }

        /// <summary>
        /// Gets or sets the created date.
        /// </summary>
        /// <value>The created date.</value>
        public Nullable<System.DateTime> CreatedDate { get; set; }

        /// <summary>
        /// Gets or sets the modified date.
        /// </summary>
        /// <value>The modified date.</value>
        public Nullable<System.DateTime> ModifiedDate { get; set; }

        /// <summary>
        /// Gets or sets the created by.
        /// </summary>
        /// <value>The created by.</value>
        public string CreatedBy { get; set; }

        /// <summary>
        /// Gets or sets the user identifier.
        /// </summary>
        /// <value>The user identifier.</value>
        public int UserId { get; set; }

        /// <summary>
        /// Gets or sets the parent user identifier.
        /// </summary>
        /// <value>The parent user identifier.</value>
        public int Parent_UserId { get; set; }

        /// <summary>
        /// Gets or sets the name of the seating.
        /// </summary>
        /// <value>The name of the seating.</value>
        public string SeatingName { get; set; }

        /// <summary>
        /// Gets or sets the table number.
        /// </summary>
        /// <value>The table number.</value>
        public string TableNumber { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is sub user.
        /// </summary>
        /// <value><c>true</c> if this instance is sub user; otherwise, <c>false</c>.</value>
        public Nullable<bool> IsSubUser { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is active.
        /// </summary>
        /// <value><c>true</c> if this instance is active; otherwise, <c>false</c>.</value>
        public Nullable<bool> IsActive { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is delete.
        /// </summary>
        /// <value><c>true</c> if this instance is delete; otherwise, <c>false</c>.</value>
        public bool IsDelete { get; set; }
    }
}

namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class ServiceLogDetails
    {
        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>The identifier.</value>
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets the type of the service.
        /// </summary>
        /// <value>The type of the service.</value>
        public string ServiceType { get; set; }

        /// <summary>
        /// Gets or sets the start date time.
        /// </summary>
        /// <value>The start date time.</value>
        public Nullable<System.DateTime> StartDateTime { get; set; }

        /// <summary>
        /// Gets or sets the end date time.
        /// </summary>
        /// <value>The end date time.</value>
        public Nullable<System.DateTime> EndDateTime { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is error occured.
        /// </summary>
        /// <value><c>true</c> if this instance is error occured; otherwise, <c>false</c>.</value>
        public Nullable<bool> IsErrorOccured { get; set; }

        /// <summary>
        /// Gets or sets the log detail.
        /// </summary>
        /// <value>The log detail.</value>
        public string LogDetail { get; set; }
    }
}

namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class SpInvoiceReminderDetails_Result
    {
        public int InvoiceID { get; set; }
        /// <summary>
        /// The due date and reminder date are nullable. Date arithmetic on them needs a value check
        /// first.
        /// </summary>
        public Nullable<System.DateTime> DueDate { get; set; }
        public string ReminderType { get; set; }
        public Nullable<System.DateTime> Reminderdate { get; set; }
        public string CustomerFirstName { get; set; }
        public string CustomerLastName { get; set; }
        public string CustomerEmailId { get; set; }
        public string CustomerMobileNumber { get; set; }
        /// <summary>
        /// The issue date arrives as text, while DueDate and Reminderdate are typed dates. Parsing
        /// it depends on the format the procedure returns.
        /// </summary>
        public string issuedate { get; set; }
        public string InvoiceNumber { get; set; }
        public Nullable<int> UserId { get; set; }
        /// <summary>
        /// Unlike the decimal amounts elsewhere, this total is a double. Values such as 0.1 are not
        /// exact in binary, so round when converting to decimal for display or comparison.
        /// </summary>
        public Nullable<double> TotalAmount { get; set; }
        public string RecieptNumber { get; set; }
        public string Message { get; set; }
        public string Type { get; set; }
    }
}

namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class SplitPaymentDetails
    {
        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>The identifier.</value>
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets the user identifier.
        /// </summary>
        /// <value>The user identifier.</value>
        public Nullable<int> UserId { get; set; }

        /// <summary>
        /// Gets or sets the order identifier.
        /// </summary>
        /// <value>The order identifier.</value>
        public string OrderId { get; set; }

        /// <summary>
        /// Gets or sets the guests.
        /// </summary>
        /// <value>The guests.</value>
        public Nullable<int> Guests { get; set; }

        /// <summary>
        /// Gets or sets the transaction amount.
        /// </summary>
        /// <value>The transaction amount.</value>
        public Nullable<decimal> TransactionAmount { get; set; }

        /// <summary>
        /// Gets or sets the total amount.
        /// </summary>
        /// <value>The total amount.</value>
        public Nullable<decimal> TotalAmount { get; set; }

        /// <summary>
        /// Gets or sets the guest amount.
        /// </summary>
        /// <value>The guest amount.</value>
        public Nullable<decimal> GuestAmount { get; set; }

        /// <summary>
        /// Gets or sets the state tax.
        /// </summary>
        /// <value>The state tax.</value>
        public Nullable<decimal> StateTax { get; set; }

        /// <summary>
        /// Gets or sets the municipal tax.
        /// </summary>
        /// <value>The municipal tax.</value>
        public Nullable<decimal> MunicipalTax { get; set; }

        /// <summary>
        /// Gets or sets the reduced state tax.
        /// </summary>
        /// <value>The reduced state tax.</value>
        public Nullable<decimal> ReducedStateTax { get; set; }

        /// <summary>
        /// Gets or sets the service tax.
        /// </summary>
        /// <value>The service tax.</value>
        public Nullable<decimal> ServiceTax { get; set; }

        /// <summary>
        /// Gets or sets the guest state tax.
        /// </summary>
        /// <value>The guest state tax.</value>
        public Nullable<decimal> GuestStateTaxA { get; set; }

        /// <summary>
        /// Gets or sets the guest municipal tax.
        /// </summary>
        /// <value>The guest municipal tax.</value>
        public Nullable<decimal> GuestMunicipalTaxA { get; set; }

        /// <summary>
        /// Gets or sets the guest reduced state tax.
        /// </summary>
        /// <value>The guest reduced state tax.</value>
        public Nullable<decimal> GuestReducedStateTaxA { get; set; }

        /// <summary>
        /// Gets or sets the guest service tax.
        /// </summary>
        /// <value>The guest service tax.</value>
        public Nullable<decimal> GuestServiceTaxA { get; set; }

        /// <summary>
        /// Gets or sets the type of the tax.
        /// </summary>
        /// <value>The type of the tax.</value>
        public string TaxType { get; set; }

        /// <summary>
        /// Gets or sets the created on.
        /// </summary>
        /// <value>The created on.</value>
        public Nullable<System.DateTime> CreatedOn { get; set; }

        /// <summary>
        /// Gets or sets the guest transaction amount.
        /// </summary>
        /// <value>The guest transaction amount.</value>
        public Nullable<decimal> GuestTransactionAmount { get; set; }

        /// <summary>
        /// Gets or sets the food amount.
        /// </summary>
        /// <value>The food amount.</value>
        public Nullable<decimal> FoodAmount { get; set; }

        /// <summary>
        /// Gets or sets the guest food amount.
        /// </summary>
        /// <value>The guest food amount.</value>
        public Nullable<decimal> GuestFoodAmount { get; set; }

        /// <summary>
        /// Gets or sets the tip amount.
        /// </summary>
        /// <value>The tip amount.</value>
        public Nullable<decimal> TipAmount { get; set; }

        /// <summary>
        /// Gets or sets the guest tip amount.
        /// </summary>
        /// <value>The guest tip amount.</value>
        public Nullable<decimal> GuestTipAmount { get; set; }

        /// <summary>
        /// Gets or sets the person.
        /// </summary>
        /// <value>The person.</value>
        public int Person { get; set; }

        /// <summary>
        /// Gets or sets the person tip amount.
        /// </summary>
        /// <value>The person tip amount.</value>
        public decimal PersonTipAmount { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is full tip.
        /// </summary>
        /// <value><c>true</c> if this instance is full tip; otherwise, <c>false</c>.</value>
        public bool IsFullTip { get; set; }
    }
}

namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class SplitString_Result
    {
        /// <summary>
        /// Each row carries a single piece of text. The value may be null, and an empty input can
        /// yield no rows at all.
        /// </summary>
        public string Value { get; set; }
    }
}

namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class spManualMerchantEntry_Result
    {
        /// <summary>
        /// Both the error number and the message come from the procedure as they stand. Either can
        /// be null, so read both before deciding the entry failed.
        /// </summary>
        public Nullable<int> ErrorNumber { get; set; }
        public string ErrorMessage { get; set; }
    }
}

namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class Spos_AllTable
    {
        /// <summary>
        /// AllTableId is the non-nullable key. The Id from the response is a separate nullable
        /// value and must not be confused with it.
        /// </summary>
        public int AllTableId { get; set; }
        /// <summary>
        /// Code and Message travel with each row, so one response status is repeated across all
        /// rows from the same call.
        /// </summary>
        public Nullable<int> Code { get; set; }
        public string Message { get; set; }
        public Nullable<int> Id { get; set; }
        public string Name { get; set; }
        public Nullable<int> PosTableId { get; set; }
        public Nullable<int> RevenueCenterId { get; set; }
        public string RevenueCenterName { get; set; }
        public string Status { get; set; }
    }
}

namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class Spos_CreateTicket
    {
        /// <summary>
        /// Gets or sets the create ticket identifier.
        /// </summary>
        /// <value>The create ticket identifier.</value>
        public int CreateTicketId { get; set; }

        /// <summary>
        /// Gets or sets the code.
        /// </summary>
        /// <value>The code.</value>
        public Nullable<int> Code { get; set; }

        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        /// <value>The message.</value>
        public string Message { get; set; }

        /// <summary>
        /// Gets or sets the response body.
        /// </summary>
        /// <value>The response body.</value>
        public string ResponseBody { get; set; }

        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        /// <value>The status.</value>
        public string status { get; set; }
    }
}

namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class SPOs_Discount
    {
        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>The identifier.</value>
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets the code.
        /// </summary>
        /// <value>The code.</value>
        public Nullable<int> Code { get; set; }

        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        /// <value>The message.</value>
        public string Message { get; set; }

        /// <summary>
        /// Gets or sets the discount identifier.
        /// </summary>
        /// <value>The discount identifier.</value>
        public Nullable<int> DiscountId { get; set; }

        /// <summary>
        /// Gets or sets the name of the discount.
        /// </summary>
        /// <value>The name of the discount.</value>
        public string DiscountName { get; set; }

        /// <summary>
        /// Gets or sets the discount rate.
        /// </summary>
        /// <value>The discount rate.</value>
        public Nullable<decimal> DiscountRate { get; set; }

        /// <summary>
        /// Gets or sets the discount status.
        /// </summary>
        /// <value>The discount status.</value>
        public string DiscountStatus { get; set; }

        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        /// <value>The status.</value>
        public string Status { get; set; }

        /// <summary>
        /// Gets or sets the created on.
        /// </summary>
        /// <value>The created on.</value>
        public Nullable<System.DateTime> CreatedOn { get; set; }
    }
}

namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class Spos_Employees
    {
        /// <summary>
        /// EmpId is the integer key. The lower-case id and PosId are separate text values and are
        /// not interchangeable with it.
        /// </summary>
        public int EmpId { get; set; }
        public Nullable<int> Code { get; set; }
        public string Message { get; set; }
        public string FirstName { get; set; }
        /// <summary>
        /// Kept as text, so it cannot be joined directly against integer ids elsewhere without
        /// conversion.
        /// </summary>
        public string id { get; set; }
        public string LastName { get; set; }
        public string PosId { get; set; }
        public string Status { get; set; }
    }
}

namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class SPOs_ItemsToTicket
    {
        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>The identifier.</value>
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets the code.
        /// </summary>
        /// <value>The code.</value>
        public Nullable<int> Code { get; set; }

        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        /// <value>The message.</value>
        public string Message { get; set; }

        /// <summary>
        /// Gets or sets the response body.
        /// </summary>
        /// <value>The response body.</value>
        public string ResponseBody { get; set; }

        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        /// <value>The status.</value>
        public string Status { get; set; }

        /// <summary>
        /// Gets or sets the created on.
        /// </summary>
        /// <value>The created on.</value>
        public Nullable<System.DateTime> CreatedOn { get; set; }
    }
}

namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class SPOS_Items_Details
    {
        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>The identifier.</value>
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets the DTL identifier.
        /// </summary>
        /// <value>The DTL identifier.</value>
        public Nullable<int> dtl_id { get; set; }

        /// <summary>
        /// Gets or sets the item identifier.
        /// </summary>
        /// <value>The item identifier.</value>
        public Nullable<int> item_id { get; set; }

        /// <summary>
        /// Gets or sets the item sequence.
        /// </summary>
        /// <value>The item sequence.</value>
        public Nullable<int> item_seq { get; set; }

        /// <summary>
        /// Gets or sets the ticket detail identifier.
        /// </summary>
        /// <value>The ticket detail identifier.</value>
        public Nullable<int> ticketDetail_id { get; set; }

        /// <summary>
        /// Gets or sets the menu price.
        /// </summary>
        /// <value>The menu price.</value>
        public Nullable<decimal> menu_price { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string name { get; set; }

        /// <summary>
        /// Gets or sets the parent item sequence.
        /// </summary>
        /// <value>The parent item sequence.</value>
        public Nullable<int> parent_item_seq { get; set; }

        /// <summary>
        /// Gets or sets the price.
        /// </summary>
        /// <value>The price.</value>
        public Nullable<decimal> price { get; set; }

        /// <summary>
        /// Gets or sets the price level.
        /// </summary>
        /// <value>The price level.</value>
        public string price_level { get; set; }

        /// <summary>
        /// Gets or sets the quantity.
        /// </summary>
        /// <value>The quantity.</value>
        public Nullable<int> quantity { get; set; }

        /// <summary>
        /// Gets or sets the datetimestamp.
        /// </summary>
        /// <value>The datetimestamp.</value>
        public Nullable<System.DateTime> Datetimestamp { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [void flag].
        /// </summary>
        /// <value><c>true</c> if [void flag]; otherwise, <c>false</c>.</value>
        public bool void_flag { get; set; }

        /// <summary>
        /// Gets or sets the created date.
        /// </summary>
        /// <value>The created date.</value>
        public Nullable<System.DateTime> CreatedDate { get; set; }
    }
}

namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class SPOs_OpenTicketId
    {
        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>The identifier.</value>
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets the code.
        /// </summary>
        /// <value>The code.</value>
        public Nullable<int> Code { get; set; }

        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        /// <value>The message.</value>
        public string Message { get; set; }

        /// <summary>
        /// Gets or sets the open ticket identifier.
        /// </summary>
        /// <value>The open ticket identifier.</value>
        public string OpenTicketId { get; set; }

        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        /// <value>The status.</value>
        public string Status { get; set; }

        /// <summary>
        /// Gets or sets the created on.
        /// </summary>
        /// <value>The created on.</value>
        public Nullable<System.DateTime> CreatedOn { get; set; }
    }
}

namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class SPOs_OrderType
    {
        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>The identifier.</value>
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets the code.
        /// </summary>
        /// <value>The code.</value>
        public Nullable<int> Code { get; set; }

        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        /// <value>The message.</value>
        public string Message { get; set; }

        /// <summary>
        /// Gets or sets the is aavailable.
        /// </summary>
        /// <value>The is aavailable.</value>
        public Nullable<bool> IsAavailable { get; set; }

        /// <summary>
        /// Gets or sets the type of the order.
        /// </summary>
        /// <value>The type of the order.</value>
        public Nullable<int> OrderTypeId { get; set; }

        /// <summary>
        /// Gets or sets the name of the order type.
        /// </summary>
        /// <value>The name of the order type.</value>
        public string OrderTypeName { get; set; }

        /// <summary>
        /// Gets or sets the order type sequence.
        /// </summary>
        /// <value>The order type sequence.</value>
        public Nullable<int> OrderTypeSequence { get; set; }

        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        /// <value>The status.</value>
        public string Status { get; set; }

        /// <summary>
        /// Gets or sets the created on.
        /// </summary>
        /// <value>The created on.</value>
        public Nullable<System.DateTime> CreatedOn { get; set; }
    }
}

namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class SPOs_RevenueCenters
    {
        /// <summary>
        /// Gets or sets the revenue identifier.
        /// </summary>
        /// <value>The revenue identifier.</value>
        public int RevenueId { get; set; }

        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        /// <value>The message.</value>
        public string Message { get; set; }

        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>The identifier.</value>
        public Nullable<int> Id { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        /// <value>The status.</value>
        public string Status { get; set; }

        /// <summary>
        /// Gets or sets the created on.
        /// </summary>
        /// <value>The created on.</value>
        public Nullable<System.DateTime> CreatedOn { get; set; }
    }
}

namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class SPOs_TenderTypesDetails
    {
        /// <summary>
        /// Gets or sets the SPO identifier.
        /// </summary>
        /// <value>The SPO identifier.</value>
        public int SPOId { get; set; }

        /// <summary>
        /// Gets or sets the code.
        /// </summary>
        /// <value>The code.</value>
        public Nullable<int> Code { get; set; }

        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        /// <value>The message.</value>
        public string Message { get; set; }

        /// <summary>
        /// Gets or sets the allows_tips.
        /// </summary>
        /// <value>The allows_tips.</value>
        public Nullable<bool> Allows_tips { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the object num.
        /// </summary>
        /// <value>The object num.</value>
        public Nullable<int> Obj_num { get; set; }

        /// <summary>
        /// Gets or sets the t med sequence.
        /// </summary>
        /// <value>The t med sequence.</value>
        public Nullable<int> Tmed_Seq { get; set; }

        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        /// <value>The type.</value>
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        /// <value>The status.</value>
        public string Status { get; set; }
    }
}

namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class SPOS_tender_type
    {
        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>The identifier.</value>
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether any tips are allowed.
        /// </summary>
        /// <value><c>true</c> if any tips are allowed; otherwise, <c>false</c>.</value>
        public bool allows_tips { get; set; }

        /// <summary>
        /// Gets or sets the payment identifier.
        /// </summary>
        /// <value>The payment identifier.</value>
        public Nullable<int> payment_Id { get; set; }

        /// <summary>
        /// Gets or sets the ticket detail identifier.
        /// </summary>
        /// <value>The ticket detail identifier.</value>
        public Nullable<int> TicketDetail_id { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string name { get; set; }

        /// <summary>
        /// Gets or sets the object number.
        /// </summary>
        /// <value>The object number.</value>
        public string obj_num { get; set; }

        /// <summary>
        /// Gets or sets the t med sequence.
        /// </summary>
        /// <value>The t med sequence.</value>
        public Nullable<int> tmed_seq { get; set; }

        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        /// <value>The type.</value>
        public string Ttype { get; set; }

        /// <summary>
        /// Gets or sets the created date.
        /// </summary>
        /// <value>The created date.</value>
        public Nullable<System.DateTime> CreatedDate { get; set; }
    }
}

namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class SPOS_TicketDetails
    {
        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>The identifier.</value>
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets the code.
        /// </summary>
        /// <value>The code.</value>
        public Nullable<int> code { get; set; }

        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        /// <value>The message.</value>
        public string message { get; set; }

        /// <summary>
        /// Gets or sets the check identifier.
        /// </summary>
        /// <value>The check identifier.</value>
        public string check_id { get; set; }

        /// <summary>
        /// Gets or sets the check number.
        /// </summary>
        /// <value>The check number.</value>
        public string check_number { get; set; }

        /// <summary>
        /// Gets or sets the check sequence.
        /// </summary>
        /// <value>The check sequence.</value>
        public string check_sequence { get; set; }

        /// <summary>
        /// Gets or sets the closed datetime.
        /// </summary>
        /// <value>The closed datetime.</value>
        public Nullable<System.DateTime> closed_datetime { get; set; }

        /// <summary>
        /// Gets or sets the guest count.
        /// </summary>
        /// <value>The guest count.</value>
        public Nullable<int> guest_count { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="SPOS_TicketDetails"/> is open.
        /// </summary>
        /// <value><c>true</c> if open; otherwise, <c>false</c>.</value>
        public bool S_Open { get; set; }

        /// <summary>
        /// Gets or sets the opened datetime.
        /// </summary>
        /// <value>The opened datetime.</value>
        public Nullable<System.DateTime> opened_datetime { get; set; }

        /// <summary>
        /// Gets or sets the type of the order.
        /// </summary>
        /// <value>The type of the order.</value>
        public string order_type { get; set; }

        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        /// <value>The status.</value>
        public string Tstatus { get; set; }

        /// <summary>
        /// Gets or sets the created date time.
        /// </summary>
        /// <value>The created date time.</value>
        public Nullable<System.DateTime> CreatedDateTime { get; set; }
    }
}

namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class SPOS_TicketDetailsDiscount
    {
        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>The identifier.</value>
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets the ticket detail identifier.
        /// </summary>
        /// <value>The ticket detail identifier.</value>
        public Nullable<int> TicketDetailId { get; set; }

        /// <summary>
        /// Gets or sets the discount amount.
        /// </summary>
        /// <value>The discount amount.</value>
        public Nullable<decimal> discount_amount { get; set; }

        /// <summary>
        /// Gets or sets the discount identifier.
        /// </summary>
        /// <value>The discount identifier.</value>
        public Nullable<int> discount_id { get; set; }

        /// <summary>
        /// Gets or sets the name of the discount.
        /// </summary>
        /// <value>The name of the discount.</value>
        public string discount_name { get; set; }

        /// <summary>
        /// Gets or sets the DTL identifier.
        /// </summary>
        /// <value>The DTL identifier.</value>
        public Nullable<int> dtl_id { get; set; }

        /// <summary>
        /// Gets or sets the reference.
        /// </summary>
        /// <value>The reference.</value>
        public string reference { get; set; }

        /// <summary>
        /// Gets or sets the created date.
        /// </summary>
        /// <value>The created date.</value>
        public Nullable<System.DateTime> CreatedDate { get; set; }
    }
}

namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class SPOS_TicketDetails_Payments
    {
        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>The identifier.</value>
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets the account last four.
        /// </summary>
        /// <value>The account last four.</value>
        public string account_last_four { get; set; }

        /// <summary>
        /// Gets or sets the amount.
        /// </summary>
        /// <value>The amount.</value>
        public Nullable<decimal> amount { get; set; }

        /// <summary>
        /// Gets or sets the ticket detail identifier.
        /// </summary>
        /// <value>The ticket detail identifier.</value>
        public Nullable<int> ticketDetail_id { get; set; }

        /// <summary>
        /// Gets or sets the DTL identifier.
        /// </summary>
        /// <value>The DTL identifier.</value>
        public Nullable<int> dtl_id { get; set; }

        /// <summary>
        /// Gets or sets the datetimestamp.
        /// </summary>
        /// <value>The datetimestamp.</value>
        public Nullable<System.DateTime> Datetimestamp { get; set; }

        /// <summary>
        /// Gets or sets the tip.
        /// </summary>
        /// <value>The tip.</value>
        public Nullable<decimal> tip { get; set; }

        /// <summary>
        /// Gets or sets the created date.
        /// </summary>
        /// <value>The created date.</value>
        public Nullable<System.DateTime> CreatedDate { get; set; }
    }
}

namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class SPOS_TicketDetails_revenue_center
    {
        /// <summary>
        /// Gets or sets the revenue identifier.
        /// </summary>
        /// <value>The revenue identifier.</value>
        public int Rev_Id { get; set; }

        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>The identifier.</value>
        public Nullable<int> Id { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string name { get; set; }

        /// <summary>
        /// Gets or sets the ticket detail identifier.
        /// </summary>
        /// <value>The ticket detail identifier.</value>
        public Nullable<int> TicketDetail_id { get; set; }

        /// <summary>
        /// Gets or sets the created date.
        /// </summary>
        /// <value>The created date.</value>
        public Nullable<System.DateTime> CreatedDate { get; set; }
    }
}

namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class SPOS_TicketDetails_Server
    {
        /// <summary>
        /// Gets or sets the server identifier.
        /// </summary>
        /// <value>The server identifier.</value>
        public int serverId { get; set; }

        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>The identifier.</value>
        public Nullable<int> id { get; set; }

        /// <summary>
        /// Gets or sets the first name.
        /// </summary>
        /// <value>The first name.</value>
        public string first_name { get; set; }

        /// <summary>
        /// Gets or sets the last name.
        /// </summary>
        /// <value>The last name.</value>
        public string last_name { get; set; }

        /// <summary>
        /// Gets or sets the ticket detail identifier.
        /// </summary>
        /// <value>The ticket detail identifier.</value>
        public Nullable<int> TicketDetail_id { get; set; }

        /// <summary>
        /// Gets or sets the created date.
        /// </summary>
        /// <value>The created date.</value>
        public Nullable<System.DateTime> CreatedDate { get; set; }
    }
}

namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class SPOS_TicketDetails_Totals
    {
        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>The identifier.</value>
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets the amount due.
        /// </summary>
        /// <value>The amount due.</value>
        public Nullable<decimal> amount_due { get; set; }

        /// <summary>
        /// Gets or sets the discount total.
        /// </summary>
        /// <value>The discount total.</value>
        public Nullable<decimal> discount_total { get; set; }

        /// <summary>
        /// Gets or sets the other charges.
        /// </summary>
        /// <value>The other charges.</value>
        public Nullable<decimal> other_charges { get; set; }

        /// <summary>
        /// Gets or sets the payment total.
        /// </summary>
        /// <value>The payment total.</value>
        public Nullable<decimal> payment_total { get; set; }

        /// <summary>
        /// Gets or sets the service charges.
        /// </summary>
        /// <value>The service charges.</value>
        public Nullable<decimal> service_charges { get; set; }

        /// <summary>
        /// Gets or sets the subtotal.
        /// </summary>
        /// <value>The subtotal.</value>
        public Nullable<decimal> subtotal { get; set; }

        /// <summary>
        /// Gets or sets the tax.
        /// </summary>
        /// <value>The tax.</value>
        public Nullable<decimal> tax { get; set; }

        /// <summary>
        /// Gets or sets the ticket detail identifier.
        /// </summary>
        /// <value>The ticket detail identifier.</value>
        public Nullable<int> TicketDetail_id { get; set; }

        /// <summary>
        /// Gets or sets the created date.
        /// </summary>
        /// <value>The created date.</value>
        public Nullable<System.DateTime> CreatedDate { get; set; }
    }
}

namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class SPOs_VoidTicket
    {
        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>The identifier.</value>
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        /// <value>The message.</value>
        public string Message { get; set; }

        /// <summary>
        /// Gets or sets the response body.
        /// </summary>
        /// <value>The response body.</value>
        public string ResponseBody { get; set; }

        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        /// <value>The status.</value>
        public string Status { get; set; }

        /// <summary>
        /// Gets or sets the created on.
        /// </summary>
        /// <value>The created on.</value>
        public Nullable<System.DateTime> CreatedOn { get; set; }
    }
}

namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class sp_binTest_Result
    {
        /// <summary>
        /// All bin lookup values are kept as text from the procedure. Any of them can be null when
        /// the lookup returns no detail.
        /// </summary>
        public string detailCardproduct { get; set; }
        public string detailCardIndicator { get; set; }
        public string debitNetworkPinlessIndicator { get; set; }
        public string countrycode { get; set; }
        public string issuerBankName { get; set; }
    }
}

namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class SP_GenerateNewInvoiceNumber_Result
    {
        /// <summary>
        /// Both invoice numbers are strings, so any leading zeros or non-digit characters survive.
        /// Comparing two of them orders by character, not by value. For example, "10" sorts before
        /// "9".
        /// </summary>
        public string ExitInvoiceNumber { get; set; }
        public string NextInvoiceNumber { get; set; }
    }
}

namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class sp_GetMobileInventoryList_Result
    {
        /// <summary>
        /// RowNum and TotalCount are both nullable. An empty result set carries no TotalCount at
        /// all, so a caller wanting the count must handle both no rows and a null value.
        /// </summary>
        public Nullable<long> RowNum { get; set; }
        public Nullable<int> TotalCount { get; set; }
        public int ItemId { get; set; }
        public string ItemName { get; set; }
        /// <summary>
        /// A null Amount must not be summed as zero without deciding so. Sum over nullable decimals
        /// skips the nulls.
        /// </summary>
        public Nullable<decimal> Amount { get; set; }
        public string UPCCode { get; set; }
        public string ItemDesc { get; set; }
    }
}
