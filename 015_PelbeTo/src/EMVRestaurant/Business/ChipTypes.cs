namespace EMVRestaurant.Business
{
    /// <summary>
    /// Defines the types of card entry.
    /// </summary>
    public enum ChipTypes
    {
        /// <summary>
        /// chip_fallback starts at 1, so a default ChipTypes value of 0 matches no named member and
        /// the rest follow as 2 through 5.
        /// </summary>
        chip_fallback = 1,
        chip,
        mag_swipe,
        msrctls,
        emvctls
    }
}
