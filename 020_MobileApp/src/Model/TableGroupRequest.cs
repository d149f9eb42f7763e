/*
 * Request pairing a TableNumber with a SeatingName, plus an int Id, the user name and parent user
 * id.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class TableGroupRequest
    {
        public string TableNumber { get; set; }
        public string SeatingName { get; set; }
        public string LoggedInUserName { get; set; }
        public int ParentUserId { get; set; }
        public int Id { get; set; }
    }
}
