/*
 * Exposes database function imports on the BatchManagmentEntity context as typed C# methods. Each
 * method turns its arguments into ObjectParameter objects and passes them, with a function name,
 * to the underlying ObjectContext.ExecuteFunction. Query-style methods use the generic overload
 * and return an ObjectResult that Entity Framework materializes row by row. Update-style methods
 * use the non-generic overload and return the int that EF reports for the command. A null argument
 * never drops a parameter; it becomes a parameter that carries only its CLR type, so every call
 * supplies its full parameter set by name. Caller-built ObjectParameter objects such as errorCode
 * and ownerID are passed through unchanged, so any value the function returns through them can be
 * read from them after the call.
 */
namespace BatchCloseOut.Entities
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;

    public partial class BatchManagmentEntity : DbContext
    {
        /// <summary>
        /// Runs GetMerchantDeviceDetailsbyMerchantId with a merchant id, a location number and an
        /// equipment flag, each of which may be null. The C# argument is spelled marchantID and the
        /// name sent is "MarchantID". It is that string, not the C# name, that has to match the
        /// function import's parameter, so renaming the argument is harmless but editing the string
        /// is not.
        /// </summary>
        public virtual ObjectResult<GetMerchantDeviceDetailsbyMerchantId_Result> GetMerchantDeviceDetailsbyMerchantId(Nullable<long> marchantID, Nullable<int> locationNumber, Nullable<bool> isUSEquipment)
        {
            // If marchantID is 42, the parameter holds the boxed long 42. If it is null, the
            // typeof(long) overload builds a parameter with no value, which EF sends as a database
            // null typed as a long.
            var marchantIDParameter = marchantID.HasValue ?
                new ObjectParameter("MarchantID", marchantID) :
                new ObjectParameter("MarchantID", typeof(long));

            var locationNumberParameter = locationNumber.HasValue ?
                new ObjectParameter("LocationNumber", locationNumber) :
                new ObjectParameter("LocationNumber", typeof(int));

            // A null isUSEquipment is sent as a database null, not as false, so the function can
            // tell "not given" apart from an explicit false.
            var isUSEquipmentParameter = isUSEquipment.HasValue ?
                new ObjectParameter("IsUSEquipment", isUSEquipment) :
                new ObjectParameter("IsUSEquipment", typeof(bool));

            // ExecuteFunction runs the command at once and returns an ObjectResult that can be
            // enumerated only once. Callers that need the rows more than once should copy them
            // first, for example with ToList.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetMerchantDeviceDetailsbyMerchantId_Result>("GetMerchantDeviceDetailsbyMerchantId", marchantIDParameter, locationNumberParameter, isUSEquipmentParameter);
        }

        /// <summary>
        /// Looks up rows by an email string. Strings use a null check instead of HasValue, so an
        /// empty string is not null and is sent as an empty value rather than as a database null.
        /// </summary>
        public virtual ObjectResult<GetMerchantListForMultipleLocation_Result> GetMerchantListForMultipleLocation(string emailId)
        {
            var emailIdParameter = emailId != null ?
                new ObjectParameter("EmailId", emailId) :
                new ObjectParameter("EmailId", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetMerchantListForMultipleLocation_Result>("GetMerchantListForMultipleLocation", emailIdParameter);
        }

        /// <summary>
        /// Takes the merchant id as a nullable long. A null id still runs the function, with a
        /// typed null "MerchantId" parameter.
        /// </summary>
        public virtual ObjectResult<GetMerchantPaymentCategory_Result> GetMerchantPaymentCategory(Nullable<long> merchantId)
        {
            var merchantIdParameter = merchantId.HasValue ?
                new ObjectParameter("MerchantId", merchantId) :
                new ObjectParameter("MerchantId", typeof(long));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetMerchantPaymentCategory_Result>("GetMerchantPaymentCategory", merchantIdParameter);
        }

        /// <summary>
        /// Unlike the neighbouring methods, merchantId is a string here, so the parameter is typed
        /// as string. A numeric id has to be converted by the caller before it is passed.
        /// </summary>
        public virtual ObjectResult<GetOnboardingPendingSection_Result> GetOnboardingPendingSection(string merchantId)
        {
            var merchantIdParameter = merchantId != null ?
                new ObjectParameter("MerchantId", merchantId) :
                new ObjectParameter("MerchantId", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetOnboardingPendingSection_Result>("GetOnboardingPendingSection", merchantIdParameter);
        }

        /// <summary>
        /// Single-argument lookup by merchant id, built the same null-aware way as
        /// GetMerchantPaymentCategory, with the name sent as "MerchantID".
        /// </summary>
        public virtual ObjectResult<GetOwnerShipDetails_Result> GetOwnerShipDetails(Nullable<long> merchantID)
        {
            var merchantIDParameter = merchantID.HasValue ?
                new ObjectParameter("MerchantID", merchantID) :
                new ObjectParameter("MerchantID", typeof(long));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetOwnerShipDetails_Result>("GetOwnerShipDetails", merchantIDParameter);
        }

        /// <summary>
        /// The parameter names differ in casing from method to method: "merchantId" here versus
        /// "MerchantId" elsewhere. When editing, copy the exact string each function import
        /// declares instead of reusing one from another method.
        /// </summary>
        public virtual ObjectResult<GetOwnershipKYCResponse_Result> GetOwnershipKYCResponse(Nullable<long> merchantId, Nullable<int> ownershipCount, Nullable<int> locationNumber)
        {
            var merchantIdParameter = merchantId.HasValue ?
                new ObjectParameter("merchantId", merchantId) :
                new ObjectParameter("merchantId", typeof(long));

            // ownershipCount is an optional int. For example, passing 2 sends the boxed int 2,
            // while null sends a typed null.
            var ownershipCountParameter = ownershipCount.HasValue ?
                new ObjectParameter("OwnershipCount", ownershipCount) :
                new ObjectParameter("OwnershipCount", typeof(int));

            var locationNumberParameter = locationNumber.HasValue ?
                new ObjectParameter("LocationNumber", locationNumber) :
                new ObjectParameter("LocationNumber", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetOwnershipKYCResponse_Result>("GetOwnershipKYCResponse", merchantIdParameter, ownershipCountParameter, locationNumberParameter);
        }

        /// <summary>
        /// Same inputs as GetOwnershipKYCResponse without the location number. Both names are sent
        /// in lower camel case, including "ownershipCount", which the three-argument method sends
        /// as "OwnershipCount".
        /// </summary>
        public virtual ObjectResult<GetOwnershipKYCResponseByMerchantIdAndOwnershipCount_Result> GetOwnershipKYCResponseByMerchantIdAndOwnershipCount(Nullable<long> merchantId, Nullable<int> ownershipCount)
        {
            var merchantIdParameter = merchantId.HasValue ?
                new ObjectParameter("merchantId", merchantId) :
                new ObjectParameter("merchantId", typeof(long));

            var ownershipCountParameter = ownershipCount.HasValue ?
                new ObjectParameter("ownershipCount", ownershipCount) :
                new ObjectParameter("ownershipCount", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetOwnershipKYCResponseByMerchantIdAndOwnershipCount_Result>("GetOwnershipKYCResponseByMerchantIdAndOwnershipCount", merchantIdParameter, ownershipCountParameter);
        }

        /// <summary>
        /// Fetches rows for one merchant id, sent as "merchantId". A null id still executes the
        /// function with a typed null.
        /// </summary>
        public virtual ObjectResult<GetProfitStarAPIResponse_Result> GetProfitStarAPIResponse(Nullable<long> merchantId)
        {
            var merchantIdParameter = merchantId.HasValue ?
                new ObjectParameter("merchantId", merchantId) :
                new ObjectParameter("merchantId", typeof(long));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetProfitStarAPIResponse_Result>("GetProfitStarAPIResponse", merchantIdParameter);
        }

        /// <summary>
        /// Takes a merchant id and an optional location number, both sent as typed nulls when
        /// absent.
        /// </summary>
        public virtual ObjectResult<GetSubEquipmentInfoByMerchantId_Result> GetSubEquipmentInfoByMerchantId(Nullable<long> merchantId, Nullable<int> locationNumber)
        {
            var merchantIdParameter = merchantId.HasValue ?
                new ObjectParameter("MerchantId", merchantId) :
                new ObjectParameter("MerchantId", typeof(long));

            var locationNumberParameter = locationNumber.HasValue ?
                new ObjectParameter("LocationNumber", locationNumber) :
                new ObjectParameter("LocationNumber", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetSubEquipmentInfoByMerchantId_Result>("GetSubEquipmentInfoByMerchantId", merchantIdParameter, locationNumberParameter);
        }

        /// <summary>
        /// Three optional numeric filters: a long merchant id and two int values. Each is wrapped
        /// independently, so any combination of them may be null.
        /// </summary>
        public virtual ObjectResult<GetUnderwritingSummaryDetails_Result> GetUnderwritingSummaryDetails(Nullable<long> merchantId, Nullable<int> hierarchyId, Nullable<int> locationNumber)
        {
            var merchantIdParameter = merchantId.HasValue ?
                new ObjectParameter("MerchantId", merchantId) :
                new ObjectParameter("MerchantId", typeof(long));

            var hierarchyIdParameter = hierarchyId.HasValue ?
                new ObjectParameter("HierarchyId", hierarchyId) :
                new ObjectParameter("HierarchyId", typeof(int));

            var locationNumberParameter = locationNumber.HasValue ?
                new ObjectParameter("LocationNumber", locationNumber) :
                new ObjectParameter("LocationNumber", typeof(int));

            // The three built parameters are the only ones passed. There is no caller-supplied
            // output parameter, so the ObjectResult rows are the whole result.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetUnderwritingSummaryDetails_Result>("GetUnderwritingSummaryDetails", merchantIdParameter, hierarchyIdParameter, locationNumberParameter);
        }

        /// <summary>
        /// Registers a merchant through the MerchantSignUp function. The returned int is the
        /// affected-row count EF reports for the command, not a status value. errorCode must be
        /// created by the caller with the name and type the function import expects, and its Value
        /// is read after this method returns.
        /// </summary>
        public virtual int MerchantSignUp(string emailAddress, string merchantPhoneNumber, string mD5Password, string aCHPassword, Nullable<bool> isSales, ObjectParameter errorCode)
        {
            var emailAddressParameter = emailAddress != null ?
                new ObjectParameter("EmailAddress", emailAddress) :
                new ObjectParameter("EmailAddress", typeof(string));

            var merchantPhoneNumberParameter = merchantPhoneNumber != null ?
                new ObjectParameter("MerchantPhoneNumber", merchantPhoneNumber) :
                new ObjectParameter("MerchantPhoneNumber", typeof(string));

            // mD5Password and aCHPassword are sent exactly as given. No hashing, trimming or
            // validation happens in this method.
            var mD5PasswordParameter = mD5Password != null ?
                new ObjectParameter("MD5Password", mD5Password) :
                new ObjectParameter("MD5Password", typeof(string));

            var aCHPasswordParameter = aCHPassword != null ?
                new ObjectParameter("ACHPassword", aCHPassword) :
                new ObjectParameter("ACHPassword", typeof(string));

            // isSales follows the nullable rule: true or false is sent as that bool, and null is
            // sent as a typed database null.
            var isSalesParameter = isSales.HasValue ?
                new ObjectParameter("IsSales", isSales) :
                new ObjectParameter("IsSales", typeof(bool));

            // errorCode is handed over as the caller built it, after the five parameters made
            // here. Unlike the other arguments, it is not replaced with a typed placeholder.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("MerchantSignUp", emailAddressParameter, merchantPhoneNumberParameter, mD5PasswordParameter, aCHPasswordParameter, isSalesParameter, errorCode);
        }

        /// <summary>
        /// Passes a token and a new password string to the ResetPassword function. There is no
        /// output parameter, so the returned row count is the only thing the caller gets back.
        /// </summary>
        public virtual int ResetPassword(string token, string pwd)
        {
            var tokenParameter = token != null ?
                new ObjectParameter("token", token) :
                new ObjectParameter("token", typeof(string));

            // A null pwd is sent as a typed database null rather than being rejected here. Any
            // refusal of an empty password has to come from the function itself.
            var pwdParameter = pwd != null ?
                new ObjectParameter("pwd", pwd) :
                new ObjectParameter("pwd", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("ResetPassword", tokenParameter, pwdParameter);
        }

        /// <summary>
        /// Takes the merchant id as a string and returns rows of its own result type. The function
        /// name is used exactly as it stands, including its spelling and trailing digit.
        /// </summary>
        public virtual ObjectResult<sp_Get_VelteLioedMerchantDetailOne1_Result> sp_Get_VelteLioedMerchantDetailOne1(string merchantID)
        {
            var merchantIDParameter = merchantID != null ?
                new ObjectParameter("MerchantID", merchantID) :
                new ObjectParameter("MerchantID", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_Get_VelteLioedMerchantDetailOne1_Result>("sp_Get_VelteLioedMerchantDetailOne1", merchantIDParameter);
        }

        /// <summary>
        /// Takes no arguments, so ExecuteFunction receives only the function name. The result type
        /// is plain string, which means each returned row yields one string value rather than a
        /// complex object.
        /// </summary>
        public virtual ObjectResult<string> Sp_GetMerchetIdFromGlobalSponser1()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("Sp_GetMerchetIdFromGlobalSponser1");
        }

        /// <summary>
        /// Sends twenty-five business-profile fields plus the caller's errorCode to
        /// UpdateBusinessDetails. Adding a field means adding three things together: an argument, a
        /// parameter built with the function import's exact name, and an entry in the
        /// ExecuteFunction argument list. If any of the three is missing, the value never reaches
        /// the database.
        /// </summary>
        public virtual int UpdateBusinessDetails(string bizType, string businessLegalName, string eIN, string legalBusinessAddress, Nullable<bool> isLegalAddressDetail, string street, string suite, string city, string state, string zIP, Nullable<bool> isDBAAddressDetail, string m_Street, string dBASuite, string dBACity, string dBAState, string dBAZIP, string dBAName, string dBAStreet, string businessPhoneNumber, Nullable<int> primaryUseId, string product_Service, Nullable<int> timeZoneId, string timeZoneName, string yearsInBusiness, Nullable<long> merchantId, ObjectParameter errorCode)
        {
            var bizTypeParameter = bizType != null ?
                new ObjectParameter("BizType", bizType) :
                new ObjectParameter("BizType", typeof(string));

            var businessLegalNameParameter = businessLegalName != null ?
                new ObjectParameter("BusinessLegalName", businessLegalName) :
                new ObjectParameter("BusinessLegalName", typeof(string));

            var eINParameter = eIN != null ?
                new ObjectParameter("EIN", eIN) :
                new ObjectParameter("EIN", typeof(string));

            var legalBusinessAddressParameter = legalBusinessAddress != null ?
                new ObjectParameter("LegalBusinessAddress", legalBusinessAddress) :
                new ObjectParameter("LegalBusinessAddress", typeof(string));

            // A null isLegalAddressDetail goes out as a database null rather than false, so the
            // function sees three possible states for this flag.
            var isLegalAddressDetailParameter = isLegalAddressDetail.HasValue ?
                new ObjectParameter("IsLegalAddressDetail", isLegalAddressDetail) :
                new ObjectParameter("IsLegalAddressDetail", typeof(bool));

            var streetParameter = street != null ?
                new ObjectParameter("Street", street) :
                new ObjectParameter("Street", typeof(string));

            var suiteParameter = suite != null ?
                new ObjectParameter("Suite", suite) :
                new ObjectParameter("Suite", typeof(string));

            var cityParameter = city != null ?
                new ObjectParameter("City", city) :
                new ObjectParameter("City", typeof(string));

            var stateParameter = state != null ?
                new ObjectParameter("State", state) :
                new ObjectParameter("State", typeof(string));

            var zIPParameter = zIP != null ?
                new ObjectParameter("ZIP", zIP) :
                new ObjectParameter("ZIP", typeof(string));

            var isDBAAddressDetailParameter = isDBAAddressDetail.HasValue ?
                new ObjectParameter("IsDBAAddressDetail", isDBAAddressDetail) :
                new ObjectParameter("IsDBAAddressDetail", typeof(bool));

            // m_Street is sent as "M_Street", separate from dBAStreet, which is sent as
            // "DBAStreet". Both are passed, and neither replaces the other.
            var m_StreetParameter = m_Street != null ?
                new ObjectParameter("M_Street", m_Street) :
                new ObjectParameter("M_Street", typeof(string));

            var dBASuiteParameter = dBASuite != null ?
                new ObjectParameter("DBASuite", dBASuite) :
                new ObjectParameter("DBASuite", typeof(string));

            var dBACityParameter = dBACity != null ?
                new ObjectParameter("DBACity", dBACity) :
                new ObjectParameter("DBACity", typeof(string));

            var dBAStateParameter = dBAState != null ?
                new ObjectParameter("DBAState", dBAState) :
                new ObjectParameter("DBAState", typeof(string));

            var dBAZIPParameter = dBAZIP != null ?
                new ObjectParameter("DBAZIP", dBAZIP) :
                new ObjectParameter("DBAZIP", typeof(string));

            var dBANameParameter = dBAName != null ?
                new ObjectParameter("DBAName", dBAName) :
                new ObjectParameter("DBAName", typeof(string));

            var dBAStreetParameter = dBAStreet != null ?
                new ObjectParameter("DBAStreet", dBAStreet) :
                new ObjectParameter("DBAStreet", typeof(string));

            var businessPhoneNumberParameter = businessPhoneNumber != null ?
                new ObjectParameter("BusinessPhoneNumber", businessPhoneNumber) :
                new ObjectParameter("BusinessPhoneNumber", typeof(string));

            // primaryUseId and timeZoneId are optional ints, while timeZoneName travels as its own
            // string. This method does not check the two time-zone values against each other.
            var primaryUseIdParameter = primaryUseId.HasValue ?
                new ObjectParameter("PrimaryUseId", primaryUseId) :
                new ObjectParameter("PrimaryUseId", typeof(int));

            var product_ServiceParameter = product_Service != null ?
                new ObjectParameter("Product_Service", product_Service) :
                new ObjectParameter("Product_Service", typeof(string));

            var timeZoneIdParameter = timeZoneId.HasValue ?
                new ObjectParameter("TimeZoneId", timeZoneId) :
                new ObjectParameter("TimeZoneId", typeof(int));

            var timeZoneNameParameter = timeZoneName != null ?
                new ObjectParameter("TimeZoneName", timeZoneName) :
                new ObjectParameter("TimeZoneName", typeof(string));

            // yearsInBusiness is a string, not a number, so a value such as "5" is sent as text.
            // Any numeric conversion is left to the database function.
            var yearsInBusinessParameter = yearsInBusiness != null ?
                new ObjectParameter("YearsInBusiness", yearsInBusiness) :
                new ObjectParameter("YearsInBusiness", typeof(string));

            // merchantId is built last among the inputs. A null merchantId still executes the
            // update, with a typed null identifying the merchant.
            var merchantIdParameter = merchantId.HasValue ?
                new ObjectParameter("MerchantId", merchantId) :
                new ObjectParameter("MerchantId", typeof(long));

            // The int result is the row count EF reports. Any error code set by the function is
            // read from the caller's errorCode object after this returns.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("UpdateBusinessDetails", bizTypeParameter, businessLegalNameParameter, eINParameter, legalBusinessAddressParameter, isLegalAddressDetailParameter, streetParameter, suiteParameter, cityParameter, stateParameter, zIPParameter, isDBAAddressDetailParameter, m_StreetParameter, dBASuiteParameter, dBACityParameter, dBAStateParameter, dBAZIPParameter, dBANameParameter, dBAStreetParameter, businessPhoneNumberParameter, primaryUseIdParameter, product_ServiceParameter, timeZoneIdParameter, timeZoneNameParameter, yearsInBusinessParameter, merchantIdParameter, errorCode);
        }

        /// <summary>
        /// Sends owner and contact details, page flags and an ownership id to
        /// UpdateContactAndOwnership. Two caller-built ObjectParameter objects, errorCode and
        /// ownerID, go last; values the function returns through them are read from their Value
        /// after the call.
        /// </summary>
        public virtual int UpdateContactAndOwnership(Nullable<bool> isExtraOwner, Nullable<bool> isFirstLastNamePage, string ownerFirstName, string ownerMiddleName, string ownerLastName, string percentageOfOwnership, Nullable<bool> isOwnerAddressPage, Nullable<bool> isOwnerAddressDetailPage, string street, string suite, string city, string state, string zIP, Nullable<bool> isOwnerDOBPage, string sSN, string ownerDOB, Nullable<long> merchantId, string documentNumber, string ownerTitle, Nullable<bool> isOwnerDelete, Nullable<int> ownershipId, ObjectParameter errorCode, ObjectParameter ownerID)
        {
            var isExtraOwnerParameter = isExtraOwner.HasValue ?
                new ObjectParameter("IsExtraOwner", isExtraOwner) :
                new ObjectParameter("IsExtraOwner", typeof(bool));

            var isFirstLastNamePageParameter = isFirstLastNamePage.HasValue ?
                new ObjectParameter("IsFirstLastNamePage", isFirstLastNamePage) :
                new ObjectParameter("IsFirstLastNamePage", typeof(bool));

            var ownerFirstNameParameter = ownerFirstName != null ?
                new ObjectParameter("OwnerFirstName", ownerFirstName) :
                new ObjectParameter("OwnerFirstName", typeof(string));

            var ownerMiddleNameParameter = ownerMiddleName != null ?
                new ObjectParameter("OwnerMiddleName", ownerMiddleName) :
                new ObjectParameter("OwnerMiddleName", typeof(string));

            var ownerLastNameParameter = ownerLastName != null ?
                new ObjectParameter("OwnerLastName", ownerLastName) :
                new ObjectParameter("OwnerLastName", typeof(string));

            // percentageOfOwnership is a string, so a value such as "25" is sent as text. No range
            // or total check is done here.
            var percentageOfOwnershipParameter = percentageOfOwnership != null ?
                new ObjectParameter("PercentageOfOwnership", percentageOfOwnership) :
                new ObjectParameter("PercentageOfOwnership", typeof(string));

            var isOwnerAddressPageParameter = isOwnerAddressPage.HasValue ?
                new ObjectParameter("IsOwnerAddressPage", isOwnerAddressPage) :
                new ObjectParameter("IsOwnerAddressPage", typeof(bool));

            var isOwnerAddressDetailPageParameter = isOwnerAddressDetailPage.HasValue ?
                new ObjectParameter("IsOwnerAddressDetailPage", isOwnerAddressDetailPage) :
                new ObjectParameter("IsOwnerAddressDetailPage", typeof(bool));

            var streetParameter = street != null ?
                new ObjectParameter("Street", street) :
                new ObjectParameter("Street", typeof(string));

            var suiteParameter = suite != null ?
                new ObjectParameter("Suite", suite) :
                new ObjectParameter("Suite", typeof(string));

            var cityParameter = city != null ?
                new ObjectParameter("City", city) :
                new ObjectParameter("City", typeof(string));

            var stateParameter = state != null ?
                new ObjectParameter("State", state) :
                new ObjectParameter("State", typeof(string));

            var zIPParameter = zIP != null ?
                new ObjectParameter("ZIP", zIP) :
                new ObjectParameter("ZIP", typeof(string));

            var isOwnerDOBPageParameter = isOwnerDOBPage.HasValue ?
                new ObjectParameter("IsOwnerDOBPage", isOwnerDOBPage) :
                new ObjectParameter("IsOwnerDOBPage", typeof(bool));

            // sSN and ownerDOB are sent as strings exactly as received, with no formatting or date
            // parsing in this method.
            var sSNParameter = sSN != null ?
                new ObjectParameter("SSN", sSN) :
                new ObjectParameter("SSN", typeof(string));

            var ownerDOBParameter = ownerDOB != null ?
                new ObjectParameter("OwnerDOB", ownerDOB) :
                new ObjectParameter("OwnerDOB", typeof(string));

            var merchantIdParameter = merchantId.HasValue ?
                new ObjectParameter("MerchantId", merchantId) :
                new ObjectParameter("MerchantId", typeof(long));

            var documentNumberParameter = documentNumber != null ?
                new ObjectParameter("DocumentNumber", documentNumber) :
                new ObjectParameter("DocumentNumber", typeof(string));

            var ownerTitleParameter = ownerTitle != null ?
                new ObjectParameter("OwnerTitle", ownerTitle) :
                new ObjectParameter("OwnerTitle", typeof(string));

            // isOwnerDelete and ownershipId are both optional. A null isOwnerDelete is sent as a
            // typed null, not as false, and a null ownershipId is sent as a typed null int.
            var isOwnerDeleteParameter = isOwnerDelete.HasValue ?
                new ObjectParameter("IsOwnerDelete", isOwnerDelete) :
                new ObjectParameter("IsOwnerDelete", typeof(bool));

            var ownershipIdParameter = ownershipId.HasValue ?
                new ObjectParameter("OwnershipId", ownershipId) :
                new ObjectParameter("OwnershipId", typeof(int));

            // Twenty-one parameters built here are followed by the two caller-supplied objects.
            // Both errorCode and ownerID are passed without wrapping, so the caller must create
            // them before calling.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("UpdateContactAndOwnership", isExtraOwnerParameter, isFirstLastNamePageParameter, ownerFirstNameParameter, ownerMiddleNameParameter, ownerLastNameParameter, percentageOfOwnershipParameter, isOwnerAddressPageParameter, isOwnerAddressDetailPageParameter, streetParameter, suiteParameter, cityParameter, stateParameter, zIPParameter, isOwnerDOBPageParameter, sSNParameter, ownerDOBParameter, merchantIdParameter, documentNumberParameter, ownerTitleParameter, isOwnerDeleteParameter, ownershipIdParameter, errorCode, ownerID);
        }

        /// <summary>
        /// Sends two decimal percentages and a merchant id to UpdateGroupping. This method does not
        /// check the percentages against each other or against any range; for example, 60.5 and
        /// 39.5 are sent as decimals just as 80 and 80 would be.
        /// </summary>
        public virtual int UpdateGroupping(Nullable<decimal> group1Percentage, Nullable<decimal> group2Percentage, Nullable<long> merchantId, ObjectParameter errorCode)
        {
            var group1PercentageParameter = group1Percentage.HasValue ?
                new ObjectParameter("Group1Percentage", group1Percentage) :
                new ObjectParameter("Group1Percentage", typeof(decimal));

            // A null group2Percentage becomes a typed null decimal, so passing only
            // group1Percentage still sends both parameters.
            var group2PercentageParameter = group2Percentage.HasValue ?
                new ObjectParameter("Group2Percentage", group2Percentage) :
                new ObjectParameter("Group2Percentage", typeof(decimal));

            var merchantIdParameter = merchantId.HasValue ?
                new ObjectParameter("MerchantId", merchantId) :
                new ObjectParameter("MerchantId", typeof(long));

            // Like the other update methods, this returns the reported row count. Any error code
            // set by the function comes back through the caller's errorCode object.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("UpdateGroupping", group1PercentageParameter, group2PercentageParameter, merchantIdParameter, errorCode);
        }
    }
}
