namespace BatchCloseOut.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class usp_GetTotalReportIxdara_Result
    {
    }
}
