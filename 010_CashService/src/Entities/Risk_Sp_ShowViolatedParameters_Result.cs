namespace CashService.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class Risk_Sp_ShowViolatedParameters_Result
    {
    }
}
