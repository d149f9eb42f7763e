namespace Com.Prirevia.Ips.Gcag.Properties
{
	/// <summary>
    /// This is the base class for the RequestISOMessage.
    /// </summary>
    public class RequestMessage
    {
        /// <summary>
        /// Created eagerly, so a new message never starts with null properties.
        /// </summary>
        protected AuthorizationRequestProperties _gCAGISORequestProperties = new AuthorizationRequestProperties();
    }
}
