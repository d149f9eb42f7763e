/*
 * Wraps three database stored procedures as methods on the Entity Framework context, so callers
 * can run them with ordinary .NET values. Each method turns every argument into an
 * ObjectParameter, sending a typed NULL when a string is null or a nullable value is empty. It
 * then hands the whole set to ObjectContext.ExecuteFunction through the IObjectContextAdapter view
 * of this DbContext. The two configuration-saving methods return the integer that ExecuteFunction
 * yields and pass along an error ObjectParameter that the caller creates and reads afterwards. The
 * password-request method returns typed rows instead, and none of the methods keep state between
 * calls beyond the context itself.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Core.Objects;

namespace BatchCloseOut.Entities
{
    public partial class BatchManagmentEntity : DbContext
    {
    
        /// <summary>
        /// Sends one ACH boarding record of forty values, plus the caller's error parameter, to
        /// USP_SaveACHProfitStarConfigration. It returns the integer from ExecuteFunction, which
        /// for a procedure without a mapped result is the affected-row count as the database
        /// reports it. The method is virtual, so a subclass or test double can replace the database
        /// call.
        /// </summary>
        public virtual int USP_SaveACHProfitStarConfigration(string boardingRefId, string userId, Nullable<bool> isACHProcessingEnabled, string entityId, string locationId, string applicationId, string transactionId, string federalTaxId, string phoneNumber, string customerServicePhoneNumber, string businessStructure, string howAreSalesGenerated, string nAICSIndustry, string classificationCode, string primaryOfficerName, string primaryOfficerTitle, string primaryOfficerRole, string primaryOfficerEmailAddress, string primaryOfficerPercent, string primaryOfficerDOB, string primaryOfficerSSN, string primaryOfficerHomeAddress, string primaryOfficerCity, string primaryOfficerState, string primaryOfficerZip, string primaryOfficerDL, string primaryOfficerDLState, string bankName, string routingNumber, string accountNumber, string accountType, Nullable<bool> isMerchantRegister, string applicationName, string rePresentments, Nullable<decimal> merchDebitSingleTransAmount, Nullable<decimal> merchDebitSingleDayAmount, Nullable<int> merchDebitSingleDayCount, Nullable<int> merchDebitPeriodCount, Nullable<decimal> merchDebitPeriodAmount, string legalName, ObjectParameter error)
        {
            // Only a null reference becomes a database NULL; a non-null string, including an empty
            // or whitespace one, is sent as its value. The typeof(string) overload tells EF the
            // parameter type when there is no value to infer it from.
            var boardingRefIdParameter = boardingRefId != null ?
                new ObjectParameter("BoardingRefId", boardingRefId) :
                new ObjectParameter("BoardingRefId", typeof(string));
    
            var userIdParameter = userId != null ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(string));
    
            // For nullable value types the test is HasValue. For example, isACHProcessingEnabled =
            // true sends true, while null creates a bool-typed parameter with no value, so the
            // procedure receives NULL rather than false.
            var isACHProcessingEnabledParameter = isACHProcessingEnabled.HasValue ?
                new ObjectParameter("IsACHProcessingEnabled", isACHProcessingEnabled) :
                new ObjectParameter("IsACHProcessingEnabled", typeof(bool));
    
            var entityIdParameter = entityId != null ?
                new ObjectParameter("EntityId", entityId) :
                new ObjectParameter("EntityId", typeof(string));
    
            var locationIdParameter = locationId != null ?
                new ObjectParameter("LocationId", locationId) :
                new ObjectParameter("LocationId", typeof(string));
    
            var applicationIdParameter = applicationId != null ?
                new ObjectParameter("ApplicationId", applicationId) :
                new ObjectParameter("ApplicationId", typeof(string));
    
            var transactionIdParameter = transactionId != null ?
                new ObjectParameter("TransactionId", transactionId) :
                new ObjectParameter("TransactionId", typeof(string));
    
            var federalTaxIdParameter = federalTaxId != null ?
                new ObjectParameter("FederalTaxId", federalTaxId) :
                new ObjectParameter("FederalTaxId", typeof(string));
    
            var phoneNumberParameter = phoneNumber != null ?
                new ObjectParameter("PhoneNumber", phoneNumber) :
                new ObjectParameter("PhoneNumber", typeof(string));
    
            var customerServicePhoneNumberParameter = customerServicePhoneNumber != null ?
                new ObjectParameter("CustomerServicePhoneNumber", customerServicePhoneNumber) :
                new ObjectParameter("CustomerServicePhoneNumber", typeof(string));
    
            var businessStructureParameter = businessStructure != null ?
                new ObjectParameter("BusinessStructure", businessStructure) :
                new ObjectParameter("BusinessStructure", typeof(string));
    
            var howAreSalesGeneratedParameter = howAreSalesGenerated != null ?
                new ObjectParameter("HowAreSalesGenerated", howAreSalesGenerated) :
                new ObjectParameter("HowAreSalesGenerated", typeof(string));
    
            // The C# argument is nAICSIndustry but the parameter is named NAICSIndustry. The
            // quoted string is what reaches the procedure, so it must stay as written even though
            // its casing differs from the argument.
            var nAICSIndustryParameter = nAICSIndustry != null ?
                new ObjectParameter("NAICSIndustry", nAICSIndustry) :
                new ObjectParameter("NAICSIndustry", typeof(string));
    
            var classificationCodeParameter = classificationCode != null ?
                new ObjectParameter("ClassificationCode", classificationCode) :
                new ObjectParameter("ClassificationCode", typeof(string));
    
            var primaryOfficerNameParameter = primaryOfficerName != null ?
                new ObjectParameter("PrimaryOfficerName", primaryOfficerName) :
                new ObjectParameter("PrimaryOfficerName", typeof(string));
    
            var primaryOfficerTitleParameter = primaryOfficerTitle != null ?
                new ObjectParameter("PrimaryOfficerTitle", primaryOfficerTitle) :
                new ObjectParameter("PrimaryOfficerTitle", typeof(string));
    
            var primaryOfficerRoleParameter = primaryOfficerRole != null ?
                new ObjectParameter("PrimaryOfficerRole", primaryOfficerRole) :
                new ObjectParameter("PrimaryOfficerRole", typeof(string));
    
            var primaryOfficerEmailAddressParameter = primaryOfficerEmailAddress != null ?
                new ObjectParameter("PrimaryOfficerEmailAddress", primaryOfficerEmailAddress) :
                new ObjectParameter("PrimaryOfficerEmailAddress", typeof(string));
    
            // The ownership percent travels as a string, so a value such as "25" or "25.5" is sent
            // as text. No numeric parsing or range check happens in this method.
            var primaryOfficerPercentParameter = primaryOfficerPercent != null ?
                new ObjectParameter("PrimaryOfficerPercent", primaryOfficerPercent) :
                new ObjectParameter("PrimaryOfficerPercent", typeof(string));
    
            // The date of birth is also a string, so its format is whatever the caller supplies.
            var primaryOfficerDOBParameter = primaryOfficerDOB != null ?
                new ObjectParameter("PrimaryOfficerDOB", primaryOfficerDOB) :
                new ObjectParameter("PrimaryOfficerDOB", typeof(string));
    
            // The SSN and, further down, the driver's licence number are forwarded exactly as
            // received, with no trimming, masking or format check here.
            var primaryOfficerSSNParameter = primaryOfficerSSN != null ?
                new ObjectParameter("PrimaryOfficerSSN", primaryOfficerSSN) :
                new ObjectParameter("PrimaryOfficerSSN", typeof(string));
    
            var primaryOfficerHomeAddressParameter = primaryOfficerHomeAddress != null ?
                new ObjectParameter("PrimaryOfficerHomeAddress", primaryOfficerHomeAddress) :
                new ObjectParameter("PrimaryOfficerHomeAddress", typeof(string));
    
            var primaryOfficerCityParameter = primaryOfficerCity != null ?
                new ObjectParameter("PrimaryOfficerCity", primaryOfficerCity) :
                new ObjectParameter("PrimaryOfficerCity", typeof(string));
    
            var primaryOfficerStateParameter = primaryOfficerState != null ?
                new ObjectParameter("PrimaryOfficerState", primaryOfficerState) :
                new ObjectParameter("PrimaryOfficerState", typeof(string));
    
            var primaryOfficerZipParameter = primaryOfficerZip != null ?
                new ObjectParameter("PrimaryOfficerZip", primaryOfficerZip) :
                new ObjectParameter("PrimaryOfficerZip", typeof(string));
    
            var primaryOfficerDLParameter = primaryOfficerDL != null ?
                new ObjectParameter("PrimaryOfficerDL", primaryOfficerDL) :
                new ObjectParameter("PrimaryOfficerDL", typeof(string));
    
            var primaryOfficerDLStateParameter = primaryOfficerDLState != null ?
                new ObjectParameter("PrimaryOfficerDLState", primaryOfficerDLState) :
                new ObjectParameter("PrimaryOfficerDLState", typeof(string));
    
            var bankNameParameter = bankName != null ?
                new ObjectParameter("BankName", bankName) :
                new ObjectParameter("BankName", typeof(string));
    
            var routingNumberParameter = routingNumber != null ?
                new ObjectParameter("RoutingNumber", routingNumber) :
                new ObjectParameter("RoutingNumber", typeof(string));
    
            // Routing and account numbers are strings, which keeps any leading zeros intact; like
            // the other fields, they are sent without validation.
            var accountNumberParameter = accountNumber != null ?
                new ObjectParameter("AccountNumber", accountNumber) :
                new ObjectParameter("AccountNumber", typeof(string));
    
            var accountTypeParameter = accountType != null ?
                new ObjectParameter("AccountType", accountType) :
                new ObjectParameter("AccountType", typeof(string));
    
            // isMerchantRegister follows the same HasValue rule as isACHProcessingEnabled. A null
            // here reaches the procedure as a bool-typed NULL, not as false.
            var isMerchantRegisterParameter = isMerchantRegister.HasValue ?
                new ObjectParameter("IsMerchantRegister", isMerchantRegister) :
                new ObjectParameter("IsMerchantRegister", typeof(bool));
    
            var applicationNameParameter = applicationName != null ?
                new ObjectParameter("ApplicationName", applicationName) :
                new ObjectParameter("ApplicationName", typeof(string));
    
            var rePresentmentsParameter = rePresentments != null ?
                new ObjectParameter("RePresentments", rePresentments) :
                new ObjectParameter("RePresentments", typeof(string));
    
            // The five merchant-debit limits mix decimal amounts and int counts, and each has its
            // own null test. A caller can set a single-transaction amount of 500.00 and leave the
            // day count null; the procedure then gets 500.00 and a NULL.
            var merchDebitSingleTransAmountParameter = merchDebitSingleTransAmount.HasValue ?
                new ObjectParameter("MerchDebitSingleTransAmount", merchDebitSingleTransAmount) :
                new ObjectParameter("MerchDebitSingleTransAmount", typeof(decimal));
    
            var merchDebitSingleDayAmountParameter = merchDebitSingleDayAmount.HasValue ?
                new ObjectParameter("MerchDebitSingleDayAmount", merchDebitSingleDayAmount) :
                new ObjectParameter("MerchDebitSingleDayAmount", typeof(decimal));
    
            // Counts are declared with typeof(int) to match their Nullable<int> arguments, unlike
            // the neighbouring amounts, which use typeof(decimal).
            var merchDebitSingleDayCountParameter = merchDebitSingleDayCount.HasValue ?
                new ObjectParameter("MerchDebitSingleDayCount", merchDebitSingleDayCount) :
                new ObjectParameter("MerchDebitSingleDayCount", typeof(int));
    
            var merchDebitPeriodCountParameter = merchDebitPeriodCount.HasValue ?
                new ObjectParameter("MerchDebitPeriodCount", merchDebitPeriodCount) :
                new ObjectParameter("MerchDebitPeriodCount", typeof(int));
    
            var merchDebitPeriodAmountParameter = merchDebitPeriodAmount.HasValue ?
                new ObjectParameter("MerchDebitPeriodAmount", merchDebitPeriodAmount) :
                new ObjectParameter("MerchDebitPeriodAmount", typeof(decimal));
    
            var legalNameParameter = legalName != null ?
                new ObjectParameter("LegalName", legalName) :
                new ObjectParameter("LegalName", typeof(string));
    
            // Each parameter is tied to the procedure by its name string, so renaming a string
            // without changing the model's function import breaks the call. The error parameter is
            // not built here: it goes through as the caller's own object, and the caller reads its
            // Value after the call returns.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_SaveACHProfitStarConfigration", boardingRefIdParameter, userIdParameter, isACHProcessingEnabledParameter, entityIdParameter, locationIdParameter, applicationIdParameter, transactionIdParameter, federalTaxIdParameter, phoneNumberParameter, customerServicePhoneNumberParameter, businessStructureParameter, howAreSalesGeneratedParameter, nAICSIndustryParameter, classificationCodeParameter, primaryOfficerNameParameter, primaryOfficerTitleParameter, primaryOfficerRoleParameter, primaryOfficerEmailAddressParameter, primaryOfficerPercentParameter, primaryOfficerDOBParameter, primaryOfficerSSNParameter, primaryOfficerHomeAddressParameter, primaryOfficerCityParameter, primaryOfficerStateParameter, primaryOfficerZipParameter, primaryOfficerDLParameter, primaryOfficerDLStateParameter, bankNameParameter, routingNumberParameter, accountNumberParameter, accountTypeParameter, isMerchantRegisterParameter, applicationNameParameter, rePresentmentsParameter, merchDebitSingleTransAmountParameter, merchDebitSingleDayAmountParameter, merchDebitSingleDayCountParameter, merchDebitPeriodCountParameter, merchDebitPeriodAmountParameter, legalNameParameter, error);
        }
    
        /// <summary>
        /// Saves card-brand pricing and fee settings through
        /// USP_SaveELVIBEXOptbluePricingConfigration. It follows the same null-to-typed-NULL rule as
        /// the ACH method and reports back through the caller's error parameter.
        /// </summary>
        public virtual int USP_SaveELVIBEXOptbluePricingConfigration(string sellerId, string merchantId, string userId, string industrySENumber, string discountType, string pricingType, string feeClass, Nullable<decimal> volume, Nullable<decimal> tiered1, Nullable<decimal> tiered2, Nullable<decimal> tiered3, Nullable<decimal> qualRate, Nullable<decimal> surcharge, Nullable<decimal> transactionFee, Nullable<decimal> otherItemRate, Nullable<decimal> discount, Nullable<decimal> networkFee, Nullable<decimal> cardNotPresentFee, Nullable<decimal> phase4MerchantAccessFee, string applicationName, string elviBex_Terminal_ID, Nullable<decimal> otherVolume, ObjectParameter error)
        {
            // This method requires neither identifier. If sellerId and merchantId are both null,
            // two string-typed NULLs are sent.
            var sellerIdParameter = sellerId != null ?
                new ObjectParameter("SellerId", sellerId) :
                new ObjectParameter("SellerId", typeof(string));
    
            var merchantIdParameter = merchantId != null ?
                new ObjectParameter("MerchantId", merchantId) :
                new ObjectParameter("MerchantId", typeof(string));
    
            var userIdParameter = userId != null ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(string));
    
            var industrySENumberParameter = industrySENumber != null ?
                new ObjectParameter("IndustrySENumber", industrySENumber) :
                new ObjectParameter("IndustrySENumber", typeof(string));
    
            var discountTypeParameter = discountType != null ?
                new ObjectParameter("DiscountType", discountType) :
                new ObjectParameter("DiscountType", typeof(string));
    
            var pricingTypeParameter = pricingType != null ?
                new ObjectParameter("PricingType", pricingType) :
                new ObjectParameter("PricingType", typeof(string));
    
            var feeClassParameter = feeClass != null ?
                new ObjectParameter("FeeClass", feeClass) :
                new ObjectParameter("FeeClass", typeof(string));
    
            // Volume and the three tier rates each carry their own HasValue check. For example,
            // tiered1 = 1.59 with tiered2 and tiered3 null sends one value and two decimal-typed
            // NULLs.
            var volumeParameter = volume.HasValue ?
                new ObjectParameter("Volume", volume) :
                new ObjectParameter("Volume", typeof(decimal));
    
            var tiered1Parameter = tiered1.HasValue ?
                new ObjectParameter("Tiered1", tiered1) :
                new ObjectParameter("Tiered1", typeof(decimal));
    
            var tiered2Parameter = tiered2.HasValue ?
                new ObjectParameter("Tiered2", tiered2) :
                new ObjectParameter("Tiered2", typeof(decimal));
    
            var tiered3Parameter = tiered3.HasValue ?
                new ObjectParameter("Tiered3", tiered3) :
                new ObjectParameter("Tiered3", typeof(decimal));
    
            // From here on every fee and rate is a nullable decimal. A missing rate is therefore
            // sent as NULL, never as 0, and a caller that wants zero must pass 0m explicitly.
            var qualRateParameter = qualRate.HasValue ?
                new ObjectParameter("QualRate", qualRate) :
                new ObjectParameter("QualRate", typeof(decimal));
    
            var surchargeParameter = surcharge.HasValue ?
                new ObjectParameter("Surcharge", surcharge) :
                new ObjectParameter("Surcharge", typeof(decimal));
    
            var transactionFeeParameter = transactionFee.HasValue ?
                new ObjectParameter("TransactionFee", transactionFee) :
                new ObjectParameter("TransactionFee", typeof(decimal));
    
            var otherItemRateParameter = otherItemRate.HasValue ?
                new ObjectParameter("OtherItemRate", otherItemRate) :
                new ObjectParameter("OtherItemRate", typeof(decimal));
    
            var discountParameter = discount.HasValue ?
                new ObjectParameter("Discount", discount) :
                new ObjectParameter("Discount", typeof(decimal));
    
            var networkFeeParameter = networkFee.HasValue ?
                new ObjectParameter("NetworkFee", networkFee) :
                new ObjectParameter("NetworkFee", typeof(decimal));
    
            var cardNotPresentFeeParameter = cardNotPresentFee.HasValue ?
                new ObjectParameter("CardNotPresentFee", cardNotPresentFee) :
                new ObjectParameter("CardNotPresentFee", typeof(decimal));
    
            var phase4MerchantAccessFeeParameter = phase4MerchantAccessFee.HasValue ?
                new ObjectParameter("Phase4MerchantAccessFee", phase4MerchantAccessFee) :
                new ObjectParameter("Phase4MerchantAccessFee", typeof(decimal));
    
            // applicationName is the only string between the fee decimals and the terminal ID, and
            // it follows the string rule of null-only-becomes-NULL.
            var applicationNameParameter = applicationName != null ?
                new ObjectParameter("ApplicationName", applicationName) :
                new ObjectParameter("ApplicationName", typeof(string));
    
            // The C# argument is elviBex_Terminal_ID but the parameter string is
            // ELVIBEX_Terminal_ID. Only the string is matched, so its casing must be kept.
            var elviBex_Terminal_IDParameter = elviBex_Terminal_ID != null ?
                new ObjectParameter("ELVIBEX_Terminal_ID", elviBex_Terminal_ID) :
                new ObjectParameter("ELVIBEX_Terminal_ID", typeof(string));
    
            // otherVolume is last in both the signature and the ExecuteFunction call. Adding a
            // parameter therefore means changing the signature, adding a block like this one and
            // extending the call list together.
            var otherVolumeParameter = otherVolume.HasValue ?
                new ObjectParameter("OtherVolume", otherVolume) :
                new ObjectParameter("OtherVolume", typeof(decimal));
    
            // This returns the same kind of integer as the ACH method. The error parameter again
            // comes after the twenty-two parameters built above and is passed through untouched.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_SaveELVIBEXOptbluePricingConfigration", sellerIdParameter, merchantIdParameter, userIdParameter, industrySENumberParameter, discountTypeParameter, pricingTypeParameter, feeClassParameter, volumeParameter, tiered1Parameter, tiered2Parameter, tiered3Parameter, qualRateParameter, surchargeParameter, transactionFeeParameter, otherItemRateParameter, discountParameter, networkFeeParameter, cardNotPresentFeeParameter, phase4MerchantAccessFeeParameter, applicationNameParameter, elviBex_Terminal_IDParameter, otherVolumeParameter, error);
        }
    
        /// <summary>
        /// Runs usp_SavePasswordRequestChanges and returns its rows as
        /// usp_SavePasswordRequestChanges_Result objects. An ObjectResult can be enumerated only
        /// once, so callers that need the rows more than once should copy them into a list first.
        /// Unlike the two configuration methods, there is no error parameter here.
        /// </summary>
        public virtual ObjectResult<usp_SavePasswordRequestChanges_Result> usp_SavePasswordRequestChanges(Nullable<System.Guid> id, Nullable<int> userid, Nullable<bool> isSubUser, string requestType, string newPassword)
        {
            // id is a Nullable<Guid>; with no value, the parameter is declared as Guid and sent as
            // NULL.
            var idParameter = id.HasValue ?
                new ObjectParameter("Id", id) :
                new ObjectParameter("Id", typeof(System.Guid));
    
            // The parameter name here is lowercase userid, unlike UserId in the other methods. It
            // must match the name defined for this procedure's import, so the casing should not be
            // changed.
            var useridParameter = userid.HasValue ?
                new ObjectParameter("userid", userid) :
                new ObjectParameter("userid", typeof(int));
    
            // isSubUser = null is sent as a bool-typed NULL, not as false, so a null reaches the
            // procedure as NULL rather than being read as a main user.
            var isSubUserParameter = isSubUser.HasValue ?
                new ObjectParameter("IsSubUser", isSubUser) :
                new ObjectParameter("IsSubUser", typeof(bool));
    
            var requestTypeParameter = requestType != null ?
                new ObjectParameter("RequestType", requestType) :
                new ObjectParameter("RequestType", typeof(string));
    
            // newPassword is forwarded exactly as received: this method does no hashing, trimming
            // or length check, so whatever form the caller passes is what the procedure gets.
            var newPasswordParameter = newPassword != null ?
                new ObjectParameter("NewPassword", newPassword) :
                new ObjectParameter("NewPassword", typeof(string));
    
            // The generic ExecuteFunction overload maps each returned row to
            // usp_SavePasswordRequestChanges_Result. The other two methods use the non-generic
            // overload and get back only an integer.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_SavePasswordRequestChanges_Result>("usp_SavePasswordRequestChanges", idParameter, useridParameter, isSubUserParameter, requestTypeParameter, newPasswordParameter);
        }
    }
}
