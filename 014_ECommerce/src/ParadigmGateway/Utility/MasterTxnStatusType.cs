/*
 * Transaction status from 1; Capture follows Refund, so it is 4, and 0 names nothing.
 */
using System;

namespace ParadigmGateway.Utility
{
    public enum MasterTxnStatusType
    {
        Auth = 1,
        Void = 2,
        Refund = 3,
        Capture
    }
}
