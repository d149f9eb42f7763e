namespace BatchCloseOut.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class USP_GetOnboardedMerchantPagingList_Result
    {
    }
}
