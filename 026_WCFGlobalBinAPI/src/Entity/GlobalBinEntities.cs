/*
 * Calls the usp_CheckGlobalBinDetail stored procedure through an Entity Framework 6 context whose
 * model comes from mapping metadata, not from Code First. A caller creates the context and passes
 * a card number to usp_CheckGlobalBinDetail. It then enumerates rows that EF builds by mapping
 * result columns onto the properties of usp_CheckGlobalBinDetail_Result.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;

namespace WCFGlobalBinAPI.Entity
{
    public class GlobalBinEntities : DbContext
    {
        /// <summary>
        /// With the "name=" form, EF must find a connection string with this name in the
        /// application config. If none exists, EF throws instead of treating the text as a database
        /// name.
        /// </summary>
        public GlobalBinEntities()
            : base("name=GlobalBinEntities")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here stops EF from building a model by Code First conventions, so the model
            // must come from the metadata named in the connection string.
            throw new UnintentionalCodeFirstException();
        }

        public virtual ObjectResult<usp_CheckGlobalBinDetail_Result> usp_CheckGlobalBinDetail(string cardNumber)
        {
            // A null card number still gets a parameter typed as string, so the procedure receives
            // a database NULL instead of EF being unable to infer the parameter type.
            var cardNumberParameter = cardNumber != null ?
                new ObjectParameter("CardNumber", cardNumber) :
                new ObjectParameter("CardNumber", typeof(string));

            // Runs the function import and turns each returned row into a result object. The
            // ObjectResult reads from the open data reader and can be enumerated only once.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_CheckGlobalBinDetail_Result>("usp_CheckGlobalBinDetail", cardNumberParameter);
        }
    }


    /// <summary>
    /// Holds one row of the procedure's output. Property names must line up with the result
    /// columns, and Nullable&lt;int&gt; lets NULLs in the numeric columns come through without
    /// failing.
    /// </summary>
    public class usp_CheckGlobalBinDetail_Result
    {
        public string lowBin { get; set; }
        public string highBin { get; set; }
        public Nullable<int> binLength { get; set; }
        public Nullable<int> binDetailPAN { get; set; }
        public string issuerBankName { get; set; }
        public string countryCode { get; set; }
        public string detailCardProduct { get; set; }
        public string detailCardIndicator { get; set; }
        public Nullable<int> issuerUpdateYear { get; set; }
        public Nullable<int> issuerUpdateMonth { get; set; }
        public Nullable<int> issuerUpdateDay { get; set; }
        public string debitNetworkPinlessIndicator { get; set; }
        public string EBTState { get; set; }
        public string debitSignatureNetworkParticipant { get; set; }
        public string FSAIndicator { get; set; }
        public string PrepaidIndicator { get; set; }
        public string productID { get; set; }
        public string regulatorIndicator { get; set; }
        public string visaProductSubType { get; set; }
        public string visaLargeTicketIndicator { get; set; }
        public string accountLevelProcessingIndicator { get; set; }
        public string accountFundSource { get; set; }
        public string cardClass { get; set; }
        public string PANLengthMin { get; set; }
        public string PANLengthMax { get; set; }
        public string tokenInd { get; set; }
        public string IssuingNetwork { get; set; }
        public string cardholderBillingCurrency { get; set; }
        public string moneySendIndicator { get; set; }
        public string originalCreditMoneyTransferIndicator { get; set; }
        public string originalCreditOnlineGamblingIn { get; set; }
        public string fastFunds { get; set; }
        public string originalCreditTransactionIndicator { get; set; }
    }
}
