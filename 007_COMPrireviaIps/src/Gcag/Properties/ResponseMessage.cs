namespace Com.Prirevia.Ips.Gcag.Properties
{
	/// <summary>
    /// This is the base class for the ResponseISOMessage.
    /// </summary>
    public class ResponseMessage
    {
        /// <summary>
        /// Created eagerly so that response parsing always has a target object to fill.
        /// </summary>
        protected AuthorizationResponseProperties _gCAGISOResponseProperties = new AuthorizationResponseProperties();
    }
}
