using System;

namespace ParadigmGateway.Entities
{
    /// <summary>
    /// Registration result as the gateway side names it; the fields are those of
    /// PelbeTo.Entities.RegistrationResponse.
    /// </summary>
    [Serializable]
    public class RegistrationResponse : PelbeTo.Entities.RegistrationResponse
    {
    }
}
