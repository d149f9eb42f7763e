namespace BatchCloseOut.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class Risk_Sp_GetGroupMaintenance_Result
    {
    }
}
