/*
 * Pairs an int RoleId with its RoleName and carries no other data or logic.
 */
namespace BatchCloseOut.Entities
{
public class webpages_Roles
{
    public int RoleId { get; set; }

    public string RoleName { get; set; }
}
}
