namespace APIWrapper.Utility
{
    /// <summary>
    /// ACH standard entry class codes a terminal can be set up for; the terminal settings name one
    /// of them in SEC_CODE.
    /// </summary>
    public enum SEC_CODE
    {
        PPD,
        CCD,
        WEB,
        TEL
    }
}
