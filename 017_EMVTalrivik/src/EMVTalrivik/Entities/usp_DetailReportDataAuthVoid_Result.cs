namespace EMVTalrivik.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class usp_DetailReportDataAuthVoid_Result
    {
    }
}
