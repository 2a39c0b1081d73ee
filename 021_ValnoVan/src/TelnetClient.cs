/*
 * Wraps a native Telnet library, bound by export ordinal, in a disposable client that connects,
 * logs in, reads, writes, searches incoming data and reports TLS certificate details. Settings
 * live in private fields until Connect gathers them into an option mask, optional security
 * credentials and an event registration whose callback delegate is kept in a field while the
 * native side may call it. Native failures all pass through one Error routine, which records the
 * last error, raises OnCancel, OnTimeout or OnError, and throws TelnetClientException when asked.
 * In non-blocking mode the native library reports progress through a hidden message window to
 * TelnetEventHandler, which marks the connection open and raises the managed events. The library
 * is initialized in the constructor or Initialize, Login, Read, Write and Search act on the handle
 * Connect stores, and Disconnect, Uninitialize or Dispose release the handle, window, trace and
 * library.
 */
namespace ValnoVan
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Security;
    using System.Text;
    using System.Diagnostics;
    using System.Reflection;
    using System.ComponentModel;

    /// <summary>
    /// Holds one native client handle at a time (m_hClient, invalidClient when none) plus the
    /// settings used to open it, and most security getters read a SecurityInfo snapshot taken when
    /// a connection completes. The finalizer backs up Dispose, so the handle, message window,
    /// tracing and library initialization are released even if Dispose is never called.
    /// </summary>
    public class TelnetClient : IDisposable
    {
        #region Public Members

        // Define the default port used to establish a connection with a remote host
        [EditorBrowsable(EditorBrowsableState.Never)]
        public const int telnetPortDefault = 23;

        // Define the default port used to establish a connection with a secure remote host
        [EditorBrowsable(EditorBrowsableState.Never)]
        public const int telnetPortSecure = 992;

        // Define the default timeout period, in seconds, used when connecting to a remote host.
        [EditorBrowsable(EditorBrowsableState.Never)]
        public const int telnetTimeout = 20;

        // Define the internal error code returned in the InternalError property
        public enum ErrorCode
        {
            /// <summary>
            /// Each value here is stored ORed with 0x80040000 and recovered by masking the low 16
            /// bits, so every member must stay below 0x10000. For example InvalidLicense is 12001
            /// (0x2EE1): it is stored as 0x80042EE1, and LastError and OnError give back 12001.
            /// </summary>
            None                        = 0,
            NotHandleOwner              = 10001,
            OperationCanceled           = 10004,
            TooManyParameters           = 10007,
            OutOfMemory                 = 10012,
            AccessDenied                = 10013,
            InvalidParameter            = 10014,
            InvalidBuffer               = 10022,
            BufferTooSmall              = 10023,
            NoHandles                   = 10024,
            OperationWouldBlock         = 10035,
            OperationInProgress         = 10036,
            AlreadyInProgress           = 10037,
            InvalidHandle               = 10038,
            InvalidAddress              = 10039,
            InvalidSize                 = 10040,
            InvalidProtocol             = 10041,
            ProtocolNotAvailable        = 10042,
            ProtocolNotSupported        = 10043,
            SocketNotSupported          = 10044,
            InvalidOption               = 10045,
            ProtocolFamily              = 10046,
            ProtocolAddress             = 10047,
            AddressInUse                = 10048,
            AddressUnavailable          = 10049,
            NetworkUnavailable          = 10050,
            NetworkUnreachable          = 10051,
            NetworkReset                = 10052,
            ConnectionAborted           = 10053,
            ConnectionReset             = 10054,
            OutOfBuffers                = 10055,
            AlreadyConnected            = 10056,
            NotConnected                = 10057,
            ConnectionShutdown          = 10058,
            OperationTimeout            = 10060,
            ConnectionRefused           = 10061,
            HostUnavailable             = 10064,
            HostUnreachable             = 10065,
            TooManyProcesses            = 10067,
            TooManyThreads              = 10069,
            TooManySessions             = 10070,
            InternalFailure             = 10082,
            NetworkNotReady             = 10091,
            InvalidVersion              = 10092,
            NetworkNotInitialized       = 10093,
            RemoteShutdown              = 10101,
            InvalidHostName             = 11001,
            HostNameNotFound            = 11002,
            HostNameRefused             = 11003,
            HostNameNotResolved         = 11004,
            InvalidLicense              = 12001,
            ProductNotLicensed          = 12002,
            NotImplemented              = 12003,
            UnknownLocalhost            = 12004,
            InvalidHostAddress          = 12005,
            InvalidServicePort          = 12006,
            InvalidServiceName          = 12007,
            InvalidEventId              = 12008,
            OperationNotBlocking        = 12009,
            SecurityNotInitialized      = 12101,
            SecurityContext             = 12102,
            SecurityCredentials         = 12103,
            SecurityCertificate         = 12104,
            SecurityDecryption          = 12105,
            SecurityEncryption          = 12106,
            OperationNotSupported       = 12201,
            InvalidProtocolVersion      = 12202,
            NoServerResponse            = 12203,
            InvalidServerResponse       = 12204,
            UnexpectedServerResponse    = 12205,
            ServerTransactionFailed     = 12206,
            ServiceUnavailable          = 12207,
            ServiceNotReady             = 12208,
            ServerResyncFailed          = 12209,
            InvalidProxyType            = 12210,
            ProxyRequired               = 12211,
            InvalidProxyLogin           = 12212,
            ProxyResyncFailed           = 12213,
            InvalidCommand              = 12214,
            OptionNotSupported          = 12220,
            InvalidUserName             = 12222,
            InvalidPassword             = 12223,
            InvalidAuthenticationType   = 12226,
            AuthenticationRequired      = 12227,
            ProxyAuthenticationRequired = 12228,
            AlreadyAuthenticated        = 12229,
            /// <summary>
            /// The obsolete aliases that follow are each defined as a modern member, so both names
            /// carry the same number and compare equal; Enum.ToString on such a value may return
            /// either name, which matters only if code compares names as text.
            /// </summary>
            AuthenticationFailed        = 12230,

            // Older error constant names preserved for backwards compatibility
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorNone = None,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorNotHandleOwner = NotHandleOwner,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorOperationCanceled = OperationCanceled,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorTooManyParameters = TooManyParameters,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorOutOfMemory = OutOfMemory,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorAccessDenied = AccessDenied,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidParameter = InvalidParameter,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidBuffer = InvalidBuffer,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorBufferTooSmall = BufferTooSmall,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorNoHandles = NoHandles,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorOperationWouldBlock = OperationWouldBlock,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorOperationInProgress = OperationInProgress,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorAlreadyInProgress = AlreadyInProgress,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidHandle = InvalidHandle,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidAddress = InvalidAddress,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidSize = InvalidSize,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidProtocol = InvalidProtocol,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorProtocolNotAvailable = ProtocolNotAvailable,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorProtocolNotSupported = ProtocolNotSupported,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorSocketNotSupported = SocketNotSupported,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidOption = InvalidOption,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorProtocolFamily = ProtocolFamily,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorProtocolAddress = ProtocolAddress,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorAddressInUse = AddressInUse,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorAddressUnavailable = AddressUnavailable,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorNetworkUnavailable = NetworkUnavailable,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorNetworkUnreachable = NetworkUnreachable,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorNetworkReset = NetworkReset,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorConnectionAborted = ConnectionAborted,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorConnectionReset = ConnectionReset,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorOutOfBuffers = OutOfBuffers,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorAlreadyConnected = AlreadyConnected,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorNotConnected = NotConnected,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorConnectionShutdown = ConnectionShutdown,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorOperationTimeout = OperationTimeout,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorConnectionRefused = ConnectionRefused,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorHostUnavailable = HostUnavailable,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorHostUnreachable = HostUnreachable,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorTooManyProcesses = TooManyProcesses,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorTooManyThreads = TooManyThreads,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorTooManySessions = TooManySessions,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInternalFailure = InternalFailure,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorNetworkNotReady = NetworkNotReady,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidVersion = InvalidVersion,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorNetworkNotInitialized = NetworkNotInitialized,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorRemoteShutdown = RemoteShutdown,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidHostName = InvalidHostName,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorHostNameNotFound = HostNameNotFound,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorHostNameRefused = HostNameRefused,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorHostNameNotResolved = HostNameNotResolved,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidLicense = InvalidLicense,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorProductNotLicensed = ProductNotLicensed,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorNotImplemented = NotImplemented,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorUnknownLocalhost = UnknownLocalhost,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidHostAddress = InvalidHostAddress,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidServicePort = InvalidServicePort,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidServiceName = InvalidServiceName,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidEventId = InvalidEventId,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorOperationNotBlocking = OperationNotBlocking,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorSecurityNotInitialized = SecurityNotInitialized,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorSecurityContext = SecurityContext,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorSecurityCredentials = SecurityCredentials,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorSecurityCertificate = SecurityCertificate,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorSecurityDecryption = SecurityDecryption,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorSecurityEncryption = SecurityEncryption,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorOperationNotSupported = OperationNotSupported,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidProtocolVersion = InvalidProtocolVersion,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorNoServerResponse = NoServerResponse,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidServerResponse = InvalidServerResponse,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorUnexpectedServerResponse = UnexpectedServerResponse,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorServerTransactionFailed = ServerTransactionFailed,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorServiceUnavailable = ServiceUnavailable,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorServiceNotReady = ServiceNotReady,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorServerResyncFailed = ServerResyncFailed,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidProxyType = InvalidProxyType,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorProxyRequired = ProxyRequired,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidProxyLogin = InvalidProxyLogin,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorProxyResyncFailed = ProxyResyncFailed,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidCommand = InvalidCommand,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorOptionNotSupported = OptionNotSupported,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidUserName = InvalidUserName,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidPassword = InvalidPassword,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorInvalidAuthenticationType = InvalidAuthenticationType,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorAuthenticationRequired = AuthenticationRequired,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorProxyAuthenticationRequired = ProxyAuthenticationRequired,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorAlreadyAuthenticated = AlreadyAuthenticated,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            errorAuthenticationFailed = AuthenticationFailed
        }

        // Define the type of thread model that the control will use
        public enum ThreadingModel
        {
            /// <summary>
            /// These numbers match ThreadModelAttribute.Model, which lets the constructor and Reset
            /// cast the attribute's value straight into this enum. FreeThread is mirrored by the
            /// telnetOptionFreeThread bit in m_dwOptions, which the ThreadModel and Options setters
            /// keep in step.
            /// </summary>
            SingleThread    = 0,    // Control is single-threaded
            FreeThread      = 1,    // Control is free-threaded

            // Older thread model names preserved for backwards compatibility
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            modelSingleThread = SingleThread,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            modelFreeThread = FreeThread
        }

        // Define an enumeration used to specify connection options
        [Flags]
        public enum TelnetOptions
        {
            /// <summary>
            /// Bit values match the private telnetOption constants one for one, so Connect and the
            /// Options property cast between this enum and m_dwOptions without translation; None
            /// and Default are both zero.
            /// </summary>
            None            = 0x00000000,
            Default         = 0x00000000,   // Default connection options

            Tunnel          = 0x00000400,   // Connect to the host using an HTTP tunnel
            TrustedSite     = 0x00000800,   // Connecting to a trusted host
            Secure          = 0x00001000,   // Connect using an implicit TLS connection
            /// <summary>
            /// ImplicitTls shares Secure's bit, 0x1000, so setting one sets both, and the Secure
            /// property and the SecureProtocol setter flip this same bit.
            /// </summary>
            ImplicitTls     = 0x00001000,   // Connect using an implicit TLS connection
            ExplicitTls     = 0x00002000,   // Connect using an explicit TLS connection
            SecureFallback  = 0x00008000,   // Permit the fallback to less secure connection
            PreferIPv6      = 0x00040000,   // Prefer IPv6 when resolving host address
            FreeThread      = 0x00080000,   // Enable free-threading for the control

            // Older option names preserved for backwards compatibility
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            optionNone = None,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            optionDefault = Default,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            optionTunnel = Tunnel,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            optionTrustedSite = TrustedSite,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            optionSecure = Secure,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            optionImplicitSSL = ImplicitTls,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            optionExplicitSSL = ExplicitTls,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            optionSecureFallback = SecureFallback,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            optionPreferIPv6 = PreferIPv6,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            optionFreeThread = FreeThread
        }

        // Define an enumeration used to report the control status
        public enum TelnetStatus
        {
            /// <summary>
            /// Values match the private telnetStatus constants; Status casts the native status
            /// number straight into this enum and reports Unused when there is no client handle.
            /// </summary>
            Unused          = 0,            // Control not in use
            Idle            = 1,            // Control is available
            Connect         = 2,            // Control is connecting to server
            Read            = 3,            // Control is reading data
            Write           = 4,            // Control is writing data
            Disconnect      = 5,            // Control is disconnecting from server

            // Older option names preserved for backwards compatibility
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            statusUnused = Unused,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            statusIdle = Idle,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            statusConnect = Connect,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            statusRead = Read,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            statusWrite = Write,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            statusDisconnect = Disconnect
        }

        // Define an enumeration used to specify logging options
        [Flags]
        public enum TraceOptions
        {
            /// <summary>
            /// These flags are stored unchanged in m_dwTraceFlags and handed to TelnetEnableTrace.
            /// Info is zero, so it contributes no bit and a test of it with &amp; is always zero.
            /// </summary>
            Info        = 0x00000000,   // Include information in trace file
            Error       = 0x00000001,   // Include warnings and errors in trace file
            Warning     = 0x00000002,   // Include warnings in trace file
            HexDump     = 0x00000004,   // Include hex dump of socket data in trace file
            Truncate    = 0x00000008,   // Truncate existing trace file
            Process     = 0x00001000,   // The trace file name is a process name, not a path
            /// <summary>
            /// Default has the same value as HexDump, 0x4, so once stored the two cannot be told
            /// apart.
            /// </summary>
            Default     = 0x00000004,   // Default trace options

            // Older error constant names preserved for backwards compatibility
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            traceInfo = Info,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            traceError = Error,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            traceWarning = Warning,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            traceHexDump = HexDump,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            traceTruncate = 0x00000004,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            traceProcess = Process,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            traceDefault = Default
        }

        // Define an enumeration used to specify the secure protocol
        [Flags]
        public enum SecurityProtocols
        {
            /// <summary>
            /// These bits are kept in m_dwSecureProtocol and passed to
            /// TelnetCreateSecurityCredentials at connect time; once connected, SecureProtocol
            /// returns the negotiated value from the security snapshot instead.
            /// </summary>
            None            = 0x00000000,     // Do not attempt to use any protocol
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            Ssl2            = 0x00000001,     // Obsolete: Secure Socket Layer 2.0
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            Ssl3            = 0x00000002,     // Obsolete: Secure Sockets Layer 3.0
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            Tls10           = 0x00000004,     // Obsolete: Transport Layer Security 1.0
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            Tls11           = 0x00000008,     // Obsolete: Transport Layer Security 1.1
            Tls12           = 0x00000010,     // Transport Layer Security 1.2 protocol
            Tls13           = 0x00000020,     // Transport Layer Security 1.3 protocol
            Ssh2            = 0x00000200,     // Secure Shell v2 protocol
            /// <summary>
            /// Default is the two current TLS bits combined: Tls12 | Tls13 = 0x10 | 0x20 = 0x30.
            /// </summary>
            Default         = 0x00000030,     // Use default system protocol selection
            /// <summary>
            /// Unknown is a status value; if it is assigned through SecureProtocol it still counts
            /// as a nonzero protocol and turns on the secure option bit.
            /// </summary>
            Unknown         = 0x00001000,     // Return the negotiated protocol (status only)

            // Older protocol constants preserved for backwards compatibility
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protocolNone    = None,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protocolSSL2    = Ssl2,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protocolSSL3    = Ssl3,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protocolTLS10   = Tls10,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protocolTLS11   = Tls11,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protocolTLS12   = Tls12,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protocolTLS13   = Tls13,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protocolSSH1    = 0x00000100,       // Secure Shell v1 protocol
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protocolSSH2    = Ssh2,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protocolSSL     = Ssl2 | Ssl3,
            /// <summary>
            /// The combined aliases are bitwise ORs, e.g. protocolTLS is 0x4 | 0x8 | 0x10 | 0x20 =
            /// 0x3C, so they request every listed version at once.
            /// </summary>
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protocolTLS     = Tls10 | Tls11 | Tls12 | Tls13,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protocolTLS1    = Tls10 | Tls11 | Tls12 | Tls13,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protocolSSH     = Ssh2,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protocolDefault = Default,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protocolUnknown = Unknown
        }

        // Define an enumeration used to indicate the cipher algorithm
        [Flags]
        public enum SecureCipherAlgorithm
        {
            /// <summary>
            /// SecureCipher casts SecurityInfo.dwCipher straight to this type, so these values must
            /// match what the native library writes into that field.
            /// </summary>
            None        = 0x00000000,   // Data is not encrypted
            Rc2         = 0x00000001,   // RC2 stream encryption
            Rc4         = 0x00000002,   // RC4 stream encryption
            Rc5         = 0x00000004,   // RC5 stream encryption
            Des         = 0x00000008,   // DES stream encryption
            Des3        = 0x00000010,   // Triple DES (3DES) block encryption
            DesX        = 0x00000020,   // DESX block encryption
            Aes         = 0x00000040,   // AES (Rijndael) block encryption
            Skipjack    = 0x00000080,   // Skipjack block encryption
            Blowfish    = 0x00000100,   // Blowfish block encryption

            // Older cipher constants preserved for backwards compatibility
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            cipherNone = None,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            cipherRC2 = Rc2,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            cipherRC4 = Rc4,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            cipherRC5 = Rc5,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            cipherDES = Des,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            cipherDES3 = Des3,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            cipherDESX = DesX,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            cipherAES = Aes,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            cipherSkipjack = Skipjack,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            cipherBlowfish = Blowfish
        }

        // Define an enumeration used to indicate the hash algorithm
        [Flags]
        public enum SecureHashAlgorithm
        {
            /// <summary>
            /// SecureHash casts SecurityInfo.dwHash straight to this type, so these values must
            /// match what the native library writes into that field.
            /// </summary>
            None    = 0x00000000,   // No hash algorithm is being used
            Md5     = 0x00000001,   // MD5 hash algorithm
            Sha1    = 0x00000002,   // SHA hash algorithm
            Sha256  = 0x00000004,   // SHA-256 hash algorithm
            Sha384  = 0x00000008,   // SHA-384 hash algorithm
            Sha512  = 0x00000010,   // SHA-512 hash algorithm

            // Older hash algorithm constants preserved for backwards compatibility
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            hashNone = None,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            hashMD5 = Md5,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            hashSHA = Sha1,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            hashSHA256 = Sha256,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            hashSHA384 = Sha384,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            hashSHA512 = Sha512
        }

        // Define an enumeration used to indicate the key exchange algorithm
        [Flags]
        public enum SecureKeyAlgorithm
        {
            /// <summary>
            /// SecureKeyExchange casts SecurityInfo.dwKeyExchange straight to this type, so these
            /// values must match what the native library writes into that field.
            /// </summary>
            None            = 0x00000000,   // No key exchange algorithm was used
            Rsa             = 0x00000001,   // RSA Public Key algorithm
            KeaDh           = 0x00000002,   // US DoD KEA key exchange algorithm
            DiffieHellman   = 0x00000004,   // Diffie-Hellman key exchange
            EllipticCurveDh = 0x00000008,   // Elliptic curve Diffie-Hellman key exchange

            // Older key exchange algorithm constants preserved for backwards compatibility
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            keyExchangeNone = None,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            keyExchangeRSA = Rsa,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            keyExchangeKEA = KeaDh,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            keyExchangeDH = DiffieHellman,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            keyExchangeECDH = EllipticCurveDh
        }

        // Define an enumeration used to indicate the status of a security certificate
        public enum SecurityCertificate
        {
            /// <summary>
            /// Not a flag set: a status holds one value, cast from SecurityInfo.dwCertStatus, and
            /// None is also what CertificateStatus returns while no handle exists.
            /// </summary>
            None        = 0,            // No certificate specified
            Valid       = 1,            // The certificate is valid
            NoMatch     = 2,            // The security certificate does not match the server name
            Expired     = 3,            // The security certificate has expired
            Revoked     = 4,            // The security certificate has been revoked
            Untrusted   = 5,            // The root certificate is untrusted
            Invalid     = 6,            // The security certificate is invalid

            // Older certificate status constants preserved for backwards compatibility
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            certificateNone = None,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            certificateValid = Valid,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            certificateNoMatch = NoMatch,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            certificateExpired = Expired,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            certificateRevoked = Revoked,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            certificateUntrusted = Untrusted,
            [Obsolete]
            [EditorBrowsable(EditorBrowsableState.Never)]
            certificateInvalid = Invalid
        }

        // Declare event arguments
        public class ErrorEventArgs : EventArgs
        {
            /// <summary>
            /// Handlers can only read these values; Fire_OnError fills the internal fields, storing
            /// only the low 16 bits of the error so that Error lands on an ErrorCode member.
            /// </summary>
            public ErrorCode Error
            {
                get { return (ErrorCode)m_nErrorCode; }
            }

            public String Description
            {
                get { return m_strDescription; }
            }

            internal Int32 m_nErrorCode;
            internal String m_strDescription = String.Empty;
        }

        // Declare the error event handler delegate
        public delegate void OnErrorEventHandler(object sender, ErrorEventArgs e);

        // Define custom attribute classes
        [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false, Inherited = true)]
        public class ThreadModelAttribute : Attribute
        {
            /// <summary>
            /// Kept numerically equal to ThreadingModel so that a value of one type can be cast
            /// into the other.
            /// </summary>
            public enum Model
            {
                SingleThread    = 0,
                FreeThread      = 1
            }

            /// <summary>
            /// Any value other than SingleThread, for example an out-of-range (Model)7, is stored
            /// as FreeThread, so ThreadModel only ever returns one of the two members.
            /// </summary>
            public ThreadModelAttribute(Model threadModel)
            {
                m_threadModel = threadModel;
                if (m_threadModel != Model.SingleThread)
                    m_threadModel = Model.FreeThread;
            }

            public Model ThreadModel
            {
                get { return m_threadModel; }
                // The setter applies the same normalization as the constructor, so (Model)7
                // assigned here also reads back as FreeThread.
                set {
                    m_threadModel = value;
                    if (m_threadModel != Model.SingleThread)
                        m_threadModel = Model.FreeThread;
                    }
            }

            private Model m_threadModel;
        }

        /// <summary>
        /// Read from the calling assembly by the constructor and by Initialize(); the key is
        /// trimmed here, so callers never see surrounding spaces. A null key in the constructor
        /// leaves the empty default, matching the setter's handling of null.
        /// </summary>
        [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false, Inherited = true)]
        public class RuntimeLicenseAttribute : Attribute
        {
            public RuntimeLicenseAttribute(String licenseKey)
            {
                if (licenseKey != null)
                    m_strLicenseKey = licenseKey.Trim();
            }

            public String LicenseKey
            {
                get { return m_strLicenseKey; }

                set {
                    if (value == null)
                        m_strLicenseKey = String.Empty;
                    else
                        m_strLicenseKey = value.Trim();
                    }
            }

            private String m_strLicenseKey = String.Empty;
        }
        #endregion

        #region Internal Members

        // Define an internet address structure
        [StructLayout(LayoutKind.Sequential)]
        private struct InternetAddress
        {
            /// <summary>
            /// ipFamily holds addressIpv4 or addressIpv6, and ipNumber is marshaled as an inline
            /// 16-byte array, wide enough for a 128-bit IPv6 address. The native address calls fill
            /// this struct and TelnetFormatAddress turns it back into text.
            /// </summary>
            public Int32 ipFamily;                      // Address family
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=16)]
            public Byte[]ipNumber;                      // Numeric IP address
        };

        // Define a security information structure
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct SecurityInfo
        {
            /// <summary>
            /// dwSize must be set to Marshal.SizeOf of the struct before
            /// TelnetGetSecurityInformation is called, and both Connect and the connect event do
            /// so. The three IntPtr fields point to UTF-16 strings in native memory, which the
            /// certificate getters measure with lstrlenW and copy with lstrcpynW rather than
            /// marshal directly.
            /// </summary>
            public uint dwSize;                  // Size of this structure
            public uint dwProtocol;              // Negotiated protocol
            public uint dwCipher;                // Cipher algorithm
            public uint dwCipherStrength;        // Cipher strength
            public uint dwHash;                  // Hash algorithm
            public uint dwHashStrength;          // Hash strength
            public uint dwKeyExchange;           // Key exchange algorithm
            public uint dwCertStatus;            // Certificate status
            /// <summary>
            /// Both dates are turned into text by ConvertSystemTime, which treats a zero year,
            /// month or day as no date.
            /// </summary>
            public SystemTime stCertIssued;      // Certificate issue date
            public SystemTime stCertExpires;     // Certificate expiration date
            public IntPtr lpszCertIssuer;        // Certificate issuer name
            public IntPtr lpszCertSubject;       // Certificate subject name
            public IntPtr lpszFingerprint;       // Certificate fingerprint
        };

        // Define a system time structure
        [StructLayout(LayoutKind.Sequential)]
        private struct SystemTime
        {
            /// <summary>
            /// Laid out field by field in sequence so the native side can fill it;
            /// ConvertSystemTime passes these fields to the DateTime constructor.
            /// </summary>
            public UInt16 wYear;                 // Year (four digits)
            public UInt16 wMonth;                // Month (1-12)
            public UInt16 wDayOfWeek;            // Day of week (0-6)
            public UInt16 wDay;                  // Day of month (1-31)
            public UInt16 wHour;                 // Hours (1-23)
            public UInt16 wMinute;               // Minutes (0-59)
            public UInt16 wSecond;               // Seconds (0-59)
            public UInt16 wMilliseconds;         // Milliseconds (0-999)
        };

        /// <summary>
        /// A handle value of -1 means no client; the handle checks throughout the class compare
        /// against it, so clearing m_hClient must use this value and not IntPtr.Zero.
        /// </summary>
        private const Int32 invalidClient   = -1;
        /// <summary>
        /// A window handle of 0 means no message window exists.
        /// </summary>
        private const Int32 invalidWindow   = 0;
        /// <summary>
        /// Passed as the address family when PreferIPv6 is off; addressIpv6 is chosen only when
        /// that option bit is set.
        /// </summary>
        private const Int32 addressNone     = 0;
        private const Int32 addressIpv4     = 2;
        private const Int32 addressIpv6     = 23;
        /// <summary>
        /// Capacities, in characters, of the StringBuilders handed to native formatting calls; the
        /// same number is passed as the maximum length so the native side knows how much room it
        /// has.
        /// </summary>
        private const Int32 maxHostAddress  = 64;
        private const Int32 maxHostName     = 128;
        private const Int32 maxServiceName  = 128;
        private const Int32 maxErrorString  = 128;
        private const Int32 maxVersionString= 64;
        private const Int32 maxFilePath     = 260;
        private const Int32 defBacklog      = 5;
        /// <summary>
        /// Default byte or character count for Read(ref string) and ReadLine(ref string) when the
        /// caller gives none.
        /// </summary>
        private const Int32 defBufferSize   = 4096;
        /// <summary>
        /// Seconds; the starting and reset value of m_nTimeout, which Connect uses when given -1.
        /// </summary>
        private const Int32 defTimeout      = 20;

        /// <summary>
        /// Terminal type sent through TelnetSetTerminalType on each connect unless Terminal is
        /// changed.
        /// </summary>
        private const string defTerminal    = "ansi";

        /// <summary>
        /// Window message number handed to the native library for notifications through the hidden
        /// message window in non-blocking mode.
        /// </summary>
        private const UInt32 eventMessage   = 0x00008101;
        /// <summary>
        /// CodePage accepts only values from cpACP through cpUTF8 inclusive.
        /// </summary>
        private const Int32 cpACP           = 0;        // System default Windows ANSI code page
        private const Int32 cpUTF8          = 65001;    // UTF-8 translation
        private const Int32 cpUTF7          = 65000;    // UTF-7 translation

        // Constant values defined by the Telnet API
        private const Int32 telnetError                     = (-1);
        /// <summary>
        /// Mode bits for TelnetSetMode; Connect always turns binary mode on and sets local echo
        /// from LocalEcho.
        /// </summary>
        private const UInt32 telnetModeLocalEcho            = 0x00000001;
        private const UInt32 telnetModeBinary               = 0x00000002;
        /// <summary>
        /// These option bits mirror TelnetOptions; m_dwOptions holds the same bits as a uint.
        /// </summary>
        private const UInt32 telnetOptionNone               = 0x00000000;
        private const UInt32 telnetOptionTunnel             = 0x00000400;
        private const UInt32 telnetOptionTrustedSite        = 0x00000800;
        private const UInt32 telnetOptionSecure             = 0x00001000;
        private const UInt32 telnetOptionExplicitSSL        = 0x00002000;
        private const UInt32 telnetOptionSecureFallback     = 0x00008000;
        private const UInt32 telnetOptionPreferIPv6         = 0x00040000;
        private const UInt32 telnetOptionFreeThread         = 0x00080000;
        private const UInt32 telnetOptionDefault            = 0x00000000;
        private const UInt32 telnetStatusUnused             = 0;
        private const UInt32 telnetStatusIdle               = 1;
        private const UInt32 telnetStatusConnect            = 2;
        private const UInt32 telnetStatusRead               = 3;
        private const UInt32 telnetStatusWrite              = 4;
        private const UInt32 telnetStatusDisconnect         = 5;
        /// <summary>
        /// Event bits serve as the nEventId passed to the callback and as masks at registration.
        /// telnetEventsSocket is the four socket events, 0x1 | 0x2 | 0x4 | 0x8 = 0xF, and
        /// ~telnetEventsSocket = 0xFFFFFFF0 keeps every other bit.
        /// </summary>
        private const UInt32 telnetEventConnect             = 0x00000001;
        private const UInt32 telnetEventDisconnect          = 0x00000002;
        private const UInt32 telnetEventRead                = 0x00000004;
        private const UInt32 telnetEventWrite               = 0x00000008;
        private const UInt32 telnetEventTimeout             = 0x00000010;
        private const UInt32 telnetEventCancel              = 0x00000020;
        private const UInt32 telnetEventOption              = 0x00000040;
        /// <summary>
        /// This all-ones value has two further uses: Connect treats options equal to it as the
        /// request for stored options, and AttachThread treats a native return equal to it as
        /// failure.
        /// </summary>
        private const UInt32 telnetEventsAll                = 0xFFFFFFFF;
        private const UInt32 telnetEventsSocket             = 0x0000000F;

        // Private class members
        private bool m_bDisposed = false;                       // Determine if object has been finalized
        /// <summary>
        /// When set, the HostName and HostAddress setters look up the other field; when clear,
        /// setting one leaves the other empty.
        /// </summary>
        private bool m_bAutoResolve = false;                    // Auto-resolve host address and name
        /// <summary>
        /// True means calls wait and no event window is needed; false makes Connect create a
        /// message window and register every event, so results arrive through TelnetEventHandler.
        /// </summary>
        private bool m_bBlocking = true;                        // Determine if connection is blocking
        /// <summary>
        /// A blocking Connect sets this at once, but in non-blocking mode only a successful connect
        /// event does; Disconnect, a new Connect and Reset clear it.
        /// </summary>
        private bool m_bConnected = false;                      // Determine if socket is connected
        private bool m_bInitialized = false;                    // Determine if class is initialized
        private bool m_bLocalEcho = false;                      // Determine if local echo enabled
        /// <summary>
        /// Stops a second Login on the same connection; cleared whenever the handle is dropped.
        /// </summary>
        private bool m_bLoggedIn = false;                       // Determine if login has occurred
        /// <summary>
        /// Mirrors the telnetOptionSecure bit in m_dwOptions; the Secure, Options and
        /// SecureProtocol setters change both together.
        /// </summary>
        private bool m_bSecure = false;                         // Secure connection
        /// <summary>
        /// Decides whether Error(dwError) and Error() throw; RaiseError ignores it and throws for
        /// any nonzero code.
        /// </summary>
        private bool m_bThrowError = false;                     // Determine if error should generate exception
        /// <summary>
        /// May be true while the library is not yet initialized; Initialize then enables the trace
        /// it asks for.
        /// </summary>
        private bool m_bTrace = false;                          // Trace API calls

        /// <summary>
        /// Native client handle from TelnetAsyncConnect, passed to nearly every native call;
        /// invalidClient when closed.
        /// </summary>
        private IntPtr m_hClient = (IntPtr)invalidClient;       // Current client handle
        /// <summary>
        /// Hidden message window for non-blocking events, created by Connect or the Blocking setter
        /// and destroyed by Disconnect, Uninitialize and Dispose.
        /// </summary>
        private IntPtr m_hWnd = (IntPtr)invalidWindow;          // Event notification window handle

        /// <summary>
        /// Full native error value; LastError shows only its low 16 bits, while
        /// TelnetClientException receives all of it.
        /// </summary>
        private uint m_dwLastError = 0;                         // Last error code
        private uint m_dwOptions = 0;                           // Connection options
        /// <summary>
        /// Requested security protocols; a nonzero value makes Connect build credentials.
        /// </summary>
        private uint m_dwSecureProtocol = 0;                    // Secure protocols supported
        private uint m_dwTraceFlags = 0;                        // Trace file flags

        /// <summary>
        /// Code page for Read(ref string) and Write(String); 0 selects the system default through
        /// Encoding.GetEncoding(0).
        /// </summary>
        private Int32 m_nCodePage = 0;                          // Code page used to translate data
        private Int32 m_nRemotePort = 0;                        // Remote port number
        private Int32 m_nTimeout = defTimeout;                  // Client timeout, in seconds

        /// <summary>
        /// CertificateName, with the store, user and password fields below, is passed to
        /// TelnetCreateSecurityCredentials at connect; a non-empty name alone is enough for Connect
        /// to build credentials.
        /// </summary>
        private string m_strCertName = String.Empty;            // Name of security certificate
        private string m_strCertPassword = String.Empty;        // Certificate store password
        private string m_strCertStore = String.Empty;           // Name of security certificate store
        private string m_strCertUser = String.Empty;            // Certificate store user
        /// <summary>
        /// Set by the HostAddress and HostName setters and by Connect, and filled lazily by the
        /// HostAddress getter.
        /// </summary>
        private string m_strHostAddress = String.Empty;         // Service host IP address
        private string m_strHostName = String.Empty;            // Service host name
        private string m_strLastError = String.Empty;           // Last error message
        private string m_strPassword = String.Empty;            // User password
        private string m_strTerminal = defTerminal;             // Terminal type
        private string m_strTraceFile = String.Empty;           // Trace file
        private string m_strUserName = String.Empty;            // User name
        /// <summary>
        /// Cached after the first successful lookup by Version.
        /// </summary>
        private string m_strVersion = String.Empty;             // Control version

        /// <summary>
        /// Snapshot of TLS details refreshed on each successful connect; the certificate and cipher
        /// getters read it only while a handle exists.
        /// </summary>
        private SecurityInfo m_securityInfo = new SecurityInfo();
        private ThreadingModel m_threadModel = ThreadingModel.SingleThread;
        /// <summary>
        /// Holds the callback delegate while the native library may call it; a delegate passed to
        /// native code is not kept alive by the native side, so losing this reference would let the
        /// garbage collector reclaim it.
        /// </summary>
        private TelnetEventDelegate m_eventHandler = null;      // Event notification callback

        /// <summary>
        /// The license is checked first, and an invalid key throws through RaiseError before
        /// TelnetInitializeClass runs. A failed initialization is silent and only leaves
        /// IsInitialized false, so callers can retry with Initialize. The thread model is read last
        /// so its bit can be ORed into m_dwOptions.
        /// </summary>
        public TelnetClient()
        {
            m_hClient = (IntPtr)invalidClient;
            m_hWnd = (IntPtr)invalidWindow;
            m_bInitialized = false;

            // Load any runtime license associated with this assembly
            Assembly a = Assembly.GetCallingAssembly();
            // GetCallingAssembly gives the assembly whose code invoked this constructor, so the
            // license and thread model attributes come from the application rather than from this
            // library.
            RuntimeLicenseAttribute license = (RuntimeLicenseAttribute)Attribute.GetCustomAttribute(a, typeof(RuntimeLicenseAttribute));
            String strRuntimeKey = String.Empty;
            uint nReserved, dwExpires;

            if (license != null)
            {
                strRuntimeKey = license.LicenseKey;
                // An attribute with an empty key is treated like no attribute: nothing is
                // validated and an empty key goes to TelnetInitializeClass.
                if (strRuntimeKey.Length > 0)
                {
                    // Validate the runtime license key that was passed in
                    nReserved = 0;
                    dwExpires = 0;

                    // Validate the license key if one is specified
                    if (ValidateLicense(strRuntimeKey, ref nReserved, ref dwExpires) == 0)
                        RaiseError(0x80040000 | (uint)ErrorCode.InvalidLicense);
                }
            }

            // Initialize the control
            if (TelnetInitializeClass(strRuntimeKey, 0) != 0)
                m_bInitialized = true;          // Initialized successfully

            // Check the threading model used within the application
            ThreadModelAttribute thread = (ThreadModelAttribute)Attribute.GetCustomAttribute(a, typeof(ThreadModelAttribute));
            if (thread != null)
                m_threadModel = (ThreadingModel)thread.ThreadModel;

            // The free-threading bit is added to, not substituted for, whatever options are
            // already set.
            if (m_threadModel == ThreadingModel.FreeThread)
                m_dwOptions |= telnetOptionFreeThread;
        }

        /// <summary>
        /// Runs only when Dispose was not called, since Dispose suppresses finalization; passing
        /// false leaves m_eventHandler in place and releases only native resources.
        /// </summary>
        ~TelnetClient()
        {
            Dispose(false);
        }

        // Private delegate for event handler
        private delegate void TelnetEventDelegate(IntPtr hClient, uint nEventId, uint dwError, IntPtr dwParam);

        // Define native client methods imported from the library

        [DllImport("Kernel32.dll")]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr GlobalLock(IntPtr hMem);

        /// <summary>
        /// GlobalLock, GlobalUnlock and GlobalFree are used only by Search(value, ref buffer), to
        /// read and release the memory block the native search returns.
        /// </summary>
        [DllImport("Kernel32.dll")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int GlobalUnlock(IntPtr hMem);

        [DllImport("Kernel32.dll")]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr GlobalFree(IntPtr hMem);

        /// <summary>
        /// lstrlenW counts UTF-16 characters before the terminating null; the certificate getters
        /// add one for the terminator when they size the copy.
        /// </summary>
        [DllImport("Kernel32.dll", EntryPoint="lstrlenW", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 StringLength(IntPtr lpSource);        

        /// <summary>
        /// lstrcpynW copies at most nLength - 1 characters and then writes a terminating null into
        /// the StringBuilder.
        /// </summary>
        [DllImport("Kernel32.dll", EntryPoint="lstrcpynW", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr CopyString([MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszDest, IntPtr lpSource, Int32 nLength);        

        /// <summary>
        /// An EntryPoint starting with # binds to the export by ordinal rather than by name, so
        /// each of these declarations must match the DLL's export table; PreserveSig keeps the
        /// native return value as the method's result.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", PreserveSig=true, EntryPoint="#1")]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr CreateMessageWindow();

        [DllImport("ValnoVan12.Interop.dll", PreserveSig=true, EntryPoint="#2")]
        [SuppressUnmanagedCodeSecurity]
        private static extern void DestroyMessageWindow(IntPtr hWnd);

        [DllImport("ValnoVan12.Interop.dll", PreserveSig=true, EntryPoint="#3")]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 TelnetDisableTrace();

        [DllImport("ValnoVan12.Interop.dll", PreserveSig=true, EntryPoint="#4", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 TelnetEnableTrace([MarshalAs(UnmanagedType.LPWStr)] String lpszTraceFile, uint dwTraceFlags);

        /// <summary>
        /// Returns the number of characters written; LastErrorString treats a result of zero or
        /// less as no text.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", PreserveSig=true, EntryPoint="#5", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 TelnetGetErrorString(uint dwError, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszError, Int32 nMaxLength);

        [DllImport("ValnoVan12.Interop.dll", PreserveSig=true, EntryPoint="#6", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 TelnetGetVersionString([MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszVersion, Int32 nMaxLength);

        /// <summary>
        /// A result of zero means the key was rejected; the options and expiry values written back
        /// are not used by this class.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", PreserveSig=true, EntryPoint="#7", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 ValidateLicense([MarshalAs(UnmanagedType.LPWStr)] String lpszLicenseKey, ref uint lpdwOptions, ref uint lpdwExpires);

        [DllImport("ValnoVan12.Interop.dll", PreserveSig=true, EntryPoint="#1313", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 TelnetAbort(IntPtr hClient);

        /// <summary>
        /// Connect calls this in both modes; in blocking mode it passes no window and a zero
        /// message and treats a returned handle as an open connection.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", PreserveSig=true, EntryPoint="#1314", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr TelnetAsyncConnect([MarshalAs(UnmanagedType.LPWStr)] String lpszHostName, uint nRemotePort, uint nTimeout, uint dwOptions, IntPtr lpCredentials, IntPtr hEventWnd, uint uEventMsg);

        /// <summary>
        /// Called with thread id 0 before each disconnect; AttachThread treats a result of
        /// 0xFFFFFFFF as failure.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", PreserveSig=true, EntryPoint="#1315", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern uint TelnetAttachThread(IntPtr hClient, uint dwThreadId);

        [DllImport("ValnoVan12.Interop.dll", PreserveSig=true, EntryPoint="#1316", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 TelnetBreak(IntPtr hClient);

        [DllImport("ValnoVan12.Interop.dll", PreserveSig=true, EntryPoint="#1317", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 TelnetCancel(IntPtr hClient);

        [DllImport("ValnoVan12.Interop.dll", PreserveSig=true, EntryPoint="#1318", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr TelnetConnect([MarshalAs(UnmanagedType.LPWStr)] String lpszHostName, uint nRemotePort, uint nTimeout, uint dwOptions, IntPtr lpCredentials);

        /// <summary>
        /// Allocates native credentials and writes their pointer to lppCredentials; Connect frees
        /// them with TelnetDeleteSecurityCredentials straight after the connect call.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", PreserveSig=true, EntryPoint="#1319", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 TelnetCreateSecurityCredentials(uint dwProtocol, uint dwOptions, [MarshalAs(UnmanagedType.LPWStr)] String lpszUserName, [MarshalAs(UnmanagedType.LPWStr)] String lpszPassword, [MarshalAs(UnmanagedType.LPWStr)] String lpszCertStore, [MarshalAs(UnmanagedType.LPWStr)] String lpszCertName, IntPtr lpvReserved, ref IntPtr lppCredentials);

        [DllImport("ValnoVan12.Interop.dll", PreserveSig=true, EntryPoint="#1320", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern void TelnetDeleteSecurityCredentials(ref IntPtr lppCredentials);

        [DllImport("ValnoVan12.Interop.dll", PreserveSig=true, EntryPoint="#1321", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 TelnetDisableEvents(IntPtr hClient);

        [DllImport("ValnoVan12.Interop.dll", PreserveSig=true, EntryPoint="#1322", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 TelnetDisconnect(IntPtr hClient);

        [DllImport("ValnoVan12.Interop.dll", PreserveSig=true, EntryPoint="#1323", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 TelnetEnableEvents(IntPtr hClient, IntPtr hEventWnd, uint uEventMsg);

        [DllImport("ValnoVan12.Interop.dll", PreserveSig=true, EntryPoint="#1324", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 TelnetEnableEventsEx(IntPtr hClient, IntPtr hEventWnd, uint uEventMsg, uint uEventMask);

        [DllImport("ValnoVan12.Interop.dll", PreserveSig=true, EntryPoint="#1325", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 TelnetFormatAddress(ref InternetAddress lpAddress, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszAddress, Int32 nMaxLength);

        [DllImport("ValnoVan12.Interop.dll", PreserveSig=true, EntryPoint="#1326", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 TelnetFreezeEvents(IntPtr hClient, Int32 bFreeze);

        /// <summary>
        /// Parses a numeric address string; its telnetError result is how the HostName setter tells
        /// a host name from a numeric address.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", PreserveSig=true, EntryPoint="#1327", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 TelnetGetAddress([MarshalAs(UnmanagedType.LPWStr)] String lpszAddress, Int32 nAddressFamily, ref InternetAddress lpAddress);

        /// <summary>
        /// Resolves a host name to an address of the requested family, addressNone meaning no
        /// preference.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", PreserveSig=true, EntryPoint="#1328", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 TelnetGetHostAddress([MarshalAs(UnmanagedType.LPWStr)] String lpszHostName, Int32 nAddressFamily, ref InternetAddress lpAddress);

        /// <summary>
        /// Reverse lookup from an address to a host name, used only when AutoResolve is on.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", PreserveSig=true, EntryPoint="#1329", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 TelnetGetHostName(ref InternetAddress lpAddress, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszHostName, Int32 nMaxLength);

        [DllImport("ValnoVan12.Interop.dll", PreserveSig=true, EntryPoint="#1330", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern uint TelnetGetLastError();

        [DllImport("ValnoVan12.Interop.dll", PreserveSig=true, EntryPoint="#1331", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 TelnetGetLocalAddress(IntPtr hClient, Int32 nAddressFamily, ref InternetAddress lpAddress, ref Int32 lpnPort);

        [DllImport("ValnoVan12.Interop.dll", PreserveSig=true, EntryPoint="#1332", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 TelnetGetLocalName([MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszHostName, Int32 nMaxLength);

        [DllImport("ValnoVan12.Interop.dll", PreserveSig=true, EntryPoint="#1333", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern uint TelnetGetMode(IntPtr hClient);

        /// <summary>
        /// lpSecurityInfo must arrive with dwSize already set; the result is not checked by either
        /// caller.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", PreserveSig=true, EntryPoint="#1334", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 TelnetGetSecurityInformation(IntPtr hClient, ref SecurityInfo lpSecurityInfo);

        [DllImport("ValnoVan12.Interop.dll", PreserveSig=true, EntryPoint="#1335", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 TelnetGetServiceName(Int32 nServicePort, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszServiceName, Int32 nMaxLength);

        [DllImport("ValnoVan12.Interop.dll", PreserveSig=true, EntryPoint="#1336", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 TelnetGetServicePort([MarshalAs(UnmanagedType.LPWStr)] String lpszServiceName);

        [DllImport("ValnoVan12.Interop.dll", PreserveSig=true, EntryPoint="#1337", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 TelnetGetStatus(IntPtr hClient);

        [DllImport("ValnoVan12.Interop.dll", PreserveSig=true, EntryPoint="#1338", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 TelnetGetTerminalType(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszType, Int32 cbType);

        [DllImport("ValnoVan12.Interop.dll", PreserveSig=true, EntryPoint="#1339", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 TelnetGetTimeout(IntPtr hClient);

        [DllImport("ValnoVan12.Interop.dll", PreserveSig=true, EntryPoint="#1340", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 TelnetInitializeClass([MarshalAs(UnmanagedType.LPWStr)] String lpszRuntimeKey, uint dwReserved);

        [DllImport("ValnoVan12.Interop.dll", PreserveSig=true, EntryPoint="#1341", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 TelnetIsBlocking(IntPtr hClient);

        [DllImport("ValnoVan12.Interop.dll", PreserveSig=true, EntryPoint="#1342", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 TelnetIsConnected(IntPtr hClient);

        /// <summary>
        /// lpdwAvail reports the bytes waiting; IsReadable ignores the count and uses only the zero
        /// or nonzero result.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", PreserveSig=true, EntryPoint="#1343", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 TelnetIsReadable(IntPtr hClient, Int32 nTimeout, ref uint lpdwAvail);

        [DllImport("ValnoVan12.Interop.dll", PreserveSig=true, EntryPoint="#1344", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 TelnetIsThere(IntPtr hClient);

        [DllImport("ValnoVan12.Interop.dll", PreserveSig=true, EntryPoint="#1345", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 TelnetIsWritable(IntPtr hClient, Int32 nTimeout);

        [DllImport("ValnoVan12.Interop.dll", PreserveSig=true, EntryPoint="#1346", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 TelnetLogin(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] String lpszUserName, [MarshalAs(UnmanagedType.LPWStr)] String lpszPassword);

        [DllImport("ValnoVan12.Interop.dll", PreserveSig=true, EntryPoint="#1347", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 TelnetRead(IntPtr hClient, [MarshalAs(UnmanagedType.LPArray)] byte[] lpBuffer, Int32 cbBuffer);

        /// <summary>
        /// lpnLength goes in as the buffer capacity and comes back as the length of the line read.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", PreserveSig=true, EntryPoint="#1348", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 TelnetReadLine(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpBuffer, ref Int32 lpnLength);

        /// <summary>
        /// Registers lpfnEventProc for every event bit in nEventId; the delegate is marshaled as a
        /// function pointer, which is why Connect keeps it in m_eventHandler.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", PreserveSig=true, EntryPoint="#1349", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 TelnetRegisterEvent(IntPtr hClient, uint nEventId, TelnetEventDelegate lpfnEventProc, IntPtr dwParam);

        /// <summary>
        /// Three declarations bind the same ordinal with different marshaling: a caller-supplied
        /// byte array, a returned global memory handle, or null pointers when the matched data is
        /// not wanted.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", PreserveSig=true, EntryPoint="#1350", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 TelnetSearch(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] String lpszString, [MarshalAs(UnmanagedType.LPArray)] byte[] lpBuffer, ref Int32 lpnLength, uint dwReserved);

        [DllImport("ValnoVan12.Interop.dll", PreserveSig=true, EntryPoint="#1350", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 TelnetSearch(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] String lpszString, ref IntPtr hbglBuffer, ref uint lpdwLength, uint dwReserved);

        [DllImport("ValnoVan12.Interop.dll", PreserveSig=true, EntryPoint="#1350", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 TelnetSearch(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] String lpszString, IntPtr lpBuffer, IntPtr lpLength, uint dwReserved);

        [DllImport("ValnoVan12.Interop.dll", PreserveSig=true, EntryPoint="#1351", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern void TelnetSetLastError(uint dwError);

        /// <summary>
        /// bEnable is marshaled as a 4-byte Win32 BOOL.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", PreserveSig=true, EntryPoint="#1352", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern uint TelnetSetMode(IntPtr hClient, uint fuMode, [MarshalAs(UnmanagedType.Bool)] bool bEnable);

        [DllImport("ValnoVan12.Interop.dll", PreserveSig=true, EntryPoint="#1353", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 TelnetSetTerminalType(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] String lpszType);

        [DllImport("ValnoVan12.Interop.dll", PreserveSig=true, EntryPoint="#1354", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 TelnetSetTimeout(IntPtr hClient, Int32 nTimeout);

        [DllImport("ValnoVan12.Interop.dll", PreserveSig=true, EntryPoint="#1355", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern void TelnetUninitializeClass();

        [DllImport("ValnoVan12.Interop.dll", PreserveSig=true, EntryPoint="#1356", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 TelnetWrite(IntPtr hClient, [MarshalAs(UnmanagedType.LPArray)] byte[] lpBuffer, Int32 cbBuffer);

        /// <summary>
        /// lpnLength carries the number of characters to send.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", PreserveSig=true, EntryPoint="#1357", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern Int32 TelnetWriteLine(IntPtr hClient, [MarshalAs(UnmanagedType.LPWStr)] String lpBuffer, ref Int32 lpnLength);

        /// <summary>
        /// Called by the native library for the events Connect registered. Only the connect,
        /// disconnect, read and write ids are handled; timeout, cancel, option and any other id
        /// fall through the switch with no action.
        /// </summary>
        private void TelnetEventHandler(IntPtr hClient, uint nEventId, uint dwError, IntPtr dwParam)
        {
            switch (nEventId)
            {
                case telnetEventConnect:
                    // A zero dwError means the connection opened; the security snapshot is taken
                    // before OnConnect fires so handlers can already read the certificate and
                    // cipher properties.
                    if (dwError == 0)
                    {
                        m_bConnected = true;
                        m_securityInfo = new SecurityInfo();
                        m_securityInfo.dwSize = (uint)Marshal.SizeOf(m_securityInfo);
                        TelnetGetSecurityInformation(hClient, ref m_securityInfo);
                        Fire_OnConnect();
                    }
                    else
                    {
                        // Disconnect runs before Error, so m_hClient is already invalidClient and
                        // an InvalidHandle code is reported as NotConnected. Throwing is turned
                        // off so no exception leaves this callback for the native caller; the
                        // failure shows up only through the events and LastError.
                        Disconnect();
                        Error(dwError, false, true);
                    }

                    break;

                // Only raises OnDisconnect; m_hClient and m_bConnected stay as they are until
                // Disconnect or another Connect runs.
                case telnetEventDisconnect:
                    Fire_OnDisconnect();
                    break;

                case telnetEventRead:
                    Fire_OnRead();
                    break;

                case telnetEventWrite:
                    Fire_OnWrite();
                    break;
            }
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Native teardown runs once, guarded by m_bDisposed; a second call only clears
        /// m_eventHandler again. The order is client handle, message window, trace, then library,
        /// and the last error is zeroed.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // A local copy keeps the delegate alive until the session is closed.
            TelnetEventDelegate eventHandler = m_eventHandler;
            // Only an explicit Dispose clears the field; the finalizer path leaves managed
            // references alone.
            if (disposing)
            {
                // Remove references to event handler delegate
                m_eventHandler = null;               
            }

            if (!m_bDisposed)
            {
                // If a client window is connected, disconnect it now
                if (m_hClient != (IntPtr)invalidClient)
                {
                    // As in Disconnect, Connect, Reset and Uninitialize, TelnetAttachThread with
                    // thread id 0 precedes TelnetDisconnect.
                    TelnetAttachThread(m_hClient, 0);
                    TelnetDisconnect(m_hClient);
                    // GC.KeepAlive keeps the local copy reachable until TelnetDisconnect has
                    // returned, even when the field was already set to null above.
                    GC.KeepAlive(eventHandler);
                    m_hClient = (IntPtr)invalidClient;
                }

                // If event notification is enabled, release the window handle
                if (m_hWnd != (IntPtr)invalidWindow)
                {
                    DestroyMessageWindow(m_hWnd);
                    m_hWnd = (IntPtr)invalidWindow;
                }

                // Disable tracing if it is enabled
                if (m_bTrace)
                {
                    TelnetDisableTrace();
                    m_bTrace = false;
                }

                // Uninitialize the API if necessary
                if (m_bInitialized)
                {
                    TelnetUninitializeClass();
                    m_bInitialized = false;
                }

                // Clear the last reported error code
                m_dwLastError = 0;

                m_bDisposed = true;
            }
        }

        /// <summary>
        /// SuppressFinalize after Dispose(true) stops the finalizer from running the same teardown
        /// again.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #region Private Members

        /// <summary>
        /// Process events from the control and update internal properties
        /// </summary>
        /// <param name="dwError">Error code</param>
        /// <param name="bThrowError">True if an exception should be thrown</param>
        /// <param name="bFireEvent">True if the OnError event should be fired</param>
        private void Error(uint dwError, bool bThrowError, bool bFireEvent)
        {
            // A dwError of 0 means take the code from the native last error, and a nonzero value
            // overrides it; if both are zero the routine records 0 and neither raises an event nor
            // throws.
            if (dwError == 0)
                m_dwLastError = TelnetGetLastError();
            else
                m_dwLastError = dwError;

            // Check for specific error codes and adjust them to reflect the
            // exception that should be thrown
            if (m_dwLastError == (0x80040000 | (uint)ErrorCode.InvalidHandle) && m_hClient == (IntPtr)invalidClient)
                m_dwLastError = 0x80040000 | (uint)ErrorCode.NotConnected;

            // At most one event fires per call: OnCancel for OperationCanceled, OnTimeout for
            // OperationTimeout, otherwise OnError with the native description. Events fire before
            // any throw, so handlers see the error even when an exception follows.
            if (bFireEvent)
            {
                // Determine if this is a cancel or timeout error, in which
                // case we fire those events separately.
                if (m_dwLastError == (0x80040000 | (uint)ErrorCode.OperationCanceled))
                {
                    // The blocking operation was canceled (note that the Cancel
                    // method does not fire this event)
                    Fire_OnCancel();
                }
                else if (m_dwLastError == (0x80040000 | (uint)ErrorCode.OperationTimeout))
                {
                    // The blocking operation timed out
                    Fire_OnTimeout();
                }
                else if (m_dwLastError != 0)
                {
                    // Generic error event
                    StringBuilder strDescription = new StringBuilder(256);
                    // The return value is not used; if nothing is written, OnError receives an
                    // empty description.
                    TelnetGetErrorString(m_dwLastError, strDescription, 256);
                    Fire_OnError(m_dwLastError, strDescription.ToString());
                }
            }

            // The exception carries the full error value, while LastError and OnError expose only
            // its low 16 bits.
            if (m_dwLastError != 0)
            {
                if (bThrowError)
                    throw new TelnetClientException((Int32)m_dwLastError);
            }
        }

        /// <summary>
        /// Process events from the control and update internal properties
        /// </summary>
        /// <param name="dwError">Error code</param>
        private void Error(uint dwError)
        {
            // Follows the ThrowError property and always allows events.
            Error(dwError, m_bThrowError, true);
        }

        /// <summary>
        /// Process events from the control and update internal properties
        /// </summary>
        private void Error()
        {
            Error(0, m_bThrowError, true);
        }

        /// <summary>
        /// Ignores ThrowError: any nonzero code throws and no event fires. Property setters and the
        /// constructor use this, so a rejected setting surfaces as an exception rather than a
        /// return value.
        /// </summary>
        private void RaiseError(uint dwError)
        {
            Error(dwError, true, false);
        }

        private void RaiseError()
        {
            Error(0, true, false);
        }

        /// <summary>
        /// Convert the contents of the SystemTime structure to a DateTime value
        /// </summary>
        /// <param name="lpSystemTime">SystemTime value</param>
        /// <param name="dateTime">DateTime object</param>
        /// <returns>true if the structure was converted, otherwise false</returns>
        private bool ConvertSystemTime(ref SystemTime lpSystemTime, ref DateTime dateTime)
        {
            // A zero year, month or day is treated as no date: the method returns false and leaves
            // dateTime untouched. Other out-of-range fields make the DateTime constructor throw
            // ArgumentOutOfRangeException.
            if (lpSystemTime.wYear == 0 || lpSystemTime.wMonth == 0 || lpSystemTime.wDay == 0)
                return false;

            dateTime = new DateTime(lpSystemTime.wYear, lpSystemTime.wMonth,
                                    lpSystemTime.wDay, lpSystemTime.wHour,
                                    lpSystemTime.wMinute, lpSystemTime.wSecond,
                                    lpSystemTime.wMilliseconds);
            return true;
        }

        /// <summary>
        /// Convert the contents of the SystemTime structure to a string value
        /// </summary>
        /// <param name="lpSystemTime">SystemTime value</param>
        /// <param name="strTime">String object</param>
        /// <returns>true if the structure was converted, otherwise false</returns>
        private bool ConvertSystemTime(ref SystemTime lpSystemTime, ref String strTime)
        {
            // Same zero check as the DateTime overload; the certificate getters start from
            // String.Empty, so a missing date reads as an empty string.
            if (lpSystemTime.wYear == 0 || lpSystemTime.wMonth == 0 || lpSystemTime.wDay == 0)
                return false;

            DateTime dt = new DateTime(lpSystemTime.wYear, lpSystemTime.wMonth,
                                       lpSystemTime.wDay, lpSystemTime.wHour,
                                       lpSystemTime.wMinute, lpSystemTime.wSecond,
                                       lpSystemTime.wMilliseconds);
            // The "G" format is the current culture's short date plus long time, so the text
            // differs between cultures.
            strTime = dt.ToString("G");
            return true;
        }
        #endregion

        #region Events

        /// <summary>
        /// Raised from Error when events are allowed and the code is neither a cancel nor a
        /// timeout.
        /// </summary>
        public event OnErrorEventHandler OnError;
 
        private void Fire_OnError(uint dwError, String strDescription)
        {
            if (OnError != null)
            {
                ErrorEventArgs e = new ErrorEventArgs();
                // Only the low 16 bits are passed on; e.g. 0x80042EE1 becomes 12001,
                // InvalidLicense.
                e.m_nErrorCode = (Int32)(dwError & 0x0000FFFF);
                e.m_strDescription = strDescription;
                OnError(this, e);
            }
        }

        /// <summary>
        /// Raised from Error when a call reports OperationCanceled.
        /// </summary>
        public event EventHandler OnCancel;
 
        private void Fire_OnCancel()
        {
            if (OnCancel != null)
                OnCancel(this, new EventArgs());
        }

        /// <summary>
        /// Raised only from the connect callback; a blocking Connect registers events without the
        /// socket bits, so it does not raise this event.
        /// </summary>
        public event EventHandler OnConnect;
 
        private void Fire_OnConnect()
        {
            if (OnConnect != null)
                OnConnect(this, new EventArgs());
        }

        /// <summary>
        /// Raised only from the disconnect callback: Disconnect() does not raise it, and blocking
        /// mode does not register the socket bits.
        /// </summary>
        public event EventHandler OnDisconnect;
 
        private void Fire_OnDisconnect()
        {
            if (OnDisconnect != null)
                OnDisconnect(this, new EventArgs());
        }

        /// <summary>
        /// Raised from the write callback, so handlers receive it only in non-blocking mode, where
        /// every event bit is registered.
        /// </summary>
        public event EventHandler OnWrite;
 
        private void Fire_OnWrite()
        {
            if (OnWrite != null)
                OnWrite(this, new EventArgs());
        }

        /// <summary>
        /// Raised from the read callback, so handlers receive it only in non-blocking mode, where
        /// every event bit is registered.
        /// </summary>
        public event EventHandler OnRead;
 
        private void Fire_OnRead()
        {
            if (OnRead != null)
                OnRead(this, new EventArgs());
        }

        /// <summary>
        /// Raised from Error when a call reports OperationTimeout.
        /// </summary>
        public event EventHandler OnTimeout;
 
        private void Fire_OnTimeout()
        {
            if (OnTimeout != null)
                OnTimeout(this, new EventArgs());
        }
        #endregion

        #region Properties

        /// <summary>
        /// Takes effect at the next HostName or HostAddress assignment; changing it does not
        /// rewrite either stored field.
        /// </summary>
        public bool AutoResolve
        {
            get { return m_bAutoResolve; }
            set { m_bAutoResolve = value; }
        }

        /// <summary>
        /// Without a handle only the flag changes and Connect applies it later; with a handle, the
        /// event routing is switched immediately.
        /// </summary>
        public bool Blocking
        {
            get { return m_bBlocking; }

            set
            {
                if (m_hClient != (IntPtr)invalidClient)
                {
                    IntPtr hWnd = (IntPtr)invalidWindow;
                    uint uMsgEvent = 0;

                    // Turning blocking off reuses the message window or creates one; if creation
                    // fails the setter returns silently and Blocking keeps its old value.
                    if (value == false)
                    {
                        if (m_hWnd == (IntPtr)invalidWindow)
                        {
                            if ((m_hWnd = CreateMessageWindow()) == (IntPtr)invalidWindow)
                                return;
                        }

                        hWnd = m_hWnd;
                        uMsgEvent = eventMessage;
                    }

                    // hWnd stays invalidWindow when blocking is turned on, so that case disables
                    // events instead.
                    if (hWnd != (IntPtr)invalidWindow)
                    {
                        // A native failure throws through RaiseError and leaves m_bBlocking
                        // unchanged.
                        if (TelnetEnableEvents(m_hClient, hWnd, uMsgEvent) == telnetError)
                        {
                            RaiseError();
                            return;
                        }
                    }
                    else
                    {
                        if (TelnetDisableEvents(m_hClient) == telnetError)
                        {
                            RaiseError();
                            return;
                        }
                    }
                }

                m_bBlocking = value;
            }
        }

        /// <summary>
        /// Empty when there is no handle or the snapshot holds no expiry date.
        /// </summary>
        public string CertificateExpires
        {
            get {
                String strCertExpires = String.Empty;

                if (m_hClient != (IntPtr)invalidClient)
                    ConvertSystemTime(ref m_securityInfo.stCertExpires, ref strCertExpires);

                return strCertExpires;
                }
        }

        public string CertificateIssued
        {
            get {
                String strCertIssued = String.Empty;

                if (m_hClient != (IntPtr)invalidClient)
                    ConvertSystemTime(ref m_securityInfo.stCertIssued, ref strCertIssued);

                return strCertIssued;
                }
        }

        /// <summary>
        /// Copies the native issuer string into managed text. For a 12-character issuer the builder
        /// gets capacity 13 and lstrcpynW is given 13, so it copies 12 characters and the null;
        /// empty when there is no handle or no string.
        /// </summary>
        public string CertificateIssuer
        {
            get {
                String strCertIssuer = String.Empty;

                if (m_hClient != (IntPtr)invalidClient && m_securityInfo.lpszCertIssuer != IntPtr.Zero)
                {
                    Int32 cchIssuer = StringLength(m_securityInfo.lpszCertIssuer);
                    if (cchIssuer > 0)
                    {
                        StringBuilder sb = new StringBuilder(cchIssuer + 1);
                        CopyString(sb, m_securityInfo.lpszCertIssuer, cchIssuer + 1);
                        strCertIssuer = sb.ToString();
                    }
                }

                return strCertIssuer;
            }
        }

        public string CertificateName
        {
            get { return m_strCertName; }
            set { m_strCertName = value; }
        }

        public string CertificatePassword
        {
            get { return m_strCertPassword; }
            set { m_strCertPassword = value; }
        }

        /// <summary>
        /// Cast from the snapshot's status number; None while there is no handle.
        /// </summary>
        public SecurityCertificate CertificateStatus
        {
            get {
                Int32 nStatus = (Int32)SecurityCertificate.None;

                if (m_hClient != (IntPtr)invalidClient)
                    nStatus = (Int32)m_securityInfo.dwCertStatus;

                return (SecurityCertificate)nStatus;
                }
        }

        public string CertificateStore
        {
            get { return m_strCertStore; }
            set { m_strCertStore = value; }
        }

        /// <summary>
        /// Same copy steps as CertificateIssuer, reading lpszCertSubject.
        /// </summary>
        public string CertificateSubject
        {
            get {
                String strCertSubject = String.Empty;

                if (m_hClient != (IntPtr)invalidClient && m_securityInfo.lpszCertSubject != IntPtr.Zero)
                {
                    Int32 cchSubject = StringLength(m_securityInfo.lpszCertSubject);
                    if (cchSubject > 0)
                    {
                        StringBuilder sb = new StringBuilder(cchSubject + 1);
                        CopyString(sb, m_securityInfo.lpszCertSubject, cchSubject + 1);
                        strCertSubject = sb.ToString();
                    }
                }

                return strCertSubject;
            }
        }

        public string CertificateUser
        {
            get { return m_strCertUser; }
            set { m_strCertUser = value; }
        }

        /// <summary>
        /// Read from the snapshot, 0 while there is no handle.
        /// </summary>
        public Int32 CipherStrength
        {
            get {
                Int32 nCipherStrength = 0;

                if (m_hClient != (IntPtr)invalidClient)
                    nCipherStrength = (Int32)m_securityInfo.dwCipherStrength;

                return nCipherStrength;
                }
        }

        /// <summary>
        /// Only values from 0 to 65001 pass the range check. Registering CodePagesEncodingProvider
        /// lets Encoding.GetEncoding resolve legacy Windows code pages; a code page the platform
        /// does not know makes GetEncoding throw, and one whose WindowsCodePage is 0 is ignored
        /// without an error.
        /// </summary>
        public Int32 CodePage
        {
            get { return m_nCodePage; }

            set {
                Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
                if (value < cpACP || value > cpUTF8)
                    throw new ArgumentOutOfRangeException("CodePage", "The specified code page is invalid");

                // Verify that the code page is valid on this host
                Encoding e = Encoding.GetEncoding(value);
                if (e.WindowsCodePage != 0)
                    m_nCodePage = value;
                }
        }

        /// <summary>
        /// The handle cast to Int32, so -1 means no client.
        /// </summary>
        public Int32 Handle
        {
            get { return (Int32)m_hClient; }
        }

        /// <summary>
        /// Read from the snapshot, 0 while there is no handle.
        /// </summary>
        public Int32 HashStrength
        {
            get {
                Int32 nHashStrength = 0;

                if (m_hClient != (IntPtr)invalidClient)
                    nHashStrength = (Int32)m_securityInfo.dwHashStrength;

                return nHashStrength;
                }
        }

        /// <summary>
        /// Resolves lazily: with no stored address and an open handle, HostName is looked up once
        /// and the formatted result is cached, so later reads return the cached text.
        /// </summary>
        public string HostAddress
        {
            get
            {
                if (m_strHostAddress.Length == 0 && m_hClient != (IntPtr)invalidClient)
                {
                    InternetAddress ipAddress = new InternetAddress();
                    Int32 nAddressFamily = addressNone;

                    // Set the preferred address family
                    if ((m_dwOptions & telnetOptionPreferIPv6) != 0)
                        nAddressFamily = addressIpv6;

                    // Resolve the host name to an address
                    if (TelnetGetHostAddress(m_strHostName, nAddressFamily, ref ipAddress) != telnetError)
                    {
                        // Format the numeric IP address based on its address family
                        StringBuilder sb = new StringBuilder(maxHostAddress);
                        TelnetFormatAddress(ref ipAddress, sb, maxHostAddress);
                        m_strHostAddress = sb.ToString();
                    }
                }

                return m_strHostAddress;
            }

            set {
                // A null value throws on Trim; a blank or all-whitespace value clears the address
                // without touching HostName.
                String strAddress = value.Trim();
                if (strAddress.Length == 0)
                {
                    // Clear the current host address
                    m_strHostAddress = strAddress;
                    return;
                }

                // Validate the string as a valid address
                InternetAddress ipAddress = new InternetAddress();
                Int32 nAddressFamily = addressNone;

                // Set the preferred address family
                if ((m_dwOptions & telnetOptionPreferIPv6) != 0)
                    nAddressFamily = addressIpv6;

                // TelnetGetAddress parses only numeric addresses, as the HostName setter relies
                // on, so a host name here fails and RaiseError throws.
                if (TelnetGetAddress(strAddress, nAddressFamily, ref ipAddress) == telnetError)
                {
                    RaiseError();
                    return;
                }

                // Format the numeric IP address based on its address family
                StringBuilder sb = new StringBuilder(maxHostAddress);
                TelnetFormatAddress(ref ipAddress, sb, maxHostAddress);
                // The stored text is the output of TelnetFormatAddress, not the caller's string.
                m_strHostAddress = sb.ToString();
                // HostName is cleared because it may no longer match the new address; AutoResolve
                // refills it by reverse lookup.
                m_strHostName = String.Empty;

                if (m_bAutoResolve)
                {
                    StringBuilder strHostName = new StringBuilder(maxHostName);
                    TelnetGetHostName(ref ipAddress, strHostName, maxHostName);
                    m_strHostName = strHostName.ToString();
               }
            }
        }

        public string HostName
        {
            get { return m_strHostName; }

            set {
                String strHostName = value.Trim();
                if (strHostName.Length == 0)
                {
                    // Clear the current host name
                    m_strHostName = strHostName;
                    return;
                }

                // Determine if the host name is actually an IP address string
                InternetAddress iaAddress = new InternetAddress();
                Int32 nAddressFamily = addressNone;

                // Set the preferred address family
                if ((m_dwOptions & telnetOptionPreferIPv6) != 0)
                    nAddressFamily = addressIpv6;

                // A failed numeric parse means the text is a name: it is stored and the address
                // cleared. A successful parse means the text is an address: it goes to HostAddress
                // and HostName stays empty unless AutoResolve supplies a name, so assigning a
                // dotted numeric string makes HostName read back as empty.
                if (TelnetGetAddress(strHostName, nAddressFamily, ref iaAddress) == telnetError)
                {
                    // Store the current host name
                    m_strHostName = strHostName;
                    m_strHostAddress = String.Empty;

                    // Get the IP address associated with the host name
                    if (m_bAutoResolve)
                    {
                        if (TelnetGetHostAddress(m_strHostName, nAddressFamily, ref iaAddress) != telnetError)
                        {
                            // Format the numeric IP address based on its address family
                            StringBuilder sb = new StringBuilder(maxHostAddress);
                            TelnetFormatAddress(ref iaAddress, sb, maxHostAddress);
                            m_strHostAddress = sb.ToString();
                        }
                    }
                }
                else
                {
                    // Format the numeric IP address based on its address family
                    StringBuilder sb = new StringBuilder(maxHostAddress);
                    TelnetFormatAddress(ref iaAddress, sb, maxHostAddress);
                    m_strHostAddress = sb.ToString();
                    m_strHostName = String.Empty;

                    if (m_bAutoResolve)
                    {
                        StringBuilder strHostMame = new StringBuilder(maxHostName);
                        TelnetGetHostName(ref iaAddress, strHostMame, maxHostName);
                        m_strHostName = strHostMame.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Asks the native library whether a blocking call is in progress; false without a handle.
        /// </summary>
        public bool IsBlocked
        {
            get {
                if (m_hClient == (IntPtr)invalidClient || TelnetIsBlocking(m_hClient) == 0)
                    return false;
                else
                    return true;
                }
        }

        /// <summary>
        /// Reflects m_bConnected rather than checking the link; IsThere asks the native side.
        /// </summary>
        public bool IsConnected
        {
            get { return m_bConnected; }
        }

        public bool IsInitialized
        {
            get { return m_bInitialized; }
        }

        /// <summary>
        /// A timeout of 0 polls without waiting, and the byte count it returns is discarded.
        /// </summary>
        public bool IsReadable
        {
            get
            {
                uint dwAvail = 0;

                if (m_hClient == (IntPtr)invalidClient ||
                    TelnetIsReadable(m_hClient, 0, ref dwAvail) == 0)
                    return false;
                else
                    return true;
            }
        }

        /// <summary>
        /// Asks the native library about the remote side of the current handle; false without a
        /// handle.
        /// </summary>
        public bool IsThere
        {
            get {
                if (m_hClient == (IntPtr)invalidClient || TelnetIsThere(m_hClient) == 0)
                    return false;
                else
                    return true;
                }
        }

        /// <summary>
        /// A timeout of 0 polls without waiting; false without a handle.
        /// </summary>
        public bool IsWritable
        {
            get {
                if (m_hClient == (IntPtr)invalidClient || TelnetIsWritable(m_hClient, 0) == 0)
                    return false;
                else
                    return true;
                }
        }

        /// <summary>
        /// The getter masks to 16 bits, e.g. a stored 0x80042749 reads as 10057, NotConnected. The
        /// setter writes the code to the native library and reads it back, so m_dwLastError holds
        /// whatever the native side keeps.
        /// </summary>
        public ErrorCode LastError
        {
            get { return (ErrorCode)(m_dwLastError & 0x0000FFFF); }

            set {
                TelnetSetLastError((uint)value);
                m_dwLastError = TelnetGetLastError();
                }
        }

        /// <summary>
        /// Recomputed on every read; when the native table gives no text, the fallback is "Unknown
        /// error" and the low 16 bits, e.g. "Unknown error 12001".
        /// </summary>
        public string LastErrorString
        {
            get {
                if (m_dwLastError == 0)
                    m_strLastError = String.Empty;
                else
                {
                    StringBuilder sb = new StringBuilder(maxErrorString);
                    if (TelnetGetErrorString(m_dwLastError, sb, maxErrorString) > 0)
                        m_strLastError = sb.ToString();
                    else
                        m_strLastError = String.Format("Unknown error {0}", m_dwLastError & 0xFFFF);
                }

                return m_strLastError;
                }
        }

        /// <summary>
        /// Calls the native function even without a handle, passing invalidClient. RaiseError
        /// throws unless the native last error is 0, in which case the zero-filled structure is
        /// formatted and returned.
        /// </summary>
        public string LocalAddress
        {
            get {
                InternetAddress ipAddress = new InternetAddress();
                Int32 nLocalPort = 0;
                Int32 nAddressFamily = addressNone;

                // Set the preferred address family
                if ((m_dwOptions & telnetOptionPreferIPv6) != 0)
                    nAddressFamily = addressIpv6;

                if (TelnetGetLocalAddress(m_hClient, nAddressFamily, ref ipAddress, ref nLocalPort) == telnetError)
                    RaiseError();

                StringBuilder sb = new StringBuilder(maxHostAddress);
                TelnetFormatAddress(ref ipAddress, sb, maxHostAddress);
                return sb.ToString();
                }
        }

        /// <summary>
        /// Connect reads this when it sets the echo mode, so a change made while connected applies
        /// only to the next connection.
        /// </summary>
        public bool LocalEcho
        {
            get { return m_bLocalEcho; }
            set { m_bLocalEcho = value; }
        }

        /// <summary>
        /// Needs no connection; returns the name the native library reports for the local machine.
        /// </summary>
        public string LocalName
        {
            get {
                StringBuilder sb = new StringBuilder(maxHostName);

                if (TelnetGetLocalName(sb, maxHostName) == telnetError)
                    RaiseError();

                return sb.ToString();
                }
        }

        /// <summary>
        /// 0 without a handle; otherwise the local port of the open connection.
        /// </summary>
        public int LocalPort
        {
            get {
                Int32 nLocalPort = 0;

                if (m_hClient != (IntPtr)invalidClient)
                {
                    InternetAddress ipAddress = new InternetAddress();
                    Int32 nAddressFamily = addressNone;

                    // Set the preferred address family
                    if ((m_dwOptions & telnetOptionPreferIPv6) != 0)
                        nAddressFamily = addressIpv6;

                    if (TelnetGetLocalAddress(m_hClient, nAddressFamily, ref ipAddress, ref nLocalPort) == telnetError)
                        RaiseError();
                }

                return nLocalPort;
                }
        }

        /// <summary>
        /// Setting replaces every bit, so Secure and ThreadModel are derived again from the new
        /// value; m_dwSecureProtocol is not changed.
        /// </summary>
        public TelnetOptions Options
        {
            get { return (TelnetOptions)m_dwOptions; }

            set {
                m_dwOptions = (uint)value;
                m_bSecure = ((m_dwOptions & telnetOptionSecure) != 0);

                if ((m_dwOptions & telnetOptionFreeThread) != 0)
                    m_threadModel = ThreadingModel.FreeThread;
                else
                    m_threadModel = ThreadingModel.SingleThread;
            }
        }

        /// <summary>
        /// Used by Login when its password argument is null.
        /// </summary>
        public string Password
        {
            get { return m_strPassword; }
            set { m_strPassword = value; }
        }

        /// <summary>
        /// Throws while a handle exists or when the value is outside 0 to 65535; 0 itself is
        /// accepted.
        /// </summary>
        public int RemotePort
        {
            get { return m_nRemotePort; }

            set {
                if (m_hClient != (IntPtr)invalidClient)
                    RaiseError(0x80040000 | (uint)ErrorCode.AlreadyConnected);
                else if (value < 0 || value > 65535)
                    RaiseError(0x80040000 | (uint)ErrorCode.InvalidServicePort);
                else
                    m_nRemotePort = value;
                }
        }

        /// <summary>
        /// The getter looks up a service name only for ports 1 to 65535 and is empty otherwise. The
        /// setter, unlike RemotePort, has no open-handle check.
        /// </summary>
        public string RemoteService
        {
            get {
                String strSvcName = String.Empty;

                if (m_nRemotePort > 0 && m_nRemotePort < 65536)
                {
                    StringBuilder sb = new StringBuilder(maxServiceName);
                    TelnetGetServiceName(m_nRemotePort, sb, maxServiceName);
                    strSvcName = sb.ToString();
                }

                return strSvcName;
                }

            set {
                // A name the native table does not know yields telnetError and throws; otherwise
                // its port replaces RemotePort.
                Int32 nSvcPort = TelnetGetServicePort(value);
                if (nSvcPort == telnetError)
                    RaiseError();
                else
                    m_nRemotePort = nSvcPort;
                }
        }

        /// <summary>
        /// Before connecting, the flag and the option bit change together; while connected,
        /// assigning the current value does nothing and a different one throws AlreadyConnected.
        /// </summary>
        public bool Secure
        {
            get { return m_bSecure; }

            set {
                if (m_hClient == (IntPtr)invalidClient)
                {
                    m_bSecure = value;
                    if (value)
                        m_dwOptions |= telnetOptionSecure;
                    else
                        m_dwOptions &= ~telnetOptionSecure;
                }
                else if (m_bSecure != value)
                    RaiseError(0x80040000 | (uint)ErrorCode.AlreadyConnected);
                }
        }

        /// <summary>
        /// None while there is no handle; otherwise the cipher from the snapshot.
        /// </summary>
        public SecureCipherAlgorithm SecureCipher
        {
            get {
                Int32 nCipher = (Int32)SecureCipherAlgorithm.None;

                if (m_hClient != (IntPtr)invalidClient)
                    nCipher = (Int32)m_securityInfo.dwCipher;

                return (SecureCipherAlgorithm)nCipher;
                }
        }

        /// <summary>
        /// None while there is no handle; otherwise the hash from the snapshot.
        /// </summary>
        public SecureHashAlgorithm SecureHash
        {
            get {
                Int32 nHash = (Int32)SecureHashAlgorithm.None;

                if (m_hClient != (IntPtr)invalidClient)
                    nHash = (Int32)m_securityInfo.dwHash;

                return (SecureHashAlgorithm)nHash;
                }
        }

        /// <summary>
        /// None while there is no handle; otherwise the key exchange from the snapshot.
        /// </summary>
        public SecureKeyAlgorithm SecureKeyExchange
        {
            get {
                Int32 nKeyExchange = (Int32)SecureKeyAlgorithm.None;

                if (m_hClient != (IntPtr)invalidClient)
                    nKeyExchange = (Int32)m_securityInfo.dwKeyExchange;

                return (SecureKeyAlgorithm)nKeyExchange;
                }
        }

        /// <summary>
        /// Three cases: with a handle, the negotiated protocol from the snapshot; without one but
        /// with the secure bit set, the requested protocols; otherwise None.
        /// </summary>
        public SecurityProtocols SecureProtocol
        {
            get {
                uint nSecProtocol = 0;

                if (m_hClient != (IntPtr)invalidClient)
                    nSecProtocol = m_securityInfo.dwProtocol;
                else if ((m_dwOptions & telnetOptionSecure) != 0)
                    nSecProtocol = m_dwSecureProtocol;

                return (SecurityProtocols)nSecProtocol;
                }

            // Throws while connected. E.g. assigning Tls12 stores 0x10 and sets the 0x1000 secure
            // bit, and assigning None clears both.
            set {
                if (m_hClient != (IntPtr)invalidClient)
                {
                    RaiseError(0x80040000 | (uint)ErrorCode.AlreadyConnected);
                    return;
                }

                m_dwSecureProtocol = (uint)value;
                if (m_dwSecureProtocol == 0)
                {
                    m_dwOptions &= ~telnetOptionSecure;
                    m_bSecure = false;
                }
                else
                {
                    m_dwOptions |= telnetOptionSecure;
                    m_bSecure = true;
                }
                }
        }

        /// <summary>
        /// Unused while there is no handle; otherwise the native status number cast into the enum.
        /// </summary>
        public TelnetStatus Status
        {
            get {
                Int32 nStatus = (Int32)TelnetStatus.Unused;

                if (m_hClient != (IntPtr)invalidClient)
                    nStatus = TelnetGetStatus(m_hClient);

                return (TelnetStatus)nStatus;
                }
        }

        /// <summary>
        /// Sent to the server side setting through TelnetSetTerminalType on the next Connect.
        /// </summary>
        public string Terminal
        {
            get { return m_strTerminal; }
            set { m_strTerminal = value; }
        }

        /// <summary>
        /// Normalized as ThreadModelAttribute does, then the telnetOptionFreeThread bit, 0x80000,
        /// is set or cleared to match.
        /// </summary>
        public ThreadingModel ThreadModel
        {
            get { return m_threadModel; }
            
            set {
                m_threadModel = value;
                if (m_threadModel != ThreadingModel.SingleThread)
                    m_threadModel = ThreadingModel.FreeThread;

                switch (m_threadModel)
                {
                    case ThreadingModel.SingleThread:
                        m_dwOptions &= ~telnetOptionFreeThread;
                        break;

                    case ThreadingModel.FreeThread:
                        m_dwOptions |= telnetOptionFreeThread;
                        break;
                    }
                }
        }

        /// <summary>
        /// Affects only Error(dwError) and Error(); RaiseError throws regardless.
        /// </summary>
        public bool ThrowError
        {
            get { return m_bThrowError; }
            set { m_bThrowError = value; }
        }

        /// <summary>
        /// While connected the new value is applied natively first and stored only on success.
        /// Connect overwrites it with the timeout it actually used.
        /// </summary>
        public Int32 Timeout
        {
            get { return m_nTimeout; }

            set {
                if (m_hClient != (IntPtr)invalidClient)
                {
                    if (TelnetSetTimeout(m_hClient, value) == telnetError)
                    {
                        RaiseError();
                        return;
                    }
                }

                m_nTimeout = value;
                }
        }

        /// <summary>
        /// The flag is stored before the initialization check, so a request made before the library
        /// is ready is remembered and applied by Initialize. A failed enable resets the flag, so
        /// Trace then shows whether tracing is actually on.
        /// </summary>
        public bool Trace
        {
            get { return m_bTrace; }

            set {
                m_bTrace = value;

                // Ignore any changes if the static library hasn't been initialized
                if (!m_bInitialized)
                    return;

                if (m_bTrace)
                {
                    if (TelnetEnableTrace(m_strTraceFile, m_dwTraceFlags) == 0)
                    {
                        m_bTrace = false;
                        return;
                    }
                }
                else
                {
                    TelnetDisableTrace();
                }
                }
        }

        /// <summary>
        /// While tracing, a new file takes effect by stopping and restarting the trace; a failed
        /// restart leaves tracing off.
        /// </summary>
        public string TraceFile
        {
            get { return m_strTraceFile; }

            set {
                m_strTraceFile = value;

                // Ignore any changes if the static library hasn't been initialized
                // or if tracing is currently disabled
                if (!m_bInitialized || !m_bTrace)
                    return;

                TelnetDisableTrace();
                if (TelnetEnableTrace(m_strTraceFile, m_dwTraceFlags) == 0)
                {
                    m_bTrace = false;
                    return;
                }
                }
        }

        /// <summary>
        /// While tracing, new flags take effect by stopping and restarting the trace; a failed
        /// restart leaves tracing off.
        /// </summary>
        public TraceOptions TraceFlags
        {
            get { return (TraceOptions)m_dwTraceFlags; }

            set {
                m_dwTraceFlags = (uint)value;

                // Ignore any changes if the static library hasn't been initialized
                // or if tracing is currently disabled
                if (!m_bInitialized || !m_bTrace)
                    return;

                TelnetDisableTrace();
                if (TelnetEnableTrace(m_strTraceFile, m_dwTraceFlags) == 0)
                {
                    m_bTrace = false;
                    return;
                }
                }
        }

        /// <summary>
        /// Used by Login when its user name argument is null.
        /// </summary>
        public string UserName
        {
            get { return m_strUserName; }
            set { m_strUserName = value; }
        }

        /// <summary>
        /// A failed lookup is not cached, so the next read tries again.
        /// </summary>
        public string Version
        {
            get {
                if (m_strVersion.Length == 0)
                {
                    StringBuilder sb = new StringBuilder(maxVersionString);
                    if (TelnetGetVersionString(sb, maxVersionString) > 0)
                        m_strVersion = sb.ToString();
                }

                return m_strVersion;
                }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Reports failure through Error, which fires events and throws if ThrowError is set.
        /// </summary>
        public bool Abort()
        {
            if (TelnetAbort(m_hClient) == telnetError)
            {
                Error();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Passes thread id 0; failure only returns false, with no error recorded.
        /// </summary>
        public bool AttachThread()
        {
            if (TelnetAttachThread(m_hClient, 0) == telnetEventsAll)
                return false;

            return true;
        }

        /// <summary>
        /// Failure only returns false; no error is recorded or raised.
        /// </summary>
        public bool Break()
        {
            if (TelnetBreak(m_hClient) == telnetError)
                return false;

            return true;
        }

        /// <summary>
        /// Reports failure through Error; a successful cancel raises no event here.
        /// </summary>
        public void Cancel()
        {
            if (TelnetCancel(m_hClient) == telnetError)
                Error();
        }

        /// <summary>
        /// A null host and -1 for port or timeout mean use the stored setting, which the shorter
        /// overloads rely on. Steps run in order: resolve defaults, close any open handle, prepare
        /// the message window, build credentials, connect, store settings, set modes and terminal,
        /// register events. Each failure path ends with no handle open.
        /// </summary>
        public bool Connect(String hostName, Int32 hostPort, Int32 timeout, TelnetOptions options)
        {
            IntPtr hWnd = (IntPtr)invalidWindow;
            IntPtr lpCredentials = IntPtr.Zero;
            uint dwOptions = (uint)options;
            uint uMessage = 0, uEvents;

            // A null host falls back to HostName, then to HostAddress when the name is empty.
            if (hostName == null)
            {
                hostName = m_strHostName.Trim();
                if (hostName.Length == 0)
                    hostName = m_strHostAddress.Trim();
            }

            if (hostPort == -1)
                hostPort = m_nRemotePort;

            if (timeout == -1)
                timeout = m_nTimeout;

            // (TelnetOptions)(-1) is 0xFFFFFFFF, which equals telnetEventsAll, so that comparison
            // detects the sentinel. The stored options are used, whose secure bit the Secure setter
            // keeps in step, so setting Secure alone requests TLS and Secure = false drops it.
            if (dwOptions == telnetEventsAll)
            {
                dwOptions = m_dwOptions;
                if (m_bSecure)
                    dwOptions |= telnetOptionSecure;
            }

            // If we're already connected, disconnect before opening a
            // new connection
            if (m_hClient != (IntPtr)invalidClient)
            {
                TelnetAttachThread(m_hClient, 0);
                TelnetDisconnect(m_hClient);
                m_hClient = (IntPtr)invalidClient;
                m_bConnected = false;
                m_bLoggedIn = false;
            }

            if (!m_bBlocking)
            {
                // If we're doing asynchronous connect, create a message
                // window to receive event notification
                if (m_hWnd != (IntPtr)invalidWindow)
                    DestroyMessageWindow(m_hWnd);

                // A fresh window replaces any old one; failure to create it is reported as
                // AccessDenied.
                if ((m_hWnd = CreateMessageWindow()) == (IntPtr)invalidWindow)
                {
                    Error(0x80040000 | (uint)ErrorCode.AccessDenied);
                    return false;
                }

                hWnd = m_hWnd;
                uMessage = eventMessage;
            }

            // If a security protocol is specified or a certificate is
            // specifed, then create the credentials structure
            if (m_dwSecureProtocol != 0 || m_strCertName.Length > 0)
            {
                // A nonzero protocol or a certificate name triggers creation; the store user,
                // password, store name and certificate name come from the Certificate properties.
                TelnetCreateSecurityCredentials(
                    m_dwSecureProtocol,         // Security protocol
                    0,                          // Additional options
                    m_strCertUser,              // Certificate store user
                    m_strCertPassword,          // Certificate store password                
                    m_strCertStore,             // Certificate store name
                    m_strCertName,              // Name of certificate
                    IntPtr.Zero,                // Reserved
                    ref lpCredentials           // Returned credentials
                    );
            }

            // Connect to the remote host
            m_hClient = TelnetAsyncConnect(hostName, (uint)hostPort,
                                           (uint)timeout, dwOptions,
                                           lpCredentials, hWnd, 
                                           uMessage);

            // Release the credentials that were allocated
            if (lpCredentials != IntPtr.Zero)
                TelnetDeleteSecurityCredentials(ref lpCredentials);

            // Check the result of the connection
            if (m_hClient == (IntPtr)invalidClient)
            {
                // The credentials were released above whether or not a handle came back, so
                // nothing from them remains to free on this path.
                Error();
                return false;
            }

            // Store the connection information
            HostName = hostName;
            // HostName was assigned through its setter, so a numeric host string ends up in
            // HostAddress; port, timeout and options are stored as the values actually used.
            m_nRemotePort = hostPort;
            m_nTimeout = timeout;
            m_dwOptions = dwOptions;

            // Enable telnet specific features
            TelnetSetMode(m_hClient, telnetModeBinary, true);
            // Binary mode is always turned on; local echo follows LocalEcho.
            TelnetSetMode(m_hClient, telnetModeLocalEcho, m_bLocalEcho);

            // Set the terminal type
            TelnetSetTerminalType(m_hClient, m_strTerminal);

            // Select the events to be registered for the connection
            if (m_bBlocking)
                uEvents = ~telnetEventsSocket;
            else
                uEvents = telnetEventsAll;

            // Create the delegate for event notification callbacks
            m_eventHandler = new TelnetEventDelegate(TelnetEventHandler);

            // Blocking mode registers every event except the four socket events, which in
            // non-blocking mode drive OnConnect, OnDisconnect, OnRead and OnWrite.
            Int32 nResult = TelnetRegisterEvent(m_hClient, uEvents, m_eventHandler, IntPtr.Zero);
            if (nResult == telnetError)
            {
                // The error is captured before Disconnect so that the code reported is the
                // registration's, not whatever the calls inside Disconnect leave behind.
                uint dwError = TelnetGetLastError();
                Disconnect();
                Error(dwError);
                return false;
            }

            if (m_bBlocking)
            {
                // Blocking mode gets no connect event, so the connected flag and security snapshot
                // are set here, as the connect case in TelnetEventHandler does.
                m_bConnected = true;
                m_securityInfo = new SecurityInfo();
                m_securityInfo.dwSize = (uint)Marshal.SizeOf(m_securityInfo);
                TelnetGetSecurityInformation(m_hClient, ref m_securityInfo);
            }

            // In non-blocking mode true means the attempt has started; IsConnected stays false
            // until the connect event succeeds.
            return true;
        }

        public bool Connect(String hostName, Int32 hostPort, Int32 timeout)
        {
            // (TelnetOptions)(-1) is the value Connect reads as a request for the stored options.
            return Connect(hostName, hostPort, timeout, (TelnetOptions)(-1));
        }

        public bool Connect(String hostName, Int32 hostPort)
        {
            return Connect(hostName, hostPort, -1, (TelnetOptions)(-1));
        }

        public bool Connect(String hostName)
        {
            return Connect(hostName, -1, -1, (TelnetOptions)(-1));
        }

        public bool Connect()
        {
            return Connect(null, -1, -1, (TelnetOptions)(-1));
        }

        /// <summary>
        /// Releases the handle and the message window and clears the connected and login flags;
        /// with nothing open it only resets those fields. It raises no event and does not
        /// uninitialize the library.
        /// </summary>
        public void Disconnect()
        {
            // If connected, disconnect the socket handle
            if (m_hClient != (IntPtr)invalidClient)
            {
                TelnetAttachThread(m_hClient, 0);
                TelnetDisconnect(m_hClient);
            }

            // Release the window handle if event notification
            // is enabled
            if (m_hWnd != (IntPtr)invalidWindow)
                DestroyMessageWindow(m_hWnd);

            m_hClient = (IntPtr)invalidClient;
            m_hWnd = (IntPtr)invalidWindow;
            m_bConnected = false;
            m_bLoggedIn = false;
        }

        /// <summary>
        /// A rejected key returns false through Error before any initialization. Library
        /// initialization runs once; later calls skip it but still enable tracing again when Trace
        /// is set.
        /// </summary>
        public bool Initialize(String licenseKey)
        {
            if (m_bDisposed)
                throw new ObjectDisposedException(GetType().FullName);

            if (licenseKey == null)
                licenseKey = String.Empty;

            if (licenseKey.Length > 0)
            {
                // Validate the runtime license key that was passed in
                uint nReserved = 0;
                uint dwExpires = 0;

                // Validate the license key if one is specified
                if (ValidateLicense(licenseKey, ref nReserved, ref dwExpires) == 0)
                {
                    Error(0x80040000 | (uint)ErrorCode.InvalidLicense);
                    return false;
                }
            }

            // Initialize the library if it's not already initialized
            if (!m_bInitialized)
            {
                if (TelnetInitializeClass(licenseKey, 0) == 0)
                {
                    Error();
                    return false;
                }

                m_bInitialized = true;
            }

            if (m_bTrace)
            {
                if (TelnetEnableTrace(m_strTraceFile, m_dwTraceFlags) == 0)
                    m_bTrace = false;
            }

            // True here whenever the library initialized, now or earlier.
            return m_bInitialized;
        }

        /// <summary>
        /// Returns true at once when already initialized, without reading the license attribute;
        /// otherwise reads it from the calling assembly and passes its key to
        /// Initialize(licenseKey).
        /// </summary>
        public bool Initialize()
        {
            if (m_bDisposed)
                throw new ObjectDisposedException(GetType().FullName);

            // Only perform initialization if it hasn't already been done
            if (m_bInitialized)
                return true;

            // Load any runtime license associated with this assembly
            Assembly a = Assembly.GetCallingAssembly();
            RuntimeLicenseAttribute license = (RuntimeLicenseAttribute)Attribute.GetCustomAttribute(a, typeof(RuntimeLicenseAttribute));
            String strRuntimeKey = String.Empty;

            if (license != null)
                strRuntimeKey = license.LicenseKey;

            return Initialize(strRuntimeKey);
        }

        /// <summary>
        /// Null arguments take UserName and Password, and empty values are refused before any
        /// native call. Success sets m_bLoggedIn, which only Disconnect, a new Connect and Reset
        /// clear.
        /// </summary>
        public bool Login(string userName, string userPassword)
        {
            if (m_bLoggedIn)
            {
                Error(0x80040000 | (uint)ErrorCode.AlreadyAuthenticated);
                return false;
            }

            if (userName == null)
                userName = m_strUserName;

            if (userPassword == null)
                userPassword = m_strPassword;

            if (userName.Length == 0)
            {
                Error(0x80040000 | (uint)ErrorCode.InvalidUserName);
                return false;
            }

            if (userPassword.Length == 0)
            {
                Error(0x80040000 | (uint)ErrorCode.InvalidPassword);
                return false;
            }

            // Login to the server
            if (TelnetLogin(m_hClient, userName, userPassword) == telnetError)
            {
                Error();
                return false;
            }

            m_bLoggedIn = true;
            return true;
        }

        public bool Login()
        {
            return Login(null, null);
        }

        /// <summary>
        /// length must be from 1 to buffer.Length; e.g. a 10-byte buffer with length 11 fails with
        /// InvalidParameter and returns -1 without reading. Otherwise returns the native byte
        /// count, or telnetError on failure.
        /// </summary>
        public Int32 Read(byte[] buffer, Int32 length)
        {
            if (length < 1 || length > buffer.Length)
            {
                Error(0x80040000 | (uint)ErrorCode.InvalidParameter);
                return telnetError;
            }

            Int32 nResult = TelnetRead(m_hClient, buffer, length);
            if (nResult == telnetError)
                Error();

            return nResult;
        }

        public Int32 Read(byte[] buffer)
        {
            return Read(buffer, buffer.Length);
        }

        /// <summary>
        /// Returns the number of bytes read, not characters: with CodePage 65001, a two-byte UTF-8
        /// "é" returns 2 while buffer holds one character. On failure buffer keeps its earlier
        /// value.
        /// </summary>
        public Int32 Read(ref string buffer, Int32 length)
        {
            if (length < 1)
            {
                Error(0x80040000 | (uint)ErrorCode.InvalidParameter);
                return telnetError;
            }

            byte[] lpBuffer = new byte[length];
            Int32 cbBuffer = TelnetRead(m_hClient, lpBuffer, length);
            if (cbBuffer == telnetError)
            {
                Error();
                return telnetError;
            }

            // Translate the buffer from the byte array to a string using
            // the specified code page for the current locale
            Encoding enc = Encoding.GetEncoding(m_nCodePage);
            // Only the cbBuffer bytes actually read are decoded; the rest of lpBuffer is ignored.
            buffer = enc.GetString(lpBuffer, 0, cbBuffer);

            return cbBuffer;
        }

        public Int32 Read(ref string buffer)
        {
            return Read(ref buffer, defBufferSize);
        }

        /// <summary>
        /// buffer is cleared first, so it is empty on every false return. length goes in as the
        /// capacity and comes back as the line length; a zero result with no native error returns
        /// false without raising anything.
        /// </summary>
        public bool ReadLine(ref string buffer, Int32 length)
        {
            // Clear the caller's buffer and if they've specified an
            // invalid length, return
            buffer = String.Empty;
            if (length < 1)
                return false;

            StringBuilder sb = new StringBuilder(length);

            if (TelnetReadLine(m_hClient, sb, ref length) == 0)
            {
                uint dwError = TelnetGetLastError();
                if (dwError != 0)
                    Error(dwError);

                return false;
            }

            // A successful read of an empty line leaves buffer empty and still returns true.
            if (length > 0)
                buffer = sb.ToString();

            return true;
        }

        public bool ReadLine(ref string buffer)
        {
            return ReadLine(ref buffer, defBufferSize);
        }

        /// <summary>
        /// The caller's assembly is captured here so the private overload reads the thread model
        /// attribute from the application, not from this library.
        /// </summary>
        public void Reset()
        {
            Reset(Assembly.GetCallingAssembly());
        }

        /// <summary>
        /// Closes any handle and stops tracing, then restores every setting to its default. It
        /// leaves m_hWnd, m_bInitialized and m_bDisposed alone; Uninitialize handles the first two
        /// before calling here.
        /// </summary>
        private void Reset(Assembly assembly)
        {
            // Disconnect from the remote host if we're connected
            if (m_hClient != (IntPtr)invalidClient)
            {
                TelnetAttachThread(m_hClient, 0);
                TelnetDisconnect(m_hClient);
            }

            if (m_bTrace)
                TelnetDisableTrace();

            // Clear class members
            m_hClient = (IntPtr)invalidClient;
            m_bAutoResolve = false;
            m_bBlocking = true;
            m_strCertName = String.Empty;
            m_strCertPassword = String.Empty;
            m_strCertStore = String.Empty;
            m_strCertUser = String.Empty;
            m_nCodePage = cpACP;
            m_bConnected = false;
            m_strHostAddress = String.Empty;
            m_strHostName = String.Empty;
            m_dwLastError = 0;
            m_strLastError = String.Empty;
            m_bLocalEcho = false;
            m_bLoggedIn = false;
            m_dwOptions = telnetOptionDefault;
            m_strPassword = String.Empty;
            m_nRemotePort = 0;
            m_bSecure = false;
            m_dwSecureProtocol = 0;
            m_strTerminal = defTerminal;
            m_bThrowError = false;
            m_nTimeout = defTimeout;
            m_bTrace = false;
            m_strTraceFile = String.Empty;
            m_dwTraceFlags = 0;
            m_strUserName = String.Empty;
            m_eventHandler = null;
            m_securityInfo = new SecurityInfo();
            // The thread model is reset to SingleThread and then read again from the attribute, so
            // Reset ends with the choice the constructor would make.
            m_threadModel = ThreadingModel.SingleThread;

            // Check the threading model used within the application
            ThreadModelAttribute thread = (ThreadModelAttribute)Attribute.GetCustomAttribute(assembly, typeof(ThreadModelAttribute));
            if (thread != null)
                m_threadModel = (ThreadingModel)thread.ThreadModel;

            if (m_threadModel == ThreadingModel.FreeThread)
                m_dwOptions |= telnetOptionFreeThread;
        }

        /// <summary>
        /// length goes in as the buffer size and comes back as the number of bytes stored; a zero
        /// result is reported through Error.
        /// </summary>
        public bool Search(String value, byte[] buffer, ref Int32 length)
        {
            // Search the buffer for the specified substring
            if (TelnetSearch(m_hClient, value, buffer, ref length, 0) == 0)
            {
                Error();
                return false;
            }

            return true;
        }

        /// <summary>
        /// The native search returns a global memory handle that this method owns: it is locked for
        /// a pointer, copied, unlocked and freed. The text is decoded as UTF-8 whatever CodePage is
        /// set to.
        /// </summary>
        public bool Search(String value, ref String buffer)
        {
            IntPtr lpBuffer = IntPtr.Zero;
            uint cbBuffer = 0;

            // Clear the caller's buffer
            buffer = String.Empty;

            // Search the buffer for the specified substring
            if (TelnetSearch(m_hClient, value, ref lpBuffer, ref cbBuffer, 0) == 0)
            {
                Error();
                return false;
            }

            if (lpBuffer != IntPtr.Zero)
            {
                IntPtr lpMemory = GlobalLock(lpBuffer);

                // A block of zero length is still unlocked and freed, and buffer stays empty.
                if (cbBuffer > 0)
                {
                    byte[] bBuffer = new byte[cbBuffer];
                    Marshal.Copy(lpMemory, bBuffer, 0, (Int32)cbBuffer);
                    buffer = Encoding.UTF8.GetString(bBuffer);
                }

                GlobalUnlock(lpBuffer);
                GlobalFree(lpBuffer);
            }

            return true;
        }

        /// <summary>
        /// Passes null for buffer and length, so only the success or failure of the search is
        /// reported.
        /// </summary>
        public bool Search(String value)
        {
            // Search the buffer for the specified substring
            if (TelnetSearch(m_hClient, value, IntPtr.Zero, IntPtr.Zero, 0) == 0)
            {
                Error();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Teardown runs in the same order as Dispose, then Reset clears the settings; without
        /// initialization only Reset runs. The object stays usable, and Initialize can be called
        /// again.
        /// </summary>
        public void Uninitialize()
        {
            if (m_bInitialized)
            {
                if (m_hClient != (IntPtr)invalidClient)
                {
                    TelnetAttachThread(m_hClient, 0);
                    TelnetDisconnect(m_hClient);
                    m_hClient = (IntPtr)invalidClient;
                    m_bConnected = false;
                }

                if (m_hWnd != (IntPtr)invalidWindow)
                {
                    DestroyMessageWindow(m_hWnd);
                    m_hWnd = (IntPtr)invalidWindow;
                }

                if (m_bTrace)
                {
                    TelnetDisableTrace();
                    m_bTrace = false;
                }

                TelnetUninitializeClass();
                m_bInitialized = false;
            }

            Reset(Assembly.GetCallingAssembly());
        }

        /// <summary>
        /// Same bounds as Read(byte[], length); returns the native count, or -1 on failure.
        /// </summary>
        public Int32 Write(byte[] buffer, Int32 length)
        {
            if (length < 1 || length > buffer.Length)
            {
                Error(0x80040000 | (uint)ErrorCode.InvalidParameter);
                return telnetError;
            }

            Int32 nResult = TelnetWrite(m_hClient, buffer, length);
            if (nResult == telnetError)
                Error();

            return nResult;
        }

        public Int32 Write(byte[] buffer)
        {
            return Write(buffer, buffer.Length);
        }

        /// <summary>
        /// length counts characters and is checked against buffer.Length. The byte array is sized
        /// for the whole string, but only the first length characters are encoded and the count
        /// actually produced is sent; e.g. "hello" with length 3 in a single-byte code page sends 3
        /// bytes.
        /// </summary>
        public Int32 Write(String buffer, Int32 length)
        {
            if (length < 1 || length > buffer.Length)
            {
                Error(0x80040000 | (uint)ErrorCode.InvalidParameter);
                return telnetError;
            }

            // Translate the buffer from the string to a byte array using
            // the specified code page for the current locale
            Encoding enc = Encoding.GetEncoding(m_nCodePage);
            byte[] lpBuffer = new byte[enc.GetByteCount(buffer)];
            int cbBuffer = enc.GetBytes(buffer, 0, length, lpBuffer, 0);

            Int32 nResult = TelnetWrite(m_hClient, lpBuffer, cbBuffer);
            if (nResult == telnetError)
                Error();

            return nResult;
        }

        public Int32 Write(String buffer)
        {
            return Write(buffer, buffer.Length);
        }

        /// <summary>
        /// (byte)key keeps only the low 8 bits of the character and skips CodePage; e.g. 'A' with
        /// repeat 3 sends the bytes 65, 65, 65.
        /// </summary>
        public Int32 Write(char key, Int32 repeat)
        {
            if (repeat < 1)
            {
                Error(0x80040000 | (uint)ErrorCode.InvalidParameter);
                return telnetError;
            }

            byte[] lpBuffer = new byte[repeat];
            for (Int32 count = 0; count < repeat; count++)
                lpBuffer[count] = (byte)key;

            return Write(lpBuffer, repeat);
        }

        public Int32 Write(char key)
        {
            return Write(key, 1);
        }

        /// <summary>
        /// A negative length or one past the end is clamped to the whole string, e.g. "abc" with
        /// length 10 sends 3 characters.
        /// </summary>
        public bool WriteLine(String buffer, ref Int32 length)
        {
            // An empty string returns false with length 0 and sends nothing.
            if (buffer.Length < 1)
            {
                length = 0;
                return false;
            }

            if (length < 0 || length > buffer.Length)
                length = buffer.Length;

            if (TelnetWriteLine(m_hClient, buffer, ref length) == 0)
            {
                Error();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sends the whole string; the length the native call writes back is discarded.
        /// </summary>
        public bool WriteLine(String buffer)
        {
            Int32 nLength = buffer.Length;
            return WriteLine(buffer, ref nLength);
        }

        public bool WriteLine()
        {
            String buffer = String.Empty;
            Int32 nLength = 0;
            // An empty buffer with length 0 is passed straight to the native call, which writes
            // only the end-of-line sequence.
            if (TelnetWriteLine(m_hClient, buffer, ref nLength) == 0)
            {
                Error();
                return false;
            }

            return true;
        }
        #endregion
    }
}
