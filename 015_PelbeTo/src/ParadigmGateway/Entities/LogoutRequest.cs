namespace ParadigmGateway.Entities
{
    /// <summary>
    /// The logout request: the same model as PelbeTo.Entities.LogoutRequest, under the name the
    /// ParadigmGateway classes use.
    /// </summary>
    public class LogoutRequest : PelbeTo.Entities.LogoutRequest
    {
    }
}
