/*
 * Describes a user and the role they hold; RoleId is nullable, while UserId and IsSubUser default
 * to 0 and false.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class RolewiseUserDetail
    {
        public int? RoleId { get; set; }
        public string RoleName { get; set; }
        public int UserId { get; set; }
        public string UserName { get; set; }
        public string EmailId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public bool IsSubUser { get; set; }
    }
}
