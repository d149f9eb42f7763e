namespace MobileApp.DAL
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Infrastructure;

    public partial class MobileApp_Entities : DbContext
    {
        public virtual ObjectResult<Nullable<decimal>> InsertUserDetails(Nullable<int> userId, string userName, string password, string firstName, string middleBame, string lastName, string phone, string email, string userDescription, Nullable<bool> canView, Nullable<bool> canAdd, Nullable<bool> canDelete, Nullable<bool> canUpdate, Nullable<int> createdBy, Nullable<int> updatedBy, Nullable<bool> addFlag, Nullable<bool> canResetPassword)
        {
            ObjectParameter userIdParameter = userId.HasValue ?
                new ObjectParameter("userId", userId) :
                new ObjectParameter("userId", typeof(int));

            ObjectParameter userNameParameter = userName != null ?
                new ObjectParameter("UserName", userName) :
                new ObjectParameter("UserName", typeof(string));

            ObjectParameter passwordParameter = password != null ?
                new ObjectParameter("Password", password) :
                new ObjectParameter("Password", typeof(string));

            ObjectParameter firstNameParameter = firstName != null ?
                new ObjectParameter("FirstName", firstName) :
                new ObjectParameter("FirstName", typeof(string));

            ObjectParameter middleBameParameter = middleBame != null ?
                new ObjectParameter("MiddleBame", middleBame) :
                new ObjectParameter("MiddleBame", typeof(string));

            ObjectParameter lastNameParameter = lastName != null ?
                new ObjectParameter("LastName", lastName) :
                new ObjectParameter("LastName", typeof(string));

            ObjectParameter phoneParameter = phone != null ?
                new ObjectParameter("Phone", phone) :
                new ObjectParameter("Phone", typeof(string));

            ObjectParameter emailParameter = email != null ?
                new ObjectParameter("Email", email) :
                new ObjectParameter("Email", typeof(string));

            ObjectParameter userDescriptionParameter = userDescription != null ?
                new ObjectParameter("UserDescription", userDescription) :
                new ObjectParameter("UserDescription", typeof(string));

            ObjectParameter canViewParameter = canView.HasValue ?
                new ObjectParameter("CanView", canView) :
                new ObjectParameter("CanView", typeof(bool));

            ObjectParameter canAddParameter = canAdd.HasValue ?
                new ObjectParameter("CanAdd", canAdd) :
                new ObjectParameter("CanAdd", typeof(bool));

            ObjectParameter canDeleteParameter = canDelete.HasValue ?
                new ObjectParameter("CanDelete", canDelete) :
                new ObjectParameter("CanDelete", typeof(bool));

            ObjectParameter canUpdateParameter = canUpdate.HasValue ?
                new ObjectParameter("CanUpdate", canUpdate) :
                new ObjectParameter("CanUpdate", typeof(bool));

            ObjectParameter createdByParameter = createdBy.HasValue ?
                new ObjectParameter("CreatedBy", createdBy) :
                new ObjectParameter("CreatedBy", typeof(int));

            ObjectParameter updatedByParameter = updatedBy.HasValue ?
                new ObjectParameter("UpdatedBy", updatedBy) :
                new ObjectParameter("UpdatedBy", typeof(int));

            ObjectParameter addFlagParameter = addFlag.HasValue ?
                new ObjectParameter("AddFlag", addFlag) :
                new ObjectParameter("AddFlag", typeof(bool));

            ObjectParameter canResetPasswordParameter = canResetPassword.HasValue ?
                new ObjectParameter("CanResetPassword", canResetPassword) :
                new ObjectParameter("CanResetPassword", typeof(bool));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<decimal>>("InsertUserDetails", userIdParameter, userNameParameter, passwordParameter, firstNameParameter, middleBameParameter, lastNameParameter, phoneParameter, emailParameter, userDescriptionParameter, canViewParameter, canAddParameter, canDeleteParameter, canUpdateParameter, createdByParameter, updatedByParameter, addFlagParameter, canResetPasswordParameter);
        }
    
        public virtual ObjectResult<MerchantAgreementPDFInfo_Result> MerchantAgreementPDFInfo(string merchantID, Nullable<int> locationNumber)
        {
            ObjectParameter merchantIDParameter = merchantID != null ?
                new ObjectParameter("merchantID", merchantID) :
                new ObjectParameter("merchantID", typeof(string));

            ObjectParameter locationNumberParameter = locationNumber.HasValue ?
                new ObjectParameter("LocationNumber", locationNumber) :
                new ObjectParameter("LocationNumber", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<MerchantAgreementPDFInfo_Result>("MerchantAgreementPDFInfo", merchantIDParameter, locationNumberParameter);
        }
    
        public virtual ObjectResult<Payout_AdjustmentChargebackELVIBEX_Result> Payout_AdjustmentChargebackELVIBEX(string merchantId, string industryType, Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate)
        {
            ObjectParameter merchantIdParameter = merchantId != null ?
                new ObjectParameter("MerchantId", merchantId) :
                new ObjectParameter("MerchantId", typeof(string));

            ObjectParameter industryTypeParameter = industryType != null ?
                new ObjectParameter("IndustryType", industryType) :
                new ObjectParameter("IndustryType", typeof(string));

            ObjectParameter startDateParameter = startDate.HasValue ?
                new ObjectParameter("StartDate", startDate) :
                new ObjectParameter("StartDate", typeof(System.DateTime));

            ObjectParameter endDateParameter = endDate.HasValue ?
                new ObjectParameter("EndDate", endDate) :
                new ObjectParameter("EndDate", typeof(System.DateTime));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Payout_AdjustmentChargebackELVIBEX_Result>("Payout_AdjustmentChargebackELVIBEX", merchantIdParameter, industryTypeParameter, startDateParameter, endDateParameter);
        }
    
        public virtual ObjectResult<Payout_AmountsFundedByBatchELVIBEX_Result> Payout_AmountsFundedByBatchELVIBEX(string merchantId, string industryType, Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate)
        {
            ObjectParameter merchantIdParameter = merchantId != null ?
                new ObjectParameter("MerchantId", merchantId) :
                new ObjectParameter("MerchantId", typeof(string));

            ObjectParameter industryTypeParameter = industryType != null ?
                new ObjectParameter("IndustryType", industryType) :
                new ObjectParameter("IndustryType", typeof(string));

            ObjectParameter startDateParameter = startDate.HasValue ?
                new ObjectParameter("StartDate", startDate) :
                new ObjectParameter("StartDate", typeof(System.DateTime));

            ObjectParameter endDateParameter = endDate.HasValue ?
                new ObjectParameter("EndDate", endDate) :
                new ObjectParameter("EndDate", typeof(System.DateTime));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Payout_AmountsFundedByBatchELVIBEX_Result>("Payout_AmountsFundedByBatchELVIBEX", merchantIdParameter, industryTypeParameter, startDateParameter, endDateParameter);
        }
    
        public virtual int Payout_AmountSummittedStatementELVIBEX(string merchantId, string industryType, Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate)
        {
            ObjectParameter merchantIdParameter = merchantId != null ?
                new ObjectParameter("MerchantId", merchantId) :
                new ObjectParameter("MerchantId", typeof(string));

            ObjectParameter industryTypeParameter = industryType != null ?
                new ObjectParameter("IndustryType", industryType) :
                new ObjectParameter("IndustryType", typeof(string));

            ObjectParameter startDateParameter = startDate.HasValue ?
                new ObjectParameter("StartDate", startDate) :
                new ObjectParameter("StartDate", typeof(System.DateTime));

            ObjectParameter endDateParameter = endDate.HasValue ?
                new ObjectParameter("EndDate", endDate) :
                new ObjectParameter("EndDate", typeof(System.DateTime));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Payout_AmountSummittedStatementELVIBEX", merchantIdParameter, industryTypeParameter, startDateParameter, endDateParameter);
        }
    
        public virtual ObjectResult<Payout_FeeChargeELVIBEX_Result> Payout_FeeChargeELVIBEX(string merchantId, string industryType, Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate)
        {
            ObjectParameter merchantIdParameter = merchantId != null ?
                new ObjectParameter("MerchantId", merchantId) :
                new ObjectParameter("MerchantId", typeof(string));

            ObjectParameter industryTypeParameter = industryType != null ?
                new ObjectParameter("IndustryType", industryType) :
                new ObjectParameter("IndustryType", typeof(string));

            ObjectParameter startDateParameter = startDate.HasValue ?
                new ObjectParameter("StartDate", startDate) :
                new ObjectParameter("StartDate", typeof(System.DateTime));

            ObjectParameter endDateParameter = endDate.HasValue ?
                new ObjectParameter("EndDate", endDate) :
                new ObjectParameter("EndDate", typeof(System.DateTime));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Payout_FeeChargeELVIBEX_Result>("Payout_FeeChargeELVIBEX", merchantIdParameter, industryTypeParameter, startDateParameter, endDateParameter);
        }
    
        public virtual ObjectResult<Payout_GetBrandPricingDetails_Result> Payout_GetBrandPricingDetails(string merchantId)
        {
            ObjectParameter merchantIdParameter = merchantId != null ?
                new ObjectParameter("merchantId", merchantId) :
                new ObjectParameter("merchantId", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Payout_GetBrandPricingDetails_Result>("Payout_GetBrandPricingDetails", merchantIdParameter);
        }
    
        public virtual ObjectResult<string> Payout_GetMerchantMonthYearWise(string year)
        {
            ObjectParameter yearParameter = year != null ?
                new ObjectParameter("year", year) :
                new ObjectParameter("year", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("Payout_GetMerchantMonthYearWise", yearParameter);
        }
    
        public virtual ObjectResult<Nullable<int>> Payout_GetMerchantYear(Nullable<int> userid)
        {
            ObjectParameter useridParameter = userid.HasValue ?
                new ObjectParameter("userid", userid) :
                new ObjectParameter("userid", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("Payout_GetMerchantYear", useridParameter);
        }
    
        public virtual ObjectResult<Nullable<int>> Payout_GetMonthYear(Nullable<int> userid)
        {
            ObjectParameter useridParameter = userid.HasValue ?
                new ObjectParameter("userid", userid) :
                new ObjectParameter("userid", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("Payout_GetMonthYear", useridParameter);
        }
    
        public virtual ObjectResult<Payout_GetMonthYearFromMerchantCreation_Result> Payout_GetMonthYearFromMerchantCreation(string userID)
        {
            ObjectParameter userIDParameter = userID != null ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Payout_GetMonthYearFromMerchantCreation_Result>("Payout_GetMonthYearFromMerchantCreation", userIDParameter);
        }
    
        public virtual ObjectResult<Payout_GetOptblueErrElvibexDetails_Result> Payout_GetOptblueErrElvibexDetails(string mId)
        {
            ObjectParameter mIdParameter = mId != null ?
                new ObjectParameter("mId", mId) :
                new ObjectParameter("mId", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Payout_GetOptblueErrElvibexDetails_Result>("Payout_GetOptblueErrElvibexDetails", mIdParameter);
        }
    
        public virtual ObjectResult<Payout_GetOptbluetTieredElvibexDetails_Result> Payout_GetOptbluetTieredElvibexDetails(string mId)
        {
            ObjectParameter mIdParameter = mId != null ?
                new ObjectParameter("mId", mId) :
                new ObjectParameter("mId", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Payout_GetOptbluetTieredElvibexDetails_Result>("Payout_GetOptbluetTieredElvibexDetails", mIdParameter);
        }
    
        public virtual ObjectResult<Payout_GetQualNonQualMidQualByIndustryType_Result> Payout_GetQualNonQualMidQualByIndustryType(string industryType)
        {
            ObjectParameter industryTypeParameter = industryType != null ?
                new ObjectParameter("IndustryType", industryType) :
                new ObjectParameter("IndustryType", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Payout_GetQualNonQualMidQualByIndustryType_Result>("Payout_GetQualNonQualMidQualByIndustryType", industryTypeParameter);
        }
    
        public virtual ObjectResult<Payout_MerchantAddressELVIBEX_Result> Payout_MerchantAddressELVIBEX(string merchantId, string merchantType, Nullable<int> userID)
        {
            ObjectParameter merchantIdParameter = merchantId != null ?
                new ObjectParameter("MerchantId", merchantId) :
                new ObjectParameter("MerchantId", typeof(string));

            ObjectParameter merchantTypeParameter = merchantType != null ?
                new ObjectParameter("MerchantType", merchantType) :
                new ObjectParameter("MerchantType", typeof(string));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Payout_MerchantAddressELVIBEX_Result>("Payout_MerchantAddressELVIBEX", merchantIdParameter, merchantTypeParameter, userIDParameter);
        }
    
        public virtual ObjectResult<Payout_MerchantName_Result> Payout_MerchantName(string industryType)
        {
            ObjectParameter industryTypeParameter = industryType != null ?
                new ObjectParameter("IndustryType", industryType) :
                new ObjectParameter("IndustryType", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Payout_MerchantName_Result>("Payout_MerchantName", industryTypeParameter);
        }
    
        public virtual ObjectResult<Payout_SummayByCardTypeELVIBEX_Result> Payout_SummayByCardTypeELVIBEX(string merchantId, string industryType, Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate)
        {
            ObjectParameter merchantIdParameter = merchantId != null ?
                new ObjectParameter("MerchantId", merchantId) :
                new ObjectParameter("MerchantId", typeof(string));

            ObjectParameter industryTypeParameter = industryType != null ?
                new ObjectParameter("IndustryType", industryType) :
                new ObjectParameter("IndustryType", typeof(string));

            ObjectParameter startDateParameter = startDate.HasValue ?
                new ObjectParameter("StartDate", startDate) :
                new ObjectParameter("StartDate", typeof(System.DateTime));

            ObjectParameter endDateParameter = endDate.HasValue ?
                new ObjectParameter("EndDate", endDate) :
                new ObjectParameter("EndDate", typeof(System.DateTime));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Payout_SummayByCardTypeELVIBEX_Result>("Payout_SummayByCardTypeELVIBEX", merchantIdParameter, industryTypeParameter, startDateParameter, endDateParameter);
        }
    
        public virtual ObjectResult<Payout_TAXAMEX_Result> Payout_TAXAMEX(string merchantId, string industryType, Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate)
        {
            ObjectParameter merchantIdParameter = merchantId != null ?
                new ObjectParameter("MerchantId", merchantId) :
                new ObjectParameter("MerchantId", typeof(string));

            ObjectParameter industryTypeParameter = industryType != null ?
                new ObjectParameter("IndustryType", industryType) :
                new ObjectParameter("IndustryType", typeof(string));

            ObjectParameter startDateParameter = startDate.HasValue ?
                new ObjectParameter("StartDate", startDate) :
                new ObjectParameter("StartDate", typeof(System.DateTime));

            ObjectParameter endDateParameter = endDate.HasValue ?
                new ObjectParameter("EndDate", endDate) :
                new ObjectParameter("EndDate", typeof(System.DateTime));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Payout_TAXAMEX_Result>("Payout_TAXAMEX", merchantIdParameter, industryTypeParameter, startDateParameter, endDateParameter);
        }
    
        public virtual int ResetUserPassword(string userName)
        {
            ObjectParameter userNameParameter = userName != null ?
                new ObjectParameter("UserName", userName) :
                new ObjectParameter("UserName", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("ResetUserPassword", userNameParameter);
        }
    
        public virtual ObjectResult<Risk_ContractualAnalysis_Result> Risk_ContractualAnalysis(string merchantId, string merchantType)
        {
            ObjectParameter merchantIdParameter = merchantId != null ?
                new ObjectParameter("MerchantId", merchantId) :
                new ObjectParameter("MerchantId", typeof(string));

            ObjectParameter merchantTypeParameter = merchantType != null ?
                new ObjectParameter("MerchantType", merchantType) :
                new ObjectParameter("MerchantType", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_ContractualAnalysis_Result>("Risk_ContractualAnalysis", merchantIdParameter, merchantTypeParameter);
        }
    
        public virtual ObjectResult<string> Risk_Sp_IncreaseProcessingVolume_Daily()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("Risk_Sp_IncreaseProcessingVolume_Daily");
        }
    
        public virtual int RollbackArchiveRestaurant()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("RollbackArchiveRestaurant");
        }
    
        public virtual int RollbackArchiveRetail()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("RollbackArchiveRetail");
        }
    
        public virtual ObjectResult<SaveUserLogoutInfo_Result> SaveUserLogoutInfo(Nullable<int> logId)
        {
            ObjectParameter logIdParameter = logId.HasValue ?
                new ObjectParameter("LogId", logId) :
                new ObjectParameter("LogId", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<SaveUserLogoutInfo_Result>("SaveUserLogoutInfo", logIdParameter);
        }
    
        public virtual int sp_alterdiagram(string diagramname, Nullable<int> owner_id, Nullable<int> version, byte[] definition)
        {
            ObjectParameter diagramnameParameter = diagramname != null ?
                new ObjectParameter("diagramname", diagramname) :
                new ObjectParameter("diagramname", typeof(string));

            ObjectParameter owner_idParameter = owner_id.HasValue ?
                new ObjectParameter("owner_id", owner_id) :
                new ObjectParameter("owner_id", typeof(int));

            ObjectParameter versionParameter = version.HasValue ?
                new ObjectParameter("version", version) :
                new ObjectParameter("version", typeof(int));

            ObjectParameter definitionParameter = definition != null ?
                new ObjectParameter("definition", definition) :
                new ObjectParameter("definition", typeof(byte[]));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_alterdiagram", diagramnameParameter, owner_idParameter, versionParameter, definitionParameter);
        }
    
        public virtual ObjectResult<sp_binTest_Result> sp_binTest(string binNumber)
        {
            ObjectParameter binNumberParameter = binNumber != null ?
                new ObjectParameter("binNumber", binNumber) :
                new ObjectParameter("binNumber", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_binTest_Result>("sp_binTest", binNumberParameter);
        }
    
        public virtual int sp_creatediagram(string diagramname, Nullable<int> owner_id, Nullable<int> version, byte[] definition)
        {
            ObjectParameter diagramnameParameter = diagramname != null ?
                new ObjectParameter("diagramname", diagramname) :
                new ObjectParameter("diagramname", typeof(string));

            ObjectParameter owner_idParameter = owner_id.HasValue ?
                new ObjectParameter("owner_id", owner_id) :
                new ObjectParameter("owner_id", typeof(int));

            ObjectParameter versionParameter = version.HasValue ?
                new ObjectParameter("version", version) :
                new ObjectParameter("version", typeof(int));

            ObjectParameter definitionParameter = definition != null ?
                new ObjectParameter("definition", definition) :
                new ObjectParameter("definition", typeof(byte[]));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_creatediagram", diagramnameParameter, owner_idParameter, versionParameter, definitionParameter);
        }
    
        public virtual int sp_dropdiagram(string diagramname, Nullable<int> owner_id)
        {
            ObjectParameter diagramnameParameter = diagramname != null ?
                new ObjectParameter("diagramname", diagramname) :
                new ObjectParameter("diagramname", typeof(string));

            ObjectParameter owner_idParameter = owner_id.HasValue ?
                new ObjectParameter("owner_id", owner_id) :
                new ObjectParameter("owner_id", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_dropdiagram", diagramnameParameter, owner_idParameter);
        }
    }
}
