namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class Passcode
    {
        /// <summary>
        /// Stored code with its creation time and source IP.
        /// </summary>
        public int ID { get; set; }
        public string Code { get; set; }
        /// <summary>
        /// Nullable, so age checks must handle null.
        /// </summary>
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public string IPAddress { get; set; }
        public string ExtraInfo { get; set; }
    }
}
