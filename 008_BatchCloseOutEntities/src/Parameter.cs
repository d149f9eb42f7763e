namespace BatchCloseOut.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class Parameter
    {
        /// <summary>
        /// The constructor starts MerchantInParameters as an empty HashSet, so a new object has a
        /// collection ready to add to.
        /// </summary>
        public Parameter()
        {
            this.MerchantInParameters = new HashSet<MerchantInParameter>();
        }
    
        public int Id { get; set; }
        public string ParameterName { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        /// <summary>
        /// IsActive and IsDeleted are separate nullable flags, so a row can be in either state,
        /// both, neither, or have them unset.
        /// </summary>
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
    
        public virtual ICollection<MerchantInParameter> MerchantInParameters { get; set; }
    }
}
