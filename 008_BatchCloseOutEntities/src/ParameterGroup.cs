namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class ParameterGroup
    {
        /// <summary>
        /// Parameter name with a default on/off status.
        /// </summary>
        public int ID { get; set; }
        public string Parameter { get; set; }
        /// <summary>
        /// Nullable, so unset is a third state.
        /// </summary>
        public Nullable<bool> Default_Status { get; set; }
    }
}
