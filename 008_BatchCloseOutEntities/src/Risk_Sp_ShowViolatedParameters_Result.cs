/*
 * Holds a full parameter definition: id, name, audit fields, active, deleted and default flags,
 * parent id, default value and threshold with their signs, an optional int value, a procedure name
 * and a decimal score. Its members match Risk_sp_GetParameter_Result exactly, but the two are
 * separate types, so one cannot be assigned to the other without copying each property.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class Risk_Sp_ShowViolatedParameters_Result
    {
        public int Id { get; set; }
        public string ParameterName { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public Nullable<bool> IsDeleted { get; set; }
        public Nullable<System.DateTime> CreateOn { get; set; }
        public Nullable<bool> SetDefault { get; set; }
        public Nullable<int> ParentId { get; set; }
        public string DefaultParameterValue { get; set; }
        public string DefaultParameterThreshold { get; set; }
        public string ParameterValueSign { get; set; }
        public string ThresholdValueSign { get; set; }
        public Nullable<int> OptionalParameterValue { get; set; }
        public string Procedure_Name { get; set; }
        public Nullable<decimal> ParameterScore { get; set; }
    }
}
