namespace EMVTalrivik.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class Usp_AdvanceTotalReportTalriVik_Result
    {
    }
}
