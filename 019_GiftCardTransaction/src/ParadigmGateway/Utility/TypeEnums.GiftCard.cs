// The gift card enums of TypeEnums.cs; its other enums stand in part 009's ParadigmGateway/Utility/Utility.cs.
namespace ParadigmGateway.Utility
{
    public enum TransactionType
    {
        /// <summary>
        /// Members are implicitly numbered from 0 in declaration order; inserting or reordering
        /// changes any stored or cast integer values.
        /// </summary>
        Credit, Debit, Refund, Promo, Promotion, InStore, InRefund, InPromo,Redeem,Load,Yes,No,
        CreditSale, CreditReversal, CreditReturn, CreditCashBack, CreditVoid,
        EBTSale, EBTReversal, EBTReturn, EBTCashBack, EBTVoid, JustCashback
    }

    public enum MerchantCategory { Tap, Restaurant, Belviria, External }
}
