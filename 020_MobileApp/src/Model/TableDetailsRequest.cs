/*
 * Table request whose int ID and Capacity travel with the user name and parent user id;
 * TableDetailsResponseData returns Capacity as a string instead.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class TableDetailsRequest
    {
        public int ID { get; set; }
        public string LoggedInUserName { get; set; }
        public string TableNumber { get; set; }
        public int Capacity { get; set; }
        public bool IsFlag { get; set; }
        public int ParentUserId { get; set; }
    }
}
