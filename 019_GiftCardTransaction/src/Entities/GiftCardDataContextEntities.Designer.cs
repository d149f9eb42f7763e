namespace GiftCardTransaction.Entities
{
    using System;

    #pragma warning disable 1591
    
    public class GiftCardDataContextEntities : System.Data.Entity.DbContext
    {
        /// <summary>
        /// Initializes a new instance of the GiftCardDataContextEntities class.
        /// </summary>
        public GiftCardDataContextEntities()
            : base("name=GiftCardDataContextEntities")
        {
        }
    
        /// <summary>
        /// The OnModelCreating.
        /// </summary>
        /// <param name="modelBuilder">The modelBuilder<see cref="System.Data.Entity.DbModelBuilder"/>.</param>
        protected override void OnModelCreating(System.Data.Entity.DbModelBuilder modelBuilder)
        {
            throw new System.Data.Entity.Infrastructure.UnintentionalCodeFirstException();
        }
    
        /// <summary>
        /// Gets or sets the GiftCardMerchantAccounts.
        /// </summary>
        public System.Data.Entity.DbSet<GiftCardMerchantAccount> GiftCardMerchantAccount { get; set; }

        /// <summary>
        /// Gets or sets the LogDetails.
        /// </summary>
        public System.Data.Entity.DbSet<LogDetails> LogDetails { get; set; }

        /// <summary>
        /// Gets or sets the GiftCardUser.
        /// </summary>
        public System.Data.Entity.DbSet<GiftCardUser> GiftCardUser { get; set; }

        /// <summary>
        /// Gets or sets the GiftCardMerchants.
        /// </summary>
        public System.Data.Entity.DbSet<GiftCardMerchants> GiftCardMerchants { get; set; }

        /// <summary>
        /// Gets or sets the IVULotoes.
        /// </summary>
        public System.Data.Entity.DbSet<IVULoto> IVULoto { get; set; }

        /// <summary>
        /// Gets or sets the GiftCardMerchantLinkUps.
        /// </summary>
        public System.Data.Entity.DbSet<GiftCardMerchantLinkUp> GiftCardMerchantLinkUp { get; set; }

        /// <summary>
        /// Gets or sets the WhatsappTemplates.
        /// </summary>
        public System.Data.Entity.DbSet<WhatsappTemplate> WhatsappTemplate { get; set; }

        /// <summary>
        /// Gets or sets the TwilioCredentials.
        /// </summary>
        public System.Data.Entity.DbSet<TwilioCredentials> TwilioCredentials { get; set; }

        /// <summary>
        /// Gets or sets the MobileUserDetails.
        /// </summary>
        public System.Data.Entity.DbSet<MobileUserDetails> MobileUserDetails { get; set; }

        /// <summary>
        /// Gets or sets the Users.
        /// </summary>
        public System.Data.Entity.DbSet<User> User { get; set; }

        /// <summary>
        /// Gets or sets the MobilePaymentDetails.
        /// </summary>
        public System.Data.Entity.DbSet<MobilePaymentDetail> MobilePaymentDetail { get; set; }

        /// <summary>
        /// Gets or sets the GiftCardSaleDetails.
        /// </summary>
        public System.Data.Entity.DbSet<GiftCardSaleDetails> GiftCardSaleDetails { get; set; }

        /// <summary>
        /// Gets or sets the AutoConfigurationRetails.
        /// </summary>
        public System.Data.Entity.DbSet<AutoConfigurationRetail> AutoConfigurationRetail { get; set; }

        /// <summary>
        /// Gets or sets the SplitPaymentDetailsRetails.
        /// </summary>
        public System.Data.Entity.DbSet<SplitPaymentDetailsRetail> SplitPaymentDetailsRetail { get; set; }

        /// <summary>
        /// Gets or sets the TransactionOrderIdDetailsRetails.
        /// </summary>
        public System.Data.Entity.DbSet<TransactionOrderIdDetailsRetail> TransactionOrderIdDetailsRetail { get; set; }

        /// <summary>
        /// Gets or sets the VGetDigitalGiftCardDetails.
        /// </summary>
        public System.Data.Entity.DbSet<VGetDigitalGiftCardDetail> VGetDigitalGiftCardDetails { get; set; }

        /// <summary>
        /// Gets or sets the MerchantBasicInformations.
        /// </summary>
        public System.Data.Entity.DbSet<MerchantBasicInformation> MerchantBasicInformations { get; set; }

        /// <summary>
        /// Gets or sets the AppSettings.
        /// </summary>
        public System.Data.Entity.DbSet<AppSetting> AppSettings { get; set; }

        /// <summary>
        /// Gets or sets the BusinessDetails.
        /// </summary>
        public System.Data.Entity.DbSet<BusinessDetail> BusinessDetails { get; set; }

        /// <summary>
        /// Gets or sets the MobileUserVerifications.
        /// </summary>
        public System.Data.Entity.DbSet<MobileUserVerification> MobileUserVerifications { get; set; }

        /// <summary>
        /// Gets or sets the TapMerchantDetails.
        /// </summary>
        public System.Data.Entity.DbSet<TapMerchantDetails> TapMerchantDetails { get; set; }

        /// <summary>
        /// Gets or sets the MobileDigitalGiftCardDetails.
        /// </summary>
        public System.Data.Entity.DbSet<MobileDigitalGiftCardDetails> MobileDigitalGiftCardDetails { get; set; }

        /// <summary>
        /// Gets or sets the tbl_CustomerInformation.
        /// </summary>
        public System.Data.Entity.DbSet<tbl_CustomerInformation> tbl_CustomerInformation { get; set; }

        /// <summary>
        /// Gets or sets the GiftCardTransactionInfo.
        /// </summary>
        public System.Data.Entity.DbSet<GiftCardTransactionInfo> GiftCardTransactionInfo { get; set; }

        /// <summary>
        /// Gets or sets the SocialOfferAd.
        /// </summary>
        public System.Data.Entity.DbSet<SocialOfferAd> SocialOfferAd { get; set; }

        /// <summary>
        /// Gets or sets the AddRegister.
        /// </summary>
        public System.Data.Entity.DbSet<AddRegister> AddRegister { get; set; }

        /// <summary>
        /// Gets or sets the GiftCard.
        /// </summary>
        public System.Data.Entity.DbSet<GiftCard> GiftCard { get; set; }

        /// <summary>
        /// Gets or sets the GiftCardOfferAd.
        /// </summary>
        public System.Data.Entity.DbSet<GiftCardOfferAd> GiftCardOfferAd { get; set; }

        /// <summary>
        /// Gets or sets the InvoiceDetails.
        /// </summary>
        public System.Data.Entity.DbSet<InvoiceDetails> InvoiceDetails { get; set; }

        public virtual System.Data.Entity.Core.Objects.ObjectResult<Nullable<bool>> UpdateUserTokenForGiftCard(string category, string merchantId, string token, Nullable<bool> tokenStatus, Nullable<int> userId)
        {
            var categoryParameter = category != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Category", category) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Category", typeof(string));
    
            var merchantIdParameter = merchantId != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", merchantId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", typeof(string));
    
            var tokenParameter = token != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Token", token) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Token", typeof(string));
    
            var tokenStatusParameter = tokenStatus.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("TokenStatus", tokenStatus) :
                new System.Data.Entity.Core.Objects.ObjectParameter("TokenStatus", typeof(bool));
    
            var userIdParameter = userId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("UserId", userId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("UserId", typeof(int));
    
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<bool>>("UpdateUserTokenForGiftCard", categoryParameter, merchantIdParameter, tokenParameter, tokenStatusParameter, userIdParameter);
        }
    
        public virtual System.Data.Entity.Core.Objects.ObjectResult<string> GetSecondaryAssociatedMerchantId(string secondaryMerchantId, string merchantType)
        {
            var secondaryMerchantIdParameter = secondaryMerchantId != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("SecondaryMerchantId", secondaryMerchantId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("SecondaryMerchantId", typeof(string));
    
            var merchantTypeParameter = merchantType != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantType", merchantType) :
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantType", typeof(string));
    
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("GetSecondaryAssociatedMerchantId", secondaryMerchantIdParameter, merchantTypeParameter);
        }
    
        public virtual System.Data.Entity.Core.Objects.ObjectResult<ValidateTokenForGiftCard_Result> ValidateTokenForGiftCard(string category, string userName, string password, Nullable<int> userId, string merchantId)
        {
            var categoryParameter = category != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Category", category) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Category", typeof(string));
    
            var userNameParameter = userName != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("UserName", userName) :
                new System.Data.Entity.Core.Objects.ObjectParameter("UserName", typeof(string));
    
            var passwordParameter = password != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Password", password) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Password", typeof(string));
    
            var userIdParameter = userId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("UserId", userId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("UserId", typeof(int));
    
            var merchantIdParameter = merchantId != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", merchantId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", typeof(string));
    
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<ValidateTokenForGiftCard_Result>("ValidateTokenForGiftCard", categoryParameter, userNameParameter, passwordParameter, userIdParameter, merchantIdParameter);
        }
    
        public virtual System.Data.Entity.Core.Objects.ObjectResult<CheckGiftCardUserByToken_Result> CheckGiftCardUserByToken(Nullable<int> userId, string merchantId, string token, Nullable<bool> tokenStatus, string category)
        {
            var userIdParameter = userId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("UserId", userId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("UserId", typeof(int));
    
            var merchantIdParameter = merchantId != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", merchantId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", typeof(string));
    
            var tokenParameter = token != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Token", token) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Token", typeof(string));
    
            var tokenStatusParameter = tokenStatus.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("TokenStatus", tokenStatus) :
                new System.Data.Entity.Core.Objects.ObjectParameter("TokenStatus", typeof(bool));
    
            var categoryParameter = category != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Category", category) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Category", typeof(string));
    
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<CheckGiftCardUserByToken_Result>("CheckGiftCardUserByToken", userIdParameter, merchantIdParameter, tokenParameter, tokenStatusParameter, categoryParameter);
        }
    
        public virtual System.Data.Entity.Core.Objects.ObjectResult<usp_MobileInventoryDetails_Result> usp_MobileInventoryDetails(Nullable<System.DateTime> startDate, Nullable<int> parent_UserId, string uPCCode, string itemName, string category)
        {
            var startDateParameter = startDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("StartDate", startDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("StartDate", typeof(System.DateTime));
    
            var parent_UserIdParameter = parent_UserId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Parent_UserId", parent_UserId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Parent_UserId", typeof(int));
    
            var uPCCodeParameter = uPCCode != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("UPCCode", uPCCode) :
                new System.Data.Entity.Core.Objects.ObjectParameter("UPCCode", typeof(string));
    
            var itemNameParameter = itemName != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ItemName", itemName) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ItemName", typeof(string));
    
            var categoryParameter = category != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Category", category) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Category", typeof(string));
    
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_MobileInventoryDetails_Result>("usp_MobileInventoryDetails", startDateParameter, parent_UserIdParameter, uPCCodeParameter, itemNameParameter, categoryParameter);
        }
    
        public virtual System.Data.Entity.Core.Objects.ObjectResult<GetGiftCradUserDetails_Result> GetGiftCradUserDetails(string merchantId)
        {
            var merchantIdParameter = merchantId != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", merchantId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", typeof(string));
    
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetGiftCradUserDetails_Result>("GetGiftCradUserDetails", merchantIdParameter);
        }
    
        public virtual System.Data.Entity.Core.Objects.ObjectResult<usp_GetGiftCardTransactionDetails_Result> usp_GetGiftCardTransactionDetails(Nullable<int> userId, Nullable<System.DateTime> startDateTime, Nullable<System.DateTime> endDateTime, string merchantType)
        {
            var userIdParameter = userId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("userId", userId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("userId", typeof(int));
    
            var startDateTimeParameter = startDateTime.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("startDateTime", startDateTime) :
                new System.Data.Entity.Core.Objects.ObjectParameter("startDateTime", typeof(System.DateTime));
    
            var endDateTimeParameter = endDateTime.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("endDateTime", endDateTime) :
                new System.Data.Entity.Core.Objects.ObjectParameter("endDateTime", typeof(System.DateTime));
    
            var merchantTypeParameter = merchantType != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("merchantType", merchantType) :
                new System.Data.Entity.Core.Objects.ObjectParameter("merchantType", typeof(string));
    
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetGiftCardTransactionDetails_Result>("usp_GetGiftCardTransactionDetails", userIdParameter, startDateTimeParameter, endDateTimeParameter, merchantTypeParameter);
        }
    
        public virtual System.Data.Entity.Core.Objects.ObjectResult<get_AssociatedMerchantwithAccountNumber_Result> get_AssociatedMerchantwithAccountNumber(string accountNumber, string merchantId, string merchantType, Nullable<bool> isPFACId)
        {
            var accountNumberParameter = accountNumber != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("AccountNumber", accountNumber) :
                new System.Data.Entity.Core.Objects.ObjectParameter("AccountNumber", typeof(string));
    
            var merchantIdParameter = merchantId != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", merchantId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", typeof(string));
    
            var merchantTypeParameter = merchantType != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantType", merchantType) :
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantType", typeof(string));
    
            var isPFACIdParameter = isPFACId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("IsPFACId", isPFACId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("IsPFACId", typeof(bool));
    
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<get_AssociatedMerchantwithAccountNumber_Result>("get_AssociatedMerchantwithAccountNumber", accountNumberParameter, merchantIdParameter, merchantTypeParameter, isPFACIdParameter);
        }
    
        public virtual System.Data.Entity.Core.Objects.ObjectResult<usp_GetAssociatedAccountNumberWithMerchantId_Result> usp_GetAssociatedAccountNumberWithMerchantId(string merchantId, string merchantType)
        {
            var merchantIdParameter = merchantId != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", merchantId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", typeof(string));
    
            var merchantTypeParameter = merchantType != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantType", merchantType) :
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantType", typeof(string));
    
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetAssociatedAccountNumberWithMerchantId_Result>("usp_GetAssociatedAccountNumberWithMerchantId", merchantIdParameter, merchantTypeParameter);
        }
    
        public virtual System.Data.Entity.Core.Objects.ObjectResult<getBelviriaMerchantDetails_Result> getBelviriaMerchantDetails(string merchantId, string merchantType, Nullable<bool> isPFACId)
        {
            var merchantIdParameter = merchantId != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", merchantId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", typeof(string));
    
            var merchantTypeParameter = merchantType != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantType", merchantType) :
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantType", typeof(string));
    
            var isPFACIdParameter = isPFACId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("IsPFACId", isPFACId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("IsPFACId", typeof(bool));
    
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<getBelviriaMerchantDetails_Result>("getBelviriaMerchantDetails", merchantIdParameter, merchantTypeParameter, isPFACIdParameter);
        }
    
        public virtual System.Data.Entity.Core.Objects.ObjectResult<usp_GetGiftCardUserDetails_Result> usp_GetGiftCardUserDetails(string mid, string merchantType)
        {
            var midParameter = mid != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Mid", mid) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Mid", typeof(string));
    
            var merchantTypeParameter = merchantType != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantType", merchantType) :
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantType", typeof(string));
    
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetGiftCardUserDetails_Result>("usp_GetGiftCardUserDetails", midParameter, merchantTypeParameter);
        }
    
        public virtual System.Data.Entity.Core.Objects.ObjectResult<GetBelviriaUserDetailByIndustry_Result> GetBelviriaUserDetailByIndustry(string industry, string merchantId, Nullable<int> userId, Nullable<bool> isPAC)
        {
            var industryParameter = industry != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Industry", industry) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Industry", typeof(string));
    
            var merchantIdParameter = merchantId != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", merchantId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", typeof(string));
    
            var userIdParameter = userId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("UserId", userId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("UserId", typeof(int));
    
            var isPACParameter = isPAC.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("IsPAC", isPAC) :
                new System.Data.Entity.Core.Objects.ObjectParameter("IsPAC", typeof(bool));
    
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetBelviriaUserDetailByIndustry_Result>("GetBelviriaUserDetailByIndustry", industryParameter, merchantIdParameter, userIdParameter, isPACParameter);
        }
    
        public virtual System.Data.Entity.Core.Objects.ObjectResult<USP_GetWhatsappTemplate_Result> USP_GetWhatsappTemplate(string applicationName)
        {
            var applicationNameParameter = applicationName != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ApplicationName", applicationName) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ApplicationName", typeof(string));
    
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetWhatsappTemplate_Result>("USP_GetWhatsappTemplate", applicationNameParameter);
        }
    
        public virtual System.Data.Entity.Core.Objects.ObjectResult<USP_GetTwilioAcDetails_Result> USP_GetTwilioAcDetails()
        {
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetTwilioAcDetails_Result>("USP_GetTwilioAcDetails");
        }
    
        public virtual System.Data.Entity.Core.Objects.ObjectResult<GiftCardMultiTerminalUserDetail_Result> GiftCardMultiTerminalUserDetail(string userID, string merchantType)
        {
            var userIDParameter = userID != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("UserID", userID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("UserID", typeof(string));
    
            var merchantTypeParameter = merchantType != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantType", merchantType) :
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantType", typeof(string));
    
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GiftCardMultiTerminalUserDetail_Result>("GiftCardMultiTerminalUserDetail", userIDParameter, merchantTypeParameter);
        }
    
        public virtual System.Data.Entity.Core.Objects.ObjectResult<usp_GetMobileMerchantIdByEmailId_Result> usp_GetMobileMerchantIdByEmailId(string emailId, Nullable<int> parentUserId)
        {
            var emailIdParameter = emailId != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("EmailId", emailId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("EmailId", typeof(string));
    
            var parentUserIdParameter = parentUserId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ParentUserId", parentUserId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ParentUserId", typeof(int));
    
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetMobileMerchantIdByEmailId_Result>("usp_GetMobileMerchantIdByEmailId", emailIdParameter, parentUserIdParameter);
        }
    
        public virtual int usp_AddBelviriaMerchantInsertIntoGiftCardUser(string merchantId, Nullable<bool> isPFAC)
        {
            var merchantIdParameter = merchantId != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", merchantId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", typeof(string));
    
            var isPFACParameter = isPFAC.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("IsPFAC", isPFAC) :
                new System.Data.Entity.Core.Objects.ObjectParameter("IsPFAC", typeof(bool));
    
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_AddBelviriaMerchantInsertIntoGiftCardUser", merchantIdParameter, isPFACParameter);
        }
    
        public virtual System.Data.Entity.Core.Objects.ObjectResult<usp_UserLoginByEmailId_Result> usp_UserLoginByEmailId(string emailId)
        {
            var emailIdParameter = emailId != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("EmailId", emailId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("EmailId", typeof(string));
    
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_UserLoginByEmailId_Result>("usp_UserLoginByEmailId", emailIdParameter);
        }
    
        public virtual System.Data.Entity.Core.Objects.ObjectResult<USP_CreateGiftCardAccount_Result> USP_CreateGiftCardAccount(string accountNumber, string merchantType, string merchantID, string terminalID, System.Data.Entity.Core.Objects.ObjectParameter error)
        {
            var accountNumberParameter = accountNumber != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("AccountNumber", accountNumber) :
                new System.Data.Entity.Core.Objects.ObjectParameter("AccountNumber", typeof(string));
    
            var merchantTypeParameter = merchantType != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantType", merchantType) :
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantType", typeof(string));
    
            var merchantIDParameter = merchantID != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantID", merchantID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantID", typeof(string));
    
            var terminalIDParameter = terminalID != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("TerminalID", terminalID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("TerminalID", typeof(string));
    
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_CreateGiftCardAccount_Result>("USP_CreateGiftCardAccount", accountNumberParameter, merchantTypeParameter, merchantIDParameter, terminalIDParameter, error);
        }
    
        public virtual System.Data.Entity.Core.Objects.ObjectResult<usp_PrintCardOnGiftCardAccId_Result> usp_PrintCardOnGiftCardAccId(Nullable<int> accountId, string giftCardNumber, string merchantType, Nullable<bool> isPFAC)
        {
            var accountIdParameter = accountId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("AccountId", accountId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("AccountId", typeof(int));
    
            var giftCardNumberParameter = giftCardNumber != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("GiftCardNumber", giftCardNumber) :
                new System.Data.Entity.Core.Objects.ObjectParameter("GiftCardNumber", typeof(string));
    
            var merchantTypeParameter = merchantType != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantType", merchantType) :
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantType", typeof(string));
    
            var isPFACParameter = isPFAC.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("IsPFAC", isPFAC) :
                new System.Data.Entity.Core.Objects.ObjectParameter("IsPFAC", typeof(bool));
    
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_PrintCardOnGiftCardAccId_Result>("usp_PrintCardOnGiftCardAccId", accountIdParameter, giftCardNumberParameter, merchantTypeParameter, isPFACParameter);
        }
    
        public virtual System.Data.Entity.Core.Objects.ObjectResult<string> Ups_GiftCardOfferCheckdemo2(Nullable<int> offerId)
        {
            var offerIdParameter = offerId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("OfferId", offerId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("OfferId", typeof(int));
    
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("Ups_GiftCardOfferCheckdemo2", offerIdParameter);
        }
    
        public virtual int Ups_GiftCardOfferRedeem(Nullable<int> offerId, string giftCardNumber, string merchantID, Nullable<decimal> discountAmount)
        {
            var offerIdParameter = offerId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("OfferId", offerId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("OfferId", typeof(int));
    
            var giftCardNumberParameter = giftCardNumber != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("GiftCardNumber", giftCardNumber) :
                new System.Data.Entity.Core.Objects.ObjectParameter("GiftCardNumber", typeof(string));
    
            var merchantIDParameter = merchantID != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantID", merchantID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantID", typeof(string));
    
            var discountAmountParameter = discountAmount.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("DiscountAmount", discountAmount) :
                new System.Data.Entity.Core.Objects.ObjectParameter("DiscountAmount", typeof(decimal));
    
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Ups_GiftCardOfferRedeem", offerIdParameter, giftCardNumberParameter, merchantIDParameter, discountAmountParameter);
        }
    
        public virtual int Ups_GiftCardOfferRedeemed1(Nullable<int> offerId)
        {
            var offerIdParameter = offerId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("OfferId", offerId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("OfferId", typeof(int));
    
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Ups_GiftCardOfferRedeemed1", offerIdParameter);
        }
    
        public virtual System.Data.Entity.Core.Objects.ObjectResult<Nullable<int>> Ups_GiftCardOfferRedeemrequest(Nullable<int> offerId, string giftCardNumber, string merchantID, Nullable<double> discountAmount, string deviceType)
        {
            var offerIdParameter = offerId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("OfferId", offerId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("OfferId", typeof(int));
    
            var giftCardNumberParameter = giftCardNumber != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("GiftCardNumber", giftCardNumber) :
                new System.Data.Entity.Core.Objects.ObjectParameter("GiftCardNumber", typeof(string));
    
            var merchantIDParameter = merchantID != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantID", merchantID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantID", typeof(string));
    
            var discountAmountParameter = discountAmount.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("DiscountAmount", discountAmount) :
                new System.Data.Entity.Core.Objects.ObjectParameter("DiscountAmount", typeof(double));
    
            var deviceTypeParameter = deviceType != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("DeviceType", deviceType) :
                new System.Data.Entity.Core.Objects.ObjectParameter("DeviceType", typeof(string));
    
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("Ups_GiftCardOfferRedeemrequest", offerIdParameter, giftCardNumberParameter, merchantIDParameter, discountAmountParameter, deviceTypeParameter);
        }
    
        public virtual System.Data.Entity.Core.Objects.ObjectResult<USP_GetMechantTransactionUserDetails_Result> USP_GetMechantTransactionUserDetails(string emailID)
        {
            var emailIDParameter = emailID != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("EmailID", emailID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("EmailID", typeof(string));
    
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetMechantTransactionUserDetails_Result>("USP_GetMechantTransactionUserDetails", emailIDParameter);
        }
    
        public virtual System.Data.Entity.Core.Objects.ObjectResult<string> getMechantNameOnGiftCardNumber(string merchantId, Nullable<bool> isBelviriaMerchant, string merchantType, Nullable<int> isRestaurant, Nullable<bool> isPFAC)
        {
            var merchantIdParameter = merchantId != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", merchantId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", typeof(string));
    
            var isBelviriaMerchantParameter = isBelviriaMerchant.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("IsBelviriaMerchant", isBelviriaMerchant) :
                new System.Data.Entity.Core.Objects.ObjectParameter("IsBelviriaMerchant", typeof(bool));
    
            var merchantTypeParameter = merchantType != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantType", merchantType) :
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantType", typeof(string));
    
            var isRestaurantParameter = isRestaurant.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("IsRestaurant", isRestaurant) :
                new System.Data.Entity.Core.Objects.ObjectParameter("IsRestaurant", typeof(int));
    
            var isPFACParameter = isPFAC.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("IsPFAC", isPFAC) :
                new System.Data.Entity.Core.Objects.ObjectParameter("IsPFAC", typeof(bool));
    
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("getMechantNameOnGiftCardNumber", merchantIdParameter, isBelviriaMerchantParameter, merchantTypeParameter, isRestaurantParameter, isPFACParameter);
        }
    
        public virtual System.Data.Entity.Core.Objects.ObjectResult<GetGot_ULiveDatedetails_Result> GetGot_ULiveDatedetails(string email)
        {
            var emailParameter = email != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Email", email) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Email", typeof(string));
    
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetGot_ULiveDatedetails_Result>("GetGot_ULiveDatedetails", emailParameter);
        }
    
        public virtual System.Data.Entity.Core.Objects.ObjectResult<Nullable<int>> GetGot_UDatedetails(string email)
        {
            var emailParameter = email != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Email", email) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Email", typeof(string));
    
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("GetGot_UDatedetails", emailParameter);
        }
    
        public virtual System.Data.Entity.Core.Objects.ObjectResult<string> GetGiftCardMID(string giftCardNumber, string mtype)
        {
            var giftCardNumberParameter = giftCardNumber != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("GiftCardNumber", giftCardNumber) :
                new System.Data.Entity.Core.Objects.ObjectParameter("GiftCardNumber", typeof(string));
    
            var mtypeParameter = mtype != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("mtype", mtype) :
                new System.Data.Entity.Core.Objects.ObjectParameter("mtype", typeof(string));
    
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("GetGiftCardMID", giftCardNumberParameter, mtypeParameter);
        }
    }
    
    #pragma warning restore 1591
}
