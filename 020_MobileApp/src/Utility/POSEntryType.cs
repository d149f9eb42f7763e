namespace MobileApp.Utility
{
    /// <summary>
    /// How the card was read, as CardDetail.Type carries it: the app's entry modes mag_swipe, chip,
    /// emvctls and msrctls map to 0, 1, 2 and 3.
    /// </summary>
    public enum POSEntryType
    {
        MSR = 0,
        Contact = 1,
        Contactless = 2,
        CardOnFile = 3
    }
}
