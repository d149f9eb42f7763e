namespace CalvoVia.Model.CardNumberDetail
{
    /// <summary>
    /// Issuing country of the card, as the BIN lookup returns it.
    /// </summary>
    public class Country
    {
        public string numeric { get; set; }
        public string alpha2 { get; set; }
        public string name { get; set; }
        public string currency { get; set; }
    }

    /// <summary>
    /// Issuing bank of the card, as the BIN lookup returns it.
    /// </summary>
    public class Bank
    {
        public string name { get; set; }
        public string url { get; set; }
        public string phone { get; set; }
        public string city { get; set; }
    }
}
