namespace BatchCloseOut.Entities
{
    #region NameSpaces

    using System.Data.Common;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;

    #endregion NameSpaces

    /// <summary>
    /// This class gets all the Context Information For the Data Base
    /// </summary>
    public partial class BatchManagmentEntity : DbContext
    {
        /// <summary>
        /// Executes the <c>Dbo.Usp_CheckUserName</c> stored procedure within the
        /// Entity Framework's Object Context, returning an object containing specific
        /// processing and result information.
        /// </summary>
        /// <param name="firstname">A value for the <c>firstname</c> parameter of
        /// the <c>Dbo.Usp_CheckUserName</c> stored procedure.</param>
        /// <param name="result">A declared (but unassigned) <see cref=
        /// "System.Data.Entity.Core.Objects.ObjectParameter">ObjectParameter</see>
        /// instance that will receive the value for the <c>result</c> parameter of
        /// the <c>Dbo.Usp_CheckUserName</c> stored procedure after its execution.
        /// </param>
        /// <returns>The value of the <c>RETURN_VALUE</c> parameter returned from the
        /// <c>Dbo.Usp_CheckUserName</c> stored procedure, wrapped in an <see cref=
        /// "System.Data.Entity.Core.Objects.ObjectResult{T}">ObjectResult{T}</see>
        /// instance.</returns>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<System.Nullable<int>> Usp_CheckUserName(string firstname, System.Data.Entity.Core.Objects.ObjectParameter result)
        {
            // The value constructor cannot infer a type from null, so a null argument becomes a
            // parameter built from the type alone. The procedure then receives an explicit NULL
            // for Firstname. It does not fall back to any default the procedure declares.
            var firstnameParameter = firstname != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Firstname", firstname) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Firstname", typeof(string));

            // The caller owns the result output parameter and must create it with the name and
            // type the function import declares. Its Value is filled only after the returned
            // ObjectResult has been fully enumerated or disposed. Reading it straight after this
            // call does not see the procedure's output.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<System.Nullable<int>>("Usp_CheckUserName", firstnameParameter, result);
        }

        /// <summary>
        /// Executes the <c>Dbo.USP_CountOfCaptureElvibexAuth</c> stored procedure within the
        /// Entity Framework's Object Context, returning an object containing specific
        /// processing and result information.
        /// </summary>
        /// <param name="userid">A value for the <c>userid</c> parameter of the
        /// <c>Dbo.USP_CountOfCaptureElvibexAuth</c> stored procedure.</param>
        /// <param name="isRetail">A value for the <c>IsRetail</c> parameter of the
        /// <c>Dbo.USP_CountOfCaptureElvibexAuth</c> stored procedure.</param>
        /// <returns>The value of the <c>RETURN_VALUE</c> parameter returned from the
        /// <c>Dbo.USP_CountOfCaptureElvibexAuth</c> stored procedure, wrapped in an <see
        /// cref="System.Data.Entity.Core.Objects.ObjectResult{T}">ObjectResult{T}</see>
        /// instance.</returns>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<System.Nullable<int>> USP_CountOfCaptureElvibexAuth(System.Nullable<int> userid, System.Nullable<bool> isRetail)
        {
            // A null userid reaches the procedure as NULL typed as int. Callers cannot leave it
            // out to get a procedure-side default.
            var useridParameter = userid.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Userid", userid) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Userid", typeof(int));

            // A null IsRetail is sent as a bool-typed NULL. The procedure sees that as distinct
            // from false.
            var isRetailParameter = isRetail.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("IsRetail", isRetail) :
                new System.Data.Entity.Core.Objects.ObjectParameter("IsRetail", typeof(bool));

            // The command is sent when this method is called, but rows are read from an open
            // reader as the result is enumerated. The result can be enumerated only once, and a
            // second pass throws. A NULL in the returned column becomes null, not 0.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<System.Nullable<int>>("USP_CountOfCaptureElvibexAuth", useridParameter, isRetailParameter);
        }

        /// <summary>
        /// Executes the <c>Dbo.USP_CreateGiftCardAccount</c> stored procedure within the
        /// Entity Framework's Object Context, returning an object containing specific
        /// processing and result information.
        /// </summary>
        /// <param name="accountNumber">A value for the <c>AccountNumber</c> parameter of
        /// the <c>Dbo.USP_CreateGiftCardAccount</c> stored procedure.</param>
        /// <param name="merchantType">A value for the <c>MerchantType</c> parameter of
        /// the <c>Dbo.USP_CreateGiftCardAccount</c> stored procedure.</param>
        /// <param name="merchantID">A value for the <c>MerchantID</c> parameter of the
        /// <c>Dbo.USP_CreateGiftCardAccount</c> stored procedure.</param>
        /// <param name="terminalID">A value for the <c>TerminalID</c> parameter of the
        /// <c>Dbo.USP_CreateGiftCardAccount</c> stored procedure.</param>
        /// <param name="error">A declared (but unassigned) <see cref=
        /// "System.Data.Entity.Core.Objects.ObjectParameter">ObjectParameter</see>
        /// instance that will receive the value for the <c>error</c> parameter of the
        /// <c>Dbo.USP_CreateGiftCardAccount</c> stored procedure after its execution.
        /// </param>
        /// <returns>An <see cref="System.Data.Entity.Core.Objects.ObjectResult{T}">
        /// ObjectResult{T}</see> whose <see cref="System.Data.Entity.Core.Objects.ObjectResult{T}.GetEnumerator()">
        /// GetEnumerator</see> method will return an <c>IEnumerator&lt;USP_CreateGiftCardAccount_Result&gt;</c>.
        /// </returns>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<USP_CreateGiftCardAccount_Result> USP_CreateGiftCardAccount(string accountNumber, string merchantType, string merchantID, string terminalID, System.Data.Entity.Core.Objects.ObjectParameter error)
        {
            // Each string argument is checked on its own, so any mix of null and non-null values
            // reaches the procedure. An empty string stays an empty string and is not turned into
            // NULL.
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

            // The caller supplies the error output parameter. As with every generic
            // ExecuteFunction call, its Value is written only once the result rows have been read
            // to the end or the result is disposed. Until then the open reader keeps the
            // connection busy. Without multiple active result sets, another command on this
            // context fails while this result is still open.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_CreateGiftCardAccount_Result>("USP_CreateGiftCardAccount", accountNumberParameter, merchantTypeParameter, merchantIDParameter, terminalIDParameter, error);
        }

        /// <summary>
        /// Executes the <c>Dbo.USP_CreateNotificationView</c> store procedure within
        /// the Entity Framework's Object Context, returning an object containing
        /// specific processing and result information.
        /// </summary>
        /// <param name="columnToPivot">A value for the <c>ColumnToPivot</c> parameter of
        /// the <c>Dbo.USP_CreateNotificationView</c> stored procedure.</param>
        /// <param name="listToPivot">A value for the <c>ListToPivot</c> parameter of
        /// the <c>Dbo.USP_CreateNotificationView</c> stored procedure.</param>
        /// <returns>The value of the <c>RETURN_VALUE</c> parameter returned from the
        /// <c>Dbo.USP_CreateNotificationView</c> stored procedure.</returns>
        public virtual int USP_CreateNotificationView(string columnToPivot, string listToPivot)
        {
            // Both pivot values are passed through exactly as given. This method neither checks
            // nor alters them.
            var columnToPivotParameter = columnToPivot != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ColumnToPivot", columnToPivot) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ColumnToPivot", typeof(string));

            var listToPivotParameter = listToPivot != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ListToPivot", listToPivot) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ListToPivot", typeof(string));

            // The non-generic ExecuteFunction discards any rows the procedure selects and returns
            // the provider's rows-affected count. If the procedure sets NOCOUNT on, that count can
            // be -1.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_CreateNotificationView", columnToPivotParameter, listToPivotParameter);
        }

        /// <summary>
        /// Executes the <c>Dbo.usp_DeleteCustomRole</c> stored procedure within
        /// the Entity Framework's Object Context, returning an object containing
        /// specific processing and result information.
        /// </summary>
        /// <param name="roleId">A value for the <c>RoleId</c> parameter of
        /// the <c>Dbo.usp_DeleteCustomRole</c> stored procedure.</param>
        /// <param name="userId">A value for the <c>UserId</c> parameter of
        /// the <c>Dbo.usp_DeleteCustomRole</c> stored procedure.</param>
        /// <returns>An <see cref="System.Data.Entity.Core.Objects.ObjectResult{T}">
        /// ObjectResult{T}</see> whose <see cref="System.Data.Entity.Core.Objects.ObjectResult{T}.GetEnumerator()">
        /// GetEnumerator</see> method will return an <c>IEnumerator&lt;usp_DeleteCustomRole_Result&gt;</c>.
        /// </returns>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<usp_DeleteCustomRole_Result> usp_DeleteCustomRole(System.Nullable<int> roleId, System.Nullable<int> userId)
        {
            var roleIdParameter = roleId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("RoleId", roleId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("RoleId", typeof(int));

            var userIdParameter = userId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("UserId", userId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("UserId", typeof(int));

            // The delete procedure is started by this call even if the caller never looks at the
            // returned rows. The result must still be enumerated or disposed to release the reader
            // and the connection it holds.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_DeleteCustomRole_Result>("usp_DeleteCustomRole", roleIdParameter, userIdParameter);
        }

        /// <summary>
        /// Executes the <c>Dbo.usp_DeleteMobileSubUserTaxesAfteSyncing</c> stored
        /// procedure within the Entity Framework's Object Context, returning an object
        /// containing specific processing and result information.
        /// </summary>
        /// <param name="parent_UserId">A value for the <c>Parent_UserId</c> parameter
        /// of the <c>Dbo.usp_DeleteMobileSubUserTaxesAfteSyncing</c> stored procedure.
        /// </param>
        /// <returns>The value of the <c>RETURN_VALUE</c> parameter returned from the
        /// <c>Dbo.usp_DeleteMobileSubUserTaxesAfteSyncing</c> stored procedure.
        /// </returns>
        public virtual int usp_DeleteMobileSubUserTaxesAfteSyncing(System.Nullable<int> parent_UserId)
        {
            var parent_UserIdParameter = parent_UserId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Parent_UserId", parent_UserId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Parent_UserId", typeof(int));

            // No rows reach the caller. The returned int is only the rows-affected count reported
            // by the provider.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_DeleteMobileSubUserTaxesAfteSyncing", parent_UserIdParameter);
        }

        /// <summary>
        /// Executes the <c>Dbo.usp_DeleteMobileTaxDetails</c> stored procedure within
        /// the Entity Framework's Object Context, returning an object containing
        /// specific processing and result information.
        /// </summary>
        /// <param name="parent_UserId">A value for the <c>Parent_UserId</c> parameter
        /// of the <c>Dbo.usp_DeleteMobileTaxDetails</c> stored procedure.</param>
        /// <param name="name">A value for the <c>Name</c> parameter of the <c>
        /// Dbo.usp_DeleteMobileTaxDetails</c> stored procedure.</param>
        /// <returns>The value of the <c>RETURN_VALUE</c> parameter returned from the
        /// <c>Dbo.usp_DeleteMobileTaxDetails</c> stored procedure.</returns>
        public virtual int usp_DeleteMobileTaxDetails(System.Nullable<int> parent_UserId, string name)
        {
            var parent_UserIdParameter = parent_UserId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Parent_UserId", parent_UserId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Parent_UserId", typeof(int));

            // A null Name is sent as a string-typed NULL, not as an empty string.
            var nameParameter = name != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Name", name) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Name", typeof(string));

            // Runs the procedure to completion and returns its rows-affected count. Any result set
            // it produces is discarded.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_DeleteMobileTaxDetails", parent_UserIdParameter, nameParameter);
        }

        /// <summary>
        /// Executes the <c>Dbo.usp_DetailReportDataAuthVoid</c> stored procedure within
        /// the Entity Framework's Object Context, returning an object containing specific
        /// processing and result information.
        /// </summary>
        /// <param name="userId">A value for the <c>UserId</c> parameter of the <c>
        /// Dbo.usp_DetailReportDataAuthVoid</c> stored procedure.</param>
        /// <param name="startdatetime">A value for the <c>Startdatetime</c> parameter
        /// of the <c>Dbo.usp_DetailReportDataAuthVoid</c> stored procedure.</param>
        /// <param name="enddatetime">A value for the <c>Enddatetime</c> parameter of
        /// the <c>Dbo.usp_DetailReportDataAuthVoid</c> stored procedure.</param>
        /// <returns>The value of the <c>RETURN_VALUE</c> parameter returned from the
        /// <c>Dbo.usp_DetailReportDataAuthVoid</c> stored procedure.
        /// </returns>
        public virtual int usp_DetailReportDataAuthVoid(System.Nullable<int> userId, System.Nullable<System.DateTime> startdatetime, System.Nullable<System.DateTime> enddatetime)
        {
            var userIdParameter = userId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("UserId", userId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("UserId", typeof(int));

            // DateTime values are passed as given, and their Kind is not taken into account. A
            // null start or end reaches the procedure as NULL.
            var startdatetimeParameter = startdatetime.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Startdatetime", startdatetime) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Startdatetime", typeof(System.DateTime));

            var enddatetimeParameter = enddatetime.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Enddatetime", enddatetime) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Enddatetime", typeof(System.DateTime));

            // Only the rows-affected count comes back. Any report rows the procedure selects are
            // discarded by the non-generic ExecuteFunction.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_DetailReportDataAuthVoid", userIdParameter, startdatetimeParameter, enddatetimeParameter);
        }

        /// <summary>
        /// Executes the <c>Dbo.usp_DetailReportDataAuthVoidTest</c> stored procedure within
        /// the Entity Framework's Object Context, returning an object containing specific
        /// processing and result information.
        /// </summary>
        /// <param name="userId">A value for the <c>UserId</c> parameter of the <c>
        /// Dbo.usp_DetailReportDataAuthVoidTest</c> stored procedure.</param>
        /// <param name="startdatetime">A value for the <c>Startdatetime</c> parameter
        /// of the <c>Dbo.usp_DetailReportDataAuthVoidTest</c> stored procedure.</param>
        /// <param name="enddatetime">A value for the <c>Enddatetime</c> parameter of
        /// the <c>Dbo.usp_DetailReportDataAuthVoidTest</c> stored procedure.</param>
        /// <returns>The value of the <c>RETURN_VALUE</c> parameter returned from the
        /// <c>Dbo.usp_DetailReportDataAuthVoidTest</c> stored procedure.
        /// </returns>
        public virtual int usp_DetailReportDataAuthVoidTest(System.Nullable<int> userId, System.Nullable<System.DateTime> startdatetime, System.Nullable<System.DateTime> enddatetime)
        {
            var userIdParameter = userId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("UserId", userId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("UserId", typeof(int));

            var startdatetimeParameter = startdatetime.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Startdatetime", startdatetime) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Startdatetime", typeof(System.DateTime));

            var enddatetimeParameter = enddatetime.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Enddatetime", enddatetime) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Enddatetime", typeof(System.DateTime));

            // Takes the same parameters as usp_DetailReportDataAuthVoid and differs only in the
            // function import it calls. Any rows it selects are likewise discarded.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_DetailReportDataAuthVoidTest", userIdParameter, startdatetimeParameter, enddatetimeParameter);
        }

        /// <summary>
        /// Executes the <c>Dbo.usp_detailReportDataForRetail</c> stored procedure within
        /// the Entity Framework's Object Context, returning an object containing specific
        /// processing and result information.
        /// </summary>
        /// <param name="userId">A value for the <c>userId</c> parameter of the <c>
        /// Dbo.usp_detailReportDataForRetail</c> stored procedure.</param>
        /// <param name="responseIds">A value for the <c>responseIds</c> parameter of
        /// the <c>Dbo.usp_detailReportDataForRetail</c> stored procedure.</param>
        /// <param name="startDate">A value for the <c>startDate</c> parameter of the
        /// <c>Dbo.usp_detailReportDataForRetail</c> stored procedure.</param>
        /// <param name="endDate">A value for the <c>endDate</c> parameter of the <c>
        /// Dbo.usp_detailReportDataForRetail</c> stored procedure.</param>
        /// <returns>An <see cref="System.Data.Entity.Core.Objects.ObjectResult{T}">
        /// ObjectResult{T}</see> whose <see cref="System.Data.Entity.Core.Objects.ObjectResult{T}.GetEnumerator()">
        /// GetEnumerator</see> method will return an <c>IEnumerator&lt;usp_detailReportDataForRetail_Result&gt;</c>.
        /// </returns>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<usp_detailReportDataForRetail_Result> usp_detailReportDataForRetail(System.Nullable<int> userId, string responseIds, System.Nullable<System.DateTime> startDate, System.Nullable<System.DateTime> endDate)
        {
            // The names here are lower-case ("userId", "responseIds"), unlike the "UserId" of
            // other imports. Each ObjectParameter name must match its own function import exactly,
            // or the call fails.
            var userIdParameter = userId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("userId", userId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("userId", typeof(int));

            // responseIds is passed as one string, unchanged. Whatever list format it carries is
            // left entirely to the procedure.
            var responseIdsParameter = responseIds != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("responseIds", responseIds) :
                new System.Data.Entity.Core.Objects.ObjectParameter("responseIds", typeof(string));

            var startDateParameter = startDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("startDate", startDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("startDate", typeof(System.DateTime));

            var endDateParameter = endDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("endDate", endDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("endDate", typeof(System.DateTime));

            // Rows are materialised as usp_detailReportDataForRetail_Result while the result is
            // enumerated. The single-pass, open-reader rules of ObjectResult apply.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_detailReportDataForRetail_Result>("usp_detailReportDataForRetail", userIdParameter, responseIdsParameter, startDateParameter, endDateParameter);
        }

        /// <summary>
        /// Executes the <c>Dbo.usp_detailReportDataRestaurant</c> stored procedure within
        /// the Entity Framework's Object Context, returning an object containing specific
        /// processing and result information.
        /// </summary>
        /// <param name="userId">A value for the <c>userId</c> parameter of the <c>
        /// Dbo.usp_detailReportDataRestaurant</c> stored procedure.</param>
        /// <param name="responseIds">A value for the <c>responseIds</c> parameter of
        /// the <c>Dbo.usp_detailReportDataRestaurant</c> stored procedure.</param>
        /// <param name="startDate">A value for the <c>startDate</c> parameter of the
        /// <c>Dbo.usp_detailReportDataRestaurant</c> stored procedure.</param>
        /// <param name="endDate">A value for the <c>endDate</c> parameter of the <c>
        /// Dbo.usp_detailReportDataRestaurant</c> stored procedure.</param>
        /// <returns>An <see cref="System.Data.Entity.Core.Objects.ObjectResult{T}">
        /// ObjectResult{T}</see> whose <see cref="System.Data.Entity.Core.Objects.ObjectResult{T}.GetEnumerator()">
        /// GetEnumerator</see> method will return an <c>IEnumerator&lt;usp_detailReportDataRestaurant_Result&gt;</c>.
        /// </returns>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<usp_detailReportDataRestaurant_Result> usp_detailReportDataRestaurant(System.Nullable<int> userId, string responseIds, System.Nullable<System.DateTime> startDate, System.Nullable<System.DateTime> endDate)
        {
            var userIdParameter = userId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("userId", userId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("userId", typeof(int));

            var responseIdsParameter = responseIds != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("responseIds", responseIds) :
                new System.Data.Entity.Core.Objects.ObjectParameter("responseIds", typeof(string));

            var startDateParameter = startDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("startDate", startDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("startDate", typeof(System.DateTime));

            var endDateParameter = endDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("endDate", endDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("endDate", typeof(System.DateTime));

            // Same parameter shape as the retail report; only the import name and row type differ.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_detailReportDataRestaurant_Result>("usp_detailReportDataRestaurant", userIdParameter, responseIdsParameter, startDateParameter, endDateParameter);
        }

        /// <summary>
        /// Executes the <c>Dbo.Usp_DuplicateCardTransaction</c> stored procedure within
        /// the Entity Framework's Object Context, returning an object containing specific
        /// processing and result information.
        /// </summary>
        /// <returns>An <see cref="System.Data.Entity.Core.Objects.ObjectResult{T}">
        /// ObjectResult{T}</see> whose <see cref="System.Data.Entity.Core.Objects.ObjectResult{T}.GetEnumerator()">
        /// GetEnumerator</see> method will return an <c>IEnumerator&lt;Usp_DuplicateCardTransaction_Result&gt;</c>.
        /// </returns>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<Usp_DuplicateCardTransaction_Result> Usp_DuplicateCardTransaction()
        {
            // Has no parameters, so every call runs the procedure over whatever data it reads at
            // that moment. The result must be consumed or disposed to free the connection.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Usp_DuplicateCardTransaction_Result>("Usp_DuplicateCardTransaction");
        }

        /// <summary>
        /// Executes the <c>Dbo.usp_DuplicateTransaction</c> stored procedure within
        /// the Entity Framework's Object Context, returning an object containing specific
        /// processing and result information.
        /// </summary>
        /// <returns>An <see cref="System.Data.Entity.Core.Objects.ObjectResult{T}">
        /// ObjectResult{T}</see> whose <see cref="System.Data.Entity.Core.Objects.ObjectResult{T}.GetEnumerator()">
        /// GetEnumerator</see> method will return an <c>IEnumerator&lt;usp_DuplicateTransaction_Result&gt;</c>.
        /// </returns>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<usp_DuplicateTransaction_Result> usp_DuplicateTransaction()
        {
            // Parameterless like Usp_DuplicateCardTransaction, with a different import and row
            // type.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_DuplicateTransaction_Result>("usp_DuplicateTransaction");
        }

        /// <summary>
        /// Executes the <c>Dbo.usp_EndofDayWithTimeRange</c> stored procedure within
        /// the Entity Framework's Object Context, returning an object containing specific
        /// processing and result information.
        /// </summary>
        /// <param name="userid">A value for the <c>userid</c> parameter of the <c>
        /// Dbo.usp_EndofDayWithTimeRange</c> stored procedure.</param>
        /// <returns>An <see cref="System.Data.Entity.Core.Objects.ObjectResult{T}">
        /// ObjectResult{T}</see> whose <see cref="System.Data.Entity.Core.Objects.ObjectResult{T}.GetEnumerator()">
        /// GetEnumerator</see> method will return an <c>IEnumerator&lt;usp_EndofDayWithTimeRange_Result&gt;</c>.
        /// </returns>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<usp_EndofDayWithTimeRange_Result> usp_EndofDayWithTimeRange(System.Nullable<int> userid)
        {
            var useridParameter = userid.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("userid", userid) :
                new System.Data.Entity.Core.Objects.ObjectParameter("userid", typeof(int));

            // The name "userid" is lower-case for this import and must stay so to match the model.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_EndofDayWithTimeRange_Result>("usp_EndofDayWithTimeRange", useridParameter);
        }

        /// <summary>
        /// Executes the <c>Dbo.USP_FinalReceiptDataForSplitFunctionality</c> stored
        /// procedure within the Entity Framework's Object Context, returning an object
        /// containing specific processing and result information.
        /// </summary>
        /// <param name="orderId">A value for the <c>OrderId</c> parameter of the <c>
        /// Dbo.USP_FinalReceiptDataForSplitFunctionality</c> stored procedure.</param>
        /// <param name="person">A value for the <c>Person</c> parameter of the <c>
        /// Dbo.USP_FinalReceiptDataForSplitFunctionality</c> stored procedure.</param>
        /// <returns>An <see cref="System.Data.Entity.Core.Objects.ObjectResult{T}">
        /// ObjectResult{T}</see> whose <see cref="System.Data.Entity.Core.Objects.ObjectResult{T}.GetEnumerator()">
        /// GetEnumerator</see> method will return an <c>IEnumerator&lt;USP_FinalReceiptDataForSplitFunctionality_Result&gt;</c>.
        /// </returns>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<USP_FinalReceiptDataForSplitFunctionality_Result> USP_FinalReceiptDataForSplitFunctionality(string orderId, System.Nullable<int> person)
        {
            var orderIdParameter = orderId != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("OrderId", orderId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("OrderId", typeof(string));

            // A null Person is sent as NULL, not as 0.
            var personParameter = person.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Person", person) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Person", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_FinalReceiptDataForSplitFunctionality_Result>("USP_FinalReceiptDataForSplitFunctionality", orderIdParameter, personParameter);
        }

        /// <summary>
        /// Executes the <c>Dbo.USP_GeElvibexUserDetails</c> stored procedure within the
        /// Entity Framework's Object Context, returning an object containing specific
        /// processing and result information.
        /// </summary>
        /// <param name="merchantId">A value for the <c>merchantId</c> parameter
        /// of the <c>Dbo.USP_GeElvibexUserDetails</c> stored procedure.</param>
        /// <param name="termianlId">A value for the <c>termianlId</c> parameter
        /// of the <c>Dbo.USP_GeElvibexUserDetails</c> stored procedure.</param>
        /// <returns>An <see cref="System.Data.Entity.Core.Objects.ObjectResult{T}">
        /// ObjectResult{T}</see> whose <see cref="System.Data.Entity.Core.Objects.ObjectResult{T}.GetEnumerator()">
        /// GetEnumerator</see> method will return an <c>IEnumerator&lt;USP_GeElvibexUserDetails_Result&gt;</c>.
        /// </returns>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<USP_GeElvibexUserDetails_Result> USP_GeElvibexUserDetails(string merchantId, string termianlId)
        {
            // The parameter names must match the function import exactly as spelled, including
            // "termianlId" below. Renaming one here without changing the model breaks the call.
            var merchantIdParameter = merchantId != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("merchantId", merchantId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("merchantId", typeof(string));

            var termianlIdParameter = termianlId != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("termianlId", termianlId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("termianlId", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GeElvibexUserDetails_Result>("USP_GeElvibexUserDetails", merchantIdParameter, termianlIdParameter);
        }

        /// <summary>
        /// Executes the <c>Dbo.usp_generateIdentifier</c> stored procedure within
        /// the Entity Framework's Object Context, returning an object containing
        /// specific processing and result information.
        /// </summary>
        /// <param name="minLen">A value for the <c>minLen</c> parameter of the
        /// <c>Dbo.usp_generateIdentifier</c> stored procedure.</param>
        /// <param name="maxLen">A value for the <c>maxLen</c> parameter of the
        /// <c>Dbo.usp_generateIdentifier</c> stored procedure.</param>
        /// <param name="seed">A declared (but unassigned) <see cref=
        /// "System.Data.Entity.Core.Objects.ObjectParameter">ObjectParameter</see>
        /// instance that will receive the value for the <c>Seed</c> parameter of the
        /// <c>Dbo.usp_generateIdentifier</c> stored procedure after its execution.
        /// </param>
        /// <param name="string">A declared (but unassigned) <see cref=
        /// "System.Data.Entity.Core.Objects.ObjectParameter">ObjectParameter</see>
        /// instance that will receive the value for the <c>String</c> parameter of the
        /// <c>Dbo.usp_generateIdentifier</c> stored procedure after its execution.
        /// </param>
        /// <returns>The value of the <c>RETURN_VALUE</c> parameter returned from the
        /// <c>Dbo.usp_generateIdentifier</c> stored procedure.</returns>
        public virtual int usp_generateIdentifier(System.Nullable<int> minLen, System.Nullable<int> maxLen, System.Data.Entity.Core.Objects.ObjectParameter seed, System.Data.Entity.Core.Objects.ObjectParameter @string)
        {
            // minLen and maxLen pass through unchecked. Nothing here enforces minLen <= maxLen or
            // non-negative values.
            var minLenParameter = minLen.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("minLen", minLen) :
                new System.Data.Entity.Core.Objects.ObjectParameter("minLen", typeof(int));

            var maxLenParameter = maxLen.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("maxLen", maxLen) :
                new System.Data.Entity.Core.Objects.ObjectParameter("maxLen", typeof(int));

            // The @ prefix is needed because string is a C# keyword. The non-generic call runs the
            // procedure to completion before returning, so seed and @string already hold the
            // output values when this method returns. Both must be created by the caller with the
            // names and types the function import declares.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_generateIdentifier", minLenParameter, maxLenParameter, seed, @string);
        }

        /// <summary>
        /// Executes the <c>Dbo.usp_GenerateValidUserToken</c> stored procedure within the
        /// Entity Framework's Object Context, returning an object containing specific
        /// processing and result information.
        /// </summary>
        /// <param name="userId">A value for the <c>UserId</c> parameter of the <c>
        /// Dbo.usp_GenerateValidUserToken</c> stored procedure.</param>
        /// <param name="userName">A value for the <c>UserName</c> parameter of the
        /// <c>Dbo.usp_GenerateValidUserToken</c> stored procedure.</param>
        /// <param name="password">A value for the <c>Password</c> parameter of the
        /// <c>Dbo.usp_GenerateValidUserToken</c> stored procedure.</param>
        /// <param name="token">A value for the <c>Token</c> parameter of the <c>
        /// Dbo.usp_GenerateValidUserToken</c> stored procedure.</param>
        /// <returns>An <see cref="System.Data.Entity.Core.Objects.ObjectResult{T}">
        /// ObjectResult{T}</see> whose <see cref="System.Data.Entity.Core.Objects.ObjectResult{T}.GetEnumerator()">
        /// GetEnumerator</see> method will return an <c>IEnumerator&lt;Nullable&lt;bool&gt;&gt;</c>.
        /// </returns>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<System.Nullable<bool>> usp_GenerateValidUserToken(System.Nullable<int> userId, string userName, string password, string token)
        {
            var userIdParameter = userId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("UserId", userId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("UserId", typeof(int));

            // Each credential string is sent exactly as given, and a null value becomes a
            // string-typed NULL.
            var userNameParameter = userName != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("UserName", userName) :
                new System.Data.Entity.Core.Objects.ObjectParameter("UserName", typeof(string));

            var passwordParameter = password != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Password", password) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Password", typeof(string));

            var tokenParameter = token != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Token", token) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Token", typeof(string));

            // Each element is a nullable bool, so a NULL column gives null, which is distinct from
            // false. A check written as == true treats both null and false as not valid. A check
            // written as != false lets null through.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<System.Nullable<bool>>("usp_GenerateValidUserToken", userIdParameter, userNameParameter, passwordParameter, tokenParameter);
        }

        /// <summary>
        /// Executes the <c>Dbo.USP_Get_GlobalSalesPerformanceRecordDetails</c> stored
        /// procedure within the Entity Framework's Object Context, returning an object
        /// containing specific processing and result information.
        /// </summary>
        /// <returns>The value of the <c>RETURN_VALUE</c> parameter returned from the
        /// <c>Dbo.USP_Get_GlobalSalesPerformanceRecordDetails</c> stored procedure.
        /// </returns>
        public virtual int USP_Get_GlobalSalesPerformanceRecordDetails()
        {
            // Parameterless. The rows-affected count is the only thing returned, and any selected
            // rows are dropped.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_Get_GlobalSalesPerformanceRecordDetails");
        }

        /// <summary>
        /// Executes the <c>Dbo.usp_Get_MobileCashSaleDetail</c> stored procedure within
        /// the Entity Framework's Object Context, returning an object containing specific
        /// processing and result information.
        /// </summary>
        /// <param name="merchantId">A value for the <c>MerchantId</c> parameter of the
        /// <c>Dbo.usp_Get_MobileCashSaleDetail</c> stored procedure.</param>
        /// <param name="invoiceNumber">A value for the <c>InvoiceNumber</c> parameter
        /// of the <c>Dbo.usp_Get_MobileCashSaleDetail</c> stored procedure.</param>
        /// <param name="tenderType">A value for the <c>TenderType</c> parameter of the
        /// <c>Dbo.usp_Get_MobileCashSaleDetail</c> stored procedure.</param>
        /// <returns>An <see cref="System.Data.Entity.Core.Objects.ObjectResult{T}">
        /// ObjectResult{T}</see> whose <see cref="System.Data.Entity.Core.Objects.ObjectResult{T}.GetEnumerator()">
        /// GetEnumerator</see> method will return an <c>IEnumerator&lt;usp_Get_MobileCashSaleDetail_Result&gt;</c>.
        /// </returns>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<usp_Get_MobileCashSaleDetail_Result> usp_Get_MobileCashSaleDetail(string merchantId, string invoiceNumber, string tenderType)
        {
            var merchantIdParameter = merchantId != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", merchantId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", typeof(string));

            var invoiceNumberParameter = invoiceNumber != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("InvoiceNumber", invoiceNumber) :
                new System.Data.Entity.Core.Objects.ObjectParameter("InvoiceNumber", typeof(string));

            var tenderTypeParameter = tenderType != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("TenderType", tenderType) :
                new System.Data.Entity.Core.Objects.ObjectParameter("TenderType", typeof(string));

            // All three values are strings, so a null TenderType is sent as NULL rather than being
            // left out.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Get_MobileCashSaleDetail_Result>("usp_Get_MobileCashSaleDetail", merchantIdParameter, invoiceNumberParameter, tenderTypeParameter);
        }

        /// <summary>
        /// Executes the <c>Dbo.USP_Get_UserDetails</c> stored procedure within the
        /// Entity Framework's Object Context, returning an object containing specific
        /// processing and result information.
        /// </summary>
        /// <param name="userId">A value for the <c>UserId</c> parameter of the <c>
        /// Dbo.USP_Get_UserDetails</c> stored procedure.</param>
        /// <param name="creditMerchantID">A value for the <c>CreditMerchantID</c>
        /// parameter of the <c>Dbo.USP_Get_UserDetails</c> stored procedure.</param>
        /// <param name="creditTerminalID">A value for the <c>CreditTerminalID</c>
        /// parameter of the <c>Dbo.USP_Get_UserDetails</c> stored procedure.</param>
        /// <param name="debitMerchantID">A value for the <c>DebitMerchantID</c>
        /// parameter of the <c>Dbo.USP_Get_UserDetails</c> stored procedure.</param>
        /// <param name="debitTerminalID">A value for the <c>DebitTerminalID</c>
        /// parameter of the <c>Dbo.USP_Get_UserDetails</c> stored procedure.</param>
        /// <param name="isActive">A value for the <c>IsActive</c> parameter of the
        /// <c>Dbo.USP_Get_UserDetails</c> stored procedure.</param>
        /// <returns>An <see cref="System.Data.Entity.Core.Objects.ObjectResult{T}">
        /// ObjectResult{T}</see> whose <see cref="System.Data.Entity.Core.Objects.ObjectResult{T}.GetEnumerator()">
        /// GetEnumerator</see> method will return an <c>IEnumerator&lt;USP_Get_UserDetails_Result&gt;</c>.
        /// </returns>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<USP_Get_UserDetails_Result> USP_Get_UserDetails(System.Nullable<int> userId, string creditMerchantID, string creditTerminalID, string debitMerchantID, string debitTerminalID, System.Nullable<bool> isActive)
        {
            var userIdParameter = userId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("UserId", userId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("UserId", typeof(int));

            var creditMerchantIDParameter = creditMerchantID != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("CreditMerchantID", creditMerchantID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("CreditMerchantID", typeof(string));

            var creditTerminalIDParameter = creditTerminalID != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("CreditTerminalID", creditTerminalID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("CreditTerminalID", typeof(string));

            var debitMerchantIDParameter = debitMerchantID != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("DebitMerchantID", debitMerchantID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("DebitMerchantID", typeof(string));

            var debitTerminalIDParameter = debitTerminalID != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("DebitTerminalID", debitTerminalID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("DebitTerminalID", typeof(string));

            // A null IsActive is sent as NULL, which the procedure sees as distinct from false.
            var isActiveParameter = isActive.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("IsActive", isActive) :
                new System.Data.Entity.Core.Objects.ObjectParameter("IsActive", typeof(bool));

            // Six parameters go to the import. Any of them that was null arrives as an explicit
            // NULL.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_Get_UserDetails_Result>("USP_Get_UserDetails", userIdParameter, creditMerchantIDParameter, creditTerminalIDParameter, debitMerchantIDParameter, debitTerminalIDParameter, isActiveParameter);
        }

        /// <summary>
        /// Executes the <c>Dbo.usp_Get_ixdaRaTransactionDetails</c> stored procedure within
        /// the Entity Framework's Object Context, returning an object containing specific
        /// processing and result information.
        /// </summary>
        /// <param name="transactionId">A value for the <c>TransactionId</c> parameter
        /// of the <c>Dbo.usp_Get_ixdaRaTransactionDetails</c> stored procedure.</param>
        /// <param name="apptype">A value for the <c>Apptype</c> parameter of the
        /// <c>Dbo.usp_Get_ixdaRaTransactionDetails</c> stored procedure.</param>
        /// <returns>An <see cref="System.Data.Entity.Core.Objects.ObjectResult{T}">
        /// ObjectResult{T}</see> whose <see cref="System.Data.Entity.Core.Objects.ObjectResult{T}.GetEnumerator()">
        /// GetEnumerator</see> method will return an <c>IEnumerator&lt;usp_Get_ixdaRaTransactionDetails_Result&gt;</c>.
        /// </returns>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<usp_Get_ixdaRaTransactionDetails_Result> usp_Get_ixdaRaTransactionDetails(System.Nullable<int> transactionId, string apptype)
        {
            // TransactionId is an int for this import, while USP_GetACHInfoTransaction takes a
            // TransactionId as a string. Each method follows its own function import.
            var transactionIdParameter = transactionId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("TransactionId", transactionId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("TransactionId", typeof(int));

            var apptypeParameter = apptype != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Apptype", apptype) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Apptype", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Get_ixdaRaTransactionDetails_Result>("usp_Get_ixdaRaTransactionDetails", transactionIdParameter, apptypeParameter);
        }

        /// <summary>
        /// Executes the <c>Dbo.usp_getAccountNumber</c> stored procedure within the
        /// Entity Framework's Object Context, returning an object containing specific
        /// processing and result information.
        /// </summary>
        /// <param name="merchantId">A value for the <c>MerchantId</c> parameter of the
        /// <c>Dbo.usp_getAccountNumber</c> stored procedure.</param>
        /// <param name="merchantType">A value for the <c>MerchantType</c> parameter of
        /// the <c>Dbo.usp_getAccountNumber</c> stored procedure.</param>
        /// <param name="isPFACId">A value for the <c>IsPFACId</c> parameter of the
        /// <c>Dbo.usp_getAccountNumber</c> stored procedure.</param>
        /// <returns>An <see cref="System.Data.Entity.Core.Objects.ObjectResult{T}">
        /// ObjectResult{T}</see> whose <see cref="System.Data.Entity.Core.Objects.ObjectResult{T}.GetEnumerator()">
        /// GetEnumerator</see> method will return an <c>IEnumerator&lt;string&gt;</c>.
        /// </returns>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<string> usp_getAccountNumber(string merchantId, string merchantType, System.Nullable<bool> isPFACId)
        {
            var merchantIdParameter = merchantId != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", merchantId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", typeof(string));

            var merchantTypeParameter = merchantType != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantType", merchantType) :
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantType", typeof(string));

            // A null IsPFACId becomes a bool-typed NULL rather than false.
            var isPFACIdParameter = isPFACId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("IsPFACId", isPFACId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("IsPFACId", typeof(bool));

            // Each row carries a single string column. FirstOrDefault on this result returns null
            // both when no row comes back and when the row's value is NULL, so the two cases
            // cannot be told apart afterwards.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("usp_getAccountNumber", merchantIdParameter, merchantTypeParameter, isPFACIdParameter);
        }

        /// <summary>
        /// Executes the <c>Dbo.USP_GetAchDetails</c> stored procedure within the
        /// Entity Framework's Object Context, returning an object containing specific
        /// processing and result information.
        /// </summary>
        /// <param name="resultid">A value for the <c>Resultid</c> parameter of the
        /// <c>Dbo.USP_GetAchDetails</c> stored procedure.</param>
        /// <returns>An <see cref="System.Data.Entity.Core.Objects.ObjectResult{T}">
        /// ObjectResult{T}</see> whose <see cref="System.Data.Entity.Core.Objects.ObjectResult{T}.GetEnumerator()">
        /// GetEnumerator</see> method will return an <c>IEnumerator&lt;USP_GetAchDetails_Result&gt;</c>.
        /// </returns>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<USP_GetAchDetails_Result> USP_GetAchDetails(string resultid)
        {
            var resultidParameter = resultid != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Resultid", resultid) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Resultid", typeof(string));

            // Resultid is a string for this import even though its name suggests an id. It is
            // passed without conversion.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetAchDetails_Result>("USP_GetAchDetails", resultidParameter);
        }

        /// <summary>
        /// Executes the <c>Dbo.USP_GetACHInfoTransaction</c> stored procedure within
        /// the Entity Framework's Object Context, returning an object containing specific
        /// processing and result information.
        /// </summary>
        /// <param name="transactionId">A value for the <c>TransactionId</c> parameter
        /// of the <c>Dbo.USP_GetACHInfoTransaction</c> stored procedure.</param>
        /// <returns>An <see cref="System.Data.Entity.Core.Objects.ObjectResult{T}">
        /// ObjectResult{T}</see> whose <see cref="System.Data.Entity.Core.Objects.ObjectResult{T}.GetEnumerator()">
        /// GetEnumerator</see> method will return an <c>IEnumerator&lt;USP_GetACHInfoTransaction_Result&gt;</c>.
        /// </returns>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<USP_GetACHInfoTransaction_Result> USP_GetACHInfoTransaction(string transactionId)
        {
            var transactionIdParameter = transactionId != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("TransactionId", transactionId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("TransactionId", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetACHInfoTransaction_Result>("USP_GetACHInfoTransaction", transactionIdParameter);
        }

        /// <summary>
        /// Executes the <c>Dbo.usp_GetACHMerchantTransctionInfo</c> stored procedure within
        /// the Entity Framework's Object Context, returning an object containing specific
        /// processing and result information.
        /// </summary>
        /// <param name="transDate">A value for the <c>TransDate</c> parameter of the
        /// <c>Dbo.usp_GetACHMerchantTransctionInfo</c> stored procedure.</param>
        /// <param name="routingNumber">A value for the <c>RoutingNumber</c> parameter
        /// of the <c>Dbo.usp_GetACHMerchantTransctionInfo</c> stored procedure.</param>
        /// <param name="accountNumber">A value for the <c>AccountNumber</c> parameter
        /// of the <c>Dbo.usp_GetACHMerchantTransctionInfo</c> stored procedure.</param>
        /// <param name="amount">A value for the <c>Amount</c> parameter of the
        /// <c>Dbo.usp_GetACHMerchantTransctionInfo</c> stored procedure.</param>
        /// <param name="terminal">A value for the <c>Terminal</c> parameter of
        /// the <c>Dbo.usp_GetACHMerchantTransctionInfo</c> stored procedure.</param>
        /// <returns>An <see cref="System.Data.Entity.Core.Objects.ObjectResult{T}">
        /// ObjectResult{T}</see> whose <see cref="System.Data.Entity.Core.Objects.ObjectResult{T}.GetEnumerator()">
        /// GetEnumerator</see> method will return an <c>IEnumerator&lt;string&gt;</c>.
        /// </returns>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<string> usp_GetACHMerchantTransctionInfo(System.Nullable<System.DateTime> transDate, string routingNumber, string accountNumber, System.Nullable<double> amount, string terminal)
        {
            // The full DateTime is sent, including its time of day, so callers wanting a whole day
            // must set the time themselves.
            var transDateParameter = transDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("TransDate", transDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("TransDate", typeof(System.DateTime));

            var routingNumberParameter = routingNumber != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("RoutingNumber", routingNumber) :
                new System.Data.Entity.Core.Objects.ObjectParameter("RoutingNumber", typeof(string));

            var accountNumberParameter = accountNumber != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("AccountNumber", accountNumber) :
                new System.Data.Entity.Core.Objects.ObjectParameter("AccountNumber", typeof(string));

            // A null Amount is sent as a double-typed NULL, not 0.
            var amountParameter = amount.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Amount", amount) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Amount", typeof(double));

            var terminalParameter = terminal != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Terminal", terminal) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Terminal", typeof(string));

            // Each returned row is a single string column. A NULL value in it comes back as null.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("usp_GetACHMerchantTransctionInfo", transDateParameter, routingNumberParameter, accountNumberParameter, amountParameter, terminalParameter);
        }

        /// <summary>
        /// Executes the <c>Dbo.usp_GetACHTID</c> stored procedure within the
        /// Entity Framework's Object Context, returning an object containing specific
        /// processing and result information.
        /// </summary>
        /// <param name="userID">A value for the <c>userID</c> parameter of the
        /// <c>Dbo.usp_GetACHTID</c> stored procedure.</param>
        /// <param name="secCode">A value for the <c>SecCode</c> parameter of the
        /// <c>Dbo.usp_GetACHTID</c> stored procedure.</param>
        /// <returns>An <see cref="System.Data.Entity.Core.Objects.ObjectResult{T}">
        /// ObjectResult{T}</see> whose <see cref="System.Data.Entity.Core.Objects.ObjectResult{T}.GetEnumerator()">
        /// GetEnumerator</see> method will return an <c>IEnumerator&lt;string&gt;</c>.
        /// </returns>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<string> usp_GetACHTID(System.Nullable<long> userID, string secCode)
        {
            // userID is a long here, while the other imports take their user ids as int. A null
            // value is typed as long so the parameter type still matches this import's
            // declaration.
            var userIDParameter = userID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("userID", userID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("userID", typeof(long));

            var secCodeParameter = secCode != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("SecCode", secCode) :
                new System.Data.Entity.Core.Objects.ObjectParameter("SecCode", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("usp_GetACHTID", userIDParameter, secCodeParameter);
        }

        /// <summary>
        /// Executes the <c>Dbo.USP_GetAchUser</c> stored procedure within the
        /// Entity Framework's Object Context, returning an object containing specific
        /// processing and result information.
        /// </summary>
        /// <param name="userid">A value for the <c>userid</c> parameter of
        /// the <c>Dbo.USP_GetAchUser</c> stored procedure.</param>
        /// <returns>An <see cref="System.Data.Entity.Core.Objects.ObjectResult{T}">
        /// ObjectResult{T}</see> whose <see cref="System.Data.Entity.Core.Objects.ObjectResult{T}.GetEnumerator()">
        /// GetEnumerator</see> method will return an <c>IEnumerator&lt;Nullable&lt;int&gt;&gt;</c>.
        /// </returns>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<System.Nullable<int>> USP_GetAchUser(System.Nullable<int> userid)
        {
            var useridParameter = userid.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("userid", userid) :
                new System.Data.Entity.Core.Objects.ObjectParameter("userid", typeof(int));

            // Elements are nullable ints, so a NULL in the returned column yields null rather than
            // 0.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<System.Nullable<int>>("USP_GetAchUser", useridParameter);
        }
    }
}
