/*
 * Runs named stored procedures through Entity Framework's ObjectContext and hands back typed
 * results for batch approval, batch transaction details, fee charges, pricing lookups and merchant
 * date lookups. Each method builds one ObjectParameter per argument and passes them with the
 * function name to ExecuteFunction on the ObjectContext behind this DbContext. A null argument
 * becomes a typed parameter with no value, so the procedure still gets every parameter it
 * declares. Results come back as ObjectResult sequences that read from the open data reader, so
 * callers should enumerate each result once and finish before running another command on the same
 * context.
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
        /// Takes no arguments, so the procedure is called with an empty parameter list; the
        /// function name string must match the function import name in the model exactly, or
        /// ExecuteFunction throws at call time.
        /// </summary>
        public virtual ObjectResult<Payout_BatchDeatilsApproveAll_Result> Payout_BatchDeatilsApproveAll()
        {

            // The DbContext is cast to IObjectContextAdapter to reach the older ObjectContext API,
            // because function imports with complex result types are run through
            // ObjectContext.ExecuteFunction rather than through DbContext itself.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Payout_BatchDeatilsApproveAll_Result>("Payout_BatchDeatilsApproveAll");
        }

        /// <summary>
        /// A second procedure with the same shape as the one above, mapped to its own result type;
        /// the two are not linked in this code, and calling one has no effect on the other here.
        /// </summary>
        public virtual ObjectResult<Payout_BatchDeatilsApproveAll_Backup_Result> Payout_BatchDeatilsApproveAll_Backup()
        {

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Payout_BatchDeatilsApproveAll_Backup_Result>("Payout_BatchDeatilsApproveAll_Backup");
        }

        /// <summary>
        /// Another parameterless procedure call; any time window it applies is decided inside the
        /// database, since nothing time-related is passed from here.
        /// </summary>
        public virtual ObjectResult<Payout_BatchDeatilsApproveWith24hour_Result> Payout_BatchDeatilsApproveWith24hour()
        {

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Payout_BatchDeatilsApproveWith24hour_Result>("Payout_BatchDeatilsApproveWith24hour");
        }

        public virtual ObjectResult<Payout_BatchDeatilsApproveWith24hour_Backup_Result> Payout_BatchDeatilsApproveWith24hour_Backup()
        {

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Payout_BatchDeatilsApproveWith24hour_Backup_Result>("Payout_BatchDeatilsApproveWith24hour_Backup");
        }

        /// <summary>
        /// Returns the rows the procedure produces for one merchant and batch pair; both values
        /// travel as strings even when they look numeric.
        /// </summary>
        public virtual ObjectResult<Payout_BatchTransactionCardWiseDetails_Result> Payout_BatchTransactionCardWiseDetails(string merchantID, string batchNumber)
        {
            // When merchantID is null, the two-argument constructor with typeof(string) gives a
            // parameter of the right type but with no value, so the database receives NULL instead
            // of the parameter being dropped.
            var merchantIDParameter = merchantID != null ?
                new ObjectParameter("MerchantID", merchantID) :
                new ObjectParameter("MerchantID", typeof(string));
    
            // Same null rule as the merchant parameter; for example merchantID "M1" with
            // batchNumber null sends MerchantID = 'M1' and BatchNumber = NULL.
            var batchNumberParameter = batchNumber != null ?
                new ObjectParameter("BatchNumber", batchNumber) :
                new ObjectParameter("BatchNumber", typeof(string));
    
            // The parameter names given to ObjectParameter must match the names the function
            // import declares; the order here follows the order in the method signature.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Payout_BatchTransactionCardWiseDetails_Result>("Payout_BatchTransactionCardWiseDetails", merchantIDParameter, batchNumberParameter);
        }

        /// <summary>
        /// Same two inputs as the card-wise call above, but a different procedure and result type,
        /// so the two return different column sets.
        /// </summary>
        public virtual ObjectResult<Payout_BatchTransactionDetails_Result> Payout_BatchTransactionDetails(string merchantID, string batchNumber)
        {
            var merchantIDParameter = merchantID != null ?
                new ObjectParameter("MerchantID", merchantID) :
                new ObjectParameter("MerchantID", typeof(string));
    
            var batchNumberParameter = batchNumber != null ?
                new ObjectParameter("BatchNumber", batchNumber) :
                new ObjectParameter("BatchNumber", typeof(string));
    
            // ExecuteFunction runs the procedure right away, and the returned ObjectResult
            // materializes one Payout_BatchTransactionDetails_Result per row as it is enumerated.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Payout_BatchTransactionDetails_Result>("Payout_BatchTransactionDetails", merchantIDParameter, batchNumberParameter);
        }

        /// <summary>
        /// Follows the same merchant and batch pattern; only the procedure name and the result type
        /// change.
        /// </summary>
        public virtual ObjectResult<Payout_BatchTransactionDetailsPushToCard_Result> Payout_BatchTransactionDetailsPushToCard(string merchantID, string batchNumber)
        {
            var merchantIDParameter = merchantID != null ?
                new ObjectParameter("MerchantID", merchantID) :
                new ObjectParameter("MerchantID", typeof(string));
    
            var batchNumberParameter = batchNumber != null ?
                new ObjectParameter("BatchNumber", batchNumber) :
                new ObjectParameter("BatchNumber", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Payout_BatchTransactionDetailsPushToCard_Result>("Payout_BatchTransactionDetailsPushToCard", merchantIDParameter, batchNumberParameter);
        }

        /// <summary>
        /// Mixes reference-type and nullable value-type inputs: the strings are tested for null,
        /// and the two dates are tested with HasValue.
        /// </summary>
        public virtual ObjectResult<Payout_CardSatementSummay_Result> Payout_CardSatementSummay(string merchantId, string merchantType, Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate)
        {
            var merchantIdParameter = merchantId != null ?
                new ObjectParameter("MerchantId", merchantId) :
                new ObjectParameter("MerchantId", typeof(string));
    
            var merchantTypeParameter = merchantType != null ?
                new ObjectParameter("MerchantType", merchantType) :
                new ObjectParameter("MerchantType", typeof(string));
    
            // A nullable DateTime without a value becomes a parameter typed as System.DateTime
            // that carries no value, so the procedure sees NULL for StartDate and handles an
            // open-ended range as it sees fit.
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("StartDate", startDate) :
                new ObjectParameter("StartDate", typeof(System.DateTime));
    
            // Start and end are checked separately, so one bound can be sent with the other left
            // NULL; nothing here checks that startDate comes before endDate.
            var endDateParameter = endDate.HasValue ?
                new ObjectParameter("EndDate", endDate) :
                new ObjectParameter("EndDate", typeof(System.DateTime));
    
            // The four parameters are passed in signature order: MerchantId, MerchantType,
            // StartDate, EndDate.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Payout_CardSatementSummay_Result>("Payout_CardSatementSummay", merchantIdParameter, merchantTypeParameter, startDateParameter, endDateParameter);
        }

        /// <summary>
        /// Takes both a date range and separate year and month strings; all six travel
        /// independently, and which ones the procedure actually uses is decided in the database.
        /// </summary>
        public virtual ObjectResult<Payout_FeeCharge_Result> Payout_FeeCharge(string merchantId, Nullable<System.DateTime> startDate, Nullable<System.DateTime> eNDDate, string terminalID, string dateyear, string datemonth)
        {
            var merchantIdParameter = merchantId != null ?
                new ObjectParameter("MerchantId", merchantId) :
                new ObjectParameter("MerchantId", typeof(string));
    
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("StartDate", startDate) :
                new ObjectParameter("StartDate", typeof(System.DateTime));
    
            // The parameter name here is spelled "ENDDate", which differs in case from the EndDate
            // used by the other procedures, and it must stay exactly as the function import
            // declares it.
            var eNDDateParameter = eNDDate.HasValue ?
                new ObjectParameter("ENDDate", eNDDate) :
                new ObjectParameter("ENDDate", typeof(System.DateTime));
    
            // The parameter names terminalID, dateyear and datemonth start with a lower-case
            // letter while the first three start upper-case; keep each spelling as it is, since
            // the names are matched against the function import.
            var terminalIDParameter = terminalID != null ?
                new ObjectParameter("terminalID", terminalID) :
                new ObjectParameter("terminalID", typeof(string));
    
            var dateyearParameter = dateyear != null ?
                new ObjectParameter("dateyear", dateyear) :
                new ObjectParameter("dateyear", typeof(string));
    
            // The month is passed as a string, so values such as "3" and "03" reach the procedure
            // unchanged, without any formatting done here.
            var datemonthParameter = datemonth != null ?
                new ObjectParameter("datemonth", datemonth) :
                new ObjectParameter("datemonth", typeof(string));
    
            // Six parameters go to ExecuteFunction in the same order as the method signature.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Payout_FeeCharge_Result>("Payout_FeeCharge", merchantIdParameter, startDateParameter, eNDDateParameter, terminalIDParameter, dateyearParameter, datemonthParameter);
        }

        /// <summary>
        /// Returns int instead of a result set because it calls the non-generic ExecuteFunction,
        /// which returns the number of rows affected as reported by the command; callers get no
        /// rows back from this procedure through this method.
        /// </summary>
        public virtual int Payout_FeeChargeELVIBEX(string merchantId, string industryType, Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate)
        {
            var merchantIdParameter = merchantId != null ?
                new ObjectParameter("MerchantId", merchantId) :
                new ObjectParameter("MerchantId", typeof(string));
    
            var industryTypeParameter = industryType != null ?
                new ObjectParameter("IndustryType", industryType) :
                new ObjectParameter("IndustryType", typeof(string));
    
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("StartDate", startDate) :
                new ObjectParameter("StartDate", typeof(System.DateTime));
    
            var endDateParameter = endDate.HasValue ?
                new ObjectParameter("EndDate", endDate) :
                new ObjectParameter("EndDate", typeof(System.DateTime));
    
            // No result type argument is given, so any rows the procedure selects are not
            // materialized here.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Payout_FeeChargeELVIBEX", merchantIdParameter, industryTypeParameter, startDateParameter, endDateParameter);
        }

        /// <summary>
        /// The one integer argument is nullable; a missing classID is sent as an int-typed NULL
        /// rather than as 0.
        /// </summary>
        public virtual ObjectResult<Payout_FeeClassRangeAmount_Result> Payout_FeeClassRangeAmount(Nullable<int> classID)
        {
            // HasValue separates null from zero: classID 0 sends ClassID = 0, while classID null
            // sends ClassID = NULL.
            var classIDParameter = classID.HasValue ?
                new ObjectParameter("ClassID", classID) :
                new ObjectParameter("ClassID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Payout_FeeClassRangeAmount_Result>("Payout_FeeClassRangeAmount", classIDParameter);
        }

        /// <summary>
        /// Yields a sequence of nullable decimals, one per row of a single-column result, so the
        /// caller must handle both an empty sequence and null elements, for example by summing with
        /// null treated as zero.
        /// </summary>
        public virtual ObjectResult<Nullable<decimal>> Payout_GetAllRefundAmt(string merchantId, string batchId)
        {
            var merchantIdParameter = merchantId != null ?
                new ObjectParameter("merchantId", merchantId) :
                new ObjectParameter("merchantId", typeof(string));
    
            var batchIdParameter = batchId != null ?
                new ObjectParameter("batchId", batchId) :
                new ObjectParameter("batchId", typeof(string));
    
            // Maps the first column of each row to Nullable<decimal>; a database NULL in that
            // column becomes a null element, not an exception.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<decimal>>("Payout_GetAllRefundAmt", merchantIdParameter, batchIdParameter);
        }

        /// <summary>
        /// Three string filters are sent; the parameter for cardBrand is lower-case while
        /// MerchantId and BatchId are upper-case, and each must match the function import.
        /// </summary>
        public virtual ObjectResult<Payout_GetAllTransactionForCardBrand_Result> Payout_GetAllTransactionForCardBrand(string merchantId, string batchId, string cardBrand)
        {
            var merchantIdParameter = merchantId != null ?
                new ObjectParameter("MerchantId", merchantId) :
                new ObjectParameter("MerchantId", typeof(string));
    
            var batchIdParameter = batchId != null ?
                new ObjectParameter("BatchId", batchId) :
                new ObjectParameter("BatchId", typeof(string));
    
            var cardBrandParameter = cardBrand != null ?
                new ObjectParameter("cardBrand", cardBrand) :
                new ObjectParameter("cardBrand", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Payout_GetAllTransactionForCardBrand_Result>("Payout_GetAllTransactionForCardBrand", merchantIdParameter, batchIdParameter, cardBrandParameter);
        }

        /// <summary>
        /// Takes no month or year argument, so the period covered comes from the procedure itself,
        /// and the call returns whatever it selects for the merchant and card brand.
        /// </summary>
        public virtual ObjectResult<Payout_GetAllTransactionsForMonthByCardBrand_Result> Payout_GetAllTransactionsForMonthByCardBrand(string merchantId, string cardBrand)
        {
            var merchantIdParameter = merchantId != null ?
                new ObjectParameter("MerchantId", merchantId) :
                new ObjectParameter("MerchantId", typeof(string));
    
            var cardBrandParameter = cardBrand != null ?
                new ObjectParameter("cardBrand", cardBrand) :
                new ObjectParameter("cardBrand", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Payout_GetAllTransactionsForMonthByCardBrand_Result>("Payout_GetAllTransactionsForMonthByCardBrand", merchantIdParameter, cardBrandParameter);
        }

        /// <summary>
        /// Takes one merchant identifier named mId; a null value is sent as a string-typed NULL
        /// like every other string input in this class.
        /// </summary>
        public virtual ObjectResult<Payout_GetElvibexPassThruInterchangeFee_Result> Payout_GetElvibexPassThruInterchangeFee(string mId)
        {
            var mIdParameter = mId != null ?
                new ObjectParameter("mId", mId) :
                new ObjectParameter("mId", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Payout_GetElvibexPassThruInterchangeFee_Result>("Payout_GetElvibexPassThruInterchangeFee", mIdParameter);
        }

        /// <summary>
        /// Returns a sequence of strings, so any numeric value the procedure computes arrives as
        /// text and must be parsed by the caller.
        /// </summary>
        public virtual ObjectResult<string> Payout_GetAverageTickects(string merchantID)
        {
            var merchantIDParameter = merchantID != null ?
                new ObjectParameter("merchantID", merchantID) :
                new ObjectParameter("merchantID", typeof(string));
    
            // A scalar-typed ExecuteFunction maps each row's single column to string; several rows
            // give several strings.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("Payout_GetAverageTickects", merchantIDParameter);
        }

        /// <summary>
        /// A one-argument lookup by merchant whose rows map to
        /// Payout_GetBrandPricingDetails_Result.
        /// </summary>
        public virtual ObjectResult<Payout_GetBrandPricingDetails_Result> Payout_GetBrandPricingDetails(string merchantId)
        {
            var merchantIdParameter = merchantId != null ?
                new ObjectParameter("merchantId", merchantId) :
                new ObjectParameter("merchantId", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Payout_GetBrandPricingDetails_Result>("Payout_GetBrandPricingDetails", merchantIdParameter);
        }

        /// <summary>
        /// The bundle lookups below all take a single merchant identifier and differ only in
        /// procedure name and result type; the parameter is spelled mID here and mId in the others,
        /// and each spelling is matched against the function import.
        /// </summary>
        public virtual ObjectResult<Payout_GetBundledPricingDetails_Result> Payout_GetBundledPricingDetails(string mID)
        {
            var mIDParameter = mID != null ?
                new ObjectParameter("mID", mID) :
                new ObjectParameter("mID", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Payout_GetBundledPricingDetails_Result>("Payout_GetBundledPricingDetails", mIDParameter);
        }

        public virtual ObjectResult<Payout_GetBundleERRDetails_Result> Payout_GetBundleERRDetails(string mId)
        {
            var mIdParameter = mId != null ?
                new ObjectParameter("mId", mId) :
                new ObjectParameter("mId", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Payout_GetBundleERRDetails_Result>("Payout_GetBundleERRDetails", mIdParameter);
        }

        public virtual ObjectResult<Payout_GetBundlePassThruDetails_Result> Payout_GetBundlePassThruDetails(string mId)
        {
            var mIdParameter = mId != null ?
                new ObjectParameter("mId", mId) :
                new ObjectParameter("mId", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Payout_GetBundlePassThruDetails_Result>("Payout_GetBundlePassThruDetails", mIdParameter);
        }

        public virtual ObjectResult<Payout_GetBundleTieredDetails_Result> Payout_GetBundleTieredDetails(string mId)
        {
            var mIdParameter = mId != null ?
                new ObjectParameter("mId", mId) :
                new ObjectParameter("mId", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Payout_GetBundleTieredDetails_Result>("Payout_GetBundleTieredDetails", mIdParameter);
        }

        /// <summary>
        /// Filters by merchant and batch; the parameter names merchantId and batchID are sent in
        /// lower camel case.
        /// </summary>
        public virtual ObjectResult<Payout_GetCashAdvanceDetails_Result> Payout_GetCashAdvanceDetails(string merchantId, string batchID)
        {
            var merchantIdParameter = merchantId != null ?
                new ObjectParameter("merchantId", merchantId) :
                new ObjectParameter("merchantId", typeof(string));
    
            var batchIDParameter = batchID != null ?
                new ObjectParameter("batchID", batchID) :
                new ObjectParameter("batchID", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Payout_GetCashAdvanceDetails_Result>("Payout_GetCashAdvanceDetails", merchantIdParameter, batchIDParameter);
        }

        /// <summary>
        /// The industry type is sent as a string under the name IndustryType; the procedure name is
        /// used exactly as spelled.
        /// </summary>
        public virtual ObjectResult<Payout_GetGegulatedNonRegulatedByIndustryType_Result> Payout_GetGegulatedNonRegulatedByIndustryType(string industryType)
        {
            var industryTypeParameter = industryType != null ?
                new ObjectParameter("IndustryType", industryType) :
                new ObjectParameter("IndustryType", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Payout_GetGegulatedNonRegulatedByIndustryType_Result>("Payout_GetGegulatedNonRegulatedByIndustryType", industryTypeParameter);
        }

        /// <summary>
        /// Same single IndustryType input as the call above, sent to a different procedure with a
        /// different result type.
        /// </summary>
        public virtual ObjectResult<Payout_GetInderchangeRateByIndustryType_Result> Payout_GetInderchangeRateByIndustryType(string industryType)
        {
            var industryTypeParameter = industryType != null ?
                new ObjectParameter("IndustryType", industryType) :
                new ObjectParameter("IndustryType", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Payout_GetInderchangeRateByIndustryType_Result>("Payout_GetInderchangeRateByIndustryType", industryTypeParameter);
        }

        /// <summary>
        /// Turns an integer class id into strings, one per row returned.
        /// </summary>
        public virtual ObjectResult<string> Payout_GetIndustryNameByElvibexFeeClass(Nullable<int> elvibexFeeClassId)
        {
            // A null elvibexFeeClassId becomes an int-typed parameter with no value, so the
            // procedure receives NULL rather than 0.
            var elvibexFeeClassIdParameter = elvibexFeeClassId.HasValue ?
                new ObjectParameter("ElvibexFeeClassId", elvibexFeeClassId) :
                new ObjectParameter("ElvibexFeeClassId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("Payout_GetIndustryNameByElvibexFeeClass", elvibexFeeClassIdParameter);
        }

        /// <summary>
        /// Both this method and the next take one merchant id and return strings, but they call
        /// different procedures, so their values need not match.
        /// </summary>
        public virtual ObjectResult<string> Payout_GetIndustryType(string merchantID)
        {
            var merchantIDParameter = merchantID != null ?
                new ObjectParameter("merchantID", merchantID) :
                new ObjectParameter("merchantID", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("Payout_GetIndustryType", merchantIDParameter);
        }

        public virtual ObjectResult<string> Payout_GetIndustryTypeName(string merchantID)
        {
            var merchantIDParameter = merchantID != null ?
                new ObjectParameter("merchantID", merchantID) :
                new ObjectParameter("merchantID", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("Payout_GetIndustryTypeName", merchantIDParameter);
        }

        /// <summary>
        /// The year travels as a string, for example "2023", and the procedure returns a sequence
        /// of strings.
        /// </summary>
        public virtual ObjectResult<string> Payout_GetMerchantMonthYearWise(string year)
        {
            var yearParameter = year != null ?
                new ObjectParameter("year", year) :
                new ObjectParameter("year", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("Payout_GetMerchantMonthYearWise", yearParameter);
        }

        /// <summary>
        /// Returns nullable ints from the procedure; a row whose value is NULL yields a null
        /// element.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> Payout_GetMerchantYear(Nullable<int> userid)
        {
            // userid here is an int, while the UserID input to
            // Payout_GetMonthYearFromMerchantCreation below is a string, so callers need a
            // different type for each.
            var useridParameter = userid.HasValue ?
                new ObjectParameter("userid", userid) :
                new ObjectParameter("userid", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("Payout_GetMerchantYear", useridParameter);
        }

        /// <summary>
        /// Same input as Payout_GetMerchantYear but a different procedure; both return
        /// Nullable&lt;int&gt; sequences.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> Payout_GetMonthYear(Nullable<int> userid)
        {
            var useridParameter = userid.HasValue ?
                new ObjectParameter("userid", userid) :
                new ObjectParameter("userid", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("Payout_GetMonthYear", useridParameter);
        }

        /// <summary>
        /// Sends the user id as a string named UserID and maps the rows to a complex result type
        /// rather than a scalar.
        /// </summary>
        public virtual ObjectResult<Payout_GetMonthYearFromMerchantCreation_Result> Payout_GetMonthYearFromMerchantCreation(string userID)
        {
            var userIDParameter = userID != null ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Payout_GetMonthYearFromMerchantCreation_Result>("Payout_GetMonthYearFromMerchantCreation", userIDParameter);
        }

        /// <summary>
        /// The four methods from here take one mId and return their own result type each; they do
        /// not depend on each other and can be called in any order, as long as each result is
        /// consumed before the next call.
        /// </summary>
        public virtual ObjectResult<Payout_GetOptblueBundledElvibexDetails_Result> Payout_GetOptblueBundledElvibexDetails(string mId)
        {
            var mIdParameter = mId != null ?
                new ObjectParameter("mId", mId) :
                new ObjectParameter("mId", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Payout_GetOptblueBundledElvibexDetails_Result>("Payout_GetOptblueBundledElvibexDetails", mIdParameter);
        }

        public virtual ObjectResult<Payout_GetOptblueErrElvibexDetails_Result> Payout_GetOptblueErrElvibexDetails(string mId)
        {
            var mIdParameter = mId != null ?
                new ObjectParameter("mId", mId) :
                new ObjectParameter("mId", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Payout_GetOptblueErrElvibexDetails_Result>("Payout_GetOptblueErrElvibexDetails", mIdParameter);
        }

        public virtual ObjectResult<Payout_GetOptblueKeyedVsSwipedElvibexDetails_Result> Payout_GetOptblueKeyedVsSwipedElvibexDetails(string mId)
        {
            var mIdParameter = mId != null ?
                new ObjectParameter("mId", mId) :
                new ObjectParameter("mId", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Payout_GetOptblueKeyedVsSwipedElvibexDetails_Result>("Payout_GetOptblueKeyedVsSwipedElvibexDetails", mIdParameter);
        }

        public virtual ObjectResult<Payout_GetOptbluetTieredElvibexDetails_Result> Payout_GetOptbluetTieredElvibexDetails(string mId)
        {
            var mIdParameter = mId != null ?
                new ObjectParameter("mId", mId) :
                new ObjectParameter("mId", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Payout_GetOptbluetTieredElvibexDetails_Result>("Payout_GetOptbluetTieredElvibexDetails", mIdParameter);
        }

        /// <summary>
        /// Takes an industry type name instead of an id, so callers may first need the name from a
        /// lookup such as Payout_GetIndustryTypeName.
        /// </summary>
        public virtual ObjectResult<Payout_GetQualAmountForERR_Result> Payout_GetQualAmountForERR(string industryTypeName)
        {
            var industryTypeNameParameter = industryTypeName != null ?
                new ObjectParameter("industryTypeName", industryTypeName) :
                new ObjectParameter("industryTypeName", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Payout_GetQualAmountForERR_Result>("Payout_GetQualAmountForERR", industryTypeNameParameter);
        }

        /// <summary>
        /// Every method in this class is virtual, so a derived class, for example a test double,
        /// can override it and return fixed results without a database.
        /// </summary>
        public virtual ObjectResult<Payout_GetQualNonQualMidQualByIndustryType_Result> Payout_GetQualNonQualMidQualByIndustryType(string industryType)
        {
            var industryTypeParameter = industryType != null ?
                new ObjectParameter("IndustryType", industryType) :
                new ObjectParameter("IndustryType", typeof(string));
    
            // The same IndustryType parameter pattern as the other industry lookups; the rows map
            // to Payout_GetQualNonQualMidQualByIndustryType_Result.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Payout_GetQualNonQualMidQualByIndustryType_Result>("Payout_GetQualNonQualMidQualByIndustryType", industryTypeParameter);
        }
    }
}
