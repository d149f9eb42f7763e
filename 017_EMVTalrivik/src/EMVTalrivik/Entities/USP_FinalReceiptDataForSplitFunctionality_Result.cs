namespace EMVTalrivik.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class USP_FinalReceiptDataForSplitFunctionality_Result
    {
    }
}
