namespace EMVTalrivik.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class Usp_AdvanceDetailReportDataTalrivik_Result
    {
    }
}
