/*
 * Exposes database functions on BatchManagmentEntity as typed C# methods. Each method builds one
 * ObjectParameter per argument and passes them, with a function-import name, to the underlying
 * ObjectContext.ExecuteFunction. Methods whose import declares a result type return
 * ObjectResult<T>, a forward-only sequence that is read as the caller enumerates it and can be
 * enumerated only once. Methods using the untyped overload return an int from the command instead
 * of rows. The methods share only the context and its connection, and none needs another to run
 * first.
 */
namespace BatchCloseOut.Entities
{
    using System;

    #pragma warning disable
    public partial class BatchManagmentEntity : System.Data.Entity.DbContext
    {
        /// <summary>
        /// Returns one nullable decimal per row from "Payout_GetRefundAmtForElvibex" for a merchant
        /// and batch. The sequence is empty when no rows come back, and an element is null when the
        /// column holds a database NULL, so a caller taking the first element must handle both
        /// cases.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<Nullable<decimal>> Payout_GetRefundAmtForElvibex(string merchantId, string batchId)
        {
            // ObjectParameter needs either a value or a type. When merchantId is null,
            // typeof(string) keeps the parameter declared and sends it with no value instead of
            // dropping it. An empty string is not null, so it goes through as a value.
            var merchantIdParameter = merchantId != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", merchantId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", typeof(string));

            // Example: merchantId "M1" and batchId null sends MerchantId as "M1" and BatchId as a
            // typed NULL. What the function does with a NULL batch is decided on the database
            // side, not here.
            var batchIdParameter = batchId != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("BatchId", batchId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("BatchId", typeof(string));

            // DbContext implements IObjectContextAdapter explicitly, so this cast is the way to
            // reach the ObjectContext that owns ExecuteFunction.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<decimal>>("Payout_GetRefundAmtForElvibex", merchantIdParameter, batchIdParameter);
        }

        /// <summary>
        /// Takes the same MerchantId and BatchId pair as the other refund-amount methods. The
        /// import name string in the return line is the only thing that selects which database
        /// function runs.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<Nullable<decimal>> Payout_GetRefundAmtForDiscoverCredit(string merchantId, string batchId)
        {
            // Binding is by the parameter name "MerchantId", so renaming the C# argument is
            // harmless, but changing this string changes what the import receives.
            var merchantIdParameter = merchantId != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", merchantId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", typeof(string));

            var batchIdParameter = batchId != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("BatchId", batchId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("BatchId", typeof(string));

            // The name must equal a function import in the model. A misspelling still compiles and
            // only fails at runtime, when EF cannot find the import.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<decimal>>("Payout_GetRefundAmtForDiscoverCredit", merchantIdParameter, batchIdParameter);
        }

        /// <summary>
        /// ObjectResult keeps its data reader open until it is enumerated to the end or disposed.
        /// Starting another call on this context before then can fail on connections that do not
        /// allow several open readers.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<Nullable<decimal>> Payout_GetRefundAmtForDiscoverDebit(string merchantId, string batchId)
        {
            var merchantIdParameter = merchantId != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", merchantId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", typeof(string));

            // Same null rule as the merchant parameter: a null batchId becomes a typed string
            // NULL, not a missing parameter.
            var batchIdParameter = batchId != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("BatchId", batchId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("BatchId", typeof(string));

            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<decimal>>("Payout_GetRefundAmtForDiscoverDebit", merchantIdParameter, batchIdParameter);
        }

        /// <summary>
        /// Refund amount for one merchant and batch through
        /// "Payout_GetRefundAmtForMasterCardCredit". Apart from the import name, the parameters and
        /// the result shape match the other refund methods.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<Nullable<decimal>> Payout_GetRefundAmtForMasterCardCredit(string merchantId, string batchId)
        {
            var merchantIdParameter = merchantId != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", merchantId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", typeof(string));

            var batchIdParameter = batchId != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("BatchId", batchId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("BatchId", typeof(string));

            // The result is not materialized here. Rows are read only when the caller enumerates,
            // for example with FirstOrDefault or a foreach.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<decimal>>("Payout_GetRefundAmtForMasterCardCredit", merchantIdParameter, batchIdParameter);
        }

        /// <summary>
        /// Refund amount through "Payout_GetRefundAmtForMasterCardDebit". A caller summing several
        /// card types must treat null elements and empty sequences as absent values.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<Nullable<decimal>> Payout_GetRefundAmtForMasterCardDebit(string merchantId, string batchId)
        {
            var merchantIdParameter = merchantId != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", merchantId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", typeof(string));

            var batchIdParameter = batchId != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("BatchId", batchId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("BatchId", typeof(string));

            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<decimal>>("Payout_GetRefundAmtForMasterCardDebit", merchantIdParameter, batchIdParameter);
        }

        /// <summary>
        /// Refund amount through "Payout_GetRefundAmtForVisaCredit", with the same two string
        /// arguments as the other refund methods.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<Nullable<decimal>> Payout_GetRefundAmtForVisaCredit(string merchantId, string batchId)
        {
            var merchantIdParameter = merchantId != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", merchantId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", typeof(string));

            var batchIdParameter = batchId != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("BatchId", batchId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("BatchId", typeof(string));

            // The ObjectResult can be walked once. Enumerating it a second time throws, so a
            // caller that needs the values twice should copy them into a list first.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<decimal>>("Payout_GetRefundAmtForVisaCredit", merchantIdParameter, batchIdParameter);
        }

        /// <summary>
        /// Refund amount through "Payout_GetRefundAmtForVisaDebit". This is the last of the seven
        /// refund-amount methods, and all of them share this parameter pattern.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<Nullable<decimal>> Payout_GetRefundAmtForVisaDebit(string merchantId, string batchId)
        {
            var merchantIdParameter = merchantId != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", merchantId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", typeof(string));

            var batchIdParameter = batchId != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("BatchId", batchId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("BatchId", typeof(string));

            // The two parameters are passed in the same order as the method arguments: merchant
            // first, then batch.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<decimal>>("Payout_GetRefundAmtForVisaDebit", merchantIdParameter, batchIdParameter);
        }

        /// <summary>
        /// Returns one string per row. This method spells its parameter name "merchantId" in lower
        /// case, unlike the "MerchantId" used elsewhere. The name is what binds the value to the
        /// import's parameter, so keep each spelling as written rather than aligning them.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<string> Payout_GetStateOfIncorporation(string merchantId)
        {
            var merchantIdParameter = merchantId != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("merchantId", merchantId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("merchantId", typeof(string));

            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("Payout_GetStateOfIncorporation", merchantIdParameter);
        }

        /// <summary>
        /// Rows are materialized as Payout_MerchantAddress_Result objects one at a time, as the
        /// caller enumerates them.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<Payout_MerchantAddress_Result> Payout_MerchantAddress(string merchantId)
        {
            var merchantIdParameter = merchantId != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", merchantId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", typeof(string));

            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Payout_MerchantAddress_Result>("Payout_MerchantAddress", merchantIdParameter);
        }

        /// <summary>
        /// Takes a merchant type and a nullable user id in addition to the merchant id. All three
        /// are sent even when null, so the function always receives the same three-parameter
        /// signature.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<Payout_MerchantAddressELVIBEX_Result> Payout_MerchantAddressELVIBEX(string merchantId, string merchantType, Nullable<int> userID)
        {
            var merchantIdParameter = merchantId != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", merchantId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", typeof(string));

            var merchantTypeParameter = merchantType != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantType", merchantType) :
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantType", typeof(string));

            // Boxing a Nullable<int> that has a value stores the plain int. Example: userID 5
            // sends 5, while userID null takes the typeof(int) branch and sends a typed NULL.
            var userIDParameter = userID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("UserID", userID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("UserID", typeof(int));

            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Payout_MerchantAddressELVIBEX_Result>("Payout_MerchantAddressELVIBEX", merchantIdParameter, merchantTypeParameter, userIDParameter);
        }

        /// <summary>
        /// Selects by industry type alone, with no merchant argument.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<Payout_MerchantName_Result> Payout_MerchantName(string industryType)
        {
            var industryTypeParameter = industryType != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("IndustryType", industryType) :
                new System.Data.Entity.Core.Objects.ObjectParameter("IndustryType", typeof(string));

            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Payout_MerchantName_Result>("Payout_MerchantName", industryTypeParameter);
        }

        /// <summary>
        /// The two dates are nullable independently. A start date with a null end date sends a real
        /// StartDate and a NULL EndDate, and the call does not check the range.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<Payout_PassThruInterChDetail_Result> Payout_PassThruInterChDetail(string merchantId, Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate)
        {
            var merchantIdParameter = merchantId != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", merchantId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", typeof(string));

            // HasValue picks the branch. The DateTime is passed as is, with no conversion of time
            // zone or kind in this method.
            var startDateParameter = startDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("StartDate", startDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("StartDate", typeof(System.DateTime));

            var endDateParameter = endDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("EndDate", endDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("EndDate", typeof(System.DateTime));

            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Payout_PassThruInterChDetail_Result>("Payout_PassThruInterChDetail", merchantIdParameter, startDateParameter, endDateParameter);
        }

        /// <summary>
        /// Sorting, paging and search values go to the function unchecked. Example: sortColumn
        /// "Name", sortOrder "ASC", offsetValue 20, pagingSize 10 and a null searchTerm send those
        /// four values plus a NULL SearchTerm. A negative offset or a zero page size is passed
        /// through unchanged.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<Payout_PlanCodeMasterReport_Result> Payout_PlanCodeMasterReport(string sortColumn, string sortOrder, Nullable<int> offsetValue, Nullable<int> pagingSize, string searchTerm)
        {
            var sortColumnParameter = sortColumn != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("sortColumn", sortColumn) :
                new System.Data.Entity.Core.Objects.ObjectParameter("sortColumn", typeof(string));

            var sortOrderParameter = sortOrder != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("sortOrder", sortOrder) :
                new System.Data.Entity.Core.Objects.ObjectParameter("sortOrder", typeof(string));

            // Both paging ints use typeof(int) when missing. A caller that omits paging therefore
            // sends NULLs, and the function decides what that means.
            var offsetValueParameter = offsetValue.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("OffsetValue", offsetValue) :
                new System.Data.Entity.Core.Objects.ObjectParameter("OffsetValue", typeof(int));

            var pagingSizeParameter = pagingSize.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("PagingSize", pagingSize) :
                new System.Data.Entity.Core.Objects.ObjectParameter("PagingSize", typeof(int));

            var searchTermParameter = searchTerm != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("SearchTerm", searchTerm) :
                new System.Data.Entity.Core.Objects.ObjectParameter("SearchTerm", typeof(string));

            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Payout_PlanCodeMasterReport_Result>("Payout_PlanCodeMasterReport", sortColumnParameter, sortOrderParameter, offsetValueParameter, pagingSizeParameter, searchTermParameter);
        }

        /// <summary>
        /// Same five arguments and the same parameter names as Payout_PlanCodeMasterReport. Only
        /// the import name and the row type differ.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<Payout_PlanCodeMasterUSReport_Result> Payout_PlanCodeMasterUSReport(string sortColumn, string sortOrder, Nullable<int> offsetValue, Nullable<int> pagingSize, string searchTerm)
        {
            var sortColumnParameter = sortColumn != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("sortColumn", sortColumn) :
                new System.Data.Entity.Core.Objects.ObjectParameter("sortColumn", typeof(string));

            var sortOrderParameter = sortOrder != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("sortOrder", sortOrder) :
                new System.Data.Entity.Core.Objects.ObjectParameter("sortOrder", typeof(string));

            var offsetValueParameter = offsetValue.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("OffsetValue", offsetValue) :
                new System.Data.Entity.Core.Objects.ObjectParameter("OffsetValue", typeof(int));

            var pagingSizeParameter = pagingSize.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("PagingSize", pagingSize) :
                new System.Data.Entity.Core.Objects.ObjectParameter("PagingSize", typeof(int));

            var searchTermParameter = searchTerm != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("SearchTerm", searchTerm) :
                new System.Data.Entity.Core.Objects.ObjectParameter("SearchTerm", typeof(string));

            // The parameter order mirrors the method arguments: sort column, sort order, offset,
            // page size, search term.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Payout_PlanCodeMasterUSReport_Result>("Payout_PlanCodeMasterUSReport", sortColumnParameter, sortOrderParameter, offsetValueParameter, pagingSizeParameter, searchTermParameter);
        }

        /// <summary>
        /// Takes no arguments, so only the import name is passed and no ObjectParameter is built.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<Payout_RemainingMonthEndFeeCollection_Result> Payout_RemainingMonthEndFeeCollection()
        {
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Payout_RemainingMonthEndFeeCollection_Result>("Payout_RemainingMonthEndFeeCollection");
        }

        /// <summary>
        /// Uses the parameter names "MerchantID" and "BatchNumber", not the "MerchantId" and
        /// "BatchId" of the refund methods. Take care when copying code between them.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<Payout_Sp_BatchWithCardTypeTransactionMaster_Result> Payout_Sp_BatchWithCardTypeTransactionMaster(string merchantID, string batchNumber)
        {
            var merchantIDParameter = merchantID != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantID", merchantID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantID", typeof(string));

            var batchNumberParameter = batchNumber != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("BatchNumber", batchNumber) :
                new System.Data.Entity.Core.Objects.ObjectParameter("BatchNumber", typeof(string));

            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Payout_Sp_BatchWithCardTypeTransactionMaster_Result>("Payout_Sp_BatchWithCardTypeTransactionMaster", merchantIDParameter, batchNumberParameter);
        }

        /// <summary>
        /// Filters by merchant, terminal and a date pair. The end-date parameter is named "ENDDate"
        /// here, with a matching C# argument eNDDate, and that exact string is what gets bound.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<Payout_SummayByCardType_Result> Payout_SummayByCardType(string merchantId, string terminalID, Nullable<System.DateTime> startDate, Nullable<System.DateTime> eNDDate)
        {
            var merchantIdParameter = merchantId != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", merchantId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", typeof(string));

            var terminalIDParameter = terminalID != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("terminalID", terminalID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("terminalID", typeof(string));

            var startDateParameter = startDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("StartDate", startDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("StartDate", typeof(System.DateTime));

            // A null end date becomes a typed DateTime NULL, as in the other date-range methods.
            var eNDDateParameter = eNDDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ENDDate", eNDDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ENDDate", typeof(System.DateTime));

            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Payout_SummayByCardType_Result>("Payout_SummayByCardType", merchantIdParameter, terminalIDParameter, startDateParameter, eNDDateParameter);
        }

        /// <summary>
        /// Uses the untyped ExecuteFunction overload, so the int it returns is what EF reports for
        /// the command, not data read from a result row.
        /// </summary>
        public virtual int Payout_SummayByCardTypeELVIBEX(string merchantId, string industryType, Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate)
        {
            var merchantIdParameter = merchantId != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", merchantId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", typeof(string));

            // Industry type takes the place of the terminal id that Payout_SummayByCardType uses,
            // while the date pair stays the same.
            var industryTypeParameter = industryType != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("IndustryType", industryType) :
                new System.Data.Entity.Core.Objects.ObjectParameter("IndustryType", typeof(string));

            var startDateParameter = startDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("StartDate", startDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("StartDate", typeof(System.DateTime));

            var endDateParameter = endDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("EndDate", endDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("EndDate", typeof(System.DateTime));

            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Payout_SummayByCardTypeELVIBEX", merchantIdParameter, industryTypeParameter, startDateParameter, endDateParameter);
        }

        /// <summary>
        /// Same four-argument shape as Payout_SummayByCardType, but this import spells its end-date
        /// parameter "EndDate".
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<Payout_TAX_Result> Payout_TAX(string merchantId, string terminalID, Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate)
        {
            var merchantIdParameter = merchantId != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", merchantId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", typeof(string));

            var terminalIDParameter = terminalID != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("terminalID", terminalID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("terminalID", typeof(string));

            var startDateParameter = startDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("StartDate", startDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("StartDate", typeof(System.DateTime));

            var endDateParameter = endDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("EndDate", endDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("EndDate", typeof(System.DateTime));

            // Rows come back as Payout_TAX_Result objects and are read lazily on enumeration.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Payout_TAX_Result>("Payout_TAX", merchantIdParameter, terminalIDParameter, startDateParameter, endDateParameter);
        }

        /// <summary>
        /// This has the same shape as Payout_SummayByCardTypeELVIBEX: only the int count from the
        /// command comes back, with no rows.
        /// </summary>
        public virtual int Payout_TAXAMEX(string merchantId, string industryType, Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate)
        {
            // The four parameters match Payout_SummayByCardTypeELVIBEX by name and order:
            // MerchantId, IndustryType, StartDate, EndDate.
            var merchantIdParameter = merchantId != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", merchantId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", typeof(string));

            var industryTypeParameter = industryType != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("IndustryType", industryType) :
                new System.Data.Entity.Core.Objects.ObjectParameter("IndustryType", typeof(string));

            var startDateParameter = startDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("StartDate", startDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("StartDate", typeof(System.DateTime));

            var endDateParameter = endDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("EndDate", endDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("EndDate", typeof(System.DateTime));

            // The untyped overload's int is the only value passed back to the caller.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Payout_TAXAMEX", merchantIdParameter, industryTypeParameter, startDateParameter, endDateParameter);
        }

        /// <summary>
        /// Takes the same merchant, terminal and date-range arguments as Payout_TAX, under the
        /// parameter names "MerchantId", "terminalID", "StartDate" and "EndDate".
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<Payout_ThirdPartyTransaction_Result> Payout_ThirdPartyTransaction(string merchantId, string terminalID, Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate)
        {
            var merchantIdParameter = merchantId != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", merchantId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", typeof(string));

            var terminalIDParameter = terminalID != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("terminalID", terminalID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("terminalID", typeof(string));

            var startDateParameter = startDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("StartDate", startDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("StartDate", typeof(System.DateTime));

            var endDateParameter = endDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("EndDate", endDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("EndDate", typeof(System.DateTime));

            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Payout_ThirdPartyTransaction_Result>("Payout_ThirdPartyTransaction", merchantIdParameter, terminalIDParameter, startDateParameter, endDateParameter);
        }

        /// <summary>
        /// The argument order is the to-date first, then the from-date, then a nullable refund
        /// amount. A caller passing the dates positionally as (from, to) would swap them without
        /// any error, so named arguments are safer here.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<PortfolioCredits_Result> PortfolioCredits(Nullable<System.DateTime> toDate, Nullable<System.DateTime> fromDate, Nullable<decimal> refundAmount)
        {
            var toDateParameter = toDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ToDate", toDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ToDate", typeof(System.DateTime));

            var fromDateParameter = fromDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("FromDate", fromDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("FromDate", typeof(System.DateTime));

            // A missing refund amount is sent as a typed decimal NULL. Example: refundAmount
            // 12.50m sends 12.50.
            var refundAmountParameter = refundAmount.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("RefundAmount", refundAmount) :
                new System.Data.Entity.Core.Objects.ObjectParameter("RefundAmount", typeof(decimal));

            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<PortfolioCredits_Result>("PortfolioCredits", toDateParameter, fromDateParameter, refundAmountParameter);
        }

        /// <summary>
        /// Takes no parameters and uses the untyped overload, so only the command's int result
        /// reaches the caller.
        /// </summary>
        public virtual int Procinproc()
        {
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Procinproc");
        }

        /// <summary>
        /// The returned int is what ExecuteFunction's untyped overload reports for the command, not
        /// a value read from a result row.
        /// </summary>
        public virtual int Record_Count()
        {
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Record_Count");
        }

        /// <summary>
        /// Sends a single "UserName" parameter, which is a typed NULL when userName is null, and
        /// returns the command's int.
        /// </summary>
        public virtual int ResetUserPassword(string userName)
        {
            var userNameParameter = userName != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("UserName", userName) :
                new System.Data.Entity.Core.Objects.ObjectParameter("UserName", typeof(string));

            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction("ResetUserPassword", userNameParameter);
        }

        /// <summary>
        /// Takes the same MerchantId and MerchantType names as Payout_MerchantAddressELVIBEX, but
        /// no user id.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<Risk_ContractualAnalysis_Result> Risk_ContractualAnalysis(string merchantId, string merchantType)
        {
            var merchantIdParameter = merchantId != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", merchantId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantId", typeof(string));

            var merchantTypeParameter = merchantType != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantType", merchantType) :
                new System.Data.Entity.Core.Objects.ObjectParameter("MerchantType", typeof(string));

            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_ContractualAnalysis_Result>("Risk_ContractualAnalysis", merchantIdParameter, merchantTypeParameter);
        }

        /// <summary>
        /// The merchant key is a nullable long, sent as a typed long NULL when missing. Each result
        /// element is a nullable int, so a row holding NULL yields null.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<Nullable<int>> Risk_MerchantParameter(Nullable<long> merchantUniqueID)
        {
            var merchantUniqueIDParameter = merchantUniqueID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("merchantUniqueID", merchantUniqueID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("merchantUniqueID", typeof(long));

            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("Risk_MerchantParameter", merchantUniqueIDParameter);
        }

        /// <summary>
        /// The parameter is spelled "Userid" here, unlike the "UserID" of
        /// Payout_MerchantAddressELVIBEX.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<Risk_SkipVoidTransaction_ACH_Result> Risk_SkipVoidTransaction_ACH(Nullable<int> userid)
        {
            var useridParameter = userid.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Userid", userid) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Userid", typeof(int));

            // Rows come back as Risk_SkipVoidTransaction_ACH_Result objects, read once and lazily
            // like every other typed result in this class.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_SkipVoidTransaction_ACH_Result>("Risk_SkipVoidTransaction_ACH", useridParameter);
        }
    }
}
