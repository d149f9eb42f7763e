/*
 * Links an external provider name and that provider's user id to a local int UserId.
 */
namespace BatchCloseOut.Entities
{
public class webpages_OAuthMembership
{
    public string Provider { get; set; }
    public string ProviderUserId { get; set; }

    public int UserId { get; set; }
}
}
