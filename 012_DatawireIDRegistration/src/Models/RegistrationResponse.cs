namespace DatawireIDRegistration.Models
{
    /// <summary>
    /// Response of RegisterDatawire: the result per side and the Datawire ID and XML on success.
    /// </summary>
    public class RegistrationResponse
    {
        public string StatusCode { get; set; }
        public string Status { get; set; }
        public string Message { get; set; }
        public string creditMid { get; set; }
        public string debitMID { get; set; }
        public string DatawireID { get; set; }
        public string DatwireXml { get; set; }
    }
}
