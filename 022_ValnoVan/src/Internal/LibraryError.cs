/*
 * Native library error codes as unsigned constants, each carrying the 0x8004 high word that
 * HttpServerException puts on a 16-bit code, so masking with 0xFFFF gives the ErrorCode value.
 */
namespace ValnoVan.Internal
{
    internal class LibraryError
    {
        /// <summary>
        /// Compare these against full 32-bit values, not against Number or ErrorCode, which drop
        /// the upper 16 bits.
        /// </summary>
        public const uint BufferTooSmall = 0x80042727;
        public const uint InvalidHandle = 0x80042736;
        public const uint InvalidLicense = 0x80042EE1;
        public const uint ProductNotLicensed = 0x80042EE2;
        public const uint ServerInactive = 0x80043038;
        public const uint ServerSuspended = 0x80043039;
        public const uint ServerActive = 0x8004305C;
        public const uint InvalidVirtualHost = 0x80043068;
        public const uint VirtualHostNotFound = 0x80043069;
        public const uint TooManyVirtualHosts = 0x8004306A;
        public const uint InvalidVirtualPath = 0x8004306B;
        public const uint VirtualPathNotFound = 0x8004306C;
        public const uint TooManyVirtualPaths = 0x8004306D;

        public LibraryError()
        {
        }
    }
}
