/*
 * Wraps one User from ZendeskApp.Model; UserFields declares no members.
 */
using ZendeskApp.Entities;

namespace ZendeskApp.Model
{
    public class ZendeskUser
    {
        public User user { get; set; }
    }


    public class UserFields
    {
    }

}
