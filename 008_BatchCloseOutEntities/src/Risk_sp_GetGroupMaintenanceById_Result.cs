namespace BatchCloseOut.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class Risk_sp_GetGroupMaintenanceById_Result
    {
    }
}
