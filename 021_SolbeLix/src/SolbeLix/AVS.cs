namespace SolbeLix
{
    /// <summary>
    /// Address verification block; the request templates keep it as the AVS_ columns.
    /// </summary>
    public class AVS
    {
        public string Address { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public string Country { get; set; }
        public string Email { get; set; }
    }
}
