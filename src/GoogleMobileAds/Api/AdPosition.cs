namespace GoogleMobileAds.Api
{
    // The position of an ad on the screen.
    public enum AdPosition
    {
        /// <summary>
        /// Explicit numbers keep each position's value fixed if members are reordered or added.
        /// </summary>
        Top = 0,
        Bottom = 1,
        TopLeft = 2,
        TopRight = 3,
        BottomLeft = 4,
        BottomRight = 5,
        Center = 6,
    }
}
