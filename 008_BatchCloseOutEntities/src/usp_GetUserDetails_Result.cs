namespace BatchCloseOut.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class usp_GetUserDetails_Result
    {
    }
}
