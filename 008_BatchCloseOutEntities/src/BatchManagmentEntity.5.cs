/*
 * Wraps database stored procedures as methods on the BatchManagmentEntity DbContext. Each method
 * turns its .NET arguments into ObjectParameter objects and passes them, together with the
 * function import's name, to the ObjectContext that sits beneath the DbContext. A null reference,
 * or a nullable value with no value, becomes a typed parameter with no value, so the procedure
 * receives NULL and the call does not fail. Methods that return ObjectResult<T> stream rows
 * materialised as the named result type or scalar. The methods that return int use the non-generic
 * ExecuteFunction and get back an affected-row count, not data. ObjectParameter arguments supplied
 * by the caller are passed through unchanged so the database can write output values into them.
 */
namespace BatchCloseOut.Entities
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Infrastructure;

    public partial class BatchManagmentEntity : DbContext
    {

        /// <summary>
        /// Builds the five input parameters and passes the caller's resultCount, parameterResult
        /// and thresholdResult objects through as they are, each in the same position it has in the
        /// signature. The caller must create those objects with the names and types the function
        /// import expects, and reads their Value after this returns. The int result is the
        /// affected-row count from the non-generic ExecuteFunction. The procedure's own figures
        /// come back only through the output parameters.
        /// </summary>
        public virtual int Risk_Sp_ExcessiveRetrievalRequestTransactionDaily(string merchantID, string batchNo, string merchantType, Nullable<bool> isResultCount, ObjectParameter resultCount, Nullable<bool> isResult, ObjectParameter parameterResult, ObjectParameter thresholdResult)
        {

            // A null string becomes a string-typed parameter with no value, so the procedure sees
            // NULL. The type has to be given because a null value alone carries none. The same
            // pattern is repeated for every input parameter in this file.
            var merchantIDParameter = merchantID != null ?

                new ObjectParameter("MerchantID", merchantID) :

                new ObjectParameter("MerchantID", typeof(string));


            var batchNoParameter = batchNo != null ?

                new ObjectParameter("BatchNo", batchNo) :

                new ObjectParameter("BatchNo", typeof(string));


            var merchantTypeParameter = merchantType != null ?

                new ObjectParameter("MerchantType", merchantType) :

                new ObjectParameter("MerchantType", typeof(string));


            // A Nullable<bool> without a value yields a bool-typed parameter holding null. For
            // example, isResultCount = null sends NULL, while isResultCount = false sends false,
            // so the procedure can tell "not specified" apart from an explicit false.
            var isResultCountParameter = isResultCount.HasValue ?

                new ObjectParameter("IsResultCount", isResultCount) :

                new ObjectParameter("IsResultCount", typeof(bool));


            var isResultParameter = isResult.HasValue ?

                new ObjectParameter("IsResult", isResult) :

                new ObjectParameter("IsResult", typeof(bool));



            // The cast is needed because DbContext exposes its ObjectContext only through its
            // explicit IObjectContextAdapter implementation. The string passed here must match the
            // function import name in the model exactly.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_Sp_ExcessiveRetrievalRequestTransactionDaily", merchantIDParameter, batchNoParameter, merchantTypeParameter, isResultCountParameter, resultCount, isResultParameter, parameterResult, thresholdResult);

        }


        /// <summary>
        /// Takes the same inputs and output objects as
        /// Risk_Sp_ExcessiveRetrievalRequestTransactionDaily, but returns rows as
        /// Risk_Sp_ExessiveNumberOfPDRs_Result. With an ObjectResult, the provider fills in output
        /// values such as resultCount and thresholdResult only after the result has been fully read
        /// or disposed. Callers must therefore enumerate the rows before reading those Value
        /// properties, or they will see values that have not been populated yet.
        /// </summary>
        public virtual ObjectResult<Risk_Sp_ExessiveNumberOfPDRs_Result> Risk_Sp_ExessiveNumberOfPDRs(string merchantID, string batchNo, string merchantType, Nullable<bool> isResultCount, ObjectParameter resultCount, Nullable<bool> isResult, ObjectParameter parameterResult, ObjectParameter thresholdResult)
        {

            var merchantIDParameter = merchantID != null ?

                new ObjectParameter("MerchantID", merchantID) :

                new ObjectParameter("MerchantID", typeof(string));


            var batchNoParameter = batchNo != null ?

                new ObjectParameter("BatchNo", batchNo) :

                new ObjectParameter("BatchNo", typeof(string));


            var merchantTypeParameter = merchantType != null ?

                new ObjectParameter("MerchantType", merchantType) :

                new ObjectParameter("MerchantType", typeof(string));


            var isResultCountParameter = isResultCount.HasValue ?

                new ObjectParameter("IsResultCount", isResultCount) :

                new ObjectParameter("IsResultCount", typeof(bool));


            var isResultParameter = isResult.HasValue ?

                new ObjectParameter("IsResult", isResult) :

                new ObjectParameter("IsResult", typeof(bool));



            // The procedure runs when this call is made. The returned ObjectResult can be
            // enumerated only once, so a caller that needs the rows more than once must copy them
            // first, for example with ToList.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_ExessiveNumberOfPDRs_Result>("Risk_Sp_ExessiveNumberOfPDRs", merchantIDParameter, batchNoParameter, merchantTypeParameter, isResultCountParameter, resultCount, isResultParameter, parameterResult, thresholdResult);

        }


        /// <summary>
        /// Takes no arguments and materialises each row as a nullable int. A NULL from the database
        /// arrives as a null element, not as an exception, so callers must check for it before
        /// using the value.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> Risk_sp_GenerateUniqueBatchID()
        {

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("Risk_sp_GenerateUniqueBatchID");

        }


        /// <summary>
        /// The date and batch number are passed as strings with no parsing or formatting here.
        /// Their format must be whatever the procedure accepts, and a malformed string reaches the
        /// database unchanged.
        /// </summary>
        public virtual ObjectResult<Risk_Sp_GetApprovedBatches_Result> Risk_Sp_GetApprovedBatches(Nullable<int> verify, string merchantid, string batchdate, string batchnumber, string industryType)
        {

            // verify is a nullable int. Null sends NULL, not 0, so leaving it unset is not the
            // same as passing zero.
            var verifyParameter = verify.HasValue ?

                new ObjectParameter("verify", verify) :

                new ObjectParameter("verify", typeof(int));


            // The parameter name strings keep their mixed casing ("Merchantid", "batchdate",
            // "IndustryType") because they must correspond to the function import's parameter
            // names. Renaming the C# argument is harmless; editing these strings is not.
            var merchantidParameter = merchantid != null ?

                new ObjectParameter("Merchantid", merchantid) :

                new ObjectParameter("Merchantid", typeof(string));


            var batchdateParameter = batchdate != null ?

                new ObjectParameter("batchdate", batchdate) :

                new ObjectParameter("batchdate", typeof(string));


            var batchnumberParameter = batchnumber != null ?

                new ObjectParameter("batchnumber", batchnumber) :

                new ObjectParameter("batchnumber", typeof(string));


            var industryTypeParameter = industryType != null ?

                new ObjectParameter("IndustryType", industryType) :

                new ObjectParameter("IndustryType", typeof(string));



            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_GetApprovedBatches_Result>("Risk_Sp_GetApprovedBatches", verifyParameter, merchantidParameter, batchdateParameter, batchnumberParameter, industryTypeParameter);

        }


        /// <summary>
        /// Lookup by a single nullable key. A null assignmentId sends a NULL AssignmentId, and the
        /// rows returned are whatever the procedure yields for that.
        /// </summary>
        public virtual ObjectResult<Risk_sp_GetAssignmentById_Result> Risk_sp_GetAssignmentById(Nullable<int> assignmentId)
        {

            var assignmentIdParameter = assignmentId.HasValue ?

                new ObjectParameter("AssignmentId", assignmentId) :

                new ObjectParameter("AssignmentId", typeof(int));



            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_sp_GetAssignmentById_Result>("Risk_sp_GetAssignmentById", assignmentIdParameter);

        }


        /// <summary>
        /// The DateTime is passed unchanged, so assignmentDate keeps its time-of-day component. A
        /// missing date becomes a DateTime-typed NULL.
        /// </summary>
        public virtual ObjectResult<Risk_sp_GetAssignmentSummaryDetail_test_Result> Risk_sp_GetAssignmentSummaryDetail_test(Nullable<int> assignmentID, string assignmentName, Nullable<System.DateTime> assignmentDate, Nullable<int> userID)
        {

            var assignmentIDParameter = assignmentID.HasValue ?

                new ObjectParameter("AssignmentID", assignmentID) :

                new ObjectParameter("AssignmentID", typeof(int));


            var assignmentNameParameter = assignmentName != null ?

                new ObjectParameter("AssignmentName", assignmentName) :

                new ObjectParameter("AssignmentName", typeof(string));


            var assignmentDateParameter = assignmentDate.HasValue ?

                new ObjectParameter("AssignmentDate", assignmentDate) :

                new ObjectParameter("AssignmentDate", typeof(System.DateTime));


            var userIDParameter = userID.HasValue ?

                new ObjectParameter("UserID", userID) :

                new ObjectParameter("UserID", typeof(int));



            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_sp_GetAssignmentSummaryDetail_test_Result>("Risk_sp_GetAssignmentSummaryDetail_test", assignmentIDParameter, assignmentNameParameter, assignmentDateParameter, userIDParameter);

        }


        /// <summary>
        /// Takes the same first three arguments as Risk_sp_GetAssignmentSummaryDetail_test but no
        /// userID, and maps to its own result type. Results from the two methods are therefore not
        /// interchangeable even when their columns overlap.
        /// </summary>
        public virtual ObjectResult<Risk_sp_GetAssignmentSummaryDetailBkp_Result> Risk_sp_GetAssignmentSummaryDetailBkp(Nullable<int> assignmentID, string assignmentName, Nullable<System.DateTime> assignmentDate)
        {

            var assignmentIDParameter = assignmentID.HasValue ?

                new ObjectParameter("AssignmentID", assignmentID) :

                new ObjectParameter("AssignmentID", typeof(int));


            var assignmentNameParameter = assignmentName != null ?

                new ObjectParameter("AssignmentName", assignmentName) :

                new ObjectParameter("AssignmentName", typeof(string));


            var assignmentDateParameter = assignmentDate.HasValue ?

                new ObjectParameter("AssignmentDate", assignmentDate) :

                new ObjectParameter("AssignmentDate", typeof(System.DateTime));



            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_sp_GetAssignmentSummaryDetailBkp_Result>("Risk_sp_GetAssignmentSummaryDetailBkp", assignmentIDParameter, assignmentNameParameter, assignmentDateParameter);

        }


        /// <summary>
        /// Parameterless imports like this one pass only the function name. The properties of the
        /// result type must line up with the procedure's returned columns, as mapped in the model,
        /// for materialisation to succeed.
        /// </summary>
        public virtual ObjectResult<Risk_Sp_GetAutoCloseMerchantList_Result> Risk_Sp_GetAutoCloseMerchantList()
        {

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_GetAutoCloseMerchantList_Result>("Risk_Sp_GetAutoCloseMerchantList");

        }


        /// <summary>
        /// parentId selects which child rows come back. Null sends a NULL ParentId, not zero.
        /// </summary>
        public virtual ObjectResult<Risk_sp_GetChildParameterList_Result> Risk_sp_GetChildParameterList(Nullable<int> parentId)
        {

            var parentIdParameter = parentId.HasValue ?

                new ObjectParameter("ParentId", parentId) :

                new ObjectParameter("ParentId", typeof(int));



            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_sp_GetChildParameterList_Result>("Risk_sp_GetChildParameterList", parentIdParameter);

        }


        public virtual ObjectResult<Risk_Sp_GetDataFileTypeCode_Result> Risk_Sp_GetDataFileTypeCode()
        {

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_GetDataFileTypeCode_Result>("Risk_Sp_GetDataFileTypeCode");

        }


        /// <summary>
        /// Both date bounds are strings passed through untouched. Only null references are turned
        /// into NULL, so an empty string is sent as an empty string.
        /// </summary>
        public virtual ObjectResult<Risk_Sp_GetEscalationQueue_Result> Risk_Sp_GetEscalationQueue(string searchType, string search, string todate, string fromdate)
        {

            var searchTypeParameter = searchType != null ?

                new ObjectParameter("SearchType", searchType) :

                new ObjectParameter("SearchType", typeof(string));


            var searchParameter = search != null ?

                new ObjectParameter("Search", search) :

                new ObjectParameter("Search", typeof(string));


            var todateParameter = todate != null ?

                new ObjectParameter("todate", todate) :

                new ObjectParameter("todate", typeof(string));


            var fromdateParameter = fromdate != null ?

                new ObjectParameter("fromdate", fromdate) :

                new ObjectParameter("fromdate", typeof(string));



            // Arguments are passed in the order searchType, search, todate, fromdate, matching the
            // signature. Callers must take care not to swap the two date strings, since both are
            // plain strings and the compiler cannot tell them apart.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_GetEscalationQueue_Result>("Risk_Sp_GetEscalationQueue", searchTypeParameter, searchParameter, todateParameter, fromdateParameter);

        }


        public virtual ObjectResult<Risk_Sp_GetGroupMaintenance_Result> Risk_Sp_GetGroupMaintenance()
        {

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_GetGroupMaintenance_Result>("Risk_Sp_GetGroupMaintenance");

        }


        public virtual ObjectResult<Risk_sp_GetGroupMaintenanceById_Result> Risk_sp_GetGroupMaintenanceById(Nullable<int> groupId)
        {

            var groupIdParameter = groupId.HasValue ?

                new ObjectParameter("GroupId", groupId) :

                new ObjectParameter("GroupId", typeof(int));



            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_sp_GetGroupMaintenanceById_Result>("Risk_sp_GetGroupMaintenanceById", groupIdParameter);

        }


        /// <summary>
        /// Returns a sequence of nullable ints. Risk_sp_GetGroupParameterId_Test below calls a
        /// separate procedure and materialises strings instead, so swapping one call for the other
        /// changes the element type callers receive.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> Risk_sp_GetGroupParameterId()
        {

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("Risk_sp_GetGroupParameterId");

        }


        public virtual ObjectResult<string> Risk_sp_GetGroupParameterId_Test()
        {

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("Risk_sp_GetGroupParameterId_Test");

        }


        public virtual ObjectResult<Risk_Sp_GetInvestigation_Result> Risk_Sp_GetInvestigation()
        {

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_GetInvestigation_Result>("Risk_Sp_GetInvestigation");

        }


        /// <summary>
        /// ticketNumber is declared as a nullable int, so only values within Int32 range can be
        /// passed. Null sends NULL.
        /// </summary>
        public virtual ObjectResult<Risk_Sp_GetInvestigationByTicket_Result> Risk_Sp_GetInvestigationByTicket(Nullable<int> ticketNumber)
        {

            var ticketNumberParameter = ticketNumber.HasValue ?

                new ObjectParameter("TicketNumber", ticketNumber) :

                new ObjectParameter("TicketNumber", typeof(int));



            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_GetInvestigationByTicket_Result>("Risk_Sp_GetInvestigationByTicket", ticketNumberParameter);

        }


        /// <summary>
        /// category is sent as a string. Null becomes NULL, while an empty string is sent as it is.
        /// </summary>
        public virtual ObjectResult<Risk_Sp_GetMerchant_Master_Result> Risk_Sp_GetMerchant_Master(string category)
        {

            var categoryParameter = category != null ?

                new ObjectParameter("Category", category) :

                new ObjectParameter("Category", typeof(string));



            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_GetMerchant_Master_Result>("Risk_Sp_GetMerchant_Master", categoryParameter);

        }


        /// <summary>
        /// Looks up by an int merchantId. By contrast, Risk_sp_GetMerchantInformationByMerchantid
        /// takes a string identifier under the parameter name Merchant_MerchantID, so the two
        /// lookups use different keys.
        /// </summary>
        public virtual ObjectResult<Risk_sp_getMerchantInforamtionById_Result> Risk_sp_getMerchantInforamtionById(Nullable<int> merchantId)
        {

            var merchantIdParameter = merchantId.HasValue ?

                new ObjectParameter("MerchantId", merchantId) :

                new ObjectParameter("MerchantId", typeof(int));



            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_sp_getMerchantInforamtionById_Result>("Risk_sp_getMerchantInforamtionById", merchantIdParameter);

        }


        /// <summary>
        /// Nothing from the procedure's rows reaches the caller. The non-generic ExecuteFunction
        /// yields only the affected-row count, so any result set the procedure produces is not
        /// materialised here.
        /// </summary>
        public virtual int Risk_sp_GetMerchantInformation()
        {

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_sp_GetMerchantInformation");

        }


        public virtual ObjectResult<Risk_sp_GetMerchantInformationByMerchantid_Result> Risk_sp_GetMerchantInformationByMerchantid(string merchant_MerchantID)
        {

            var merchant_MerchantIDParameter = merchant_MerchantID != null ?

                new ObjectParameter("Merchant_MerchantID", merchant_MerchantID) :

                new ObjectParameter("Merchant_MerchantID", typeof(string));



            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_sp_GetMerchantInformationByMerchantid_Result>("Risk_sp_GetMerchantInformationByMerchantid", merchant_MerchantIDParameter);

        }


        /// <summary>
        /// Takes merchantId as a string, unlike the int-keyed merchant lookup above. It returns
        /// only the affected-row count, not the parameter values themselves.
        /// </summary>
        public virtual int Risk_Sp_GetMerchantParametersValueDetail(string merchantId)
        {

            var merchantIdParameter = merchantId != null ?

                new ObjectParameter("MerchantId", merchantId) :

                new ObjectParameter("MerchantId", typeof(string));



            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_Sp_GetMerchantParametersValueDetail", merchantIdParameter);

        }


        public virtual ObjectResult<Risk_sp_GetNewAssignmentDetail_Result> Risk_sp_GetNewAssignmentDetail()
        {

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_sp_GetNewAssignmentDetail_Result>("Risk_sp_GetNewAssignmentDetail");

        }


        public virtual ObjectResult<Risk_sp_GetParameter_Result> Risk_sp_GetParameter()
        {

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_sp_GetParameter_Result>("Risk_sp_GetParameter");

        }


        public virtual ObjectResult<Risk_Sp_GetParameterAndParameterGroup_Result> Risk_Sp_GetParameterAndParameterGroup()
        {

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_GetParameterAndParameterGroup_Result>("Risk_Sp_GetParameterAndParameterGroup");

        }


        public virtual ObjectResult<Risk_sp_GetParameterGroupDetail_Result> Risk_sp_GetParameterGroupDetail()
        {

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_sp_GetParameterGroupDetail_Result>("Risk_sp_GetParameterGroupDetail");

        }


        public virtual ObjectResult<Risk_Sp_GetParameterList_Result> Risk_Sp_GetParameterList()
        {

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_GetParameterList_Result>("Risk_Sp_GetParameterList");

        }


        /// <summary>
        /// merchantUniqueID is declared as long and locationNumber as int, and each null is sent as
        /// a NULL of its own declared type. For example, merchantUniqueID = null with
        /// locationNumber = 3 sends a long-typed NULL and the int 3.
        /// </summary>
        public virtual ObjectResult<Risk_Sp_GetParametersByMerchantId_Result> Risk_Sp_GetParametersByMerchantId(string merchantID, string merchantType, Nullable<long> merchantUniqueID, Nullable<int> locationNumber)
        {

            var merchantIDParameter = merchantID != null ?

                new ObjectParameter("MerchantID", merchantID) :

                new ObjectParameter("MerchantID", typeof(string));


            var merchantTypeParameter = merchantType != null ?

                new ObjectParameter("MerchantType", merchantType) :

                new ObjectParameter("MerchantType", typeof(string));


            // typeof(long) matters here. Declaring a null as the wrong CLR type would give a
            // parameter that does not match the function import's declared type.
            var merchantUniqueIDParameter = merchantUniqueID.HasValue ?

                new ObjectParameter("MerchantUniqueID", merchantUniqueID) :

                new ObjectParameter("MerchantUniqueID", typeof(long));


            var locationNumberParameter = locationNumber.HasValue ?

                new ObjectParameter("LocationNumber", locationNumber) :

                new ObjectParameter("LocationNumber", typeof(int));



            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_GetParametersByMerchantId_Result>("Risk_Sp_GetParametersByMerchantId", merchantIDParameter, merchantTypeParameter, merchantUniqueIDParameter, locationNumberParameter);

        }


        public virtual ObjectResult<Risk_Sp_GetReassignment_Result> Risk_Sp_GetReassignment()
        {

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_GetReassignment_Result>("Risk_Sp_GetReassignment");

        }


        /// <summary>
        /// Same AssignmentId parameter shape as Risk_sp_GetAssignmentById, but it calls a different
        /// procedure and materialises Risk_Sp_GetReassignmentByID_Result rows.
        /// </summary>
        public virtual ObjectResult<Risk_Sp_GetReassignmentByID_Result> Risk_Sp_GetReassignmentByID(Nullable<int> assignmentId)
        {

            var assignmentIdParameter = assignmentId.HasValue ?

                new ObjectParameter("AssignmentId", assignmentId) :

                new ObjectParameter("AssignmentId", typeof(int));



            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_GetReassignmentByID_Result>("Risk_Sp_GetReassignmentByID", assignmentIdParameter);

        }


        public virtual ObjectResult<Risk_Sp_GetResolution_Result> Risk_Sp_GetResolution()
        {

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_GetResolution_Result>("Risk_Sp_GetResolution");

        }


        public virtual ObjectResult<Risk_SP_GetRiskScore_Result> Risk_SP_GetRiskScore()
        {

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_SP_GetRiskScore_Result>("Risk_SP_GetRiskScore");

        }


        /// <summary>
        /// riskId null sends NULL. The casing of "RiskId" must match the import's parameter name.
        /// </summary>
        public virtual ObjectResult<Risk_sp_GetRiskScoreById_Result> Risk_sp_GetRiskScoreById(Nullable<int> riskId)
        {

            var riskIdParameter = riskId.HasValue ?

                new ObjectParameter("RiskId", riskId) :

                new ObjectParameter("RiskId", typeof(int));



            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_sp_GetRiskScoreById_Result>("Risk_sp_GetRiskScoreById", riskIdParameter);

        }


        /// <summary>
        /// The argument order here is merchantType before merchantID, the reverse of
        /// Risk_Sp_GetParametersByMerchantId. Both are strings, so positional callers that swap
        /// them will compile but send the wrong values.
        /// </summary>
        public virtual ObjectResult<Risk_Sp_GetRiskScoreDetail_Result> Risk_Sp_GetRiskScoreDetail(string merchantType, string merchantID, Nullable<long> merchantUniqueID)
        {

            var merchantTypeParameter = merchantType != null ?

                new ObjectParameter("MerchantType", merchantType) :

                new ObjectParameter("MerchantType", typeof(string));


            var merchantIDParameter = merchantID != null ?

                new ObjectParameter("MerchantID", merchantID) :

                new ObjectParameter("MerchantID", typeof(string));


            // merchantUniqueID is a long, as in Risk_Sp_GetParametersByMerchantId. A missing value
            // becomes a long-typed NULL.
            var merchantUniqueIDParameter = merchantUniqueID.HasValue ?

                new ObjectParameter("MerchantUniqueID", merchantUniqueID) :

                new ObjectParameter("MerchantUniqueID", typeof(long));



            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_GetRiskScoreDetail_Result>("Risk_Sp_GetRiskScoreDetail", merchantTypeParameter, merchantIDParameter, merchantUniqueIDParameter);

        }


        public virtual ObjectResult<Risk_Sp_GetRole_Result> Risk_Sp_GetRole()
        {

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_GetRole_Result>("Risk_Sp_GetRole");

        }


        public virtual ObjectResult<Risk_Sp_GetRoleName_Result> Risk_Sp_GetRoleName()
        {

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_GetRoleName_Result>("Risk_Sp_GetRoleName");

        }


        /// <summary>
        /// statusId null sends NULL. The procedure decides what rows, if any, come back for it.
        /// </summary>
        public virtual ObjectResult<Risk_Sp_GetStatusById_Result> Risk_Sp_GetStatusById(Nullable<int> statusId)
        {

            var statusIdParameter = statusId.HasValue ?

                new ObjectParameter("StatusId", statusId) :

                new ObjectParameter("StatusId", typeof(int));



            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_GetStatusById_Result>("Risk_Sp_GetStatusById", statusIdParameter);

        }


        public virtual ObjectResult<Risk_Sp_GetUser_Result> Risk_Sp_GetUser()
        {

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_GetUser_Result>("Risk_Sp_GetUser");

        }


        /// <summary>
        /// Like Risk_sp_GetMerchantInformation, this returns only the affected-row count from the
        /// non-generic ExecuteFunction. No user rows are materialised for the caller.
        /// </summary>
        public virtual int Risk_sp_GetUserDetail()
        {

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_sp_GetUserDetail");

        }

    }

}
