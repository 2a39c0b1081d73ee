/*
 * Declares the nested enumerations and one native-layout structure that the FileTransfer class
 * exposes for its configuration: threading model, security protocol bit flags, security zones and
 * trace options. Each public enumeration also keeps a set of older prefixed member names. These
 * are aliases that carry numeric values of current members. They are marked Obsolete and hidden
 * from editor completion, so existing callers still compile. The protocol and trace enumerations
 * are bit flags, so callers combine members with bitwise OR and test them with AND.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Threading;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace ValnoVan
{
    /// <summary>
    /// File Transfer class.
    /// </summary>
    public partial class FileTransfer : IDisposable
    {
        /// <summary>
        /// Sequential layout keeps the eight 16-bit fields in declared order with no reordering,
        /// giving a 16-byte block that can be marshaled to native code field by field; changing the
        /// order or a field's type changes that layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct SystemTime
        {
            public UInt16 wYear;
            public UInt16 wMonth;
            public UInt16 wDayOfWeek;
            public UInt16 wDay;
            public UInt16 wHour;
            public UInt16 wMinute;
            public UInt16 wSecond;
            public UInt16 wMilliseconds;
        }

        /// <summary>
        /// Threading model used for the current process.
        /// </summary>
        public enum ThreadingModel
        {
            /// <summary>
            /// Single Thread Apartment (STA) - this control should not be used from any thread other
            /// than the thread that created the instance (recommended for console applications)
            /// </summary>
            SingleThread = 0,
            /// <summary>
            /// Free Thread Apartment (MTA) - this control may be used by any thread in the current
            /// process (recommended for multi-threaded applications)
            /// </summary>
            FreeThread = 1,

            /// <summary>
            /// Each alias shares the number of the member it names, so an obsolete name and its
            /// replacement compare equal and are interchangeable in stored or passed values.
            /// </summary>
            [Obsolete()]
            [EditorBrowsable(EditorBrowsableState.Never)]
            modelSingleThread = SingleThread,

            [Obsolete()]
            [EditorBrowsable(EditorBrowsableState.Never)]
            modelFreeThread = FreeThread
        };

        /// <summary>
        /// Security protocol options
        /// </summary>
        [Flags]
        public enum SecurityProtocols
        {
            None = 0x00000000, // Do not use any security protocols

            [Obsolete()]
            [EditorBrowsable(EditorBrowsableState.Never)]
            Ssl2 = 0x00000001, // Secure Socket Layer (v2.0)

            [Obsolete()]
            [EditorBrowsable(EditorBrowsableState.Never)]
            Ssl3 = 0x00000002, // Secure Socket Layer (v3.0)

            [Obsolete()]
            [EditorBrowsable(EditorBrowsableState.Never)]
            Tls10 = 0x00000004, // Transport Layer Security (v1.0)

            [Obsolete()]
            [EditorBrowsable(EditorBrowsableState.Never)]
            Tls11 = 0x00000008, // Transport Layer Security (v1.1)

            Tls12 = 0x00000010, // Transport Layer Security (v1.2)

            Tls13 = 0x00000020, // Transport Layer Security (v1.3)

            Ssh2 = 0x00000200, // Secure Shell (v2.0)

            /// <summary>
            /// Default is the union of the Tls12 and Tls13 bits: 0x10 | 0x20 = 0x30, so a value of
            /// Default passes a bit test for either protocol.
            /// </summary>
            Default = 0x00000030, // Use TLS 1.2 or TLS 1.3
            /// <summary>
            /// Unknown uses a bit of its own, 0x1000, which no other current member sets, so it can
            /// be combined with the protocol bits and still be told apart from them.
            /// </summary>
            Unknown = 0x00001000, // Unknown protocol

            [Obsolete()]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protocolNone = SecurityProtocols.None,
            [Obsolete()]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protocolSSL2 = SecurityProtocols.Ssl2,
            [Obsolete()]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protocolSSL3 = SecurityProtocols.Ssl3,
            [Obsolete()]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protocolTLS10 = SecurityProtocols.Tls10,
            [Obsolete()]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protocolTLS11 = SecurityProtocols.Tls11,
            [Obsolete()]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protocolTLS12 = SecurityProtocols.Tls12,
            [Obsolete()]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protocolTLS13 = SecurityProtocols.Tls13,
            /// <summary>
            /// This alias has no current counterpart and occupies bit 0x100, between the Tls13 and
            /// Ssh2 bits.
            /// </summary>
            [Obsolete()]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protocolSSH1 = 0x00000100,
            [Obsolete()]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protocolSSH2 = SecurityProtocols.Ssh2,
            /// <summary>
            /// protocolSSL is 0x1 | 0x2 = 0x3; protocolTLS and protocolTLS1 on the following lines
            /// both equal 0x4 | 0x8 | 0x10 | 0x20 = 0x3C.
            /// </summary>
            [Obsolete()]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protocolSSL = Ssl2 | Ssl3,
            [Obsolete()]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protocolTLS = Tls10 | Tls11 | Tls12 | Tls13,
            [Obsolete()]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protocolTLS1 = Tls10 | Tls11 | Tls12 | Tls13,
            [Obsolete()]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protocolSSH = Ssh2,
            [Obsolete()]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protocolDefault = Tls12 | Tls13,
            [Obsolete()]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protocolUnknown = Unknown
        }

        public enum SecurityZone
        {
            /// <summary>
            /// None is -1, kept apart from the run 0 through 4 that the other zones hold.
            /// </summary>
            None = -1,
            Local = 0,
            Intranet = 1,
            Trusted = 2,
            Internet = 3,
            Restricted = 4
        }

        [Flags]
        public enum TraceOptions
        {
            /// <summary>
            /// Info and Default are both zero, so they add no bit: value &amp; Info always yields
            /// zero, HasFlag(Info) is always true, and Error | Info is simply Error.
            /// </summary>
            Info = 0x00000000,

            Error = 0x00000001,
            Warning = 0x00000002,
            HexDump = 0x00000004,
            Truncate = 0x00000008,
            /// <summary>
            /// Process sits at 0x1000, well above the low bits, so Error | Warning | Process =
            /// 0x1003.
            /// </summary>
            Process = 0x00001000,
            Default = 0x00000000,
            
            [Obsolete()]
            [EditorBrowsable(EditorBrowsableState.Never)]
            traceInfo = Info,

            [Obsolete()]
            [EditorBrowsable(EditorBrowsableState.Never)]
            traceError = Error,

            [Obsolete()]
            [EditorBrowsable(EditorBrowsableState.Never)]
            traceWarning = Warning,

            [Obsolete()]
            [EditorBrowsable(EditorBrowsableState.Never)]
            traceHexDump = HexDump,

            [Obsolete()]
            [EditorBrowsable(EditorBrowsableState.Never)]
            traceTruncate = HexDump,

            [Obsolete()]
            [EditorBrowsable(EditorBrowsableState.Never)]
            traceProcess = Process,

            [Obsolete()]
            [EditorBrowsable(EditorBrowsableState.Never)]
            traceDefault = HexDump,
        }
    }
}
