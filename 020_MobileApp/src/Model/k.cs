namespace MobileApp.Model
{
    /// <summary>
    /// A user id paired with its sub-user flag, as the house-register cash listing collects them.
    /// </summary>
    public class k<TUserId, TIsSubUser>
    {
        public k(TUserId userId, TIsSubUser isSubUser)
        {
            UserId = userId;
            IsSubUser = isSubUser;
        }

        public TUserId UserId { get; set; }
        public TIsSubUser IsSubUser { get; set; }
    }
}
