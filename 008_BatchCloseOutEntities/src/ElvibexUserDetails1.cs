/*
 * Holds the same user format and industry columns as ElvibexUserDetail.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    /// <summary>
    /// Same columns as ElvibexUserDetail, but it has six navigations to User_NotUsed.
    /// </summary>
    public class ElvibexUserDetails1
    {
        public int ID { get; set; }
        public Nullable<int> UserId { get; set; }
        public string FormatCode { get; set; }
        public string IndustryType { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
    
        /// <summary>
        /// The six User_NotUsed navigations share one type, but the class has a single UserId, and
        /// nothing here states which navigation that UserId fills.
        /// </summary>
        public virtual User_NotUsed User_NotUsed { get; set; }
        public virtual User_NotUsed User_NotUsed1 { get; set; }
        public virtual User_NotUsed User_NotUsed2 { get; set; }
        public virtual User_NotUsed User_NotUsed3 { get; set; }
        public virtual User_NotUsed User_NotUsed4 { get; set; }
        public virtual User_NotUsed User_NotUsed5 { get; set; }
    }
}
