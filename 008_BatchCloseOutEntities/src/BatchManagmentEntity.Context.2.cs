/*
 * Wraps database stored procedures as typed methods on an Entity Framework 6 DbContext, so the
 * batch close-out code can call each procedure like an ordinary C# method. Every method follows
 * the same path. Each nullable argument is turned into an ObjectParameter, either holding the
 * value or typed and empty. The parameters then go to ObjectContext.ExecuteFunction under a
 * procedure name given as a string. The methods share no state beyond the context itself, and none
 * depends on another being called first. Each returns the procedure's rows as an ObjectResult of a
 * row type or a scalar type.
 */
namespace BatchCloseOut.Entities
{
    
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

public partial class BatchManagmentEntity : DbContext
{
    /// <summary>
    /// Builds one ObjectParameter per argument and runs the procedure through the underlying
    /// ObjectContext. The ObjectResult it returns is backed by the open context and can be
    /// enumerated only once. Materialize it, for example with ToList, before enumerating it again
    /// or disposing the context. The method is virtual, so a derived class or a mocking library can
    /// override it in tests without touching the database.
    /// </summary>
    public virtual System.Data.Entity.Core.Objects.ObjectResult<GetElvibexUserDetails_Result> GetElvibexUserDetails(Nullable<int> userId, string industrytypes)
    {
        // When there is no value, ObjectParameter still needs a CLR type. typeof(int) lets Entity
        // Framework send a typed database NULL instead of leaving the parameter out. The name
        // "UserId" must match the parameter name of the function import in the model.
        var userIdParameter = userId.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("UserId", userId) :
            new System.Data.Entity.Core.Objects.ObjectParameter("UserId", typeof(int));
    
        // Only a null reference takes the typed-NULL branch. An empty string "" is not null, so it
        // is sent to the procedure as an empty value.
        var industrytypesParameter = industrytypes != null ?
            new System.Data.Entity.Core.Objects.ObjectParameter("Industrytypes", industrytypes) :
            new System.Data.Entity.Core.Objects.ObjectParameter("Industrytypes", typeof(string));
    
        // DbContext exposes its ObjectContext only through the IObjectContextAdapter interface,
        // hence the cast. The string "GetElvibexUserDetails" is looked up at run time against the
        // model's function imports, and the compiler does not check it. A misspelling only fails
        // when the method is called.
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetElvibexUserDetails_Result>("GetElvibexUserDetails", userIdParameter, industrytypesParameter);
    }
    
    /// <summary>
    /// The same stored-procedure rules as GetElvibexUserDetails apply here. Any of the three arguments
    /// may be null, and how a null date range is read is decided by the procedure alone.
    /// </summary>
    public virtual System.Data.Entity.Core.Objects.ObjectResult<GetAPITransactionHistory_Result> GetAPITransactionHistory(Nullable<int> userID, Nullable<System.DateTime> startDateTime, Nullable<System.DateTime> endDateTime)
    {
        // Same rule as for UserId elsewhere: a missing user id becomes a NULL typed as int, not
        // zero.
        var userIDParameter = userID.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("UserID", userID) :
            new System.Data.Entity.Core.Objects.ObjectParameter("UserID", typeof(int));
    
        // No check here that the start is before the end. Any two dates, even reversed ones, are
        // handed to the procedure unchanged.
        var startDateTimeParameter = startDateTime.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("StartDateTime", startDateTime) :
            new System.Data.Entity.Core.Objects.ObjectParameter("StartDateTime", typeof(System.DateTime));
    
        var endDateTimeParameter = endDateTime.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("EndDateTime", endDateTime) :
            new System.Data.Entity.Core.Objects.ObjectParameter("EndDateTime", typeof(System.DateTime));
    
        // Example: GetAPITransactionHistory(5, null, someDate) sends UserID = 5, StartDateTime as
        // a NULL typed DateTime, and EndDateTime = someDate.
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetAPITransactionHistory_Result>("GetAPITransactionHistory", userIDParameter, startDateTimeParameter, endDateTimeParameter);
    }
    
    /// <summary>
    /// Takes no arguments, so ExecuteFunction is called with only the function import name and no
    /// ObjectParameter array. Each row becomes a GetBankHolidaysCount_Result.
    /// </summary>
    public virtual System.Data.Entity.Core.Objects.ObjectResult<GetBankHolidaysCount_Result> GetBankHolidaysCount()
    {
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetBankHolidaysCount_Result>("GetBankHolidaysCount");
    }
    
    /// <summary>
    /// Mixes two string arguments with one Nullable&lt;bool&gt;. Each is checked separately, so any
    /// subset may be null.
    /// </summary>
    public virtual System.Data.Entity.Core.Objects.ObjectResult<getBelviriaMerchantDetails_Result> getBelviriaMerchantDetails(string merchantId, string merchantType, Nullable<bool> isPFACId)
    {
        var merchantIdParameter = merchantId != null ?
            new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", merchantId) :
            new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", typeof(string));
    
        var merchantTypeParameter = merchantType != null ?
            new System.Data.Entity.Core.Objects.ObjectParameter("MerchantType", merchantType) :
            new System.Data.Entity.Core.Objects.ObjectParameter("MerchantType", typeof(string));
    
        // For Nullable<bool>, false has a value and is sent as false. Only null produces the typed
        // NULL. Example: isPFACId = false sends IsPFACId = false, while isPFACId = null sends
        // IsPFACId = NULL.
        var isPFACIdParameter = isPFACId.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("IsPFACId", isPFACId) :
            new System.Data.Entity.Core.Objects.ObjectParameter("IsPFACId", typeof(bool));
    
        // The name "getBelviriaMerchantDetails" starts lowercase and must keep exactly that
        // spelling to match the function import.
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<getBelviriaMerchantDetails_Result>("getBelviriaMerchantDetails", merchantIdParameter, merchantTypeParameter, isPFACIdParameter);
    }
    
    /// <summary>
    /// Four independent arguments: two strings, an int and a bool. Each is converted by the same
    /// null test before the call.
    /// </summary>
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
    
        // Same as the other Nullable<bool> parameters: false is a value, and only null becomes a
        // typed NULL.
        var isPACParameter = isPAC.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("IsPAC", isPAC) :
            new System.Data.Entity.Core.Objects.ObjectParameter("IsPAC", typeof(bool));
    
        // Passes all four parameters under the names Industry, MerchantId, UserId and IsPAC.
        // Renaming any one of them here without the model breaks the call at run time.
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetBelviriaUserDetailByIndustry_Result>("GetBelviriaUserDetailByIndustry", industryParameter, merchantIdParameter, userIdParameter, isPACParameter);
    }
    
    /// <summary>
    /// Takes no arguments; the procedure decides on its own which rows to return.
    /// </summary>
    public virtual System.Data.Entity.Core.Objects.ObjectResult<getbatchforallied_Result> getbatchforallied()
    {
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<getbatchforallied_Result>("getbatchforallied");
    }
    
    /// <summary>
    /// noofhours is not range-checked. Zero or a negative number reaches the procedure exactly as
    /// given, and null becomes a NULL typed as int.
    /// </summary>
    public virtual System.Data.Entity.Core.Objects.ObjectResult<GetBatchForPayout_Result> GetBatchForPayout(Nullable<int> noofhours, Nullable<bool> isDayLight)
    {
        var noofhoursParameter = noofhours.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("noofhours", noofhours) :
            new System.Data.Entity.Core.Objects.ObjectParameter("noofhours", typeof(int));
    
        // A null IsDayLight is sent as a typed NULL bool, which is distinct from false.
        var isDayLightParameter = isDayLight.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("IsDayLight", isDayLight) :
            new System.Data.Entity.Core.Objects.ObjectParameter("IsDayLight", typeof(bool));
    
        // Runs "GetBatchForPayout" with the two parameters and returns rows as
        // GetBatchForPayout_Result.
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetBatchForPayout_Result>("GetBatchForPayout", noofhoursParameter, isDayLightParameter);
    }
    
    /// <summary>
    /// Parameterless call like getbatchforallied, with its own name and row type.
    /// </summary>
    public virtual System.Data.Entity.Core.Objects.ObjectResult<getbatchforBrironex_Result> getbatchforBrironex()
    {
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<getbatchforBrironex_Result>("getbatchforBrironex");
    }
    
    /// <summary>
    /// The parameter names here are lowercase "merchantId" and "batchId", unlike the "MerchantId"
    /// used by other methods. Each name follows its own function import, so they should not be made
    /// consistent by hand.
    /// </summary>
    public virtual System.Data.Entity.Core.Objects.ObjectResult<GetBundledFee_Result> GetBundledFee(string merchantId, string batchId)
    {
        var merchantIdParameter = merchantId != null ?
            new System.Data.Entity.Core.Objects.ObjectParameter("merchantId", merchantId) :
            new System.Data.Entity.Core.Objects.ObjectParameter("merchantId", typeof(string));
    
        var batchIdParameter = batchId != null ?
            new System.Data.Entity.Core.Objects.ObjectParameter("batchId", batchId) :
            new System.Data.Entity.Core.Objects.ObjectParameter("batchId", typeof(string));
    
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetBundledFee_Result>("GetBundledFee", merchantIdParameter, batchIdParameter);
    }
    
    /// <summary>
    /// Builds five parameters. The two numeric ones are typed as long, so their null branches use
    /// typeof(long) rather than int.
    /// </summary>
    public virtual System.Data.Entity.Core.Objects.ObjectResult<GetCAPkeyData_Result> GetCAPkeyData(Nullable<long> capkeySeqNumber, string merchantID, string terminalID, string deviceSerialNo, Nullable<long> capkeyRequestID)
    {
        var capkeySeqNumberParameter = capkeySeqNumber.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("CapkeySeqNumber", capkeySeqNumber) :
            new System.Data.Entity.Core.Objects.ObjectParameter("CapkeySeqNumber", typeof(long));
    
        var merchantIDParameter = merchantID != null ?
            new System.Data.Entity.Core.Objects.ObjectParameter("MerchantID", merchantID) :
            new System.Data.Entity.Core.Objects.ObjectParameter("MerchantID", typeof(string));
    
        var terminalIDParameter = terminalID != null ?
            new System.Data.Entity.Core.Objects.ObjectParameter("TerminalID", terminalID) :
            new System.Data.Entity.Core.Objects.ObjectParameter("TerminalID", typeof(string));
    
        var deviceSerialNoParameter = deviceSerialNo != null ?
            new System.Data.Entity.Core.Objects.ObjectParameter("DeviceSerialNo", deviceSerialNo) :
            new System.Data.Entity.Core.Objects.ObjectParameter("DeviceSerialNo", typeof(string));
    
        // The null branch must stay typeof(long) to match the Nullable<long> argument. A different
        // type would describe a parameter type that differs from the one the value branch sends.
        var capkeyRequestIDParameter = capkeyRequestID.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("CapkeyRequestID", capkeyRequestID) :
            new System.Data.Entity.Core.Objects.ObjectParameter("CapkeyRequestID", typeof(long));
    
        // Hands the five parameters to "GetCAPkeyData" and returns rows as GetCAPkeyData_Result.
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetCAPkeyData_Result>("GetCAPkeyData", capkeySeqNumberParameter, merchantIDParameter, terminalIDParameter, deviceSerialNoParameter, capkeyRequestIDParameter);
    }
    
    /// <summary>
    /// One string argument. A null merchant id is passed as a NULL typed as string.
    /// </summary>
    public virtual System.Data.Entity.Core.Objects.ObjectResult<GetCardDetailsForBatchTransactionSummary_Result> GetCardDetailsForBatchTransactionSummary(string merchantId)
    {
        var merchantIdParameter = merchantId != null ?
            new System.Data.Entity.Core.Objects.ObjectParameter("merchantId", merchantId) :
            new System.Data.Entity.Core.Objects.ObjectParameter("merchantId", typeof(string));
    
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetCardDetailsForBatchTransactionSummary_Result>("GetCardDetailsForBatchTransactionSummary", merchantIdParameter);
    }
    
    /// <summary>
    /// Both ids are Nullable&lt;long&gt; and each is sent under a lowercase name, "userid" and
    /// "customerid".
    /// </summary>
    public virtual System.Data.Entity.Core.Objects.ObjectResult<GetCardOnFileDetails_Result> GetCardOnFileDetails(Nullable<long> userid, Nullable<long> customerid)
    {
        var useridParameter = userid.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("userid", userid) :
            new System.Data.Entity.Core.Objects.ObjectParameter("userid", typeof(long));
    
        var customeridParameter = customerid.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("customerid", customerid) :
            new System.Data.Entity.Core.Objects.ObjectParameter("customerid", typeof(long));
    
        // Either id, or both, may be NULL when the procedure runs. How it treats that is up to the
        // procedure.
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetCardOnFileDetails_Result>("GetCardOnFileDetails", useridParameter, customeridParameter);
    }
    
    /// <summary>
    /// Same two-argument shape and lowercase names as GetBundledFee, under a different procedure
    /// name and row type.
    /// </summary>
    public virtual System.Data.Entity.Core.Objects.ObjectResult<GetCardPricingRate_Result> GetCardPricingRate(string merchantId, string batchId)
    {
        var merchantIdParameter = merchantId != null ?
            new System.Data.Entity.Core.Objects.ObjectParameter("merchantId", merchantId) :
            new System.Data.Entity.Core.Objects.ObjectParameter("merchantId", typeof(string));
    
        var batchIdParameter = batchId != null ?
            new System.Data.Entity.Core.Objects.ObjectParameter("batchId", batchId) :
            new System.Data.Entity.Core.Objects.ObjectParameter("batchId", typeof(string));
    
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetCardPricingRate_Result>("GetCardPricingRate", merchantIdParameter, batchIdParameter);
    }
    
    /// <summary>
    /// Same merchant-and-batch pair, but named "MerchantID" and "BatchID" with uppercase ID, as
    /// this function import declares.
    /// </summary>
    public virtual System.Data.Entity.Core.Objects.ObjectResult<GetCardWiseTransactionDetails_Result> GetCardWiseTransactionDetails(string merchantID, string batchID)
    {
        var merchantIDParameter = merchantID != null ?
            new System.Data.Entity.Core.Objects.ObjectParameter("MerchantID", merchantID) :
            new System.Data.Entity.Core.Objects.ObjectParameter("MerchantID", typeof(string));
    
        var batchIDParameter = batchID != null ?
            new System.Data.Entity.Core.Objects.ObjectParameter("BatchID", batchID) :
            new System.Data.Entity.Core.Objects.ObjectParameter("BatchID", typeof(string));
    
        // Runs "GetCardWiseTransactionDetails" and returns rows as
        // GetCardWiseTransactionDetails_Result.
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetCardWiseTransactionDetails_Result>("GetCardWiseTransactionDetails", merchantIDParameter, batchIDParameter);
    }
    
    /// <summary>
    /// Returns a sequence of nullable ints rather than a row type, so the procedure's result is
    /// read as a single scalar column. FirstOrDefault yields null both when no row comes back and
    /// when the row holds NULL, and the two cases cannot be told apart.
    /// </summary>
    public virtual System.Data.Entity.Core.Objects.ObjectResult<Nullable<int>> GetChargebackCount(string merchantId)
    {
        var merchantIdParameter = merchantId != null ?
            new System.Data.Entity.Core.Objects.ObjectParameter("merchantId", merchantId) :
            new System.Data.Entity.Core.Objects.ObjectParameter("merchantId", typeof(string));
    
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("GetChargebackCount", merchantIdParameter);
    }
    
    /// <summary>
    /// Same scalar shape and null handling as GetChargebackCount, calling a different procedure.
    /// </summary>
    public virtual System.Data.Entity.Core.Objects.ObjectResult<Nullable<int>> GetCloverCount(string merchantId)
    {
        var merchantIdParameter = merchantId != null ?
            new System.Data.Entity.Core.Objects.ObjectParameter("merchantId", merchantId) :
            new System.Data.Entity.Core.Objects.ObjectParameter("merchantId", typeof(string));
    
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("GetCloverCount", merchantIdParameter);
    }
    
    /// <summary>
    /// Parameterless call returning Getcustomerdetails_Result rows.
    /// </summary>
    public virtual System.Data.Entity.Core.Objects.ObjectResult<Getcustomerdetails_Result> Getcustomerdetails()
    {
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Getcustomerdetails_Result>("Getcustomerdetails");
    }
    
    /// <summary>
    /// A null email id is sent as a NULL typed as string. An empty string is sent as is.
    /// </summary>
    public virtual System.Data.Entity.Core.Objects.ObjectResult<GetCustomerReference_Result> GetCustomerReference(string emailId)
    {
        var emailIdParameter = emailId != null ?
            new System.Data.Entity.Core.Objects.ObjectParameter("emailId", emailId) :
            new System.Data.Entity.Core.Objects.ObjectParameter("emailId", typeof(string));
    
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetCustomerReference_Result>("GetCustomerReference", emailIdParameter);
    }
    
    /// <summary>
    /// Returns a sequence of strings, one per row of the procedure's single column. Any element may
    /// be null if that column holds NULL.
    /// </summary>
    public virtual System.Data.Entity.Core.Objects.ObjectResult<string> GetDatawireId(Nullable<int> userId, string firstDataId)
    {
        var userIdParameter = userId.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("UserId", userId) :
            new System.Data.Entity.Core.Objects.ObjectParameter("UserId", typeof(int));
    
        // Same typed-NULL pattern for the string id. Combined with the int UserId above, four null
        // and non-null combinations can reach the procedure.
        var firstDataIdParameter = firstDataId != null ?
            new System.Data.Entity.Core.Objects.ObjectParameter("FirstDataId", firstDataId) :
            new System.Data.Entity.Core.Objects.ObjectParameter("FirstDataId", typeof(string));
    
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("GetDatawireId", userIdParameter, firstDataIdParameter);
    }
    
    /// <summary>
    /// One string id in, rows of GetDatawireInfo_Result out.
    /// </summary>
    public virtual System.Data.Entity.Core.Objects.ObjectResult<GetDatawireInfo_Result> GetDatawireInfo(string datawireID)
    {
        var datawireIDParameter = datawireID != null ?
            new System.Data.Entity.Core.Objects.ObjectParameter("DatawireID", datawireID) :
            new System.Data.Entity.Core.Objects.ObjectParameter("DatawireID", typeof(string));
    
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetDatawireInfo_Result>("GetDatawireInfo", datawireIDParameter);
    }
    
    /// <summary>
    /// Single merchant id, sent as "MerchantId".
    /// </summary>
    public virtual System.Data.Entity.Core.Objects.ObjectResult<GetDetailsForPayout_Result> GetDetailsForPayout(string merchantId)
    {
        var merchantIdParameter = merchantId != null ?
            new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", merchantId) :
            new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", typeof(string));
    
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetDetailsForPayout_Result>("GetDetailsForPayout", merchantIdParameter);
    }
    
    /// <summary>
    /// A user id and a from-to date pair, each independently nullable. There is no check that the
    /// from date precedes the to date.
    /// </summary>
    public virtual System.Data.Entity.Core.Objects.ObjectResult<GetEcommercecreTransactionList_Result> GetEcommercecreTransactionList(Nullable<int> userID, Nullable<System.DateTime> transactionDateTimeFrom, Nullable<System.DateTime> transactionDateTimeTo)
    {
        var userIDParameter = userID.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("UserID", userID) :
            new System.Data.Entity.Core.Objects.ObjectParameter("UserID", typeof(int));
    
        var transactionDateTimeFromParameter = transactionDateTimeFrom.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("TransactionDateTimeFrom", transactionDateTimeFrom) :
            new System.Data.Entity.Core.Objects.ObjectParameter("TransactionDateTimeFrom", typeof(System.DateTime));
    
        var transactionDateTimeToParameter = transactionDateTimeTo.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("TransactionDateTimeTo", transactionDateTimeTo) :
            new System.Data.Entity.Core.Objects.ObjectParameter("TransactionDateTimeTo", typeof(System.DateTime));
    
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetEcommercecreTransactionList_Result>("GetEcommercecreTransactionList", userIDParameter, transactionDateTimeFromParameter, transactionDateTimeToParameter);
    }
    
    /// <summary>
    /// Takes the same arguments as GetEcommercecreTransactionList but calls a separate procedure
    /// name and returns a separate row type. A change to one method does not carry over to the
    /// other.
    /// </summary>
    public virtual System.Data.Entity.Core.Objects.ObjectResult<GetEcommercecreTransactionList_Test_Result> GetEcommercecreTransactionList_Test(Nullable<int> userID, Nullable<System.DateTime> transactionDateTimeFrom, Nullable<System.DateTime> transactionDateTimeTo)
    {
        var userIDParameter = userID.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("UserID", userID) :
            new System.Data.Entity.Core.Objects.ObjectParameter("UserID", typeof(int));
    
        var transactionDateTimeFromParameter = transactionDateTimeFrom.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("TransactionDateTimeFrom", transactionDateTimeFrom) :
            new System.Data.Entity.Core.Objects.ObjectParameter("TransactionDateTimeFrom", typeof(System.DateTime));
    
        var transactionDateTimeToParameter = transactionDateTimeTo.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("TransactionDateTimeTo", transactionDateTimeTo) :
            new System.Data.Entity.Core.Objects.ObjectParameter("TransactionDateTimeTo", typeof(System.DateTime));
    
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetEcommercecreTransactionList_Test_Result>("GetEcommercecreTransactionList_Test", userIDParameter, transactionDateTimeFromParameter, transactionDateTimeToParameter);
    }
    
    /// <summary>
    /// Same merchant-and-batch pattern with lowercase names, under "GetERRFee".
    /// </summary>
    public virtual System.Data.Entity.Core.Objects.ObjectResult<GetERRFee_Result> GetERRFee(string merchantId, string batchId)
    {
        var merchantIdParameter = merchantId != null ?
            new System.Data.Entity.Core.Objects.ObjectParameter("merchantId", merchantId) :
            new System.Data.Entity.Core.Objects.ObjectParameter("merchantId", typeof(string));
    
        var batchIdParameter = batchId != null ?
            new System.Data.Entity.Core.Objects.ObjectParameter("batchId", batchId) :
            new System.Data.Entity.Core.Objects.ObjectParameter("batchId", typeof(string));
    
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetERRFee_Result>("GetERRFee", merchantIdParameter, batchIdParameter);
    }
    
    /// <summary>
    /// The single argument is sent under the name "mId", keeping the casing the function import
    /// uses.
    /// </summary>
    public virtual System.Data.Entity.Core.Objects.ObjectResult<GetErrFeeDeatils_Result> GetErrFeeDeatils(string mId)
    {
        var mIdParameter = mId != null ?
            new System.Data.Entity.Core.Objects.ObjectParameter("mId", mId) :
            new System.Data.Entity.Core.Objects.ObjectParameter("mId", typeof(string));
    
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetErrFeeDeatils_Result>("GetErrFeeDeatils", mIdParameter);
    }
    
    /// <summary>
    /// Single merchant id, sent as "MerchantId".
    /// </summary>
    public virtual System.Data.Entity.Core.Objects.ObjectResult<GetErrorPriceDetails_Result> GetErrorPriceDetails(string merchantId)
    {
        var merchantIdParameter = merchantId != null ?
            new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", merchantId) :
            new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", typeof(string));
    
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetErrorPriceDetails_Result>("GetErrorPriceDetails", merchantIdParameter);
    }
    
    /// <summary>
    /// The fee id is a Nullable&lt;long&gt;, so the null branch uses typeof(long).
    /// </summary>
    public virtual System.Data.Entity.Core.Objects.ObjectResult<GetFeeClassDescription_Result> GetFeeClassDescription(Nullable<long> elvibexFeeId)
    {
        var elvibexFeeIdParameter = elvibexFeeId.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("ElvibexFeeId", elvibexFeeId) :
            new System.Data.Entity.Core.Objects.ObjectParameter("ElvibexFeeId", typeof(long));
    
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetFeeClassDescription_Result>("GetFeeClassDescription", elvibexFeeIdParameter);
    }
    
    /// <summary>
    /// Two string arguments, "SellerId" and "SeNumber", each sent as a typed NULL when missing.
    /// </summary>
    public virtual System.Data.Entity.Core.Objects.ObjectResult<GetFormartCode_Result> GetFormartCode(string sellerId, string seNumber)
    {
        var sellerIdParameter = sellerId != null ?
            new System.Data.Entity.Core.Objects.ObjectParameter("SellerId", sellerId) :
            new System.Data.Entity.Core.Objects.ObjectParameter("SellerId", typeof(string));
    
        var seNumberParameter = seNumber != null ?
            new System.Data.Entity.Core.Objects.ObjectParameter("SeNumber", seNumber) :
            new System.Data.Entity.Core.Objects.ObjectParameter("SeNumber", typeof(string));
    
        // The procedure name "GetFormartCode" is kept as spelled, because the run-time lookup
        // matches the string exactly.
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetFormartCode_Result>("GetFormartCode", sellerIdParameter, seNumberParameter);
    }
    
    /// <summary>
    /// The name "GetGiftCradUserDetails" is likewise matched exactly at run time. Correcting its
    /// spelling here alone would break the call.
    /// </summary>
    public virtual System.Data.Entity.Core.Objects.ObjectResult<GetGiftCradUserDetails_Result> GetGiftCradUserDetails(string merchantId)
    {
        var merchantIdParameter = merchantId != null ?
            new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", merchantId) :
            new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", typeof(string));
    
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetGiftCradUserDetails_Result>("GetGiftCradUserDetails", merchantIdParameter);
    }
    
    /// <summary>
    /// Nullable&lt;int&gt; fee class id; null becomes a NULL typed as int.
    /// </summary>
    public virtual System.Data.Entity.Core.Objects.ObjectResult<GetIndustryDetailWithFeeClass_Result> GetIndustryDetailWithFeeClass(Nullable<int> feeClassId)
    {
        var feeClassIdParameter = feeClassId.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("FeeClassId", feeClassId) :
            new System.Data.Entity.Core.Objects.ObjectParameter("FeeClassId", typeof(int));
    
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetIndustryDetailWithFeeClass_Result>("GetIndustryDetailWithFeeClass", feeClassIdParameter);
    }
    
    /// <summary>
    /// Returns a sequence of strings from one column. An empty sequence and a null element both
    /// mean no usable value.
    /// </summary>
    public virtual System.Data.Entity.Core.Objects.ObjectResult<string> GetIndustryType(string merchantID)
    {
        var merchantIDParameter = merchantID != null ?
            new System.Data.Entity.Core.Objects.ObjectParameter("merchantID", merchantID) :
            new System.Data.Entity.Core.Objects.ObjectParameter("merchantID", typeof(string));
    
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("GetIndustryType", merchantIDParameter);
    }
    
    /// <summary>
    /// Parameterless call returning GetInqueryDetails_Result rows.
    /// </summary>
    public virtual System.Data.Entity.Core.Objects.ObjectResult<GetInqueryDetails_Result> GetInqueryDetails()
    {
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetInqueryDetails_Result>("GetInqueryDetails");
    }
    
    /// <summary>
    /// Merchant-and-batch pair with lowercase names, under "GetInterchangeFee".
    /// </summary>
    public virtual System.Data.Entity.Core.Objects.ObjectResult<GetInterchangeFee_Result> GetInterchangeFee(string merchantId, string batchId)
    {
        var merchantIdParameter = merchantId != null ?
            new System.Data.Entity.Core.Objects.ObjectParameter("merchantId", merchantId) :
            new System.Data.Entity.Core.Objects.ObjectParameter("merchantId", typeof(string));
    
        var batchIdParameter = batchId != null ?
            new System.Data.Entity.Core.Objects.ObjectParameter("batchId", batchId) :
            new System.Data.Entity.Core.Objects.ObjectParameter("batchId", typeof(string));
    
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetInterchangeFee_Result>("GetInterchangeFee", merchantIdParameter, batchIdParameter);
    }
    
    /// <summary>
    /// Same two-argument shape again, under "GetKeyedVsSwipedFee".
    /// </summary>
    public virtual System.Data.Entity.Core.Objects.ObjectResult<GetKeyedVsSwipedFee_Result> GetKeyedVsSwipedFee(string merchantId, string batchId)
    {
        var merchantIdParameter = merchantId != null ?
            new System.Data.Entity.Core.Objects.ObjectParameter("merchantId", merchantId) :
            new System.Data.Entity.Core.Objects.ObjectParameter("merchantId", typeof(string));
    
        var batchIdParameter = batchId != null ?
            new System.Data.Entity.Core.Objects.ObjectParameter("batchId", batchId) :
            new System.Data.Entity.Core.Objects.ObjectParameter("batchId", typeof(string));
    
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetKeyedVsSwipedFee_Result>("GetKeyedVsSwipedFee", merchantIdParameter, batchIdParameter);
    }
    
    /// <summary>
    /// Parameterless call returning GetLogHistory_Result rows.
    /// </summary>
    public virtual System.Data.Entity.Core.Objects.ObjectResult<GetLogHistory_Result> GetLogHistory()
    {
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetLogHistory_Result>("GetLogHistory");
    }
    
    /// <summary>
    /// Single Nullable&lt;int&gt; user id, sent as "UserId".
    /// </summary>
    public virtual System.Data.Entity.Core.Objects.ObjectResult<GetMCCInfo_Result> GetMCCInfo(Nullable<int> userId)
    {
        var userIdParameter = userId.HasValue ?
            new System.Data.Entity.Core.Objects.ObjectParameter("UserId", userId) :
            new System.Data.Entity.Core.Objects.ObjectParameter("UserId", typeof(int));
    
        // As with every method here, the returned ObjectResult is read once. Call ToList before
        // disposing the context if the rows are needed afterwards.
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetMCCInfo_Result>("GetMCCInfo", userIdParameter);
    }
}
}
