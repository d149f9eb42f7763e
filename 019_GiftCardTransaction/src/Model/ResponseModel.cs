using System.Collections.Generic;

namespace GiftCardTransaction.Model
{
    /// <summary>
    /// Gift card report for external and tap merchants: counts and totals per load and redeem
    /// source, and the rows of each.
    /// </summary>
    public class ResponseModel
    {
        public int LoadInStoreCreditCount { get; set; }
        public int LoadInStoreRefundCount { get; set; }
        public int LoadPromotionalCount { get; set; }
        public int RedeemInStoreCreditCount { get; set; }
        public int RedeemInStoreRefundCount { get; set; }
        public int RedeemPromotionalCount { get; set; }
        public double LoadInStoreCredit { get; set; }
        public double LoadInStoreRefund { get; set; }
        public double LoadPromotional { get; set; }
        public double RedeemInStoreCredit { get; set; }
        public double RedeemInStoreRefund { get; set; }
        public double RedeemPromotional { get; set; }
        public List<LoadInStore> objLoadInStore { get; set; }
        public List<LoadInRefund> objLoadInRefund { get; set; }
        public List<LoadInPromo> objLoadInPromo { get; set; }
        public List<RedeemInStore> objRedeemInStoreCredit { get; set; }
        public List<RedeemInRefund> objRedeemInStoreRefund { get; set; }
        public List<RedeemInPromo> objRedeemInPromo { get; set; }
        public string TokenStatus { get; set; }
    }

    /// <summary>
    /// One report row. The six row kinds have the same shape and differ only by the list they
    /// go into.
    /// </summary>
    public class GiftCardReportRow
    {
        public string CardNumber { get; set; }
        public double? Amount { get; set; }
        public string TransactionDateTime { get; set; }
        public double? LeftBalance { get; set; }
        public bool IsActive { get; set; }
    }

    public class LoadInStore : GiftCardReportRow { }
    public class LoadInRefund : GiftCardReportRow { }
    public class LoadInPromo : GiftCardReportRow { }
    public class RedeemInStore : GiftCardReportRow { }
    public class RedeemInRefund : GiftCardReportRow { }
    public class RedeemInPromo : GiftCardReportRow { }
}
