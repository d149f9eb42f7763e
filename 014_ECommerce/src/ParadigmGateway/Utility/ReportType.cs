/*
 * Report kinds, from detail and total reports to lookups by card digits; None is 0, the default.
 */
namespace ParadigmGateway.Utility
{
    public enum ReportType
    {
        None,
        DetailReport,          
        TotalReport,            
        SettlementReport,       
        DigitWiseTransactions, 
        RefundFromCardDigits,  
        VoidFromCardDigits, 
        AdvanceTotalReport, 
        AdvanceDetailReport
    }
}
