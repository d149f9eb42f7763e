/*
 * Wraps database stored procedures as typed methods on the Entity Framework context, so callers
 * invoke them like ordinary C# calls. Each method follows the same path. It turns every argument
 * into a named ObjectParameter, and null arguments become typed parameters with no value. It then
 * reaches the underlying ObjectContext and calls ExecuteFunction with the procedure name. Methods
 * that return int give back the affected-row count. Methods that return ObjectResult stream mapped
 * result rows. The methods share no state beyond the context itself and need no particular call
 * order.
 */
namespace BatchCloseOut.Entities {
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;
    using System.Linq;
    
    public partial class BatchManagmentEntity : DbContext
    {
        /// <summary>
        /// Saves a merchant's registration configuration by running the stored procedure of the
        /// same name with 26 value arguments plus the caller-supplied error parameter. The return
        /// value is the affected-row count from ExecuteFunction, not a generated key. No argument
        /// is validated here, so any combination of nulls reaches the database as-is.
        /// </summary>
        public virtual int USP_SaveRegistrationProcessConfigration(string merchantTaxID, string merchantNumber, Nullable<int> userID, string merchantName, string merchantState, string merchantCity, string merchantZip, string institutionNumber, string controlNumber, Nullable<int> createdBy, string elviBexMerchantCategoryCode, string elviBexMerchantCategoryIndustry, Nullable<bool> is_ELVIBEX_Processor, string merchant_SE_Number, Nullable<bool> is_ELVIBEX_OptBlue, string elviBex_OptBlue_Region, string elviBex_Seller_ID, string merchant_Industry_SE_Number, string pFAC_MID, Nullable<int> merchantTypeId, Nullable<decimal> elviBexDirectTransactionAmount, string formatCode, string elviBex_Terminal_ID, string mccCode, string dataWireId, string firstDataId, ObjectParameter error)
        {
            // The string given to each ObjectParameter is how EF links the value to the function
            // import's parameter. Renaming a string without updating the model breaks the call. A
            // null string cannot reveal its type, so the second branch declares typeof(string) and
            // sends a database null.
            var merchantTaxIDParameter = merchantTaxID != null ?
                new ObjectParameter("MerchantTaxID", merchantTaxID) :
                new ObjectParameter("MerchantTaxID", typeof(string));
    
            var merchantNumberParameter = merchantNumber != null ?
                new ObjectParameter("MerchantNumber", merchantNumber) :
                new ObjectParameter("MerchantNumber", typeof(string));
    
            // Nullable<int> is tested with HasValue rather than a null check. For example, userID
            // = null produces ObjectParameter("UserID", typeof(int)) with no value, while userID =
            // 0 is sent as 0.
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));
    
            var merchantNameParameter = merchantName != null ?
                new ObjectParameter("MerchantName", merchantName) :
                new ObjectParameter("MerchantName", typeof(string));
    
            var merchantStateParameter = merchantState != null ?
                new ObjectParameter("MerchantState", merchantState) :
                new ObjectParameter("MerchantState", typeof(string));
    
            var merchantCityParameter = merchantCity != null ?
                new ObjectParameter("MerchantCity", merchantCity) :
                new ObjectParameter("MerchantCity", typeof(string));
    
            var merchantZipParameter = merchantZip != null ?
                new ObjectParameter("MerchantZip", merchantZip) :
                new ObjectParameter("MerchantZip", typeof(string));
    
            var institutionNumberParameter = institutionNumber != null ?
                new ObjectParameter("InstitutionNumber", institutionNumber) :
                new ObjectParameter("InstitutionNumber", typeof(string));
    
            var controlNumberParameter = controlNumber != null ?
                new ObjectParameter("ControlNumber", controlNumber) :
                new ObjectParameter("ControlNumber", typeof(string));
    
            var createdByParameter = createdBy.HasValue ?
                new ObjectParameter("CreatedBy", createdBy) :
                new ObjectParameter("CreatedBy", typeof(int));
    
            var elviBexMerchantCategoryCodeParameter = elviBexMerchantCategoryCode != null ?
                new ObjectParameter("ELVIBEXMerchantCategoryCode", elviBexMerchantCategoryCode) :
                new ObjectParameter("ELVIBEXMerchantCategoryCode", typeof(string));
    
            var elviBexMerchantCategoryIndustryParameter = elviBexMerchantCategoryIndustry != null ?
                new ObjectParameter("ELVIBEXMerchantCategoryIndustry", elviBexMerchantCategoryIndustry) :
                new ObjectParameter("ELVIBEXMerchantCategoryIndustry", typeof(string));
    
            // For the nullable bool flags, false counts as a value and is sent as false. Only an
            // unset flag goes to the procedure as null, so callers cannot use false to mean "not
            // specified".
            var is_ELVIBEX_ProcessorParameter = is_ELVIBEX_Processor.HasValue ?
                new ObjectParameter("Is_ELVIBEX_Processor", is_ELVIBEX_Processor) :
                new ObjectParameter("Is_ELVIBEX_Processor", typeof(bool));
    
            var merchant_SE_NumberParameter = merchant_SE_Number != null ?
                new ObjectParameter("Merchant_SE_Number", merchant_SE_Number) :
                new ObjectParameter("Merchant_SE_Number", typeof(string));
    
            var is_ELVIBEX_OptBlueParameter = is_ELVIBEX_OptBlue.HasValue ?
                new ObjectParameter("Is_ELVIBEX_OptBlue", is_ELVIBEX_OptBlue) :
                new ObjectParameter("Is_ELVIBEX_OptBlue", typeof(bool));
    
            var elviBex_OptBlue_RegionParameter = elviBex_OptBlue_Region != null ?
                new ObjectParameter("ELVIBEX_OptBlue_Region", elviBex_OptBlue_Region) :
                new ObjectParameter("ELVIBEX_OptBlue_Region", typeof(string));
    
            var elviBex_Seller_IDParameter = elviBex_Seller_ID != null ?
                new ObjectParameter("ELVIBEX_Seller_ID", elviBex_Seller_ID) :
                new ObjectParameter("ELVIBEX_Seller_ID", typeof(string));
    
            var merchant_Industry_SE_NumberParameter = merchant_Industry_SE_Number != null ?
                new ObjectParameter("Merchant_Industry_SE_Number", merchant_Industry_SE_Number) :
                new ObjectParameter("Merchant_Industry_SE_Number", typeof(string));
    
            var pFAC_MIDParameter = pFAC_MID != null ?
                new ObjectParameter("PFAC_MID", pFAC_MID) :
                new ObjectParameter("PFAC_MID", typeof(string));
    
            var merchantTypeIdParameter = merchantTypeId.HasValue ?
                new ObjectParameter("MerchantTypeId", merchantTypeId) :
                new ObjectParameter("MerchantTypeId", typeof(int));
    
            // The amount keeps its decimal type either way, so a null amount still reaches the
            // procedure as a typed decimal null rather than an untyped value.
            var elviBexDirectTransactionAmountParameter = elviBexDirectTransactionAmount.HasValue ?
                new ObjectParameter("ELVIBEXDirectTransactionAmount", elviBexDirectTransactionAmount) :
                new ObjectParameter("ELVIBEXDirectTransactionAmount", typeof(decimal));
    
            var formatCodeParameter = formatCode != null ?
                new ObjectParameter("FormatCode", formatCode) :
                new ObjectParameter("FormatCode", typeof(string));
    
            var elviBex_Terminal_IDParameter = elviBex_Terminal_ID != null ?
                new ObjectParameter("ELVIBEX_Terminal_ID", elviBex_Terminal_ID) :
                new ObjectParameter("ELVIBEX_Terminal_ID", typeof(string));
    
            var mccCodeParameter = mccCode != null ?
                new ObjectParameter("MccCode", mccCode) :
                new ObjectParameter("MccCode", typeof(string));
    
            var dataWireIdParameter = dataWireId != null ?
                new ObjectParameter("DataWireId", dataWireId) :
                new ObjectParameter("DataWireId", typeof(string));
    
            var firstDataIdParameter = firstDataId != null ?
                new ObjectParameter("FirstDataId", firstDataId) :
                new ObjectParameter("FirstDataId", typeof(string));
    
            // DbContext implements IObjectContextAdapter explicitly, so the cast is needed to
            // reach ObjectContext, which owns ExecuteFunction. The error parameter is passed
            // through unchanged and belongs to the caller. If the function import declares it as
            // output, the caller reads error.Value after this call returns.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_SaveRegistrationProcessConfigration", merchantTaxIDParameter, merchantNumberParameter, userIDParameter, merchantNameParameter, merchantStateParameter, merchantCityParameter, merchantZipParameter, institutionNumberParameter, controlNumberParameter, createdByParameter, elviBexMerchantCategoryCodeParameter, elviBexMerchantCategoryIndustryParameter, is_ELVIBEX_ProcessorParameter, merchant_SE_NumberParameter, is_ELVIBEX_OptBlueParameter, elviBex_OptBlue_RegionParameter, elviBex_Seller_IDParameter, merchant_Industry_SE_NumberParameter, pFAC_MIDParameter, merchantTypeIdParameter, elviBexDirectTransactionAmountParameter, formatCodeParameter, elviBex_Terminal_IDParameter, mccCodeParameter, dataWireIdParameter, firstDataIdParameter, error);
        }
    
        /// <summary>
        /// Runs the permission procedure for one user and returns the affected-row count. A null
        /// userId is sent as a typed int null rather than being rejected, so the database decides
        /// what an absent user means.
        /// </summary>
        public virtual int usp_SetMerchantTransactionPermission(Nullable<int> userId)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_SetMerchantTransactionPermission", userIdParameter);
        }
    
        /// <summary>
        /// Runs the retail settlement procedure for a user, a responseIds string and a date window.
        /// Because it uses the non-generic ExecuteFunction, it yields only the affected-row count,
        /// and rows the procedure selects are not returned to the caller.
        /// </summary>
        public virtual int usp_settlementReportDataRetail(Nullable<int> p_userId, string responseIds, Nullable<System.DateTime> p_startDate, Nullable<System.DateTime> p_endDate)
        {
            var p_userIdParameter = p_userId.HasValue ?
                new ObjectParameter("p_userId", p_userId) :
                new ObjectParameter("p_userId", typeof(int));
    
            // responseIds travels as one string and is not split or parsed here. Whatever format
            // the procedure expects must already be applied by the caller.
            var responseIdsParameter = responseIds != null ?
                new ObjectParameter("responseIds", responseIds) :
                new ObjectParameter("responseIds", typeof(string));
    
            // Either date may be null independently, so an open-ended window such as p_startDate
            // set and p_endDate null is passed through exactly as given.
            var p_startDateParameter = p_startDate.HasValue ?
                new ObjectParameter("p_startDate", p_startDate) :
                new ObjectParameter("p_startDate", typeof(System.DateTime));
    
            var p_endDateParameter = p_endDate.HasValue ?
                new ObjectParameter("p_endDate", p_endDate) :
                new ObjectParameter("p_endDate", typeof(System.DateTime));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_settlementReportDataRetail", p_userIdParameter, responseIdsParameter, p_startDateParameter, p_endDateParameter);
        }
    
        /// <summary>
        /// Takes no arguments and returns an ObjectResult whose rows EF maps onto
        /// Usp_SimilarCardtransaction_Result. As with every ObjectResult, the rows can be
        /// enumerated only once; callers that need them twice must copy them into a list first.
        /// </summary>
        public virtual ObjectResult<Usp_SimilarCardtransaction_Result> Usp_SimilarCardtransaction()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Usp_SimilarCardtransaction_Result>("Usp_SimilarCardtransaction");
        }
    
        /// <summary>
        /// Builds the tax details report from eight optional filters: sub-user flag, user and
        /// parent ids, a date-range flag with its start and end dates, and two free-text selectors.
        /// Any filter left null is sent as a typed database null.
        /// </summary>
        public virtual ObjectResult<usp_TaxDetailsReport_Result> usp_TaxDetailsReport(Nullable<bool> isSubUser, Nullable<int> userID, Nullable<int> parentUserID, Nullable<bool> dateRanges, Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate, string searchBy, string typeOfRecord)
        {
            var isSubUserParameter = isSubUser.HasValue ?
                new ObjectParameter("IsSubUser", isSubUser) :
                new ObjectParameter("IsSubUser", typeof(bool));
    
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));
    
            var parentUserIDParameter = parentUserID.HasValue ?
                new ObjectParameter("ParentUserID", parentUserID) :
                new ObjectParameter("ParentUserID", typeof(int));
    
            // dateRanges is an independent flag and is not derived from whether startDate or
            // endDate are set. The code does not keep the flag and the dates consistent, so the
            // caller must.
            var dateRangesParameter = dateRanges.HasValue ?
                new ObjectParameter("DateRanges", dateRanges) :
                new ObjectParameter("DateRanges", typeof(bool));
    
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("StartDate", startDate) :
                new ObjectParameter("StartDate", typeof(System.DateTime));
    
            var endDateParameter = endDate.HasValue ?
                new ObjectParameter("EndDate", endDate) :
                new ObjectParameter("EndDate", typeof(System.DateTime));
    
            var searchByParameter = searchBy != null ?
                new ObjectParameter("SearchBy", searchBy) :
                new ObjectParameter("SearchBy", typeof(string));
    
            var typeOfRecordParameter = typeOfRecord != null ?
                new ObjectParameter("TypeOfRecord", typeOfRecord) :
                new ObjectParameter("TypeOfRecord", typeof(string));
    
            // The generic ExecuteFunction maps each result row onto usp_TaxDetailsReport_Result by
            // column name. The query runs when the ObjectResult is enumerated, and the context
            // must still be alive at that point.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_TaxDetailsReport_Result>("usp_TaxDetailsReport", isSubUserParameter, userIDParameter, parentUserIDParameter, dateRangesParameter, startDateParameter, endDateParameter, searchByParameter, typeOfRecordParameter);
        }
    
        /// <summary>
        /// Returns tax report rows for one user between two optional dates. Parameter names here
        /// mix casing, lowercase "userid" but "From" and "To", and each string must match the
        /// function import exactly.
        /// </summary>
        public virtual ObjectResult<usp_TaxReport_Result> usp_TaxReport(Nullable<int> userid, Nullable<System.DateTime> from, Nullable<System.DateTime> to)
        {
            var useridParameter = userid.HasValue ?
                new ObjectParameter("userid", userid) :
                new ObjectParameter("userid", typeof(int));
    
            // from and to are C# keywords only in query syntax, so they work as plain parameter
            // names here. Their ObjectParameter names are capitalized independently of the C#
            // names.
            var fromParameter = from.HasValue ?
                new ObjectParameter("From", from) :
                new ObjectParameter("From", typeof(System.DateTime));
    
            var toParameter = to.HasValue ?
                new ObjectParameter("To", to) :
                new ObjectParameter("To", typeof(System.DateTime));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_TaxReport_Result>("usp_TaxReport", useridParameter, fromParameter, toParameter);
        }
    
        /// <summary>
        /// Saves up to ten task items for one employee with a creation date. Each item is wrapped
        /// separately, so any subset may be null. For example, passing only taskItem1 sends
        /// TaskItem2 through TaskItem10 as typed string nulls.
        /// </summary>
        public virtual int USP_Tbl_TaskList(Nullable<int> empID, string taskItem1, string taskItem2, string taskItem3, string taskItem4, string taskItem5, string taskItem6, string taskItem7, string taskItem8, string taskItem9, string taskItem10, Nullable<System.DateTime> createdDate)
        {
            var empIDParameter = empID.HasValue ?
                new ObjectParameter("EmpID", empID) :
                new ObjectParameter("EmpID", typeof(int));
    
            // All ten task items follow the same pattern. Adding an eleventh would need a new
            // parameter here, a matching argument in the ExecuteFunction call below, and a
            // matching function import parameter.
            var taskItem1Parameter = taskItem1 != null ?
                new ObjectParameter("TaskItem1", taskItem1) :
                new ObjectParameter("TaskItem1", typeof(string));
    
            var taskItem2Parameter = taskItem2 != null ?
                new ObjectParameter("TaskItem2", taskItem2) :
                new ObjectParameter("TaskItem2", typeof(string));
    
            var taskItem3Parameter = taskItem3 != null ?
                new ObjectParameter("TaskItem3", taskItem3) :
                new ObjectParameter("TaskItem3", typeof(string));
    
            var taskItem4Parameter = taskItem4 != null ?
                new ObjectParameter("TaskItem4", taskItem4) :
                new ObjectParameter("TaskItem4", typeof(string));
    
            var taskItem5Parameter = taskItem5 != null ?
                new ObjectParameter("TaskItem5", taskItem5) :
                new ObjectParameter("TaskItem5", typeof(string));
    
            var taskItem6Parameter = taskItem6 != null ?
                new ObjectParameter("TaskItem6", taskItem6) :
                new ObjectParameter("TaskItem6", typeof(string));
    
            var taskItem7Parameter = taskItem7 != null ?
                new ObjectParameter("TaskItem7", taskItem7) :
                new ObjectParameter("TaskItem7", typeof(string));
    
            var taskItem8Parameter = taskItem8 != null ?
                new ObjectParameter("TaskItem8", taskItem8) :
                new ObjectParameter("TaskItem8", typeof(string));
    
            var taskItem9Parameter = taskItem9 != null ?
                new ObjectParameter("TaskItem9", taskItem9) :
                new ObjectParameter("TaskItem9", typeof(string));
    
            var taskItem10Parameter = taskItem10 != null ?
                new ObjectParameter("TaskItem10", taskItem10) :
                new ObjectParameter("TaskItem10", typeof(string));
    
            // createdDate is not defaulted to the current time when null. A null value goes to the
            // procedure as a typed DateTime null.
            var createdDateParameter = createdDate.HasValue ?
                new ObjectParameter("CreatedDate", createdDate) :
                new ObjectParameter("CreatedDate", typeof(System.DateTime));
    
            // Arguments are passed as separately named ObjectParameters, so each name string, not
            // just its position in this list, must agree with the function import.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_Tbl_TaskList", empIDParameter, taskItem1Parameter, taskItem2Parameter, taskItem3Parameter, taskItem4Parameter, taskItem5Parameter, taskItem6Parameter, taskItem7Parameter, taskItem8Parameter, taskItem9Parameter, taskItem10Parameter, createdDateParameter);
        }
    
        /// <summary>
        /// Runs the advanced retail total report with a user, a responseIds string and a date
        /// window. It returns only the affected-row count, so no report rows reach the caller
        /// through this method.
        /// </summary>
        public virtual int usp_totalReportDataAdvanceReportingRetail(Nullable<int> userId, string responseIds, Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("userId", userId) :
                new ObjectParameter("userId", typeof(int));
    
            var responseIdsParameter = responseIds != null ?
                new ObjectParameter("responseIds", responseIds) :
                new ObjectParameter("responseIds", typeof(string));
    
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("startDate", startDate) :
                new ObjectParameter("startDate", typeof(System.DateTime));
    
            var endDateParameter = endDate.HasValue ?
                new ObjectParameter("endDate", endDate) :
                new ObjectParameter("endDate", typeof(System.DateTime));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_totalReportDataAdvanceReportingRetail", userIdParameter, responseIdsParameter, startDateParameter, endDateParameter);
        }
    
        /// <summary>
        /// Returns retail total report rows mapped onto usp_totalReportDataRetail_Result. Its
        /// argument order differs from the other retail methods: isRetail comes second, and
        /// responseIds is last instead of second.
        /// </summary>
        public virtual ObjectResult<usp_totalReportDataRetail_Result> usp_totalReportDataRetail(Nullable<int> userId, Nullable<bool> isRetail, Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate, string responseIds)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("userId", userId) :
                new ObjectParameter("userId", typeof(int));
    
            // A nullable isRetail lets the caller send null as a third state alongside true and
            // false. What null selects is decided inside the procedure.
            var isRetailParameter = isRetail.HasValue ?
                new ObjectParameter("IsRetail", isRetail) :
                new ObjectParameter("IsRetail", typeof(bool));
    
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("startDate", startDate) :
                new ObjectParameter("startDate", typeof(System.DateTime));
    
            var endDateParameter = endDate.HasValue ?
                new ObjectParameter("endDate", endDate) :
                new ObjectParameter("endDate", typeof(System.DateTime));
    
            var responseIdsParameter = responseIds != null ?
                new ObjectParameter("responseIds", responseIds) :
                new ObjectParameter("responseIds", typeof(string));
    
            // The result is streamed from the open context. Enumerate it, or copy it into a list,
            // before the context is disposed, and only once.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_totalReportDataRetail_Result>("usp_totalReportDataRetail", userIdParameter, isRetailParameter, startDateParameter, endDateParameter, responseIdsParameter);
        }
    }
}
