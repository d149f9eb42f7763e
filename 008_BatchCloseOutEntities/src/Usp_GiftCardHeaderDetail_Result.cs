namespace BatchCloseOut.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class Usp_GiftCardHeaderDetail_Result
    {
    }
}
