/*
 * Additional amount codes, and POS entry modes whose explicit values 0 to 9 match declaration
 * order.
 */
using System;

namespace ParadigmGateway.Utility
{
    public enum AdditionalAmountType
    {
        TP,
        CB,
        SC,
        GC,
        UN
    }
    public enum POSENtryMode_AuthType
    {
        M = 0, S = 1, I = 2, P = 3, O = 4, MO = 5, SO = 6, IO = 7, PO = 8, OO = 9
    }
}
