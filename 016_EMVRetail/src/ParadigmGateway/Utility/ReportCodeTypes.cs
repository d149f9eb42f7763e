namespace ParadigmGateway.Utility
{
    /// <summary>
    /// Report codes of the report request (function code 112); the numbers are those of
    /// PelbeTo.Utility.ReportType, whose date-time kinds (11, 12) the request parser fills the
    /// start and end date-time keys for.
    /// </summary>
    public enum ReportCodeTypes
    {
        DetailReport = PelbeTo.Utility.ReportType.DetailReport,
        TotalReport = PelbeTo.Utility.ReportType.TotalReport,
        SettlementReport = PelbeTo.Utility.ReportType.SettlementReport,
        DetailWithCardNo = PelbeTo.Utility.ReportType.DigitWiseTransactions,
        RefundReport = PelbeTo.Utility.ReportType.RefundFromCardDigits,
        VoidReport = PelbeTo.Utility.ReportType.VoidFromCardDigits,
        AdvancedTotalDetailByDateTime = PelbeTo.Utility.ReportType.AdvanceTotalReport,
        AdvancedDetailByDateTime = PelbeTo.Utility.ReportType.AdvanceDetailReport
    }
}
