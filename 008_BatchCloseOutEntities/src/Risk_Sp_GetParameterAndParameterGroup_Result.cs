/*
 * Holds a parameter name, parameter text, an int Id and a nullable ParentId that, unlike Id, may
 * be null.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class Risk_Sp_GetParameterAndParameterGroup_Result
    {
        public string ParameterName { get; set; }
        public int Id { get; set; }
        public string Parameter { get; set; }
        public Nullable<int> ParentId { get; set; }
    }
}
