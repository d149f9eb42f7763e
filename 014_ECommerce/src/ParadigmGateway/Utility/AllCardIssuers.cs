namespace ParadigmGateway.Utility
{
    /// <summary>
    /// Codes differ from CardIssuer: Visa and Elvibex appear as VI and AX here, and numeric values do
    /// not line up.
    /// </summary>
    public enum AllCardIssuers
    {
        None,
        VI, MC, AX, DCI, DN, JCB, UP, DEBIT
    }
}
