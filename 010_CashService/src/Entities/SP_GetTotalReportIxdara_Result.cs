namespace CashService.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class SP_GetTotalReportIxdara_Result
    {
    }
}
