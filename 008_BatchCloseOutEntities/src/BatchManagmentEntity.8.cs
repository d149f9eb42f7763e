/*
 * Calls one database stored procedure through the entity context. The method takes a merchant
 * identifier and a long list of setting values, each paired with a threshold, and forwards them
 * all as named parameters. Every string argument goes through the same null check to become an
 * ObjectParameter, so a null is sent as a typed, valueless string parameter and is not dropped.
 * The caller-supplied pV_Id parameter is passed through unchanged ahead of the 85 parameters built
 * here. The method returns the integer that the Entity Framework function call reports, and keeps
 * no state between calls.
 */
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;

namespace BatchCloseOut.Entities
{
    public partial class BatchManagmentEntity : DbContext
    {
        /// <summary>
        /// Takes 85 strings in total: merchantId, then 42 pairs, each pair being a setting value
        /// followed by its Threshold value. All arrive as text, and nothing here parses, trims or
        /// range-checks them, so a threshold such as "abc" or "-5" reaches the procedure exactly as
        /// given. pV_Id is the only argument the caller must build as an ObjectParameter itself, so
        /// the caller keeps a reference and can read its Value after the call. The method is
        /// virtual, so a derived context or test double can replace it without a database.
        /// </summary>
        public virtual int Sp_InsertParameters(ObjectParameter pV_Id, string merchantId, string bustOutZeroBatch, string bustOutZeroBatchThreshold, string excessiveForeignCardTransactionsDaily, string excessiveForeignCardTransactionsDailyThreshold, string excessiveForeignCardTransactionsMTD, string excessiveForeignCardTransactionsMTDThreshold, string excessiveIncreaseProcessingVolumeDaily, string excessiveIncreaseProcessingVolumeDailyThreshold, string excessiveIncreaseProcessingVolumeMTD, string excessiveIncreaseProcessingVolumeMTDThreshold, string excessiveIncreaseInAverageTicket, string excessiveIncreaseInAverageTicketThreshold, string excessiveKeyedTransactionsMTD, string excessiveKeyedTransactionsMTDThreshold, string excessiveKeyedTransactionsDaily, string excessiveKeyedTransactionsDailyThreshold, string largeSingleTransaction, string largeSingleTransactionThreshold, string negativeBatch, string negativeBatchThreshold, string duplicateCardTransactionsDaily, string duplicateCardTransactionsDailyThreshold, string duplicateCardTransactionsMTD, string duplicateCardTransactionsMTDThreshold, string duplicateDollarTransactionsDaily, string duplicateDollarTransactionsDailyThreshold, string duplicateSimilarCardTransactionsDaily, string duplicateSimilarCardTransactionsDailyThreshold, string duplicateSimilarCardTransactionsMTD, string duplicateSimilarCardTransactionsMTDThreshold, string creaditRatioIncrease, string creaditRatioIncreaseThreshold, string creaditExceesAverageTicket, string creaditExceesAverageTicketThreshold, string excessiveCreditTransaction, string excessiveCreditTransactionThreshold, string partialMatchCreditsDaily, string partialMatchCreditsDailyThreshold, string partialMatchCreditsMTD, string partialMatchCreditsMTDThreshold, string unmatchedCreditsDaily, string unmatchedCreditsDailyThreshold, string unmatchedCreditsMTD, string unmatchedCreditsMTDThreshold, string highAverageTicketVsContractAverageTicket, string highAverageTicketVsContractAverageTicketThreshold, string highProcessedVolumeMTDVsContractVolumeMontholy, string highProcessedVolumeMTDVsContractVolumeMontholyThreshold, string highprocessedVolumeYTDVsContractVolumeYearly, string highprocessedVolumeYTDVsContractVolumeYearlyThreshold, string cBExcessiveChargeBackTransaction, string cBExcessiveChargeBackTransactionThreshold, string cBExcessiveChargeBacksMTD, string cBExcessiveChargeBacksMTDThreshold, string cBExcessiveChargeBacksWeekly, string cBExcessiveChargeBacksWeeklyThreshold, string cBInactiveMerchantChargeBacks, string cBInactiveMerchantChargeBacksThreshold, string rTExcessiveRetrievalRequestTransaction, string rTExcessiveRetrievalRequestTransactionThreshold, string rTExcessiveRetrievalRequestsMTD, string rTExcessiveRetrievalRequestsMTDThreshold, string rTExcessiveRetrievalRequestsWeekly, string rTExcessiveRetrievalRequestsWeeklyThreshold, string rTInactiveMerchantRetrivalRequests, string rTInactiveMerchantRetrivalRequestsThreshold, string declineInProcessingVolumesMonthly, string declineInProcessingVolumesMonthlyThreshold, string merchantMigration, string merchantMigrationThreshold, string noMerchantDepositWithin60daysOfAccountActivation, string noMerchantDepositWithin60daysOfAccountActivationThreshold, string excessiveDeclinedAuthorizationsSingleCardMTD, string excessiveDeclinedAuthorizationsSingleCardMTDThreshold, string excessiveDeclinedAuthorizationsMTD, string excessiveDeclinedAuthorizationsMTDThreshold, string excessiveIncreaseInAuthorizationsDaily, string excessiveIncreaseInAuthorizationsDailyThreshold, string excessiveNumberOfAuthorizationsDaily, string excessiveNumberOfAuthorizationsDailyThreshold, string excessiveRepeatedAuthorizationRequestsDaily, string excessiveRepeatedAuthorizationRequestsDailyThreshold, string excessiveIncreaseInDepositFrequency, string excessiveIncreaseInDepositFrequencyThreshold)
        {
            // This is the pattern used for every argument. A non-null string becomes a parameter
            // carrying that value. A null becomes a parameter created with only the string type,
            // because the value overload takes its type from the value itself and a null has none.
            // A null merchantId is not rejected; it is sent as a database null like any setting.
            // An empty string is not null, so "" is sent as an empty string and not as a null.
            var merchantIdParameter = merchantId != null ?
                new ObjectParameter("MerchantId", merchantId) :
                new ObjectParameter("MerchantId", typeof(string));

            // From here the string arguments run in 42 pairs, a setting followed by its Threshold,
            // ending with excessiveIncreaseInDepositFrequencyThreshold. The name passed to
            // ObjectParameter is what ties the value to the procedure's parameter. The C# local
            // can be renamed freely, but this string must match the name the model declares for
            // Sp_InsertParameters, spelled exactly as it is.
            var bustOutZeroBatchParameter = bustOutZeroBatch != null ?
                new ObjectParameter("BustOutZeroBatch", bustOutZeroBatch) :
                new ObjectParameter("BustOutZeroBatch", typeof(string));

            // Worked case for one pair: bustOutZeroBatch = "1" with bustOutZeroBatchThreshold =
            // null gives BustOutZeroBatch carrying "1" and BustOutZeroBatchThreshold typed as
            // string with no value. The two halves of a pair are checked separately, so one can be
            // null while the other is set.
            var bustOutZeroBatchThresholdParameter = bustOutZeroBatchThreshold != null ?
                new ObjectParameter("BustOutZeroBatchThreshold", bustOutZeroBatchThreshold) :
                new ObjectParameter("BustOutZeroBatchThreshold", typeof(string));

            // Throughout the method, each name string is the argument name with its first letter
            // upper-cased. For example, excessiveForeignCardTransactionsDaily becomes
            // ExcessiveForeignCardTransactionsDaily. Keeping that rule when adding a pair makes a
            // mismatch easy to spot against the signature.
            var excessiveForeignCardTransactionsDailyParameter = excessiveForeignCardTransactionsDaily != null ?
                new ObjectParameter("ExcessiveForeignCardTransactionsDaily", excessiveForeignCardTransactionsDaily) :
                new ObjectParameter("ExcessiveForeignCardTransactionsDaily", typeof(string));

            // Each parameter object is a local created for this call alone and handed to the
            // single ExecuteFunction call at the end. Values from one invocation therefore cannot
            // carry into the next through these objects.
            var excessiveForeignCardTransactionsDailyThresholdParameter = excessiveForeignCardTransactionsDailyThreshold != null ?
                new ObjectParameter("ExcessiveForeignCardTransactionsDailyThreshold", excessiveForeignCardTransactionsDailyThreshold) :
                new ObjectParameter("ExcessiveForeignCardTransactionsDailyThreshold", typeof(string));

            // The Daily and MTD variants are independent parameters with independent thresholds.
            // Nothing here fills a missing MTD value from the Daily one, so a caller that sets
            // only the Daily pair sends the MTD pair as database nulls.
            var excessiveForeignCardTransactionsMTDParameter = excessiveForeignCardTransactionsMTD != null ?
                new ObjectParameter("ExcessiveForeignCardTransactionsMTD", excessiveForeignCardTransactionsMTD) :
                new ObjectParameter("ExcessiveForeignCardTransactionsMTD", typeof(string));

            var excessiveForeignCardTransactionsMTDThresholdParameter = excessiveForeignCardTransactionsMTDThreshold != null ?
                new ObjectParameter("ExcessiveForeignCardTransactionsMTDThreshold", excessiveForeignCardTransactionsMTDThreshold) :
                new ObjectParameter("ExcessiveForeignCardTransactionsMTDThreshold", typeof(string));

            // All 85 value arguments are plain strings, so the compiler cannot catch two of them
            // passed in swapped positions. A call that exchanges the Daily and MTD processing
            // volume values compiles and sends each under the other's name. Named arguments at the
            // call site avoid this.
            var excessiveIncreaseProcessingVolumeDailyParameter = excessiveIncreaseProcessingVolumeDaily != null ?
                new ObjectParameter("ExcessiveIncreaseProcessingVolumeDaily", excessiveIncreaseProcessingVolumeDaily) :
                new ObjectParameter("ExcessiveIncreaseProcessingVolumeDaily", typeof(string));

            // A threshold is neither derived from nor compared with its setting here. Passing
            // excessiveIncreaseProcessingVolumeDaily = "0" with a threshold of "250" sends both
            // exactly, with no check that they fit together.
            var excessiveIncreaseProcessingVolumeDailyThresholdParameter = excessiveIncreaseProcessingVolumeDailyThreshold != null ?
                new ObjectParameter("ExcessiveIncreaseProcessingVolumeDailyThreshold", excessiveIncreaseProcessingVolumeDailyThreshold) :
                new ObjectParameter("ExcessiveIncreaseProcessingVolumeDailyThreshold", typeof(string));

            // This MTD setting is the 9th string after merchantId and sits at position 11 in the
            // ExecuteFunction list, counting pV_Id as position 1. In general, pair k occupies
            // positions 2k+1 and 2k+2.
            var excessiveIncreaseProcessingVolumeMTDParameter = excessiveIncreaseProcessingVolumeMTD != null ?
                new ObjectParameter("ExcessiveIncreaseProcessingVolumeMTD", excessiveIncreaseProcessingVolumeMTD) :
                new ObjectParameter("ExcessiveIncreaseProcessingVolumeMTD", typeof(string));

            var excessiveIncreaseProcessingVolumeMTDThresholdParameter = excessiveIncreaseProcessingVolumeMTDThreshold != null ?
                new ObjectParameter("ExcessiveIncreaseProcessingVolumeMTDThreshold", excessiveIncreaseProcessingVolumeMTDThreshold) :
                new ObjectParameter("ExcessiveIncreaseProcessingVolumeMTDThreshold", typeof(string));

            // Unlike the pairs around it, this setting has no Daily or MTD variant; it is a single
            // pair.
            var excessiveIncreaseInAverageTicketParameter = excessiveIncreaseInAverageTicket != null ?
                new ObjectParameter("ExcessiveIncreaseInAverageTicket", excessiveIncreaseInAverageTicket) :
                new ObjectParameter("ExcessiveIncreaseInAverageTicket", typeof(string));

            var excessiveIncreaseInAverageTicketThresholdParameter = excessiveIncreaseInAverageTicketThreshold != null ?
                new ObjectParameter("ExcessiveIncreaseInAverageTicketThreshold", excessiveIncreaseInAverageTicketThreshold) :
                new ObjectParameter("ExcessiveIncreaseInAverageTicketThreshold", typeof(string));

            // Here the order flips: the keyed transactions MTD pair comes before the Daily pair in
            // the signature, while the foreign card and processing volume groups above list Daily
            // first. Positional callers must follow this signature order and not assume Daily
            // always leads.
            var excessiveKeyedTransactionsMTDParameter = excessiveKeyedTransactionsMTD != null ?
                new ObjectParameter("ExcessiveKeyedTransactionsMTD", excessiveKeyedTransactionsMTD) :
                new ObjectParameter("ExcessiveKeyedTransactionsMTD", typeof(string));

            var excessiveKeyedTransactionsMTDThresholdParameter = excessiveKeyedTransactionsMTDThreshold != null ?
                new ObjectParameter("ExcessiveKeyedTransactionsMTDThreshold", excessiveKeyedTransactionsMTDThreshold) :
                new ObjectParameter("ExcessiveKeyedTransactionsMTDThreshold", typeof(string));

            // The final ExecuteFunction list mirrors the signature order throughout, including
            // this flip, so the keyed MTD parameters also precede these Daily ones there. Any
            // reordering should change both places together.
            var excessiveKeyedTransactionsDailyParameter = excessiveKeyedTransactionsDaily != null ?
                new ObjectParameter("ExcessiveKeyedTransactionsDaily", excessiveKeyedTransactionsDaily) :
                new ObjectParameter("ExcessiveKeyedTransactionsDaily", typeof(string));

            var excessiveKeyedTransactionsDailyThresholdParameter = excessiveKeyedTransactionsDailyThreshold != null ?
                new ObjectParameter("ExcessiveKeyedTransactionsDailyThreshold", excessiveKeyedTransactionsDailyThreshold) :
                new ObjectParameter("ExcessiveKeyedTransactionsDailyThreshold", typeof(string));

            // This method never converts threshold text to a number, so "5000" and "5000.00" are
            // sent as two different strings.
            var largeSingleTransactionParameter = largeSingleTransaction != null ?
                new ObjectParameter("LargeSingleTransaction", largeSingleTransaction) :
                new ObjectParameter("LargeSingleTransaction", typeof(string));

            var largeSingleTransactionThresholdParameter = largeSingleTransactionThreshold != null ?
                new ObjectParameter("LargeSingleTransactionThreshold", largeSingleTransactionThreshold) :
                new ObjectParameter("LargeSingleTransactionThreshold", typeof(string));

            // Settings and thresholds are treated alike: both are free-form strings. This method
            // enforces no pairing rule, such as requiring a threshold whenever its setting is
            // present.
            var negativeBatchParameter = negativeBatch != null ?
                new ObjectParameter("NegativeBatch", negativeBatch) :
                new ObjectParameter("NegativeBatch", typeof(string));

            var negativeBatchThresholdParameter = negativeBatchThreshold != null ?
                new ObjectParameter("NegativeBatchThreshold", negativeBatchThreshold) :
                new ObjectParameter("NegativeBatchThreshold", typeof(string));

            // This is pair 11 of 42. The duplicate card group lists Daily then MTD, the same order
            // used in the final call.
            var duplicateCardTransactionsDailyParameter = duplicateCardTransactionsDaily != null ?
                new ObjectParameter("DuplicateCardTransactionsDaily", duplicateCardTransactionsDaily) :
                new ObjectParameter("DuplicateCardTransactionsDaily", typeof(string));

            var duplicateCardTransactionsDailyThresholdParameter = duplicateCardTransactionsDailyThreshold != null ?
                new ObjectParameter("DuplicateCardTransactionsDailyThreshold", duplicateCardTransactionsDailyThreshold) :
                new ObjectParameter("DuplicateCardTransactionsDailyThreshold", typeof(string));

            // If a caller passes the same string instance for several arguments, each still gets
            // its own ObjectParameter under its own name, so the repeated value is sent once per
            // name.
            var duplicateCardTransactionsMTDParameter = duplicateCardTransactionsMTD != null ?
                new ObjectParameter("DuplicateCardTransactionsMTD", duplicateCardTransactionsMTD) :
                new ObjectParameter("DuplicateCardTransactionsMTD", typeof(string));

            var duplicateCardTransactionsMTDThresholdParameter = duplicateCardTransactionsMTDThreshold != null ?
                new ObjectParameter("DuplicateCardTransactionsMTDThreshold", duplicateCardTransactionsMTDThreshold) :
                new ObjectParameter("DuplicateCardTransactionsMTDThreshold", typeof(string));

            // This Daily pair has no MTD counterpart in the signature, unlike the duplicate card
            // and duplicate similar card groups on either side.
            var duplicateDollarTransactionsDailyParameter = duplicateDollarTransactionsDaily != null ?
                new ObjectParameter("DuplicateDollarTransactionsDaily", duplicateDollarTransactionsDaily) :
                new ObjectParameter("DuplicateDollarTransactionsDaily", typeof(string));

            var duplicateDollarTransactionsDailyThresholdParameter = duplicateDollarTransactionsDailyThreshold != null ?
                new ObjectParameter("DuplicateDollarTransactionsDailyThreshold", duplicateDollarTransactionsDailyThreshold) :
                new ObjectParameter("DuplicateDollarTransactionsDailyThreshold", typeof(string));

            // The duplicate similar card group again uses Daily then MTD, as pairs 14 and 15.
            var duplicateSimilarCardTransactionsDailyParameter = duplicateSimilarCardTransactionsDaily != null ?
                new ObjectParameter("DuplicateSimilarCardTransactionsDaily", duplicateSimilarCardTransactionsDaily) :
                new ObjectParameter("DuplicateSimilarCardTransactionsDaily", typeof(string));

            var duplicateSimilarCardTransactionsDailyThresholdParameter = duplicateSimilarCardTransactionsDailyThreshold != null ?
                new ObjectParameter("DuplicateSimilarCardTransactionsDailyThreshold", duplicateSimilarCardTransactionsDailyThreshold) :
                new ObjectParameter("DuplicateSimilarCardTransactionsDailyThreshold", typeof(string));

            var duplicateSimilarCardTransactionsMTDParameter = duplicateSimilarCardTransactionsMTD != null ?
                new ObjectParameter("DuplicateSimilarCardTransactionsMTD", duplicateSimilarCardTransactionsMTD) :
                new ObjectParameter("DuplicateSimilarCardTransactionsMTD", typeof(string));

            var duplicateSimilarCardTransactionsMTDThresholdParameter = duplicateSimilarCardTransactionsMTDThreshold != null ?
                new ObjectParameter("DuplicateSimilarCardTransactionsMTDThreshold", duplicateSimilarCardTransactionsMTDThreshold) :
                new ObjectParameter("DuplicateSimilarCardTransactionsMTDThreshold", typeof(string));

            // Name strings such as CreaditRatioIncrease and CreaditExceesAverageTicket must stay
            // exactly as they are unless the model's parameter names change with them. The string
            // here and the model's name have to move together.
            var creaditRatioIncreaseParameter = creaditRatioIncrease != null ?
                new ObjectParameter("CreaditRatioIncrease", creaditRatioIncrease) :
                new ObjectParameter("CreaditRatioIncrease", typeof(string));

            var creaditRatioIncreaseThresholdParameter = creaditRatioIncreaseThreshold != null ?
                new ObjectParameter("CreaditRatioIncreaseThreshold", creaditRatioIncreaseThreshold) :
                new ObjectParameter("CreaditRatioIncreaseThreshold", typeof(string));

            var creaditExceesAverageTicketParameter = creaditExceesAverageTicket != null ?
                new ObjectParameter("CreaditExceesAverageTicket", creaditExceesAverageTicket) :
                new ObjectParameter("CreaditExceesAverageTicket", typeof(string));

            var creaditExceesAverageTicketThresholdParameter = creaditExceesAverageTicketThreshold != null ?
                new ObjectParameter("CreaditExceesAverageTicketThreshold", creaditExceesAverageTicketThreshold) :
                new ObjectParameter("CreaditExceesAverageTicketThreshold", typeof(string));

            var excessiveCreditTransactionParameter = excessiveCreditTransaction != null ?
                new ObjectParameter("ExcessiveCreditTransaction", excessiveCreditTransaction) :
                new ObjectParameter("ExcessiveCreditTransaction", typeof(string));

            var excessiveCreditTransactionThresholdParameter = excessiveCreditTransactionThreshold != null ?
                new ObjectParameter("ExcessiveCreditTransactionThreshold", excessiveCreditTransactionThreshold) :
                new ObjectParameter("ExcessiveCreditTransactionThreshold", typeof(string));

            // The partial match and unmatched credit groups each carry a Daily pair followed by an
            // MTD pair, four pairs in all, numbers 19 to 22.
            var partialMatchCreditsDailyParameter = partialMatchCreditsDaily != null ?
                new ObjectParameter("PartialMatchCreditsDaily", partialMatchCreditsDaily) :
                new ObjectParameter("PartialMatchCreditsDaily", typeof(string));

            var partialMatchCreditsDailyThresholdParameter = partialMatchCreditsDailyThreshold != null ?
                new ObjectParameter("PartialMatchCreditsDailyThreshold", partialMatchCreditsDailyThreshold) :
                new ObjectParameter("PartialMatchCreditsDailyThreshold", typeof(string));

            var partialMatchCreditsMTDParameter = partialMatchCreditsMTD != null ?
                new ObjectParameter("PartialMatchCreditsMTD", partialMatchCreditsMTD) :
                new ObjectParameter("PartialMatchCreditsMTD", typeof(string));

            var partialMatchCreditsMTDThresholdParameter = partialMatchCreditsMTDThreshold != null ?
                new ObjectParameter("PartialMatchCreditsMTDThreshold", partialMatchCreditsMTDThreshold) :
                new ObjectParameter("PartialMatchCreditsMTDThreshold", typeof(string));

            var unmatchedCreditsDailyParameter = unmatchedCreditsDaily != null ?
                new ObjectParameter("UnmatchedCreditsDaily", unmatchedCreditsDaily) :
                new ObjectParameter("UnmatchedCreditsDaily", typeof(string));

            var unmatchedCreditsDailyThresholdParameter = unmatchedCreditsDailyThreshold != null ?
                new ObjectParameter("UnmatchedCreditsDailyThreshold", unmatchedCreditsDailyThreshold) :
                new ObjectParameter("UnmatchedCreditsDailyThreshold", typeof(string));

            var unmatchedCreditsMTDParameter = unmatchedCreditsMTD != null ?
                new ObjectParameter("UnmatchedCreditsMTD", unmatchedCreditsMTD) :
                new ObjectParameter("UnmatchedCreditsMTD", typeof(string));

            var unmatchedCreditsMTDThresholdParameter = unmatchedCreditsMTDThreshold != null ?
                new ObjectParameter("UnmatchedCreditsMTDThreshold", unmatchedCreditsMTDThreshold) :
                new ObjectParameter("UnmatchedCreditsMTDThreshold", typeof(string));

            // The contract comparison pairs that start here are sent like every other pair. This
            // method looks up no contract figures itself; it only forwards the caller's strings.
            var highAverageTicketVsContractAverageTicketParameter = highAverageTicketVsContractAverageTicket != null ?
                new ObjectParameter("HighAverageTicketVsContractAverageTicket", highAverageTicketVsContractAverageTicket) :
                new ObjectParameter("HighAverageTicketVsContractAverageTicket", typeof(string));

            var highAverageTicketVsContractAverageTicketThresholdParameter = highAverageTicketVsContractAverageTicketThreshold != null ?
                new ObjectParameter("HighAverageTicketVsContractAverageTicketThreshold", highAverageTicketVsContractAverageTicketThreshold) :
                new ObjectParameter("HighAverageTicketVsContractAverageTicketThreshold", typeof(string));

            var highProcessedVolumeMTDVsContractVolumeMontholyParameter = highProcessedVolumeMTDVsContractVolumeMontholy != null ?
                new ObjectParameter("HighProcessedVolumeMTDVsContractVolumeMontholy", highProcessedVolumeMTDVsContractVolumeMontholy) :
                new ObjectParameter("HighProcessedVolumeMTDVsContractVolumeMontholy", typeof(string));

            var highProcessedVolumeMTDVsContractVolumeMontholyThresholdParameter = highProcessedVolumeMTDVsContractVolumeMontholyThreshold != null ?
                new ObjectParameter("HighProcessedVolumeMTDVsContractVolumeMontholyThreshold", highProcessedVolumeMTDVsContractVolumeMontholyThreshold) :
                new ObjectParameter("HighProcessedVolumeMTDVsContractVolumeMontholyThreshold", typeof(string));

            // Note the lower-case p: HighprocessedVolumeYTDVsContractVolumeYearly differs in case
            // from the MTD name above. The string must match the model's name as it stands, not a
            // retyped form of it.
            var highprocessedVolumeYTDVsContractVolumeYearlyParameter = highprocessedVolumeYTDVsContractVolumeYearly != null ?
                new ObjectParameter("HighprocessedVolumeYTDVsContractVolumeYearly", highprocessedVolumeYTDVsContractVolumeYearly) :
                new ObjectParameter("HighprocessedVolumeYTDVsContractVolumeYearly", typeof(string));

            var highprocessedVolumeYTDVsContractVolumeYearlyThresholdParameter = highprocessedVolumeYTDVsContractVolumeYearlyThreshold != null ?
                new ObjectParameter("HighprocessedVolumeYTDVsContractVolumeYearlyThreshold", highprocessedVolumeYTDVsContractVolumeYearlyThreshold) :
                new ObjectParameter("HighprocessedVolumeYTDVsContractVolumeYearlyThreshold", typeof(string));

            // The CB group has three period forms (Transaction, MTD and Weekly), followed by the
            // CBInactiveMerchantChargeBacks pair. That makes four pairs, at positions 53 to 60 in
            // the final call.
            var cBExcessiveChargeBackTransactionParameter = cBExcessiveChargeBackTransaction != null ?
                new ObjectParameter("CBExcessiveChargeBackTransaction", cBExcessiveChargeBackTransaction) :
                new ObjectParameter("CBExcessiveChargeBackTransaction", typeof(string));

            var cBExcessiveChargeBackTransactionThresholdParameter = cBExcessiveChargeBackTransactionThreshold != null ?
                new ObjectParameter("CBExcessiveChargeBackTransactionThreshold", cBExcessiveChargeBackTransactionThreshold) :
                new ObjectParameter("CBExcessiveChargeBackTransactionThreshold", typeof(string));

            // A null for this MTD value does not fall back to the Transaction or Weekly CB values;
            // each period pair is sent on its own.
            var cBExcessiveChargeBacksMTDParameter = cBExcessiveChargeBacksMTD != null ?
                new ObjectParameter("CBExcessiveChargeBacksMTD", cBExcessiveChargeBacksMTD) :
                new ObjectParameter("CBExcessiveChargeBacksMTD", typeof(string));

            var cBExcessiveChargeBacksMTDThresholdParameter = cBExcessiveChargeBacksMTDThreshold != null ?
                new ObjectParameter("CBExcessiveChargeBacksMTDThreshold", cBExcessiveChargeBacksMTDThreshold) :
                new ObjectParameter("CBExcessiveChargeBacksMTDThreshold", typeof(string));

            var cBExcessiveChargeBacksWeeklyParameter = cBExcessiveChargeBacksWeekly != null ?
                new ObjectParameter("CBExcessiveChargeBacksWeekly", cBExcessiveChargeBacksWeekly) :
                new ObjectParameter("CBExcessiveChargeBacksWeekly", typeof(string));

            var cBExcessiveChargeBacksWeeklyThresholdParameter = cBExcessiveChargeBacksWeeklyThreshold != null ?
                new ObjectParameter("CBExcessiveChargeBacksWeeklyThreshold", cBExcessiveChargeBacksWeeklyThreshold) :
                new ObjectParameter("CBExcessiveChargeBacksWeeklyThreshold", typeof(string));

            var cBInactiveMerchantChargeBacksParameter = cBInactiveMerchantChargeBacks != null ?
                new ObjectParameter("CBInactiveMerchantChargeBacks", cBInactiveMerchantChargeBacks) :
                new ObjectParameter("CBInactiveMerchantChargeBacks", typeof(string));

            var cBInactiveMerchantChargeBacksThresholdParameter = cBInactiveMerchantChargeBacksThreshold != null ?
                new ObjectParameter("CBInactiveMerchantChargeBacksThreshold", cBInactiveMerchantChargeBacksThreshold) :
                new ObjectParameter("CBInactiveMerchantChargeBacksThreshold", typeof(string));

            // The RT group mirrors the CB group's four-pair layout in the same order (Transaction,
            // MTD, Weekly, then the inactive merchant pair), at positions 61 to 68.
            var rTExcessiveRetrievalRequestTransactionParameter = rTExcessiveRetrievalRequestTransaction != null ?
                new ObjectParameter("RTExcessiveRetrievalRequestTransaction", rTExcessiveRetrievalRequestTransaction) :
                new ObjectParameter("RTExcessiveRetrievalRequestTransaction", typeof(string));

            var rTExcessiveRetrievalRequestTransactionThresholdParameter = rTExcessiveRetrievalRequestTransactionThreshold != null ?
                new ObjectParameter("RTExcessiveRetrievalRequestTransactionThreshold", rTExcessiveRetrievalRequestTransactionThreshold) :
                new ObjectParameter("RTExcessiveRetrievalRequestTransactionThreshold", typeof(string));

            var rTExcessiveRetrievalRequestsMTDParameter = rTExcessiveRetrievalRequestsMTD != null ?
                new ObjectParameter("RTExcessiveRetrievalRequestsMTD", rTExcessiveRetrievalRequestsMTD) :
                new ObjectParameter("RTExcessiveRetrievalRequestsMTD", typeof(string));

            var rTExcessiveRetrievalRequestsMTDThresholdParameter = rTExcessiveRetrievalRequestsMTDThreshold != null ?
                new ObjectParameter("RTExcessiveRetrievalRequestsMTDThreshold", rTExcessiveRetrievalRequestsMTDThreshold) :
                new ObjectParameter("RTExcessiveRetrievalRequestsMTDThreshold", typeof(string));

            var rTExcessiveRetrievalRequestsWeeklyParameter = rTExcessiveRetrievalRequestsWeekly != null ?
                new ObjectParameter("RTExcessiveRetrievalRequestsWeekly", rTExcessiveRetrievalRequestsWeekly) :
                new ObjectParameter("RTExcessiveRetrievalRequestsWeekly", typeof(string));

            var rTExcessiveRetrievalRequestsWeeklyThresholdParameter = rTExcessiveRetrievalRequestsWeeklyThreshold != null ?
                new ObjectParameter("RTExcessiveRetrievalRequestsWeeklyThreshold", rTExcessiveRetrievalRequestsWeeklyThreshold) :
                new ObjectParameter("RTExcessiveRetrievalRequestsWeeklyThreshold", typeof(string));

            // RTInactiveMerchantRetrivalRequests is spelled as its argument is, while the RT
            // Transaction, MTD and Weekly names above use Retrieval. A text search for one
            // spelling will not find all four RT pairs.
            var rTInactiveMerchantRetrivalRequestsParameter = rTInactiveMerchantRetrivalRequests != null ?
                new ObjectParameter("RTInactiveMerchantRetrivalRequests", rTInactiveMerchantRetrivalRequests) :
                new ObjectParameter("RTInactiveMerchantRetrivalRequests", typeof(string));

            var rTInactiveMerchantRetrivalRequestsThresholdParameter = rTInactiveMerchantRetrivalRequestsThreshold != null ?
                new ObjectParameter("RTInactiveMerchantRetrivalRequestsThreshold", rTInactiveMerchantRetrivalRequestsThreshold) :
                new ObjectParameter("RTInactiveMerchantRetrivalRequestsThreshold", typeof(string));

            // The Monthly suffix here and MTD elsewhere give different parameter names. The method
            // treats both the same way: each is one pair of strings.
            var declineInProcessingVolumesMonthlyParameter = declineInProcessingVolumesMonthly != null ?
                new ObjectParameter("DeclineInProcessingVolumesMonthly", declineInProcessingVolumesMonthly) :
                new ObjectParameter("DeclineInProcessingVolumesMonthly", typeof(string));

            var declineInProcessingVolumesMonthlyThresholdParameter = declineInProcessingVolumesMonthlyThreshold != null ?
                new ObjectParameter("DeclineInProcessingVolumesMonthlyThreshold", declineInProcessingVolumesMonthlyThreshold) :
                new ObjectParameter("DeclineInProcessingVolumesMonthlyThreshold", typeof(string));

            // MerchantMigration and its threshold form a single pair with no period suffix. As
            // with every argument, a null here reaches the procedure as a typed string null and is
            // not left out of the call.
            var merchantMigrationParameter = merchantMigration != null ?
                new ObjectParameter("MerchantMigration", merchantMigration) :
                new ObjectParameter("MerchantMigration", typeof(string));

            var merchantMigrationThresholdParameter = merchantMigrationThreshold != null ?
                new ObjectParameter("MerchantMigrationThreshold", merchantMigrationThreshold) :
                new ObjectParameter("MerchantMigrationThreshold", typeof(string));

            // The digits in this name are part of the parameter name string only; nothing in this
            // method computes or checks a day count.
            var noMerchantDepositWithin60daysOfAccountActivationParameter = noMerchantDepositWithin60daysOfAccountActivation != null ?
                new ObjectParameter("NoMerchantDepositWithin60daysOfAccountActivation", noMerchantDepositWithin60daysOfAccountActivation) :
                new ObjectParameter("NoMerchantDepositWithin60daysOfAccountActivation", typeof(string));

            var noMerchantDepositWithin60daysOfAccountActivationThresholdParameter = noMerchantDepositWithin60daysOfAccountActivationThreshold != null ?
                new ObjectParameter("NoMerchantDepositWithin60daysOfAccountActivationThreshold", noMerchantDepositWithin60daysOfAccountActivationThreshold) :
                new ObjectParameter("NoMerchantDepositWithin60daysOfAccountActivationThreshold", typeof(string));

            // The declined authorization group puts the single-card MTD pair before the overall
            // MTD pair, and the final call list keeps that order.
            var excessiveDeclinedAuthorizationsSingleCardMTDParameter = excessiveDeclinedAuthorizationsSingleCardMTD != null ?
                new ObjectParameter("ExcessiveDeclinedAuthorizationsSingleCardMTD", excessiveDeclinedAuthorizationsSingleCardMTD) :
                new ObjectParameter("ExcessiveDeclinedAuthorizationsSingleCardMTD", typeof(string));

            var excessiveDeclinedAuthorizationsSingleCardMTDThresholdParameter = excessiveDeclinedAuthorizationsSingleCardMTDThreshold != null ?
                new ObjectParameter("ExcessiveDeclinedAuthorizationsSingleCardMTDThreshold", excessiveDeclinedAuthorizationsSingleCardMTDThreshold) :
                new ObjectParameter("ExcessiveDeclinedAuthorizationsSingleCardMTDThreshold", typeof(string));

            // This overall MTD pair is separate from the single-card pair above. Passing the same
            // text to both is allowed and sends it twice under different names.
            var excessiveDeclinedAuthorizationsMTDParameter = excessiveDeclinedAuthorizationsMTD != null ?
                new ObjectParameter("ExcessiveDeclinedAuthorizationsMTD", excessiveDeclinedAuthorizationsMTD) :
                new ObjectParameter("ExcessiveDeclinedAuthorizationsMTD", typeof(string));

            var excessiveDeclinedAuthorizationsMTDThresholdParameter = excessiveDeclinedAuthorizationsMTDThreshold != null ?
                new ObjectParameter("ExcessiveDeclinedAuthorizationsMTDThreshold", excessiveDeclinedAuthorizationsMTDThreshold) :
                new ObjectParameter("ExcessiveDeclinedAuthorizationsMTDThreshold", typeof(string));

            var excessiveIncreaseInAuthorizationsDailyParameter = excessiveIncreaseInAuthorizationsDaily != null ?
                new ObjectParameter("ExcessiveIncreaseInAuthorizationsDaily", excessiveIncreaseInAuthorizationsDaily) :
                new ObjectParameter("ExcessiveIncreaseInAuthorizationsDaily", typeof(string));

            var excessiveIncreaseInAuthorizationsDailyThresholdParameter = excessiveIncreaseInAuthorizationsDailyThreshold != null ?
                new ObjectParameter("ExcessiveIncreaseInAuthorizationsDailyThreshold", excessiveIncreaseInAuthorizationsDailyThreshold) :
                new ObjectParameter("ExcessiveIncreaseInAuthorizationsDailyThreshold", typeof(string));

            // Pairs 39 to 41 are all Daily authorization settings. Like the rest, they have no
            // default, so an unset one is sent as null and not as a fallback threshold.
            var excessiveNumberOfAuthorizationsDailyParameter = excessiveNumberOfAuthorizationsDaily != null ?
                new ObjectParameter("ExcessiveNumberOfAuthorizationsDaily", excessiveNumberOfAuthorizationsDaily) :
                new ObjectParameter("ExcessiveNumberOfAuthorizationsDaily", typeof(string));

            var excessiveNumberOfAuthorizationsDailyThresholdParameter = excessiveNumberOfAuthorizationsDailyThreshold != null ?
                new ObjectParameter("ExcessiveNumberOfAuthorizationsDailyThreshold", excessiveNumberOfAuthorizationsDailyThreshold) :
                new ObjectParameter("ExcessiveNumberOfAuthorizationsDailyThreshold", typeof(string));

            var excessiveRepeatedAuthorizationRequestsDailyParameter = excessiveRepeatedAuthorizationRequestsDaily != null ?
                new ObjectParameter("ExcessiveRepeatedAuthorizationRequestsDaily", excessiveRepeatedAuthorizationRequestsDaily) :
                new ObjectParameter("ExcessiveRepeatedAuthorizationRequestsDaily", typeof(string));

            var excessiveRepeatedAuthorizationRequestsDailyThresholdParameter = excessiveRepeatedAuthorizationRequestsDailyThreshold != null ?
                new ObjectParameter("ExcessiveRepeatedAuthorizationRequestsDailyThreshold", excessiveRepeatedAuthorizationRequestsDailyThreshold) :
                new ObjectParameter("ExcessiveRepeatedAuthorizationRequestsDailyThreshold", typeof(string));

            // This is the last pair, number 42; its threshold becomes the 86th and final value in
            // the ExecuteFunction call.
            var excessiveIncreaseInDepositFrequencyParameter = excessiveIncreaseInDepositFrequency != null ?
                new ObjectParameter("ExcessiveIncreaseInDepositFrequency", excessiveIncreaseInDepositFrequency) :
                new ObjectParameter("ExcessiveIncreaseInDepositFrequency", typeof(string));

            // To add a new setting, build its pair here in the same style, add both arguments to
            // the signature and add both parameters to the call below. A parameter built but left
            // out of that list is never sent.
            var excessiveIncreaseInDepositFrequencyThresholdParameter = excessiveIncreaseInDepositFrequencyThreshold != null ?
                new ObjectParameter("ExcessiveIncreaseInDepositFrequencyThreshold", excessiveIncreaseInDepositFrequencyThreshold) :
                new ObjectParameter("ExcessiveIncreaseInDepositFrequencyThreshold", typeof(string));

            // DbContext exposes its ObjectContext only through the explicitly implemented
            // IObjectContextAdapter interface, hence the cast. ExecuteFunction runs the function
            // import named Sp_InsertParameters with pV_Id first, then the 85 built parameters in
            // signature order. It returns the number of rows affected as Entity Framework reports
            // it. Any exception raised during execution propagates to the caller, since nothing
            // here catches it. After a successful call, pV_Id holds whatever the function import
            // wrote back into it.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Sp_InsertParameters", pV_Id, merchantIdParameter, bustOutZeroBatchParameter, bustOutZeroBatchThresholdParameter, excessiveForeignCardTransactionsDailyParameter, excessiveForeignCardTransactionsDailyThresholdParameter, excessiveForeignCardTransactionsMTDParameter, excessiveForeignCardTransactionsMTDThresholdParameter, excessiveIncreaseProcessingVolumeDailyParameter, excessiveIncreaseProcessingVolumeDailyThresholdParameter, excessiveIncreaseProcessingVolumeMTDParameter, excessiveIncreaseProcessingVolumeMTDThresholdParameter, excessiveIncreaseInAverageTicketParameter, excessiveIncreaseInAverageTicketThresholdParameter, excessiveKeyedTransactionsMTDParameter, excessiveKeyedTransactionsMTDThresholdParameter, excessiveKeyedTransactionsDailyParameter, excessiveKeyedTransactionsDailyThresholdParameter, largeSingleTransactionParameter, largeSingleTransactionThresholdParameter, negativeBatchParameter, negativeBatchThresholdParameter, duplicateCardTransactionsDailyParameter, duplicateCardTransactionsDailyThresholdParameter, duplicateCardTransactionsMTDParameter, duplicateCardTransactionsMTDThresholdParameter, duplicateDollarTransactionsDailyParameter, duplicateDollarTransactionsDailyThresholdParameter, duplicateSimilarCardTransactionsDailyParameter, duplicateSimilarCardTransactionsDailyThresholdParameter, duplicateSimilarCardTransactionsMTDParameter, duplicateSimilarCardTransactionsMTDThresholdParameter, creaditRatioIncreaseParameter, creaditRatioIncreaseThresholdParameter, creaditExceesAverageTicketParameter, creaditExceesAverageTicketThresholdParameter, excessiveCreditTransactionParameter, excessiveCreditTransactionThresholdParameter, partialMatchCreditsDailyParameter, partialMatchCreditsDailyThresholdParameter, partialMatchCreditsMTDParameter, partialMatchCreditsMTDThresholdParameter, unmatchedCreditsDailyParameter, unmatchedCreditsDailyThresholdParameter, unmatchedCreditsMTDParameter, unmatchedCreditsMTDThresholdParameter, highAverageTicketVsContractAverageTicketParameter, highAverageTicketVsContractAverageTicketThresholdParameter, highProcessedVolumeMTDVsContractVolumeMontholyParameter, highProcessedVolumeMTDVsContractVolumeMontholyThresholdParameter, highprocessedVolumeYTDVsContractVolumeYearlyParameter, highprocessedVolumeYTDVsContractVolumeYearlyThresholdParameter, cBExcessiveChargeBackTransactionParameter, cBExcessiveChargeBackTransactionThresholdParameter, cBExcessiveChargeBacksMTDParameter, cBExcessiveChargeBacksMTDThresholdParameter, cBExcessiveChargeBacksWeeklyParameter, cBExcessiveChargeBacksWeeklyThresholdParameter, cBInactiveMerchantChargeBacksParameter, cBInactiveMerchantChargeBacksThresholdParameter, rTExcessiveRetrievalRequestTransactionParameter, rTExcessiveRetrievalRequestTransactionThresholdParameter, rTExcessiveRetrievalRequestsMTDParameter, rTExcessiveRetrievalRequestsMTDThresholdParameter, rTExcessiveRetrievalRequestsWeeklyParameter, rTExcessiveRetrievalRequestsWeeklyThresholdParameter, rTInactiveMerchantRetrivalRequestsParameter, rTInactiveMerchantRetrivalRequestsThresholdParameter, declineInProcessingVolumesMonthlyParameter, declineInProcessingVolumesMonthlyThresholdParameter, merchantMigrationParameter, merchantMigrationThresholdParameter, noMerchantDepositWithin60daysOfAccountActivationParameter, noMerchantDepositWithin60daysOfAccountActivationThresholdParameter, excessiveDeclinedAuthorizationsSingleCardMTDParameter, excessiveDeclinedAuthorizationsSingleCardMTDThresholdParameter, excessiveDeclinedAuthorizationsMTDParameter, excessiveDeclinedAuthorizationsMTDThresholdParameter, excessiveIncreaseInAuthorizationsDailyParameter, excessiveIncreaseInAuthorizationsDailyThresholdParameter, excessiveNumberOfAuthorizationsDailyParameter, excessiveNumberOfAuthorizationsDailyThresholdParameter, excessiveRepeatedAuthorizationRequestsDailyParameter, excessiveRepeatedAuthorizationRequestsDailyThresholdParameter, excessiveIncreaseInDepositFrequencyParameter, excessiveIncreaseInDepositFrequencyThresholdParameter);
        }
    }
}
