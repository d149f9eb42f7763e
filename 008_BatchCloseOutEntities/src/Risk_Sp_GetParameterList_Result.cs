/*
 * Holds a parameter list row with an int Id and name, plus audit dates, user ids and a user name.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class Risk_Sp_GetParameterList_Result
    {
        public int Id { get; set; }
        public string ParameterName { get; set; }
        public Nullable<System.DateTime> CreateOn { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        /// <summary>
        /// IsActive and IsDeleted are nullable bools with three states, so checks must treat null
        /// apart from false.
        /// </summary>
        public Nullable<bool> IsActive { get; set; }
        public Nullable<bool> IsDeleted { get; set; }
        public string UserName { get; set; }
    }
}
