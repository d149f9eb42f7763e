namespace BatchCloseOut.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class USP_GetJalrazoElvibexTransactionDetail_Result
    {
    }
}
