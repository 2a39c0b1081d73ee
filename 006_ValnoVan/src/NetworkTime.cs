using System;
using System.IO;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Text;
using System.Diagnostics;
using System.Security;
using System.Threading;

namespace ValnoVan
{
    /// <summary>
    /// Network Time Protocol and Time Services API
    /// </summary>
    public class NetworkTime : IDisposable
    {
        #region NetworkTime Constants

        /// NTP Well Known Port Number
        [EditorBrowsable(EditorBrowsableState.Never)]
        public const int timePortNtp = 123;

        /// Time Well Known Port Number
        [EditorBrowsable(EditorBrowsableState.Never)]
        public const int timePortTime = 37;

        /// Default Port Number
        [EditorBrowsable(EditorBrowsableState.Never)]
        public const int timePortDefault = 123;

        /// Timeout Constants
        [EditorBrowsable(EditorBrowsableState.Never)]
        public const int timeTimeout = 10;                  // Seconds

        /// Invalid Client Handle

        private const int invalidClient = -1;

        /// Invalid Window Handle
        private const int invalidWindow = 0;

        /// Internet Address Families
        private const int addressNone = 0;
        /// <summary>
        /// Winsock address family values for IPv4 and IPv6. addressNone leaves the choice of family
        /// to the library.
        /// </summary>
        private const int addressIpv4 = 2;
        private const int addressIpv6 = 23;

        /// Host Name Buffer Size
        private const int maxHostAddress = 64;
        private const int maxHostName = 128;
        private const int maxServiceName = 128;

        /// Miscellaneous String Buffer Sizes
        private const int maxErrorString = 128;
        private const int maxVersionString = 64;
        private const int maxFilePath = 260;

        /// Default Timeout Period

        private const int defTimeout = 10;               // Seconds

        /// Message Used for Windows Message Event Handling

        private const uint eventMessage = 0x8101;

        /// Constant for the NTP server when empty string passed as host name
        private const string ntpHostName = "pool.ntp.org";
        /// <summary>
        /// Seconds from the network time epoch (1900-01-01) to the Unix epoch (1970-01-01): 70
        /// years with 17 leap days is 25,567 days × 86,400 = 2,208,988,800. For example, Unix time
        /// 1,000,000,000 is network time 3,208,988,800.
        /// </summary>
        private const long timeDelta = 2208988800L;
        private const int timeError = -1;

        /// Prefix applied to the library error codes
        private const uint errorFacility = 0x80040000;

        /// Time Options

        [Flags]
        public enum TimeOptions
        {
            None          = 0x00000000,   // Default options
            Default       = 0x00000000,   // Default options
            /// <summary>
            /// Must equal timeOptionFreeThread, because the Options setter and getter cast between
            /// this enum and the raw option bits with no translation.
            /// </summary>
            FreeThread    = 0x00080000,   // Client is free-threaded

            /// <summary>
            /// The obsolete aliases keep the numeric values of the new names, so older code using
            /// the old names still compiles to the same values.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            optionNone    = None,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            optionDefault = Default,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            optionFreeThread = FreeThread
        }

        private const uint timeOptionNone         = 0x00000000;
        /// <summary>
        /// PreferIPv6 has no TimeOptions name. It only gets into m_dwOptions through a cast value
        /// assigned to Options. It makes address parsing and lookups ask for IPv6.
        /// </summary>
        private const uint timeOptionPreferIPv6   = 0x00040000;     // Prefer IPv6 URL scheme
        private const uint timeOptionFreeThread   = 0x00080000;     // Client is free-threaded
        private const uint timeOptionDefault      = 0x00000000;     // Default connection options

        /// Trace Option Constants
        
        [Flags]
        public enum TraceOptions
        {
            /// <summary>
            /// Info is 0, so it cannot be tested as a flag. It means that none of the other bits
            /// are set.
            /// </summary>
            Info            = 0x00000000,   // Write information about each network function call to the trace file
            Error           = 0x00000001,   // Write error information to the trace file
            Warning         = 0x00000002,   // Write warning information to the trace file
            HexDump         = 0x00000004,   // Write network data in hexadecimal format
            Truncate        = 0x00000008,   // Truncate existing trace file
            Process         = 0x00001000,   // Include the process ID as part of the trace file
            Default         = 0x00000004,   // Default trace options

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            traceInfo       = Info,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            traceError      = Error,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            traceWarning    = Warning,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            traceHexDump    = HexDump,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            traceTruncate   = HexDump,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            traceProcess    = Process,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            traceDefault    = Default
        }

        /// Threading Models

        public enum ThreadingModel
        {
            /// <summary>
            /// These values must match ThreadModelAttribute.Model, because the constructor and
            /// Reset cast one to the other.
            /// </summary>
            SingleThread    = 0,        // All client functions are invoked by the thread that created it
            FreeThread      = 1,        // Client functions may be invoked by any thread and is responsible for synchronization

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            modelSingleThread = SingleThread,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            modelFreeThread   = FreeThread
        }

        /// Error Codes

        public enum ErrorCode
        {
            None                        = 0,        // No error

            NotHandleOwner              = 10001,    // Specified handle cannot be closed
            OperationCanceled           = 10004,    // The blocking operation has been canceled
            TooManyParameters           = 10007,    // Too many parameters specified for callback function
            OutOfMemory                 = 10012,    // The library was not able to allocate sufficient memory for the operation
            AccessDenied                = 10013,    // Access to the specified HWND, pointer or handle denied
            InvalidParameter            = 10014,    // Invalid argument passed to function
            InvalidBuffer               = 10022,    // Invalid pointer or data buffer specified
            BufferTooSmall              = 10023,    // Buffer too small for the data being copied
            NoHandles                   = 10024,    // No more handles are available, too many files or clients open
            OperationWouldBlock         = 10035,    // Operation would block
            OperationInProgress         = 10036,    // The specified client is already blocked on a call
            AlreadyInProgress           = 10037,    // Operation is already in progress
            InvalidHandle               = 10038,    // Not a valid client handle
            InvalidAddress              = 10039,    // Specified Internet address is invalid
            InvalidSize                 = 10040,    // Specified buffer is too large
            InvalidProtocol             = 10041,    // Specified protocol is unknown or invalid for the operation
            ProtocolNotAvailable        = 10042,    // Requested protocol is not available
            ProtocolNotSupported        = 10043,    // Specified protocol is not supported
            SocketNotSupported          = 10044,    // Socket type not supported by the address family
            InvalidOption               = 10045,    // Specified option is invalid
            ProtocolFamily              = 10046,    // The specified protocol family has not been configured into the system
            ProtocolAddress             = 10047,    // An incompatible protocol address was specified
            AddressInUse                = 10048,    // Specified address is in use by another application
            AddressUnavailable          = 10049,    // Specified address is not a valid address for this machine
            NetworkUnavailable          = 10050,    // The network subsystem has failed or is not available
            NetworkUnreachable          = 10051,    // The network cannot currently be reached from this host
            NetworkReset                = 10052,    // Network dropped connection because of a reset
            ConnectionAborted           = 10053,    // The connection was closed due to a time-out or other failure
            ConnectionReset             = 10054,    // The connection was reset by the remote peer
            OutOfBuffers                = 10055,    // No buffer space is available
            AlreadyConnected            = 10056,    // The socket has already been connected
            NotConnected                = 10057,    // The operation requires the client to be connected
            ConnectionShutdown          = 10058,    // The connection had been previously shut down
            OperationTimeout            = 10060,    // The operation has timed out
            ConnectionRefused           = 10061,    // The connection has been refused by the remote host
            HostUnavailable             = 10064,    // The remote host is unavailable
            HostUnreachable             = 10065,    // The remote host is unreachable
            TooManyProcesses            = 10067,    // Too many processes are using the network subsystem
            TooManyThreads              = 10069,    // Too many threads are using the network subsystem
            TooManySessions             = 10070,    // Networking subsystem has reached the maximum number of clients
            InternalFailure             = 10082,    // An internal error has occurred
            NetworkNotReady             = 10091,    // The network subsystem is unavailable
            InvalidVersion              = 10092,    // The version of the Windows Sockets API is not supported
            NetworkNotInitialized       = 10093,    // The Windows networking subsystem must be initialized first
            RemoteShutdown              = 10101,    // The remote host is shutting down, connection closed

            InvalidHostName             = 11001,    // Specified hostname is invalid
            HostNameNotFound            = 11002,    // Unable to resolve specified hostname
            HostNameRefused             = 11003,    // Request to resolve hostname was refused
            HostNameNotResolved         = 11004,    // Unable to resolve hostname

            InvalidLicense              = 12001,    // This product is not licensed
            ProductNotLicensed          = 12002,    // This product is not licensed
            NotImplemented              = 12003,    // Specified functionality has not been implemented
            UnknownLocalhost            = 12004,    // Unable to determine local host name
            InvalidHostAddress          = 12005,    // Invalid host address specified
            InvalidServicePort          = 12006,    // Invalid service port specified
            InvalidServiceName          = 12007,    // Invalid service name
            InvalidEventId              = 12008,    // Invalid event ID specified
            OperationNotBlocking        = 12009,    // This library has not placed the current thread in a blocking state

            OperationNotSupported       = 12201,    // Requested time service not supported by remote server
            NoServerResponse            = 12203,    // Server did not respond to the timestamp request
            InvalidServerResponse       = 12204,    // Invalid response sent by the timestamp server
            UnexpectedServerResponse    = 12205,    // Unexpected response code returned by the server

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorNone = None,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorNotHandleOwner = NotHandleOwner,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorOperationCanceled = OperationCanceled,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorTooManyParameters = TooManyParameters,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorOutOfMemory = OutOfMemory,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorAccessDenied = AccessDenied,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorInvalidParameter = InvalidParameter,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorInvalidBuffer = InvalidBuffer,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorBufferTooSmall = BufferTooSmall,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorNoHandles = NoHandles,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorOperationWouldBlock = OperationWouldBlock,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorOperationInProgress = OperationInProgress,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorAlreadyInProgress = AlreadyInProgress,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorInvalidHandle = InvalidHandle,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorInvalidAddress = InvalidAddress,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorInvalidSize = InvalidSize,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorInvalidProtocol = InvalidProtocol,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorProtocolNotAvailable = ProtocolNotAvailable,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorProtocolNotSupported = ProtocolNotSupported,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorSocketNotSupported = SocketNotSupported,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorInvalidOption = InvalidOption,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorProtocolFamily = ProtocolFamily,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorProtocolAddress = ProtocolAddress,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorAddressInUse = AddressInUse,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorAddressUnavailable = AddressUnavailable,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorNetworkUnavailable = NetworkUnavailable,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorNetworkUnreachable = NetworkUnreachable,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorNetworkReset = NetworkReset,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorConnectionAborted = ConnectionAborted,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorConnectionReset = ConnectionReset,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorOutOfBuffers = OutOfBuffers,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorAlreadyConnected = AlreadyConnected,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorNotConnected = NotConnected,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorConnectionShutdown = ConnectionShutdown,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorOperationTimeout = OperationTimeout,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorConnectionRefused = ConnectionRefused,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorHostUnavailable = HostUnavailable,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorHostUnreachable = HostUnreachable,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorTooManyProcesses = TooManyProcesses,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorTooManyThreads = TooManyThreads,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorTooManySessions = TooManySessions,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorInternalFailure = InternalFailure,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorNetworkNotReady = NetworkNotReady,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorInvalidVersion = InvalidVersion,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorNetworkNotInitialized = NetworkNotInitialized,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorRemoteShutdown = RemoteShutdown,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorInvalidHostName = InvalidHostName,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorHostNameNotFound = HostNameNotFound,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorHostNameRefused = HostNameRefused,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorHostNameNotResolved = HostNameNotResolved,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorInvalidLicense = InvalidLicense,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorProductNotLicensed = ProductNotLicensed,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorNotImplemented = NotImplemented,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorUnknownLocalhost = UnknownLocalhost,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorInvalidHostAddress = InvalidHostAddress,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorInvalidServicePort = InvalidServicePort,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorInvalidServiceName = InvalidServiceName,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorInvalidEventId = InvalidEventId,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorOperationNotBlocking = OperationNotBlocking,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorOperationNotSupported = OperationNotSupported,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorNoServerResponse = NoServerResponse,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorInvalidServerResponse = InvalidServerResponse,

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete]
            errorUnexpectedServerResponse = UnexpectedServerResponse
        }

        #endregion

        #region NetworkTime Structures

        /// <summary>
        /// Mirrors the Win32 SYSTEMTIME layout: eight 16-bit fields in this exact order. Reordering
        /// or resizing a field breaks marshaling to the native conversions. wDayOfWeek is never
        /// filled in by managed code.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
        private struct SystemTime
        {
            public ushort   wYear;
            public ushort   wMonth;
            public ushort   wDayOfWeek;
            public ushort   wDay;
            public ushort   wHour;
            public ushort   wMinute;
            public ushort   wSecond;
            public ushort   wMilliseconds;
        } // SystemTime

        /// <summary>
        /// Family code plus a fixed 16-byte address, which is large enough for IPv6. SizeConst must
        /// stay 16 to keep the native layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
        private  struct InternetAddress
        {
            public int ipFamily;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst=16)]
            public byte[] ipNumber;
        } // InternetAddress

        #endregion

        #region NetworkTime Event Handlers

        public event System.EventHandler OnCancel;

        public delegate void OnErrorEventHandler(object sender, NetworkTime.ErrorEventArgs e);
        public class ErrorEventArgs : System.EventArgs
        {
            internal int m_nErrorCode = 0;
            public NetworkTime.ErrorCode Error
            {
                get { return (NetworkTime.ErrorCode)m_nErrorCode; }
            }

            internal string m_strDescription = string.Empty;
            public string Description
            {
                get { return m_strDescription; }
            }
        }
        public event OnErrorEventHandler OnError;

        public event System.EventHandler OnTimeout;

        #endregion

        #region Platform Interface [DllImports]

        [DllImport("Kernel32.dll")]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr GlobalLock(IntPtr hMem);

        [DllImport("Kernel32.dll")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int GlobalUnlock(IntPtr hMem);

        [DllImport("Kernel32.dll")]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr GlobalFree(IntPtr hMem);

        [DllImport("Kernel32.dll", CharSet=CharSet.Unicode, EntryPoint="lstrcpynW")]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr CopyString([MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszDest, IntPtr lpSource, int nLength);

        /// <summary>
        /// These imports bind by export ordinal, not by name. The C# method names can change
        /// freely, but each ordinal must match the export table of ValnoVan12.Interop.dll.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1")]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr CreateMessageWindow();

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#2")]
        [SuppressUnmanagedCodeSecurity]
        private static extern void DestroyMessageWindow(IntPtr hWnd);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#3")]
        [SuppressUnmanagedCodeSecurity]
        private static extern int TimeDisableTrace();

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#4", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int TimeEnableTrace([MarshalAs(UnmanagedType.LPWStr)] string lpszTraceFile, uint dwTraceFlags);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#5", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int TimeGetErrorString(uint dwError, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszError, int nMaxLength);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#6", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int TimeGetVersionString([MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszVersion, int nMaxLength);

        /// <summary>
        /// Zero means the key is rejected. The options and expiry values written back are not used
        /// by this class.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#7", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int ValidateLicense([MarshalAs(UnmanagedType.LPWStr)] string lpszLicenseKey, ref uint lpdwOptions, ref uint lpdwExpires);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#144", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int ConvertNetworkTime64(ulong ulNetworkTime, ref NetworkTime.SystemTime lpSystemTime, [MarshalAs(UnmanagedType.Bool)] bool bLocalTime);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#145", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern ulong ConvertSystemTime64(ref NetworkTime.SystemTime lpSystemTime);

        /// <summary>
        /// The host name is passed as a UTF-16 string. Zero is the failure result, checked by every
        /// caller.
        /// </summary>
        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1377", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern ulong GetNetworkTime64([MarshalAs(UnmanagedType.LPWStr)] string lpszHostName, uint nHostPort, uint nTimeout);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1378", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr QueryNetworkTime([MarshalAs(UnmanagedType.LPWStr)] string lpszHostName, uint nHostPort, uint dwOptions, IntPtr hEventWnd, uint uEventMsg);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1379", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern ulong ReadNetworkTime64(IntPtr hClient);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1358", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern uint TimeAttachThread(IntPtr hClient, uint dwThreadId);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1359", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int TimeDisableEvents(IntPtr hClient);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1360", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int TimeEnableEvents(IntPtr hClient, IntPtr hEventWnd, uint uEventMsg);
        
        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1361", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int TimeEnableEventsEx(IntPtr hClient, IntPtr hEventWnd, uint uEventMsg, uint uEventMask);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1362", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int TimeFormatAddress(ref NetworkTime.InternetAddress lpAddress, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszAddress, int nMaxLength);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1363", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int TimeFreezeEvents(IntPtr hClient, [MarshalAs(UnmanagedType.Bool)] bool bFreeze);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1364", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int TimeGetAddress([MarshalAs(UnmanagedType.LPWStr)] string lpszAddress, int nAddressFamily, ref NetworkTime.InternetAddress lpAddress);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1365", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int TimeGetHostAddress([MarshalAs(UnmanagedType.LPWStr)] string lpszHostName, int nAddressFamily, ref NetworkTime.InternetAddress lpAddress);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1366", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int TimeGetHostName(ref NetworkTime.InternetAddress lpAddress, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszHostName, int nMaxLength);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1367", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern uint TimeGetLastError();

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1368", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int TimeGetLocalAddress(IntPtr hClient, int nAddressFamily, ref NetworkTime.InternetAddress lpAddress, ref int lpnPort);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1369", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int TimeGetLocalName([MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszHostName, int nMaxLength);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1370", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int TimeGetServiceName(int nServicePort, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszServiceName, int nMaxLength);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1371", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int TimeGetServicePort([MarshalAs(UnmanagedType.LPWStr)] string lpszServiceName);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1372", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int TimeGetStatus(IntPtr hClient);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1373", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int TimeInitializeClass([MarshalAs(UnmanagedType.LPWStr)] string lpszRuntimeKey, uint dwReserved);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1374", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int TimeRegisterEvent(IntPtr hClient, uint nEventId, NetworkTime.TimeEventDelegate lpfnEventProc, IntPtr dwParam);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1375", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern void TimeSetLastError(uint dwError);

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1376", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern void TimeUninitializeClass();

        [DllImport("ValnoVan12.Interop.dll", EntryPoint="#1380", CharSet=CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int UpdateLocalTime64(ulong ulNetworkTime);

        #endregion

        #region Private Members

        private bool         m_bDisposed;
        private bool         m_bAutoResolve;
        private bool         m_bInitialized;
        /// <summary>
        /// Starts as the invalid handle, and Reset puts it back. LocalPort and AttachThread compare
        /// against this value before making a native call.
        /// </summary>
        private IntPtr       m_hClient = new IntPtr(invalidClient);
        private string       m_strHostAddress = string.Empty;
        private string       m_strHostName = string.Empty;
        private uint         m_dwLastError;
        private string       m_strLastError = string.Empty;
        private bool         m_bLocalize = true;
        private uint         m_dwOptions;
        private int          m_nRemotePort;
        private bool         m_bThrowError;
        /// <summary>
        /// Seconds. Reset restores this same default.
        /// </summary>
        private int          m_nTimeout = NetworkTime.timeTimeout;
        private bool         m_bTrace;
        private string       m_strTraceFile = string.Empty;
        private uint         m_dwTraceFlags;
        private string       m_strVersion = string.Empty;
        private ThreadingModel m_threadModel;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public NetworkTime()
        {
            m_bInitialized = false;

            // Check to see if a runtime license assembly attribute has been defined
            Assembly callingAssembly = Assembly.GetCallingAssembly();
            // The key is read from the assembly that called this constructor, not from this one.
            // An application supplies its key through RuntimeLicenseAttribute on its own assembly.
            RuntimeLicenseAttribute runtimeLicense = (RuntimeLicenseAttribute)Attribute.GetCustomAttribute(callingAssembly, typeof(RuntimeLicenseAttribute));

            string strLicenseKey = string.Empty;
            if (runtimeLicense != null)
            {
                strLicenseKey = runtimeLicense.LicenseKey;

                if (strLicenseKey.Length > 0)
                {
                    uint dwRuntimeOptions = 0;
                    uint dwExpires = 0;

                    // RaiseError throws here, so a runtime key that fails validation makes the
                    // constructor throw even when ThrowError would be false. An empty key skips
                    // validation and goes straight to TimeInitializeClass.
                    if (ValidateLicense(strLicenseKey, ref dwRuntimeOptions, ref dwExpires) == 0)
                        RaiseError(NetworkTime.errorFacility | (uint)ErrorCode.InvalidLicense);
                }
            }

            // A failed initialization raises nothing. IsInitialized stays false, and the caller
            // can retry through Initialize.
            if (TimeInitializeClass(strLicenseKey, 0) != 0)
                m_bInitialized = true;

            // The thread model is applied after initialization. The FreeThread bit is added to
            // m_dwOptions, which starts at 0, so Options and ThreadModel agree from the start.
            ThreadModelAttribute threadAttribute = (ThreadModelAttribute)Attribute.GetCustomAttribute(callingAssembly, typeof(ThreadModelAttribute));
            if (threadAttribute != null)
                m_threadModel = (ThreadingModel)threadAttribute.ThreadModel;

            if (m_threadModel == ThreadingModel.FreeThread)
                m_dwOptions |= timeOptionFreeThread;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// This is the single funnel for failures. A dwError of 0 means the code is read from the
        /// library's own last-error slot. If nothing is recorded, no event fires and nothing is
        /// thrown. Events fire before the throw, so handlers run even when the caller gets an
        /// exception.
        /// </summary>
        private void Error(uint dwError, bool bThrowError, bool bFireEvent)
        {
            if (dwError != 0)
                m_dwLastError = dwError;
            else
                m_dwLastError = TimeGetLastError();

            if (bFireEvent && m_dwLastError != 0)
            {
                switch (m_dwLastError)
                {
                    // Cancel and timeout only match when they carry the library prefix. These two
                    // go to their own events instead of OnError.
                    case NetworkTime.errorFacility | (uint)NetworkTime.ErrorCode.OperationCanceled:
                        Fire_OnCancel();
                        break;

                    case NetworkTime.errorFacility | (uint)NetworkTime.ErrorCode.OperationTimeout:
                            Fire_OnTimeout();
                        break;

                    default:
                        StringBuilder strBuffer = new StringBuilder(256);
                        TimeGetErrorString(m_dwLastError, strBuffer, 256);
                        Fire_OnError(m_dwLastError, strBuffer.ToString());
                        break;
                }
            }

            if (m_dwLastError != 0)
            {
                if (bThrowError == true)
                    throw new NetworkTimeException((int)m_dwLastError);
            }
        }

        private void Error(uint dwError)
        {
            Error(dwError, m_bThrowError, true);
        }

        private void Error()
        {
            Error(0, m_bThrowError, true);
        }

        /// <summary>
        /// Always throws when a nonzero code is recorded, whatever ThrowError says, and fires no
        /// events. If the library's last error is 0, this returns silently and the caller goes on.
        /// </summary>
        private void RaiseError(uint dwError)
        {
            Error(dwError, true, false);
        }

        private void RaiseError()
        {
            Error(0, true, false);
        }

        private bool ConvertSystemTime(ref NetworkTime.SystemTime sysTime, ref DateTime dateTime)
        {
            dateTime = DateTime.MinValue;

            // A zero year, month or day is treated as no result. The struct starts zeroed, so a
            // native conversion that filled nothing ends here with DateTime.MinValue and false,
            // and never reaches the DateTime constructor, which would reject month or day 0.
            if (sysTime.wYear == 0 || sysTime.wMonth == 0 || sysTime.wDay == 0)
                return false;

            dateTime = new DateTime(sysTime.wYear, sysTime.wMonth, sysTime.wDay, sysTime.wHour, sysTime.wMinute, sysTime.wSecond, sysTime.wMilliseconds);
            return true;
        }
        
        private bool ConvertSystemTime(ref NetworkTime.SystemTime sysTime, ref string strTime)
        {
            // A null string reference returns false and is left untouched.
            if (strTime == null)
                return false;

            strTime = string.Empty;

            if (sysTime.wYear == 0 || sysTime.wMonth == 0 || sysTime.wDay == 0)
                return false;

            DateTime dateTime = new DateTime(sysTime.wYear, sysTime.wMonth, sysTime.wDay, sysTime.wHour, sysTime.wMinute, sysTime.wSecond, sysTime.wMilliseconds);
            strTime = dateTime.ToString("G");
        
            return true;
        }

        #endregion

        #region Event Delegates

        private delegate void TimeEventDelegate(IntPtr hClient, uint nEventId, uint dwError, IntPtr dwParam);

        #endregion

        #region Event Handlers

        /// <summary>
        /// Delegate for handling the OnCancel event
        /// </summary>
        private void Fire_OnCancel()
        {
            if (OnCancel != null)
                OnCancel(this, new EventArgs());
        }

        /// <summary>
        /// Delegate for handling the OnError event
        /// </summary>
        private void Fire_OnError(uint dwError, string strDescription)
        {
            if (OnError != null)
            {
                ErrorEventArgs args = new ErrorEventArgs();

                // The cast to ushort strips the library prefix, so handlers see the plain enum
                // value: 0x80040000 | 12001 is 0x80042EE1, and its low 16 bits are 0x2EE1, which
                // is 12001 (InvalidLicense).
                args.m_nErrorCode = (ushort)dwError;
                args.m_strDescription = strDescription;

                OnError(this, args);
            }
        }

        /// <summary>
        /// Delegate for handling the OnTimeout event
        /// </summary>
        private void Fire_OnTimeout()
        {
            if (OnTimeout != null)
                OnTimeout(this, new EventArgs());
        }

        #endregion

        #region Public Interface

        #region NetworkTime Properties

        /// <summary>
        /// Property <c>AutoResolve</c> 
        /// </summary>
        public bool AutoResolve
        {
            get { return m_bAutoResolve; }
            set { m_bAutoResolve = value; }
        }

        /// <summary>
        /// Property <c>HostAddress</c> 
        /// </summary>
        public string HostAddress
        {
            get { return m_strHostAddress; }
            set
            {
                // The value must not be null, because Trim is called on it directly.
                string strHostAddress = value.Trim();

                // An empty value clears only the address. The stored host name is left as it was.
                if (strHostAddress.Length == 0)
                {
                    m_strHostAddress = strHostAddress;
                    return;
                }

                InternetAddress addrBuffer = new InternetAddress();
                int nAddressFamily = NetworkTime.addressNone;

                if ((m_dwOptions & NetworkTime.timeOptionPreferIPv6) != 0)
                    nAddressFamily = NetworkTime.addressIpv6;

                // A failed parse raises immediately, and the previous address is kept. Address and
                // name are only replaced after a successful parse.
                if (TimeGetAddress(strHostAddress, nAddressFamily, ref addrBuffer) == NetworkTime.timeError)
                {
                    RaiseError();
                    return;
                }

                // The stored address is the library's formatted text, not the caller's text, so
                // spacing or notation differences are normalized. The buffer capacity and the
                // length passed must stay equal.
                StringBuilder strBuffer = new StringBuilder(maxHostAddress);
                TimeFormatAddress(ref addrBuffer, strBuffer, maxHostAddress);
                m_strHostAddress = strBuffer.ToString();
                // The host name is cleared so that a name from an earlier host never pairs with
                // the new address. It is only filled back in by a reverse lookup when AutoResolve
                // is on.
                m_strHostName = string.Empty;

                if (m_bAutoResolve == true)
                {
                    StringBuilder strBuffer2 = new StringBuilder(maxHostName);
                    TimeGetHostName(ref addrBuffer, strBuffer2, maxHostName);
                    m_strHostName = strBuffer2.ToString();
                }
            }
        }

        /// <summary>
        /// Property <c>HostName</c> 
        /// </summary>
        public string HostName
        {
            get { return m_strHostName; }
            set
            {
                string strHostName = value.Trim();

                if (strHostName.Length == 0)
                {
                    m_strHostName = strHostName;
                    return;
                }

                InternetAddress addrBuffer = new InternetAddress();
                int nAddressFamily = NetworkTime.addressNone;

                if ((m_dwOptions & NetworkTime.timeOptionPreferIPv6) != 0)
                    nAddressFamily = NetworkTime.addressIpv6;

                // A literal address is tried first. Failing to parse is not an error here; it
                // means the value is a name.
                if (TimeGetAddress(strHostName, nAddressFamily, ref addrBuffer) == NetworkTime.timeError)
                {
                    m_strHostName = strHostName;
                    m_strHostAddress = string.Empty;

                    if (m_bAutoResolve == true)
                    {
                        // With AutoResolve, the name is looked up at once. A failed lookup is
                        // silent and leaves HostAddress empty.
                        if (TimeGetHostAddress(m_strHostName, nAddressFamily, ref addrBuffer) != NetworkTime.timeError)
                        {
                            StringBuilder strBuffer = new StringBuilder(maxHostAddress);
                            TimeFormatAddress(ref addrBuffer, strBuffer, maxHostAddress);
                            m_strHostAddress = strBuffer.ToString();
                        }
                    }
                    return;
                }

                // A literal address given as HostName is handled like HostAddress: it is stored as
                // the address, and the name is cleared unless AutoResolve fills it in by reverse
                // lookup.
                StringBuilder strBuffer2 = new StringBuilder(maxHostAddress);
                TimeFormatAddress(ref addrBuffer, strBuffer2, maxHostAddress);
                m_strHostAddress = strBuffer2.ToString();
                m_strHostName = string.Empty;

                if (m_bAutoResolve == true)
                {
                    StringBuilder strBuffer3 = new StringBuilder(maxHostName);
                    TimeGetHostName(ref addrBuffer, strBuffer3, maxHostName);
                    m_strHostName = strBuffer3.ToString();
                }
            }
        }

        /// <summary>
        /// Read-only property <c>IsInitialized</c>
        /// </summary>
        public bool IsInitialized
        {
            get { return m_bInitialized; }
        }

        /// <summary>
        /// Property <c>LastError</c>
        /// </summary>
        public ErrorCode LastError
        {
            get
            {
                // Only the low 16 bits are exposed, for the same reason OnError strips them:
                // 0x80042EE1 reads back as ErrorCode 12001. Every ErrorCode value fits in 16 bits,
                // and this mask relies on that.
                return (NetworkTime.ErrorCode)(m_dwLastError & 0xFFFF);
            }

            set
            {
                // The stored code is read back from the library rather than taken from value, so
                // m_dwLastError holds whatever the library recorded.
                TimeSetLastError((uint)value);
                m_dwLastError = TimeGetLastError();
            }
        }

        /// <summary>
        /// Read-only property <c>LastErrorString</c>
        /// </summary>
        public string LastErrorString
        {
            get
            {
                if (m_dwLastError == 0)
                    m_strLastError = string.Empty;

                else
                {
                    // Unknown codes are shown by their low 16 bits, for example 0x80042EE1 becomes
                    // "Unknown error 12001" when the library has no text for it.
                    StringBuilder strBuffer = new StringBuilder(maxErrorString);

                    // Get the error string associated with this error code
                    if (TimeGetErrorString(m_dwLastError, strBuffer, maxErrorString) > 0)
                        m_strLastError = strBuffer.ToString();
                    else
                        m_strLastError = string.Format("Unknown error {0}", (m_dwLastError & 0xFFFF));
                }

                // Return the string representation of the last error code
                return m_strLastError;
            }
        }

        /// <summary>
        /// Read-only property <c>LocalAddress</c> 
        /// </summary>
        public string LocalAddress
        {
            get
            {
                InternetAddress addrBuffer = new InternetAddress();
                int nPortNumber = 0;
                int nAddressFamily = NetworkTime.addressNone;

                if ((m_dwOptions & NetworkTime.timeOptionPreferIPv6) != 0)
                    nAddressFamily = NetworkTime.addressIpv6;

                if (TimeGetLocalAddress(m_hClient, nAddressFamily, ref addrBuffer, ref nPortNumber) == NetworkTime.timeError)
                    RaiseError();
            
                StringBuilder strBuffer = new StringBuilder(maxHostAddress);
                TimeFormatAddress(ref addrBuffer, strBuffer, maxHostAddress);

                return strBuffer.ToString();
            }
        }

        /// <summary>
        /// Read-only property <c>LocalName</c>
        /// </summary>
        public string LocalName
        {
            get
            {
                StringBuilder strBuffer = new StringBuilder(maxHostName);

                if (TimeGetLocalName(strBuffer, maxHostName) == NetworkTime.timeError)
                    RaiseError();

                return strBuffer.ToString();
            }
        }

        /// <summary>
        /// Property <c>Localize</c> 
        /// </summary>
        public bool Localize
        {
            get { return m_bLocalize; }
            set { m_bLocalize = value; }
        }

        /// <summary>
        /// Read-only property <c>LocalPort</c> 
        /// </summary>
        public int LocalPort
        {
            get
            {
                InternetAddress addrBuffer = new InternetAddress();
                int nPortNumber = 0;
                int nAddressFamily = NetworkTime.addressNone;

                if ((m_dwOptions & NetworkTime.timeOptionPreferIPv6) != 0)
                    nAddressFamily = NetworkTime.addressIpv6;

                // Without a client handle, no native call is made and the port reads 0.
                if (m_hClient != new IntPtr(NetworkTime.invalidClient))
                {
                    if (TimeGetLocalAddress(m_hClient, nAddressFamily, ref addrBuffer, ref nPortNumber) == NetworkTime.timeError)
                        RaiseError();
                }
                return nPortNumber;
            }
        }

        /// <summary>
        /// Property <c>Options</c> 
        /// </summary>
        public NetworkTime.TimeOptions Options
        {
            // The raw bits are exposed as they are, including bits such as PreferIPv6 that have no
            // TimeOptions name.
            get { return (NetworkTime.TimeOptions)(int)m_dwOptions; }
            set
            {
                m_dwOptions = (uint)(NetworkTime.TimeOptions)value;

                // Options and ThreadModel mirror each other through the FreeThread bit. Changing
                // one keeps the other in step.
                if ((m_dwOptions & NetworkTime.timeOptionFreeThread) == 0)
                    m_threadModel = ThreadingModel.SingleThread;
                else
                    m_threadModel = ThreadingModel.FreeThread;
            }
        }

        /// <summary>
        /// Property <c>RemotePort</c> 
        /// </summary>
        public int RemotePort
        {
            get { return m_nRemotePort; }
            set {
                // Accepts 0 through 65535. An out-of-range value always throws, because the code
                // is nonzero, and the old port is kept.
                if (value < 0 || value > ushort.MaxValue)
                {
                    RaiseError(NetworkTime.errorFacility | (uint)NetworkTime.ErrorCode.InvalidServicePort);
                    return;
                }
                m_nRemotePort = (int)value;
            }
        }

        /// <summary>
        /// Property <c>RemoteService</c> 
        /// </summary>
        public string RemoteService
        {
            get
            {
                string strServiceName = string.Empty;

                // Port 0, which is the starting value, has no service name and reads as an empty
                // string.
                if (m_nRemotePort > 0 && m_nRemotePort <= 65535)
                {
                    StringBuilder strBuffer = new StringBuilder(maxServiceName);
                    TimeGetServiceName(m_nRemotePort, strBuffer, maxServiceName);
                    strServiceName = strBuffer.ToString();
                }
                return strServiceName;
            }
            set
            {
                // On failure the port is left unchanged and the library's error is raised.
                int nServicePort = TimeGetServicePort(value);

                if (nServicePort == NetworkTime.timeError)
                    RaiseError();
                else
                    m_nRemotePort = nServicePort;
            }
        }

        /// <summary>
        /// Property <c>ThreadModel</c> 
        /// </summary>
        public ThreadingModel ThreadModel
        {
            get { return m_threadModel; }
            set
            {
                m_threadModel = value;

                // Any value other than SingleThread is normalized to FreeThread, so a cast value
                // such as 5 is stored as FreeThread and the option bit is set.
                if (m_threadModel != ThreadingModel.SingleThread)
                    m_threadModel = ThreadingModel.FreeThread;

                switch (m_threadModel)
                {
                    case ThreadingModel.SingleThread:
                        m_dwOptions &= ~NetworkTime.timeOptionFreeThread;
                        break;

                    case ThreadingModel.FreeThread:
                        m_dwOptions |= NetworkTime.timeOptionFreeThread;
                        break;
                }
            }
        }

        /// <summary>
        /// Property <c>ThrowError</c> 
        /// </summary>
        public bool ThrowError
        {
            get { return m_bThrowError; }
            set { m_bThrowError = value; }
        }

        /// <summary>
        /// Property <c>Timeout</c> 
        /// </summary>
        public int Timeout
        {
            get { return m_nTimeout; }
            set { m_nTimeout = value; }
        }

        /// <summary>
        /// Property <c>Trace</c> 
        /// </summary>
        public bool Trace
        {
            get { return m_bTrace; }
            set
            {
                m_bTrace = value;

                // If the control has not been initialized yet, there's nothing
                // more that we can do at this point...
                if (m_bInitialized == false)
                    return;

                // Before initialization only the flag is stored, and Initialize enables tracing
                // later. If enabling fails, the flag is cleared, so Trace reads false.
                if (m_bTrace == true)
                {
                    if (TimeEnableTrace(m_strTraceFile, m_dwTraceFlags) == 0)
                        m_bTrace = false;
                }
                else
                    TimeDisableTrace();
            }
        }

        /// <summary>
        /// Property <c>TraceFile</c> 
        /// </summary>
        public string TraceFile
        {
            get { return m_strTraceFile; }
            set
            {
                m_strTraceFile = value;

                // If the control has not been initialized yet, or tracing is not
                // enabled, there's nothing more that we can do at this point...
                if (m_bInitialized == false || m_bTrace == false)
                    return;

                // Disable tracing and then restart it with the new trace file
                TimeDisableTrace();
                // The file and flags are passed when tracing is enabled, so changing either one
                // needs a full disable and re-enable. A failed restart turns tracing off.
                if (TimeEnableTrace(m_strTraceFile, m_dwTraceFlags) == 0)
                    m_bTrace = false;
            }
        }

        /// <summary>
        /// Property <c>TraceFlags</c> 
        /// </summary>
        public TraceOptions TraceFlags
        {
            get { return (NetworkTime.TraceOptions)(int)m_dwTraceFlags; }
            set
            {
                m_dwTraceFlags = (uint)(NetworkTime.TraceOptions)value;

                // If the control has not been initialized yet, or tracing is not
                // enabled, there's nothing more that we can do at this point...
                if (m_bInitialized == false || m_bTrace == false)
                    return;

                // Disable tracing and then restart it with the new trace flags
                TimeDisableTrace();
                if (TimeEnableTrace(m_strTraceFile, m_dwTraceFlags) == 0)
                    m_bTrace = false;

            }
        }

        /// <summary>
        /// Read-Only Property <c>Version</c> 
        /// </summary>
        public string Version
        {
            get
            {
                // The version is cached after the first successful read. An empty result is
                // fetched again on the next access.
                if(m_strVersion.Length == 0)
                {
                    StringBuilder strBuffer = new StringBuilder(maxVersionString);

                    if (TimeGetVersionString(strBuffer, maxVersionString) > 0)
                        m_strVersion = strBuffer.ToString();
                }
                return m_strVersion;
            }
        }

        #endregion

        #region NetworkTime Methods

        /// <summary>
        /// <c>AttachThread</c> attaches an interface instance to the current thread.
        /// </summary>
        public bool AttachThread()
        {
            if (m_hClient != (IntPtr)(NetworkTime.invalidClient))
            {
                // uint.MaxValue is the failure result. Without a client handle there is nothing to
                // attach, and this reports success.
                if (TimeAttachThread(m_hClient, 0) == uint.MaxValue)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// <c>ConvertTime</c> converts the specified network time to a DateTime structure.
        /// </summary>
        public bool ConvertTime(long networkTime, ref DateTime dateTime, bool localize)
        {
            // The result of ConvertNetworkTime64 is not checked. ConvertSystemTime catches an
            // unfilled struct instead.
            NetworkTime.SystemTime sysTime = new NetworkTime.SystemTime();

            // Convert the network time value into a system time structure.
            ConvertNetworkTime64((ulong)networkTime, ref sysTime, localize);
            return ConvertSystemTime(ref sysTime, ref dateTime);
        }

        /// <summary>
        /// <c>ConvertTime</c> converts the specified network time to a DateTime structure.
        /// </summary>
        public bool ConvertTime(long networkTime, ref DateTime dateTime)
        {
            return ConvertTime(networkTime, ref dateTime, m_bLocalize);
        }

        /// <summary>
        /// <c>ConvertTime</c> converts the specified DateTime structure to a network time value.
        /// </summary>
        public bool ConvertTime(ref DateTime dateTime, ref long networkTime)
        {
            // Fields are copied one by one, and dateTime.Kind is not passed on, so the value is
            // converted as its fields stand. Zero is the failure result of ConvertSystemTime64.
            NetworkTime.SystemTime sysTime = new NetworkTime.SystemTime();

            ulong t = 0;

            // Initialize SYSTEMTIME structure
            sysTime.wYear =  (ushort)dateTime.Year;
            sysTime.wMonth = (ushort)dateTime.Month;
            sysTime.wDay = (ushort)dateTime.Day;
            sysTime.wHour = (ushort)dateTime.Hour;
            sysTime.wMinute = (ushort)dateTime.Minute;
            sysTime.wSecond = (ushort)dateTime.Second;
            sysTime.wMilliseconds = (ushort)dateTime.Millisecond;

            // Convert the time value
            t = ConvertSystemTime64(ref sysTime);
            if (t == 0)
            {
                Error();
                return false;
            }

            // Return the converted time to the caller
            networkTime = (long)t;
            return true;
        }

        /// <summary>
        /// <c>GetTime</c> retrieves the time from a specified Network Time Protocol on a Time Service server.
        /// </summary>
        public bool GetTime(string hostName, int hostPort, int timeout, bool localize, ref DateTime dateTime)
        {
            // Use the specified network time server name or address to obtain the time
            ulong t = 0;

            // Use the default timeout value if not specified by the caller
            if (timeout == -1)
                timeout = m_nTimeout;

            // Use the default port value if not specified by the caller
            if (hostPort == -1)
                hostPort = m_nRemotePort;

            // Use the default hostname if not specified by the caller
            if (hostName == null)
            {
                // Null falls back first to the stored host name, then to the stored address.
                hostName = m_strHostName.Trim();
                if (hostName.Length == 0)
                    hostName = m_strHostAddress.Trim();
            }

            // An empty string passed by the caller goes straight to the default pool host and
            // skips the stored name and address. Only null falls back to the stored values. After
            // a successful call the pool host name is saved, so later null calls reuse it.
            if (hostName.Length == 0)
                hostName = NetworkTime.ntpHostName;

            t = GetNetworkTime64(hostName, (uint)hostPort, (uint)timeout);
            // Zero is the failure result. Failure returns before any state is saved, so a failed
            // call leaves HostName, RemotePort and Timeout unchanged. On success, the HostName
            // assignment below goes through the HostName setter, not the field. If AutoResolve is
            // on, it can do a lookup. If hostName is a literal address, it is stored in
            // HostAddress and HostName is cleared.
            if(t == 0)
            {
                Error();
                return false;
            }

            // Save the host and timeout values for later
            HostName = hostName;
            // The port starts at 0 until RemotePort, RemoteService or a successful call sets it.
            // -1 passed by a caller means the stored port is used.
            m_nRemotePort = hostPort;
            m_nTimeout = timeout;

            // Convert the network time value into a system time structure.
            NetworkTime.SystemTime sysTime = new NetworkTime.SystemTime();

            // localize comes from the caller. The overloads without it pass the Localize property.
            ConvertNetworkTime64(t, ref sysTime, localize);
            return ConvertSystemTime(ref sysTime, ref dateTime);
        }

        /// <summary>
        /// <c>GetTime</c> retrieves the time from a specified Network Time Protocol on a Time Service server.
        /// </summary>
        public bool GetTime(string hostName, int hostPort, int timeout, ref DateTime dateTime)
        {
            return GetTime(hostName, hostPort, timeout, m_bLocalize, ref dateTime);
        }

        /// <summary>
        /// <c>GetTime</c> retrieves the time from a specified Network Time Protocol on a Time Service server.
        /// </summary>
        public bool GetTime(string hostName, int hostPort, int timeout, ref long networkTime)
        {
            // Use the specified network time server name or address to obtain the time
            ulong t = 0;
            // Cleared first, so the caller sees 0 on any failure path.
            networkTime = 0;

            // Use the default timeout value if not specified by the caller
            if (timeout == -1)
                timeout = m_nTimeout;

            // Use the default port value if not specified by the caller
            if (hostPort == -1)
                hostPort = m_nRemotePort;

            // Use the default hostname if not specified by the caller
            if (hostName == null)
            {
                hostName = m_strHostName.Trim();
                if (hostName.Length == 0)
                    hostName = m_strHostAddress.Trim();
            }

            if (hostName.Length == 0)
                hostName = NetworkTime.ntpHostName;

            t = GetNetworkTime64(hostName, (uint)hostPort, (uint)timeout);
            if (t == 0)
            {
                Error();
                return false;
            }

            // Save the host and timeout values for later
            HostName = hostName;
            m_nRemotePort = hostPort;
            m_nTimeout = timeout;
            networkTime = (long)t;
            return true;
        }

        /// <summary>
        /// <c>GetTime</c> 
        /// </summary>
        public bool GetTime(string hostName, int hostPort, ref DateTime dateTime)
        {
            return GetTime(hostName, hostPort, -1, m_bLocalize, ref dateTime);
        }

        /// <summary>
        /// <c>GetTime</c> 
        /// </summary>
        public bool GetTime(string hostName, int hostPort, ref long networkTime)
        {
            return GetTime(hostName, hostPort, -1, ref networkTime);
        }

        /// <summary>
        /// <c>GetTime</c> 
        /// </summary>
        public bool GetTime(string hostName, ref DateTime dateTime)
        {
            return GetTime(hostName, -1, -1, m_bLocalize, ref dateTime);
        }

        /// <summary>
        /// <c>GetTime</c> 
        /// </summary>
        public bool GetTime(string hostName, ref long networkTime)
        {
            return GetTime(hostName, -1, -1, ref networkTime);
        }

        /// <summary>
        /// <c>GetTime</c> 
        /// </summary>
        public bool GetTime(ref DateTime dateTime)
        {
            return GetTime(null, -1, -1, m_bLocalize, ref dateTime);
        }

        /// <summary>
        /// <c>GetTime</c> 
        /// </summary>
        public bool GetTime(ref long networkTime)
        {
            return GetTime(null, -1, -1, ref networkTime);
        }

        /// <summary>
        /// <c>GetTime</c> 
        /// </summary>
        public DateTime GetTime(string hostName, int hostPort, int timeout, bool localize)
        {
            // Failure is reported as DateTime.MinValue. The cause is in LastError, or was raised
            // through events or an exception.
            DateTime time = DateTime.MinValue;

            if (GetTime(hostName, hostPort, timeout, localize, ref time))
                return time;

            return DateTime.MinValue;
        }

        /// <summary>
        /// <c>GetTime</c> 
        /// </summary>
        public DateTime GetTime(string hostName, bool localize)
        {
            DateTime time = DateTime.MinValue;

            if (GetTime(hostName, -1, -1, localize, ref time))
                return time;

            return DateTime.MinValue;
        }

        /// <summary>
        /// <c>GetTime</c> 
        /// </summary>
        public DateTime GetTime(string hostName)
        {
            DateTime time = DateTime.MinValue;

            if (GetTime(hostName, -1, -1, m_bLocalize, ref time))
                return time;

            return DateTime.MinValue;
        }

        /// <summary>
        /// <c>GetTime</c> 
        /// </summary>
        public DateTime GetTime()
        {
            DateTime time = DateTime.MinValue;

            if (GetTime(null, -1, -1, m_bLocalize, ref time))
                return time;

            return DateTime.MinValue;
        }

        /// <summary>
        /// <c>GetUnixTime</c> retrieves the time from a specified Network Time Protocol on a Time Service server as a Unix timestamp
        /// </summary>
        public long GetUnixTime(string hostName, int hostPort, int timeout)
        {
            long networkTime = 0;

            // 0 means failure. A successful network time is shifted by timeDelta.
            if (GetTime(hostName, hostPort, timeout, ref networkTime) && networkTime > 0)
                return networkTime - timeDelta;

            return 0;
        }

        /// <summary>
        /// <c>GetUnixTime</c> retrieves the time from a specified Network Time Protocol on a Time Service server as a Unix timestamp
        /// </summary>
        public long GetUnixTime(string hostName)
        {
            long networkTime = 0;

            if (GetTime(hostName, -1, -1, ref networkTime) && networkTime > 0)
                return networkTime - timeDelta;

            return 0;
        }

        /// <summary>
        /// <c>GetUnixTime</c> retrieves the time from an NTP server as a Unix timestamp
        /// </summary>
        public long GetUnixTime()
        {
            long networkTime = 0;

            if (GetTime(null, -1, -1, ref networkTime) && networkTime > 0)
                return networkTime - timeDelta;

            return 0;
        }

        /// <summary>
        /// <c>Initialize</c> initializes the class library and validats the developer license key.
        /// </summary>
        public bool Initialize(string licenseKey)
        {
            // After Dispose, Initialize refuses with ObjectDisposedException.
            if (m_bDisposed)
                throw new ObjectDisposedException(GetType().FullName);

            // If no license key was provided by the caller, use an empty key
            if (licenseKey == null)
                licenseKey = string.Empty;

            // An empty or null key skips validation and is passed on as an empty string.
            if (licenseKey.Length > 0)
            {
                uint dwRuntimeOptions = 0;
                uint dwExpires = 0;

                if (ValidateLicense(licenseKey, ref dwRuntimeOptions, ref dwExpires) == 0)
                {
                    Error(NetworkTime.errorFacility | (uint)ErrorCode.InvalidLicense);
                    return false;
                }
            }

            // Initialize the library if it has not been initialized
            if (m_bInitialized == false)
            {
                // When the library is already initialized, this block is skipped and no new
                // initialization happens, but the key above is still validated.
                if (TimeInitializeClass(licenseKey, 0) == 0)
                {
                    Error();
                    return false;
                }
                m_bInitialized = true;
            }

            // If tracing was requested, then enable it now
            if (m_bTrace == true)
            {
                // Tracing requested before initialization is turned on here. This also re-enables
                // it when already initialized and m_bTrace is set.
                if (TimeEnableTrace(m_strTraceFile, m_dwTraceFlags) == 0)
                    m_bTrace = false;
            }

            return m_bInitialized;
        }


        /// <summary>
        /// <c>Initialize</c> initializes the class library and validats the developer license key.
        /// </summary>
        public bool Initialize()
        {
            // Unlike Initialize(string), this returns at once when already initialized, without
            // looking at any key.
            if (m_bDisposed)
                throw new ObjectDisposedException(GetType().FullName);

            // If the library is already initialized, do nothing
            if (m_bInitialized == true)
                return true;

            // Check to see if a runtime license assembly attribute has been defined
            Assembly callingAssembly = Assembly.GetCallingAssembly();
            // The key comes from the assembly that called this method. It is then handled as in
            // Initialize(string).
            RuntimeLicenseAttribute runtimeLicense = (RuntimeLicenseAttribute)Attribute.GetCustomAttribute(callingAssembly, typeof(RuntimeLicenseAttribute));

            string strLicenseKey = string.Empty;
            if (runtimeLicense != null)
                strLicenseKey = runtimeLicense.LicenseKey;

            return Initialize(strLicenseKey);
        }


        /// <summary>
        /// <c>Reset</c> 
        /// </summary>
        public void Reset()
        {
            Reset(Assembly.GetCallingAssembly());
        }

        private void Reset(Assembly callingAssembly)
        {
            // Tracing is stopped in the library before the flag is cleared below. The library
            // stays initialized, and m_bInitialized and m_bDisposed are not touched.
            if (m_bTrace)
                TimeDisableTrace();

            m_hClient = new IntPtr(invalidClient);
            m_bAutoResolve = false;
            m_strHostAddress = string.Empty;
            m_strHostName = string.Empty;
            m_dwLastError = 0;
            m_strLastError = string.Empty;
            m_bLocalize = true;
            m_dwOptions = timeOptionDefault;
            m_nRemotePort = 0;
            m_bThrowError = false;
            m_nTimeout = timeTimeout;
            m_bTrace = false;
            m_strTraceFile = string.Empty;
            m_dwTraceFlags = 0;
            m_threadModel = ThreadingModel.SingleThread;

            // The thread model is taken again from the calling assembly's attribute, as the
            // constructor does, and the FreeThread bit is restored to match.
            ThreadModelAttribute threadAttribute = (ThreadModelAttribute)Attribute.GetCustomAttribute(callingAssembly, typeof(ThreadModelAttribute));
            if(threadAttribute != null)
                m_threadModel = (ThreadingModel)threadAttribute.ThreadModel;

            if (m_threadModel == ThreadingModel.FreeThread)
                m_dwOptions |= timeOptionFreeThread;
        }

        /// <summary>
        /// <c>SetTime</c> sets the time on the system using the specified DateTime value.
        /// </summary>
        public bool SetTime(DateTime dateTime)
        {
            NetworkTime.SystemTime sysTime = new NetworkTime.SystemTime();
            ulong t = 0;

            // Initialize SYSTEMTIME structure
            sysTime.wYear = (ushort)dateTime.Year;
            sysTime.wMonth = (ushort)dateTime.Month;
            sysTime.wDay = (ushort)dateTime.Day;
            sysTime.wHour = (ushort)dateTime.Hour;
            sysTime.wMinute = (ushort)dateTime.Minute;
            sysTime.wSecond = (ushort)dateTime.Second;
            sysTime.wMilliseconds = (ushort)dateTime.Millisecond;

            // Convert the time value
            t = ConvertSystemTime64(ref sysTime);
            // Zero from either native call is failure. The library's last error is reported
            // through Error and may throw when ThrowError is set.
            if (t == 0)
            {
                Error();
                return false;
            }

            // Update the local time
            if (UpdateLocalTime64(t) == 0)
            {
                Error();
                return false;
            }

            return true;
        }

        /// <summary>
        /// <c>SetTime</c> updates the systems' internal clock based on a specified timestamp
        /// </summary>
        public bool SetTime(long networkTime)
        {
            // The raw network time goes straight to the clock update. No DateTime conversion is
            // done, and Localize plays no part.
            if (UpdateLocalTime64((ulong)networkTime) == 0)
            {
                Error();
                return false;
            }

            return true;
        }

        /// <summary>
        /// <c>SetTime</c> sets the system time by retrieving the time from the specified network time server
        /// </summary>
        public bool SetTime(string hostName, int hostPort, int timeout)
        {
            long networkTime = 0;

            // The && means the clock is only set after a successful query. The raw network time is
            // used, so the Localize setting does not affect the value written to the clock.
            return GetTime(hostName, hostPort, timeout, ref networkTime) && SetTime(networkTime);
        }

        /// <summary>
        /// <c>SetTime</c> sets the system time by retrieving the time from the specified network time server
        /// </summary>
        public bool SetTime(string hostName, int hostPort)
        {
            long networkTime = 0;

            return GetTime(hostName, hostPort, ref networkTime) && SetTime(networkTime);
        }

        /// <summary>
        /// <c>SetTime</c> sets the system time by retrieving the time from the specified network time server
        /// </summary>
        public bool SetTime(string hostName)
        {
            long networkTime = 0;

            return GetTime(hostName, ref networkTime) && SetTime(networkTime);
        }

        /// <summary>
        /// <c>SetTime</c> sets the system time by retrieving the time from the specified network time server
        /// </summary>
        public bool SetTime()
        {
            long networkTime = 0;

            // Uses the raw network time, so the Localize setting does not affect the value written
            // to the clock.
            return GetTime(ref networkTime) && SetTime(networkTime);
        }

        /// <summary>
        /// <c>ToNetworkTime</c> converts a Unix timestamp value to a network time value
        /// </summary>
        public long ToNetworkTime(long unixTime)
        {
            // The epoch definitions are different between Unix and the Time Service, so this must be
            // converted if the caller is interested in working with a Unix timestamp value
            long networkTime = 0;

            // Zero and negative Unix times give 0, which the rest of the class treats as no time.
            if (unixTime > 0)
                networkTime = unixTime + NetworkTime.timeDelta;

            return networkTime;
        }

        /// <summary>
        /// <c>ToString</c> converts the current DateTime value to a string representation using the "G" formatting code 
        /// </summary>
        public override string ToString()
        {
            long networkTime = 0;

            // Each call queries the time server and saves host state like GetTime. A failure
            // returns an empty string, but it goes through Error first, so it may throw when
            // ThrowError is set.
            if (GetTime(ref networkTime))
            {
                DateTime dateTime = DateTime.MinValue;

                // Convert the network time to a DateTime object
                ConvertTime(networkTime, ref dateTime, m_bLocalize);

                // Call the DateTime objects ToString method to get the string value
                return dateTime.ToString("G");
            }

            return string.Empty;
        }

        /// <summary>
        /// <c>ToString</c> converts the current DateTime value to a string representation using the specified format 
        /// </summary>
        public string ToString(string format)
        {
            long networkTime = 0;

            if (format == null || format.Trim().Length == 0)
                format = "G";

            if (GetTime(ref networkTime))
            {
                DateTime dateTime = DateTime.MinValue;

                // Convert the network time to a DateTime object
                ConvertTime(networkTime, ref dateTime, m_bLocalize);

                // Call the DateTime objects ToString method to get the string value
                return dateTime.ToString(format);
            }

            return string.Empty;
        }

        /// <summary>
        /// <c>ToString</c> converts the current DateTime value to a string representation using the specified format 
        /// </summary>
        public string ToString(string format, bool localize)
        {
            long networkTime = 0;

            if (format == null || format.Trim().Length == 0)
                format = "G";

            if (GetTime(ref networkTime))
            {
                DateTime dateTime = DateTime.MinValue;

                // Convert the network time to a DateTime object
                ConvertTime(networkTime, ref dateTime, localize);

                // Call the DateTime objects ToString method to get the string value
                return dateTime.ToString(format);
            }

            return string.Empty;
        }

        /// <summary>
        /// <c>ToString</c> converts the specified network time value to a string representation using the specified format 
        /// </summary>
        public string ToString(long networkTime, string format, bool localize)
        {
            DateTime dateTime = DateTime.MinValue;
            // The conversion result is not checked. A failed conversion formats DateTime.MinValue.
            ConvertTime(networkTime, ref dateTime, localize);

            if (format == null || format.Trim().Length == 0)
                format = "G";

            // Call the DateTime objects ToString method to get the string value
            return dateTime.ToString(format);
        }

        /// <summary>
        /// <c>ToString</c> 
        /// </summary>
        public string ToString(long networkTime, string format)
        {
            return ToString(networkTime, format, m_bLocalize);
        }

        /// <summary>
        /// <c>ToString</c> 
        /// </summary>
        public string ToString(long networkTime, bool localize)
        {
            return ToString(networkTime, null, localize);
        }

        /// <summary>
        /// <c>ToString</c> 
        /// </summary>
        public string ToString(long networkTime)
        {
            return ToString(networkTime, null, m_bLocalize);
        }

        /// <summary>
        /// <c>ToUnixTime</c> converts a network time value to a Unix timestamp value
        /// </summary>
        public long ToUnixTime(long networkTime)
        {
            long unixTime = 0;

            // Network times at or below timeDelta give 0. For example, 1,000 (a point in 1900) is
            // clamped rather than returned as a negative Unix time.
            if (networkTime > 0)
            {
                unixTime = networkTime - NetworkTime.timeDelta;

                if (unixTime < 0)
                    unixTime = 0;
            }

            return unixTime;
        }

        /// <summary>
        /// <c>Uninitialize</c> 
        /// </summary>
        public void Uninitialize()
        {
            // Tracing is disabled before the library is uninitialized. Because m_bTrace is then
            // false, Reset does not disable it a second time.
            if (m_bInitialized)
            {
                if (m_bTrace == true)
                {
                    TimeDisableTrace();
                    m_bTrace = false;
                }

                TimeUninitializeClass();
                m_bInitialized = false;
            }

            // Reset runs even when the library was never initialized, so settings always return to
            // their defaults.
            Reset(Assembly.GetCallingAssembly());
        }

        /// <summary>
        /// <c>Dispose</c> object 
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!m_bDisposed)
            {
                // Teardown order is trace first, then the library, the same as in Uninitialize.
                // The disposing flag does not change the path: the finalizer also makes these
                // native calls.
                if (m_bTrace == true)
                {
                    TimeDisableTrace();
                    m_bTrace = false;
                }

                if (m_bInitialized == true)
                {
                    TimeUninitializeClass();
                    m_bInitialized = false;
                }

                m_dwLastError = 0;
                m_bDisposed = true;
            }
        }

        /// <summary>
        /// <c>Dispose</c> 
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Stops the finalizer from repeating the native teardown after an explicit Dispose.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~NetworkTime()
        {
            Dispose(false);
        }

        #endregion

        [AttributeUsage(AttributeTargets.Assembly, Inherited=true, AllowMultiple=false)]
        public class RuntimeLicenseAttribute : System.Attribute
        {
            private string m_strLicenseKey = string.Empty;

            public RuntimeLicenseAttribute(string licenseKey)
            {
                // The key is trimmed, and null becomes empty. An empty key means no validation
                // takes place in the constructor or in Initialize.
                if (licenseKey != null)
                    m_strLicenseKey = licenseKey.Trim();
            }

            public string LicenseKey
            {
                get { return m_strLicenseKey; }
                set
                {
                    if (value == null)
                        m_strLicenseKey = string.Empty;
                    else
                        m_strLicenseKey = value.Trim();
                }
            }
        }

        [AttributeUsage(AttributeTargets.Assembly, Inherited=true, AllowMultiple=false)]
        public class ThreadModelAttribute : System.Attribute
        {
            public enum Model : int
            {
                SingleThread = 0,
                FreeThread   = 1
            };

            private Model m_threadModel;

            public ThreadModelAttribute(Model threadModel)
            {
                m_threadModel = threadModel;
                // Any nonzero model is stored as FreeThread, so the value read back is always one
                // of the two members.
                if (m_threadModel != Model.SingleThread)
                    m_threadModel = Model.FreeThread;
            }

            public Model ThreadModel
            {
                get { return m_threadModel; }
                set
                {
                    m_threadModel = value;
                    if (m_threadModel != Model.SingleThread)
                        m_threadModel = Model.FreeThread;
                }
            }
        }

        #endregion
    }
}
