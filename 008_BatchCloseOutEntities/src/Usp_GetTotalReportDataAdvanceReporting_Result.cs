namespace BatchCloseOut.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class Usp_GetTotalReportDataAdvanceReporting_Result
    {
    }
}
