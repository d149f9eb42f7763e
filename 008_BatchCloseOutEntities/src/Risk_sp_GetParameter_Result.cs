/*
 * Holds a parameter definition with audit fields, flags, a parent id, default value and threshold
 * with their signs, an optional value, a procedure name and a score.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class Risk_sp_GetParameter_Result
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
        /// <summary>
        /// The default value, the threshold and both signs are strings, so comparing them with
        /// numbers needs parsing first.
        /// </summary>
        public string DefaultParameterValue { get; set; }
        public string DefaultParameterThreshold { get; set; }
        public string ParameterValueSign { get; set; }
        public string ThresholdValueSign { get; set; }
        public Nullable<int> OptionalParameterValue { get; set; }
        public string Procedure_Name { get; set; }
        /// <summary>
        /// A nullable decimal, so null stays distinct from a score of 0.
        /// </summary>
        public Nullable<decimal> ParameterScore { get; set; }
    }
}
