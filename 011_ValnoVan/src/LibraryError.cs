/*
 * Holds library error codes as unsigned constants in the 0x8004xxxx form that DnsClientException
 * builds, so their low 16 bits equal its Number property.
 */
using System;
using System.Runtime;

namespace ValnoVan
{
    class LibraryError
    {
        public const UInt32 OperationCanceled = 0x80042714;
        public const UInt32 InvalidHandle = 0x80042736;
        public const UInt32 OperationTimeout = 0x8004274C;
        public const UInt32 NetworkNotInitialized = 0x8004276D;
        public const UInt32 InvalidLicense = 0x80042EE1;
        public const UInt32 InvalidHostAddress = 0x80042EE5;
        public const UInt32 InvalidServicePort = 0x80042EE6;

        public LibraryError() { }
    }
}
