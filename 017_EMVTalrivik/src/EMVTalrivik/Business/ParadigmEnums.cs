namespace EMVTalrivik.Business
{
    /// <summary>
    /// Names stored with a ticket transaction.
    /// </summary>
    public static class ParadigmEnums
    {
        /// <summary>
        /// How the card was read; Keyed is stored when the request carries no chip type.
        /// </summary>
        public enum EntryMode
        {
            Keyed
        }
    }
}
