namespace BatchCloseOut.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class USP_GiftCardManagerReport_Result
    {
    }
}
