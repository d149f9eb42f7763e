namespace BatchCloseOut.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class usp_GetTransactionInfoBySystemTrace_Result
    {
    }
}
