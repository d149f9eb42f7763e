namespace BatchCloseOut.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class usp_getTransactionInfoUsingReceiptNo_Result
    {
    }
}
