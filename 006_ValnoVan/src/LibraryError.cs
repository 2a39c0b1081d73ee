/*
 * Holds native library error codes as uint constants in the same 0x8004xxxx form that
 * NetworkTimeException builds from a 16-bit code.
 */
using System.Security;

namespace ValnoVan
{
    internal class LibraryError
    {
        public const uint OperationCanceled = 0x80042714;
        public const uint OperationTimeout = 0x8004274C;
        public const uint InvalidLicense = 0x80042EE1;
        public const uint ProductNotLicensed = 0x80042EE2;
        public const uint InvalidServicePort = 0x80042EE6;
    }
}
