namespace BatchCloseOut.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class USP_GetUserDetailByUserid_Result
    {
    }
}
