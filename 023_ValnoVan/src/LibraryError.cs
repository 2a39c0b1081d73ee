namespace ValnoVan
{
    /// <summary>
    /// Standard error codes which indicate a problem with the library or its
    /// initialization, or a problem related to ValnoVan 12.0.
    /// </summary>
    internal class LibraryError
    {
        /// <summary>
        /// An invalid parameter was passed to a function.
        /// </summary>
        public const uint InvalidParameter = 0x8004271E;
        /// <summary>
        /// An invalid runtime license key was specified.
        /// </summary>
        public const uint InvalidLicense = 0x80042EE1;
        /// <summary>
        /// The specified product is not licensed or cannot be used.
        /// </summary>
        public const uint ProductNotLicensed = 0x80042EE2;
    }
}
