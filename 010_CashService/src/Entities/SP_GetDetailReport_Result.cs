namespace CashService.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class SP_GetDetailReport_Result
    {
    }
}
