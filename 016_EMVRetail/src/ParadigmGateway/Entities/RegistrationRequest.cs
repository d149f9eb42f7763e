using System;

namespace ParadigmGateway.Entities
{
    /// <summary>
    /// Registration request (function code 103) as the gateway side names it; the fields are
    /// those of PelbeTo.Entities.RegistrationRequest.
    /// </summary>
    [Serializable]
    public class RegistrationRequest : PelbeTo.Entities.RegistrationRequest
    {
        public string DevicePIN { get; set; }
    }
}
