/*
 * Assigns a value, threshold and score for one parameter to one merchant. It links to Parameter
 * through ParameterId.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class MerchantInParameter
    {
        public int MerchantInParametersID { get; set; }
        /// <summary>
        /// The merchant is named twice: by this string and by the nullable long MerchantUniqueID.
        /// Nothing here keeps the two in step.
        /// </summary>
        public string MerchantId { get; set; }
        /// <summary>
        /// Nullable, so a row may have no Parameter.
        /// </summary>
        public Nullable<int> ParameterId { get; set; }
        public string ParameterValue { get; set; }
        public string ThreseholdValue { get; set; }
        /// <summary>
        /// IsActive and IsDeleted are nullable, so null is a third state beside true and false.
        /// </summary>
        public Nullable<bool> IsActive { get; set; }
        public Nullable<bool> IsDeleted { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public string MerchantType { get; set; }
        public Nullable<long> MerchantUniqueID { get; set; }
        public string Terminal_ID { get; set; }
        public Nullable<decimal> ParameterScore { get; set; }
        public Nullable<bool> AutoEnablePayout { get; set; }
    
        public virtual Parameter Parameter { get; set; }
    }
}
