namespace EMVTalrivik.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class TotalReportData_Result
    {
    }
}
