using System;

namespace ParadigmGateway.Entities
{
    /// <summary>
    /// One Datawire service provider endpoint with its ping time and package size.
    /// </summary>
    [Serializable]
    public class DatawireServiceUrls
    {
        public string Url { get; set; }
        public long TransactionTime { get; set; }
        public int MaximumTransactionInPackage { get; set; }
    }
}
