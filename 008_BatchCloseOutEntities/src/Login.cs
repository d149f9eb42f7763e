/*
 * Stores a login account with user name, password, role and audit fields; CreatedDate is required,
 * while ModifiyDate and UserId are nullable and start as null.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Login
    {
        public int Id { get; set; }
        public DateTime CreatedDate { get; set; }
        public string CreatedBy { get; set; }
        public string ModifiyBy { get; set; }
        public DateTime? ModifiyDate { get; set; }
        public int? UserId { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string Role { get; set; }
    }
}
