/*
 * Describes a table with its capacity, creator, active and assignment state, owner ids and
 * assigned user entries. All members are plain settable properties with no checks or links between
 * them.
 */
namespace MobileApp.Model
{
    using System;
    using System.Collections.Generic;

    public partial class Totabledetails
    {


        public string Capacity { get; set; }

        public string Createdby { get; set; }

        public string CreatedDate { get; set; }

        /// <summary>
        /// IsActive and IsAssigned are strings, while IsTableAssigned below is a bool; nothing ties
        /// them together.
        /// </summary>
        public string IsActive { get; set; }

        public string IsAssigned { get; set; }

        public bool IsSubUser { get; set; }

        /// <summary>
        /// Despite its name, LoggedInUserName holds a nullable int.
        /// </summary>
        public int? LoggedInUserName { get; set; }

        public string MerchantId { get; set; }

        public DateTime? ModifiedDate { get; set; }

        public int ParentUserId { get; set; }

        public string TableNumber { get; set; }

        public List<UserTableData> Usertabledata { get; set; }
        /// <summary>
        /// Tableid and TableId, and Tablename and TableName, are separate properties that differ
        /// only in case; setting one leaves the other unchanged.
        /// </summary>
        public int Tableid { get; set; }
        public string Tablename { get; set; }
        public bool isSelected { get; set; }
        public string TableName { get; set; }
        public int TableId { get; set; }
        public bool IsTableAssigned { get; set; }
        public bool IsTableOrder { get; set; }
        public string AssignedTo { get; set; }
    }
}
